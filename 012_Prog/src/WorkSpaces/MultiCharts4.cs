/*
 * Builds a trading workspace with a market watch list and an RSI view in a left column and four
 * charts on the right. The constructor lays out the panels and adds the two watch views, and
 * OnLoad then creates the charts and restores each one's symbol from a stored semicolon-separated
 * string. When the handle is destroyed, the watch list's segment and the four chart selections are
 * written back to the same store keys. The save step reads all four chart fields, so it depends on
 * LoadCharts having run.
 */
using System;
using System.Windows.Forms;

using AppLogs;
using Core;
using Charting.Graph;
using Symbols;

namespace Prog.WorkSpaces
{
    public class MultiCharts4 : UserControl
    {
        #region Controls
        Core.CSplitContainer cSplitContainer1;
        Core.CSplitContainer cSplitContainer2;
        Core.CSplitContainer cSplitContainer3;
        Core.CSplitContainer cSplitContainer5;
        Core.CSplitContainer cSplitContainer7;
        Core.CPanel pnlWatch1;
        Core.CPanel pnlWatch2;
        Core.CPanel pnlChart1;
        Core.CPanel pnlChart2;
        Core.CPanel pnlChart3;
        Core.CPanel pnlChart4;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Local Members
        FrmAllMarket _am;
        Chart _chart1;
        Chart _chart2;
        Chart _chart3;
        Chart _chart4;
        #endregion

        #region Constructor
        public MultiCharts4()
        {
            InitializeComponent();

            LoadComponenets();

            // The feature name logged here matches the Tag set in InitializeComponent.
            Logs.WriteFeatureCount("Home_Workspace4");
            return;
        }
        void LoadComponenets()
        {
            try
            {
                // An empty stored segment, or the text "Default", falls back to "NSE".
                string segment = Store.Get("MultiCharts4");
                if (segment == "" || segment == "Default")
                    segment = "NSE";

                // The "MultiCharts4" key passed here is also the store key under which this view's
                // typemid is saved on handle destruction.
                this._am = new FrmAllMarket("MultiCharts4", segment); this._am.Dock = DockStyle.Fill;
                this._am.Show();

                RSI rsi = new RSI("MultiCharts4");
                rsi.Dock = DockStyle.Fill;
                rsi.Show();

                // The market list fills the top pane of the left column and the RSI view fills the
                // bottom pane.
                pnlWatch1.Controls.Add(this._am);
                pnlWatch2.Controls.Add(rsi);
            }
            catch { }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The charts are created here, after base.OnLoad, rather than in the constructor.
            LoadCharts();
        }
        /// <summary>
        /// Slot i reads entry i of the stored string, and missing entries keep token 0. For
        /// example, "10;Sectors" gives chart 1 token 10 with the symbol from Ticker(10), and chart
        /// 2 a sector view. Charts 3 and 4 get token 0 and Ticker(0). Exceptions here propagate to
        /// LoadCharts, which logs them.
        /// </summary>
        void LoadChartData()
        {
            string data = Store.Get("Workspace4_Charts");
            string[] charts = data.Split(new string[] { ";"}, StringSplitOptions.None);

            for (int i = 0; i < 4; i++)
            {
                int token = 0;
                string symbol = "";
                if (charts.Length > i)
                {
                    // Non-numeric text such as "Sectors" leaves token at 0.
                    bool valid = int.TryParse(charts[i], out token);
                    symbol = charts[i].Trim();
                }

                bool isSector = false;
                string name = "Symbol";
                // Only the trimmed text "Sectors" with a non-positive token selects a sector
                // chart. Every other entry takes its symbol from Ticker(token).
                if (token <= 0 && symbol == "Sectors")
                { isSector = true; name = "Sector"; }
                else
                {
                    symbol = Symbols.Symbols.Ticker(token);
                }

                switch (i)
                {
                    case 0:
                        this._chart1.SetMarketSymbol(isSector, name, symbol, token);
                        break;
                    case 1:
                        this._chart2.SetMarketSymbol(isSector, name, symbol, token);
                        break;
                    case 2:
                        this._chart3.SetMarketSymbol(isSector, name, symbol, token);
                        break;
                    case 3:
                        this._chart4.SetMarketSymbol(isSector, name, symbol, token);
                        break;
                }
            }
        }
        /// <summary>
        /// Each chart is docked into its panel before LoadChartData runs, because that method calls
        /// into all four charts.
        /// </summary>
        void LoadCharts()
        {
            try
            {
                for (int i = 0; i < 4; i++)
                {
                    switch (i)
                    {
                        case 0:
                            this._chart1 = new Chart();
                            this._chart1.Dock = DockStyle.Fill;
                            pnlChart1.Controls.Add(this._chart1);
                            break;
                        case 1:
                            this._chart2 = new Chart();
                            this._chart2.Dock = DockStyle.Fill;
                            pnlChart2.Controls.Add(this._chart2);
                            break;
                        case 2:
                            this._chart3 = new Chart();
                            this._chart3.Dock = DockStyle.Fill;
                            pnlChart3.Controls.Add(this._chart3);
                            break;
                        case 3:
                            this._chart4 = new Chart();
                            this._chart4.Dock = DockStyle.Fill;
                            pnlChart4.Controls.Add(this._chart4);
                            break;
                    }
                }
                LoadChartData();
            }
            catch (Exception ex) { Logs.Write(ex, "LoadCharts"); }
        }
        #endregion

        #region Destructor
        protected override void OnHandleDestroyed(EventArgs e)
        {
            try
            {                
                Store.Insert("MultiCharts4", _am.typemid);

                string data = "Workspace4_Charts";
                // Sector charts save their _name and the others save their _token, joined in slot
                // order, e.g. tokens 10, 20, 30, 40 give "10;20;30;40".
                string value = String.Concat(
                    this._chart1._isSector ? this._chart1._name : this._chart1._token.ToString(),
                        ";",
                    this._chart2._isSector ? this._chart2._name : this._chart2._token.ToString(),
                        ";",
                    this._chart3._isSector ? this._chart3._name : this._chart3._token.ToString(),
                        ";",
                    this._chart4._isSector ? this._chart4._name : this._chart4._token.ToString()
                    );

                Store.Insert(data, value);
            }
            catch { }
        }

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
        /// <summary>
        /// The outer split separates the left watch column from the chart area. The chart area
        /// splits into two columns, with pnlChart1 above pnlChart2 and pnlChart4 above pnlChart3.
        /// </summary>
        private void InitializeComponent()
        {
            this.cSplitContainer1 = new Core.CSplitContainer();
            this.cSplitContainer2 = new Core.CSplitContainer();
            this.pnlWatch1 = new Core.CPanel();
            this.pnlWatch2 = new Core.CPanel();
            this.cSplitContainer3 = new Core.CSplitContainer();
            this.cSplitContainer5 = new Core.CSplitContainer();
            this.pnlChart1 = new Core.CPanel();
            this.pnlChart2 = new Core.CPanel();
            this.cSplitContainer7 = new Core.CSplitContainer();
            this.pnlChart4 = new Core.CPanel();
            this.pnlChart3 = new Core.CPanel();
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer1)).BeginInit();
            this.cSplitContainer1.Panel1.SuspendLayout();
            this.cSplitContainer1.Panel2.SuspendLayout();
            this.cSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer2)).BeginInit();
            this.cSplitContainer2.Panel1.SuspendLayout();
            this.cSplitContainer2.Panel2.SuspendLayout();
            this.cSplitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer3)).BeginInit();
            this.cSplitContainer3.Panel1.SuspendLayout();
            this.cSplitContainer3.Panel2.SuspendLayout();
            this.cSplitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer5)).BeginInit();
            this.cSplitContainer5.Panel1.SuspendLayout();
            this.cSplitContainer5.Panel2.SuspendLayout();
            this.cSplitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer7)).BeginInit();
            this.cSplitContainer7.Panel1.SuspendLayout();
            this.cSplitContainer7.Panel2.SuspendLayout();
            this.cSplitContainer7.SuspendLayout();
            this.SuspendLayout();
            // 
            // cSplitContainer1
            // 
            this.cSplitContainer1.AllowDrop = true;
            this.cSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.cSplitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.cSplitContainer1.Name = "cSplitContainer1";
            // 
            // cSplitContainer1.Panel1
            // 
            this.cSplitContainer1.Panel1.Controls.Add(this.cSplitContainer2);
            // 
            // cSplitContainer1.Panel2
            // 
            this.cSplitContainer1.Panel2.Controls.Add(this.cSplitContainer3);
            this.cSplitContainer1.Size = new System.Drawing.Size(776, 484);
            this.cSplitContainer1.SplitterDistance = 200;
            this.cSplitContainer1.SplitterWidth = 1;
            this.cSplitContainer1.TabIndex = 0;
            // 
            // cSplitContainer2
            // 
            this.cSplitContainer2.AllowDrop = true;
            this.cSplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cSplitContainer2.Location = new System.Drawing.Point(0, 0);
            this.cSplitContainer2.Margin = new System.Windows.Forms.Padding(0);
            this.cSplitContainer2.Name = "cSplitContainer2";
            this.cSplitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // cSplitContainer2.Panel1
            // 
            this.cSplitContainer2.Panel1.Controls.Add(this.pnlWatch1);
            // 
            // cSplitContainer2.Panel2
            // 
            this.cSplitContainer2.Panel2.Controls.Add(this.pnlWatch2);
            this.cSplitContainer2.Size = new System.Drawing.Size(200, 484);
            this.cSplitContainer2.SplitterDistance = 345;
            this.cSplitContainer2.SplitterWidth = 1;
            this.cSplitContainer2.TabIndex = 0;
            // 
            // pnlWatch1
            // 
            this.pnlWatch1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWatch1.Location = new System.Drawing.Point(0, 0);
            this.pnlWatch1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWatch1.Name = "pnlWatch1";
            this.pnlWatch1.Size = new System.Drawing.Size(200, 345);
            this.pnlWatch1.TabIndex = 0;
            // 
            // pnlWatch2
            // 
            this.pnlWatch2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWatch2.Location = new System.Drawing.Point(0, 0);
            this.pnlWatch2.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWatch2.Name = "pnlWatch2";
            this.pnlWatch2.Size = new System.Drawing.Size(200, 138);
            this.pnlWatch2.TabIndex = 0;
            // 
            // cSplitContainer3
            // 
            this.cSplitContainer3.AllowDrop = true;
            this.cSplitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cSplitContainer3.Location = new System.Drawing.Point(0, 0);
            this.cSplitContainer3.Margin = new System.Windows.Forms.Padding(0);
            this.cSplitContainer3.Name = "cSplitContainer3";
            // 
            // cSplitContainer3.Panel1
            // 
            this.cSplitContainer3.Panel1.Controls.Add(this.cSplitContainer5);
            // 
            // cSplitContainer3.Panel2
            // 
            this.cSplitContainer3.Panel2.Controls.Add(this.cSplitContainer7);
            this.cSplitContainer3.Size = new System.Drawing.Size(575, 484);
            this.cSplitContainer3.SplitterDistance = 288;
            this.cSplitContainer3.SplitterWidth = 1;
            this.cSplitContainer3.TabIndex = 0;
            // 
            // cSplitContainer5
            // 
            this.cSplitContainer5.AllowDrop = true;
            this.cSplitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cSplitContainer5.Location = new System.Drawing.Point(0, 0);
            this.cSplitContainer5.Margin = new System.Windows.Forms.Padding(0);
            this.cSplitContainer5.Name = "cSplitContainer5";
            this.cSplitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // cSplitContainer5.Panel1
            // 
            this.cSplitContainer5.Panel1.Controls.Add(this.pnlChart1);
            // 
            // cSplitContainer5.Panel2
            // 
            this.cSplitContainer5.Panel2.Controls.Add(this.pnlChart2);
            this.cSplitContainer5.Size = new System.Drawing.Size(288, 484);
            this.cSplitContainer5.SplitterDistance = 240;
            this.cSplitContainer5.SplitterWidth = 1;
            this.cSplitContainer5.TabIndex = 0;
            // 
            // pnlChart1
            // 
            this.pnlChart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChart1.Location = new System.Drawing.Point(0, 0);
            this.pnlChart1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlChart1.Name = "pnlChart1";
            this.pnlChart1.Size = new System.Drawing.Size(288, 240);
            this.pnlChart1.TabIndex = 0;
            // 
            // pnlChart2
            // 
            this.pnlChart2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChart2.Location = new System.Drawing.Point(0, 0);
            this.pnlChart2.Margin = new System.Windows.Forms.Padding(0);
            this.pnlChart2.Name = "pnlChart2";
            this.pnlChart2.Size = new System.Drawing.Size(288, 243);
            this.pnlChart2.TabIndex = 0;
            // 
            // cSplitContainer7
            // 
            this.cSplitContainer7.AllowDrop = true;
            this.cSplitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cSplitContainer7.Location = new System.Drawing.Point(0, 0);
            this.cSplitContainer7.Margin = new System.Windows.Forms.Padding(0);
            this.cSplitContainer7.Name = "cSplitContainer7";
            this.cSplitContainer7.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // cSplitContainer7.Panel1
            // 
            this.cSplitContainer7.Panel1.Controls.Add(this.pnlChart4);
            // 
            // cSplitContainer7.Panel2
            // 
            this.cSplitContainer7.Panel2.Controls.Add(this.pnlChart3);
            this.cSplitContainer7.Size = new System.Drawing.Size(286, 484);
            this.cSplitContainer7.SplitterDistance = 240;
            this.cSplitContainer7.SplitterWidth = 1;
            this.cSplitContainer7.TabIndex = 0;
            // 
            // pnlChart4
            // 
            this.pnlChart4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChart4.Location = new System.Drawing.Point(0, 0);
            this.pnlChart4.Margin = new System.Windows.Forms.Padding(0);
            this.pnlChart4.Name = "pnlChart4";
            this.pnlChart4.Size = new System.Drawing.Size(286, 240);
            this.pnlChart4.TabIndex = 0;
            // 
            // pnlChart3
            // 
            this.pnlChart3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChart3.Location = new System.Drawing.Point(0, 0);
            this.pnlChart3.Margin = new System.Windows.Forms.Padding(0);
            this.pnlChart3.Name = "pnlChart3";
            this.pnlChart3.Size = new System.Drawing.Size(286, 243);
            this.pnlChart3.TabIndex = 0;
            // 
            // MultiCharts4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cSplitContainer1);
            this.Name = "MultiCharts4";
            this.Size = new System.Drawing.Size(776, 484);
            this.Tag = "Home_Workspace4";
            this.cSplitContainer1.Panel1.ResumeLayout(false);
            this.cSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer1)).EndInit();
            this.cSplitContainer1.ResumeLayout(false);
            this.cSplitContainer2.Panel1.ResumeLayout(false);
            this.cSplitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer2)).EndInit();
            this.cSplitContainer2.ResumeLayout(false);
            this.cSplitContainer3.Panel1.ResumeLayout(false);
            this.cSplitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer3)).EndInit();
            this.cSplitContainer3.ResumeLayout(false);
            this.cSplitContainer5.Panel1.ResumeLayout(false);
            this.cSplitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer5)).EndInit();
            this.cSplitContainer5.ResumeLayout(false);
            this.cSplitContainer7.Panel1.ResumeLayout(false);
            this.cSplitContainer7.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer7)).EndInit();
            this.cSplitContainer7.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
