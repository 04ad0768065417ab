namespace Strings {
	/// <summary>
	/// String keys named in code.
	/// </summary>
	public static class Constant {
		public const string AlarmSettings = "AlarmSettings";
	}
}
