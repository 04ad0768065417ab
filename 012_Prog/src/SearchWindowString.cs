namespace Prog
{
    /// <summary>
    /// Entries the scanners add to their index lists beside the index names: the equity list, the
    /// F&amp;O-underlyings list, the lists header and the preselected default index. Each holds its
    /// own name as its value, so that equal names meet.
    /// </summary>
    public static class SearchWindowString
    {
        public const string strEQ = "strEQ";
        public const string strNFO = "strNFO";
        public const string strIList = "strIList";
        public const string strNifty50 = "strNifty50";
    }
}
