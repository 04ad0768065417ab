/*
 * Toolbar command that loads the smart system workspace after a feature check keyed by that layout
 * name, ignoring its argument.
 */
using System;
using Core;
using Prog.WorkSpaces;

namespace Commands.ToolBar
{
    internal sealed class Smart : Command
    {
        public override string ID
        {
            get { return ResourcesTxt.SmartTxt; }
        }

        public override void Action(object obj)
        {
            // Nothing is loaded or reported when the feature is not accepted.
            if (FeatureMaster.Accepted(ResourcesTxt.SmartLayout))
            {
                WorkSpaceManager.LoadSystemWS(ResourcesTxt.SmartLayout);
            }
        }
    }
}
