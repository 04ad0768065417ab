/*
 * Builds the configuration drop-down menu and opens the matching settings window or dialog when an
 * entry is clicked. MakeMenu keeps the menu in the static _menu, wires menu_DropDownOpening and
 * calls it once so entries exist before the first opening. Each opening clears and rebuilds the
 * entries from ConfigType, hiding feature-gated ones and nesting the themes submenu. Clicking an
 * entry passes its Tag, the enum ordinal, through Configuresubfire to DisplayMenu, which maps it
 * back to ConfigType.
 */
using System;
using System.Windows.Forms;
using Core;
using Strings;
using Anns;
using Core.Table;

namespace Controls
{
    public class Configuration
    {
        enum ConfigType
        {
            LIMITS,
            ALARM,
            SETKEYWORDS,
            NEWSSOURCES,
            SETDOUBLECLICKEVENT,
            SETSCANNEREVENT,
            SETDEFAULTEXCHANGE,
            SHORTKEYMANAGER,
            SETGLOBALFONT,
			FLASHCOLORS,
			THEMES
        }

        /// <summary>
        /// Holds only the most recently made menu; the opening handler always rebuilds that one.
        /// </summary>
        static CMenu _menu;

        /// <summary>
        /// Holds the last item built; each loop pass replaces it.
        /// </summary>
        static System.Windows.Forms.ToolStripMenuItem _mit;

        public static CMenu MakeMenu(string menuname)
        {
            CMenu menu = new CMenu(menuname);
			menu.Image = Images.Images.Get(menuname);
            _menu = menu;
            _menu.DropDownOpening +=new EventHandler(menu_DropDownOpening);
            menu_DropDownOpening(_menu,EventArgs.Empty);
            
            return _menu;
        }

        static void menu_DropDownOpening(object sender, EventArgs e)
        {
            _menu.DropDownItems.Clear();

            // Tag values and DisplayMenu both rely on the members keeping their implicit values 0
            // to 10 in this order.
            for (int i = 0; i < Enum.GetNames(typeof(ConfigType)).Length; ++i)
            {
                string itemName = Enum.Parse(typeof(ConfigType), i.ToString()).ToString();
                ConfigType en = (ConfigType)Enum.Parse(typeof(ConfigType), i.ToString());
                switch (en)
                {
                    // Themes supplies its own submenu, and continue skips the plain item, so no
                    // entry carries Tag 10 and THEMES only reaches DisplayMenu's default case.
                    case ConfigType.THEMES:                  
                        _menu.DropDownItems.Add(Core.Table.Themes.MakeMenu(ViewProvider.QuoteMenuItem(19787)));
                        continue;
                    // Feature-gated entries are checked silently here and dropped with continue
                    // when not accepted; on click, LIMITS, ALARM and FLASHCOLORS are checked again
                    // with Accepted, but NEWSSOURCES and SHORTKEYMANAGER are not.
                    case ConfigType.LIMITS:
                        if (!FeatureMaster.AcceptedSilent(ViewProvider.QuoteMenuItem(19800)))
                        {
                            continue;
                        }
                        break;
                    case ConfigType.ALARM:
                        if (!FeatureMaster.AcceptedSilent(ViewProvider.QuoteMenuItem(19813)))
                        {
                            continue;
                        }
                        break;
                    case ConfigType.NEWSSOURCES:
                        if (!FeatureMaster.AcceptedSilent(ViewProvider.QuoteMenuItem(19824)))
                        {
                            continue;
                        }
                        break;
                    case ConfigType.FLASHCOLORS:
                        if (!FeatureMaster.AcceptedSilent(ViewProvider.QuoteMenuItem(19847)))
                        {
                            continue;
                        }
                        break;
                    case ConfigType.SHORTKEYMANAGER:
                        if (!FeatureMaster.AcceptedSilent(ViewProvider.QuoteMenuItem(19870)))
                        {
                            continue;
                        }
                        break;

                    case ConfigType.SETGLOBALFONT:
                        // A separator is added just before the font entry, dividing it and
                        // FLASHCOLORS from the entries above.
                        int a=_menu.DropDownItems.Add(new ToolStripSeparator());
                        break;
                }


                _mit = new ToolStripMenuItem(Strings.Strings.Get(itemName));
                // CheckOnClick toggles the check mark, but entries are rebuilt on every opening,
                // so a mark does not carry over to the next opening.
                _mit.CheckOnClick = true;
                // Tag stores the boxed ordinal; Configuresubfire reads it back with Int16.Parse on
                // its string form.
                _mit.Tag = i;
                _mit.Click += Configuresubfire;
                _menu.DropDownItems.Add(_mit);

            }

        }

        static void Configuresubfire(object src, EventArgs e)
        {
            var sender = src as ToolStripMenuItem;

            // Any sender other than a ToolStripMenuItem is ignored.
            if (sender == null) return;

            int subMenuId = Int16.Parse(sender.Tag.ToString());

            DisplayMenu(subMenuId);

        }

        static void DisplayMenu(int submenuId)
        {

            // Converts the ordinal back to ConfigType; for example, Tag 2 gives SETKEYWORDS.
            ConfigType en = (ConfigType)Enum.Parse(typeof(ConfigType), submenuId.ToString());
            switch (en)
            {
                case ConfigType.LIMITS:
                    // The feature is checked again at click time; when it is refused, no window
                    // opens.
                    if (FeatureMaster.Accepted(ViewProvider.QuoteMenuItem(19800)))
                    {
                        WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(19901), null, WindowsBound.Get(ViewProvider.QuoteMenuItem(19901)));
                    break;
                    }
                    break;

                case ConfigType.ALARM:
                    if (FeatureMaster.Accepted(ViewProvider.QuoteMenuItem(19813)))
                    {
                        // Like most entries below, this call passes two keys and looks up the
                        // bounds by the second; LIMITS passes one key and reuses it for the
                        // bounds.
                        WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(19926), ViewProvider.QuoteMenuItem(19935), null, WindowsBound.Get(ViewProvider.QuoteMenuItem(19935)));
                    break;
                    }
                    break;
               
                case ConfigType.SETKEYWORDS:
                    {
                        // Keyword setup opens as a modal dialog, so this handler does not return
                        // until the dialog closes.
                        Anns.SetKeyword fr=new Anns.SetKeyword();
                        DialogResult dr = fr.ShowDialog();                        
                        break;
                    }
                case ConfigType.NEWSSOURCES:
                    WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(423), ViewProvider.QuoteMenuItem(19952), null, WindowsBound.Get(ViewProvider.QuoteMenuItem(19952)));
                    break;
                case ConfigType.SETDOUBLECLICKEVENT:
                    WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(423), ViewProvider.QuoteMenuItem(19973), null, WindowsBound.Get(ViewProvider.QuoteMenuItem(19973)));
                    break;
                case ConfigType.SETSCANNEREVENT:
                    WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(423), ViewProvider.QuoteMenuItem(4037), null, WindowsBound.Get(ViewProvider.QuoteMenuItem(4037)));
                    break;
                case ConfigType.SETDEFAULTEXCHANGE:
                    WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(423), ViewProvider.QuoteMenuItem(20012), null, WindowsBound.Get(ViewProvider.QuoteMenuItem(20012)));
                    break;
                case ConfigType.SHORTKEYMANAGER:
                    WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(423), ViewProvider.QuoteMenuItem(20055), null, WindowsBound.Get(ViewProvider.QuoteMenuItem(20055)));
                    break;
                case ConfigType.SETGLOBALFONT:
                    WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(423), ViewProvider.QuoteMenuItem(18202), null, WindowsBound.Get(ViewProvider.QuoteMenuItem(18202)));
                    break;
                case ConfigType.FLASHCOLORS:
                    if (FeatureMaster.Accepted(ViewProvider.QuoteMenuItem(19847)))
                    {
                        WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(423),ViewProvider.QuoteMenuItem(20084), null, WindowsBound.Get(ViewProvider.QuoteMenuItem(20084)));
                    break;
                    }
                    break;
                    
                // THEMES and any value outside the enum end here without action.
                default:
                    return;
            }
        }      
    }
}
