namespace Charting.Graph
{
    /// <summary>
    /// The numeric values are passed on as chart style codes, so they must not be renumbered.
    /// </summary>
    /// <remarks>
    /// The workspace names below are the styles the workspaces open their charts with. Each stands
    /// for one of the series codes above, since FrmCTXChart hands the value to the chart as the
    /// main series type and its style toggle knows only Candle, Line and Bar: live intraday charts
    /// draw a line, history-period charts draw candles.
    /// </remarks>
    public enum ChartingStyle
    {
        OHLC = 500,
        Candle = 501,
        Line = 502,
        Bar = 503,
        HLC = 506,

        /// <summary>The Charting workspace's live intraday chart.</summary>
        MarketDepth01 = Line,
        /// <summary>The Charting workspace's charts of a history period.</summary>
        PriceByPeriod = Candle,
        /// <summary>The live chart beside a scanner or opportunity list.</summary>
        ChTC = Line,
        /// <summary>The linked chart's live chart of the day.</summary>
        ChartDaily = Line,
        /// <summary>Each small live chart of the multi-chart layout.</summary>
        SpeedGuide = Line,
        LineStyle = Line,
        /// <summary>
        /// Added to LineStyle by the trades workspace; it has the line code's bits, so the
        /// combined value stays the line code.
        /// </summary>
        AdvanceChart = Line,
        /// <summary>The symbol view's live chart.</summary>
        ChartingStyleLike = Line,
        /// <summary>The symbol view's history chart, drawn as bars.</summary>
        ChartingStyleBarVolumeLine = Bar,
    }
}
