namespace Prog
{
    /// <summary>
    /// Which list of the ticker a symbol is added to.
    /// </summary>
    public enum TickerDisplayType
    {
        AllSymbols,
        WatchList,
        Custom,
        Traded,
        IndexSymbol
    }
}
