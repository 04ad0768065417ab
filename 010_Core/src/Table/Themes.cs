using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Core.Table
{
    /// <summary>
    /// The colour themes of the frame, panels and tables. Theme ids run from 0 to 2 (AppFrame
    /// falls back to 1 for anything higher). Loading a theme sets the colours and the table
    /// defaults, then raises ThemeChanged through EventManager so open windows repaint.
    /// </summary>
    public static class Themes
    {
        /// <summary>
        /// EventManager id raised after a theme is loaded; the argument is the theme id.
        /// </summary>
        public const string ThemeChanged = "ThemeChanged";

        private static readonly string[] Names = { "Blue", "Silver", "Black" };
        private static readonly Color[] Colors1 = { Color.FromArgb(191, 219, 255), Color.FromArgb(208, 212, 221), Color.FromArgb(83, 83, 83) };
        private static readonly Color[] Colors2 = { Color.FromArgb(227, 239, 255), Color.FromArgb(240, 241, 242), Color.FromArgb(140, 140, 140) };
        private static readonly Color[] Colors7 = { Color.Black, Color.Black, Color.White };
        private static readonly Color[] TableColors1 = { Color.White, Color.White, Color.FromArgb(32, 32, 32) };
        private static readonly Color[] RowColors = { Color.White, Color.White, Color.FromArgb(32, 32, 32) };
        private static readonly Color[] AlternateRowColors = { Color.FromArgb(238, 238, 238), Color.FromArgb(238, 238, 238), Color.FromArgb(48, 48, 48) };
        private static readonly Color[] HeaderBackColors = { Color.FromArgb(237, 237, 237), Color.FromArgb(237, 237, 237), Color.FromArgb(64, 64, 64) };
        private static readonly Color[] HeaderForeColors = { Color.Black, Color.Black, Color.White };

        private static int _themeId = 1;

        /// <summary>
        /// Back colour of frames and panels (the bottom of their gradients).
        /// </summary>
        public static Color Color1 { get; private set; } = Colors1[1];

        /// <summary>
        /// The light colour at the top of the frame and panel gradients.
        /// </summary>
        public static Color Color2 { get; private set; } = Colors2[1];

        /// <summary>
        /// Text colour of table cells.
        /// </summary>
        public static Color Color7 { get; private set; } = Colors7[1];

        /// <summary>
        /// Colours of the table area itself.
        /// </summary>
        public static class Table
        {
            public static Color Color1 { get; internal set; } = TableColors1[1];
        }

        public static int CurrentThemeId()
        {
            return _themeId;
        }

        /// <summary>
        /// An id outside the known themes loads theme 1.
        /// </summary>
        public static void LoadTheme(int themeId)
        {
            if (themeId < 0 || themeId >= Names.Length)
                themeId = 1;
            _themeId = themeId;
            Color1 = Colors1[themeId];
            Color2 = Colors2[themeId];
            Color7 = Colors7[themeId];
            Table.Color1 = TableColors1[themeId];
            TableDefaults.RowColor = RowColors[themeId];
            TableDefaults.AlternateRowColor = AlternateRowColors[themeId];
            TableDefaults.BackColor = TableColors1[themeId];
            TableDefaults.HeaderBackColor = HeaderBackColors[themeId];
            TableDefaults.HeaderForeColor = HeaderForeColors[themeId];
            TableDefaults.ItemsColor = Colors7[themeId];
            EventManager.Invoke(ThemeChanged, themeId);
            // The market meter and the tick-colour dialog wait under names of their own.
            EventManager.Invoke("Theme_Changed", themeId);
            EventManager.Invoke("161200049", themeId);
        }

        /// <summary>
        /// A menu with one checked item per theme; clicking one loads it.
        /// </summary>
        public static ToolStripMenuItem MakeMenu(string caption)
        {
            ToolStripMenuItem menu = new ToolStripMenuItem(caption);
            for (int i = 0; i < Names.Length; i++)
            {
                string text = Strings.Strings.Get(Names[i]);
                ToolStripMenuItem item = new ToolStripMenuItem(text.Length > 0 ? text : Names[i]);
                item.Tag = i;
                item.Click += OnThemeClick;
                menu.DropDownItems.Add(item);
            }
            menu.DropDownOpening += delegate
            {
                foreach (ToolStripItem item in menu.DropDownItems)
                {
                    ToolStripMenuItem mi = item as ToolStripMenuItem;
                    if (mi != null)
                        mi.Checked = (int)mi.Tag == _themeId;
                }
            };
            return menu;
        }

        private static void OnThemeClick(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item == null)
                return;
            LoadTheme((int)item.Tag);
        }

        public static Brush Brush(Rectangle rect, Color color1, Color color2, LinearGradientMode mode)
        {
            return new LinearGradientBrush(rect, color1, color2, mode);
        }
    }
}
