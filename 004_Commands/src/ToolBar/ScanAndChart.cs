/*
 * Toolbar command that loads the scan-and-chart system workspace, gated on a feature check keyed
 * by that same layout name.
 */
namespace Commands.ToolBar
{
    using Core;
    using System;

    internal sealed class ScanAndChart : Command
    {
        public override string ID =>
            ResourcesTxt.ScanAndChartTxt;

        public override void Action(object obj)
        {
            // When the check fails the command returns silently, leaving the current workspace
            // untouched.
            if (FeatureMaster.Accepted(ResourcesTxt.LayoutScanAndChart))
            {
                Prog.WorkSpaces.WorkSpaceManager.LoadSystemWS(ResourcesTxt.LayoutScanAndChart);
            }
        }
    }
}
