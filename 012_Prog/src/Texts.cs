namespace Prog
{
    /// <summary>
    /// Texts of the opportunity finder. HYPHEN holds the hyphen shown for an empty value; every
    /// other holds its own name as its value.
    /// </summary>
    public static class Texts
    {
        public const string HYPHEN = "-";
        public const string ALL_FW = "ALL_FW";
        public const string ALL_FWD = "ALL_FWD";
        public const string TBL_PLACE_MSG_13 = "TBL_PLACE_MSG_13";
    }
}
