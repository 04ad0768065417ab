/*
 * Toolbar command that loads the opportunity system workspace when the feature check on that
 * layout name succeeds; otherwise it does nothing.
 */
using System;
using Core;
using Prog.WorkSpaces;

namespace Commands.ToolBar
{
    internal sealed class Opportunitywks : Command
    {
        public override string ID
        {
            get { return ResourcesTxt.OpportunitywksTxt; }
        }

        public override void Action(object obj)
        {
            // The same layout resource serves as both the feature key and the workspace to load,
            // so renaming it changes both.
            if (FeatureMaster.Accepted(ResourcesTxt.LayoutOportunity))
            {
                Prog.WorkSpaces.WorkSpaceManager.LoadSystemWS(ResourcesTxt.LayoutOportunity);
            }
        }
    }
}
