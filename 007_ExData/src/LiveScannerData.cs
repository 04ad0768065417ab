using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using AppLogs;
using Core;

namespace ExData
{
    /// <summary>
    /// Static store of the live-scanner figures (highs and lows over 5 days to all time, returns,
    /// moving averages, average volumes, price band, volatility, P/E, EPS) for stocks by token and
    /// for indices by upper-cased name, filled once by LoadData.
    /// File per active market: AllUsersPath\LSData\&lt;mid&gt;.txt, "|"-separated lines:
    /// "T|token|30 fields" for a stock and "I|name|30 fields" for an index, the 30 fields in the
    /// order of the LSDataStructute constructor (5-day high, low, 2-week high, low, 1-month high,
    /// low, 3-month high, low, 52-week high, low, high date, low date, 1-year return, YTD return,
    /// price band, week change, volatility, P/E, all-time high, low, high date, low date, moving
    /// averages 14, 50, 100, 200, average volume 5 and 30 days, 5-day return, 1-month return);
    /// "E|token|eps|period" adds the earnings. Lines of other shapes are skipped.
    /// </summary>
    public class LiveScannerData
    {
        private static readonly string path = LoginManager.AllUsersPath + @"\LSData\";
        private static readonly Dictionary<int, LSDataStructute> Stocks = new Dictionary<int, LSDataStructute>();
        private static readonly Dictionary<string, LSDataStructute> Indices = new Dictionary<string, LSDataStructute>();
        private static readonly object Locker = new object();

        /// <summary>
        /// Reloads every active market's file; a market without a file adds nothing, and a file
        /// that cannot be read is logged and skipped.
        /// </summary>
        public static void LoadData()
        {
            lock (Locker)
            {
                Stocks.Clear();
                Indices.Clear();
                for (int i = 0; i < UC.GetActiveMktCount(); i++)
                {
                    string file = path + UC.GetAciveMktID(i) + ".txt";
                    try
                    {
                        if (File.Exists(file))
                            Parse(File.ReadAllText(file, Encoding.Default));
                    }
                    catch (Exception ex)
                    {
                        Logs.Write(ex, file);
                    }
                }
            }
        }

        /// <summary>
        /// Parses the lines of one market's file into the store (the first record of a token or
        /// name wins; an "E" line sets the earnings on the token's record, or makes one).
        /// </summary>
        private static void Parse(string text)
        {
            using (StringReader sr = new StringReader(text))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    string[] f = line.Split('|');
                    if (f.Length == 32 && (f[0] == "T" || f[0] == "I"))
                    {
                        LSDataStructute d = new LSDataStructute(f[2].Trim(), f[3].Trim(), f[4].Trim(), f[5].Trim(),
                            f[6].Trim(), f[7].Trim(), f[8].Trim(), f[9].Trim(), f[10].Trim(), f[11].Trim(), f[12].Trim(),
                            f[13].Trim(), f[14].Trim(), f[15].Trim(), f[16].Trim(), f[17].Trim(), f[18].Trim(), f[19].Trim(),
                            f[20].Trim(), f[21].Trim(), f[22].Trim(), f[23].Trim(),
                            Dbl(f[24]), Dbl(f[25]), Dbl(f[26]), Dbl(f[27]), (int)Dbl(f[28]), (int)Dbl(f[29]),
                            f[30].Trim(), f[31].Trim());
                        if (f[0] == "I")
                        {
                            string name = f[1].Trim().ToUpper();
                            if (!Indices.ContainsKey(name))
                                Indices.Add(name, d);
                        }
                        else
                        {
                            int tok;
                            if (int.TryParse(f[1].Trim(), out tok) && !Stocks.ContainsKey(tok))
                                Stocks.Add(tok, d);
                        }
                    }
                    else if (f.Length >= 4 && f[0] == "E")
                    {
                        int tok;
                        if (!int.TryParse(f[1].Trim(), out tok))
                            continue;
                        LSDataStructute d;
                        if (Stocks.TryGetValue(tok, out d))
                        {
                            d.epsVal = Dbl(f[2]);
                            d.epsyrQtr = f[3].Trim();
                        }
                        else
                            Stocks.Add(tok, new LSDataStructute(Dbl(f[2]), f[3].Trim()));
                    }
                }
            }
        }

        static double Dbl(string s)
        {
            double v;
            double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v);
            return v;
        }

        public static bool IsTokenAvailable(int token)
        {
            return Stocks.ContainsKey(token);
        }

        /// <summary>
        /// The stored record itself, or null when the token has no data.
        /// </summary>
        public static LSDataStructute GetLSItems(int token)
        {
            LSDataStructute d;
            return Stocks.TryGetValue(token, out d) ? d : null;
        }

        public static LSDataStructute GetLSindItems(string indexName)
        {
            LSDataStructute d;
            if (indexName == null) return null;
            return Indices.TryGetValue(indexName.Trim().ToUpper(), out d) ? d : null;
        }

        /// <summary>
        /// The live value of a scanner column for the token: last price, open, high, low, close,
        /// best bid or best ask, as the feed holds it; "" for another field.
        /// </summary>
        public static string LSData(int token, string fieldId)
        {
            switch (fieldId)
            {
                case "lsprice": return Data.Symbol.Value(token, "PRICE");
                case "lsopen": return Data.Symbol.Value(token, "OPEN");
                case "lshigh": return Data.Symbol.Value(token, "HIGH");
                case "lslow": return Data.Symbol.Value(token, "LOW");
                case "lsclose": return Data.Symbol.Value(token, "CLOSE");
                case "bid": return Data.Symbol.Value(token, "BP");
                case "ask": return Data.Symbol.Value(token, "AP");
            }
            return "";
        }

        /// <summary>
        /// Two decimals, e.g. 12.345 gives "12.35".
        /// </summary>
        public static string Format(double value)
        {
            return value.ToString("0.00");
        }

        static string S(int token, Func<LSDataStructute, string> f)
        {
            LSDataStructute d = GetLSItems(token);
            return d == null ? "" : f(d);
        }

        static string S(string indexName, Func<LSDataStructute, string> f)
        {
            LSDataStructute d = GetLSindItems(indexName);
            return d == null ? "" : f(d);
        }

        /// <summary>
        /// The 14, 50, 100 or 200-day average; 0 for other periods and unknown tokens.
        /// </summary>
        public static double GetMovingAvg(int token, int days)
        {
            return MovingAvg(GetLSItems(token), days);
        }

        /// <summary>
        /// The same averages of an index, by name.
        /// </summary>
        public static double GetMovingAvg(string indexName, int days)
        {
            return MovingAvg(GetLSindItems(indexName), days);
        }

        static double MovingAvg(LSDataStructute d, int days)
        {
            if (d == null) return 0;
            switch (days)
            {
                case 14: return d.movAvg14;
                case 50: return d.movAvg50;
                case 100: return d.movAvg100;
                case 200: return d.movAvg200;
            }
            return 0;
        }

        public static int GetAvgDailyVol5(int token)
        {
            LSDataStructute d = GetLSItems(token);
            return d == null ? 0 : d.avgdailyvol5;
        }

        public static int GetAvgDailyVol30(int token)
        {
            LSDataStructute d = GetLSItems(token);
            return d == null ? 0 : d.avgdailyvol21;
        }

        /// <summary>
        /// "-" when the token has no earnings.
        /// </summary>
        public static string GetEPSValue(int token)
        {
            LSDataStructute d = GetLSItems(token);
            if (d == null || d.epsyrQtr == "") return "-";
            return d.epsVal.ToString("0.00");
        }

        public static string GetW52High(int token) { return S(token, d => d.oyhigh); }
        public static string GetW52High(string indexName) { return S(indexName, d => d.oyhigh); }
        public static string GetW52Low(int token) { return S(token, d => d.oylow); }
        public static string GetW52Low(string indexName) { return S(indexName, d => d.oylow); }
        public static string GetW52HighDate(int token) { return S(token, d => d.oyhdate); }
        public static string GetW52HighDate(string indexName) { return S(indexName, d => d.oyhdate); }
        public static string GetW52LowDate(int token) { return S(token, d => d.oyldate); }
        public static string GetW52LowDate(string indexName) { return S(indexName, d => d.oyldate); }
        public static string GetOYReturn(int token) { return S(token, d => d.annualret); }
        public static string GetOYReturn(string indexName) { return S(indexName, d => d.annualret); }
        public static string GetYTDReturn(int token) { return S(token, d => d.yeartoret); }
        public static string GetYTDReturn(string indexName) { return S(indexName, d => d.yeartoret); }
        public static string GetAllTimeHigh(int token) { return S(token, d => d.athigh); }
        public static string GetAllTimeHigh(string indexName) { return S(indexName, d => d.athigh); }
        public static string GetAllTimeLow(int token) { return S(token, d => d.atlow); }
        public static string GetAllTimeLow(string indexName) { return S(indexName, d => d.atlow); }
        public static string GetAllTimeHighDate(int token) { return S(token, d => d.athighdate); }
        public static string GetAllTimeHighDate(string indexName) { return S(indexName, d => d.athighdate); }
        public static string GetAllTimeLowDate(int token) { return S(token, d => d.atlowdate); }
        public static string GetAllTimeLowDate(string indexName) { return S(indexName, d => d.atlowdate); }
        public static string GetVolatility(int token) { return S(token, d => d.volatility); }
        public static string GetVolatility(string indexName) { return S(indexName, d => d.volatility); }
        public static string GetPriceBand(int token) { return S(token, d => d.priceband); }
        public static string GetPERatio(int token) { return S(token, d => d.peratio); }
        public static string GetD5Return(int token) { return S(token, d => d.day5ret); }
        public static string GetMonth1Return(int token) { return S(token, d => d.mon1ret); }
        public static string Get5DaysHigh(int token) { return S(token, d => d.fdhigh); }
        public static string Get5DaysLow(int token) { return S(token, d => d.fdlow); }
        public static string Get1MonthHigh(int token) { return S(token, d => d.omhigh); }
        public static string Get1MonthLow(int token) { return S(token, d => d.omlow); }
        public static string Getidx5DaysHigh(string indexName) { return S(indexName, d => d.fdhigh); }
        public static string Getidx5DaysLow(string indexName) { return S(indexName, d => d.fdlow); }
        public static string Getidx1MonthHigh(string indexName) { return S(indexName, d => d.omhigh); }
        public static string Getidx1MonthLow(string indexName) { return S(indexName, d => d.omlow); }
    }
}
