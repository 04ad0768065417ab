/*
 * Menu command that starts a buy order through TradeFactory.BuyOrder, always passing -1 whatever
 * argument Action receives.
 */
using System;
using AppLogs;
using Core;

namespace Commands.Menus
{
    internal sealed class TradeBuyOrder : Command
    {
        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(7043); }
        }
        public override void Action(object obj)
        {
            TradeFactory.BuyOrder(-1);
        }
    }
}
