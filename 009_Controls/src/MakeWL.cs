/*
 * Builds the watch-list menus: an exchange menu with index, sector and group submenus, a
 * single-item menu from MakeFOWL, the user's own watch lists and the broker watch lists. Each
 * builder creates a CMenu, keeps it in a static field, hooks DropDownOpening and calls that
 * handler once so the items exist before the first open. Every later open clears the items and
 * rebuilds them from current data. Clicking an item raises one shared event with a market ID or
 * fixed value, the item text and a list-kind string. All state is static and shared, so each Make
 * call replaces the menu and market ID that the handlers work on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Core;
using Symbols;

namespace Controls
{
    public static class MakeWL
    {
        /// <summary>
        /// The names, not the values, become submenu captions; menu_DropDownOpening maps 0, 1 and 2
        /// back to these names.
        /// </summary>
        enum ChgWL
        {
            INDICES     = 0,
            SECTORSS   = 1,
            OGROUPS   = 2
        }

        /// <summary>
        /// Each field holds the most recently built menu of its kind, and the DropDownOpening
        /// handlers rebuild these fields rather than their sender.
        /// </summary>
        private static CMenu menu;
        private static CMenu menuMInd;
        private static CMenu menuSec;
        private static CMenu menuOG;

        private static CMenu menuFO;
        private static CMenu menuWatch;

        private static CMenu menubkr;
        private static ToolStripMenuItem mit;

        /// <summary>
        /// Market ID of the last exchange passed to MakeExgWL; the index, sector and group lookups
        /// all query this value.
        /// </summary>
        static int mid = 0;

        public static CMenu
        MakeExgWL(string menuname)
        {
            CMenu menu = new CMenu(menuname);
            menu.Image = Images.Images.Get(menuname);
            MakeWL.menu = menu;
            // mid must be set before the first rebuild below, because the submenu builders read
            // it.
            mid = UC.GetMarketID(menuname);
            menu.DropDownOpening += new EventHandler(menu_DropDownOpening);
            menu_DropDownOpening(MakeWL.menu, EventArgs.Empty);
            return menu;
        }

        private static void
        menu_DropDownOpening(object sender, EventArgs e)
        {
            menu.DropDownItems.Clear();

            // Show Indices, Sectors and Groups
            int ind = Enum.GetNames(typeof(MakeWL.ChgWL)).Length - 3;

            string type = Enum.Parse(typeof(MakeWL.ChgWL), ind.ToString()).ToString();
            // Each submenu builder replaces its static field with a new CMenu, so every open of
            // the exchange menu creates fresh submenus and handlers.
            menu.DropDownItems.Add(MakeWL.MakeMIndWL(type));

            ind = Enum.GetNames(typeof(MakeWL.ChgWL)).Length - 2;

            type = Enum.Parse(typeof(MakeWL.ChgWL), ind.ToString()).ToString();
            menu.DropDownItems.Add(MakeWL.MakeSectorWL(type));

            ind = Enum.GetNames(typeof(MakeWL.ChgWL)).Length - 1;

            type = Enum.Parse(typeof(MakeWL.ChgWL), ind.ToString()).ToString();
            menu.DropDownItems.Add(MakeWL.MakeOGWL(type));

        }

        public static CMenu
        MakeMIndWL(string menuname)
        {
            menuMInd = new CMenu(menuname);

            menuMInd.DropDownOpening += new EventHandler(menuMInd_DropDownOpening);
            menuMInd_DropDownOpening(menu, EventArgs.Empty);

            return menuMInd;
        }

        private static void
        menuMInd_DropDownOpening(object sender, EventArgs e)
        {
            menuMInd.DropDownItems.Clear();

            // A null result leaves the submenu empty. Null entries are skipped but keep their
            // place, so Tag is the position in the returned array: for {"A", null, "B"} the tags
            // are 0 and 2.
            string[] indices = Symbols.SIMap.Indices(mid, ViewProvider.QuoteMenuItem(26066));
          
                if (indices == null)
                    return;
                // Populate its children with indices
                for (int i = 0; i < indices.Length; i++)
                    if (indices[i] != null)
                    {
                        mit = new ToolStripMenuItem (indices[i]);
                        mit.Tag = i; mit.Click += new EventHandler(ExgExgfire);
          
                        menuMInd.DropDownItems.Add(mit);
           }
        }
        
        public static CMenu
        MakeSectorWL(string menuname)
        {
            menuSec = new CMenu(menuname);

            menuSec.DropDownOpening += new EventHandler(menuSector_DropDownOpening);
            menuSector_DropDownOpening(menu, EventArgs.Empty);

            return menuSec;
        }

        private static void
        menuSector_DropDownOpening(object sender, EventArgs e)
        {
            menuSec.DropDownItems.Clear();

            // Fills the submenu the same way as the index submenu, but with a different lookup key
            // into SIMap.Indices.
            string[] indices = Symbols.SIMap.Indices(mid, ViewProvider.QuoteMenuItem(7949));
            if (indices == null)
                return;

            for (int i = 0; i < indices.Length; i++)
                if (indices[i] != null)
                {
                    mit = new ToolStripMenuItem(indices[i]);
                    mit.Tag = i; mit.Click += new EventHandler(ExgExgfire);
                    menuSec.DropDownItems.Add(mit);
                }
            
        }
        public static CMenu
        MakeOGWL(string menuname)
        {
            menuOG = new CMenu(menuname);

            menuOG.DropDownOpening += new EventHandler(menuOG_DropDownOpening);
            menuOG_DropDownOpening(menu, EventArgs.Empty);

            return menuOG;
        }


        private static void
        menuOG_DropDownOpening(object sender, EventArgs e)
        {
            menuOG.DropDownItems.Clear();

           // For FutOpt cash market
           List<int> slist = Symbols.Symbols.CashInFO(mid);
           // The fixed entries appear only when the market has a cash list whose size does not
           // exceed FeatureMaster.TotalSymbol.
           if (slist != null)
           {
               if (slist.Count <= FeatureMaster.TotalSymbol)
               {
                   string[] EgG = new string[] { ViewProvider.QuoteMenuItem(26092), ViewProvider.QuoteMenuItem(35736), ViewProvider.QuoteMenuItem(35761), ViewProvider.QuoteMenuItem(35786) };

                   for (int ind = 0; ind < EgG.Length; ind++)
                   {
                       if (EgG[ind] != null)
                       {
                           // FnOtype is a single static value that ExgFOfire reads at click time,
                           // so every item wired to ExgFOfire sends whatever was last set here.
                           FnOtype = ViewProvider.QuoteMenuItem(35809);

                        mit = new ToolStripMenuItem(EgG[ind]);
                        // These items use ExgFOfire rather than ExgExgfire, so they send FnOtype
                        // as the third value instead of a fixed list-kind string.
                        mit.Tag = ind; mit.Click += new EventHandler(ExgFOfire);
                        menuOG.DropDownItems.Add(mit);
                      }
                   }
               }
           }
           // The group entries follow the fixed ones, with Tag counting from 0 again, so two items
           // in menuOG can share a tag: fixed tags run 0 to 3 and group tags start at 0.
           string[] spclgrp = Symbols.SIMap.Indices(mid, ViewProvider.QuoteMenuItem(35816), true);
            if (spclgrp == null)
                return;

            for (int i = 0; i < spclgrp.Length; i++)
            {
                if (spclgrp[i] != null)
                {
                    mit = new ToolStripMenuItem(spclgrp[i]);
                    mit.Tag = i; mit.Click += new EventHandler(ExgExgfire);
                    menuOG.DropDownItems.Add(mit);
                }
            }
        }

        public static void ExgExgfire(object src, EventArgs e)
        {
            ToolStripMenuItem mi = src as ToolStripMenuItem;
            if (mi == null)
                return;

            // Walks two levels up, from item to submenu to exchange menu, and resolves the
            // exchange menu's text with UC.GetMarketID, the same lookup MakeExgWL applies to its
            // menuname.
            string mktName = mi.OwnerItem.OwnerItem.Text;

            int mkt = UC.GetMarketID(mktName);

            // On a ToolStripMenuItem, src.ToString() gives its text, so the event receives the
            // market ID, the item caption and the list kind as strings.
            EventManager.Invoke(ViewProvider.QuoteMenuItem(35821), new string[] { mkt.ToString(), src.ToString(), ViewProvider.QuoteMenuItem(35838) });
        }

        public static CMenu
        MakeFOWL(string menuname)
        {
            CMenu menu = new CMenu(menuname);
            menu.Image = Images.Images.Get(menuname);
            menuFO = menu;
            // Builds one fixed item with Tag 0 and attaches no DropDownOpening handler, so this
            // menu is not rebuilt when it opens.
            mit = new ToolStripMenuItem(Strings.Strings.Get(menuname));
            mit.Tag = 0; mit.Click += new EventHandler(ExgFOfire);
            menuFO.DropDownItems.Add(mit);

            return menuFO;
        }

        private static string FnOtype;

        private static void
        menuFO_DropDownOpening(object sender, EventArgs e)
        {
            // Rebuilds menuFO with one item per broker market, each tagged with its broker
            // position.
            menuFO.DropDownItems.Clear();

            for (int i = 0; i < UC.GetBrokerMktCount(); i++)
            {
                mit = new ToolStripMenuItem(UC.GetMarketName(UC.GetBrokerMktID(i)));
                mit.Tag = i; mit.Click += new EventHandler(ExgFOfire);
                menuFO.DropDownItems.Add(mit);
            }
        }

        public static void ExgFOfire(object src, EventArgs e)
        {
            ToolStripMenuItem mi = src as ToolStripMenuItem;
            if (mi == null)
                return;

            // Uses the same two-level lookup as ExgExgfire; only the third value differs, and it
            // is taken from FnOtype.
            string mktName = mi.OwnerItem.OwnerItem.Text;
            int mkt = UC.GetMarketID(mktName);

            EventManager.Invoke(ViewProvider.QuoteMenuItem(35821), new string[] { mkt.ToString(), src.ToString(), FnOtype });
        }

        /// <summary>
        /// Added for My Watchlist
        /// </summary>
        public static CMenu
        MakeMYWL(string menuname)
        {
            CMenu menu = new CMenu(menuname);
            menu.Image = Images.Images.Get(menuname);
            menuWatch = menu;
            menuWatch.DropDownOpening += new EventHandler(menuWatch_DropDownOpening);
            menuWatch_DropDownOpening(menu, EventArgs.Empty);
            return menuWatch;
        }

        private static void menuWatch_DropDownOpening(object sender, EventArgs e)
        {
            menuWatch.DropDownItems.Clear();

            // A null result leaves the menu empty. Entries equal to the skipped string are left
            // out, but Tag still keeps the array position.
            string[] s = WL.WList.GetWL();
            if (s == null)
                return;

            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == ViewProvider.QuoteMenuItem(35841))
                    continue;
                mit = new ToolStripMenuItem (s[i]);
                mit.Tag = i; mit.Click += new EventHandler(ExgWatchfire);
                menuWatch.DropDownItems.Add(mit);
            }
        }

        public static void
        ExgWatchfire(object src, EventArgs e)
        {
            // Unlike the exchange handlers, the first value is a fixed string rather than a market
            // ID looked up from the menu tree, so these items work at any nesting depth.
            EventManager.Invoke(ViewProvider.QuoteMenuItem(35821), new string[] { ViewProvider.QuoteMenuItem(666), src.ToString(), ViewProvider.QuoteMenuItem(35860) });
        }

      /// <summary>
      /// Added for Broker WL
      /// </summary>
      /// <param name="menuname"></param>
      /// <returns></returns>
      public static CMenu
      MakeBrokerWatchList(string menuname)
      {
          CMenu menu = new CMenu(menuname);
          menu.Image = Images.Images.Get(menuname);
          menubkr = menu;
          menubkr.DropDownOpening += new EventHandler(menubkr_DropDownOpening);
          menubkr_DropDownOpening(menu, EventArgs.Empty);

          return menubkr;
      }

      private static void menubkr_DropDownOpening(object sender, EventArgs e)
      {
          menubkr.DropDownItems.Clear();
          // Every open rebuilds the broker list with one item per returned name, and no entries
          // are skipped.
          string[] s = WL.WList.GetBkrWL(); ;

          for (int i = 0; i < s.Length; i++)
          {
              mit = new ToolStripMenuItem(s[i]);
              mit.Tag = i; mit.Click +=new EventHandler(BkrWatchfire);
              menubkr.DropDownItems.Add(mit);
          }
      }

      public static void BkrWatchfire(object src, EventArgs e)
      {
          // Raises the same event as ExgWatchfire and differs from it only in its fixed first and
          // third values.
          EventManager.Invoke(ViewProvider.QuoteMenuItem(35821), new string[] { ViewProvider.QuoteMenuItem(594), src.ToString(), ViewProvider.QuoteMenuItem(35863) });
      }
    }
}
