namespace Core
{
    /// <summary>
    /// Broadcast field ids for Data.Symbol.Value: the live total buy quantity and traded value,
    /// and the lot size from the scrip master.
    /// </summary>
    public static class BdcstField
    {
        public const string TotalBuy = "BT";
        public const string TradedValue = "TVAL";
        public const string LotSize = "MinimumLotQnt";
    }
}
