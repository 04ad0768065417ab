namespace Prog {
    /// <summary>
    /// Reads a date and time in a given format (DateTime.ParseExact).
    /// </summary>
    internal sealed class ContextServicePartitionSite {
        internal static System.DateTime QuoteMenuItem(string s, string format, System.IFormatProvider provider) { return System.DateTime.ParseExact(s, format, provider); }
    }
}
