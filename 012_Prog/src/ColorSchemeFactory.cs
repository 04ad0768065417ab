using System.Drawing;
using Core.Table;

namespace Prog
{
    /// <summary>
    /// The colour scheme charts draw with, taken from the current table theme: text in the items
    /// colour, bars filled in the light volume colour and outlined in the dark one, on the
    /// table's back colour.
    /// </summary>
    public static class ColorSchemeFactory
    {
        public static ColorScheme CurrentColorScheme
        {
            get { return new ColorScheme(); }
        }
    }

    public class ColorScheme
    {
        public Color TextColor { get { return TableDefaults.ItemsColor; } }
        public Color TopColor { get { return TableDefaults.VolumeLight; } }
        public Color BottomColor { get { return TableDefaults.VolumeDark; } }
        public Color ViewBackgroubnd { get { return TableDefaults.BackColor; } }
    }
}
