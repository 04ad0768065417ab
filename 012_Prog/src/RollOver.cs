/*
 * Shows a roll-over table: for each chosen underlying it lists spot price, first- and second-month
 * futures prices, first-month open-interest change, the percent gap between the two futures, and
 * the share of open interest held in the second- and third-month contracts. A constructor calls
 * Init, which builds the grid, optionally fills the market and segment selectors, and then calls
 * Btnapp, which runs Process only when input tokens already exist. Process turns the input tokens
 * in _dtoken into row tokens in _fToken and one SpreadRollOverData per row in _ht, then fills them
 * through GetRolloverData, GetData and GetNearNextValue. The grid handlers map a row index through
 * _fToken into _ht, and a timer subscription recomputes the same rows on every fourth tick until
 * the handle is destroyed.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Drawing;
using Core;
using Core.Table;
using Strings;
using WL;
using Symbols;
using Data;
using Controls;
using AppLogs;
using LvD = ExData.IndexTokenList;
using UC = Core.UC;

namespace Prog
{
    public partial class RollOver:WndFrame
    {
        #region Private Data

        /// <summary>
        /// Table settings are looked up by this class's full type name in InitTable, so every
        /// RollOver window asks for the same key.
        /// </summary>
        private TableManager _tm;
        private Table _tbl;
        /// <summary>
        /// Input tokens from the selectors or from the list constructor; GetTokens reads them and
        /// maps them to underlyings.
        /// </summary>
        private List<int> _dtoken;
        /// <summary>
        /// Row order of the grid: row i shows _ht[_fToken[i]], and sorting reorders this list in
        /// place.
        /// </summary>
        private List<int> _fToken;
        /// <summary>
        /// Held per RollOver window; each Process call replaces it for this window only, and the
        /// helpers below work on this instance's rows.
        /// </summary>
        private Hashtable _ht;
        private Sorter _st;
        /// <summary>
        /// True when the window picks its own tokens through the combo boxes; false when a token
        /// list and watchlist name are passed in.
        /// </summary>
        private readonly bool _isMenu;
        private string _wlName="";
        private int _selInd;
        private int _selXch;
        /// <summary>
        /// Market id of the selected exchange, or 0 when a watchlist is the source.
        /// </summary>
        private int _mid;
        private string _selIndName="";
        private string _selXchName="";
        /// <summary>
        /// When set, the first segment or watchlist selection runs Process at once; later
        /// selections wait for Apply.
        /// </summary>
        private bool _isfirst;
        /// <summary>
        /// Only the parameterless constructor sets this, and it stops the grid from stretching its
        /// last column.
        /// </summary>
        private bool _iscuswspace;
        /// <summary>
        /// Sort direction from the grid; SortDerivative multiplies values by it, so 1 and -1 flip
        /// the order.
        /// </summary>
        int _sortOrder;
        /// <summary>
        /// Counts timer ticks so that UpdateLTDateTime recomputes only on every fourth tick.
        /// </summary>
        private int _count;
        /// <summary>
        /// Scratch reference to the row object last used by a paint, selection or double-click
        /// handler.
        /// </summary>
        private SpreadRollOverData _pobj;

        /// <summary>
        /// Column ids here are the keys that tbl_PaintCell and SortDerivative switch on; an id
        /// missing from those switches paints empty and does not sort.
        /// </summary>
        private readonly TableColumn[] _col =
        {
            new TableColumn("C_TOK",        35, 0,true,false),
            new TableColumn("C_SYMBOL",     150,1,true,false),
            new TableColumn("ROL_STAIRLS",      75, 2,true,true, TableDefaults.PriceLight, TableDefaults.PriceDark),
            new TableColumn(FD.RT_VOLUME,       20, 3,true,true),
            new TableColumn( "ROL_NEAR", 70, 4, true, true, TableDefaults.PriceLight, TableDefaults.PriceDark),
            new TableColumn("ROL_NEXT", 70, 5, true, true, TableDefaults.PriceLight, TableDefaults.PriceDark),
            new TableColumn("ROL_NEARNEXT", 90, 6, true, true),
            new TableColumn("ROL_OICHG", 75, 7, true, true),
            new TableColumn("ROL_LTOICHG", 90, 8, true, true)
        };

        /// <summary>
        /// Static, so every RollOver window shares one open-interest change calculator.
        /// </summary>
        private static readonly CalOpenInterest Oi = new CalOpenInterest();
        /// <summary>
        /// Symbol context menu; row selection and double-click pass the current token to it.
        /// </summary>
        private readonly SymCMenu _cMenuSym = new SymCMenu();
        #endregion
        #region Constructor
        public RollOver()
        {
            // _dtoken starts empty, so Btnapp clears the grid instead of running Process.
            _iscuswspace = _isMenu = true;
            _dtoken = new List<int>();
            InitializeComponent();
            Init();
        }
        public RollOver(int tok)
        {
            // _dtoken stays null here, so Btnapp finds no tokens and shows an empty grid until a
            // selection and Apply fill it.
            _isMenu = true;
            InitializeComponent();
            Init();
        }
        public RollOver(List<int> t, string wl)
        {
            // Non-menu mode hides the selectors, and Btnapp immediately builds rows from the given
            // token list.
            _isMenu = false;
            _wlName = wl;
            _dtoken = t;
            InitializeComponent();
            Init();
        }
        public RollOver(bool isMenuClick)
        {
            // Init runs before _dtoken is assigned, so Btnapp sees null and clears the grid; the
            // first selector change then triggers Process because _isfirst was set.
            _isfirst = _isMenu = isMenuClick;
            InitializeComponent();
            Init();
            _dtoken=new List<int>();
        }
        #endregion
        #region Init

        /// <summary>
        /// Sets the caption, builds the grid, and either fills the market selector or hides all
        /// three toolbar controls before Btnapp tries a first load.
        /// </summary>
        private void Init()
        {
            CaptionText = Strings.Strings.Get("Roll Over");
            InitTable();

            if (_isMenu)
            {
                LoadCombo();
            }
            else
            {
                cbomarket.Visible = false;
                cboSelWl.Visible = false;
                btnApply.Visible = false;
            }
           Btnapp();
        }

        /// <summary>
        /// Wires paint, double-click, sort and selection events to this window and places the grid
        /// in panel1; it must run before any Process call, which writes to _tbl.
        /// </summary>
        private void InitTable()
        {
            _st = new Sorter();
            _tm = TableManagers.Get(GetType().FullName);
            _tbl = new Table(_tm, _col) { IsDragDropEnable = true };
            _tbl.FillLastColumn = !_iscuswspace;
            _tbl.PaintCell += tbl_PaintCell;
            _tbl.DoubleClick += tbl_DoubleClick;
            _tbl.SortColumn += tbl_SortColumn;
            _tbl.RowSelectionChanged += tbl_RowSelectionChanged;
            _tbl.ContextMenuStripRow = _cMenuSym.MkMenu();
            panel1.Controls.Add(_tbl.Grid);
        }

        string _fieldId = "";
        /// <summary>
        /// Copies the selected row's token into the context menu, the grid and
        /// LoginManager.LastTokenSelected so other features can act on it.
        /// </summary>
        private void tbl_RowSelectionChanged(int rowIndex)
        {
            // _ht holds exactly one entry per _fToken item after GetRolloverData, so its count
            // equals the row count; out-of-range indices are ignored.
            if (rowIndex < 0 || rowIndex >= _ht.Count) return;
            _pobj = _ht[_fToken[rowIndex]] as SpreadRollOverData;
            if (_pobj == null) return;
            int tok = _pobj.Tok;
            _cMenuSym.selectedToken = tok;
            _tbl.selectedToken = tok;
            LoginManager.LastTokenSelected = tok;
        }
        /// <summary>
        /// Hands the double-clicked row's token to the symbol menu's double-click action.
        /// </summary>
        private void tbl_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0)
                return;
            _pobj = _ht[_fToken[rowIndex]] as SpreadRollOverData;
            if (_pobj == null) return;
            int tok = _pobj.Tok;
            _cMenuSym.DoubleClickEvent(tok);
        }
        /// <summary>
        /// Re-sorts _fToken in place for the clicked column and repaints; the C_TOK column is never
        /// sorted.
        /// </summary>
        void tbl_SortColumn()
        {
            _fieldId = _tbl.SortColumnId;
            if (_fieldId == null || _fieldId == "C_TOK")
                return;
            _sortOrder = _tbl.SortOrderColumn;
            _st.InsertionSort(_fToken, SortDerivative);
            _tbl.InvalidateTable();
        }
        /// <summary>
        /// Applies the default sort after each Process: column ROL_LTOICHG with order 1.
        /// </summary>
        void Inittbl_SortColumn()
        {
            _fieldId = "ROL_LTOICHG";
            _sortOrder =1;
            if (_fieldId == null)
                return;
            _st.InsertionSort(_fToken, SortDerivative);
            _tbl.InvalidateTable();
        }
        /// <summary>
        /// Comparer for _fToken entries: each token's row object is looked up in _ht, and missing
        /// rows, unknown columns or an empty column id compare as equal (0).
        /// </summary>
        private int SortDerivative(int x, int y)
        {

            if (string.IsNullOrEmpty(_fieldId))
                return 0;

            SpreadRollOverData xt = _ht[x] as SpreadRollOverData;
            SpreadRollOverData yt = _ht[y] as SpreadRollOverData;
            if (xt == null || yt == null)
                return 0;

            double valx = 0;
            double valy = 0;
            string id;

            switch (_fieldId)
            {
                case "C_SYMBOL":
                    id = Symbols.Symbols.Ticker(x);
                    string yid = Symbols.Symbols.Ticker(y);
                    // Symbol sort compares tickers as strings; with order 0 or higher the
                    // arguments are swapped, reversing the string order.
                    return (_sortOrder >= 0) ? string.Compare(yid, id) : string.Compare(id, yid);
                case "ROL_STAIRLS":
                    double.TryParse(xt.Spot, out valx);
                    double.TryParse(yt.Spot, out valy);
                    break;
                case "ROL_NEAR":
                    double.TryParse(xt.Near, out valx);
                    double.TryParse(yt.Near, out valy);
                    break;
                case "ROL_NEXT":
                    double.TryParse(xt.Next, out valx);
                    double.TryParse(yt.Next, out valy);
                    break;
                case "ROL_OICHG":
                    double.TryParse(xt.Nearoichgper, out valx);
                    double.TryParse(yt.Nearoichgper, out valy);
                    break;
                case "ROL_LTOICHG":
                    double.TryParse(xt.Rollpc, out valx);
                    double.TryParse(yt.Rollpc, out valy);
                    break;
                case "ROL_NEARNEXT":
                    double.TryParse(xt.Nextnear, out valx);
                    double.TryParse(yt.Nextnear, out valy);
                    break;
            }
            // Multiplying by the sort order flips the sign, so one comparison serves both
            // directions.
            valx = valx * _sortOrder;
            valy = valy * _sortOrder;

            // Returns positive when y's value exceeds x's; for example with order 1, x=2 and y=5
            // gives 5.CompareTo(2) = 1. Text that does not parse counts as 0.
            return valy.CompareTo(valx);

        }
        /// <summary>
        /// Selecting the default exchange here raises cbomarket_SelectedIndexChanged, which fills
        /// the segment list and, through its selection, may run the first Process.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (_isMenu)
            {
                // Guards against a default exchange index beyond the list so SelectedIndex is
                // never set out of range.
                if (cbomarket.Items.Count > LoginManager.SetDefaultExchangeID)
                {
                    cbomarket.SelectedIndex = LoginManager.SetDefaultExchangeID;
                }
            }
        }
        #endregion
        # region Right tabel

        /// <summary>
        /// Fills one entry per broker market in broker order, then an ALL entry last, so any index
        /// at or beyond GetBrokerMktCount means watchlist mode.
        /// </summary>
        private void LoadCombo()
        {
            cbomarket.Items.Clear();

            for (int i = 0; i < UC.GetBrokerMktCount(); i++)
            {
                int idx = cbomarket.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(i)));
            }
            int idx1 = cbomarket.Items.Add(Strings.Strings.Get("ALL"));
        }
        /// <summary>
        /// A market index loads that market's segments; the final ALL entry loads the user's
        /// watchlists instead.
        /// </summary>
        private void cbomarket_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbomarket.SelectedIndex < 0) return;
            _selXch = cbomarket.SelectedIndex;
            _selXchName = cbomarket.SelectedItem.ToString();
            cboSelWl.Enabled = true;
            if (_selXch < UC.GetBrokerMktCount())
            {
                _mid = UC.GetBrokerMktID(_selXch);
                // For an inactive market a message is shown and the segment box is cleared and
                // disabled, so no tokens can be chosen for it.
                if (!UC.IsActiveMarket(_mid))
                {
                    string msg = string.Concat(new[]
				                                               {Strings.Strings.Get("This feature is currently not available for"), " ",_selXchName, " ",
				                                               Strings.Strings.Get(". Please try with other features.")});
                    DialogResult result=ConfirmBox.Show(msg);
                    cboSelWl.Items.Clear();
                    cboSelWl.Enabled = false;
                    return;
                }
                PopulateSectors();
            }
            if (_selXch >= UC.GetBrokerMktCount())
            {
                _mid = 0;
                cboSelWl.Items.Clear();
                cboSelWl.Items.AddRange(WL.WList.GetWL());
                if (cboSelWl.Items.Count > 0)
                    cboSelWl.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Records the chosen segment or watchlist, reloads _dtoken for it, and runs Process only
        /// on the very first selection.
        /// </summary>
        private void cboSelWl_SelectedIndexChanged(object sender, EventArgs e)
        {
            _selInd = cboSelWl.SelectedIndex;
            _selIndName = cboSelWl.SelectedItem.ToString();
            _wlName = _selIndName;
            LoadTok();
            if (_isfirst)
            {
                Process();
                _isfirst = false;
            }
            // An item named ALL is not kept selected: the entry just above it is selected instead,
            // which raises this handler again.
            if (_selIndName == "ALL")
            {
                cboSelWl.SelectedIndex = _selInd - 1;
            }
        }


        /// <summary>
        /// Resolves the current selection into a token list and passes it to LoadTokenList; any
        /// exception is logged and _dtoken is left as it was.
        /// </summary>
        private void LoadTok()
        {
            try
            {
                List<int> t = new List<int>();
                if (cbomarket.Enabled)
                {
                    #region LoadTok
                    if (_selXch < UC.GetBrokerMktCount()) // market selection
                    {
                        // Cash tokens are used only when the first entry, named Cash, is selected;
                        // CASH IN FO gets its own list, and any other name is treated as a mapped
                        // index, with market 3 passing an extra NIFTY 50 argument.
                        if (_selInd == 0 && _selIndName == "Cash") //segment selection
                            t = Symbols.Symbols.CashTokens(_mid);
                        else if (_selIndName == "CASH IN FO") // tokens in fo
                            t = Symbols.Symbols.CashInFO(_mid);
                        else
                            t = (_mid == 3) ? SIMap.MappedTokensList(_mid, _selIndName, "NIFTY 50") : SIMap.MappedTokensList(_mid, _selIndName);
                    }
                    else if (_selXch >= UC.GetBrokerMktCount())
                    {
                        _mid = 0;
                        t = WList.GetWLItems(_selIndName);
                    }
                    #endregion

                }
                else
                {
                    _mid = 0;
                    t = WList.GetWLItems(_selIndName);
                }

                LoadTokenList(t);
            }
            catch (Exception e)
            {
                Logs.Write(e, "LoadTok");
            }
        }
        /// <summary>
        /// Replaces _dtoken with a copy of t; a null list or one longer than
        /// FeatureMaster.TotalSymbol empties it instead, the latter after a message.
        /// </summary>
        private void LoadTokenList(List<int> t)
        {
            if (t == null)
            {
                _dtoken.Clear();
                return;
            }
            if (t.Count > FeatureMaster.TotalSymbol)
            {
                DialogResult result = ConfirmBox.Show("more than 1500 tokens, please select other watchlist");
                _dtoken.Clear();
                return;
            }
            if (_dtoken != null)
            {
                _dtoken.Clear();
            }
            _dtoken = new List<int>();
            foreach (int tok in t)
            {
                if (_dtoken != null) _dtoken.Add(tok);
            }
            // If the selected name maps to an index token (nonzero), that token is added once so
            // the index itself also gets a row.
            int idx = LvD.GetIdxToken(_selIndName);

            if (_dtoken != null && idx != 0)
            {
                if (!_dtoken.Contains(idx))
                    _dtoken.Add(idx);
            } 
        }
        /// <summary>
        /// Rebuilds the segment list for market _mid: Cash, then mapped indices, then CASH IN FO,
        /// then the sorted normal indices; each is offered only if its token list is non-null and
        /// within FeatureMaster.TotalSymbol.
        /// </summary>
        private void PopulateSectors()
        {
            cboSelWl.Items.Clear();
            string[] mappedIndices = SIMap.Indices(_mid, "INDICES-MAPPED");
            string[] mappedIndices1 = SIMap.Indices(_mid, "INDICES-NORMAL");
            
            List<int> t = Symbols.Symbols.CashTokens(_mid);
            if (t != null)
            {
                if (t.Count <= FeatureMaster.TotalSymbol)
                {
                    int idx = cboSelWl.Items.Add("Cash");
                }
            }
            if (mappedIndices != null && mappedIndices.Length > 0)
            {
                foreach (string item in mappedIndices)
                {
                    t = SIMap.MappedTokensList(_mid, item);
                    if (t != null)
                    {
                        if (t.Count <= FeatureMaster.TotalSymbol)
                        {
                            int idx = cboSelWl.Items.Add(item);
                        }
                    }
                }
                // CASH IN FO is offered only when the market has mapped indices.
                t = Symbols.Symbols.CashInFO(_mid);
                if (t != null)
                {
                    if (t.Count <= FeatureMaster.TotalSymbol)
                    {
                        int idx = cboSelWl.Items.Add("CASH IN FO");
                    }
                }
            }
            if (mappedIndices1 != null && mappedIndices1.Length > 0)
            {
                Array.Sort(mappedIndices1);
                // The INDICES entry separates the normal indices only when more than one entry is
                // already listed.
                if (cboSelWl.Items.Count > 1)
                {
                    int idx = cboSelWl.Items.Add("INDICES");
                }
                foreach (string item in mappedIndices1)
                {
                    t = SIMap.MappedTokensList(_mid, item);
                    if (t != null)
                    {
                        if (t.Count <= FeatureMaster.TotalSymbol)
                        {
                            int idx = cboSelWl.Items.Add(item);
                        }
                    }
                }
            }
            // Default selection: market 1 picks NIFTY 50, market 2 picks SENSEX, others the first
            // item; a missing name gives IndexOf -1, leaving nothing selected.
            if (cboSelWl.Items.Count > 0)
            {
                switch (_mid)
                {
                    case 1:
                        cboSelWl.SelectedIndex = cboSelWl.Items.IndexOf("NIFTY 50");
                        break;
                    case 2:
                        cboSelWl.SelectedIndex = cboSelWl.Items.IndexOf("SENSEX");
                        break;
                    default:
                        cboSelWl.SelectedIndex = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// Rebuilds all rows from scratch: fresh _fToken and _ht, token mapping, data fill, row
        /// count, default sort.
        /// </summary>
        private void Process()
        {
            _fToken=new List<int>();
            _ht = new Hashtable();

            GetTokens();
            GetRolloverData();

            TableInvalidate();
            Inittbl_SortColumn();

             // Process runs again on every Apply; the handler is removed before it is added so
             // it stays registered once and OnHandleDestroyed removes it.
             EventManager.Remove(EventManager.TIME_UPDATE_COMMAND, UpdateLTDateTime);
             EventManager.Add(EventManager.TIME_UPDATE_COMMAND, UpdateLTDateTime);
            
            // Records one use of the Roll Over feature in the logs.
            Logs.WriteFeatureCount("Roll Over");
        }
        /// <summary>
        /// Timer handler: calls with _count 0, 1 and 2 only increment it; the fourth call
        /// recomputes data and resets to 0. The row set in _fToken is not rebuilt here, only the
        /// values in _ht.
        /// </summary>
        private void UpdateLTDateTime(object obj)
        {
            if (_count == 3)
            {
            // The event can arrive off the UI thread, so the recompute is marshalled with Invoke
            // to stay in step with the paint handler that reads _ht.
            if (InvokeRequired)
                 Invoke((MethodInvoker)(() =>
                 {
                     GetRolloverData();
                     TableInvalidate();
                     _count = 0;
                 }));
         else
           {
                 GetRolloverData();
                 TableInvalidate();
                 _count = 0;
           }
            }
            else
                _count++;
        }
        /// <summary>
        /// Row count follows _ht, which GetRolloverData keeps at one entry per _fToken item.
        /// </summary>
        private void TableInvalidate()
        {
            _tbl.RowCount = _ht.Count;
            _tbl.InvalidateTable();
        }


        /// <summary>
        /// Fills _fToken with distinct underlying tokens; in menu mode the selection is reloaded
        /// first so Apply uses the current combo values.
        /// </summary>
        private void GetTokens()
        {
            if (_isMenu)
            {
                LoadTok();
            }
            if (_dtoken == null) return;
            for (int i = 0; i < _dtoken.Count; i++)
            {
                int cftok;
                // Equity tokens are replaced by their underlying token parsed from text (0 if it
                // does not parse); other tokens are used as they are.
                if (Symbols.Symbols.Series(_dtoken[i]) == "EQ")
                {
                    int.TryParse(Symbols.Symbols.UnderLyingToken(_dtoken[i]), out cftok);
                }
                else
                {
                    cftok = _dtoken[i];
                }
                // An underlying is kept only if it has futures and at least one of them is a
                // first-month contract whose expiry field passes the check below.
                if (Symbols.Symbols.IsUnderlyingFutures(cftok))
                {
                    List<int> ft = Symbols.Symbols.UnderlyingFutures(cftok);
                    if (ft != null)
                    {
                        if (ft.Count == 0) continue;
                        foreach (int ftok in ft)
                        {
                            int mon = Symbols.Symbols.FOMonth(ftok);
                            if (mon == 1)
                            {
                                string value = Symbol.Value(ftok, FD.RT_EXPIRYDATE);
                                if (value != "13-Jun-2013")
                                {
                                    // Several input tokens can share one underlying, so Contains
                                    // keeps each underlying to a single row.
                                    if (!_fToken.Contains(cftok))
                                        _fToken.Add(cftok);
                                }
                                
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Paints one cell from the row object at _ht[_fToken[e.Row]]; nothing is painted before
        /// Process has filled both collections.
        /// </summary>
        private void tbl_PaintCell(PaintCellArgs e)
        {
            if (_ht == null || _fToken == null || _ht.Count == 0 || _fToken.Count == 0) return;
            _pobj = _ht[_fToken[e.Row]] as SpreadRollOverData;
            if (_pobj == null)
                return;
           if(!_ht.ContainsKey(_fToken[e.Row]))
                e.CellValue = "";
            switch (e.ID)
            {
                case "C_TOK":
                    e.CellValue = Symbols.Symbols.MarketName(_pobj.Tok);
                    break;
                case "C_SYMBOL":
                    e.CellValue = Symbols.Symbols.Ticker(_pobj.Tok);
                    // Index symbols are painted yellow.
                    if (Symbols.Symbols.SType(_pobj.Tok) == "IDX")
                        e.TextColor = Color.Yellow;
                    break;
                case "ROL_STAIRLS":
                    e.CellValue = _pobj.Spot;
                    break;
                case FD.RT_VOLUME:
                    // Volume is read live for the underlying rather than cached in the row object.
                    e.CellValue = Symbol.Value(_pobj.Tok, FD.RT_VOLUME);
                    break;
                case "ROL_NEAR":
                    e.CellValue = _pobj.Near;
                    break;
                case "ROL_NEXT":
                    e.CellValue = _pobj.Next;
                    break;
                case "ROL_NEARNEXT":
                    // For the three percent columns, a value containing NA shows only the text
                    // before the first '@' and is coloured by SetUpDownColor; other values are
                    // shown as stored and keep the default colour.
                    if (_pobj.Nextnear.Contains("NA"))
                    {
                        e.CellValue = _pobj.Nextnear.Split('@')[0];
                        SetUpDownColor(e);
                    }
                    else
                    {
                        e.CellValue = _pobj.Nextnear;
                    }
                    break;
                case "ROL_OICHG":
                    if (_pobj.Nearoichgper.Contains("NA"))
                    {
                        e.CellValue = _pobj.Nearoichgper.Split('@')[0];
                        SetUpDownColor(e);
                    }
                    else
                    {
                        e.CellValue = _pobj.Nearoichgper;
                    }
                    break;
                case "ROL_LTOICHG":
                    if (_pobj.Rollpc.Contains("NA"))
                    {
                        e.CellValue = _pobj.Rollpc.Split('@')[0];
                        SetUpDownColor(e);
                    }
                    else
                    {
                        e.CellValue = _pobj.Rollpc;
                    }
                    break;
                default:
                    e.CellValue = "";
                    break;
            }
        }

        /// <summary>
        /// Colours a cell with the down colour when its text is exactly NA, and with the up colour
        /// otherwise.
        /// </summary>
        private static void SetUpDownColor(PaintCellArgs e)
        {
            PaintCellArgs args = e;
                        Color color;
            if (!string.Equals(e.CellValue, "NA"))
            {
                color = TableDefaults.ChangeUpColor;
            }
            else
            {
                color = TableDefaults.ChangeDownColor;
            }
            args.TextColor = color;
        }

        #endregion Rigth table


        #region tbl_PaintCell data update

        /// <summary>
        /// Returns the row object for a token, creating and storing an empty one on first use, so
        /// every token passed in ends up with an entry in _ht.
        /// </summary>
        private SpreadRollOverData GetToken(int sy)
        {
            var t = _ht[sy] as SpreadRollOverData;
            if (t == null)
            {
                t = new SpreadRollOverData(sy);
                _ht[sy] = t;
            }
            return t;
        }

        /// <summary>
        /// For each row token, stores the spot price, lets GetData fill month fields from each of
        /// its futures, then derives the percent columns. Rows keep fields from earlier runs when a
        /// contract provides none.
        /// </summary>
        private void GetRolloverData()
        {
            if (_fToken == null || _fToken.Count == 0) return;

            foreach (var utok in _fToken)
            {
                var st = GetToken(utok);
                string spot = Symbol.Value(utok, FD.RT_LASTTRADEPRICE);
                st.Spot = spot;
                double spotVal;
                double.TryParse(spot, out spotVal);

                var ltok = Symbols.Symbols.UnderlyingFutures(utok);
                if (ltok != null)
                {
                    if (ltok.Count != 0)
                    {
                        foreach (var tok in ltok)
                        {
                            GetData(tok, utok, spotVal);
                        }
                    }
                }
            }
            // Runs after all contracts are read because it needs near, next and far values
            // together.
            GetNearNextValue();

        }
        /// <summary>
        /// For each row, derives Nextnear = (next - near) / near * 100 and Rollpc = (nextoi +
        /// faroi) / (nearoi + nextoi + faroi) * 100. For example near 100 and next 102 give 2; open
        /// interest 600, 300 and 100 gives 400 / 1000 * 100 = 40. Text that does not parse counts
        /// as 0.
        /// </summary>
        private void GetNearNextValue()
        {
            if (_ht == null || _ht.Count == 0) return;
            double near;
            IEnumerator<SpreadRollOverData> enumerator =
            _ht.Keys.Cast<int>().Select(i => (_ht[i] as SpreadRollOverData)).GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    SpreadRollOverData t1 = enumerator.Current;
                    // When the near OI change is NA, Nextnear is set to NA and Rollpc keeps its
                    // previous value.
                    if (t1.Nearoichgper == "NA")
                    {
                        t1.Nextnear = "NA";
                        continue;
                    }
                    double next;
                    double nearoi;
                    double nextoi;
                    double faroi;
                    double.TryParse(t1.Near, out near);
                    double.TryParse(t1.Next, out next);
                    double.TryParse(t1.Nearoi, out nearoi);
                    double.TryParse(t1.Nextoi, out nextoi);
                    double.TryParse(t1.Faroi, out faroi);
                    try
                    {
                        var re = ((next - near) / near) * 100;
                        t1.Nextnear = re.ToString(NumberFormats.FormatTwoPnt);
                        double res = ((nextoi + faroi) / (nearoi + nextoi + faroi)) * 100;
                        t1.Rollpc = res.ToString(NumberFormats.FormatTwoPnt);
                    }
                    catch (Exception e1)
                    {
                        Logs.Write(e1);
                    }
                }
            }
            finally
            {
                if (enumerator != null) enumerator.Dispose();
            }
        }
        /// <summary>
        /// Routes one futures contract by its month: month 1 fills the near price, expiry field,
        /// open interest and OI change percent; month 2 fills the next price, expiry field and open
        /// interest; month 3 fills only far open interest; other months are ignored.
        /// </summary>
        private void GetData(int lt, int utok, double spot)
        {
            try
            {
                
                int month = Symbols.Symbols.FOMonth(lt);
                var t = GetToken(utok);
                switch (month)
                {
                    case 1:
                    {
                        double price = Convert.ToDouble(Symbol.Value(lt, FD.RT_LASTTRADEPRICE));
                        string vol = Symbol.Value(lt, FD.RT_EXPIRYDATE);
                        string oi = Symbol.Value(lt, FD.RT_OPENINTEREST);
                        double oichgper = Oi.GetOIChgPer(lt);
                        t.Near = price.ToString(Symbols.Symbols.PriceFormatString(lt));
                        t.NearVol = vol;
                        t.Nearoi = oi;
                        t.Nearoichgper = oichgper.ToString(NumberFormats.FormatTwoPnt);
                        break;
                    }
                    case 2:
                    {
                        double nxtprice = Convert.ToDouble(Symbol.Value(lt, FD.RT_LASTTRADEPRICE));
                        string nxtvol = Symbol.Value(lt, FD.RT_EXPIRYDATE);
                        string nxtoi = Symbol.Value(lt, FD.RT_OPENINTEREST);
                        t.Next = nxtprice.ToString(Symbols.Symbols.PriceFormatString(lt));
                        t.Nextvol = nxtvol;
                        t.Nextoi = nxtoi;
                        break;
                    }
                    case 3:
                    {
                        string faroi = Symbol.Value(lt, FD.RT_OPENINTEREST);
                        t.Faroi = faroi;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                Logs.Write(e);
            }
        }



        #endregion



        /// <summary>
        /// Unsubscribes the timer handler so no recompute runs after the window's handle is gone.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            EventManager.Remove(EventManager.TIME_UPDATE_COMMAND, UpdateLTDateTime);
            base.OnHandleDestroyed(e);
        }
        /// <summary>
        /// Fills the segment box with the user's watchlists and selects _wlName if listed, else the
        /// first entry; an empty or null list leaves the box as it was.
        /// </summary>
        private void LoadWatchList()
        {
            try
            {
                string[] wl = WList.GetWL();
                if (wl == null||wl.Length==0) return;
                foreach (string s in wl)
                {
                    int idx = cboSelWl.Items.Add(s);
                }
                if (cboSelWl.Items.Contains(_wlName))
                    cboSelWl.SelectedItem = _wlName;
                else
                    cboSelWl.SelectedIndex = 0;
            }
            catch (Exception e)
            {
                Logs.Write(e, "LoadWatchList");
            }
        }
        /// <summary>
        /// Rebuilds the grid from the current selector values.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            Process();
        }
        /// <summary>
        /// Runs Process only when input tokens exist; otherwise it empties the grid. Exceptions are
        /// logged rather than passed to the constructor.
        /// </summary>
        private void Btnapp()
        {
            try
            {
                if (_dtoken == null || _dtoken.Count == 0)
                {
                    _tbl.RowCount = 0;
                    _tbl.InvalidateTable();
                    return;
                }
                Process();
            }
            catch (Exception e)
            {
                Logs.Write(e, "LoadWatchList");
            }
        }
    }
}
