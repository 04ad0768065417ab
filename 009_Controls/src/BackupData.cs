/*
 * Builds a drop-down menu with one backup entry and runs a user-data backup when it is clicked.
 * MakeMenu stores the menu in a static field and fills it at once, menu_DropDownOpening rebuilds
 * the entries from the enum on each opening, and the click handler reads the item's Tag to choose
 * the action in DisplayMenu.
 */
using System;
using System.Windows.Forms;
using Core;
namespace Controls
{
    public class BackupData
    {
        enum BackupType
        {
            USERDATA
        }

        static CMenu _menu;

        static System.Windows.Forms.ToolStripMenuItem _mit;


        public static CMenu MakeMenu(string menuname)
        {

            CMenu menu = new CMenu(menuname);
			menu.Image = Images.Images.Get(menuname);
            _menu = menu;
            _menu.DropDownOpening += new EventHandler(menu_DropDownOpening);
            menu_DropDownOpening(_menu, EventArgs.Empty);
            return _menu;
        }

        static void menu_DropDownOpening(object sender, EventArgs e)
        {
            _menu.DropDownItems.Clear();


            for (int i = 0; i < Enum.GetNames(typeof(BackupType)).Length; ++i)
            {
                // Parsing the index as a numeric string yields the member whose value is i, so
                // entries follow the enum's implicit values starting at 0.
                string itemName = Enum.Parse(typeof(BackupType), i.ToString()).ToString();

                _mit = new ToolStripMenuItem(Strings.Strings.Get(itemName));
                _mit.Tag = i;
                _mit.Click += Backups;
                _menu.DropDownItems.Add(_mit);
            }
        }

        static void Backups(object src, EventArgs e)
        {
            var sender = src as ToolStripMenuItem;

            if (sender == null) return;

            int subMenuId = Int16.Parse(sender.Tag.ToString());

            DisplayMenu(subMenuId);

        }

        static void DisplayMenu(int submenuId)
        {
            switch (submenuId)
            {
                case 0:
                    {
                        // User data is saved first, then BackUpFile runs.
                        UserData.SaveLUserData();
                        UserData.BackUpFile();
                        break;
                    }
            }
        }
    }
}
