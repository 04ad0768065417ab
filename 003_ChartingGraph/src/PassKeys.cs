namespace Charting.Graph
{
    /// <summary>
    /// Series of an indicator beyond its first line. Trend2 is the SuperTrend's second line (the
    /// band while the trend is down), named after the SuperTrend series.
    /// </summary>
    public enum PassKeys
    {
        Trend2,
    }

    public static class PassKeysExtensions
    {
        /// <summary>The series name of the key: the SuperTrend series name followed by "2".</summary>
        public static string QFormat(this PassKeys key)
        {
            switch (key)
            {
                case PassKeys.Trend2:
                    return QKeys.Indicator.SpTrend + "2";
            }
            return key.ToString();
        }
    }
}
