namespace Prog {
    /// <summary>
    /// Whether two texts are equal (string.Equals).
    /// </summary>
    internal sealed class EditorConverterPartitionSite {
        internal static bool QuoteMenuItem(string a, string b) { return string.Equals(a, b); }
    }
}
