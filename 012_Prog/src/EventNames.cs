namespace Prog
{
    /// <summary>
    /// Event names of the detail quote and trend scanner windows. The today refresh is the feed's
    /// symbol change (with its token); the others hold their own name as their value, so that equal
    /// names meet.
    /// </summary>
    public static class EventNames
    {
        public const string EV_SYMBOL_SELECTED = "EV_SYMBOL_SELECTED";
        public const string EV_TODAY_REFRESH = Core.Command.UPDATE_SYMBOL;
        public const string UpdateLT = "UpdateLT";
        public const string TradingStatus = "TradingStatus";
        public const string PRE_OiExecuted = "PRE_OiExecuted";
        public const string ClickBullish = "ClickBullish";
        public const string ClickBearish = "ClickBearish";
        public const string ClickOthers = "ClickOthers";
    }
}
