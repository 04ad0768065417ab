/*
 * Shows a watch list as a live grid of symbol tokens. Tokens come from a stored user list, an
 * index or group source, or a caller's list, and are kept in order in a RowVector. The table
 * paints each cell on demand through tbl_PaintCell, which reads live values through Value and
 * Field. Init subscribes to EventManager so symbol updates cause repaints and price flashes, and
 * OnHandleDestroyed removes those subscriptions and saves user lists. When the list changes, _mid,
 * _wlType, _oldWl and _oldWlType decide what is passed to BuildViewWatchList: the old list once
 * with its last flag true, then the new list with it false. Toolbar buttons open analysis windows
 * with the current tokens, hovering a name shows a floating snap quote, and three timers drive
 * auto-scroll, flash decay and the type-ahead reset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using AppLogs;
using Controls;
using Core;
using Core.Table;
using Anns;
using Symbols;
using Table = Core.Table.Table;
using Form = System.Windows.Forms.Form;
using MessageBox = Core.ConfirmBox;
using Timer = System.Windows.Forms.Timer;
using SDlg;

namespace Prog
{
    /// <summary>
    /// A watch-list window. Every constructor runs Init exactly once, either directly or through
    /// LoadMkt. Init builds the table and the toolbar, so the row loaders, which read _tbl and the
    /// add and remove buttons, must run after it.
    /// </summary>
    public class FrmAllMarket : WndFrame
    {
        /// <summary>
        /// Set only by the token-list constructor, before Init runs, because Init and
        /// OnHandleDestroyed read it to decide whether to subscribe to the scrip-search broadcast.
        /// </summary>
        private readonly bool _isUnderlying;
        /// <summary>
        /// When true, MkToolBar disables the select-list button, so a window built from a caller's
        /// token list cannot switch to another list.
        /// </summary>
        private readonly bool _disableWlSelect;
        /// <summary>
        /// Mirrors the checked state of the snap-quote button. tbl_MouseEntered shows the hover
        /// panel only while this is true.
        /// </summary>
        private bool _showSnap;
        public bool isCustomWatchList;
        /// <summary>
        /// The add, remove and remove-all buttons are enabled by AddWLItems(string) for user lists.
        /// They are disabled by AddIndexItem and OnWlDelete, and they start disabled in MkToolBar.
        /// </summary>
        private CToolButton _addSymbolButton;
        private CToolButton _deleteAllButton;
        private CToolButton _deleteButton;
        /// <summary>
        /// Buttons created under a FeatureMaster check stay null when their feature is off, so any
        /// code that touches them repeats the same check first.
        /// </summary>
        private CToolButton _highslowsbutton;
        private CToolButton _rolloverbutton;
        private CToolButton _futarbitragebutton;
        private CToolButton _heatmapbutton;
        private CToolButton _movingavgbutton;
        private CToolButton _rslevelbutton;
        private CToolButton _onlybuysellbutton;
        private CToolButton _hisreturnbutton;
        private CToolButton _unusualbutton;
        private CToolButton _openhlbutton;
        private CToolButton _showHideSnapbutton;

        /// <summary>
        /// Five-second timer that walks the selection down the rows. It stays off until the
        /// auto-scroll button is checked.
        /// </summary>
        private readonly Timer _autoScrollTimer = new Timer();
        /// <summary>
        /// Used here only to ask whether a token is flagged unusual when painting the Fld_Bandwidth
        /// column.
        /// </summary>
        private readonly SecCmenu _cMenuInd = new SecCmenu();
        /// <summary>
        /// The row context menu. tbl_RowSelectionChanged copies the selected token into it, and
        /// double-clicks are handed to it.
        /// </summary>
        private readonly SymCMenu _cMenuSym = new SymCMenu();
        /// <summary>
        /// Maps a token to a flash start value of 4. AddToken and AddExistingToken write it through
        /// the Flash wrapper under its SyncRoot, while AddWLItems(string) writes it directly.
        /// </summary>
        private readonly Hashtable _flash = new Hashtable();
        /// <summary>
        /// A 500 ms timer whose tick decrements the RowVector's flash counters.
        /// </summary>
        private readonly Timer _flashTimer = new Timer();
        /// <summary>
        /// The last LTP seen for each token. It is seeded when a token is added, then compared with
        /// and overwritten by each LTP paint while that row is flashing.
        /// </summary>
        private readonly Dictionary<int, float> _pprice = new Dictionary<int, float>();
        /// <summary>
        /// Token to formatted implied volatility. GetIV writes an entry only when the computed
        /// value is above 0.001.
        /// </summary>
        public readonly Dictionary<int, string> ImpliedVolatity = new Dictionary<int, string>();
        /// <summary>
        /// _oldWl and _oldWlType name the list shown before the current change. StoreWatchList
        /// saves under _oldWl, and they are passed to BuildViewWatchList with its last flag true
        /// when leaving that list.
        /// </summary>
        private string _oldWl = "";
        private string _oldWlType = "";
        
        /// <summary>
        /// Public. LoadMkt sets it to the raw list name, and each later switch sets it to type,
        /// market id and list name concatenated.
        /// </summary>
        public string typemid = "GENERAL";
        /// <summary>
        /// The list name shown in the caption and used as the key for every WL.WList call.
        /// </summary>
        public string WatchName = "";
        /// <summary>
        /// The name given at construction. The values "SNAPQUOTE" and "UserWatchList Renamed"
        /// change the visible columns, the disabled buttons, the sort column and which selection
        /// events are raised.
        /// </summary>
        private string _wlNameTm = "";
        /// <summary>
        /// Assigned only by constructors, before LoadMkt, so InitializeTable gets this workspace's
        /// table manager. When it is empty, row selection raises no workspace event.
        /// </summary>
        private readonly string workSpace = "";
        /// <summary>
        /// "RBRC" marks a stored user list. Other values name an index source for AddIndexItem. The
        /// Insert, Delete and search-add actions act only when this starts with "RBRC".
        /// </summary>
        private string _wlType = "";
        /// <summary>
        /// Snap-panel parts built by InitSnapQuate. The title label is rewritten on every hover.
        /// </summary>
        private CToolStrip _tsSnap;
        private ToolStripLabel _tslblSnapTitle;
        /// <summary>
        /// Market id of the shown list. It is forced to 0 for user lists, and any non-zero value
        /// adds the market name to the caption.
        /// </summary>
        private int _mid;
        /// <summary>
        /// Auto-scroll position. autoScrollTimer_Tick increments it before use and wraps it to 0.
        /// </summary>
        private int _selectedIndex;
        /// <summary>
        /// Token of the last selected row, or 0 for none. Painting marks a row selected by token,
        /// so the highlight follows the token when rows are reordered.
        /// </summary>
        private int _selectedToken;
        private double IV;
        private Panel _pnlSnap;
        /// <summary>
        /// Ordered tokens behind the rows: row i shows Token(i). Each Init replaces it with a new,
        /// empty vector.
        /// </summary>
        private RowVector _rowVector;
        /// <summary>
        /// Last mouse position in grid client coordinates, converted to screen coordinates when the
        /// snap panel is placed.
        /// </summary>
        private Point _snapLocation;
        private SnapQuoteDQ _snapQuate;
        public Table _tbl;
        private TableManager _tm;

        /// <summary>
        /// Per-instance column set. Array positions matter: InitializeTable flips the visibility of
        /// entries 1 (Fld_Name) and 3 (Fld_Source) for the rename and snap views, and it hands this
        /// array to the table manager when the manager's column count differs.
        /// </summary>
        private readonly TableColumn[] _col =
            {
                new TableColumn( "Fld_Sno",          30, 0, true, false ),
                new TableColumn( "Fld_Name",        130, 1, true, false ),
                new TableColumn( "Fld_Ticker",       65, 2, false, false ),
                new TableColumn( "Fld_Source",      150, 3, false, false ),
                new TableColumn( "Fld_Inst",         25, 4, false, false ),
                new TableColumn( "Fld_Mult",         15, 5, true, false ),
                new TableColumn( "Fld_ISIN",         65, 6, false ),
                new TableColumn( "Fld_LTP",          65, 7, true, TableDefaults.PriceLight,
                                 TableDefaults.PriceDark ),
                new TableColumn( "Fld_Volume",       65, 8, true ),
                new TableColumn( "Fld_Time",         30, 9, true ),
                new TableColumn( "Fld_LTQ",          65, 10, true, true ),
                new TableColumn( "Fld_PClose",       65, 11, true, true ),
                new TableColumn( "Fld_BVol",         65, 12, true, true,
                                 TableDefaults.BidLight, TableDefaults.BidDark ),
                new TableColumn( "Fld_BPrice",       65, 13, true, true,
                                 TableDefaults.BidLight, TableDefaults.BidDark ),
                new TableColumn( "Fld_APrice",       65, 14, true, true,
                                 TableDefaults.AskLight, TableDefaults.AskDark ),
                new TableColumn( "Fld_AVol",         65, 15, true, true,
                                 TableDefaults.AskLight, TableDefaults.AskDark ),
                new TableColumn( "Fld_High",         65, 16, true, true ),
                new TableColumn( "Fld_Low",          65, 17, true, true ),
                new TableColumn( "Fld_Open",         65, 18, true, true ),
                new TableColumn( "Fld_Chg",          65, 19, true, true ),
                new TableColumn( "Fld_Chgper",       65, 20, true, true ),
                new TableColumn( "Fld_Bandwidth",    75, 21, true, true,
                                 TableDefaults.VolumeLight, TableDefaults.VolumeDark ),
                new TableColumn( "Fld_Avg",         115, 22, true, true ),
                new TableColumn( "Fld_VWAP",         80, 23, true, true ),
                new TableColumn( "Fld_LTT",          65, 24, true ),
                new TableColumn( "Fld_Trades",       70, 25, true, true ),
                new TableColumn( "Fld_NonDisTrd",    80, 26, true, true ),
                new TableColumn( "Fld_Series",       43, 27, false, false ),
                new TableColumn( "Fld_Exp",          70, 28, false, true ),
                new TableColumn( "Fld_StPrice",      85, 29, false, true ),
                new TableColumn( "Fld_CallPut",      70, 30, false, true ),
                new TableColumn( "Fld_UndSym",      110, 31, false, false ),
                new TableColumn( "Fld_Imvol",        65, 32, false,
                                 Color.FromArgb( 255, 187, 119 ), Color.FromArgb( 255, 169, 83 ) ),
                new TableColumn( "Fld_YearPer",      65, 33, false, true ),
                new TableColumn( "Fld_1Mper",        65, 34, false, true ),
                new TableColumn( "Fld_MonthPer",     65, 35, false, true ),
                new TableColumn( "Fld_5DPer",        65, 36, false, true ),
                new TableColumn( "Fld_YearLow",      65, 37, false, true ),
                new TableColumn( "Fld_YearHigh",     65, 38, false, true )
            };

        /// <summary>
        /// The data field each column shows: the live fields of Data.Symbol, or the scrip master's
        /// column for the names. A column not listed here is read under its own id.
        /// </summary>
        private static readonly Dictionary<string, string> Fields = new Dictionary<string, string>
            {
                { "Fld_Name", "ScripName" }, { "Fld_Ticker", "TickerName" }, { "Fld_Inst", "InstrumentType" },
                { "Fld_Mult", "Multiplier" }, { "Fld_LTP", "PRICE" }, { "Fld_Volume", "VOL" },
                { "Fld_LTQ", "QTY" }, { "Fld_PClose", "CLOSE" }, { "Fld_BVol", "BQ" }, { "Fld_BPrice", "BP" },
                { "Fld_APrice", "AP" }, { "Fld_AVol", "AQ" }, { "Fld_High", "HIGH" }, { "Fld_Low", "LOW" },
                { "Fld_Open", "OPEN" }, { "Fld_Chg", "NC" }, { "Fld_Chgper", "PC" }, { "Fld_VWAP", "AVG" },
                { "Fld_LTT", "TIME" }, { "Fld_StPrice", "StrikePrice" }, { "Fld_CallPut", "OptionType" }
            };

        /// <summary>
        /// Resolves a column id to its data field, falling back to the id itself. For example,
        /// Field("Fld_LTP") gives "PRICE", while Field("Fld_Trades") gives "Fld_Trades".
        /// tbl_SortColumn also uses it for sort keys.
        /// </summary>
        internal static string Field(string id)
        {
            string field;
            return Fields.TryGetValue(id, out field) ? field : id;
        }

        /// <summary>
        /// The grid reads every cell through here, so a column's value is its field's value.
        /// </summary>
        private static string Value(int token, string id)
        {
            return Data.Symbol.Value(token, Field(id));
        }

        /// <summary>
        /// Builds an empty grid with no list loaded; WatchName stays empty.
        /// </summary>
        public FrmAllMarket()
        {
            Init();
        }

        /// <summary>
        /// Loads the named list. LoadMkt already raises WL_ACTIVE at its end, and this constructor
        /// raises it a second time.
        /// </summary>
        public FrmAllMarket(string watchListName)
        {
            _wlNameTm = watchListName;
            LoadMkt(watchListName);
            EventManager.Invoke(Command.WL_ACTIVE, WatchName);
        }


        /// <summary>
        /// Like the workspace constructor below, but it registers the loaded list through
        /// BuildViewWatchList with both flags false and raises WL_ACTIVE. It does not subscribe to
        /// EVT_CHGWLNM.
        /// </summary>
        public FrmAllMarket(string wspace, string watchListName, bool duwl)
        {
            
            _wlNameTm = watchListName;
            workSpace = wspace;
            LoadMkt(watchListName);
            WL.TList.BuildViewWatchList(workSpace, _mid, WatchName, _wlType, false, false);
            EventManager.Invoke(Command.WL_ACTIVE, WatchName);
        }

        /// <summary>
        /// Registers the loaded list with the fifth argument true and subscribes to EVT_CHGWLNM, so
        /// another part of the program can switch this window's list through OnChangeWl.
        /// </summary>
        public FrmAllMarket(string wSpace, string watchListName)
        {
            
            _wlNameTm = watchListName;
            workSpace = wSpace;
            LoadMkt(watchListName);
            WL.TList.BuildViewWatchList(workSpace, _mid, WatchName, _wlType, true, false);
            EventManager.Add("EVT_CHGWLNM", OnChangeWl);
        }


        /// <summary>
        /// Shows a caller's token list without reading or writing stored lists; WatchName stays
        /// empty. The two flags must be set before Init, which reads _isUnderlying. Passing
        /// "SNAPQUOTE" as type selects the source-column layout and sorting by Fld_Trades.
        /// </summary>
        public FrmAllMarket(List<int> wi, int option, string type)
        {
            _wlNameTm = type;
            _isUnderlying = true;
            _disableWlSelect = true;
            Init();
            AddWLItems(wi);
        }

        /// <summary>
        /// Returns a synchronized wrapper over _flash on every call. Callers lock its SyncRoot so
        /// the contains-then-set in AddToken and AddExistingToken happens as one step.
        /// </summary>
        private Hashtable Flash
        {
            get { return Hashtable.Synchronized(_flash); }
        }

        /// <summary>
        /// Handles EVT_CHGWLNM, whose payload is a string[] of market id, list name and type. A
        /// payload with fewer than three entries is ignored.
        /// </summary>
        private void OnChangeWl(object obj)
        {
            var param = obj as string[];
            if (param == null || param.Length < 3) return;

            // Passes the previous list with the last flag true before the fields below overwrite
            // it; after that point _oldWl already names the new list.
            WL.TList.BuildViewWatchList(workSpace, _mid, _oldWl, _oldWlType, false, true);
            // If the text is not a number, TryParse leaves _mid at 0.
            int.TryParse(param[0].Trim(), out _mid);
            _wlNameTm = param[1].Trim();
            WatchName = _wlNameTm;
            _wlType = param[2].Trim();
            // The disk type is resolved by list name. The first three names load month 1, 2 or 3
            // futures through FutMonthToks, and any other name loads cash tokens through CashInFO.
            if (_wlType == "FLD_DISKTYPE")
            {
                switch (WatchName)
                {
                    case "Nifty 50":
                        _wlType = "market1";
                        break;
                    case "Nifty Next 50":
                        _wlType = "MARKET2";
                        break;
                    case "Nifty 100":
                        _wlType = "MARKET3";
                        break;
                    default:
                        _wlType = "FIELD_INDEXTYPE";
                        break;
                }
            }

            // If the loader returns false, the grid keeps its previous rows, while the name, type
            // and caption below still change.
            if (_wlType == "RBRC")
            {
                _mid = 0;
                bool g = AddWLItems(_wlNameTm);
            }
            else
            {
                bool k = AddIndexItem(_mid, _wlNameTm, _wlType);
            }
            WL.TList.BuildViewWatchList(workSpace, _mid, _wlNameTm, _wlType, false, false);
            // For example, type "MARKET2", market id 3 and name "X" give "MARKET23X".
            typemid = _wlType + _mid + WatchName;
            SetCaption(WatchName);
            // These become the values the next switch or OnHandleDestroyed treats as the list
            // being left.
            _oldWl = WatchName;
            _oldWlType = _wlType;
        }

        /// <summary>
        /// Init must run first because it creates _rowVector, _tbl and the toolbar buttons that the
        /// loaders touch. A name with a recognised prefix is split into type, market id and list
        /// name for AddIndexItem, or the user-list loader in the RBRC branch.
        /// </summary>
        private void LoadMkt(string watchListName)
        {
            Init();
            if (watchListName.StartsWith("RBRC"))
            {
                _wlType = watchListName.Substring(0, 1);
                WatchName = watchListName.Substring(2);
                _mid = 0;
                bool c = AddWLItems(WatchName);
            }
            else if (watchListName.StartsWith("MAPTYPE"))
            {
                _mid = Convert.ToInt32(watchListName.Substring(1, 1));
                _wlType = watchListName.Substring(0, 1);
                WatchName = watchListName.Substring(2);
                bool e = AddIndexItem(_mid, WatchName, _wlType);
            }
            else if (watchListName.StartsWith("DAV"))
            {
                _mid = Convert.ToInt32(watchListName.Substring(2, 1));
                _wlType = watchListName.Substring(0, 2);
                WatchName = watchListName.Substring(3);
                bool f = AddIndexItem(_mid, WatchName, _wlType);
            }
            else if (watchListName.StartsWith("NAV"))
            {
                _mid = Convert.ToInt32(watchListName.Substring(2, 1));
                _wlType = watchListName.Substring(0, 2);
                WatchName = watchListName.Substring(3);
                bool g = AddIndexItem(_mid, WatchName, _wlType);
            }
            else if (watchListName.StartsWith("FIELD_INDEXTYPE") && watchListName != "INDEXTYPE")
            {
                _mid = Convert.ToInt32(watchListName.Substring(1, 1));
                _wlType = watchListName.Substring(0, 1);
                WatchName = watchListName.Substring(2);
                bool h = AddIndexItem(_mid, WatchName, _wlType);
            }
            else
            {
                // Any other name is a stored user list with type "RBRC" and market id 0.
                WatchName = watchListName;
                _wlType = "RBRC";
                bool j = AddWLItems(WatchName);
                _mid = 0;
            }

            // Sets typemid to the raw name, and sets _oldWlType so OnHandleDestroyed and
            // OnSelectWlClick know whether to save the rows as a user list. _oldWl is not set
            // here; those two methods set it before saving.
            SetCaption(WatchName);
            typemid = watchListName;
            _oldWlType = _wlType;
            EventManager.Invoke(Command.WL_ACTIVE, WatchName);
        }

        /// <summary>
        /// Replaces the rows with the given tokens and does not enable the add and remove buttons.
        /// A null or empty list leaves an empty grid and returns before sorting. AddToken seeds the
        /// flash value and prior price for each token.
        /// </summary>
        public void AddWLItems(List<int> wi)
        {
            _rowVector.ClearTokens();
            if (wi == null || wi.Count == 0)
            {
                _tbl.RowCount = 0;
                return;
            }
            wi.ForEach(AddToken);
            _tbl.RowCount = _rowVector.TokenCount();
            // Neither sort id is in Fields or in tbl_SortColumn's text list, so tbl_SortColumn
            // sorts numerically on the id itself, with order -1.
            _tbl.SortOrderColumn = -1;
            _tbl.SortColumnId = _wlNameTm == "SNAPQUOTE" ? 
                "Fld_Trades" : 
                "Fld_NonDisTrd";
            tbl_SortColumn();

            _tbl.InvalidateTable();
        }

        /// <summary>
        /// The RowVector must exist before InitializeTable, because InitSnapQuate reads a token
        /// from it. UPDATE_SYMBOL gets two handlers: UpdateSymbol repaints, and UpdateSym marks the
        /// token for flashing.
        /// </summary>
        private void Init()
        {
            _rowVector = new RowVector();

            InitializeTable();
            EventManager.Add(Command.UPDATE_SYMBOL, UpdateSymbol);

            EventManager.Add(Command.UPDATE_SYMBOL, UpdateSym);
            EventManager.Add("EVT_MOVSCRIPTOMIDHT", OnWlUpdated);
            EventManager.Add("EVT_DELWLDWN", OnWlDelete);
            EventManager.Add("EVT_CHARTURUPD", UpdateSymbol);
            EventManager.Add("EVT_INDICATORWND", UpdateSymbol);
            // Windows built from a caller's token list do not take tokens from the scrip-search
            // broadcast.
            if (!_isUnderlying)
            {
                EventManager.Add("EVT_SCR_SRCHBRODKEY", AddScripSearchToken);
            }
        }

        /// <summary>
        /// Saves the current rows of a user list under its name before unsubscribing; index lists
        /// are not stored, as when another list is picked. Note that EVT_CHGWLNM is removed here
        /// even for instances that never subscribed to it.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // StoreWatchList saves under _oldWl, so it is pointed at the current name first.
            _oldWl = WatchName;
            if (_oldWlType == "RBRC")
                StoreWatchList();
            EventManager.Remove(Command.UPDATE_SYMBOL, UpdateSymbol);

            EventManager.Remove(Command.UPDATE_SYMBOL, UpdateSym);
            EventManager.Remove("EVT_MOVSCRIPTOMIDHT", OnWlUpdated);
            EventManager.Remove("EVT_DELWLDWN", OnWlDelete);
            EventManager.Remove("EVT_CHARTURUPD", UpdateSymbol);
            EventManager.Remove("EVT_INDICATORWND", UpdateSymbol);
            EventManager.Remove("EVT_CHGWLNM", OnChangeWl);
            if (!_isUnderlying)
            {
                EventManager.Remove("EVT_SCR_SRCHBRODKEY", AddScripSearchToken);
            }
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Repaints on the UI thread. When called from another thread, Invoke blocks the caller
        /// until the delegate has run.
        /// </summary>
        private void HighLightColor(object obj)
        {
            if (InvokeRequired)
                Invoke(new MethodInvoker(() => { _tbl.InvalidateTable(); }));
            else _tbl.InvalidateTable();
        }

        /// <summary>
        /// Acts only in the window that last had a row selection, so one search broadcast reaches
        /// one window. The payload must be a boxed int. User lists first save the current row order
        /// with UpdateWLItems, then add the token, passing the selected token as well. This method
        /// does not change the grid itself. Index lists show an information box instead.
        /// </summary>
        private void AddScripSearchToken(object obj)
        {
            if (Helper.CurrentFrmAllMarketInstance != this) return;
            if (obj == null) return;
            List<int> toks = new List<int>();
            int token = (int) obj;
            if (_wlType.StartsWith("RBRC"))
            {
                toks.Add(token);
                WL.WList.UpdateWLItems(WatchName, _rowVector.Tokens);
                WL.WList.AddWLItems(WatchName, toks, _selectedToken);
            }
            else
                MessageBox.Show(
                    "MsgCan_tAddIndex",
                    ConfirmBox.Buttons.Yes, ConfirmBox.Icons.Information);
        }


        /// <summary>
        /// The table manager is looked up by workspace. When its column count differs from _col, it
        /// is given this window's columns.
        /// </summary>
        private void InitializeTable()
        {
            _tm = TableManagers.Get(workSpace);
            if (_tm.ColumnsList != null)
                if (_tm.ColumnsList.Length != _col.Length)
                    _tm.ColumnsList = _col;
            // For the rename and snap views, the name column is hidden and the source column
            // shown, before the Table is built from _col.
            if (_wlNameTm == "UserWatchList Renamed" || _wlNameTm == "SNAPQUOTE"
                )
            {
                _col[1].Visible = false;
                _col[3].Visible = true;
            }

            _tbl = new Table(_tm, _col) {IsDragDropEnable = true};
            _tbl.PaintCell += tbl_PaintCell;
            _tbl.SortColumn += tbl_SortColumn;
            _tbl.RowSelectionChanged += tbl_RowSelectionChanged;
            _tbl.Grid.MouseMove += Grid_MouseMove;
            _tbl.Grid.DragDrop += Grid_DragDrop;
            _tbl.MouseEntered += tbl_MouseEntered;
            _tbl.MouseLeaved += tbl_MouseLeaved;
            _tbl.DoubleClick += tbl_DoubleClick;
            _tbl.PreviewKey += tbl_PreviewKey;

            // The toolbar is built here, before any loader runs, because the loaders set the
            // Enabled state of its buttons. InitSnapQuate comes last because it reads _tbl.
            _tbl.ContextMenuStripRow = _cMenuSym.MkMenu();
            _tbl.FillLastColumn = false;
            AddTableControl(_tbl.Grid);

            AddToolBarItems(MkToolBar());
            InitSnapQuate();
        }

        /// <summary>
        /// Reorders rows in memory only; the stored list gets the new order the next time
        /// StoreWatchList or UpdateWLItems runs. Moving down shifts the target by one. For example,
        /// with rows [A,B,C,D], dragging row 0 to target 3 gives 2; removing A leaves [B,C,D], and
        /// inserting at 2 gives [B,C,A,D].
        /// </summary>
        private void Grid_DragDrop(object sender, DragEventArgs e)
        {
            if (_tbl.DragDropTargetIndex > -1)
            {
                if (e.Effect == DragDropEffects.Move)
                {
                    int sourceVal = _rowVector.Token(_tbl.DragDropSourceIndex);
                    int targetVal = _tbl.DragDropTargetIndex;
                    if (_tbl.DragDropTargetIndex > _tbl.DragDropSourceIndex)
                        targetVal -= 1;
                    var lt = new List<int>();
                    for (int i = 0; i < _rowVector.TokenCount(); i++)
                    {
                        lt.Add(_rowVector.Token(i));
                    }
                    lt.RemoveAt(_tbl.DragDropSourceIndex);
                    lt.Insert(targetVal, sourceVal);
                    // The vector is rebuilt with plain Add calls, so the flash values and prior
                    // prices are left as they were. The moved row is then selected at its new
                    // index.
                    _rowVector.ClearTokens();
                    foreach (int token in lt)
                    {
                        _rowVector.Add(token);
                    }
                    tbl_RowSelectionChanged(targetVal);
                }
                _tbl.InvalidateTable();
            }
        }
        /// <summary>
        /// Ctrl+W opens the list selector for any list type. Insert, Ctrl+Insert and Delete act
        /// only on user lists. The Ctrl+W path then reaches the modifier check below and returns.
        /// </summary>
        private void tbl_PreviewKey(PreviewKeyDownEventArgs e)
        {
            if (e.Modifiers == System.Windows.Forms.Keys.Control)
                if (e.KeyCode == System.Windows.Forms.Keys.W)
                    OnSelectWlClick(null, null);

            if (e.Modifiers == System.Windows.Forms.Keys.Control && e.KeyCode == System.Windows.Forms.Keys.Insert && _wlType.StartsWith("RBRC"))
            {
                EventManager.Invoke("EVT_FRM_LAUNCHSYMBOLSWL_STD", null);
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Insert && _wlType.StartsWith("RBRC"))
            {
                AddNewSymbol();
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Delete && _wlType.StartsWith("RBRC"))
            {
                RemoveWlItem(WatchName);
                SetCaption(WatchName);
            }
            if (e.Modifiers != System.Windows.Forms.Keys.None) return;

            // Letters start type-ahead. The strict comparisons let only digits 1 to 8 through,
            // from either the top row or the numeric pad.
            if (e.KeyCode >= System.Windows.Forms.Keys.A && e.KeyCode <= System.Windows.Forms.Keys.Z ||
                (e.KeyCode > System.Windows.Forms.Keys.D0 && e.KeyCode < System.Windows.Forms.Keys.D9 ||
                 e.KeyCode > System.Windows.Forms.Keys.NumPad0 && e.KeyCode < System.Windows.Forms.Keys.NumPad9))
            {
                SearchWatchlistText(e);
            }
        }
        /// <summary>
        /// Appends the key's name to the search buffer, so typing R then E searches "RE". A digit
        /// adds names such as "D1" or "NumPad1". The first row whose name or ticker starts with the
        /// buffer gets the current cell, in Fld_Source if visible or otherwise Fld_Name, and the
        /// grid scrolls to that row.
        /// </summary>
        private void SearchWatchlistText(PreviewKeyDownEventArgs e)
        {
            // The reset timer is armed only by the first key of a burst, so the buffer clears two
            // seconds after that key, not after the last one.
            if (_searchKey == "")
                _watch.Enabled = true;
            _searchKey += e.KeyCode.ToString();
            var tokenlist = _rowVector.Tokens;
            for (var i = 0; i<tokenlist.Count; i++)
            {
                var name = Symbols.Symbols.Name(tokenlist[i]);
                var ticker = Symbols.Symbols.Ticker(tokenlist[i]);
                if (name.StartsWith(_searchKey) || ticker.StartsWith(_searchKey))
                {
                    var currentcell = _tbl.Grid.Rows[i].Cells["Fld_Source"];
                    currentcell = currentcell.Visible
                                      ? currentcell
                                      : _tbl.Grid.Rows[i].Cells["Fld_Name"];
                    if (currentcell.Visible)
                        _tbl.CurrentCell = currentcell;

                    _tbl.SetScrollIndex(i);
                    return;
                }
            }
        }
       

        /// <summary>
        /// Two-second type-ahead reset timer. Its Tick handler is attached in OnLoad.
        /// </summary>
        private System.Windows.Forms.Timer _watch = new System.Windows.Forms.Timer();
        string _searchKey = "";
        private void watch_Tick(object sender, EventArgs e)
        {
            _searchKey = "";
            _watch.Enabled = false;
        }

        /// <summary>
        /// _watch starts running at load; its first tick just clears the empty buffer and stops it.
        /// With rows present, the first row is selected so the linked views follow, and implied
        /// volatility is computed on a pool thread.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            _watch.Tick += watch_Tick;
            _watch.Interval = 2000;
            _watch.Start();
            InitTimer();
            if (_tbl.RowCount > 0)
            {
                tbl_RowSelectionChanged(0);
                Task.Factory.StartNew(() => { CalculateImpliedVolatity(_rowVector.Tokens); });
            }
            base.OnLoad(e);
        }


        /// <summary>
        /// Tells the ticker the list is active when the parent form becomes enabled and inactive
        /// otherwise.
        /// </summary>
        protected override void OnParentEnabledChanged(EventArgs e)
        {
            EventManager.Invoke(
                ParentForm != null && ParentForm.Enabled ? Command.WL_ACTIVE : Command.WL_INACTIVE, WatchName);
            base.OnParentEnabledChanged(e);
        }


        /// <summary>
        /// Reloads from storage only when the event names this list, then refreshes the row count
        /// in the caption.
        /// </summary>
        private void OnWlUpdated(object o)
        {
            string wlname = o.ToString();
            if (WatchName != wlname) return;
            bool addwlitem = AddWLItems(wlname);
            SetCaption(wlname);
        }


        /// <summary>
        /// Compares the name the delete dialog stored in a static field with this list. On a match
        /// the rows are cleared and the edit buttons disabled; WatchName is kept, but the caption
        /// is blanked.
        /// </summary>
        private void OnWlDelete(object o)
        {
            if (FrmDeleteWatchList.DeleteWatchListName != WatchName) return;
            _rowVector.ClearTokens();
            _tbl.RowCount = 0;
            SetCaption("");
            _addSymbolButton.Enabled = false;
            _deleteButton.Enabled = false;
            _deleteAllButton.Enabled = false;
            _tbl.InvalidateTable();
            return;
        }

        /// <summary>
        /// Marks this window as the current one before the index check, so even a -1 selection
        /// makes it the target of the search broadcast. The token is copied to the menu, the table
        /// and _selectedToken, and then announced on several channels.
        /// </summary>
        private void tbl_RowSelectionChanged(int rowIndex)
        {
            Helper.CurrentFrmAllMarketInstance = this;
            if (rowIndex < 0) return;
            int token = _rowVector.Token(rowIndex);
            _selectedToken = token;
            _cMenuSym.selectedToken = token;
            _tbl.selectedToken = token;
            // The workspace name itself is the event key here.
            if (workSpace != "")
                EventManager.Invoke(workSpace, token);
            LoginManager.LastTokenSelected = token;

            EventManager.Invoke("EVT_TBLRWSEL_ALLWL", token);
            // The snap event is not raised from the rename and snap views.
            if (_wlNameTm != "UserWatchList Renamed")
                if (_wlNameTm != "SNAPQUOTE")
                    EventManager.Invoke("EVT_SNAP", token);
            // The payload is the token, "FLD_DISKTYPE" and the workspace joined as one string;
            // token 500 in workspace "W1" gives "500FLD_DISKTYPEW1".
            EventManager.Invoke("EVT_OPT_TBLIVP",
                token + "FLD_DISKTYPE" + workSpace);
            _tbl.InvalidateTable();
        }

        /// <summary>
        /// The select, add, remove, remove-all, RS-level, rollover, moving-average, heat-map and
        /// history-return buttons are always created. The others appear only when FeatureMaster
        /// accepts their feature. The add and remove buttons start disabled until a user list
        /// loads.
        /// </summary>
        private ToolStripItem[] MkToolBar()
        {
            var mType = new List<ToolStripItem>();
            var b = new CToolButton("BTN_SELWL", "BTN_SELWL_TOOLTIP", NullEventSource.Source, false);
            b.Click += OnSelectWlClick;
            mType.Add(b);
            if (_disableWlSelect)
                b.Enabled = false;
            b = new CToolButton("BTN_ADD", "TIP_ADD", NullEventSource.Source);
            b.Click += OnAddSymbol;
            mType.Add(b);
            b.Enabled = false;
            _addSymbolButton = b;
            b = new CToolButton("BTN_RMV", "TIP_RMV", NullEventSource.Source);
            b.Click += OnRemoveSymbol;
            mType.Add(b);
            b.Enabled = false;
            _deleteButton = b;
            b = new CToolButton("BTN_RMVALL", "BTN_RMVALL_TOOLTIP", NullEventSource.Source);
            b.Click += OnRemoveSymbolAll;
            mType.Add(b);
            b.Enabled = false;
            _deleteAllButton = b;
            mType.Add(new ToolStripSeparator());
            if (FeatureMaster.AcceptedSilent("VERSIONWISE_EXPORTEXCEL"))
            {
                b = new CToolButton("VERSIONWISE_EXPORTEXCEL",
                                   "VERSIONWISE_EXPORTEXCEL", NullEventSource.Source );
                b.Click += OnLinkExcel;
                mType.Add(b);
            }
            if (FeatureMaster.AcceptedSilent("VERSIONWISE_COPY_TO_EXCEL"))
            {
                b = new CToolButton("VERSIONWISE_COPY_TO_EXCEL",
                                   "VERSIONWISE_COPY_TO_EXCEL", NullEventSource.Source );
                b.Click += OnCopyExcel;
                mType.Add(b);
            }
            mType.Add(new ToolStripSeparator());
            b = new CToolButton("BTN_RSLVL", "BTN_RSLVL_TOOLTIP", NullEventSource.Source);
            b.Click += OnRsLevelsClick;
            mType.Add(b);
            _rslevelbutton = b;
            if (FeatureMaster.AcceptedSilent("BTN_FUT_ARBITRAGE")) {
                b = new CToolButton("BTN_FUT_ARBITRAGE_TITLE",
                                   "BTN_FUT_ARBITRAGE", NullEventSource.Source );
                b.Click += FutureArbitrageClick;
                mType.Add(b);
                _futarbitragebutton = b;
            }
            b = new CToolButton("BTN_ROLLOVER", "BTN_ROLLOVER_TOOLTIP", NullEventSource.Source);
            b.Click += OnRollOverClick;
            mType.Add(b);
            _rolloverbutton = b;
            if (FeatureMaster.AcceptedSilent("BTN_HIGH_LOW")) {
                b = new CToolButton("BTN_HIGH_LOW",
                                   "BTN_HIGH_LOW", NullEventSource.Source );
                b.Click += OnHighLow;
                mType.Add(b);
                _highslowsbutton = b;
            }
            b = new CToolButton("BTN_MOV_AVG", "BTN_MOV_AVG", NullEventSource.Source);
            b.Click += OnMovingAverage;
            mType.Add(b);
            _movingavgbutton = b;
            b = new CToolButton("BTN_HET_MAP", "BTN_HET_MAP", NullEventSource.Source);
            b.Click += OnHeatMap;
            mType.Add(b);
            _heatmapbutton = b;
            if (FeatureMaster.AcceptedSilent("BTN_ONLYBUYSELLG")) {
                b = new CToolButton("BTN_ONLYBUYSELLG",
                                   "BTN_ONLYBUYSELLG", NullEventSource.Source );
                b.Click += OnOnlyBuySell;
                mType.Add(b);
                _onlybuysellbutton = b;
            }
            if (FeatureMaster.AcceptedSilent("BTN_UNUSUAL_VOLUME")) {
                b = new CToolButton("BTN_UNUSUAL_VOLUME",
                                   "BTN_UNUSUAL_VOLUME", NullEventSource.Source );
                b.Click += OnUnusualVolume;
                mType.Add(b);
                _unusualbutton = b;
            }
            if (FeatureMaster.AcceptedSilent("BTN_OPENVSHL")) {
                b = new CToolButton("BTN_OPENVSHL", "BTN_OPENVSHL", NullEventSource.Source );
                b.Click += OnOpenVsHL;
                mType.Add(b);
                _openhlbutton = b;
            }
            b = new CToolButton("BTN_HIS_RET", "BTN_HIS_RET_TOOLTIP", NullEventSource.Source);
            b.Click += OnHistoryRet;
            mType.Add(b);
            _hisreturnbutton = b;
            if (_wlNameTm != "UserWatchList Renamed")
                if (_wlNameTm != "SNAPQUOTE")
                    mType.Add(new ToolStripSeparator());

            if (FeatureMaster.AcceptedSilent("BTN_SNAPQUOTE"))
            {
                // Snap and auto-scroll are check buttons, so their click handlers read Checked to
                // learn the new state.
                var d = new CToolButton("BTN_SNAPQUOTE", "BTN_SNAPQUOTE", NullEventSource.Source )
                            { CheckOnClick = true };
                b = d;
                b.Click += OnShowHideSnap;
                mType.Add(b);
                _showHideSnapbutton = b;
            }

            if (FeatureMaster.AcceptedSilent("BTN_AUTOSCROLLBROWSE")) {
                var c = new CToolButton("BTN_AUTOSCROLLBROWSE",
                                       "BTN_AUTOSCROLLBROWSE", NullEventSource.Source ) { CheckOnClick = true };
                b = c;
                b.Click += OnAutoScrollClick;
                mType.Add(b);
            }
            if (FeatureMaster.AcceptedSilent("VERSIONWISE_CUSTOMISATION"))
            {
                b = new CToolButton("Fld_Customize",
                                    "Fld_Customize", NullEventSource.Source);
                b.Click += OnCustomizeClick;
                mType.Add(b);
            }

            // The rename and snap-quote views disable the analysis buttons. Feature-gated buttons
            // exist only when their feature is on, so each is disabled under its own check.
            if (_wlNameTm == "UserWatchList Renamed" ||
                _wlNameTm == "SNAPQUOTE")
            {
                _rslevelbutton.Enabled = false;
                if (FeatureMaster.AcceptedSilent("BTN_FUT_ARBITRAGE"))
                    _futarbitragebutton.Enabled = false;
                if (FeatureMaster.AcceptedSilent("BTN_ROLLOVER"))
                    _rolloverbutton.Enabled = false;
                if (FeatureMaster.AcceptedSilent("BTN_HIGH_LOW"))
                    _highslowsbutton.Enabled = false;
                if (FeatureMaster.AcceptedSilent("BTN_ONLYBUYSELLG"))
                    _onlybuysellbutton.Enabled = false;
                _movingavgbutton.Enabled = false;
                _heatmapbutton.Enabled = false;
                _hisreturnbutton.Enabled = false;
                if (FeatureMaster.AcceptedSilent("BTN_UNUSUAL_VOLUME"))
                    _unusualbutton.Enabled = false;
                if (FeatureMaster.AcceptedSilent("BTN_SNAPQUOTE"))
                    _showHideSnapbutton.Enabled = false;
            }
            return mType.ToArray();
        }

        /// <summary>
        /// Expects a button Tag of "window|feature", split on '|' with empty parts dropped, and
        /// needs a selected row. A single part opens that window for the selected token. For
        /// example, "WIN|BTN_REG_SALES" first passes the regulatory limits below.
        /// </summary>
        private void OnClick(object sender, EventArgs e)
        {
            var button = sender as CToolButton;
            if (button == null || _tbl.SelectedRowIndex <= -1)
                return;
            var param = button.Tag as string;
            if (param == null) return;
            string[] segments = param.Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries);
            string[] args = segments;
            if (args.Length < 2)
                WorkSpace.Manager.Create(args[0], _rowVector.Token(_tbl.SelectedRowIndex),
                                         WindowsBound.Get(args[0]));
            else
            {
                if (args[1].Trim() == "BTN_REG_SALES" || args[1].Trim() == "BTN_REG_SUMMARY" ||
                    args[1].Trim() == "BTN_REG_SMVMNT" || args[1].Trim() == "BTN_REGULATORY")
                {
                    // The regulatory kinds need their feature accepted and TsScripsData loaded.
                    if (!FeatureMaster.Accepted(args [1]) || FeatureMaster.TsScripsData == null)
                        return;
                    // A token already tracked is refused once its count exceeds 4. A new token is
                    // refused when tracked tokens reach TotalBackLogTrades, or when the counter
                    // checked for its kind does.
                    if(FeatureMaster.TsScripsData.ContainsKey(_rowVector.Token(_tbl.SelectedRowIndex))) {
                        if(FeatureMaster.TsScripsData[_rowVector.Token(_tbl.SelectedRowIndex)].count>4) {
                            MessageBox.Show("MaxBroadView");
                            return;
                        }
                    }
                    else
                    {
                        if(FeatureMaster.TsScripsData.Count>=FeatureMaster.TotalBackLogTrades) {
                            MessageBox.Show("MaxBroadView");
                            return;
                        }
                        switch ( args [1].Trim()) {
                            case "BTN_REG_SALES":
                                if(FeatureMaster.TSFilter>=FeatureMaster.TotalBackLogTrades) {
                                    MessageBox.Show("MaxBroadView");
                                    return;
                                }
                                break;
                            case "BTN_REG_SUMMARY":
                                if(FeatureMaster.TSales>=FeatureMaster.TotalBackLogTrades) {
                                    MessageBox.Show("MaxBroadView");
                                    return;
                                }
                                break;
                            case "BTN_REG_SMVMNT":
                                if(FeatureMaster.TSSummary>=FeatureMaster.TotalBackLogTrades) {
                                    MessageBox.Show("MaxBroadView");
                                    return;
                                }
                                break;
                            case "BTN_REGULATORY":
                                if(FeatureMaster.SymbolMovement>=FeatureMaster.TotalBackLogTrades) {
                                    MessageBox.Show("MaxBroadView");
                                    return;
                                }
                                break;
                        }
                    }
                }
                WorkSpace.Manager.Create(args[0], _rowVector.Token(_tbl.SelectedRowIndex),
                                         WindowsBound.Get(args[0]));
            }
        }

        /// <summary>
        /// The caption is refreshed so it shows the new row count.
        /// </summary>
        private void OnRemoveSymbol(object sender, EventArgs e)
        {
            RemoveWlItem(WatchName);
            SetCaption(WatchName);
        }

        /// <summary>
        /// Clears the list only after a Yes in the confirmation box.
        /// </summary>
        private void OnRemoveSymbolAll(object sender, EventArgs e)
        {
            DialogResult dr = MessageBox.Show("RMVCONFIRM", ConfirmBox.Buttons.YesNo,
                                              ConfirmBox.Icons.Question);
            if (dr != DialogResult.Yes) return;
            RemoveAll(WatchName);
            SetCaption(WatchName);
        }

        private void OnAddSymbol(object sender, EventArgs e)
        {
            AddNewSymbol();
        }

        /// <summary>
        /// The selection dialog is modal. Its callback first saves the current row order, then adds
        /// the chosen tokens to the stored list and refreshes the caption.
        /// </summary>
        private void AddNewSymbol()
        {
            var sf = SymbolsSelectionDialog.Instance(WatchName);
            sf.OnScripSelectionDone = () =>
                                       {
                                           WL.WList.UpdateWLItems(WatchName, _rowVector.Tokens);
                                           WL.WList.AddWLItems(WatchName, sf.Tokens, _selectedToken);
                                           SetCaption(WatchName);
                                       };
            DialogResult dr = sf.ShowDialog();
        }

        /// <summary>
        /// Switches to the list chosen in the dialog. Cancel does nothing. Leaving a named user
        /// list first saves its rows and raises WL_INACTIVE.
        /// </summary>
        private void OnSelectWlClick(object sender, EventArgs e)
        {
            var dlgWlBrowser = new SelectWatchListDialog(WatchName);
            if (dlgWlBrowser.ShowDialog() != DialogResult.OK) return;
            _oldWl = WatchName;
            // The old market id is kept because the old list is passed to BuildViewWatchList with
            // it after _mid has changed.
            int oldmid = _mid;
            if (_oldWlType == "RBRC")
                if (!string.IsNullOrWhiteSpace(_oldWl))
                    StoreWatchList();
            EventManager.Invoke(Command.WL_INACTIVE, WatchName);
            WatchName = dlgWlBrowser.SelectedWLName;
            if (string.IsNullOrWhiteSpace(WatchName)) return;
            _mid = dlgWlBrowser.MID;
            // Picking the list already shown returns here, after WL_INACTIVE has been raised.
            if (oldmid == _mid && _oldWl.Equals(WatchName))
                return;
            String ind = dlgWlBrowser.Type;
            bool result = false;
            // User lists load from storage with market id 0. The listed index types load through
            // AddIndexItem with the dialog's type.
            if (ind.Equals("RBRC"))
            {
                _mid = 0;
                result = AddWLItems(WatchName);
            }
            else if (ind.Equals("MAPTYPE") || ind.Equals("FIELD_INDEXTYPE") ||
                     ind.StartsWith("NAV"))
            {
                result = AddIndexItem(_mid, dlgWlBrowser.SelectedWLName, dlgWlBrowser.Type);
            }
            else if (ind.Equals("DAV"))
            {
                result = AddIndexItem(_mid, dlgWlBrowser.SelectedWLName, dlgWlBrowser.Type);
            }
            String oldWlName = _oldWl;
            if (result)
            {
                oldWlName = WatchName;
            }
            else
            {
                // On failure the old name and type are restored. The rows are untouched, because
                // both loaders return false before clearing anything.
                WatchName = oldWlName;
                _wlType = _oldWlType;
                MessageBox.Show("Cannot replace system file");
                return;
            }
            if (oldWlName.Equals(""))
                return;

            SetCaption(WatchName);
            // The old list is passed with its last flag true, then the new list with it false.
            WL.TList.BuildViewWatchList(workSpace, oldmid, _oldWl, _oldWlType, false, true);
            WL.TList.BuildViewWatchList(workSpace, _mid, oldWlName, ind, false, false);
            typemid = dlgWlBrowser.Type + dlgWlBrowser.MID + WatchName;
            _oldWl = oldWlName;
            // The chained assignment sets both the current and the "old" type to the new type.
            _oldWlType = _wlType = ind;
            EventManager.Invoke(Command.WL_ACTIVE, WatchName);
        }

        /// <summary>
        /// Repeats the registration with the name and type recorded by the last switch, with both
        /// flags false.
        /// </summary>
        public void ResetFeedRegisterToken()
        {
			WL.TList.BuildViewWatchList(workSpace, _mid, _oldWl, _oldWlType, false, false);
		}

        /// <summary>
        /// Saves the rows in their current grid order, which drags and sorts may have changed,
        /// under _oldWl; callers set _oldWl first.
        /// </summary>
        private void StoreWatchList()
        {
            var lint = new List<int>();
            for (int ri = 0; ri < _rowVector.TokenCount(); ri++)
                lint.Add(_rowVector.Token(ri));
            WL.WList.StoreWLItems(_oldWl, lint);
        }

        /// <summary>
        /// Token source by type: MAPTYPE uses a group list when the name is one character and the
        /// mapped tokens otherwise; futures month 1 to 3; cash tokens; or a stored broadcast list
        /// for DAV. A type with no case leaves the list empty, so the grid is emptied and true is
        /// returned.
        /// </summary>
        private bool AddIndexItem(int mid, string ind, string type)
        {
            List<int> toks = new List<int>();
            switch (type)
            {
                case "MAPTYPE":
                    toks = ind.Length == 1 ? Groups.BSEGroupList(mid, ind) : SIMap.MappedTokensList(mid, ind);
                    break;
                case "FIELD_INDEXTYPE":
                    toks = Symbols.Symbols.CashInFO(mid);
                    break;
                case "market1":
                    toks = Symbols.Symbols.FutMonthToks(mid, 1);
                    break;
                case "MARKET2":
                    toks = Symbols.Symbols.FutMonthToks(mid, 2);
                    break;
                case "MARKET3":
                    toks = Symbols.Symbols.FutMonthToks(mid, 3);
                    break;
                case "DAV":
                    toks = WL.WList.GetBrWLItems(ind);
                    break;
            }
            // Null or too many tokens returns false before the grid is touched, so the old rows
            // stay.
            if (toks == null) return false;
            if (toks.Count > FeatureMaster.TotalSymbol) return false;
            // The grid is emptied before the vector, so it never has more rows than the vector
            // holds. Tokens missing from the symbol master are skipped, so the row count can be
            // below toks.Count.
            _tbl.RowCount = 0;
            _rowVector.ClearTokens();
            toks.ForEach(AddExistingToken);
            _addSymbolButton.Enabled = false;
            _deleteButton.Enabled = false;
            _deleteAllButton.Enabled = false;
            _tbl.RowCount = _rowVector.TokenCount() ;
            _tbl.InvalidateTable();
            return true;
        }

        /// <summary>
        /// Loads a stored user list under the same null and TotalSymbol rules as AddIndexItem.
        /// Tokens no longer in the symbol master are removed from the stored list while loading.
        /// Unlike AddToken, no prior price is seeded.
        /// </summary>
        private bool AddWLItems(string wlName)
        {
            List<int> toks = WL.WList.GetWLItems(wlName);
            if (toks == null) return false;
            if (toks.Count > FeatureMaster.TotalSymbol) return false;
            _rowVector.ClearTokens();
            toks.ForEach(i =>
                {
                    if(Symbols.Symbols.Exist(i))
                    {
                        _rowVector.Add(i);
                        _flash[i] = 4;
                    }
                    else
                        WL.WList.RemoveItem(wlName, i);

                });
            _tbl.RowCount = _rowVector.TokenCount();
            _addSymbolButton.Enabled = true;
            _deleteButton.Enabled = true;
            _deleteAllButton.Enabled = true;
            // Re-raises the selection events for the current row so the linked views follow the
            // new rows. With no current cell, it returns before the repaint.
            if (_tbl.CurrentCell == null) return true;
            tbl_RowSelectionChanged(_tbl.CurrentCell.RowIndex);
            _tbl.InvalidateTable();
            return true;
        }

        /// <summary>
        /// Selects the next row before removing, so the highlight moves on. With rows [A,B,C] and
        /// row 0 selected, B is selected; after A goes, B sits at 0 but stays highlighted because
        /// paint matches by token. Removing the last row leaves the selection as it was.
        /// </summary>
        private void RemoveWlItem(string wlName)
        {
            int rowIndex = _tbl.SelectedRowIndex;
            if (rowIndex < 0) return;
            int token = _rowVector.Token(rowIndex);
            if (++rowIndex != _tbl.RowCount)
            {
                tbl_RowSelectionChanged(rowIndex);
            }
            WL.WList.RemoveItem(wlName, token);
            _rowVector.Remove(token);
            _tbl.RowCount = _rowVector.Count;
            _tbl.InvalidateTable();
        }

        /// <summary>
        /// Empties the grid first, then the stored list, then the vector.
        /// </summary>
        private void RemoveAll(string wlName)
        {
            _tbl.RowCount = 0;
            WL.WList.RemoveAll(wlName);
            _rowVector.ClearTokens();
            _tbl.InvalidateTable();
        }

        /// <summary>
        /// Only records the checked state; the panel appears on the next hover. While the feature
        /// is not accepted, the flag does not change.
        /// </summary>
        private void OnShowHideSnap(object sender, EventArgs e)
        {
            if (FeatureMaster.Accepted("BTN_SNAPQUOTE"))
                _showSnap = ((CToolButton) sender).Checked;
        }

        /// <summary>
        /// Each of these handlers checks its feature again at click time before acting on the grid
        /// and row vector.
        /// </summary>
        private void OnCustomizeClick(object sender, EventArgs e)
        {
            if (FeatureMaster.Accepted("VERSIONWISE_CUSTOMISATION"))
                _tbl.Customize(_tm.CustomizeTable());
        }

        private void OnLinkExcel(object sender, EventArgs e)
        {
            if (FeatureMaster.Accepted("VERSIONWISE_EXPORTEXCEL"))
                ExcelProcess.LinkToExcel(_tbl, _rowVector, false);
        }

        private void OnCopyExcel(object sender, EventArgs e)
        {
            if (FeatureMaster.Accepted("VERSIONWISE_COPY_TO_EXCEL"))
                ExcelProcess.CopyToExcel(_tbl, _rowVector, false);
        }

        /// <summary>
        /// Each analysis launcher passes the tokens and list name as a two-element object array.
        /// This one, arbitrage, moving average, high/low and rollover return early on an empty
        /// list; the others do not.
        /// </summary>
        private void OnRsLevelsClick(object sender, EventArgs e)
        {
            if (_rowVector.Tokens == null || _rowVector.Tokens.Count <= 0) return;
            WorkSpace.Manager.Create("BTN_RSLVL", new object[2] {_rowVector.Tokens, WatchName},
                                   WindowsBound.Get("BTN_RSLVL"));
        }

        private void FutureArbitrageClick(object sender, EventArgs e)
        {
            if (FeatureMaster.Accepted("BTN_FUT_ARBITRAGE"))
            {
                if (_rowVector.Tokens == null || _rowVector.Tokens.Count <= 0) return;
                WorkSpace.Manager.Create("BTN_FUT_ARBITRAGE", new object[2] {_rowVector.Tokens, WatchName},
                                   WindowsBound.Get("BTN_FUT_ARBITRAGE"));
            }
        }

        private void OnMovingAverage(object sender, EventArgs e)
        {
            if (_rowVector.Tokens == null || _rowVector.Tokens.Count <= 0) return;
            WorkSpace.Manager.Create("BTN_MOV_AVG", new object[2] {_rowVector.Tokens, WatchName},
                                   WindowsBound.Get("BTN_MOV_AVG"));
        }

        /// <summary>
        /// Heat map and open-vs-high/low both open the "BTN_HIGH_LOW" window and pass their own id
        /// as a second argument.
        /// </summary>
        private void OnHeatMap(object sender, EventArgs e)
        {
            WorkSpace.Manager.Create("BTN_HIGH_LOW", "BTN_HET_MAP", new object[2] {_rowVector.Tokens, WatchName},
                                   WindowsBound.Get("BTN_HET_MAP"));
        }

        private void OnOnlyBuySell(object sender, EventArgs e)
        {
            if (FeatureMaster.Accepted("BTN_ONLYBUYSELLG"))
                WorkSpace.Manager.Create("BTN_ONLYBUYSELLG", new object[2] {_rowVector.Tokens, WatchName},
                                   WindowsBound.Get("BTN_ONLYBUYSELLG"));
        }

        private void OnUnusualVolume(object sender, EventArgs e)
        {
            if (FeatureMaster.Accepted("BTN_UNUSUAL_VOLUME"))
                WorkSpace.Manager.Create("BTN_UNUSUAL_VOLUME", new object[2] {_rowVector.Tokens, WatchName},
                                   WindowsBound.Get("BTN_UNUSUAL_VOLUME"));
        }

        private void OnOpenVsHL(object sender, EventArgs e)
        {
            if (FeatureMaster.Accepted("BTN_OPENVSHL"))
                WorkSpace.Manager.Create("BTN_HIGH_LOW", "BTN_OPENVSHL", new object[2] {_rowVector.Tokens, WatchName},
                                   WindowsBound.Get("BTN_OPENVSHL"));
        }

        private void OnHistoryRet(object sender, EventArgs e)
        {
            WorkSpace.Manager.Create("BTN_HIS_RET", new object[2] {_rowVector.Tokens, WatchName},
                                   WindowsBound.Get("BTN_HIS_RET"));
        }

        /// <summary>
        /// Takes its window bounds from the "BTN_TIMESNSALES" entry.
        /// </summary>
        private void OnHighLow(object sender, EventArgs e)
        {
            if (FeatureMaster.Accepted("BTN_HIGH_LOW"))
            {
                if (_rowVector.Tokens == null || _rowVector.Tokens.Count <= 0) return;
                WorkSpace.Manager.Create("BTN_HIGH_LOW", new object[2] {_rowVector.Tokens, WatchName},
                                   WindowsBound.Get("BTN_TIMESNSALES"));
            }
        }

        private void OnRollOverClick(object sender, EventArgs e)
        {
            if (_rowVector.Tokens == null || _rowVector.Tokens.Count <= 0) return;
            WorkSpace.Manager.Create("BTN_ROLLOVER", new object[2] {_rowVector.Tokens, WatchName},
                                   WindowsBound.Get("BTN_ROLLOVER"));
        }

 
        /// <summary>
        /// Proceeds only when the selected token's OPType is one of the two listed values and the
        /// chart feature is accepted.
        /// </summary>
        private void OnChartClick(object sender, EventArgs e)
        {
            int token = _rowVector.Token(_tbl.SelectedRowIndex);
            string optype = Symbols.Symbols.OPType(token);
            if (optype != "FLD_OPTYPE" && optype != "FLD_FCTYPE")
            {
                return;
            }
            if (FeatureMaster.Accepted("BTN_VCHART"))
                EventManager.Invoke("BTN_VCHART", new ChartSelection(token));
        }

        /// <summary>
        /// Opens the alert window for the selected token, with bounds from "VERSIONWISE_SMS_Alert".
        /// </summary>
        private void OnSetAlertClick(object sender, EventArgs e)
        {
            if (FeatureMaster.Accepted("VERSIONWISE_SMS"))
                WorkSpace.Manager.Create("VERSIONWISE_SMS", _rowVector.Token(_tbl.SelectedRowIndex),
                                       WindowsBound.Get("VERSIONWISE_SMS_Alert"));
        }

        /// <summary>
        /// The timer follows the button. The index is reset to 0, and the tick increments before
        /// scrolling, so the first auto-scroll lands on row 1.
        /// </summary>
        private void OnAutoScrollClick(object sender, EventArgs e)
        {
            if (!FeatureMaster.Accepted("BTN_AUTOSCROLLBROWSE")) return;
            CToolButton AutoScrollbtn = sender as CToolButton;
            if (AutoScrollbtn != null)
                _autoScrollTimer.Enabled = AutoScrollbtn.Checked;
            _selectedIndex = 0;
            _tbl.InvalidateTable();
        }

        /// <summary>
        /// Called from OnLoad. Auto-scroll starts off at a 5 s interval, and the flash timer starts
        /// on at 500 ms.
        /// </summary>
        private void InitTimer()
        {
            _autoScrollTimer.Interval = 5000;
            _autoScrollTimer.Tick += autoScrollTimer_Tick;
            _autoScrollTimer.Enabled = false;

            _flashTimer.Interval = 500;
            _flashTimer.Tick += timer_Tick;
            _flashTimer.Enabled = true;
        }

        /// <summary>
        /// Builds the caption by plain concatenation: list "L" with 12 rows gives
        /// "LSymbol12Displayed". A non-zero market id adds the market name and "Watch List" in
        /// front. The local typemid hides the field, which stays unchanged.
        /// </summary>
        private void SetCaption(string wlname)
        {
            string content = String.Concat(wlname, "Symbol", _tbl.RowCount, "Displayed");
            string typemid = content;
            if (_mid != 0)
            {
                typemid = String.Concat(UC.GetMarketName(_mid), "Watch List", wlname, "Symbol", _tbl.RowCount, "Displayed");
            }
            CaptionText = typemid;
        }

	    /// <summary>
	    /// Public overload that sets the caption only when type is "UserWatchList Renamed"; for any
	    /// other type it does nothing.
	    /// </summary>
	    public void SetCaption(string content, string type)
	    {
	        if (type == "UserWatchList Renamed")
	            CaptionText = content;
	    }

        /// <summary>
        /// With three rows the index goes 0, 1, 2, 0. Each step raises the full selection events,
        /// so the snap and workspace views follow.
        /// </summary>
        private void autoScrollTimer_Tick(object sender, EventArgs e)
        {
            if (_tbl.RowCount == 0) return;
            if (++_selectedIndex == _tbl.RowCount)
                _selectedIndex = 0;
            _tbl.SetScrollIndex(_selectedIndex);
            tbl_RowSelectionChanged(_selectedIndex);
        }

        /// <summary>
        /// Advances the RowVector's flash countdown. The LTP cell colours a price move only while
        /// its row's counter is above zero.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            _rowVector.DecrementFlash();
        }

        /// <summary>
        /// Name-like columns sort alphabetically with ASort and all others numerically with NSort,
        /// both keyed by Field(id). A null sort id does nothing.
        /// </summary>
        private void tbl_SortColumn()
        {
            string sortId = _tbl.SortColumnId;
            if (sortId == null)
                return;
            // In the snap view the average column sorts under "Fld_AvgSNAPQUOTE", which is not in
            // Fields, so that id is passed through unchanged.
            if (_wlNameTm == "SNAPQUOTE")
                if (sortId == "Fld_Avg")
                    sortId = sortId + _wlNameTm;
            int sortOrder = _tbl.SortOrderColumn;
            if (sortId == "Fld_Name" || sortId == "Fld_Source" || sortId == "Fld_Inst" ||
                sortId == "Fld_Mult" || sortId == "Fld_ISIN")
                _rowVector.ASort(Field(sortId), sortOrder);
            else
                _rowVector.NSort(Field(sortId), sortOrder);
            _tbl.InvalidateTable();
        }

        /// <summary>
        /// Runs on a pool thread from OnLoad. Results reach ImpliedVolatity through GetIV, and the
        /// returned values are discarded. An empty list returns at once.
        /// </summary>
        private void CalculateImpliedVolatity(List<int> toks)
        {
            if (toks.Count <= 0) return;

            foreach (int t1 in toks.Where(t1 => Symbols.Symbols.OPType(t1) != "FLD_OPTYPE"))
            {
                double IV = GetIV(t1);
            }
        }

        /// <summary>
        /// The spot price comes from index data for index underlyings. Cash-exchange underlyings
        /// use the cached spot map, falling back to live LTP, and all others use live LTP. Any
        /// exception returns 0, such as a non-numeric underlying token in Convert. The raw value is
        /// returned even when it is too small to store.
        /// </summary>
        private double GetIV(int t)
        {
            try
            {
                string spotprice;
                string ut = Symbols.Symbols.UnderLyingToken(t);
                if (string.IsNullOrEmpty(ut))
                {
                    return 0.0;
                }
                int ut1 = Convert.ToInt32(ut);
                if (ExData.IndexTokenList.IsIndexAvailable(ut1))
                {
                    int pos = ExData.IndexTokenList.GetIndexPosition(ut1);
                    spotprice = Data.Index.Value(pos, "FLD_LTP");
                }
                else if (Symbols.Symbols.AssetClass(ut1) == "CM_EXCHNG")
                {
                    if (RBIRate.CurSpotPrice.ContainsKey(ut1))
                        spotprice = RBIRate.CurSpotPrice[ut1];
                    else
                    spotprice = Value(ut1, "Fld_LTP");
                }
                else
                    spotprice = Value(ut1, "Fld_LTP");
                IV = Data.OptionVolatility.GetOptionVolatity(t, spotprice);
                if (IV != 0 && IV > .001)
                {
                    if (!ImpliedVolatity.ContainsKey(t))
                        ImpliedVolatity.Add(t, IV.ToString("NUMERIC"));
                    else
                        ImpliedVolatity[t] = IV.ToString("NUMERIC");
                }
                return IV;
            }
            catch (Exception )
            {
            }
            return 0.0;
        }

        /// <summary>
        /// Paints one cell. Row i maps to token Token(i), and the row shows as selected when that
        /// token equals _selectedToken. The change percent is parsed once; unparsable text leaves
        /// 0, which turns off the name colouring. Any exception is logged and leaves CellValue
        /// unset.
        /// </summary>
        private void tbl_PaintCell ( PaintCellArgs e )
        {
            float ch;
            float tr;
            double stepup;
            double stepdown;
            double strike;
            int bsescripcode;
            long vol;
            double bqtyval;
            float bprice, bqty;
            double val;
            float cp, chg, open;
            float td, td2, nd;
            float ltp;
            float savedltp;
            try
            {
                string colName = "";
                int i = e.Row;
                int t = _rowVector.Token(i);
                if (_selectedToken != 0 && _selectedToken == t)
                    e.Selected = true;
                else e.Selected = false;
                bool tg = float.TryParse(Value(t, "Fld_Chgper"), out ch);
                // For "FLD_OPTYPE" tokens, the four thresholds are checked in order: high, high2,
                // low2, low. With high 5 and high2 2, a change of 3 gets ChgHighColor2. A
                // threshold that fails float.Parse throws, and the catch below handles it.
                if (e.ID == "Fld_Name" || e.ID == "Fld_Source")
                {
                    if (ch != 0.0f && ch != -100.0f)
                    {
                        if (Symbols.Symbols.OPType(t) == "FLD_OPTYPE")
                        {
                            if (ch >= float.Parse(LoginManager.ChgPerHigh))
                            {
                                e.FillColor = LoginManager.ChgHighColor;
                            }
                            else if (ch >= float.Parse(LoginManager.ChgPerHigh2))
                            {
                                e.FillColor = LoginManager.ChgHighColor2;
                            }
                            else if (ch <= float.Parse(LoginManager.ChgPerLow2))
                            {
                                e.FillColor = LoginManager.ChgLowColor2;
                            }
                            else if (ch <= float.Parse(LoginManager.ChgPerLow))
                            {
                                e.FillColor = LoginManager.ChgLowColor;
                            }
                        }
                    }
                    // A numeric band overrides the colour. With band "10", a change of 10 or more
                    // fills purple, and -10 or less fills DodgerBlue. An empty or non-numeric
                    // band, including the mapped value, leaves the colour as it is.
                    string bandname = ExData.LiveScannerData.GetPriceBand(t);
                    if (bandname == "FLD_FCTYPE")
                    {
                        bandname = "Watch List";
                    }
                    if (bandname != "Watch List")
                    {
                        if (bandname != "")
                        {
                            if (double.TryParse(bandname, out stepup))
                            {
                                stepdown = -1*stepup;
                                if (ch >= stepup)
                                {
                                    e.FillColor = Color.Purple;
                                }
                                else if (ch <= stepdown)
                                {
                                    e.FillColor = Color.DodgerBlue;
                                }
                            }
                        }
                    }
                }
                // The key for the stored end-of-day record is the ticker or name, then
                // "SERIETYPE", then the series. "MIDTYPE" exchanges use the ticker. The record
                // supplies the year high and low.
                string expType;
                if (Symbols.Symbols.ExType(t) == "MIDTYPE")
                {
                    expType = Symbols.Symbols.Ticker(t) + "SERIETYPE" + Symbols.Symbols.Series(t);
                }
                else
                {
                    expType = Symbols.Symbols.Name(t) + "SERIETYPE" + Symbols.Symbols.Series(t);
                }
                ExData.rsdata rsdata = ExData.EODDatas.Get(Symbols.Symbols.MarketID(t), expType);
                switch (e.ID)
                {
                    // Shows the symbol master's strike price, or 0 when it does not parse.
                    case "Fld_Trades":
                        bool bts = double.TryParse(Symbols.Symbols.StrikePrice(t), out strike);
                        colName = strike.ToString();
                        break;
                    // Computed on every paint when the OPType prefix matches and the feature is
                    // on; otherwise fixed text is shown.
                    case "Fld_Imvol":
                        if ((Symbols.Symbols.OPType(t).StartsWith("MIDTYPE") ||
                             Symbols.Symbols.OPType(t).StartsWith("FLD_OPTTYPE_ALT")) &&
                            FeatureMaster.AcceptedSilent("Fld_Imvol"))
                        {
                            double iv = GetIV(t);
                            colName = iv > 0 ? iv.ToString("NUMERIC") : "Watch List";
                        }
                        else
                            colName = "FLD_INSTTYPE";
                        break;
                    // Reads the expiry as year in characters 0-3, month in 4-5 and day in 6-7, and
                    // writes day, month and year joined by the separator. Shorter strings show
                    // fixed text.
                    case "Fld_NonDisTrd":
                        string exp = Symbols.Symbols.ExpDate(t);
                        if (exp.Length > 7)
                        {
                            string year = exp.Substring(0, 4);
                            string month = exp.Substring(4, 2);
                            string day = exp.Substring(6, 2);
                            colName = String.Concat(day, "Watch List", month, "Watch List", year);
                        }
                        else
                            colName = "FLD_FCTYPE";
                        break;
                    // colName is never set in this case, so the serial cell shows empty text plus
                    // at most one image. With the feature on, an announcement together with a news
                    // scrip code gets the combined image; with it off, only announcements are
                    // checked.
                    case "Fld_Sno":
                        string ticker = Symbols.Symbols.Ticker(t);
                        int tb = Symbols.Symbols.MarketID(t);
                        string ix = Symbols.Symbols.BSEScripCode(tb, ticker);
                        bool bsc = int.TryParse(ix, out bsescripcode);
                        if (FeatureMaster.AcceptedSilent("Copyisnull"))
                        {
                            if (Announcements.IsAnnouncement(t) && WelroZo.DowJonesNewsReq.IsDowJonesScripCode(bsescripcode))
                            {
                                e.DrawAnnNewsImage = true;
                            }
                            else if (Announcements.IsAnnouncement(t))
                            {
                                e.DrawAnnImage = true;
                            }
                            else if (WelroZo.DowJonesNewsReq.IsDowJonesScripCode(bsescripcode))
                            {
                                e.DrawNewsImage = true;
                            }
                        }
                        else if (Announcements.IsAnnouncement(t))
                        {
                            e.DrawAnnImage = true;
                        }
                        break;
                    case "Fld_Series":
                        colName = Symbols.Symbols.OPType(t);
                        break;
                    case "Fld_Exp":
                        colName = Symbols.Symbols.MktLot(t);
                        break;
                    case "Fld_UndSym":
                        int m = Symbols.Symbols.MarketID(t);
                        string tk = Symbols.Symbols.Ticker(t);
                        colName = Groups.GetIsinNumber(m, tk);
                        break;
                    // The value is parsed as a long, so text that does not parse shows 0. Tokens
                    // the indicator menu flags as unusual get orange text.
                    case "Fld_Bandwidth":
                        colName = Value(t, e.ID);
                        bool tx = long.TryParse(colName, out vol);
                        bool IsAlert = _cMenuInd.isunusual(t);
                        if (IsAlert)
                        {
                            e.TextColor = Color.Orange;
                        }
                        colName = vol.ToString("NUMERIC");
                        break;
                    // For the four listed OPType values, the cell computes (change% + strike) ×
                    // bandwidth value; for example (2 + 100) × 10 gives 1020. Other tokens show
                    // the Avg field.
                    case "Fld_Avg":
                        string iv2 = Symbols.Symbols.OPType(t);
                        if (iv2 == "FIELD_INDEXLOW" || iv2 == "FIELD_HIGH" || iv2 == "MONTH" ||
                            iv2 == "FIELD_CLOSE")
                        {
                            bool btx = double.TryParse(Value(t, "Fld_Chgper"), out bqtyval);
                            bool bty = float.TryParse(Value(t, "Fld_Bandwidth"), out bprice);
                            bool btz = float.TryParse(Symbols.Symbols.StrikePrice(t), out bqty);
                            double turnover = (bqtyval + bqty)*bprice;
                            colName = turnover.ToString("NUMERIC");
                        }
                        else
                        {
                            colName = Value(t, e.ID);
                            bool btwr = double.TryParse(colName, out val);
                            colName = val.ToString("NUMERIC");
                        }
                        break;
                    case "Fld_VWAP":
                        colName = Value(t, e.ID);
                        bool btw = double.TryParse(colName, out val);
                        colName = val.ToString("NUMERIC");
                        break;
                    case "Fld_StPrice":
                        colName = Value(t, e.ID);
                        bool bti = double.TryParse(colName, out val);
                        colName = val.ToString("NUMERIC");
                        break;
                    // The suffix is stripped again below before the value is parsed for its sign
                    // colour.
                    case "Fld_CallPut":
                        colName = Value(t, e.ID) + "TRIMSTRING";
                        break;
                    // Each return column parses one scanner value as a float, showing 0 when it
                    // does not parse, and appends the suffix.
                    case "Fld_YearPer":
                        bool btg = float.TryParse(ExData.LiveScannerData.GetOYReturn(t), out tr);
                        colName = tr.ToString("NUMERIC") + "TRIMSTRING";
                        break;
                    case "Fld_5DPer":
                        bool bth = float.TryParse(ExData.LiveScannerData.GetD5Return(t), out tr);
                        colName = tr.ToString("NUMERIC") + "TRIMSTRING";
                        break;
                    case "Fld_MonthPer":
                        bool btj = float.TryParse(
                            ExData.LiveScannerData.GetMonth1Return(t), out tr);
                        colName = tr.ToString("NUMERIC") + "TRIMSTRING";
                        break;
                    case "Fld_1Mper":
                        bool btk = float.TryParse(ExData.LiveScannerData.GetYTDReturn(t),
                                                  out tr);
                        colName = tr.ToString("NUMERIC") + "TRIMSTRING";
                        break;
                    case "Fld_YearHigh":
                        colName = rsdata.high.ToString (Symbols.Symbols.PriceFormatString ( t ));
                        break;
                    case "Fld_YearLow":
                        colName = rsdata.low.ToString (Symbols.Symbols.PriceFormatString ( t ));
                        break;
                    // Green fill when the high equals the Chg value, red when it equals the open,
                    // and only for highs above 0. The open check comes second, so red wins when
                    // both match.
                    case "Fld_High":
                        bool btl = float.TryParse(Value(t, "Fld_High"), out cp);
                        bool btm = float.TryParse(Value(t, "Fld_Chg"),
                                                  out chg);
                        bool btn = float.TryParse(Value(t, "Fld_Open"),
                                                  out open);
                        if (cp == chg && cp > 0)
                        {
                            e.FillColor = Color.FromArgb(0, 221, 0);
                        }
                        if (cp == open && cp > 0)
                        {
                            e.FillColor = Color.FromArgb(255, 62, 62);
                        }
                        colName = Value(t, "Fld_High");
                        break;
                    default:
                        colName = Value(t, e.ID);
                        break;
                }
                // LTQ shows the dash text when LTP is 0 or below, or unparsable. That text then
                // fails to parse, so no sign colour is applied.
                if (e.ID.StartsWith("Fld_LTQ") && e.ID != "Fld_StPrice")
                {
                    bool btn = float.TryParse(Value(t, "Fld_LTP"), out td);
                    if (td <= 0)
                    {
                        colName = "DASH";
                    }
                    bool btm = float.TryParse(colName, out td2);
                    if (td2 < 0)
                    {
                        e.TextColor = TableDefaults.ChangeDownColor;
                    }
                    if (td2 > 0)
                    {
                        e.TextColor = TableDefaults.ChangeUpColor;
                    }
                }
                if (e.ID.Contains("FLD_VOLUMEHIGH") || e.ID == "Fld_StPrice" || e.ID == "Fld_CallPut")
                {
                    string nt = colName.Replace("TRIMSTRING", "");
                    bool btj = float.TryParse(nt, out nd);
                    if (nd < 0)
                    {
                        e.TextColor = TableDefaults.ChangeDownColor;
                    }
                    if (nd > 0)
                    {
                        e.TextColor = TableDefaults.ChangeUpColor;
                    }
                }
                if (e.ID.Contains("FLD_VOLUMEHIGH"))
                {
                    string ni = Symbols.Symbols.ExType(t);
                    if (ni == "FIELD_INDEXTYPE")
                    {
                        colName = "FLD_INSTTYPE";
                    }
                }
                // While the row is flashing, the cell's price is compared with the one stored in
                // _pprice, and the new price replaces it. A move from 100 to 101 paints TickUp. A
                // token with no stored price only stores one, and a repaint with no new price
                // finds the two equal and drops the colour.
                if (e.ID == "Fld_LTP")
                {
                    if (_rowVector.Flash(i) > 0)
                    {
                        ltp = 0f;
                        bool bwr = float.TryParse(colName, out savedltp);
                        if (_pprice.ContainsKey(t))
                        {
                            ltp = _pprice[t];
                            _pprice[t] = savedltp;
                        }
                        else
                            _pprice.Add(t, savedltp);
                        if (ltp > 0 && savedltp > ltp)
                        {
                            e.FillColor = TableDefaults.TickUp;
                            e.TextColor = Color.White;
                        }
                        else if (ltp > 0 && savedltp < ltp)
                        {
                            e.FillColor = TableDefaults.TickDown;
                            e.TextColor = Color.White;
                        }
                    }
                }
                // Each bid or ask cell reads a companion field and passes it to GetTickColor.
                if (e.ID == "Fld_BPrice")
                {
                    string tick = Value(t, "FLD_BQTY");
                    GetTickColor(e, tick);
                }
                if (e.ID == "Fld_APrice")
                {
                    string tick = Value(t, "FLD_AQTY");
                    GetTickColor(e, tick);
                }
                if (e.ID == "Fld_BVol")
                {
                    string tick = Value(t, "FLD_BPRICE");
                    GetTickColor(e, tick);
                }
                if (e.ID == "Fld_AVol")
                {
                    string tick = Value(t, "FLD_APRICE");
                    GetTickColor(e, tick);
                }
                // These checks run after the tick colours, so a one-sided book overrides them: bid
                // cells turn TickUp when only bids exist, ask cells TickDown when only asks exist.
                if (e.ID == "Fld_BPrice" || e.ID == "Fld_BVol")
                {
                    bool bshow = CheckBidValue(t, true);
                    if (bshow == true)
                    {
                        e.FillColor = TableDefaults.TickUp;
                        e.TextColor = Color.White;
                    }
                }
                if (e.ID == "Fld_APrice" || e.ID == "Fld_AVol")
                {
                    bool bshow = CheckBidValue(t, false);
                    if (bshow)
                    {
                        e.FillColor = TableDefaults.TickDown;
                        e.TextColor = Color.White;
                    }
                }
                e.CellValue = colName;
            }           
            catch (Exception ex)
            {
                Logs.Write(ex, "Fld_LoginPrice");
            }
        }

        /// <summary>
        /// Only the two matched strings change the cell's colours; any other value leaves them as
        /// they are.
        /// </summary>
        private static void GetTickColor(PaintCellArgs e, string colName)
        {
            switch (colName)
            {
                case "-1":
                    {
                        e.FillColor = TableDefaults.TickUp;
                        e.TextColor = Color.White;
                        break;
                    }
                case "Watch List":
                    {
                        e.FillColor = TableDefaults.TickDown;
                        e.TextColor = Color.White;
                        break;
                    }
            }
        }

        /// <summary>
        /// Volumes that do not parse count as 0. Bid 500 with ask 0 gives true for the bid side and
        /// false for the ask side; both at 0 gives false for both.
        /// </summary>
        private static bool CheckBidValue(int tb, bool isBidQty)
        {
            double bv;
            bool tg = double.TryParse(Value(tb, "Fld_BVol"), out bv);
            double av;
            bool th = double.TryParse(Value(tb, "Fld_AVol"), out av);
            if (isBidQty)
                return bv > 0 && av == 0 ? true : false;
            return bv == 0 && av > 0 ? true : false;
           
        }

        /// <summary>
        /// Repaints the whole table for any update, on the UI thread; the payload is ignored.
        /// </summary>
        private void UpdateSymbol(object obj)
        {
            if (InvokeRequired)
                Invoke(new MethodInvoker(() => { _tbl.InvalidateTable(); }));
            else _tbl.InvalidateTable();
        }

        /// <summary>
        /// The payload is a boxed token that RowVector.UpdateFlash receives; null is ignored.
        /// </summary>
        private void UpdateSym(object obj)
        {
            if (obj == null) return;
            var t = (int) obj;
            _rowVector.UpdateFlash(t);
        }

        /// <summary>
        /// A 413×286 panel hosted on the application's main form, so it can float outside this
        /// window. It is hidden until a hover shows it.
        /// </summary>
        private void InitSnapQuate()
        {
            _pnlSnap = new Panel();
            _pnlSnap.BorderStyle = BorderStyle.FixedSingle;
            _pnlSnap.Size = new Size(413, 286);
            _tsSnap = new CToolStrip();
            {
                _tsSnap.GripStyle = ToolStripGripStyle.Hidden;
                _tsSnap.Dock = DockStyle.Top;
            }
            _tslblSnapTitle = new ToolStripLabel();
            int i = _tsSnap.Items.Add(_tslblSnapTitle);
            _snapQuate = new SnapQuoteDQ(_rowVector.Token(_tbl.SelectedRowIndex)) { Dock = DockStyle.Fill };
            _pnlSnap.Controls.Add(_snapQuate);
            _pnlSnap.Controls.Add(_tsSnap);
            _pnlSnap.BackColor = _snapQuate.BackColor;
            _pnlSnap.Visible = false;
            Core.AppFrame.AppForm.Controls.Add(_pnlSnap);
        }
        private void Grid_MouseMove(object sender, MouseEventArgs e)
        {
            _snapLocation = e.Location;
        }
        /// <summary>
        /// Leaving any cell hides the panel.
        /// </summary>
        private void tbl_MouseLeaved(int rowIndex, int colIndex)
        {
            _pnlSnap.Visible = false;
        }
        private void tbl_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0) return;
            _cMenuSym.DoubleClickEvent(_rowVector.Token(rowIndex));
        }
        /// <summary>
        /// Shows the snap quote only for the name, ticker and source columns while the button is
        /// checked. When the panel would pass 22 px above the working area's bottom, it moves above
        /// the pointer. For example, at Y 900 with height 286 and a working height of 1040, 1186 is
        /// greater than 1018, so Y becomes 900 − 311 = 589.
        /// </summary>
        private void tbl_MouseEntered(int rowIndex, int colIndex)
        {
            if (!_showSnap)
            {
                _pnlSnap.Visible = false;
                return;
            }
            if (rowIndex < 0) return;
            if (_snapQuate == null) return;
            if (_tbl.GetColumnID(colIndex) == "Fld_Name" ||
                _tbl.GetColumnID(colIndex) == "Fld_Ticker" ||
                _tbl.GetColumnID(colIndex) == "Fld_Source")
            {
                int token = _rowVector.Token(rowIndex);
                _tslblSnapTitle.Text = "SERIETYPE" + Strings.Strings.Get("FLD_LAST_PRICE") + "SNAP_TITLE_SEP" + Symbols.Symbols.Name(token);
                _snapQuate.ChangeSymbol(token);
                Point p = _tbl.Grid.PointToScreen(_snapLocation);
                if (p.Y + _pnlSnap.Height > Screen.PrimaryScreen.WorkingArea.Height - 22)
                    p.Y = p.Y - (_pnlSnap.Height + 25);
                _pnlSnap.Location = p;
                _pnlSnap.Visible = true;
                _pnlSnap.BringToFront();
            }
        }

        /// <summary>
        /// Adds the token even when the symbol master lacks it. The flash value and prior LTP are
        /// seeded only the first time the token is seen, so the first LTP flash has a price to
        /// compare with.
        /// </summary>
        private void AddToken(int i)
        {
            _rowVector.Add(i);
            lock (Flash.SyncRoot)
            {
                if (!Flash.Contains(i))
                {
                    Flash[i] = 4;
                }
            }
            if (!_pprice.ContainsKey(i))
            {
                float val;
                bool tg = float.TryParse(Value(i, "Fld_LTP"), out val);
                _pprice.Add(i, val);
            }
        }
        /// <summary>
        /// Same as AddToken, but tokens missing from the symbol master are skipped and never reach
        /// the grid.
        /// </summary>
        private void AddExistingToken(int t)
        {
            if (!Symbols.Symbols.Exist(t))
                return;
            _rowVector.Add(t);
            lock (Flash.SyncRoot)
            {
                if (!Flash.Contains(t))
                {
                    Flash[t] = 4;
                }
            }
            if (!_pprice.ContainsKey(t))
            {
                float p = 0f;
                bool tg = float.TryParse(Value(t, "Fld_LTP"), out p);
                _pprice.Add(t, p);
            }
        }
    }
}
