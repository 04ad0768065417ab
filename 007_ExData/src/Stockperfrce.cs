/*
 * Loads per-market DTNO text files into static float arrays and serves lookups from them. LoadData
 * walks the active markets and reads each market's file. A line with six comma fields is kept as
 * the date. A line with eight or more fields is split by its first field: "ID" rows are stored by
 * index position and also kept raw for alterval, while other rows are resolved to a token and
 * stored under a dense symbol number. The getters and LoadData both go through GetSymbolNumber, so
 * all of them share the token-to-number table and its counter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using AppLogs;

namespace ExData
{
    public class Stockperfrce
    {

        /// <summary>
        /// Tokens index lut directly, so every token must be below 5,242,880.
        /// </summary>
        private const int size = 1024 * 1024 * 5; // anticipated max token
        /// <summary>
        /// Symbol numbers index the per-symbol arrays and start at 1, so at most 39,999 distinct
        /// tokens fit.
        /// </summary>
        private const int symsize = 40000; // anticipated symbols
        /// <summary>
        /// Positions from Data.Index.IndexPosition index the idx arrays, so they must lie in 0 to
        /// 199.
        /// </summary>
        private const int idxsize = 200;
        /// <summary>
        /// The market ID is appended to this path without a separator; for example, ID 3 gives the
        /// folder \203863.
        /// </summary>
        private static readonly string path = Core.LoginManager.AllUsersPath + @"\20386";
        /// <summary>
        /// Every six-field line from every market overwrites this, so after LoadData it holds the
        /// last such line read.
        /// </summary>
        private static string date = "";

        // the token to symbol mapping is in the following lut
        private static readonly int[] lut = new int[size];
        private static int nsyms = 0; // number of actual symbols, skip 0, symbol numbers start from 1 and go upward
        /// <summary>
        /// LoadData only appends to this list, so each further call adds the same ID lines again.
        /// </summary>
        private static readonly List<string> idxval = new List<string>();


        /// <summary>
        /// Indexed by the number from GetSymbolNumber; slot 0 is never written.
        /// </summary>
        private static readonly float[] Ltc = new float[symsize];
        private static readonly float[] Onwk = new float[symsize];
        private static readonly float[] Onemon = new float[symsize];
        private static readonly float[] Thremon = new float[symsize];
        private static readonly float[] Sixmon = new float[symsize];
        private static readonly float[] Oneyr = new float[symsize];

        private static readonly float[] Ltidx = new float[idxsize];
        private static readonly float[] Onwkidx = new float[idxsize];
        private static readonly float[] Onemonidx = new float[idxsize];
        private static readonly float[] Thremonidx = new float[idxsize];
        private static readonly float[] Sixmonidx = new float[idxsize];
        private static readonly float[] Oneyridx = new float[idxsize];

        /// <summary>
        /// Lookup-or-assign: the first call for token 500 with nsyms at 7 stores and returns 8, and
        /// later calls return 8. Any unseen token, even from a getter, uses up a number.
        /// </summary>
        private static int GetSymbolNumber(int token)
        {
            if (lut[token] == 0) // the symbol is new -- assign a number and increment nsyms
            {
                nsyms = nsyms + 1;
                lut[token] = nsyms; // lut now holds the new symbol number
                return nsyms;
            }
            else return lut[token]; // lut holds the existing symbol number
        }


        public static void LoadData()
        {
            int i = 0;
            while (i < Core.UC.GetActiveMktCount())
            {
                int midx = Core.UC.GetAciveMktID(i);
                string file = path + midx + @"\SETUP\DTNO";
                if (File.Exists(file))
                {
                    byte[] bytes = File.ReadAllBytes(file);
                    // Encoding.Default decodes with the system's default code page.
                    string data = Encoding.Default.GetString(bytes);
                    if (data.Trim() != "")
                    {
                        StringReader strm = new StringReader(data);
                        try
                        {
                            string str = "";
                            while ((str = strm.ReadLine()) != null)
                            {
                                string[] ary = str.Split(new char[] { ',' });
                                // Lines with six fields become the date, and lines with seven
                                // fields or fewer than six are ignored.
                                if (ary.Length == 6)
                                    date = str;
                                else if (ary.Length >= 8)
                                {
                                    string excd = ary[0].Trim();
                                    if (excd == "ID")
                                    {
                                        idxval.Add(str);
                                        string name = ary[1].Trim();
                                        // Nothing range-checks the position here; it must fall
                                        // within idxsize.
                                        int pos = Data.Index.IndexPosition(name);
                                        // A failed TryParse sets the output to 0, and that 0 is
                                        // then stored.
                                        bool r1 = float.TryParse(ary[2].Trim(), out float LTP);
                                        bool r2 = float.TryParse(ary[3].Trim(), out float onwk);
                                        bool r3 = float.TryParse(ary[4].Trim(), out float onemon);
                                        bool r4 = float.TryParse(ary[5].Trim(), out float threemon);
                                        bool r5 = float.TryParse(ary[6].Trim(), out float sixmon);
                                        bool r6 = float.TryParse(ary[7].Trim(), out float oneyr);

                                        Ltidx[pos] = LTP;
                                        Onwkidx[pos] = onwk;
                                        Onemonidx[pos] = onemon;
                                        Thremonidx[pos] = threemon;
                                        Sixmonidx[pos] = sixmon;
                                        Oneyridx[pos] = oneyr;
                                    }
                                    else
                                    {
                                        string name = ary[1].Trim();
                                        int tkn = GetToken(midx, name);
                                        // Rows whose name yields no positive token are skipped and
                                        // take no symbol number.
                                        if (tkn > 0)
                                        {
                                            bool r1 = float.TryParse(ary[2].Trim(), out float LTP);
                                            bool r2 = float.TryParse(ary[3].Trim(), out float onwk);
                                            bool r3 = float.TryParse(ary[4].Trim(), out float onemon);
                                            bool r4 = float.TryParse(ary[5].Trim(), out float threemon);
                                            bool r5 = float.TryParse(ary[6].Trim(), out float sixmon);
                                            bool r6 = float.TryParse(ary[7].Trim(), out float oneyr);
                                            // lut is keyed by token alone, so the same token in
                                            // two markets shares one slot, and the market read
                                            // later wins.
                                            int s = GetSymbolNumber(tkn);
                                            Ltc[s] = LTP;
                                            Onwk[s] = onwk;
                                            Onemon[s] = onemon;
                                            Thremon[s] = threemon;
                                            Sixmon[s] = sixmon;
                                            Oneyr[s] = oneyr;
                                        }
                                    }
                                }
                            }
                        }
                        finally
                        {
                            if (strm != null)
                                strm.Dispose();
                        }

                    }
                }
                i++;
            }

        }

        /// <summary>
        /// Re-parses the kept ID lines and restores the values for one index name. If several kept
        /// lines carry that name, the last one wins. Before LoadData the list is empty and nothing
        /// changes.
        /// </summary>
        public static void alterval(string idname)
        {
            if (idxval.Count == 0)
                return;
            int i = 0;
            while (i < idxval.Count)
            {
                string str = idxval[i];
                string[] ary = str.Split(new char[] { ',' });
                if (ary.Length >= 8)
                {
                    string excd = ary[0].Trim();

                    if (excd == "ID")
                    {

                        string name = ary[1].Trim();
                        // The position is looked up for every ID line, including lines whose name
                        // does not match.
                        int pos = Data.Index.IndexPosition(name);
                        if (name == idname)
                        {
                            bool r1 = float.TryParse(ary[2].Trim(), out float LTP);
                            bool r2 = float.TryParse(ary[3].Trim(), out float onwk);
                            bool r3 = float.TryParse(ary[4].Trim(), out float onemon);
                            bool r4 = float.TryParse(ary[5].Trim(), out float threemon);
                            bool r5 = float.TryParse(ary[6].Trim(), out float sixmon);
                            bool r6 = float.TryParse(ary[7].Trim(), out float oneyr);

                            Ltidx[pos] = LTP;
                            Onwkidx[pos] = onwk;
                            Onemonidx[pos] = onemon;
                            Thremonidx[pos] = threemon;
                            Sixmonidx[pos] = sixmon;
                            Oneyridx[pos] = oneyr;
                        }
                    }

                }
                i++;
            }
        }
        /// <summary>
        /// An empty or null name gives 0, which LoadData treats as "no symbol".
        /// </summary>
        private static int GetToken(int mid, string p)
        {
            if (!string.IsNullOrEmpty(p))
            {
                return Symbols.Symbols.Token(mid, p, "\0");
            }
            return 0;
        }
        /// <summary>
        /// Each getter maps the token through GetSymbolNumber. A token never loaded gets a new
        /// number whose slot is unwritten, so the getter returns 0.
        /// </summary>
        public static float Getwkclose(int t) { return Onwk[GetSymbolNumber(t)]; }
        public static float Getmonclose(int t) { return Onemon[GetSymbolNumber(t)]; }
        public static float Get3monclose(int t) { return Thremon[GetSymbolNumber(t)]; }
        public static float Get6monclose(int t) { return Sixmon[GetSymbolNumber(t)]; }
        public static float Get1yrclose(int t) { return Oneyr[GetSymbolNumber(t)]; }
        public static float Getclose(int t) { return Ltc[GetSymbolNumber(t)]; }

        /// <summary>
        /// The index getters take an index position, not a token, and read the arrays directly
        /// without lut.
        /// </summary>
        public static float Getwkcloseidx(int t) { return Onwkidx[t]; }
        public static float Getmoncloseidx(int t) { return Onemonidx[t]; }
        public static float Get3moncloseidx(int t) { return Thremonidx[t]; }
        public static float Get6moncloseidx(int t) { return Sixmonidx[t]; }
        public static float Get1yrcloseidx(int t) { return Oneyridx[t]; }
        public static float Getcloseidx(int t) { return Ltidx[t]; }
    }
}
