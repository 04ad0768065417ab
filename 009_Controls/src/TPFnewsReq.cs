/*
 * Polls a data server for news records on a background thread and gathers them into a shared list.
 * The static constructor creates the thread and collections, StartProcess starts the thread, and
 * CheckTPFNews loops: it fetches records while sending the last id received, splits them into tab
 * fields, checks headlines against the announcement search strings, orders the batch by date
 * through SortTpfNews, appends it to AllTPFNews and raises two events. Newsid, TPF and Sortnews
 * are rebuilt on each pass, and the sort comparison also reads TPF through Getdate.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using Core;
using System.Globalization;
using AppLogs;
using X.Pack;


namespace Controls
{
    public class TPFnewsReq
    {
        private static readonly CWC WebClient;
        private static readonly Thread TpFnewsthread;
        /// <summary>
        /// Holds the id of the previous batch's last record and is sent with each request; it
        /// starts at 0.
        /// </summary>
        private static int _tpfNewsCount;
        private static string TPFNewsInfo = "";
        /// <summary>
        /// Collects each sorted batch; the polling loop only appends to it, and TPFAllNews returns
        /// this same list.
        /// </summary>
        public static readonly List<string> AllTPFNews;

        private static readonly List<string> Sortnews;

        private static readonly List<int> Newsid;
        /// <summary>
        /// Maps each news id in the current batch to its full record line, which Getdate reads
        /// during sorting.
        /// </summary>
        private static readonly Dictionary<int, String> TPF;

        static TPFnewsReq()
        {
            AllTPFNews = new List<string>();
            Newsid = new List<int>();
            TPF = new Dictionary<int, string>();
            Sortnews = new List<string>();
            WebClient = new CWC();
            TpFnewsthread = new Thread(CheckTPFNews);
            TpFnewsthread.Name = ViewProvider.QuoteMenuItem(19525);
            TpFnewsthread.IsBackground = true;
        }

        /// <summary>
        /// Starting the thread a second time throws ThreadStateException, so this is meant to run
        /// once.
        /// </summary>
        public static void StartProcess()
        {
            TpFnewsthread.Start();
        }

        static bool _tp = false;

        static void CheckTPFNews()
        {
            // The first poll waits 30 seconds; later polls run every two minutes, including after
            // an exception.
            Thread.Sleep(30000);
            while (true)
            {
                try
                {
                    bool breakingflash = false;
                    
                    Newsid.Clear();
                    TPF.Clear();
                    Sortnews.Clear();

                    TPFNewsInfo = TPFNewsCheck(_tpfNewsCount.ToString());
                    
                    // A response that is empty, equals one key or starts with either of two other
                    // keys is treated as having no records.
                    if (!TPFNewsInfo.Trim().StartsWith(ViewProvider.QuoteMenuItem(19221)) && !TPFNewsInfo.Trim().StartsWith(ViewProvider.QuoteMenuItem(8556)) && !TPFNewsInfo.Trim().Equals(ViewProvider.QuoteMenuItem(594)) && !TPFNewsInfo.Trim().Equals(""))
                    {
                        string[] temp = TPFNewsInfo.Trim().Split(new string[] { ViewProvider.QuoteMenuItem(1740) }, StringSplitOptions.None);
                        foreach (string s in temp)
                        {
                            string[] temp2 = s.Split('\t');
                            // A record needs at least three tab fields to be kept, with the id in
                            // field 0 and the headline in field 2. A repeated id makes TPF.Add
                            // throw, and the outer catch logs it and drops the rest of the batch.
                            if (temp2.Length >= 3)
                            {
                                Newsid.Add(int.Parse(temp2[0]));
                                TPF.Add(int.Parse(temp2[0]), s);
                                string newsheadline = temp2[2].ToLower();

                                // Once one headline contains a search string, compared
                                // case-insensitively, later headlines are not checked.
                                if (!breakingflash && Anns.Announcements.searchstrings != null)
                                {
                                    for (int i = 0; i < Anns.Announcements.searchstrings.Count; ++i)
                                    {
                                        if (newsheadline.Contains(Anns.Announcements.searchstrings[i].ToLower()))
                                        {
                                            breakingflash = true;
                                            break;
                                        }
                                    }
                                }

                                // The last record's id becomes the next request's cursor; if that
                                // record has fewer than three fields, the cursor stays unchanged.
                                if (s == temp[temp.Length - 1])
                                {
                                    string[] id = s.Split('\t');
                                    _tpfNewsCount = int.Parse(id[0].Trim());
                                }
                            }
                        }
                        if (breakingflash)
                        {
                            if (FeatureMaster.Accepted(ViewProvider.QuoteMenuItem(19224)))
                            {
                                UIThreadSync.Invoke(ViewProvider.QuoteMenuItem(19239), null);                              
                            }
                        }

                        Sorter s1 = new Sorter();
                        // Newsid is sorted in place with SortTpfNews, and the records then go into
                        // Sortnews in that id order.
                        s1.InsertionSort(Newsid, SortTpfNews);

                        for (int i = 0; i < Newsid.Count; i++)
                        {
                            Sortnews.Add(TPF[Newsid[i]]);
                        }

                        for (int i = 0; i < Sortnews.Count; i++)
                        {
                            AllTPFNews.Add(Sortnews[i]);
                        }

                        _tp = true;
                        EventManager.Invoke(ViewProvider.QuoteMenuItem(19268), ViewProvider.QuoteMenuItem(19301));
                        EventManager.Invoke(ViewProvider.QuoteMenuItem(19376), null);
                    }                  

                    Thread.Sleep(2 * 60 * 1000);
                }
                catch (Exception ex)
                {
                    Logs.Write(ex, ViewProvider.QuoteMenuItem(19391));
                    Thread.Sleep(2 * 60 * 1000);
                }     
            }
        }


        /// <summary>
        /// Compares two ids by the date built from their records. An empty date returns 0, and any
        /// exception, such as a missing field or a bad date, is logged and also returns 0.
        /// </summary>
        private static int SortTpfNews(int x, int y)
        {           
            IFormatProvider culture = new CultureInfo(ViewProvider.QuoteMenuItem(19414), true);

            try
            {
                string Xdate = Getdate(x);
                
                if (string.IsNullOrEmpty(Xdate.Trim()))
                    return 0;

                DateTime datex = DateTime.Parse(Xdate, culture, DateTimeStyles.None);

                string Ydate = Getdate(y);
                if (string.IsNullOrEmpty(Ydate.Trim()))
                {
                    return 0;
                }

                DateTime datey = DateTime.Parse(Ydate, culture, DateTimeStyles.NoCurrentDateDefault);
                return DateTime.Compare(datex, datey);
            }
            catch (Exception e)
            {
                Logs.Write(e);
                return 0;
            }
        }

        public static List<string> TPFAllNews
        {
            get { return AllTPFNews; }
        }

        private static string Getdate(int x)
        {
            string news = TPF[x];           
            string[] spldate = news.Split('\t');
            // Needs at least six tab fields: field 4 holds the compact date, and field 5 is
            // appended after a separator key.
            string date = Getdateformat(spldate[4]) + ViewProvider.QuoteMenuItem(6686) + spldate[5];
                       
            return date;
        }

        private static string Getdateformat(string p)
        {
            // Expects at least eight characters, four for the year and then two each for month and
            // day. A failed TryParse leaves 0, which makes the DateTime constructor throw, as
            // Substring does on a shorter string.
            if (p != "")
            {
                int year;
                bool r = int.TryParse(p.Substring(0, 4),out year);
                int month;
                bool mn = int.TryParse(p.Substring(4, 2),out month);
                int day;
                bool dy = int.TryParse(p.Substring(6, 2), out day);

                DateTime dateValue = new DateTime(year, month, day);

                return dateValue.ToString(ViewProvider.QuoteMenuItem(19425));
            }
            return "";
        }

        private static string TPFNewsCheck(string curCount)
        {
            string url = ViewProvider.QuoteMenuItem(1094) + LoginManager.DataServerIP + ViewProvider.QuoteMenuItem(19446) + curCount;            

            return GetTPFNewsResponse(url);
        }

        private static string GetTPFNewsResponse(string url)
        {
            byte[] b = null;
            try
            {
                // A download failure is logged and leaves b null, which is still passed to
                // Decompress.
                b = WebClient.DownloadData(url);
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
            string s = Compression.Decompress(b);
            return s.Trim();
        }

        private static bool tpinfo 
        { 
            get {return _tp; }
        }
    }
}
