using System.Drawing;

namespace Prog
{
    /// <summary>
    /// Chart colours of the volume charts: the grid of the trades chart is drawn dark grey.
    /// </summary>
    public static class WApp
    {
        public static class PChartVolumesData
        {
            public static readonly Color ColorTrades = Color.DarkGray;
        }
    }
}
