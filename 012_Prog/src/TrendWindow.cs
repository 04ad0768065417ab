namespace Prog
{
    /// <summary>
    /// The windows the trend scanner opens for the symbols of its bullish, bearish and open-interest
    /// tabs, by the type names the workspace manager creates.
    /// </summary>
    public static class TrendWindow
    {
        public const string BullishId = "FrmTrendScanBullSymList";
        public const string BearishId = "FrmTrendScanBearSymList";
        public const string OthersId = "FrmTrendScanOISymList";
    }
}
