namespace Charting.Graph
{
    /// <summary>
    /// Fixed texts and keys of the chart window: event names it listens to, tree-node captions,
    /// tags and keys of the index tree, scrip types, the template file name, and messages.
    /// </summary>
    internal static class GetResource
    {
        internal static class EventL
        {
            internal const string CMD_UPDATE_INDEX = nameof(Core.UpCalls.MCode.IndicesUpdate);
            internal const string CMD_UPDATE_STS = nameof(Core.UpCalls.MCode.SymbolTradeUpdate);
            internal const string CMD_UPDATE_INTRA = "CMD_UPDATE_INTRA";
            internal const string CMD_DUPLICATE_CHART = "CMD_DUPLICATE_CHART";
            internal const string CMD_THEME_CHANGED = "ThemeChanged";
            internal const string TICK_QUERY = "TQUPDATE_SYMBOL";
            internal const string Timeseries_CMD_HISTORY_UPDATED = "Timeseries_CMD_HISTORY_UPDATED";
        }

        internal const string BLANK = "";
        internal const string ZERO = "0";
        internal const string ONE = "1";
        internal const string COMMA = ",";

        internal const string IdxF = "Indices";
        internal const string FtIdx = "Future Indices";
        internal const string CFIdx = "Derivatives";
        internal const string TAG_IDX = "TAG_IDX";
        internal const string TAG_FTIDX = "TAG_FTIDX";
        internal const string KEY_IDX = "KEY_IDX";
        internal const string KEY_FTIDX = "KEY_FTIDX";
        internal const string KEY_CFIDX = "KEY_CFIDX";
        internal const string NODE_KEY = "NODE_KEY";
        internal const string WL = "WL";
        internal const string WLNode = "Watch Lists";

        internal const string MI_DERIVATIVES = "MI_DERIVATIVES";
        internal const string MI_WATCHLIST = "MI_WATCHLIST";
        internal const string MI_NIFTY50F = "NIFTY 50 F";
        internal const string MI_GOLDM1M = "GOLDM 1M";
        internal const string MI_GOLDM2M = "GOLDM 2M";
        internal const string MI_GOLDM3M = "GOLDM 3M";

        internal const string NC = "NC";
        internal const string NF = "NF";
        internal const string FUTIDX = "FUTIDX";
        internal const string XXIFUTIDX = "XXIFUTIDX";
        internal const string NSE_CASH = "NSE CASH";
        internal const string NSE_FUTIDX = "NSE FUTIDX";
        internal const string NSE_FUTIDXNFO = "NSE FUTIDX NFO";
        internal const string NSE_Futidx = "NSE Futidx";

        internal const string CHARTSERIES1 = "CHARTSERIES1";
        internal const string ChartTemplate = "ChartTemplate.dat";

        internal const string MULTIPLESERIESINCHARTLOADINGWILLREMOVEMULTIPLESERIESREEN =
            "Loading a chart removes the compared series from this chart. Continue?";
        internal const string THE_DATA_FILE_IS_LOADING_NPLEASE_WAIT_UNTIL_THE_PROCESS_HAS_COMPLETED =
            "The data file is loading.\nPlease wait until the process has completed.";
    }
}
