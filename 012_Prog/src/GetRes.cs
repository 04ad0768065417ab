namespace Prog
{
    /// <summary>
    /// Hidden texts of the history and research download windows (addresses, paths, messages,
    /// record separators). Each holds a placeholder made of the class and its name, never the
    /// text, so that equal names meet and different ones stay apart. Worked out from the callers:
    /// the space and the path separator hold those characters, and the two download kinds hold
    /// the names of DwdHistbacklog.DownloadType that they are compared with.
    /// </summary>
    internal static class GetRes
    {
        internal const string BackLogQry = "GetRes.BackLogQry";
        internal const string CompHistDateURL = "GetRes.CompHistDateURL";
        internal const string ContactAdmin = "GetRes.ContactAdmin";
        internal const string DATHMU = "GetRes.DATHMU";
        internal const string DQDLCompResRpt = "GetRes.DQDLCompResRpt";
        internal const string Day = "GetRes.Day";
        internal const string DayPath = "GetRes.DayPath";
        internal const string DwndResRpt = "GetRes.DwndResRpt";
        internal const string ECX = "GetRes.ECX";
        internal const string FetchingHData = "GetRes.FetchingHData";
        internal const string FileDwnd = "GetRes.FileDwnd";
        internal const string FilterRptCz = "GetRes.FilterRptCz";
        internal const string GetHData = "GetRes.GetHData";
        internal const string HData = "GetRes.HData";
        internal const string HistByDateURL = "GetRes.HistByDateURL";
        internal const string HistDateDwnled = "GetRes.HistDateDwnled";
        internal const string HistNoRespMsg = "GetRes.HistNoRespMsg";
        internal const string HistNotFoundMsg = "GetRes.HistNotFoundMsg";
        internal const string HistPriceForm = "GetRes.HistPriceForm";
        internal const string Mon = "GetRes.Mon";
        internal const string MonthPath = "GetRes.MonthPath";
        internal const string Mu = "GetRes.Mu";
        internal const string NoQuotesFoundMsg = "GetRes.NoQuotesFoundMsg";
        internal const string NoRespMsg = "GetRes.NoRespMsg";
        internal const string OHLCDataReady = "GetRes.OHLCDataReady";
        internal const string OhlcByDate = "BYDATE";
        internal const string OhlcBySym = "BYSYMBOL";
        internal const string OnFinishHDwn = "GetRes.OnFinishHDwn";
        internal const string OnStartHDwn = "GetRes.OnStartHDwn";
        internal const string PDFonlyRpt = "GetRes.PDFonlyRpt";
        internal const string RefEEdge = "GetRes.RefEEdge";
        internal const string RestQ = "GetRes.RestQ";
        internal const string SDQL = "GetRes.SDQL";
        internal const string SSp = "\\";
        internal const string SpaceStr = " ";
        internal const string Txx = "GetRes.Txx";
        internal const string UniversePath = "GetRes.UniversePath";
        internal const string Weeek = "GetRes.Weeek";
        internal const string WeekPath = "GetRes.WeekPath";
    }
}
