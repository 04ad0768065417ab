namespace Prog {
    /// <summary>
    /// Parses a decimal number (float.TryParse).
    /// </summary>
    internal sealed class PathManagerPartitionSite {
        internal static bool QuoteMenuItem(string s, out float value) { return float.TryParse(s, out value); }
    }
}
