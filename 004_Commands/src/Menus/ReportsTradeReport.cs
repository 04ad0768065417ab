/*
 * Command registered under TRADE_REPORT01 whose Action takes no step, so invoking it changes
 * nothing.
 */
using System.Windows.Forms;
using Core;

namespace Commands.Menus
{
    internal sealed class ReportsTradeReport : Command
    {
        public ReportsTradeReport() { }

        public override string ID { get { return "TRADE_REPORT01"; } }

        public override void Action(object obj)
        {
        }
    }
}
