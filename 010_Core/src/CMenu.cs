/*
 * A menu item that takes its caption from Strings.Strings.Get with the ID given at construction.
 * It reloads that caption when right-to-left changes, and it refreshes its direct CMenuItem and
 * CMenu children each time its drop-down opens.
 */
using System;
using System.Windows.Forms;

using Images;

namespace Core
{
    public class CMenu : ToolStripMenuItem
    {
        string id;

        public CMenu(string ID)
        {
            id = ID;
            SetText();
        }

        protected override void OnRightToLeftChanged(EventArgs e)
        {
            base.OnRightToLeftChanged(e);
            SetText();
        }

        protected override void OnDropDownShow(EventArgs e)
        {
            base.OnDropDownShow(e);

            // Only direct children are refreshed here; a nested CMenu refreshes its own children
            // when its drop-down opens. Items of other types are skipped.
            foreach (ToolStripItem item in DropDownItems)
            {
                CMenuItem mi = item as CMenuItem;
                if (mi != null)
                {
                    mi.SetText();
                }
                else
                {
                    CMenu menu = item as CMenu;
                    if (menu != null)
                    {
                        menu.SetText();
                    }
                }
            }            
        }

        private void SetText()
        {
            Text = Strings.Strings.Get(id);
        }

    }
}
