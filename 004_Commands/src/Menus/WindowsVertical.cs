using System;
using System.Windows.Forms;
using Core;

namespace Commands.Menus
{
    /// <summary>
    /// Command for arranging windows in vertical order
    /// </summary>
    public class WindowsVertical : Command
    {
        public override string ID
        {
            get { return ResourcesTxt.MenuTileVertical; }
        }

        public override void Action(object obj)
        {
            // Acts on all open child windows of the main frame and resizes them to side-by-side
            // columns.
            AppFrame.AppForm.LayoutMdi(MdiLayout.TileVertical);
        }
    }
}
