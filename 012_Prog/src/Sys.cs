namespace Prog
{
    /// <summary>
    /// Event names the main frame's shell listens on and raises, and the stars window key. Each
    /// holds its own name as its value, so that equal names meet.
    /// </summary>
    public static class Sys
    {
        public const string DateFormatChange = "DateFormatChange";
        public const string EData = "EData";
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
