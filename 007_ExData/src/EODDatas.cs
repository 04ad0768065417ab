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
    /// Static store of the previous trading day's figures, filled once by LoadData from one file
    /// per active market: AllUsersPath\EODData\&lt;mid&gt;.txt, "|"-separated lines:
    /// "D|yyyyMMdd" the trading date of the file;
    /// "T|token|open|high|low|close|volume|gdd|change|change%|oi|oi change|gdd average" a stock,
    /// "N|name|..." the same for an index or sector by name;
    /// "R|key|high|low|close|volume" a high/low/close/volume record by the key its readers build;
    /// "M|key|sl2|sl1|pp|rl1|rl2" support, pivot and resistance levels by key;
    /// "W|token|10 values" weekly then monthly levels (sl2, sl1, pp, rl1, rl2 each);
    /// "V|series|field|period|value" a scanner figure of a series (the field may hold "|");
    /// "F|text" a line of the flash text. Lines of other shapes are skipped.
    /// </summary>
    public class EODDatas
    {
        private static readonly string path = LoginManager.AllUsersPath + @"\EODData\";
        private static readonly Dictionary<int, EODDataStructute> Tokens = new Dictionary<int, EODDataStructute>();
        private static readonly Dictionary<int, List<int>> MktTokens = new Dictionary<int, List<int>>();
        private static readonly Dictionary<string, EODDataStructute> Names = new Dictionary<string, EODDataStructute>();
        private static readonly Dictionary<string, rsdata> Rs = new Dictionary<string, rsdata>();
        private static readonly Dictionary<string, MRSData> Mrs = new Dictionary<string, MRSData>();
        private static readonly Dictionary<int, RslData> Rsl = new Dictionary<int, RslData>();
        private static readonly Dictionary<string, float> Values = new Dictionary<string, float>();
        private static readonly Dictionary<int, string> Ltd = new Dictionary<int, string>();

        /// <summary>
        /// The flash text gathered from the "F" lines, one line each.
        /// </summary>
        public static string newflash = "";

        /// <summary>
        /// Reloads every active market's file; a market without a file adds nothing, and a file
        /// that cannot be read is logged and skipped. Records keyed by market are kept apart by
        /// market; for a key seen in two markets the first wins.
        /// </summary>
        public static void LoadData()
        {
            Tokens.Clear(); MktTokens.Clear(); Names.Clear(); Rs.Clear(); Mrs.Clear();
            Rsl.Clear(); Values.Clear(); Ltd.Clear();
            StringBuilder flash = new StringBuilder();
            for (int i = 0; i < UC.GetActiveMktCount(); i++)
            {
                int mid = UC.GetAciveMktID(i);
                string file = path + mid + ".txt";
                try
                {
                    if (File.Exists(file))
                        Parse(mid, File.ReadAllText(file, Encoding.Default), flash);
                }
                catch (Exception ex)
                {
                    Logs.Write(ex, file);
                }
            }
            newflash = flash.ToString();
        }

        private static void Parse(int mid, string text, StringBuilder flash)
        {
            List<int> mtoks = new List<int>();
            MktTokens[mid] = mtoks;
            using (StringReader sr = new StringReader(text))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    string[] f = line.Split('|');
                    if (f.Length < 2) continue;
                    string key = f[1].Trim();
                    int tok;
                    switch (f[0])
                    {
                        case "D":
                            Ltd[mid] = key;
                            break;
                        case "T":
                            if (f.Length >= 13 && int.TryParse(key, out tok) && !Tokens.ContainsKey(tok))
                            {
                                Tokens.Add(tok, Eod(f));
                                mtoks.Add(tok);
                            }
                            break;
                        case "N":
                            if (f.Length >= 13 && !Names.ContainsKey(key.ToUpper()))
                                Names.Add(key.ToUpper(), Eod(f));
                            break;
                        case "R":
                            if (f.Length >= 6 && !Rs.ContainsKey(mid + "|" + key))
                                Rs.Add(mid + "|" + key, new rsdata { high = Flt(f[2]), low = Flt(f[3]), close = Flt(f[4]), volume = Flt(f[5]) });
                            break;
                        case "M":
                            if (f.Length >= 7 && !Mrs.ContainsKey(mid + "|" + key))
                                Mrs.Add(mid + "|" + key, new MRSData { sl2 = f[2].Trim(), sl1 = f[3].Trim(), pp = f[4].Trim(), rl1 = f[5].Trim(), rl2 = f[6].Trim() });
                            break;
                        case "W":
                            if (f.Length >= 12 && int.TryParse(key, out tok) && !Rsl.ContainsKey(tok))
                                Rsl.Add(tok, new RslData(Flt(f[2]), Flt(f[3]), Flt(f[4]), Flt(f[5]), Flt(f[6]),
                                    Flt(f[7]), Flt(f[8]), Flt(f[9]), Flt(f[10]), Flt(f[11])));
                            break;
                        case "V":
                            // The field may itself hold "|" (e.g. "YHH||"), so it is everything
                            // between the series and the period.
                            if (f.Length >= 5 && f[f.Length - 2].Trim().Length == 1)
                            {
                                string vk = mid + "|" + key + "|" + string.Join("|", f, 2, f.Length - 4) + "|" + f[f.Length - 2].Trim();
                                if (!Values.ContainsKey(vk))
                                    Values.Add(vk, Flt(f[f.Length - 1]));
                            }
                            break;
                        case "F":
                            flash.Append(line.Substring(2)).Append('\n');
                            break;
                    }
                }
            }
        }

        static EODDataStructute Eod(string[] f)
        {
            return new EODDataStructute(Dbl(f[2]), Dbl(f[3]), Dbl(f[4]), Dbl(f[5]), Dbl(f[6]), Dbl(f[7]),
                Dbl(f[8]), Dbl(f[9]), Dbl(f[10]), Dbl(f[11]), Dbl(f[12]));
        }

        static double Dbl(string s)
        {
            double v;
            double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v);
            return v;
        }

        static float Flt(string s)
        {
            return (float)Dbl(s);
        }

        static double V(int token, Func<EODDataStructute, double> f)
        {
            EODDataStructute d;
            return Tokens.TryGetValue(token, out d) ? f(d) : 0;
        }

        static double V(string name, Func<EODDataStructute, double> f)
        {
            EODDataStructute d;
            return name != null && Names.TryGetValue(name.Trim().ToUpper(), out d) ? f(d) : 0;
        }

        /// <summary>
        /// Every token with a record, or null when none was loaded.
        /// </summary>
        public static List<int> GetEODTokens()
        {
            if (Tokens.Count == 0) return null;
            return new List<int>(Tokens.Keys);
        }

        /// <summary>
        /// The tokens of one market's file, in file order; an empty list for a market without one.
        /// </summary>
        public static List<int> GetEODMktData(int mid)
        {
            List<int> l;
            return MktTokens.TryGetValue(mid, out l) ? new List<int>(l) : new List<int>();
        }

        /// <summary>
        /// The market file's trading date (yyyyMMdd), or "" when it has none.
        /// </summary>
        public static string GetLTDfromEODfile(int mid)
        {
            string d;
            return Ltd.TryGetValue(mid, out d) ? d : "";
        }

        /// <summary>
        /// The high/low/close/volume record stored under the key, or null.
        /// </summary>
        public static rsdata Get(int mid, string key)
        {
            rsdata r;
            return key != null && Rs.TryGetValue(mid + "|" + key.Trim(), out r) ? r : null;
        }

        /// <summary>
        /// The levels stored under the key; a record with every level unset ("\0") when there is
        /// none.
        /// </summary>
        public static MRSData GetMRSdata(int mid, string key)
        {
            MRSData m;
            return key != null && Mrs.TryGetValue(mid + "|" + key.Trim(), out m) ? m : new MRSData();
        }

        public static RslData GetWkMnRslData(int token)
        {
            RslData r;
            return Rsl.TryGetValue(token, out r) ? r : null;
        }

        /// <summary>
        /// The figure stored for the series, field and period ('D' daily, 'W' weekly, ...); 0 when
        /// there is none.
        /// </summary>
        public static float GetRSValues(int mid, string series, string field, char period, int token)
        {
            float v;
            return Values.TryGetValue(mid + "|" + series + "|" + field + "|" + period, out v) ? v : 0;
        }

        public static double GetPDayClose(int token) { return V(token, d => d.close); }
        public static double GetPDayClose(string name) { return V(name, d => d.close); }
        public static double GetPDayHigh(int token) { return V(token, d => d.high); }
        public static double GetPDayHigh(string name) { return V(name, d => d.high); }
        public static double GetPDayLow(int token) { return V(token, d => d.low); }
        public static double GetPDayLow(string name) { return V(name, d => d.low); }
        public static double GetPDayVol(int token) { return V(token, d => d.volume); }
        public static double GetPDayGDD(int token) { return V(token, d => d.GrsDeliData); }
        public static double GetPDayChg(int token) { return V(token, d => d.Change); }
        public static double GetPDayChgper(int token) { return V(token, d => d.ChangePer); }
        public static double GetOpenint(int token) { return V(token, d => d.Openint); }
        public static double Getchginopenint(int token) { return V(token, d => d.chgopenint); }
        public static double GetGddAvg(int token) { return V(token, d => d.gddavg); }
    }
}
