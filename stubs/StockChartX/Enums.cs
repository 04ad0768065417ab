// Stand-in for the StockChartX ActiveX chart control: the enums and helper types of its
// STOCKCHARTXLib type library that the chart code names. It draws no chart.
namespace STOCKCHARTXLib
{
    /// <summary>Kinds of chart objects (drawn lines, masks, indicators, series).</summary>
    public enum ObjectType
    {
        oChartSeries = 500,
        oChartLineSeries = 501,
        oChartBarSeries = 502,
        oChartPointSeries = 503,
        oChartLine = 504,
        ObjectChartLine = 504,
        oChartXYSeries = 505,
        oChartIndicator = 506,
        ObjectIndicator = 506,
        oChartShape = 507,
        oChartText = 508,
        ObjectChartMask = 509,
        ObjectFibonacciRetracement = 510,
    }

    /// <summary>Price series styles; the values match Charting.Graph.ChartingStyle.</summary>
    public enum SeriesType
    {
        OHLC = 500,
        Candle = 501,
        Line = 502,
        Bar = 503,
        stVolumeChart = 504,
        HLC = 506,
    }

    /// <summary>Indicators the stand-in computes, by the ids it reports in EnumIndicator.</summary>
    public enum Indicator
    {
        siMA = 1,
        siRSI = 2,
        tsiMACD = 3,
        siStochasticOscillator = 56,
        siSuperTrend = 84,
    }

    public enum ScaleType
    {
        Linear = 1,
        Semilog = 2,
    }

    public enum ScaleAlignment
    {
        Left = 1,
        Right = 2,
    }

    public enum MousePointer
    {
        Arrow = 0,
        CrossHair = 2,
    }

    public enum FillStyle
    {
        stFillstyleOpaque = 0,
        stFillstyleTransparent = 1,
    }

    public enum ZOrder
    {
        zOrderBack = 0,
        zOrderFront = 1,
    }

    /// <summary>Hands out series colours in turn (OLE colour values).</summary>
    public static class ColorSelector
    {
        private static readonly uint[] Colors =
        {
            0x0000FF, 0x00A000, 0xFF0000, 0x00A0FF, 0xA000A0, 0xA0A000, 0x808080, 0x0060C0,
        };

        private static int _next;

        public static void Init()
        {
            _next = 0;
        }

        public static uint NextColor()
        {
            uint color = Colors[_next % Colors.Length];
            _next++;
            return color;
        }
    }
}
