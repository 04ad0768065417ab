namespace StockChart.QS
{
    /// <summary>Keys of the chart's signal lines in ChartCtrl.SignalDict and their settings file.</summary>
    public static class XLineType
    {
        public const string SMA = "SMA";
        public const string BuyVsSell = "BuyVsSell";
        public const string CrownVol = "CrownVol";
        public const string Rdp = "Rdp";
        public const string KDJ = "KDJ";
    }
}
