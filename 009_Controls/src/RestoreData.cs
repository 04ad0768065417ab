/*
 * Builds a one-entry restore menu that, after confirmation, writes a one-byte file into the user's
 * folder. MakeMenu fills the static _menu at once, menu_DropDownOpening rebuilds it on each
 * opening, and Restores passes the clicked item's Tag to DisplayMenu.
 */
using System;
using System.Windows.Forms;
using Core;
using System.IO;
namespace Controls
{
    public class RestoreData
    {
        enum RestoreType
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


            for (int i = 0; i < Enum.GetNames(typeof(RestoreType)).Length; ++i)
            {
                string itemName = Enum.Parse(typeof(RestoreType), i.ToString()).ToString();

                _mit = new ToolStripMenuItem(Strings.Strings.Get(itemName));
                _mit.Tag = i;
                _mit.Click += Restores;
                _menu.DropDownItems.Add(_mit);
            }
        }

        static void Restores(object src, EventArgs e)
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
                       // The file is written only when the box returns OK; any other result does
                       // nothing.
                       DialogResult dr= ConfirmBox.Show(ViewProvider.QuoteMenuItem(20113),ConfirmBox.Buttons.OkCancel,ConfirmBox.Icons.Question);
                       if (dr == DialogResult.OK)
                       {
                           // The path is plain concatenation with no separator added, so any
                           // separator must come from one of the two parts; WriteAllBytes creates
                           // the file or overwrites an existing one.
                           File.WriteAllBytes(LoginManager.UserPathOnly + ViewProvider.QuoteMenuItem(20253), new byte[] { 0x31 });
                       }
                        break;
                    }
            }
        }
    }
}
