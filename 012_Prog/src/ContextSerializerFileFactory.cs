namespace Prog {
    /// <summary>
    /// One trade of a time-and-sales range: time, price, volume and price times volume (Tuple.Create).
    /// </summary>
    internal sealed class ContextSerializerFileFactory {
        internal static System.Tuple<System.TimeSpan, float, int, float> QuoteMenuItem(System.TimeSpan time, float price, int vol, float value) { return System.Tuple.Create(time, price, vol, value); }
    }
}
