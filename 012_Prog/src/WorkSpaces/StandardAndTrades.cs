/*
 * Lays out a market list, a trade list, an RSI view and a chart in nested split containers. The
 * main split keeps the trade list on its right at a fixed size while resizing. Its left side
 * splits vertically, with the market list above and a further split below that holds the RSI view
 * and the chart. The chart is created in OnLoad, after the other views. The market list's mode is
 * read from the store at construction and written back when the handle is destroyed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Core;
using Charting.Graph;
using AppLogs;
using ExData;

namespace Prog.WorkSpaces
{
    public class StandardAndTrades : UserControl
    {
        /// <summary>
        /// Serves as the store key for the list mode, as the feature-count name, and as the context
        /// name passed to the list, the RSI view and the chart.
        /// </summary>
        private const string Ws = "StandardAndTrades";
        CSplitContainer _sptMain;
        CSplitContainer _sptTop;
        CSplitContainer _sptBottom;
        FrmAllMarket _al;
        #region Init

        public StandardAndTrades()
        {
            InitializeComponent();
            LoadComponent();
            Logs.WriteFeatureCount(Ws);
        }

        private void LoadComponent()
        {
            try
            {
                string md = Store.Get(Ws);
                // An empty stored mode, or one particular stored value, falls back to a fixed
                // default.
                if (md == "" || md == "6551") md = "6572";

                _al = new FrmAllMarket(Ws,md);
                _al.Dock = DockStyle.Fill;
                _al.BringToFront();
                FrmAllTSWithFilter ts = new FrmAllTSWithFilter();
                ts.Dock = DockStyle.Fill;
                ts.BringToFront();
                RSI rsi = new RSI(Ws);
                rsi.Dock = DockStyle.Fill;
                rsi.BringToFront();
                // The trade list goes in the right side of the main split, and the RSI view in the
                // left side of the bottom split.
                _sptTop.Panel1.Controls.Add(_al);
                _sptMain.Panel2.Controls.Add(ts);
                _sptBottom.Panel1.Controls.Add(rsi);
            }
            catch (Exception ex) { Logs.Write(ex, "StandardAndTrades.LoadComponent"); }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                this.SuspendLayout();
                // Chart
                FrmCTXChart _uc = new FrmCTXChart(Ws, 0, 1, ChartingStyle.LineStyle | ChartingStyle.AdvanceChart);
                _uc.Dock = DockStyle.Fill;
                this.ResumeLayout(false);
                _uc.BringToFront();
                _sptBottom.Panel2.Controls.Add(_uc);
            }
            catch (Exception ex) { Logs.Write(ex,"StandardAndTrades.OnLoad"); }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // This saved mode is what LoadComponent reads back on the next construction.
            Store.Insert(Ws, _al.typemid);
            base.OnHandleDestroyed(e);
        }

        private void InitializeComponent()
        {
            this._sptMain = new Core.CSplitContainer();
            this._sptTop = new Core.CSplitContainer();
            this._sptBottom = new Core.CSplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this._sptMain)).BeginInit();
            this._sptMain.Panel1.SuspendLayout();
            this._sptMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._sptTop)).BeginInit();
            this._sptTop.Panel2.SuspendLayout();
            this._sptTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._sptBottom)).BeginInit();
            this._sptBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // _sptMain
            // 
            this._sptMain.ApplyTheme = true;
            this._sptMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this._sptMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this._sptMain.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._sptMain.Location = new System.Drawing.Point(0, 0);
            this._sptMain.Margin = new System.Windows.Forms.Padding(0);
            this._sptMain.Name = "_sptMain";
            // 
            // _sptMain.Panel1
            // 
            this._sptMain.Panel1.Controls.Add(this._sptTop);
            this._sptMain.Size = new System.Drawing.Size(882, 525);
            this._sptMain.SplitterDistance = 410;
            this._sptMain.SplitterWidth = 5;
            this._sptMain.TabIndex = 0;
            // 
            // _sptTop
            // 
            this._sptTop.ApplyTheme = true;
            this._sptTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this._sptTop.Location = new System.Drawing.Point(0, 0);
            this._sptTop.Name = "_sptTop";
            this._sptTop.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // _sptTop.Panel2
            // 
            this._sptTop.Panel2.Controls.Add(this._sptBottom);
            this._sptTop.Size = new System.Drawing.Size(410, 525);
            this._sptTop.SplitterDistance = 364;
            this._sptTop.SplitterWidth = 5;
            this._sptTop.TabIndex = 0;
            // 
            // _sptBottom
            // 
            this._sptBottom.ApplyTheme = true;
            this._sptBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this._sptBottom.Location = new System.Drawing.Point(0, 0);
            this._sptBottom.Name = "_sptBottom";
            this._sptBottom.Size = new System.Drawing.Size(410, 156);
            this._sptBottom.SplitterDistance = 170;
            this._sptBottom.SplitterWidth = 5;
            this._sptBottom.TabIndex = 0;
            // 
            // StandardAndTrades
            // 
            this.Controls.Add(this._sptMain);
            this.Name = "StandardAndTrades";
            this.Size = new System.Drawing.Size(882, 525);
            this.Text = "StandardAndTrades";
            this._sptMain.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._sptMain)).EndInit();
            this._sptMain.ResumeLayout(false);
            this._sptTop.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._sptTop)).EndInit();
            this._sptTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._sptBottom)).EndInit();
            this._sptBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
