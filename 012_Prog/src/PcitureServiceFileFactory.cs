namespace Prog {
    /// <summary>
    /// The volume of a range trade (Item3).
    /// </summary>
    internal sealed class PcitureServiceFileFactory {
        internal static int QuoteMenuItem(System.Tuple<System.TimeSpan, float, int, float> t) { return t.Item3; }
    }
}
