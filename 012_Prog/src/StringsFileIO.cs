namespace Prog
{
    /// <summary>
    /// Stored names of the multi-chart workspace: its default watch-list marker, the cash market's
    /// first list and the store key of its nine chart symbols. Each holds its own name as its
    /// value, so that equal names meet.
    /// </summary>
    public static class StringsFileIO
    {
        public static class MultiCharts
        {
            public const string WatchListsDefault = "WatchListsDefault";
            public const string TC_WLHC = "TC_WLHC";
        }

        public static class Stores
        {
            public const string Multi_charts_New = "Multi_charts_New";
        }
    }
}
