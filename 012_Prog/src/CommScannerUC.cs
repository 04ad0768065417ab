/*
 * Shows a live grid of instruments whose scan code is DH or DL, for the underlyings of a chosen
 * market index, market list or watchlist. Apply resolves the selection into _wlTokens, clears the
 * results and runs GetFilterData. GetFilterData walks the shared ScanItem commodity list from a
 * resume index, appends matches to _fData and refreshes the grid. Scanner events from EventManager
 * rerun the same filter after a short countdown, so new hits are appended without rereading old
 * ones. The grid paints _fData newest first, and the checkbox and combo choices are saved when the
 * handle is destroyed and restored in OnLoad.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using _SB = Strings.ABS;
using _SR = Strings.RecStrings;
using _SS = Strings.Strings;
using _Sy = Data.Symbol;

namespace Prog {
    public class CommScannerUC : Core.WndFrame {
        readonly Controls.SymCMenu _cMenuSym = new Controls.SymCMenu();
        /// <summary>
        /// Matched items in arrival order. The grid shows them reversed, so grid row r reads index
        /// Count - 1 - r and the newest match sits on top.
        /// </summary>
        readonly List<ScannedItems> _fData = new List<ScannedItems>();
        readonly Controls.FunctionsUtil _fu = new Controls.FunctionsUtil();
        /// <summary>
        /// Tokens resolved by ProcessData from the current index or watchlist. GetFilterData keeps
        /// only commodity items tied to this set.
        /// </summary>
        readonly List<int> _wlTokens = new List<int>();
        /// <summary>
        /// Period choices for cboPeriod. The selected index becomes _selPeriod, where 0 turns off
        /// the GetFOMth check.
        /// </summary>
        readonly string[] _period = new string[4] {
                                                      _SB.ScannerTypePre,
                                                      _SB.ScannerTypeFU,
                                                      _SB.ScannerTypeFI,
                                                      _SB.ScannerTypeFL
                                                  };

        /// <summary>
        /// Label for the InsType column, indexed directly by an item's Scancod, so only codes 0 and
        /// 1 can be painted.
        /// </summary>
        readonly string[] _type = new string[2] {
                                                    _SB.ScannerTypeDh,
                                                    _SB.ScannerTypeDl
                                                };
        /// <summary>
        /// Single-event bookkeeping: maps a token to a ScannerEvent whose DH and DL start at -1 and
        /// are set to the scan code once the token has been listed for it.
        /// </summary>
        readonly Dictionary<int, ScannerEvent> _scanData = new Dictionary<int, ScannerEvent>();
        /// <summary>
        /// Copied from LoginManager on each Apply. When set, a registered token is listed at most
        /// once per scan code.
        /// </summary>
        bool _firstsingleevent;
        /// <summary>
        /// Counts scanner events between filter runs in CommLiveScanner.
        /// </summary>
        int _count;
        /// <summary>
        /// 1 when futures are wanted and -1 otherwise. _opt works the same way for every
        /// non-futures type.
        /// </summary>
        int _fut = -1;
        /// <summary>
        /// Scan code accepted as a high: 0 when chkHigh is checked, -1 otherwise. _low uses 1 or
        /// -1, so an unchecked box matches neither code that _type can index.
        /// </summary>
        int _high = -1;
        /// <summary>
        /// Scratch holder for the item being painted by the current tbl_PaintCell call.
        /// </summary>
        ScannedItems _dData;
        /// <summary>
        /// Data index, not grid row, of the last selected or double-clicked item. PaintCell
        /// compares it with each row's data index to mark the selection.
        /// </summary>
        int _rowselection;
        int _low = -1;
        /// <summary>
        /// Every token that passed the underlying check in GetFilterData, gathered before the high,
        /// low, type and period filters. Add To Watchlist can therefore offer more symbols than the
        /// grid shows. It is cleared when the market, index or period changes.
        /// </summary>
        readonly List<int> _filterTokens = new List<int>();
        /// <summary>
        /// Market id used for symbol lookups. It is set to 0 in watchlist mode, which makes
        /// CheckSingleEvent register the watchlist tokens themselves instead of their derivatives.
        /// </summary>
        int _mid;
        string _selIndName = "";
        /// <summary>
        /// Market and index of the last successful Apply. LoadTokenList falls back to them when a
        /// list is too large.
        /// </summary>
        int _oldselXch;
        int _oldselInd;
        int _opt = -1;
        /// <summary>
        /// Resume index into ScanItem's commodity list. It is reset on Apply so that each
        /// GetFilterData run reads only items added since the previous run.
        /// </summary>
        int _rc;
        int _selInd;
        string _selXchName = "";
        int _selPeriod;
        /// <summary>
        /// Position in cboMarket. Any value at or beyond GetBrokerMktCount is the extra item added
        /// in OnLoad, which switches the control to watchlists.
        /// </summary>
        int _selXch;
        Core.Table.Table _tbl;
        Core.Table.TableManager _tm;

        IContainer components;
        Core.CTableLayoutPanel tableLayoutPanel1;
        Core.CCheckBox chkFut;
        Core.CCheckBox chkOpt;
        Core.CCheckBox chkHigh;
        Core.CCheckBox chkLow;
        Button btnApply;
        Core.CPanel panel1;
        ComboBox cboMarket;
        ComboBox cboindices;
        ComboBox cboPeriod;
        Core.CPanel panel2;
        Core.CTableLayoutPanel tableLayoutPanel2;
        Core.CCheckBox chkHide;
        Button btnAddToWatchlist;

        /// <summary>
        /// InitializeComponent must run before InitTable, which fills cboMarket and cboPeriod and
        /// places the grid in panel1.
        /// </summary>
        public CommScannerUC() {
            InitializeComponent();
            InitTable();
            InitEvent();
            ToolBarVisible = false;
        }

        void InitTable() {
            // Adds one item per broker market in order, so a combo index maps straight back
            // through GetBrokerMktID.
            for (var i = 0; i < Core.UC.GetBrokerMktCount(); i++) cboMarket.Items.Add(Core.UC.GetMarketName(Core.UC.GetBrokerMktID(i)));
            foreach (string r in _period) cboPeriod.Items.Add(r);

            var cols = new[] {new Core.Table.TableColumn(_SR.Symbol, 70, (int)Scanner.column.Symbol),
                new Core.Table.TableColumn(_SR.Exchange, 15, (int)Scanner.column.Exchange),
                new Core.Table.TableColumn(_SR.Description, 180, (int)Scanner.column.Description),
                new Core.Table.TableColumn(_SR.Price, 75, (int)Scanner.column.Price, true,
                    Core.Table.TableDefaults.PriceLight, Core.Table.TableDefaults.PriceDark),
                new Core.Table.TableColumn(_SR.Volume, 110, (int)Scanner.column.Volume, true, true,
                    Core.Table.TableDefaults.VolumeLight, Core.Table.TableDefaults.VolumeDark),
                new Core.Table.TableColumn(_SR.InsType, 130, (int)Scanner.column.InsType)};
            // Table settings are keyed by this control's type name.
            _tm = Core.Table.TableManagers.Get(GetType().Name);
            _tbl = new Core.Table.Table(_tm, cols) {IsDragDropEnable = true};
            _tbl.PaintCell += tbl_PaintCell;
            _tbl.DoubleClick += tbl_DoubleClick;
            _tbl.RowSelectionChanged += tbl_RowSelectionChanged;
            _tbl.ContextMenuStripRow = _cMenuSym.MkMenu();
            panel1.Controls.Add(_tbl.Grid);
        }

        /// <summary>
        /// Maps the grid row back to its data index, then broadcasts the token to the context menu,
        /// the table, LoginManager and TokenEvent listeners. IndexEvent also fires when
        /// LiveScanner.fireIndexChange is set.
        /// </summary>
        void tbl_RowSelectionChanged(int rowIndex) {
            if (rowIndex < 0 || _fData.Count <= rowIndex) return;
            // Example: with 5 items, grid row 0 is _fData[4], the newest match.
            _rowselection = _fData.Count - 1 - rowIndex;
            ScannedItems d = _fData[_rowselection];
            if (d == null) return;
            int t = d.Token;
            _cMenuSym.selectedToken = t;
            _tbl.selectedToken = t;
            Core.LoginManager.LastTokenSelected = t;
            Core.EventManager.Invoke(_SS.TokenEvent, t);
            if (LiveScanner.fireIndexChange) Core.EventManager.Invoke(_SS.IndexEvent, t);
        }

        /// <summary>
        /// Scanner event handler: it counts up through three events and on the next one runs
        /// GetFilterData on the UI thread. When marshalled, the counter is then reset, so filtering
        /// happens on every fourth event.
        /// </summary>
        void CommLiveScanner(object obj) {
            if (_count == 3) {
                if (InvokeRequired)
                    Invoke(new MethodInvoker(delegate {
                                                 GetFilterData();
                                                 _count = 0;
                                             }));
                else GetFilterData();
            }
            else _count++;
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // Selecting BSE fires cboMarket_SelectedIndexChanged, which fills cboindices for that
            // market.
            if (cboMarket.Items.Contains(_SB.MarketNameBSE)) cboMarket.SelectedIndex = cboMarket.Items.IndexOf(_SB.MarketNameBSE);
            // Appended after every broker market, so its index equals GetBrokerMktCount and
            // selecting it switches the index combo to watchlists.
            cboMarket.Items.Add(_SS.Exchange);
            // Period index 1 is the default when the list has at least three entries.
            if (cboPeriod.Items.Count >= 3) cboPeriod.SelectedIndex = 1;
            // ScanItem's shared flags are applied first and the stored settings after them, so
            // stored values win when at least seven fields were saved.
            SetCondition();
            SetControls();
            // Runs the first scan with the restored selection.
            btnApply_Click(null, null);
            AppLogs.Logs.WriteFeatureCount(_SB.FeatScanner);
        }

        void SetControls() {
            // Reads the comma list written by Savecontrols in this order: hide, futures, options,
            // high, low, market text, period text. Fewer than seven fields leaves the controls
            // unchanged.
            string str = Core.Store.Get(_SS.ScannersKey);
            if (Data.Misc.IsEmpty(str)) return;
            string[] v = str.Split(new[] {_SS.comma}, StringSplitOptions.RemoveEmptyEntries);
            string[] vals = v;
            if (vals.Length < 7) return;
            chkHide.Checked = Data.Util.TryBool(vals[0]);
            chkFut.Checked = Data.Util.TryBool(vals[1]);
            chkOpt.Checked = Data.Util.TryBool(vals[2]);
            chkHigh.Checked = Data.Util.TryBool(vals[3]);
            chkLow.Checked = Data.Util.TryBool(vals[4]);
            cboMarket.Text = vals[5];
            cboPeriod.Text = vals[6];
        }

        /// <summary>
        /// Restores the checkboxes from ScanItem's shared flags. Unchecked flags leave the filter
        /// fields at their -1 defaults, and btnApply_Click recomputes all four anyway.
        /// </summary>
        void SetCondition() {
            chkFut.Checked = ScanItem.FUT;
            if (chkFut.Checked) _fut = 1;
            chkOpt.Checked = ScanItem.OPT;
            if (chkOpt.Checked) _opt = 1;
            chkHigh.Checked = ScanItem.DH;
            if (chkHigh.Checked) _high = 0;
            chkLow.Checked = ScanItem.DL;
            if (chkLow.Checked) _low = 1;
        }

        protected override void OnHandleDestroyed(EventArgs e) {
            // Unsubscribing here stops CommLiveScanner from running against the destroyed control.
            Core.EventManager.Remove(_SS.ScannerEvent, CommLiveScanner);
            Savecontrols();
            base.OnHandleDestroyed(e);
        }

        void Savecontrols() {
            string k = _SS.ScannersKey;
            // The field order must match what SetControls reads back.
            string dv = string.Concat(chkHide.Checked.ToString(), _SS.comma, chkFut.Checked.ToString(), _SS.comma,
                                      chkOpt.Checked.ToString(), _SS.comma, chkHigh.Checked.ToString(), _SS.comma,
                                      chkLow.Checked.ToString(), _SS.comma, cboMarket.Text, _SS.comma, cboPeriod.Text);
            Core.Store.Insert(k, dv);
        }

        /// <summary>
        /// Fills one cell per call from the item at the reversed data index. Rows past the end of
        /// _fData are left blank.
        /// </summary>
        void tbl_PaintCell(Core.Table.PaintCellArgs e) {
            if (_fData == null || _fData.Count <= 0 || e.Row >= _fData.Count) return;
            int index = _fData.Count - 1 - e.Row;
            e.Selected = _rowselection == index;
            _dData = _fData[index];
            if (_dData == null) return;
            string S = "";
            switch (e.ID) {
                // The Symbol column shows the item's Dt and the Description column shows its
                // Symbol. Exchange is looked up by token through _Sy.Value.
                case Scanner.sSymbol:
                    S = _dData.Dt;
                    break;
                case Scanner.sDescription:
                    S = _dData.Symbol;
                    break;
                case Scanner.sExchange:
                    S = _Sy.Value(_dData.Token, e.ID);
                    break;
                case Scanner.sPrice:
                    S = _dData.Price;
                    break;
                case Scanner.sVolume:
                    S = _dData.Volume;
                    // Volume text other than SNA is parsed to a number by Data.Util.Split and
                    // reformatted with FormatVol.
                    if (S != Data.Misc.SNA) {
                        long num;
                        Data.Util.Split(S, out num);
                        S = num.ToString(Data.Misc.FormatVol);
                    }
                    break;
                case Scanner.sInsType:
                    // Scancod doubles as the index into _type.
                    S = _type[_dData.Scancod];
                    break;
            }
            // Description and InsType text is coloured by scan code: DH uses ChangeUpColor and DL
            // uses ChangeDownColor. Any other code keeps the default colour.
            if (e.ID == Scanner.sDescription || e.ID == Scanner.sInsType)
                switch (_dData.Scancod) {
                    case (int) CommodityScanner.scancode.DH:
                        e.TextColor = Core.Table.TableDefaults.ChangeUpColor;
                        break;
                    case (int) CommodityScanner.scancode.DL:
                        e.TextColor = Core.Table.TableDefaults.ChangeDownColor;
                        break;
                }
            e.CellValue = S;
        }

        /// <summary>
        /// Maps the row the same way as selection and passes the token to the symbol menu's
        /// double-click action.
        /// </summary>
        void tbl_DoubleClick(int rowIndex) {
            if (rowIndex < 0 || _fData.Count <= rowIndex) return;
            _rowselection = _fData.Count - 1 - rowIndex;
            ScannedItems d = _fData[_rowselection];
            if (d == null) return;
            _cMenuSym.DoubleClickEvent(d.Token);
        }

        void InitEvent() {
            // Paired with the Remove call in OnHandleDestroyed.
            Core.EventManager.Add(_SS.ScannerEvent, CommLiveScanner);
        }

        void chkHide_CheckedChanged(object sender, EventArgs e) {
            // Collapses the filter checkbox row to zero height, or shows it at 30 pixels.
            panel2.Height = chkHide.Checked ? 0 : 30;
        }

        /// <summary>
        /// Changing the market clears the index list and the collected filter tokens. A broker
        /// market fills indices only when it is active. The extra last item lists watchlist names
        /// and selects the first one, if any.
        /// </summary>
        void cboMarket_SelectedIndexChanged(object sender, EventArgs e) {
            _selXch = cboMarket.SelectedIndex;
            _selXchName = cboMarket.Text.Trim();
            cboindices.Enabled = true;
            cboindices.Items.Clear();
            _filterTokens.Clear();
            if (_selXch < Core.UC.GetBrokerMktCount()) {
                _mid = Core.UC.GetBrokerMktID(_selXch);
                if (Core.UC.IsActiveMarket(_mid)) Populatesectors();
            }
            else if (_selXch >= Core.UC.GetBrokerMktCount()) {
                string[] wl = WL.WList.GetWL();
                if (wl.Length != 0) {
                    cboindices.Items.AddRange(wl);
                    cboindices.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Builds cboindices for market _mid, adding each list only when its token count fits
        /// within FeatureMaster.TotalSymbol. The order is the market watch entry, each N index, the
        /// AllMarket entry (only when N indices exist), then the sorted B indices.
        /// </summary>
        void Populatesectors() {
            cboindices.Items.Clear();
            string[] nITitleNames = Symbols.SIMap.Indices(_mid, _SB.NIndices);
            string[] bITitleName = Symbols.SIMap.Indices(_mid, _SB.BIndices);
            List<int> tl = Symbols.Symbols.CashTokens(_mid);
            if (tl != null) if (tl.Count <= Core.FeatureMaster.TotalSymbol) cboindices.Items.Add(_SS.mktWatch);
            if (nITitleNames != null && nITitleNames.Length > 0) {
                foreach (string title in nITitleNames) {
                    tl = Symbols.SIMap.MappedTokensList(_mid, title);
                    if (tl != null) if (tl.Count <= Core.FeatureMaster.TotalSymbol) cboindices.Items.Add(title);
                }
                tl = Symbols.Symbols.CashInFO(_mid);
                if (tl != null) if (tl.Count <= Core.FeatureMaster.TotalSymbol) cboindices.Items.Add(_SS.AllMarket);
            }
            if (bITitleName != null && bITitleName.Length > 0) {
                Array.Sort(bITitleName);
                // The market B entry is added only when more than one item is already listed.
                if (cboindices.Items.Count > 1) cboindices.Items.Add(_SS.Market + " B");
                foreach (string title in bITitleName) {
                    tl = Symbols.SIMap.MappedTokensList(_mid, title);
                    if (tl != null) if (tl.Count <= Core.FeatureMaster.TotalSymbol) cboindices.Items.Add(title);
                }
            }
            if (cboindices.Items.Count > 0) {
                // Markets 1 and 2 preselect a named index. IndexOf returns -1 when that name is
                // not listed, which leaves no selection. Other markets take the first item.
                switch (_mid) {
                    case 1:
                        cboindices.SelectedIndex = cboindices.Items.IndexOf(_SB.SenFIDX);
                        break;
                    case 2:
                        cboindices.SelectedIndex = cboindices.Items.IndexOf(_SB.SENSEX30);
                        break;
                    default:
                        cboindices.SelectedIndex = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// The new period applies to items read from now on; rows already listed stay until the
        /// next Apply.
        /// </summary>
        void cboPeriod_SelectedIndexChanged(object sender, EventArgs e) {
            _filterTokens.Clear();
            _selPeriod = cboPeriod.SelectedIndex;
        }

        void btnApply_Click(object sender, EventArgs e) {
            // The filter fields are rebuilt from the checkboxes on every Apply.
            if (chkFut.Checked) _fut = 1;
            else _fut = -1;
            if (chkOpt.Checked) _opt = 1;
            else _opt = -1;
            if (chkHigh.Checked) _high = 0;
            else _high = -1;
            if (chkLow.Checked) _low = 1;
            else _low = -1;
            // An inactive broker market shows a message and returns before any state is cleared,
            // so the previous results stay.
            if (_selXch < Core.UC.GetBrokerMktCount()) {
                int mktid = Core.UC.GetMarketID(_selXchName);
                if (!Core.UC.IsActiveMarket(mktid)) {
                    string str = string.Concat(_SS.Get(_SS.NoData), _SB.LDASingleQuote, _selXchName, _SB.LDASingleQuote, _SS.Get(_SS.MarketOpen));
                    DialogResult result = Core.ConfirmBox.Show(str);
                    return;
                }
                _mid = Core.UC.GetBrokerMktID(_selXch);
            }
            else _mid = 0;
            // The shared ScanItem flags carry these choices to the next instance's SetCondition.
            ScanItem.FUT = chkFut.Checked;
            ScanItem.OPT = chkOpt.Checked;
            ScanItem.DH = chkHigh.Checked;
            ScanItem.DL = chkLow.Checked;
            // Starts over: the commodity list is reread from index 0, and both the result list and
            // the single-event map are emptied.
            _rc = 0;
            _fData.Clear();
            _scanData.Clear();
            _firstsingleevent = Core.LoginManager.IsSingleTimeeventLSScanner;
            // On success the selection is remembered for LoadTokenList's fallback, single-event
            // tokens are registered, and the first filter pass runs.
            if (ProcessData()) {
                _oldselXch = _selXch;
                _oldselInd = _selInd;
                CheckSingleEvent();
                GetFilterData();
            }
        }

        /// <summary>
        /// In single-event mode, registers tokens in _scanData. For a broker market these are every
        /// future and option of each underlying; otherwise each token itself.
        /// </summary>
        void CheckSingleEvent() {
            try {
                if (!_firstsingleevent) return;
                _wlTokens.ForEach(t => {
                                      ScannerEvent tempevent;
                                      if (_mid > 0) {
                                          List<int> fl = Symbols.Symbols.UnderlyingFutures(t);
                                          // return leaves only this underlying's lambda, and a
                                          // null futures list also skips that underlying's
                                          // options.
                                          if (fl == null) return;
                                          fl.ForEach(tk => {
                                                         tempevent = new ScannerEvent(-1, -1);
                                                         // Dictionary.Add throws on a token already present.
                                                         // The catch logs it, and the remaining tokens go
                                                         // unregistered.
                                                         _scanData.Add(tk, tempevent);
                                                     });
                                          List<int> ol = Symbols.Symbols.UnderlyingOptions(t);
                                          if (ol == null) return;
                                          ol.ForEach(optk => {
                                                         tempevent = new ScannerEvent(-1, -1);
                                                         _scanData.Add(optk, tempevent);
                                                     });
                                      }
                                      else {
                                          tempevent = new ScannerEvent(-1, -1);
                                          _scanData.Add(t, tempevent);
                                      }
                                  });
            }
            catch (Exception ex) {
                AppLogs.Logs.Write(ex);
            }
        }

        /// <summary>
        /// Reads new commodity items, checks each against the selection, type, scan code and
        /// period, records single-event hits, then refreshes the grid. Errors are logged under
        /// FutureOptionFilter.
        /// </summary>
        void GetFilterData() {
            int tok;
            try {
                // With no selected tokens, the table is only refreshed.
                if (_wlTokens.Count == 0) {
                    TableRefresh();
                    return;
                }
                int total = ScanItem.CommodityCount();
                // _rc advances with i, so the next call starts after the last item read. Example:
                // a first run over 10 items reads 0 to 9 and leaves _rc at 10; a later run over 14
                // reads only 10 to 13.
                for (int i = _rc; i < total; i++, _rc++) {
                    ScannedItems d = ScanItem.CommodityUpdatedData(i);
                    // Single-event mode matches the item's own token against _scanData. Otherwise
                    // the item's underlying token, parsed from text (0 when it does not parse),
                    // must be in _wlTokens.
                    if (_firstsingleevent) {
                        tok = d.Token;
                        if (!_scanData.ContainsKey(tok)) continue;
                    }
                    else {
                        bool u = int.TryParse(Symbols.Symbols.UnderLyingToken(d.Token), out tok);
                        if (!_wlTokens.Contains(tok)) continue;
                    }
                    string optype = Symbols.Symbols.OPType(d.Token);
                    // Collected before any high, low or type filter.
                    if (!_filterTokens.Contains(d.Token)) _filterTokens.Add(d.Token);
                    // The scan code must equal an enabled _high or _low. The item then takes the
                    // futures branch when OPType is FUT and the options branch for any other type.
                    if (d.Scancod == _high || d.Scancod == _low) {
                        if (optype == Scanner.FUT && _fut == 1) {
                            if (_firstsingleevent) {
                                // Skips a token that is already listed for this scan code.
                                if (CheckSingleEventToken(tok, d.Scancod)) continue;
                            }
                            // Period 0 takes every match. A positive period also requires GetFOMth
                            // to accept the token for that period. AddScanData records the hit
                            // before the row is added.
                            if (_selPeriod == 0) {
                                AddScanData(tok, d.Scancod);
                                _fData.Add(new ScannedItems(d.Dt, d.Symbol, d.Price, d.Volume,
                                                            d.Scancod, d.Token, d.IsSymbol, 0));
                            }
                            else if (_selPeriod > 0) {
                                if (_fu.GetFOMth(d.Token, _selPeriod)) {
                                    AddScanData(tok, d.Scancod);
                                    _fData.Add(new ScannedItems(d.Dt, d.Symbol, d.Price, d.Volume,
                                                                d.Scancod, d.Token, d.IsSymbol, 0));
                                }
                            }
                        }
                        else if (optype != Scanner.FUT && _opt == 1) {
                            if (_firstsingleevent) {
                                if (CheckSingleEventToken(tok, d.Scancod)) continue;
                            }
                            if (_selPeriod == 0) {
                                AddScanData(tok, d.Scancod);
                                _fData.Add(new ScannedItems(d.Dt, d.Symbol, d.Price, d.Volume,
                                                            d.Scancod, d.Token, d.IsSymbol, 0));
                            }
                            else if (_selPeriod > 0) {
                                if (_fu.GetFOMth(d.Token, _selPeriod)) {
                                    AddScanData(tok, d.Scancod);
                                    _fData.Add(new ScannedItems(d.Dt, d.Symbol, d.Price, d.Volume,
                                                                d.Scancod, d.Token, d.IsSymbol, 0));
                                }
                            }
                        }
                    }
                }
                TableRefresh();
            }
            catch (Exception ex) {
                AppLogs.Logs.Write(ex, _SS.FutureOptionFilter);
            }
        }

        /// <summary>
        /// Returns true when the token's ScannerEvent already holds this scan code in DH or DL. An
        /// unregistered token gives false, and any other code is compared against -2.
        /// </summary>
        bool CheckSingleEventToken(int token, int transcode) {
            ScannerEvent tempevent;
            if (!_scanData.TryGetValue(token, out tempevent)) return false;
            ScannerEvent temp = _scanData[token];
            var result = -2;
            switch (transcode) {
                case (int) CommodityScanner.scancode.DH:
                    result = temp.DH;
                    break;
                case (int) CommodityScanner.scancode.DL:
                    result = temp.DL;
                    break;
            }
            return result == transcode;
        }

        /// <summary>
        /// Marks the scan code as seen on the token's ScannerEvent. This happens only in
        /// single-event mode and only for tokens that CheckSingleEvent registered.
        /// </summary>
        void AddScanData(int token, int transcode) {
            if (!(_firstsingleevent)) return;
            ScannerEvent tempevent;
            if (!_scanData.TryGetValue(token, out tempevent)) return;
            tempevent = _scanData[token];
            switch (transcode) {
                case (int) CommodityScanner.scancode.DH:
                    tempevent.DH = (int) CommodityScanner.scancode.DH;
                    break;
                case (int) CommodityScanner.scancode.DL:
                    tempevent.DL = (int) CommodityScanner.scancode.DL;
                    break;
            }
        }

        /// <summary>
        /// Resolves the selection into _wlTokens. For a broker market, the market watch entry at
        /// index 0 loads cash tokens, AllMarket loads CashInFO, and any other name loads the
        /// index's mapped tokens (market 3 passes an extra IndexWorldSP500 argument). Beyond the
        /// broker markets, the named watchlist is loaded. Errors are logged and return false.
        /// </summary>
        bool ProcessData() {
            try {
                if (_wlTokens == null) return false;
                if (_selXch < Core.UC.GetBrokerMktCount()) {
                    if (_selInd == 0) {
                        if (_selIndName == _SS.mktWatch) {
                            List<int> l = Symbols.Symbols.CashTokens(_mid);
                            return LoadTokenList(l);
                        }
                    }
                    if (_selIndName == _SS.AllMarket) {
                        List<int> c = Symbols.Symbols.CashInFO(_mid);
                        return LoadTokenList(c);
                    }
                    List<int> s = _mid == 3
                                      ? Symbols.SIMap.MappedTokensList(_mid, _selIndName, _SB.IndexWorldSP500)
                                      : Symbols.SIMap.MappedTokensList(_mid, _selIndName);
                    return LoadTokenList(s);
                }
                if (_selXch >= Core.UC.GetBrokerMktCount()) {
                    List<int> w = WL.WList.GetWLItems(_selIndName);
                    return LoadTokenList(w);
                }
                return true;
            }
            catch (Exception ex) {
                AppLogs.Logs.Write(ex);
                return false;
            }
        }

        /// <summary>
        /// Copies the list into _wlTokens and returns true. A null list clears it and returns
        /// false.
        /// </summary>
        bool LoadTokenList(List<int> t) {
            if (t == null) {
                _wlTokens.Clear();
                return false;
            }
            // A list over TotalSymbol is refused with a message. When the market is unchanged, the
            // previous index is reselected, which updates _selInd and _selIndName through its
            // handler, and Apply runs again. Returning false stops the current Apply.
            if (t.Count > Core.FeatureMaster.TotalSymbol) {
                DialogResult r = Core.ConfirmBox.Show(_SS.CreateLessWL);
                _wlTokens.Clear();
                if (_selXch == _oldselXch) {
                    cboindices.SelectedIndex = _oldselInd;
                    btnApply_Click(null, null);
                }
                return false;
            }
            _wlTokens.Clear();
            foreach (int token in t) _wlTokens.Add(token);
            return true;
        }

        /// <summary>
        /// The row count follows _fData, and invalidating the table makes PaintCell redraw. The
        /// update is marshalled to the UI thread when called from another thread.
        /// </summary>
        void TableRefresh() {
            if (InvokeRequired) Invoke(new MethodInvoker(delegate {
                                                             _tbl.RowCount = _fData.Count;
                                                             _tbl.InvalidateTable();
                                                         }));
            else {
                _tbl.RowCount = _fData.Count;
                _tbl.InvalidateTable();
            }
        }

        /// <summary>
        /// Needs at least one collected filter token; otherwise it shows a message. After a
        /// watchlist is picked in the dialog, an empty name cancels; any other name opens
        /// SymbolsSelection with all collected tokens.
        /// </summary>
        void btnAddToWatchlist_Click(object sender, EventArgs e) {
            if (_filterTokens.Count <= 0) {
                DialogResult r = Core.ConfirmBox.Show(_SS.Get(_SS.NoSymFilterWL));
                return;
            }
            var f = new Controls.SelectWatchListDialog(true);
            if (f.ShowDialog() == DialogResult.OK) {
                string WLName = f.SelectedWLName;
                if (WLName == "") return;

                var s = new Controls.SymbolsSelection(_filterTokens, WLName);
                DialogResult drr = s.ShowDialog();
            }
        }

        void btnSymlist_Click(object sender, EventArgs e) {}

        /// <summary>
        /// Any index change clears the collected tokens. Choosing the StockWatch entry moves the
        /// selection to the previous item, which fires this handler again for that item.
        /// </summary>
        void cboindices_SelectedIndexChanged(object sender, EventArgs e) {
            _filterTokens.Clear();
            _selInd = cboindices.SelectedIndex;
            _selIndName = cboindices.Text.Trim();
            if (_selIndName == _SS.StockWatch) cboindices.SelectedIndex = _selInd - 1;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: tableLayoutPanel1, docked on top, holds Hide, market, index, period,
        /// Apply and Add To Watchlist. panel2 below it holds the four filter checkboxes and is what
        /// chkHide collapses. panel1 fills the rest and receives the grid in InitTable.
        /// </summary>
        void InitializeComponent() {
            tableLayoutPanel1 = new Core.CTableLayoutPanel();
            chkHide = new Core.CCheckBox();
            btnAddToWatchlist = new Button();
            btnApply = new Button();
            cboPeriod = new ComboBox();
            cboindices = new ComboBox();
            cboMarket = new ComboBox();
            chkFut = new Core.CCheckBox();
            chkOpt = new Core.CCheckBox();
            chkHigh = new Core.CCheckBox();
            chkLow = new Core.CCheckBox();
            panel1 = new Core.CPanel();
            panel2 = new Core.CPanel();
            tableLayoutPanel2 = new Core.CTableLayoutPanel();
            tableContainer.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            panel2.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();
            // ToolBarContainer
            ToolBarContainer.Size = new Size(589, 24);
            // tableContainer
            tableContainer.Controls.Add(panel1);
            tableContainer.Controls.Add(panel2);
            tableContainer.Controls.Add(tableLayoutPanel1);
            tableContainer.Location = new Point(0, 24);
            tableContainer.Size = new Size(589, 256);
            // tableLayoutPanel1
            tableLayoutPanel1.ColumnCount = 7;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 53F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 67F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 107F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 59F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 62F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(chkHide, 0, 0);
            tableLayoutPanel1.Controls.Add(btnAddToWatchlist, 6, 0);
            tableLayoutPanel1.Controls.Add(btnApply, 5, 0);
            tableLayoutPanel1.Controls.Add(cboPeriod, 4, 0);
            tableLayoutPanel1.Controls.Add(cboindices, 3, 0);
            tableLayoutPanel1.Controls.Add(cboMarket, 2, 0);
            tableLayoutPanel1.Dock = DockStyle.Top;
            tableLayoutPanel1.Location = new Point(2, 2);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.Padding = new Padding(2);
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(585, 27);
            tableLayoutPanel1.TabIndex = 1;
            // chkHide
            chkHide.Anchor = AnchorStyles.Left;
            chkHide.AutoSize = true;
            chkHide.Location = new Point(2, 4);
            chkHide.Margin = new Padding(0);
            chkHide.Name = "chkHide";
            chkHide.Size = new Size(47, 18);
            chkHide.TabIndex = 8;
            chkHide.Text = "Hide";
            chkHide.UseVisualStyleBackColor = true;
            chkHide.CheckedChanged += chkHide_CheckedChanged;
            // btnAddToWatchlist
            btnAddToWatchlist.Anchor = AnchorStyles.Right;
            btnAddToWatchlist.FlatStyle = FlatStyle.Popup;
            btnAddToWatchlist.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnAddToWatchlist.Location = new Point(478, 2);
            btnAddToWatchlist.Margin = new Padding(2, 0, 1, 0);
            btnAddToWatchlist.Name = "btnAddToWatchlist";
            btnAddToWatchlist.Size = new Size(104, 23);
            btnAddToWatchlist.TabIndex = 9;
            btnAddToWatchlist.Text = "Add To Watchlist";
            btnAddToWatchlist.UseVisualStyleBackColor = true;
            btnAddToWatchlist.Click += btnAddToWatchlist_Click;
            // btnApply
            btnApply.Anchor = AnchorStyles.Right;
            btnApply.FlatStyle = FlatStyle.Popup;
            btnApply.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnApply.Location = new Point(406, 2);
            btnApply.Margin = new Padding(2, 0, 0, 0);
            btnApply.Name = "btnApply";
            btnApply.Size = new Size(60, 23);
            btnApply.TabIndex = 4;
            btnApply.Text = "Apply";
            btnApply.UseVisualStyleBackColor = true;
            btnApply.Click += btnApply_Click;
            // cboPeriod
            cboPeriod.Anchor = AnchorStyles.Left;
            cboPeriod.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cboPeriod.FormattingEnabled = true;
            cboPeriod.Location = new Point(347, 2);
            cboPeriod.Margin = new Padding(2, 0, 0, 0);
            cboPeriod.Name = "cboPeriod";
            cboPeriod.Size = new Size(57, 22);
            cboPeriod.TabIndex = 7;
            cboPeriod.SelectedIndexChanged += cboPeriod_SelectedIndexChanged;
            // cboindices
            cboindices.Anchor = AnchorStyles.Left;
            cboindices.DropDownWidth = 140;
            cboindices.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cboindices.FormattingEnabled = true;
            cboindices.Location = new Point(240, 2);
            cboindices.Margin = new Padding(2, 0, 0, 0);
            cboindices.Name = "cboindices";
            cboindices.Size = new Size(105, 22);
            cboindices.TabIndex = 6;
            cboindices.SelectedIndexChanged += cboindices_SelectedIndexChanged;
            // cboMarket
            cboMarket.Anchor = AnchorStyles.Left;
            cboMarket.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cboMarket.FormattingEnabled = true;
            cboMarket.Location = new Point(171, 2);
            cboMarket.Margin = new Padding(0);
            cboMarket.Name = "cboMarket";
            cboMarket.Size = new Size(65, 22);
            cboMarket.TabIndex = 5;
            cboMarket.SelectedIndexChanged += cboMarket_SelectedIndexChanged;
            // chkFut
            chkFut.Anchor = AnchorStyles.Left;
            chkFut.AutoSize = true;
            chkFut.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkFut.Location = new Point(2, 0);
            chkFut.Margin = new Padding(2, 0, 0, 0);
            chkFut.Name = "chkFut";
            chkFut.Size = new Size(63, 18);
            chkFut.TabIndex = 0;
            chkFut.Text = "Futures";
            chkFut.UseVisualStyleBackColor = true;
            // chkOpt
            chkOpt.Anchor = AnchorStyles.Left;
            chkOpt.AutoSize = true;
            chkOpt.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkOpt.Location = new Point(83, 0);
            chkOpt.Margin = new Padding(0);
            chkOpt.Name = "chkOpt";
            chkOpt.Size = new Size(63, 18);
            chkOpt.TabIndex = 1;
            chkOpt.Text = "Options";
            chkOpt.UseVisualStyleBackColor = true;
            // chkHigh
            chkHigh.Anchor = AnchorStyles.Left;
            chkHigh.AutoSize = true;
            chkHigh.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkHigh.Location = new Point(160, 0);
            chkHigh.Margin = new Padding(0);
            chkHigh.Name = "chkHigh";
            chkHigh.Size = new Size(47, 18);
            chkHigh.TabIndex = 2;
            chkHigh.Text = "High";
            chkHigh.UseVisualStyleBackColor = true;
            // chkLow
            chkLow.Anchor = AnchorStyles.Left;
            chkLow.AutoSize = true;
            chkLow.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            chkLow.Location = new Point(233, 0);
            chkLow.Margin = new Padding(0);
            chkLow.Name = "chkLow";
            chkLow.Size = new Size(48, 18);
            chkLow.TabIndex = 3;
            chkLow.Text = "Low";
            chkLow.UseVisualStyleBackColor = true;
            // panel1
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(2, 52);
            panel1.Margin = new Padding(0);
            panel1.Name = "panel1";
            panel1.Size = new Size(585, 202);
            panel1.TabIndex = 2;
            // panel2
            panel2.BorderStyle = BorderStyle.Fixed3D;
            panel2.Controls.Add(tableLayoutPanel2);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(2, 29);
            panel2.Margin = new Padding(0);
            panel2.Name = "panel2";
            panel2.Size = new Size(585, 23);
            panel2.TabIndex = 3;
            // tableLayoutPanel2
            tableLayoutPanel2.ColumnCount = 5;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 83F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 77F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 73F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 74F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(chkLow, 3, 0);
            tableLayoutPanel2.Controls.Add(chkHigh, 2, 0);
            tableLayoutPanel2.Controls.Add(chkOpt, 1, 0);
            tableLayoutPanel2.Controls.Add(chkFut, 0, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(0, 0);
            tableLayoutPanel2.Margin = new Padding(0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new Size(581, 19);
            tableLayoutPanel2.TabIndex = 0;
            // CommScannerUC
            AutoScaleDimensions = new SizeF(6F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Name = "CommScannerUC";
            Size = new Size(589, 280);
            tableContainer.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            panel2.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ResumeLayout(false);
        }
    }
}
