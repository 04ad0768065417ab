/*
 * Command HOME_PAGE_INTERNET_EXPLORER loads the system workspace WORKSPACE_HOMEPAGE_IE through
 * WorkSpaceManager, with no feature check.
 */
using System.Windows.Forms;

using Core;
using Prog.WorkSpaces;

namespace Commands.ToolBar
{
    internal sealed class HomePage : Command
    {
        public HomePage() { }

        public override string ID { get { return "HOME_PAGE_INTERNET_EXPLORER"; } }

        public override void Action(object obj)
        {
            WorkSpaceManager.LoadSystemWS("WORKSPACE_HOMEPAGE_IE");
        }
    }
}
