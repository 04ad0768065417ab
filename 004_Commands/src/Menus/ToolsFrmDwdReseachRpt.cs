/*
 * Command TOOLS_FMR_DOWNLOAD_REPORTS opens the FromDwdReseachRpt window with no argument and
 * bounds from WindowsBound under that key.
 */
using System.Windows.Forms;
using Core;

namespace Commands.Menus
{
    internal sealed class ToolsFrmDwdReseachRpt : Command
    {
        public ToolsFrmDwdReseachRpt() { }

        public override string ID { get { return "TOOLS_FMR_DOWNLOAD_REPORTS"; } }

        public override void Action(object obj)
        {
            WorkSpace.Manager.Create("FromDwdReseachRpt", null, WindowsBound.Get("FromDwdReseachRpt"));
        }
    }
}
