/*
 * Builds a menu whose drop-down shows one item for each CleanUpType value, labeled by the
 * localized string for the value's name. The list is rebuilt on every opening and once at
 * creation. Clicking an item passes its Tag index through Cleanups to DisplayMenu, which runs
 * CleanChartIntraData.CleanUp.
 */
using System;
using Core;



namespace Controls
{
    public static class CleanUpData
    {
        /// <summary>
        /// Holds the most recent menu from MakeMenu; the opening handler rebuilds this menu
        /// whatever its sender is.
        /// </summary>
        private static CMenu _menu = null;
        private static System.Windows.Forms.ToolStripMenuItem _mit;
        private enum CleanUpType { CLEANUPCHARTINTRA };

        public static CMenu MakeMenu(string menuname)
        {

            CMenu menu = new CMenu(menuname);

            menu.Image = Images.Images.Get(menuname);

            _menu = menu;

            _menu.DropDownOpening += new EventHandler(menu_DropDownOpening);

            // Called directly so the items exist before the first opening.
            menu_DropDownOpening(_menu, EventArgs.Empty);

            return menu;
        }

        static void menu_DropDownOpening(object sender, EventArgs e)
        {
            // Clearing first stops repeated openings from adding duplicate items.
            _menu.DropDownItems.Clear();

            int i; string CleanType;

            for (i = 0; i < Enum.GetNames(typeof(CleanUpType)).Length; i++)
            {
                // Parsing the numeric string maps an index to its member name, e.g. 0 gives
                // "CLEANUPCHARTINTRA", the key for Strings.Get.
                CleanType = Enum.Parse(typeof(CleanUpType), i.ToString()).ToString();

                var mit = new System.Windows.Forms.ToolStripMenuItem(Strings.Strings.Get(CleanType));

                // Relies on the members having default values 0, 1, …, so the index equals the
                // enum value DisplayMenu switches on.
                mit.Tag = i;
                _mit = mit;
                _mit.Click += new EventHandler(Cleanups);

                int s = _menu.DropDownItems.Add(_mit);
            }
        }

        static void Cleanups(object src, EventArgs e)
        {
            var tsmi = src as System.Windows.Forms.ToolStripMenuItem;

            if (tsmi == null)
                return;

            int submenuId = int.Parse(tsmi.Tag.ToString());

            DisplayMenu(submenuId);
        }

        static void DisplayMenu(int submenuId)
        {
            switch (submenuId)
            {
                case (int)CleanUpType.CLEANUPCHARTINTRA:
                    CleanChartIntraData.CleanUp();

                    break;

                default:
                    break;
            }
        }


    }
}
