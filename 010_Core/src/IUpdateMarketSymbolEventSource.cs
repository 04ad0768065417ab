namespace Core
{
    /// <summary>Event source naming a market and a symbol, read-only.</summary>
    public interface IUpdateMarketSymbolEventSource
    {
        int MarketId { get; }
        int SymbolId { get; }
    }
}
