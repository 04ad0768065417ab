/*
 * Polls a news server on a background thread, keeps every received news line in memory, and
 * fetches the full text of single items on request, caching each on disk. StartProcess registers
 * MarketOpen for the market-open event and starts the thread running CheckNews. About once a
 * minute, CheckNews asks for items after the last seen number, appends each line to AllNews and
 * indexes it by the scrip code in field 6. DetailedNews is called from the UI, reads a cached file
 * under the News folder or downloads and stores one, and MarketOpen deletes that folder. All
 * requests go through GetNewsResponse, which turns a failed download into an empty string.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Text;
using Core;
namespace WelroZo
{
    public class DowJonesNewsReq
    {
        private static CWC webClient;
        private static Thread newsthread;
        /// <summary>
        /// Cache root for detailed news. Each item gets its own folder, named by its news number,
        /// holding News.txt.
        /// </summary>
        private static string path = Core.LoginManager.AllUsersPath + "\\News\\";
        private static string murl = "http://" + Core.LoginManager.DataServerIP;
        /// <summary>
        /// Sent as Count on the next poll. It starts at 0 and becomes the first field of the last
        /// line received.
        /// </summary>
        private static int NewsCount = 0;
        private static string NewsInfo = "";
        /// <summary>
        /// Lines keyed by the integer in field 6. A line whose field 6 is zero or not a number is
        /// not added.
        /// </summary>
        public static Dictionary<int, List<string>> BSEScripCode;
        public static List<string> AllNews;
        /// <summary>
        /// The thread is created here but started only by StartProcess, so no polling happens
        /// before that call.
        /// </summary>
        static DowJonesNewsReq()
        {
            webClient = new CWC();
            newsthread = new Thread(new ThreadStart(CheckNews));
            newsthread.Name = "DowJones:NewsThread";
            newsthread.IsBackground = true;
            BSEScripCode = new Dictionary<int, List<string>>();
            AllNews = new List<string>();
        }
        public DowJonesNewsReq()
        {
        }
        public static void StartProcess()
        {
            try
            {
                Core.EventManager.Add("MARKET_OPEN_EVENT", new Core.EventManager.CommandEventHandler(MarketOpen));
                newsthread.Start();
            }
            catch (Exception Ex)
            {
                AppLogs.Logs.Write(Ex, "News:Function:StartProcess");
            }
        }
        /// <summary>
        /// Clears the whole detail cache, so detail text is downloaded again after the market
        /// opens.
        /// </summary>
        private static void MarketOpen(object obj)
        {
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
        }
        public static void CheckNews()
        {
            // The first poll comes 30 seconds after the thread starts. The loop never exits, and
            // the thread does not keep the process alive because it is a background thread.
            Thread.Sleep(30000);
            while (true)
            {
                try
                {
                    NewsInfo = NewsCheck(NewsCount + "");
                    // Refusal messages, No-News and an empty reply (including a failed download)
                    // leave NewsCount as it is, so the same Count is asked for on the next pass.
                    if (!NewsInfo.Trim().Equals("You are not a Member of BSE") && !NewsInfo.Trim().Equals("You are not a Member of Dow Jones News") && !NewsInfo.Trim().Equals("No-News") && !NewsInfo.Trim().Equals(""))
                    {
                        string[] newslist = NewsInfo.Trim().Split(new string[] { "\n" }, StringSplitOptions.None);
                        // The next request's Count is taken from the last line before any item is
                        // stored, so a bad last line adds nothing.
                        NewsCount = Convert.ToInt32(newslist[newslist.Length - 1].Split('\t')[0].Trim());
                        // Every line is appended to AllNews, including one with too few fields.
                        // Only BSECodeNEWS filters by field count.
                        for (int eventcount = 0; eventcount < newslist.Length; eventcount++)
                        {
                            BSECodeNEWS(newslist[eventcount]);
                            AllNews.Add(newslist[eventcount]);
                            // eventcount > Length - 2 holds only for the last line, which sets
                            // NewsCount to the same value taken before the loop.
                            if (eventcount > newslist.Length - 2)
                            {
                                string[] lastslt = newslist[eventcount].Split('\t');
                                NewsCount = Convert.ToInt32(lastslt[0].Trim());
                            }
                        }
                    }
                    // An exception skips this sleep, and the catch below waits the same interval
                    // instead.
                    Thread.Sleep(60000);
                }
                catch (Exception Ex)
                {
                    AppLogs.Logs.Write(Ex, "News:Function:CheckNews");
                    Thread.Sleep(60000);
                }
            }
        }
        private static string NewsCheck(string CurCount)
        {
            string url = murl + "/News/News.aspx?id=GETNEWS&Count=" + CurCount;
            return GetNewsResponse(url);
        }
        /// <summary>
        /// Returns the detail text for a news number, or an empty string when the path resolves
        /// outside the cache folder, the download gives nothing, or anything throws. A cached file
        /// is used first. Otherwise the text is downloaded and written as UTF-16, the encoding used
        /// to read it back. An empty reply is not cached, so it is requested again next time.
        /// </summary>
        public static string DetailedNews(string NewsNumber)
        {
            try
            {
                string filename = path + NewsNumber + "\\News.txt";
                if (!IsInsideNewsFolder(filename)) return "";
                string newsdetail = "";
                if (File.Exists(filename))
                {
                    byte[] sb = File.ReadAllBytes(filename);
                    newsdetail = Encoding.Unicode.GetString(sb);
                }
                else
                {
                    // The first eight characters of the number are sent as NewsNumber and the
                    // whole value as RowNumber. A number shorter than eight characters throws here
                    // and ends in the catch with an empty result.
                    string link = murl + "/News/News.aspx?id=GETDETAILEDNEWS&NewsNumber=" + NewsNumber.Substring(0, 8) + "&RowNumber=" + NewsNumber + "";
                    newsdetail = GetNewsResponse(link);
                    if (newsdetail.Equals("")) return "";
                    string dir = Path.GetDirectoryName(filename);
                    if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                    byte[] bytes = Encoding.Unicode.GetBytes(newsdetail);
                    using (FileStream sw = new FileStream(filename, FileMode.OpenOrCreate, FileAccess.Write))
                    {
                        sw.Write(bytes, 0, bytes.Length);
                    }
                }
                return newsdetail;
            }
            catch (Exception e)
            {
                AppLogs.Logs.Write(e, "News:Function:DetailedNews");
                return "";
            }
        }
        /// <summary>
        /// Resolves both paths and checks that the cache folder is a prefix, ignoring case. A
        /// trailing separator is added so a sibling folder such as News2 does not match, and a
        /// number containing ..\ that climbs out of the folder makes this false.
        /// </summary>
        private static bool IsInsideNewsFolder(string filename)
        {
            string baseDir = Path.GetFullPath(path);
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString())) baseDir += Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(filename);
            return full.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// Decodes the reply as UTF-16 and trims it. A download exception is logged and yields an
        /// empty string, the same as an empty reply.
        /// </summary>
        private static string GetNewsResponse(String url)
        {
            byte[] sb = null;
            string newsoutput = "";
            try
            {
                sb = webClient.DownloadData(url);
            }
            catch (Exception Ex)
            {
                AppLogs.Logs.Write(Ex);
            }
            if (sb == null) return "";
            newsoutput = Encoding.Unicode.GetString(sb);
            return newsoutput.Trim();
        }
        /// <summary>
        /// For example, a line whose field 6 is 500325 is appended to the list under key 500325,
        /// and that list is created on first use. Lines with fewer than eight fields, or whose
        /// field 6 is 0 or fails to parse (TryParse leaves 0), are skipped.
        /// </summary>
        private static void BSECodeNEWS(string ndetails)
        {
            if (ndetails == null || ndetails.Equals("")) return;
            string[] ndata = ndetails.Split('\t');
            if (ndata.Length < 8) return;
            int scode;
            bool s = int.TryParse(ndata[6], out scode);
            if (scode == 0) return;
            List<string> r = new List<string>();
            if (BSEScripCode.ContainsKey(scode))
            {
                r = BSEScripCode[scode];
                r.Add(ndetails);
                BSEScripCode[scode] = r;
            }
            else
            {
                r.Add(ndetails);
                BSEScripCode.Add(scode, r);
            }
        }
        public static List<string> DowJonesAllNews { get { return AllNews; } }
        public static Dictionary<int, List<string>> DowJonesScrips { get { return BSEScripCode; } }
        /// <summary>
        /// Returns null for an unknown code rather than an empty list.
        /// </summary>
        public static List<string> DowJonesScripCode(int t) { return BSEScripCode.ContainsKey(t) ? BSEScripCode[t] : null; }
        public static bool IsDowJonesScripCode(int t) { return BSEScripCode.ContainsKey(t) ? true : false; }
        public static int DowJonesScripCodeCount { get { return BSEScripCode.Count; } }
    }
}
