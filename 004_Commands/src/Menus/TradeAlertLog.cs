/*
 * Command TRADE_ALERT_LOG shows the alert log through TradeFactory; any exception is logged,
 * tagged with the text TradeOrderBook.
 */
using System;
using System.Windows.Forms;

using Core;

namespace Commands.Menus
{
    public class TradeAlertLog : Command
    {
        public TradeAlertLog() { }

        public override string ID { get { return "TRADE_ALERT_LOG"; } }

        public override void Action(object obj)
        {
            try
            {
                TradeFactory.ShowAlertLog();
            }
            catch (Exception ex) { AppLogs.Logs.Write(ex, "TradeOrderBook"); }
        }
    }
}
