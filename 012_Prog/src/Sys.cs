namespace Prog
{
    /// <summary>
    /// Event names the main frame's shell listens on and raises, and the stars window key. EData
    /// is the feed's last-trade date (Core.EventManager.TIME_UPDATE_COMMAND), DateFormatChange the
    /// new trade date the tick store and the news cache wait for; the others hold their own name
    /// as their value, so that equal names meet.
    /// </summary>
    public static class Sys
    {
        public const string DateFormatChange = "MARKET_OPEN_EVENT";
        public const string EData = Core.EventManager.TIME_UPDATE_COMMAND;
        public const string ExecShortcut = "ExecShortcut";
        public const string HDData = "HDData";
        public const string MyPortfolioMsg1 = "MyPortfolioMsg1";
        public const string News = "News";
        public const string OpenWorkspace = "OpenWorkspace";
        public const string Opportunity = "Opportunity";
        public const string ResearchMail = "ResearchMail";
        public const string SaveUser = "SaveUser";
        public const string ShowAlert = "ShowAlert";
        public const string Stars = "Stars";
        public const string SymShowAlert = "SymShowAlert";
        public const string UTCCompleted = "UTCCompleted";
    }
}
