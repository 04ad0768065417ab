using System;
using Core;

namespace Prog
{
    /// <summary>
    /// Serializable with a parameterless constructor, so a selection can be stored and rebuilt
    /// later.
    /// </summary>
    [Serializable]
    public class MarketSymbolSelection : IMarketSymbol, IEventSource
    {
        private int mid;
        private int sid;

        /// <summary>
        /// Market symbol constructor
        /// </summary>
        /// <param name="marketId">market id</param>
        /// <param name="symbolId">Symbol id</param>
        public MarketSymbolSelection(int marketId, int symbolId)
        {
            sid = symbolId;
            mid = marketId;
        }

        /// <summary>
        /// de-serialization constructor doesn't init anything
        /// </summary>
        public MarketSymbolSelection()
        {
        }

        /// <summary>
        /// Symbol id or token
        /// </summary>
        public int SymbolId
        {
            set { sid = value; }
            get { return sid; }
        }

        /// <summary>
        /// Market id
        /// </summary>
        public int MarketId
        {
            set { mid = value; }
            get { return mid; }
        }

        #region IEventSource Members

        /// <summary>
        /// event signature implmentation using reflection
        /// </summary>
        /// <returns>event signature</returns>
        public string EventSignature()
        {
            // The signature joins the assembly-qualified type name, market id and symbol id with
            // ':'. For example, market 3 and symbol 1205 give "<type>:3:1205".
            string type_str = typeof(MarketSymbolSelection).AssemblyQualifiedName;
            string signature = type_str + ":" + mid + ":" + sid;
            return signature;
        }

        /// <summary>
        /// IEventSource implementation
        /// </summary>
        /// <param name="sig">Event signature to parse.</param>
        /// <returns>IEventSource object</returns>
        public IEventSource NewInstance(string sig)
        {
            string[] split = sig.Split(new char[] { ':' });
            return MarketSymbolSelection.New(Convert.ToInt32(split[0]), Convert.ToInt32(split[1]));
        }

        #endregion

        /// <summary>
        /// New instance function. Use by event source client to create an instance based on the signature
        /// </summary>
        /// <param name="marketId"></param>
        /// <param name="symbolId"></param>
        /// <returns></returns>
        public static MarketSymbolSelection New(int marketId, int symbolId)
        {
            return new MarketSymbolSelection(marketId, symbolId);
        }        
    }

}
