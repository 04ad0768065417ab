using System.Drawing;
using AxSTOCKCHARTXLib;

namespace Charting.Graph
{
    /// <summary>
    /// Reads and sets the chart control's colours and styles for the Customize dialog, and asks
    /// the control to redraw.
    /// </summary>
    internal static class StockChartHelper
    {
        internal static Color GetBackColor(AxStockChartX chart) { return chart.BackColor; }
        internal static void SetBackColor(AxStockChartX chart, Color color) { chart.BackColor = color; }

        internal static Color GetForeColor(AxStockChartX chart) { return chart.ForeColor; }
        internal static void SetForeColor(AxStockChartX chart, Color color) { chart.ForeColor = color; }

        internal static Color GetUpColor(AxStockChartX chart) { return chart.UpColor; }
        internal static void SetUpColor(AxStockChartX chart, Color color) { chart.UpColor = color; }

        internal static Color GetDownColor(AxStockChartX chart) { return chart.DownColor; }
        internal static void SetDownColor(AxStockChartX chart, Color color) { chart.DownColor = color; }

        internal static Color GetUpOutline(AxStockChartX chart) { return chart.UpOutlineColor; }
        internal static void SetUpOutline(AxStockChartX chart, Color color) { chart.UpOutlineColor = color; }

        internal static Color GetDownOutline(AxStockChartX chart) { return chart.DownOutlineColor; }
        internal static void SetDownOutline(AxStockChartX chart, Color color) { chart.DownOutlineColor = color; }

        internal static Color GetGradientTopColor(AxStockChartX chart) { return chart.GradientTopColor; }
        internal static void SetGradientTopColor(AxStockChartX chart, Color color) { chart.GradientTopColor = color; }

        internal static Color GetGradientBottomColor(AxStockChartX chart) { return chart.GradientBottomColor; }
        internal static void SetGradientBottomColor(AxStockChartX chart, Color color) { chart.GradientBottomColor = color; }

        internal static Color GetGridColor(AxStockChartX chart) { return chart.GridColor; }
        internal static void SetGridColor(AxStockChartX chart, Color color) { chart.GridColor = color; }

        internal static Color GetPanelSeparatorColor(AxStockChartX chart) { return chart.HorizontalSeparatorColor; }
        internal static void SetPanelSeparatorColor(AxStockChartX chart, Color color) { chart.HorizontalSeparatorColor = color; }

        internal static Color GetToolTipColor(AxStockChartX chart) { return chart.ToolTipColor; }
        internal static void SetToolTipColor(AxStockChartX chart, Color color) { chart.ToolTipColor = color; }

        /// <summary>The colour of the symbol's close series.</summary>
        internal static void SetPriceColor(AxStockChartX chart, Color color)
        {
            chart.set_SeriesColor(chart.Symbol + ObjAttribute.CloseSeriesName, (uint)ColorTranslator.ToOle(color));
        }

        internal static bool Is3DStyle(AxStockChartX chart) { return chart.ThreeDStyle; }
        internal static void Is3DStyle(AxStockChartX chart, bool value) { chart.ThreeDStyle = value; }

        internal static bool UseLineUpDownColor(AxStockChartX chart) { return chart.UseLineSeriesUpDownColors; }
        internal static void UseLineUpDownColor(AxStockChartX chart, bool value) { chart.UseLineSeriesUpDownColors = value; }

        internal static bool UseVolumeUpDownBarColor(AxStockChartX chart) { return chart.UseVolumeUpDownColors; }
        internal static void UseVolumeUpDownColorBar(AxStockChartX chart, bool value) { chart.UseVolumeUpDownColors = value; }

        /// <summary>Marks the control for repainting; with update, repaints it now.</summary>
        internal static void InvalidateControl(AxStockChartX chart, bool update)
        {
            chart.Invalidate();
            if (update) chart.Update();
        }

        internal static void InvalidateControl_NoUpdate(AxStockChartX chart, bool invalidateChildren)
        {
            chart.Invalidate(invalidateChildren);
        }

        /// <summary>Recomputes the chart; with refresh, repaints it too.</summary>
        internal static void ResetControl(AxStockChartX chart, bool refresh)
        {
            chart.UpdateChart();
            if (refresh) chart.Refresh();
        }

        internal static void RefreshControl(AxStockChartX chart)
        {
            chart.Refresh();
        }
    }
}
