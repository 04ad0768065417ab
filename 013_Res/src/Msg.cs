namespace Strings {
	/// <summary>
	/// String keys of messages and tool tips. Each key is its own name, but for the RS-levels
	/// window's columns that a field feeds, which hold the column ids the window paints and sorts
	/// by: the levels, the name (mrs-FN), the exchange (invrtc) and the data layer's PRICE and TIME.
	/// </summary>
	public static class Msg {
		public const string invmne = "invmne";
		public const string invxcl = "invxcl";
		public const string mneI1 = "mneI1";
		public const string mneID = "mneID";
		public const string mneW2 = "mneW2";
		public const string mrslvl = "mrslvl";
		public const string optTag4 = "optTag4";
		public const string tkOverView = "tkOverView";
		public const string tskSelectSymbol = "tskSelectSymbol";
		/// <summary>The feed's symbol change the market RS-levels window refreshes on (Core's Command.UPDATE_SYMBOL).</summary>
		public const string tskUpdateSymbol = "UpdateSym";
		public const string tskwk = "tskwk";
		public const string ttId075 = "ttId075";
		public const string ttld089 = "ttld089";
		public const string ttloysday = "ttloysday";
		public const string ttsCCy = "ttsCCy";
		public const string ttsCLPrc = "PRICE";
		public const string ttsCmREL1 = "mrs-REL1";
		public const string ttsCmREL2 = "mrs-REL2";
		public const string ttsCmRELPP = "mrs-RELPP";
		public const string ttsCmRSL1 = "mrs-RSL1";
		public const string ttsCmRSL2 = "mrs-RSL2";
		public const string ttsCmRSLPP = "ttsCmRSLPP";
		public const string ttsDescLbl = "mrs-FN";
		public const string ttsEName = "invrtc";
		public const string ttsIdLbl = "ttsIdLbl";
		public const string ttsLastTm = "TIME";
	}
}
