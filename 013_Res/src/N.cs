namespace Strings {
	/// <summary>
	/// String keys of the common labels, units and separators. Each key is its own name.
	/// </summary>
	public static class N {
		public const string A = "A";
		public const string All = "All";
		public const string Ask = "Ask";
		public const string AskPrice = "AskPrice";
		public const string Average = "Average";
		public const string Avgdailyvol = "Avgdailyvol";
		public const string Avgdailyvolper = "Avgdailyvolper";
		public const string Bid = "Bid";
		public const string BidPrice = "BidPrice";
		public const string Bookmark_ = "Bookmark_";
		public const string Chg = "Chg";
		public const string Chgopenint = "Chgopenint";
		public const string Chgopenintpc = "Chgopenintpc";
		public const string Chgpc = "Chgpc";
		public const string Colon = "Colon";
		public const string DD_MM_YYYY_WITH_COLON_AND_TIME = "DD_MM_YYYY_WITH_COLON_AND_TIME";
		public const string Date = "Date";
		public const string Delimit = "Delimit";
		public const string Difference = "Difference";
		public const string Eod = "Eod";
		public const string Excel = "Excel";
		public const string Excelfilter = "Excelfilter";
		public const string GDD = "GDD";
		public const string Gd = "Gd";
		public const string Gdd = "Gdd";
		public const string Gddper = "Gddper";
		public const string Gddper_ = "Gddper_";
		public const string Http = "Http";
		public const string Hyphen = "Hyphen";
		public const string Lacs = "Lacs";
		public const string LastTradeQty = "LastTradeQty";
		public const string LiveAll = "LiveAll";
		public const string Livedata = "Livedata";
		public const string Ltp = "Ltp";
		public const string Market = "Market";
		public const string Marketclosemsg = "Marketclosemsg";
		public const string Mkt = "Mkt";
		public const string Negperoi = "Negperoi";
		public const string Negperoin = "Negperoin";
		public const string NetGddGDD = "NetGddGDD";
		public const string Ninfinity = "Ninfinity";
		public const string Nofilter = "Nofilter";
		public const string Nonvalue = "Nonvalue";
		public const string Notedailyoi = "Notedailyoi";
		public const string Notradingdays = "Notradingdays";
		public const string Nvalue = "Nvalue";
		public const string Openint = "Openint";
		public const string Pinfinity = "Pinfinity";
		public const string Posperoi = "Posperoi";
		public const string Posperoin = "Posperoin";
		public const string Ppercent = "Ppercent";
		public const string Symbol = "Symbol";
		public const string Topic = "Topic";
		public const string Tradedqty = "Tradedqty";
		public const string Trd = "Trd";
		public const string Ttwodecimal = "Ttwodecimal";
		public const string Volume = "Volume";
		public const string combined = "combined";
		public const string dM = "dM";
		public const string delim = "delim";
		public const string eod = "eod";
		public const string fnoall = "fnoall";
		public const string live = "live";
		public const string nline = "nline";
		public const string sIndex = "sIndex";
		public const string sLivein = "sLivein";
	}
}
