/*
 * Menu command that opens the layout for managing new and deleted scrips with no event source,
 * using bounds stored under that constant.
 */
namespace Commands.Menus
{
    using Core;
    using Prog.Enums;
    using System;

    internal sealed class ViewNewUpdatedScrips : Command
    {
        public override string ID =>
            ResourcesTxt.ViewNewUpdatedScripsTxt;

        public override void Action(object obj)
        {
            WorkSpace.Manager.Create(EventConstants.LayoutManageNewDelete, (object)null, WindowsBound.Get(EventConstants.LayoutManageNewDelete));
        }
    }
}
