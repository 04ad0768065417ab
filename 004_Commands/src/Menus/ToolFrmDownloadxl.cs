/*
 * Menu command that opens the Excel download layout with no event source, sizing the window from
 * bounds stored under that layout constant.
 */
namespace Commands.Menus
{
    using Core;
    using Prog.Enums;
    using System;

    internal sealed class ToolFrmDownloadxl : Command
    {
        public override string ID =>
            ResourcesTxt.ToolFrmDownloadxlTxt;

        public override void Action(object obj)
        {
            WorkSpace.Manager.Create(EventConstants.LayoutDownloadExcel, (object)null, WindowsBound.Get(EventConstants.LayoutDownloadExcel));
        }
    }
}
