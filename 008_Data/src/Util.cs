using System.Globalization;

namespace Data
{
	/// <summary>
	/// Parsing helpers for values read back from settings and scanner rows.
	/// </summary>
	public static class Util
	{
		/// <summary>A stored True/False text as a flag; anything else is false.</summary>
		public static bool TryBool(string s)
		{
			bool b;
			return s != null && bool.TryParse(s.Trim(), out b) && b;
		}

		/// <summary>
		/// Reads a whole number from display text, dropping thousands separators and any fraction.
		/// Returns false, with 0, when the text holds no number.
		/// </summary>
		public static bool Split(string s, out long num)
		{
			num = 0;
			if (s == null) return false;
			string t = s.Replace(",", "").Trim();
			decimal d;
			if (!decimal.TryParse(t, NumberStyles.Number, CultureInfo.InvariantCulture, out d)) return false;
			num = (long)decimal.Truncate(d);
			return true;
		}
	}
}
