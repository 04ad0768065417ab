namespace Prog
{
    /// <summary>
    /// Menu keys, field names, event names and captions that the main frame's shell reads as L.X or
    /// Literals.X. Each holds its own name as its value, so that equal names meet, but the data
    /// fields and refresh event the index strips read, NoChange, their number text for no change,
    /// and UpdateLTD, the feed's last-trade date the menu bar's clock shows.
    /// </summary>
    public static class Literals
    {
        public const string ABOUT = "ABOUT";
        public const string BKRWL = "BKRWL";
        public const string BSOKey = "BSOKey";
        public const string BST = "BST";
        public const string BSTKey = "BSTKey";
        public const string BrokerageKey = "BrokerageKey";
        public const string CAG = "CAG";
        public const string ChangePC = "ChangePC";
        public const string ChangeSuffix = "ChangeSuffix";
        public const string DESC = "DESC";
        public const string EML = "EML";
        public const string FcrKey = "FcrKey";
        public const string FutChangePC = "PC";
        public const string FutPointChange = "NC";
        public const string HELP = "HELP";
        public const string ID = "ID";
        public const string IdxListFile = "IdxListFile";
        public const string LTD = "LTD";
        public const string LTP = "IndexTicks";
        public const string LTPRaw = "PRICE";
        public const string LogoR = "LogoR";
        public const string ML = "ML";
        public const string MNEWWL = "MNEWWL";
        public const string MYWL = "MYWL";
        public const string NewWL = "NewWL";
        public const string NoChange = "0.00";
        public const string OO = "OO";
        public const string OOKey = "OOKey";
        public const string ORERSUMMARY = "ORERSUMMARY";
        public const string OmsMarketState = "OmsMarketState";
        public const string PROFILE = "PROFILE";
        public const string PointChange = "Change";
        public const string SPLY = "SPLY";
        public const string SS = "SS";
        public const string STK = "STK";
        public const string SaveUserData = "SaveUserData";
        public const string Select = "Select";
        public const string StartMessagewinArgs = "StartMessagewinArgs";
        public const string Startmessage = "Startmessage";
        public const string TOK = "TOK";
        public const string TYPE = "TYPE";
        public const string TradeBookKey = "TradeBookKey";
        public const string USW = "USW";
        public const string UpdateIndex = nameof(Core.UpCalls.MCode.IndicesUpdate);
        public const string UpdateLTD = Core.EventManager.TIME_UPDATE_COMMAND;
        public const string WL = "WL";
        public const string WWKKKK = "WWKKKK";
        public const string _FNO = "_FNO";
        public const string _File = "_File";
        public const string _Help = "_Help";
        public const string _Limit = "_Limit";
        public const string _Reports = "_Reports";
        public const string _Tools = "_Tools";
        public const string _Trades = "_Trades";
        public const string _View = "_View";
        public const string _Watch = "_Watch";
        public const string _Workspace = "_Workspace";
        public const string startmessagewin = "startmessagewin";

        /// <summary>Event names and window keys of the core shell.</summary>
        public static class CORE
        {
            public const string Chart = "Chart";
            public const string CommandFormat = "CommandFormat";
            public const string ListSeparator = "ListSeparator";
            public const string ScripBar = "ScripBar";
            public const string SetScrip = "SetScrip";
            public const string ThemeChanged = "ThemeChanged";
        }

        /// <summary>Names shared by the index strips.</summary>
        public static class Shared
        {
            public const string OpenFileToolbarToolTip = "OpenFileToolbarToolTip";
            public const string OpenTypeFont = "OpenTypeFont";
        }

        /// <summary>Log captions.</summary>
        public static class Logger
        {
            public const string errorGetEmbeddedResourceCommands = "errorGetEmbeddedResourceCommands";
        }

        /// <summary>Events the shell raises for other windows.</summary>
        public static class CommandEventsReceived
        {
            public const string FuturesPanelScrip = "FuturesPanelScrip";
        }
    }
}
