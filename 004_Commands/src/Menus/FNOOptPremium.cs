/*
 * Menu command that opens the call/put trade layout with no event source, passing its own resource
 * text and sizing the window from bounds stored under that text.
 */
namespace Commands.Menus
{
    using Core;
    using Prog.Enums;
    using System;

    internal sealed class FNOOptPremium : Command
    {
        public override string ID =>
            ResourcesTxt.FNOOptPremiumTxt;

        public override void Action(object obj)
        {
            // Bounds are looked up by the resource text rather than by the layout constant, so
            // they are kept apart from any other use of that layout.
            WorkSpace.Manager.Create(EventConstants.LayoutTradeCallPut, ResourcesTxt.FNOOptPremiumTxt, (IEventSource)null, WindowsBound.Get(ResourcesTxt.FNOOptPremiumTxt));
        }
    }
}
