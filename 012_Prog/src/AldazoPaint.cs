using System.Drawing;

namespace Prog
{
    // The drawing calls of the Aldazo chart's axes, each written as the call its site implies:
    // the canvas is filled with the background brush, the axes are drawn with the axis pen.

    /// <summary>
    /// Fills the chart's canvas with the given brush.
    /// </summary>
    internal static class ChartConfigResolver
    {
        internal static void SetCanvasProperties(Graphics g, Brush background, Rectangle bounds)
        {
            g.FillRectangle(background, bounds);
        }
    }

    /// <summary>
    /// The chart's background brush: black.
    /// </summary>
    internal static class ControlOptionsFactory
    {
        internal static Brush Get()
        {
            return Brushes.Black;
        }
    }

    /// <summary>
    /// Draws one axis line with the given pen.
    /// </summary>
    internal static class GroupResolver
    {
        internal static void DrawLine(Graphics g, Pen pen, int x1, int y1, int x2, int y2)
        {
            g.DrawLine(pen, x1, y1, x2, y2);
        }
    }

    /// <summary>
    /// The axis pen: white, to stand out on the black canvas.
    /// </summary>
    internal static class GraphOptionsFactory
    {
        internal static Pen Get()
        {
            return Pens.White;
        }
    }
}
