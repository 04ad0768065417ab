/*
 * Command WINDOW_TILE_HORIZONTAL tiles the MDI child windows of AppFrame.AppForm horizontally
 * through the standard Windows Forms LayoutMdi call.
 */
using System.Windows.Forms;

using Core;
using Controls;
using Prog.WorkSpaces;

namespace Commands.Menus
{
    public class WindowsHorizontal : Command
    {
        public WindowsHorizontal() { }

        public override string ID { get { return "WINDOW_TILE_HORIZONTAL"; } }      

        public override void Action(object obj)
        {
            AppFrame.AppForm.LayoutMdi(MdiLayout.TileHorizontal);
        }
    }
}
