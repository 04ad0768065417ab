namespace Strings {
	/// <summary>
	/// Store keys. Each key is its own name.
	/// </summary>
	public static class StoreKeys {
		public const string FEATURELIST = "FEATURELIST";
		public const string TICKER_DATA = "TICKER_DATA";
	}
}
