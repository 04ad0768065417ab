/*
 * Command bound to TOOLS_CUSTOMIZE_ALARM with an empty Action; invoking it has no effect.
 */
using System.Windows.Forms;

using Core;

namespace Commands.Menus
{
    public class ToolsCustomizeAlarm : Command
    {
        public ToolsCustomizeAlarm() { }

        public override string ID { get { return "TOOLS_CUSTOMIZE_ALARM"; } }

        public override void Action(object obj)
        {
        }       
    }
}
