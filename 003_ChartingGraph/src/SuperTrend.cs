#region Using derective

using System;
using System.Collections.Generic;
using AppLogs;
using AxSTOCKCHARTXLib;
using Core;
using Data;
using STOCKCHARTXLib;

#endregion Using derective

namespace Charting.Graph
{
    /// <summary>
    /// Crossover signal over the band indicator on the chart. Results build up across Compute
    /// calls, and each call scans only from EndRecordCount onward.
    /// </summary>
    public class SuperTrend : ISignal
    {
        #region "Constructor"

        public SuperTrend(AxStockChartX chart)
        {
            LastResultCount = 0;
            _chart = chart;
            _result = new List<SignalResult>();
        }

        #endregion "Constructor"

        #region "Public Properties"

        public bool IsSelect { get; set; }

        public bool IsDefaultSel { get; set; }

        public object[] ArgsVal
        {
            get
            {
                return _args;
            }
            set
            {
                _args = value;
            }
        }

        public void Compute()
        {
            MakeIndicator();
        }

        #endregion "Public Properties"

        #region "Private Fields"

        /// <summary>
        /// Chart values equal to this marker are treated as absent, and any bar that reads one is
        /// skipped in Prepare.
        /// </summary>
        private const double NULL = -987654321;
        private readonly AxStockChartX _chart;

        /// <summary>
        /// Index 0 is the period and is unboxed with (int), so it must hold a boxed int. Index 1 is
        /// the multiplier, read as text and parsed as a float.
        /// </summary>
        private object[] _args = new object[] { 14, 1.7 };
        private readonly List<SignalResult> _result;
        private bool _isAvailable;
        private int _endRecordCount;

        #endregion "Private Fields"

        #region "Private Methods "

        private void MakeIndicator()
        {
            try
            {
                sigkey = QKeys.Signal.SpTrend.ToString();
                // This is reset on every call, so IsAvailable reports only whether the latest run
                // added a signal.
                _isAvailable = false;
                int rec = _chart.GetRecordCount();
                // At least twice the period in records is needed, e.g. 28 for a period of 14.
                // Returning early still runs the finally block.
                if (rec < (int)_args[0] * 2)
                {
                    return;
                }
                // No records have arrived since the last scan.
                if (rec <= EndRecordCount)
                {
                    return;
                }
                int i = _chart.GetIndicatorsCount();

                float multiplier;
                bool parsed = float.TryParse(Convert.ToString(_args[1]).Trim(), out multiplier);

                bool ok = _chart.SetIndicatorVisible((Indicator)84, QKeys.Indicator.SpTrend.ToString(), i, false);
                _chart.SetIndicatorLineWidth(QKeys.Indicator.SpTrend.ToString(), (short)1, _chart.LineSettings());
                _chart.SetIndicatorParameter(QKeys.Indicator.SpTrend.ToString(), 2, (short)(int)_args[0]);
                _chart.SetIndicatorParameter(QKeys.Indicator.SpTrend.ToString(), 3, multiplier);
                _chart.SetIndicatorShowInDetailPane(QKeys.Indicator.SpTrend.ToString(), false);
                _chart.SetIndicatorShowInDetailPane(QKeys.Indicator.SpTrendFill.ToString(), false);
                UpdateChart();

                Prepare(QKeys.Indicator.SpTrend.ToString(), rec);

                // This is set only after a full scan, so an exception leaves the old mark and the
                // next call rescans from it.
                EndRecordCount = rec;
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
            finally
            {
                // Runs on every path, including early returns and exceptions, so line styling and
                // the refresh always happen.
                _chart.LineOptions(QKeys.Indicator.SpTrend.ToString());
                _chart.LineOptions(QKeys.Indicator.SpTrendFill.ToString());
                UpdateChart();
            }
        }

        private void UpdateChart()
        {
            try
            {
                _chart.UpdateChart();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Prepare Signal
        /// </summary>
        private void Prepare(string k, int rec)
        {
            // cross arms a sell and cross2 arms a buy. Both start false on each call, so no
            // pending state carries over from the previous scan.
            bool cross = false, cross2 = false;
            for (int i = EndRecordCount; i <= rec; i++)
            {
                double Close = _chart.GetValue(_chart.ClosePriceKey(), i - 1);
                if (Close != NULL)
                {
                    double Close1 = _chart.GetValue(_chart.ClosePriceKey(), i);
                    if (Close1 != NULL)
                    {
                        double value = _chart.GetValue(k, i);
                        // When the main band series has no value at a bar, the second series is
                        // read instead.
                        if (value == NULL)
                        {
                            value = _chart.GetValue(PassKeys.Trend2.QFormat(), i);
                        }
                        if (value != NULL)
                        {
                            double value1 = _chart.GetValue(k, i - 1);
                            if (value1 == NULL)
                            {
                                value1 = _chart.GetValue(PassKeys.Trend2.QFormat(), i - 1);
                            }
                            if (value1 != NULL)
                            {
                                // Close below the band at i-1 and above it at i is an upward
                                // cross. Before any downward cross it only arms a sell, so the
                                // first signal of a scan is always a Sell.
                                if (!cross2 && Close < value1 && value < Close1)
                                {
                                    cross = true;
                                }
                                else
                                {
                                    // A downward cross after an armed upward cross gives a Sell.
                                    // The same bar then arms a buy below.
                                    if (cross && Close > value1 && value > Close1)
                                    {
                                        SignalResult result2 =
                                            new SignalResult(i, TargetSignal.Sell, QKeys.TradeType.Sell.ToString());
                                        _result.QAdd(result2);
                                        cross = false;
                                        _isAvailable = true;
                                    }
                                    if (Close > value1 && value > Close1)
                                    {
                                        cross2 = true;
                                    }
                                    else if (cross2 && Close < value1 && value < Close1)
                                    {
                                        // An upward cross after a downward one gives a Buy and
                                        // re-arms the sell, so Buy and Sell alternate.
                                        SignalResult result1 = new SignalResult(i, TargetSignal.Buy,
                                                                               QKeys.TradeType.Buy.ToString());
                                        _result.QAdd(result1);
                                        cross2 = false;
                                        cross = true;
                                        _isAvailable = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion "Private Methods "

        #region ISignal Members

        public void SetParams(params object[] args)
        {
            _args = args;
        }

        /// <summary>
        /// This returns the live list, so later runs keep adding to what the caller holds.
        /// </summary>
        public List<SignalResult> GetResults()
        {
            return _result;
        }

        public bool IsAvailable
        {
            get { return _isAvailable; }
        }

        public int LastResultCount { get; set; }

        public string sigkey { get; set; }

        public int EndRecordCount
        {
            get { return _endRecordCount; }
            set
            {
                // Zero restarts scanning from the first record and drops earlier results.
                if (value == 0)
                {
                    _result.Clear();
                    LastResultCount = 0;
                }
                _endRecordCount = value;
            }
        }

        #endregion ISignal Members
    }
}
