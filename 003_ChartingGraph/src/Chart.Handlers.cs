using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using AppLogs;
using Core;
using STOCKCHARTXLib;

namespace Charting.Graph
{
    /// <summary>
    /// The chart window's start-up and the handlers its menus, toolbars and context menu call:
    /// chart type and interval, price and chart styles, line studies, zoom, view options, files
    /// and templates, and the side panels.
    /// </summary>
    public partial class Chart : UserControl
    {
        private const int ZoomStep = 10;

        public Chart()
        {
            InitializeComponent();
            _path = LoginManager.AllUsersPath + "\\Charting\\";
            if (!Directory.Exists(_path))
                Directory.CreateDirectory(_path);
            _fibonaccilines = new List<FibonacciRetacementData>();
            _indicatorList = new List<IndItem>();
            _allSymList = new Dictionary<string, int>();
            _defaultTemplate = _path + "Default.sct";

            _chart = new ChartCtrl(this);
            _chart.Control.Dock = DockStyle.Fill;
            pnlHost.Controls.Add(_chart.Control);
            _chart.Control.ClickEvent += Control_ClickEvent;
            _chart.Control.DoubleClickEvent += Control_DoubleClickEvent;
            _chart.Control.ItemRightClick += Control_ItemRightClick;
            _chart.Control.ItemLeftClick += Control_ItemLeftClick;
            _chart.Control.SelectSeries += Control_SelectSeries;
            _chart.Control.UserDrawingComplete += Control_UserDrawingComplete;
            _chart.Control.PreviewKeyDown += Control_PreviewKeyDown;
            _chart.Control.MouseWheel += Chart_MouseWheel;
            _chart.MkSMASignal();
            _chart.MkMACDSignal();
            _chart.MkRSISignal();
            _chart.MkStochasticSignal();
            _chart.MkSuptrdSignal();

            _chartCMenu = new ChartCMenu();
            ctxMenuStrip = _chartCMenu.MkMenu(this);

            AllowDrop = true;
            DragEnter += Chart_DragEnter;
            DragDrop += Chart_DragDrop;
            HandleDestroyed += Chart_HandleDestroyed;

            InitText();
            InitImages();
            InitCombo();
            ReadSettings();
            FillIndices();
            LoadHideShowbtnImg();

            EventManager.Add(GetResource.EventL.Timeseries_CMD_HISTORY_UPDATED, new EventManager.CommandEventHandler(OnHistoryUpdated));
            EventManager.Add(GetResource.EventL.TICK_QUERY, new EventManager.CommandEventHandler(OnTickQuery));
            EventManager.Add(GetResource.EventL.CMD_UPDATE_INTRA, new EventManager.CommandEventHandler(OnIntraHistoryUpdate));
            EventManager.Add(GetResource.EventL.CMD_THEME_CHANGED, new EventManager.CommandEventHandler(ThemeChanged));
            ThemeChanged(null);
            Customize.LoadCustomization(_chart.Control);
        }

        /// <summary>
        /// Reads the five 1/0 flags OnHandleDestroyed writes, in its order: toolbar, hidden top
        /// bar, left panel, previous close, RS levels.
        /// </summary>
        private void ReadSettings()
        {
            string file = _path + GetResource.ChartTemplate;
            if (!System.IO.File.Exists(file))
                return;
            string[] flags = System.IO.File.ReadAllText(file).Split(GetResource.COMMA[0]);
            if (flags.Length < 5)
                return;
            ToolbarVisible(flags[0] == GetResource.ONE);
            _isHide = flags[1] == GetResource.ONE;
            _isleftpnl = flags[2] == GetResource.ONE;
            _isPCls = flags[3] == GetResource.ONE;
            _isRsLevel = flags[4] == GetResource.ONE;
            tspnlTop.Visible = !_isHide;
            tspnlLeft.Visible = !_isleftpnl;
            tsbtnShowPreClose.Checked = _isPCls;
            tsbtnShowRSILevels.Checked = _isRsLevel;
        }

        #region Symbol

        /// <summary>
        /// Loads a symbol (or, with token 0, the sector index named by ticker) as the chart's base
        /// symbol.
        /// </summary>
        public void DoInitIntra(int token, string ticker, string name)
        {
            bool isSector = token <= 0;
            if (isSector)
                SetMarketSymbol(true, GetResource.NSE_CASH, ticker, 0);
            else
                SetMarketSymbol(false, _scripType ?? GetResource.NODE_KEY, name, token);
        }

        /// <summary>
        /// Loads an index, named by idxname, as the chart's base symbol: indices are charted as
        /// sectors under the cash segment, as DoInitIntra does for token 0.
        /// </summary>
        public void DoInitIntraIndex(int token, string idxname, string name)
        {
            SetMarketSymbol(true, GetResource.NSE_CASH, idxname, 0);
        }

        private string UpdateSymType(int token, string exch)
        {
            return Updatescripetype(token);
        }

        /// <summary>Shows the base symbol's name in the symbol box.</summary>
        private void SetSymText()
        {
            txtBaseSymbol.Text = _isSector || _token <= 0 ? _name : Symbols.Symbols.Ticker(_token);
        }

        private void txtBaseSymbol_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            LoadTypedSymbol(txtBaseSymbol.Text, false);
        }

        /// <summary>A ticker typed in a symbol box: loaded as the base symbol or compared.</summary>
        private void LoadTypedSymbol(string text, bool compare)
        {
            string ticker = (text ?? "").Trim();
            if (ticker.Length == 0)
                return;
            // A typed token is taken as it is; a ticker is looked up in the scrip master.
            int token;
            if (!_allSymList.TryGetValue(ticker.ToUpperInvariant(), out token) && !int.TryParse(ticker, out token))
                token = Symbols.Symbols.Token(ticker.ToUpperInvariant());
            if (token <= 0)
                return;
            _allSymList[ticker.ToUpperInvariant()] = token;
            if (compare)
                _chart.SetSymbolCompare(false, token, Symbols.Symbols.Name(token), Updatescripetype(token));
            else
                DoInitIntra(token, Symbols.Symbols.Ticker(token), Symbols.Symbols.Name(token));
        }

        private void OnSelectSymbol_Click(object sender, EventArgs e)
        {
            LoadTypedSymbol(txtBaseSymbol.Text, false);
        }

        private void tsmnuCompareSymbol_Click(object sender, EventArgs e)
        {
            txtCompareSymbol.Enabled = true;
            LoadTypedSymbol(txtCompareSymbol.Text, true);
        }

        /// <summary>The selected index of the index tree is compared on the chart.</summary>
        private void tsmnuCompareIndices_Click(object sender, EventArgs e)
        {
            if (tvIndices.SelectedNode == null || tvIndices.SelectedNode.Parent == null)
                return;
            _chart.SetSymbolCompare(true, 0, tvIndices.SelectedNode.Text, GetResource.NSE_CASH);
        }

        private void tsbtnGet_Click(object sender, EventArgs e)
        {
            LoadTypedSymbol(txtBaseSymbol.Text, false);
        }

        #endregion

        #region Chart type, interval and styles

        /// <summary>
        /// The minute buttons load intraday bars of that many minutes; day, week and month load
        /// history bars of one, five and twenty-one trading days.
        /// </summary>
        private void OnChartTypeChanged(object sender, EventArgs e)
        {
            int minutes = sender == tsbtn1Min ? 1 : sender == tsbtn5Min ? 5 : sender == tsbtn10Min ? 10
                : sender == tsbtn15Min ? 15 : sender == tsbtn30Min ? 30 : sender == tsbtn60Min ? 60 : 0;
            int days = sender == tsbtnDayChart ? 1 : sender == tsbtnWeekChart ? 5 : sender == tsbtnMonthChart ? 21 : 0;
            _newtype = minutes > 0 ? ChartingType.Intra : ChartingType.History;
            if (_newtype != _oldtype)
            {
                _chart.ChartType = _newtype;
                _chart.ChangeMode();
                _oldtype = _newtype;
            }
            _selPlotInterval = minutes > 0 ? minutes : days;
            if (_selPlotInterval > 0)
                _chart.SetInterval(_selPlotInterval, true);
            foreach (ToolStripButton b in new[] { tsbtn1Min, tsbtn5Min, tsbtn10Min, tsbtn15Min, tsbtn30Min, tsbtn60Min, tsbtnDayChart, tsbtnWeekChart, tsbtnMonthChart })
                b.Checked = b == sender;
        }

        /// <summary>A number of minutes typed in the interval box and confirmed with Enter.</summary>
        private void txtEditInterval_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                int minutes;
                if (int.TryParse(txtEditInterval.Text.Trim(), out minutes) && minutes > 0)
                {
                    if (_chart.ChartType != ChartingType.Intra)
                    {
                        _chart.ChartType = _oldtype = ChartingType.Intra;
                        _chart.ChangeMode();
                    }
                    _chart.SetInterval(minutes, true);
                }
                e.Handled = true;
                return;
            }
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        private void OnChartingStyle_Click(object sender, EventArgs e)
        {
            if (sender == tsbBar || sender == tsmiBarMain) ChartStyleChange((int)ChartingStyle.Bar);
            else if (sender == tsbCandle || sender == tsmiCandleMain) ChartStyleChange((int)ChartingStyle.Candle);
            else if (sender == tsbLine || sender == tsmiLineChartMain) ChartStyleChange((int)ChartingStyle.Line);
            else if (sender == tsbHLC || sender == tsmiHLCMain) ChartStyleChange((int)ChartingStyle.HLC);
            else if (sender == tsbOHLC || sender == tsmiOHLCChartMain) ChartStyleChange((int)ChartingStyle.OHLC);
        }

        /// <summary>Candle, line, bar, HLC or OHLC, by ChartingStyle value.</summary>
        public void ChartStyleChange(int style)
        {
            _selStyle = (ChartingStyle)style;
            _chart.ChangeStyle(_selStyle);
            _chart.UpdateChart();
        }

        private void OnPriceStyle_Click(object sender, EventArgs e)
        {
            ToolStripItem[][] styles =
            {
                new ToolStripItem[] { tsbtnPriceStyleStandard, tsmiPriceStyleStandard },
                new ToolStripItem[] { tsbtnPriceStylePointAndFigure, tsmiPriceStylePointAndFigure },
                new ToolStripItem[] { tsbtnPriceStyleRenko, tsmiPriceStyleRenko },
                new ToolStripItem[] { tsbtnPriceStyleKagi, tsmiPriceStyleKagi },
                new ToolStripItem[] { tsbtnPriceStyleThreeLineBreak, tsmiPriceStyleThreeLineBreak },
                new ToolStripItem[] { tsbtnPriceStyleEquiVolume, tsmiPriceStyleEquiVolume },
                new ToolStripItem[] { tsbtnPriceStyleEquiVolumeShadow, tsmiPriceStyleEquiVolumeShadow },
                new ToolStripItem[] { tsbtnPriceStyleCandleVolume, tsmiPriceStyleCandleVolume },
                new ToolStripItem[] { tsmiPriceStyleHeikenAshi },
            };
            for (int i = 0; i < styles.Length; i++)
            {
                if (Array.IndexOf(styles[i], (ToolStripItem)sender) >= 0)
                {
                    SetPriceStyle(i);
                    return;
                }
            }
        }

        /// <summary>
        /// 0 standard, 1 point and figure, 2 renko, 3 kagi, 4 three line break, 5 equivolume,
        /// 6 equivolume shadow, 7 candle volume, 8 Heikin-Ashi.
        /// </summary>
        public void SetPriceStyle(int style)
        {
            _chart.Control.PriceStyle = style;
            tsbtnPriceStyleStandard.Checked = style == 0;
            tsbtnPriceStylePointAndFigure.Checked = style == 1;
            tsbtnPriceStyleRenko.Checked = style == 2;
            tsbtnPriceStyleKagi.Checked = style == 3;
            tsbtnPriceStyleThreeLineBreak.Checked = style == 4;
            tsbtnPriceStyleEquiVolume.Checked = style == 5;
            tsbtnPriceStyleEquiVolumeShadow.Checked = style == 6;
            tsbtnPriceStyleCandleVolume.Checked = style == 7;
            _chart.UpdateChart();
        }

        private void OnPriceStyleDropDownOpening(object sender, EventArgs e)
        {
            int style = _chart.Control.PriceStyle;
            tsmiPriceStyleStandard.Checked = style == 0;
            tsmiPriceStylePointAndFigure.Checked = style == 1;
            tsmiPriceStyleRenko.Checked = style == 2;
            tsmiPriceStyleKagi.Checked = style == 3;
            tsmiPriceStyleThreeLineBreak.Checked = style == 4;
            tsmiPriceStyleEquiVolume.Checked = style == 5;
            tsmiPriceStyleEquiVolumeShadow.Checked = style == 6;
            tsmiPriceStyleCandleVolume.Checked = style == 7;
            tsmiPriceStyleHeikenAshi.Checked = style == 8;
        }

        /// <summary>The selected series gets one step heavier or lighter, from 1 to 10.</summary>
        private void OnSeriesWeightChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_objectName))
                return;
            int weight = _chart.Control.GetSeriesWeight(_objectName);
            weight += (sender == tsbIncSeriesWeight || sender == tsmiIncSeriesWeightMain) ? 1 : -1;
            weight = Math.Max(1, Math.Min(10, weight));
            _chart.Control.set_SeriesWeight(_objectName, weight);
            tsbIncSeriesWeight.Enabled = tsmiIncSeriesWeightMain.Enabled = (weight < 10);
            tsbDecSeriesWeight.Enabled = tsmiDecSeriesWeightMain.Enabled = (weight > 1);
            ChartUpdate();
        }

        #endregion

        #region Line studies and drawing

        private void OnTrendLine_Click(object sender, EventArgs e)
        {
            StartDrawing(ObjectType.oChartLine, "TrendLine");
        }

        private void OnStudy_Click(object sender, EventArgs e)
        {
            string study =
                sender == tsbtnDrawEllipse || sender == tsmiEllipseMain ? "Ellipse" :
                sender == tsbtnDrawRectangle || sender == tsmiRectangleMain ? "Rectangle" :
                sender == tsbtnSpeedLine || sender == tsmiSpeedLineMain ? "SpeedLines" :
                sender == tsbtnGannFan || sender == tsmiGannFan ? "GannFan" :
                sender == tsbtnFibArcs || sender == tsmiFibArcs ? "FibonacciArcs" :
                sender == tsbtnFibRetr || sender == tsmiFibRetr ? "FibonacciRetracements" :
                sender == tsbtnFibTimeZones || sender == tsmiFibTimeZones ? "FibonacciTimeZones" :
                sender == tsbtnTironeLevels || sender == tsmiTironeLevelsMain ? "TironeLevels" :
                sender == tsbtnRaffRegr || sender == tsmiRaffRegr ? "RaffRegression" :
                sender == tsbtnQuadLines || sender == tsmiQuadLinesMain ? "QuadrantLines" :
                sender == tsbtnErrorChanel || sender == tsmiErrorChanelMain ? "ErrorChannel" : null;
            if (study == null)
                return;
            ObjectType type = study == "FibonacciRetracements" ? ObjectType.ObjectFibonacciRetracement
                : study == "Ellipse" || study == "Rectangle" ? ObjectType.oChartShape : ObjectType.oChartLine;
            StartDrawing(type, study);
        }

        private void StartDrawing(ObjectType type, string study)
        {
            _objectType = type;
            _objectName = study + DateTime.Now.Ticks;
            _chart.IsUserDrawing = true;
            timer1.Enabled = true;
            _chart.Control.DrawLineStudy(type, _objectName);
        }

        private void OnAddText(object sender, EventArgs e)
        {
            IsUserTextAdd = true;
            _chart.IsUserDrawing = true;
            _chart.Control.AddUserDefinedText();
        }

        private void OnExtendTrendLineFwd_Click(object sender, EventArgs e)
        {
            ExtendTrendLine(true);
        }

        private void OnExtendTrendLineBwd_Click(object sender, EventArgs e)
        {
            ExtendTrendLine(false);
        }

        /// <summary>The selected line is attached to the latest record (forward) or to the first.</summary>
        private void ExtendTrendLine(bool forward)
        {
            if (string.IsNullOrEmpty(_objectName))
                return;
            _chart.Control.AttachCurrentLatest(_objectType, _objectName, forward ? 1 : 0);
            ChartUpdate();
        }

        private void tsmiObjectColor_Click(object sender, EventArgs e)
        {
            using (var dlg = new ColorDialog { AllowFullOpen = true, FullOpen = true })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                _chart.Control.SetObjectColor(_objectType, _objectName, (uint)ColorTranslator.ToOle(dlg.Color));
            }
            ChartUpdate();
        }

        private void FibonacciRetSettings()
        {
            var frm = new FrmFibonacciRetSet { Args = this };
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Draws one horizontal level per retracement ratio across the selected retracement's
        /// range: the level is high - (high - low) * ratio / 100.
        /// </summary>
        public void DrawFibonacciRetracement(List<FibonacciRetacementData> levels)
        {
            _fibonaccilines = new List<FibonacciRetacementData>(levels);
            foreach (var level in levels)
                _chart.Control.DeleteObjectById(ObjectType.ObjectChartLine, "FIB" + level.Index);
            int last = _chart.Control.LastVisibleRecord;
            int first = _chart.Control.PaneFirstVisibleRecord;
            double high = double.MinValue, low = double.MaxValue;
            for (int r = first; r <= last; r++)
            {
                double h = _chart.Control.GetSeriesData(_chart.Control.Symbol + ObjAttribute.HighSeriesName, r);
                double l = _chart.Control.GetSeriesData(_chart.Control.Symbol + ObjAttribute.LowSeriesName, r);
                if (h != AxSTOCKCHARTXLib.AxStockChartX.NullValue) high = Math.Max(high, h);
                if (l != AxSTOCKCHARTXLib.AxStockChartX.NullValue) low = Math.Min(low, l);
            }
            if (high < low)
                return;
            foreach (var level in levels)
            {
                string name = "FIB" + level.Index;
                double value = FibonacciLevel(high, low, level.Fpercent);
                _chart.Control.SetObjectAttr(0, value, first, value, last, name);
                _chart.Control.SetObjectColor(ObjectType.ObjectChartLine, name, (uint)level.FColor);
                _chart.Control.SetObjectSelectable(ObjectType.ObjectChartLine, name, false);
            }
            ChartUpdate();
        }

        /// <summary>The retracement level of a ratio (in percent) between a high and a low.</summary>
        public static double FibonacciLevel(double high, double low, double percent)
        {
            return high - (high - low) * percent / 100.0;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // While a drawing or a selection is pending, the delete button follows whether the
            // chart still has a selected object.
            tsbtnDelete.Enabled = !string.IsNullOrEmpty(_chart.Control.SelectedObjectName);
            if (!_chart.IsUserDrawing && !_chart.IsSelIndicator)
                timer1.Enabled = false;
        }

        /// <summary>Removes the selected series or indicator from the chart.</summary>
        private void DeleteSeries()
        {
            if (string.IsNullOrEmpty(_objectName))
                return;
            _chart.Control.RemoveSeries(_objectName);
            _chart.IsSelIndicator = false;
            ChartUpdate();
        }

        #endregion

        #region Zoom

        private void OnZoomIn(object sender, EventArgs e)
        {
            _chart.Control.ZoomIn(ZoomStep);
            ChartUpdate();
        }

        private void OnZoomOut(object sender, EventArgs e)
        {
            _chart.Control.ZoomOut(ZoomStep);
            ChartUpdate();
        }

        private void OnZoomReset(object sender, EventArgs e)
        {
            _chart.Control.ResetZoom();
            ChartUpdate();
        }

        private void OnZoomSelective(object sender, EventArgs e)
        {
            _chart.Control.ZoomUserDefined();
        }

        private void OnScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            int shown = _chart.Control.LastVisibleRecord - _chart.Control.FirstVisibleRecord;
            _chart.Control.FirstVisibleRecord = e.NewValue;
            _chart.Control.LastVisibleRecord = e.NewValue + shown;
            ChartUpdate();
        }

        #endregion

        #region View

        public bool IsToolbarVisible()
        {
            return tsmiToolbar.Checked;
        }

        public void ToolbarVisible(bool visible)
        {
            tsmiToolbar.Checked = visible;
            tsViews.Visible = tsPriceStyle.Visible = tsDataTools.Visible = tsStudy.Visible = visible;
        }

        private void tsmiToolbar_Click(object sender, EventArgs e)
        {
            ToolbarVisible(tsmiToolbar.Checked);
        }

        public bool GetVerticalGridShown() { return _chart.Control.XGrid; }

        public void VerticalGridShowHide(bool show)
        {
            _chart.Control.XGrid = tsbtnVGrid.Checked = tsmiGridVertical.Checked = show;
            ChartUpdate();
        }

        public bool GetHorizontalGridShown() { return _chart.Control.YGrid; }

        public void HorizontalGridShowHide(bool show)
        {
            _chart.Control.YGrid = tsbtnHGrid.Checked = tsmiGridHorizontal.Checked = show;
            ChartUpdate();
        }

        private void OnGridVerticalShowHide(object sender, EventArgs e)
        {
            VerticalGridShowHide(!GetVerticalGridShown());
        }

        private void OnGridHorizontalShowHide(object sender, EventArgs e)
        {
            HorizontalGridShowHide(!GetHorizontalGridShown());
        }

        /// <summary>1 linear, 2 semi-logarithmic.</summary>
        public void SetScaleType(int type)
        {
            _chart.Control.ScaleType = type == 2 ? ScaleType.Semilog : ScaleType.Linear;
            tsbtnSemilogScale.Checked = tsmiSemilogScale.Checked = type == 2;
            tsbtnLinearScale.Checked = tsmiLinearScale.Checked = type != 2;
            ChartUpdate();
        }

        private void OnScaleTypeChanged(object sender, EventArgs e)
        {
            SetScaleType(sender == tsbtnSemilogScale || sender == tsmiSemilogScale ? 2 : 1);
        }

        /// <summary>1 scale on the left, 2 on the right.</summary>
        public void SetAlignment(int align)
        {
            _chart.Control.ScaleAlignment = align == 1 ? ScaleAlignment.Left : ScaleAlignment.Right;
            tsbtnScaleLeftAlign.Checked = tsmiScaleLeftAlign.Checked = align == 1;
            tsbtnScaleRightAlign.Checked = tsmiScaleRightAlign.Checked = align != 1;
            ChartUpdate();
        }

        private void OnScaleAlignChanged(object sender, EventArgs e)
        {
            SetAlignment(sender == tsbtnScaleLeftAlign || sender == tsmiScaleLeftAlign ? 1 : 2);
        }

        public bool GetTitleShown() { return _chart.Control.DisplayTitles; }

        public void ShowHideTitle(bool show)
        {
            _chart.Control.DisplayTitles = tsbtnDisplayTitles.Checked = tsmiDisplayTitleMain.Checked = show;
            ChartUpdate();
        }

        private void OnDisplayTitle(object sender, EventArgs e)
        {
            ShowHideTitle(!GetTitleShown());
        }

        public bool GetTitleBorderShown() { return _chart.Control.DisplayTitleBorder; }

        public void ShowHideTitleBorder(bool show)
        {
            _chart.Control.DisplayTitleBorder = tsbtnTitleBorders.Checked = tsmiTitleBorders.Checked = show;
            ChartUpdate();
        }

        private void OnTitleBorderShowHide(object sender, EventArgs e)
        {
            ShowHideTitleBorder(!GetTitleBorderShown());
        }

        public bool GetPanelSeparatorShown() { return _chart.Control.HorizontalSeparators; }

        public void ShowHidePanelSeparator(bool show)
        {
            _chart.Control.HorizontalSeparators = tsbtnPanelSeparator.Checked = tsmiPanelSeparators.Checked = show;
            ChartUpdate();
        }

        private void OnPanelSeparatorShowHide(object sender, EventArgs e)
        {
            ShowHidePanelSeparator(!GetPanelSeparatorShown());
        }

        public bool GetDarvaboxShow() { return _chart.Control.DarvasBoxes; }

        public void ShowHideDarvasBox(bool show)
        {
            _chart.Control.DarvasBoxes = tsbtnDarvaBoxes.Checked = tsmiDarvaBoxes.Checked = show;
            ChartUpdate();
        }

        private void OnDarvaboxes_Click(object sender, EventArgs e)
        {
            ShowHideDarvasBox(!GetDarvaboxShow());
        }

        /// <summary>The volume panel is shown when the base symbol's volume series is visible.</summary>
        public bool GetVolumePanelShown()
        {
            return tsbtnVolPanel.Checked;
        }

        public void VolShowHide(bool show)
        {
            _chart.Control.set_SeriesVisible(_chart.Control.Symbol + ObjAttribute.VolumeSeriesName, show);
            tsbtnVolPanel.Checked = tsmiVolumePanel.Checked = show;
            ChartUpdate();
        }

        private void OnVolumePanelShowHide(object sender, EventArgs e)
        {
            VolShowHide(!GetVolumePanelShown());
        }

        private void OnShowCrosshair(object sender, EventArgs e)
        {
            _chart.Control.CrossHairs = !_chart.Control.CrossHairs;
            tsbtnCrossHair.Checked = tsmiCrossHairMain.Checked = _chart.Control.CrossHairs;
            ChartUpdate();
        }

        public void DateSeparatorShowHide(bool show)
        {
            _chart.IsShowDateSeparator = show;
            if (show)
                _chart.ShowDateSeparator();
            else
                _chart.HideDateSeparator();
            ChartUpdate();
        }

        public void ShowInfoPanel()
        {
            _chart.ShowInfoWindow(FindForm(), _name);
        }

        private void tsmnuShowInfoWindow_Click(object sender, EventArgs e)
        {
            ShowInfoPanel();
        }

        public void ShowDataView()
        {
            if (_cdv != null && !_cdv.IsDisposed)
                _cdv.Close();
            _cdv = new FrmChartDataView(_chart.ChartData, _name, _chart.Control.ScalePrecision);
            _cdv.Show(FindForm());
        }

        private void tsbtnDataView_Click(object sender, EventArgs e)
        {
            ShowDataView();
        }

        private void dataViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowDataView();
        }

        public void CustomizeColor()
        {
            Customize.ShowCustomizeColors(_chart.Control, this);
        }

        private void OnCustomizeColors(object sender, EventArgs e)
        {
            CustomizeColor();
        }

        /// <summary>The whole top bar is hidden or shown again.</summary>
        private void tsbtnHideShow_Click(object sender, EventArgs e)
        {
            _isHide = !_isHide;
            tspnlTop.Visible = !_isHide;
        }

        /// <summary>The left panel (index tree and line studies) is hidden or shown again.</summary>
        private void tsbtnHideLeftBar_Click(object sender, EventArgs e)
        {
            _isleftpnl = !_isleftpnl;
            tspnlLeft.Visible = !_isleftpnl;
            splitContainer1.Panel1Collapsed = _isleftpnl;
            LoadHideShowbtnImg();
        }

        /// <summary>
        /// The style of a chart placed as a pane of a workspace, as WndFrame.SetStyle gives a
        /// view: the chart drops its padding, so it sits edge to edge with the other panes. The
        /// tool bars and side panels stay as the user set them.
        /// </summary>
        public void SetStyle()
        {
            Padding = new Padding(0);
        }

        /// <summary>Enables or disables the toolbars while the chart loads.</summary>
        public void ActivateToolbarMenu(bool active)
        {
            if (InvokeRequired)
            {
                Invoke(new System.Windows.Forms.MethodInvoker(() => ActivateToolbarMenu(active)));
                return;
            }
            tsViews.Enabled = tsPriceStyle.Enabled = tsDataTools.Enabled = tsStudy.Enabled = menuStrip.Enabled = active;
        }

        /// <summary>Redraws the chart after a change to its objects or settings.</summary>
        private void ChartUpdate()
        {
            _chart.UpdateChart();
        }

        #endregion

        #region Levels and signals

        private void tsbtnShowPreClose_Click(object sender, EventArgs e)
        {
            ShowPreClose(tsbtnShowPreClose.Checked);
        }

        /// <summary>Previous day's high, low and close lines on the price panel.</summary>
        private void ShowPreClose(bool show)
        {
            _isPCls = show;
            _chart.DrawPreviousClose(_token, _name, _isSector, show);
            ChartUpdate();
        }

        private void tsbtnShowRSILevels_Click(object sender, EventArgs e)
        {
            ShowRSLevel(tsbtnShowRSILevels.Checked);
        }

        /// <summary>Pivot, resistance and support lines on the price panel.</summary>
        private void ShowRSLevel(bool show)
        {
            _isRsLevel = show;
            _chart.DrawRSI(_token, _name, _isSector, show);
            ChartUpdate();
        }

        private void tsbtnHL_Click(object sender, EventArgs e)
        {
            _chart.DrawHorizontalLine();
        }

        private void tsbtnVL_Click(object sender, EventArgs e)
        {
            _chart.DrawVerticalLine();
        }

        /// <summary>Every signal is selected and computed afresh on the loaded series.</summary>
        private void tsbtnSignals_Click(object sender, EventArgs e)
        {
            foreach (var signal in _chart.SignalDict.Values)
                signal.IsSelect = true;
            _chart.LoadSignals();
        }

        /// <summary>Every signal annotation is removed and the signals are deselected.</summary>
        private void tsbtnClearAll_Click(object sender, EventArgs e)
        {
            foreach (var key in new List<string>(_chart.SignalDict.Keys))
            {
                _chart.RemoveSignals(key);
                _chart.SignalDict[key].IsSelect = false;
            }
            ChartUpdate();
        }

        /// <summary>The indicator picked in the indicator list is added to the chart.</summary>
        private void tsbtnInd_Click(object sender, EventArgs e)
        {
            if (_indicatorList.Count == 0)
            {
                _indicatorList = _chart.GetIndicatorsList();
                tscIndicators.Items.Clear();
                foreach (var ind in _indicatorList)
                {
                    if (Array.IndexOf(_removeindicators, ind.IndName) < 0)
                        tscIndicators.Items.Add(ind.IndName);
                }
            }
            string name = tscIndicators.SelectedItem as string;
            IndItem item = _indicatorList.Find(i => i.IndName == name);
            if (item == null)
                return;
            _chart.IsIndApplyClick = true;
            _chart.AddIndicator(item.IndName, item.IndIndex);
        }

        /// <summary>The symbol's alert window, as the symbol menu opens it.</summary>
        private void OnSetAlerts(object sender, EventArgs e)
        {
            if (_token > 0 && FeatureMaster.Accepted("Symbol_Alert"))
                WorkSpace.Manager.Create("Symalert", _token, WindowsBound.Get("WsProductAlert"));
        }

        /// <summary>The symbol's snap quote, as the symbol menu opens it.</summary>
        private void tsbtnSnapQuote_Click(object sender, EventArgs e)
        {
            if (_token > 0 && FeatureMaster.Accepted("Symbol_SnapQuote"))
                WorkSpace.Manager.Create("Symbol_SnapQuote", _token, WindowsBound.Get("Symbol_SnapQuote"));
        }

        public void OnBuyOrder()
        {
            if (_token > 0)
                TradeFactory.BuyOrder(_token);
        }

        public void OnSellOrder()
        {
            if (_token > 0)
                TradeFactory.SellOrder(_token);
        }

        /// <summary>Downloads the symbol's intraday ticks again, with corporate actions applied.</summary>
        private void tsbtnApplyCA_Click(object sender, EventArgs e)
        {
            if (_token <= 0)
                return;
            // IntradayDownload applies the actions IsCAApply has just read for the symbol.
            if (!IntrdayCAApply.IsCAApply(Symbols.Symbols.MarketID(_token), Symbols.Symbols.Ticker(_token)))
                return;
            IntrdayCAApply.IntradayDownload(_token);
            _chart.ChangeMode();
        }

        /// <summary>The symbol's history is loaded again.</summary>
        private void tsbtnDwldHis_Click(object sender, EventArgs e)
        {
            if (_token <= 0 && string.IsNullOrEmpty(_name))
                return;
            _chart.ChangeMode();
        }

        #endregion

        #region Menus

        internal enum Tool
        {
            ZoomIn,
            ZoomOut,
            ZoomSelective,
            ZoomReset,
            CrossHair,
            AddText,
            HorizontalLine,
            VerticalLine,
            Delete,
        }

        /// <summary>What the context menu's tools entries do, as the toolbar buttons do it.</summary>
        internal void RunTool(Tool tool)
        {
            switch (tool)
            {
                case Tool.ZoomIn: OnZoomIn(this, EventArgs.Empty); break;
                case Tool.ZoomOut: OnZoomOut(this, EventArgs.Empty); break;
                case Tool.ZoomSelective: OnZoomSelective(this, EventArgs.Empty); break;
                case Tool.ZoomReset: OnZoomReset(this, EventArgs.Empty); break;
                case Tool.CrossHair: OnShowCrosshair(this, EventArgs.Empty); break;
                case Tool.AddText: OnAddText(this, EventArgs.Empty); break;
                case Tool.HorizontalLine: tsbtnHL_Click(this, EventArgs.Empty); break;
                case Tool.VerticalLine: tsbtnVL_Click(this, EventArgs.Empty); break;
                case Tool.Delete: OnDeleteButton_Click(this, EventArgs.Empty); break;
            }
        }

        internal void StartStudy(ObjectType type, string study)
        {
            StartDrawing(type, study);
        }

        /// <summary>The indicators the chart control offers, less the ones this chart leaves out.</summary>
        internal List<IndItem> IndicatorList()
        {
            _indicatorList = _chart.GetIndicatorsList();
            return _indicatorList.FindAll(i => Array.IndexOf(_removeindicators, i.IndName) < 0);
        }

        internal void AddIndicator(IndItem item)
        {
            _chart.IsIndApplyClick = true;
            _chart.AddIndicator(item.IndName, item.IndIndex);
        }

        #endregion

        #region Files and templates

        private string AskFile(bool save, string filter)
        {
            using (FileDialog dlg = save ? (FileDialog)new SaveFileDialog() : new OpenFileDialog())
            {
                dlg.Filter = filter;
                dlg.InitialDirectory = _path;
                return dlg.ShowDialog(this) == DialogResult.OK ? dlg.FileName : null;
            }
        }

        public void LoadFromFile()
        {
            string file = AskFile(false, "Chart files (*.stx)|*.stx");
            if (file == null)
                return;
            _chart.Control.LoadFile(file);
            ChartUpdate();
        }

        public void SaveAsFile()
        {
            string file = AskFile(true, "Chart files (*.stx)|*.stx");
            if (file != null)
                _chart.Control.SaveFile(file);
        }

        public void LoadTemplate()
        {
            string file = AskFile(false, "Chart templates (*.sct)|*.sct");
            if (file == null)
                return;
            _chart.Control.TemplateReadFromFile(file);
            ChartUpdate();
        }

        public void SaveTemplate()
        {
            string file = AskFile(true, "Chart templates (*.sct)|*.sct");
            if (file != null)
                _chart.Control.TemplateWriteToFile(file);
        }

        public void SetDefaultTemplate()
        {
            _chart.Control.TemplateWriteToFile(_defaultTemplate);
        }

        public void RemoveDefaultTemplate()
        {
            if (System.IO.File.Exists(_defaultTemplate))
                System.IO.File.Delete(_defaultTemplate);
            _isDefaultTemplateLoaded = false;
        }

        /// <summary>
        /// The workspace-view contract (WndFrame.LoadTemplet): a workspace pane applies the saved
        /// default template now rather than after the first load.
        /// </summary>
        public void LoadTemplet()
        {
            LoadDefaulTemplate();
        }

        /// <summary>The default template, once per chart, after the first load.</summary>
        private void LoadDefaulTemplate()
        {
            if (_isDefaultTemplateLoaded || !System.IO.File.Exists(_defaultTemplate))
                return;
            _isDefaultTemplateLoaded = true;
            _chart.Control.TemplateReadFromFile(_defaultTemplate);
        }

        public void DwldTemplate()
        {
            using (var dlg = new DownloadTemplate(ref _chart))
                dlg.ShowDialog(FindForm());
        }

        public void SaveAsImage()
        {
            string file = AskFile(true, "PNG image (*.png)|*.png");
            if (file == null)
                return;
            using (var bmp = new Bitmap(Math.Max(1, pnlHost.Width), Math.Max(1, pnlHost.Height)))
            {
                pnlHost.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                bmp.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
        }

        /// <summary>Back to the default colours, styles and view options.</summary>
        public void DefaultSettings()
        {
            RemoveDefaultTemplate();
            SetPriceStyle(0);
            SetScaleType(1);
            SetAlignment(2);
            VerticalGridShowHide(true);
            HorizontalGridShowHide(true);
            ShowHideTitle(true);
            ToolbarVisible(true);
        }

        public void PrintChart()
        {
            using (var doc = new PrintDocument())
            using (var dlg = new PrintDialog { Document = doc })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                doc.PrintPage += (s, e) =>
                {
                    using (var bmp = new Bitmap(Math.Max(1, pnlHost.Width), Math.Max(1, pnlHost.Height)))
                    {
                        pnlHost.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                        e.Graphics.DrawImage(bmp, e.MarginBounds.Location);
                    }
                };
                doc.Print();
            }
        }

        private void tsmiOpen_Click(object sender, EventArgs e) { LoadTemplate(); }

        private void tsmiSaveGeneralTemplate_Click(object sender, EventArgs e) { SaveTemplate(); }

        private void tsmiDownload_Click(object sender, EventArgs e) { DwldTemplate(); }

        private void tsmiSaveAsImage_Click(object sender, EventArgs e) { SaveAsImage(); }

        private void tsmiPrint_Click(object sender, EventArgs e) { PrintChart(); }

        private void tsmiSetAsDefaultTemplateToolStripMenuItem_Click(object sender, EventArgs e) { SetDefaultTemplate(); }

        private void tsmiRemoveDefaultTemplateToolStripMenuItem_Click(object sender, EventArgs e) { RemoveDefaultTemplate(); }

        private void loadFromFileToolStripMenuItem_Click(object sender, EventArgs e) { LoadFromFile(); }

        private void saveasFileToolStripMenuItem_Click(object sender, EventArgs e) { SaveAsFile(); }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            var form = FindForm();
            if (form != null)
                FormImpl.Close(form);
        }

        #endregion
    }
}
