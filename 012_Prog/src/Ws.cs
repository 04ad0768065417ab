namespace Prog
{
    /// <summary>
    /// Codes and values of the heartbeat reply, and the paths of the message requests. Each holds
    /// its own name as its value, so that equal names meet.
    /// </summary>
    public static class Ws
    {
        public const string Sts = "Sts";
        public const string Invalid = "Invalid";
        public const string ADsession = "ADsession";
        public const string Msg = "Msg";
        public const string NoMsg = "NoMsg";
        public const string MsgUrl = "MsgUrl";
        public const string AdminMsgUrl = "AdminMsgUrl";
    }
}
