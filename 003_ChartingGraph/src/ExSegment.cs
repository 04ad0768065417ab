namespace Charting.Graph
{
    /// <summary>
    /// Values of Symbols.Segment (the scrip master's decimal locator) the chart tells apart:
    /// currency contracts are priced in 1/10000.
    /// </summary>
    internal static class ExSegment
    {
        internal const int Currency = 10000;
    }
}
