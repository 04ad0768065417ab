namespace Controls
{
    /// <summary>
    /// Window-title helpers shared by the scanner lists.
    /// </summary>
    public static class UControls
    {
        /// <summary>
        /// A list window's title: its own text followed by the market name, a separator and the
        /// selected index name, e.g. "Bullish NSE Nifty".
        /// </summary>
        public static string InstrumentPlusIndname(string title, string market, string separator, string indName)
        {
            return string.Concat(title, market, separator, indName);
        }
    }
}
