using System;
using System.Collections.Generic;
using System.Threading;
using Core;
using DradeVel;

namespace Charting.ChartData
{
    /// <summary>
    /// Live intraday bars of one symbol, built from the trade ticks that DradeVel.Trades keeps and
    /// polls: one-minute bars, extended as the TQUPDATE_SYMBOL event reports new ticks.
    /// </summary>
    public class RTD : ChartDataBase
    {
        private const string TickUpdateEvent = "TQUPDATE_SYMBOL";
        private int _tickCount;

        /// <summary>Prices in ticks are integers in 1/Divider of a unit.</summary>
        public int Divider { get; set; }

        public RTD(CancellationToken cancellationToken) : base(cancellationToken)
        {
            Divider = 100;
        }

        protected override bool IsEod
        {
            get { return false; }
        }

        protected override List<SymbolData> Load()
        {
            _tickCount = 0;
            Trades.InitTokenForChart(Token);
            List<SymbolData> bars = new List<SymbolData>();
            AddTicks(bars);
            return bars;
        }

        public override void SubscribeEvent()
        {
            if (!Subscribed) EventManager.Add(TickUpdateEvent, OnTicks);
            base.SubscribeEvent();
        }

        public override void UnsubscribeEvent()
        {
            if (Subscribed) EventManager.Remove(TickUpdateEvent, OnTicks);
            base.UnsubscribeEvent();
        }

        private void OnTicks(object token)
        {
            if (token == null || Symbols.Symbols.SymbolToken(token) != Symbols.Symbols.SymbolToken(Token)) return;
            bool added;
            lock (BarLock) added = AddTicks(Bars);
            if (added) SendLast();
        }

        /// <summary>Folds the ticks not seen yet into one-minute bars; true when any came.</summary>
        private bool AddTicks(List<SymbolData> bars)
        {
            List<TickData> ticks = Trades.GetTickData(Symbols.Symbols.SymbolToken(Token), _tickCount);
            if (ticks == null || ticks.Count == 0) return false;
            _tickCount += ticks.Count;
            Data.AddBars(bars, ticks, Divider, 1);
            return true;
        }
    }
}
