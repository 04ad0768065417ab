/*
 * Menu command that opens the rollover report layout with no event source, using window bounds
 * stored under the report's layout constant.
 */
namespace Commands.Menus
{
    using Core;
    using Prog.Enums;
    using System;

    internal sealed class FNORollOver : Command
    {
        public override string ID =>
            ResourcesTxt.FNORollOverTxt;

        public override void Action(object obj)
        {
            // The incoming argument is ignored; null is always passed, so the report opens unbound
            // to any caller context.
            WorkSpace.Manager.Create(EventConstants.LayoutRolloverReport, (object)null, WindowsBound.Get(EventConstants.LayoutRolloverReport));
        }
    }
}
