namespace Strings {
	/// <summary>
	/// String keys of screen captions and notes. Each key is its own name.
	/// </summary>
	public static class Code {
		public const string All_Stocks = "All_Stocks";
		public const string All_Stocks_In = "All_Stocks_In";
		public const string All_Suspended_Stocks_In = "All_Suspended_Stocks_In";
		public const string Divide_By_Zero_notes = "Divide_By_Zero_notes";
		public const string F_O_Stocks = "F_O_Stocks";
		public const string Formated_Unusual_Vol = "Formated_Unusual_Vol";
		public const string More_than_Limit = "More_than_Limit";
		public const string Nifty_50 = "Nifty_50";
		public const string Prev_Close = "Prev_Close";
		public const string SX_40 = "SX_40";
		public const string Sector_Groups = "Sector_Groups";
		public const string Server_Subsribe_Search = "Server_Subsribe_Search";
		public const string Server_Subsribe_Search_msg2 = "Server_Subsribe_Search_msg2";
		public const string Strings_Uvolume = "Strings_Uvolume";
		public const string UnusualVolume = "UnusualVolume";
		public const string WatchLists = "WatchLists";
	}
}
