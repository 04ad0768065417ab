namespace Core
{
    /// <summary>
    /// One market of the exchange list, as UC keeps it by market id.
    /// </summary>
    public class MarketStructure
    {
        public string mktName;

        public MarketStructure(string name)
        {
            mktName = name;
        }
    }
}
