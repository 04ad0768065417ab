namespace Charting.Graph
{
    /// <summary>
    /// The numeric values are passed on as chart style codes, so they must not be renumbered.
    /// </summary>
    public enum ChartingStyle
    {
        OHLC = 500,
        Candle = 501,
        Line = 502,
        Bar = 503,
        HLC = 506,
    }
}
