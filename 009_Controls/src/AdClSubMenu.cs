/*
 * Builds a drop-down menu with one entry per AdClType value and opens a workspace view when an
 * entry is clicked. MakeMenu creates the menu, stores it in a static field and fills it once. The
 * same fill runs again each time the drop-down opens, so the entries are rebuilt from scratch.
 * Each entry carries its enum position in Tag. Sector reads Tag back and hands the number to
 * DisplayMenu, which picks the view to create.
 */
using Core;
using Images;
using Symbols;
using Strings;
using System;
using System.Windows.Forms;

namespace Controls
{
	public static class AdClSubMenu
	{
		private static CMenu menu;
		private static ToolStripMenuItem mit;
		/// <summary>
		/// The declaration order is the index used as Tag and as the DisplayMenu case number, so
		/// reordering or inserting members changes which view each entry opens.
		/// </summary>
		public enum AdClType
		{
            MONEYMOMENTUM,
            FDPP,
			AP,
			WS,
			SPH,
			TECHCL,
            GROWTHVALUE,
			NIFTYVIEW
		}

		public static CMenu MakeMenu(string menuname)
		{
			menu = new CMenu(menuname);
			menu.Image = Images.Images.Get(menuname);
			menu.DropDownOpening += new EventHandler(menu_DropDownOpening);
			// Filling the menu here gives it entries before the user first opens it.
			menu_DropDownOpening(menu, EventArgs.Empty);
			return menu;
		}
		private static void menu_DropDownOpening(object sender, EventArgs e)
		{
			// Clearing first keeps repeated openings from adding duplicate entries.
			menu.DropDownItems.Clear();
			for (int i = 0; i < Enum.GetNames(typeof(AdClType)).Length; ++i)
			{
				// Parsing the number as text maps a position to a member because the members keep
				// default values 0 to 7; for example, i = 3 gives "WS".
				string name = (Enum.Parse(typeof(AdClType), i.ToString())).ToString();
				mit = new ToolStripMenuItem(Strings.Strings.Get(name));
				mit.Tag = i;
				mit.Click += new EventHandler(Sector);
				menu.DropDownItems.Add(mit);
			}
		}
		private static void Sector(object src, EventArgs e)
		{
			ToolStripMenuItem mi = (src as ToolStripMenuItem);
			if (mi == null)
			{
				return;
			}
			// Tag holds the boxed loop index, so this recovers the original position, for example
			// 3 for WS.
			int thetype = int.Parse(mi.Tag.ToString());
			DisplayMenu(thetype);
		}
		private static void DisplayMenu(int submenuId)
		{
			switch (submenuId)
			{
				// Cases 1 to 4 open the same view and pass 0 to 3 as its argument. Cases 0 and 5
				// open nothing when FeatureMaster.Accepted returns false.
				case 0:
					if (FeatureMaster.Accepted(ViewProvider.QuoteMenuItem(6739)))
					{
						WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(423), ViewProvider.QuoteMenuItem(6706), (IEventSource)null, WindowsBound.Get(ViewProvider.QuoteMenuItem(6706)));
					}
					break;
                case 1:
                    WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(423), ViewProvider.QuoteMenuItem(3449), 0, WindowsBound.Get(ViewProvider.QuoteMenuItem(3449)));
                    break;
				case 2:
                    WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(423), ViewProvider.QuoteMenuItem(3449), 1, WindowsBound.Get(ViewProvider.QuoteMenuItem(3449)));
					break;
				case 3:
                    WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(423), ViewProvider.QuoteMenuItem(3449), 2, WindowsBound.Get(ViewProvider.QuoteMenuItem(3449)));
					break;
				case 4:
                    WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(423), ViewProvider.QuoteMenuItem(3449), 3, WindowsBound.Get(ViewProvider.QuoteMenuItem(3449)));
					break;
				case 5:
					if (FeatureMaster.Accepted(ViewProvider.QuoteMenuItem(6739)))
					{
						WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(423), ViewProvider.QuoteMenuItem(45288), (IEventSource)null, WindowsBound.Get(ViewProvider.QuoteMenuItem(45288)));
					}
					break;
				case 6:
                    WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(423), ViewProvider.QuoteMenuItem(37907), (IEventSource)null, WindowsBound.Get(ViewProvider.QuoteMenuItem(37907)));
					break;
                case 7:
                    WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(423), ViewProvider.QuoteMenuItem(3568), (IEventSource)null, WindowsBound.Get(ViewProvider.QuoteMenuItem(3568)));
                    break;
			}
		}
	}
}
