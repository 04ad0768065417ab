using System;
using System.Windows.Forms;

namespace Charting.Graph
{
    /// <summary>
    /// The chart's indicator menu (the indicators the chart control offers; a click adds one),
    /// and the indicator names the chart treats apart: overlays, drawn on the price panel, and
    /// the option-data indicators, which get guide lines in their own panel.
    /// </summary>
    public class Indicators
    {
        private Core.CMenu _menu;
        private Chart _chart;

        public Core.CMenu MakeMenu(string menuname, Chart chart)
        {
            _chart = chart;
            _menu = new Core.CMenu(menuname);
            _menu.DropDownOpening += new EventHandler(menu_DropDownOpening);
            menu_DropDownOpening(_menu, EventArgs.Empty);
            return _menu;
        }

        private void menu_DropDownOpening(object sender, EventArgs e)
        {
            _menu.DropDownItems.Clear();
            foreach (IndItem ind in _chart.IndicatorList())
            {
                var mit = new ToolStripMenuItem(ind.IndName) { Tag = ind };
                mit.Click += new EventHandler(Indicatormi);
                _menu.DropDownItems.Add(mit);
            }
        }

        private void Indicatormi(object src, EventArgs e)
        {
            var mit = src as ToolStripMenuItem;
            if (mit == null) return;
            _chart.AddIndicator((IndItem)mit.Tag);
        }

        internal const string OverlayPrefix = "Overlay";
        internal const string Overlay1 = "siMA";
        internal const string Overlay2 = "siSuperTrend";
        internal const string Overlay3 = "Bollinger Bands";
        internal const string Overlay4 = "Parabolic SAR";
        internal const string Overlay5 = "Moving Average Envelope";
        internal const string Overlay6 = "Keltner Channel";
        internal const string Overlay7 = "Exponential Moving Average";
        internal const string Overlay8 = "Weighted Moving Average";
        internal const string Overlay9 = "Linear Regression Forecast";
        internal const string Overlay10 = "High Low Bands";

        internal const string PPeIndy = "PPe";
        internal const string OPCIndy = "OPC";
        internal const string CPCIndy = "CPC";
        internal const string PVOLIndy = "PVOL";
        internal const string CVOLIndy = "CVOL";
        internal const string POIIndy = "POI";
        internal const string CTVOLIndy = "CTVOL";
        internal const string PTVOLIndy = "PTVOL";
    }
}
