namespace Prog
{
    /// <summary>
    /// Message and caption keys of the opportunity finder; each holds its own name as its value, so that equal names meet.
    /// </summary>
    public static class ColText
    {
        public const string COL_VIEW_MSG_10 = "COL_VIEW_MSG_10";
        public const string COL_VIEW_MSG_14 = "COL_VIEW_MSG_14";
        public const string LAST_PRICE = "LAST_PRICE";
        public const string MAXPAIN = "MAXPAIN";
    }
}
