using System;
using System.Windows.Forms;
using STOCKCHARTXLib;

namespace Charting.Graph
{
    /// <summary>The chart's line-study menu: a click starts drawing that study with the mouse.</summary>
    public class LineStudies
    {
        private static readonly string[] Studies =
        {
            "TrendLine", "Ellipse", "Rectangle", "SpeedLines", "GannFan", "FibonacciArcs",
            "FibonacciRetracements", "FibonacciTimeZones", "TironeLevels", "RaffRegression",
            "QuadrantLines", "ErrorChannel",
        };

        private Core.CMenu _menu;
        private Chart _chart;

        public Core.CMenu MakeMenu(string menuname, Chart chart)
        {
            _chart = chart;
            _menu = new Core.CMenu(menuname);
            foreach (string study in Studies)
            {
                var mit = new ToolStripMenuItem(study) { Tag = study };
                mit.Click += new EventHandler(Studymi);
                _menu.DropDownItems.Add(mit);
            }
            return _menu;
        }

        private void Studymi(object src, EventArgs e)
        {
            var mit = src as ToolStripMenuItem;
            if (mit == null) return;
            string study = (string)mit.Tag;
            ObjectType type = study == "FibonacciRetracements" ? ObjectType.ObjectFibonacciRetracement
                : study == "Ellipse" || study == "Rectangle" ? ObjectType.oChartShape : ObjectType.oChartLine;
            _chart.StartStudy(type, study);
        }
    }
}
