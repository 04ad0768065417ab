/*
 * Downloads DMACross rows for one market from the data server, caches them by market id, and then
 * filters that cache against a caller's tokens. LoadSymInfo has to run first: it fills the private
 * DMACrossList and sets getdate and getpdate from the response's second line. Getdata then
 * rebuilds the public DMACrossdata and CrossTok from the cache. All state is static, and each load
 * clears the cache for every market.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Core;
using Data;

namespace Controls
{
    public class DMAReq
    {
        #region Declarations
        /// <summary>
        /// Parsed rows keyed by market id. LoadSymInfo clears it on entry and adds only its own
        /// mid, so it holds at most one market.
        /// </summary>
        static Dictionary<int, List<DMACross>> DMACrossList = new Dictionary<int, List<DMACross>>();

      

        public static Dictionary<int, DMACross> DMACrossdata;

        public static List<int> CrossTok = new List<int>();
        /// <summary>
        /// Scratch field that keeps the token resolved for the most recent row.
        /// </summary>
        static int tok;
        public static string getdate { get; set; }
        public static string getpdate { get; set; }

        #endregion

        #region Constructor
        public DMAReq()
        {
        }
        #endregion

        #region Cross Information
        public static void LoadSymInfo(int mid, string tblname, string period1, string period2, bool IsBuy)
        {
            DMACrossList.Clear();
            if (DMACrossList.ContainsKey(mid))
                return;

            string url = "";
            // IsBuy only changes the IsBuy query value, gmacross for true and omacross for false;
            // the other parameters are passed through unencoded.
            if (IsBuy == true)
                url = @"http://" + Core.LoginManager.DataServerIP + @"/DCXCrossProxy?mid=" + mid + @"&indexname=" + tblname + @"&period1=" + period1 + @"&period2=" + period2 + @"&IsBuy=gmacross";
            else
                url = @"http://" + Core.LoginManager.DataServerIP + @"/DCXCrossProxy?mid=" + mid + @"&indexname=" + tblname + @"&period1=" + period1 + @"&period2=" + period2 + @"&IsBuy=omacross";
            Core.CWC wc = new Core.CWC();
            string str_Values;
            try
            {
                str_Values = wc.DownloadString(url);
            }
            catch (Exception ex)
            {
                // A failed download is logged and treated as an empty response, so the method
                // returns with the cache already cleared.
                str_Values = "";
                AppLogs.Logs.Write(ex, "DMAReq.LoadSymInfo. Function");
            }

            if (str_Values == "")
                return;

            DMACrossList.Clear();

            string[] splt = str_Values.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            string[] splt1 = splt[1].Split(new string[] { "~~~" }, StringSplitOptions.RemoveEmptyEntries);
            getdate = splt1[0];
            getpdate = splt1[1];
                      
            for (int i = 2; i < splt.Length; i++)
            {
                string[] str1 = splt[i].Split(new char[] { ',' });
                // Rows with fewer than six comma fields are skipped. Field 0 is resolved to a
                // token under "EQ", field 1 is not used, and fields 2 to 5 go to DMACross trimmed.
                if (str1.Length >= 6)
                {
                    tok = Symbols.Symbols.Token(mid, str1[0], "EQ");
                    if (DMACrossList.ContainsKey(mid))
                    {
                        List<DMACross> scps = DMACrossList[mid];
                        scps.Add(new DMACross(tok, str1[2].Trim(), str1[3].Trim(), str1[4].Trim(), str1[5].Trim()));
                    }
                    else
                    {
                        List<DMACross> scps = new List<DMACross>();
                        scps.Add(new DMACross(tok, str1[2].Trim(), str1[3].Trim(), str1[4].Trim(), str1[5].Trim()));
                        DMACrossList.Add(mid, scps);
                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// Both public outputs are replaced before the mid check, so an uncached mid leaves them
        /// empty rather than stale.
        /// </summary>
        public static void Getdata(List<int> toks, int mid)
        {
            DMACrossdata = new Dictionary<int, DMACross>();
            CrossTok = new List<int>();
            if (!DMACrossList.ContainsKey(mid))
                return;

            List<DMACross> scps = DMACrossList[mid];
            scps.ForEach((obj) =>
            {
                // Rows with token 0 are ignored. If two rows share a token, CrossTok lists it
                // twice while DMACrossdata keeps the later row.
                if (obj.token != 0)
                {
                    if (toks.Contains(obj.token))
                    {
                        DMAReq.CrossTok.Add(obj.token);
                        if (!DMAReq.DMACrossdata.ContainsKey(obj.token))
                            DMAReq.DMACrossdata.Add(obj.token, obj);
                        else
                            DMAReq.DMACrossdata[obj.token] = obj;
                    }
                }
            });
        }

    }
}
