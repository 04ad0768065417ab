/*
 * Window that lists, in two grids, the symbols whose current volume has risen above an average
 * volume for the present time slot, scaled by market cap. Tokens with a positive EffectiveTime
 * value go to the rising grid at the top, and tokens with a negative value go to the falling grid
 * below it. The exchange, index or watchlist and market-cap combos decide the token set in _ctok.
 * ProcessPotentialvolume reads the average-volume data on a worker task, then runs
 * CalculateRisingfallingpotentialvol on the caller's synchronization context. That method fills
 * the two token lists and the two per-token dictionaries that PaintValue and Compare read. A
 * background thread started in OnLoad first downloads each active market's average-volume file,
 * then recalculates on the UI thread every 30 seconds until the handle is destroyed.
 */
using AppLogs;
using Core;
using System;
using System.Collections.Generic;
using Strings;
using Images;
using System.Drawing;
using System.Windows.Forms;
using Core.Table;
using Data;
using System.Threading.Tasks;
using System.Threading;
using System.ComponentModel;
using Symbols;
using Controls;
using Charting.Graph;
using Charting.ChartData;
using WL;

namespace Prog
{
    /// <summary>
    /// Two Table grids share one column set and one TableManager. Row i of the rising grid is
    /// _risingUv[i] and row i of the falling grid is _fallinUv[i], so every handler below maps a
    /// row index through these lists.
    /// </summary>
    public class UcPotentialunusualvolume : WndFrame
    {
        /// <summary>
        /// Row context menu for both grids; its selectedToken follows whichever grid last changed
        /// selection.
        /// </summary>
        private readonly SymCMenu _cMenuSym = new SymCMenu();
        /// <summary>
        /// Tokens shown in the falling grid, in display order; rebuilt by
        /// CalculateRisingfallingpotentialvol and reordered by the sorter.
        /// </summary>
        private List<int> _fallinUv;
        /// <summary>
        /// Tokens shown in the rising grid, in display order; rebuilt and sorted the same way as
        /// the falling list.
        /// </summary>
        private List<int> _risingUv;
        /// <summary>
        /// Tokens from _ctok that GetPotentialvolume returns as having average-volume data; the
        /// calculation iterates only these.
        /// </summary>
        private List<int> _averagetoks;
        /// <summary>
        /// Current token selection from the index or watchlist combo; filled by LoadTokenList and
        /// read by ReadFile.
        /// </summary>
        private readonly List<int> _ctok = new List<int>();
        /// <summary>
        /// Per token, the average volume of the matched time slot; set only when current volume
        /// beat the scaled average.
        /// </summary>
        private Dictionary<int, double> _potentialvolumedDictionary;
        /// <summary>
        /// Per token, the percentage by which current volume exceeds that average. Every token in
        /// the two lists has an entry in both dictionaries, and PaintValue and Compare index them
        /// without a check.
        /// </summary>
        private Dictionary<int, double> _potentialperDictionary;
        /// <summary>
        /// Market id in use: 0 for watchlists, while 3 switches the index list and notes and
        /// disables the market-cap filter.
        /// </summary>
        private int _mid;
        /// <summary>
        /// Holds the exchange combo index after an index change, but a market id while
        /// MultimarketFileread runs.
        /// </summary>
        private int _oldselInd;
        private int _oldselXch;
        private string _oldselIndName = string.Empty;
        /// <summary>
        /// Column id that Compare sorts by.
        /// </summary>
        private string _sc = String.Empty;
        private int _selInd;
        private int _selAvgVol;
        private int _selMCap;
        private int _selXch;
        private string _selIndName = string.Empty;
        private string _selXchName = string.Empty;
        private string _oldselXchname = string.Empty;
        private Sorter _st;
        /// <summary>
        /// Sort direction for Compare: 1 gives descending order, and any other value gives
        /// ascending.
        /// </summary>
        private int _so;
        private Table _tblfalling;
        private Table _tblrising;
        private TableManager _tm;
        public int Token;
        /// <summary>
        /// Column ids double as keys: volPot% and volAmt come from the local dictionaries, and all
        /// others come from Data.Symbol.Value.
        /// </summary>
        private readonly TableColumn[] _col = new[]
                                                  {
                                                      new TableColumn(@"SNo", 15, 0, true, false),
                                                      new TableColumn(@"Symbol", 190, 1, true, false),
                                                      new TableColumn(@"LTP", 65, 2, true, true, TableDefaults.PriceLight, TableDefaults.PriceDark),
                                                      new TableColumn(@"%Chg", 20, 3, true, true),
                                                      new TableColumn(@"Time", 60, 4, true, true),
                                                      new TableColumn(@"EffectiveTime", 55, 5, true, true),
                                                      new TableColumn(@"CurVol", 90, 6, true, true,    TableDefaults.VolumeLight, TableDefaults.VolumeDark),
                                                      new TableColumn(@"volAmt", 80, 7, true, true),
                                                      new TableColumn(@"volPot%",   65, 8, true, true)
                                                  };
        /// <summary>
        /// Loop flag for the update thread; cleared in OnHandleDestroyed.
        /// </summary>
        private bool _proceed = true;
        private GetPotentialvolume _getpvg;
        /// <summary>
        /// Per token, the list of time-slot average volumes taken from GetPotentialvolume.
        /// </summary>
        private Dictionary<int, List<Averagepotentialvolumestructure>> _averagevolumeDictionary;
        public UcPotentialunusualvolume()
        {
            InitializeComponent();
            Init();
        }
        public UcPotentialunusualvolume(int tok)
        {
            Token = tok;
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Static, so it is built once, when the class is first used, from the preferences base
        /// address and the data server IP.
        /// </summary>
        private static readonly string Curl = InternalPreferences.ScripMaster + LoginManager.DataServerIP;
        /// <summary>
        /// Puts the market-closed notice with an up-arrow icon into the img status strip; update
        /// hides the strip once the download pass is done.
        /// </summary>
        private void Imageload()
        {
            Image myimg = Images.Images.Get("uparrow.ico");
            ToolStripStatusLabel mylab = new ToolStripStatusLabel("market is closed now.    btw...", myimg)
                                             {
                                                 ImageScaling = ToolStripItemImageScaling.SizeToFit,
                                                 Font = new Font("Mangal", 8, FontStyle.Bold),
                                                 TextImageRelation = TextImageRelation.ImageBeforeText,
                                                 Alignment = ToolStripItemAlignment.Left,
                                                 Width = 70
                                             };
            img.Items.Clear();
            img.Items.Add(mylab);
        }

        /// <summary>
        /// CreateTable needs the designer controls, and InitCombo creates the lists and
        /// dictionaries that later handlers use. The worker thread is only created here; OnLoad
        /// starts it.
        /// </summary>
        private void Init()
        {
            CreateTable();
            InitCombo();
            CaptionText = "Rising and Falling Potential Unusual Volume";
            lblnote.Text = Strings.Strings.Get(@"Eqnote1");
            lblnote2.Text = "[Mcap MoreThan 200 Cr or Co  Short and Aplha Pack]";
            LoadUpDownToolbar();
            ToolBarVisible = false;
            Imageload();
            t = new Thread(update) { IsBackground = true, Name = @"STILTS-rising" };
        }

        /// <summary>
        /// For each active market with a name, fetches the compressed average-volume file only when
        /// the locally stored value differs from the server's last trading date in ddMMyyyy form.
        /// One try wraps the whole loop, so an exception for one market skips all remaining markets
        /// and is only logged.
        /// </summary>
        private void DownloadPotentialVolume()
        {
            try
            {
                for (int i = 0; i < UC.GetActiveMktCount(); i++)
                {
                    int mktid = UC.GetAciveMktID(i);
                    string mktname = UC.GetMarketName(mktid);
                    if (string.IsNullOrEmpty(mktname))
                        continue;
                    // Remote address is the base URL plus market-specific segments and the file
                    // name; the same file name prefixed by the market id is the local storage key.
                    string fn = string.Concat(Curl, @"30001", mktid, @"30001", mktid, @"clipotvol.bin");
                    string uri = fn;
                    string fp = SDManager.ReadBytes(string.Format("{0}{1}", mktid, @"clipotvol.bin"));
                    string ltdate = LoginManager.GetLTDateFromServer(mktid).ToString(@"ddMMyyyy");
                    if (ltdate == fp) continue;
                    bool ismod;
                    byte[] data = SDManager.GetCompressData(uri, out ismod);
                    // Data that is not reported as modified, or is null or empty, leaves the
                    // stored copy untouched.
                    if (!ismod || data == null || data.Length <= 0) continue;
                    SDManager.WriteBytes(data, string.Format("{0}{1}", mktid, @"clipotvol.bin"));
                }
            }
            catch (Exception ex)
            {
                Logs.Write(@"STUCG:" + @"inMarket" + ex);
            }
        }
        
        /// <summary>
        /// Adds a single button to the top-right panel that cycles the split layout through
        /// PanelFull.
        /// </summary>
        private void LoadUpDownToolbar()
        {
            ToolStrip toolupdown = new ToolStrip();
            string imgkey = "exporttoexcel";
            ToolStripButton tsb = new ToolStripButton { Image = Images.Images.Get(imgkey), ToolTipText = @"Normal View" };
            tsb.Click += PanelFull;
            tsb.Margin = new Padding(0);
            toolupdown.BackColor = Color.Transparent;
            toolupdown.GripStyle = ToolStripGripStyle.Hidden;
            toolupdown.Items.Add(tsb);
            panel3.Controls.Add(toolupdown);
        }

        /// <summary>
        /// Cycles three layouts: both grids, then rising only, then falling only with its own
        /// header, then both again. The falling grid uses the same columns as the rising grid
        /// above, and its header is hidden while both show.
        /// </summary>
        private void PanelFull(object sender, EventArgs e)
        {
                if (!splitContainer.Panel2Collapsed && !splitContainer.Panel1Collapsed)
                {
                    splitContainer.Panel2Collapsed = true;
                    splitContainer.Panel1Collapsed = false;
                    return;
                }
                if (splitContainer.Panel2Collapsed && !splitContainer.Panel1Collapsed)
                {
                    splitContainer.Panel2Collapsed = false;
                    splitContainer.Panel1Collapsed = true;
                    _tblfalling.HeaderVisible = true;
                    return;
                }
                if (!splitContainer.Panel2Collapsed && splitContainer.Panel1Collapsed)
                {
                    splitContainer.Panel2Collapsed = false;
                    splitContainer.Panel1Collapsed = false;
                    _tblfalling.HeaderVisible = false;
                }
        }

        /// <summary>
        /// Body of the background thread: downloads once, hides the closed-market notice, then
        /// marshals UpdateVolume onto the UI thread every 30 seconds. BeginInvoke does not wait,
        /// and the loop ends when _proceed is cleared or the thread is aborted.
        /// </summary>
        private void update()
        {
            DownloadPotentialVolume();
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(() => img.Visible = false));
            while (_proceed)
            {
                if (InvokeRequired)
                    BeginInvoke(new MethodInvoker(UpdateVolume));
                else
                    UpdateVolume();
                Thread.Sleep(30000);
            }
        }
        /// <summary>
        /// Both grids use the TableManager keyed by this type's name and the same column array.
        /// Paint, double-click, selection and sort events go to per-grid handlers that read their
        /// own token list.
        /// </summary>
        private void CreateTable()
        {
            _tm = TableManagers.Get(GetType().Name);
            _tblrising = new Table(_tm, _col) { IsDragDropEnable = true };
            _tblfalling = new Table(_tm, _col) { IsDragDropEnable = true };
            _tblrising.FillLastColumn = true;
            _tblfalling.FillLastColumn = true;
            _tblrising.PaintCell += tblraising_PaintCell;
            _tblfalling.PaintCell += tblfalling_PaintCell;
            _tblrising.DoubleClick += tblraising_DoubleClick;
            _tblfalling.DoubleClick += tblfalling_DoubleClick;
            _tblrising.RowSelectionChanged += tblrising_RowSelectionChanged;
            _tblfalling.RowSelectionChanged += tblfalling_RowSelectionChanged;
            _tblrising.ContextMenuStripRow = _cMenuSym.MkMenu();
            _tblfalling.ContextMenuStripRow = _cMenuSym.MkMenu();
            _tblrising.SortColumn += tblrising_SortColumn;
            _tblfalling.SortColumn += tblfalling_SortColumn;
            panel1.Controls.Add(_tblrising.Grid);
            panel2.Controls.Add(_tblfalling.Grid);
             // Wheel events on the three combos are marked handled, so scrolling over them does
             // not change a selection and start a recalculation.
             cboxch.MouseWheel += cboxch__MouseWheel;
            cboindices.MouseWheel += cboindices__MouseWheel;
            cboMCap.MouseWheel += cboMCap__MouseWheel;
            _tblfalling.HeaderVisible = false;
        }

        private static void cboxch__MouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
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
        /// Rising-grid header sort re-sorts both lists by the chosen column and order, then
        /// refreshes both grids. A null column id leaves everything as it is.
        /// </summary>
        private void tblrising_SortColumn()
        {
            _sc = _tblrising.SortColumnId;
            if (_sc == null)
            {
                return;
            }
            _so = _tblrising.SortOrderColumn;
            _st.InsertionSort(_risingUv, Compare);
            _st.InsertionSort(_fallinUv, Compare);
            RefreshTable();
        }
        /// <summary>
        /// Falling-grid header sort re-sorts only the falling list and does not call RefreshTable.
        /// </summary>
        private void tblfalling_SortColumn()
        {
            _sc = _tblfalling.SortColumnId;
            if (_sc == null)
            {
                return;
            }
            _so = _tblfalling.SortOrderColumn;
            _st.InsertionSort(_fallinUv, Compare);
        }
        /// <summary>
        /// Creates the token lists and dictionaries before any handler can run. The exchange combo
        /// gets one entry per broker market followed by the watchlist entry, so an index equal to
        /// GetBrokerMktCount means watchlist.
        /// </summary>
        private void InitCombo()
        {
            _risingUv = new List<int>();
            _fallinUv = new List<int>();
            _averagetoks = new List<int>();
            _potentialvolumedDictionary = new Dictionary<int, double>();
            _potentialperDictionary = new Dictionary<int, double>();
            _averagevolumeDictionary = new Dictionary<int, List<Averagepotentialvolumestructure>>();
            _st = new Sorter();
            cboxch.Items.Clear();
            for (int i = 0; i < UC.GetBrokerMktCount(); i++)
            {
                cboxch.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(i)));
            }
            cboxch.Items.Add(Strings.Strings.Get(@"SPWatchlist"));
            cboMCap.Items.Clear();
            // Market-cap entries are the localized names of MCap values parsed from consecutive
            // integers starting at 0; the positions match the cases in GetMktcap.
            for (int i = 0; i < typeof (MCap).GetFields().Length; i++)
            {
                string key = Enum.Parse(typeof (MCap), i.ToString()).ToString();
                cboMCap.Items.Add(Strings.Strings.Get(key));
            }
        }

        /// <summary>
        /// Ignores indexes outside the current list. Otherwise the token goes to the context menu,
        /// the grid and LoginManager, and is published as a BWLV event.
        /// </summary>
        private void tblrising_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0) return;
            if (_risingUv == null) return;
            if (_risingUv.Count <= 0) return;
            if (rowIndex >= _risingUv.Count) return;
            int tok = _risingUv[rowIndex];
            _cMenuSym.selectedToken = tok;
            _tblrising.selectedToken = tok;
            LoginManager.LastTokenSelected = tok;
            EventManager.Invoke(@"BWLV", tok);
        }
        private void tblfalling_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0) return;
            if (_fallinUv == null) return;
            if (_fallinUv.Count <= 0) return;
            if (rowIndex >= _fallinUv.Count) return;
            int tok = _fallinUv[rowIndex];
            _cMenuSym.selectedToken = tok;
            _tblfalling.selectedToken = tok;
            LoginManager.LastTokenSelected = tok;
            EventManager.Invoke(@"BWLV", tok);
        }
        /// <summary>
        /// Runs the context menu's double-click action for the row's token, after the same bounds
        /// checks as selection.
        /// </summary>
        private void tblraising_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0) return;
            if (_risingUv == null) return;
            if (_risingUv.Count <= 0) return;
            if (rowIndex >= _risingUv.Count) return;
            int tok = _risingUv[rowIndex];
            _cMenuSym.DoubleClickEvent(tok);
        }
        private void tblfalling_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0) return;
            if (_fallinUv == null) return;
            if (_fallinUv.Count <= 0) return;
            if (rowIndex >= _fallinUv.Count) return;
            int tok = _fallinUv[rowIndex];
            _cMenuSym.DoubleClickEvent(tok);
        }

        /// <summary>
        /// Rows beyond the current list are not painted.
        /// </summary>
        private void tblraising_PaintCell(PaintCellArgs e)
        {
            if (_risingUv == null) return;
            if (_risingUv.Count <= 0) return;
            if (e.Row >= _risingUv.Count) return;
            PaintValue(e, _risingUv);
        }
        private void tblfalling_PaintCell(PaintCellArgs e)
        {
            if (_fallinUv == null) return;
            if (_fallinUv.Count <= 0) return;
            if (e.Row >= _fallinUv.Count) return;
            PaintValue(e, _fallinUv);
        }

        /// <summary>
        /// Computed columns read the dictionaries, and the rest come from Data.Symbol.Value. The
        /// quoted ' %' keeps the percent sign literal, so 12.5 shows as 12.50 followed by two
        /// spaces and %, not multiplied by 100.
        /// </summary>
        private void PaintValue(PaintCellArgs e, List<int> u)
        {
            string cellValue = string.Empty;
            int tok = u[e.Row];
            switch (e.ID)
            {
                case @"volPot%":
                    {
                        double pv = _potentialperDictionary[tok];
                        cellValue = string.Format("{0:0.00 ' %'}", pv);
                        break;
                    }
                case @"volAmt":
                    {
                        double pv = _potentialvolumedDictionary[tok];
                        cellValue = string.Format("{0:0.00' '}", pv);
                        break;
                    }
                default:
                    cellValue = Data.Symbol.Value(tok, e.ID);
                    break;
            }
            // CurVol text that is not a whole number becomes 0; a volume of 2000 shows as 2000.00
            // with a trailing space.
            if (e.ID.Equals(@"CurVol"))
            {
                long x = 0;
                bool s = long.TryParse(cellValue, out x);
                cellValue = string.Format("{0:0.00' '}", x);
            }
           
            // Time column colouring: exactly '-' gets the down colour, '+' and '0.00' keep the
            // default, and anything else gets the up colour.
            if (e.ID.Equals(@"Time"))
            {
                if (cellValue.Equals(@"-"))
                {
                    e.TextColor = TableDefaults.ChangeDownColor;
                }
                else if (!cellValue.Equals(@"+"))
                {
                    if (!cellValue.Equals(@"0.00"))
                    {
                        e.TextColor = TableDefaults.ChangeUpColor;
                    }
                }
            }
            e.CellValue = cellValue;
        }

        /// <summary>
        /// Designer-wired combo handlers are removed first, so restoring saved selections does not
        /// start calculations; PopulateControls reattaches them. SetControls runs again after
        /// PopulateControls so the saved index and market cap apply to the rebuilt index list.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            UnsubscribeEvents();
            SetControls();
            PopulateControls();
            SetControls();
            t.Start();
        }
        /// <summary>
        /// Restores the 'exchange,index,mcap' string written by SaveControls. Empty parts are
        /// dropped by the split, so a save with no index selected has fewer than three parts and
        /// falls back to the first exchange and market-cap entries.
        /// </summary>
        private void SetControls()
        {
            string save = Core.Store.Get(@"SelPotVol");
            if (string.IsNullOrEmpty(save))
            {
                cboxch.SelectedIndex = 0;
                cboMCap.SelectedIndex = 0;
                return;
            }
            string[] ss = save.Split(new[] { @"," }, StringSplitOptions.RemoveEmptyEntries);
            string[] p = ss;
            if (p.Length < 3)
            {
                cboxch.SelectedIndex = 0;
                cboMCap.SelectedIndex = 0;
                return;
            }
            // Text assignment selects the matching exchange, and PopulateIndexCombo then rebuilds
            // the index list; the saved index is applied only if that list contains it.
            cboxch.Text = p[0];
            PopulateIndexCombo();
            if (cboindices.Items.Contains(p[1]))
                cboindices.Text = p[1];
            cboMCap.Text = p[2];
        }
        /// <summary>
        /// Stops the loop, aborts the update thread and saves the selections before the handle is
        /// released.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            _proceed = false;
            if (t != null)
                t.Abort();
            SaveControls();
            base.OnHandleDestroyed(e);
        }
        private void SaveControls()
        {
            string key = @"SelPotVol";
            // A null selected item concatenates as an empty part.
            string val = string.Concat(cboxch.SelectedItem, @",", cboindices.SelectedItem, @",", cboMCap.SelectedItem);
            Core.Store.Insert(key, val);
        }

        /// <summary>
        /// True while _task exists and is not yet completed, which includes the Running state.
        /// </summary>
        private bool GetTaskStatus
        {
            get
            {
                if (_task != null)
                    if (_task.Status.Equals(TaskStatus.Running))
                        return true;
                return _task != null && !_task.IsCompleted;
            }
        }
        /// <summary>
        /// A new exchange rebuilds the index list. BSE_FO also reads every active market's file,
        /// recalculates and then adds the combo handlers again.
        /// </summary>
        private void cboxch_SelectedIndexChanged(object sender, EventArgs e)
        {
            PopulateIndexCombo();
            if (_selXchName.Equals(@"BSE_FO"))
            {
                ChkWatchlist(true);
            }
        }
        /// <summary>
        /// Entitlements at or below UserDiamond are limited to watchlists: the exchange combo is
        /// disabled and reduced to one Watchlist entry, and the index combo gets the watchlist
        /// names. Otherwise an inactive broker market is reported and the grids are emptied. The
        /// watchlist entry loads watchlist names with _mid 0.
        /// </summary>
        private void PopulateIndexCombo()
        {
            _selXch = cboxch.SelectedIndex;
            _selXchName = cboxch.SelectedItem.ToString();
            if (LoginManager.Entitlement <= FeatureMaster.UserDiamond)
            {
                cboxch.Enabled = false;
                string[] wls = WList.GetWL();
                // With no watchlists, both combos are left as they were.
                if (wls.Length == 0)
                    return;
                cboindices.Items.AddRange(wls);
                cboxch.Items.Clear();
                cboxch.Items.Add(@"Watchlist");
                cboindices.SelectedIndex = 0;
                return;
            }
            if (_selXch < UC.GetBrokerMktCount())
            {
                cboindices.Enabled = true;
                _mid = UC.GetBrokerMktID(_selXch);
                if (!UC.IsActiveMarket(_mid))
                {
                    string msg = string.Concat(Strings.Strings.Get(@"Exchmsg1"), @" ", _selXchName, @" ", Strings.Strings.Get(@"Exchmsg2"));
                    ConfirmBox.Show(msg);
                    cboindices.Items.Clear();
                    cboindices.Enabled = false;
                    _risingUv.Clear();
                    _fallinUv.Clear();
                    RefreshTable();
                    return;
                }
                PopulateSectors();
            }
            if (_selXch >= UC.GetBrokerMktCount())
            {
                _mid = 0;
                cboindices.Items.Clear();
                cboindices.Enabled = true;
                cboindices.Items.AddRange(WList.GetWL());
                if (cboindices.Items.Count > 0)
                    cboindices.SelectedIndex = 0 ;
            }
            // Market 3 gets its own notes and no market-cap filter; every other market restores
            // the default notes.
            if (_mid == 3)
            {
                lblnote.Text = @"[Price 0%,30% ChgNo>100=(Rising), >20=(RaisingPartially) < 20(Short) Ch<=2()]  [M1cap Med Short]";
                lblnote2.Text = @"";
                cboMCap.Enabled = false;
            }
            else
            {
                lblnote.Text = Strings.Strings.Get(@"Eqnote1");
                lblnote2.Text = @"[Mcap MoreThan 200 Cr or Co  Short and Aplha Pack]";
                cboMCap.Enabled = true;
            }
        }

        /// <summary>
        /// Builds the index list for _mid. When cap groups exist, it adds Rtok for the cash tokens,
        /// each cap group and FOSQ for the CashInFO tokens; for market 3, Rtok stands for the
        /// FODerivative tokens. Any group larger than FeatureMaster.TotalSymbol is left out.
        /// </summary>
        private void PopulateSectors()
        {
            if (cboindices == null)
                return;
            cboindices.Items.Clear();
            string[] mcap = SIMap.Indices(_mid, @"cap");
            string[] s = SIMap.Indices(_mid, @"sectors");
            string str = string.Empty;
            List<int> tokens;
            if (mcap != null && mcap.Length > 0)
            {
                tokens = Symbols.Symbols.CashTokens(_mid);
                if (tokens != null)
                {
                    str = @"Rtok";
                    cboindices.Items.Add(str);
                }
                foreach (string uu in mcap)
                {
                    tokens = SIMap.MappedTokensList(_mid, uu);
                    if (tokens == null) continue;
                    if (tokens.Count > FeatureMaster.TotalSymbol) continue;
                    cboindices.Items.Add(uu);
                }
                tokens = Symbols.Symbols.CashInFO(_mid);
                if (tokens != null)
                {
                    if (tokens.Count <= FeatureMaster.TotalSymbol)
                    {
                        str = @"FOSQ";
                        cboindices.Items.Add(str);
                    }
                }
            }
            if (_mid == 3)
            {
                tokens = Symbols.Symbols.FODerivative(_mid);
                if (tokens != null)
                {
                    if (tokens.Count <= FeatureMaster.TotalSymbol)
                    {
                        str = @"Rtok";
                        cboindices.Items.Add(str);
                    }
                }
            }
            // Sectors are sorted and follow a SmartList entry, but only when more than one item
            // already precedes them.
            if (s != null && s.Length > 0)
            {
                Array.Sort(s);
                if (cboindices.Items.Count > 1)
                {
                    str = @"SmartList";
                    cboindices.Items.Add(str);
                }
                foreach (string id in s)
                {
                    tokens = SIMap.MappedTokensList(_mid, id);
                    if (tokens == null) continue;
                    if (tokens.Count > FeatureMaster.TotalSymbol) continue;
                    cboindices.Items.Add(id);
                }
            }
            if (cboindices.Items.Count <= 0)
                return;
            // Market 1 selects NIFTY and market 2 SENSEX; if that name is absent, IndexOf gives
            // -1, which clears the selection. Other markets select the first item.
            switch (_mid)
                    {
                case 1:
                            cboindices.SelectedIndex = cboindices.Items.IndexOf(@"NIFTY");
                            break;
                        case 2:
                            cboindices.SelectedIndex = cboindices.Items.IndexOf(@"SENSEX");
                            break;
                        default:
                            cboindices.SelectedIndex = 0;
                            break;
                    }
        }

        /// <summary>
        /// Loads the token set for the chosen item; only when that yields a list is the selection
        /// remembered and a recalculation started. Choosing an item named Watchlist moves the
        /// selection to the entry before it.
        /// </summary>
        private void cboindices_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            _selInd = cboindices.SelectedIndex;
            _selIndName = cboindices.SelectedItem.ToString();
            if (ProcessData())
            {
                _oldselXch= _selXch;
                _oldselInd = _selInd;
                _oldselIndName = _selIndName;
                ProcessPotentialvolume();
            }
            if (_selIndName.Equals(@"Watchlist"))
            {
                cboindices.SelectedIndex = _selInd - 1;
            }
           
        }

        /// <summary>
        /// Maps the current selection to tokens. Rtok at position 0 uses FODerivative for market 3
        /// and CashTokens otherwise, FOSQ uses CashInFO, and any other broker-market entry is
        /// looked up in SIMap. The watchlist entry or a disabled exchange combo reads the watchlist
        /// named by the index item.
        /// </summary>
        private bool ProcessData()
        {
            if (_ctok == null)
                return false;
            List<int> x = new List<int>();
            if (cboxch.Enabled)
            {
                if (_selXch < UC.GetBrokerMktCount())
                {
                    if (_selInd == 0)
                    {
                        if (_selIndName.Equals(@"Rtok"))
                        {
                            x = _mid == 3 ? Symbols.Symbols.FODerivative(_mid) : Symbols.Symbols.CashTokens(_mid);
                            return LoadTokenList(x);
                        }
                    }
                    if (_selIndName.Equals(@"FOSQ"))
                    {
                        x = Symbols.Symbols.CashInFO(_mid);
                        return LoadTokenList(x);
                    }
                    x = SIMap.MappedTokensList(_mid, _selIndName);
                    return LoadTokenList(x);
                }
                if (_selXch >= UC.GetBrokerMktCount())
                {
                    _mid = 0;
                    x = WList.GetWLItems(_selIndName);
                    return LoadTokenList(x);
                }
            }
            else
            {
                _mid = 0;
                x = WList.GetWLItems(_selIndName);
                return LoadTokenList(x);
            }
            return true;
        }

        /// <summary>
        /// A null collection clears _ctok, recalculates with nothing selected so both lists end up
        /// empty, refreshes and returns false. Otherwise _ctok is replaced by a copy of the tokens.
        /// </summary>
        private bool LoadTokenList(ICollection<int> t)
        {
            if (t == null)
            {
                _ctok.Clear();
                ProcessPotentialvolume();
                RefreshTable();
                return false;
            }
            
            _ctok.Clear();
            foreach (int item in t)
            {
                int tok = item;
                _ctok.Add(tok);
            }
            return true;
        }
        /// <summary>
        /// Comparison for Sorter. Symbol uses ordinal string order, volPot% and volAmt read the
        /// dictionaries, and other columns parse Data.Symbol.Value as double, with unparsable text
        /// counting as 0. With _so 1 the operands swap: 30 versus 10 becomes 10.CompareTo(30) = -1,
        /// so 30 sorts first.
        /// </summary>
        private int Compare(int x, int y)
        {
            double xpval = 0.0;
            double ypval = 0.0;
            int val;
            if (_sc.Equals(@"Symbol"))
            {
                String s1 = Data.Symbol.Value(x, _sc);
                String s2 = Data.Symbol.Value(y, _sc);
                val = _so == 1 ? String.Compare(s2, s1, StringComparison.Ordinal) : String.Compare(s1, s2, StringComparison.Ordinal);
                return val;
            }
            switch (_sc)
            {
                case @"volPot%":
                    xpval = _potentialperDictionary[x];
                    ypval = _potentialperDictionary[y];
                    break;
                case @"volAmt":
                    xpval = _potentialvolumedDictionary[x];
                    ypval = _potentialvolumedDictionary[y];
                    break;
                default:
                    Double.TryParse(Data.Symbol.Value(x, _sc), out xpval);
                    Double.TryParse(Data.Symbol.Value(y, _sc), out ypval);
                    break;
            }
            val = _so != 1 ? xpval.CompareTo(ypval) : ypval.CompareTo(xpval);
            return val;
        }
        /// <summary>
        /// Sets each grid's row count from its list and repaints; a grid or list that is null is
        /// skipped.
        /// </summary>
        private void RefreshTable()
        {
            if (_tblrising != null)
            {
                if (_risingUv != null)
                {
                    _tblrising.RowCount = _risingUv.Count;
                    _tblrising.InvalidateTable();
                }
            }

            if (_tblfalling == null)
                return;
            if (_fallinUv == null) return;
            _tblfalling.RowCount = _fallinUv.Count;
            _tblfalling.InvalidateTable();
        }

        /// <summary>
        /// The market-cap filter changes GetMktcap's multiplier, so the lists are recalculated.
        /// </summary>
        private void cboMCap_SelectedIndexChanged(object sender, EventArgs e)
        {
            _selMCap = cboMCap.SelectedIndex;
            ProcessPotentialvolume();
        }
        /// <summary>
        /// Stores the chosen index and recalculates.
        /// </summary>
        private void cbovol_SelectedIndexChanged(object sender, EventArgs e)
        {
            _selAvgVol = cbovol.SelectedIndex;
            ProcessPotentialvolume();
        }

        /// <summary>
        /// Reads the market's average-volume file into the shared GetPotentialvolume only when
        /// CheckFileread reports it unread. Then it narrows _ctok to the tokens with data and takes
        /// the per-token average dictionary. It runs on a worker from ProcessPotentialvolume but on
        /// the UI thread from UpdateVolume.
        /// </summary>
        private void ReadFile()
        {
            if (_getpvg == null)
                _getpvg = new GetPotentialvolume();
            bool s = _getpvg.CheckFileread(_mid);
            if (s== false)
                _getpvg.ReadFile(_mid, _selXchName);
            _averagetoks = _getpvg.TokenList(_ctok);
            if (_averagetoks == null || (_averagetoks.Count < 0))
                return;
            _averagevolumeDictionary = _getpvg.AveragevolumeDictionary;
        }
        /// <summary>
        /// Timer path from the update thread, already on the UI thread through BeginInvoke.
        /// </summary>
        private void UpdateVolume()
        {
            ReadFile();
            CalculateRisingfallingpotentialvol();
        }

        private Task _task;
        private Thread t;


        /// <summary>
        /// Returns null and does nothing while the previous task is unfinished. Otherwise ReadFile
        /// runs on the thread pool and the calculation continues on the caller's synchronization
        /// context, so the caller must be on a thread that has one, here the UI thread.
        /// </summary>
        private Task ProcessPotentialvolume()
        {
            if (GetTaskStatus)
                return null;
            return _task = Task.Factory.StartNew(ReadFile).ContinueWith(t => CalculateRisingfallingpotentialvol(), TaskScheduler.FromCurrentSynchronizationContext());
        }

       
        /// <summary>
        /// Rebuilds both lists and both dictionaries from scratch; for BSE_FO the time slot is
        /// looked up per token's own market. With average 1000, multiplier 1.5 and CurVol 2000:
        /// 2000 &gt; 1500, so volAmt is 1000 and volPot% is (2000-1000)/1000*100 = 100. A positive
        /// EffectiveTime value puts the token in rising, a negative one in falling, zero in
        /// neither.
        /// </summary>
        private void CalculateRisingfallingpotentialvol()
        {
            string ltime;
            List<Averagepotentialvolumestructure> avgvol;
            try
            {
                ClearList();
                // First two characters of the last-traded time, used as the hour.
                string time = LoginManager.LTTimePart.Substring(0, 2);
                ltime = GetLttime(time, _mid);
                foreach (int tok in _averagetoks)
                {
                    if (_averagevolumeDictionary.TryGetValue(tok, out avgvol))
                    {
                        int vol;
                        int.TryParse(Data.Symbol.Value(tok, @"CurVol"), out vol);
                        if (_selXchName.Equals(@"BSE_FO"))
                        {
                            int lmid = Symbols.Symbols.MarketID(tok);
                            ltime = GetLttime(time, lmid);
                        }
                        // A multiplier of 0 means the token's cap band is outside the chosen
                        // filter, so it is skipped.
                        float f = GetMktcap(tok);
                        if (f <= 0) 
                            continue;
                        avgvol.ForEach(obj =>
                            {
                                string newtime = obj.Time;
                                if (!ltime.Equals(newtime))
                                    return;
                                double value = obj.Volume;
                                double newvol = value * f;
                                // Not above the scaled average: the token gets no dictionary entry
                                // and is not listed.
                                if (vol <= newvol)
                                    return;
                                _potentialvolumedDictionary[tok] = value;
                                // Guards the division; with value and vol both positive the
                                // percentage is finite, so the next test stores it.
                                if (vol <= 0 || !(value > 0))
                                    return;
                                double per = ((vol - value) / value) * 100;
                                if (per > 0 || !double.IsNaN(per))
                                   _potentialperDictionary[tok] = per;
                                float chval;
                                Single.TryParse(Data.Symbol.Value(tok, @"EffectiveTime"), out chval);
                                if (chval > 0)
                                {
                                    _risingUv.Add(tok);
                                    return;
                                }
                                if (chval < 0)
                                {
                                    _fallinUv.Add(tok);
                                }
                            });
                    }
                }
                // Default order is applied before the grids repaint; the refresh is marshalled
                // when this runs off the UI thread.
                DefaultSort();
                if (InvokeRequired)
                    BeginInvoke(new MethodInvoker(RefreshTable));
                else
                    RefreshTable();
            }
            catch (Exception ex)
            {
                // Any exception is logged, and the grids are not refreshed for this pass.
                Logs.Write(ex);
            }

        }

        /// <summary>
        /// Returns the first interval, in list order, that is greater than hour h. For example,
        /// hour '10' with intervals 9, 11 and 13 gives '11'. Past the last interval it returns '0',
        /// and with no interval list it returns an empty string; unparsable text counts as 0.
        /// </summary>
        private string GetLttime(string h,int mid)
        {
            List<string> dic = _getpvg.GetTimeinterval(mid.ToString());
            if (dic == null || (dic.Count < 0))
                return "";
            int cpt;
            Int32.TryParse(h, out cpt);
            int spt = 0;
            foreach (string dtime in dic)
            {
                int intervalpt;
                Int32.TryParse(dtime, out intervalpt);
                if (intervalpt > cpt)
                {
                    spt = intervalpt;
                    break;
                }
            }
            return spt.ToString();
        }

        /// <summary>
        /// Default order is volPot% descending for both lists; this does not refresh the grids.
        /// </summary>
        private void DefaultSort()
        {
            _sc = @"volPot%";
            if (_sc == null)
            {
                return;
            }
            _so = 1;
            _st.InsertionSort(_risingUv, Compare);
            _st.InsertionSort(_fallinUv, Compare);
        }
        /// <summary>
        /// Emptied before every recalculation so that tokens no longer qualifying disappear.
        /// </summary>
        private void ClearList()
        {
            _risingUv.Clear();
            _fallinUv.Clear();
            _potentialvolumedDictionary.Clear();
            _potentialperDictionary.Clear();
        }

        /// <summary>
        /// Multiplier for the average volume by market cap from CalculateMktcap. Filter 0 applies 2
        /// below 1000, 1.5 from 1000 to under 10000 and 1.1 from 10000 up; filters 1, 2 and 3 keep
        /// one of those bands and return 0 otherwise. For example, a cap of 5000 under filter 1
        /// gives 0.
        /// </summary>
        private float GetMktcap(int tok)
        {
            string mecapval = CalculateMktcap(tok);
            float mcapval;
            Single.TryParse(mecapval, out mcapval);
            float timeran = 0f;
            switch (_selMCap)
            {
                case 0:
                    if (mcapval < 1000)
                    {
                        timeran =(float) 2;
                    }
                    else if (mcapval >= 1000 && mcapval < 10000)
                    {
                        timeran = (float)1.5;
                    }
                    else if (mcapval >= 10000)
                    {
                        timeran = (float)1.1;
                    }
                    break;
                case 1:
                    if (mcapval < 1000)
                    {
                        timeran = 2;
                    }
                    break;
                case 2:
                    if (mcapval >= 1000 && mcapval < 10000)
                    {
                        timeran = (float)1.5;
                    }
                    break;
                case 3:
                    if (mcapval >= 10000)
                    {
                        timeran = (float)1.1;
                    }
                    break;
            }
            return timeran;
        }

        /// <summary>
        /// Total shares for the token's group times the Open value, divided by 10,000,000 and
        /// formatted with two decimals: 50,000,000 shares at 200 gives 1000.00.
        /// </summary>
        private string CalculateMktcap(int t)
        {
            String tFs = Data.Symbol.Value(t, @"FSV");
            int etm = Symbols.Symbols.MarketID(t);
            long psout = Symbols.Groups.GetTotalShares(etm, tFs);
            string rt = Data.Symbol.Value(t, @"Open");
            // An Open value that is not numeric is treated as 0.
            Single open;
            Single.TryParse(rt, out open);
            Single lmtt = psout*open;
            float dff = lmtt/10000000;
            return dff.ToString(@"0.00");
        }

#region Events
        /// <summary>
        /// Runs once from OnLoad with handlers detached: builds the index list and captures the
        /// selections and token set. BSE_FO goes to the all-markets path; otherwise _mid comes from
        /// the exchange combo (0 for watchlists). Handlers are reattached after the calculation
        /// task, or after the already running one if a new task was refused.
        /// </summary>
        private void PopulateControls()
        {
            PopulateIndexCombo();
            _selInd = cboindices.SelectedIndex;
            _selIndName = cboindices.SelectedItem.ToString();
            _selMCap = cboMCap.SelectedIndex;
            bool rttoken = ProcessData();
            if (_selXchName.Equals(@"BSE_FO"))
            {
                ChkWatchlist(true);
                return;
            }
            _mid = cboxch.Enabled && _selXch < UC.GetBrokerMktCount() ? UC.GetBrokerMktID(_selXch) : 0;
            Task tokenprocess = ProcessPotentialvolume() ?? _task;
            tokenprocess.ContinueWith(t => SubcribeEvents());
        }
        /// <summary>
        /// Reads every active market's file on a worker and calculates on the caller's context. If
        /// asked, it then reattaches the combo handlers through BeginInvoke, which happens only
        /// when InvokeRequired is true on the continuation's thread.
        /// </summary>
        private void ChkWatchlist(bool issubcribeevent)
        {
            Task tokenprocess = Task.Factory.StartNew(MultimarketFileread).ContinueWith(t =>CalculateRisingfallingpotentialvol(), TaskScheduler.FromCurrentSynchronizationContext());
            tokenprocess.ContinueWith(t1 =>
                {
                    if (InvokeRequired)
                        BeginInvoke(new MethodInvoker(() =>
                        {
                            if (issubcribeevent)
                                SubcribeEvents();
                        }));
                });
        }

        /// <summary>
        /// Points _mid and _selXchName at each active market in turn so ReadFile loads that market,
        /// then restores both from the _old fields. Combo handlers are detached before each read.
        /// </summary>
        private void MultimarketFileread()
        {
            List<int> seltok = UC.ActiveMarket;
            _oldselXchname = _selXchName;
            _oldselXch = _mid;
            foreach (int mid in seltok)
            {
                UnsubscribeEvents();
                _mid = mid;
                _selXchName= UC.GetMarketName(_mid);
                ReadFile();
            }
            _selXchName = _oldselXchname;
            _mid = _oldselXch;
        }
        private void GetValue()
        {
        }
        /// <summary>
        /// Marshals default sort, refresh and handler reattachment to the UI thread; when already
        /// on it, nothing happens.
        /// </summary>
        private void SetValue()
        {
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(() =>
                {
                    DefaultSort();
                    RefreshTable();
                    SubcribeEvents();
                }));
        }
        /// <summary>
        /// Each call adds another subscription, as event += does not check for an existing handler.
        /// </summary>
        private void SubcribeEvents()
        {
            cboxch.SelectedIndexChanged += cboxch_SelectedIndexChanged;
            cboindices.SelectedIndexChanged += cboindices_SelectedIndexChanged;
            cboMCap.SelectedIndexChanged += cboMCap_SelectedIndexChanged;
        }
        /// <summary>
        /// Removing a handler that is not attached has no effect.
        /// </summary>
        private void UnsubscribeEvents()
        {
            cboxch.SelectedIndexChanged -= cboxch_SelectedIndexChanged;
            cboindices.SelectedIndexChanged -= cboindices_SelectedIndexChanged;
            cboMCap.SelectedIndexChanged -= cboMCap_SelectedIndexChanged;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanelmain = new CTableLayoutPanel(this.components);
            this.panel3 = new CPanel();
            this.cboMCap = new System.Windows.Forms.ComboBox();
            this.cboxch = new System.Windows.Forms.ComboBox();
            this.splitContainer = new CSplitContainer();
            this.panel1 = new CPanel();
            this.panel2 = new CPanel();
            this.tableLayoutPanelFalling = new CTableLayoutPanel(this.components);
            this.cboindices = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel1 = new CFlowLayoutPanel(this.components);
            this.lblnote = new CLabel();
            this.cbovol = new System.Windows.Forms.ComboBox();
            this.lblnote2 = new CLabel();
            this.lblrising = new CLabel();
            this.img = new System.Windows.Forms.StatusStrip();
            this.tableContainer.SuspendLayout();
            this.tableLayoutPanelmain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolBarContainer
            // 
            this.ToolBarContainer.Size = new System.Drawing.Size(644, 24);
            // 
            // tableContainer
            // 
            this.tableContainer.Controls.Add(this.tableLayoutPanelmain);
            this.tableContainer.Size = new System.Drawing.Size(644, 240);
            // 
            // tableLayoutPanelmain
            // 
            this.tableLayoutPanelmain.ColumnCount = 5;
            this.tableLayoutPanelmain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelmain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanelmain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanelmain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tableLayoutPanelmain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelmain.Controls.Add(this.panel3, 4, 0);
            this.tableLayoutPanelmain.Controls.Add(this.cboMCap, 3, 0);
            this.tableLayoutPanelmain.Controls.Add(this.cboxch, 1, 0);
            this.tableLayoutPanelmain.Controls.Add(this.splitContainer, 0, 1);
            this.tableLayoutPanelmain.Controls.Add(this.cboindices, 2, 0);
            this.tableLayoutPanelmain.Controls.Add(this.flowLayoutPanel1, 0, 2);
            this.tableLayoutPanelmain.Controls.Add(this.lblrising, 0, 0);
            this.tableLayoutPanelmain.Controls.Add(this.img, 3, 2);
            this.tableLayoutPanelmain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelmain.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanelmain.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelmain.Name = "tableLayoutPanelmain";
            this.tableLayoutPanelmain.RowCount = 3;
            this.tableLayoutPanelmain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanelmain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelmain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanelmain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelmain.Size = new System.Drawing.Size(640, 236);
            this.tableLayoutPanelmain.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(615, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(25, 23);
            this.panel3.TabIndex = 7;
            // 
            // cboMCap
            // 
            this.cboMCap.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cboMCap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMCap.Font = new System.Drawing.Font("Mangal", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMCap.FormattingEnabled = true;
            this.cboMCap.Location = new System.Drawing.Point(525, 0);
            this.cboMCap.Margin = new System.Windows.Forms.Padding(0);
            this.cboMCap.Name = "cboMCap";
            this.cboMCap.Size = new System.Drawing.Size(90, 22);
            this.cboMCap.TabIndex = 4;
            this.cboMCap.SelectedIndexChanged += new System.EventHandler(this.cboMCap_SelectedIndexChanged);
            // 
            // cboxch
            // 
            this.cboxch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxch.Font = new System.Drawing.Font("Mangal", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboxch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(238)))), ((int)(((byte)(242)))));
            this.cboxch.FormattingEnabled = true;
            this.cboxch.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cboxch.Location = new System.Drawing.Point(325, 0);
            this.cboxch.Margin = new System.Windows.Forms.Padding(0);
            this.cboxch.Name = "cboxch";
            this.cboxch.Size = new System.Drawing.Size(75, 22);
            this.cboxch.TabIndex = 1;
            this.cboxch.SelectedIndexChanged += new System.EventHandler(this.cboxch_SelectedIndexChanged);
            // 
            // splitContainer
            // 
            this.tableLayoutPanelmain.SetColumnSpan(this.splitContainer, 5);
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 23);
            this.splitContainer.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.panel2);
            this.splitContainer.Panel2.Controls.Add(this.tableLayoutPanelFalling);
            this.splitContainer.Size = new System.Drawing.Size(640, 190);
            this.splitContainer.SplitterDistance = 93;
            this.splitContainer.SplitterWidth = 2;
            this.splitContainer.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(640, 93);
            this.panel1.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(640, 95);
            this.panel2.TabIndex = 4;
            // 
            // tableLayoutPanelFalling
            // 
            this.tableLayoutPanelFalling.ColumnCount = 1;
            this.tableLayoutPanelFalling.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFalling.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelFalling.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelFalling.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelFalling.Name = "tableLayoutPanelFalling";
            this.tableLayoutPanelFalling.RowCount = 2;
            this.tableLayoutPanelFalling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tableLayoutPanelFalling.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFalling.Size = new System.Drawing.Size(640, 95);
            this.tableLayoutPanelFalling.TabIndex = 0;
            // 
            // cboindices
            // 
            this.cboindices.DropDownHeight = 270;
            this.cboindices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboindices.DropDownWidth = 185;
            this.cboindices.Font = new System.Drawing.Font("Mangal", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboindices.FormattingEnabled = true;
            this.cboindices.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cboindices.IntegralHeight = false;
            this.cboindices.Location = new System.Drawing.Point(400, 0);
            this.cboindices.Margin = new System.Windows.Forms.Padding(0);
            this.cboindices.Name = "cboindices";
            this.cboindices.Size = new System.Drawing.Size(120, 22);
            this.cboindices.TabIndex = 6;
            this.cboindices.SelectedIndexChanged += new System.EventHandler(this.cboindices_SelectedIndexChanged);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.tableLayoutPanelmain.SetColumnSpan(this.flowLayoutPanel1, 3);
            this.flowLayoutPanel1.Controls.Add(this.lblnote);
            this.flowLayoutPanel1.Controls.Add(this.cbovol);
            this.flowLayoutPanel1.Controls.Add(this.lblnote2);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Font = new System.Drawing.Font("Mangal", 8.25F);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 213);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(500, 23);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // lblnote
            // 
            this.lblnote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lblnote.AutoSize = true;
            this.lblnote.Font = new System.Drawing.Font("Mangal", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblnote.Location = new System.Drawing.Point(0, 4);
            this.lblnote.Margin = new System.Windows.Forms.Padding(0);
            this.lblnote.Name = "lblnote";
            this.lblnote.Size = new System.Drawing.Size(0, 14);
            this.lblnote.TabIndex = 5;
            this.lblnote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbovol
            // 
            this.cbovol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.cbovol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbovol.FormattingEnabled = true;
            this.cbovol.Location = new System.Drawing.Point(0, 0);
            this.cbovol.Margin = new System.Windows.Forms.Padding(0);
            this.cbovol.Name = "cbovol";
            this.cbovol.Size = new System.Drawing.Size(63, 22);
            this.cbovol.TabIndex = 6;
            this.cbovol.Visible = false;
            this.cbovol.SelectedIndexChanged += new System.EventHandler(this.cbovol_SelectedIndexChanged);
            // 
            // lblnote2
            // 
            this.lblnote2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lblnote2.AutoSize = true;
            this.lblnote2.Location = new System.Drawing.Point(66, 4);
            this.lblnote2.Name = "lblnote2";
            this.lblnote2.Size = new System.Drawing.Size(0, 14);
            this.lblnote2.TabIndex = 7;
            this.lblnote2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblrising
            // 
            this.lblrising.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lblrising.AutoSize = true;
            this.lblrising.Font = new System.Drawing.Font("Mangal", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblrising.Location = new System.Drawing.Point(0, 4);
            this.lblrising.Margin = new System.Windows.Forms.Padding(0);
            this.lblrising.Name = "lblrising";
            this.lblrising.Size = new System.Drawing.Size(235, 14);
            this.lblrising.TabIndex = 0;
            this.lblrising.Text = "SRISE";
            this.lblrising.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // img
            // 
            this.tableLayoutPanelmain.SetColumnSpan(this.img, 2);
            this.img.Dock = System.Windows.Forms.DockStyle.None;
            this.img.Location = new System.Drawing.Point(615, 213);
            this.img.Name = "img";
            this.img.Size = new System.Drawing.Size(25, 22);
            this.img.TabIndex = 8;
            this.img.Text = "img";
            // 
            // UcPotentialunusualvolume
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UcPotentialunusualvolume";
            this.ClientSize = new System.Drawing.Size(644, 264);
            this.tableContainer.ResumeLayout(false);
            this.tableLayoutPanelmain.ResumeLayout(false);
            this.tableLayoutPanelmain.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private CTableLayoutPanel tableLayoutPanelmain;
        private CPanel panel3;
        private System.Windows.Forms.ComboBox cboMCap;
        private System.Windows.Forms.ComboBox cboxch;
        private CSplitContainer splitContainer;
        private CPanel panel1;
        private CPanel panel2;
        private CTableLayoutPanel tableLayoutPanelFalling;
        private System.Windows.Forms.ComboBox cboindices;
        private CFlowLayoutPanel flowLayoutPanel1;
        private CLabel lblnote;
        /// <summary>
        /// Hidden by the designer; its handler only stores the selected index and recalculates.
        /// </summary>
        private System.Windows.Forms.ComboBox cbovol;
        private CLabel lblnote2;
        private CLabel lblrising;
        /// <summary>
        /// Status strip holding the market-closed notice until the first download pass ends.
        /// </summary>
        private System.Windows.Forms.StatusStrip img;
    }
}
