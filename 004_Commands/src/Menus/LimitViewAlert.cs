/*
 * Registers a command ID for the limit view alert entry; its Action performs no work when invoked.
 */
namespace Commands.Menus
{
    using Core;
    using System;

    internal sealed class LimitViewAlert : Command
    {
        public override string ID =>
            ResourcesTxt.LimitViewAlertTxt;

        public override void Action(object obj)
        {
        }
    }
}
