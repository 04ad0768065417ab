namespace Strings {
	/// <summary>
	/// String keys of the scanner and index names. Each key is its own name.
	/// </summary>
	public static class ABS {
		public const string BIndices = "BIndices";
		public const string FeatScanner = "FeatScanner";
		public const string IndexWorldSP500 = "IndexWorldSP500";
		public const string LDASingleQuote = "LDASingleQuote";
		public const string MarketNameBSE = "MarketNameBSE";
		public const string NIndices = "NIndices";
		public const string SENSEX30 = "SENSEX30";
		public const string ScannerTypeDh = "ScannerTypeDh";
		public const string ScannerTypeDl = "ScannerTypeDl";
		public const string ScannerTypeFI = "ScannerTypeFI";
		public const string ScannerTypeFL = "ScannerTypeFL";
		public const string ScannerTypeFU = "ScannerTypeFU";
		public const string ScannerTypePre = "ScannerTypePre";
		public const string SenFIDX = "SenFIDX";
	}
}
