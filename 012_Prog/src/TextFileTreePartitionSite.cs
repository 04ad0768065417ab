namespace Prog {
    /// <summary>
    /// Joins four texts (string.Concat).
    /// </summary>
    internal sealed class TextFileTreePartitionSite {
        internal static string QuoteMenuItem(string a, string b, string c, string d) { return string.Concat(a, b, c, d); }
    }
}
