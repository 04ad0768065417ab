namespace Prog
{
    /// <summary>
    /// Keys of the trend scanner's table layouts. They are the keys FrmTrendScanner.InitTable loads
    /// the layouts under, so a layout saved on close is the one loaded next time.
    /// </summary>
    public static class TableIds
    {
        public static readonly string TS_Bullish = Strings.Strings.Get(1587);
        public static readonly string TS_Bearish = Strings.Strings.Get(1610);
        public static readonly string TS_Others = Strings.Strings.Get(1629);
        public static readonly string TS_All = Strings.Strings.Get(1650);
    }
}
