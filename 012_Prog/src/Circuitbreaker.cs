/*
 * A user control that splits the tokens of one chosen list into two grids: those whose percent
 * change has reached or passed the price band upward and those that have reached or passed it
 * downward. The market box picks either a broker market or the entry added after the markets, and
 * that choice fills the index box; picking an index entry copies its tokens into _ctok through
 * InitTable and LoadTokenList. A background thread, started in OnLoad, calls Process every 15
 * seconds, and Process marshals onto the UI thread to rebuild both row vectors from _ctok and
 * repaint. The two selections are saved to Store when the handle is destroyed and restored in
 * OnLoad, and clearing _proceed ends the loop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using AppLogs;
using Controls;
using Core;
using Core.Table;
using Data;
using ExData;
using Strings;
using Symbols;

namespace Prog
{
    public partial class Circuitbreaker : UserControl
    {
        /// <summary>
        /// Created in the constructor and started only in OnLoad, so the refresh loop never calls
        /// Invoke before the control has a handle; a Thread can be started only once.
        /// </summary>
        private readonly Thread _t;
        /// <summary>
        /// Static, so every instance shares it; it is used only for the isunusual check when
        /// painting the quantity column.
        /// </summary>
        private static readonly SecCmenu CMenuInd = new SecCmenu();
        /// <summary>
        /// One instance serves both grids: it builds both row menus and opens the detail quote, and
        /// its selectedToken is whichever grid changed selection last.
        /// </summary>
        private readonly SymCMenu _cMenuSym = new SymCMenu();
        /// <summary>
        /// The tokens of the current index box entry; ProcessData reads it on every refresh, and
        /// LoadTokenList clears and refills it.
        /// </summary>
        private readonly List<int> _ctok = new List<int>();
        /// <summary>
        /// Checked by the loop only after each 15-second sleep, so clearing it stops the loop on
        /// its next pass, not at once.
        /// </summary>
        private bool _proceed = true;
        private RowVector _lowercktbreak;
        /// <summary>
        /// Market id of the selected market, or 0 for the entry after the broker markets.
        /// </summary>
        private int _mid;
        /// <summary>
        /// The last market and index selection that loaded without error; LoadTokenList falls back
        /// to it when a list is too large.
        /// </summary>
        private int _oldselInd;
        private int _oldselXch;
        private int _selInd;

        private string _selIndName = "";
        private string _selXchName = "";
        private int _selXch;
        private Table _tbllower, _tblupper;
        private TableManager _tm;
        private RowVector _uppercktbreak;

        /// <summary>
        /// Both grids share these definitions; the ids are the keys PaintValue reads and the sort
        /// handlers use to choose text or numeric sorting.
        /// </summary>
        private readonly TableColumn[] col = new[]
        {
            new TableColumn("eid_rowmarker", 15, 0, true, false),
            new TableColumn("eid_symbol", 150, 1, true, false),
            new TableColumn("eid_word_flag", 25, 2, true, false),
            new TableColumn("eid_last", 65, 3, true, true, TableDefaults.PriceLight, TableDefaults.PriceDark),
            new TableColumn("eid_direction", 20, 4, true, true),
            new TableColumn("eid_word_change", 55, 5, true, true),
            new TableColumn("eid_word_changeper", 55, 6, true, true),
            new TableColumn("eid_totalqty", 80, 7, true, true, TableDefaults.VolumeLight, TableDefaults.VolumeDark),
            new TableColumn("eid_atp", 60, 8, true, true)
        };

        /// <summary>
        /// Order matters: the row vectors must exist before any combo event or paint handler uses
        /// them, and the thread is only built here and started once loading is done.
        /// </summary>
        public Circuitbreaker()
        {
            InitializeComponent();
            LoadCombox();
            TableCreation();
            lblnote.Text = Strings.Strings.Get("info_circuitbreaker");
            var t = new Thread(Start) {IsBackground = true, Name = "Cirbreak"};
            _t = t;
        }

        /// <summary>
        /// The extra entry goes after the markets, so its index equals UC.GetBrokerMktCount(); the
        /// market handler and InitTable treat any index at or above that count as this entry.
        /// </summary>
        private void LoadCombox()
        {
            _uppercktbreak = new RowVector();
            _lowercktbreak = new RowVector();
            LoadMarkets(cbmarket);
            cbmarket.Items.Add(Strings.Strings.Get("colon_wl"));
        }

        /// <summary>
        /// The broker's markets; the circuit breaker adds the watch lists after them. The only
        /// buyers/sellers view offers the same markets in its own box.
        /// </summary>
        internal static void LoadMarkets(ComboBox cbmarket)
        {
            
                // Position j in the box matches UC.GetBrokerMktID(j), which is how the market
                // handler turns a selected index back into a market id.
                cbmarket.Items.Clear();
                for (var j = 0; j < UC.GetBrokerMktCount(); ++j)
                {
                    cbmarket.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(j)));
                }
            
        }

        private void TableCreation()
        {
            // The table manager is looked up by the type name, so both grids share one manager.
            _tm = TableManagers.Get(GetType().Name);

            _tblupper = new Table(_tm, col) {IsDragDropEnable = true};
            _tbllower = new Table(_tm, col) {IsDragDropEnable = true};
            _tblupper.PaintCell += tblupper_PaintCell;
            _tbllower.PaintCell += tbllower_Paintcell;
            _tblupper.DoubleClick += tblupper_DoubleClick;
            _tbllower.DoubleClick += tbllower_DoubleClick;
            _tblupper.SortColumn += tblupper_SortColumn;
            _tbllower.SortColumn += tbllower_SortColumn;
            _tblupper.RowSelectionChanged += tblupper_RowSelectionChanged;
            _tbllower.RowSelectionChanged += tbllower_RowSelectionChanged;
            _tblupper.ContextMenuStripRow = _cMenuSym.MkMenu();
            _tbllower.ContextMenuStripRow = _cMenuSym.MkMenu();
            uppercktpanel.Controls.Add(_tblupper.Grid);
            lowercktpanel.Controls.Add(_tbllower.Grid);
        }

        /// <summary>
        /// Runs on the background thread; as a background thread it does not keep the process
        /// alive.
        /// </summary>
        private void Start()
        {
            while (_proceed)
            {
                Process();
                Thread.Sleep(15000);
            }
        }

        /// <summary>
        /// From the loop InvokeRequired is true, and Invoke blocks until the UI thread has run
        /// Circuitbreak; calls from UI handlers run it directly.
        /// </summary>
        private void Process()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { Circuitbreak(); }));
            }
            else
            {
                Circuitbreak();
            }
        }

        /// <summary>
        /// A negative index means no row is selected; otherwise the token is passed to the menu,
        /// the grid, LoginManager and the token selection event.
        /// </summary>
        private void tblupper_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0)
                return;
            var token = _uppercktbreak.Token(rowIndex);
            _cMenuSym.selectedToken = token;
            _tblupper.selectedToken = token;
            LoginManager.LastTokenSelected = token;
            EventManager.Invoke("msgid_tokenselectionevent", token);
        }

        private void tbllower_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0)
                return;
            var token = _lowercktbreak.Token(rowIndex);
            _cMenuSym.selectedToken = token;
            _tbllower.selectedToken = token;
            LoginManager.LastTokenSelected = token;
            EventManager.Invoke("msgid_tokenselectionevent", token);
        }

        /// <summary>
        /// The marker, symbol and flag columns are sorted as text with ASort, and every other
        /// column numerically with NSort.
        /// </summary>
        private void tblupper_SortColumn()
        {
            var columnSortName = _tblupper.SortColumnId;
            if (columnSortName == null)
                return;

            var sortityp = _tblupper.SortOrderColumn;
            if (columnSortName == "eid_symbol" || columnSortName == "eid_rowmarker" || columnSortName == "eid_word_flag")
            {
                _uppercktbreak.ASort(columnSortName, sortityp);
            }
            else
            {
                _uppercktbreak.NSort(columnSortName, sortityp);
            }
        }

        private void tbllower_SortColumn()
        {
            var columnSortName = _tbllower.SortColumnId;
            if (columnSortName == null)
                return;

            var sortityp = _tbllower.SortOrderColumn;
            if (columnSortName == "eid_symbol" || columnSortName == "eid_rowmarker" || columnSortName == "eid_word_flag")
            {
                _lowercktbreak.ASort(columnSortName, sortityp);
            }
            else
            {
                _lowercktbreak.NSort(columnSortName, sortityp);
            }
        }

        /// <summary>
        /// The guard turns double-clicks outside the current rows into no-ops before a token is
        /// looked up.
        /// </summary>
        private void tblupper_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0 || _uppercktbreak == null || _uppercktbreak.Count <= 0 || rowIndex >= _uppercktbreak.Count)
            {
                return;
            }
            var token = _uppercktbreak.Token(rowIndex);
            ShowDetailQuote(token);
        }

        private void tbllower_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0 || _lowercktbreak == null || _lowercktbreak.Count <= 0 || rowIndex >= _lowercktbreak.Count)
            {
                return;
            }
            var token = _lowercktbreak.Token(rowIndex);
            ShowDetailQuote(token);
        }

        private void ShowDetailQuote(int t)
        {
            _cMenuSym.DoubleClickEvent(t);
        }

        /// <summary>
        /// The marker column shows the token's market name; every other column shows Symbol.Value
        /// for that column id.
        /// </summary>
        private static void PaintValue(PaintCellArgs e, int t)
        {
            var value = e.ID == "eid_rowmarker" ? Symbols.Symbols.MarketName(t) : Symbol.Value(t, e.ID);
            // If the change text equals "eid_direction1" it is drawn in the down color, if it
            // equals "eid_direction2" or "eid_direction4" it keeps the default color, and any
            // other text is drawn in the up color.
            if (e.ID == "eid_word_change")
            {
                if (value == "eid_direction1")
                {
                    e.TextColor = TableDefaults.ChangeDownColor;
                }
                else
                {
                    if (value != "eid_direction2")
                    if (value != "eid_direction4")
                    {
                        e.TextColor = TableDefaults.ChangeUpColor;
                    }
                }
            }
            if (e.ID == "eid_totalqty")
            {
                bool isu = CMenuInd.isunusual(t);
                if (isu)
                {
                    e.TextColor = Color.Red;
                }
                // Text that does not parse leaves num at 0, so it is shown as zero in the same
                // format.
                var num = 0d;
                bool chk = double.TryParse(value, out num);
                value = num.ToString("eid_kplus");
            }
            e.CellValue = value;
        }

        /// <summary>
        /// Rows past the vector's count are skipped, since the row count and the vector are updated
        /// at separate steps.
        /// </summary>
        private void tblupper_PaintCell(PaintCellArgs e)
        {
            if (_uppercktbreak == null || _uppercktbreak.Count <= 0 || e.Row >= _uppercktbreak.Count)
            {
                return;
            }
            PaintValue(e, _uppercktbreak.Token(e.Row));
        }

        private void tbllower_Paintcell(PaintCellArgs e)
        {
            if (_lowercktbreak == null || _lowercktbreak.Count <= 0 || e.Row >= _lowercktbreak.Count)
            {
                return;
            }
            PaintValue(e, _lowercktbreak.Token(e.Row));
        }

        /// <summary>
        /// Setting SelectedIndex fires the market handler, which fills the index box and loads
        /// tokens; SetControls may then replace that choice before the loop starts.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (cbmarket.Items.Count > LoginManager.SetDefaultExchangeID)
                 cbmarket.SelectedIndex =LoginManager.SetDefaultExchangeID;
            SetControls();
            _t.Start();
            Logs.WriteFeatureCount("eid_circuitbreaker");
        }

        /// <summary>
        /// The stored text has the form market, then ":~", then index name. Because empty parts are
        /// removed, a value saved with an empty index name splits into one part and nothing is
        /// restored.
        /// </summary>
        private void SetControls()
        {
            var sector = Store.Get("Circuitbreaker:SectorSelections");
            if (string.IsNullOrEmpty(sector))
            {
                return;
            }
            var selections = sector.Split(new[] {":~"}, StringSplitOptions.RemoveEmptyEntries);
            if (selections.Length < 2)
            {
                return;
            }
            // The index name is checked only after the market text is set, so it is matched
            // against the index box as refilled for that market.
            cbmarket.Text = selections[0];
            if (cboindices.Items.Contains((selections[1])))
            {
                cboindices.Text = selections[1];
            }
        }

        /// <summary>
        /// The flag is cleared before saving so the loop ends after its current sleep; the
        /// selections are written while the combo boxes still hold them.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            _proceed = false;
            SaveControls();
            base.OnHandleDestroyed(e);
        }

        private void SaveControls()
        {
            Store.Insert("Circuitbreaker:SectorSelections", cbmarket.Text + ":~" + cboindices.Text);
        }

        /// <summary>
        /// Index -1 occurs while the box has no selection and is ignored.
        /// </summary>
        private void cbmarket_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbmarket.SelectedIndex < 0)
            {
                return;
            }

            _selXch = cbmarket.SelectedIndex;
            _selXchName = cbmarket.SelectedItem.ToString();
            cboindices.Enabled = true;
            if (_selXch < UC.GetBrokerMktCount())
            {
                _mid = UC.GetBrokerMktID(_selXch);
                // For an inactive market both grids are emptied and the index box keeps its old
                // items, so _ctok still holds the previous list until another entry is picked.
                if (!UC.IsActiveMarket(_mid))
                {
                    var smsg = new[]
                    {
                        Strings.Strings.Get("no_valid_connection"),"\n",_selXchName,"\n",Strings.Strings.Get("use_another_market")
                    };
                    string chk = string.Concat(smsg);
                    var r = ConfirmBox.Show(chk);
                    _uppercktbreak.ClearTokens();
                    _lowercktbreak.ClearTokens();
                    RefreshTable();
                    return;
                }
                PopulateSectors(cboindices, _mid);
            }

            // Clearing the box resets SelectedIndex to -1, so setting it to 0 always fires the
            // index handler and loads the first item.
            if (_selXch >= UC.GetBrokerMktCount())
            {
                _mid = 0;   
                cboindices.Items.Clear();
                cboindices.Items.AddRange(WL.WList.GetWL());
                if (cboindices.Items.Count > 0)
                    cboindices.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The market's index box, as the circuit breaker and the only buyers/sellers view offer it.
        /// </summary>
        internal static void PopulateSectors(ComboBox cboindices, int mid)
        {
            // Each entry is added only if its token list exists and has no more than
            // FeatureMaster.TotalSymbol tokens, so lists over the limit are never offered.
            cboindices.Items.Clear();
            var indices = SIMap.Indices(mid, "cash");
            var sectors = SIMap.Indices(mid, "sector");
            if (indices != null)
            {
                if (indices.Length > 0)
                {
                    var tokens = Symbols.Symbols.CashTokens(mid);
                    if (tokens != null)
                    {
                        if (tokens.Count <= FeatureMaster.TotalSymbol)
                        {
                            int chk = cboindices.Items.Add("eid_indallsecurities");
                       }
                    }

                    foreach (var index in indices)
                    {
                        tokens = SIMap.MappedTokensList(mid, index);
                        if (tokens != null)
                        {
                            if (tokens.Count <= FeatureMaster.TotalSymbol)
                            {
                                int chk = cboindices.Items.Add(index);
                            }
                        }
                    }
                    tokens = Symbols.Symbols.CashInFO(mid);
                    if (tokens != null)
                    {
                        if (tokens.Count <= FeatureMaster.TotalSymbol)
                        {
                            int chk = cboindices.Items.Add("eid_trading_Futures");
                        }
                    }
                }
            }

            // For market 3 an all-securities entry built from FODerivative is added here as well,
            // after any entries from the index branch.
            if (mid == 3)
            {
                var tokenfo = Symbols.Symbols.FODerivative(mid);
                if (tokenfo != null)
                {
                    if (tokenfo.Count <= FeatureMaster.TotalSymbol)
                    {
                        int chk = cboindices.Items.Add("eid_indallsecurities");
                    }
                }
            }
            // The sector header is added only when the box already has two or more items, so when
            // present it sits at index 2 or later. This is what the index handler's step back from
            // it relies on.
            if (sectors != null)
            {
                if (sectors.Length > 0)
                {
                    Array.Sort(sectors);
                    if (cboindices.Items.Count > 1)
                    {
                        int chk = cboindices.Items.Add("eid_indsectors");
                    }
                    foreach (var sector in sectors)
                    {
                        var tokens = SIMap.MappedTokensList(mid, sector);
                        if (tokens != null)
                        {
                            if (tokens.Count <= FeatureMaster.TotalSymbol)
                            {
                                int chk = cboindices.Items.Add(sector);
                            }
                        }
                    }
                }
            }
            // Setting the selection fires the index handler. For market 1 or 2, IndexOf returns -1
            // when the named entry is missing, and the box is then left with no selection.
            if (cboindices.Items.Count > 0)
            {
                switch (mid)
                {
                    case 1:
                        cboindices.SelectedIndex = cboindices.Items.IndexOf("eid_indallsecurities");
                        break;
                    case 2:
                        cboindices.SelectedIndex = cboindices.Items.IndexOf("eid_indfinancial");
                        break;
                    default:
                        cboindices.SelectedIndex = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// Always runs on the UI thread through Process, so rebuilding the vectors and repainting
        /// never overlap with a paint.
        /// </summary>
        private void Circuitbreak()
        {
            ProcessData();
            RefreshTable();
        }

        /// <summary>
        /// An exception is logged and gives false, so the old selection is not recorded and no
        /// refresh is started.
        /// </summary>
        private bool InitTable()
        {
            try
            {
                if (_selXch < UC.GetBrokerMktCount())
                {
                    return LoadTokenList(Tokens(_mid, _selInd, _selIndName));
                }
                if(_selXch >= UC.GetBrokerMktCount())
                {
                    _mid = 0;
                    var t = WL.WList.GetWLItems(_selIndName);
                    return LoadTokenList(t);
                }
                return true;
            }
            catch (Exception e)
            {
                Logs.Write(e, "Circuitbreaker::InitTable");
            }
            return false;
        }

        /// <summary>
        /// The tokens of the market's index box entry at the index and name given.
        /// </summary>
        internal static List<int> Tokens(int mid, int selInd, string selIndName)
        {
            // The all-securities list comes back only when that entry is at position 0; elsewhere
            // the name goes to SIMap.MappedTokensList like any other entry.
            if (selInd == 0)
            {
                if (selIndName == "eid_indallsecurities")
                {
                    return mid == 3 ? Symbols.Symbols.FODerivative(mid) : Symbols.Symbols.CashTokens(mid);
                }
            }
            if (selIndName == "eid_trading_Futures")
            {
                return Symbols.Symbols.CashInFO(mid);
            }
            return SIMap.MappedTokensList(mid, selIndName);
        }

        /// <summary>
        /// A null list empties _ctok and refreshes, so both grids become empty.
        /// </summary>
        private bool LoadTokenList(List<int> t)
        {
            if (t == null)
            {
                _ctok.Clear();
                Process();
                return false;
            }
            // With the same market still selected, the box returns to the last good index, and
            // that fires the handler again to reload the previous list. For example, if index 2
            // loaded and index 5 is too large, the box goes back to 2.
            if (t.Count > FeatureMaster.TotalSymbol)
            {
                var r = ConfirmBox.Show("too_many_symbols");
                _ctok.Clear();
                Process();
                if (_selXch == _oldselXch)
                {
                    cboindices.SelectedIndex = _oldselInd;
                }
                return false;
            }
            // The tokens are copied one by one, so _ctok does not share the caller's list.
            _ctok.Clear();
            foreach (var i in t)
            {
                _ctok.Add(i);
            }
            return true;
        }

        /// <summary>
        /// Both vectors are rebuilt from scratch on each pass in _ctok order.
        /// </summary>
        private void ProcessData()
        {
            if (_ctok == null || _uppercktbreak == null || _lowercktbreak == null)
            {
                return;
            }
            _uppercktbreak.ClearTokens();
            _lowercktbreak.ClearTokens();
            for (var i = 0; i < _ctok.Count; i++)
            {
                // A failed parse leaves the value 0, and a change of -100 is also set to 0; such
                // tokens, and tokens with a zero band, are skipped.
                var isper = float.TryParse(Symbol.Value(_ctok[i], "PC"), out var per);
                var isla = float.TryParse(LiveScannerData.GetPriceBand(_ctok[i]), out var la);
                if (per == -100f) per = 0;
                if (per == 0 || la == 0)
                {
                    continue;
                }
                // With a band of 5, a change of 5.2 goes to the upper grid, -5 goes to the lower
                // grid, and 3 goes to neither.
                if (per >= la)
                {
                    _uppercktbreak.Add(_ctok[i]);
                }
                if (per <= -1*la)
                {
                    _lowercktbreak.Add(_ctok[i]);
                }
            }
        }

        /// <summary>
        /// The row counts must be set before invalidating, because the paint handlers read tokens
        /// by row from these vectors.
        /// </summary>
        private void RefreshTable()
        {
            try
            {
                _tblupper.RowCount = _uppercktbreak.Count;
                _tbllower.RowCount = _lowercktbreak.Count;
                _tblupper.InvalidateTable();
                _tbllower.InvalidateTable();
            }
            catch (Exception e)
            {
                Logs.Write(e);
            }
        }

        /// <summary>
        /// Runs again whenever code sets SelectedIndex, such as PopulateSectors, the fallback in
        /// LoadTokenList or the step back below.
        /// </summary>
        private void cboindices_SelectedIndexChanged(object sender, EventArgs e)
        {
            _selInd = cboindices.SelectedIndex;
            _selIndName = cboindices.SelectedItem.ToString();
            if (InitTable())
            {
                _oldselXch = _selXch;
                _oldselInd = _selInd;
                Process();
            }
            // The sector header is not a list of its own, so the box moves to the entry before it,
            // and that loads that entry.
            if (_selIndName == "eid_indsectors")
                cboindices.SelectedIndex = _selInd - 1;
        }
    }
}
