namespace Data
{
    /// <summary>
    /// Pieces of the feed request that DataReq.MkReq builds (see its other sections: a command,
    /// "bj" before the arguments, 'c' at the end). Depth for a token is
    /// FeatureMaster.MBPCmd + Token + token + Level2, e.g. "mbpnbj1001l2c"; market breadth is
    /// MBreq4 + Level2, "xbj4l2c".
    /// </summary>
    public class Constants
    {
        public const string Token = "bj";
        public const string Level2 = "l2c";
        public const string MBreq4 = "xbj4";
    }
}
