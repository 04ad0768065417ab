/*
 * Hosts a market list on the left and a chart on the right of one split view, and changes the
 * chart when a symbol is picked. The constructor builds the list, restores its saved mode and
 * subscribes two event handlers. OnLoad then creates the chart and restores the last charted
 * symbol. Selection events pass through SymbolViewChanged, which ignores them until the chart
 * exists and skips repeated tokens. When the handle is destroyed, the list mode and the chart's
 * token or sector name are stored for the next load, and both handlers are removed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using Core;
using Charting.Graph;
using AppLogs;
using Symbols;

namespace Prog.WorkSpaces
{
    public class AdvChartWorkspace : UserControl
    {
        #region Init

        private System.ComponentModel.IContainer components;
        private CSplitContainer cSplitContainer1;
        private CPanel pnlWatch1;
        private CPanel pnlChart1;
        FrmAllMarket _am;
        Chart _chart;
        /// <summary>
        /// Last token sent to the chart by SymbolViewChanged, used to skip a repeat; the symbol
        /// restored in LoadChartData does not set it.
        /// </summary>
        int _oldtok = 0;

        public AdvChartWorkspace()
            : base()
        {
            InitializeComponent();
            this.LoadComponenets();
            Logs.WriteFeatureCount("AdvChartWorkspace");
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

        private void InitializeComponent()
        {
            this.cSplitContainer1 = new Core.CSplitContainer();
            this.pnlWatch1 = new Core.CPanel();
            this.pnlChart1 = new Core.CPanel();
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer1)).BeginInit();
            this.cSplitContainer1.Panel1.SuspendLayout();
            this.cSplitContainer1.Panel2.SuspendLayout();
            this.cSplitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cSplitContainer1
            // 
            this.cSplitContainer1.ApplyTheme = true;
            this.cSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.cSplitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.cSplitContainer1.Name = "cSplitContainer1";
            // 
            // cSplitContainer1.Panel1
            // 
            this.cSplitContainer1.Panel1.Controls.Add(this.pnlWatch1);
            // 
            // cSplitContainer1.Panel2
            // 
            this.cSplitContainer1.Panel2.Controls.Add(this.pnlChart1);
            this.cSplitContainer1.Size = new System.Drawing.Size(720, 402);
            this.cSplitContainer1.SplitterDistance = 230;
            this.cSplitContainer1.SplitterWidth = 1;
            this.cSplitContainer1.TabIndex = 0;
            // 
            // pnlWatch1
            // 
            this.pnlWatch1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWatch1.Location = new System.Drawing.Point(0, 0);
            this.pnlWatch1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWatch1.Name = "pnlWatch1";
            this.pnlWatch1.Size = new System.Drawing.Size(230, 402);
            this.pnlWatch1.TabIndex = 0;
            // 
            // pnlChart1
            // 
            this.pnlChart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChart1.Location = new System.Drawing.Point(0, 0);
            this.pnlChart1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlChart1.Name = "pnlChart1";
            this.pnlChart1.Size = new System.Drawing.Size(489, 402);
            this.pnlChart1.TabIndex = 0;
            // 
            // AdvChartWorkspace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cSplitContainer1);
            this.Name = CtxName.AdvChartWs;
            this.Size = new System.Drawing.Size(720, 402);
            this.Text = "AdvChartWorkspace";
            this.cSplitContainer1.Panel1.ResumeLayout(false);
            this.cSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer1)).EndInit();
            this.cSplitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void LoadComponenets()
        {
            try
            {
                string md = Store.Get(CtxName.AdvChartWs);
                // An empty stored value, or one particular stored value, falls back to a fixed
                // default mode.
                if (md == "" || md == "6551") md = "6572";

                _am = new FrmAllMarket(CtxName.AdvChartWs, md);
                _am.Dock = DockStyle.Fill;
                _am.BringToFront();
                pnlWatch1.Controls.Add(_am);

                // Listen to symbol change events
                EventManager.Add(BroadCastMessages.SymbolChanged, new EventManager.CommandEventHandler(SymbolViewChanged));
                // The market list sends its selected token under this workspace's name.
                EventManager.Add(CtxName.AdvChartWs, new EventManager.CommandEventHandler(ListSymbolChanged));
            }
            catch { };
        }
        /// <summary>A token the list selected, taken as a symbol change aimed at this workspace.</summary>
        private void ListSymbolChanged(object obj)
        {
            // An int token of 500 becomes "500~" plus the workspace name, which passes the name
            // check in SymbolViewChanged.
            if (obj is int)
                SymbolViewChanged(obj + "~" + CtxName.AdvChartWs);
        }
        private void SymbolViewChanged(object obj)
        {
            // Events that arrive between the constructor, which subscribes, and OnLoad, which
            // creates the chart, are dropped here.
            if (obj == null || _chart == null)
                return;
            string res = obj as string;
            if (res == null)
                return;
            string[] vcs = res.Split(new string[] { "~" }, StringSplitOptions.RemoveEmptyEntries);
            if (vcs.Length < 2)
                return;
            int tok;
            bool isnum = Int32.TryParse(vcs[0], out tok);
            // A failed parse leaves tok at 0, so non-numeric text returns here, as do messages
            // meant for another context.
            if (tok <= 0 || !vcs[1].Equals(CtxName.AdvChartWs))
                return;
           
            // Selecting the same token twice in a row does not reinitialize the chart.
            if (_oldtok == tok) return;
            _oldtok = tok;

            _chart.DoInitIntra(tok, Symbols.Symbols.Ticker(tok), Symbols.Symbols.Name(tok));
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadCharts();
        }
        private void LoadChartData()
        {
            int token=0;
            string strt = Core.Store.Get(CtxName.AdvChart);
            bool isnum = Int32.TryParse(strt, out token);
            // Stored text that is not a positive number is checked against one index name, which
            // the destroy handler stores when the chart is in sector mode.
            if (token <= 0)
            {
                if (!String.IsNullOrEmpty(strt))
                {
                    if(strt.Equals(FldNames._SENSEX))
                    {
                        _chart.SetMarketSymbol(true, FldNames._SectorIndice, QSUtility.Conv_IndexValuetoInt(strt), 0);
                        return;
                    }
                }
            }
            // Otherwise the parsed token is used, and it is 0 when the stored text did not parse.
            string ticker;
            ticker = Symbols.Symbols.Ticker(token);
            _chart.SetMarketSymbol(false, CtxName.AdvChart, ticker, token);
        }

        private void LoadCharts()
        {
            try
            {

                _chart = new Chart();
                _chart.Dock = DockStyle.Fill;
                _chart.BringToFront();
                pnlChart1.Controls.Add(_chart);
                LoadChartData();
            } catch (Exception ex) { Logs.Write(ex, "AdvChart.LoadChart()");}
        }
        #endregion
        protected override void OnHandleDestroyed(EventArgs e)
        {
            try
            {
                // Both values saved here are read back the next time the workspace is built: the
                // list mode in LoadComponenets and the chart symbol in LoadChartData.
                Store.Insert(CtxName.AdvChartWs, _am.typemid);
                string str=CtxName.AdvChart;
                string isnum;
                // The chart is saved by token normally, but by name in sector mode.
                if (!_chart._isSector)
                    isnum = _chart._token.ToString();
                else
                    isnum=_chart._name;
                Store.Insert(str, isnum);
            }
            catch { }

            // The handlers are removed even when saving fails, because that failure is caught
            // above.
            EventManager.Remove(BroadCastMessages.SymbolChanged, new EventManager.CommandEventHandler(SymbolViewChanged));
            EventManager.Remove(CtxName.AdvChartWs, new EventManager.CommandEventHandler(ListSymbolChanged));
            base.OnHandleDestroyed(e);
        }
    }
}
