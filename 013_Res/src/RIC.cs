namespace Strings {
	/// <summary>
	/// String keys of index names. Each key is its own name.
	/// </summary>
	public static class RIC {
		public const string SENSEX = "SENSEX";
	}
}
