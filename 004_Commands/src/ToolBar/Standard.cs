/*
 * Toolbar command that loads the standard system workspace, gated by a feature check on the same
 * layout name it loads.
 */
namespace Commands.ToolBar
{
    using Core;
    using System;

    internal sealed class Standard : Command
    {
        public override string ID =>
            ResourcesTxt.StandardTxt;

        public override void Action(object obj)
        {
            // A failed check leaves the current workspace in place without any message.
            if (FeatureMaster.Accepted(ResourcesTxt.StandardLayout))
            {
                Prog.WorkSpaces.WorkSpaceManager.LoadSystemWS(ResourcesTxt.StandardLayout);
            }
        }
    }
}
