using System.Drawing;

namespace Prog
{
    /// <summary>
    /// A font with the colour it is drawn in (the ticker's name and price texts).
    /// </summary>
    public class ColorFont
    {
        public Font font;
        public Color color;

        public ColorFont(Font font, Color color)
        {
            this.font = font;
            this.color = color;
        }
    }
}
