/*
 * Toolbar command that loads the system workspace named by the market terminal title, with no
 * feature check and no use of its argument.
 */
namespace Commands.ToolBar
{
    using Core;
    using Prog.Enums;
    using Prog.WorkSpaces;
    using System;

    internal sealed class MarketTS : Command
    {
        public override string ID =>
            ResourcesTxt.MarketTSTxt;

        public override void Action(object obj)
        {
            WorkSpaceManager.LoadSystemWS(EventConstants.LayoutMarketTerminalTitle);
        }
    }
}
