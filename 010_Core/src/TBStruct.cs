namespace Core
{
    /// <summary>
    /// What is open on one symbol among the backlog-trade windows (FeatureMaster.TsScripsData):
    /// how many windows, and whether time and sales, the filtered trades or the symbol movement
    /// is one of them. A class, so the windows change the entry in place.
    /// </summary>
    public class TBStruct
    {
        public int count;
        public bool tsales;
        public bool tsfilter;
        public bool symmove;
    }
}
