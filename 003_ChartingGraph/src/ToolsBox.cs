using System;
using System.Windows.Forms;

namespace Charting.Graph
{
    /// <summary>The chart's tools menu: zoom, cross-hair, text, horizontal and vertical lines, delete.</summary>
    public class ToolsBox
    {
        private enum ToolType
        {
            ZOOMIN,
            ZOOMOUT,
            ZOOMSEL,
            ZOOMRESET,
            CROSSHAIR,
            ADDTEXT,
            HLINE,
            VLINE,
            DELETE,
        }

        private Core.CMenu _menu;
        private Chart _chart;

        public Core.CMenu MakeMenu(string menuname, Chart chart)
        {
            _chart = chart;
            _menu = new Core.CMenu(menuname);
            foreach (ToolType tt in Enum.GetValues(typeof(ToolType)))
            {
                var mit = new ToolStripMenuItem(tt.ToString()) { Tag = (int)tt };
                mit.Click += new EventHandler(Toolmi);
                _menu.DropDownItems.Add(mit);
                if (tt == ToolType.ZOOMRESET || tt == ToolType.VLINE)
                    _menu.DropDownItems.Add(new ToolStripSeparator());
            }
            return _menu;
        }

        private void Toolmi(object src, EventArgs e)
        {
            var mit = src as ToolStripMenuItem;
            if (mit == null) return;
            switch ((ToolType)(int)mit.Tag)
            {
                case ToolType.ZOOMIN: _chart.RunTool(Chart.Tool.ZoomIn); break;
                case ToolType.ZOOMOUT: _chart.RunTool(Chart.Tool.ZoomOut); break;
                case ToolType.ZOOMSEL: _chart.RunTool(Chart.Tool.ZoomSelective); break;
                case ToolType.ZOOMRESET: _chart.RunTool(Chart.Tool.ZoomReset); break;
                case ToolType.CROSSHAIR: _chart.RunTool(Chart.Tool.CrossHair); break;
                case ToolType.ADDTEXT: _chart.RunTool(Chart.Tool.AddText); break;
                case ToolType.HLINE: _chart.RunTool(Chart.Tool.HorizontalLine); break;
                case ToolType.VLINE: _chart.RunTool(Chart.Tool.VerticalLine); break;
                case ToolType.DELETE: _chart.RunTool(Chart.Tool.Delete); break;
            }
        }
    }
}
