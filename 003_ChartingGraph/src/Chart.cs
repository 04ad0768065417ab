/*
 * Wraps a ChartCtrl (_chart) around a StockChartX ActiveX control and reacts to that control's
 * events and to notifications from the rest of the application. A click or double click on a chart
 * object opens the indicator or Fibonacci settings, or the general context menu. Dropping a symbol
 * on the chart removes the currently compared symbol and reloads intraday data through
 * DoInitIntra. Tick, STS and index notifications are matched against the stored _token or _name
 * before the chart is repainted. _chartLoading, set by AnimationLoading, blocks drag-and-drop
 * during a load, and the end of a load reapplies the default template and any previous-close or
 * RS-level overlays.
 */
#region USING DIRECTIVES

using AxSTOCKCHARTXLib;
using Charting.ChartData;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.IsolatedStorage;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Core;
using Core.Table;
using STOCKCHARTXLib;
using ExData;
using global::Controls;
using SCHART = AxSTOCKCHARTXLib.AxStockChartX;
using SCINDEX = STOCKCHARTXLib.Indicator;
using Symbols;
#endregion

namespace Charting.Graph
{
    #region INTERFACE IMPLEMENTATIONS

    /// <summary>
    /// Chart control library. Encloses the chart.
    /// </summary>
    public partial class Chart : UserControl {

        #region DATA MEMBERS
        private ObjectType _objectType;          // The object type of the currently selected chart object.
        private string _objectName;              // Name of the currently selected chart object.
        /// <summary>
        /// Kept with the other selection fields; none of the methods here read or write it.
        /// </summary>
        private ChartingStyle _selStyle;
        private int _selPeriod;                  // Currently selected period value
        private int _selPlotInterval;            // Currently selected interval value
        private readonly string _path;
        private FrmChartDataView _cdv;
        private ChartCtrl _chart;
        /// <summary>
        /// Static, so its value is shared by every Chart instance in the process rather than held
        /// per chart.
        /// </summary>
        private static bool _isHide;
        /// <summary>
        /// Static like _isHide, so one value is shared by all open charts.
        /// </summary>
        private static bool _isleftpnl;

        /// <summary>
        /// When set, AnimationLoad calls ShowPreClose(true) each time a load finishes, so the
        /// previous-close overlay comes back after every reload.
        /// </summary>
        private bool _isPCls;
        /// <summary>
        /// When set, AnimationLoad calls ShowRSLevel(true) at the end of each load, in the same way
        /// as _isPCls.
        /// </summary>
        private bool _isRsLevel;
        private bool _isDefaultTemplateLoaded;

        private Dictionary<string, int> _allSymList;
        #endregion

        /// <summary>
        /// Starts as Intra until some other code assigns a different chart type.
        /// </summary>
        private ChartingType _oldtype = ChartingType.Intra;
        private ChartingType _newtype;
        private readonly ChartCMenu _chartCMenu;
        /// <summary>
        /// Control_UserDrawingComplete reads Count without a null check, so this list must be
        /// assigned before the first user drawing completes. A non-empty list is passed to
        /// DrawFibonacciRetracement.
        /// </summary>
        private List<FibonacciRetacementData> _fibonaccilines;
        /// <summary>
        /// ThemeChanged sets this to true for theme ids 0 and 2 and to false for theme id 1; any
        /// other id leaves it unchanged.
        /// </summary>
        private bool _isDarkTheme;

        /// <summary>
        /// A fixed list of 30 names. Any lookup against it matches only the exact spelling and case
        /// written here.
        /// </summary>
        private readonly string[] _removeindicators ={
                                                          "AccumulationDistribution","Aroon","AroonMovingAverage","AroonOscillator","DaysInTrade",
                                                          "ElliotOscillator","EquifieldVolumeIndex","FearIndex","HighLow","KlingerVolume","Liquidity",
                                                          "LiquidityChild", "Openinterest", "ParabolicSara",
                                                          "PostiveVolumeIndex", "RelativeVigor", "TODClose", 
                                                          "TODHigh", "TODLow", "TODOpen", "TodVol", 
                                                          "TotalProfitLoss", "Trix", 
                                                          "VooDooCoh", "VroomyCoh", "VROOMYVol", "WavevolCum", 
                                                          "WiningPCT", "Date", "Time"
                                                      };

        #region ANIMATION LOADING
        /// <summary>
        /// Written by AnimationLoading and read by the drag handlers. Because it is volatile, a
        /// read on any thread sees the latest write.
        /// </summary>
        private volatile bool _chartLoading;
        private List<int> _idxToken = new List<int>();
        private int _mid;
        private string _ind;
        #endregion

        #region INDICES ADDED TO THE CHART

        private readonly Dictionary<int, int> _tokVal = new Dictionary<int, int>(); // index added to the checklistbox
        #region SECTORS ADDED TO THE CHART
		private string _scripType;
		#endregion
		/// <summary>
		/// For a sector chart (_isSector true), tick notifications are matched by _name. For any
		/// other chart they are matched by _token, which Chart_DragDrop overwrites with the newly
		/// dropped token.
		/// </summary>
		public string _name;
        public bool _isSector;
        public int _token;
        #endregion

        #region INTRADAY DATA FETCHING VARIABLES
        private int _idxNo;

        public double _chcls;
        #endregion

        /// <summary>
        /// Cleared on every click that reaches Control_ClickEvent, whichever mouse button is
        /// pressed.
        /// </summary>
        private bool IsUserTextAdd;

        #region INTRADAY/HISTORY PERIOD AND INTERVAL
        /// <summary>
        /// Has 24 entries and is laid out position by position with _intervalIntra, which also has
        /// 24. For example, position 12 holds period 10 in this array and interval 30 in
        /// _intervalIntra.
        /// </summary>
        private readonly int[] _periodIntra = { 0, 1, 5, 10, 15, 30, 60, 1, 2, 3, 4, 5, 10, 20, 30, 40, 50, 60, 70, 80, 90, 100, 120, 240 };

        // Intra Day intervals...
        private readonly int[] _intervalIntra = { 0, 1, 1, 2, 1, 1, 1, 1, 2, 1, 1, 1, 30, 1, 60, 60, 60, 1, 1, 1, 1, 1, 1, 30 };

        /// <summary>
        /// Has 16 entries, as do _intervalHistory, _selintervalHistoryIndex and
        /// _intervalHistoryCtrl. For example, position 2 holds 4 here, 5 in _intervalHistory, 3 in
        /// _selintervalHistoryIndex and 5 in _intervalHistoryCtrl.
        /// </summary>
        private readonly int[] _periodHistory = { 2, 3, 4, 5, 10, 20, 30, 40, 50, 60, 70, 80, 90, 100, 120, 240 };

        private readonly int[] _intervalHistory = { 1, 1, 5, 10, 15, 15, 30, 30, 60, 60, 60, 60, 60, 60, 60, 60 };

        /// <summary>
        /// The first two entries are -1, as they are in _intervalHistoryCtrl; the remaining entries
        /// run from 3 to 15.
        /// </summary>
        private readonly int[] _selintervalHistoryIndex = { -1, -1, 3, 6, 6, 7, 9, 9, 11, 11, 11, 12, 13, 14, 15, 15 };

        private readonly int[] _intervalHistoryCtrl = { -1, -1, 5, 10, 15, 30, 30, 60, 60, 60, 90, 90, 90, 90, 90, 90 };

        private int _intraperiods = 1;	// No. of days ... 
        #endregion
		#region CONTEXT MENU STRIP
        ContextMenuStrip ctxMenuStrip;
        #endregion
        #region INDICATOR
        private List<IndItem> _indicatorList;
        #endregion
        #region TEMPLATE ATTR
        private string _defaultTemplate;
        #endregion
        #region Components
        private System.ComponentModel.IContainer components;
        private ToolStripPanel tspnlBottom;
        private ToolStripPanel tspnlRight;
        private ToolStripPanel tspnlLeft;
        private MenuStrip menuStrip;
        private ToolStripMenuItem tsmiFile;
        private ToolStripMenuItem tsmiOpen;
        private ToolStripMenuItem tsmiSave;
        private ToolStripMenuItem tsmiDownload;
        private ToolStripMenuItem tsmiSaveAs;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem tsmiPrint;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem tsmiExit;
        private ToolStripMenuItem tsmiChartType;
        private ToolStripMenuItem tsmiBarMain;
        private ToolStripMenuItem tsmiCandleMain;
        private ToolStripMenuItem tsmiLineChartMain;
        private ToolStripMenuItem tsmiHLCMain;
        private ToolStripMenuItem tsmiOHLCChartMain;
        private ToolStripMenuItem tsmiStudiesMain;
        private ToolStripMenuItem tsmiTrendLineMain;
        private ToolStripMenuItem tsmiEllipseMain;
        private ToolStripMenuItem tsmiRectangleMain;
        private ToolStripMenuItem tsmiSpeedLineMain;
        private ToolStripMenuItem tsmiGannFan;
        private ToolStripMenuItem tsmiFibArcs;
        private ToolStripMenuItem tsmiFibRetr;
        private ToolStripMenuItem tsmiFibTimeZones;
        private ToolStripMenuItem tsmiTironeLevelsMain;
        private ToolStripMenuItem tsmiRaffRegr;
        private ToolStripMenuItem tsmiQuadLinesMain;
        private ToolStripMenuItem tsmiErrorChanelMain;
        private ToolStripMenuItem tsmiToolsMain;
        private ToolStripMenuItem tsmiIncSeriesWeightMain;
        private ToolStripMenuItem tsmiDecSeriesWeightMain;
        private ToolStripMenuItem tsmiZoomOutMain;
        private ToolStripMenuItem tsmiZoomInMain;
        private ToolStripMenuItem tsmiSelectiveZoomMain;
        private ToolStripMenuItem tsmiResetZoomMain;
        private ToolStripMenuItem tsmiCrossHairMain;
        private ToolStripMenuItem tsmiAddAnnotionMain;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem blackWhiteToolStripMenuItem;
        private ToolStripMenuItem colorChartToolStripMenuItem;
        private ToolStrip tsDataTools;
        private ToolStripTextBox txtBaseSymbol;
        private ToolStripButton tsbtnBaseSymbol;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripTextBox txtCompareSymbol;
        private ToolStripButton tsbtnCompareSymbol;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton tsbtn1Min;
        private ToolStripButton tsbtn5Min;
        private ToolStripComboBox tscbChartPeriod;
        private ToolStripComboBox tscbPlotInterval;
        private ToolStripSeparator toolStripSeparator9;
        private ContextMenuStrip ctxObjects;
        private ToolStripMenuItem tsmiObjectLineStyle;
        private ToolStripMenuItem tsmiObjectLineStyleSolid;
        private ToolStripMenuItem tsmiObjectLineStyleDot;
        private ToolStripMenuItem tsmiObjectLineStyleDashDot;
        private ToolStripMenuItem tsmiObjectWeight;
        private ToolStripMenuItem tsmiObjectWeightThin;
        private ToolStripMenuItem tsmiObjectWeightMedium;
        private ToolStripMenuItem tsmiObjectWeightThick;
        private ToolStripMenuItem tsmiObjectWeightVeryThick;
        private ToolStripMenuItem tsmiObjectColor;
        private ToolStripMenuItem tsmiObjectFillStyle;
        private ToolStripMenuItem tsmiObjectFillStyleTransparent;
        private ToolStripMenuItem tsmiObjectFillStyleOpaque;
        private ToolStripSeparator toolStripMenuItem7;
        private ToolStripMenuItem tsmiObjectText;
        private ToolStripSeparator toolStripMenuItem8;
        private ToolStripMenuItem tsmiObjectOrder;
        private ToolStripMenuItem tsmiObjectSentToBack;
        private ToolStripMenuItem tsmiObjectBringToFront;
        private ToolStripSeparator toolStripMenuItem9;
        private ToolStripMenuItem tsmiObjectDelete;
        private ToolStripButton tsbtnReloadData;
        private HScrollBar scrollBar;
        private ToolStripMenuItem tsmiView;
        private ToolStripMenuItem tsmiDisplayTitleMain;
        private ToolStripMenuItem tsmiColors;
        private ToolStripMenuItem tsmiForeColor;
        private ToolStripMenuItem tsmiBackColor;
        private ToolStripSeparator toolStripMenuItem14;
        private ToolStripMenuItem tsmiUpTickColor;
        private ToolStripMenuItem tsmiDownTickColor;
        private ToolStripSeparator toolStripMenuItem16;
        private ToolStripMenuItem tsmiBackGradientTopColor;
        private ToolStripMenuItem tsmiBackGradientBottomColor;
        private ToolStripSeparator toolStripMenuItem17;
        private ToolStripMenuItem tsmiPanelSeparatorsColor;
        private ToolStripMenuItem btnToolTipColor;
        private ToolStripMenuItem tsmiVolumeColor;
        private ToolStripMenuItem tsmiTitleBorders;
        private ToolStripMenuItem tsmiPanelSeparators;
        private ToolStripSeparator toolStripMenuItem11;
        private ToolStripMenuItem tsmiDarvaBoxes;
        private ToolStripSeparator toolStripMenuItem18;
        private ToolStripMenuItem tsmiVolumePanel;
        private ToolStripMenuItem tsmiPriceStyle;
        private ToolStripMenuItem tsmiPriceStyleStandard;
        private ToolStripMenuItem tsmiPriceStylePointAndFigure;
        private ToolStripMenuItem tsmiPriceStyleRenko;
        private ToolStripMenuItem tsmiPriceStyleKagi;
        private ToolStripMenuItem tsmiPriceStyleThreeLineBreak;
        private ToolStripMenuItem tsmiPriceStyleEquiVolume;
        private ToolStripMenuItem tsmiPriceStyleEquiVolumeShadow;
        private ToolStripMenuItem tsmiPriceStyleCandleVolume;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem tsmiGrid;
        private ToolStripMenuItem tsmiGridVertical;
        private ToolStripMenuItem tsmiGridHorizontal;
        private ToolStripMenuItem tsmiScale;
        private ToolStripMenuItem tsmiScaleType;
        private ToolStripMenuItem tsmiLinearScale;
        private ToolStripMenuItem tsmiSemilogScale;
        private ToolStripMenuItem tsmiScaleAlign;
        private ToolStripMenuItem tsmiScaleLeftAlign;
        private ToolStripMenuItem tsmiScaleRightAlign;
        private ToolStripMenuItem tsmiScalePrecision;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripMenuItem tsmiGridColor;
        private ToolStripMenuItem tsmiCustomizeColors;
        private ToolStripMenuItem tsmiindicators;
        private ToolStripPanel tspnlTop;
        private ToolStrip tsPriceStyle;
        private ToolStripButton tsbtnPriceStyleStandard;
        private ToolStripButton tsbtnPriceStylePointAndFigure;
        private ToolStripButton tsbtnPriceStyleRenko;
        private ToolStripButton tsbtnPriceStyleKagi;
        private ToolStripButton tsbtnPriceStyleThreeLineBreak;
        private ToolStripButton tsbtnPriceStyleEquiVolume;
        private ToolStripButton tsbtnPriceStyleEquiVolumeShadow;
        private ToolStripButton tsbtnPriceStyleCandleVolume;
        private ToolStrip tsStudy;
        private ToolStripButton tsbtnTrendLine;
        private ToolStripButton tsbtnDrawEllipse;
        private ToolStripButton tsbtnDrawRectangle;
        private ToolStripButton tsbtnSpeedLine;
        private ToolStripButton tsbtnGannFan;
        private ToolStripButton tsbtnFibArcs;
        private ToolStripButton tsbtnFibRetr;
        private ToolStripButton tsbtnFibTimeZones;
        private ToolStripButton tsbtnTironeLevels;
        private ToolStripButton tsbtnRaffRegr;
        private ToolStripButton tsbtnQuadLines;
        private ToolStripButton tsbtnErrorChanel;
        private ToolStrip tsViews;
        private ToolStripButton tsbtnVolPanel;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripButton tsbtnDarvaBoxes;
        private ToolStripButton tsbtnDisplayTitles;
        private ToolStripButton tsbtnTitleBorders;
        private ToolStripButton tsbtnPanelSeparator;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripButton tsbtnVGrid;
        private ToolStripButton tsbtnHGrid;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripButton tsbtnScaleLeftAlign;
        private ToolStripButton tsbtnScaleRightAlign;
        private ToolStripButton tsbtnLinearScale;
        private ToolStripButton tsbtnSemilogScale;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripButton tsbtnCustomizeColors;
        private ToolStripMenuItem tsmiToolbar;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripButton tsbtnDataView;
        private ToolStripMenuItem dataViewToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator21;
        private ToolStripComboBox tscIndicators;
        private ToolStripButton tsbtnInd;
        private ToolStripMenuItem tsmiSetAsDefaultTemplateToolStripMenuItem;
        private ToolStripMenuItem tsmiRemoveDefaultTemplateToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripSeparator toolStripSeparator22;
        private ToolStripMenuItem saveasFileToolStripMenuItem;
        private ToolStripMenuItem loadFromFileToolStripMenuItem;
        private ToolStripButton tsbBar;
        private ToolStripButton tsbLine;
        private ToolStripButton tsbHLC;
        private ToolStripButton tsbOHLC;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbIncSeriesWeight;
        private ToolStripButton tsbDecSeriesWeight;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton tsbtnCrossHair;
        private ToolStripButton tsbtnAddText;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton tsbtnLastClose;
        private ToolStripButton tsbtnDelete;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbtnShowRSILevels;
        private ToolStripSeparator toolStripSeparator23;
        private ToolStripDropDownButton tsbtnCompare;
        private ToolStripMenuItem tsmnuCompareIndices;
        private ToolStripMenuItem tsmnuCompareSymbol;
        private ToolStripMenuItem tsmnuShowInfoWindow;
        private ToolStripSeparator toolStripSeparator24;
        private ToolStripButton tsbtnGet;
        private TreeView tvIndices;
        private ListBox clbSymbols;
        private SplitContainer splitContainer1;
        private ToolStripSeparator toolStripSeparator25;
        private ToolStripButton tsbtnHideShow;
        private ToolStripButton tsbtnShowPreClose;
        /// <summary>
        /// Disabled by Control_UserDrawingComplete once a user drawing ends.
        /// </summary>
        private Timer timer1;
        /// <summary>
        /// AnimationLoad makes this visible while a chart load is in progress and hides it when the
        /// load finishes.
        /// </summary>
        private PictureBox picLoad;
        private ToolStripButton tsbCandle;
        private ToolStripSeparator toolStripSeparator26;
        private ToolStripButton tsbZoomOut;
        private ToolStripButton tsbZoomIn;
        private ToolStripButton tsbtnSelectiveZoom;
        private ToolStripButton tsbtnResetZoom;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tsbtnInfo;
        private ToolStripButton tsbtn10Min;
        private ToolStripButton tsbtn15Min;
        private ToolStripButton tsbtn30Min;
        private ToolStripButton tsbtn60Min;
        private ToolStripSeparator toolStripSeparator27;
        private ToolStripButton tsbtnDayChart;
        private ToolStripButton tsbtnWeekChart;
        private ToolStripButton tsbtnMonthChart;
        private ToolStripButton tsbtnHL;
        private ToolStripButton tsbtnVL;
        private ToolStripButton tsbtnDwldHis;
        private ToolStripButton tsbtnClearAll;
        private ToolStripButton tsbtnApplyCA;
        private ToolStripMenuItem tsmiPriceStyleHeikenAshi;
        private ToolStripTextBox txtEditInterval;
        private ToolStripButton tsbtnHideLeftBar;
        private ToolStripMenuItem tsmiObjectExtTrendLine;
        private ToolStripMenuItem tsmiObjectExtFwd;
        private ToolStripMenuItem tsmiObjectExtBackwd;
        private ToolStripButton tsbtnAlerts;
        private ToolStripButton tsbtnSignals;
        private CTableLayoutPanel tblSymbol;
        private ToolStripSeparator toolStripSeparator28;
        private ToolStripButton tsbtnSnapQuote;
        private CPanel pnlHost;
        #endregion

        #region Constructor

        /// <summary>
        /// Disposes the wrapped chart. Chart_HandleDestroyed also disposes it when the window
        /// handle is destroyed, so _chart cannot be used after either of these runs.
        /// </summary>
        public void DisposeChart() {
            _chart.Dispose();
        }


        /// <summary>
        /// This branch runs only when an indicator is selected. If the selected name begins with
        /// one of five menu texts, the dialog is opened with the bare text. For example, a name
        /// made of such a text followed by "2" becomes just that text. The prefixes are tested in
        /// order and the first match wins, so the order matters if one text begins another.
        /// </summary>
        private void Control_DoubleClickEvent(object sender, EventArgs e) {
            if (_chart.IsSelIndicator) {
                if (_objectType == ObjectType.ObjectIndicator) {
                    string str = _objectName;
                    if (_objectName.StartsWith(ServerLoader.QuoteMenuItem(1246))) {
                        str = ServerLoader.QuoteMenuItem(1246);
                    }
                    else if (_objectName.StartsWith(ServerLoader.QuoteMenuItem(1263))) {
                        str = ServerLoader.QuoteMenuItem(1263);
                    }
                    else if (_objectName.StartsWith(ServerLoader.QuoteMenuItem(1318))) {
                        str = ServerLoader.QuoteMenuItem(1318);
                    }
                    else if (_objectName.StartsWith(ServerLoader.QuoteMenuItem(1357))) {
                        str = ServerLoader.QuoteMenuItem(1357);
                    }
                    else if (_objectName.StartsWith(ServerLoader.QuoteMenuItem(1386))) {
                        str = ServerLoader.QuoteMenuItem(1386);
                    }

                    // Returns without opening anything when a dialog is already open, so double
                    // clicks cannot stack several indicator dialogs.
                    if (_chart.IsDialogShown)
                        return;
                    _chart.Control.ShowIndicatorDialog(str);
                    return;
                }
            }
            // This test is reached only when the indicator branch above did not return. It opens
            // the Fibonacci settings when the selected object is a retracement whose name equals
            // that one menu text exactly.
            if (_chart.IsSelIndicator && _objectType == ObjectType.ObjectFibonacciRetracement) {
                if (_objectName == ServerLoader.QuoteMenuItem(1395)) {
                    FibonacciRetSettings();
                }
            }

        }



        private void Control_ClickEvent(object sender, EventArgs e) {
            // The flag is reset before the button test, so a left click clears it as well.
            IsUserTextAdd = false;
            // Control.MouseButtons reads the buttons held down at the moment the event is handled.
            // A right click with no indicator selected shows the general chart menu through
            // SetContextMenu(false).
            if (Control.MouseButtons == MouseButtons.Right) {
                if (!_chart.IsSelIndicator) {
                    SetContextMenu(false);
                }
            }
        }
        #endregion

        #region THEME CHANGED

        private void ThemeChanged(object obj) {
            try {
                // Theme ids 0 and 2 get the dark palette and id 1 gets the light palette. Any
                // other id skips the switch but still receives the price colours set below. Theme
                // 2 uses a lighter volume blue, (132,132,255), than theme 0, which uses (0,0,255).
                switch (LoginManager.ThemeId) {
                    case 0:
                    case 2:
                        _isDarkTheme = true;
                        Customize.CustomizeInfoInstance.PriceColor = Color.FromArgb(224, 224, 224);
                        Customize.CustomizeInfoInstance.VolumeColor = (LoginManager.ThemeId == 2) ? Color.FromArgb(132, 132, 255) : Color.FromArgb(0, 0, 255);
                        _chart.Control.BackColor = LoginManager.ThemeId == 2 ? Themes.Color1 : TableDefaults.ThemeColor();
                        _chart.Control.ForeColor = TableDefaults.ItemsColor;
                        _chart.Control.TickColor = Color.FromArgb(32, 32, 32);
                        _chart.Control.GridColor = Color.FromArgb(64, 64, 64);
                        // Series are addressed by the symbol followed by a menu-text suffix.
                        // ColorTranslator.ToOle returns an OLE color integer, which is cast to
                        // uint for the ActiveX setter. The volume series is set here and the price
                        // series on the next call.
                        _chart.Control.set_SeriesColor(_chart.Control.Symbol + ServerLoader.QuoteMenuItem(1398),
                                                  (uint)ColorTranslator.ToOle(Customize.CustomizeInfoInstance.VolumeColor));
                        _chart.Control.set_SeriesColor(_chart.Control.Symbol + ServerLoader.QuoteMenuItem(1413),
                                                  (uint)ColorTranslator.ToOle(Customize.CustomizeInfoInstance.PriceColor));
                        break;
                    case 1:
                        _isDarkTheme = false;
                        Customize.CustomizeInfoInstance.PriceColor = Color.FromArgb(000, 000, 000);
                        Customize.CustomizeInfoInstance.VolumeColor = Color.FromArgb(000, 000, 255);
                        _chart.Control.BackColor = Color.White;
                        _chart.Control.ForeColor = TableDefaults.ThemeColor();
                        _chart.Control.TickColor = Color.FromArgb(225, 225, 225);
                        _chart.Control.GridColor = TableDefaults.ThemeColor();
                        _chart.Control.set_SeriesColor(_chart.Control.Symbol + ServerLoader.QuoteMenuItem(1398),
                                                  (uint)ColorTranslator.ToOle(Customize.CustomizeInfoInstance.VolumeColor));
                        _chart.Control.set_SeriesColor(_chart.Control.Symbol + ServerLoader.QuoteMenuItem(1413),
                                                  (uint)ColorTranslator.ToOle(Customize.CustomizeInfoInstance.PriceColor));

                        break;
                }
                // These price colours and the hidden high/low markers are applied whatever the
                // theme. Update then repaints the control with the new colours.
                _chart.Control.ShowPriceHighLow = false;
                _chart.Control.PriceUp = Color.Red;
                _chart.Control.PriceDown = Color.FromArgb(255, 80, 80);
                _chart.Control.PriceHigh = Color.FromArgb(255, 80, 80);
                _chart.Control.PriceLow = Color.Red;
                _chart.Control.Update();

            } catch (Exception) { }
        }

        #endregion

        #region ONLINE DATA

        /// <summary>
        /// Live ticks apply only to intraday charts, so History charts ignore them.
        /// </summary>
        private void OnTickQuery(object obj) {
            int token;
            if (_chart.ChartType == ChartingType.History)
                return;
            if (_isSector) {
                // A sector chart compares the notification text with _name. Invoke runs DoSignal
                // on the control's thread and blocks until it finishes.
                if (obj.ToString() == _name) {
                    Invoke(new System.Windows.Forms.MethodInvoker(() => _chart.DoSignal()));
                }
            }
            else {
                // If the text cannot be parsed, TryParse leaves token at 0, and the check below
                // rejects it. For example, "1234" reaches DoSignal only when _token is 1234.
                int.TryParse(obj.ToString(), out token);
                if (token <= 0)
                    return;
                if (_token == token) {
                    Invoke(new System.Windows.Forms.MethodInvoker(() => _chart.DoSignal()));
                }
            }
        }
        
        #endregion

        /// <summary>
        /// Show hide the animation loading
        /// </summary>
        /// <param name="show">True/False</param>
        #region ANIMATION FUNTIONS
        public void AnimationLoading(bool show) {
            // Invoke needs a window handle. Before the handle exists, the update runs directly on
            // the calling thread.
            if (IsHandleCreated) {
                Invoke(new System.Windows.Forms.MethodInvoker(() => AnimationLoad(show)));
            }
            else {
                AnimationLoad(show);
            }
            // Both flags are set after the visual update. The local one gates drag-and-drop; the
            // LoginManager one is visible to the rest of the application.
            _chartLoading = show;
            LoginManager.ChartLoading = show;
        }

        private void AnimationLoad(bool show) {
            // Showing only makes the loading picture visible. Hiding, which marks the end of a
            // load, reapplies the default template and the enabled overlays, then refreshes and
            // redraws the chart.
            picLoad.Visible = show;
            if (!show) {
                LoadDefaulTemplate();
                if (_isPCls)
                    ShowPreClose(true);
                if (_isRsLevel)
                    ShowRSLevel(true);
            }
            if (show)
                return;
            // Refresh repaints the ActiveX control, and UpdateChart then redraws the chart's own
            // content.
            _chart.Control.Refresh();
            _chart.UpdateChart();
        }

        #endregion

        #region CHART LOADED
        private void Chart_HandleDestroyed(object sender, EventArgs e) {
            // Runs when the window handle is destroyed, releasing the wrapped chart together with
            // the control's window.
            _chart.Dispose();
        }

        private void Chart_MouseWheel(object sender, MouseEventArgs e) {
            // A positive delta (wheel rolled away from the user) zooms in. A zero or negative
            // delta zooms out. Both handlers are called with null sender and arguments.
            if (e.Delta > 0) {
                OnZoomIn(null, null);
            }
            else {
                OnZoomOut(null, null);
            }
        }

        private void Chart_DragEnter(object sender, DragEventArgs e) {
            // Refuses every drop while a chart is loading and allows all effects otherwise.
            if (_chartLoading)
                e.Effect = DragDropEffects.None;
            else
                e.Effect = DragDropEffects.All;
        }

        private void Chart_DragDrop(object sender, DragEventArgs e) {
            // Checked again on drop, because loading can start after DragEnter has already allowed
            // the drag.
            if (_chartLoading) {
                e.Effect = DragDropEffects.None;
                return;
            }
            // When more than one series is being compared, the drop only shows a message box and
            // leaves the chart as it is.
            if (_chart.CompareCount > 1) {
                ConfirmBox.Show(ServerLoader.QuoteMenuItem(1426),ConfirmBox.Buttons.YesNo, ConfirmBox.Icons.Question);
                return;
            }
            // Removes the current base series from the comparison set: by _name for a sector chart
            // and by _token for any other.
            if (_isSector)
                _chart.RemoveSymbolCompare(_name);
            else
                _chart.RemoveSymbolCompare(_token);

            string x;
            // With no positive last-selected token and a non-empty index name, the index is loaded
            // with token 0, using the name as both ticker and display name.
            if (LoginManager.LastTokenSelected <= 0)
                if (!string.IsNullOrEmpty(SecCmenu.IdxName)) {
                    x = SecCmenu.IdxName;
                    DoInitIntra(0, x, x);
                    return;
                }
            // The dropped token is stored in _token, so later tick and STS notifications are
            // matched against the new symbol. Its ticker and name are then looked up before the
            // intraday load.
            int token = _token = LoginManager.LastTokenSelected;
            string ticker = Symbols.Symbols.Ticker(token);
            string name = Symbols.Symbols.Name(token);
            DoInitIntra(token, ticker, name);
        }

        #endregion

        #region DRAWING SUCCESSFUL
        private void Control_UserDrawingComplete(object sender, _DStockChartXEvents_UserDrawingCompleteEvent e) {
            // Clears the selection and drawing flags and stops timer1 before any redraw. The
            // retracement is redrawn from _fibonaccilines only when that list has items and the
            // selected name matches that one menu text.
            _chart.IsSelIndicator = false;
            _chart.IsUserDrawing = false;
            timer1.Enabled = false;
            if (_fibonaccilines.Count > 0) {
                if (_objectName == ServerLoader.QuoteMenuItem(1395)) {
                    DrawFibonacciRetracement(_fibonaccilines);
                }
            }
        }
        #endregion

        #region Update STS
        private void OnUpdateSTS(object obj) {
            int token;
            // The chart is updated only when the notification text parses to this chart's _token.
            // UpdateChart runs on whichever thread raised the notification.
            int.TryParse(obj.ToString(), out token);
            if (_token == token) {
                UpdateChart();
            }
        }
        #endregion

        #region Index Update
        private void OnUpdateIndex(object obj)
        {
            // Redraws on every index notification; the argument is not inspected.
            UpdateChart();
        }

        #endregion

        #region HISTORY- INTRADAY UPDATE
        private static void OnIntraHistoryUpdate(object obj) {
             
        }
        #endregion
    }

    #endregion
}
