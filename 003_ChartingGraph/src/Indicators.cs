namespace Charting.Graph
{
    /// <summary>
    /// Indicator names the chart treats apart: overlays, drawn on the price panel, and the
    /// option-data indicators, which get guide lines in their own panel.
    /// </summary>
    internal static class Indicators
    {
        internal const string OverlayPrefix = "Overlay";
        internal const string Overlay1 = "siMA";
        internal const string Overlay2 = "siSuperTrend";
        internal const string Overlay3 = "Bollinger Bands";
        internal const string Overlay4 = "Parabolic SAR";
        internal const string Overlay5 = "Moving Average Envelope";
        internal const string Overlay6 = "Keltner Channel";
        internal const string Overlay7 = "Exponential Moving Average";
        internal const string Overlay8 = "Weighted Moving Average";
        internal const string Overlay9 = "Linear Regression Forecast";
        internal const string Overlay10 = "High Low Bands";

        internal const string PPeIndy = "PPe";
        internal const string OPCIndy = "OPC";
        internal const string CPCIndy = "CPC";
        internal const string PVOLIndy = "PVOL";
        internal const string CVOLIndy = "CVOL";
        internal const string POIIndy = "POI";
        internal const string CTVOLIndy = "CTVOL";
        internal const string PTVOLIndy = "PTVOL";
    }
}
