namespace Prog {
    /// <summary>
    /// A decimal number in a given format (float.ToString).
    /// </summary>
    internal sealed class ProjectAttributePartitionSite {
        internal static string QuoteMenuItem(ref float f, string format) { return f.ToString(format); }
    }
}
