/*
 * Draws a pie chart of the public Elements list inside its own Paint handler, so the chart is
 * rebuilt from the current list on every repaint. Each paint first sums the values and then picks
 * a square bounding box, rectPie, from the control's size. It then draws one gradient slice per
 * element, sized by that element's share of the sum, and a legend row for each element on the
 * right half. Last, it centres the ChartName title across the top when the title is not empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;


namespace Controls
{
    using Strings;
    public struct PieChartElement
    {
        public string Name;
        public float Value;

        public PieChartElement(string name, float val)
        {
            this.Name = name;
            this.Value = val;
        }
    }

    public class PieChart : UserControl
    {
        // Form Properties
        public Rectangle rectPie;
        public List<PieChartElement> Elements = new List<PieChartElement>();
        public string ChartName = Strings.Label.Positioncomposition;

        private IContainer components;

        private Color[] colors = {
                                    Color.RoyalBlue,
                                    Color.Peru,
                                    Color.PaleVioletRed,
                                    Color.DarkSeaGreen,
                                    Color.Blue,
                                    Color.Indigo,
                                    Color.PaleTurquoise,
                                    Color.DarkRed,
                                    Color.DarkOrange,
                                    Color.DarkSalmon,
                                    Color.DarkGreen,
                                    Color.DarkBlue,
                                    Color.Lavender,
                                    Color.LightBlue,
                                    Color.Coral
                                };

        public PieChart()
        {
            InitializeComponent(); // Required for Windows Form Designer support
        }

        private void PieChart_Paint(object sender, PaintEventArgs e)
        {
            // A negative value throws from inside the paint handler, so callers must keep every
            // Value at zero or above.
            float sum = 0;

            foreach (PieChartElement pce in this.Elements)
            {
                if (pce.Value < 0)
                {
                    throw new ArgumentException(Erro.elementvaluecannotbelaza);
                }
                sum += pce.Value;
            }

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            
            // Determine bounds of pie
            if (this.Height < this.Width / 1.7)
            {
                rectPie = new Rectangle(5, 10, this.Height - 15, this.Height - 15);
            }
            else
            {
                rectPie = new Rectangle(5, this.Height / 2 - this.Width / 4, this.Width / 2, this.Width / 2);
            }

            Pen pen = new Pen(Color.Black, 0.1f);
            float currentAngle = 0;
            int i = 0;

            int yPtr = 30;
            foreach (PieChartElement pce in this.Elements)
            {
                // The colour index wraps after the 15 entries in the palette, so the 16th element
                // reuses the first colour. Each brush goes with its own slice and its legend
                // swatch.
                Brush brush = new LinearGradientBrush(this.rectPie, colors[i++], Color.White, 45);
                i %= colors.Length;

                // Each slice's angle is its share of 360 degrees. For example, values 1 and 3 (sum
                // 4) give 90° and 270°. Slices start at 0° and follow on one after another.
                float sweepAngle = pce.Value / sum * 360;
                e.Graphics.FillPie(brush, rectPie, currentAngle, sweepAngle);
                e.Graphics.DrawPie(pen, rectPie, currentAngle, sweepAngle);
                currentAngle += sweepAngle;

                // Draw legend
                e.Graphics.DrawRectangle(pen, this.Width / 2 + 15, yPtr, 8, 5);
                e.Graphics.FillRectangle(brush, this.Width / 2 + 15, yPtr, 8, 5);
                e.Graphics.DrawString(pce.Name + " - " + pce.Value.ToString(),
                    new Font("Arial", 8f),
                    Brushes.Black, new Point(this.Width / 2 + 25, yPtr - 5));
                // Legend rows start at y = 30 and sit 14 pixels apart, one row per element. The
                // text is shifted up 5 pixels so it lines up with the 5-pixel swatch.
                yPtr += 14;
            }

            if (this.ChartName.Length > 0)
            {
                // Draw the title with center align
                float x = this.Width / 2 - e.Graphics.MeasureString(this.ChartName,
                    new Font("Verdana", 10f, FontStyle.Bold)).Width / 2;
                // If the title is wider than the control, it is left-aligned at x = 0 rather than
                // starting off the left edge.
                if (x < 0) x = 0;
                e.Graphics.DrawString(this.ChartName,
                    new Font("Verdana", 10f, FontStyle.Bold), Brushes.Black, new PointF(x, 1f));
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PieChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PieChart";
            this.Size = new System.Drawing.Size(251, 231);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PieChart_Paint);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
