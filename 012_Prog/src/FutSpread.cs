using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Core;
using Core.Table;
using Data;
using Controls;
using AppLogs;

namespace Prog
{
    /// <summary>
    /// Futures spreads of a list of underlyings: spot, near and next month prices and volumes, and
    /// the near-spot, next-spot and next-near differences, one row per underlying that has a near
    /// month future. The rows are refreshed on the time update event, as in RollOver.
    /// </summary>
    public class FutSpread : WndFrame
    {
        #region Private Data

        private readonly TableManager _tm;
        private readonly Table _tbl;
        /// <summary>
        /// The tokens the view was opened on; equity rows stand for their underlying.
        /// </summary>
        private readonly List<int> _dtoken;
        /// <summary>
        /// Underlyings shown, in row order; sorting reorders this list and _ht stays keyed by token.
        /// </summary>
        private readonly List<int> _fToken = new List<int>();
        private readonly Dictionary<int, ArbitrageData> _ht = new Dictionary<int, ArbitrageData>();
        private readonly Sorter _st = new Sorter();
        private readonly SymCMenu _cMenuSym = new SymCMenu();
        private string _fieldId;
        private int _sortOrder;

        private readonly TableColumn[] _col =
        {
            new TableColumn("C_TOK", 35, 0, true, false),
            new TableColumn("C_SYMBOL", 150, 1, true, false),
            new TableColumn("ROL_STAIRLS", 75, 2, true, true, TableDefaults.PriceLight, TableDefaults.PriceDark),
            new TableColumn(FD.RT_VOLUME, 75, 3, true, true),
            new TableColumn("ROL_NEAR", 70, 4, true, true, TableDefaults.PriceLight, TableDefaults.PriceDark),
            new TableColumn("ARB_NEARVOL", 75, 5, true, true),
            new TableColumn("ROL_NEXT", 70, 6, true, true, TableDefaults.PriceLight, TableDefaults.PriceDark),
            new TableColumn("ARB_NEXTVOL", 75, 7, true, true),
            new TableColumn("ARB_NEARSPOT", 75, 8, true, true),
            new TableColumn("ARB_NEXTSPOT", 75, 9, true, true),
            new TableColumn("ARB_NEXTNEAR", 75, 10, true, true)
        };
        #endregion

        #region Constructor
        /// <summary>
        /// The spreads of the given tokens, e.g. a watch list's items with its name.
        /// </summary>
        public FutSpread(List<int> t, string wl)
        {
            _dtoken = t ?? new List<int>();
            CaptionText = string.Format(Strings.Strings.ViewSpreadsContextMenu, wl, Strings.Strings.Spreads);
            _tm = TableManagers.Get(GetType().FullName);
            _tbl = new Table(_tm, _col) { IsDragDropEnable = true };
            Init();
        }

        /// <summary>
        /// The default set: every underlying with futures in the broker's markets.
        /// </summary>
        public FutSpread(bool isMenuClick)
        {
            _dtoken = new List<int>();
            if (isMenuClick)
            {
                for (int i = 0; i < UC.GetBrokerMktCount(); i++)
                {
                    _dtoken.AddRange(Symbols.Symbols.CashInFOwithIndex(UC.GetBrokerMktID(i)));
                }
            }
            CaptionText = Strings.Strings.Spreads;
            _tm = TableManagers.Get(GetType().FullName);
            _tbl = new Table(_tm, _col) { IsDragDropEnable = true };
            Init();
        }

        private void Init()
        {
            _tbl.PaintCell += tbl_PaintCell;
            _tbl.DoubleClick += tbl_DoubleClick;
            _tbl.SortColumn += tbl_SortColumn;
            _tbl.RowSelectionChanged += tbl_RowSelectionChanged;
            _tbl.ContextMenuStripRow = _cMenuSym.MkMenu();
            AddTableControl(_tbl.Grid);

            GetTokens();
            GetSpreadData();
            TableInvalidate();
            EventManager.Add(EventManager.TIME_UPDATE_COMMAND, UpdateLTDateTime);
            Logs.WriteFeatureCount("Spreads");
        }
        #endregion

        #region Table

        private ArbitrageData RowData(int row)
        {
            if (row < 0 || row >= _fToken.Count)
                return null;
            ArbitrageData d;
            return _ht.TryGetValue(_fToken[row], out d) ? d : null;
        }

        private void tbl_RowSelectionChanged(int rowIndex)
        {
            ArbitrageData d = RowData(rowIndex);
            if (d == null) return;
            _cMenuSym.selectedToken = d.Tok;
            _tbl.selectedToken = d.Tok;
            LoginManager.LastTokenSelected = d.Tok;
        }

        private void tbl_DoubleClick(int rowIndex)
        {
            ArbitrageData d = RowData(rowIndex);
            if (d == null) return;
            _cMenuSym.DoubleClickEvent(d.Tok);
        }

        private void tbl_SortColumn()
        {
            _fieldId = _tbl.SortColumnId;
            // The market column is never sorted; clicking it leaves the order as it is.
            if (_fieldId == null || _fieldId == "C_TOK")
                return;
            _sortOrder = _tbl.SortOrderColumn;
            _st.InsertionSort(_fToken, SortSpread);
            _tbl.InvalidateTable();
        }

        private int SortSpread(int x, int y)
        {
            ArbitrageData xt, yt;
            if (!_ht.TryGetValue(x, out xt) || !_ht.TryGetValue(y, out yt))
                return 0;
            if (_fieldId == "C_SYMBOL")
            {
                string xid = Symbols.Symbols.Ticker(x), yid = Symbols.Symbols.Ticker(y);
                return (_sortOrder >= 0) ? string.Compare(yid, xid) : string.Compare(xid, yid);
            }
            double valx, valy;
            double.TryParse(CellText(xt, _fieldId), out valx);
            double.TryParse(CellText(yt, _fieldId), out valy);
            // As in RollOver: the sort order scales both values, so one comparison serves both
            // directions, and text that does not parse sorts as 0.
            valx = valx * _sortOrder;
            valy = valy * _sortOrder;
            return valy.CompareTo(valx);
        }

        private static string CellText(ArbitrageData d, string id)
        {
            switch (id)
            {
                case "ROL_STAIRLS": return d.Spot;
                case FD.RT_VOLUME: return d.SpotVol;
                case "ROL_NEAR": return d.Near;
                case "ARB_NEARVOL": return d.NearVol;
                case "ROL_NEXT": return d.Next;
                case "ARB_NEXTVOL": return d.Nextvol;
                case "ARB_NEARSPOT": return d.Nearspot;
                case "ARB_NEXTSPOT": return d.Nextspot;
                case "ARB_NEXTNEAR": return d.Nextnear;
            }
            return "";
        }

        private void tbl_PaintCell(PaintCellArgs e)
        {
            ArbitrageData d = RowData(e.Row);
            if (d == null)
                return;
            switch (e.ID)
            {
                case "C_TOK":
                    e.CellValue = Symbols.Symbols.MarketName(d.Tok);
                    break;
                case "C_SYMBOL":
                    e.CellValue = Symbols.Symbols.Ticker(d.Tok);
                    if (Symbols.Symbols.SType(d.Tok) == "IDX")
                        e.TextColor = Color.Yellow;
                    break;
                case "ARB_NEARSPOT":
                case "ARB_NEXTSPOT":
                case "ARB_NEXTNEAR":
                    e.CellValue = CellText(d, e.ID);
                    // A premium (positive spread) takes the up colour and a discount the down
                    // colour.
                    double v;
                    if (double.TryParse(e.CellValue, out v) && v != 0)
                        e.TextColor = v > 0 ? TableDefaults.ChangeUpColor : TableDefaults.ChangeDownColor;
                    break;
                default:
                    e.CellValue = CellText(d, e.ID);
                    break;
            }
        }

        private void TableInvalidate()
        {
            _tbl.RowCount = _fToken.Count;
            _tbl.InvalidateTable();
        }
        #endregion

        #region Data

        /// <summary>
        /// Underlyings of the given tokens that have a near month future, each once.
        /// </summary>
        private void GetTokens()
        {
            _fToken.Clear();
            foreach (int t in _dtoken)
            {
                int utok = t;
                // Equity rows stand for the underlying they name, other tokens are taken as
                // underlyings; an equity naming none is its own underlying.
                if (Symbols.Symbols.Series(t) == "EQ")
                {
                    int.TryParse(Symbols.Symbols.UnderLyingToken(t), out utok);
                    if (utok == 0)
                        utok = t;
                }
                if (_fToken.Contains(utok))
                    continue;
                List<int> ft = Symbols.Symbols.UnderlyingFutures(utok);
                if (ft == null)
                    continue;
                foreach (int ftok in ft)
                {
                    if (Symbols.Symbols.FOMonth(ftok) == 1)
                    {
                        _fToken.Add(utok);
                        break;
                    }
                }
            }
        }

        private void GetSpreadData()
        {
            foreach (int utok in _fToken)
            {
                ArbitrageData d;
                if (!_ht.TryGetValue(utok, out d))
                {
                    d = new ArbitrageData(utok);
                    _ht[utok] = d;
                }
                try
                {
                    d.Spot = Symbol.Value(utok, FD.RT_LASTTRADEPRICE);
                    d.SpotVol = Symbol.Value(utok, FD.RT_VOLUME);
                    string format = Symbols.Symbols.PriceFormatString(utok);
                    List<int> ft = Symbols.Symbols.UnderlyingFutures(utok);
                    if (ft != null)
                    {
                        foreach (int ftok in ft)
                        {
                            // FOMonth 1 and 2 fill the near and next fields; other months are left
                            // out.
                            switch (Symbols.Symbols.FOMonth(ftok))
                            {
                                case 1:
                                    d.Near = Symbol.Value(ftok, FD.RT_LASTTRADEPRICE);
                                    d.NearVol = Symbol.Value(ftok, FD.RT_VOLUME);
                                    break;
                                case 2:
                                    d.Next = Symbol.Value(ftok, FD.RT_LASTTRADEPRICE);
                                    d.Nextvol = Symbol.Value(ftok, FD.RT_VOLUME);
                                    break;
                            }
                        }
                    }
                    SetSpreads(d, format);
                }
                catch (Exception e)
                {
                    Logs.Write(e, "FutSpread.GetSpreadData");
                }
            }
        }

        /// <summary>
        /// Near-spot, next-spot and next-near are the later price less the earlier one, e.g. spot
        /// 100, near 101.5 and next 103 give 1.50, 3.00 and 1.50. A side that has no price yet
        /// (unset, unparsable or 0) leaves its spreads "N/A".
        /// </summary>
        internal static void SetSpreads(ArbitrageData d, string format)
        {
            d.Nearspot = Spread(d.Spot, d.Near, format);
            d.Nextspot = Spread(d.Spot, d.Next, format);
            d.Nextnear = Spread(d.Near, d.Next, format);
        }

        private static string Spread(string from, string to, string format)
        {
            double a, b;
            if (!double.TryParse(from, out a) || !double.TryParse(to, out b) || a == 0 || b == 0)
                return "N/A";
            return (b - a).ToString(string.IsNullOrEmpty(format) ? NumberFormats.FormatTwoPnt : format);
        }

        private void UpdateLTDateTime(object obj)
        {
            // The time event can come off the UI thread; the grid is refreshed on its own thread.
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() =>
                {
                    GetSpreadData();
                    TableInvalidate();
                }));
            }
            else
            {
                GetSpreadData();
                TableInvalidate();
            }
        }
        #endregion

        protected override void OnHandleDestroyed(EventArgs e)
        {
            EventManager.Remove(EventManager.TIME_UPDATE_COMMAND, UpdateLTDateTime);
            base.OnHandleDestroyed(e);
        }
    }
}
