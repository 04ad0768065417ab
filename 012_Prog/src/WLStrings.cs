namespace Prog
{
    /// <summary>
    /// Window, feature and file names of the flash panel. Each holds its own name as its value, so
    /// that equal names meet.
    /// </summary>
    public static class WLStrings
    {
        public const string BoardMeetings = "BoardMeetings";
        public const string BoardMtgs = "BoardMtgs";
        public const string FiiDiiActivity = "FiiDiiActivity";
        public const string GlobalDashBoard = "GlobalDashBoard";
        public const string NewFlash = "NewFlash";
        public const string RBIRefRate = "RBIRefRate";
        public const string Type_NewFlash = "Type_NewFlash";
        public const string _DataPath = "_DataPath";
        public const string _FII_TxtName = "_FII_TxtName";
    }
}
