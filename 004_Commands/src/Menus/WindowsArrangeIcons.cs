/*
 * Arranges the icons of minimized MDI child windows inside the main application form through the
 * standard WinForms layout call.
 */
using System;
using System.Windows.Forms;
using Core;

namespace Commands.Menus
{
    /// <summary>
    /// Command for arranging windows 
    /// </summary>
    public class WindowsArrangeIcons : Command
    {
        public override string ID
        {
            get { return ResourcesTxt.MenuArrangeIcons; }
        }

        public override void Action(object obj)
        {
            // Only minimized children are affected; open child windows keep their current size and
            // position.
            AppFrame.AppForm.LayoutMdi(MdiLayout.ArrangeIcons);
        }
    }
}
