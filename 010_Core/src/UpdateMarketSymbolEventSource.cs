/*
 * An immutable pair of market and symbol ids, handed to handlers that read them through the
 * IUpdateMarketSymbolEventSource interface.
 */
namespace Core
{
    /// <summary>Event source carrying a market and a symbol.</summary>
    public class UpdateMarketSymbolEventSource : IUpdateMarketSymbolEventSource
    {        ///<summary>Market's ID.</summary>
        int mid;
        ///<summary>Symbol Id.</summary>
        int sid;
        /// <summary>
        /// Both ids are fixed here and exposed read-only, so they never change after construction.
        /// </summary>
        public UpdateMarketSymbolEventSource(int marketId, int symbolId)
        {
            mid = marketId;
            sid = symbolId;
        }

        #region IUpdateMarketSymbolEventSource

        public int MarketId
        {
            get
            {
                return mid;
            }
        }

        public int SymbolId
        {
            get
            {
                return sid;
            }
        }       

        #endregion
    }    
}
