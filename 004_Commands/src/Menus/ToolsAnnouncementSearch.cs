/*
 * Shows a fixed informational message box for the announcement search tool instead of opening any
 * workspace window.
 */
using System;
using System.Windows.Forms;
using Core;

namespace Commands.Menus
{
    public class ToolsAnnouncementSearch : Command
    {
        public override string ID
        {
            get { return ResourcesTxt.ToolsAnnouncSearchTxt; }
        }

        public override void Action(object obj)
        {
            // MessageBox.Show is modal, so this blocks until the user dismisses the box; the
            // returned result is not acted upon.
            DialogResult result = MessageBox.Show(ResourcesTxt.ToolsAnnouncSearchMsg);
        }
    }
}
