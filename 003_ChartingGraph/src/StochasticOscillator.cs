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
    /// Crossover signal between the oscillator's two lines. Results build up across Compute calls,
    /// and each call scans only from EndRecordCount onward.
    /// </summary>
    public class StochasticOscillator : ISignal
    {
        #region "Constructor"

        public StochasticOscillator(AxStockChartX chart)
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
            get { return _args; }
            set { _args = value; }
        }

        public void Compute()
        {
            MakeIndicator();
        }

        #endregion "Public Properties"

        #region "Private Fields"

        /// <summary>
        /// Chart values equal to this marker are treated as absent, and a bar where either line
        /// reads it is skipped.
        /// </summary>
        private const double Null = -987654321;
        private readonly AxStockChartX _chart;
        /// <summary>
        /// The three periods map in order to indicator parameters 2, 3 and 4. Each is unboxed with
        /// (int), so each must be a boxed int.
        /// </summary>
        private object[] _args = new object[] { 9, 3, 9 };
        private readonly List<SignalResult> _result;
        private bool _isAvailable;

        private int _endRecordCount;

        #endregion "Private Fields"

        #region "Private Methods "

        private void MakeIndicator()
        {
            try
            {
                sigkey = QKeys.Signal.StochOsc.ToString();
                // This is reset on every call, so IsAvailable reflects only the latest run.
                _isAvailable = false;
                int rec = _chart.GetRecordCount();
                // Twice the first period in records is needed, e.g. 18 for the default 9.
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
                bool ok = _chart.SetIndicatorVisible((Indicator)56,
                                                      QKeys.Indicator.StochOsc.ToString(), i, false);
                _chart.SetIndicatorLineWidth(QKeys.Indicator.StochOsc.ToString(), (short)1, _chart.LineSettings());
                _chart.SetIndicatorParameter(QKeys.Indicator.StochOsc.ToString(), 2, (short)(int)_args[0]);
                _chart.SetIndicatorParameter(QKeys.Indicator.StochOsc.ToString(), 3, (short)(int)_args[1]);
                _chart.SetIndicatorParameter(QKeys.Indicator.StochOsc.ToString(), 4, (short)(int)_args[2]);
                _chart.SetIndicatorParameter(QKeys.Indicator.StochOsc.ToString(), 5, 0);
                _chart.SetIndicatorShowInDetailPane(QKeys.Indicator.StochOsc.ToString(), false);
                UpdateChart();

                Prepare(QKeys.Indicator.StochOsc.ToString(), rec);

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
                // Runs on every path, including early returns and exceptions.
                _chart.LineOptions(QKeys.Indicator.StochOsc.ToString());
                _chart.LineOptions(QKeys.Indicator.StochOsc2.ToString());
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
        /// Prepare signal
        /// </summary>
        private void Prepare(string key, int rec)
        {
            // cross arms a sell and cross2 arms a buy. Both start false on each call, so the first
            // signal of a scan is always a Sell.
            bool cross = false, cross2 = false;
            for (int i = EndRecordCount; i <= rec; i++)
            {
                double value = _chart.GetValue(key, i);
                if (value != Null)
                {
                    double value1 = _chart.GetValue(QKeys.Indicator.StochOsc2.ToString(), i);
                    if (value1 != Null)
                    {
                        // Levels are compared bar by bar, so a signal fires on the first bar where
                        // the order flips. Equal values change no state.
                        if (!cross2 && value1 > value)
                        {
                            cross = true;
                        }
                        else
                        {
                            // The second line dropping below the first after being above gives a
                            // Sell, and the same bar then arms a buy.
                            if (cross && value1 < value)
                            {
                                SignalResult result2 =
                                    new SignalResult(i, TargetSignal.Sell, QKeys.TradeType.Sell.ToString());
                                _result.QAdd(result2);
                                cross = false;
                                _isAvailable = true;
                            }
                            if (value1 < value)
                            {
                                cross2 = true;
                            }
                            else if (cross2 && value1 > value)
                            {
                                // The Buy leaves cross false. The next bar with the second line
                                // still above re-arms the sell through the first branch.
                                SignalResult result1 = new SignalResult(i, TargetSignal.Buy,
                                                                       QKeys.TradeType.Buy.ToString());
                                _result.QAdd(result1);
                                cross2 = false;
                                _isAvailable = true;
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
