namespace Prog
{
    /// <summary>
    /// Column names of the opportunity finder's symbol rows and sort fields. NAME, CODE, OPEN,
    /// HIGH, LOW and CLOSE hold the column names its row handlers read ("Security ID", "TOKEN",
    /// "Open", ...); every other holds its own name as its value.
    /// </summary>
    public static class Fields
    {
        public const string NAME = "Security ID";
        public const string CODE = "TOKEN";
        public const string OPEN = "Open";
        public const string HIGH = "High";
        public const string LOW = "Low";
        public const string CLOSE = "Close";
        public const string LAST = "LAST";
        public const string NET_CH = "NET_CH";
        public const string PER_NET_CH = "PER_NET_CH";
        public const string TOT_TRD_QTY = "TOT_TRD_QTY";
        public const string LTQ = "LTQ";
        public const string PER_OPN_VAR = "PER_OPN_VAR";
        public const string DELTA = "DELTA";
        public const string IV = "IV";
        public const string UNDER_LYING = "UNDER_LYING";
        public const string TOP = "TOP";
        public const string PREMIUM = "PREMIUM";
        public const string TOT_BUY_QTY = "TOT_BUY_QTY";
    }
}
