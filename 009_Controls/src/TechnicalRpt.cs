/*
 * Builds a one-entry technical report menu that opens a report window when clicked. MakeMenu fills
 * the static _menu at once, menu_DropDownOpening rebuilds it from RptType on each opening, and
 * TechRpt passes the item's Tag to DisplayMenu.
 */
using System;
using System.Windows.Forms;
using Core;

namespace Controls
{
    public class TechnicalRpt
    {
        enum RptType
        {
            DMACRSOSSOVER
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


            for (int i = 0; i < Enum.GetNames(typeof(RptType)).Length; ++i)
            {
                string itemName = Enum.Parse(typeof(RptType), i.ToString()).ToString();

                // The caption comes from Strings.Strings.Get, keyed by the enum name; the entry is
                // listed regardless of features.
                _mit = new ToolStripMenuItem(Strings.Strings.Get(itemName));
                _mit.Tag = i;
                _mit.Click += TechRpt;
                _menu.DropDownItems.Add(_mit);
            }
        }

        static void TechRpt(object src, EventArgs e)
        {
            var sender = src as ToolStripMenuItem;

            if (sender == null) return;

            int subMenuId = Int16.Parse(sender.Tag.ToString());

            DisplayMenu(subMenuId);

        }

        static void DisplayMenu(int submenuId)
        {
            // The switch uses the raw ordinal, so case 0 must stay in step with RptType's first
            // member.
            switch (submenuId)
            {
                case 0:
                    // The feature is checked only here, at click time; when it is refused, no
                    // window opens.
                    if (FeatureMaster.Accepted(ViewProvider.QuoteMenuItem(20270)))
                    {         
                        WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(423),ViewProvider.QuoteMenuItem(20297), null, WindowsBound.Get(ViewProvider.QuoteMenuItem(20297)));
                   }
                break;
            }
        }

    }
}
