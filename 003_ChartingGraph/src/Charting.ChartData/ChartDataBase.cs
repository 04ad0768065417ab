using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Charting.ChartData
{
    public delegate void ChartDataUpdateHandler(SymbolData data, bool isEod);

    public delegate void ChartDataUpdateListHandler(IEnumerable<SymbolData> data, bool isEod);

    /// <summary>
    /// A source of bars for one charted symbol. It keeps the bars it has built, sends them to the
    /// chart through ChartDataUpdateList (a whole load) and ChartDataUpdate (one changed bar), and
    /// groups them by the chosen time factor.
    /// </summary>
    public abstract class ChartDataBase : IDisposable
    {
        protected readonly CancellationToken CancellationToken;
        protected readonly List<SymbolData> Bars = new List<SymbolData>();
        protected readonly object BarLock = new object();

        protected int Mid;
        protected int Token;
        protected string Name;
        protected string ScripType;
        protected bool IsSector;
        protected bool Subscribed;

        /// <summary>Minutes per bar for intraday data, days per bar for end-of-day data.</summary>
        protected int TimeFactor = 1;

        /// <summary>Months of end-of-day history to load.</summary>
        protected int HistoryMonths = 12;

        /// <summary>Days of intraday history to load.</summary>
        protected int HistoryDays = 1;

        public event ChartDataUpdateHandler ChartDataUpdate;
        public event ChartDataUpdateListHandler ChartDataUpdateList;

        protected ChartDataBase(CancellationToken cancellationToken)
        {
            CancellationToken = cancellationToken;
        }

        protected abstract bool IsEod { get; }

        /// <summary>Loads the symbol's bars from the source, oldest first.</summary>
        protected abstract List<SymbolData> Load();

        public void ChangeSymbol(int mid, int token, string name, string scripType, bool isSector)
        {
            UnsubscribeEvent();
            Mid = mid;
            Token = token;
            Name = name;
            ScripType = scripType;
            IsSector = isSector;
            Reload();
            SubscribeEvent();
        }

        public virtual void SubscribeEvent()
        {
            Subscribed = true;
        }

        public virtual void UnsubscribeEvent()
        {
            Subscribed = false;
        }

        public List<SymbolData> AggregatedData()
        {
            lock (BarLock)
                return Aggregate(Bars, TimeFactor, IsEod);
        }

        public void IntraHistory(int ndays)
        {
            HistoryDays = Math.Max(1, ndays);
            Reload();
        }

        public void SetTimeFactor(int timeFactor, bool isControlChange)
        {
            TimeFactor = Math.Max(1, timeFactor);
            SendAll();
        }

        public void SetHistoryPeriod(int months)
        {
            HistoryMonths = Math.Max(1, months);
            Reload();
        }

        protected void Reload()
        {
            if (CancellationToken.IsCancellationRequested) return;
            List<SymbolData> loaded = Load() ?? new List<SymbolData>();
            lock (BarLock)
            {
                Bars.Clear();
                Bars.AddRange(loaded.OrderBy(b => b.DateTime));
            }
            SendAll();
        }

        protected void SendAll()
        {
            ChartDataUpdateListHandler handler = ChartDataUpdateList;
            if (handler != null && !CancellationToken.IsCancellationRequested) handler(AggregatedData(), IsEod);
        }

        /// <summary>Sends the last grouped bar again after new ticks changed it.</summary>
        protected void SendLast()
        {
            List<SymbolData> bars = AggregatedData();
            ChartDataUpdateHandler handler = ChartDataUpdate;
            if (handler != null && bars.Count > 0 && !CancellationToken.IsCancellationRequested) handler(bars[bars.Count - 1], IsEod);
        }

        /// <summary>
        /// Groups bars into buckets of factor minutes (intraday) or factor days (end of day): the
        /// first open, the highest high, the lowest low, the last close and the summed volume.
        /// </summary>
        public static List<SymbolData> Aggregate(IList<SymbolData> bars, int factor, bool daily)
        {
            List<SymbolData> result = new List<SymbolData>();
            if (factor <= 1)
            {
                result.AddRange(bars);
                return result;
            }
            SymbolData current = null;
            long currentKey = long.MinValue;
            int dayIndex = -1;
            DateTime lastDay = DateTime.MinValue;
            foreach (SymbolData bar in bars)
            {
                long key;
                if (daily)
                {
                    if (bar.DateTime.Date != lastDay) { dayIndex++; lastDay = bar.DateTime.Date; }
                    key = dayIndex / factor;
                }
                else
                {
                    key = (long)Math.Floor(bar.DateTime.Subtract(bar.DateTime.Date).TotalMinutes / factor)
                          + bar.DateTime.Date.Ticks / TimeSpan.TicksPerMinute;
                }
                if (current == null || key != currentKey)
                {
                    current = new SymbolData(bar.DateTime, bar.Open, bar.High, bar.Low, bar.Close, bar.Vol);
                    currentKey = key;
                    result.Add(current);
                    continue;
                }
                current.High = Math.Max(current.High, bar.High);
                current.Low = Math.Min(current.Low, bar.Low);
                current.Close = bar.Close;
                current.Vol += bar.Vol;
            }
            return result;
        }

        public virtual void Dispose()
        {
            UnsubscribeEvent();
        }
    }
}
