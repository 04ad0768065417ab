using System.Drawing;

namespace Prog
{
    /// <summary>
    /// Hidden texts read by offset (cc), and the joins and menu look of the moving average
    /// window. The texts are not shipped: each lookup answers a placeholder made of the class
    /// name and the offset, so equal lookups stay equal and different ones stay different.
    /// </summary>
    public static class Other
    {
        public static string cc(int offset)
        {
            return "Other." + offset;
        }

        public static string ConCat(params string[] parts)
        {
            return string.Concat(parts);
        }

        /// <summary>
        /// Tool strip icons are drawn at 16 by 16.
        /// </summary>
        public static Size MenuIconSize()
        {
            return new Size(16, 16);
        }

        /// <summary>
        /// The light back colour of tool strips: the theme's second colour.
        /// </summary>
        public static Color MenuLightColor()
        {
            return Core.Table.Themes.Color2;
        }
    }
}
