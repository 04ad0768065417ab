/*
 * Turns crossings of a short and a long moving average into buy and sell signals for an
 * AxStockChartX chart. Compute adds two hidden MA series to one new panel, compares them at each
 * record not yet processed, then removes both. _args holds the short and long periods;
 * EndRecordCount marks how far the scan got, so later calls look only at new records, and _result
 * keeps every signal until EndRecordCount is set to 0.
 */
using System;
using System.Collections.Generic;
using AppLogs;
using STOCKCHARTXLib;

namespace Charting.Graph
{
    public class SMA : ISignal
    {
        #region Private members
        // ReSharper disable InconsistentNaming
        // constante for checking result values
        private const Double NULL = -987654321;

        private readonly AxSTOCKCHARTXLib.AxStockChartX _chart;
        // create a result container to store results
        private readonly List<SignalResult> _result;
        private bool _isAvailable;

        /// <summary>
        /// Elements are read with unboxing int casts, so each must be a boxed int; only the first
        /// two are used.
        /// </summary>
        private object[] _args = { 14, 26 }; // 預設用(14,26) 日MA.
        private int _endRecordCount;
        #endregion

        // set the chart instance to initiate the indicator
        public SMA(AxSTOCKCHARTXLib.AxStockChartX chart)
        {
            LastResultCount = 0;
            _chart = chart;
            _result = new List<SignalResult>();
        }

        // ReSharper restore InconsistentNaming

        // 2 arguments
        #region ISignal Members
        public string sigkey { get; set; }

        /// <summary>0=no select, 1=selected</summary>
        public bool IsSelect { get; set; }

        /// <summary>0=don't initial, 1=default selected</summary>
        public bool IsDefaultSel { get; set; }
        public object[] ArgsVal { get { return _args; } set { _args = value; } }
        // start to compute the signal
        public void Compute()
        {
            MakeIndicator();
        }

        private void MakeIndicator()
        {
            // get min length of indicator
            string newIndi = ServerLoader.QuoteMenuItem(30281);
            string newIndi2 = ServerLoader.QuoteMenuItem(30296);

            try
            {
                sigkey = "intraday_SMA_buysell";
                // Reset on every pass, so it tells only whether this pass found a signal, while
                // _result keeps older ones.
                _isAvailable = false;
                int records = _chart.RecordCount;
                // The minimum comes from the second period: twice 26 gives 52 records with the
                // defaults; the finally block runs on the early returns too.
                int minLength = (int)_args[1] * 2;

                // 足夠所需日期
                if (records < minLength) return;

                // 沒有新增資料不須計算
                if (records <= EndRecordCount) return;

                // Both averages go on this one panel; each is hidden, takes the symbol-plus-suffix
                // series as source and its own period as parameter 2.
                int emuMode = _chart.AddChartPanel();

                #region 計算 - 短均線
                _chart.AddIndicatorSeries(Indicator.siMA, newIndi, emuMode, false);
                _chart.SetParameterValue(newIndi, (short)1, _chart.Symbol + ServerLoader.QuoteMenuItem(1413));
                _chart.SetParameterValue(newIndi, 2, (short)(int)_args[0]);
                _chart.set_SeriesVisible(newIndi, false);
                UpdateChart();
                #endregion

                #region 計算 - 長均線
                _chart.AddIndicatorSeries(Indicator.siMA, newIndi2, emuMode, false);
                _chart.SetParameterValue(newIndi2, (short)1, _chart.Symbol + ServerLoader.QuoteMenuItem(1413));
                _chart.SetParameterValue(newIndi2, 2, (short)(int)_args[1]);
                _chart.set_SeriesVisible(newIndi2, false);
                UpdateChart();
                #endregion

                // 進行計算
                Prepare(newIndi, newIndi2, records);
                // Stored only after a full scan, so an exception in Prepare keeps the old count
                // and the records are scanned again.
                EndRecordCount = records;
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
            finally
            {
                // Both temporary series are removed and the chart refreshed even after a logged
                // exception.
                _chart.RemoveSeries(newIndi);
                _chart.RemoveSeries(newIndi2);
                UpdateChart();

            }
        }


        /// <summary>
        /// A sell fires when the short average falls below the long after being above, a buy when
        /// it rises above after being below; flags start false on each call. Trace short/long
        /// 11/10, 9/10, 11/10: the first arms the sell, the second sells and also arms the buy in
        /// the same step, the third buys. Equal averages change nothing.
        /// </summary>
        private void Prepare(string newIndi, string newIndi2, int rec)
        {
            bool iflog = false, fblog = false;
            for (int i = EndRecordCount; i <= rec; i++)
            {
                double g1 = _chart.GetValue(newIndi, i);
                if (g1 != NULL)
                {
                    // 取得長均線值
                    double g2 = _chart.GetValue(newIndi2, i);
                    if (g2 != NULL)
                    {
                        // 短均快
                        if (!fblog && g1 > g2)
                            iflog = true;
                        else
                        {
                            // 出短均慢 賣出
                            if (iflog && g1 < g2)
                            {
                                // The message embeds both periods from _args, 14 and 26 with the
                                // defaults.
                                var s =
                                 new SignalResult(i, TargetSignal.Sell,
                                                  "均線（SMA）賣出訊號：" + _args[0] + "日穿越"
                                                  + _args[1] + "日均線");
                                _result.Add(s);
                                iflog = false;
                                _isAvailable = true;
                            }

                            // 短均慢
                            if (g1 < g2)
                                fblog = true;
                            else if (fblog && g1 > g2)              //出短均快 買進
                            {
                                var s =
                                    new SignalResult(i, TargetSignal.Buy,
                                                     "均線（SMA）買進訊號：" + _args[0] + "日穿越"
                                                     + _args[1] + "日均線");
                                _result.Add(s);
                                fblog = false;
                                _isAvailable = true;
                            }
                        }
                    }
                }
            }
        }

        private void UpdateChart()
        {
            try
            {
                _chart.UpdateChart();
            }
            catch { }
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
