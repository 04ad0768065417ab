namespace Prog {
    /// <summary>
    /// True for a null or empty text (string.IsNullOrEmpty).
    /// </summary>
    internal sealed class WindowInfoPartitionSite {
        internal static bool QuoteMenuItem(string s) { return string.IsNullOrEmpty(s); }
    }
}
