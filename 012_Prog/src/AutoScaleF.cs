using System.Drawing;
using System.Globalization;

namespace Prog
{
    /// <summary>
    /// The surface a chart scales its axis texts for: the graphics it measures with, the culture
    /// its numbers are written in and the area it fills.
    /// </summary>
    public class AutoScaleF
    {
        public readonly Graphics Graphics;
        public readonly CultureInfo Culture;
        public readonly Rectangle Bounds;

        public AutoScaleF(Graphics graphics, CultureInfo culture, Rectangle bounds)
        {
            Graphics = graphics;
            Culture = culture;
            Bounds = bounds;
        }
    }
}
