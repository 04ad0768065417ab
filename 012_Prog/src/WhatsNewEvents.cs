namespace Prog
{
    /// <summary>
    /// Names, captions and file pieces of the bulk and block deals window. Each holds its own name
    /// as its value, so that equal names meet.
    /// </summary>
    public static class WhatsNewEvents
    {
        public const string ActiveMarket = "ActiveMarket";
        public const string BulkBlockDeals = "BulkBlockDeals";
        public const string BulkBlockPath = "BulkBlockPath";
        public const string BulkDeals = "BulkDeals";
        public const string Dealsxls = "Dealsxls";
        public const string Format = "Format";
        public const string Indicator = "Indicator";
        public const string MaxWeek = "MaxWeek";
        public const string TradeType = "TradeType";
        public const string Txt = "Txt";
    }
}
