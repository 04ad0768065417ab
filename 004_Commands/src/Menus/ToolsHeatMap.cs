/*
 * Command TOOLS_HEAT_MAP creates a WIN window of kind WINHeatMap with no argument, placed by the
 * WINHeatMap entry in WindowsBound.
 */
using System;
using System.Windows.Forms;
using Core;

namespace Commands.Menus
{
    internal sealed class ToolsHeatMap : Command
    {
        public ToolsHeatMap() { }

        public override string ID { get { return "TOOLS_HEAT_MAP"; } }

        public override void Action(object obj)
        {
            WorkSpace.Manager.Create("WIN", "WINHeatMap", null, WindowsBound.Get("WINHeatMap"));
        }
    }
}
