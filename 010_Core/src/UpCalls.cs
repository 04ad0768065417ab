using System;
using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// Hands updates from the feed (parsed on its own thread in Data) to the UI thread, where each
    /// becomes EventManager events: symbol changes (Tuple codes) raise Command.UPDATE_SYMBOL and
    /// their Tuple name with the token, the last-trade date (LTDateUpdate) raises
    /// EventManager.TIME_UPDATE_COMMAND with the date, every other code raises the event named
    /// after its MCode, and each also raises the names in Also that windows wait under. Post does
    /// not wait: an update already waiting with the same code and argument is not queued twice, so
    /// a burst of ticks on one symbol reaches the windows once.
    /// </summary>
    public static class UpCalls
    {
        public enum MCode
        {
            Start = 0,
            TradesUpdate = 3,
            TradeUpdate = 4,
            SymbolTradeUpdate = 5,
            LTDateUpdate = 10,
            TopStocksUpdate = 11,
            HighLowUpdate = 12,
            LowUpdate = 13,
            IndicesUpdate = 14,
            MktBreadthChange = 15,
            MBPUpdate = 16,
        }

        /// <summary>
        /// Symbol fields whose change is posted with the symbol's token.
        /// </summary>
        public enum Tuple : short
        {
            Sy_Open = 100,
            Sy_High = 101,
            Sy_Low = 102,
            Sy_AllTimeHigh = 103,
            Sy_AllTimeLow = 104,
            Sy_OI = 105,
            Sy_Best = 106,
            Sy_EndUpdate = 107,
        }

        private static readonly object Sync = new object();
        private static readonly Queue<KeyValuePair<int, int>> Pending = new Queue<KeyValuePair<int, int>>();
        private static readonly HashSet<long> Waiting = new HashSet<long>();
        private static bool _drainQueued;

        /// <summary>
        /// The other names a code is raised under, with the same argument, for the windows that
        /// wait under them.
        /// </summary>
        private static readonly Dictionary<int, string[]> Also = new Dictionary<int, string[]>
        {
            { (int)MCode.TradesUpdate, new[] { "MARKETOPENEX", "On_TS", "UPDATETIMEDSALES", "On_Update_Show", "SetLiveScanner", "search_response", "Event_tickint" } },
            { (int)MCode.TradeUpdate, new[] { "UPDATESCANNERDATA", "CAT_DATA_UPDATE" } },
            { (int)MCode.SymbolTradeUpdate, new[] { "UpdateTsSummaryData" } },
            { (int)MCode.LTDateUpdate, new[] { "TICK_SECOND" } },
            { (int)MCode.TopStocksUpdate, new[] { "TopStocks" } },
            { (short)Tuple.Sy_Open, new[] { "MARKETOPEN" } },
            { (short)Tuple.Sy_OI, new[] { "UPDATEFUTFUND" } },
        };

        /// <summary>
        /// The names every symbol change is raised under after its own.
        /// </summary>
        private static readonly string[] SymbolAlso = { "Update-Quote-Data", "PRICEMASK", "Update" };

        public static void Post(int code, int arg)
        {
            long key = ((long)code << 32) | (uint)arg;
            lock (Sync)
            {
                if (!Waiting.Add(key)) return;
                Pending.Enqueue(new KeyValuePair<int, int>(code, arg));
                if (_drainQueued) return;
                _drainQueued = true;
            }
            if (!UIThreadSync.Post(Drain))
            {
                // The UI thread is gone (shutting down): nothing is left to update.
                lock (Sync)
                {
                    Pending.Clear();
                    Waiting.Clear();
                    _drainQueued = false;
                }
            }
        }

        private static void Drain()
        {
            while (true)
            {
                KeyValuePair<int, int> item;
                lock (Sync)
                {
                    if (Pending.Count == 0)
                    {
                        _drainQueued = false;
                        return;
                    }
                    item = Pending.Dequeue();
                    Waiting.Remove(((long)item.Key << 32) | (uint)item.Value);
                }
                foreach (string id in EventIds(item.Key))
                {
                    try
                    {
                        EventManager.Invoke(id, item.Value);
                    }
                    catch (Exception ex)
                    {
                        AppLogs.Logs.Write(ex, "UpCalls " + id);
                    }
                }
            }
        }

        private static IEnumerable<string> EventIds(int code)
        {
            string[] also;
            if (code >= short.MinValue && code <= short.MaxValue && Enum.IsDefined(typeof(Tuple), (short)code))
            {
                yield return Command.UPDATE_SYMBOL;
                yield return ((Tuple)code).ToString();
                foreach (string id in SymbolAlso)
                    yield return id;
            }
            else if (code == (int)MCode.LTDateUpdate)
                yield return EventManager.TIME_UPDATE_COMMAND;
            else if (Enum.IsDefined(typeof(MCode), code))
                yield return ((MCode)code).ToString();
            else
                yield return code.ToString();
            if (Also.TryGetValue(code, out also))
                foreach (string id in also)
                    yield return id;
        }
    }
}
