/*
 * Opens the strategy screening layout, gated on the screener feature, and forwards the caller's
 * argument unchanged as the window's source.
 */
using System;
using Core;

namespace Commands.Menus
{
    public class ToolsRSLevels : Command
    {
        public override string ID
        {
            get { return ResourcesTxt.ToolsScreenerTxt; }
        }

        public override void Action(object obj)
        {
            // If the feature check fails, nothing opens and no message is shown.
            if (FeatureMaster.Accepted(ResourcesTxt.ToolsScreenerTxt))
            {
                // Unlike most sibling commands, obj is passed through rather than replaced with
                // null.
                WorkSpace.Manager.Create(ResourcesTxt.StrategyScreening, obj, WindowsBound.Get(ResourcesTxt.StrategyScreening));
            }
        }
    }
}
