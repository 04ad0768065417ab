/*
 * Shows a chart window for one instrument or sector index, chosen by a ChartSelection held in
 * Args. SetText initializes the window once, from either the index name or the token. For a token
 * it also sorts the instrument into a type string such as SECTOR, STOCKS or FUT 1 to FUT 3.
 * OnShown adds the symbol key to FeatureMaster's open-chart dictionary and gives the chart its
 * symbol, and OnClosing removes that key. This lets Accept tell whether a selection is already
 * open and whether the chart limit is reached. The Escape and Z keys close, minimize or resize the
 * window.
 */
using System;
using Charting.Graph;
using Controls;
using Core;
using System.Windows.Forms;
using System.ComponentModel;
using Core.Table;

namespace Prog
{
    public class FrmMainChart : WSForm
    {
        #region Internal Variables

        private const int WM_KEYUP = 0x101;
        private const int WM_KEYDOWN = 0x0100;

        /// <summary>
        /// Created in CInit, so it stays null until SetText has run; OnShown dereferences it.
        /// </summary>
        private Chart _chart;
        private bool _inited;
        /// <summary>
        /// True for index charts; it decides whether the dictionary key is the index name or the
        /// token text.
        /// </summary>
        private bool _isSector;
        private string _desc = "";
        private string _ldesc = "";
        public string scripType;
        /// <summary>
        /// Token of the instrument; it stays 0 for index charts, because only Init(int) sets it.
        /// </summary>
        private int _t;

        #endregion

        #region SomeThing for Window and event
        public FrmMainChart()
        {

        }

        /// <summary>
        /// Returns true when an incoming selection should be handled by this window rather than a
        /// new one. A key already open returns false. At full capacity the user is asked: Yes
        /// closes this chart and returns false so a new one opens, and No returns true.
        /// </summary>
        public override bool Accept(object args)
        {
            ChartSelection isArgs = args as ChartSelection;
            if (isArgs == null)
                return false;

            ChartSelection thisArgs = Args as ChartSelection;
            if (thisArgs == null)
                return false;

            // Key for the open-chart dictionary: the index name when both selections name an
            // index, otherwise the incoming token as text. This follows the rule OnShown uses to
            // register its key.
            string sym = (isArgs.IndexName == "" || thisArgs.IndexName == "") ? isArgs.Token.ToString() : isArgs.IndexName;
            if (FeatureMaster.ChartSymbolDict.ContainsKey(sym))
                return false;
            if (FeatureMaster.ChartSymbolDict.Count >= FeatureMaster.TotalChart)
            {
                DialogResult result = ConfirmBox.Show("Charts Are Full. Do you Want to close Previous Chart.", ConfirmBox.Buttons.YesNo, ConfirmBox.Icons.Question);
                if (result != DialogResult.Yes)
                    return true;
                Close();
                return false;
            }
            // Two index selections match by name; in every other case the tokens decide.
            if (isArgs.IndexName != "")
            {
                if (thisArgs.IndexName != "")
                    return isArgs.IndexName == thisArgs.IndexName;
            }
            return isArgs.Token == thisArgs.Token;
        }

        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            IntPtr key;
            // Escape closes the window on either the key-down or the key-up message.
            if (m.Msg == WM_KEYUP || m.Msg == WM_KEYDOWN)
            {
                key = m.WParam;
                if ((int)key == (int)System.Windows.Forms.Keys.Escape)
                {
                    Close();
                }
            }
            // Shift+Z minimizes a normal or maximized window and returns early, so the plain Z
            // toggle below is skipped.
            if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift)
            {
                key = m.WParam;
                if ((int)key == (int)System.Windows.Forms.Keys.Z)
                {
                    if (WindowState == FormWindowState.Maximized || WindowState == FormWindowState.Normal)
                        WindowState = FormWindowState.Minimized;
                    return base.ProcessKeyPreview(ref m);
                }
            }
            // Z switches between maximized and normal; a minimized window becomes maximized.
            key = m.WParam;
            if ((int)key == (int)System.Windows.Forms.Keys.Z)
                WindowState = (WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized);
            return base.ProcessKeyPreview(ref m);
        }
        #endregion
        #region Children
        protected override void SetText()
        {
            ChartSelection args = Args as ChartSelection;
            if (args == null)
                return;
            // _inited stops SetText from creating a second Chart control on later calls; an empty
            // IndexName marks a token selection.
            if (!_inited)
            {
                if (args.IndexName == "")
                    Init(args.Token);
                else
                    Init(args.IndexName);
                _inited = true;
            }
        }
        private void Init(string iname)
        {
            _desc = _ldesc = iname;
            scripType = "SECTOR";
            CInit();
            _isSector = true;
        }
        private void Init(int token)
        {
            _t = token;
            // The ticker is passed to the chart in OnShown, and the long name goes into the window
            // title.
            _desc = Symbols.Symbols.Ticker(token);
            _ldesc = Symbols.Symbols.Name(token);
            UpdateScripType(token);
            CInit();
            _isSector = false;
        }
        private void CInit()
        {
            // The title is a localized string, then the market name of _t in brackets, then the
            // long description.
            Text = String.Concat(new string[] { Strings.Strings.Get(2077), " [", Symbols.Symbols.MarketName(_t), "] | ", _ldesc });
            SuspendLayout();


            _chart = new Chart { Dock = DockStyle.Fill };
            Controls.Add(_chart);
            ResumeLayout(false);
        }

        /// <summary>
        /// Exchange type IDX gives SECTOR and an OPType other than S gives STOCKS. Everything else
        /// gets FUT 1 to FUT 3, by FOMonth when it is positive and otherwise by comparing the
        /// expiry month with the current month.
        /// </summary>
        public void UpdateScripType(int token)
        {
            if (Symbols.Symbols.ExType(token) == "IDX")
            {
                scripType = "SECTOR";
                return;
            }

            bool ptstrue = Symbols.Symbols.OPType(token) != "S";
            if (ptstrue)
            {
                scripType = "STOCKS";
                return;
            }

            string exdate = Symbols.Symbols.ExpDate(token);
            int r;
            // Characters 4 and 5 of the expiry string are read as its month, so the string needs
            // at least six characters. A failed parse leaves r at 0, which matches no month from 1
            // to 12, so the result is FUT 3.
            bool tp = int.TryParse(exdate.Substring(4, 2), out r);
            // Expiry in month cc gives FUT 1, the next month FUT 2, and the month after FUT 3. For
            // example, in November (cc = 11) a January expiry satisfies (11 + 1) % 12 + 1 = 1 and
            // is FUT 3.
            int cc = DateTime.Now.Month;
            int month = Symbols.Symbols.FOMonth(token);

            // FOMonth values above 3 also give FUT 3.
            if (month > 0)
            {
                switch (month)
                {
                    case 1:
                        scripType = "FUT 1";
                        break;
                    case 2:
                        scripType = "FUT 2";
                        break;
                    case 3:
                        scripType = "FUT 3";
                        break;
                    default:
                        scripType = "FUT 3";
                        break;
                }
            }
            else if (r == cc)
                scripType = "FUT 1";
            // The months wrap at the year's end: in December, January is next month.
            else if (r == cc % 12 + 1)
                scripType = "FUT 2";
            else if (r == (cc + 1) % 12 + 1)
                scripType = "FUT 3";
            else
                scripType = "FUT 3";

        }
        #endregion
        #region Events UI
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Same key rule as Accept: the index name for index charts, the token text otherwise.
            var sym = _isSector ? _desc : _t.ToString();
            // Marks the chart as open, and Accept counts it against FeatureMaster.TotalChart.
            FeatureMaster.UpdateChartSymbol(sym, true);

            _chart.SetMarketSymbol(_isSector, scripType, _desc, _t);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            var sym = _isSector ? _desc : _t.ToString();
            // Removes the key set in OnShown, which frees a slot and lets the symbol be opened
            // again.
            FeatureMaster.UpdateChartSymbol(sym, false);

            base.OnClosing(e);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            ClientSize = new System.Drawing.Size(284, 264);
            Name = "Market Depth/ news";
            RightToLeft = RightToLeft.No;
            ResumeLayout(false);
        }
        #endregion
    }
}
