/*
 * Builds the indices drop-down menu and opens the chosen index view when an entry is clicked.
 * MakeMenu fills the static _menu once, and each opening rebuilds it from IndType, with every
 * entry gated by a feature check made silently at build time. An entry's Tag holds its enum
 * ordinal, which Indice parses and DisplayMenu maps back to IndType, repeating the feature check
 * before anything opens.
 */
using System;
using System.Windows.Forms;
using Core;
using Strings;
using Symbols;
using Data;


namespace Controls
{
    public class Indices
    {
        enum IndType
        {
			MAP,
			VIEW,
			INDICESSRSLEVELS,
			IDXPER,
			WEIGHTAGEBETA,
        }

        static CMenu _menu;

        static System.Windows.Forms.ToolStripMenuItem _mit;

        public static CMenu MakeMenu(string menuname)
        {

            CMenu menu = new CMenu(menuname);
			menu.Image = Images.Images.Get(menuname);
            _menu = menu;
            _menu.DropDownOpening +=new EventHandler(menu_DropDownOpening);
            menu_DropDownOpening(_menu, EventArgs.Empty);
            return _menu;
        }

        static void menu_DropDownOpening(object sender, EventArgs e)
        {
            _menu.DropDownItems.Clear();


            // Entries are built in enum order, MAP through WEIGHTAGEBETA at 0 to 4; Tag values and
            // DisplayMenu rely on these implicit values.
            for (int i = 0; i < Enum.GetNames(typeof(IndType)).Length; ++i)
            {
                string itemName = Enum.Parse(typeof(IndType), i.ToString()).ToString();
                IndType en = (IndType)Enum.Parse(typeof(IndType), i.ToString());
                switch (en)
                {
					case IndType.MAP:
						if (!FeatureMaster.AcceptedSilent(ViewProvider.QuoteMenuItem(19556)))
						{
							continue;
						}
						break;
					case IndType.VIEW:
						if (!FeatureMaster.AcceptedSilent(ViewProvider.QuoteMenuItem(19577)))
						{
							continue;
						}
						// VIEW is also hidden when LoginManager.MCXonlySubscribe is true; the
						// click path checks only the feature and not this flag.
						if (LoginManager.MCXonlySubscribe)
						{
							continue;
						}
						break;
					case IndType.INDICESSRSLEVELS:
						if (!FeatureMaster.AcceptedSilent(ViewProvider.QuoteMenuItem(19600)))
						{
							continue;
						}
						break;
					case IndType.IDXPER:
						if (!FeatureMaster.AcceptedSilent(ViewProvider.QuoteMenuItem(19619)))
						{
							continue;
						}
						break;
					case IndType.WEIGHTAGEBETA:
						{
							if (!FeatureMaster.AcceptedSilent(ViewProvider.QuoteMenuItem(40)))
							{
								continue;
							}
							break;
						}
					default:
						break;
				}

				_mit = new ToolStripMenuItem(Strings.Strings.Get(itemName));
				// The ordinal is stored boxed in Tag and read back through its string form in
				// Indice.
				_mit.Tag = i;
				_mit.Click += Indice;
				_menu.DropDownItems.Add(_mit);
			}
		}

		static void Indice(object src, EventArgs e)
        {
            var sender = src as ToolStripMenuItem;

            if (sender == null) return;

            int subMenuId = Int16.Parse(sender.Tag.ToString());

            DisplayMenu(subMenuId);

        }

        static void DisplayMenu(int submenuId)
        {

            // Maps the ordinal back; for example, Tag 3 gives IDXPER.
            IndType en = (IndType)Enum.Parse(typeof(IndType), submenuId.ToString());

            switch (en)
            {
				case IndType.MAP:
					if (FeatureMaster.Accepted(ViewProvider.QuoteMenuItem(19556)))
					{
						// MAP is the only entry shown through Views.Show, with a localized title
						// and a bounds key separate from the view key; the other entries go
						// through WorkSpace.Manager.Create.
						Views.Show(ViewProvider.QuoteMenuItem(19634), Strings.Strings.Get(ViewProvider.QuoteMenuItem(19655)), WindowsBound.Get(ViewProvider.QuoteMenuItem(19682)), null);
					}
					break;
				case IndType.VIEW:
					if (FeatureMaster.Accepted(ViewProvider.QuoteMenuItem(19577)))
					{
						// Here too the bounds are looked up under a different key from the one
						// that names the view.
						WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(19709), null, WindowsBound.Get(ViewProvider.QuoteMenuItem(19722)));
					}
					break;
				case IndType.INDICESSRSLEVELS:
					if (FeatureMaster.Accepted(ViewProvider.QuoteMenuItem(19600)))
					{
						WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(19743), null, WindowsBound.Get(ViewProvider.QuoteMenuItem(19743)));
					}
					break;
				case IndType.IDXPER:
					if (FeatureMaster.Accepted(ViewProvider.QuoteMenuItem(19619)))
					{
						WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(423), ViewProvider.QuoteMenuItem(19768), null, WindowsBound.Get(ViewProvider.QuoteMenuItem(19768)));
					}
					break;
				case IndType.WEIGHTAGEBETA:
					{
						if (FeatureMaster.Accepted(ViewProvider.QuoteMenuItem(40)))
						{
							WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(423), ViewProvider.QuoteMenuItem(1), null, WindowsBound.Get(ViewProvider.QuoteMenuItem(1)));
						}
						break;
					}
				default:
					break;
			}
		}
    }
}
