/*
 * Command bound to TRADE_SPREAD_ORDER with an empty Action, so running it has no effect.
 */
using System;
using System.Windows.Forms;

using Core;

namespace Commands.Menus
{
    internal sealed class TradeSpreadOrder : Command
    {
        public TradeSpreadOrder() { }

        public override string ID { get { return "TRADE_SPREAD_ORDER"; } }

        public override void Action(object obj)
        {
        }
    }
}
