using System.Drawing;

namespace Prog
{
    /// <summary>
    /// Draws lines and bars with a pen: a line between two points, or a vertical bar of the given
    /// width and height filled in the pen's colour from its top edge down.
    /// </summary>
    public static class FPaintPen
    {
        public static void DrawLine(Graphics g, Pen pen, float x1, float y1, float x2, float y2)
        {
            g.DrawLine(pen, x1, y1, x2, y2);
        }

        public static void DrawVerticalLine(Graphics g, Pen pen, float x, float y, float width, float height)
        {
            using (SolidBrush brush = new SolidBrush(pen.Color))
                g.FillRectangle(brush, x, y, width, height);
        }
    }
}
