/*
 * Shows, for one broker market, a table of derivative contracts that match a chosen kind, sorted
 * by contract value from highest to lowest and trimmed to 20 rows, with live prices and a put-call
 * ratio. Pressing Go captures the market and the two combo choices, then rebuilds the row list on
 * a background task from the market's derivative tokens that have traded. After that first build,
 * each CAT_DATA_UPDATE token is matched against the same choices and merged in, and the list is
 * re-sorted and re-trimmed each time. TICK_SECOND refreshes the grid and the ratio every sixth
 * tick. The row list is shared by the build task, the event handlers and cell painting under one
 * static lock, and the combo choices are saved when the handle is destroyed and restored on load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Timers;
using System.Threading.Tasks;

using Core;
using Core.Table;
using EventManager = Core.EventManager;
using Sorter = Core.Sorter;

using Putcallratios = Controls.Putcallratios;
using SymCMenu = Controls.SymCMenu;
using FunctionsUtil = Controls.FunctionsUtil;
using Symbols;
using Data;
using ExData;
using AppLogs;
namespace Prog
{
    public class MAContrats : UserControl
    {
        /// <summary>
        /// Display name of the market chosen at the last Go. Every filter compares it with
        /// Symbols.MarketName, so it must hold the same text the combo shows.
        /// </summary>
        string _selMarketItem = "";
        /// <summary>
        /// Static, so one counter is shared by every instance of this control. UpdateSTS counts
        /// handled updates with it and invalidates the table on every 15th.
        /// </summary>
        static int _c;
        /// <summary>
        /// Context menu for rows. Its selectedToken is set on row selection and drives the
        /// double-click action.
        /// </summary>
        readonly SymCMenu _cMenuSym= new SymCMenu();     
        readonly FunctionsUtil _fu;
        /// <summary>
        /// Computes the put-call ratio over the whole derivative list _ft, not over the shown rows.
        /// </summary>
        readonly Putcallratios _pc;

        /// <summary>
        /// Combo indexes captured when Go is pressed. The background build and live updates read
        /// these fields rather than the combos, so changing a combo has no effect until Go is
        /// pressed again. The meaning of _cbType depends on _cbAControl, because the type list is
        /// rebuilt with 3 items whenever the condition is not 0.
        /// </summary>
        int _cbAControl, _cbType;
        /// <summary>
        /// Tick counter for UpdateLTDateTime. It runs 0 to 5 and is reset by the refresh.
        /// </summary>
        int _count;
        /// <summary>
        /// Cap on the rows kept after each sort. The lowest contract values beyond it are removed.
        /// </summary>
        int MAX_ITEM = 20;
        /// <summary>
        /// Scratch list of tokens that have traded, meaning their TIME is set. ValidateCondition
        /// rebuilds it each time.
        /// </summary>
        List<int> _dTok;
        /// <summary>
        /// Tokens shown in the grid: row n paints _final[n]. It is cleared and rebuilt by
        /// ValidateCondition, grown by TSUpdate and read by painting, so every access that changes
        /// it holds Locker.
        /// </summary>
        List<int> _final;
        /// <summary>
        /// Every derivative token of market _mid. It is the source for the full rebuild and for the
        /// put-call ratio, and is null or empty when the market has none.
        /// </summary>
        List<int> _ft;

        /// <summary>
        /// Stays false until the first Go build completes. Until then UpdateSTS ignores all live
        /// updates.
        /// </summary>
        bool _isData;
        /// <summary>
        /// True while a Go build runs on the background task. btnGo_Click returns at once while it
        /// is set.
        /// </summary>
        bool _isBuilding;

        /// <summary>
        /// Market id taken from the broker market list at the combo's index. It keeps its default
        /// until the first Go.
        /// </summary>
        int _mid;
        int tok1;
        Sorter _st;
        Table _tbl;
        /// <summary>
        /// Last LTP painted per contract token. Each paint compares against it and then overwrites
        /// it to decide the up or down flash.
        /// </summary>
        readonly Dictionary<int, float> _flashDataLtp = new Dictionary<int, float>();
        /// <summary>
        /// Last painted underlying price per underlying token, used the same way for the Itm Status
        /// column.
        /// </summary>
        readonly Dictionary<int, float> _flashDataUltp = new Dictionary<int, float>();
        /// <summary>
        /// Column names double as the cell IDs that tbl_PaintCell switches on, so renaming a column
        /// here needs the same change in that switch. The Itm Status column shows the underlying's
        /// price.
        /// </summary>
        readonly TableColumn[] col = new TableColumn[]{new TableColumn("Description", 65, 0, true,false),
            new TableColumn("Ticker", 15, 1, true, false), 
            new TableColumn("Market", 100, 2, true, false),
            new TableColumn("Expiry Date", 80, 3, true, false),
            new TableColumn("Type", 30, 4, true, false), 
            new TableColumn("Strike Price", 70, 5, true, true),
            new TableColumn("Contract Value", 70, 6, true, true, TableDefaults.PriceLight, TableDefaults.PriceDark),
            new TableColumn("Itm Status", 70, 7, true, true, TableDefaults.PriceLight, TableDefaults.PriceDark),
            new TableColumn("LTP", 65, 8, true, true), 
            new TableColumn("Volume", 80, 9,true, true, TableDefaults.VolumeLight, TableDefaults.VolumeDark), 
            new TableColumn("Change(%)", 65, 10, true, true), 
            new TableColumn("Open Int", 80, 11, true, true)};
        TableManager _tm;
        readonly bool _isMenu;

        IContainer components;
        CTableLayoutPanel tableLayoutPanel1;
        CLabel lblSelect;
        ComboBox cboAControls;
        ComboBox cboType;
        Button btnGo;
        CLabel lblIn;
        CTableLayoutPanel tableLayoutPanel2;
        CLabel lblPCRatio;
        CPanel panel1;
        /// <summary>
        /// The item index of this combo is passed to Core.UC.GetBrokerMktID, so its items must stay
        /// in broker market order.
        /// </summary>
        ComboBox cbomarkets;

        /// <summary>
        /// Each constructor builds the designer controls and the put-call and function helpers.
        /// Lists, the sorter and the table are created only in OnLoad, so nothing reads them before
        /// the control loads.
        /// </summary>
        public MAContrats()
        {
            InitializeComponent();

            _pc = new Putcallratios();
            _fu = new FunctionsUtil();
        }
        /// <summary>
        /// isMenu is copied to the table's FillLastColumn in InitTable.
        /// </summary>
        public MAContrats(bool isMenu)
        {
            InitializeComponent();
            _isMenu = isMenu;
            _pc = new Putcallratios();
            _fu = new FunctionsUtil();
        }
        /// <summary>
        /// Stores the token in tok1 before building the designer controls.
        /// </summary>
        public MAContrats(int tok)
        {
            tok1 = tok;
            InitializeComponent();

            _pc = new Putcallratios();
            _fu = new FunctionsUtil();
        }
        /// <summary>
        /// Static, so one lock guards _final for all instances and for the UI, event and background
        /// threads. Monitor locks are reentrant, so Filter may take it again from within a locked
        /// caller.
        /// </summary>
        static readonly object Locker = new object();
        /// <summary>
        /// The order of steps matters. The lists and sorter exist before the table can paint. The
        /// combos are filled before SetControls restores selections by item text. The event
        /// subscriptions come last. GetDerivatives runs while _mid still holds its default, so _ft
        /// covers that id until Go replaces it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _st = new Sorter();
            _dTok = new List<int>();
            _final = new List<int>();

            InitTable();
            InitComponent();
            GetDerivatives();
            SetControls();

            EventManager.Add("CAT_DATA_UPDATE", UpdateSTS);
            EventManager.Add("TICK_SECOND", UpdateLTDateTime);

            Logs.WriteFeatureCount("VALLEVEX_FO_PRODUCT");
        }
    /// <summary>
    /// Restores the three combo selections saved by SaveControls as "market!!!type!!!condition". A
    /// null selection saves as an empty piece, and RemoveEmptyEntries then drops it. For example,
    /// "M!!!!!!All" splits into 2 parts and nothing is restored.
    /// </summary>
    private void SetControls()
        { 
            string data = Store.Get("MAContrats");
            if (string.IsNullOrEmpty(data)) return;
            string[] values = data.Split(new string[] { "!!!" }, System.StringSplitOptions.RemoveEmptyEntries);

            string[] s = values;
            if (s.Length < 3) return;
            // Setting SelectedItem to text the combo does not contain leaves the current selection
            // in place.
            this.cbomarkets.SelectedItem = s[0];        
            this.cboType.SelectedItem = s[1];
            // Setting the condition last can fire cboAControls_SelectedIndexChanged, which
            // rebuilds the type list and selects its first item.
            this.cboAControls.SelectedItem = s[2];        
        }

        
        /// <summary>
        /// Handles TICK_SECOND. The tick that finds _count at 5 refreshes and resets it, so ticks 1
        /// to 5 only count and tick 6 refreshes. The refresh resizes the grid to _final, repaints
        /// it, recomputes the put-call ratio and re-enables Go. When the event arrives off the UI
        /// thread, the refresh is marshalled with Invoke.
        /// </summary>
        private void UpdateLTDateTime(object obj)
        {
            MethodInvoker del = null;
            if (_count == 5)
            {
                if (this.InvokeRequired)
                { object aaa = this.Invoke(del ?? (del = delegate
                {
                    _tbl.RowCount = this._final.Count;
                    _tbl.Grid.Invalidate();
                    GetPutCallRatio();
                    _count = 0;
                    // This re-enables Go every sixth tick even while a build runs. The _isBuilding
                    // check in btnGo_Click is what stops a second build from starting.
                    btnGo.Enabled = true;
                })); }
                else
                {
                    _tbl.RowCount = this._final.Count;
                    _tbl.Grid.Invalidate();
                    GetPutCallRatio();
                    _count = 0;
                    btnGo.Enabled = true;
                }
                
            }
            else
            {
                _count++;
            }           
        }     
        /// <summary>
        /// Fills the market combo from the broker market list, in list order, so the selected index
        /// maps back to a market id. The default exchange index is applied only when it is in
        /// range.
        /// </summary>
        void InitComponent()
        {
            this.cbomarkets.Items.Clear();
                for (int t = 0; t < Core.UC.GetBrokerMktCount(); t++)
                {
                    int mId = Core.UC.GetBrokerMktID(t);
                    int ss = this.cbomarkets.Items.Add(Core.UC.GetMarketName(mId));
                }
            if (this.cbomarkets.Items.Count > Core.LoginManager.SetDefaultExchangeID)
                this.cbomarkets.SelectedIndex = Core.LoginManager.SetDefaultExchangeID;  
  
            this.cboAControls.Items.Clear();
            int ssa = this.cboAControls.Items.Add("All");
            int ssb = this.cboAControls.Items.Add("In the Money");
            int ssc = this.cboAControls.Items.Add("Out of Money");
            // Selecting index 0 fires cboAControls_SelectedIndexChanged, which already fills
            // cboType. The block below clears it and adds the same 8 items again.
            this.cboAControls.SelectedIndex = 0;           
           
            this.cboType.Items.Clear();
            // The order of these items is the _cbType index that ValidateCondition and TSUpdate
            // branch on. Reordering them changes which contracts each choice selects.
            int ss1 = this.cboType.Items.Add("ALL Option Contract");
            int ss2 = this.cboType.Items.Add("All Future Contract");
            int ss3 = this.cboType.Items.Add("Index Option Contract");
            int ss4 = this.cboType.Items.Add("Index Future Contract");
            int ss5 = this.cboType.Items.Add("Stock Option Contract");
            int ss6 = this.cboType.Items.Add("Stock Future Contract");
            int ss7 = this.cboType.Items.Add("Index Contract");
            int ss8 = this.cboType.Items.Add("All Contract");
            this.cboType.SelectedIndex = 0;
        }     
        /// <summary>
        /// Creates the grid with table settings keyed by this class's name. It wires painting,
        /// double-click, selection and the row context menu, and puts the grid in panel1, where the
        /// Fill dock gives it the space between the two strips.
        /// </summary>
        void InitTable()
        {
            this._tm = Core.Table.TableManagers.Get(this.GetType().Name);
            this._tbl = new Table(_tm, this.col) { IsDragDropEnable = true };   
            _tbl.FillLastColumn = this._isMenu;
            _tbl.PaintCell += tbl_PaintCell;
            _tbl.DoubleClick += tbl_DoubleClick;
            _tbl.RowSelectionChanged += tbl_RowSelectionChanged;
            _tbl.ContextMenuStripRow = _cMenuSym.MkMenu();        
            this.panel1.Controls.Add(this._tbl.Grid);
        }
        /// <summary>
        /// Publishes the selected token to the context menu, the table, the login manager and the
        /// DERIVATIVE_CHART event. The bounds check skips row indexes left stale after _final
        /// shrinks.
        /// </summary>
        void tbl_RowSelectionChanged(int rowIndex)
        {
            if ((rowIndex > -1) && (this._final.Count > rowIndex))
            {
                this._cMenuSym.selectedToken = this._final[rowIndex];
                _tbl.selectedToken = _final[rowIndex];
                Core.LoginManager.LastTokenSelected = _final[rowIndex];
                EventManager.Invoke("DERIVATIVE_CHART", _cMenuSym.selectedToken);                   

            }
        }
        /// <summary>
        /// Handles CAT_DATA_UPDATE for one token. It ignores non-positive tokens, tokens whose
        /// exchange type is CM, and all updates before the first Go build. Accepted tokens are
        /// merged by TSUpdate, and the whole table is invalidated on every 15th one to batch
        /// repaints.
        /// </summary>
        void UpdateSTS(object obj)
        {
            int tok = (int)obj;
            if (tok <= 0 || Symbols.Symbols.ExType(tok) == "CM" || !this._isData)
                return;
            try
            {
                TSUpdate(tok);
                // Reached only when TSUpdate did not throw, so failed updates do not count toward
                // the batch of 15.
                _c++;
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
            if (_c == 15)
            {
                _tbl.InvalidateTable();
                _c = 0;
            }
        }        
        /// <summary>
        /// Loads every derivative token for the current _mid into _ft.
        /// </summary>
        void GetDerivatives()
        {
            this._ft = Symbols.Symbols.FODerivative(this._mid);
        }
        void tbl_DoubleClick(int rowIndex)
        {
            if ((rowIndex >= 0) && (this._final.Count > rowIndex))
                this._cMenuSym.DoubleClickEvent(this._final[rowIndex]);
        }
        /// <summary>
        /// Sorts _final by contract value, highest first, and keeps the first MAX_ITEM entries. For
        /// example, with 35 tokens, RemoveRange(20, 15) drops the 15 lowest. An empty list instead
        /// sets the row count to zero, repaints and re-enables Go.
        /// </summary>
        void Filter()
        {
            try
            { 
                if (this._final == null || this._final.Count == 0)
                {
                    _tbl.RowCount = 0;
                    _tbl.InvalidateTable();
                    btnGo.Enabled = true;
                    return;
                }
                
                lock (Locker)
                {
                    _st.InsertionSort<int>(this._final, SortDerivative);
                    if (this._final.Count > MAX_ITEM)
                        this._final.RemoveRange(this._final.Count - (this._final.Count - this.MAX_ITEM), this._final.Count - this.MAX_ITEM);
                }
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }

        }
        /// <summary>
        /// Comparison for the sort: comparing y's value to x's reverses the usual order. For
        /// example, x worth 500 and y worth 1200 return 1, so x is placed after y.
        /// </summary>
        int SortDerivative(int x, int y)
        {
            int xc = _fu.GetContract(x);
            int yc = _fu.GetContract(y);
            return yc.CompareTo(xc);

        }
        /// <summary>
        /// Merges one live-updated token into _final if it is not already there, using the captured
        /// market and combo choices. It matches on market and symbol type only, without checking
        /// _ft or trade time. Filter runs afterwards even for tokens already present, so the order
        /// follows current contract values. A new token worth less than the 20 kept is dropped
        /// again at once.
        /// </summary>
        void TSUpdate(int t)
        {
            if ((this._final == null) || (this._ft == null))
                return;

            // The lock covers only the if statement below. Filter takes the lock itself after it.
            lock (Locker)
            if (!this._final.Contains(t))
            {
                try
                {
                    string market = Symbols.Symbols.MarketName(t);
                    string exeType = Symbols.Symbols.SType(t);
                    string otype = Symbols.Symbols.OPType(t);
                    // Each if below tests a different (_cbAControl, _cbType) pair, so at most one
                    // of them can add the token.
                    if (_cbAControl == 0 && this._cbType == 0 && (market == this._selMarketItem))
                    {
                        if (exeType == "EQOP" && otype == "EQIO")
                            _final.Add(t);
                    }
                    if (_cbAControl == 0 && this._cbType == 1 && (market == this._selMarketItem))
                    {
                        if (exeType == "EQOP" && otype != "EQIO")
                            _final.Add(t);
                    }
                    if (_cbAControl == 0 && this._cbType == 2 && (market == this._selMarketItem))
                    {
                        if (exeType == "FOEQ" && otype == "EQIO" && Symbols.Symbols.AssetClass(t) == "IDO")
                            _final.Add(t);
                    }
                    if (_cbAControl == 0 && this._cbType == 3 && (market == this._selMarketItem))
                    {
                        if (exeType == "FOEQ" && otype != "EQIO" && Symbols.Symbols.AssetClass(t) == "IDO")
                            _final.Add(t);
                    }
                    if (_cbAControl == 0 && this._cbType == 4 && (market == this._selMarketItem))
                    {
                        if (exeType == "FOEQ" && otype == "EQIO" && Symbols.Symbols.AssetClass(t) == "STO")
                            _final.Add(t);
                    }
                    if (_cbAControl == 0 && this._cbType == 5 && (market == this._selMarketItem))
                    {
                        if (exeType == "FOEQ" && otype != "EQIO" && Symbols.Symbols.AssetClass(t) == "STO")
                            _final.Add(t);
                    }
                    if (_cbAControl == 0 && this._cbType == 6 && (market == this._selMarketItem))
                    {
                        if (exeType == "FOEQ" && otype == "EQIO" && Symbols.Symbols.AssetClass(t) == "IND")
                            _final.Add(t);
                    }
                    // Condition 0 with type 7 takes any token of the selected market.
                    if (_cbAControl == 0 && this._cbType == 7 && (market == this._selMarketItem))
                        _final.Add(t);
                    // Conditions 1 and 2 use the 3-item type list, so only _cbType 0 to 2 have
                    // branches. They add only CE/CA tokens for condition 1 and PE/PA tokens for
                    // condition 2.
                    if (_cbAControl == 1 && this._cbType == 0 && (market == this._selMarketItem))
                    {
                        if ((otype == "CE" || otype == "CA") && exeType == "EQOP")
                            _final.Add(t);
                    }
                    if (_cbAControl == 1 && this._cbType == 1 && (market == this._selMarketItem))
                    {
                        if ((otype == "CE" || otype == "CA") && exeType == "FOEQ" && Symbols.Symbols.AssetClass(t) == "IDO")
                            _final.Add(t);
                    }
                    if (_cbAControl == 1 && this._cbType == 2 && (market == this._selMarketItem))
                    {
                        if ((otype == "CE" || otype == "CA") && exeType == "FOEQ" && Symbols.Symbols.AssetClass(t) == "STO")
                            _final.Add(t);
                    }
                    if (_cbAControl == 2 && this._cbType == 0 && (market == this._selMarketItem))
                    {
                        if ((otype == "PE" || otype == "PA") && exeType == "EQOP" && exeType != "EQIO")
                            _final.Add(t);
                    }
                    if (_cbAControl == 2 && this._cbType == 1 && (market == this._selMarketItem))
                    {
                        if ((otype == "PE" || otype == "PA") && exeType == "FOEQ" && exeType != "EQIO" && Symbols.Symbols.AssetClass(t) == "IDO")
                            _final.Add(t);
                    }
                    if (_cbAControl == 2 && this._cbType == 2 && (market == this._selMarketItem))
                    {
                        if ((otype == "PE" || otype == "PA") && exeType == "FOEQ" && Symbols.Symbols.AssetClass(t) == "STO")
                            _final.Add(t);
                    }
                }
                catch (Exception ex)
                {
                    Logs.Write(ex);
                }
                
            }
            this.Filter();
        }
        /// <summary>
        /// Full rebuild run on the background task by Go. Under the lock, it clears _final, keeps
        /// the tokens of _ft that have traded in _dTok, then adds those that match the selected
        /// market and the captured combo pair. Filter then sorts and trims the result. It reads
        /// only fields, never the combos, because it runs off the UI thread.
        /// </summary>
        void ValidateCondition()
        {
            try
            { 
                lock (Locker)
                {
                _final.Clear();
                this._dTok.Clear();
                // Returning here skips Filter and leaves _final empty. The Go continuation still
                // sets the row count to zero and re-enables the button.
                if ((this._ft == null) || (this._ft.Count == 0))
                    return;
                    foreach (int i in this._ft)
                    {
                           // Only contracts that have traded today are eligible: the data layer's
                           // trade time (TIME) stays empty until the contract trades.
                           if (Data.Symbol.Value(i, "TIME") != "")
                               _dTok.Add(i);
                        
                    }
                    // One branch per (condition, type) pair. These match the same pairs as
                    // TSUpdate, with the added rule that the token has traded.
                    if (_cbAControl == 0 && this._cbType == 0)
                    {
                        foreach (int i1 in this._dTok)
                        {
                                if (Symbols.Symbols.SType(i1) == "EQOP" && Symbols.Symbols.OPType(i1) == "EQIO")
                                { 
                                    if(Symbols.Symbols.MarketName(i1) == _selMarketItem)
                                        _final.Add(i1);
                                }
                            
                        }
                    }
                    else if (_cbAControl == 0 && this._cbType == 1)
                    {
                        foreach (int i1 in this._dTok)
                        {
                                if (Symbols.Symbols.SType(i1) == "EQOP" && Symbols.Symbols.OPType(i1) != "EQIO")
                                {
                                    if (Symbols.Symbols.MarketName(i1) == _selMarketItem)
                                        _final.Add(i1);
                                }
                            
                        }
                    }
                    else if (_cbAControl == 0 && this._cbType == 2)
                    { 
                        foreach (int i1 in this._dTok)
                        {
                                if (Symbols.Symbols.SType(i1) == "FOEQ" && Symbols.Symbols.OPType(i1) == "EQIO" && Symbols.Symbols.AssetClass(i1) == "IDO")
                                {
                                    if (Symbols.Symbols.MarketName(i1) == _selMarketItem)
                                        _final.Add(i1);
                                }
                        }
                    }
                    else if (_cbAControl == 0 && this._cbType == 3)
                    { 
                        foreach (int i1 in this._dTok)
                        {
                                if (Symbols.Symbols.SType(i1) == "FOEQ" && Symbols.Symbols.OPType(i1) != "EQIO" && Symbols.Symbols.AssetClass(i1) == "IDO")
                                {
                                    if (Symbols.Symbols.MarketName(i1) == _selMarketItem)
                                        _final.Add(i1);
                                }
                        }
                    }
                    else if (_cbAControl == 0 && this._cbType == 4)
                    { 
                        foreach (int i1 in this._dTok)
                        {
                                if (Symbols.Symbols.SType(i1) == "FOEQ" && Symbols.Symbols.OPType(i1) == "EQIO" && Symbols.Symbols.AssetClass(i1) == "STO")
                                {
                                    if (Symbols.Symbols.MarketName(i1) == _selMarketItem)
                                        _final.Add(i1);
                                }
                        }
                    }
                    else if (_cbAControl == 0 && this._cbType == 5)
                    { 
                        foreach (int i1 in this._dTok)
                        {
                                if (Symbols.Symbols.SType(i1) == "FOEQ" && Symbols.Symbols.OPType(i1) != "EQIO" && Symbols.Symbols.AssetClass(i1) == "STO")
                                {
                                    if (Symbols.Symbols.MarketName(i1) == _selMarketItem)
                                        _final.Add(i1);
                                }
                        }
                    }
                    else if (_cbAControl == 0 && this._cbType == 6)
                    { 
                        foreach (int i1 in this._dTok)
                        {
                                if (Symbols.Symbols.SType(i1) == "FOEQ" && Symbols.Symbols.OPType(i1) == "EQIO" && Symbols.Symbols.AssetClass(i1) == "IND")
                                {
                                    if (Symbols.Symbols.MarketName(i1) == _selMarketItem)
                                        _final.Add(i1);
                                }
                        }
                    }
                    else if (_cbAControl == 0 && this._cbType == 7)
                    { 
                        // Type 7 keeps every traded token of the selected market, whatever its
                        // kind.
                        foreach (int i1 in this._dTok)
                        {
                            if (Symbols.Symbols.MarketName(i1) == _selMarketItem)
                                _final.Add(i1);
                        }
                    }
                    else if (_cbAControl == 1 && this._cbType == 0)
                    { 
                        foreach (int i1 in this._dTok)
                        {
                            string ss = Symbols.Symbols.OPType(i1);
                            if (((ss == "CA" || ss == "CE")) && Symbols.Symbols.MarketName(i1) == _selMarketItem)
                                {
                                    if (Symbols.Symbols.SType(i1) == "EQOP")
                                        _final.Add(i1);
                                }
                        }
                    }
                    else if (_cbAControl == 1 && this._cbType == 1)
                    { 
                        foreach (int i1 in this._dTok)
                        {
                            string ss = Symbols.Symbols.OPType(i1);
                            if (((ss == "CA" || ss == "CE")) && Symbols.Symbols.MarketName(i1) == _selMarketItem)
                                {
                                    if (Symbols.Symbols.SType(i1) == "FOEQ" && Symbols.Symbols.AssetClass(i1) == "IDO")
                                        _final.Add(i1);
                                }
                        }
                    }
                    else if (_cbAControl == 1 && this._cbType == 2)
                    { 
                        foreach (int i1 in this._dTok)
                        {
                            string ss = Symbols.Symbols.OPType(i1);
                            if (((ss == "CA" || ss == "CE")) && Symbols.Symbols.MarketName(i1) == _selMarketItem)
                                {
                                    if (Symbols.Symbols.SType(i1) == "FOEQ" && Symbols.Symbols.AssetClass(i1) == "STO") _final.Add(i1);
                                }
                        }
                    }
                    else if (_cbAControl == 2 && this._cbType == 0)
                    { 
                        foreach (int i1 in this._dTok)
                        {
                            string ss = Symbols.Symbols.OPType(i1);
                            if (((ss == "PA" || ss == "PE")) && Symbols.Symbols.MarketName(i1) == _selMarketItem)
                                {
                                    if (Symbols.Symbols.SType(i1) == "EQOP")
                                        _final.Add(i1);
                                }
                        }
                    }
                    else if (_cbAControl == 2 && this._cbType == 1)
                    { 
                        foreach (int i1 in this._dTok)
                        {
                            string ss = Symbols.Symbols.OPType(i1);
                            if (((ss == "PA" || ss == "PE")) && Symbols.Symbols.MarketName(i1) == _selMarketItem)
                                {
                                    if (Symbols.Symbols.SType(i1) == "FOEQ" && Symbols.Symbols.AssetClass(i1) == "IDO")
                                        _final.Add(i1);
                                }
                        }
                    }
                    else if (_cbAControl == 2 && this._cbType == 2)
                    { 
                        // This branch tests the market last, but it selects the same tokens as if
                        // the order were the same as in the others.
                        foreach (int i1 in this._dTok)
                        {
                            string ss = Symbols.Symbols.OPType(i1);
                            if ((ss == "PA" || ss == "PE"))
                            {
                                if (Symbols.Symbols.SType(i1) == "FOEQ" && Symbols.Symbols.AssetClass(i1) == "STO")
                                {
                                    if (Symbols.Symbols.MarketName(i1) == _selMarketItem)
                                       _final.Add(i1);
                                }
                            }
                        }
                    }
                    
                
                }
                // Called after the lock is released. Filter locks again for the sort and trim.
                this.Filter();
                
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
        }        
        /// <summary>
        /// Fills one cell. It copies the row's token under the lock and then releases it, so the
        /// slower symbol and price lookups below run without holding the lock. Rows beyond _final's
        /// length are left unpainted.
        /// </summary>
        void tbl_PaintCell(PaintCellArgs e)
        {
            string data = "";
            int i = 0;
            bool found = false;
            lock (Locker)
            {
                if (this._final != null && (this._final.Count != 0) && this._final.Count > e.Row)
                {
                    i = this._final[e.Row];
                    found = true;
                }
            }
            if (found)
            {
                    switch (e.ID)
                    {
                        // Builds the Description text from the symbol type, the asset class and
                        // whether the option type is a call or put code. Asset classes IND and IDO
                        // give the same labels.
                        case "Description":
                            if (Symbols.Symbols.SType(i) == "EQOP")
                            {
                                if (Symbols.Symbols.OPType(i) == "CA" || 
                                    Symbols.Symbols.OPType(i) == "CE" || 
                                    Symbols.Symbols.OPType(i) == "PE" 
                                    || Symbols.Symbols.OPType(i) == "PA")
                                    data = "Options";
                                else
                                    data = "Futures";
                            }
                            else if (Symbols.Symbols.SType(i) == "FOEQ")
                            {
                                if (Symbols.Symbols.AssetClass(i) == "IDO")
                                {
                                    if (Symbols.Symbols.OPType(i) == "CA" ||
                                        Symbols.Symbols.OPType(i) == "CE" ||
                                        Symbols.Symbols.OPType(i) == "PE" ||
                                        Symbols.Symbols.OPType(i) == "PA")
                                        data = "Index Options";
                                    else
                                        data = "Index Futures";
                                }
                                else if (Symbols.Symbols.AssetClass(i) == "STO")
                                {
                                    if (Symbols.Symbols.OPType(i) == "CA" ||
                                        Symbols.Symbols.OPType(i) == "CE" ||
                                        Symbols.Symbols.OPType(i) == "PE" ||
                                        Symbols.Symbols.OPType(i) == "PA")
                                        data = "Stock Options";
                                    else
                                        data = "Stock Futures";
                                }
                                else if (Symbols.Symbols.AssetClass(i) == "IND")
                                {
                                    if (Symbols.Symbols.OPType(i) == "CA" ||
                                        Symbols.Symbols.OPType(i) == "CE" ||
                                        Symbols.Symbols.OPType(i) == "PE" ||
                                        Symbols.Symbols.OPType(i) == "PA")
                                        data = "Index Options";
                                    else
                                        data = "Index Futures";
                                }
                            }
                            break;
                        case "Ticker":
                            data = Symbols.Symbols.Ticker(i);
                            break;
                        case "Market":
                            data = Symbols.Symbols.MarketName(i);
                            break;
                        // ExpDate is read as year in characters 0 to 3, month in 4 to 5 and day
                        // after that, and shown as day-month-year. For example, YYYYMMDD becomes
                        // DD-MM-YYYY. Values of 7 characters or fewer leave the cell empty.
                        case "Expiry Date":
                            var expdate = Symbols.Symbols.ExpDate(i);
                            if (expdate.Length > 7)
                            {
                                var yr = expdate.Substring(0, 4);
                                var mon = expdate.Substring(4, 2);
                                var day = expdate.Substring(6);
                                data = string.Concat(new string[]{day, "-", mon, "-", yr});
                            }
                            break;
                        case "Type":
                            data = Symbols.Symbols.OPType(i);
                            break;
                        // A strike that does not parse leaves sprice at 0, so the cell shows zero
                        // in fixed-point format.
                        case "Strike Price":
                            double sprice;
                            var xx = double.TryParse(Symbols.Symbols.StrikePrice(i), out sprice);
                            data = sprice.ToString("F");
                            break;
                        // An int formatted with "F" gets the culture's default decimals, for
                        // example 1500 becomes "1500.00". Any exception from GetContract leaves
                        // the cell empty.
                        case "Contract Value":
                            int con;
                            try
                            {
                                con = _fu.GetContract(i);
                                data = con.ToString("F");
                            }
                            catch 
                            {
                            }
                            break;
                        // A contract seen for the first time records its price and does not flash.
                        // Later paints compare against the stored price and then overwrite it, so
                        // a change flashes only on the first paint after it. For example, 100 then
                        // 101 flashes up, and the next paint at 101 shows no fill. A stored price
                        // of 0 never flashes.
                        case "LTP":
                            data = Data.Symbol.Value(i, "PRICE");
                            float ltp;
                            var xxx = float.TryParse(data, out ltp);

                            if (!this._flashDataLtp.ContainsKey(i))
                            {
                                this._flashDataLtp.Add(i, ltp);
                            }

                            var prev = 0f;
                            if (this._flashDataLtp.ContainsKey(i))
                            {
                                prev = this._flashDataLtp[i];
                                this._flashDataLtp[i]= ltp;
                            }

                            if (prev > 0 && ltp > prev)
                            {
                                e.FillColor = Core.Table.TableDefaults.TickUp;
                                e.TextColor = Color.White;
                            }
                            else if (prev > 0 && ltp < prev)
                            {
                                e.FillColor = Core.Table.TableDefaults.TickDown;
                                e.TextColor = Color.White;
                            }
                            break;
                        case "Volume":
                            data = Data.Symbol.Value(i, "VOL");
                            break;
                        case "Open Int":
                            data = Data.Symbol.Value(i, "OI");
                            double openint;
                            var xxxx = double.TryParse(data, out openint);
                            data = openint.ToString("F");
                            break;
                        // Shows the underlying's price rather than a status. Tokens listed as
                        // indexes use the index feed. Stocks use the spot price table, or CLOSE
                        // when the token is not in it. Anything else uses its own PRICE.
                        case "Itm Status":
                            var token = _fu.GetUltoken(i);
                            if (ExData.IndexTokenList.IsIndexAvailable(token))
                            {
                                var pos = IndexTokenList.GetIndexPosition(token);
                                data = Data.Index.Value(pos, "PRICE");

                            }
                            else if (Symbols.Symbols.AssetClass(token) == "STO")
                            {
                                data = global::Controls.RBIRate.CurSpotPrice.ContainsKey(token) ? global::Controls.RBIRate.CurSpotPrice[token] : Data.Symbol.Value(token, "CLOSE");
                            }
                            else
                            {
                                data = Data.Symbol.Value(token, "PRICE");
                            }

                            float bltp;
                            var boo = float.TryParse(data, out bltp);

                            // Flashes are tracked per underlying token, and many contracts share
                            // one. The first row painted after a change uses it up, and later rows
                            // with the same underlying see no change.
                            if (!this._flashDataUltp.ContainsKey(token))
                            {
                                this._flashDataUltp.Add(token, bltp);
                            }

                            var prevu = 0f;
                            if (this._flashDataUltp.ContainsKey(token))
                            {
                                prevu = this._flashDataUltp[token];
                                this._flashDataUltp[token] = bltp;
                            }
                            if (prevu > 0 && bltp > prevu)
                            {
                                e.FillColor = Core.Table.TableDefaults.TickUp;
                                e.TextColor = Color.White;
                            }
                            else if (prevu > 0 && bltp < prevu)
                            {
                                e.FillColor = Core.Table.TableDefaults.TickDown;
                                e.TextColor = Color.White;
                            }
                            break;
                        case "Change(%)":
                            // The data layer's change percent (PC) comes out of a hidden format and
                            // does not parse, so it is worked out of the change (NC) and the close
                            // as PC does; NC parses only once both price and close are set.
                            double chg;
                            var xww = double.TryParse(Data.Symbol.Value(i, "NC"), out chg);
                            // Example: NC 2.5 with CLOSE 50 gives 2.5 / 50 × 100 = 5, shown as
                            // "5.00%". When NC does not parse, chg stays 0 and the cell shows
                            // "0.00%".
                            if (xww) chg = chg / double.Parse(Data.Symbol.Value(i, "CLOSE")) * 100;
                            data = chg.ToString("F") + "%";
                            break;
                    }

                    // Text color follows the sign of the value once the % is stripped. A positive
                    // LTP therefore sets ChangeUpColor, which replaces the white text chosen for a
                    // flash above.
                    if (e.ID == "LTP" || e.ID == "Change(%)")
                    {
                        var change = data.Replace("%", "");
                        float d;
                        float.TryParse(change, out d);
                        if (d < 0)
                            e.TextColor = Core.Table.TableDefaults.ChangeDownColor;
                        if (d > 0)
                            e.TextColor = Core.Table.TableDefaults.ChangeUpColor;
                    }
                    e.CellValue = data;
            }
        }
        /// <summary>
        /// Rebuilds the type list whenever the condition changes: 8 types for condition 0, and the
        /// 3 future types otherwise. It always selects the first item, so a prior type choice is
        /// not kept. These item indexes are the _cbType values the filters branch on.
        /// </summary>
        void cboAControls_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboAControls.SelectedIndex == 0)
                {
                    this.cboType.Items.Clear();
                    int ssbi = this.cboType.Items.Add("ALL Option Contract");
                    int ssbj = this.cboType.Items.Add("All Future Contract");
                    int ssbm = this.cboType.Items.Add("Index Option Contract");
                    int ssbp = this.cboType.Items.Add("Index Future Contract");
                    int ssbs = this.cboType.Items.Add("Stock Option Contract");
                    int ssbv = this.cboType.Items.Add("Stock Future Contract");
                    int ssbx = this.cboType.Items.Add("Index Contract");
                    int ssby = this.cboType.Items.Add("All Contract");
                    this.cboType.SelectedIndex = 0;
                }
                else
                {
                    this.cboType.Items.Clear();
                    int ssbz = this.cboType.Items.Add("All Future Contract");
                    int ssca = this.cboType.Items.Add("Index Future Contract");
                    int csscb = this.cboType.Items.Add("Stock Future Contract");
                    this.cboType.SelectedIndex = 0;
                }
                    
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
        }
        /// <summary>
        /// Starts a rebuild for the chosen market and combos. Go is disabled, and _isBuilding
        /// blocks re-entry until the continuation clears it. ValidateCondition runs on a pool
        /// thread, and the continuation marshals back to the UI thread to size and repaint the grid
        /// and to switch on live updates through _isData.
        /// </summary>
        void btnGo_Click(object sender, EventArgs e)
        {
            try
            {
                if (_isBuilding)
                    return;
                btnGo.Enabled = false;

                _mid = Core.UC.GetBrokerMktID(cbomarkets.SelectedIndex);
                _selMarketItem = cbomarkets.SelectedItem.ToString();
                var mktname = Core.UC.GetMarketName(this._mid);
                // For a market that is not active, the user sees a confirmation box. The build
                // continues whatever the answer, because _ft is reloaded on the next line.
                if (!Core.UC.IsActiveMarket(this._mid))
                {
                    string ss = string.Concat(new string[]{Strings.Strings.Get("NSEIsLive"), "\n", mktname, "\n", Strings.Strings.Get("NSEIsLiveCt")});
                    DialogResult s = ConfirmBox.Show(ss);
                    this._ft = null;
                }

                this._ft = Symbols.Symbols.FODerivative(this._mid); 

                // The combo indexes are copied into fields before the task starts, because the
                // background code must not read controls.
                _cbAControl = cboAControls.SelectedIndex;
                _cbType = cboType.SelectedIndex;                   
               
                _isBuilding = true;
                Task aa = Task.Factory.StartNew(() =>
                {
                    ValidateCondition();
                })
                .ContinueWith((Task t) => 
                {
                    // The continuation runs whether or not ValidateCondition threw. Invoke moves
                    // the grid and button updates to the UI thread.
                    object bb = this.Invoke(new MethodInvoker(() =>
                    {
                        _tbl.RowCount = this._final.Count;
                        _tbl.InvalidateTable();                       
                        this._isData = true;
                        _isBuilding = false;
                        btnGo.Enabled = true;
                    }));
                });
                
            }                
            catch(Exception ex)
            {
                Logs.Write(ex);
            }
        }
        /// <summary>
        /// Shows the put-call ratio for all of the market's derivatives in _ft. It does nothing
        /// when _ft is null or empty, and failures are only logged, so the label keeps its last
        /// text.
        /// </summary>
        void GetPutCallRatio()
        {
            if ((this._ft == null) || (this._ft.Count == 0))
                return;
            try
            {
                float ratio = this._pc.DisplayPutCallRatiolist(this._ft);
                lblPCRatio.Text = "PUT CALL RATIO : " + ratio.ToString("F");
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
        }
        /// <summary>
        /// Unsubscribes both events first so that no handler runs against a destroyed control, then
        /// saves the combo choices while the controls still exist.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            EventManager.Remove("CAT_DATA_UPDATE", UpdateSTS);
            EventManager.Remove("TICK_SECOND", UpdateLTDateTime);
            SaveControls();
            base.OnHandleDestroyed(e);
        }
        /// <summary>
        /// Saves the combo selections as one "!!!"-joined string under the same key SetControls
        /// reads. A null SelectedItem is written as an empty piece.
        /// </summary>
        void SaveControls()
        {
            if (this.cbomarkets != null)
            {
                if (this.cboType != null && this.cboAControls != null)
                {
                    string key = "MAContrats";
                    string data = string.Concat(new object[]{cbomarkets.SelectedItem, "!!!", cboType.SelectedItem, "!!!", cboAControls.SelectedItem});
                    Store.Insert(key, data);
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }        
        /// <summary>
        /// Lays out a top strip holding the market combo, the Select label, the condition combo,
        /// the In label, the type combo and the Go button. A bottom strip holds the put-call label,
        /// and a bordered fill panel receives the grid in InitTable. The SetChildIndex calls leave
        /// panel1 at index 0 and the top strip last. WinForms docks from the highest index down, so
        /// the top and bottom strips take their space before the panel fills what is left.
        /// </summary>
        void InitializeComponent()
        {
            this.tableLayoutPanel1 = new CTableLayoutPanel();
            this.lblSelect = new CLabel();
            this.cboAControls = new ComboBox();
            this.cboType = new ComboBox();
            this.lblIn = new CLabel();
            this.btnGo = new Button();
            this.cbomarkets = new ComboBox();
            this.tableLayoutPanel2 = new CTableLayoutPanel();
            this.lblPCRatio = new CLabel();
            this.panel1 = new CPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 75F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 177F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 26F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 156F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.lblSelect, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboAControls, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboType, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblIn, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnGo, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbomarkets, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(671, 27);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // lblSelect
            // 
            this.lblSelect.Anchor = AnchorStyles.Right;
            this.lblSelect.AutoSize = true;
            this.lblSelect.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblSelect.Location = new Point(79, 6);
            this.lblSelect.Margin = new Padding(0);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new Size(41, 14);
            this.lblSelect.TabIndex = 0;
            this.lblSelect.Text = "Select :";
            // 
            // cboAControls
            // 
            this.cboAControls.Anchor = AnchorStyles.Left;
            this.cboAControls.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboAControls.FormattingEnabled = true;
            this.cboAControls.Location = new Point(120, 3);
            this.cboAControls.Margin = new Padding(0);
            this.cboAControls.Name = "cboAControls";
            this.cboAControls.Size = new Size(173, 22);
            this.cboAControls.TabIndex = 1;
            this.cboAControls.SelectedIndexChanged += new EventHandler(this.cboAControls_SelectedIndexChanged);
            // 
            // cboType
            // 
            this.cboType.Anchor = AnchorStyles.Left;
            this.cboType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new Point(323, 3);
            this.cboType.Margin = new Padding(0);
            this.cboType.Name = "cboType";
            this.cboType.Size = new Size(147, 22);
            this.cboType.TabIndex = 2;
            // 
            // lblIn
            // 
            this.lblIn.Anchor = AnchorStyles.None;
            this.lblIn.AutoSize = true;
            this.lblIn.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblIn.Location = new Point(301, 6);
            this.lblIn.Margin = new Padding(0);
            this.lblIn.Name = "lblIn";
            this.lblIn.Size = new Size(17, 14);
            this.lblIn.TabIndex = 4;
            this.lblIn.Text = "In :";
            // 
            // btnGo
            // 
            this.btnGo.Anchor = AnchorStyles.Left;
            this.btnGo.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnGo.Location = new Point(479, 2);
            this.btnGo.Margin = new Padding(0);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new Size(68, 22);
            this.btnGo.TabIndex = 3;
            this.btnGo.Text = "Go";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new EventHandler(this.btnGo_Click);
            // 
            // cbomarkets
            // 
            this.cbomarkets.Anchor = AnchorStyles.Left;
            this.cbomarkets.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbomarkets.FormattingEnabled = true;
            this.cbomarkets.Location = new Point(0, 3);
            this.cbomarkets.Margin = new Padding(0);
            this.cbomarkets.Name = "cbomarkets";
            this.cbomarkets.Size = new Size(70, 22);
            this.cbomarkets.TabIndex = 6;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.lblPCRatio, 0, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Bottom;
            this.tableLayoutPanel2.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tableLayoutPanel2.Location = new Point(0, 295);
            this.tableLayoutPanel2.Margin = new Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new Size(671, 20);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // lblPCRatio
            // 
            this.lblPCRatio.Anchor = AnchorStyles.Right;
            this.lblPCRatio.AutoSize = true;
            this.lblPCRatio.BackColor = global::Controls.FormEx.LblBColor;
            this.lblPCRatio.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblPCRatio.ForeColor = Color.White;
            this.lblPCRatio.Location = new Point(550, 2);
            this.lblPCRatio.Margin = new Padding(0);
            this.lblPCRatio.Name = "lblPCRatio";
            this.lblPCRatio.Size = new Size(121, 15);
            this.lblPCRatio.TabIndex = 0;
            this.lblPCRatio.Text = "PutCall Ratio :";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.panel1.Location = new Point(0, 27);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(671, 268);
            this.panel1.TabIndex = 4;
            // 
            // MAContrats
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MAContrats";
            this.Size = new Size(671, 315);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel2, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
