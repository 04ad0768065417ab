/*
 * Shows two live tables of tokens whose current volume beats a multiple of their average daily
 * volume: one for tokens that are up on the day and one for tokens that are down. Picking an
 * exchange and index, or a watchlist, fills _ctok through ProcessData and LoadTokenList. Process
 * then filters _ctok into _risingUv and _fallinUv, sorts both by volume-over-average percent, and
 * sets the grid row counts. The PaintCell handlers read those lists by row index. A background
 * thread reruns Process on the UI thread every 15 seconds. The combo choices are saved to the
 * Store when the handle is destroyed and restored in OnLoad.
 */
#pragma warning disable 109
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Core;
using Core.Table;

using Controls;
using ExData;
using WL;
using Data;
using Strings;

namespace Prog
{
    public partial class UnusualVol : WndFrame
    {
            /// <summary>
            /// One menu object builds the row menus for both tables, and its selectedToken is set
            /// by row selection in either table.
            /// </summary>
            private readonly SymCMenu _cMenuSym = new SymCMenu();
            
            /// <summary>
            /// Current sort column id and sort order, read by Compare; an order of 1 gives
            /// descending results.
            /// </summary>
            private string _sc = "";
            private int _so;
            /// <summary>
            /// Candidate tokens for the current selection, which Process scans; it is readonly, so
            /// LoadTokenList clears and refills it in place.
            /// </summary>
            private readonly List<int> _ctok = new List<int>();
            /// <summary>
            /// Tokens that passed Process with a positive change; row i of _tblrising shows element
            /// i.
            /// </summary>
            private List<int> _risingUv;
            /// <summary>
            /// Tokens that passed Process with a negative change; row i of _tblfalling shows
            /// element i.
            /// </summary>
            private List<int> _fallinUv;

            /// <summary>
            /// Refresh thread, created in Init and started in OnLoad; OnHandleDestroyed clears
            /// _proceed and joins it.
            /// </summary>
            private System.Threading.Thread _t;
            private bool _proceed = true;

            /// <summary>
            /// Market id of the selected exchange; it is 0 for watchlists, and 3 switches Process,
            /// PopulateSectors and the notes to their F&amp;O handling.
            /// </summary>
            private int _mid;
            private int _selXch;
            /// <summary>
            /// The previous exchange and index are updated only after a selection loads
            /// successfully, so LoadTokenList can fall back to them when a list is over the limit.
            /// </summary>
            private int _oldselXch;
            private int _selInd;
            private int _oldselInd;
            /// <summary>
            /// Index in cboMCap, used by Process to pick the market-cap band, 0 to 3.
            /// </summary>
            private int _selMCap;
            /// <summary>
            /// A value of 0 selects the 5-day average volume; any other value selects the 30-day
            /// average.
            /// </summary>
            private int _selAvgVol;

            private string _selIndName = "";
            private string _selXchName = "";

            private Sorter _st;
            private Table _tblrising;
            private Table _tblfalling;
            private TableManager _tm;
            /// <summary>
            /// Set only by the watchlist constructor.
            /// </summary>
            private string _wlName = "";
            /// <summary>
            /// True for the menu constructors; false skips filling the exchange combo and restoring
            /// the saved settings in OnLoad.
            /// </summary>
            private readonly bool _isMenu;
            /// <summary>
            /// When false, both tables stretch their last column (see CreateTable).
            /// </summary>
            private bool _iscuswspace;

            /// <summary>
            /// Both tables are built from this one array, so a column change shows in both;
            /// PaintValue and Compare switch on column ids such as "AverageVol" and "VolumeAvgpc",
            /// and all other ids go to Symbol.Value.
            /// </summary>
            private readonly TableColumn[] col = new[]{
#region TABLE HEADING

                                                          new TableColumn(@"Symbol",15,0,true),
                                                          new TableColumn(Text_Constants.Company_Name,190,1,true),
                                                          new TableColumn(Text_Constants.Last_Price,65,2, true,true,TableDefaults.PriceLight,TableDefaults.PriceDark),
                                                          new TableColumn(Text_Constants.Change,20,3, true,true),
                                                          new TableColumn(Text_Constants.Change_Percent,60,4, true,true),
                                                          new TableColumn(Text_Constants.Gap_Percent_supsd,55,5, true,true),
                                                          new TableColumn(Text_Constants.Volume,90,6, true,true,TableDefaults.VolumeLight,TableDefaults.VolumeDark),
                                                          new TableColumn(Text_Constants.Volume_Avg_Percent,80,7, true,true),
                                                          new TableColumn(Text_Constants.avgVolume_5days,65,8, true,true),

#endregion
                                                      };


        /// <summary>
        /// Menu mode, treated as a custom workspace, so tables do not fill their last column.
        /// </summary>
        public UnusualVol()
        {
            _iscuswspace = true;
            _isMenu = true;
            InitializeComponent();
            Init();
        }

        public UnusualVol(bool iscuswspace)
        {
            _iscuswspace = iscuswspace;
            _isMenu = true;
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Watchlist mode: the given tokens are loaded straight into _ctok and the exchange and
        /// index combos are hidden. A null or over-limit list leaves _ctok empty, because the
        /// result of LoadTokenList is ignored before Process runs.
        /// </summary>
        public UnusualVol(List<int> t,string wl)
        {
            _isMenu = false;
            _wlName = wl;

            InitializeComponent();

            Init();

            var dw=LoadTokenList(t);

            cboindices.Visible = false;
            cboxch.Visible = false;

            Process();

        }

       
        private void Init()
        {
            // Tables come before InitCombo because setting combo indices there fires handlers that
            // run Process, which refreshes the tables.
            CreateTable();
            InitCombo();
            CaptionText = Strings.Strings.Get(Strings.Code.Strings_Uvolume);

            lblnote.Text = Strings.Strings.Get(Strings.Code.Formated_Unusual_Vol);
            lblnote2.Text = Strings.Strings.Get(Strings.Code.Divide_By_Zero_notes);
           
            LoadUpDownToolbar();
            // Created but not started here; OnLoad starts it, so no refresh runs before the
            // control loads.
            _t = new System.Threading.Thread(Start);
           
            // As a background thread it does not keep the process alive on exit.
            _t.IsBackground = true;
            _t.Name = @"Unusual Volume";

            AddTab();
        }

        private void AddTab()
        {
            // The second tab is kept only when the FeatureVolProfiler feature is accepted.
            var FeatureVolProfiler = Core.FeatureMaster.AcceptedSilent("FeatureVolProfiler");
            if (FeatureVolProfiler == false)
            {
                tbcUnuaualvolume.TabPages.Remove(tabPage2);
            }
        }
        /// <summary>
        /// Puts a single "Full View" button into panel3, the narrow last cell of the top row.
        /// </summary>
        private void LoadUpDownToolbar()
        {
            var toolStrip = new ToolStrip();
            var button = new ToolStripButton(Images.Images.Get(ImageCodes.key_icon))
            {
                Text = @"Full View"
            };
            button.Click += PanelFull;
            button.Padding = new Padding(0);

            var indexButton = toolStrip.Items.Add(button);
            toolStrip.Renderer = new ToolStripSystemRenderer();
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.Cursor = Cursors.Default;
            panel3.Controls.Add(toolStrip);
        }

        /// <summary>
        /// Each click moves through three states: both panes shown, then only the rising pane, then
        /// only the falling pane with its header visible, then back to both. In the split view the
        /// falling header stays hidden, as CreateTable first sets it.
        /// </summary>
        private void PanelFull(object sender, EventArgs e)
        {
            if (!splitContainer.Panel1Collapsed && !splitContainer.Panel2Collapsed)
            {
                splitContainer.Panel2Collapsed = true;
                splitContainer.Panel1Collapsed = false;
            }
            else if (!splitContainer.Panel1Collapsed && splitContainer.Panel2Collapsed)
            {
                splitContainer.Panel1Collapsed = true;
                splitContainer.Panel2Collapsed = false;
                _tblfalling.HeaderVisible = true;
            }
            else if (splitContainer.Panel1Collapsed && !splitContainer.Panel2Collapsed)
            {
                splitContainer.Panel1Collapsed = false;
                splitContainer.Panel2Collapsed = false;
                _tblfalling.HeaderVisible = false;

            }
            

        }

        private void CreateTable()
        {
            // Both tables share one TableManager, keyed by this type's name.
            _tm = TableManagers.Get(GetType().Name);
            _tblrising = new Table(_tm, col){IsDragDropEnable = true};

            _tblfalling = new Table(_tm, col) { IsDragDropEnable = true };

            _tblrising.FillLastColumn = _tblfalling.FillLastColumn = _iscuswspace == false;

            _tblrising.PaintCell += tblraising_PaintCell;
            _tblfalling.PaintCell += tblfalling_PaintCell;
            _tblrising.DoubleClick += tblraising_DoubleClick;
            _tblfalling.DoubleClick += tblfalling_DoubleClick;
            _tblrising.RowSelectionChanged += tblrising_RowSelectionChanged;
            _tblfalling.RowSelectionChanged += tblfalling_RowSelectionChanged;
            // Each table gets its own menu from MkMenu, but both come from _cMenuSym.
            _tblrising.ContextMenuStripRow = _cMenuSym.MkMenu();
            _tblfalling.ContextMenuStripRow = _cMenuSym.MkMenu();
            _tblrising.SortColumn += tblrising_SortColumn;
            _tblfalling.SortColumn += tblfalling_SortColumn;

            panel1.Controls.Add(_tblrising.Grid);
            panel2.Controls.Add(_tblfalling.Grid);

            // These wheel handlers mark the event handled, so scrolling over a combo does not
            // change its selection and reload data.
            cboxch.MouseWheel += cboxch__MouseWheel;
            cboindices.MouseWheel += cboindices__MouseWheel;
            cboMCap.MouseWheel += cboMCap__MouseWheel;

            _tblfalling.HeaderVisible = false;
            
        }

        private static void cboxch__MouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs) e).Handled = true;
        }

        private static void cboindices__MouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        private static void cboMCap__MouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        /// <summary>
        /// Sorts both lists by the rising table's column and order, then repaints. Process calls
        /// DefaultSort afterwards, which resets _sc and _so, so this order lasts only until the
        /// next run.
        /// </summary>
        private void tblrising_SortColumn()
        {
            _sc = _tblrising.SortColumnId;
            if (_sc == null) return;
            _so = _tblrising.SortOrderColumn;
            _st.InsertionSort(_risingUv, Compare);
            _st.InsertionSort(_fallinUv, Compare);
            
            RefreshTable();
        }

        /// <summary>
        /// Sorts only the falling list, by that table's column and order, and does not call
        /// RefreshTable itself.
        /// </summary>
        private void tblfalling_SortColumn()
        {
            _sc = _tblfalling.SortColumnId;
            if (_sc == null) return;
            _so = _tblfalling.SortOrderColumn;
            _st.InsertionSort(_fallinUv, Compare);
        }

        private void InitCombo()
        {
            // The lists and _st must exist before the SelectedIndex assignments at the end,
            // because those fire handlers that run Process and DefaultSort.
            _risingUv = new List<int>();
            _fallinUv = new List<int>();

            _st = new Sorter();

           
            cboxch.Items.Clear();
           
            cbovol.Items.Clear();
            // Item order matters: index 0 maps to the 5-day average and index 1 to the 30-day
            // average in GetAvgDailyVolume.
            cbovol.Items.Add(@"5 Day Exclude Today(Recommended)");
            cbovol.Items.Add(@"30 Day Exclude Today");

            if (_isMenu)
            {
               
                // Markets come first and the watchlist entry last, so any exchange index at or
                // above the market count means watchlists.
                for (var i = 0; i < UC.GetBrokerMktCount(); ++i)
                    cboxch.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(i)));
                cboxch.Items.Add(Strings.Strings.Get(Strings.Code.WatchLists));
            }

            cboMCap.Items.Clear();
            for (var k = 0; k < Enum.GetValues(typeof(MCap)).Length; k++)
            {
                // Parsing k as a string maps item index k to MCap value k, so the combo index
                // Process sees equals the enum value.
                var s = Enum.Parse(typeof(MCap), k.ToString()).ToString();
                cboMCap.Items.Add(Strings.Strings.Get(s));
            }

            // Each assignment fires its SelectedIndexChanged handler, which runs Process over the
            // still-empty _ctok.
            cboMCap.SelectedIndex = 0;
            cbovol.SelectedIndex = 0;
        }

        private void tblrising_RowSelectionChanged(int rowIndex)
        {
            // Out-of-range rows are ignored. A valid row's token is pushed to the menu, the table,
            // LoginManager and the TOKEN_SELECTION_CHANGED event.
            if(rowIndex < 0 || _risingUv == null || _risingUv.Count == 0 || rowIndex >= _risingUv.Count)
                return;
            var token = _risingUv[rowIndex];
            _cMenuSym.selectedToken = token;
            _tblrising.selectedToken = token;
            Core.LoginManager.LastTokenSelected = token;
            Core.EventManager.Invoke("TOKEN_SELECTION_CHANGED", token);
        }

        private void tblfalling_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0 || _fallinUv == null || _fallinUv.Count == 0 || rowIndex >= _fallinUv.Count)
                return;
            var token = _fallinUv[rowIndex];
            _cMenuSym.selectedToken = token;
            _tblfalling.selectedToken = token;
            Core.LoginManager.LastTokenSelected = token;
            Core.EventManager.Invoke("TOKEN_SELECTION_CHANGED", token);
        }

        private void tblraising_DoubleClick(int rowIndex)
        {
            if(rowIndex < 0 || _risingUv == null || _risingUv.Count == 0 || rowIndex >= _risingUv.Count)
                return;
            var token = _risingUv[rowIndex];
            _cMenuSym.DoubleClickEvent(token);
        }

        private void tblfalling_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0 || _fallinUv == null || _fallinUv.Count == 00 || rowIndex >= _fallinUv.Count)
                return;
            var token = _fallinUv[rowIndex];
            _cMenuSym.DoubleClickEvent(token);
        }

        private void tblraising_PaintCell(PaintCellArgs e)
        {
            // The row count can still be the old one after Process has shrunk the list, so rows
            // past the list's end are skipped.
            if(_risingUv == null || _risingUv.Count ==0 ||  e.Row >= _risingUv.Count)
                return;
            PaintValue(e, _risingUv);
        }

        private void tblfalling_PaintCell(PaintCellArgs e)
        {
            if (_fallinUv == null || _fallinUv.Count == 0 || e.Row >= _fallinUv.Count)
                return;
            PaintValue(e, _fallinUv);
        }

        /// <summary>
        /// Builds the text for one cell. "AverageVol" uses thousands separators (1234567 becomes
        /// "1,234,567"), "VolumeAvgpc" uses two decimals, and "Symbol" shows the name when the
        /// series is "SERIES", otherwise the ticker.
        /// </summary>
        private void PaintValue(PaintCellArgs e, List<int> u)
        {
            long Volume;
            var token = u[e.Row];

            string strVal;
            switch (e.ID)
            {

                case "AverageVol":
                    int  avgVol = GetAvgDailyVolume(token);
                    strVal = avgVol.ToString("#,0");
                    break;
                case "VolumeAvgpc":
                    strVal = GetChangeinVolumePer(token).ToString("0.00");
                    break;

                case @"Symbol":
                    strVal = (Symbols.Symbols.Series(token) == @"SERIES" ? Symbols.Symbols.Name(token) : Symbols.Symbols.Ticker(token));
                    break;
                default:
                    strVal = Symbol.Value(token, e.ID);
                    break;
            }
            if (e.ID == "Volume")
            {
                // If the volume text fails to parse, Volume is 0, so the cell shows "0".
                var blank = long.TryParse(strVal, out Volume);
                strVal = Volume.ToString("#,0");
            }
            // For Chg% columns, text starting with "-" gets the down color; text with no sign that
            // does not start with "0.00" gets the up color; text starting with "+" or "0.00" keeps
            // the default color.
            if (e.ID.StartsWith("Chg%"))
            {
                if (strVal.StartsWith("-"))
                {
                    e.TextColor = TableDefaults.ChangeDownColor;
                }
                else if (!strVal.StartsWith("+"))
                {
                    if (!strVal.StartsWith("0.00"))
                    e.TextColor = TableDefaults.ChangeUpColor;
                }
                
            }

            e.CellValue = strVal;
            
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (_isMenu)
            {
                // Selecting the default exchange first fires the exchange handler, which fills
                // cboindices, so SetControls can then match a saved index name.
                if (cboxch.Items.Count > LoginManager.SetDefaultExchangeID) cboxch.SelectedIndex = LoginManager.SetDefaultExchangeID;
                SetControls();
            }
            // The first timed refresh happens 15 seconds later, since Start sleeps before its
            // first Process call.
            _t.Start();
            AppLogs.Logs.WriteFeatureCount(LogsTitle.UnusualVolume);
        }

        /// <summary>
        /// Reads "exchange%index%mcap%vol" as written by SaveControls. Empty parts are dropped by
        /// the split, so a missing item shifts the later fields, and fewer than four parts leaves
        /// the controls unchanged.
        /// </summary>
        private void SetControls()
        {
            var setup = Store.Get(Code.UnusualVolume);
            if (String.IsNullOrEmpty(setup)) return;

            var arr = setup.Split(new[] { "%" }, StringSplitOptions.RemoveEmptyEntries);
            if (arr.Length < 4) return;

            // The exchange is set first because its handler rebuilds cboindices before the index
            // name is checked.
            cboxch.Text = arr[0];

            if (cboindices.Items.Contains(arr[1])) cboindices.Text = arr[1];

            cboMCap.Text = arr[2];

            cbovol.Text = arr[3];
        }

        /// <summary>
        /// Sleeps before each pass and checks _proceed again after waking. Process is marshalled
        /// through Invoke, so it always touches the lists and grids on the UI thread.
        /// </summary>
        private void Start()
        {
            while (_proceed)
            {
                System.Threading.Thread.Sleep(15000);
                if (!_proceed) break;
                if (InvokeRequired)
                    Invoke(new MethodInvoker(() => { Process(); }));
                else Process();
            }
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // The flag must be cleared before Join, or the loop never ends. Join can wait for the
            // rest of the current 15-second sleep.
            _proceed = false;
            if (_t != null) _t.Join();
            SaveControls();
            base.OnHandleDestroyed(e);
        }

        private void SaveControls()
        {
            if (cboxch == null) return;
            if (cboindices == null) return;
            if (cboMCap == null) return;
            if (cbovol == null) return;

            var setup = Code.UnusualVolume;
            // A null SelectedItem adds nothing, leaving an empty field that SetControls' split
            // then drops.
            var data = cboxch.SelectedItem + "%" + cboindices.SelectedItem + "%" + cboMCap.SelectedItem + "%" +
                       cbovol.SelectedItem;
            Core.Store.Insert(setup, data);
        }
        
        private void cboxch_SelectedIndexChanged(object sender, EventArgs e)
        {
            _selXch = cboxch.SelectedIndex;
            _selXchName = cboxch.SelectedItem.ToString();
            // For entitlement at or below UserDiamond, the exchange combo is disabled and its only
            // item becomes the watchlist entry. ProcessData then takes its disabled-combo branch
            // and always reads watchlists. If no watchlists exist, it returns with the combo
            // already disabled.
            if (LoginManager.Entitlement <= FeatureMaster.UserDiamond)
            {
                cboxch.Enabled = false;
                var wLnewS = WList.GetWL();
                if (wLnewS.Length <= 0) return;
                cboindices.Items.AddRange(wLnewS);
                cboxch.Items.Clear();
                cboxch.Items.Add(Code.WatchLists);
                cboindices.SelectedIndex = 0;
                return;
            }
            if (_selXch < UC.GetBrokerMktCount())
            {
                cboindices.Enabled = true;
                _mid = UC.GetBrokerMktID(_selXch);
                // For an inactive market, both lists are emptied and the index combo is disabled,
                // so the tables show nothing until another exchange is chosen.
                if (!UC.IsActiveMarket(_mid))
                {
                    var msg = (Strings.Strings.Get(Code.Server_Subsribe_Search) + @": " +
                               _selXchName + @": " + Strings.Strings.Get(Code.Server_Subsribe_Search_msg2));
                    var dresult = ConfirmBox.Show(msg);
                    cboindices.Items.Clear();
                    cboindices.Enabled = false;
                    _risingUv.Clear();
                    _fallinUv.Clear();
                    RefreshTable();
                    return;
                }
                // PopulateSectors ends by selecting an index, which fires
                // cboindices_SelectedIndexChanged and loads that index's tokens.
                PopulateSectors();
            }
            if (_selXch >= UC.GetBrokerMktCount())
            {
                _mid = 0;
                cboindices.Items.Clear();
                cboindices.Enabled = true;
                cboindices.Items.AddRange(WList.GetWL());
                if (cboindices.Items.Count > 0)
                    cboindices.SelectedIndex = 0;
            }
            // Market 3 gets F&O notes and the market-cap combo is disabled, since Process uses a
            // fixed factor of 1.1 for that market.
            if (_mid == 3)
            {
                lblnote.Text = @"Ctrl+D F&O Contracts Data Current Month and Date followed by Note1,Note2,Note3,Note4
Note 1) = Expiry Date
Note 2) = Condition: (3 = Bullish Position) (-3 = Bearish Position) (-8 = Size and Position Changed)
Note 3) = Current Open Interest
Note 4) = Change in OI, down arrows signal growth of Writers, Up Arrows signal growth of Buy Side Positions
_________________________";
                lblnote2.Text = @"No Data suggests no daily F&O contracts extant on latest trading session 
Divide by Market Cap is not available for F&O Contracts";
                cboMCap.Enabled = false;
            }
            else
            {
                lblnote.Text = Strings.Strings.Get(Code.Formated_Unusual_Vol);
                lblnote2.Text = Strings.Strings.Get(Code.Divide_By_Zero_notes);
                
                cboMCap.Enabled = true;    
            }
        }

        /// <summary>
        /// Fills cboindices for _mid, listing a choice only when its token count is within
        /// FeatureMaster.TotalSymbol. The order is All_Stocks, each index name, F_O_Stocks, then
        /// the sorted sector names under a Sector_Groups heading item.
        /// </summary>
        private void PopulateSectors()
        {
            if (cboindices == null) return;
            cboindices.Items.Clear();

            var anames = Symbols.SIMap.Indices(_mid, Code.All_Stocks_In);
            var fnames = Symbols.SIMap.Indices(_mid, Code.All_Suspended_Stocks_In);
            List<int> toks;
            if (anames != null && anames.Length > 0)
            {
                toks = Symbols.Symbols.CashTokens(_mid);
                if (toks != null)
                    if (toks.Count <= Core.FeatureMaster.TotalSymbol) cboindices.Items.Add(Code.All_Stocks);
                foreach (var t in anames)
                {
                    toks = Symbols.SIMap.MappedTokensList(_mid, t);
                    if (toks != null)
                        if (toks.Count <= Core.FeatureMaster.TotalSymbol) cboindices.Items.Add(t);
                }
                toks = Symbols.Symbols.CashInFO(_mid);
                if (toks != null)
                    if (toks.Count <= Core.FeatureMaster.TotalSymbol) cboindices.Items.Add(Code.F_O_Stocks);
            }
            if (_mid == 3)
            {
                toks = Symbols.Symbols.FODerivative(_mid);
                if (toks != null)
                    if (toks.Count <= Core.FeatureMaster.TotalSymbol) cboindices.Items.Add(Code.All_Stocks);
            }
            if (fnames != null && fnames.Length > 0)
            {
                Array.Sort(fnames);

                // The heading is added only when more than one item is already listed.
                if (cboindices.Items.Count > 1)
                    cboindices.Items.Add(Code.Sector_Groups);

                foreach (var f in fnames)
                {
                    toks = Symbols.SIMap.MappedTokensList(_mid, f);
                    if (toks != null)
                        if (toks.Count <= Core.FeatureMaster.TotalSymbol) cboindices.Items.Add(f);
                }
            }
            if (cboindices.Items.Count > 0)
            {
                // Market 1 defaults to Nifty_50 and market 2 to SX_40. If the name is absent,
                // IndexOf gives -1 and nothing is selected.
                switch (_mid)
                {
                    case 1:
                        cboindices.SelectedIndex = cboindices.Items.IndexOf(Code.Nifty_50);
                        break;
                    case 2:
                        cboindices.SelectedIndex = cboindices.Items.IndexOf(Code.SX_40);
                        break;
                    default:
                        cboindices.SelectedIndex = 0;
                        break;
                }
            }
        }

        private void cboindices_SelectedIndexChanged(object sender, EventArgs e)
        {
            _selInd = cboindices.SelectedIndex;
            _selIndName = cboindices.SelectedItem.ToString();

            // The old exchange and index are recorded, and Process run, only when the tokens were
            // loaded.
            if (ProcessData())
            {

                _oldselXch = _selXch;
                _oldselInd = _selInd;
                Process();
            }

            // If the Sector_Groups heading was picked, selection moves to the item above it, which
            // fires this handler again for that item.
            if (_selIndName.StartsWith(Code.Sector_Groups))
                cboindices.SelectedIndex = _selInd - 1;
        }

        /// <summary>
        /// Chooses the token source for the current selection and hands it to LoadTokenList. The
        /// result is true only when _ctok was filled, and with the exchange combo disabled,
        /// watchlists are always used.
        /// </summary>
        private bool ProcessData()
        {
            if (_ctok == null) return false;
            List<int> t;
           
            if (cboxch.Enabled)
            {
                if (_selXch < UC.GetBrokerMktCount())
                {
                    // All_Stocks must also be the first item. Market 3 uses its derivative tokens
                    // and other markets use their cash tokens.
                    if (_selInd == 0 && _selIndName == Code.All_Stocks)
                    {
                        t = _mid == 3 ? Symbols.Symbols.FODerivative(_mid) : Symbols.Symbols.CashTokens(_mid);
                        return LoadTokenList(t);
                    }
                    if (_selIndName == Code.F_O_Stocks)
                    {
                        t = Symbols.Symbols.CashInFO(_mid);
                        return LoadTokenList(t);
                    }

                    t = Symbols.SIMap.MappedTokensList(_mid, _selIndName);
                    return LoadTokenList(t);
                }
                if (_selXch >= UC.GetBrokerMktCount())
                {
                    _mid = 0;
                    t = WList.GetWLItems(_selIndName);
                    return LoadTokenList(t);
                }
            }
            else
            {
                _mid = 0;
                t = WList.GetWLItems(_selIndName);
                return LoadTokenList(t);
            }
            return true;
        }

        /// <summary>
        /// For a null list, _ctok is cleared and Process empties both tables. For a list over
        /// FeatureMaster.TotalSymbol, a message is shown, the tables are emptied, and the previous
        /// index is reselected if the exchange is unchanged, which reloads that index through its
        /// handler.
        /// </summary>
        private bool LoadTokenList(List<int> t)
        {
            if (t == null)
            {
                _ctok.Clear();
                Process();
                return false;
            }
            else if (t.Count > FeatureMaster.TotalSymbol)
            {
                var dr = ConfirmBox.Show(Code.More_than_Limit);
                _ctok.Clear();
                Process();
                if (_selXch == _oldselXch && _oldselInd < cboindices.Items.Count) cboindices.SelectedIndex = _oldselInd;
                return false;
            }

            _ctok.Clear();

            // Tokens are copied, so later changes to the caller's list do not reach _ctok.
            foreach (var i in t)
                _ctok.Add(i);

            return true;
        }

        /// <summary>
        /// Keeps a token when its volume is above average volume times a market-cap factor. For
        /// example, with an average of 100000 and a cap of 500 under option 0, the factor is 2 and
        /// the threshold 200000; a volume of 250000 passes, its volume percent is 150, and a change
        /// of +1.2 puts it in the rising list.
        /// </summary>
        private void Process()
        {
            try
            {
                if (_risingUv == null || _fallinUv == null || cboxch == null || _ctok == null)
                    return;
                _risingUv.Clear();
                _fallinUv.Clear();

                for (var i = 0; i < _ctok.Count; i++)
                {
                    var tok = _ctok[i];
                    int val;
                    // A parse failure leaves val at 0, which can never exceed a positive
                    // threshold.
                    var  ok = int.TryParse(Symbol.Value(tok, "Volume"), out val);
                    //Get the Derivatives Underlying Cash Token;
                    int Avgvol;
                    // For market 3 the average comes from the underlying cash token, but
                    // GetChangeinVolumePer later uses the token's own average, and a result of 0
                    // drops the token.
                    if (_mid == 3) //FO Index/Stock Options/Futures
                    {
                        var cashtoken = new int();
                        var ok2 = int.TryParse(Symbols.Symbols.UnderLyingToken(tok), out cashtoken);
                         Avgvol = GetAvgDailyVolume(cashtoken);
                    }
                    else
                        Avgvol = GetAvgDailyVolume(tok);

                    // Tokens without a positive average are skipped; this also keeps the threshold
                    // above zero.
                    if (!(Avgvol > 0)) continue;
                    // Outside market 3, the volume must also exceed 5000.
                    if (_mid == 3 || val > 5000)
                    {
                        var mcap = GetMarketCapbyClose(tok);
                        float mcapval;
                        var ok3 = float.TryParse(mcap, out mcapval);
                        float mcapPer=0;
                        //Calculate Divide factor
                        if (_mid == 3) //Fo equal to Cash
                            mcapPer = 1.1f;
                        else 
                        {
                            // Option 0 takes the factor from the band: under 1000 gives 2, 1000 up
                            // to 10000 gives 1.5, and 10000 or more gives 1.1. Options 1 to 3 each
                            // keep one band and leave 0 for the others, which skips the token.
                            switch (_selMCap)
                            {
                                case 0:
                                    if (mcapval < 1000) mcapPer = 2;
                                    else if (mcapval >= 1000 && mcapval < 10000) mcapPer = 1.5f;
                                    else if (mcapval >= 10000) mcapPer = 1.1f;
                                    break;
                                case 1:
                                    if (mcapval < 1000) mcapPer = 2;
                                    break;
                                case 2:
                                    if (mcapval >= 1000 && mcapval < 10000) mcapPer = 1.5f;
                                    break;
                                case 3:
                                    if (mcapval >= 10000) mcapPer = 1.1f;
                                    break;
                            }
                        }
                        if (mcapPer != 0)
                        {
                            var f = Avgvol * mcapPer;

                            if (val > f)
                            {
                                var volavgPer = GetChangeinVolumePer(tok);

                                if(volavgPer != 0)
                                {
                                    float change;
                                    var okc = float.TryParse(Symbol.Value(tok, "Chg"), out change);
                                    // A zero or unparsable change puts the token in neither list.
                                    if (change > 0)
                                        _risingUv.Add(tok);
                                    else if (change < 0)
                                        _fallinUv.Add(tok);
                                }
                                
                            }
                        }
                    }
                }

                // Sorting before the refresh means the tables always come back ordered by volume
                // percent, descending.
                DefaultSort();

                if (InvokeRequired)
                    Invoke(new MethodInvoker(() => RefreshTable()));
                else RefreshTable();

            }
            catch (Exception ex)
            {
                // An exception ends the pass, and the lists may hold only the tokens added before
                // it.
                AppLogs.Logs.Write(ex , LogsTitle.SuitabilityScoreErrors);

            }
           
        }

        /// <summary>
        /// Returns total shares times previous close divided by 10,000,000, as text with two
        /// decimals. For example, 50,000,000 shares at a close of 200 gives "1000.00", which falls
        /// in the 1.5 band.
        /// </summary>
        private string GetMarketCapbyClose(int t)
        {
           
            var ticker = Symbol.Value(t, "Symbol");
           
            var mid = Symbols.Symbols.MarketID(t);
            var ts = Symbols.Groups.GetTotalShares(mid,ticker);
            const string code =Code.Prev_Close;
            var close = Symbol.Value(t, code);
            // A blank or non-numeric close is read as 0, giving a market cap of 0.00.
            float bresult;
            float.TryParse(close, out bresult);
            var z = ts * bresult;
            var z1 = z /10000000;
            return z1.ToString("0.00");    //in cr


        }

        /// <summary>
        /// Gives how far today's volume is above or below the average, in percent. For example, a
        /// volume of 300000 against an average of 200000 gives 50. If either value is 0, including
        /// after a failed parse, it returns 0.
        /// </summary>
        private double GetChangeinVolumePer(int tok)
        {
            
            double x;
            var blank = double.TryParse(Symbol.Value(tok, "Volume"), out x);
            var y = Convert.ToDouble(GetAvgDailyVolume(tok));
            if (x == 0 || y == 0) return 0;
            var prog = (((x - y) / y) * 100);
            return prog;

        }

        /// <summary>
        /// Reads the 5-day or 30-day average as selected in cbovol. Text that is not an integer
        /// within int range gives 0, which makes Process skip the token.
        /// </summary>
        private int GetAvgDailyVolume(int tok)
        {
            int val;
            if (_selAvgVol == 0)
            {
                var v = LiveScannerData.GetAvgDailyVol5(tok);
                var blank = int.TryParse(v.ToString(), out val);
            }
            else
            {
                var v = LiveScannerData.GetAvgDailyVol30(tok);
                var blank = int.TryParse(v.ToString(), out val);
            }
            return val;
        }

        /// <summary>
        /// Compares two tokens by the current sort column. "Symbol" uses ordinal string order;
        /// every other column compares as numbers, with unparsable values counted as 0. An order of
        /// 1 swaps the operands to sort descending.
        /// </summary>
        private int Compare(int x, int y)
        {
            
            double xv, yv;
            int c;

            switch (_sc)
            {
                case "Symbol":
                   var s1 = Symbol.Value(x, _sc);
                   var s2 = Symbol.Value(y, _sc);
                   
                   c = _so == 1 ? string.CompareOrdinal(s2, s1) : string.CompareOrdinal(s1, s2);
                   return c;
                case "VolumeAvgpc":
                    xv = GetChangeinVolumePer(x);
                    yv = GetChangeinVolumePer(y);
                    break;
                
                case "AverageVol":
                    xv = GetAvgDailyVolume(x);
                    yv = GetAvgDailyVolume(y);
                    break;

                default:
                    var blank = double.TryParse(Symbol.Value(x, _sc), out xv);
                    var bblank = double.TryParse(Symbol.Value(y, _sc), out yv);
                    break;
            }
            
            if (_so == 1)
                c = Convert.ToDouble(yv).CompareTo(Convert.ToDouble(xv)); 
            else
                c = Convert.ToDouble(xv).CompareTo(Convert.ToDouble(yv));
            
           
            return c;
        }

        /// <summary>
        /// Setting RowCount from the list sizes and invalidating makes the grids repaint through
        /// the PaintCell handlers.
        /// </summary>
        private void RefreshTable()
        {
            if(_tblrising != null)
           {
               if (_risingUv != null)
               {
                   _tblrising.RowCount = _risingUv.Count;
                   _tblrising.InvalidateTable();
               }
            
           }
           if (_tblfalling != null && _fallinUv != null)
           {
               _tblfalling.RowCount = _fallinUv.Count;
               _tblfalling.InvalidateTable();
           }
        }

        private void cboMCap_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The filter runs again over the current _ctok; the token list itself is not reloaded.
            _selMCap = cboMCap.SelectedIndex;
            Process();
        }

        private void cbovol_SelectedIndexChanged(object sender, EventArgs e)
        {
            _selAvgVol = cbovol.SelectedIndex;
            Process();
        }

        /// <summary>
        /// Resets the sort to volume percent, descending, for both lists, replacing any column sort
        /// the user picked.
        /// </summary>
        private void DefaultSort()
        {
             
                _sc = "VolumeAvgpc";
                if (_sc == null) return;
                _so = 1;
                _st.InsertionSort(_risingUv, Compare);
                _st.InsertionSort(_fallinUv, Compare);
           

        }

        private void tbcUnuaualvolume_SelectedIndexChanged(object sender, EventArgs e)
        {
            // On every tab change, to either page, a new UcPotentialunusualvolume is added to
            // tabPage2; earlier instances are not removed here.
            switch (tbcUnuaualvolume.SelectedIndex)
            {
                case 0:
                case 1:

                    var ucUnusualVol = new UcPotentialunusualvolume();
                    ucUnusualVol.Dock = DockStyle.Fill;
                    UcPotentialunusualvolume potentialunusualvolume;
                    potentialunusualvolume = ucUnusualVol;
                    tabPage2.Controls.Add(potentialunusualvolume);

                    break;
            }
        }
    }
}
