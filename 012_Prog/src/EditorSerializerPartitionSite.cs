namespace Prog {
    /// <summary>
    /// A whole number as text (int.ToString).
    /// </summary>
    internal sealed class EditorSerializerPartitionSite {
        internal static string QuoteMenuItem(ref int i) { return i.ToString(); }
    }
}
