/*
 * Menu command that starts an offline order through the trade factory, passing a fixed argument
 * and ignoring its own input.
 */
namespace Commands.Menus
{
    using Core;
    using System;

    internal sealed class TradeOfflineOrder : Command
    {
        public override string ID =>
            ResourcesTxt.TradeOfflineOrderTxt;

        public override void Action(object obj)
        {
            TradeFactory.OfflineOrder(-1);
        }
    }
}
