/*
 * Binds one symbol to a StockChartX control. For a base symbol it builds close, open, high and low
 * series, plus volume in its own panel unless the symbol is a sector; a compared symbol gets a
 * single close line. It then creates an end-of-day (Eod) or intraday (RTD) data source and writes
 * that source's bars into those series. The source's events are marshalled onto the control's
 * thread, and events from the other mode are dropped. Bars are buffered in _pendingData while the
 * owning ChartCtrl is busy and replayed in arrival order. SetChartSymbol must run first, because
 * it creates the series and the data source that most other methods use.
 */
#region

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Charting.ChartData;
using Symbols;
using STOCKCHARTXLib;
#endregion

namespace Charting.Graph
{
    public partial class ChartSymbol : IDisposable
    {
        private const double Null = -987654321;
        private delegate void DelegateAddEditFunction(string sName, double jDate, double dValue);

        /// <summary>
        /// Static, so one lock is shared by every ChartSymbol; it serializes SetHistoryPeriod and
        /// ChangeChartMode across all charts.
        /// </summary>
        private static readonly object Locker = new object();

        private readonly CancellationToken _cancellationToken;

        private readonly ChartCtrl baseCtrl;
        private readonly AxSTOCKCHARTXLib.AxStockChartX chartX;
        private ChartSymbol.DelegateAddEditFunction AddEditValue;
        public string DisplayName;
        public bool IsSector;
        public string Name;
        public string ScripType = GlobalResource.QuoteMenuItem(1820);
        public int Token;

        private ChartDataBase _chartData;
        private readonly List<SymbolData> _pendingData = new List<SymbolData>();
        /// <summary>
        /// Ratio that scales a compared symbol onto the base price; 0 means it is not known yet,
        /// and the next compared bar recomputes it.
        /// </summary>
        private double _compareFactor;
        private bool _isCompareFirstPoint = true;
        private bool _isHistory;
        /// <summary>
        /// Market id passed to the data source; it is set only by SetChartSymbol.
        /// </summary>
        private int _mid;
        private SeriesType _seriesType = SeriesType.Candle;

        /// <summary>
        /// Used for the live chart: baseCtrl and the cancellation token are kept for UpdateChart
        /// and the data sources, and a compared (non-base) symbol starts as a line instead of
        /// candles.
        /// </summary>
        public ChartSymbol(AxSTOCKCHARTXLib.AxStockChartX chart, bool isBase, ChartCtrl bChartCtrl,
            CancellationToken cancellationToken)
        {
            _cancellationToken = cancellationToken;
            chartX = chart;
            baseCtrl = bChartCtrl;
            IsBase = isBase;
            _isHistory = false;
            // Compared symbols are drawn as a single close line over the base price, so candles
            // would not fit.
            if (!isBase)
                _seriesType = SeriesType.Line;
        }

        public ChartSymbol(bool isSector, int token, string name, string scriptype, AxSTOCKCHARTXLib.AxStockChartX chart,
            bool isBase)
        {
            chartX = chart;
            IsBase = isBase;
            IsSector = isSector;
            Token = token;
            Name = name;
            ScripType = scriptype;
            // The + operators bind before ==, so the joined market name, separator item and
            // scriptype are compared with QuoteMenuItem(1820); on a match the raw name is shown,
            // otherwise the symbol's display name.
            DisplayName = Symbols.Symbols.MarketName(token) + GlobalResource.QuoteMenuItem(26095) + scriptype
                          == GlobalResource.QuoteMenuItem(1820)
                ? name
                : Symbols.Symbols.DisplayName(token);
            // Only the base symbol names the chart, and ComparedSymbolDataUpdate finds the base
            // close series through chartX.Symbol.
            if (IsBase)
                chartX.Symbol = DisplayName;
        }

        public int MainPanel { get; set; }
        public bool IsBase { get; set; }

        public void SetChartSymbol(bool isSector, int token, string name, string scriptype, SeriesType seriesType,
            bool isHistory)
        {
            // A repeat call for the same token and name does nothing, so the series and data
            // source are not rebuilt.
            if (token == Token && Equals(name, Name)) return;
            _seriesType = seriesType;
            _isHistory = isHistory;
            _mid = isSector ? SIMap.IndexMarketID(name) : Symbols.Symbols.MarketID(token);
            IsSector = isSector;
            Token = token;
            Name = name;
            ScripType = scriptype;
            DisplayName = Symbols.Symbols.MarketName(token).Equals(scriptype) ? name : Symbols.Symbols.DisplayName(token);
            if (IsBase)
                chartX.Symbol = DisplayName;
            // Precision must be set before AddSymbolSeries, since SetChartMode reads
            // chartX.ScalePrecision to choose the RTD divider: 4 gives 10000, 2 gives 100.
            ChartWindow.SetScalePrecision(chartX, (Symbols.Symbols.Segment(token) == ExSegment.Currency ? 4 : 2));
            AddSymbolSeries();
        }

        /// <summary>
        /// Compared symbols keep their line type and get false back; for the base symbol the four
        /// price series all switch type, and the result is false on this path too.
        /// </summary>
        public bool ChangeSeriesType(SeriesType seriesType)
        {
            if (IsBase == false) return false;
            _seriesType = seriesType;

            // In line mode only the close series stays visible, so the open, high and low series
            // are hidden instead of removed.
            if (_seriesType == SeriesType.Line)
            {
                chartX.set_SeriesVisible(DisplayName + GlobalResource.QuoteMenuItem(26064), false);
                chartX.set_SeriesVisible(DisplayName + GlobalResource.QuoteMenuItem(26075), false);
                chartX.set_SeriesVisible(DisplayName + GlobalResource.QuoteMenuItem(26086), false);
            }
            else
            {
                chartX.set_SeriesVisible(DisplayName + GlobalResource.QuoteMenuItem(26064), true);
                chartX.set_SeriesVisible(DisplayName + GlobalResource.QuoteMenuItem(26075), true);
                chartX.set_SeriesVisible(DisplayName + GlobalResource.QuoteMenuItem(26086), true);
            }
            chartX.set_SeriesType(DisplayName + GlobalResource.QuoteMenuItem(1413), seriesType);
            chartX.set_SeriesType(DisplayName + GlobalResource.QuoteMenuItem(26064), seriesType);
            chartX.set_SeriesType(DisplayName + GlobalResource.QuoteMenuItem(26075), seriesType);
            chartX.set_SeriesType(DisplayName + GlobalResource.QuoteMenuItem(26086), seriesType);
            UpdateChart();

            return false;
        }


        public void UnsubscribeEvent()
        {
            if (_chartData != null)
                _chartData.UnsubscribeEvent();
        }

        /// <summary>
        /// Subscribes the event.
        /// </summary>
        public void SubscribeEvent()
        {
            if (_chartData == null) return;
            _chartData.SubscribeEvent();
        }

        /// <summary>
        /// Aggregated the date.
        /// </summary>
        public List<SymbolData> AggregatedDate()
        {
            return _chartData.AggregatedData();
        }

        /// <summary>
        /// Creates the series this symbol needs, then applies the series type and starts the data
        /// source through SetChartMode.
        /// </summary>
        private void AddSymbolSeries()
        {
            if (IsBase)
            {
                // A base symbol adds a fresh price panel (kept in MainPanel) and, when it is not a
                // sector, a volume panel whose top edge is set at 65% of the control height; e.g.
                // a 400-pixel control puts it at 260.
                ChartWindow.StackSeries(chartX);

                MainPanel = chartX.AddChartPanel();
                chartX.set_PriceStyleParam(1, 20d);
                int priceInd = chartX.AddSeries(DisplayName + GlobalResource.QuoteMenuItem(1413),
                    SeriesType.Candle, MainPanel);
                int open = chartX.AddSeries(DisplayName + GlobalResource.QuoteMenuItem(26064),
                    SeriesType.Candle, MainPanel);
                int high = chartX.AddSeries(DisplayName + GlobalResource.QuoteMenuItem(26075),
                    SeriesType.Candle, MainPanel);
                int low = chartX.AddSeries(DisplayName + GlobalResource.QuoteMenuItem(26086),
                    SeriesType.Candle, MainPanel);

                if (IsSector == false)
                {
                    int panel = chartX.AddChartPanel();
                    int volume = chartX.AddSeries(DisplayName + GlobalResource.QuoteMenuItem(1398),
                        SeriesType.Bar, panel);
                    chartX.set_PanelY1(panel, (int) (chartX.Height*0.65));
                    chartX.set_SeriesColor(DisplayName + GlobalResource.QuoteMenuItem(1398),
                        (uint) ColorTranslator.ToOle(Customize.CustomizeInfoInstance.VolumeColor));
                    chartX.set_SeriesWeight(DisplayName + GlobalResource.QuoteMenuItem(1398), 2);
                }

                chartX.set_SeriesColor(DisplayName + GlobalResource.QuoteMenuItem(1413),
                    (uint) ColorTranslator.ToOle(Customize.CustomizeInfoInstance.PriceColor));
            }
            else
            {
                // A compared line goes on MainPanel, which this object has not set for a non-base
                // symbol, and takes the next colour from ColorSelector so each comparison differs.
                int priceInd = chartX.AddSeries(DisplayName + GlobalResource.QuoteMenuItem(1413),
                    SeriesType.Line, MainPanel);
                chartX.set_SeriesColor(DisplayName + GlobalResource.QuoteMenuItem(1413),
                    ColorSelector.NextColor());
            }
            bool changed = ChangeSeriesType(_seriesType);
            SetChartMode();
        }

        /// <summary>
        /// Intras the history.
        /// </summary>
        /// <param name="ndays">The ndays.</param>
        public void IntraHistory(int ndays)
        {
            // History mode ignores intraday day-count requests; painting is suspended during the
            // reload and resumed with a redraw afterwards.
            if (_isHistory) return;

            FreezeChart(true);
            // Clearing the factor makes the next compared bar rescale against the reloaded base
            // data.
            _compareFactor = 0;
            _chartData.IntraHistory(ndays);
            FreezeChart(false);
        }

        /// <summary>
        /// Sets the time factor.
        /// </summary>
        public void SetTimeFactor(int timeFactor, bool isControlChange)
        {
            if (_chartData == null)
                return;
            _compareFactor = 0;
            _chartData.SetTimeFactor(timeFactor, isControlChange);
        }

        /// <summary>
        /// Sets the history period.
        /// </summary>
        /// <param name="months">The months.</param>
        public void SetHistoryPeriod(int months)
        {
            // No null check here: a data source must exist, so SetChartSymbol must have run.
            FreezeChart(true);
            _compareFactor = 0;
            lock (Locker)
            {
                _chartData.SetHistoryPeriod(months);
            }
            FreezeChart(false);
        }

        /// <summary>
        /// Suspends or resumes painting on the control's UI thread. When resuming it also redraws.
        /// </summary>
        private void FreezeChart(bool freeze)
        {
            if (chartX.InvokeRequired)
            {
                try
                {
                    chartX.Invoke(new System.Windows.Forms.MethodInvoker(() => ChartWindow.SetViewChartPaintingSuspend(chartX, freeze)));
                    // Here UpdateChart runs on the calling worker thread, so it skips
                    // FlushPendingData, which runs only on the UI thread.
                    if (!freeze) UpdateChart();
                }
                catch (ObjectDisposedException ex)
                {
                    Trace.WriteLine(ex);
                }
            }
            else if (!chartX.IsDisposed)
            {
                ChartWindow.SetViewChartPaintingSuspend(chartX, freeze);
                if (!freeze) UpdateChart();
            }
        }

        /// <summary>
        /// Sets the line series color.
        /// </summary>
        public void SetLineSeriesColor()
        {
            chartX.set_SeriesColor(DisplayName + GlobalResource.QuoteMenuItem(1413),
                (uint) ColorTranslator.ToOle(Customize.CustomizeInfoInstance.PriceColor));
        }

        /// <summary>
        /// Changes the chart mode.
        /// </summary>
        /// <param name="isHistory">if set to <c>true</c> [is history].</param>
        public void ChangeChartMode(bool isHistory)
        {
            // The mode flag and the rebuild happen under the shared lock, so a history-period
            // change cannot run against a data source that is half replaced.
            lock (Locker)
            {
                _isHistory = isHistory;
                SetChartMode();
            }
        }

        private void ClearSeries()
        {
            if (IsBase)
            {
                chartX.RemoveSeries(chartX.Symbol + GlobalResource.QuoteMenuItem(1413));
                chartX.RemoveSeries(chartX.Symbol + GlobalResource.QuoteMenuItem(26064));
                chartX.RemoveSeries(chartX.Symbol + GlobalResource.QuoteMenuItem(26075));
                chartX.RemoveSeries(chartX.Symbol + GlobalResource.QuoteMenuItem(26086));
                chartX.RemoveSeries(chartX.Symbol + GlobalResource.QuoteMenuItem(1398));
            }
            else
            {
                chartX.RemoveSeries(DisplayName + GlobalResource.QuoteMenuItem(1413));
            }

            UpdateChart();
        }

        /// <summary>
        /// Replaces the data source to match _isHistory: the old one is detached and disposed, and
        /// buffered bars are dropped so none of them reaches the new series.
        /// </summary>
        private void SetChartMode()
        {
            if (_chartData != null)
            {
                Dispose();
            }
            lock (_pendingData) _pendingData.Clear();

            if (_isHistory)
            {
                _chartData = new Eod(_cancellationToken);
            }
            else
            {
                // RTD's Divider follows the scale precision: 10000 for 4 decimals (currency),
                // otherwise 100.
                _chartData = new RTD(_cancellationToken)
                {
                    Divider =
                        ( chartX.ScalePrecision == 4 ? 10000:100)
                };
            }
            // Handlers are attached before ChangeSymbol, so any update it raises already reaches
            // this object.
            _chartData.ChartDataUpdate += ChartDataUpdate;
            _chartData.ChartDataUpdateList += ChartDataUpdateList;
            _compareFactor = 0;
            _chartData.ChangeSymbol(_mid, Token, Name, ScripType, IsSector);
            // The last argument is true only for the intraday source.
            ToolbarToken.SetButtonOptions(chartX, !_isHistory);
        }

        /// <summary>
        /// Redraws the control unless it is disposed or the ChartCtrl is busy (dialog, drawing,
        /// indicator selection); buffered bars are flushed first when on the UI thread, and
        /// exceptions from Update are swallowed.
        /// </summary>
        public void UpdateChart()
        {
            if (chartX.IsDisposed || baseCtrl.IsDialogShown || baseCtrl.IsUserDrawing || baseCtrl.IsSelIndicator) return;
            if (!chartX.InvokeRequired) FlushPendingData();

            try
            {
                chartX.Update();
            }
            catch
            {
            }
        }

        private void ChartDataUpdate(SymbolData data, bool isEod)
        {
            // Drops events whose isEod flag does not match the current mode, e.g. intraday ticks
            // arriving after a switch to history.
            if (_isHistory != isEod) return;

            if (chartX.InvokeRequired)
            {
                try
                {
                    chartX.Invoke(new System.Windows.Forms.MethodInvoker(() => UpdateData(data)));
                }
                catch (ObjectDisposedException ex)
                {
                    Trace.WriteLine(ex);
                }
            }
            else if (!chartX.IsDisposed)
            {
                UpdateData(data);
            }
        }

        private void UpdateData(SymbolData data)
        {
            AppendData(data);
            UpdateChart();
        }

        private void ChartDataUpdateList(IEnumerable<SymbolData> data, bool isEod)
        {
            if (_isHistory != isEod) return;

            if (chartX.InvokeRequired)
            {
                try
                {
                    chartX.Invoke(new System.Windows.Forms.MethodInvoker(() => UpdateDataList(data)));
                }
                catch (ObjectDisposedException ex)
                {
                    Trace.WriteLine(ex);
                }
            }
            else if (!chartX.IsDisposed)
            {
                UpdateDataList(data);
            }
        }

        private void UpdateDataList(IEnumerable<SymbolData> datas)
        {
            // Each bar goes through AppendData, and the chart is redrawn once after the whole
            // batch rather than once per bar.
            if (chartX.IsDisposed) return;

            foreach (var data in datas)
                AppendData(data);
            UpdateChart();
        }

        private void AppendData(SymbolData data)
        {
            if (chartX.IsDisposed) return;
            // While the user is busy with the chart, bars are only queued; UpdateChart or the next
            // AppendData replays them.
            if (baseCtrl.IsDialogShown || baseCtrl.IsUserDrawing || baseCtrl.IsSelIndicator)
            {
                lock (_pendingData) _pendingData.Add(data);
                return;
            }
            // Queued bars are written before this one so the series receive values in arrival
            // order.
            FlushPendingData();

            if (IsBase) BaseSymbolDataUpdate(data);
            else ComparedSymbolDataUpdate(data);
        }

        /// <summary>
        /// Takes a copy of the buffer under the lock and writes it to the chart outside the lock,
        /// so the chart calls do not hold up other threads adding bars.
        /// </summary>
        private void FlushPendingData()
        {
            SymbolData[] pending;
            lock (_pendingData)
            {
                pending = _pendingData.ToArray();
                _pendingData.Clear();
            }
            foreach (var item in pending)
            {
                if (IsBase) BaseSymbolDataUpdate(item);
                else ComparedSymbolDataUpdate(item);
            }
        }

        /// <summary>
        /// Puts a bar of the base symbol into its close, open, high and low series (and volume,
        /// unless it is a sector), at the bar's date; a bar at the last date replaces it.
        /// </summary>
        private void BaseSymbolDataUpdate(SymbolData data)
        {
            double jDate = ToJDate(data.DateTime);
            chartX.AppendValue(DisplayName + GlobalResource.QuoteMenuItem(1413), jDate, data.Close);
            chartX.AppendValue(DisplayName + GlobalResource.QuoteMenuItem(26064), jDate, data.Open);
            chartX.AppendValue(DisplayName + GlobalResource.QuoteMenuItem(26075), jDate, data.High);
            chartX.AppendValue(DisplayName + GlobalResource.QuoteMenuItem(26086), jDate, data.Low);
            if (IsSector == false)
                chartX.AppendValue(DisplayName + GlobalResource.QuoteMenuItem(1398), jDate, data.Vol);
        }

        /// <summary>
        /// Puts a bar of a compared symbol into its close line, scaled onto the base symbol's
        /// price: the first point sets the factor from the base close at the same date (or the
        /// latest base close), and every later point is multiplied by it.
        /// </summary>
        private void ComparedSymbolDataUpdate(SymbolData data)
        {
            double jDate = ToJDate(data.DateTime);
            if (_isCompareFirstPoint || _compareFactor == 0)
            {
                string baseClose = chartX.Symbol + GlobalResource.QuoteMenuItem(1413);
                double baseValue = AxSTOCKCHARTXLib.AxStockChartX.NullValue;
                // Example: if the base close at or before this date is 200 and this close is 50,
                // the factor is 4, so a later close of 55 is plotted as 220.
                for (int r = chartX.RecordCount - 1; r >= 0; r--)
                {
                    if (chartX.GetJDate(baseClose, r) > jDate) continue;
                    baseValue = chartX.GetValue(baseClose, r);
                    break;
                }
                // With no base value yet, or a zero close, the bar is dropped and the factor stays
                // unset, so the next bar tries again.
                if (baseValue == AxSTOCKCHARTXLib.AxStockChartX.NullValue || data.Close == 0) return;
                _compareFactor = baseValue / data.Close;
                _isCompareFirstPoint = false;
            }
            chartX.AppendValue(DisplayName + GlobalResource.QuoteMenuItem(1413), jDate, data.Close * _compareFactor);
        }

        /// <summary>
        /// In history mode the time is cut to midnight, so every daily bar keys on its date;
        /// intraday keeps the time to the second.
        /// </summary>
        private double ToJDate(DateTime dt)
        {
            if (_isHistory)
                return
                    chartX.JDate2Ex(dt.Year, dt.Month, dt.Day, 0, 0, 0);
            else return chartX.JDate2Ex(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
        }

        #region IDisposable Members

        /// <summary>
        /// Unhooks and disposes the data source, then nulls it, so a second call returns at once
        /// and later events no longer reach this object.
        /// </summary>
        public void Dispose()
        {
            if (_chartData == null) return;
            _chartData.ChartDataUpdate -= ChartDataUpdate;
            _chartData.ChartDataUpdateList -= ChartDataUpdateList;
            _chartData.UnsubscribeEvent();
            if (_chartData != null) ((IDisposable) _chartData).Dispose();
            _chartData = null;
        }

        #endregion
    }
}
