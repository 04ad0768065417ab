namespace Charting.ChartData
{
    /// <summary>Intraday plot intervals of the mini charts, numbered from 1 as their combo box is.</summary>
    public enum ChartPlotIntervalIntraDay
    {
        OneMinute = 1,
        FiveMinutes = 2,
        TenMinutes = 3,
        FifteenMinutes = 4,
        ThirtyMinutes = 5,
        SixtyMinutes = 6,
    }
}
