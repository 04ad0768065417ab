namespace Prog
{
    /// <summary>
    /// Names, keys and formats the windows use. Those whose name says their value hold it (the
    /// empty string, separators, the minus sign, the symbol-table fields of the live and closing
    /// price, the equity series, the two-decimal format); every other holds its own name as its
    /// value, so that equal names meet.
    /// </summary>
    public static class Resources
    {
        public const string AMISeparator = "AMISeparator";
        public const string ChpComOi = "ChpComOi";
        public const string ChpNeaFut = "ChpNeaFut";
        public const string ChpNeaOi = "ChpNeaOi";
        public const string ChperWkVol = "ChperWkVol";
        public const string ChpermnVol = "ChpermnVol";
        public const string CloseURL = "CloseURL";
        public const string CmplAlert = "CmplAlert";
        public const string CombAndNPreOi = "CombAndNPreOi";
        public const string CombAndNeaOi = "CombAndNeaOi";
        public const string Cur1RtnCol = "Cur1RtnCol";
        public const string DirectorySeparatorChar = "\\";
        public const string EmptyStr = "";
        public const string EquityInstType = "EQ";
        public const string EventAllHeaderSymbolChanged = "EventAllHeaderSymbolChanged";
        public const string EventUpdateTokenChange = "EventUpdateTokenChange";
        public const string From = "From";
        public const string FromDateLimit = "FromDateLimit";
        public const string ImgCloseFolder = "ImgCloseFolder";
        public const string KMonthReturnVar = "KMonthReturnVar";
        public const string List = "List";
        public const string LiveClosingValue = "CLOSE";
        public const string LiveTickerValue = "PRICE";
        public const string Ltp = "Ltp";
        public const string MinusSym = "-";
        public const string NeaFutCls = "NeaFutCls";
        public const string NeaFutPreCls = "NeaFutPreCls";
        public const string NeaOi = "NeaOi";
        public const string NewLine = "\n";
        public const string NullSym = "NullSym";
        public const string PP = "0.00";
        public const string RetType = "RetType";
        public const string ReturnFileName = "ReturnFileName";
        public const string SNOI = "SNOI";
        public const string SWKVol = "SWKVol";
        public const string SavgVol = "SavgVol";
        public const string Time = "Time";
        public const string To = "To";
        public const string URLSeparatorChar = "/";
        public const string Volume = "Volume";
        public const string ZeroIn = "0";
        public const string _HR = "_HR";
        public const string _Hyp = "_Hyp";
        public const string _RB = "_RB";
        public const string errMsg = "errMsg";
        public const string errMsg1 = "errMsg1";
    }
}
