/*
 * Command TOOLS_AUTO_TRADING asks WorkSpace.Manager to create a WIN window of kind AutoTrading,
 * with bounds from WindowsBound under the same key.
 */
using System.Windows.Forms;
using Core;

namespace Commands.Menus
{
    internal sealed class ToolsAutoTrading : Command
    {
        public ToolsAutoTrading() { }

        public override string ID { get { return "TOOLS_AUTO_TRADING"; } }

        public override void Action(object obj)
        {
            WorkSpace.Manager.Create("WIN", "AutoTrading", null, WindowsBound.Get("AutoTrading"));
        }
    }
}
