/*
 * Builds a two-entry menu that opens an offline buy or sell order for the last selected token.
 * MakeMenu fills the static _menu at once, and menu_DropDownOpening rebuilds it on each opening;
 * the click handler passes the item's Tag to DisplayMenu.
 */
using System;
using System.Windows.Forms;
using Core;
namespace Controls
{
    public class OfflineOrder
    {
        enum OrderMenu
        {
            Buy,
            Sell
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


            for (int i = 0; i < Enum.GetNames(typeof(OrderMenu)).Length; ++i)
            {
                string itemName = Enum.Parse(typeof(OrderMenu), i.ToString()).ToString();

                // Unlike the other menus, this one uses the raw enum name as the caption, with no
                // string lookup.
                _mit = new ToolStripMenuItem(itemName);
                _mit.Tag = i;
                _mit.Click += OffOrder;
                _menu.DropDownItems.Add(_mit);
            }
        }

        static void OffOrder(object src, EventArgs e)
        {
            var sender = src as ToolStripMenuItem;

            if (sender == null) return;

            int subMenuId = Int16.Parse(sender.Tag.ToString());

            DisplayMenu(subMenuId);

        }

        static void DisplayMenu(int submenuId)
        {
            // Case numbers match enum order, with 0 for Buy and 1 for Sell; reordering OrderMenu
            // swaps the actions.
            switch (submenuId)
            {

                case 0:
                    // Both actions read LoginManager.LastTokenSelected at click time, not when the
                    // menu was built.
                    TradeFactory.offBuyOrder(LoginManager.LastTokenSelected);
                    break;
                case 1:
                    TradeFactory.OffSellOrder(LoginManager.LastTokenSelected);
                    break;
            }
        }

    }
}
