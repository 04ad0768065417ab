namespace Data
{
	/// <summary>
	/// Small text helpers the scanner windows share: the not-available marker a volume column
	/// shows, the volume display format, and the empty-setting test.
	/// </summary>
	public static class Misc
	{
		/// <summary>Shown where a value is not available; never reformatted as a number.</summary>
		public const string SNA = "NA";

		/// <summary>Whole-number format with thousands separators for volumes.</summary>
		public const string FormatVol = "#,##0";

		/// <summary>True when a stored value is missing or only blanks.</summary>
		public static bool IsEmpty(string s)
		{
			return s == null || s.Trim().Length == 0;
		}
	}
}
