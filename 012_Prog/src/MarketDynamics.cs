using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Core;
using Core.Table;
using AppLogs;

namespace Prog
{
    /// <summary>
    /// How a market's scrips are moving: the cash scrips of the market chosen above the table are
    /// counted by their percentage change from the close into bands, from 5% and more up down to
    /// 5% and more down, with each band's share of the traded scrips. Refreshed every 15 seconds.
    /// </summary>
    public class MarketDynamics : WndFrame
    {
        /// <summary>
        /// Lower bounds of the up bands and upper bounds of the down bands, in percent. A change
        /// of exactly 0 is its own band between them.
        /// </summary>
        internal static readonly double[] Bounds = { 5, 2 };

        private readonly ComboBox _cbMarket = new ComboBox();
        private readonly TableManager _tm;
        private readonly Table _tbl;
        private readonly Timer _timer;
        private int _mid;
        private readonly int[] _counts = new int[2 * Bounds.Length + 3];
        private int _total;

        private readonly TableColumn[] _col =
        {
            new TableColumn("MD_BAND", 120, 0, true, false),
            new TableColumn("MD_SCRIPS", 70, 1, true, true),
            new TableColumn("MD_SHARE", 70, 2, true, true)
        };

        public MarketDynamics()
        {
            _cbMarket.DropDownStyle = ComboBoxStyle.DropDownList;
            for (int i = 0; i < UC.GetBrokerMktCount(); i++)
            {
                _cbMarket.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(i)));
            }
            _cbMarket.SelectedIndexChanged += cbMarket_SelectedIndexChanged;
            _cbMarket.Dock = DockStyle.Right;
            _cbMarket.Width = 75;
            // As in PutcallRatio, the market combo sits in a row above the table and the caption
            // bar stays hidden; the host window's title names the view.
            ToolBarVisible = false;
            CPanel top = new CPanel();
            top.Dock = DockStyle.Top;
            top.Height = 23;
            top.Controls.Add(_cbMarket);

            _tm = TableManagers.Get(GetType().Name);
            _tbl = new Table(_tm, _col);
            _tbl.RowCount = _counts.Length;
            _tbl.PaintCell += tbl_PaintCell;
            AddTableControl(_tbl.Grid);
            AddTableControl(top);

            _timer = new Timer();
            _timer.Interval = 15000;
            _timer.Tick += timer_Tick;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Its window leaves the height to the view, as CtxDetailedView sizes its own: the
            // combo's row, the grid header and the band rows; a workspace pane lays itself out.
            if (!(Parent is WorkSpaces.WorkspacePanel))
                Parent.ClientSize = new System.Drawing.Size(Parent.ClientSize.Width, _cbMarket.Parent.Height + tableContainer.Padding.Vertical + _tbl.HeaderHeight + _counts.Length * _tbl.RowHeight);
            // The default exchange is a combo index, applied when that many markets are listed.
            if (_cbMarket.Items.Count > LoginManager.SetDefaultExchangeID)
                _cbMarket.SelectedIndex = LoginManager.SetDefaultExchangeID;
            _timer.Enabled = true;
            Logs.WriteFeatureCount("Market Dynamics");
        }

        private void cbMarket_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_cbMarket.SelectedIndex < 0)
                return;
            _mid = UC.GetBrokerMktID(_cbMarket.SelectedIndex);
            Process();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            Process();
        }

        private void Process()
        {
            try
            {
                List<string> changes = new List<string>();
                List<int> toks = _mid == 0 ? null : Symbols.Symbols.CashTokens(_mid);
                if (toks != null)
                {
                    // The change percent from the last price and the close, as the data layer's
                    // own PC field works it out before it formats it with a hidden format.
                    foreach (int tok in toks)
                    {
                        double price, close;
                        if (double.TryParse(Data.Symbol.Value(tok, "PRICE"), out price) && price != 0
                            && double.TryParse(Data.Symbol.Value(tok, "CLOSE"), out close) && close != 0)
                            changes.Add(((price - close) / close * 100).ToString());
                    }
                }
                _total = Count(changes, _counts);
                _tbl.InvalidateTable();
            }
            catch (Exception ex)
            {
                Logs.Write(ex, "MarketDynamics.Process");
            }
        }

        /// <summary>
        /// Band of a percentage change: 0 for Bounds[0] and more up, then each lower up band, then
        /// above 0, exactly 0, below 0, and the down bands to Bounds[0] and more down last. E.g.
        /// with bounds 5 and 2: 6 -> 0, 3 -> 1, 0.5 -> 2, 0 -> 3, -0.5 -> 4, -3 -> 5, -5 -> 6.
        /// </summary>
        internal static int Band(double pc)
        {
            int n = Bounds.Length;
            for (int i = 0; i < n; i++)
            {
                if (pc >= Bounds[i])
                    return i;
            }
            if (pc > 0) return n;
            if (pc == 0) return n + 1;
            for (int i = n - 1; i >= 0; i--)
            {
                if (pc > -Bounds[i])
                    return 2 * n + 1 - i;
            }
            return 2 * n + 2;
        }

        /// <summary>
        /// Counts the changes into their bands and returns how many were counted. A scrip with no
        /// change figure (no trade or no close yet, so the text is not a number) is left out.
        /// </summary>
        internal static int Count(IEnumerable<string> changes, int[] counts)
        {
            Array.Clear(counts, 0, counts.Length);
            int total = 0;
            foreach (string s in changes)
            {
                double pc;
                if (!double.TryParse(s, out pc))
                    continue;
                counts[Band(pc)]++;
                total++;
            }
            return total;
        }

        /// <summary>
        /// The band's range in percent, e.g. "2 .. 5", with an open end for the outer bands.
        /// </summary>
        private static string BandText(int band)
        {
            int n = Bounds.Length;
            if (band == 0) return ">= " + Bounds[0];
            if (band < n) return Bounds[band] + " .. " + Bounds[band - 1];
            if (band == n) return "0 .. " + Bounds[n - 1];
            if (band == n + 1) return "0";
            if (band == n + 2) return "-" + Bounds[n - 1] + " .. 0";
            if (band < 2 * n + 2)
            {
                int i = 2 * n + 1 - band;
                return "-" + Bounds[i] + " .. -" + Bounds[i + 1];
            }
            return "<= -" + Bounds[0];
        }

        private void tbl_PaintCell(PaintCellArgs e)
        {
            if (e.Row < 0 || e.Row >= _counts.Length)
                return;
            switch (e.ID)
            {
                case "MD_BAND":
                    e.CellValue = BandText(e.Row);
                    int mid = Bounds.Length + 1;
                    if (e.Row != mid)
                        e.TextColor = e.Row < mid ? TableDefaults.ChangeUpColor : TableDefaults.ChangeDownColor;
                    break;
                case "MD_SCRIPS":
                    e.CellValue = _counts[e.Row] + "";
                    break;
                case "MD_SHARE":
                    e.CellValue = _total == 0 ? "0.00" : (_counts[e.Row] * 100.0 / _total).ToString(NumberFormats.FormatTwoPnt);
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
