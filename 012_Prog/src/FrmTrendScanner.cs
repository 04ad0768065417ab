/*
 * Builds a trend scanner window with four result tables (bullish, bearish, others and all), each
 * placed in its own panel and wired to paint, double-click, row-selection and context-menu
 * handlers. The constructors run the designer setup, fill the exchange, day-range, level and
 * period combos, and then create the tables. The three-argument constructor also picks a starting
 * tab. On load, the saved scanner settings are fetched from TrendProcess, and LoadItem copies them
 * into check boxes, text boxes and combos, sets a criterion code for each enabled check, restores
 * each tab's selected watchlist and index, and finally selects a tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AppLogs;
using Controls;
using Core;
using Core.Table;
using ExData;
using Strings;
using Symbols;
using DradeVel;


namespace Prog
{
    public partial class FrmTrendScanner : WndFrame
    {
        // CONSTANTS
        private const int OldotSelXch = 0;

        // MENUS
        private readonly SymCMenu _cMenuSym = new SymCMenu();
        private readonly SecCmenu _cMenuInd = new SecCmenu();
        /// <summary>
        /// Set only in the constructors. It becomes FillLastColumn on all four tables, and the
        /// parameterless constructor leaves it false.
        /// </summary>
        private readonly bool _colfil;
        /// <summary>
        /// Only the single-argument constructor sets this, copying the same value as the
        /// column-fill flag.
        /// </summary>
        private readonly bool _fireIndexChange;
        /// <summary>
        /// Readonly, so it is decided at construction. Only the constructor that takes a tab index
        /// makes it true, and LoadItem checks it before the saved tab flags.
        /// </summary>
        private readonly bool _isSelectedindexchanged;
        private bool _nonNumber;
        private bool _firstsingleevent;
        // STRINGS
        private string _selXchName = "";
        private string _selIndName = "";
        private string _bullSelIndName = "";
        private string _bearSelIndName = "";
        private string _otSelIndName = "";
        /// <summary>
        /// Period letters start at 'D'. LoadItem maps 'D' to combo index 0, 'W' to 1 and any other
        /// letter to 2.
        /// </summary>
        private char _selResprd = 'D';
        private char _selSupPrd = 'D';

        // SYM ARR
        private readonly List<int> _wlBullToks = new List<int>();
        private readonly List<int> _wlBearToks = new List<int>();
        private readonly List<int> _wlOtToks = new List<int>();
        /// <summary>
        /// Maps an int key to a list of ints. The bearish scan data below uses a different value
        /// type from the other three scan dictionaries.
        /// </summary>
        private readonly Dictionary<int, List<int>> _wlAllTokDictionary = new Dictionary<int, List<int>>();
        private readonly List<int> _bullish = new List<int>();
        private readonly List<int> _bearish = new List<int>();
        private readonly List<int> _others = new List<int>();
        private readonly List<int> _allitems = new List<int>();
        private readonly Dictionary<int, TrendScannerSingleEvent> _bullScanData = new Dictionary<int, TrendScannerSingleEvent>();
        private readonly Dictionary<int, Trendscannerbearishsingle> _bearScanData = new Dictionary<int, Trendscannerbearishsingle>();
        private readonly Dictionary<int, TrendScannerSingleEvent> _otherScanData = new Dictionary<int, TrendScannerSingleEvent>();
        private readonly Dictionary<int, TrendScannerSingleEvent> _allScanData = new Dictionary<int, TrendScannerSingleEvent>();
        /// <summary>
        /// Static readonly, so Uniqueinstrument runs once when the type is first used and the list
        /// is shared by every instance of the form.
        /// </summary>
        private static readonly List<int> UniToks = Scripts.OldMd.Uniqueinstrument();
        /// <summary>
        /// Bullish, bearish and all use the seven-column layout _col. Others uses the eight-column
        /// _col1.
        /// </summary>
        private Table _tblBullish, _tblBearish, _tblOthers, _tblAll;
        private TableManager _tmBull, _tmBear, _tmOther, _tmAll;
        private int _mid = 0, _bullCount, _bearCount, _allCount, _otcount;
        private int _selXch = 0, _bullSelXch = 0, _bearSelXch = 0, _otSelXch = 0, _oldbullSelXch = 0, _oldbearSelXch = 0;
        private int _selInd = 0, _bullSelInd = 0, _bearSelInd = 0, _otSelInd = 0, _oldBullSelInd = 0, _oldBearSelInd = 0, _oldotSelInd = 0;

        private int _midBull = 0, _midbear = 0, _midOt = 0;
        private int _rowselectionbull, _rowselectionbear, _rowselectionOi, _rowselectionall;

        /// <summary>
        /// Criterion codes stay -1 while a criterion is off. LoadItem gives each enabled one a
        /// distinct code from 1 to 18: odd or bullish-side values for the bullish checks, and even
        /// values for the bearish ones, except that the two open-interest checks get 11 and 12.
        /// </summary>
        private int _oh = -1;
        private int _rch = -1;
        private int _fph = -1;
        private int _maBull = -1;
        private int _resBullD = -1;
        private int _resBullW = -1;
        private int _resBullM = -1;

        private int _ol = -1;
        private int _rcl = -1;
        private int _fpl = -1;
        private int _maBear = -1;
        private int _supBearD = -1;
        private int _supBearW = -1;
        private int _supBearM = -1;

        private int _oih = -1;
        private int _oil = -1;

        private int _bualtpao = -1;
        private int _bebltpao = -1;

        /// <summary>
        /// The first column has an empty header and is 15 wide. The price and volume columns take
        /// their light and dark colour pairs from TableDefaults.
        /// </summary>
        private readonly TableColumn[] _col = new TableColumn[] {
            new TableColumn("",15,0,true,false),
            new TableColumn(Strings.Strings.Get(131),140,1,true,false),
            new TableColumn(Strings.Strings.Get(118),60,2,true,true,TableDefaults.PriceLight,TableDefaults.PriceDark),
            new TableColumn(Strings.Strings.Get(126),50,3,true,true), new TableColumn(Strings.Strings.Get(133),70,4,true,true,TableDefaults.VolumeLight,TableDefaults.VolumeDark),
            new TableColumn(Strings.Strings.Get(397),240,5,true,false),new TableColumn(Strings.Strings.Get(127),60,6,true,false)};
        /// <summary>
        /// Same pattern as _col, but with an extra 50-wide column at index 4, so every later column
        /// index shifts up by one.
        /// </summary>
        private readonly TableColumn[] _col1 = new TableColumn[]{
            new TableColumn("",15,0,true,false),
            new TableColumn(Strings.Strings.Get(151),150,1,true,false),
            new TableColumn(Strings.Strings.Get(159),60,2,true,true,TableDefaults.PriceLight,TableDefaults.PriceDark),
            new TableColumn(Strings.Strings.Get(126),50,3,true,true), new TableColumn(Strings.Strings.Get(362),50,4,true,true),
            new TableColumn(Strings.Strings.Get(133),70,5,true,true,TableDefaults.VolumeLight,TableDefaults.VolumeDark),
            new TableColumn(Strings.Strings.Get(397),170,6,true,false),new TableColumn(Strings.Strings.Get(127),60,7,true,false)};

        /// <summary>
        /// Thirteen entries. Positions 0 and 5 to 8 are empty strings, and only 1 to 4 and 9 to 12
        /// hold text.
        /// </summary>
        private readonly string[] _trend = { "", Strings.Strings.Get(506), Strings.Strings.Get(516), Strings.Strings.Get(523), Strings.Strings.Get(533) ,"","","","",  Strings.Strings.Get(995),Strings.Strings.Get(1013),Strings.Strings.Get(1030),Strings.Strings.Get(1040)};
        private readonly string[] _maRange = { Strings.Strings.Get(1050),Strings.Strings.Get(1056),Strings.Strings.Get(291),Strings.Strings.Get(1065) };
        /// <summary>
        /// The level list is shared by both the bullish and bearish level combos.
        /// </summary>
        private readonly string[] _resSupRange = { Strings.Strings.Get(851), Strings.Strings.Get(864), Strings.Strings.Get(876)};
        /// <summary>
        /// The order matters: LoadItem selects index 0, 1 or 2 from the saved period letter, so
        /// these three entries must stay in that order.
        /// </summary>
        private readonly string[] _resSupPeriods = { Strings.Strings.Get(1034), Strings.Strings.Get(1038), Strings.Strings.Get(1041) };
        private bool _isBullActiveMarket = true;
        private bool _isAllActiveMarket = true;
        private bool _isBearActiveMarket = true;
        private bool _isallselfirst = true;
        private bool _isOtActiveMarket = true;
        private int _uCount;
        // containers
        private bool _isbullMsg;
        private bool _isbearMsg;




        /// <summary>
        /// InitializeComponent must run first so the designer controls exist before InitComponents
        /// fills them and InitTable adds grids to their panels.
        /// </summary>
        public FrmTrendScanner(bool col)
        {
            _colfil = col;
            _fireIndexChange = col;

            InitializeComponent();
            InitComponents();
            InitTable();

            _isSelectedindexchanged = false;
        }

        /// <summary>
        /// Leaves the column-fill and index-change flags at false and opens the tab chosen by the
        /// saved flags.
        /// </summary>
        public FrmTrendScanner()
        {
            InitializeComponent();
            InitComponents();
            InitTable();

        }

        /// <summary>
        /// The tables are built before the tab index is set. Convert.ToInt32 returns 0 for a null
        /// string and throws FormatException for non-numeric text, and an index outside the tab
        /// range throws.
        /// </summary>
        public FrmTrendScanner(bool col, string selectedindex)
        {
            _colfil = col;
            InitializeComponent();
            InitComponents();
            InitTable();
            var index = Convert.ToInt32(selectedindex);
            tabCtrlTS.SelectedIndex = index;
            // Set after the tab is chosen. LoadItem reads this flag and then opens the chosen tab,
            // ignoring the saved tab flags.
            _isSelectedindexchanged = true;

        }

        /// <summary>
        /// Runs after designer setup and before the tables exist, so it only touches combos and the
        /// caption.
        /// </summary>
        void InitComponents()
        {
            CaptionText = Strings.Strings.Get(1699);

            // Fillcombo runs before any Add calls, so the broker markets and the final entry are
            // appended after whatever it puts in.
            Scripts.OldControls.Fillcombo(cboXch);

            // Broker markets are listed only when the login entitlement is above the UserDiamond
            // tier. With three broker markets, three names are added in the order GetBrokerMktID
            // returns them.
            if (LoginManager.Entitlement > FeatureMaster.UserDiamond)
            {
                for (int i = 0; i < UC.GetBrokerMktCount(); i++)
                {
                    int c = cboXch.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(i)));
                }
            }
            // This string-table entry is always the last item in the exchange combo, whatever the
            // entitlement.
            int x = cboXch.Items.Add(Strings.Strings.Get(821));
            Scripts.OldControls.Fillcombo(cboBullDays);
            Scripts.OldControls.Fillcombo(cboBeardays);
            // Both day combos get the same four range entries after their Fillcombo items, so
            // their indices match.
            foreach (var day in _maRange)
            {
                int bull = cboBullDays.Items.Add(day);
                int bear = cboBeardays.Items.Add(day);

            }
            cboResLevel.Items.AddRange(_resSupRange);
            cboSuplevel.Items.AddRange(_resSupRange);

            cboResPrd.Items.AddRange(_resSupPeriods);
            cboSupPrd.Items.AddRange(_resSupPeriods);
            // These are defaults only. LoadItem later overwrites both period selections from the
            // saved letters.
            cboResPrd.SelectedIndex = 0;
            cboSupPrd.SelectedIndex = 0;
        }

        /// <summary>
        /// Creates one table per tab, each with its own TableManager looked up by a string-table
        /// key, and wires all four the same way.
        /// </summary>
        void InitTable()
        {
            _tmBull = TableManagers.Get(Strings.Strings.Get(1587));
            _tmBear = TableManagers.Get(Strings.Strings.Get(1610));
            _tmOther = TableManagers.Get(Strings.Strings.Get(1629));
            _tmAll = TableManagers.Get(Strings.Strings.Get(1650));

            _tblBullish = new Table(_tmBull, _col) { IsDragDropEnable = true };
            _tblBearish = new Table(_tmBear, _col) { IsDragDropEnable = true };
            _tblOthers = new Table(_tmOther, _col1) { IsDragDropEnable = true };
            _tblAll = new Table(_tmAll, _col) { IsDragDropEnable = true };

            _tblBullish.PaintCell += tblBullish_PaintCell;
            _tblBearish.PaintCell += tblBearish_PaintCell;
            _tblOthers.PaintCell += tblOthers_PaintCell;
            _tblAll.PaintCell += tblAll_PaintCell;

            _tblBullish.DoubleClick += tblBullish_DoubleClick;
            _tblBearish.DoubleClick += tblBearish_DoubleClick;
            _tblOthers.DoubleClick += tblOthers_DoubleClick;
            _tblAll.DoubleClick += tblAll_DoubleClick;

            _tblBullish.RowSelectionChanged += tblBullish_RowSelectionChanged;
            _tblBearish.RowSelectionChanged += tblBearish_RowSelectionChanged;
            _tblOthers.RowSelectionChanged += tblOthers_RowSelectionChanged;
            _tblAll.RowSelectionChanged += tblAll_RowSelectionChanged;


            // MkMenu is called once per table, so each grid gets its own call's result as its row
            // menu.
            _tblBullish.ContextMenuStripRow = _cMenuSym.MkMenu();
            _tblBearish.ContextMenuStripRow = _cMenuSym.MkMenu();
            _tblOthers.ContextMenuStripRow = _cMenuSym.MkMenu();
            _tblAll.ContextMenuStripRow = _cMenuSym.MkMenu();
            // The constructor flag decides whether the last column stretches to fill the grid.
            _tblBullish.FillLastColumn = _colfil;
            _tblBearish.FillLastColumn = _colfil;
            _tblOthers.FillLastColumn = _colfil;
            _tblAll.FillLastColumn = _colfil;


            // A grid is shown only once it is added to the matching tab panel.
            pnlBullResult.Controls.Add(_tblBullish.Grid);
            pnlBearResult.Controls.Add(_tblBearish.Grid);
            pnlOthersRes.Controls.Add(_tblOthers.Grid);
            pnlAllresult.Controls.Add(_tblAll.Grid);


            // Subscribes three handlers to keys taken from the string table, so updates can arrive
            // while the form is open.
            EventManager.Add(Strings.Strings.Get(2451), UpdateLtDateTime);
            EventManager.Add(Strings.Strings.Get(3212), MarketOpen);
            EventManager.Add(Strings.Strings.Get(1150), UpdateOi);
        }

        /// <summary>
        /// Getvalues must run before LoadItem, because LoadItem only reads the TrendProcess fields
        /// it fills.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            TrendProcess.Getvalues();
            LoadItem();
            Logs.WriteFeatureCount(Strings.Strings.Get(1699));
        }
        /// <summary>
        /// Each criterion follows one pattern: the chained assignment sets the check box and
        /// enables its inputs from the saved flag, and that same value decides whether the
        /// criterion code is set. The text or combo value is then loaded whether or not the
        /// criterion is on.
        /// </summary>
        void LoadItem()
        {
            chkHide.Checked = TrendProcess.Hide;
            // If BUOPGAP is false, the box is unchecked, txtOGUP is disabled and _oh stays -1. The
            // text is still filled, so the saved gap shows greyed out.
            if ((chkOpenHigh.Checked = txtOGUP.Enabled = TrendProcess.BUOPGAP))
            {
                _oh = 1;
            }
            txtOGUP.Text = SphPrice.FromPaise(ref TrendProcess.BUGapUp);
            if ((chkRCPDHigh.Checked = TrendProcess.BURCPDAYHIGH))
            {
                _rch = 3;
            }

            if ((chkPDayFPHigh.Checked = txtRCAbovePDayClose.Enabled = TrendProcess.BURCPDAYCLOSE))
            {
                _fph = 5;
            }
            txtRCAbovePDayClose.Text = SphPrice.FromPaise(ref TrendProcess.BURCPClose);

            if ((chkBullMA.Checked = (cboBullDays.Enabled = txtBullPrice.Enabled = TrendProcess.BUMA)))
            {
                _maBull = 7;
            }
            txtBullPrice.Text = SphPrice.FromPaise(ref TrendProcess.BUMAPrice);
            cboBullDays.Text = EnumConverter.FromDesc(ref TrendProcess.BUMADay);

            // One flag turns on three codes at once (9, 15 and 17), one for each period. The
            // bearish side mirrors this with 10, 16 and 18.
            if ((chkResLevel.Checked = (cboResLevel.Enabled = cboResPrd.Enabled = TrendProcess.BURES)))
            {
                _resBullD = 9;
                _resBullW = 15;
                _resBullM = 17;
            }
            cboResLevel.Text = TrendProcess.BURESLevel;
            // A saved 'W' selects index 1. Any letter other than 'D' or 'W' falls to index 2.
            cboResPrd.SelectedIndex = TrendProcess.BURESPeriod == 'D' ? 0 : TrendProcess.BURESPeriod == 'W' ? 1 : 2;

            if ((chkLtpAopavg.Checked = TrendProcess.BUALOAVG))
            {
                _bualtpao = 13;
            }
            if ((chkOpenLow.Checked = txtOGDown.Enabled = TrendProcess.BEOPGAP))
            {
                _ol = 2;
            }
            txtOGDown.Text = SphPrice.FromPaise(ref TrendProcess.BEGapDown);
            if ((chkRCPDLow.Checked = TrendProcess.BERCPDAYLOW))
            {
                _rcl = 4;
            }
            if ((chkPDayFPLow.Checked = txtRCBelowPDClose.Enabled = TrendProcess.BERCPDAYCLOSE))
            {
                _fpl = 6;
            }
            txtRCBelowPDClose.Text = SphPrice.FromPaise(ref TrendProcess.BERCPClose);
            if ((chkBearMA.Checked = (cboBeardays.Enabled = txtBearPrice.Enabled = TrendProcess.BEMA)))
            {
                _maBear = 8;
            }
            txtBearPrice.Text = SphPrice.FromPaise(ref TrendProcess.BEMAPrice);
            cboBeardays.Text = EnumConverter.FromDesc(ref TrendProcess.BEMADay);
            if ((chkSupLevel.Checked = (cboSuplevel.Enabled = cboSupPrd.Enabled = TrendProcess.BESUP)))
            {
                _supBearD = 10;
                _supBearW = 16;
                _supBearM = 18;
            }
            cboSuplevel.Text = TrendProcess.BESUPLevel;
            // Same mapping as the bullish period: 'D' gives 0, 'W' gives 1, and anything else
            // gives 2.
            cboSupPrd.SelectedIndex = TrendProcess.BESUPPeriod == 'D' ? 0 : TrendProcess.BESUPPeriod == 'W' ? 1 : 2;

            if ((chkLtpBopavg.Checked = TrendProcess.BEBLOAVG))
            {
                _bebltpao = 14;
            }
            if ((chkGreaterper.Checked = txtOIHigh.Enabled = TrendProcess.OTOIHigh))
            {
                _oih = 11;
            }
            txtOIHigh.Text = SphPrice.FromPaise(ref TrendProcess.OTOIUp);
            if ((chkLowper.Checked = txtOILow.Enabled = TrendProcess.OTOILow))
            {
                _oil = 12;
            }
            txtOILow.Text = SphPrice.FromPaise(ref TrendProcess.OTOIDown);
            // A negative saved index is ignored, so the selection keeps its default of 0.
            if (TrendProcess.BUSelWL >= 0)
                _bullSelXch = TrendProcess.BUSelWL;
            if (TrendProcess.BUSelInd >= 0)
                _bullSelInd = TrendProcess.BUSelInd;
            // A null or empty saved name keeps the empty-string default.
            if (!String.IsNullOrEmpty(TrendProcess.BUSelIndname))
            {
                _bullSelIndName = TrendProcess.BUSelIndname;
            }
            if (TrendProcess.BESelWL >= 0)
                _bearSelXch = TrendProcess.BESelWL;
            if (TrendProcess.BESelInd >= 0)
                _bearSelInd = TrendProcess.BESelInd;
            if (!String.IsNullOrEmpty(TrendProcess.BESelIndName))
            {
                _bearSelIndName = TrendProcess.BESelIndName;
            }
            if (TrendProcess.OTSelWL >= 0)
                _otSelXch = TrendProcess.OTSelWL;
            if (TrendProcess.OTSelInd >= 0)
                _otSelInd = TrendProcess.OTSelInd;
            if (!String.IsNullOrEmpty(TrendProcess.OTSelIndName))
            {
                _otSelIndName = TrendProcess.OTSelIndName;
            }
            // When the caller requested a tab, that tab (chosen in the constructor) is opened and
            // the saved tab flags are ignored. The return skips the flag-based selection below.
            if (_isSelectedindexchanged)
            {
                SelectTab();
                return;
            }

            // The flags are checked in order: bullish, then bearish, then others. If none is set,
            // the first tab opens. SelectTab always runs after the index is set.
            if (TrendProcess.TabBullish)
            {
                tabCtrlTS.SelectedIndex = 0;
                SelectTab();

            }
            else if (TrendProcess.TabBearish)
            {
                tabCtrlTS.SelectedIndex = 1;
                SelectTab();

            }
            else if (TrendProcess.TabOthers)
            {
                tabCtrlTS.SelectedIndex = 2;
                SelectTab();

            }
            else
            {
                tabCtrlTS.SelectedIndex = 0;
                SelectTab();
            }
        }
    }
}
