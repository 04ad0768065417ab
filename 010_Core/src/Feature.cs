namespace Core
{
    /// <summary>
    /// Feature codes. The numbered ones are checked with FeatureMaster.Accepted(int) and
    /// AcceptedSilent(int), which take a feature as granted when the feature answer lists its
    /// number or its name; the two named ones are menu keys.
    /// </summary>
    public static class Feature
    {
        public const string CONTRACT_INFO = "CONTRACT_INFO";
        public const string Symbol_FetchReutersNews = "Symbol_FetchReutersNews";

        public const int Announcement = 1;
        public const int Detailed_View = 2;
        public const int Fut_Spread = 3;
        public const int HomeWindow = 4;
        public const int Liveincrscanner = 5;
        public const int LoadSave_Specials = 6;
        public const int Market_Breadth = 7;
        public const int Market_Dynamics = 8;
        public const int Market_Map = 9;
        public const int Moving_Avg = 10;
        public const int News_TT_Feed = 11;
        public const int Opp_Finder = 12;
        public const int RSI_RRG_Sector_Analysis = 13;
        public const int RSI_RRG_Symbol_RRG = 14;
        public const int Rollover_Strength = 15;
        public const int Status_All_Market_Monitor = 16;
        public const int Status_Monitor = 17;
        public const int Symbol_Chart = 18;
        public const int Symbol_Monitor = 19;
        public const int Symbol_Movement = 20;
        public const int TS_Summary = 21;
        public const int Technical_Cross_RS = 22;
        public const int Technical_Scanners_Unusual_Volume = 23;
        public const int Technical_Scanners_hilo = 24;
        public const int Top_5 = 25;
        public const int Top_Stocks = 26;
        public const int Trend_Scanner = 27;
    }
}
