namespace Prog {
    /// <summary>
    /// The name of a type (Type.Name), which keys a window's table layout.
    /// </summary>
    internal sealed class ActionStackPartitionSite {
        internal static string QuoteMenuItem(System.Type t) { return t.Name; }
    }
}
