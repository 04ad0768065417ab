using System.Drawing;
using Core.Table;

namespace Prog
{
    /// <summary>
    /// Properties of the current table theme that the windows colour their cells by.
    /// IsWindowsStyle is the dark (black) theme, on which the volume window draws highlighted
    /// symbols in a light green; FieldForeColor is the text colour over the strong support and
    /// resistance fills, white on either theme.
    /// </summary>
    public static class ThemeProperties
    {
        private const int BlackTheme = 2;

        public static bool IsWindowsStyle
        {
            get { return Themes.CurrentThemeId() == BlackTheme; }
        }

        public static Color FieldForeColor
        {
            get { return Color.White; }
        }
    }
}
