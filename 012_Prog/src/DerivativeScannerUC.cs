/*
 * Scans live futures and options results for high and low events, limited to the underlyings of a
 * chosen market index, sector or watchlist, and lists the matches newest first in a virtual table.
 * Picking a market fills the index list, and Apply turns the selection into underlying tokens in
 * _wlTokens, resets the read cursor _rc and runs GetFilterData. Later "search_response" events
 * call FoLiveScanner, which filters in batches and resumes from _rc. OnLoad restores state in a
 * fixed order: market, then period, then SetCondition, SetControls and a first Apply. Settings are
 * saved to Core.Store when the handle is destroyed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Controls;
using Core;
using Core.Table;
using Symbols;
using WL;
using WIN = System.Windows.Forms;
using GC = System.Drawing.Color;
using SD = System.Drawing;

namespace Prog
{
    public partial class DerivativeScannerUC : WndFrame
    {
        /// <summary>
        /// Copied from LoginManager on each Apply. When true, matches are keyed through _scanData,
        /// and each key reports a high at most once and a low at most once.
        /// </summary>
        private bool _firstsingleevent;
        /// <summary>
        /// Event counter that batches FoLiveScanner calls.
        /// </summary>
        private int _count;

        /// <summary>
        /// Scratch item used by tbl_PaintCell for the row being painted.
        /// </summary>
        private ScannedItems _dData;

        private readonly SymCMenu _cMenuSym = new SymCMenu();

        // Contains the list of scanned tokens
        private readonly List<ScannedItems> _fData = new List<ScannedItems>();
        /// <summary>
        /// Supplies GetFUT, the period check used when _selPeriod is above 0.
        /// </summary>
        private readonly FunctionsUtil _fu = new FunctionsUtil();
        /// <summary>
        /// Filter codes: -1 means off. _fut and _opt are 1 when checked, and _high is 0 and _low is
        /// 1 so they can be compared directly with an item's Scancod.
        /// </summary>
        private int _fut = -1;
        private int _high = -1;
        private int _low = -1;
        /// <summary>
        /// Market id for the selection, or 0 when the selection is a watchlist.
        /// </summary>
        private int _mid;
        /// <summary>
        /// Selections from the last successful Apply, used to roll back when a list is too large.
        /// </summary>
        private int _oldselInd;
        private int _oldselXch;
        private int _opt = -1;

        /// <summary>
        /// Index of the next ScanItem result to examine. Apply resets it to 0, so filtering starts
        /// again from the first result.
        /// </summary>
        private int _rc;

        /// <summary>
        /// Per-token high/low state for single-event mode, seeded with (-1, -1) by
        /// CheckSingleEvent.
        /// </summary>
        private readonly Dictionary<int, ScannerEvent> _scanData = new Dictionary<int, ScannerEvent>();
        private int _selInd, _selPeriod, _selXch;
        private string _selIndName = "", _selXchName = "";

        private Core.Table.Table _tbl;
        private TableManager _tm;
        /// <summary>
        /// Period choices. Index 0 accepts every match, and higher indices are passed to GetFUT.
        /// </summary>
        private readonly string[] _period = { "0_15min", "15_30min", "30_60min", ">_60min" };

        /// <summary>
        /// Indexed by Scancod: 0 shows "bull" and 1 shows "bear".
        /// </summary>
        private readonly string[] _type = { "bull", "bear" };
        /// <summary>
        /// Underlying tokens of the current selection, without duplicates.
        /// </summary>
        private readonly List<int> _wlTokens = new List<int>();
        /// <summary>
        /// Tokens whose underlying matched, before the high/low and type filters. These are what
        /// the watchlist dialog receives.
        /// </summary>
        private readonly List<int> _filterTokens = new List<int>();
        /// <summary>
        /// Index into _fData, not a table row, of the selected item.
        /// </summary>
        private int _rowselection = 0;

        /// <summary>
        /// InitializeComponent must run first, because InitTable fills its combo boxes and adds the
        /// grid to panel1.
        /// </summary>
        public DerivativeScannerUC()
        {
            InitializeComponent();
            ToolBarVisible = false;
            InitTable();
            InitEvent();
        }

        /// <summary>
        /// Market entries are added in broker order, so combo index m corresponds to
        /// UC.GetBrokerMktID(m) elsewhere. The column IDs are the keys that tbl_PaintCell switches
        /// on.
        /// </summary>
        private void InitTable()
        {
            for (int m = 0; m < UC.GetBrokerMktCount(); m++)
            {
                cboMarket.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(m)));
            }

            foreach (string t in _period)
            {
                int i = cboPeriod.Items.Add(t);
            }

            TableColumn[] cols =
            {
                new TableColumn("10751", 70, 0, true, false), // Time 
                new TableColumn("8753", 15, 1, true, false), // Enabled
                new TableColumn("10862", 180, 2, true, false), // Symbol 
                new TableColumn("10766", 75, 3, true, TableDefaults.PriceLight, TableDefaults.PriceDark), // Price 
                new TableColumn("8991", 110, 4, true, true, TableDefaults.VolumeLight, TableDefaults.VolumeDark), // Volume 
                new TableColumn("10777", 130, 5, true, false)
            }; // Scan Code 

            // The table manager is looked up by this class's type name.
            _tm = TableManagers.Get(GetType().Name);
            _tbl = new Core.Table.Table(_tm, cols) { IsDragDropEnable = true };

            _tbl.PaintCell += tbl_PaintCell;
            _tbl.DoubleClick += tbl_DoubleClick;
            _tbl.RowSelectionChanged += tbl_RowSelectionChanged;
            _tbl.ContextMenuStripRow = _cMenuSym.MkMenu();

            panel1.Controls.Add(_tbl.Grid);

        }

        /// <summary>
        /// Rows are shown newest first, so row r maps to _fData[Count - 1 - r]; with 5 items, row 0
        /// is _fData[4]. The selected token is passed to the context menu, the table and
        /// LoginManager, and is broadcast.
        /// </summary>
        void tbl_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0 || _fData.Count <= rowIndex) return;
            _rowselection = _fData.Count - 1 - rowIndex;
            ScannedItems d = _fData[_rowselection];
            if (d == null) return;
            int t = d.Token;
            _cMenuSym.selectedToken = t;
            _tbl.selectedToken = t;

            LoginManager.LastTokenSelected = t; Core.EventManager.Invoke("texts_childs_memory_security", t);

            // The second broadcast is sent only while LiveScanner.fireIndexChange is set.
            if (LiveScanner.fireIndexChange) Core.EventManager.Invoke("text_invalidattributeerror_searches", t);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The default exchange is selected only when that index exists. Setting it raises
            // cboMarket_SelectedIndexChanged, which fills cboindices.
            if (cboMarket.Items.Count > LoginManager.SetDefaultExchangeID)
            {
                cboMarket.SelectedIndex = LoginManager.SetDefaultExchangeID;
            }
            // This entry comes after the broker markets, so its index is at least
            // GetBrokerMktCount and it is handled as the watchlist source.
            cboMarket.Items.Add("6082");
            if (cboPeriod.Items.Count >= 2)
            {
                cboPeriod.SelectedIndex = 1;
            }
            // SetCondition applies the shared ScanItem flags, then SetControls overrides them with
            // stored settings, and Apply runs the first scan with the result.
            SetCondition();
            SetControls();
            btnApply_Click(null, null);

            AppLogs.Logs.WriteFeatureCount("170");
        }

        /// <summary>
        /// Reads the eight semicolon-separated fields that Savecontrols writes. RemoveEmptyEntries
        /// drops empty fields, so a saved empty selection leaves fewer than eight and nothing is
        /// restored. Setting the market first repopulates cboindices before the stored index is
        /// looked up.
        /// </summary>
        private void SetControls()
        {
            string s = Core.Store.Get("DerivativeScannerSettings");
            if (string.IsNullOrEmpty(s)) return;
            string[] t = s.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            string[] tt = t;
            if (tt.Length < 8) return;
            chkHide.Checked = Convert.ToBoolean(tt[0]);
            chkFut.Checked = Convert.ToBoolean(tt[1]);
            chkOpt.Checked = Convert.ToBoolean(tt[2]);
            chkHigh.Checked = Convert.ToBoolean(tt[3]);
            chkLow.Checked = Convert.ToBoolean(tt[4]);
            cboMarket.SelectedItem = tt[5];
            if (cboindices.Items.Contains(tt[6])) cboindices.SelectedItem = tt[6];
            cboPeriod.SelectedItem = tt[7];
        }

        /// <summary>
        /// Only checked boxes set a filter code, so unchecked ones keep their earlier values; Apply
        /// recomputes all four.
        /// </summary>
        private void SetCondition()
        {
            chkFut.Checked = ScanItem.FUT;
            if (chkFut.Checked) _fut = 1;
            chkOpt.Checked = ScanItem.OPT;
            if (chkOpt.Checked) _opt = 1;
            chkHigh.Checked = ScanItem.DH;
            if (chkHigh.Checked) _high = 0;
            chkLow.Checked = ScanItem.DL;
            if (chkLow.Checked) _low = 1;
        }

        /// <summary>
        /// The handler is removed before the settings are saved.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            Core.EventManager.Remove("search_response", FoLiveScanner);
            Savecontrols();
            base.OnHandleDestroyed(e);
        }

        private void InitEvent()
        {
            Core.EventManager.Add("search_response", FoLiveScanner);
        }

        /// <summary>
        /// Writes the string that SetControls parses. A null SelectedItem becomes an empty field
        /// through Convert.ToString.
        /// </summary>
        private void Savecontrols()
        {
            string key = "DerivativeScannerSettings";
            string value = Convert.ToString(chkHide.Checked) + ";" + Convert.ToString(chkFut.Checked) + ";" +
                           Convert.ToString(chkOpt.Checked) + ";" + Convert.ToString(chkHigh.Checked) + ";" +
                           Convert.ToString(chkLow.Checked) + ";" + Convert.ToString(cboMarket.SelectedItem) + ";" +
                           Convert.ToString(cboindices.SelectedItem) + ";" + Convert.ToString(cboPeriod.SelectedItem);
            Core.Store.Insert(key, value);
        }

        /// <summary>
        /// Calls that find _count below 3 only increment it. A call that finds it at 3 runs
        /// GetFilterData on the UI thread, using Invoke when it is raised from another thread.
        /// </summary>
        private void FoLiveScanner(object obj)
        {
            if (_count == 3)
            {
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(delegate
                    {
                        GetFilterData();
                        _count = 0;
                    }));
                }
                else GetFilterData();
            }
            else _count++;
        }

        /// <summary>
        /// Uses the same reversed row mapping as selection. The highlight comes from comparing with
        /// _rowselection. Symbol and scan-code cells are then colored up for Scancod 0 and down for
        /// Scancod 1, except symbols of the type that gets the derivative color.
        /// </summary>
        private void tbl_PaintCell(PaintCellArgs e)
        {
            if (_fData == null || _fData.Count <= 0 || e.Row >= _fData.Count) return;
            int row = _fData.Count - 1 - e.Row;
            _dData = _fData[row];
            e.Selected = (_rowselection == row);
            if (_dData == null) return;
            string val = "";
            string sType = Symbols.Symbols.SType(_dData.Token);
            switch (e.ID)
            {
                case "10751": // Time
                    {
                        val = _dData.Dt;
                        break;
                    }
                case "10862": // Symbol
                    {
                        if (sType.Equals("2887"))
                        {
                            val = _dData.Symbol;
                            e.TextColor = Drawingpad.DerivitativeColor();
                        }
                        else
                        {
                            val = _dData.Symbol;
                        }
                        break;
                    }
                case "8753": // Enabled
                    {
                        val = Data.Symbol.Value(_dData.Token, e.ID);
                        break;
                    }
                case "10766": // Price
                    {
                        val = _dData.Price;
                        break;
                    }
                case "8991": // Volume
                    {
                        // Unless the raw value equals that one string, it is parsed as a long (0
                        // if parsing fails) and reformatted.
                        val = _dData.Volume;
                        if (val != "1488")
                        {
                            long tmp;
                            long.TryParse(val, out tmp);
                            val = tmp.ToString("32275");
                        }
                        break;
                    }
                case "10777": // Scan Code
                    {
                        val = _type[_dData.Scancod];
                        break;
                    }
            }
            if ((e.ID == "10862" && !sType.Equals("2887")) || e.ID == "10777")
            {
                switch (_dData.Scancod)
                {
                    case 0:
                        e.TextColor = TableDefaults.ChangeUpColor; break;
                    case 1:
                        e.TextColor = TableDefaults.ChangeDownColor; break;
                }
            }
            e.CellValue = val;
        }

        /// <summary>
        /// Maps the row to _fData as in selection, updates _rowselection and hands the token to the
        /// menu's double-click action.
        /// </summary>
        private void tbl_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0 || _fData.Count <= rowIndex) return;
            _rowselection = _fData.Count - 1 - rowIndex;
            ScannedItems si = _fData[_rowselection];
            if (si == null) return;
            _cMenuSym.DoubleClickEvent(si.Token);
        }

        /// <summary>
        /// If nothing has matched yet, shows a message and stops. Otherwise a chosen watchlist
        /// name, if not empty, opens SymbolsSelection with _filterTokens.
        /// </summary>
        private void btnAddToWatchlist_Click(object sender, EventArgs e)
        {
            if (_filterTokens.Count <= 0)
            {
                DialogResult ds = ConfirmBox.Show(Strings.Strings.Get("11111"));
                return;
            }
            var dlg = new SelectWatchListDialog(true);
            if (dlg.ShowDialog() == WIN.DialogResult.OK)
            {
                string name = dlg.SelectedWLName;
                if (name == "") return;
                var sl = new SymbolsSelection(_filterTokens, name);
                DialogResult res = sl.ShowDialog();
            }
        }

        /// <summary>
        /// The filter codes are rebuilt from the checkboxes. A broker market must be active;
        /// otherwise a message is shown and the previous results stay. A watchlist sets _mid to 0.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (chkFut.Checked) _fut = 1; else _fut = -1;
            if (chkOpt.Checked) _opt = 1; else _opt = -1;
            if (chkHigh.Checked) _high = 0; else _high = -1;
            if (chkLow.Checked) _low = 1; else _low = -1;
            if (_selXch < UC.GetBrokerMktCount())
            {
                int id = UC.GetMarketID(_selXchName);
                if (!UC.IsActiveMarket(id))
                {
                    string s = Strings.Strings.Get("11054") + @" " + _selXchName + @" " + Strings.Strings.Get("11075");
                    DialogResult ds = ConfirmBox.Show(s);
                    return;
                }
                _mid = UC.GetBrokerMktID(_selXch);
            }
            else
            {
                _mid = 0;
            }
            // The checkbox states are stored in the shared ScanItem flags, which SetCondition
            // reads on the next load.
            ScanItem.FUT = chkFut.Checked;
            ScanItem.OPT = chkOpt.Checked;
            ScanItem.DH = chkHigh.Checked;
            ScanItem.DL = chkLow.Checked;
            // The cursor and results are cleared so every ScanItem result is filtered again under
            // the new settings.
            _rc = 0;
            _fData.Clear();
            _scanData.Clear();
            _firstsingleevent = LoginManager.IsSingleTimeeventLSScanner;
            // Only a successful token load records the selection for rollback, seeds _scanData and
            // filters.
            if (ProcessData())
            {
                _oldselXch = _selXch;
                _oldselInd = _selInd;
                CheckSingleEvent();
                GetFilterData();
            }
        }
        /// <summary>
        /// In single-event mode, seeds _scanData: for a market, every future and option token of
        /// each underlying; for a watchlist, the underlyings themselves. A null futures list
        /// returns from the lambda, which skips that underlying's options too. Dictionary.Add
        /// throws on a key already present; the catch logs it and seeding stops there.
        /// </summary>
        private void CheckSingleEvent()
        {
            try
            {
                if (!_firstsingleevent) return;
                _wlTokens.ForEach(t =>
                {
                    if (_mid > 0)
                    {
                        List<int> underlying = Symbols.Symbols.UnderlyingFutures(t);
                        if (underlying == null) return;
                        underlying.ForEach(tk =>
                        {
                            var _ = new ScannerEvent(-1, -1);
                            _scanData.Add(tk, _);
                        });
                        List<int> optiontoken = Symbols.Symbols.UnderlyingOptions(t);
                        if (optiontoken == null) return;
                        optiontoken.ForEach(optk =>
                        {
                            var _ = new ScannerEvent(-1, -1);
                            _scanData.Add(optk, _);
                        });
                    }
                    else
                    {
                        var _ = new ScannerEvent(-1, -1);
                        _scanData.Add(t, _);
                    }
                });
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);
            }
        }

        /// <summary>
        /// For each new result: the underlying must match, then the token is recorded for the
        /// watchlist, then the high/low code, the futures or options type, the single-event repeat
        /// check and the period filter are applied. A match is appended to _fData, and the table is
        /// refreshed on the UI thread.
        /// </summary>
        private void GetFilterData()
        {
            try
            {
                if (_wlTokens == null) return;
                int scanitemcount = ScanItem.FoCount();
                // _rc advances with i even on continue, so the next call starts at the previous
                // FoCount.
                for (int i = _rc; i < scanitemcount; i++, _rc++)
                {
                    ScannedItems itms = ScanItem.FoUpdatedData(i);
                    int undlyingtk;
                    if (_firstsingleevent)
                    {
                        // In single-event mode the item's own token is the key into _scanData,
                        // which CheckSingleEvent filled with futures and option tokens; for a
                        // watchlist (_mid 0) the key is the item's underlying. Otherwise
                        // the item is kept when its underlying is in _wlTokens.
                        undlyingtk = itms.Token;
                        if (_mid == 0) int.TryParse(Symbols.Symbols.UnderLyingToken(itms.Token), out undlyingtk);
                        if (!_scanData.ContainsKey(undlyingtk)) continue;
                    }
                    else
                    {
                        int.TryParse(Symbols.Symbols.UnderLyingToken(itms.Token), out undlyingtk);
                        if (!_wlTokens.Contains(undlyingtk)) continue;
                    }

                    if (!_filterTokens.Contains(itms.Token)) _filterTokens.Add(itms.Token);
                    string op = Symbols.Symbols.OPType(itms.Token);

                    // With only High checked, _high is 0 and _low is -1, so an item with Scancod 1
                    // matches neither and is skipped.
                    if (!(itms.Scancod == _high || itms.Scancod == _low)) continue;
                    if (op == "8580" && _fut == 1)
                    {
                        if (_firstsingleevent)
                        {
                            if (CheckSingleEventToken(undlyingtk, itms.Scancod))
                                continue;
                        }
                        // Period index 0 adds every match, and higher indices add only items that
                        // GetFUT accepts.
                        if (_selPeriod == 0)
                        {
                            AddScanData(undlyingtk, itms.Scancod);
                            _fData.Add(new ScannedItems(itms.Dt, itms.Symbol, itms.Price, itms.Volume, itms.Scancod, itms.Token, itms.IsSymbol, 0.0));
                        }
                        else if (_selPeriod > 0)
                        {
                            if (_fu.GetFUT(itms.Token, _selPeriod))
                            {
                                AddScanData(undlyingtk, itms.Scancod);
                                _fData.Add(new ScannedItems(itms.Dt, itms.Symbol, itms.Price, itms.Volume, itms.Scancod, itms.Token, itms.IsSymbol, 0.0));
                            }
                        }
                    }
                    else if (op != "8580" && _opt == 1)
                    {
                        if (_firstsingleevent)
                        {
                            if (CheckSingleEventToken(undlyingtk, itms.Scancod))
                                continue;
                        }
                        if (_selPeriod == 0)
                        {
                            AddScanData(undlyingtk, itms.Scancod);
                            _fData.Add(new ScannedItems(itms.Dt, itms.Symbol, itms.Price, itms.Volume, itms.Scancod, itms.Token, itms.IsSymbol, 0.0));
                        }
                        else if (_selPeriod > 0)
                        {
                            if (_fu.GetFUT(itms.Token, _selPeriod))
                            {
                                AddScanData(undlyingtk, itms.Scancod);
                                _fData.Add(new ScannedItems(itms.Dt, itms.Symbol, itms.Price, itms.Volume, itms.Scancod, itms.Token, itms.IsSymbol, 0.0));
                            }
                        }
                    }
                }
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(delegate { TableRefresh(); }));
                }
                else TableRefresh();
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex, "41955");
            }
        }

        /// <summary>
        /// Returns true, meaning skip, when the key's state already records this code: DH 0 for
        /// code 0, DL 1 for code 1. A key missing from _scanData gives false. Any other code
        /// compares -2 and gives false.
        /// </summary>
        private bool CheckSingleEventToken(int token, int transcode)
        {
            ScannerEvent se;
            if (!_scanData.TryGetValue(token, out se))
                return false;
            int highorlow = -2;
            switch (transcode)
            {
                case 0:
                    highorlow = se.DH;
                    break;
                case 1:
                    highorlow = se.DL;
                    break;
            }
            return highorlow == transcode;
        }

        /// <summary>
        /// Marks the code as seen for the key so CheckSingleEventToken skips later repeats. It does
        /// nothing outside single-event mode or for keys missing from _scanData.
        /// </summary>
        private void AddScanData(int token, int transcode)
        {
            if (!_firstsingleevent) return;
            ScannerEvent _;
            if (!_scanData.TryGetValue(token, out _))
                return;
            switch (transcode)
            {
                case 0:
                    _.DH = 0;
                    break;
                case 1:
                    _.DL = 1;
                    break;
            }
        }

        /// <summary>
        /// Picks the token source. For a broker market, the first entry with one name gives the
        /// cash tokens, another name gives CashInFO, and any other name gives the SIMap tokens of
        /// that index. Beyond the broker markets, the name is a watchlist.
        /// </summary>
        private bool ProcessData()
        {
            try
            {
                if (_wlTokens == null) return false;
                List<int> t;
                if (_selXch < UC.GetBrokerMktCount())
                {
                    if (_selInd == 0)
                    {
                        if (_selIndName == "10896")
                        {
                            t = Symbols.Symbols.CashTokens(_mid);
                            return LoadTokenList(t);
                        }
                    }
                    if (_selIndName == "10919")
                    {
                        t = Symbols.Symbols.CashInFO(_mid);
                        return LoadTokenList(t);
                    }
                    t = SIMap.MappedTokensList(_mid, _selIndName);
                    return LoadTokenList(t);
                }
                if (_selXch >= UC.GetBrokerMktCount())
                {
                    t = WList.GetWLItems(_selIndName);
                    return LoadTokenList(t);
                }
                return true;
            }
            catch (Exception ex) { AppLogs.Logs.Write(ex); return false; }
        }

        /// <summary>
        /// A null list clears _wlTokens and fails.
        /// </summary>
        private bool LoadTokenList(List<int> t)
        {
            if (t == null)
            {
                _wlTokens.Clear();
                return false;
            }
            // A list over FeatureMaster.TotalSymbol fails. If the market is unchanged since the
            // last successful Apply, the previous index is restored and Apply runs again with it.
            if (t.Count > FeatureMaster.TotalSymbol)
            {
                DialogResult ds = ConfirmBox.Show("8182");
                _wlTokens.Clear();
                if (_selXch == _oldselXch)
                {
                    cboindices.SelectedIndex = _oldselInd;
                    btnApply_Click(null, null);
                }
                return false;
            }
            _wlTokens.Clear();
            // Tokens of the matching series are replaced by their underlying. The lazy Where runs
            // during the foreach, so duplicates within t are dropped too; [A, F1, F2] with F1 and
            // F2 under U gives [A, U].
            IEnumerable<int> tokens = t.Select((i) =>
            {
                if (Symbols.Symbols.Series(i) == "8580")
                    return Convert.ToInt32(Symbols.Symbols.UnderLyingToken(i));
                return i;
            })
                .Where(tk => !_wlTokens.Contains(tk));
            foreach (int token in tokens) _wlTokens.Add(token);
            return true;
        }

        /// <summary>
        /// Any index change clears _filterTokens. Choosing that one entry moves the selection back
        /// one place, which raises this handler again; at index 0 this gives -1 and clears the
        /// selection.
        /// </summary>
        private void cboindices_SelectedIndexChanged(object sender, EventArgs e)
        {
            _selInd = cboindices.SelectedIndex;
            _selIndName = Convert.ToString(cboindices.SelectedItem);
            _filterTokens.Clear();
            if (_selIndName.Equals("11045"))
            {
                cboindices.SelectedIndex = _selInd - 1;
            }
        }

        /// <summary>
        /// The index list is rebuilt only for an active broker market. For the watchlist entry, it
        /// holds the watchlist names, and index 0 is selected only if at least one exists.
        /// </summary>
        private void cboMarket_SelectedIndexChanged(object sender, EventArgs e)
        {
            _selXch = cboMarket.SelectedIndex;
            _selXchName = Convert.ToString(cboMarket.SelectedItem);
            cboindices.Enabled = true;
            cboindices.Items.Clear();
            _filterTokens.Clear();
            if (_selXch < UC.GetBrokerMktCount())
            {
                _mid = UC.GetBrokerMktID(_selXch);
                if (UC.IsActiveMarket(_mid))
                {
                    Populatesectors();
                }
            }
            else if (_selXch >= UC.GetBrokerMktCount())
            {
                string[] items = WList.GetWL();
                if (items.Length != 0)
                {
                    cboindices.Items.AddRange(items);
                    // Index 0 is selected only when a watchlist exists.
                    cboindices.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Adds, in order: an optional cash entry, each index whose token list is within
        /// FeatureMaster.TotalSymbol, and an optional CashInFO entry. If sectors exist, a divider
        /// is added when more than one item is already listed, followed by the sorted sectors that
        /// are within the limit.
        /// </summary>
        private void Populatesectors()
        {
            cboindices.Items.Clear();
            string[] indexArray = SIMap.Indices(_mid, "10888");
            string[] sect_AllIndexArray = SIMap.Indices(_mid, "10891");
            if (indexArray != null)
            {
                if (indexArray.Length > 0)
                {
                    List<int> t = Symbols.Symbols.CashTokens(_mid);
                    if (t != null && t.Count <= FeatureMaster.TotalSymbol)
                    {
                        cboindices.Items.Add("10896");
                    }
                    foreach (string index in indexArray)
                    {
                        t = SIMap.MappedTokensList(_mid, index);
                        if (t != null && t.Count <= FeatureMaster.TotalSymbol)
                        {
                            cboindices.Items.Add(index);
                        }
                    }
                    t = Symbols.Symbols.CashInFO(_mid);
                    if (t != null && t.Count <= FeatureMaster.TotalSymbol)
                    {
                        cboindices.Items.Add("10919");
                    }
                }
            }
            if (sect_AllIndexArray != null && sect_AllIndexArray.Length > 0)
            {
                Array.Sort(sect_AllIndexArray);
                if (cboindices.Items.Count > 1)
                {
                    cboindices.Items.Add("10962");
                }
                sect_AllIndexArray
                .Select(index => new
                {
                    index,
                    idxTokens = SIMap.MappedTokensList(_mid, index)
                })
                .Where(a => a.idxTokens != null && a.idxTokens.Count <= FeatureMaster.TotalSymbol)
                .Select(a => a.index)
                .ToList()
                .ForEach((i) => cboindices.Items.Add(i));
            }
            if (cboindices.Items.Count > 0)
            {
                // Markets 1 and 2 preselect a named entry. IndexOf returns -1 when it is absent,
                // which leaves nothing selected.
                switch (_mid)
                {
                    case 1:
                        cboindices.SelectedIndex = cboindices.Items.IndexOf("11015");
                        break;
                    case 2:
                        cboindices.SelectedIndex = cboindices.Items.IndexOf("39150");
                        break;
                    default:
                        cboindices.SelectedIndex = 0;
                        break;
                }
            }
        }

        private void chkHide_CheckedChanged(object sender, EventArgs e)
        {
            // Collapses or restores the checkbox strip above the table.
            panel2.Height = chkHide.Checked ? 0 : 30;
        }

        //Post On Filtered data
        private void TableRefresh()
        {
            // The virtual table pulls cell text through tbl_PaintCell, so setting the count and
            // invalidating repaints it.
            _tbl.RowCount = _fData.Count;
            _tbl.InvalidateTable();
        }

        private void cboPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the period index used by GetFilterData on the next Apply.
            _selPeriod = cboPeriod.SelectedIndex;
            _filterTokens.Clear();
        }

        private void btnSymlist_Click(object sender, EventArgs e)
        {
            // Raises the event, then opens a workspace window at the bounds stored under that key.
            Core.EventManager.Invoke("reach_context_role", null);
            Core.WorkSpace.Manager.Create("data_compressor_signaling", null, WindowsBound.Get("127"));
        }
    }
}
