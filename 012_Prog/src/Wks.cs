namespace Prog
{
    /// <summary>
    /// Window names and caption keys of the workspace windows. Each holds its own name as its
    /// value, so that equal names meet.
    /// </summary>
    public static class Wks
    {
        public static class Msg
        {
            public const string ovrvw = "ovrvw";
            public const string wksPnlClbl = "wksPnlClbl";
        }
    }
}
