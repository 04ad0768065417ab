using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using AppLogs;
using Core;
using Data;

namespace ExData
{
    /// <summary>
    /// Static token-to-name map filled once by Init; all lookups read it, so Init must run before
    /// any of them.
    /// </summary>
    public class IndexTokenList
    {
        private static String path = LoginManager.AllUsersPath+"\\IndexTokens\\";
        private static Dictionary<Int32, String> IndexToken = new Dictionary<Int32, String>();
        private static string[] split = { "|" };
        public static void Init()
        {
            Process();
        }

        /// <summary>
        /// Any exception stops loading for all remaining markets and is only logged, leaving the
        /// map partly filled.
        /// </summary>
        static void Process()
        {
            try
            {
                for (int i = 0; i < UC.GetActiveMktCount(); i++)
                {
                    int mktID = UC.GetAciveMktID(i);
                    String fileName = path + mktID + ".dat";
                    if (File.Exists(fileName))
                    {
                        String s = "";
                        using (StreamReader sire = File.OpenText(fileName))
                            s = sire.ReadToEnd().Trim();
                        // File content is Base64 text; a malformed file throws FormatException and
                        // aborts the whole load.
                        s = Decode(s);
                        String[] sList = s.Split(split, StringSplitOptions.RemoveEmptyEntries);
                        foreach (String sx in sList)
                        {
                            String[] toki = sx.Trim().Split(new[] {'\t'});
                            if (toki.Length >= 2)
                            {
                                int tok;
                                // A failed parse leaves tok at 0, so such an entry still gets
                                // stored under the market offset.
                                bool success = Int32.TryParse(toki[0], out tok);
                                // Offsets keep tokens from different markets apart, e.g. token 25
                                // in market 1 becomes 1000025 and in market 2 becomes 4000025.
                                if(mktID == 1)
                                    tok = tok + 1000000;
                                if(mktID == 2)
                                    tok = tok + 4000000;
                                // First name for a token wins; later duplicates are ignored.
                                if (!IndexToken.ContainsKey(tok))
                                {
                                    IndexToken.Add(tok, toki[1]);
                                }
                            }
                        }

                    }
                        
                }
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
        }

        private static String Decode(String s)
        {
            ASCIIEncoding enc = new ASCIIEncoding();
            Byte[] de = Convert.FromBase64String(s);
            return enc.GetString(de);
        }

        /// <summary>
        /// Case- and whitespace-insensitive name match; returns 0 when no name matches, and throws
        /// if s is null.
        /// </summary>
        public static int GetIdxToken(String s)
        {
            foreach (int key in IndexToken.Keys)
            {
                if (IndexToken[key].ToLower().Trim().Equals(s.ToLower().Trim()))
                {
                    return key;
                }
            }
            return 0;
        }

        public static int GetIndexPosition(int tok)
        {
            if(IndexToken.ContainsKey(tok))
                return Data.Index.IndexPosition(IndexToken[tok]);
            return 0;
        }

        /// <summary>
        /// Unlike GetIdxToken, this match is exact and case-sensitive against the name at that
        /// position.
        /// </summary>
        public static int GetIndexToken(int pos)
        {
            String s = Data.Index.Name(pos);
            if (s == null || s.Trim().Equals(""))
                return 0;
            foreach (int key in IndexToken.Keys)
            {
                if (IndexToken[key].Equals(s))
                {
                    return key;
                }
            }
            return 0;
        }

        public static bool IsIndexAvailable(int tok)
        {
            if (IndexToken.ContainsKey(tok))
                return true;
            return false;
        }
    }
}
