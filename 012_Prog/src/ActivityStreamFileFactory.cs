namespace Prog {
    /// <summary>
    /// Adds a trade to a time-and-sales range (List.Add).
    /// </summary>
    internal sealed class ActivityStreamFileFactory {
        internal static void QuoteMenuItem(System.Collections.Generic.List<System.Tuple<System.TimeSpan, float, int, float>> list, System.Tuple<System.TimeSpan, float, int, float> item) { list.Add(item); }
    }
}
