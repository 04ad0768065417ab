/*
 * Toolbar command that loads the four-chart system workspace, but only when the feature check for
 * that layout name passes.
 */
using System;
using Core;
using Prog.WorkSpaces;

namespace Commands.ToolBar
{
    internal sealed class MultiCharts4 : Command
    {
        public override string ID
        {
            get { return ResourcesTxt.MultiCharts4Txt; }
        }

        public override void Action(object obj)
        {
            // The check uses the layout name, not the ID text, so both resource entries must stay
            // in step with the feature list.
            if (FeatureMaster.Accepted(ResourcesTxt.MultiCharts4Layout))
            {
                WorkSpaceManager.LoadSystemWS(ResourcesTxt.MultiCharts4Layout);
            }
        }
    }
}
