using System.Drawing;

namespace Prog
{
    /// <summary>
    /// A pen or a solid brush of a colour, for the charts that draw with theme colours.
    /// </summary>
    public static class ColorExtensions
    {
        public static Pen ToPen(this Color color)
        {
            return new Pen(color);
        }

        public static Brush ToBrush(this Color color)
        {
            return new SolidBrush(color);
        }
    }
}
