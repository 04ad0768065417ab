namespace Prog
{
    /// <summary>
    /// Offset-named hidden texts. Each holds a placeholder made of the class and its name, never
    /// the text, so that equal names meet and different ones stay apart. Option's plain names hold
    /// their own names, but those it compares with contract and combo texts hold those texts.
    /// </summary>
    internal static class Messages
    {
        internal const string Message3593 = "Messages.Message3593";
        internal const string Message6174 = "Messages.Message6174";
        internal const string Message6506 = "Messages.Message6506";
        internal const string Message7029 = "Messages.Message7029";
        internal const string Message7548 = "Messages.Message7548";
        internal const string Message8182 = "Messages.Message8182";
        internal const string Message8580 = "Messages.Message8580";
        internal const string Message8753 = "Messages.Message8753";
        internal const string Message8903 = "Messages.Message8903";
        internal const string Message8991 = "Messages.Message8991";
        internal const string Message9267 = "Messages.Message9267";
        internal const string Message9285 = "Messages.Message9285";
        internal const string Message9780 = "Messages.Message9780";
        internal const string Message10187 = "Messages.Message10187";
        internal const string Message10223 = "Messages.Message10223";
        internal const string Message10295 = "Messages.Message10295";
        internal const string Message10312 = "Messages.Message10312";
        internal const string Message10323 = "Messages.Message10323";
        internal const string Message10373 = "Messages.Message10373";
        internal const string Message10519 = "Messages.Message10519";
        internal const string Message10572 = "Messages.Message10572";
        internal const string Message10585 = "Messages.Message10585";
        internal const string Message10751 = "Messages.Message10751";
        internal const string Message10766 = "Messages.Message10766";
        internal const string Message10777 = "Messages.Message10777";
        internal const string Message10829 = "Messages.Message10829";
        internal const string Message10862 = "Messages.Message10862";
        internal const string Message11054 = "Messages.Message11054";
        internal const string Message11075 = "Messages.Message11075";
        internal const string Message11111 = "Messages.Message11111";
        internal const string Message15834 = "Messages.Message15834";
        internal const string Message22707 = "Messages.Message22707";
        internal const string Message22746 = "Messages.Message22746";
        internal const string Message27938 = "Messages.Message27938";
        internal const string Message40015 = "Messages.Message40015";
        internal const string Message40387 = "Messages.Message40387";
        internal const string Message41656 = "Messages.Message41656";
        internal const string Message41671 = "Messages.Message41671";
        internal const string Message41706 = "Messages.Message41706";
        internal const string Message41725 = "Messages.Message41725";
        internal const string Message41744 = "Messages.Message41744";
        internal const string Message41757 = "Messages.Message41757";
        internal const string Message41772 = "Messages.Message41772";
        internal const string Message41785 = "Messages.Message41785";
        internal const string Message41800 = "Messages.Message41800";
        internal const string Message41815 = "Messages.Message41815";
        internal const string Message41828 = "Messages.Message41828";
        internal const string Message41863 = "Messages.Message41863";
        internal const string Message41906 = "Messages.Message41906";
        internal const string Message41955 = "Messages.Message41955";
        internal const string Message41992 = "Messages.Message41992";
        internal const string Message42001 = "Messages.Message42001";
        internal const string Message42010 = "Messages.Message42010";
        internal const string CE = "CE";
        internal const string PE = "PE";
        internal const string MsgRefresh = "MsgRefresh";
        internal const string MsgChart = "MsgChart";
        internal const string MsgChartWhite = "MsgChartWhite";
        internal const string MsgEQ = "MsgEQ";
        internal const string Spc = "Spc";
        internal const string StrAll = "ALL";
    }
}
