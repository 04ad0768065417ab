using System.Drawing;

namespace Charting.Graph
{
    /// <summary>Colours as the chart control takes them (OLE colour values).</summary>
    internal static class ConvertColor
    {
        internal static int Convert(Color color)
        {
            return ColorTranslator.ToOle(color);
        }
    }
}
