using System;
using System.Collections.Generic;
using System.Threading;
using DradeVel;

namespace Charting.ChartData
{
    /// <summary>
    /// Bars for the small (context) charts: intraday bars of a symbol or an index built from the
    /// trade ticks DradeVel.Trades keeps, and end-of-day bars from the market's history folder.
    /// </summary>
    public class Data
    {
        private static readonly int[] IntradayMinutes = { 1, 1, 5, 10, 15, 30, 60 };

        /// <summary>Minutes per bar of a ChartPlotIntervalIntraDay value (1 minute when unknown).</summary>
        public static int Minutes(int plotInterval)
        {
            return plotInterval > 0 && plotInterval < IntradayMinutes.Length ? IntradayMinutes[plotInterval] : 1;
        }

        /// <summary>
        /// End-of-day bars of a symbol (or index) for the last months given by period (at least
        /// one), grouped by plotInterval days.
        /// </summary>
        public List<SymbolData> Get(string scripType, int mid, string symbol, int period, int plotInterval,
            bool isSector, int token)
        {
            var eod = new Eod(CancellationToken.None);
            List<SymbolData> bars = null;
            eod.ChartDataUpdateList += (data, isEod) => bars = new List<SymbolData>(data);
            eod.SetTimeFactor(Math.Max(1, plotInterval), false);
            eod.SetHistoryPeriod(Math.Max(1, period));
            eod.ChangeSymbol(mid, isSector ? 0 : token, symbol, scripType, isSector);
            eod.Dispose();
            return bars;
        }

        /// <summary>Today's bars of a symbol from the ticks held for it.</summary>
        public List<SymbolData> GetSMiniChart(int token, int seriesType, int plotInterval, bool allData)
        {
            if (allData)
                Trades.InitTokenForChart(token);
            return Bars(Trades.GetTickData(Symbols.Symbols.SymbolToken(token), 0), Divider(token), Minutes(plotInterval));
        }

        /// <summary>Today's bars of a symbol, loading its whole day of ticks first.</summary>
        public List<SymbolData> GetAllSMiniChart(int token, int seriesType, int plotInterval)
        {
            return GetSMiniChart(token, seriesType, plotInterval, true);
        }

        /// <summary>Today's bars of an index, whose ticks are held under its name.</summary>
        public List<SymbolData> GetIMiniChart(string indexName, int seriesType, int plotInterval)
        {
            return Bars(Trades.GetTickData(indexName, 0), 100, Minutes(plotInterval));
        }

        private static int Divider(int token)
        {
            return Symbols.Symbols.Segment(token) == 10000 ? 10000 : 100;
        }

        /// <summary>
        /// Groups ticks into bars of the given minutes: first, highest, lowest and last price and
        /// the traded quantity. No ticks give null.
        /// </summary>
        public static List<SymbolData> Bars(List<TickData> ticks, int divider, int minutes)
        {
            if (ticks == null)
                return null;
            var bars = new List<SymbolData>();
            AddBars(bars, ticks, divider, minutes);
            return bars;
        }

        /// <summary>
        /// Folds ticks into the bars, extending the last bar while a tick falls in its slot of the
        /// given minutes. Tick times count seconds from 06:00 of today.
        /// </summary>
        public static void AddBars(List<SymbolData> bars, List<TickData> ticks, int divider, int minutes)
        {
            DateTime day = DateTime.Today;
            minutes = Math.Max(1, minutes);
            foreach (TickData tick in ticks)
            {
                DateTime at = day.AddSeconds(tick.time + 6 * 3600);
                int slot = (at.Hour * 60 + at.Minute) / minutes * minutes;
                DateTime start = at.Date.AddMinutes(slot);
                double price = (double)tick.tprice / divider;
                SymbolData last = bars.Count > 0 ? bars[bars.Count - 1] : null;
                if (last != null && last.DateTime == start)
                {
                    last.High = Math.Max(last.High, price);
                    last.Low = Math.Min(last.Low, price);
                    last.Close = price;
                    last.Vol += tick.qty;
                }
                else
                {
                    bars.Add(new SymbolData(start, price, price, price, price, tick.qty));
                }
            }
        }
    }
}
