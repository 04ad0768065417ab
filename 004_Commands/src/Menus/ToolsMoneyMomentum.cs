/*
 * Command TOOLS_MONEY_MOMENTUM opens a WIN window of kind MoneyMomentum when FeatureMaster accepts
 * that ID; otherwise it silently does nothing.
 */
using System;
using System.Windows.Forms;
using Core;

namespace Commands.Menus
{
    internal sealed class ToolsMoneyMomentum : Command
    {
        public ToolsMoneyMomentum() { }

        public override string ID { get { return "TOOLS_MONEY_MOMENTUM"; } }

        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted("TOOLS_MONEY_MOMENTUM"))                           
                WorkSpace.Manager.Create("WIN", "MoneyMomentum", null, WindowsBound.Get("MoneyMomentum"));
        }
    }
}
