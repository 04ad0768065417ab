/*
 * Command bound to ADD_HISTORY_DATA whose Action is empty, so invoking it leaves everything
 * unchanged.
 */
using System.Windows.Forms;

using Core;

namespace Commands.Menus
{
    public class ToolsUpdateDailyHistory : Command
    {
        public ToolsUpdateDailyHistory() { }

        public override string ID { get { return "ADD_HISTORY_DATA"; } }

        public override void Action(object obj)
        {            
        }
    }
}
