/*
 * Command TRADE_ORDER_BOOK calls TradeFactory.ShowOrderBook with -1; exceptions are not caught
 * here and reach the caller.
 */
using System;
using System.Windows.Forms;

using Core;

namespace Commands.Menus
{
    internal sealed class TradeOrderBook : Command
    {
        public TradeOrderBook() { }

        public override string ID { get { return "TRADE_ORDER_BOOK"; } }

        public override void Action(object obj)
        {            
            TradeFactory.ShowOrderBook(-1);
        }      
    }
}
