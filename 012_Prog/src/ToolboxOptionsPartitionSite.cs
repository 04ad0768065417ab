namespace Prog {
    /// <summary>
    /// Joins two texts (string.Concat).
    /// </summary>
    internal sealed class ToolboxOptionsPartitionSite {
        internal static string QuoteMenuItem(string a, string b) { return string.Concat(a, b); }
    }
}
