namespace Prog {
    /// <summary>
    /// The price times volume of a range trade (Item4).
    /// </summary>
    internal sealed class PackageContextFileFactory {
        internal static float QuoteMenuItem(System.Tuple<System.TimeSpan, float, int, float> t) { return t.Item4; }
    }
}
