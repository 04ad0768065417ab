/*
 * Builds a one-entry sectors menu that opens the sector map window when clicked. MakeMenu fills
 * the static _menu at once, menu_DropDownOpening rebuilds the entry from SectorType on each
 * opening, and Sector passes its Tag to DisplayMenu.
 */
using System;
using System.Windows.Forms;
using Core;

namespace Controls
{
    public class Sectors
    {
        enum SectorType
        {
            SECTORMAP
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


            for (int i = 0; i < Enum.GetNames(typeof(SectorType)).Length; ++i)
            {
                string itemName = Enum.Parse(typeof(SectorType), i.ToString()).ToString();

                // Unlike the feature-gated menus, this entry is always listed; the feature check
                // happens only on click.
                _mit = new ToolStripMenuItem(Strings.Strings.Get(itemName));
                _mit.Tag = i;
                _mit.Click += Sector;
                _menu.DropDownItems.Add(_mit);
            }
        }

        static void Sector(object src, EventArgs e)
        {
            var sender = src as ToolStripMenuItem;

            if (sender == null) return;

            int subMenuId = Int16.Parse(sender.Tag.ToString());

            DisplayMenu(subMenuId);

        }

        static void DisplayMenu(int submenuId)
        {
            // Tag 0 parses back to SECTORMAP; any other value falls to the default case and does
            // nothing.
            SectorType en = (SectorType)Enum.Parse(typeof(SectorType), submenuId.ToString());
            switch (en)
            {
				case SectorType.SECTORMAP:
					if (FeatureMaster.Accepted(ViewProvider.QuoteMenuItem(7156)))
					{
						// The bounds are looked up under the same key that names the window.
						WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(423), ViewProvider.QuoteMenuItem(7225), null, WindowsBound.Get(ViewProvider.QuoteMenuItem(7225)));
					}
					break;
				default:
					break;
			}
		}
    }
}
