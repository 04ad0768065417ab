/*
 * Shows a grid of the symbols that currently meet the enabled trend-scan criteria for one of three
 * groups, chosen by the constructor argument (1, 2 or any other value). Hovering over a symbol's
 * row opens a pop-up listing the criteria it matched and their stored times. TableInvalidate
 * rebuilds the token list from the TrendProcess dictionaries, keeps only tokens in the selected
 * watchlist or market list, and repaints the grid. It runs on the UI thread, both every 30 seconds
 * from a background thread and whenever the group's EventManager event fires. OnLoad subscribes to
 * that event and starts the thread; OnHandleDestroyed stops the loop, unsubscribes and hands both
 * table managers back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Core;
using Core.Table;
using Strings;
using WL;
using Symbols;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;

namespace Prog
{
    /// <summary>
    /// A user control holding the main symbol grid and a hidden pop-up panel, which share the
    /// row-indexed lists _tokens and _tokDet.
    /// </summary>
    public class TrendScanSymList : UserControl
    {
        /// <summary>
        /// Columns of the main grid. The IDs SYM, LTP and CHG are the keys that tbl_PaintCell,
        /// tbl_SortColumn and tbl_MouseEntered switch on.
        /// </summary>
        private TableColumn[] _col = {new TableColumn("SYM", 130, 0, true, false),
                                      new TableColumn("LTP", 65, 1, true, TableDefaults.PriceLight, TableDefaults.PriceDark),
                                      new TableColumn("CHG", 60, 2, true, true)
                                     };

        /// <summary>
        /// Columns of the pop-up grid. Their IDs CRITERIA and TIMESTAMP are the keys that
        /// tblul_PaintCell switches on.
        /// </summary>
        private TableColumn[] _colul = {new TableColumn("CRITERIA", 75, 0, true, false),
                                        new TableColumn("TIMESTAMP", 150, 1, true, false)
                                        };
        /// <summary>
        /// The main grid, which shows one row per entry in _tokens.
        /// </summary>
        private Table _tbl;
        /// <summary>
        /// The pop-up grid, which shows one row per entry in _tokDet.
        /// </summary>
        private Table _tblul;
        /// <summary>
        /// Fetched from TableManagers in TableCreation and stored back under the same key in
        /// OnHandleDestroyed.
        /// </summary>
        private TableManager _tm;
        /// <summary>
        /// Fetched in InitSnapQuate and stored back under its key in OnHandleDestroyed.
        /// </summary>
        private TableManager _tmul;

        /// <summary>
        /// Indexed directly by the criterion number (after the remapping in tblul_PaintCell), so
        /// entry order must line up with those numbers. Entry 0 is blank, and a number past the
        /// last entry would throw IndexOutOfRangeException.
        /// </summary>
        private readonly string[] _trend = { "",
                                             "OPENING TICK ABOVE PREV CLOSE",
                                             "OPENING TICK BELOW PREV CLOSE",
                                             "TICK ABOVE PREV DAY HIGH",
                                             "TICK BELOW PREV DAY HIGH",
                                             "TICK ABOVE PREV DAY CLOSE",
                                             "TICK BELOW PREV DAY CLOSE",
                                             "TICK ABOVE MOVING AVERAGE",
                                             "TICK BELOW MOVING AVERAGE",
                                             "TOI HIGH IN CASH/FUTURE OR TOI LOW IN OPTION",
                                             "TOI LOW IN CASH/FUTURE OR TOI HIGH IN OPTION",
                                             "RESISTANCE 1 BREAK IN CASH/FUTURE OR SUPPORT 1 BREAK IN OPTION",
                                             "TICK ABOVE AVERAGE",
                                             "TICK BELOW AVERAGE",
                                             "SUPPORT 1 BREAK IN CASH/FUTURE OR RESISTANCE 1 BREAK IN OPTION"
                                            };

        /// <summary>
        /// The background thread created in the constructor and started in OnLoad. It is marked as
        /// a background thread, so it does not keep the process alive.
        /// </summary>
        private readonly Thread _t;
        /// <summary>
        /// Supplies the row context menu and receives the token of the selected row and of
        /// double-clicked rows.
        /// </summary>
        private readonly global::Controls.SymCMenu _cMenuSym = new global::Controls.SymCMenu();
        /// <summary>
        /// The criteria shown in the pop-up for the symbol last hovered. It is cleared and refilled
        /// on each qualifying mouse-enter.
        /// </summary>
        private readonly List<MatchCriteria> _tokDet = new List<MatchCriteria>();
        /// <summary>
        /// Replaced with a fresh RowVector on every TableInvalidate. It stays null until the first
        /// rebuild, which is why the paint and click handlers check it for null.
        /// </summary>
        private RowVector _tokens;
        /// <summary>
        /// Loop flag for Run. OnHandleDestroyed sets it to false, and the thread then exits after
        /// its current sleep ends.
        /// </summary>
        private bool _proceed = true;
        /// <summary>
        /// Group selector set once in the constructor: 1 selects the bullish dictionaries and
        /// flags, 2 the bearish ones, and any other value the others.
        /// </summary>
        private readonly int _bb;
        private Panel _pnlCri;
        /// <summary>
        /// The last mouse position over the main grid, written by Grid_MouseMove and offset in
        /// place by tbl_MouseEntered.
        /// </summary>
        private Point _snapLocation = new Point();
        private CToolStrip _tsSnap;
        private ToolStripLabel _tslblSnapTitle;

        /// <summary>
        /// The argument l becomes _bb, which picks the data source, the event name and the filter
        /// flags. The tables must exist before the thread is created, because Run calls
        /// TableInvalidate, which needs _tbl.
        /// </summary>
        public TrendScanSymList(int l)
        {
            _bb = l;
            InitializeComponent();
            TableCreation();
            _t = new Thread(Run);
			_t.IsBackground = true;
            _t.Name = "TrendScanSymList";
        }
        /// <summary>
        /// Builds the main grid, wires its events and adds it to the control, then builds the
        /// pop-up panel through InitSnapQuate.
        /// </summary>
        private void TableCreation()
        {
            _tm = TableManagers.Get("TR-TS-Scrips-SYM");
            _tbl = new Table(_tm, _col);
            _tbl.PaintCell += tbl_PaintCell;
            _tbl.DoubleClick += tbl_DoubleClick;
            _tbl.SortColumn += tbl_SortColumn;
            _tbl.RowSelectionChanged += tbl_RowSelectionChanged;
            _tbl.Grid.MouseMove += Grid_MouseMove;
            _tbl.MouseEntered += tbl_MouseEntered;
            _tbl.MouseLeaved += tbl_MouseLeaved;
            // Row right-clicks use the menu from _cMenuSym. Selection and double-click hand the
            // token to the same object.
            _tbl.ContextMenuStripRow = _cMenuSym.MkMenu();
            this.Controls.Add(_tbl.Grid);
            InitSnapQuate();

        }

        /// <summary>
        /// Hides the pop-up whenever the pointer leaves a cell.
        /// </summary>
        void tbl_MouseLeaved(int rowIndex, int colIndex)
        {
            _pnlCri.Visible = false;
        }

        /// <summary>
        /// Fills _tokDet with the hovered row's criteria and shows the pop-up next to the pointer.
        /// It skips the header (negative row) and the SYM column, so the pop-up only appears over
        /// the other columns.
        /// </summary>
        void tbl_MouseEntered(int rowIndex, int colIndex)
        {
            if (rowIndex < 0)
                return;

            if (_tbl.GetColumnID(colIndex) == "SYM")
            {
                return;
            }

            // Uses the row index on _tokens without a null check, so the grid's row count must
            // come from a completed TableInvalidate.
            int token = _tokens.Token(rowIndex);

            Dictionary<int, string> Unikeys;
            // Picks the same per-group dictionary that TableInvalidate uses for this _bb. A token
            // missing from that dictionary yields null and an early return.
            switch (_bb)    //set market condition
            {
                case 1:
                    Unikeys = TrendProcess.UniToksBullish.ContainsKey(token) ? TrendProcess.UniToksBullish[token] : null;
                    break;
                case 2:
                    Unikeys = TrendProcess.UniToksBearish.ContainsKey(token) ? TrendProcess.UniToksBearish[token] : null;
                    break;
                default:
                    Unikeys = TrendProcess.UniToksOthers.ContainsKey(token) ? TrendProcess.UniToksOthers[token] : null;
                    break;
            }

            if (Unikeys == null || Unikeys.Count <= 0)
                return;

            // Cleared only after a non-empty dictionary is found, so hovering a token with no
            // criteria keeps the previous list and leaves the pop-up untouched.
            _tokDet.Clear();
            switch (_bb)
            {
                case 1:
                    // Inside the switch, continue moves on to the next criterion and skips it,
                    // while goto default records it. A listed criterion is shown only when its
                    // TrendProcess flag is on. Any criterion not listed here is always shown.
                    foreach (KeyValuePair<int, string> data in Unikeys)
                    {
                        int ID = data.Key;
                        switch (ID)
                        {
                            case (int)TrendPalsKeys.Enum.OPENTICKHAB:
                                if (!TrendProcess.BUOPGAP)
                                    continue;
                                goto default;
                            case (int)TrendPalsKeys.Enum.TICKHABHIGH:
                                if (!TrendProcess.BURCPDAYHIGH)
                                    continue;
                                goto default;
                            case (int)TrendPalsKeys.Enum.TICKHABCLOSE:
                                if (!TrendProcess.BURCPDAYCLOSE)
                                    continue;
                                goto default;
                            case (int)TrendPalsKeys.Enum.TICKHABMA:
                                if (!TrendProcess.BUMA)
                                    continue;
                                goto default;
                            // Three criterion keys share the single BURES flag.
                            case (int)TrendPalsKeys.Enum.RS1BFUTCASH:
                            case (int)TrendPalsKeys.Enum.S1BFUTCASH:
                            case (int)TrendPalsKeys.Enum.SUPS1BOPTION:
                                if (!TrendProcess.BURES)
                                    continue;
                                goto default;
                            case (int)TrendPalsKeys.Enum.TICKHABALL:
                                if (!TrendProcess.BUALOAVG)
                                    continue;
                                goto default;
                            // Records the criterion number together with its stored string.
                            // tblul_PaintCell later shows that string in the CRITERIA column.
                            default:
                                var criteriaBU = new MatchCriteria
                                {
                                    Criteria = data.Key,
                                    Date = data.Value
                                };

                                _tokDet.Add(criteriaBU);
                                break;
                        }
                    }
                    break;
                case 2:
                    // Same filtering as the bullish branch, using the bearish keys and BE flags.
                    foreach (KeyValuePair<int, string> data in Unikeys)
                    {
                        int ID = data.Key;
                        switch (ID)
                        {
                            case (int)TrendPalsKeys.Enum.OPENTICKBEB:
                                if (!TrendProcess.BEOPGAP)
                                    continue;
                                goto default;
                            case (int)TrendPalsKeys.Enum.TICKBEBLOW:
                                if (!TrendProcess.BERCPDAYLOW)
                                    continue;
                                goto default;
                            case (int)TrendPalsKeys.Enum.TICKBEBCLOSE:
                                if (!TrendProcess.BERCPDAYCLOSE)
                                    continue;
                                goto default;
                            case (int)TrendPalsKeys.Enum.TICKBEBMA:
                                if (!TrendProcess.BEMA)
                                    continue;
                                goto default;
                            // Three criterion keys share the single BESUP flag.
                            case (int)TrendPalsKeys.Enum.RS1BOPTION:
                            case (int)TrendPalsKeys.Enum.S1BOPTION:
                            case (int)TrendPalsKeys.Enum.SUPS1BFUTCASH:
                                if (!TrendProcess.BESUP)
                                    continue;
                                goto default;
                            case (int)TrendPalsKeys.Enum.TICKBEBALL:
                                if (!TrendProcess.BEBLOAVG)
                                    continue;
                                goto default;
                            default:
                                var criteriaBU = new MatchCriteria
                                {
                                    Criteria = data.Key,
                                    Date = data.Value
                                };

                                _tokDet.Add(criteriaBU);
                                break;
                        }
                    }
                    break;
                default:
                    {
                        // Only the two open-interest keys are gated, by OTOIHigh and OTOILow.
                        // Every other key is always shown.
                        foreach (KeyValuePair<int, string> data in Unikeys)
                        {
                            int ID = data.Key;
                            switch (ID)
                            {
                                case (int)TrendPalsKeys.Enum.HOPIOC:
                                    if (!TrendProcess.OTOIHigh)
                                        continue;
                                    goto default;
                                case (int)TrendPalsKeys.Enum.HOPIUC:
                                    if (!TrendProcess.OTOILow)
                                        continue;
                                    goto default;
                                default:
                                    var criteriaBU = new MatchCriteria
                                    {
                                        Criteria = data.Key,
                                        Date = data.Value
                                    };

                                    _tokDet.Add(criteriaBU);
                                    break;
                            }
                        }
                        break;
                    }
            }
            _tslblSnapTitle.Text = "Snap Quote : " + Symbols.Symbols.Name(token);
            // The pop-up sits 25 pixels from the top. Its X is the last pointer X plus 25, and
            // that offset is written into _snapLocation itself, so it builds up by another 25
            // until Grid_MouseMove overwrites it.
            _snapLocation.Y = 25;
            _snapLocation.X += 25;
            var location = _snapLocation;
            // Flips the pop-up to the left of the pointer when it would cross the right edge less
            // 22 pixels. For example, with Width 600 and pointer X 400: X becomes 425, and 425+280
            // = 705 > 578, so X = 425−(280+25) = 120.
            if ((location.X + _pnlCri.Width) > (this.Width - 22))
            {
                location.X -= (_pnlCri.Width + 25);
            }
            _pnlCri.Location = location;
            _pnlCri.Visible = true;
            _pnlCri.BringToFront();

            // Setting the row count to _tokDet.Count ties the pop-up grid's rows to the list that
            // tblul_PaintCell indexes.
            _tblul.RowCount = _tokDet.Count;
            _tblul.InvalidateTable();
        }

        /// <summary>
        /// Only records the pointer position. tbl_MouseEntered uses it as the anchor for the
        /// pop-up.
        /// </summary>
        private void Grid_MouseMove(object sender, MouseEventArgs e)
        {
            _snapLocation = e.Location;
        }

        /// <summary>
        /// Builds the hidden 280×180 pop-up panel: a title strip docked on top and the criteria
        /// grid below it. The panel is added to this control, so its Location is in this control's
        /// coordinates.
        /// </summary>
        private void InitSnapQuate()
        {
            _tmul = TableManagers.Get("TR-TS-Scrips-CD");
            _tblul = new Table(_tmul, _colul);
            _tblul.PaintCell += tblul_PaintCell;

            _pnlCri = new Panel
            {
                BorderStyle = BorderStyle.FixedSingle,
                Size = new Size(280, 180)
            };

            _tsSnap = new CToolStrip
            {
                GripStyle = ToolStripGripStyle.Hidden,
                Dock = DockStyle.Top
            };

            _tslblSnapTitle = new ToolStripLabel();
            var index = _tsSnap.Items.Add(_tslblSnapTitle);

            // The grid is added before the docked strip, and docking order follows the order
            // controls are added, so adding them in the other order changes the layout.
            _pnlCri.Controls.Add(_tblul.Grid);
            _pnlCri.Controls.Add(_tsSnap);

            _pnlCri.Visible = false;
            this.Controls.Add(_pnlCri);
        }

        /// <summary>
        /// Fills the pop-up cells from _tokDet by row. Rows outside the list are left blank, which
        /// covers a repaint between a row-count change and a list refill.
        /// </summary>
        private void tblul_PaintCell(PaintCellArgs e)
        {
            if (e.Row < 0 || _tokDet == null || _tokDet.Count <= 0 || e.Row >= _tokDet.Count)
                return;

            string txt = "";
            switch (e.ID)
            {
                // The TIMESTAMP column gets the criterion description looked up in _trend,
                // coloured by criterion.
                case "TIMESTAMP":
                    var criteria = _tokDet[e.Row];
                    int criteriaNo = criteria.Criteria;
                    int cValue = criteriaNo;

                    // Criterion numbers 15 and 17 borrow the text of S1BFUTCASH, and 16 and 18
                    // borrow that of S1BOPTION. Every other number is used as the _trend index
                    // unchanged.
                    if (criteriaNo == 15 || criteriaNo == 17)
                        cValue = (int)TrendPalsKeys.Enum.S1BFUTCASH;
                    if (criteriaNo == 16 || criteriaNo == 18)
                        cValue = (int)TrendPalsKeys.Enum.S1BOPTION;
                    txt = _trend[cValue];

                    // The colour is picked from the original criterion number, not the remapped
                    // one. Criteria not listed keep the default text colour.
                    switch (criteriaNo)
                    {
                        case (int)TrendPalsKeys.Enum.TICKHABHIGH:
                            e.TextColor = Color.FromArgb(0, 128, 192);
                            break;
                        case (int)TrendPalsKeys.Enum.TICKBEBLOW:
                            e.TextColor = Color.FromArgb(200, 128, 128);
                            break;
                        case (int)TrendPalsKeys.Enum.TICKHABCLOSE:
                            e.TextColor = Color.FromArgb(0, 0, 255);
                            break;
                        case (int)TrendPalsKeys.Enum.TICKBEBCLOSE:
                            e.TextColor = Color.FromArgb(255, 128, 0);
                            break;
                        case (int)TrendPalsKeys.Enum.TICKHABMA:
                            e.TextColor = Color.FromArgb(0, 0, 160);
                            break;
                        case (int)TrendPalsKeys.Enum.TICKBEBMA:
                            e.TextColor = Color.FromArgb(255, 0, 128);
                            break;
                        case (int)TrendPalsKeys.Enum.RS1BFUTCASH:
                        case (int)TrendPalsKeys.Enum.S1BFUTCASH:
                        case (int)TrendPalsKeys.Enum.SUPS1BOPTION:
                            e.TextColor = Color.FromArgb(0, 192, 0);
                            break;
                        case (int)TrendPalsKeys.Enum.RS1BOPTION:
                        case (int)TrendPalsKeys.Enum.S1BOPTION:
                        case (int)TrendPalsKeys.Enum.SUPS1BFUTCASH:
                            e.TextColor = Color.FromArgb(255, 128, 128);
                            break;
                        case (int)TrendPalsKeys.Enum.HOPIOC:
                            e.TextColor = Color.FromArgb(255, 0, 128);
                            break;
                        case (int)TrendPalsKeys.Enum.HOPIUC:
                            e.TextColor = Color.FromArgb(255, 128, 0);
                            break;
                        case (int)TrendPalsKeys.Enum.TICKHABALL:
                            e.TextColor = Color.Violet;
                            break;
                        case (int)TrendPalsKeys.Enum.TICKBEBALL:
                            e.TextColor = Color.Plum;
                            break;
                    }

                    break;
                // The CRITERIA column gets the string stored with the criterion in the
                // TrendProcess dictionary.
                case "CRITERIA":
                    txt = _tokDet[e.Row].Date;
                    break;
            }
            e.CellValue = txt;
        }

        /// <summary>
        /// Re-sorts _tokens by the grid's current sort column. SYM is sorted as text through ASort,
        /// and every other column numerically through NSort. With no sort column the order is left
        /// as built.
        /// </summary>
        private void tbl_SortColumn()
        {
            var sortColumnID = _tbl.SortColumnId;

            if (sortColumnID == null)
                return;

            var sortOrder = _tbl.SortOrderColumn;

            if (sortColumnID == "SYM")
                _tokens.ASort(sortColumnID, sortOrder);
            else
                _tokens.NSort(sortColumnID, sortOrder);
        }

        /// <summary>
        /// Ignores invalid rows and tokens that are zero or negative. Otherwise it stores the token
        /// for the context menu and raises SendTradePannel with it through EventManager.
        /// </summary>
        private void tbl_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0 || _tokens == null || _tokens.Count <= 0 || rowIndex >= _tokens.Count)
                return;

            var token = _tokens.Token(rowIndex);

            if (token <= 0) return;

            _cMenuSym.selectedToken = token;

            EventManager.Invoke("SendTradePannel",token);
        }

        /// <summary>
        /// Passes the token of a valid row to the symbol menu's double-click handling. Unlike
        /// selection, it has no check on the token's value.
        /// </summary>
        private void tbl_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0 || _tokens == null || _tokens.Count <= 0 || rowIndex >= _tokens.Count)
                return;

            var token = _tokens.Token(rowIndex);

            _cMenuSym.DoubleClickEvent(token);            
        }

        /// <summary>
        /// Each cell's text comes from Data.Symbol.Value for the row's token and the column ID, so
        /// the grid shows current values at each repaint, not values captured at rebuild.
        /// </summary>
        private void tbl_PaintCell(PaintCellArgs e)
        {
            if (e.Row < 0 || _tokens == null || _tokens.Count <= 0 || e.Row >= _tokens.Count)
                return;

            string txt = Data.Symbol.Value(_tokens.Token(e.Row), e.ID);

            // For CHG, text containing a minus sign takes the down colour. Text without one takes
            // the up colour unless it contains N.A. A percent sign is always appended, for example
            // "1.25" becomes "1.25%".
            if (e.ID == "CHG")
            {
                if (txt.Contains("-"))
                    e.TextColor = TableDefaults.ChangeDownColor;
                else if (!txt.Contains("N.A."))
                    if (!txt.Contains("--"))
                        e.TextColor = TableDefaults.ChangeUpColor;

                txt = txt + "%";
            }
            e.CellValue = txt;
        }

        /// <summary>
        /// Subscribes to the group's row event before starting the thread, so both refresh paths
        /// are in place from the first load. Load runs once per control, and the thread can be
        /// started only once.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            switch (_bb)
            {
                case 1:
                    EventManager.Add("BULLSTRows", UpdateTSScrips);
                    break;
                case 2:
                    EventManager.Add("BEARSTRows", UpdateTSScrips);
                    break;
                default:
                    EventManager.Add("OTHERSTRows", UpdateTSScrips);
                    break;
            }
            _t.Start();
        }

        /// <summary>
        /// Stops the refresh loop and unsubscribes from the same event name OnLoad chose for this
        /// _bb. It then returns both managers under the keys they were fetched with.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            _proceed = false;
            switch (_bb)
            {
                case 1:
                    EventManager.Remove("BULLSTRows", UpdateTSScrips);
                    break;
                case 2:
                    EventManager.Remove("BEARSTRows", UpdateTSScrips);
                    break;
                default:
                    EventManager.Remove("OTHERSTRows", UpdateTSScrips);
                    break;
            }
            TableManagers.Set("TR-TS-Scrips-SYM", _tm);
            TableManagers.Set("TR-TS-Scrips-CD", _tmul);
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Refresh loop for the background thread. Each pass marshals TableInvalidate to the UI
        /// thread with a blocking Invoke and then sleeps 30 seconds, so the first rebuild happens
        /// right after OnLoad.
        /// </summary>
        void Run()
        {
            MethodInvoker m = null;

            while (_proceed)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(m = () => TableInvalidate());
                }
                else
                {
                    TableInvalidate();
                }

                Thread.Sleep(30000);
            }
        }

        /// <summary>
        /// Handler for the group's EventManager event. The argument is ignored, and the grid is
        /// rebuilt on the UI thread.
        /// </summary>
        private void UpdateTSScrips(object obj)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => TableInvalidate()));
            }
            else
            {
                TableInvalidate();
            }
        }

        /// <summary>
        /// Rebuilds _tokens from scratch, then sorts it, resets the row count and repaints. Each
        /// group branch picks the allowed token list fs, keeps the dictionary tokens that have at
        /// least one enabled criterion, and sets the window title.
        /// </summary>
        private void TableInvalidate()
        {
            if (_tbl == null)
                return;

            _tokens = new RowVector();
            List<int> fs;
            // Stays 0 when the watchlist path is taken, and that 0 is what reaches
            // UC.GetMarketName for the title.
            int broker = 0;


            switch (_bb)
            {
                case 1:
                    // The named watchlist is used when the selected index is at or past
                    // UC.GetBrokerMktCount() or the entitlement is at or below UserDiamond.
                    // Otherwise, selection 0 gives all cash tokens of that market, and any other
                    // selection gives the tokens mapped to the named index.
                    if (TrendProcess.BUSelWL >= UC.GetBrokerMktCount() || LoginManager.Entitlement <= FeatureMaster.UserDiamond)
                    {
                        fs = WList.GetWLItems(TrendProcess.BUSelIndname);
                    }
                    else
                    {
                        broker = UC.GetBrokerMktID(TrendProcess.BUSelWL);
                        fs = TrendProcess.BUSelInd == 0
                                 ? Symbols.Symbols.CashTokens(broker)
                                 : SIMap.MappedTokensList(broker, TrendProcess.BUSelIndname);
                    }

                    // When fs is null, no token is added and the grid ends up empty, but the title
                    // is still set.
                    if (fs != null)
                    {
                        List<int> l = new List<int>();

                        foreach (int tk in TrendProcess.UniToksBullish.Keys)
                        {
                            Dictionary<int, string> Unikeys = TrendProcess.UniToksBullish.ContainsKey(tk)
                                                                  ? TrendProcess.UniToksBullish[tk]
                                                                  : new Dictionary<int, string>();

                            var proceed = false;

                            // A token qualifies as soon as one of its keys is a listed criterion
                            // with its flag on. An enabled match sets proceed and breaks out. A
                            // disabled one hits continue, which moves to the next key. Keys not
                            // listed never qualify a token, even though the pop-up would show
                            // them.
                            foreach (var id in Unikeys.Select(i => i.Key))
                            {
                                switch (id)
                                {
                                    case (int)TrendPalsKeys.Enum.OPENTICKHAB:
                                        if (!TrendProcess.BUOPGAP)
                                            continue;
                                        proceed = true;
                                        break;
                                    case (int)TrendPalsKeys.Enum.TICKHABHIGH:
                                        if (!TrendProcess.BURCPDAYHIGH)
                                            continue;
                                        proceed = true;
                                        break;
                                    case (int)TrendPalsKeys.Enum.TICKHABCLOSE:
                                        if (!TrendProcess.BURCPDAYCLOSE)
                                            continue;
                                        proceed = true;
                                        break;
                                    case (int)TrendPalsKeys.Enum.TICKHABMA:
                                        if (!TrendProcess.BUMA)
                                            continue;
                                        proceed = true;
                                        break;
                                    case (int)TrendPalsKeys.Enum.RS1BFUTCASH:
                                    case (int)TrendPalsKeys.Enum.S1BFUTCASH:
                                    case (int)TrendPalsKeys.Enum.SUPS1BOPTION:
                                        if (!TrendProcess.BURES)
                                            continue;
                                        proceed = true;
                                        break;
                                    case (int)TrendPalsKeys.Enum.TICKHABALL:
                                        if (!TrendProcess.BUALOAVG)
                                            continue;
                                        proceed = true;
                                        break;
                                }
                                if (proceed)
                                    break;
                            }

                            if (!proceed) continue;
                            // Only tokens also present in fs are kept. List.Contains is a linear
                            // search, so this step costs the size of fs for each qualifying token.
                            if (fs.Contains(tk))
                                l.Add(tk);
                        }

                        // Tokens go into _tokens in reverse dictionary order. This only shows when
                        // no sort column is set, because tbl_SortColumn re-orders the list
                        // afterwards.
                        for (int i = l.Count - 1; i >= 0; i--)
                        {
                            _tokens.Add(l[i]);
                        }
                    }
                    // The title is first set to the group's localized label plus a space, then
                    // read back and combined with the market name and the selected index name.
                    this.TopLevelControl.Text = Strings.Strings.Get("STRING902") + " ";
                    var c = this.TopLevelControl;
                    this.TopLevelControl.Text = global::Controls.UControls.InstrumentPlusIndname(c.Text, UC.GetMarketName(broker),
                                                                                          " ", TrendProcess.BUSelIndname);
                    break;
                case 2:
                    // Same selection and filtering as the bullish branch, using the BE settings
                    // and the bearish dictionary.
                    if (TrendProcess.BESelWL >= UC.GetBrokerMktCount() || LoginManager.Entitlement <= FeatureMaster.UserDiamond)
                    {
                        fs = WList.GetWLItems(TrendProcess.BESelIndName);
                    }
                    else
                    {
                        broker = UC.GetBrokerMktID(TrendProcess.BESelWL);
                        fs = TrendProcess.BESelInd == 0
                                 ? Symbols.Symbols.CashTokens(broker)
                                 : SIMap.MappedTokensList(broker, TrendProcess.BESelIndName);
                    }
                    if (fs != null)
                    {
                        List<int> l = new List<int>();

                        foreach (int tk in TrendProcess.UniToksBearish.Keys)
                        {
                            Dictionary<int, string> Unikeys = TrendProcess.UniToksBearish.ContainsKey(tk)
                                                                  ? TrendProcess.UniToksBearish[tk]
                                                                  : new Dictionary<int, string>();

                            var proceed = false;

                            foreach (var id in Unikeys.Select(i => i.Key))
                            {
                                switch (id)
                                {
                                    case (int)TrendPalsKeys.Enum.OPENTICKBEB:
                                        if (!TrendProcess.BEOPGAP)
                                            continue;
                                        proceed = true;
                                        break;
                                    case (int)TrendPalsKeys.Enum.TICKBEBLOW:
                                        if (!TrendProcess.BERCPDAYLOW)
                                            continue;
                                        proceed = true;
                                        break;
                                    case (int)TrendPalsKeys.Enum.TICKBEBCLOSE:
                                        if (!TrendProcess.BERCPDAYCLOSE)
                                            continue;
                                        proceed = true;
                                        break;
                                    case (int)TrendPalsKeys.Enum.TICKBEBMA:
                                        if (!TrendProcess.BEMA)
                                            continue;
                                        proceed = true;
                                        break;
                                    case (int)TrendPalsKeys.Enum.RS1BOPTION:
                                    case (int)TrendPalsKeys.Enum.S1BOPTION:
                                    case (int)TrendPalsKeys.Enum.SUPS1BFUTCASH:
                                        if (!TrendProcess.BESUP)
                                            continue;
                                        proceed = true;
                                        break;
                                    case (int)TrendPalsKeys.Enum.TICKBEBALL:
                                        if (!TrendProcess.BEBLOAVG)
                                            continue;
                                        proceed = true;
                                        break;
                                }
                                if (proceed)
                                    break;
                            }

                            if (!proceed) continue;
                            if (fs.Contains(tk))
                                l.Add(tk);
                        }

                        for (int i = l.Count - 1; i >= 0; i--)
                        {
                            _tokens.Add(l[i]);
                        }
                    }

                    this.TopLevelControl.Text = Strings.Strings.Get("STRING903") + " ";
                    var ct = this.TopLevelControl;
                    this.TopLevelControl.Text = global::Controls.UControls.InstrumentPlusIndname(ct.Text, UC.GetMarketName(broker),
                                                                                          " ", TrendProcess.BESelIndName);
                    break;
                default:
                    // Same selection as the other branches, using the OT settings and the others
                    // dictionary. Only the two open-interest keys can qualify a token here.
                    if (TrendProcess.OTSelWL >= UC.GetBrokerMktCount() || LoginManager.Entitlement <= FeatureMaster.UserDiamond)
                    {
                        fs = WList.GetWLItems(TrendProcess.OTSelIndName);
                    }
                    else
                    {
                        broker = UC.GetBrokerMktID(TrendProcess.OTSelWL);
                        fs = TrendProcess.OTSelInd == 0
                                 ? Symbols.Symbols.CashTokens(broker)
                                 : SIMap.MappedTokensList(broker, TrendProcess.OTSelIndName);
                    }
                    if (fs != null)
                    {
                        List<int> l = new List<int>();

                        foreach (int tk in TrendProcess.UniToksOthers.Keys)
                        {
                            Dictionary<int, string> Unikeys = TrendProcess.UniToksOthers.ContainsKey(tk)
                                                                  ? TrendProcess.UniToksOthers[tk]
                                                                  : new Dictionary<int, string>();

                            var proceed = false;

                            foreach (var id in Unikeys.Select(i => i.Key))
                            {
                                switch (id)
                                {
                                    case (int)TrendPalsKeys.Enum.HOPIOC:
                                        if (!TrendProcess.OTOIHigh)
                                            continue;
                                        proceed = true;
                                        break;
                                    case (int)TrendPalsKeys.Enum.HOPIUC:
                                        if (!TrendProcess.OTOILow)
                                            continue;
                                        proceed = true;
                                        break;
                                }
                                if (proceed)
                                    break;
                            }

                            if (!proceed) continue;
                            // In this group, the token's underlying token is checked against fs,
                            // not the token itself, so a token qualifies when its underlying is in
                            // the selected list.
                            int ul = Convert.ToInt32(Symbols.Symbols.UnderLyingToken(tk));
                            if (fs.Contains(ul))
                                l.Add(tk);
                        }

                        for (int i = l.Count - 1; i >= 0; i--)
                        {
                            _tokens.Add(l[i]);
                        }
                    }

                    this.TopLevelControl.Text = Strings.Strings.Get("STRING956") + " ";
                    var cto = this.TopLevelControl;
                    this.TopLevelControl.Text = global::Controls.UControls.InstrumentPlusIndname(cto.Text, UC.GetMarketName(broker),
                                                                                          " ", TrendProcess.OTSelIndName);
                    break;

            }

            // Sorting runs before RowCount is set, so the first repaint already shows the sorted
            // order.
            tbl_SortColumn();
            _tbl.RowCount = _tokens.Count;
            _tbl.InvalidateTable();
        }

        /// <summary>
        /// The usual designer dispose pattern. components is never assigned in this class, so only
        /// the base disposal does any work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer setup: font-based autoscaling and the control name. The grids themselves are
        /// built in TableCreation.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TrendScanSymList";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One pop-up row, pairing a criterion number with the string stored for it in the
        /// TrendProcess dictionary.
        /// </summary>
        private struct MatchCriteria
        {
            /// <summary>
            /// Key from the TrendProcess dictionary. tblul_PaintCell uses it to pick the text in
            /// _trend and the colour.
            /// </summary>
            public int Criteria;
            /// <summary>
            /// Value from the TrendProcess dictionary, shown as is in the CRITERIA column.
            /// </summary>
            public string Date;
        }
    }
}
