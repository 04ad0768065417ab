using Core;

namespace Charting.Graph
{
    /// <summary>
    /// Counts the index nodes a group of the index tree will hold: every named index whose mapped
    /// token list fits within FeatureMaster.TotalSymbol (the same test FillIndices adds nodes by).
    /// </summary>
    internal class IndexCounter
    {
        public MIDWrapper market;
        public int len;

        public void CountIndex(string index)
        {
            if (string.IsNullOrEmpty(index)) return;
            var mapped = Symbols.SIMap.MappedTokensList(market.mktId, index);
            if (mapped != null && mapped.Count <= FeatureMaster.TotalSymbol)
                ++len;
        }
    }
}
