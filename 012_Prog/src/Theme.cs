using System.Drawing;

namespace Prog
{
    /// <summary>
    /// Colours and pens the painted windows draw with. Each pen set holds a thin pen (index 0)
    /// and a bar pen (index 1) of the same colour.
    /// </summary>
    public static class Theme
    {
        public static readonly ThemeColors Colors = new ThemeColors();

        public static class Pens
        {
            public static readonly Pen[] Black = Make(Color.Black);
            public static readonly Pen[] Gray = Make(Color.Gray);
            public static readonly Pen[] DarkGray = Make(Color.DarkGray);
            public static readonly Pen[] Green = Make(Color.Green);
            public static readonly Pen[] Red = Make(Color.Red);

            private static Pen[] Make(Color color)
            {
                return new[] { new Pen(color, 1), new Pen(color, 2) };
            }
        }

        /// <summary>
        /// Fills the control's area with its back colour.
        /// </summary>
        public static void DrawControl(Graphics g, ThemeColors colors, Color backColor)
        {
            using (SolidBrush brush = new SolidBrush(backColor))
                g.FillRectangle(brush, g.VisibleClipBounds);
        }
    }

    /// <summary>
    /// The window text colour of the theme.
    /// </summary>
    public class ThemeColors
    {
        public Color cWindowTxt = SystemColors.WindowText;
    }
}
