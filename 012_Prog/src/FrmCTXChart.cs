/*
 * Hosts a StockChartX control that plots price and, for single symbols, volume series for either
 * one symbol token or a named index. Each constructor sets the mode fields before calling Init,
 * because Init reads them to choose the toolbar layout and which Core.EventManager keys to
 * subscribe to; OnHandleDestroyed removes those subscriptions again. Symbol changes arrive through
 * SymbolChanged, SymbolChgLoad, drag and drop or the selection dialog and end in InitChart, which
 * rebuilds the series. InitChart then fills them from SetChartData when _period is negative or
 * from GetHistoryData otherwise. The toolbar combos and style button change _period, _plotinter
 * and _stype and rebuild the same way.
 */
#region Using directives

using System;
using System.Windows.Forms;

#endregion Using directives

namespace Prog
{
    public class FrmCTXChart : Core.WndFrame
    {
        #region Constructor
        /// <summary>
        /// Set only by the symbol-view constructor. When true and the chart is not a sector chart,
        /// Init subscribes to two fixed event keys instead of the _workspace key.
        /// </summary>
        private readonly bool ISSYMBOLVIEW;
        /// <summary>
        /// Default window: line style, first period entry and second interval entry. With period
        /// index 0 the interval index 1 becomes _plotinter 2 in tc_SelectedIndexChanged.
        /// </summary>
        public FrmCTXChart()
        {
            _stype = (STOCKCHARTXLib.SeriesType)Charting.Graph.ChartingStyle.Line;
            Init();
            _tcp.SelectedIndex = 0;
            _tc.SelectedIndex = 1;
        }

        /// <summary>
        /// The sector flags must be set before Init, since Init uses them to skip the select-symbol
        /// button and to subscribe only to the sector update key. A false isSector leaves both
        /// flags at their defaults.
        /// </summary>
        public FrmCTXChart(bool isSector, int per, int inter, Charting.Graph.ChartingStyle cs)
        {
            if (isSector)
            {
                _isSectorChart = isSector;
                _disableItems = true;
            }
            // The ChartingStyle value is cast straight to the control's SeriesType, so the two
            // enums are used as sharing numeric values throughout the class.
            _stype = (STOCKCHARTXLib.SeriesType)cs;
            Init();
            // Setting the period index first matters. It rebuilds the interval combo through
            // tcp_SelectedIndexChanged and AddCombo, so inter is an index into the list that
            // matches that period.
            _tcp.SelectedIndex = per;
            _tc.SelectedIndex = inter;
            VectorAttributePartitionSite.QuoteMenuItem(this, true);
        }

        /// <summary>
        /// Loads a token through SymbolChanged, so the load is skipped when the _workspace check in
        /// SymbolChanged returns true.
        /// </summary>
        public FrmCTXChart(int token)
        {
            _stype = (STOCKCHARTXLib.SeriesType)Charting.Graph.ChartingStyle.Line;
            Init();
            _tcp.SelectedIndex = 0;
            _tc.SelectedIndex = 1;
            SymbolChanged(token);
        }

        /// <summary>
        /// Only the workspace is set. _stype keeps its default value and both combos stay at the
        /// first entries that MkToolBar selected.
        /// </summary>
        public FrmCTXChart(string wSpace)
        {
            _isSectorChart = false;
            _workspace = wSpace;
            Init();
        }

        public FrmCTXChart(string wSpace, int per, int inter, Charting.Graph.ChartingStyle cs)
        {
            _workspace = wSpace;
            _stype = (STOCKCHARTXLib.SeriesType)cs;
            Init();
            _tcp.SelectedIndex = per;
            _tc.SelectedIndex = inter;
        }

        /// <summary>
        /// Unlike the token constructor, this one calls SymbolChgLoad directly and so bypasses the
        /// workspace check in SymbolChanged. A token of zero or less loads nothing.
        /// </summary>
        public FrmCTXChart(string wSpace, int tok, int per, int inter, Charting.Graph.ChartingStyle cs)
        {
            _workspace = wSpace;
            _stype = (STOCKCHARTXLib.SeriesType)cs;
            Init();
            _tcp.SelectedIndex = per;
            _tc.SelectedIndex = inter;
            if (tok > 0)
                SymbolChgLoad(tok);
        }

        /// <summary>
        /// Token is assigned before Init so that the chart rebuild triggered inside Init, through
        /// MkToolBar's combo selection, already uses this symbol. _disableItems removes the
        /// select-symbol button.
        /// </summary>
        public FrmCTXChart(bool isSymView, int tok, int per, int inter, Charting.Graph.ChartingStyle cs)
        {
            ISSYMBOLVIEW = isSymView;
            _disableItems = true;
            Token = tok;
            _stype = (STOCKCHARTXLib.SeriesType)cs;
            Init();
            _tcp.SelectedIndex = per;
            _tc.SelectedIndex = inter;
            SymbolChanged(tok);
        }

        /// <summary>
        /// Event key used to receive symbol changes from a workspace when the chart is neither a
        /// sector chart nor a symbol view.
        /// </summary>
        private readonly string _workspace = "";
        /// <summary>
        /// True means series and data are keyed by _indexName rather than Token. Set by the sector
        /// constructor, or when SymbolChgLoad receives a string.
        /// </summary>
        private bool _isSectorChart;
        /// <summary>
        /// When true the select-symbol button is not created, which shifts every later entry in
        /// _items down by one.
        /// </summary>
        private readonly bool _disableItems;

        #endregion Constructor

        #region Private Members
        private AxSTOCKCHARTXLib.AxStockChartX LChart;
        private Charting.ChartData.Data _chartData;
        private string _indexName = "";
        private System.Collections.Generic.List<ToolStripItem> _items;
        /// <summary>
        /// -1 selects the intraday path (SetChartData and live refreshes). A value of 0 or more is
        /// a history period code passed to _chartData.Get and turns off the live refresh handlers.
        /// </summary>
        private int _period = -1;
        /// <summary>
        /// Interval value passed to the data calls. In intraday mode it is the interval combo index
        /// plus one; in history mode it is the index itself.
        /// </summary>
        private int _plotinter = 0;
        /// <summary>
        /// Prefix for every series name. InitChart sets it to _indexName or the token's ticker, and
        /// a fixed key is appended for each series.
        /// </summary>
        private string _sname = "";
        private STOCKCHARTXLib.SeriesType _stype;
        private Core.CToolButton _tb;
        private ToolStripComboBox _tc;
        private ToolStripComboBox _tcp;
        private ToolStripButton _togglestyle;
        #endregion Private Members

        #region Methods
        /// <summary>
        /// Undoes the subscriptions from Init. It removes every fixed key and the workspace key,
        /// whichever branch Init actually took, and then hands LChart to a helper before the base
        /// handler runs.
        /// </summary>
        protected override void OnHandleDestroyed(System.EventArgs e)
        {
            Core.EventManager.Remove(MenuItemDesignerPartitionSite.QuoteMenuItem(27805), new Core.EventManager.CommandEventHandler(OnUpdateIChart));
            Core.EventManager.Remove(MenuItemDesignerPartitionSite.QuoteMenuItem(25033), new Core.EventManager.CommandEventHandler(UpdateSTS));
            Core.EventManager.Remove(MenuItemDesignerPartitionSite.QuoteMenuItem(20330), new Core.EventManager.CommandEventHandler(SymbolViewChanged));
            Core.EventManager.Remove(MenuItemDesignerPartitionSite.QuoteMenuItem(20365), new Core.EventManager.CommandEventHandler(SymbolViewChanged));
            Core.EventManager.Remove(MenuItemDesignerPartitionSite.QuoteMenuItem(10804), new Core.EventManager.CommandEventHandler(ThemeChanged));
            Core.EventManager.Remove(_workspace, new Core.EventManager.CommandEventHandler(SymbolChanged));
            ConnectionTreePartitionSite.QuoteMenuItem(LChart);
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Adapter so the two symbol-view event keys share the same null and workspace checks as
        /// workspace symbol changes.
        /// </summary>
        private void SymbolViewChanged(object obj)
        {
            SymbolChanged(obj);
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            // The helper receives LChart and a fixed key before the base class runs its own
            // handle-created logic.
            PartitionTokenFileFactory.QuoteMenuItem(LChart, MenuItemDesignerPartitionSite.QuoteMenuItem(64372));
            base.OnHandleCreated(e);
        }

        /// <summary>
        /// Order matters here. LChart exists only after InitializeComponent, so the event hooks
        /// come after it. _chartData must be created before MkToolBar, because selecting the first
        /// period entry there already runs InitChart and SetChartData.
        /// </summary>
        private void Init()
        {
            InitializeComponent();
            LChart.PaintEvent += LChart_PaintEvent;
            
            LChart.PreviewKeyDown += FrmCTXChart_PreviewKeyDown;
            VectorAttributePartitionSite.QuoteMenuItem(this, true);

            DragEnter += LChart_DragEnter;
            DragDrop += LChart_DragDrop;
            _chartData = new Charting.ChartData.Data();
            InitDate();
            CaptionText = Strings.Strings.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(2077));
            AddToolBarItems(MkToolBar());
            // Sector charts listen only for index updates. Every other chart listens for symbol
            // changes, either through the two symbol-view keys or the workspace key, and also for
            // live updates and theme changes.
            if (_isSectorChart)
            {
                Core.EventManager.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(27805), new Core.EventManager.CommandEventHandler(OnUpdateIChart));
            }
            else
            {
                if (ISSYMBOLVIEW)
                {
                    Core.EventManager.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(20330), new Core.EventManager.CommandEventHandler(SymbolViewChanged));
                    Core.EventManager.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(20365), new Core.EventManager.CommandEventHandler(SymbolViewChanged));
                }
                else
                    Core.EventManager.Add(_workspace, new Core.EventManager.CommandEventHandler(SymbolChanged));

                Core.EventManager.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(25033), new Core.EventManager.CommandEventHandler(UpdateSTS));
                Core.EventManager.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(10804), new Core.EventManager.CommandEventHandler(ThemeChanged));
            }

            // Chart defaults are applied after the toolbar's first InitChart call. ThemeChanged
            // reapplies them later.
            InitChartDefault();
            AppLogs.Logs.WriteFeatureCount(MenuItemDesignerPartitionSite.QuoteMenuItem(64433));
        }

        private void FrmCTXChart_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Acts only when exactly the Control modifier is held, because ModifierKeys is
            // compared for equality, and KeyData equals P. It then raises the same event as the
            // advanced-chart button.
            if (ModifierKeys == System.Windows.Forms.Keys.Control)
            {
                if (e.KeyData == System.Windows.Forms.Keys.P)
                {
                    LoadAdvanceChart();
                }
            }

        }

        void LChart_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts any drag payload. The drop handler ignores the payload and reads the last
            // selected token instead.
            e.Effect = DragDropEffects.All;
        }

        void LChart_DragDrop(object sender, DragEventArgs e)
        {
            // The dropped data is not read. The chart switches to whichever token
            // Core.LoginManager last recorded as selected.
            int TepToken = Core.LoginManager.LastTokenSelected;
            SymbolChgLoad(TepToken);
        }

        public void ChangeSymbol(int t)
        {
            SymbolChanged(t);
        }

        /// <summary>
        /// Ignores null, and returns early when the helper check on _workspace against a fixed key
        /// is true. Anything else goes to SymbolChgLoad.
        /// </summary>
        private void SymbolChanged(object obj)
        {
            if (obj == null || EditorConverterPartitionSite.QuoteMenuItem(_workspace, MenuItemDesignerPartitionSite.QuoteMenuItem(19069)))
                return;

            SymbolChgLoad(obj);
        }
        /// <summary>
        /// Current symbol token. It is still read in sector mode, for example by GetHistoryData and
        /// the download-all logic, so it keeps whatever value it last had.
        /// </summary>
        public int Token;
        /// <summary>
        /// A string argument is treated as an index name and switches the chart to sector mode. Any
        /// other argument is unboxed as an int token, and a non-int value would throw
        /// InvalidCastException here, outside any try block.
        /// </summary>
        private void SymbolChgLoad(object obj)
        {
            string newIndex = obj as string;

            // The download-all-data button is _items[2] with the select-symbol button present and
            // _items[1] without it. It is re-enabled here and disabled by DownloadAllData.
            ViewFactoryPartitionSite.QuoteMenuItem(_items[_disableItems ? 1 : 2], true);
            // A pending download-all state belongs to the previous token. That token is removed
            // from DradeVel.Trades and the flag is cleared, so SetChartData goes back to the
            // normal mini-chart query for the new symbol.
            if (dwldalldata)
            {
                if (Token > 0)
                DradeVel.Trades.RemoveToken(Token);
                dwldalldata = false;
            }

            if (newIndex != null)
            {
                _indexName = newIndex;
                CaptionText = ToolboxOptionsPartitionSite.QuoteMenuItem(MenuItemDesignerPartitionSite.QuoteMenuItem(64454), _indexName);
                _isSectorChart = true;
            }
            else
            {
                Token = (int)obj;
                // The value passed to the chart helper depends on the token's segment: 4 when
                // Segment returns 3, otherwise 2.
                DirectoryOptionsFileFactory.QuoteMenuItem(LChart, Symbols.Symbols.Segment(Token) == 3 ? 4 : 2);
                // The caption shows the market name and then either the symbol name or the ticker.
                // The name is chosen when the Series check against a fixed key returns true.
                CaptionText = TextFileTreePartitionSite.QuoteMenuItem(MenuItemDesignerPartitionSite.QuoteMenuItem(64454), Symbols.Symbols.MarketName(Token),
                                    MenuItemDesignerPartitionSite.QuoteMenuItem(12032),
                                    EditorConverterPartitionSite.QuoteMenuItem(Symbols.Symbols.Series(Token), MenuItemDesignerPartitionSite.QuoteMenuItem(8580)) ?
                                    Symbols.Symbols.Name(Token) : Symbols.Symbols.Ticker(Token));
            }
            // Rebuilds all series from scratch for the new name or token.
            InitChart();
        }
        /// <summary>
        /// Set by DownloadAllData so that SetChartData asks for the full symbol series
        /// (GetAllSMiniChart). Cleared when the symbol changes.
        /// </summary>
        private bool dwldalldata;
        /// <summary>
        /// Live refresh for a single symbol. It ignores null, history mode and updates for any
        /// token other than the charted one, and otherwise redraws the intraday data.
        /// </summary>
        private void UpdateSTS(object obj)
        {
            if (obj == null || _period > -1)
                return;

            if (Token != (int)obj)
                return;

            {
                if (_period > -1)
                    return;
                SetChartData();
            }
            
        }
        /// <summary>
        /// Index updates carry no name filter, so any update redraws a sector chart in intraday
        /// mode. SetChartData is passed as a MethodInvoker to a helper together with this form
        /// rather than being called directly.
        /// </summary>
        private void OnUpdateIChart(object obj)
        {
            if (_period > -1)
                return;
            StoreSetPartitionSite.QuoteMenuItem(this, new MethodInvoker(SetChartData));
        }
       
        private void SelectSymbol(object sender, EventArgs e)
        {
            var d = SDlg.SymbolsSelectionDialog.Instance(true);
            if (d.ShowDialog() == DialogResult.OK)
            {
                SymbolChgLoad(d.Token);
            }
        }

        private void AdvancedChart(object sender, EventArgs e)
        {
            LoadAdvanceChart();
        }

        private void LoadAdvanceChart()
        {
            var eventName = MenuItemDesignerPartitionSite.QuoteMenuItem(1481);
            // The selection sent on the event carries the index name for sector charts and the
            // token otherwise.
            Controls.ChartSelection arg = _isSectorChart ? new Controls.ChartSelection(_indexName) : new Controls.ChartSelection(Token);
            Core.EventManager.Invoke(eventName, arg);
        }

        /// <summary>
        /// Marks the chart for a full download and disables the download button until the next
        /// symbol change re-enables it. The token is then registered with DradeVel.Trades. The
        /// chart is redrawn at once only in intraday mode.
        /// </summary>
        private void DownloadAllData(object sender, EventArgs e)
        {
            dwldalldata = true;
            ViewFactoryPartitionSite.QuoteMenuItem(_items[_disableItems ? 1 : 2], false);
            WindowStreamFileFactory.QuoteMenuItem(LChart);
            DradeVel.Trades.InitTokenForChart(Token);
            DradeVel.Trades.AddTqToken(AspectScopeFileFactory.QuoteMenuItem(Token));
            if (_period < 0)
                SetChartData();
        }
        private void ThemeChanged(object obj)
        {
            // Theme 2 gets a lighter blue, RGB 132,132,255; every other theme gets pure blue, RGB
            // 0,0,255.
            var c = Core.LoginManager.ThemeId == 2 ? System.Drawing.Color.FromArgb(132, 132, 255) : System.Drawing.Color.FromArgb(0, 0, 255);
            InitChartDefault();
            // After defaults are reapplied, the primary series gets the table item color and the
            // volume series gets the theme blue chosen above.
            StreamCollectionFileFactory.QuoteMenuItem(
                LChart, ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64471)), PageProviderFileFactory.QuoteMenuItem(Core.Table.TableDefaults.ItemsColor));
            StreamCollectionFileFactory.QuoteMenuItem(
                LChart, ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64484)), PageProviderFileFactory.QuoteMenuItem(c));
        }

        /// <summary>
        /// Applies a fixed set of control settings. The last one uses dark gray, RGB 64,64,64,
        /// unless ThemeId is 1, in which case a helper supplies the color.
        /// </summary>
        private void InitChartDefault()
        {
            DatabaseQueueFileFactory.QuoteMenuItem(LChart, false);
            TextFileSettingsFileFactory.QuoteMenuItem(LChart, false);
            ImageSetFileFactory.QuoteMenuItem(LChart, true);
            ActivitySerializerFileFactory.QuoteMenuItem(LChart, Core.Table.Themes.Color1);
            DialogEventArgsFileFactory.QuoteMenuItem(LChart, Core.Table.TableDefaults.ItemsColor);
            BuilderResolverFileFactory.QuoteMenuItem(LChart, DriveLoaderPartitionSite.QuoteMenuItem());
            ContextLayoutFileFactory.QuoteMenuItem(LChart, LineConverterPartitionSite.QuoteMenuItem());
            QueueFileFactory.QuoteMenuItem(LChart, DriveLoaderPartitionSite.QuoteMenuItem());
            ActivatorLayoutFileFactory.QuoteMenuItem(LChart, LineConverterPartitionSite.QuoteMenuItem());
            NetworkSettingsFileFactory.QuoteMenuItem(LChart, true);
            ServerCollectionFileFactory.QuoteMenuItem(LChart, false);
            PageTableFileFactory.QuoteMenuItem(LChart, 10);
            ToolboxAttributeFileFactory.QuoteMenuItem(LChart, true);
            ContextDictionaryFileFactory.QuoteMenuItem(LChart, true);
            DiskTreeFileFactory.QuoteMenuItem(LChart, Core.LoginManager.ThemeId != 1 ? System.Drawing.Color.FromArgb(64, 64, 64) : ConfigDesignerFileFactory.QuoteMenuItem());
        }

        /// <summary>
        /// Handles only paint events for the panel that holds the primary series, whose name is
        /// built from the chart's current name and the primary key. For that panel it reads a value
        /// for the series at a position from the control and passes it back to the control.
        /// </summary>
        private void LChart_PaintEvent(object sender, AxSTOCKCHARTXLib._DStockChartXEvents_PaintEvent e)
        {
            int loc = AddinSetFileFactory.QuoteMenuItem(LChart, ToolboxOptionsPartitionSite.QuoteMenuItem(OptionsDictionaryFileFactory.QuoteMenuItem(LChart), MenuItemDesignerPartitionSite.QuoteMenuItem(64471)));
            if (loc != e.panel) return;
            Double ActPos = ProcessContextFileFactory.QuoteMenuItem(LChart, ToolboxOptionsPartitionSite.QuoteMenuItem(OptionsDictionaryFileFactory.QuoteMenuItem(LChart), MenuItemDesignerPartitionSite.QuoteMenuItem(64471)), DeploymentOptionsFileFactory.QuoteMenuItem(LChart));
            SymbolTreeFileFactory.QuoteMenuItem(LChart, ToolboxOptionsPartitionSite.QuoteMenuItem(OptionsDictionaryFileFactory.QuoteMenuItem(LChart), MenuItemDesignerPartitionSite.QuoteMenuItem(64471)), ActPos);
        }

        #region InitChart
        /// <summary>
        /// Rebuilds every series for the current _sname and _stype, then fills them from one of the
        /// two data paths. Any exception is logged and swallowed, so a failed rebuild leaves the
        /// chart partly built rather than closing the window.
        /// </summary>
        private void InitChart()
        {
            try
            {
                FileDictionaryFileFactory.QuoteMenuItem(LChart);
                int p = ServerInvokerFileFactory.QuoteMenuItem(LChart);

                // The name prefix is recomputed on every rebuild, so all series names follow the
                // current mode and symbol.
                _sname = _isSectorChart ? _indexName : Symbols.Symbols.Ticker(Token);
                TemplateEditorFileFactory.QuoteMenuItem(LChart, _sname);
                // The primary series receives close values. Its style is _stype and it goes in
                // panel p, which is read from the control just before.
                int iidp = LineManagerFileFactory.QuoteMenuItem(LChart, ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64471)), _stype, p);
                StreamCollectionFileFactory.QuoteMenuItem(LChart, ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64471)), PageProviderFileFactory.QuoteMenuItem(Core.Table.TableDefaults.ItemsColor));
               
                // Candle style draws from the primary series alone. Line and bar styles get three
                // more series, which SetChartData and GetHistoryData fill with open, high and low
                // values.
                if (_stype != (STOCKCHARTXLib.SeriesType)Charting.Graph.ChartingStyle.Candle)
                {
                    int iidop = LineManagerFileFactory.QuoteMenuItem(LChart,
                        ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64499)), _stype, p);
                    int iidhp = LineManagerFileFactory.QuoteMenuItem(LChart,
                        ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64510)), _stype, p);
                    int iidlp = LineManagerFileFactory.QuoteMenuItem(LChart,
                        ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64521)), _stype, p);
                }

                // Volume is charted only for symbols. It gets its own panel value m, read from the
                // control, and the volume-chart series type.
                if (!_isSectorChart)
                {
                    int m = ServerInvokerFileFactory.QuoteMenuItem(LChart);
                    int iiv = LineManagerFileFactory.QuoteMenuItem(LChart,
                       ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64484)), STOCKCHARTXLib.SeriesType.stVolumeChart, m);
                    // The value sent for panel m is 68 percent of a value read from the control,
                    // truncated. For example, 378 becomes 257.
                    DeploymentLoaderFileFactory.QuoteMenuItem(LChart, m, (int)(ReferenceSitePartitionSite.CheckAssembly(LChart) * 0.68));
                    StreamCollectionFileFactory.QuoteMenuItem(LChart, ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64484)), PageProviderFileFactory.QuoteMenuItem(DriveLoaderPartitionSite.QuoteMenuItem()));
                    ServerConverterFileFactory.QuoteMenuItem(LChart, ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64484)), 1);
                }
                // A negative period draws intraday mini-chart data; any other value loads history.
                // A boolean chart setting is switched to match, true for intraday and false for
                // history.
                if (_period < 0)
                {
                    RegistrySiteFileFactory.QuoteMenuItem(LChart, true);
                    SetChartData();
                }
                else
                {
                    RegistrySiteFileFactory.QuoteMenuItem(LChart, false);
                    GetHistoryData();
                }
            }
            catch (Exception exc)
            {
                AppLogs.Logs.Write(exc, MenuItemDesignerPartitionSite.QuoteMenuItem(64530));
            }
        }
       
    #endregion

        /// <summary>
        /// Changing the style needs a full rebuild, because the number of series differs between
        /// candle style and the other styles.
        /// </summary>
        private void ChartType(Charting.Graph.ChartingStyle style)
        {
            _stype = (STOCKCHARTXLib.SeriesType)style;
            InitChart();
        }
        /// <summary>
        /// Same intraday-only guard as UpdateSTS, without a token check.
        /// </summary>
        protected void UpdateChart(object obj)
        {
            if (_period > -1)
                return;
            SetChartData();
        }
        /// <summary>
        /// Fetches intraday rows for the index or symbol and writes each one into the series built
        /// by InitChart. A null list leaves the chart as it is. Exceptions are logged, not thrown.
        /// </summary>
        private void SetChartData()
        {
            try
            {
                System.Collections.Generic.List<Charting.ChartData.SymbolData> list = null;
                int istype = ConditionTokenFileFactory.QuoteMenuItem(LChart);
                if (dwldalldata)
                {
                    // In download-all mode symbols use the full-series query. Index charts use
                    // GetIMiniChart in both branches.
                    list = _isSectorChart ? _chartData.GetIMiniChart(_indexName, istype, _plotinter) : _chartData.GetAllSMiniChart(Token, istype, _plotinter);
                }
                else
                    list = _isSectorChart ? _chartData.GetIMiniChart(_indexName, istype, _plotinter) : _chartData.GetSMiniChart(Token, istype, _plotinter, dwldalldata);

                if (list == null)
                    return;

                System.Collections.Generic.List<Charting.ChartData.SymbolData>.Enumerator e;
                e = list.GetEnumerator();
                while (e.MoveNext())
                {
                    Charting.ChartData.SymbolData sy = e.Current;
                    var close = sy.Close;
                    var vol = sy.Vol;
                    double jDate = GetJulianDate(sy.Date);
                    // Each row's Julian date is compared with a value the control reports for the
                    // primary series and istype. Later dates go through one chart call and equal
                    // or earlier dates through another, and the same choice is then applied to
                    // every series for that row.
                    bool match = jDate > MethodEventArgsFileFactory.QuoteMenuItem(LChart, ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64471)), istype);
                    if (match)
                    {
                        MenuDictionaryFileFactory.QuoteMenuItem(LChart, ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64471)), jDate, close);
                        if (_stype != (STOCKCHARTXLib.SeriesType)Charting.Graph.ChartingStyle.Candle)
                        {
                            MenuDictionaryFileFactory.QuoteMenuItem(LChart, ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64499)), jDate, sy.Open);
                            MenuDictionaryFileFactory.QuoteMenuItem(LChart, ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64510)), jDate, sy.High);
                            MenuDictionaryFileFactory.QuoteMenuItem(LChart, ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64521)), jDate, sy.Low);
                        }
                    }
                    else
                    {
                        ServerScopeFileFactory.QuoteMenuItem(LChart, ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64471)), jDate, close);
                        if (_stype != (STOCKCHARTXLib.SeriesType)Charting.Graph.ChartingStyle.Candle)
                        {
                            ServerScopeFileFactory.QuoteMenuItem(LChart, ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64499)), jDate, sy.Open);
                            ServerScopeFileFactory.QuoteMenuItem(LChart, ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64510)), jDate, sy.High);
                            ServerScopeFileFactory.QuoteMenuItem(LChart, ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64521)), jDate, sy.Low);
                        }
                    }
                    // Volume follows the same date decision as the price series, but only symbol
                    // charts have a volume series.
                    if(!_isSectorChart && match)
                        MenuDictionaryFileFactory.QuoteMenuItem(LChart, ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64484)), jDate, vol);
                    else if (!_isSectorChart && !match)
                        ServerScopeFileFactory.QuoteMenuItem(LChart, ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64484)), jDate, vol);
                }
                // Called once after all rows are written. The null-list return above skips it.
                ControlStackFileFactory.QuoteMenuItem(LChart);
            }
            catch (Exception exc)
            {
                AppLogs.Logs.Write(exc, MenuItemDesignerPartitionSite.QuoteMenuItem(64563));
            }
        }
        /// <summary>
        /// Expects the date at the start of the string as yyyyMMdd, at offsets 0, 4 and 6. If
        /// splitting on spaces gives exactly two parts, the second part is read as HH?mm?ss at
        /// offsets 0, 3 and 6. Otherwise the time stays 00:00:00. The chart control converts the
        /// parts to a Julian date.
        /// </summary>
        private double GetJulianDate(string sdate)
        {
            int year = StubTypePartitionSite.QuoteMenuItem(AssistantStreamPartitionSite.QuoteMenuItem(sdate, 0, 4));
            int month = StubTypePartitionSite.QuoteMenuItem(AssistantStreamPartitionSite.QuoteMenuItem(sdate, 4, 2));
            int day = StubTypePartitionSite.QuoteMenuItem(AssistantStreamPartitionSite.QuoteMenuItem(sdate, 6, 2));
            int hour = 0;
            int minute = 0;
            int second = 0;
            var arr = MethodSitePartitionSite.QuoteMenuItem(sdate, new char[] { ' ' });
            string[] stArr = arr;
            if (stArr.Length == 2)
            {
                hour = StubTypePartitionSite.QuoteMenuItem(AssistantStreamPartitionSite.QuoteMenuItem(stArr[1], 0, 2));
                minute = StubTypePartitionSite.QuoteMenuItem(AssistantStreamPartitionSite.QuoteMenuItem(stArr[1], 3, 2));
                second = StubTypePartitionSite.QuoteMenuItem(AssistantStreamPartitionSite.QuoteMenuItem(stArr[1], 6, 2));
            }
            double jDate = AssistantInfoFileFactory.QuoteMenuItem(LChart, year, month, day, hour, minute, second);
            return jDate;
        }
        /// <summary>
        /// Reads a date and a derived value through helpers and returns when the value matches an
        /// empty string. Any exception is logged so that construction continues.
        /// </summary>
        private void InitDate()
        {
            try
            {
                DateTime exDate = IconTypeFileFactory.QuoteMenuItem();
                var ltp = SymbolDesignerPartitionSite.QuoteMenuItem(ref exDate, MenuItemDesignerPartitionSite.QuoteMenuItem(15259));
                if (EditorConverterPartitionSite.QuoteMenuItem(ltp, ""))
                    return;
            }
            catch (Exception exc)
            {
                AppLogs.Logs.Write(exc, MenuItemDesignerPartitionSite.QuoteMenuItem(64602));
            }
        }

        /// <summary>
        /// Lays out the toolbar container, the table container and the chart control with fixed
        /// sizes, with LChart docked to fill the table container's panel. LChart is created first
        /// because every later step configures it, and its ActiveX state is loaded from this form's
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCTXChart));
            LChart = new AxSTOCKCHARTXLib.AxStockChartX();

            ImageLoaderPartitionSite.CheckAssembly(tableContainer);
            DirectoryLoaderPartitionSite.QuoteMenuItem(LChart);
            ImageLoaderPartitionSite.QuoteMenuItem(this);
            // ToolBarContainer
            ViewTypePartitionSite.QuoteMenuItem(ToolBarContainer, ActivityQueuePartitionSite.QuoteMenuItem(MenuItemDesignerPartitionSite.QuoteMenuItem(6506),
                8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))));
            ComponentAttributePartitionSite.CheckAssembly(ToolBarContainer, new Padding(0, 0, 0, 0));
            MenuInfoPartitionSite.QuoteMenuItem(ToolBarContainer, new System.Drawing.Size(560, 25));
            // tableContainer.Panel1
            TreeNodeInvokerPartitionSite.QuoteMenuItem(ActionPartitionSite.CheckAssembly(tableContainer), LChart);
            // tableContainer
            ContextFactoryPartitionSite.QuoteMenuItem(tableContainer, new System.Drawing.Point(0, 25));
            MenuInfoPartitionSite.QuoteMenuItem(tableContainer, new System.Drawing.Size(560, 382));
            DeploymentEventArgsPartitionSite.CheckAssembly(tableContainer, BorderStyle.FixedSingle);
            // LChart
            ActivityServicePartitionSite.QuoteMenuItem(LChart, DockStyle.Fill);
            ActivatorEditorFileFactory.QuoteMenuItem(LChart, true);
            ContextFactoryPartitionSite.QuoteMenuItem(LChart, new System.Drawing.Point(2, 2));
           
            VectorInfoPartitionSite.QuoteMenuItem(LChart, MenuItemDesignerPartitionSite.QuoteMenuItem(64633));
            ActivatorDesignerFileFactory.QuoteMenuItem(LChart, (
                (System.Windows.Forms.AxHost.State)(
                EditorEditorPartitionSite.QuoteMenuItem(resources,
                MenuItemDesignerPartitionSite.QuoteMenuItem(64646)))));
            MenuInfoPartitionSite.QuoteMenuItem(LChart, new System.Drawing.Size(556, 378));
            ProjectStackPartitionSite.QuoteMenuItem(LChart, 0);
            // FrmCTXChart
            VectorInfoPartitionSite.CheckAssembly(this, MenuItemDesignerPartitionSite.QuoteMenuItem(4523));
            MenuInfoPartitionSite.CheckAssembly(this, new System.Drawing.Size(560, 407));
            FormLoaderPartitionSite.CheckAssembly(tableContainer, false);
            AssistantTokenPartitionSite.QuoteMenuItem(LChart);
            FormLoaderPartitionSite.QuoteMenuItem(this, false);
        }
        /// <summary>
        /// History counterpart of SetChartData. It needs a non-negative _period. It gets the
        /// symbol's script type from a temporary FrmMainChart, or uses a fixed key for indexes,
        /// resolves the market ID, then writes rows with the same per-row date decision.
        /// </summary>
        private void GetHistoryData()
        {
            try
            {
                if (_period < 0) return;

                string symbol = Symbols.Symbols.Ticker(Token);
                FrmMainChart fmc = new FrmMainChart();
                fmc.UpdateScripType(Token);
                var st = fmc.scripType;

                System.Collections.Generic.List<Charting.ChartData.SymbolData> list;
                int tMID = 0;
                if (_isSectorChart)
                {
                    // Index charts look up the market ID by index name and pass that name as the
                    // symbol. The current Token is still passed along as the last argument.
                    tMID = Symbols.SIMap.IndexMarketID(_indexName);
                    list = _chartData.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(6201), tMID, _indexName, _period, _plotinter, _isSectorChart, Token);
                }

                else
                {
                    tMID = Symbols.Symbols.MarketID(Token);
                    list = _chartData.Get(st, tMID, symbol, _period, _plotinter, _isSectorChart, Token);
                }

                if (list == null)
                    return;

                System.Collections.Generic.List<Charting.ChartData.SymbolData>.Enumerator e;
                e = list.GetEnumerator();
                while (e.MoveNext())
                {
                    Charting.ChartData.SymbolData temp = e.Current;
                    var close = temp.Close;
                    var vol = temp.Vol;
                    var jDate = GetJulianDate(temp.Date);
                    // Unlike SetChartData, istype is read from the control again for every row.
                    int istype = ConditionTokenFileFactory.QuoteMenuItem(LChart);
                    var match = jDate > MethodEventArgsFileFactory.QuoteMenuItem(LChart, ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64471)), istype);
                    if (match)
                    {
                        MenuDictionaryFileFactory.QuoteMenuItem(LChart, ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64471)), jDate, close);
                        if (_stype != (STOCKCHARTXLib.SeriesType)Charting.Graph.ChartingStyle.Candle)
                        {
                            MenuDictionaryFileFactory.QuoteMenuItem(LChart, ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64499)), jDate, temp.Open);
                            MenuDictionaryFileFactory.QuoteMenuItem(LChart, ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64510)), jDate, temp.High);
                            MenuDictionaryFileFactory.QuoteMenuItem(LChart, ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64521)), jDate, temp.Low);
                        }
                    }
                    else
                    {
                        ServerScopeFileFactory.QuoteMenuItem(LChart, ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64471)), jDate, close);
                        if (_stype != (STOCKCHARTXLib.SeriesType)Charting.Graph.ChartingStyle.Candle)
                        {
                            ServerScopeFileFactory.QuoteMenuItem(LChart, ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64499)), jDate,  temp.Open);
                            ServerScopeFileFactory.QuoteMenuItem(LChart, ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64510)), jDate, temp.High);
                            ServerScopeFileFactory.QuoteMenuItem(LChart, ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64521)), jDate, temp.Low);
                        }
                    }
                    if (!_isSectorChart && match)
                        MenuDictionaryFileFactory.QuoteMenuItem(LChart, ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64484)), jDate, vol);
                    else if (!_isSectorChart && !match)
                        ServerScopeFileFactory.QuoteMenuItem(LChart, ToolboxOptionsPartitionSite.QuoteMenuItem(_sname, MenuItemDesignerPartitionSite.QuoteMenuItem(64484)), jDate, vol);
                }
                // Final control call after all history rows are written, matching the end of
                // SetChartData.
                ControlStackFileFactory.QuoteMenuItem(LChart);
            }
            catch (Exception exc)
            {
                AppLogs.Logs.Write(exc, MenuItemDesignerPartitionSite.QuoteMenuItem(64677));
            }
        }

        #endregion Methods

        #region ToolBarMethods

        /// <summary>
        /// Each ClickXX handler sets a _period code, updates the toolbar buttons through
        /// RemoveChecked and rebuilds. Here -1 selects the intraday path, and the other handlers
        /// set history codes 0, 2, 3, 4, 5, 7 and 8.
        /// </summary>
        private void Click1D(object sender, EventArgs e)
        {
            _period = -1;
            RemoveChecked(sender);
            InitChart();
        }

        private void Click1W(object sender, EventArgs e)
        {
            _period = 0;
            RemoveChecked(sender);
            InitChart();
        }

        private void Click1M(object sender, EventArgs e)
        {
            _period = 2;
            RemoveChecked(sender);
            InitChart();
        }

        private void Click3M(object sender, EventArgs e)
        {
            _period = 3;
            RemoveChecked(sender);
            InitChart();
        }

        private void Click6M(object sender, EventArgs e)
        {
            _period = 4;
            RemoveChecked(sender);
            InitChart();
        }

        private void Click1Y(object sender, EventArgs e)
        {
            _period = 5;
            RemoveChecked(sender);
            InitChart();
        }

        private void Click3Y(object sender, EventArgs e)
        {
            _period = 7;
            RemoveChecked(sender);
            InitChart();
        }

        private void Click5Y(object sender, EventArgs e)
        {
            _period = 8;
            RemoveChecked(sender);
            InitChart();
        }
       
        /// <summary>
        /// Builds the toolbar in a fixed order: optional select-symbol button, advanced chart,
        /// download all, interval combo, period combo, style button. SymbolChgLoad and
        /// DownloadAllData depend on this order when they index _items.
        /// </summary>
        private ToolStripItem[] MkToolBar()
        {
            _items = new System.Collections.Generic.List<ToolStripItem>();
            if (!_disableItems)
            {
                _tb = new Core.CToolButton(MenuItemDesignerPartitionSite.QuoteMenuItem(20418), MenuItemDesignerPartitionSite.QuoteMenuItem(20431), NullEventSource.Source);
                _tb.Click += SelectSymbol;
                OptionsLayoutPartitionSite.QuoteMenuItem(_items, _tb);
            }

            _tb = new Core.CToolButton(MenuItemDesignerPartitionSite.QuoteMenuItem(64720), MenuItemDesignerPartitionSite.QuoteMenuItem(2077), NullEventSource.Source);
            _tb.Click += AdvancedChart;
            OptionsLayoutPartitionSite.QuoteMenuItem(_items, _tb);
            _tb = new Core.CToolButton(MenuItemDesignerPartitionSite.QuoteMenuItem(64747), MenuItemDesignerPartitionSite.QuoteMenuItem(1526), NullEventSource.Source);
            _tb.Click += DownloadAllData;
            OptionsLayoutPartitionSite.QuoteMenuItem(_items, _tb);

            // The interval combo is created before the period combo because selecting a period
            // fills and selects it.
            _tc = new ToolStripComboBox();
            _tc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            _tc.AutoSize = false;
            _tc.FlatStyle = FlatStyle.Popup;
            ClientSiteFileFactory.QuoteMenuItem(_tc, 70);
            ResourceTokenPartitionSite.QuoteMenuItem(_tc, 50);
            PathFactoryFileFactory.QuoteMenuItem(_tc, 2);

            _tc.SelectedIndexChanged += tc_SelectedIndexChanged;
            OptionsLayoutPartitionSite.QuoteMenuItem(_items, _tc);

            _tcp = new ToolStripComboBox();
            _tcp.DropDownStyle = ComboBoxStyle.DropDownList;
            _tcp.AutoSize = false;
            _tcp.FlatStyle = FlatStyle.Popup;
            _tcp.Padding = new Padding(0, 0, 0, 0);
            ResourceTokenPartitionSite.QuoteMenuItem(_tcp, 40);
            PathFactoryFileFactory.QuoteMenuItem(_tcp, 2);

            // Seven period entries, one for each case in tcp_SelectedIndexChanged.
            _tcp.Items.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(64774));
            _tcp.Items.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(64779));
            _tcp.Items.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(64784));
            _tcp.Items.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(64789));
            _tcp.Items.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(64794));
            _tcp.Items.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(64799));
            _tcp.Items.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(64804));

            // The handler is attached before index 0 is selected, so this selection already sets
            // _period to -1, fills the interval combo and runs a first InitChart during Init.
            _tcp.SelectedIndexChanged += tcp_SelectedIndexChanged;
            _tcp.SelectedIndex = 0;
            OptionsLayoutPartitionSite.QuoteMenuItem(_items, _tcp);

            // The style button's image and tooltip are set from the _stype each constructor chose
            // before Init.
            _togglestyle = new ToolStripButton();
            ToogleImage();
            _togglestyle.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _togglestyle.ImageTransparentColor = System.Drawing.Color.Magenta;
            ResourceTokenPartitionSite.QuoteMenuItem(_togglestyle, 23);
            PathFactoryFileFactory.QuoteMenuItem(_togglestyle, 22);
            _togglestyle.Click += togglestyle_Click;
            OptionsLayoutPartitionSite.QuoteMenuItem(_items, _togglestyle);
            return ActionCollectionPartitionSite.QuoteMenuItem(_items);
            
        }

        /// <summary>
        /// Cycles candle to line, line to bar and bar back to candle. The image and tooltip then
        /// show the new style, using the same pairs as ToogleImage. Any other style leaves the
        /// chart unchanged.
        /// </summary>
        private void togglestyle_Click(object sender, EventArgs e)
        {
            var stl = (Charting.Graph.ChartingStyle)_stype;
            switch (stl)
            {
                case Charting.Graph.ChartingStyle.Candle:
                    ChartType(Charting.Graph.ChartingStyle.Line);
                    ActionLayoutPartitionSite.QuoteMenuItem(_togglestyle, Images.Images.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(64809)));
                    RegistryInvokerPartitionSite.QuoteMenuItem(_togglestyle, Strings.Strings.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(64822)));

                    break;
                case Charting.Graph.ChartingStyle.Line:
                    ChartType(Charting.Graph.ChartingStyle.Bar);
                    ActionLayoutPartitionSite.QuoteMenuItem(_togglestyle, Images.Images.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(64863)));
                    RegistryInvokerPartitionSite.QuoteMenuItem(_togglestyle, Strings.Strings.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(64872)));
                    break;
                case Charting.Graph.ChartingStyle.Bar:
                    ChartType(Charting.Graph.ChartingStyle.Candle);
                    ActionLayoutPartitionSite.QuoteMenuItem(_togglestyle, Images.Images.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(64897)));
                    RegistryInvokerPartitionSite.QuoteMenuItem(_togglestyle, Strings.Strings.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(64906)));
                    break;
            }
        }

        /// <summary>
        /// Sets the style button's image and tooltip for the current _stype without rebuilding the
        /// chart. Styles other than the three listed leave the button unchanged.
        /// </summary>
        private void ToogleImage()
        {
            var stl = (Charting.Graph.ChartingStyle)_stype;
            switch (stl)
            {
                case Charting.Graph.ChartingStyle.Candle:
                    ActionLayoutPartitionSite.QuoteMenuItem(_togglestyle, Images.Images.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(64897)));
                    RegistryInvokerPartitionSite.QuoteMenuItem(_togglestyle, Strings.Strings.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(64906)));
                    break;
                case Charting.Graph.ChartingStyle.Line:
                    ActionLayoutPartitionSite.QuoteMenuItem(_togglestyle, Images.Images.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(64809)));
                    RegistryInvokerPartitionSite.QuoteMenuItem(_togglestyle, Strings.Strings.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(64822)));
                    break;
                case Charting.Graph.ChartingStyle.Bar:
                    ActionLayoutPartitionSite.QuoteMenuItem(_togglestyle, Images.Images.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(64863)));
                    RegistryInvokerPartitionSite.QuoteMenuItem(_togglestyle, Strings.Strings.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(64872)));
                    break;
            }
        }
        /// <summary>
        /// History intervals use the combo index as is. Intraday intervals are shifted by one, so
        /// index 0 gives 1 and index 2 gives 3. The intraday interval value is also used to look up
        /// a ChartPlotIntervalIntraDay name. Every selection change rebuilds the chart.
        /// </summary>
        private void tc_SelectedIndexChanged(object sender, EventArgs e)
        {
            _plotinter = _tc.SelectedIndex;
            if (_period < 0)
            {
                _plotinter = _tc.SelectedIndex + 1;
                var sh = DatabaseSiteFileFactory.QuoteMenuItem(PackageStreamFileFactory.QuoteMenuItem(typeof(Charting.ChartData.ChartPlotIntervalIntraDay)), _plotinter);
            }
            InitChart();
            
        }
        /// <summary>
        /// Maps the seven period entries to codes -1, 0, 2, 3, 5, 7 and 8. The interval combo is
        /// then refilled for the chosen mode, and that refill triggers the rebuild.
        /// </summary>
        private void tcp_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selected = _tcp.SelectedIndex;
            switch (selected)
            {
                case 0:
                    _period = -1;
                    break;
                case 1:
                    _period = 0;
                    break;
                case 2:
                    _period = 2;
                    break;
                case 3:
                    _period = 3;
                    break;
                case 4:
                    _period = 5;
                    break;
                case 5:
                    _period = 7;
                    break;
                case 6:
                    _period = 8;
                    break;
            }

            AddCombo();
        }

        /// <summary>
        /// Intraday mode offers six interval entries and history mode four. Selecting index 0 after
        /// the clear raises tc_SelectedIndexChanged, which sets _plotinter and calls InitChart.
        /// </summary>
        private void AddCombo()
        {
            _tc.Items.Clear();
            if (_period < 0)
            {
                _tc.Items.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(64931));
                _tc.Items.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(64948));
                _tc.Items.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(64967));
                _tc.Items.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(64988));
                _tc.Items.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(65009));
                _tc.Items.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(65030));
            }
            else
            {
                _tc.Items.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(65051));
                _tc.Items.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(65062));
                _tc.Items.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(65075));
                _tc.Items.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(65090));
            }
            if (_tc.Items.Count > 0)
                _tc.SelectedIndex = 0;
        }

        /// <summary>
        /// Does nothing when there are no items, when sender is null, or when sender is not a
        /// ToolStripButton. Otherwise it passes each item, cast to ToolStripButton, to a helper
        /// together with the result of comparing that item's tag with the clicked button's tag.
        /// </summary>
        private void RemoveChecked(Object sender)
        {
            if (_items == null || _items.Count <= 0 || sender == null) return;

            ToolStripButton but = sender as ToolStripButton;

            if (but != null)
            {
                string tag = PackageFileFactory.QuoteMenuItem(but);
                foreach (
                    var t in
                        System.Linq.Enumerable.Select<ToolStripItem, ToolStripButton>(_items, item => item as ToolStripButton))
                {
                    ComponentSetFileFactory.QuoteMenuItem(t, EditorConverterPartitionSite.QuoteMenuItem(tag, PackageFileFactory.QuoteMenuItem(t)));
                }
            }
        }

        #endregion ToolBarMethods
    }
}
