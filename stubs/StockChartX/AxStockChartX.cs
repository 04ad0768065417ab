// Stand-in for the StockChartX ActiveX chart control (the AxSTOCKCHARTXLib.AxStockChartX wrapper).
// It keeps the series, records, panels, indicators and drawn objects it is given, computes the
// indicators the chart code asks for (moving average, RSI, MACD, stochastic oscillator, SuperTrend),
// answers reads from what it keeps, raises its events when a call implies them, and draws no chart.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using STOCKCHARTXLib;

namespace AxSTOCKCHARTXLib
{
    public class AxStockChartX : UserControl, System.ComponentModel.ISupportInitialize
    {
        /// <summary>The value the control answers for an empty cell.</summary>
        public const double NullValue = -987654321;

        /// <summary>
        /// The saved ActiveX state a designer assigns. The stand-in has no ActiveX control to load
        /// it into, so the state is simply kept and handed back.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        /// <summary>Designer batch initialisation (as on AxHost); the stand-in has nothing to defer.</summary>
        public void BeginInit() { }

        public void EndInit() { }

        private const string CloseSuffix = ".close";
        private const string HighSuffix = ".high";
        private const string LowSuffix = ".low";

        private sealed class Series
        {
            public string Name;
            public SeriesType Type;
            public int Panel;
            public uint Color;
            public bool Visible = true;
            public int Weight = 1;
            public double LastValueLabel = NullValue;
            public readonly List<double> Values = new List<double>();
        }

        private sealed class IndicatorInfo
        {
            public Indicator Type;
            public string Name;
            public int Panel;
            public int LineStyle;
            public int LineWidth = 1;
            public bool ShowInDetailPane = true;
            public readonly Dictionary<int, object> Params = new Dictionary<int, object>();
        }

        private sealed class ChartObject
        {
            public ObjectType Type;
            public string Name;
            public int Panel;
            public double Y1, Y2;
            public int X1, X2;
            public string Text;
            public string Tag;
            public uint Color;
            public bool Selectable = true;
            public int LineStyle;
            public int BorderStyle;
            public int BorderWidth = 1;
            public int AttachLatest;
            public FillStyle FillStyle = FillStyle.stFillstyleTransparent;
            public ZOrder ZOrder;
        }

        private readonly List<double> _jdates = new List<double>();
        private readonly Dictionary<string, Series> _series = new Dictionary<string, Series>();
        private readonly List<IndicatorInfo> _indicators = new List<IndicatorInfo>();
        private readonly List<ChartObject> _objects = new List<ChartObject>();
        private readonly Dictionary<string, double[]> _annotations = new Dictionary<string, double[]>();
        private readonly Dictionary<int, int> _panelY1 = new Dictionary<int, int>();
        private readonly Dictionary<int, double> _priceStyleParams = new Dictionary<int, double>();
        private int _panelCount;
        private int _firstVisible;
        private int _lastVisible = -1;
        private string _symbol = "";

        public AxStockChartX()
        {
            ScalePrecision = 2;
            MousePointer = MousePointer.Arrow;
            ScaleType = ScaleType.Linear;
            ScaleAlignment = ScaleAlignment.Right;
            XGrid = true;
            YGrid = true;
            DisplayTitles = true;
        }

        #region Events

        public event _DStockChartXEvents_PaintEventHandler PaintEvent;
        public event _DStockChartXEvents_DeleteSeriesEventHandler DeleteSeries;
        public event _DStockChartXEvents_MouseMoveEventHandler MouseMoveEvent;
        public event _DStockChartXEvents_EnumIndicatorEventHandler EnumIndicator;
        public event _DStockChartXEvents_EnumPriceStyleEventHandler EnumPriceStyle;
        public event _DStockChartXEvents_EnumSeriesEventHandler EnumSeriesEvent;
        public event _DStockChartXEvents_ItemRightClickEventHandler ItemRightClick;
        public event _DStockChartXEvents_ItemLeftClickEventHandler ItemLeftClick;
        public event _DStockChartXEvents_ItemMouseMoveEventHandler ItemMouseMove;
        public event _DStockChartXEvents_SelectSeriesEventHandler SelectSeries;
        public event _DStockChartXEvents_UserDrawingCompleteEventHandler UserDrawingComplete;
        public event EventHandler ShowDialog;
        public event EventHandler DialogCancel;
        public event EventHandler HideDialog;
        public event EventHandler ClickEvent;
        public event EventHandler DoubleClickEvent;

        private int RecordAt(int x)
        {
            int first = FirstVisibleRecord, count = LastVisibleRecord - first + 1;
            if (Width <= 0 || count <= 0) return first;
            return Math.Min(LastVisibleRecord, first + Math.Max(0, x) * count / Width);
        }

        private int PanelAt(int y)
        {
            int panels = Math.Max(1, _panelCount);
            return Math.Max(0, Math.Min(panels - 1, y * panels / Math.Max(1, Height)));
        }

        /// <summary>The drawn object or series whose value at the record lies within 4 pixels of y.</summary>
        private bool HitTest(int x, int y, out ObjectType type, out string name)
        {
            int record = RecordAt(x);
            int panel = PanelAt(y);
            foreach (ChartObject o in _objects)
            {
                if (o.Panel != panel || record < Math.Min(o.X1, o.X2) || record > Math.Max(o.X1, o.X2)) continue;
                double v = o.X1 == o.X2 ? o.Y1 : o.Y1 + (o.Y2 - o.Y1) * (record - o.X1) / (o.X2 - o.X1);
                if (Math.Abs(ValueToScreenY(panel, v) - y) > 4) continue;
                type = o.Type;
                name = o.Name;
                return true;
            }
            foreach (Series series in _series.Values)
            {
                double v = GetValue(series.Name, record);
                if (series.Panel != panel || v == NullValue || Math.Abs(ValueToScreenY(panel, v) - y) > 4) continue;
                type = FindIndicator(series.Name) != null ? ObjectType.oChartIndicator : ObjectType.oChartSeries;
                name = series.Name;
                return true;
            }
            type = ObjectType.oChartSeries;
            name = null;
            return false;
        }

        private Point _downAt;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            _downAt = e.Location;
        }

        /// <summary>
        /// Ends a pending drawing (the object spans the drag), a selective zoom, or selects the
        /// object or series under the mouse.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (DrawingMode == "Zoom")
            {
                DrawingMode = null;
                int a = RecordAt(_downAt.X), b = RecordAt(e.X);
                if (a != b)
                {
                    FirstVisibleRecord = Math.Min(a, b);
                    LastVisibleRecord = Math.Max(a, b);
                }
                return;
            }
            if (DrawingMode != null)
            {
                string mode = DrawingMode;
                DrawingMode = null;
                int colon = mode.IndexOf(':');
                ObjectType type = colon < 0 ? ObjectType.oChartText
                    : (ObjectType)Enum.Parse(typeof(ObjectType), mode.Substring(0, colon));
                string name = colon < 0 ? "Text" + _objects.Count : mode.Substring(colon + 1);
                int panel = PanelAt(_downAt.Y);
                ChartObject o = GetOrAddObject(type, name);
                o.Panel = panel;
                o.X1 = RecordAt(_downAt.X);
                o.Y1 = ScreenYtoValue(_downAt.Y);
                o.X2 = RecordAt(e.X);
                o.Y2 = ScreenYtoValue(e.Y);
                SelectedObjectName = name;
                SelectedObjectType = type;
                if (UserDrawingComplete != null) UserDrawingComplete(this, new _DStockChartXEvents_UserDrawingCompleteEvent(type, name));
                return;
            }
            ObjectType hitType;
            string hitName;
            if (!HitTest(e.X, e.Y, out hitType, out hitName)) return;
            SelectedObjectName = hitName;
            SelectedObjectType = hitType;
            if (e.Button == MouseButtons.Right)
            {
                if (ItemRightClick != null) ItemRightClick(this, new _DStockChartXEvents_ItemRightClickEvent(hitType, hitName));
                return;
            }
            if (ItemLeftClick != null) ItemLeftClick(this, new _DStockChartXEvents_ItemLeftClickEvent(hitType, hitName));
            if ((hitType == ObjectType.oChartSeries || hitType == ObjectType.oChartIndicator) && SelectSeries != null)
                SelectSeries(this, new _DStockChartXEvents_SelectSeriesEvent(hitName));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            CurrentPanel = PanelAt(e.Y);
            if (MouseMoveEvent != null) MouseMoveEvent(this, new _DStockChartXEvents_MouseMoveEvent(e.X, e.Y, RecordAt(e.X)));
            ObjectType hitType;
            string hitName;
            if (ItemMouseMove != null && HitTest(e.X, e.Y, out hitType, out hitName))
                ItemMouseMove(this, new _DStockChartXEvents_ItemMouseMoveEvent(hitType, hitName));
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (ClickEvent != null) ClickEvent(this, EventArgs.Empty);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (DoubleClickEvent != null) DoubleClickEvent(this, EventArgs.Empty);
        }

        #endregion

        #region Properties

        public string Symbol
        {
            get { return _symbol; }
            set { _symbol = value ?? ""; }
        }

        public int RecordCount
        {
            get { return _jdates.Count; }
        }

        /// <summary>The first record shown; zooming and scrolling move it.</summary>
        public int FirstVisibleRecord
        {
            get { return Math.Max(0, Math.Min(_firstVisible, _jdates.Count - 1)); }
            set { _firstVisible = Math.Max(0, value); }
        }

        /// <summary>The last record shown: the latest one unless set.</summary>
        public int LastVisibleRecord
        {
            get { return _lastVisible < 0 || _lastVisible >= _jdates.Count ? _jdates.Count - 1 : _lastVisible; }
            set { _lastVisible = value; }
        }

        public int PaneFirstVisibleRecord
        {
            get { return FirstVisibleRecord; }
        }

        public int PaneLastVisibleRecord
        {
            get { return LastVisibleRecord; }
        }

        /// <summary>Shows fewer records: the first visible record moves towards the last.</summary>
        public void ZoomIn(int records)
        {
            FirstVisibleRecord = Math.Min(LastVisibleRecord - 1, FirstVisibleRecord + records);
        }

        /// <summary>Shows more records: the first visible record moves back.</summary>
        public void ZoomOut(int records)
        {
            FirstVisibleRecord = FirstVisibleRecord - records;
        }

        public void ResetZoom()
        {
            _firstVisible = 0;
            _lastVisible = -1;
        }

        /// <summary>The next mouse drag picks the records to zoom to.</summary>
        public void ZoomUserDefined()
        {
            DrawingMode = "Zoom";
        }

        public bool XGrid { get; set; }

        public bool YGrid { get; set; }

        public ScaleType ScaleType { get; set; }

        public ScaleAlignment ScaleAlignment { get; set; }

        public bool DisplayTitles { get; set; }

        public bool DisplayTitleBorder { get; set; }

        public bool HorizontalSeparators { get; set; }

        public bool DarvasBoxes { get; set; }

        /// <summary>The price style (0 standard, 1 point and figure, 2 renko, 3 kagi, ...).</summary>
        public int PriceStyle { get; set; }

        /// <summary>The kind of object the next mouse drawing makes, or null.</summary>
        public string DrawingMode { get; private set; }

        /// <summary>The next mouse drawing makes a line study (trend line, ellipse, ...) of this name.</summary>
        public void DrawLineStudy(ObjectType type, string name)
        {
            DrawingMode = type + ":" + name;
        }

        /// <summary>The next click places a text object.</summary>
        public void AddUserDefinedText()
        {
            DrawingMode = ObjectType.oChartText.ToString();
        }

        public int CurrentPanel { get; set; }

        public int PaneCount
        {
            get { return _panelCount; }
        }

        public object SelectedPrimarySymbolName { get; set; }

        public int ScalePrecision { get; set; }

        public string SelectedObjectName { get; set; }

        public ObjectType SelectedObjectType { get; set; }

        public MousePointer MousePointer { get; set; }

        public Color TickColor { get; set; }

        public Color GridColor { get; set; }

        public bool CrossHairs { get; set; }

        /// <summary>True while the chart is fed live data.</summary>
        public bool RealTime { get; set; }

        public bool ShowPriceHighLow { get; set; }

        public Color PriceUp { get; set; }

        public Color PriceDown { get; set; }

        public Color PriceHigh { get; set; }

        public Color PriceLow { get; set; }

        public Color UpColor { get; set; }

        public Color DownColor { get; set; }

        public Color UpOutlineColor { get; set; }

        public Color DownOutlineColor { get; set; }

        public Color GradientTopColor { get; set; }

        public Color GradientBottomColor { get; set; }

        public Color HorizontalSeparatorColor { get; set; }

        public Color ToolTipColor { get; set; }

        public bool ThreeDStyle { get; set; }

        public bool UseLineSeriesUpDownColors { get; set; }

        public bool UseVolumeUpDownColors { get; set; }

        #endregion

        #region Records and series

        public int AddChartPanel()
        {
            return _panelCount++;
        }

        public int PanelIndex(string name)
        {
            Series s;
            if (_series.TryGetValue(name ?? "", out s)) return s.Panel;
            IndicatorInfo ind = FindIndicator(name);
            return ind == null ? -1 : ind.Panel;
        }

        public void set_PanelY1(int panel, int y)
        {
            _panelY1[panel] = y;
        }

        public void set_PriceStyleParam(int index, double value)
        {
            _priceStyleParams[index] = value;
        }

        public int AddSeries(string name, SeriesType type, int panel)
        {
            Series s = GetOrAddSeries(name, panel);
            s.Type = type;
            return _series.Count - 1;
        }

        /// <summary>Puts a value at the record of the given date; a later date opens a new record.</summary>
        public void AppendValue(string name, double jdate, double value)
        {
            int record = _jdates.LastIndexOf(jdate);
            if (record < 0)
            {
                int at = _jdates.Count;
                while (at > 0 && _jdates[at - 1] > jdate) at--;
                _jdates.Insert(at, jdate);
                foreach (Series other in _series.Values)
                {
                    if (other.Values.Count > at) other.Values.Insert(at, NullValue);
                }
                record = at;
            }
            Series s = GetOrAddSeries(name, CurrentPanel);
            while (s.Values.Count <= record) s.Values.Add(NullValue);
            s.Values[record] = value;
        }

        public void RemoveSeries(string name)
        {
            if (name == null) return;
            bool removed = _series.Remove(name);
            IndicatorInfo ind = FindIndicator(name);
            if (ind != null)
            {
                _indicators.Remove(ind);
                foreach (string output in OutputNames(ind)) _series.Remove(output);
                removed = true;
            }
            if (removed && DeleteSeries != null) DeleteSeries(this, new _DStockChartXEvents_DeleteSeriesEvent(name));
        }

        /// <summary>Empties every series of its values (the records go); series, panels and indicators stay.</summary>
        public void ClearAllSeries()
        {
            foreach (Series series in _series.Values) series.Values.Clear();
            _jdates.Clear();
            ResetZoom();
        }

        /// <summary>Takes every series, indicator and panel off the chart, with their records.</summary>
        public void RemoveAllSeries()
        {
            _series.Clear();
            _indicators.Clear();
            _panelY1.Clear();
            _panelCount = 0;
            _jdates.Clear();
            ResetZoom();
        }

        public double GetValue(string name, int record)
        {
            Series s;
            if (name == null || !_series.TryGetValue(name, out s)) return NullValue;
            if (record < 0 || record >= s.Values.Count || record >= _jdates.Count) return NullValue;
            return s.Values[record];
        }

        public double get_ValueEx(string name, int record)
        {
            return GetValue(name, record);
        }

        public double GetSeriesData(string name, int record)
        {
            return GetValue(name, record);
        }

        public int GetRecordCount()
        {
            return RecordCount;
        }

        public string ClosePriceKey()
        {
            return Symbol + CloseSuffix;
        }

        public double GetMaxValue(string name)
        {
            Series s;
            if (name == null || !_series.TryGetValue(name, out s)) return NullValue;
            double[] values = s.Values.Where(v => v != NullValue).ToArray();
            return values.Length == 0 ? NullValue : values.Max();
        }

        /// <summary>The value shown in the series' last-value marker on the scale (the data is not changed).</summary>
        public void SetSeriesLastValue(string name, double value)
        {
            Series s;
            if (name == null || !_series.TryGetValue(name, out s)) return;
            s.LastValueLabel = value;
        }

        public void set_SeriesColor(string name, uint color)
        {
            Series s;
            if (name != null && _series.TryGetValue(name, out s)) s.Color = color;
        }

        public uint get_SeriesColor(string name)
        {
            Series s;
            return name != null && _series.TryGetValue(name, out s) ? s.Color : 0;
        }

        public void set_SeriesVisible(string name, bool visible)
        {
            Series s;
            if (name != null && _series.TryGetValue(name, out s)) s.Visible = visible;
        }

        public void set_SeriesType(string name, SeriesType type)
        {
            Series s;
            if (name != null && _series.TryGetValue(name, out s)) s.Type = type;
        }

        public void set_SeriesWeight(string name, int weight)
        {
            Series s;
            if (name != null && _series.TryGetValue(name, out s)) s.Weight = weight;
        }

        public int GetSeriesWeight(string name)
        {
            Series s;
            return name != null && _series.TryGetValue(name, out s) ? s.Weight : 0;
        }

        public double GetJDate(string name, int record)
        {
            return record >= 0 && record < _jdates.Count ? _jdates[record] : NullValue;
        }

        /// <summary>Julian day number of the given date and time.</summary>
        public double JDate2Ex(int year, int month, int day, int hour, int minute, int second)
        {
            return new DateTime(year, month, day, hour, minute, second).ToOADate() + 2415018.5;
        }

        public string FromJulianDate(double jdate)
        {
            return DateTime.FromOADate(jdate - 2415018.5).ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
        }

        #endregion

        #region Indicators

        public bool AddIndicatorSeries(Indicator type, string name, int panel, bool userParams)
        {
            if (string.IsNullOrEmpty(name) || FindIndicator(name) != null) return false;
            _indicators.Add(new IndicatorInfo { Type = type, Name = name, Panel = panel });
            return true;
        }

        /// <summary>Adds an indicator the user picked; its series are then enumerated (EnumSeriesEvent).</summary>
        public bool AddIndicatorToPanel(Indicator type, string name, int panel, bool userParams)
        {
            if (!AddIndicatorSeries(type, name, panel, userParams)) return false;
            IndicatorInfo ind = FindIndicator(name);
            Compute(ind);
            if (EnumSeriesEvent != null)
                foreach (string output in OutputNames(ind))
                    EnumSeriesEvent(this, new _DStockChartXEvents_EnumSeriesEvent(output));
            return true;
        }

        public bool SetIndicatorVisible(Indicator type, string name, int panel, bool userParams)
        {
            return AddIndicatorSeries(type, name, panel, userParams);
        }

        public int GetIndicatorsCount()
        {
            return _indicators.Count;
        }

        public int IndicatorPanelCount(Indicator type)
        {
            return _indicators.Count(i => i.Type == type);
        }

        public void SetParameterValue(string name, short index, object value)
        {
            IndicatorInfo ind = FindIndicator(name);
            if (ind != null) ind.Params[index] = value;
        }

        public void SetIndicatorParameter(string name, short index, object value)
        {
            SetParameterValue(name, index, value);
        }

        public void set_IndicatorParam(string name, short index, double value)
        {
            SetParameterValue(name, index, value);
        }

        public void set_IndicatorParamStr(string name, short index, string value)
        {
            SetParameterValue(name, index, value);
        }

        public void SetIndicatorShowInDetailPane(string name, bool show)
        {
            IndicatorInfo ind = FindIndicator(name);
            if (ind != null) ind.ShowInDetailPane = show;
        }

        public void SetIndicatorLineWidth(string name, short style, int width)
        {
            IndicatorInfo ind = FindIndicator(name);
            if (ind == null) return;
            ind.LineStyle = style;
            ind.LineWidth = width;
        }

        /// <summary>The line width new indicator lines take.</summary>
        public int LineSettings()
        {
            return 1;
        }

        /// <summary>Takes an indicator (or series) off the chart again.</summary>
        public void LineOptions(string name)
        {
            RemoveSeries(name);
        }

        public void EnumIndicatorList()
        {
            if (EnumIndicator == null) return;
            foreach (Indicator type in Enum.GetValues(typeof(Indicator)))
                EnumIndicator(this, new _DStockChartXEvents_EnumIndicatorEvent((int)type, type.ToString()));
        }

        public void EnumPriceStyleList()
        {
            if (EnumPriceStyle == null) return;
            foreach (SeriesType type in Enum.GetValues(typeof(SeriesType)))
                EnumPriceStyle(this, new _DStockChartXEvents_EnumPriceStyleEvent(type.ToString()));
        }

        /// <summary>
        /// No dialog can be shown: it opens and is cancelled at once (a parameter dialog that is
        /// hidden after its changes raises HideDialog instead).
        /// </summary>
        public void ShowIndicatorDialog(string name)
        {
            if (ShowDialog != null) ShowDialog(this, EventArgs.Empty);
            if (FindIndicator(name) == null)
            {
                if (DialogCancel != null) DialogCancel(this, EventArgs.Empty);
                return;
            }
            if (HideDialog != null) HideDialog(this, EventArgs.Empty);
        }

        public void CursorIndicatorData(string format)
        {
            CursorFormat = format;
        }

        private string CursorFormat { get; set; }

        #endregion

        #region Objects

        private ChartObject FindObject(ObjectType type, string name)
        {
            return _objects.FirstOrDefault(o => o.Name == name && o.Type == type)
                   ?? _objects.FirstOrDefault(o => o.Name == name);
        }

        private ChartObject GetOrAddObject(ObjectType type, string name)
        {
            ChartObject o = FindObject(type, name);
            if (o == null)
            {
                o = new ChartObject { Type = type, Name = name };
                _objects.Add(o);
            }
            return o;
        }

        /// <summary>Places (or moves) a chart line from (x1, y1) to (x2, y2) on a panel.</summary>
        public void SetObjectAttr(int panel, double y1, int x1, double y2, int x2, string name)
        {
            ChartObject o = GetOrAddObject(ObjectType.ObjectChartLine, name);
            o.Panel = panel;
            o.Y1 = y1;
            o.X1 = x1;
            o.Y2 = y2;
            o.X2 = x2;
        }

        /// <summary>Puts a text label beside a line, at a screen row.</summary>
        public void MakeUpObject(int panel, string text, string name, uint color, bool selectable, int records, int y)
        {
            ChartObject o = GetOrAddObject(ObjectType.oChartText, name);
            o.Panel = panel;
            o.Text = text;
            o.Color = color;
            o.Selectable = selectable;
            o.X2 = records;
            o.Y1 = y;
        }

        public void DeleteObjectById(ObjectType type, string name)
        {
            _objects.RemoveAll(o => o.Name == name && o.Type == type);
        }

        public void RemoveObject(ObjectType type, string name)
        {
            DeleteObjectById(type, name);
        }

        public void SetObjectColor(ObjectType type, string name, uint color)
        {
            ChartObject o = FindObject(type, name);
            if (o != null) o.Color = color;
        }

        public void SetObjectColor(ObjectType type, string[] names, uint color)
        {
            foreach (string name in names) SetObjectColor(type, name, color);
        }

        public void SetObjectTag(string name, string tag)
        {
            foreach (ChartObject o in _objects.Where(x => x.Name == name)) o.Tag = tag;
        }

        public void SetObjectSelectable(ObjectType type, string name, bool selectable)
        {
            ChartObject o = FindObject(type, name);
            if (o != null) o.Selectable = selectable;
        }

        public void AttachCurrentLatest(ObjectType type, string name, int mode)
        {
            ChartObject o = FindObject(type, name);
            if (o != null) o.AttachLatest = mode;
        }

        public void SetObjectLineStyle(ObjectType type, string name, int style)
        {
            ChartObject o = FindObject(type, name);
            if (o != null) o.LineStyle = style;
        }

        public int GetObjectBorderStyle(ObjectType type, string name)
        {
            ChartObject o = FindObject(type, name);
            return o == null ? 0 : o.BorderStyle;
        }

        public void SetObjectBorderStyle(ObjectType type, string name, int style)
        {
            ChartObject o = FindObject(type, name);
            if (o != null) o.BorderStyle = style;
        }

        public int GetObjectBorderWidth(ObjectType type, string name)
        {
            ChartObject o = FindObject(type, name);
            return o == null ? 0 : o.BorderWidth;
        }

        public void SetObjectBorderWidth(ObjectType type, string name, int width)
        {
            ChartObject o = FindObject(type, name);
            if (o != null) o.BorderWidth = width;
        }

        public FillStyle GetObjectFillStyle(string name, ObjectType type)
        {
            ChartObject o = FindObject(type, name);
            return o == null ? FillStyle.stFillstyleTransparent : o.FillStyle;
        }

        public void SetObjectFillStyle(string name, ObjectType type, FillStyle style)
        {
            ChartObject o = FindObject(type, name);
            if (o != null) o.FillStyle = style;
        }

        public void SetObjectText(ObjectType type, string name, string text)
        {
            ChartObject o = FindObject(type, name);
            if (o != null) o.Text = text;
        }

        public void SetObjectZOrder(string name, ObjectType type, ZOrder order)
        {
            ChartObject o = FindObject(type, name);
            if (o != null) o.ZOrder = order;
        }

        public void SetAnnotationAt(int panel, double value, int record, object kind, string name, string text)
        {
            _annotations[name ?? ""] = new double[] { panel, value, record };
        }

        public void RemoveAnnotation(string name)
        {
            _annotations.Remove(name ?? "");
        }

        public void SetLabelOffset(int offset)
        {
            LabelOffset = offset;
        }

        private int LabelOffset { get; set; }

        public void Separator(int kind, int style, uint color)
        {
            SeparatorOn = true;
        }

        public void ClearSeparator()
        {
            SeparatorOn = false;
        }

        public void ApplySeparator(bool intraday)
        {
            SeparatorOn = true;
        }

        private bool SeparatorOn { get; set; }

        #endregion

        #region Scale

        private void PanelRange(int panel, out double min, out double max, out int top, out int height)
        {
            int panels = Math.Max(1, _panelCount);
            height = Math.Max(1, Height / panels);
            top = panel * height;
            double[] values = _series.Values.Where(s => s.Panel == panel)
                .SelectMany(s => s.Values).Where(v => v != NullValue).ToArray();
            min = values.Length == 0 ? 0 : values.Min();
            max = values.Length == 0 ? 1 : values.Max();
            if (max <= min) max = min + 1;
        }

        public int ValueToScreenY(int panel, double value)
        {
            double min, max;
            int top, height;
            PanelRange(panel, out min, out max, out top, out height);
            return top + (int)Math.Round((max - value) / (max - min) * height);
        }

        public double ScreenYtoValue(int y)
        {
            double min, max;
            int top, height;
            PanelRange(CurrentPanel, out min, out max, out top, out height);
            return max - (double)(y - top) / height * (max - min);
        }

        #endregion

        #region Update and templates

        /// <summary>Recomputes the indicators and raises PaintEvent for each panel.</summary>
        public new void Update()
        {
            UpdateChart();
        }

        public void UpdateChart()
        {
            foreach (IndicatorInfo ind in _indicators.ToList()) Compute(ind);
            if (PaintEvent == null) return;
            for (int panel = 0; panel < _panelCount; panel++)
                PaintEvent(this, new _DStockChartXEvents_PaintEvent(panel));
        }

        /// <summary>Writes the indicators and drawn objects, one per line.</summary>
        public void TemplateWriteToFile(string fileName)
        {
            using (StreamWriter writer = new StreamWriter(fileName))
            {
                foreach (IndicatorInfo ind in _indicators)
                {
                    writer.WriteLine(string.Join("\t", new[] { "I", ((int)ind.Type).ToString(), ind.Name, ind.Panel.ToString() }
                        .Concat(ind.Params.Select(p => p.Key + "=" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)))));
                }
                foreach (ChartObject o in _objects)
                {
                    writer.WriteLine(string.Join("\t", "O", ((int)o.Type).ToString(), o.Name, o.Panel.ToString(),
                        o.Y1.ToString(CultureInfo.InvariantCulture), o.X1.ToString(), o.Y2.ToString(CultureInfo.InvariantCulture),
                        o.X2.ToString(), o.Color.ToString(), o.Text ?? ""));
                }
            }
        }

        /// <summary>Writes the records and every series with its values, then the template.</summary>
        public void SaveFile(string fileName)
        {
            string template = fileName + ".tmpl";
            TemplateWriteToFile(template);
            using (StreamWriter writer = new StreamWriter(fileName))
            {
                writer.WriteLine(string.Join("\t", new[] { "R", Symbol }.Concat(_jdates.Select(d => d.ToString("R", CultureInfo.InvariantCulture)))));
                foreach (Series series in _series.Values.Where(x => FindIndicator(x.Name) == null))
                {
                    writer.WriteLine(string.Join("\t", new[] { "S", series.Name, ((int)series.Type).ToString(), series.Panel.ToString() }
                        .Concat(series.Values.Select(v => v.ToString("R", CultureInfo.InvariantCulture)))));
                }
                foreach (string line in File.ReadAllLines(template)) writer.WriteLine(line);
            }
            File.Delete(template);
        }

        /// <summary>Reads back what SaveFile wrote, in place of the chart's content.</summary>
        public void LoadFile(string fileName)
        {
            _series.Clear();
            _indicators.Clear();
            _objects.Clear();
            _jdates.Clear();
            _panelCount = 0;
            string template = fileName + ".tmpl";
            using (StreamWriter rest = new StreamWriter(template))
            {
                foreach (string line in File.ReadAllLines(fileName))
                {
                    string[] f = line.Split('\t');
                    if (f[0] == "R")
                    {
                        Symbol = f[1];
                        _jdates.AddRange(f.Skip(2).Select(v => double.Parse(v, CultureInfo.InvariantCulture)));
                    }
                    else if (f[0] == "S" && f.Length >= 4)
                    {
                        int panel = int.Parse(f[3]);
                        while (_panelCount <= panel) AddChartPanel();
                        Series series = GetOrAddSeries(f[1], panel);
                        series.Type = (SeriesType)int.Parse(f[2]);
                        series.Values.AddRange(f.Skip(4).Select(v => double.Parse(v, CultureInfo.InvariantCulture)));
                    }
                    else rest.WriteLine(line);
                }
            }
            TemplateReadFromFile(template);
            File.Delete(template);
        }

        public void TemplateReadFromFile(string fileName)
        {
            foreach (string line in File.ReadAllLines(fileName))
            {
                string[] f = line.Split('\t');
                if (f[0] == "I" && f.Length >= 4)
                {
                    string name = f[2];
                    AddIndicatorSeries((Indicator)int.Parse(f[1]), name, int.Parse(f[3]), false);
                    IndicatorInfo ind = FindIndicator(name);
                    for (int i = 4; i < f.Length; i++)
                    {
                        int eq = f[i].IndexOf('=');
                        if (eq > 0 && ind != null) ind.Params[int.Parse(f[i].Substring(0, eq))] = f[i].Substring(eq + 1);
                    }
                }
                else if (f[0] == "O" && f.Length >= 10)
                {
                    ChartObject o = GetOrAddObject((ObjectType)int.Parse(f[1]), f[2]);
                    o.Panel = int.Parse(f[3]);
                    o.Y1 = double.Parse(f[4], CultureInfo.InvariantCulture);
                    o.X1 = int.Parse(f[5]);
                    o.Y2 = double.Parse(f[6], CultureInfo.InvariantCulture);
                    o.X2 = int.Parse(f[7]);
                    o.Color = uint.Parse(f[8]);
                    o.Text = f[9];
                }
            }
            UpdateChart();
        }

        #endregion

        #region Indicator computation

        private IndicatorInfo FindIndicator(string name)
        {
            return _indicators.FirstOrDefault(i => i.Name == name);
        }

        private Series GetOrAddSeries(string name, int panel)
        {
            Series s;
            if (!_series.TryGetValue(name, out s))
            {
                s = new Series { Name = name, Panel = panel, Type = SeriesType.Line };
                _series.Add(name, s);
            }
            return s;
        }

        /// <summary>
        /// The series an indicator writes: its own name, and for two-line indicators a second line
        /// (MACD signal line: name + "Signal"; stochastic %D and SuperTrend down-trend: name + "2").
        /// </summary>
        private static IEnumerable<string> OutputNames(IndicatorInfo ind)
        {
            yield return ind.Name;
            if (ind.Type == Indicator.tsiMACD) yield return ind.Name + "Signal";
            if (ind.Type == Indicator.siStochasticOscillator || ind.Type == Indicator.siSuperTrend) yield return ind.Name + "2";
        }

        private int IntParam(IndicatorInfo ind, int index, int fallback)
        {
            object v;
            if (!ind.Params.TryGetValue(index, out v)) return fallback;
            double d;
            return double.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out d)
                ? (int)d : fallback;
        }

        private double DoubleParam(IndicatorInfo ind, int index, double fallback)
        {
            object v;
            if (!ind.Params.TryGetValue(index, out v)) return fallback;
            double d;
            return double.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out d)
                ? d : fallback;
        }

        private double[] Source(IndicatorInfo ind, string fallbackSuffix)
        {
            object name;
            string source = ind.Params.TryGetValue(1, out name) && name is string ? (string)name : Symbol + fallbackSuffix;
            return Values(source);
        }

        private double[] Values(string name)
        {
            double[] result = new double[_jdates.Count];
            for (int i = 0; i < result.Length; i++) result[i] = GetValue(name, i);
            return result;
        }

        private void Store(string name, int panel, double[] values)
        {
            Series s = GetOrAddSeries(name, panel);
            s.Values.Clear();
            s.Values.AddRange(values);
        }

        private static double[] Empty(int n)
        {
            double[] r = new double[n];
            for (int i = 0; i < n; i++) r[i] = NullValue;
            return r;
        }

        /// <summary>Simple moving average; a window with an empty cell stays empty.</summary>
        private static double[] Sma(double[] x, int period)
        {
            double[] r = Empty(x.Length);
            if (period < 1) return r;
            for (int i = period - 1; i < x.Length; i++)
            {
                double sum = 0;
                bool ok = true;
                for (int j = i - period + 1; j <= i; j++)
                {
                    if (x[j] == NullValue) { ok = false; break; }
                    sum += x[j];
                }
                if (ok) r[i] = sum / period;
            }
            return r;
        }

        /// <summary>Exponential average (2/(n+1)), seeded with the simple average of its first n values.</summary>
        private static double[] Ema(double[] x, int period)
        {
            double[] r = Empty(x.Length);
            int first = Array.FindIndex(x, v => v != NullValue);
            if (period < 1 || first < 0 || first + period > x.Length) return r;
            double k = 2.0 / (period + 1);
            double seed = 0;
            for (int j = first; j < first + period; j++) seed += x[j];
            int start = first + period - 1;
            r[start] = seed / period;
            for (int i = start + 1; i < x.Length; i++)
                r[i] = x[i] == NullValue ? r[i - 1] : r[i - 1] + k * (x[i] - r[i - 1]);
            return r;
        }

        private void Compute(IndicatorInfo ind)
        {
            int n = _jdates.Count;
            switch (ind.Type)
            {
                case Indicator.siMA:
                    Store(ind.Name, ind.Panel, Sma(Source(ind, CloseSuffix), IntParam(ind, 2, 14)));
                    break;
                case Indicator.siRSI:
                    Store(ind.Name, ind.Panel, Rsi(Source(ind, CloseSuffix), IntParam(ind, 2, 14)));
                    break;
                case Indicator.tsiMACD:
                {
                    double[] close = Source(ind, CloseSuffix);
                    double[] slow = Ema(close, IntParam(ind, 2, 26));
                    double[] fast = Ema(close, IntParam(ind, 3, 13));
                    double[] macd = Empty(n);
                    for (int i = 0; i < n; i++)
                        if (slow[i] != NullValue && fast[i] != NullValue) macd[i] = fast[i] - slow[i];
                    Store(ind.Name, ind.Panel, macd);
                    Store(ind.Name + "Signal", ind.Panel, Ema(macd, IntParam(ind, 4, 9)));
                    break;
                }
                case Indicator.siStochasticOscillator:
                {
                    double[] high = Values(Symbol + HighSuffix), low = Values(Symbol + LowSuffix), close = Values(Symbol + CloseSuffix);
                    int kPeriods = IntParam(ind, 2, 9);
                    double[] raw = Empty(n);
                    for (int i = kPeriods - 1; i < n; i++)
                    {
                        double hh = double.MinValue, ll = double.MaxValue;
                        bool ok = close[i] != NullValue;
                        for (int j = i - kPeriods + 1; j <= i && ok; j++)
                        {
                            if (high[j] == NullValue || low[j] == NullValue) { ok = false; break; }
                            hh = Math.Max(hh, high[j]);
                            ll = Math.Min(ll, low[j]);
                        }
                        if (ok) raw[i] = hh == ll ? 0 : 100 * (close[i] - ll) / (hh - ll);
                    }
                    double[] k = Sma(raw, Math.Max(1, IntParam(ind, 3, 3)));
                    Store(ind.Name, ind.Panel, k);
                    Store(ind.Name + "2", ind.Panel, Sma(k, Math.Max(1, IntParam(ind, 4, 9))));
                    break;
                }
                case Indicator.siSuperTrend:
                {
                    double[] up, down;
                    SuperTrend(IntParam(ind, 2, 10), DoubleParam(ind, 3, 3), out up, out down);
                    Store(ind.Name, ind.Panel, up);
                    Store(ind.Name + "2", ind.Panel, down);
                    break;
                }
            }
        }

        /// <summary>Wilder's RSI: first averages are simple means of n changes, then smoothed by (n-1)/n.</summary>
        private static double[] Rsi(double[] x, int period)
        {
            double[] r = Empty(x.Length);
            if (period < 1 || x.Length <= period) return r;
            double gain = 0, loss = 0;
            for (int i = 1; i <= period; i++)
            {
                double d = x[i] - x[i - 1];
                if (d > 0) gain += d; else loss -= d;
            }
            gain /= period;
            loss /= period;
            r[period] = loss == 0 ? 100 : 100 - 100 / (1 + gain / loss);
            for (int i = period + 1; i < x.Length; i++)
            {
                double d = x[i] - x[i - 1];
                gain = (gain * (period - 1) + (d > 0 ? d : 0)) / period;
                loss = (loss * (period - 1) + (d < 0 ? -d : 0)) / period;
                r[i] = loss == 0 ? 100 : 100 - 100 / (1 + gain / loss);
            }
            return r;
        }

        /// <summary>
        /// SuperTrend on Wilder's average true range: bands (high+low)/2 -/+ multiplier*ATR, kept
        /// from loosening while the trend holds. The lower band is written while the trend is up,
        /// the upper band (second line) while it is down.
        /// </summary>
        private void SuperTrend(int period, double multiplier, out double[] up, out double[] down)
        {
            double[] high = Values(Symbol + HighSuffix), low = Values(Symbol + LowSuffix), close = Values(Symbol + CloseSuffix);
            int n = close.Length;
            up = Empty(n);
            down = Empty(n);
            if (period < 1 || n < period) return;
            double[] tr = new double[n];
            for (int i = 0; i < n; i++)
            {
                tr[i] = high[i] - low[i];
                if (i > 0)
                    tr[i] = Math.Max(tr[i], Math.Max(Math.Abs(high[i] - close[i - 1]), Math.Abs(low[i] - close[i - 1])));
            }
            double atr = 0;
            for (int i = 0; i < period; i++) atr += tr[i];
            atr /= period;
            double finalUpper = 0, finalLower = 0;
            bool upTrend = true;
            for (int i = period - 1; i < n; i++)
            {
                if (i > period - 1) atr = (atr * (period - 1) + tr[i]) / period;
                double mid = (high[i] + low[i]) / 2;
                double basicUpper = mid + multiplier * atr, basicLower = mid - multiplier * atr;
                if (i == period - 1)
                {
                    finalUpper = basicUpper;
                    finalLower = basicLower;
                    upTrend = close[i] >= mid;
                }
                else
                {
                    finalUpper = basicUpper < finalUpper || close[i - 1] > finalUpper ? basicUpper : finalUpper;
                    finalLower = basicLower > finalLower || close[i - 1] < finalLower ? basicLower : finalLower;
                    if (upTrend && close[i] < finalLower) upTrend = false;
                    else if (!upTrend && close[i] > finalUpper) upTrend = true;
                }
                if (upTrend) up[i] = finalLower; else down[i] = finalUpper;
            }
        }

        #endregion
    }
}
