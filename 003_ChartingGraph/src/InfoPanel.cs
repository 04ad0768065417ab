using System;
using System.Drawing;
using System.Windows.Forms;

namespace Charting.Graph
{
    /// <summary>
    /// The small window beside a chart that shows the bar under the mouse: date, open, high, low,
    /// close and volume of the symbol, and below them the other series' values at that bar.
    /// </summary>
    public class InfoPanel : Form
    {
        private readonly Label _lblInfo;
        private readonly Label _lblOther;

        public InfoPanel(string name)
        {
            Text = name;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(180, 200);
            _lblOther = new Label { Dock = DockStyle.Fill, AutoSize = false };
            _lblInfo = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 110 };
            Controls.Add(_lblOther);
            Controls.Add(_lblInfo);
        }

        /// <summary>The owner form, so the panel stays above the chart's window.</summary>
        public new Form Parent
        {
            get { return Owner; }
            set { Owner = value; }
        }

        public void SetInfoText(bool isHistory, string date, double open, double high, double low, double close,
            double volume, string symbol)
        {
            // History bars carry the date only; intraday bars the date and time.
            string format = "F2";
            _lblInfo.Text = symbol + Environment.NewLine
                            + date + Environment.NewLine
                            + "O: " + open.ToString(format) + Environment.NewLine
                            + "H: " + high.ToString(format) + Environment.NewLine
                            + "L: " + low.ToString(format) + Environment.NewLine
                            + "C: " + close.ToString(format) + Environment.NewLine
                            + "V: " + volume.ToString("F0");
        }

        public void SetOtherInfo(string text)
        {
            _lblOther.Text = text.TrimEnd(',').Replace(", ", Environment.NewLine);
        }
    }
}
