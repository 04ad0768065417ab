using AxSTOCKCHARTXLib;

namespace Charting.Graph
{
    /// <summary>Settings of the chart control that ChartSymbol makes as it lays out a symbol.</summary>
    internal static class ChartWindow
    {
        /// <summary>Decimals shown on the value scale.</summary>
        internal static void SetScalePrecision(AxStockChartX chart, int precision)
        {
            chart.ScalePrecision = precision;
        }

        /// <summary>The base symbol's series are stacked from the top panel down.</summary>
        internal static void StackSeries(AxStockChartX chart)
        {
            chart.CurrentPanel = 0;
        }

        /// <summary>Holds painting while series are rebuilt; on resume the chart repaints once.</summary>
        internal static void SetViewChartPaintingSuspend(AxStockChartX chart, bool freeze)
        {
            if (freeze)
            {
                chart.SuspendLayout();
                return;
            }
            chart.ResumeLayout();
            chart.Refresh();
        }
    }
}
