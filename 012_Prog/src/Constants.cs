namespace Prog
{
    /// <summary>
    /// Feature codes and captions that the main frame's menus and toolbar pass to
    /// FeatureMaster and to the menu items (004 reads them as C.X), and the ticker's menu texts and
    /// file names. Each holds its own name as its value, so that equal names meet.
    /// </summary>
    public static class Constants
    {
        public const string APPF = "APPF";
        public const string BCU = "BCU";
        public const string BackgroundColor = "BackgroundColor";
        public const string CLIENT = "CLIENT";
        public const string CLIENTMGMT = "CLIENTMGMT";
        public const string CO = "CO";
        public const string CONFIG = "CONFIG";
        public const string ChangeFonts = "ChangeFonts";
        public const string Classification = "Classification";
        public const string DAD = "DAD";
        public const string DEF = "DEF";
        public const string DEM = "DEM";
        public const string DESIGN = "DESIGN";
        public const string DESIGNER = "DESIGNER";
        public const string DOC = "DOC";
        public const string DOST = "DOST";
        public const string Direction = "Direction";
        public const string EDIT = "EDIT";
        public const string EML = "EML";
        public const string EMP = "EMP";
        public const string EVENT = "EVENT";
        public const string EXP = "EXP";
        public const string EXPEND = "EXPEND";
        public const string FILE_NIFTY = "FILE_NIFTY";
        public const string FILE_SENSEX = "FILE_SENSEX";
        public const string FORECAST = "FORECAST";
        public const string Fast = "Fast";
        public const string GR = "GR";
        public const string GUI = "GUI";
        public const string HIGH = "HIGH";
        public const string HO = "HO";
        public const string IN = "IN";
        public const string INV = "INV";
        public const string IndustryClassification = "IndustryClassification";
        public const string LEAD = "LEAD";
        public const string LO = "LO";
        public const string LOD = "LOD";
        public const string LODES = "LODES";
        public const string MAR = "MAR";
        public const string MII = "MII";
        public const string ML = "ML";
        public const string MULT = "MULT";
        public const string Medium = "Medium";
        public const string NEW = "NEW";
        public const string NEWS = "NEWS";
        public const string ODL = "ODL";
        public const string OFDS = "OFDS";
        public const string OPT = "OPT";
        public const string POST = "POST";
        public const string PWD = "PWD";
        public const string RAP = "RAP";
        public const string REC = "REC";
        public const string RENU = "RENU";
        public const string REW = "REW";
        public const string RTSS = "RTSS";
        public const string Reset = "Reset";
        public const string ResetAll = "ResetAll";
        public const string SESSION = "SESSION";
        public const string SHEET = "SHEET";
        public const string SIR = "SIR";
        public const string SMII = "SMII";
        public const string SNAP = "SNAP";
        public const string SS = "SS";
        public const string STUF = "STUF";
        public const string STUFKEY = "STUFKEY";
        public const string Sectors_Indices = "Sectors_Indices";
        public const string Slow = "Slow";
        public const string Speed = "Speed";
        public const string Start = "Start";
        public const string Statistical = "Statistical";
        public const string Stop = "Stop";
        public const string Symbols = "Symbols";
        public const string TNEWS = "TNEWS";
        public const string TUT = "TUT";
        public const string TimeAndSales = "TimeAndSales";
        public const string UL = "UL";
        public const string UM = "UM";
        public const string USER = "USER";
        public const string USL = "USL";
        public const string WL = "WL";
        public const string WWKKKK = "WWKKKK";
        public const string WatchList = "WatchList";
    }
}
