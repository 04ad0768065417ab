/*
 * Holds one chart drill-down request in one of three forms, each filled by its own constructor: a
 * sector flag with market and symbol ids, an integer token, or an index name. Fields not set keep
 * their defaults (zero, false, empty string), and the properties can change any field afterward.
 */
using Core;

namespace Controls
{
    /// <summary>
    /// Equity chart drill down
    /// </summary>
    public class ChartSelection : IEventSource
    {
        private int _token;
        private int _mid, _sid;
        private bool _isSector;
        /// <summary>
        /// Starts empty, so IndexName returns an empty string rather than null until a caller
        /// assigns it.
        /// </summary>
        private string _indName = "";
        public ChartSelection()
        { }
        public ChartSelection(bool isSector, int marketId, int symbolId)
        {
            _isSector = isSector;
            _mid = marketId;
            _sid = symbolId;
        }
        public ChartSelection(int token)
        {
            _token = token;
        }
        public ChartSelection(string indexName)
        {
            _indName = indexName;
        }

        #region IEventSource
        public string EventSignature()
        {
            return "";
        }
        /// <summary>
        /// Returns null for any signature, so a selection cannot be rebuilt from one.
        /// </summary>
        public IEventSource NewInstance(string sig)
        {
            return null;
        }
        #endregion

        #region Properties
        public string IndexName
        {
            get { return _indName; }
            set { _indName = value; }
        }
        public int Token
        {
            get { return _token; }
            set { _token = value; }
        }
        public int MarketId
        {
            get { return _mid; }
            set { _mid = value; }
        }
        public int SymbolId
        {
            get { return _sid; }
            set { _sid = value; }
        }
        public bool IsSector
        {
            get { return _isSector; }
            set { _isSector = value; }
        }
        #endregion
    }
}
