/*
 * Shows two charts above two scanners, and each chart follows its own symbol selection event. The
 * constructor adds the scanners and subscribes the handlers, while the charts are only created in
 * OnLoad. Events that arrive before that are dropped by the null checks. SymbolViewSelected drives
 * _chart1 and MkacScreenSelected drives _chart2. A payload is either a string, shown as an index,
 * or an int token looked up in Symbols. A repeat of the last payload is skipped, and on handle
 * destruction the charts are disposed and both handlers removed.
 */
namespace Prog.WorkSpaces
{
    using AppLogs;
    using Core;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using global::Charting.Graph;
    using global::Symbols;

    public class ScanAndChart : UserControl
    {
        /// <summary>
        /// Last payload per chart. Setting the string clears the token to 0, and setting the token
        /// clears the string, so a switch between kinds always reinitializes. For example, token 5,
        /// then "X", then 5 again redraws all three times.
        /// </summary>
        private string _oldidx1;
        private string _oldidx2;
        private int _oldtok1;
        private int _oldtok2;
        private Chart _chart1;
        private Chart _chart2;
        private IContainer components;
        private CSplitContainer sptMain;
        private CSplitContainer sptChart;
        private CSplitContainer sptScan;
        private LiveScanner _ls;
        private FrmTrendScanner _trs;

        public ScanAndChart()
        {
            InitializeComponent();

            this.Loadcomponent();

            Logs.WriteFeatureCount(Signals.RegInfoScanChart);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.sptMain = new CSplitContainer();
            this.sptChart = new CSplitContainer();
            this.sptScan = new CSplitContainer();
            this.sptMain.Panel1.SuspendLayout();
            this.sptMain.Panel2.SuspendLayout();
            this.sptMain.SuspendLayout();
            this.sptChart.SuspendLayout();
            this.sptScan.SuspendLayout();
            base.SuspendLayout();
            this.sptMain.AllowTransparent = true;
            this.sptMain.Dock = DockStyle.Fill;
            this.sptMain.Location = new Point(0, 0);
            this.sptMain.Name = "sptMain";
            this.sptMain.Orientation = Orientation.Horizontal;
            this.sptMain.Panel1.Controls.Add(this.sptChart);
            this.sptMain.Panel2.Controls.Add(this.sptScan);
            this.sptMain.Size = new Size(0x324, 0x19e);
            this.sptMain.SplitterDistance = 0xcc;
            this.sptMain.SplitterWidth = 5;
            this.sptMain.TabIndex = 4;
            this.sptChart.AllowTransparent = true;
            this.sptChart.Dock = DockStyle.Fill;
            this.sptChart.Location = new Point(0, 0);
            this.sptChart.Name = "sptChart";
            this.sptChart.Size = new Size(0x324, 0xcc);
            this.sptChart.SplitterDistance = 380;
            this.sptChart.SplitterWidth = 5;
            this.sptChart.TabIndex = 0;
            this.sptScan.AllowTransparent = true;
            this.sptScan.Dock = DockStyle.Fill;
            this.sptScan.Location = new Point(0, 0);
            this.sptScan.Name = "sptScan";
            this.sptScan.Size = new Size(0x324, 0xcd);
            this.sptScan.SplitterDistance = 380;
            this.sptScan.SplitterWidth = 5;
            this.sptScan.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.sptMain);
            this.Name = "ScanAndChart";
            base.Size = new Size(0x324, 0x19e);
            this.sptMain.Panel1.ResumeLayout(false);
            this.sptMain.Panel2.ResumeLayout(false);
            this.sptMain.ResumeLayout(false);
            this.sptChart.ResumeLayout(false);
            this.sptScan.ResumeLayout(false);
            base.ResumeLayout(false);
        }
        /// <summary>
        /// LiveScanner fills the left pane and the trend scanner the right. Each loads its template
        /// before being added.
        /// </summary>
        private void Loadcomponent()
        {
            _trs = new FrmTrendScanner(true) { ToolBarVisible = true, Dock = DockStyle.Fill };
            _trs.LoadTemplet();
            _ls = new LiveScanner(true) { ToolBarVisible = true, Dock = DockStyle.Fill };
            _ls.LoadTemplet();
            this.sptScan.Panel2.Controls.Add(_trs);
            this.sptScan.Panel1.Controls.Add(_ls);

            EventManager.Add(Signals.SymbolViewSelected, this.SymbolViewChanged1);
            EventManager.Add(Signals.MkacScreenSelected, this.SymbolViewChanged);
        }

        private void SymbolViewChanged(object obj)
        {
            this.SymbolChanged(obj);
        }

        private void SymbolChanged(object obj)
        {
            if ((obj != null) && (this._chart2 != null))
            {
                // A non-null payload that is not a string is unboxed as int, so any other boxed
                // type throws InvalidCastException.
                string s = obj as string;
                int num;

                if (s != null)
                {
                    // Once an int payload has set this field to "", a later empty string payload
                    // is also skipped here.
                    if (this._oldidx2 == s) return;

                    this._oldidx2 = s;
                    this._oldtok2 = 0;
                    // An index has no token, so 0 is passed and the string serves as both ticker
                    // and name.
                    this._chart2.DoInitIntraIndex(0, s, s);
                }
                else
                {
                    num = (int)obj;
                    // Because the field starts at 0, a first payload of token 0 is skipped.
                    if (this._oldtok2 == num) return;
                    this._oldtok2 = num;
                    this._oldidx2 = "";
                    this._chart2.DoInitIntra(num, Symbols.Ticker(num), Symbols.Name(num));
                }
            }
        }



        private void SymbolViewChanged1(object obj)
        {

            this.SymbolChanged1(obj);

        }

        private void SymbolChanged1(object obj)
        {
            if ((obj != null) && (this._chart1 != null))
            {
                string s = obj as string;
                int num;

                if (s != null)
                {
                    // Unlike the second chart, an empty remembered value never suppresses, so an
                    // empty string payload always reinitializes chart1.
                    if (!string.IsNullOrEmpty(_oldidx1) && _oldidx1 == s)
                    {
                        return;
                    }
                    this._oldidx1 = s;
                    this._oldtok1 = 0;
                    this._chart1.DoInitIntraIndex(0, s, s);
                }
                else
                {
                    num = (int)obj;
                    if (this._oldtok1 == num) return;
                    this._oldtok1 = num;
                    this._oldidx1 = "";
                    this._chart1.DoInitIntra(num, Symbols.Ticker(num), Symbols.Name(num));
                }
            }
        }      

        /// <summary>
        /// The charts are created here rather than in the constructor. Each is given an empty
        /// symbol and token 0 before being shown. A failure is logged and leaves later charts
        /// unplaced.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            try
            {
                this._chart2 = new Chart { Dock = DockStyle.Fill };
                _chart2.LoadTemplet();
                this._chart1 = new Chart { Dock = DockStyle.Fill };
                _chart1.LoadTemplet();

                this._chart1.SetMarketSymbol(false, Signals.RegInfoChart, "", 0);
                this._chart2.SetMarketSymbol(false, Signals.RegInfoChart, "", 0);

                this.sptChart.Panel2.Controls.Add(this._chart2);
                this.sptChart.Panel1.Controls.Add(this._chart1);

            }
            catch (Exception exception)
            {
                Logs.Write(exception, Signals.RegInfoChart);
            }
        }

        /// <summary>
        /// The handlers are removed with the same method groups passed to EventManager.Add, so each
        /// pairs with its subscription.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            if (this._chart1 != null) this._chart1.DisposeChart();
            if (this._chart2 != null) this._chart2.DisposeChart();
            EventManager.Remove(Signals.SymbolViewSelected, this.SymbolViewChanged1);
            EventManager.Remove(Signals.MkacScreenSelected, this.SymbolViewChanged);
        }
    }
    
}
