namespace Prog
{
    /// <summary>
    /// Field ids of the real-time symbol values that the roll-over window reads through
    /// Data.Symbol.Value: the keys of Data.Symbol's value table (VOL, PRICE, OI) and, for the
    /// expiry, the scrip master column that Symbol.Value falls back to.
    /// </summary>
    public static class FD
    {
        public const string RT_VOLUME = "VOL";
        public const string RT_LASTTRADEPRICE = "PRICE";
        public const string RT_OPENINTEREST = "OI";
        public const string RT_EXPIRYDATE = "Expiry";
    }
}
