using System.Drawing;

namespace Prog
{
    /// <summary>
    /// Draws text in a colour at a point.
    /// </summary>
    public static class FPaint
    {
        public static void DrawString(Graphics g, string text, Font font, Color color, float x, float y)
        {
            using (SolidBrush brush = new SolidBrush(color))
                g.DrawString(text, font, brush, x, y);
        }
    }
}
