/*
 * Command TRADE_SYSTEM_MESSAGES hands straight to TradeFactory.ShowSystemMessages; any exception
 * it throws propagates to the caller.
 */
using System;
using System.Windows.Forms;

using Core;

namespace Commands.Menus
{
    internal sealed class ReportsMessages : Command
    {
        public ReportsMessages() { }

        public override string ID { get { return "TRADE_SYSTEM_MESSAGES"; } }

        public override void Action(object obj)
        {            
            TradeFactory.ShowSystemMessages();
        }       
    }
}
