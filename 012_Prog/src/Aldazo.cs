using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Symbols;
using Strings;
using Data;
using Charting.Graph;
using Charting.ChartData;

namespace Prog
{
    public class Aldazo : UserControl
    {
        public Aldazo()
        {
            InitializeComponent();
        }
        public Aldazo(System.Data.DataTable dt)
        {
            InitializeComponent();
            datatab = new System.Data.DataTable();
            datatab = dt;

        }
        #region Variables
        System.Data.DataTable datatab;
        #endregion
        #region OnPaint
        /// <summary>
        /// The canvas is prepared before the lines are drawn so that they land on top of the
        /// background. For the default 721x294 size, the vertical line runs from (40,20) to
        /// (40,274) and the baseline from (40,274) to (721,274).
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            //Set background color to black
            ChartConfigResolver.SetCanvasProperties(g, ControlOptionsFactory.Get(), this.ClientRectangle);

            //***Draw Vertical Line
            GroupResolver.DrawLine(g, GraphOptionsFactory.Get(), 40, 20, 40, this.ClientRectangle.Bottom - 20);

            //Draw Horizontal Line
            GroupResolver.DrawLine(g, GraphOptionsFactory.Get(), 40, this.ClientRectangle.Bottom - 20, this.ClientRectangle.Right, this.ClientRectangle.Bottom - 20);

        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Sets a black background and a default size of 721x294, which is the size the axis
        /// example in OnPaint assumes.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.SuspendLayout();
            // 
            // Aldazo
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Aldazo";
            this.Size = new System.Drawing.Size(721, 294);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
