/*
 * Wraps a stock chart ActiveX control and manages the symbols drawn on it, each a ChartSymbol
 * keyed by display name, where the first symbol added is the base and later ones are compared
 * against it. Data loads run on a background task that configures base symbols before compared
 * ones. A continuation then runs on the control's thread to restore the saved template, replay
 * signals, apply separators, resubscribe symbol events and end the host Chart's loading state.
 * Control events feed shared fields: pointer moves store the current record and coordinates that
 * clicks and the info panel read, series enumeration collects indicator names, and dialog events
 * set flags that make DoSignal skip its work. Pivot, previous-day and indicator guide drawings
 * delete their named objects before setting them again, so each call redraws them.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AxSTOCKCHARTXLib;
using Charting.ChartData;
using ExData;
using STOCKCHARTXLib;
using DradeVel;
using Core;
using System.Drawing;

namespace Charting.Graph
{
    public class ChartCtrl
    {
        /// <summary>
        /// Symbols on the chart, keyed by each ChartSymbol's DisplayName. The first one added is
        /// created as the base and supplies _mainPanel, and later ones are compared symbols. A
        /// ConcurrentDictionary is used because the load task in SetSymbolCompare enumerates it on
        /// a thread-pool thread while other code can add or remove entries.
        /// </summary>
        private readonly ConcurrentDictionary<string, ChartSymbol> _symCmp = new ConcurrentDictionary<string, ChartSymbol>();
        /// <summary>
        /// The hosted chart control. Every drawing, series and template call goes through it, and
        /// its events are wired in the constructor.
        /// </summary>
        private readonly AxStockChartX _cchart;
        /// <summary>
        /// Names of indicators added through the private AddIndicator whose name contains one of
        /// the Indicators constants checked there.
        /// </summary>
        private readonly List<string> _signalList = new List<string>();
        /// <summary>
        /// Indicator series names gathered from EnumSeriesEvent and removed by DeleteSeries. On
        /// each pointer move, every listed series is read at the current record to build the info
        /// panel's extra text.
        /// </summary>
        private readonly List<string> _indSeries = new List<string>();
        /// <summary>
        /// Path.GetTempFileName creates the file at construction, so SaveTemplate and LoadTemplate
        /// share one existing path for this instance. SetSymbolCompare writes the template before
        /// clearing series and reads it back once loading finishes.
        /// </summary>
        private string _tempFileName = System.IO.Path.GetTempFileName();
        /// <summary>
        /// Names of user-drawn temporary lines the pointer has passed over. ItemMouseMove pushes a
        /// name and colors it blue, and each MouseMoveEvent recolors every stacked name orange.
        /// </summary>
        private readonly Stack<string> _lines = new Stack<string>();
        private readonly List<string> _horizontalLines = new List<string>();
        private readonly List<string> _verticalLines = new List<string>();
        /// <summary>
        /// Treated as "no data" when GetSeriesData returns it. Values are compared to it exactly
        /// and then either replaced by 0 or skipped.
        /// </summary>
        private const double DtNullValue = -987654321.0;
        /// <summary>
        /// Signal generators keyed by the Strings.Strings keys. Each Mk...Signal method adds or
        /// replaces its own entry, and DoSignal runs only entries whose IsSelect is set.
        /// </summary>
        public readonly Dictionary<string, ISignal> SignalDict;
        /// <summary>
        /// True while the chart shows history rather than intraday data. ChangeMode derives it from
        /// ChartType, and it decides whether date separators are drawn and whether DrawRSI computes
        /// its levels or reads them.
        /// </summary>
        public bool IsHistory;
        /// <summary>
        /// Day count passed to ChartSymbol.IntraHistory for intraday loads; SetIntraChartPeriod
        /// overwrites it.
        /// </summary>
        public int IntraHistoryDays = 2;

        private ChartingType _chartType;
        private bool _isHLine;
        /// <summary>
        /// Last pointer position reported by MouseMoveEvent, as a record index and screen
        /// coordinates. ClickEvent and GetCurrentRecordClose read them, so they hold whatever the
        /// most recent move left.
        /// </summary>
        private int _currentRecord;
        private int _currentX;
        private int _currentY;
        public double chclose;
        /// <summary>
        /// The generator made by the latest Mk...Signal call; the same object is stored in
        /// SignalDict.
        /// </summary>
        private ISignal _sig;
        /// <summary>
        /// Buffer filled by cchart_EnumIndicator. It is null until GetIndicatorsList first runs,
        /// and that method replaces it with a new list before each enumeration.
        /// </summary>
        private List<IndItem> _indicators;
        private InfoPanel _infoPanel;
        private readonly Chart _graph;
        /// <summary>
        /// Panel index of the base symbol, taken from the first ChartSymbol added; it stays -1
        /// until then. Overlay indicators, pivot lines and label positions use it.
        /// </summary>
        private int _mainPanel;
        /// <summary>
        /// Series style given to new symbols and updated by ChangeStyle. It is cast to SeriesType
        /// when passed to ChartSymbol.
        /// </summary>
        private ChartingStyle _chartingStyle = ChartingStyle.Candle;
        /// <summary>
        /// Interval passed to SetTimeFactor for intraday charts, while TimeFactorEod is the one
        /// used for history charts. SetInterval writes whichever one matches ChartType.
        /// </summary>
        public int TimeFactor = 300;
        public int TimeFactorEod = 1;
        /// <summary>
        /// Period passed to ChartSymbol.SetHistoryPeriod; SetHistoryChartPeriod stores its months
        /// argument here.
        /// </summary>
        public int HistoryPeriod;
        /// <summary>
        /// Buffer filled by cchart_EnumPriceStyle, created fresh by GetPriceStyleList before each
        /// enumeration.
        /// </summary>
        private ArrayList _priceStyle;
        /// <summary>
        /// Token from _cancellationTokenSource, passed to each ChartSymbol and to every load task
        /// and continuation. Dispose cancels it, after which continuations that have not yet
        /// started do not run.
        /// </summary>
        private readonly CancellationToken _cancellationToken;
        readonly CancellationTokenSource _cancellationTokenSource;

        private delegate void DelegateAddEditFunction(string sName, double jDate, double dValue);

        /// <summary>
        /// Creates the control and subscribes all handlers before it gets a window, so
        /// HandleCreated is already wired when the handle is made. _graph stays null here, so
        /// methods that call into _graph (loading, period and mode changes) need the Chart
        /// overload.
        /// </summary>
        public ChartCtrl()
        {
            _cancellationTokenSource = new CancellationTokenSource();
            _cancellationToken = _cancellationTokenSource.Token;
            _cchart = new AxStockChartX();
            _cchart.HandleCreated += cchart_HandleCreated;
            _cchart.DeleteSeries += cchart_DeleteSeries;
            _cchart.MouseMoveEvent += cchart_MouseMoveEvent;
            _cchart.EnumIndicator += cchart_EnumIndicator;
            _cchart.EnumPriceStyle += cchart_EnumPriceStyle;
            _cchart.EnumSeriesEvent += cchart_EnumSeriesEvent;
            _cchart.PaintEvent += cchart_PaintEvent;
            _cchart.ShowDialog += cchart_ShowDialog;
            _cchart.DialogCancel += cchart_DialogCancel;
            _cchart.HideDialog += cchart_HideDialog;
            _cchart.UserDrawingComplete += cchart_UserDrawingComplete;
            _cchart.ClickEvent += cchart_ClickEvent;
            _cchart.ItemMouseMove += cchart_ItemMouseMove;
            _mainPanel = -1;
            SignalDict = new Dictionary<string, ISignal>();
            TimeFactor = 300;
        }
        

        /// <summary>
        /// Chains to the parameterless constructor for the control and its events, then initializes
        /// ColorSelector and keeps the host Chart used for the loading animation and toolbar state.
        /// </summary>
        public ChartCtrl(Chart graph)
            : this()
        {
            ColorSelector.Init();
            _graph = graph;
        }

        /// <summary>
        /// Highlights a user-drawn temporary line in blue while the pointer is over it and
        /// remembers its name, so the next MouseMoveEvent can turn it back orange. Other object
        /// types and other line names are ignored.
        /// </summary>
        private void cchart_ItemMouseMove(object sender, _DStockChartXEvents_ItemMouseMoveEvent e)
        {
            if (e.objectType == ObjectType.ObjectChartLine)
            {
                if (e.name.Contains("TempHorizLineObj") || e.name.Contains("TempVertiLineObj"))
                {
                    _cchart.SetObjectColor(e.objectType, e.name, (uint)ColorTranslator.ToOle(Color.Blue));

                    _lines.Push(e.name);
                }
            }
        }

        /// <summary>
        /// Acts only on a chart line whose name contains TempHorizLineObj. For that name it deletes
        /// the mask object of the same name through the control, and anything else is ignored.
        /// </summary>
        internal void DeleteObject(string objectName, STOCKCHARTXLib.ObjectType objectType)
        {
            if (objectType == ObjectType.ObjectChartLine)
            {
                if (objectName.Contains("TempHorizLineObj"))
                {
                    Control.DeleteObjectById(ObjectType.ObjectChartMask, objectName);
                }
            }
        }

        /// <summary>
        /// Completes a drawing armed by DrawHorizontalLine or DrawVerticalLine. The crosshair
        /// pointer is the armed state, so restoring the arrow means one click draws one line and
        /// later clicks return at once. The line is placed using the position saved by the last
        /// MouseMoveEvent, not the click's own coordinates.
        /// </summary>
        private void cchart_ClickEvent(object sender, EventArgs e)
        {
            if (_cchart.MousePointer != MousePointer.CrossHair) return;
            _cchart.MousePointer = MousePointer.Arrow;
            if (_isHLine)
            {
                // Converts the saved Y to a price and names the line after that value, so a second
                // line at the same formatted price gets the same name. The line keeps that height
                // from record 0 to RecordCount.
                double yvalue = _cchart.ScreenYtoValue(_currentY);
                string objName = "TempHorizLineObj" + yvalue.ToString(ObjAttribute.FloatStringForamt);
                _cchart.SetObjectAttr(_cchart.CurrentPanel, yvalue, 0, yvalue, _cchart.RecordCount, objName);
                _cchart.AttachCurrentLatest(ObjectType.ObjectChartLine, objName, 1);
                // Visible record span passed to MakeUpObject; for example, first visible 100 and
                // last 149 give 50. The label shows the price with two decimals and is placed at
                // the main panel's screen Y for the price plus 1.
                var records2Display = _cchart.PaneLastVisibleRecord - _cchart.PaneFirstVisibleRecord + 1;
                _cchart.MakeUpObject(_cchart.CurrentPanel, yvalue.ToString("F2"),
                                    objName,
                                    (uint)ColorTranslator.ToOle(Color.Orange),
                                    false, records2Display, _cchart.ValueToScreenY(_mainPanel, yvalue + 1));
            }
            else
            {
                // A vertical line is named after its record, so record 42 gives
                // TempVertiLineObj42. Both ends use that record, with the top 50 above the highest
                // value of the base close series and the bottom at 5.
                string objName = "TempVertiLineObj" + _currentRecord;
                var ln = _cchart.GetMaxValue(_cchart.Symbol + ObjAttribute.CloseSeriesName);
                _cchart.SetObjectAttr(_cchart.CurrentPanel, ln + 50, _currentRecord, 5, _currentRecord, objName);
                _cchart.AttachCurrentLatest(ObjectType.ObjectChartLine, objName, 1);
            }
            UpdateChart();
        }

        public void UpdateHLine()
        {
            
        }


        public void UpdateVLine()
        {
            
        }

        /// <summary>
        /// Arms a horizontal-line drawing: the crosshair pointer makes the next ClickEvent draw,
        /// and _isHLine selects the horizontal branch. DrawVerticalLine arms the same way for the
        /// vertical branch.
        /// </summary>
        public void DrawHorizontalLine()
        {
            _cchart.MousePointer = MousePointer.CrossHair;
            _isHLine = true;
        }

        public void DrawVerticalLine()
        {
            _cchart.MousePointer = MousePointer.CrossHair;
            _isHLine = false;
        }

        public bool IsShowDateSeparator { get; set; }

        /// <summary>
        /// Draws date separators only for intraday charts with IsShowDateSeparator set. Any
        /// exception from the control is swallowed, so a failure leaves the chart without
        /// separators.
        /// </summary>
        public void ShowDateSeparator()
        {
            try
            {
                if (!IsHistory)
                {
                    if (IsShowDateSeparator)
                    {
                        _cchart.Separator(2, 0, (uint)ColorTranslator.ToOle(Color.LightGray));
                    }
                }
            }
            catch (Exception){}
            
        }

        /// <summary>
        /// Removes all separators regardless of mode or flag; exceptions are swallowed as in
        /// ShowDateSeparator.
        /// </summary>
        public void HideDateSeparator()
        {
            try
            {
                _cchart.ClearSeparator();
            }
            catch (Exception){}
        }

        public AxStockChartX Control
        {
            get{ return _cchart; }
        }

        /// <summary>
        /// Runs a load's finishing work on the control's thread, as ChartSymbol does with its
        /// updates: before the control has a window (a load started while the chart is still being
        /// built) Invoke would throw, so the work runs directly and the loading state still ends.
        /// </summary>
        private void InvokeOnUi(System.Windows.Forms.MethodInvoker work)
        {
            if (_cchart.InvokeRequired)
                _cchart.Invoke(work);
            else
                work();
        }

        /// <summary>
        /// Aggregated data of the first entry the dictionary enumerates, copied into a new array.
        /// Returns null when no symbol is loaded.
        /// </summary>
        public SymbolData[] ChartData
        {
            get
            {
                if (_symCmp.Count <= 0) return null;
                var dict = _symCmp.First();
                return dict.Value.AggregatedDate().ToArray();
            }
        }

        /// <summary>
        /// Panel index holding the base symbol's volume series, looked up by series name on each
        /// read.
        /// </summary>
        public int VolumePanelId
        {
            get { return _cchart.PanelIndex(_cchart.Symbol + ObjAttribute.VolumeSeriesName); }
        }

        public ChartingType ChartType
        {
            get { return _chartType; }
            set { _chartType = value; }
        }

        /// <summary>
        /// Number of symbols on the chart, base included; 0 if reading the count throws.
        /// </summary>
        public int CompareCount
        {
            get
            {
                try
                {
                    return _symCmp != null ? _symCmp.Count : 0;
                }
                catch
                {
                    return 0;
                }
                
            }
        }

        /// <summary>
        /// A snapshot list, so changes to it do not affect the chart's symbols.
        /// </summary>
        public List<ChartSymbol> CompareSymbolList
        {
            get{ return _symCmp.Values.ToList(); }
        }

        /// <summary>
        /// Set by callers while the user draws and cleared by cchart_UserDrawingComplete; while it
        /// is true DoSignal does nothing.
        /// </summary>
        public bool IsUserDrawing{ get; set;}

        /// <summary>
        /// Cleared by DeleteSeries and ClearAllSeries; while it is true DoSignal does nothing.
        /// </summary>
        public bool IsSelIndicator{ get; set;}

        /// <summary>
        /// One-shot flag consumed by cchart_ShowDialog: only a dialog shown after it was set marks
        /// IsDialogShown.
        /// </summary>
        public bool IsIndApplyClick { get; set;}

        /// <summary>
        /// Runs once the control has a window. It enables crosshairs and sets the cursor readout
        /// format with X and Y placeholders.
        /// </summary>
        private void cchart_HandleCreated(object sender, EventArgs e)
        {
            _cchart.CursorIndicatorData("X=%X Y=%Y");
            _cchart.CrossHairs = true;
        }

        private void cchart_UserDrawingComplete(object sender, _DStockChartXEvents_UserDrawingCompleteEvent e)
        {
            IsUserDrawing = false;
        }

        /// <summary>
        /// Creates the info panel on first use and shows it unless it is already visible. The
        /// owner's Resize handler is hooked when the panel is created, so minimizing the owner
        /// hides the panel.
        /// </summary>
        public void ShowInfoWindow(Form parentForm, string name)
        {
            if (_infoPanel == null)
            {
                _infoPanel = new InfoPanel(name) { Parent = parentForm };
                _infoPanel.HandleDestroyed += infoPanel_HandleDestroyed;
                if (parentForm.Owner != null)
                {
                    parentForm.Owner.Resize += Owner_Resize;
                }
            }
            if (_infoPanel.Visible) return;
            _cchart.Focus();
            _infoPanel.Show();
        }

        /// <summary>
        /// Dropping the reference makes the next ShowInfoWindow build a new panel instead of using
        /// a destroyed one.
        /// </summary>
        private void infoPanel_HandleDestroyed(object sender, EventArgs e)
        {
            _infoPanel = null;
        }

        public void Hideinfowindow()
        {
            if (_infoPanel == null) return;
            _infoPanel.Hide();
        }

        /// <summary>
        /// Hides the info panel when the owner form is minimized and shows it on any other resize,
        /// including after it was hidden with Hideinfowindow.
        /// </summary>
        private void Owner_Resize(object sender, EventArgs e)
        {
            Form f = sender as Form;
            if (f == null) return;
            if (f.WindowState == FormWindowState.Minimized && _infoPanel != null )
            {
                _infoPanel.Hide();
                return;
            }
            if (f.WindowState != FormWindowState.Minimized && _infoPanel != null )
            {
                _infoPanel.Show();
            }
        }

        /// <summary>
        /// Fired by the control while it enumerates series. Names starting with CF_ are skipped;
        /// other names join _indSeries once, and a series on a panel index above 0 gets its guide
        /// lines from DrawSignal.
        /// </summary>
        private void cchart_EnumSeriesEvent(object sender, _DStockChartXEvents_EnumSeriesEvent e)
        {
            if (e.name.StartsWith("CF_")) return;
            var seriesName = e.name;
            if(!_indSeries.Contains(seriesName)) _indSeries.Add(seriesName);
            var panelId = _cchart.PanelIndex(seriesName);
            if(panelId > 0) DrawSignal(seriesName, panelId);
        }
        
        /// <summary>
        /// Converts the last pointer Y to a value on the chart's scale. It reads no series, so it
        /// returns the price under the pointer rather than a record's close.
        /// </summary>
        public double GetCurrentRecordClose()
        {
            double yvalue =  _cchart.ScreenYtoValue(_currentY);
            return yvalue;
        }

        /// <summary>
        /// Saves the pointer's record and coordinates for ClickEvent and GetCurrentRecordClose, and
        /// resets highlighted temporary lines. Then, only when the info panel is visible, it fills
        /// the panel with the record's OHLC, volume, date and indicator values.
        /// </summary>
        private void cchart_MouseMoveEvent(object sender, _DStockChartXEvents_MouseMoveEvent e)
        {
            int r = _currentRecord = e.record;
            _currentX = e.x;
            _currentY = e.y;

            // Every name pushed by ItemMouseMove is recolored on each move, which undoes the blue
            // highlight once the pointer moves on.
            if (_lines.Count > 0)
            {
                _cchart.SetObjectColor(ObjectType.ObjectChartLine, _lines.ToArray(),
                    (uint)ColorTranslator.ToOle(Color.Orange));
            }

            if (_infoPanel == null || !_infoPanel.Visible) return;
            var symbol = _cchart.Symbol;
            // Series names are the symbol followed by a suffix. When a primary symbol is selected,
            // its name is appended first, so the info panel reads that symbol's series.
            if (_cchart.SelectedPrimarySymbolName != null)
            {
                if (_cchart.SelectedPrimarySymbolName.ToString() != "")
                {
                    symbol = symbol + _cchart.SelectedPrimarySymbolName.ToString();
                }
            }
          
            var openValue = _cchart.GetSeriesData(symbol + ObjAttribute.OpenSeriesName, r);
            var highValue = _cchart.GetSeriesData(symbol + ObjAttribute.HighSeriesName, r);
            var lowValue = _cchart.GetSeriesData(symbol + ObjAttribute.LowSeriesName, r);
            var closeValue = _cchart.GetSeriesData(symbol + ObjAttribute.CloseSeriesName, r);
            var volume = _cchart.GetSeriesData(symbol + ObjAttribute.VolumeSeriesName, r);
      
            // Missing open, high, low and volume show as 0. A missing close ends the method below
            // without updating the panel, so the previous text stays in place.
            openValue = openValue == DtNullValue ? 0 : openValue;
            highValue = highValue == DtNullValue ? 0 : highValue;
            lowValue = lowValue == DtNullValue ? 0 : lowValue;
            volume = volume == DtNullValue ? 0 : volume;

            var dt = _cchart.GetJDate(symbol + ObjAttribute.CloseSeriesName, r);
            var sdt = _cchart.FromJulianDate(dt);

            if (closeValue == DtNullValue) return;
            _infoPanel.SetInfoText(IsHistory, sdt, openValue, highValue, lowValue, closeValue, volume, symbol);
            string slt = "";
            // Builds "name: value, " for each indicator series that has data at this record,
            // skipping those that return DtNullValue. Trim removes only whitespace, so with series
            // A and B the text ends with B's value followed by a comma.
            _indSeries.ForEach(delegate(string n)
                                    {
                                        double v = _cchart.GetSeriesData(n, r);
                                        if (v == DtNullValue) return;
                                        slt = slt + n + ": " + v.ToString(ObjAttribute.FloatStringForamt) + ", ";
                                    });
            _infoPanel.SetOtherInfo(slt.Trim());
        }

        /// <summary>
        /// Keeps _indSeries in step with the control so the info panel stops reading a deleted
        /// series, and ends any indicator selection.
        /// </summary>
        private void cchart_DeleteSeries(object sender, _DStockChartXEvents_DeleteSeriesEvent e)
        {
            var found = _indSeries.Remove(e.name);
            IsSelIndicator = false;
        }

        /// <summary>
        /// Clears the dialog flag so DoSignal can run again, and returns focus to the chart.
        /// </summary>
        private void cchart_HideDialog(object sender, EventArgs e)
        {
            IsDialogShown = false;
            _cchart.Focus();
        }

        public bool IsDialogShown { get; set;}

        private void cchart_DialogCancel(object sender, EventArgs e)
        {
            IsDialogShown = false;
        }

        /// <summary>
        /// Marks a dialog as shown only when IsIndApplyClick was set, and consumes that flag.
        /// DoSignal skips its work while IsDialogShown is true.
        /// </summary>
        private void cchart_ShowDialog(object sender, EventArgs e)
        {
            if (!IsIndApplyClick)
            {
                return;
            }
            IsDialogShown = true;
            IsIndApplyClick = false;
        }

        /// <summary>
        /// Finds the symbol by token, stops its live data, disposes it and removes it by
        /// DisplayName. Nothing happens if no symbol has that token.
        /// </summary>
        public void RemoveSymbolCompare(int tk)
        {
            var dep = _symCmp.Values.FirstOrDefault(s => s.Token == tk);
           
            if (dep == null) return;
            UnRegisterTQ(dep);
            dep.Dispose();
            var removeStatus = _symCmp.TryRemove(dep.DisplayName, out dep);
            dep = null;
        }

        /// <summary>
        /// Same removal, keyed directly by DisplayName. An unknown name returns without any call.
        /// </summary>
        public void RemoveSymbolCompare(string tkr)
        {
            ChartSymbol cs;
            if (!_symCmp.TryRemove(tkr, out cs)) return;
            UnRegisterTQ(cs);
            cs.Dispose();
            cs = null;
        }

        /// <summary>
        /// Trades identifies sector symbols by name and others by token. LoadTQData and RegisterTQ
        /// below make the same split.
        /// </summary>
        private void UnRegisterTQ(ChartSymbol chartSymbol)
        {
            if (chartSymbol.IsSector)
            {
                Trades.RemoveToken(chartSymbol.Name);
            }
            else
            {
                Trades.RemoveToken(chartSymbol.Token);
            }
        }

        /// <summary>
        /// Called on the load task before series are configured, to initialize trade data for the
        /// new symbol.
        /// </summary>
        private void LoadTQData(ChartSymbol chartSymbol)
        {
            if (chartSymbol.IsSector)
            {
                Trades.InitTokenForChart(chartSymbol.Name);
            }
            else
            {
                Trades.InitTokenForChart(chartSymbol.Token);
            }
        }

        /// <summary>
        /// Called at the end of the load continuation, once the chart is rebuilt. For non-sector
        /// symbols the token is passed in its string form.
        /// </summary>
        public void RegisterTQ(ChartSymbol chartSymbol)
        {
            if (chartSymbol.IsSector)
            {
                Trades.AddTqToken(chartSymbol.Name);
            }
            else
            {
                Trades.AddTqToken(chartSymbol.Token.ToString());
            }
        }

        /// <summary>
        /// Returns false both when the name is unknown and when the symbol is a compared one.
        /// </summary>
        public bool IsSymbolBase(string tkr)
        {
            ChartSymbol cs;
            if (!_symCmp.TryGetValue(tkr, out cs)) return false;
            return cs.IsBase;
        }

        /// <summary>
        /// Each Mk...Signal method builds a new generator bound to the control and stores it under
        /// its key, replacing any earlier generator object there.
        /// </summary>
        public  void MkSMASignal()
        {
            _sig = new SMA(_cchart);
            if (!SignalDict.ContainsKey(Strings.Strings.SmaKey))
            {
                SignalDict.Add(Strings.Strings.SmaKey, _sig);
            }
            else
            {
                SignalDict[Strings.Strings.SmaKey] = _sig;
            }
        }

        public  void MkMACDSignal()
        {
            _sig = new MACD(_cchart);
            if (!SignalDict.ContainsKey(Strings.Strings.MacdKey))
            {
                SignalDict.Add(Strings.Strings.MacdKey, _sig);
            }
            else{ SignalDict[Strings.Strings.MacdKey] = _sig;}
        }

        public  void MkRSISignal()
        {
            _sig = new RSI(_cchart);

            if (!SignalDict.ContainsKey(Strings.Strings.RsiKey))
            {
                SignalDict.Add(Strings.Strings.RsiKey, _sig);
            }
            else{ SignalDict[Strings.Strings.RsiKey] = _sig; }
        }

        public  void MkStochasticSignal()
        {
            _sig = new StochasticOscillator(_cchart);
            if (!SignalDict.ContainsKey(Strings.Strings.StochasticOscKey))
            {
                SignalDict.Add(Strings.Strings.StochasticOscKey, _sig);
            }
            else{ SignalDict[Strings.Strings.StochasticOscKey] = _sig;}
        }

        public  void MkSuptrdSignal()
        {
            _sig = new SuperTrend(_cchart);
            if (!SignalDict.ContainsKey(Strings.Strings.SupertrendKey))
            {
                SignalDict.Add(Strings.Strings.SupertrendKey, _sig);
            }
            else{ SignalDict[Strings.Strings.SupertrendKey] = _sig;}
        }

        /// <summary>
        /// Draws annotations for new results of each selected, available signal. Each signal keeps
        /// its own count: only results past LastResultCount are drawn, then the count moves to the
        /// total. For example, LastResultCount 3 with 5 results draws indexes 3 and 4 and stores 5,
        /// so a repeat call with no new results draws nothing.
        /// </summary>
        public void DoSignal()
        {
            try
            {
                // Skips all work while the control is being disposed or the user is in a dialog,
                // drawing, or selecting an indicator.
                if (_cchart.Disposing || IsDialogShown || IsUserDrawing || IsSelIndicator)
                    return;

                var locked = SignalDict.Where(s => s.Value.IsSelect);
                foreach (var pair in locked)
                {
                    ISignal ind = pair.Value;
                    ind.Compute();
                    if (ind.IsAvailable)
                    {
                        int lrc = ind.LastResultCount;
                        var res = ind.GetResults();
                        int cc = res.Count;
                        for (int ix = lrc; ix < cc; ix++)
                        {
                            SignalResult sr = res[ix];
                            double value = 0;
                            // Buy marks sit at the base symbol's low for the record and sell marks
                            // at its high. Any other signal kind is annotated at value 0.
                            switch (sr.Siganal)
                            {
                                case TargetSignal.Buy:
                                    value = _cchart.GetSeriesData(_cchart.Symbol + ObjAttribute.LowSeriesName, sr.Record);
                                    break;
                                case TargetSignal.Sell:
                                    value = _cchart.GetSeriesData(_cchart.Symbol + ObjAttribute.HighSeriesName, sr.Record);
                                    break;
                            }

                            _cchart.SetAnnotationAt(0, value, sr.Record, sr.Siganal, sr.TagMsg, sr.TagMsg);
                        }
                        ind.LastResultCount = cc;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from any signal is logged and ends the whole pass, so signals later
                // in the dictionary wait for the next call.
                AppLogs.Logs.Write(ex);
            }
            
        }

        /// <summary>
        /// Resets EndRecordCount, not LastResultCount, for selected signals; LoadSignals calls it
        /// before DoSignal.
        /// </summary>
        public void ClearSignalRecordCount()
        {
            foreach (var pair in SignalDict)
            {
                if (pair.Value.IsSelect)
                {
                    pair.Value.EndRecordCount = 0;
                }
            }
        }

        /// <summary>
        /// Removes the annotations of the signal stored under key. It walks the results from the
        /// start and stops at the first whose tag does not contain the key in upper case, so only
        /// that leading run is removed. An unknown key throws KeyNotFoundException.
        /// </summary>
        public void RemoveSignals(string key)
        {
            var res = SignalDict[key].GetResults();
            int cc = res.Count;
            for (int ix = 0; ix < cc; ix++)
            {
                SignalResult sr = res[ix];
                if (!sr.TagMsg.Contains(key.ToUpper())) break;
                _cchart.RemoveAnnotation(sr.TagMsg);
            }
            SignalDict[key].EndRecordCount = 0;
        }

        /// <summary>
        /// Overlay indicators go on the main panel. Any other indicator is added only when the
        /// ALRCV1 feature is accepted, using the current pane count as its panel index; otherwise
        /// nothing is added.
        /// </summary>
        public void AddIndicator(string strIndicator, int indIndex)
        {
            int panel;
            string indicator = strIndicator.Trim();
            if (indicator.StartsWith(Indicators.OverlayPrefix) ||
                indicator == Indicators.Overlay1 ||
                indicator == Indicators.Overlay2 ||
                indicator == Indicators.Overlay3 ||
                indicator == Indicators.Overlay4 ||
                indicator == Indicators.Overlay5 ||
                indicator == Indicators.Overlay6 ||
                indicator == Indicators.Overlay7 ||
                indicator == Indicators.Overlay8 ||
                indicator == Indicators.Overlay9 ||
                indicator == Indicators.Overlay10)
            {
                panel = _mainPanel;
                AddIndicator(panel, strIndicator, indIndex);
                return;
            }
            if (Core.FeatureMaster.Accepted(FeatureNames.ALRCV1))
            {
                panel = _cchart.PaneCount;
                AddIndicator(panel, strIndicator, indIndex);
            }
        }

        /// <summary>
        /// Adds an indicator to a panel and gives repeats a numbered name. The suffix is
        /// IndicatorPanelCount plus one, so if the control reports one existing instance, the new
        /// one is named Name_2. Errors from the control are swallowed.
        /// </summary>
        private void AddIndicator(int panel, string strIndicator, int indIndex)
        {
            int locp = panel;
            int ind = _cchart.IndicatorPanelCount((Indicator)indIndex) + 1;
            if (ind > 1)
            {
                strIndicator = string.Format("{0}_{1}", strIndicator, ind);
            }
            try
            {
                var flag = _cchart.AddIndicatorToPanel((Indicator)indIndex, strIndicator, locp, false);
                // Names containing one of these constants are also kept in _signalList.
                if (strIndicator.Contains(Indicators.PPeIndy) ||
                    strIndicator.Contains(Indicators.OPCIndy) ||
                    strIndicator.Contains(Indicators.CPCIndy) ||
                    strIndicator.Contains(Indicators.PVOLIndy) ||
                    strIndicator.Contains(Indicators.CVOLIndy) ||
                    strIndicator.Contains(Indicators.POIIndy) ||
                    strIndicator.Contains(Indicators.CTVOLIndy) ||
                    strIndicator.Contains(Indicators.PTVOLIndy))
                {
                    _signalList.Add(strIndicator);
                }
                UpdateChart();
            }
            catch{}
        }

        /// <summary>
        /// Adds fixed guide lines to an indicator's panel. The PPe indicator gets an upper line at
        /// 70 and a lower line at 30, while the listed indicators and MACD get a zero line named
        /// HSCR plus the indicator name. Each line is deleted by name before being set, tagged with
        /// the indicator name, made unselectable and attached to the latest record.
        /// </summary>
        private void DrawSignal(string strIndicator, int panel)
        {
            if (strIndicator.Contains(Indicators.PPeIndy))
            {
                string upperLine = ObjAttribute.HTH1 + ObjAttribute.PPLine;
                string lowerLine = ObjAttribute.HTH2 + ObjAttribute.PPLine;
                Control.DeleteObjectById(ObjectType.ObjectChartLine, upperLine);
                Control.DeleteObjectById(ObjectType.ObjectChartLine, lowerLine);

                _cchart.SetObjectAttr(panel, 70, 0, 70, _cchart.RecordCount, upperLine);
                _cchart.SetObjectTag(upperLine, strIndicator);
                _cchart.SetObjectColor(ObjectType.ObjectChartLine, upperLine,
                                       (uint)ColorTranslator.ToOle(Color.WhiteSmoke));
                _cchart.SetObjectSelectable(ObjectType.ObjectChartLine, upperLine, false);
                _cchart.AttachCurrentLatest(ObjectType.ObjectChartLine, upperLine, 2);

                _cchart.SetObjectAttr(panel, 30, 0, 30, _cchart.LastVisibleRecord, lowerLine);
                _cchart.SetObjectTag(lowerLine, strIndicator);
                _cchart.SetObjectColor(ObjectType.ObjectChartLine, lowerLine,
                                       (uint)ColorTranslator.ToOle(Color.Blue));
                _cchart.SetObjectSelectable(ObjectType.ObjectChartLine, lowerLine, false);
                _cchart.AttachCurrentLatest(ObjectType.ObjectChartLine, lowerLine, 2);
            }

            if (strIndicator.Contains(Indicators.OPCIndy) ||
                strIndicator.Contains(Indicators.CPCIndy) ||
                strIndicator.Contains(Indicators.PVOLIndy) ||
                strIndicator.Contains(Indicators.CVOLIndy) ||
                strIndicator.Contains(Indicators.POIIndy) ||
                strIndicator.Contains(Indicators.CTVOLIndy) ||
                strIndicator.Contains(Indicators.PTVOLIndy) ||
                strIndicator.Contains(Strings.Strings.MacdKey))
            {
                string nscr = ObjAttribute.HSCR + strIndicator;
                Control.DeleteObjectById(ObjectType.ObjectChartLine, nscr);
                _cchart.SetObjectAttr(panel, 0, 0, 0, _cchart.LastVisibleRecord, nscr);
                _cchart.SetObjectColor(ObjectType.ObjectChartLine, nscr,
                                       (uint)ColorTranslator.ToOle(Color.Yellow));
                _cchart.SetObjectTag(nscr, strIndicator);
                _cchart.SetObjectSelectable(ObjectType.ObjectChartLine, nscr, false);
                _cchart.AttachCurrentLatest(ObjectType.ObjectChartLine, nscr, 2);
            }
            UpdateChart();
        }

        /// <summary>
        /// Resets the buffer, asks the control to enumerate, and returns what cchart_EnumIndicator
        /// added. It relies on the control raising those events before EnumIndicatorList returns.
        /// </summary>
        public List<IndItem> GetIndicatorsList()
        {
            _indicators = new List<IndItem>();
            _cchart.EnumIndicatorList();
            return _indicators;
        }
        
        /// <summary>
        /// Same pattern for price styles, filled by cchart_EnumPriceStyle. The ArrayList holds
        /// strings, so the typed ToArray produces a string array.
        /// </summary>
        public string[] GetPriceStyleList()
        {
            _priceStyle = new ArrayList();
            _cchart.EnumPriceStyleList();
            return (string[])_priceStyle.ToArray(typeof(string));
        }

        /// <summary>
        /// Reacts only to paints of the panel holding the base close series. It sets that series'
        /// last-value display to the close at the last visible record, so the value follows
        /// scrolling rather than the final record.
        /// </summary>
        private void cchart_PaintEvent(object sender, _DStockChartXEvents_PaintEvent e)
        {
            var symbol = _cchart.Symbol;
            var panelId = _cchart.PanelIndex(symbol + ObjAttribute.CloseSeriesName);
            if (panelId != e.panel) return;
            double value = _cchart.GetSeriesData(symbol + ObjAttribute.CloseSeriesName, _cchart.LastVisibleRecord);

            _cchart.SetSeriesLastValue(symbol + ObjAttribute.CloseSeriesName, value);
        }

        private void cchart_EnumPriceStyle(object sender, _DStockChartXEvents_EnumPriceStyleEvent e)
        {
            _priceStyle.Add(e.priceStyleName);
        }

        private void cchart_EnumIndicator(object sender, _DStockChartXEvents_EnumIndicatorEvent e)
        {
            IndItem ind = new IndItem { IndIndex = e.indicatorID, IndName = e.indicatorName };
            _indicators.Add(ind);
        }

        /// <summary>
        /// Writes the control's template to the temp file. Failures are ignored, leaving the
        /// previous file contents for LoadTemplate.
        /// </summary>
        public void SaveTemplate()
        {
            try
            {
                _cchart.TemplateWriteToFile(_tempFileName);
            }
            catch (Exception)
            {
            }         
        }

        /// <summary>
        /// Reads the template back, returning early on an empty path and ignoring read errors.
        /// </summary>
        public void LoadTemplate()
        {
            if (string.IsNullOrEmpty(_tempFileName)) return;
            try
            {
                _cchart.TemplateReadFromFile(_tempFileName);
            }
            catch
            {}
        }

        /// <summary>
        /// Replays signals after a reload: if any of the five known signals is selected, their
        /// record counts are reset and DoSignal runs. Once SignalDict has any entry, all five keys
        /// must be present, because the indexer throws KeyNotFoundException for a missing one.
        /// </summary>
        public void LoadSignals()
        {
            if (SignalDict == null) return;
            if (SignalDict.Count <= 0) return;
            if (SignalDict[Strings.Strings.SmaKey].IsSelect ||
                SignalDict[Strings.Strings.MacdKey].IsSelect ||
                SignalDict[Strings.Strings.RsiKey].IsSelect ||
                SignalDict[Strings.Strings.StochasticOscKey].IsSelect ||
                SignalDict[Strings.Strings.SupertrendKey].IsSelect)
            {
                ClearSignalRecordCount();
                DoSignal();
            }
        }

        /// <summary>
        /// Draws pivot levels R2, R1, PP, S1 and S2 as labeled horizontal lines on the main panel.
        /// All ten objects are deleted first, so a call with checkState false only removes them,
        /// and with no records nothing is drawn after the delete.
        /// </summary>
        public void DrawRSI(int tok, string name, bool isSector, bool checkState)
        {
            Control.DeleteObjectById(ObjectType.ObjectChartLine, "HRCL2");
            Control.DeleteObjectById(ObjectType.ObjectChartLine, "HRCL1");
            Control.DeleteObjectById(ObjectType.ObjectChartLine, "HPP");
            Control.DeleteObjectById(ObjectType.ObjectChartLine, "HSCL1");
            Control.DeleteObjectById(ObjectType.ObjectChartLine, "HSCL2");
            Control.DeleteObjectById(ObjectType.ObjectChartMask, "HRCL2M");
            Control.DeleteObjectById(ObjectType.ObjectChartMask, "HRCL1M");
            Control.DeleteObjectById(ObjectType.ObjectChartMask, "HPPM");
            Control.DeleteObjectById(ObjectType.ObjectChartMask, "HSCL1M");
            Control.DeleteObjectById(ObjectType.ObjectChartMask, "HSCL2M");

            if (!checkState) return;

            // For series IX the key uses the symbol name, otherwise the ticker; the series is
            // appended to form the lookup key for non-sector levels below.
            string series = Symbols.Symbols.Series(tok);
            string nm = series == "IX"
                    ? Symbols.Symbols.Name(tok) : Symbols.Symbols.Ticker(tok);
            string key = nm + series;
            if (_cchart.RecordCount <= 0) return;

            double rl2 = 0, rl1 = 0, pp = 0, sl1 = 0, sl2 = 0;

            // History charts compute pivots from the last record. For example, high 110, low 90
            // and close 100 give PP 100, R1 110, S1 90, R2 120 and S2 80, each then rounded to the
            // control's ScalePrecision.
            if (IsHistory)
            {
                int index = _cchart.RecordCount - 1;
                double hi = _cchart.GetSeriesData(_cchart.Symbol + ObjAttribute.HighSeriesName, index);
                double lo = _cchart.GetSeriesData(_cchart.Symbol + ObjAttribute.LowSeriesName, index);
                double cl = _cchart.GetSeriesData(_cchart.Symbol + ObjAttribute.CloseSeriesName, index);
                pp = (hi + lo + cl) / 3;
                rl1 = 2 * pp - lo;
                sl1 = 2 * pp - hi;
                rl2 = pp - sl1 + rl1;
                sl2 = pp - (rl1 - sl1);
                int rsidigit = _cchart.ScalePrecision;
                pp = Math.Round(pp, rsidigit);
                rl1 = Math.Round(rl1, rsidigit);
                rl2 = Math.Round(rl2, rsidigit);
                sl1 = Math.Round(sl1, rsidigit);
                sl2 = Math.Round(sl2, rsidigit);
            }
            else
            {
                // Intraday charts take their levels from EODDatas as strings. A string that fails
                // to parse leaves its level at 0, because TryParse sets the out value to 0.
                int mktId = isSector ? Symbols.SIMap.IndexMarketID(name) : Symbols.Symbols.MarketID(tok);
                string symbol = isSector ? name : key;
                MRSData mrsdata = EODDatas.GetMRSdata(mktId, symbol);
                double.TryParse(mrsdata.rl2, out rl2);
                double.TryParse(mrsdata.rl1, out rl1);
                double.TryParse(mrsdata.pp, out pp);
                double.TryParse(mrsdata.sl1, out sl1);
                double.TryParse(mrsdata.sl2, out sl2);
            }

            // Labels use offset -25 and sit 8 pixels above each line's screen Y. records2Display
            // is the visible span, computed as in ClickEvent.
            _cchart.SetLabelOffset(-25);
            var records2Display = _cchart.PaneLastVisibleRecord - _cchart.PaneFirstVisibleRecord + 1;

            // For R2..
            _cchart.SetObjectAttr(_mainPanel, rl2, 0, rl2, _cchart.LastVisibleRecord, "HRCL2");
            _cchart.SetObjectTag("HRCL2", "HRCL2");
            // Each level follows the same sequence: a line from record 0 to the last visible
            // record, a tag equal to its name, and a mask label named with an M suffix. The label
            // shows the prefix and the value's default string form, not two decimals as in
            // DrawPreviousClose. Then come color, solid style, no selection and attachment to the
            // latest record.
            _cchart.MakeUpObject(_mainPanel, "R2-" + rl2,
                                 "HRCL2M", (uint)ColorTranslator.ToOle(Color.Green), false, records2Display,
                                 _cchart.ValueToScreenY(_mainPanel, rl2) - 8);
            _cchart.SetObjectColor(ObjectType.ObjectChartLine, "HRCL2", (uint)ColorTranslator.ToOle(Color.Green));
            _cchart.SetObjectLineStyle(ObjectType.ObjectChartLine, "HRCL2", 0);
            _cchart.SetObjectSelectable(ObjectType.ObjectChartLine, "HRCL2", false);
            _cchart.AttachCurrentLatest(ObjectType.ObjectChartLine, "HRCL2", 1);

            // For R1... 
            _cchart.SetObjectAttr(_mainPanel, rl1, 0, rl1, _cchart.LastVisibleRecord, "HRCL1");
            _cchart.SetObjectTag("HRCL1", "HRCL1");
            _cchart.MakeUpObject(_mainPanel, "R1-" + rl1,
                                 "HRCL1M", (uint)ColorTranslator.ToOle(Color.Green), false, records2Display,
                                 _cchart.ValueToScreenY(_mainPanel, rl1) - 8);
            _cchart.SetObjectColor(ObjectType.ObjectChartLine, "HRCL1", (uint)ColorTranslator.ToOle(Color.Green));
            _cchart.SetObjectLineStyle(ObjectType.ObjectChartLine, "HRCL1", 0);
            _cchart.SetObjectSelectable(ObjectType.ObjectChartLine, "HRCL1", false);
            _cchart.AttachCurrentLatest(ObjectType.ObjectChartLine, "HRCL1", 1);

            // For PP ...
            _cchart.SetObjectAttr(_mainPanel, pp, 0, pp, _cchart.LastVisibleRecord, "HPP");
            _cchart.SetObjectTag("HPP", "HPP");
            _cchart.MakeUpObject(_mainPanel, "PP-" + pp,
                                 "HPPM", (uint)ColorTranslator.ToOle(Color.Yellow), false, records2Display,
                                 _cchart.ValueToScreenY(_mainPanel, pp) - 8);
            _cchart.SetObjectColor(ObjectType.ObjectChartLine, "HPP", (uint)ColorTranslator.ToOle(Color.Yellow));
            _cchart.SetObjectLineStyle(ObjectType.ObjectChartLine, "HPP", 0);
            _cchart.SetObjectSelectable(ObjectType.ObjectChartLine, "HPP", false);
            _cchart.AttachCurrentLatest(ObjectType.ObjectChartLine, "HPP", 1);

            // For S1....
            _cchart.SetObjectAttr(_mainPanel, sl1, 0, sl1, _cchart.LastVisibleRecord, "HSCL1");
            _cchart.SetObjectTag("HSCL1", "HSCL1");
            _cchart.MakeUpObject(_mainPanel, "S1-" + sl1,
                                 "HSCL1M", (uint)ColorTranslator.ToOle(Color.Blue), false, records2Display,
                                 _cchart.ValueToScreenY(_mainPanel, sl1) - 8);
            _cchart.SetObjectColor(ObjectType.ObjectChartLine, "HSCL1", (uint)ColorTranslator.ToOle(Color.Blue));
            _cchart.SetObjectLineStyle(ObjectType.ObjectChartLine, "HSCL1", 0);
            _cchart.SetObjectSelectable(ObjectType.ObjectChartLine, "HSCL1", false);
            _cchart.AttachCurrentLatest(ObjectType.ObjectChartLine, "HSCL1", 1);

            // For S2...
            _cchart.SetObjectAttr(_mainPanel, sl2, 0, sl2, _cchart.LastVisibleRecord, "HSCL2");
            _cchart.SetObjectTag("HSCL2", "HSCL2");
            _cchart.MakeUpObject(_mainPanel, "S2-" + sl2,
                                 "HSCL2M", (uint)ColorTranslator.ToOle(Color.Blue), false, records2Display,
                                 _cchart.ValueToScreenY(_mainPanel, sl2) - 8);
            _cchart.SetObjectColor(ObjectType.ObjectChartLine, "HSCL2", (uint)ColorTranslator.ToOle(Color.Blue));
            _cchart.SetObjectLineStyle(ObjectType.ObjectChartLine, "HSCL2", 0);
            _cchart.SetObjectSelectable(ObjectType.ObjectChartLine, "HSCL2", false);
            _cchart.AttachCurrentLatest(ObjectType.ObjectChartLine, "HSCL2", 1);

            UpdateChart();
        }

        /// <summary>
        /// Draws the previous day's close, high and low as labeled lines on panel 0. Like DrawRSI,
        /// it deletes its six objects first, so checkState false only clears them.
        /// </summary>
        public void DrawPreviousClose(int tok, string name, bool isSector, bool checkState)
        {
            Control.DeleteObjectById(ObjectType.ObjectChartLine, "Hppl");
            Control.DeleteObjectById(ObjectType.ObjectChartMask, "HPhl");
            Control.DeleteObjectById(ObjectType.ObjectChartLine, "HHIL");
            Control.DeleteObjectById(ObjectType.ObjectChartMask, "HHIHL");
            Control.DeleteObjectById(ObjectType.ObjectChartLine, "HLOL");
            Control.DeleteObjectById(ObjectType.ObjectChartMask, "HLOWLL");

            if (!checkState) return;
            string series = Symbols.Symbols.Series(tok);
            string name1 = "";
            if (series == "IX") { name1 = Symbols.Symbols.Name(tok); }
            // Sector symbols are looked up by the passed name, IX-series symbols by their symbol
            // name, and others by token.
            double prevDayHi = isSector ? EODDatas.GetPDayHigh(name) : (series == "IX" ? EODDatas.GetPDayHigh(name1) : EODDatas.GetPDayHigh(tok));
            double prevDayLo = isSector ? EODDatas.GetPDayLow(name) : (series == "IX" ? EODDatas.GetPDayLow(name1) : EODDatas.GetPDayLow(tok));
            double prevClo = isSector ? EODDatas.GetPDayClose(name) : (series == "IX" ? EODDatas.GetPDayClose(name1) : EODDatas.GetPDayClose(tok));

            int records2Display = _cchart.PaneLastVisibleRecord - _cchart.PaneFirstVisibleRecord + 1;
            _cchart.SetLabelOffset(-25);

            // Lines go on panel 0, while label heights are computed from _mainPanel. Label text
            // uses two decimals.
            _cchart.SetObjectAttr(0, prevClo, 0, prevClo, _cchart.LastVisibleRecord, "Hppl");
            _cchart.SetObjectTag("Hppl", "Hppl");
            _cchart.MakeUpObject(0, "PC-" + prevClo.ToString("F2"),
                                 "HPhl", (uint)ColorTranslator.ToOle(Core.Table.TableDefaults.ItemsColor), false, records2Display,
                                 _cchart.ValueToScreenY(_mainPanel, prevClo) - 8);
            _cchart.SetObjectColor(ObjectType.ObjectChartLine, "Hppl", (uint)ColorTranslator.ToOle(Core.Table.TableDefaults.ItemsColor));
            _cchart.SetObjectLineStyle(ObjectType.ObjectChartLine, "Hppl", 0);
            _cchart.SetObjectSelectable(ObjectType.ObjectChartLine, "Hppl", false);
            _cchart.AttachCurrentLatest(ObjectType.ObjectChartLine, "Hppl", 1);

            _cchart.SetObjectAttr(0, prevDayHi, 0, prevDayHi, _cchart.LastVisibleRecord, "HHIL");
            _cchart.SetObjectTag("HHIL", "HHIL");
            _cchart.MakeUpObject(0, "High-" + prevDayHi.ToString("F2"),
                                 "HHIHL", (uint)ColorTranslator.ToOle(Core.Table.TableDefaults.ItemsColor), false, records2Display,
                                 _cchart.ValueToScreenY(_mainPanel, prevDayHi) - 8);
            _cchart.SetObjectColor(ObjectType.ObjectChartLine, "HHIL", (uint)ColorTranslator.ToOle(Color.WhiteSmoke));
            _cchart.SetObjectLineStyle(ObjectType.ObjectChartLine, "HHIL", 0);
            _cchart.SetObjectSelectable(ObjectType.ObjectChartLine, "HHIL", false);
            _cchart.AttachCurrentLatest(ObjectType.ObjectChartLine, "HHIL", 1);

            _cchart.SetObjectAttr(0, prevDayLo, 0, prevDayLo, _cchart.LastVisibleRecord, "HLOL");
            _cchart.SetObjectTag("HLOL", "HLOL");
            _cchart.MakeUpObject(0, "Low-" + prevDayLo.ToString("F2"),
                                 "HLOWLL", (uint)ColorTranslator.ToOle(Core.Table.TableDefaults.ItemsColor), false, records2Display,
                                 _cchart.ValueToScreenY(_mainPanel, prevDayLo) - 8);
            _cchart.SetObjectColor(ObjectType.ObjectChartLine, "HLOL", (uint)ColorTranslator.ToOle(Color.Red));
            _cchart.SetObjectLineStyle(ObjectType.ObjectChartLine, "HLOL", 0);
            _cchart.SetObjectSelectable(ObjectType.ObjectChartLine, "HLOL", false);
            _cchart.AttachCurrentLatest(ObjectType.ObjectChartLine, "HLOL", 1);

            UpdateChart();
            
        }


        /// <summary>
        /// Adds a symbol to the chart and reloads every symbol's data. A symbol already present (by
        /// name for sectors, by token otherwise) ends the call. Events are suspended, separators
        /// hidden and the template saved before series are cleared, and the UI continuation undoes
        /// all of that.
        /// </summary>
        public void SetSymbolCompare(bool isSec, int tk, string tkr, string scripType)
        {
            var symbol = _symCmp.Values.FirstOrDefault(
                s => isSec ? (s.Name == tkr) : (s.Token == tk));
            
                if (symbol != null)
                    return;

            UnsubscribeEvent();
            HideDateSeparator();
            SaveTemplate();
            
            // The first symbol added becomes the base and sets _mainPanel. The symbol is put in
            // _symCmp before the load task starts, so the loops below include it.
            ChartSymbol value = new ChartSymbol(_cchart, _symCmp.Count == 0, this, _cancellationToken);
            value.SetChartSymbol(isSec, tk, tkr, scripType, (SeriesType)_chartingStyle, ChartType == ChartingType.History);
            if (_symCmp.Count == 0)
            {
                _mainPanel = value.MainPanel;
            }
            
            _symCmp.TryAdd(value.DisplayName, value);
            // The host shows its loading state and disables the toolbar until the continuation
            // turns them back.
            _graph.AnimationLoading(true);
            _graph.ActivateToolbarMenu(false);
            ClearAllSeries();
            try
            {
                // Runs on a thread-pool thread: it initializes trade data for the new symbol, then
                // sets interval and period on base symbols before compared ones.
                Task.Factory.StartNew(() =>
                        {
                            LoadTQData(value);

                            foreach (var s in _symCmp.Values)
                            {
                                if (s.IsBase)
                                {
                                    // Intraday charts use TimeFactor and IntraHistoryDays; history
                                    // charts use TimeFactorEod and HistoryPeriod. The loop below
                                    // makes the same choice for compared symbols.
                                    if (ChartType == ChartingType.Intra)
                                    {
                                        s.SetTimeFactor(TimeFactor, false);
                                        s.IntraHistory(IntraHistoryDays);
                                    }
                                    else
                                    {
                                        s.SetTimeFactor(TimeFactorEod, false);
                                        s.SetHistoryPeriod(HistoryPeriod);
                                    }
                                }
                            }

                            foreach (var value2 in _symCmp.Values)
                            {
                                if (!value2.IsBase)
                                {
                                    if (ChartType == ChartingType.Intra)
                                    {
                                        value2.SetTimeFactor(TimeFactor, false);
                                        value2.IntraHistory(IntraHistoryDays);
                                    }
                                    else
                                    {
                                        value2.SetTimeFactor(TimeFactorEod, false);
                                        value2.SetHistoryPeriod(HistoryPeriod);
                                    }
                                }
                            }
                        }, _cancellationToken)
                        .ContinueWith(t =>
                        {
                            // The continuation runs once the load ends, faulted or not, unless the
                            // token is already cancelled. It returns early only when the control
                            // is disposed and cancellation was requested.
                            if (_cchart.IsDisposed && _cancellationToken.IsCancellationRequested)
                                return;
                            try
                            {
                                // Finishing work runs on the control's thread through InvokeOnUi,
                                // in this order: template, signals, base line colors, separators
                                // for intraday charts with records, event subscriptions, host
                                // state, then live-data registration for the new symbol. An
                                // ObjectDisposedException from a closing control is swallowed.
                                InvokeOnUi(
                                    new System.Windows.Forms.MethodInvoker(() =>
                                                          {
                                                              LoadTemplate();
                                                              LoadSignals();
                                                             
                                                             foreach (var value3 in _symCmp.Values)
                                                                {
                                                                    if (!value3.IsBase) continue;
                                                                    value3.SetLineSeriesColor();
                                                                }
                                                              _cchart.ApplySeparator(ChartType == ChartingType.Intra);

                                                              if (!IsHistory)
                                                              {
                                                                  if (IsShowDateSeparator)
                                                                  {
                                                                      if (_cchart.RecordCount > 0)
                                                                      {
                                                                          ShowDateSeparator();
                                                                      }
                                                                  }
                                                              }
                                                              SubscribeEvent();
                                                              _graph.AnimationLoading(false);
                                                              _graph.ActivateToolbarMenu(true);
                                                              RegisterTQ(value);
                                                          }));
                            }
                            catch (ObjectDisposedException)
                            {}              
                        }, _cancellationToken);
            }
            catch (AggregateException e)
            {
                TaskDialog.Interactivities.TaskDialog.Show(e);
            }
            
        }

        
        /// <summary>
        /// Stores the style for future symbols and changes the series type of every loaded symbol
        /// while events are suspended. Each branch makes the same call, and the cast requires
        /// ChartingStyle and SeriesType to share numeric values.
        /// </summary>
        public void ChangeStyle(ChartingStyle selStyle)
        {
            _chartingStyle = selStyle;
            UnsubscribeEvent();
            switch (selStyle)
            {
                case ChartingStyle.Candle:
                    foreach (var cs in _symCmp.Values)
                    { 
                        bool changed = cs.ChangeSeriesType((SeriesType)selStyle);
                    }
                    break;
                case ChartingStyle.Bar:
                    foreach (var cs in _symCmp.Values)
                    {
                        bool changed = cs.ChangeSeriesType((SeriesType)selStyle);
                    }
                    break;
                default:
                    foreach (var cs in _symCmp.Values)
                    { 
                        bool changed = cs.ChangeSeriesType((SeriesType)selStyle);
                    }
                    break;
            }
            SubscribeEvent();
        }

        /// <summary>
        /// Switches all symbols between intraday and history on the calling thread. Series are
        /// cleared, events suspended, IsHistory taken from ChartType and separators set to match,
        /// then each symbol is reloaded in the new mode.
        /// </summary>
        public void ChangeMode()
        {
            ClearAllSeries();
            UnsubscribeEvent();
            
            IsHistory = ChartType == ChartingType.History;
            SetDateSeparator();
           
            _graph.AnimationLoading(true);
            _graph.ActivateToolbarMenu(false);
            
            foreach (var symbol in _symCmp.Values)
            {
                symbol.ChangeChartMode(IsHistory);    
            }
            
            _graph.AnimationLoading(false);
            _graph.ActivateToolbarMenu(true);
            
            SubscribeEvent();
        }

        /// <summary>
        /// With IsShowDateSeparator set, intraday charts show separators and history charts hide
        /// them; with it clear, nothing changes.
        /// </summary>
        private void SetDateSeparator()
        {
            if (!IsHistory)
            {
                if (IsShowDateSeparator)
                {
                    ShowDateSeparator();

                    return;
                }
            }
            if (IsShowDateSeparator)
            {
                HideDateSeparator();
            }
        }
        

        /// <summary>
        /// Cancels the shared token so load continuations that have not started do not run, and
        /// detaches every symbol's events.
        /// </summary>
        public void Dispose()
        {
            _cancellationTokenSource.Cancel();

            foreach (var symbol in _symCmp.Values)
            {
                symbol.UnsubscribeEvent();
            }
        }

        /// <summary>
        /// Reloads intraday history for every symbol with the new day count on a background task.
        /// The continuation then ends the loading state and replays signals on the control's
        /// thread.
        /// </summary>
        public void SetIntraChartPeriod(int days)
        {
            IntraHistoryDays = days;
            _graph.AnimationLoading(true);
            _graph.ActivateToolbarMenu(false);
            ClearAllSeries();
            try
            {
                Task.Factory.StartNew(() =>
                    {
                        foreach (var cs in _symCmp.Values)
                        {
                            cs.IntraHistory(days);
                        }
                    },
                                      _cancellationToken)
                    .ContinueWith(t =>
                        {
                            // Same guard as in SetSymbolCompare.
                            if (_cchart.IsDisposed && _cancellationToken.IsCancellationRequested)
                                return;

                            InvokeOnUi(
                               new System.Windows.Forms.MethodInvoker(() =>
                                                   {
                                                       _graph.AnimationLoading(false);
                                                       _graph.ActivateToolbarMenu(true);
                                                       LoadSignals();
                                                   }));
                        }, 
                                      _cancellationToken);
            }
            catch (AggregateException e)
            {
                TaskDialog.Interactivities.TaskDialog.Show(e);
            }
        }

        /// <summary>
        /// Works like SetIntraChartPeriod but for history months, and it also suspends symbol
        /// events first and resubscribes them in the continuation.
        /// </summary>
        public void SetHistoryChartPeriod(int months)
        {
            _graph.ActivateToolbarMenu(false);
            _graph.AnimationLoading(true);
            UnsubscribeEvent();
            HistoryPeriod = months;
            ClearAllSeries();
            try
            {
                Task.Factory.StartNew(() =>
                    {
                        foreach (var cs in _symCmp.Values)
                        {
                            cs.SetHistoryPeriod(months);
                        }
                    }, _cancellationToken
                    ).ContinueWith(t =>
                        {
                            if (_cchart.IsDisposed && _cancellationToken.IsCancellationRequested)
                                return;

                            InvokeOnUi(
                               new System.Windows.Forms.MethodInvoker(() =>
                                   {
                                       _graph.AnimationLoading(false);
                                       _graph.ActivateToolbarMenu(true);
                                       LoadSignals();
                                       SubscribeEvent();
                                   }));
                        }, 
                        _cancellationToken);
            }
            catch (AggregateException e)
            {
                TaskDialog.Interactivities.TaskDialog.Show(e);
            }
            
            
        }

        /// <summary>
        /// The interval is stored in TimeFactor for intraday charts or TimeFactorEod otherwise, so
        /// later loads reuse it. It is applied to every symbol synchronously while events are
        /// suspended.
        /// </summary>
        public void SetInterval(int timeFactor, bool isControlChange)
        {
            if (ChartType == ChartingType.Intra)
            {
                TimeFactor = timeFactor;
            }
            else
            {
                TimeFactorEod = timeFactor;
            }
            
            ClearAllSeries();
            UnsubscribeEvent();

            ChartSymbol value;
            foreach (var symbol in _symCmp.Values)
            {
                value = symbol;
                value.SetTimeFactor(timeFactor, isControlChange);
            }

            SubscribeEvent();
        }

        /// <summary>
        /// Used around each rebuild so ChartSymbol handlers stay detached while series are cleared
        /// and reloaded; SubscribeEvent reattaches them.
        /// </summary>
        private void UnsubscribeEvent()
        {
            foreach (var value in _symCmp.Values)
            {
                value.UnsubscribeEvent();
            }
        }

        private void SubscribeEvent()
        {
            foreach (var value in _symCmp.Values)
            {
                value.SubscribeEvent();
            }
        }

        /// <summary>
        /// Also clears IsSelIndicator, so DoSignal is not held back once the series it referred to
        /// are gone.
        /// </summary>
        public void ClearAllSeries()
        {
            IsSelIndicator = false;
            _cchart.ClearAllSeries();
            _cchart.Refresh();
        }

        /// <summary>
        /// This function updates the chart.
        /// </summary>
        internal void UpdateChart()
        {
            // Exceptions from the control's Update are swallowed, so a failed refresh does not
            // reach callers such as the drawing methods.
            try
            {
                _cchart.Update();
            }
            catch{}
        }
    }
}
