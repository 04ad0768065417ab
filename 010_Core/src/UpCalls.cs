using System;
using System.Collections.Generic;

namespace Core
{
    /// <summary>
    /// Hands updates from the feed (parsed on its own thread in Data) to the UI thread, where each
    /// becomes an EventManager event: symbol changes (Tuple codes) raise Command.UPDATE_SYMBOL with
    /// the token, the last-trade date (LTDateUpdate) raises EventManager.TIME_UPDATE_COMMAND with
    /// the date, and every other code raises the event named after its MCode. Post does not wait:
    /// an update already waiting with the same code and argument is not queued twice, so a burst
    /// of ticks on one symbol reaches the windows once.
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
                try
                {
                    EventManager.Invoke(EventId(item.Key), item.Value);
                }
                catch (Exception ex)
                {
                    AppLogs.Logs.Write(ex, "UpCalls " + item.Key);
                }
            }
        }

        private static string EventId(int code)
        {
            if (code >= short.MinValue && code <= short.MaxValue && Enum.IsDefined(typeof(Tuple), (short)code))
                return Command.UPDATE_SYMBOL;
            if (code == (int)MCode.LTDateUpdate)
                return EventManager.TIME_UPDATE_COMMAND;
            if (Enum.IsDefined(typeof(MCode), code))
                return ((MCode)code).ToString();
            return code.ToString();
        }
    }
}
