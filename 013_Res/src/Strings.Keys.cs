namespace Strings {
	/// <summary>
	/// Keys that windows name on the Strings class itself. Nothing fixes their texts, so each holds
	/// its own name: equal keys meet, and Strings.txt gives the text.
	/// </summary>
	public partial class Strings {
		public const string PFALERT_MGR_TYPE = "PFALERT_MGR_TYPE";
		public const string PFALERT_MGR_STATUS = "PFALERT_MGR_STATUS";
		public const string PFALERT_MGR_SETON = "PFALERT_MGR_SETON";
		public const string PFALERT_MGR_TRIGGERON = "PFALERT_MGR_TRIGGERON";
		public const string PFALERT_MGR_TRIGGEREDAT = "PFALERT_MGR_TRIGGEREDAT";
		public const string PFALERT_MGR_DELETE = "PFALERT_MGR_DELETE";
		public const string PFALERT_MGR_PURGE_QM = "PFALERT_MGR_PURGE_QM";
		public const string PFALERTMGR_GAINVAL = "PFALERTMGR_GAINVAL";
		public const string PFALERTMGR_GAINPERVAL = "PFALERTMGR_GAINPERVAL";
		public const string PFALERTMGR_LOSSVAL = "PFALERTMGR_LOSSVAL";
		public const string PFALERTMGR_LOSSPERVAL = "PFALERTMGR_LOSSPERVAL";
		public const string PFALERTMGR_GREATERTHAN = "PFALERTMGR_GREATERTHAN";
		public const string PFALERT_DISPLAYED = "PFALERT_DISPLAYED";
		public const string PFALERT_NOT_DISPLAYED = "PFALERT_NOT_DISPLAYED";
		public const string ALERT_CRITERIA = "ALERT_CRITERIA";
		public const string ALERT_VALUE = "ALERT_VALUE";
		public const string CONFIRMATION = "CONFIRMATION";
		public const string INSTR_HDR_MARKET_NAME = "INSTR_HDR_MARKET_NAME";
		public const string INSTR_HDR_SERIES = "INSTR_HDR_SERIES";
		public const string PF_MI_PORTFOLIO_NAME = "PF_MI_PORTFOLIO_NAME";
		public const string PORTFOLIO_HDR_INST_NAME = "PORTFOLIO_HDR_INST_NAME";
		public const string TableHeaderQuote = "TableHeaderQuote";
		public const string TableHeaderLTP = "TableHeaderLTP";
		public const string TableHeaderChg = "TableHeaderChg";
		public const string EventSymbolSelected = "EventSymbolSelected";
		public const string FeatureQuote = "FeatureQuote";
		/// <summary>The detail quote window's class name, which opens it.</summary>
		public const string WinDetailQuote = "FrmCTXDetailedView";
		public const string Negative = "-";
		public const string Zero = "0";
		public const string Percentage = "%";
		public const string TokenEvent = "TokenEvent";
		public const string IndexEvent = "IndexEvent";
		public const string Exchange = "Exchange";
		public const string ScannersKey = "ScannersKey";
		/// <summary>The feed's end of a batch of trades the scanners refresh on (Core's UpCalls.MCode.TradesUpdate).</summary>
		public const string ScannerEvent = "TradesUpdate";
		public const string mktWatch = "mktWatch";
		public const string AllMarket = "AllMarket";
		public const string Market = "Market";
		public const string MarketOpen = "MarketOpen";
		public const string NoData = "NoData";
		public const string FutureOptionFilter = "FutureOptionFilter";
		public const string CreateLessWL = "CreateLessWL";
		public const string NoSymFilterWL = "NoSymFilterWL";
		public const string StockWatch = "StockWatch";
		public const string Spreads = "Spreads";
		public const string comma = ",";
		/// <summary>Title of a spreads window: formatted with the symbol and the Spreads text.</summary>
		public const string ViewSpreadsContextMenu = "{0} {1}";

		/// <summary>Label texts a window names as Strings.Label.</summary>
		public static class Label {
			public const string Positioncomposition = "Positioncomposition";
		}

		/// <summary>Menu texts a window names as Strings.Menu.</summary>
		public static class Menu {
			public const string RBIRate = "RBIRate";
		}
	}
}
