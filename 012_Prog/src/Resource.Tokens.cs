namespace Prog
{
    /// <summary>
    /// Replies of the admin-message service that carry no message. Each holds its own name as its
    /// value, so that equal names meet.
    /// </summary>
    public static class Resource
    {
        public const string ChangePWToken = "ChangePWToken";

        // The line break of multi-line messages, the index the market meter opens on for NSE
        // cash (as the other index windows name it), and the equity series code.
        public const string NEWLINE = "\r\n";
        public const string NIFTY50INDEX = "NIFTY 50";
        public const string EXCHSERIES_EQ_CODE = "EQ";
    }
}
