namespace Prog
{
    /// <summary>
    /// Codes and values of the heartbeat reply, and the paths of the message requests. The codes
    /// are the two upper-case letters MainProg.htimer_Elapsed cuts from each reply line; the paths
    /// follow the server's address and take the message id at their end.
    /// </summary>
    public static class Ws
    {
        public const string Sts = "ST";
        public const string Invalid = "Invalid";
        public const string ADsession = "ADsession";
        public const string Msg = "MS";
        public const string NoMsg = "NoMsg";
        public const string MsgUrl = "/MsgUrl?id=";
        public const string AdminMsgUrl = "/AdminMsgUrl?id=";
    }
}
