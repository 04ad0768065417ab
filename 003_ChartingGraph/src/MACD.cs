/*
 * Finds MACD crossover buy and sell signals on a StockChartX chart. Compute adds the MACD
 * indicator to a new panel with the three _args values and hides it. Prepare reads the MACD line
 * and its oscillator record by record and stores signals in _result. The indicator series are
 * removed in the finally block, so they never stay on the chart. EndRecordCount marks how far the
 * data has been scanned, and results build up across calls until it is set back to 0.
 */
#region

using AppLogs;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;
using System;
using System.Collections.Generic;
using Strings;
using resx = Charting.Properties.Resources;

#endregion

namespace Charting.Graph
{
    public class MACD : ISignal
    {
        private const double NULL = -987654321;              

        /// <summary>
        /// Elements are cast with (short)(int), so they must be boxed ints; SetParams and ArgsVal
        /// replace the whole array.
        /// </summary>
        private object[] _args = new object[] { 26, 13, 9 };      
        private readonly AxStockChartX _chart;
                   
        private readonly List<SignalResult> _result;
               
        private bool _isAvailable;
              
        private int _endRecordCount;       
        public string sigkey { get; set; }
 
        public bool IsSelect { get; set; }
        public bool IsDefaultSel { get; set; }
        public object[] ArgsVal { get { return _args; } set { _args = value; } }
        public int LastResultCount { get; set; }
        public bool IsAvailable { get { return _isAvailable; } }

        /// <summary>
        /// Setting 0 also clears the collected signals, which makes the next Compute rescan from
        /// record 0.
        /// </summary>
        public int EndRecordCount
        {
            get
            {
                return _endRecordCount;
            }
            set
            {
                if (value == 0)
                {
                    _result.Clear();
                    LastResultCount = 0;
                }
                _endRecordCount = value;
            }
        }
        public MACD(AxStockChartX chart)
        {                     
            LastResultCount = 0;
            _chart = chart;
            _result = new List<SignalResult>();           
        }
      
        public void Compute()
        {
            MakeIndicator();
        }

        private void MakeIndicator()
        {
            try
            {
                sigkey = "Macdkey";
                _isAvailable = false;
                int recordCount=_chart.RecordCount;
                // Needs at least twice the first parameter of records (52 with the default 26),
                // and some records not yet scanned; otherwise nothing is computed.
                if (recordCount < (int)_args[0]*2) return;             
                if (recordCount <= EndRecordCount) return;
                int indicesind =_chart.AddChartPanel();

                var result = _chart.AddIndicatorSeries(Indicator.tsiMACD, resx.MACD, indicesind, false);
                // Indicator parameters 2 to 4 get the three _args values; parameter 1 names the
                // source series as the chart symbol plus a resource suffix.
                _chart.set_IndicatorParamStr(resx.MACD, 1, _chart.Symbol + resx.clBlue); 

                _chart.set_IndicatorParam(resx.MACD, 2, (short)(int)_args[0]);
                _chart.set_IndicatorParam(resx.MACD, 3, (short)(int)_args[1]);
                _chart.set_IndicatorParam(resx.MACD, 4, (short)(int)_args[2]);
                _chart.set_IndicatorParam(resx.MACD, 5, 1);
                _chart.set_SeriesVisible(resx.MACD, false);
                _chart.set_SeriesVisible(resx.CHOSC, false);
                UpdateChart();
                Prepare(resx.MACD, recordCount);
                EndRecordCount = recordCount;                
            }
            catch(Exception ex)
            {
                Logs.Write(ex);
            }
            finally
            {
                // This also runs after the early returns, before any series has been added.
                _chart.RemoveSeries(resx.MACD);
                _chart.RemoveSeries(resx.CHOSC);
                UpdateChart();
            }
        }

        private void UpdateChart()
        {
            try
            {
                _chart.Update();
            }
            catch
            { }
        }

        /// <summary>
        /// Walks records from EndRecordCount to rec inclusive, skipping any point where either
        /// series holds the NULL sentinel. The crossover state starts fresh on each call, so a
        /// cross that spans two calls is not reported.
        /// </summary>
        private void Prepare(string key, int rec)
        {
            var FPrev = false; var SPrev = false;           
            for (int i = EndRecordCount; i <= rec; i++)
            {
                var lp = _chart.get_ValueEx(key, i);
                if (lp != NULL)
                {
                    var line = _chart.get_ValueEx(key + resx.tsOscillator, i);                 

                    if (line != NULL)
                    {                      
                        // A point above the signal line arms a sell. A later point below it
                        // records a Sell and arms a buy, and a point above it again records a Buy.
                        // For MACD minus signal values +1, −1, +1 this gives Sell at the second
                        // record and Buy at the third.
                        if ((FPrev == false) && (lp > line))
                        {
                            SPrev = true;
                        }
                        else
                        {
                            if (SPrev && lp < line)
                            {
                                var sr = new SignalResult(i, TargetSignal.Sell, resx.macdsell);                                
                                _result.Add(sr);
                                SPrev = false; _isAvailable = true;
                            }                           
                            if (lp < line)
                            {
                                FPrev = true;
                            }
                            else if (FPrev && lp > line)
                            {
                                var sr = new SignalResult(i, TargetSignal.Buy, resx.macdbuy);                                
                                _result.Add(sr);                                
                                FPrev = false; _isAvailable = true;
                            }
                        }
                    }
                }
            }
        }        

        public void SetParams(params object[] args)
        {
            _args = args;
        }
        
        /// <summary>
        /// Returns the live list, not a copy, so setting EndRecordCount to 0 empties it in place.
        /// </summary>
        public List<SignalResult> GetResults()
        {
            return _result;
        }       
    }
}
