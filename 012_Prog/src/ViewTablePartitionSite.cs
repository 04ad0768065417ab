namespace Prog {
    /// <summary>
    /// A number in a given format (double.ToString).
    /// </summary>
    internal sealed class ViewTablePartitionSite {
        internal static string QuoteMenuItem(ref double d, string format) { return d.ToString(format); }
    }
}
