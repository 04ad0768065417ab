/*
 * Command bound to TOOLS_NEWS_SEARCH; its Action is empty, so running it does nothing.
 */
using System.Windows.Forms;

using Core;

namespace Commands.Menus
{
    public class ToolsNewsSearch : Command
    {
        public ToolsNewsSearch() { }

        public override string ID { get { return "TOOLS_NEWS_SEARCH"; } }

        public override void Action(object obj)
        {

        }
    }
}
