namespace Prog
{
    /// <summary>
    /// Market ids the market meter switches on, as Core.Helper.Segment numbers them, and the
    /// watch-list entry its market combo appends after the broker markets (0, which no market
    /// takes).
    /// </summary>
    public enum MARKET_SEGMENT
    {
        WATCHLIST = 0,
        NSE_CM = (int)Core.Helper.Segment.NSECASH,
        NSE_FO = (int)Core.Helper.Segment.NSEFO,
    }
}
