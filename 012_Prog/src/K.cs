namespace Prog
{
    /// <summary>
    /// Keys and texts of the market turnover window. The space, the empty text and the retail
    /// variant code hold those values, the update event is the one the turnover calculation
    /// raises (EventID.MktTurnOverChanged); every other holds its own name as its value, so that
    /// equal names meet.
    /// </summary>
    public static class K
    {
        public const string MKTTURNOVER = "MKTTURNOVER";
        public const string MKTTURNOVERCONTROLS = "MKTTURNOVERCONTROLS";
        public const string MKTTURNOVERHISTORY = "MKTTURNOVERHISTORY";
        public const string NA = "NA";
        public const char RETAIL_VARIANT = 'R';
        public const string SPACE = " ";
        public const string STR_EMPTY = "";
        public const string S_UPDATE_TURNOVER = EventID.MktTurnOverChanged;
    }
}
