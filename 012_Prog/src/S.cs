namespace Prog
{
    /// <summary>
    /// Event names, window names, table layout keys and message keys of the gross delivery and
    /// market turnover windows. SymbolLive is the feed's symbol change; the others hold their own
    /// name as their value, so that equal names meet.
    /// </summary>
    public static class S
    {
        public const string CRORELAKHS = "CRORELAKHS";
        public const string FrmSym = "FrmSym";
        public const string NO_TURNOVER_FOR_INACTIVE_MARKET = "NO_TURNOVER_FOR_INACTIVE_MARKET";
        public const string PLEASE_TRY_LATER = "PLEASE_TRY_LATER";
        public const string SvcSymbolChart3 = "SvcSymbolChart3";
        public const string SvcSymbolChart4 = "SvcSymbolChart4";
        public const string SymbolLive = Core.Command.UPDATE_SYMBOL;
        public const string SymbolSelected = "SymbolSelected";
        public const string TblGddDailyData = "TblGddDailyData";
        public const string TblGddDailyData2 = "TblGddDailyData2";
        public const string TblGddDailyData3 = "TblGddDailyData3";
    }
}
