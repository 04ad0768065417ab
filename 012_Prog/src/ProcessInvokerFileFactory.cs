namespace Prog {
    /// <summary>
    /// The number of trades in a time-and-sales range (List.Count).
    /// </summary>
    internal sealed class ProcessInvokerFileFactory {
        internal static int QuoteMenuItem(System.Collections.Generic.List<System.Tuple<System.TimeSpan, float, int, float>> list) { return list.Count; }
    }
}
