using System;
using System.Globalization;

namespace Symbols
{
    /// <summary>
    /// The price scales and the token keys that the feed, tick-data and grid code read.
    /// </summary>
    public partial class Symbols
    {
        /// <summary>
        /// Mult and Format are indexed by the scrip master's DecimalLocator (Segment): prices are
        /// held as integers in units of 1/Mult, shown with Format. Segment 3 (currency) has four
        /// decimals, every other segment two, e.g. 12345 shows as "123.45", or "1.2345" in segment 3.
        /// </summary>
        static Symbols()
        {
            Mult = new float[] { 100, 100, 100, 10000, 100, 100, 100, 100 };
            Format = new string[] { "0.00", "0.00", "0.00", "0.0000", "0.00", "0.00", "0.00", "0.00" };
        }

        /// <summary>
        /// The ticker's token in the market, trying series "EQ" and then "XX" (see Token(mid,
        /// ticker, series)), else the first series the master lists for the ticker there (e.g. a
        /// market-2 group such as "A"); 0 when unknown.
        /// </summary>
        public static int Token(int mid, string ticker)
        {
            int token = Token(mid, ticker, "EQ");
            string[] series = token == 0 ? GetSeriesTicker(ticker + Core.UC.GetMarketName(mid)) : null;
            return series == null ? token : Token(mid, ticker, series[0]);
        }

        /// <summary>
        /// Looks the key (ticker + series + exchange, as Token(string) takes it) up without
        /// Token(string)'s logout on an empty map: false and 0 when unknown.
        /// </summary>
        public static bool GetToken(string midTickerSeries, out int token)
        {
            token = 0;
            return tickerToken != null && midTickerSeries != null && tickerToken.TryGetValue(midTickerSeries, out token);
        }

        /// <summary>
        /// Plain invariant digits, so that int.TryParse reads the text back.
        /// </summary>
        public static string FormatNumber(int n)
        {
            return n.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The text key of a token given as an int or a string; "" for null.
        /// </summary>
        public static string SymbolToken(object token)
        {
            return token == null ? "" : Convert.ToString(token, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Rounds the value in place to the decimals that the format shows and returns its text,
        /// so later comparisons use the value as displayed.
        /// </summary>
        public static string PriceFormat(ref float value, string format)
        {
            int dot = format == null ? -1 : format.IndexOf('.');
            int decimals = dot < 0 ? 0 : format.Length - dot - 1;
            value = (float)Math.Round(value, decimals);
            return value.ToString(format);
        }

        /// <summary>
        /// Only tokens of the scrip master have tick data kept on disk; any other key (an index
        /// name, a key that is not a number, an unknown token) is not cached.
        /// </summary>
        public static bool IsNonCachableSymtk(string symtk)
        {
            int token;
            if (string.IsNullOrEmpty(symtk) || !int.TryParse(symtk, NumberStyles.Integer, CultureInfo.InvariantCulture, out token))
                return true;
            return !Exist(token);
        }
    }
}
