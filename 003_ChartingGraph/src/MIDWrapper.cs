namespace Charting.Graph
{
    /// <summary>A market id, as the index tree hands it from a market node to its groups.</summary>
    internal class MIDWrapper
    {
        public int mktId;
    }
}
