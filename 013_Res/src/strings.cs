/*
 * Supplies interface text by key in two languages from the embedded resource Strings.txt. The
 * static constructor reads that resource once. Each tab-separated line gives a key, the text
 * stored in eval, and a comma-separated list of decimal character codes that Convert turns into
 * the text stored in aval. Get(string) picks aval while IsArabic is set and aval is non-empty, and
 * otherwise picks eval. An unknown key gives an empty string. If loading fails, a message box is
 * shown and the application exits.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Text;

namespace Strings {
	public partial class Strings {
		/// <summary>
		/// eval holds the second field as read; aval holds the third field after Convert.
		/// </summary>
		public class kv { public string eval, aval; public kv(string e, string a) { eval = e; aval = a; } }
		private static Hashtable ht = new Hashtable();
		// Keys of the chart signal table.
		public const string SmaKey = "SMA";
		public const string MacdKey = "MACD";
		public const string RsiKey = "RSI";
		public const string StochasticOscKey = "StochasticOsc";
		public const string SupertrendKey = "Supertrend";
		public const string Empty = "";
		// Texts of the alarm settings window and log messages, looked up by their keys.
		public static string AlarmSettings { get { return Get(Constant.AlarmSettings); } }
		public static string AlertTone { get { return Get("AlertTone"); } }
		public static string AnnouncementAlert { get { return Get("AnnouncementAlert"); } }
		public static string MarketOpenAlert { get { return Get("MarketOpenAlert"); } }
		public static string MarketPreCloseAlert { get { return Get("MarketPreCloseAlert"); } }
		public static string MakeSureSoundPathIsValid { get { return Get("MakeSureSoundPathIsValid"); } }
		public static string CURRENCY_LS_ERROR { get { return Get("CURRENCY_LS_ERROR"); } }
		public static string COMMODITY_LS_ERROR { get { return Get("COMMODITY_LS_ERROR"); } }
		private static bool arabic = false;
		/// <summary>
		/// A single static flag shared by all callers; changing it affects every later Get(string)
		/// lookup.
		/// </summary>
		public static bool IsArabic { get { return arabic; } set { arabic = value; } }
		public static string Get(string key) {
			kv kv = ht[key] as kv;
			if (kv == null)
				return "";
			string v = "";
			if (arabic) {
				v = kv.aval;
				// Falls back to eval when the converted text is empty.
				if (v.Length > 0)
					return v;
			}
			return kv.eval;
		}
		/// <summary>
		/// Texts asked for by number come from a hidden table that is not shipped: each number
		/// gives the placeholder "Strings.&lt;number&gt;", so equal lookups stay equal.
		/// </summary>
		public static string Get(int offset) {
			return "Strings." + offset;
		}
		/// <summary>
		/// The flag passed in overrides IsArabic, and there is no fallback, so an empty aval is
		/// returned as is.
		/// </summary>
		public static string Get(string key, bool arabic) {
			kv kv = ht[key] as kv;
			if (kv == null)
				return "";
			if (arabic == false)
				return kv.eval;
			return kv.aval;
		}
		static Strings() {
			try {
				Type t = typeof(Strings);
				Stream st = t.Assembly.GetManifestResourceStream(t, "Strings.txt");
				StreamReader sr = new StreamReader(st);
				string all = sr.ReadToEnd();
				stuff(all);
			} catch (Exception ex) {
				MessageBox.Show("Load error: Strings:" + ex.Message);
				Application.Exit();
			}
		}

		private static void stuff(string s) {
			// Lines are split only on CRLF, and blank lines are dropped, so index 0 below is in
			// range.
			string[] lines = s.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < lines.Length; i++) {
				if (lines[i][0] == '-')
					continue;	// comment line
				string[] parts = lines[i].Split('\t');
				string p;
				// A line needs at least three fields, and the first three must be non-empty. Other
				// lines are skipped.
				if (parts.Length >= 3) {
					p = parts[0];
					if (p != null && p.Length >= 1) {
						p = parts[1];
						if (p != null && p.Length >= 1) {
							p = parts[2];
							if (p != null && p.Length >= 1) {
								p = Strings.Convert(p);
								kv kv = new kv(parts[1], p);
								// Duplicate keys throw in Hashtable.Add; the exception is
								// swallowed, so the first entry is kept.
								try { ht.Add(parts[0], kv); } catch { }
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Digits build a decimal number, each comma emits that number as one character, and any
		/// other character is skipped. For example, "72,105" gives "Hi".
		/// </summary>
		private static string Convert(string s) {
			StringBuilder sb = new StringBuilder();
			int n = 0;
			for (int i = 0; i < s.Length; i++) {
				char c = s[i];
				if (c == ',') {
					sb.Append((char)n);
					n = 0;
				} else if (c >= '0' && c <= '9')
					n = n * 10 + c - '0';
			}
			// A final number is kept only if it is non-zero, so "65,0" gives "A". A zero before a
			// comma, as in "0,65", still emits a character.
			if (n != 0)
				sb.Append((char)n);
			return sb.ToString();
		}
	}
}
