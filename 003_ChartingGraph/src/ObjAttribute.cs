namespace Charting.Graph
{
    /// <summary>
    /// Names the chart code builds its series and line objects from: the price series suffixes
    /// after the symbol name, the prefixes of the guide lines, and the value format.
    /// </summary>
    internal static class ObjAttribute
    {
        internal const string OpenSeriesName = ".open";
        internal const string HighSeriesName = ".high";
        internal const string LowSeriesName = ".low";
        internal const string CloseSeriesName = ".close";
        internal const string VolumeSeriesName = ".volume";

        internal const string FloatStringForamt = "0.00";

        internal const string HTH1 = "HTH1";
        internal const string HTH2 = "HTH2";
        internal const string PPLine = "PPLine";
        internal const string HSCR = "HSCR";
    }
}
