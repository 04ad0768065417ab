using System;
using System.Windows.Forms;
using Core;
using Strings;
using AppLogs;

namespace Commands.Menus
{
    /// <summary>
    /// Reconnects the trading connection. Any exception is discarded and not logged.
    /// </summary>
    public class HelpReconnectorder : Command
    {
        public HelpReconnectorder() { }

        public override string ID { get { return "TRADE_RECONNECT"; } }

        public override void Action(object obj)
        {
            try
            {                
                TradeFactory.Reconnect();
            }
            catch (Exception) { }
        }
    }
}
