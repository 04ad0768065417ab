/*
 * Command TRADE_TRADE_BOOK calls TradeFactory.ShowTradeBook with -1, as the order book command
 * does with ShowOrderBook.
 */
using System;
using System.Windows.Forms;

using Core;

namespace Commands.Menus
{
    internal sealed class TradeTradeBook : Command
    {
        public TradeTradeBook() { }

        public override string ID { get { return "TRADE_TRADE_BOOK"; } }

        public override void Action(object obj)
        {
            TradeFactory.ShowTradeBook(-1);
        }
    }
}
