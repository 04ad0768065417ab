namespace Strings {
	/// <summary>
	/// String keys of the scanner record columns. Each key is its own name.
	/// </summary>
	public static class RecStrings {
		public const string Description = "Description";
		public const string Exchange = "Exchange";
		public const string InsType = "InsType";
		public const string Price = "Price";
		public const string Symbol = "Symbol";
		public const string Volume = "Volume";
	}
}
