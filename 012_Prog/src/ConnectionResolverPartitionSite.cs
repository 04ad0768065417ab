namespace Prog {
    /// <summary>
    /// Reads a whole number (Convert.ToInt32).
    /// </summary>
    internal sealed class ConnectionResolverPartitionSite {
        internal static int QuoteMenuItem(string s) { return System.Convert.ToInt32(s); }
    }
}
