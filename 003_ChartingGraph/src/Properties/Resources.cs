namespace Charting.Properties
{
    /// <summary>
    /// The chart part's own resource strings: the MACD indicator and signal names, the close
    /// series suffix it reads from, and the data view's name.
    /// </summary>
    internal static class Resources
    {
        internal static string Data { get { return "Data"; } }

        internal static string MACD { get { return "MACD"; } }

        /// <summary>The suffix of the close series, after the symbol name.</summary>
        internal static string clBlue { get { return ".close"; } }

        /// <summary>The suffix of the MACD signal line, after the indicator name.</summary>
        internal static string tsOscillator { get { return "Signal"; } }

        /// <summary>The MACD signal line series.</summary>
        internal static string CHOSC { get { return MACD + tsOscillator; } }

        internal static string macdbuy { get { return "MACD buy signal"; } }

        internal static string macdsell { get { return "MACD sell signal"; } }
    }
}
