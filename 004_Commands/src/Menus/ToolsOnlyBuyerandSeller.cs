/*
 * Command TOOLS_ONLY_BUYERS_SELLERS opens the SINGLE_SIDE window when FeatureMaster accepts the
 * ID, passing obj as an IEventSource, or null if it is not one.
 */
using System;
using System.Windows.Forms;
using Core;

namespace Commands.Menus
{
    internal sealed class ToolsOnlyBuyerandSeller : Command
    {
        public ToolsOnlyBuyerandSeller() { }

        public override string ID { get { return "TOOLS_ONLY_BUYERS_SELLERS"; } }

        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted("TOOLS_ONLY_BUYERS_SELLERS"))
                WorkSpace.Manager.Create("SINGLE_SIDE", obj as IEventSource, WindowsBound.Get("SINGLE_SIDE"));
        }
    }
}
