/*
 * Builds a menu with one item per TSKType value, INTRADAY and TOPSTOCKHISTORY, labeled through
 * Strings.Get and rebuilt on each opening. A click passes the item's Tag index to DisplayMenu.
 * DisplayMenu opens a workspace window through Core.WorkSpace.Manager.Create, with window bounds
 * from WindowsBound keyed by the same QuoteMenuItem value as the view. All state is static, so the
 * latest MakeMenu call decides which menu the handler refills.
 */
using System;
using Core;

using System.IO;
using System.Windows.Forms;
using Strings;


namespace Controls
{
    public class TopStocks
    {
        private enum TSKType { INTRADAY, TOPSTOCKHISTORY };
        static CMenu _menu = null;
        static ToolStripMenuItem _mit;
        /// <summary>
        /// Instances carry no state; every member is static.
        /// </summary>
        public TopStocks() { }
        public static CMenu MakeMenu(string menuname)
        {
            CMenu menu = new CMenu(menuname);
            menu.Image = Images.Images.Get(menuname);

            _menu = menu;
            _menu.DropDownOpening += new EventHandler(menu_DropDownOpening);
            menu_DropDownOpening(_menu, EventArgs.Empty);

            return menu;
        }

        static void menu_DropDownOpening(object sender, EventArgs e)
        {
            _menu.DropDownItems.Clear();
            // The local string reuses the enum's name; inside typeof the name still resolves to
            // the enum type.
            int i; string TSKType;
            for (i = 0; i < Enum.GetNames(typeof(TSKType)).Length; i++)
            {
                // Index 0 gives "INTRADAY" and 1 gives "TOPSTOCKHISTORY", used as the label lookup
                // keys.
                TSKType = Enum.Parse(typeof(TSKType), i.ToString()).ToString();
                var mit = new ToolStripMenuItem(Strings.Strings.Get(TSKType));

                mit.Tag = i;
                _mit = mit;
                _mit.Click += new EventHandler(TopStk);

                int s = _menu.DropDownItems.Add(_mit);

            }
        }

        static void TopStk(object src, EventArgs e)
        {
            var tsmi = src as ToolStripMenuItem;
            if (tsmi == null)
                return;
            // The Tag holds the loop index, e.g. TOPSTOCKHISTORY yields 1.
            int submenuId = int.Parse(tsmi.Tag.ToString());
            DisplayMenu(submenuId);
        }

        static void DisplayMenu(int submenuId)
        {
            switch (submenuId)
            {

                case (int)TSKType.INTRADAY:
                    // Only an entitlement strictly above FeatureMaster.UserGold opens the first
                    // view. An equal or lower one opens the alternative view with the same first
                    // argument.
                    if (LoginManager.Entitlement > FeatureMaster.UserGold)
                        Core.WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(20328), ViewProvider.QuoteMenuItem(20337), (IEventSource)null, WindowsBound.Get(ViewProvider.QuoteMenuItem(20337)));
                    else
                        Core.WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(20328), ViewProvider.QuoteMenuItem(20362), (IEventSource)null, WindowsBound.Get(ViewProvider.QuoteMenuItem(20362)));
                    break;
                case (int)TSKType.TOPSTOCKHISTORY:
                    // If the feature check fails, nothing opens and no message is shown.
                    if (FeatureMaster.Accepted(ViewProvider.QuoteMenuItem(20397)))
                        Core.WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(20328), ViewProvider.QuoteMenuItem(20430), (IEventSource)null, WindowsBound.Get(ViewProvider.QuoteMenuItem(20430)));
                    break;


                default:
                    break;
            }
        }



    }
}
