/*
 * Turns RSI crossings of two thresholds into buy and sell signals for an AxStockChartX chart.
 * Compute adds a hidden RSI series, reads its value at each record not yet processed, then removes
 * the series. EndRecordCount remembers how many records were scanned, so later calls look only at
 * new ones, and _result keeps every signal until EndRecordCount is set to 0. _args holds the
 * period, the lower threshold and the upper threshold in that order.
 */
using System;
using System.Collections.Generic;
using AppLogs;
using STOCKCHARTXLib;

namespace Charting.Graph
{
    public class RSI : ISignal
    {
        #region Private members
        // ReSharper disable InconsistentNaming
        // constante for checking result values
        private const Double Null = -987654321;

        private readonly AxSTOCKCHARTXLib.AxStockChartX _chart;
        // create a result container to store results
        private readonly List<SignalResult> _result;
        private bool _isAvailable;

        /// <summary>
        /// Elements are read with unboxing int casts, so each must be a boxed int; SetParams and
        /// ArgsVal replace the whole array.
        /// </summary>
        private object[] _args = { 14, 30, 70 }; // 預設用14日RSI.
        private int _endRecordCount;
        #endregion


        // set the chart instance to initiate the indicator
        public RSI(AxSTOCKCHARTXLib.AxStockChartX chart)
        {
            LastResultCount = 0;
            _chart = chart;
            _result = new List<SignalResult>();
        }

        #region ISignal Members
        public string sigkey { get; set; }

        /// <summary>0=no select, 1=selected</summary>
        public bool IsSelect { get; set; }

        /// <summary>0=don't initial, 1=default selected</summary>
        public bool IsDefaultSel { get; set; }
        // ReSharper restore InconsistentNaming

        public object[] ArgsVal { get { return _args; } set { _args = value; } }
        // start to compute the signal
        public void Compute()
        {
            MakeIndicator();
        }

        private void MakeIndicator()
        {
            // get min length of indicator
            string newIndi = ServerLoader.QuoteMenuItem(30228);

            try
            {
                sigkey = "intraday_RSI_buysell";
                // Reset on every pass, so it tells only whether this pass found a signal, while
                // _result still holds signals from earlier passes.
                _isAvailable = false;
                int records = _chart.RecordCount;
                // The chart needs twice the period in records, 28 with the default 14, before
                // anything is computed; the finally block runs on these early returns too.
                int minLength = (int)_args[0] * 2;

                // 足夠所需日期
                if (records < minLength) return;

                // 沒有新增資料不須計算
                if (records <= EndRecordCount) return;

                // The indicator gets a new panel; parameter 1 names the source series as the
                // symbol plus a suffix, parameter 2 is the period, and the series is hidden so it
                // only feeds the calculation.
                int emuMode = _chart.AddChartPanel();
                // ReSharper disable once UnusedVariable
                bool bOk = _chart.AddIndicatorSeries(Indicator.siRSI, newIndi, emuMode, false);
                _chart.SetParameterValue(newIndi, (short)1, _chart.Symbol + ServerLoader.QuoteMenuItem(1413));
                _chart.SetParameterValue(newIndi, 2, (short)(int)_args[0]);
                _chart.set_SeriesVisible(newIndi, false);
                UpdateChart();

                // 進行計算
                Prepare(newIndi, records);
                // Stored only after a full scan, so an exception in Prepare keeps the old count
                // and the same records are scanned next time.
                EndRecordCount = records;
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
            finally
            {
                // The temporary series is removed and the chart refreshed even after a logged
                // exception.
                _chart.RemoveSeries(newIndi);
                UpdateChart();
            }
        }

        /// <summary>更新圖表</summary>
        private void UpdateChart()
        {
            try
            {
                _chart.UpdateChart();
            }
            catch { }
        }

        /// <summary>
        /// Scans records from EndRecordCount through rec inclusive with flags that start false on
        /// each call, so a crossing split across two passes is not reported. With 30 and 70: values
        /// 25 then 35 give a buy at the second record, and 75 then 65 give a sell at the second; a
        /// value of exactly 30 neither arms nor fires the buy.
        /// </summary>
        private void Prepare(string newIndi, int rec)
        {
            bool iflog = false, fblog = false;
            int nup = (int)_args[1];
            int ndown = (int)_args[2];
            for (int i = EndRecordCount; i <= rec; i++)
            {
                // 取得RSI 值
                double rsi = _chart.GetValue(newIndi, i);
                // While the overbought flag is set, values under the lower threshold do not arm
                // the buy; they go to the sell check instead.
                if (rsi != Null)
                {
                    // RSI< 30 進入超賣區域
                    if (!fblog && rsi < nup)
                        iflog = true;
                    else
                    {
                        // 出超賣區 買進
                        if (iflog && rsi > nup)
                        {
                            SignalResult r = new SignalResult(i, TargetSignal.Buy, "相對強弱（RSI）買進訊號");
                            _result.Add(r);
                            iflog = false;
                            _isAvailable = true;
                        }

                        // >70 進入超買
                        if (rsi > ndown)
                            fblog = true;
                        else if (fblog && rsi < ndown)  //出超買區 賣出
                        {
                            SignalResult r = new SignalResult(i, TargetSignal.Sell, "相對強弱（RSI）賣出訊號");
                            _result.Add(r);
                            fblog = false;
                            _isAvailable = true;
                        }
                    }
                }

            }

        }

        public void SetParams(params object[] args)
        {
            _args = args;
        }

        public List<SignalResult> GetResults()
        {
            return _result;
        }

        public bool IsAvailable
        {
            get { return _isAvailable; }
        }

        public int LastResultCount { get; set; }

        /// <summary>
        /// Setting 0 clears all signals and LastResultCount, so the next Compute rescans from
        /// record 0.
        /// </summary>
        public int EndRecordCount
        {
            get { return _endRecordCount; }
            set
            {
                // 清空之前的結果
                if (value == 0)
                {
                    _result.Clear();
                    LastResultCount = 0;
                }

                _endRecordCount = value;
            }
        }
        #endregion

    }
}
