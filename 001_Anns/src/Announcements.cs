using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.IO;


using Symbols;
using WL;
using AppLogs;
using System.Linq;
using Core;

namespace Anns
{

    /// <summary>
    /// 공지사항에 대한 요약 설명입니다.
    /// </summary>
    public class Announcements
    {
        private static readonly Announcements obj = new Announcements();
       
        private static  readonly Thread annThread;
        private static  readonly string aurl;
        private static readonly string rurl;
        private static  readonly List<ann> annData;
        private static readonly List<RCallStrut> rsData;
        private static readonly List<int> ImageTok;

        private static bool annsvalue = false;
        private static readonly string[] splitop = {"^"};
        private static bool errShown = false;

        public static List<string> searchstrings  = new List<string>();


        private static int amc;
        private static Dictionary<int, int[]> seqNo; //<mktid, [annSeqNo, rslSeqNo]>
        /// <summary>
        /// Computed when the type initializes, so the user path must already be set by then.
        /// </summary>
        private static readonly string sqPath = Core.LoginManager.UserPath + @"\es.dat";


        /// <summary>
        /// Runs once on first use of the type; the data server addresses and active market count
        /// are fixed at that moment and not re-read later.
        /// </summary>
        static Announcements()
        {
            aurl = "http://" + Core.LoginManager.DataServerIP;
            rurl = "http://" + Core.LoginManager.DADIPs[0];

            amc = Core.UC.GetActiveMktCount();
            annData = new List<ann>();
            rsData = new List<RCallStrut>();
            ImageTok = new List<int>();
            seqNo = new Dictionary<int, int[]>();

            // The thread is created here but only runs after StartProcess; being a background
            // thread, it does not keep the process alive.
            annThread = new Thread(proc);
            annThread.Name = "Announce";
            annThread.IsBackground = true;

            LoadSearchString();

            // In safe mode no starting numbers are fetched, so each market's first poll asks from
            // sequence number 0.
            if (!LoginManager.IsSafeMode)
                ReadSequenceNo();


        }


        public Announcements()
        {
        }

        public static int AnnCount
        {

            get { return annData.Count; }

        }
        public static int ResCount
        {
            get { return rsData.Count; }
        }
       
        public static List<RCallStrut> RSData
        {
            get { return rsData; }
        }
       
        private static bool anninfo
        {
            get { return annsvalue; }
           
        }
        /// <summary>
        /// 공지사항 데이터를 가져오는 쓰레드
        /// </summary>
        private static void proc()
        {
            // The first poll waits 30 seconds after start, then repeats every 120 seconds for the
            // life of the process.
            Thread.Sleep(30000);

            EventManager.Invoke("공지 표시", "");


            while (true)
            {
                /**************
                  공지사항 
                ************/
                if (FeatureMaster.AcceptedSilent("공지표시"))
                {
                    string[] datas = new string[amc];

                    //공지사항
                    for (int mi = 0; mi < amc; mi ++)
                    {
                        int mid = Core.UC.GetAciveMktID(mi);
                        // The request includes the last number stored for this market, so the
                        // server can return only newer items.
                        string url = aurl + "?marketid=" + mid + "&seqno=" + GetAnnouncementSeqNo(mid);

                        // On a request failure the slot holds "", which ProcessAnnData skips.
                        datas[mi] = Get(url, true);
                    }

                    //공지사항 데이터를 처리한다.
                    ProcessAnnData(datas );

                }

                /**************
                  RCALL 
                ************/
                if (FeatureMaster.AcceptedSilent("리서치콜표시"))
                {
                    // Research calls are tracked under the fixed key 1 in seqNo, sharing the array
                    // of market id 1 if one exists.
                    string url = rurl + "&seq_no=" + GetResearchSeqNo(1);

                    string datas = Get(url, false);

                    //RCALL 데이터를 처리한다.
                    ResearchCallProcess(datas);

                }


                Thread.Sleep(120000);


            } //end of while

        }  //end of proc()
        /// <summary>
        /// Returns "" on any failure so callers never get null; the error box appears at most once
        /// per run, and only for announcement requests.
        /// </summary>
        private static string Get(string url, bool isAnn)
        {
            var web = new CWC();
            // Timeout of 40000 ms, so one poll over several markets can block this thread for
            // minutes.
            web.RequestTimeout = 40000;
         

            string res;
            
            try {
                res = web.DownloadString(new Uri(url));
            } catch (Exception ex) {
                Logs.Write(ex, url);

                if (!errShown)
                {
                    string msg = "최근 데이터서버에서 공시자료 조회 및 데이터 수신 중에 오류 발생하였습니다.\n서버연결 상태를 확인 입력후 공지화면을 다시 활성화 해 주십시요!";
                    if (isAnn)
                    {
                        System.Windows.Forms.DialogResult res2 = ConfirmBox.Show(msg);
                    }

                    errShown = true;
                }

                return "";
            } finally
            {
                web.Dispose() ;
            }

            return res;
        }

        /// <summary>
        /// Reads the saved keywords at startup; unlike the settings screen it applies no
        /// ten-keyword limit here.
        /// </summary>
        private static void LoadSearchString()
        {
            try
            {
                string keyFile = LoginManager.UserPath + @"\keys.dat";

                if (! File.Exists(keyFile))
                    return;

                byte[] b = File.ReadAllBytes(keyFile);

                if (b == null || b.Length <= 0)
                    return;

                string txt = Encoding.UTF8.GetString(b);

                if (txt == null || string.IsNullOrEmpty(txt))
                    return;


                string[] sss = txt.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                foreach (string s in sss)
                    searchstrings.Add(s.Trim());

               
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
        }


        private static void ProcessAnnData(string[] datas)
        {
            if (datas == null)
                return;

            try
            {

                bool dosound = false;

                for (int j = 0; j < datas.Length; j++)
                {
                    string data = datas[j].Trim();

                    if (data == "EROR")
                        continue;

                    if (data == "")
                        continue;

                    // Records are separated by "^" and fields by tab; a record needs at least 11
                    // fields or it is ignored.
                    string[] splitd = data.Split(splitop, StringSplitOptions.RemoveEmptyEntries );
                    string lastHeadLine = "";

                    for (int i = 0; i < splitd.Length; i++)
                    {
                        string[] ss = splitd[i].Split(new char[] { '\t' });

                        if (ss.Length > 10)
                        {
                            // int.Parse throws on a malformed market id, and the outer catch then
                            // abandons the rest of this batch.
                            int mid = int.Parse(ss[0]);
                            string smid = UC.GetMarketName(mid);

                            annData.Add(new ann(smid, ss[1], ss[2], ss[3], ss[4], ss[5], ss[6], ss[7], ss[8], ss[9], ss[10]));

                            string headLine = UCString.EraseBrackets(ss[7].GetString());
                            lastHeadLine = headLine;

                            // Once any headline matches, later headlines are not checked; one
                            // match is enough to start monitoring.
                            if (! dosound)
                            {
                                if (searchstrings != null)
                                {
                                    for (int k = 0; k < searchstrings.Count; k++)
                                    {
                                        if (headLine.Contains(searchstrings[k].GetString()))
                                        {
                                            dosound = true;
                                            break;
                                        }
                                    }
                                } // + end of if searchstrings
                            }


                            // 가장마지막것..
                            if ( i == (splitd.Length - 1) )
                            {
                                int seqnum;
                                bool b = int.TryParse(ss[2], out seqnum);

                                SetAnnouncementSeqNo(mid, seqnum);
                            }


                            int token = Symbols.Symbols.Token(mid, ss[4], "SC50");
                            
                            if (token > 0)
                                ImageTok.Add(token);
                        }

                    } //end of 공지사항 각각..(2601^data)

                    // These steps run once per market response that is not empty, even if no
                    // record had enough fields.
                    annsvalue = true;

                    // The status bar's announcement link shows the market's newest headline.
                    EventManager.Invoke(Core.Constants.ALL.TOOLBAR_SHOW_ANN, lastHeadLine);

                    bool ret = Sound.Play("e:\\NoticeBranch.wav");

                    if (FeatureMaster.AcceptedSilent("공지표시"))
                    {
                        UIThreadSync.Invoke("공지표시", "모니터링");
                    }
                    else
                    {
                        UIThreadSync.Invoke("공지표시", "회면갱신");
                    }

                } //end of 각각 마켓의 데이터.. data[j]

                //공지사항에서 검색어가 있는 건은 ..모니터링으로 데이터를 전송한다.
                if (dosound)
                {
                    if (FeatureMaster.Accepted("공지표시"))
                    { //공지사항인지를 판단
                        UIThreadSync.Invoke("즉시모니터링", null);
                    }
                }

            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);

            }
        } //end of 공시데이터 읽어오기


        private static void ResearchCallProcess(string datas)
        {

            if (datas != null)
            {
                if (datas.Trim() != "EROR")
                {
                    if (datas.Trim() != "")
                    {

                        datas = datas.Trim();

                        string[] splitd = datas.Split(splitop, StringSplitOptions.RemoveEmptyEntries);

                        for (int i = 0; i < splitd.Length; i++)
                        {
                            string[] ss = splitd[i].Split(new char[] { '\t' });


                            // Empty or whitespace fields are removed before indexing, so field
                            // positions shift when the server sends blank columns.
                            ss = ss.Where(x => !string.IsNullOrEmpty(x.Trim())).ToArray();

                            if (ss.Length >= 7)
                            {
                                rsData.Add(new RCallStrut(ss[0], ss[1], ss[2], ss[3], ss[4], ss[5],ss[6]));

                                // 가장마지막것..
                                if (i == (splitd.Length - 1))
                                {
                                    // As with announcements, the last record's number becomes the
                                    // next starting point; a parse failure stores 0.
                                    int rseq;
                                    bool b = int.TryParse(ss[1], out rseq);

                                    SetResearchSeqNo(1, rseq);
                                }
                            }

                        } //end of 리서치데이터 읽어오기

                        EventManager.Invoke("Event_ResDB", "");
                    }
                }

            } //+end of if datas != null

        }  //end of 리서치데이터 갱신


        /// <summary>
        /// 프로세스..
        /// </summary>
        public static void StartProcess()
        {
            // Calling this a second time throws, since a thread can only be started once.
            annThread.Start();
        }
        public static ann AnnsData(int i)
        {

            // Negative indexes are not checked and would throw from the list indexer.
            if (i < annData.Count)
            {
                return annData[i];
            }
            else
            {
                return null;
            }
        }
        public static bool IsAnnouncement(int t)
        {
            if (ImageTok != null && ImageTok.Contains(t) )
                return true;

            return false;
        }
        /// <summary>
        /// 공지조회의 등록 했을떄의 공시 일련 번호 
        /// </summary>
        private static void SaveUserData(object obj)
        {
            if (obj == null)
                return;

            try
            {
                string resultDescript = FieldSettingProvider.GetStringResultDescript(obj);

                if (resultDescript == "정상등록")
                    WriteSequenceNo();

            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }

        }
        /// <summary>
        /// 서버로부터 최근 공시변호와 리서치 번호를 가져옴
        /// </summary>
        private static void ReadSequenceNo()
        {
            try
            {
                for (int i = 0; i < amc; i++)
                {

                    int val = 0;


                    int mid = Core.UC.GetAciveMktID(i);
                    string url = aurl + "?marketid=" + mid;
                    string result = Get(url, true);

                    if (!string.IsNullOrEmpty(result))
                    {
                        if (result != "EROR")
                        {
                            // A response that is not a number throws here, and the catch skips the
                            // remaining markets.
                            val = int.Parse(result);
                            val -= 15;
                        }
                    }

                    if (! seqNo.ContainsKey(mid))
                        seqNo[mid] = new int[] { val, 0 };
                    else
                    {
                        //재연결이든 어떤 이유든 간에 값은 0이된다..
                        seqNo[mid][0] = val;
                        // The research number is always reset to 0 here, so research calls start
                        // from the beginning.
                        seqNo[mid][1] = 0;
                    }
                }

            }
            catch (Exception ex)
            {
                Logs.Write(ex, "Announcements.ReadSequenceNo()");
            }

        }
        /// <summary>
        /// 번호를 저장한다.
        /// </summary>
        private static void WriteSequenceNo()
        {
            try
            {
                if (!Directory.Exists(Core.LoginManager.UserPath))
                    Directory.CreateDirectory(Core.LoginManager.UserPath);

            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }

            if ( seqNo == null ||  seqNo.Count == 0)
                return;

            //last 공시..-- ..다음에 받을때는 남겨놓았다가.. 줄까봐서..
            foreach( int key in seqNo.Keys)
            {
                // Each stored number is moved back by 15 and clamped at 0, so some items are
                // fetched again next time; 10 becomes 0 and 40 becomes 25. This also changes the
                // live values.
                int mval = seqNo[key][0] - 15;
                if (mval < 0)
                    seqNo[key][0] = 0;
                else
                    seqNo[key][0] = mval;

                int rval = seqNo[key][1] - 15;
                if (rval < 0)
                    seqNo[key][1] = 0;
                else
                    seqNo[key][1] = rval;

            }

            //저장을 한다.
            try
            {
                // File layout: an entry count, then a key and two numbers per market, all as
                // Int32.
                using (FileStream fs = new FileStream(sqPath, FileMode.Create, FileAccess.Write))
                using (BinaryWriter bw = new BinaryWriter(fs))
                {
                    bw.Write(seqNo.Count);
                    foreach (KeyValuePair<int, int[]> item in seqNo)
                    {
                        bw.Write(item.Key);
                        bw.Write(item.Value[0]);
                        bw.Write(item.Value[1]);
                    }
                }
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }

        }
        /// <summary>
        /// 공지사항
        /// </summary>
        /// <param name="mid"></param>
        /// <returns></returns>
        private static int GetAnnouncementSeqNo(int mid)
        {
            if (seqNo != null && seqNo.ContainsKey(mid))
                return seqNo[mid][0];

            return 0;
        }
        private static void SetAnnouncementSeqNo(int mid, int sNo)
        {
            if (seqNo == null)
                return;

            if (!seqNo.ContainsKey(mid))
                seqNo[mid] = new int[] {sNo,0};
            else
                seqNo[mid][0] = sNo;
            
        }
        /// <summary>
        /// 리서치
        /// </summary>
        /// <param name="mid"></param>
        /// <returns></returns>
        private static int GetResearchSeqNo(int mid)
        {
            if (seqNo != null && seqNo.ContainsKey(mid))
                return seqNo[mid][1];

            return 0;
        }

        private static void SetResearchSeqNo(int mid, int sNo)
        {
            if (seqNo == null)
                return;

            if (!seqNo.ContainsKey(mid))
                seqNo[mid] = new int[] { 0, sNo };
            else
                seqNo[mid][1] = sNo;
        }

       


    }
    public class RCallStrut
    {
        public string Category = "";
        public string IMlevl = "";
        public string Lang = "";
        public string Message = "";
        public string SeqNo = "";
        public string UDate = "";
        public string UTime = "";

        public RCallStrut(string lang, string seqno, string uDate, string uTime, string message, string imLevl, string category)
        {
            Lang = lang;
            SeqNo = seqno;
            UDate = uDate;
            UTime = uTime;
            Message = message;
            IMlevl = imLevl;
            Category = category;
        }


    }
    public class ann
    {
        public int token ;
        public string ADate = "";
        public string ATime = "";
        public string AnnNo = "";
        public string Category = "";
        public string HeadLine = "";
        public string Lang = "";
        public string MID = "";
        public string RSSFlag = "";
        public string RSSLink = "";
        public string SeqNo = "";
        public string Ticker = "";

        public ann(string mid, string lang, string seqno, string annNo, string ticker, string aDate, string aTime, string headLine, string rssFlag, string rssLink, string category)
        {
            MID = mid;
            SeqNo = seqno;
            Lang = lang;
            AnnNo = annNo;
            Ticker = ticker;

            ADate = aDate;
            ATime = aTime;

            HeadLine = headLine;

            RSSFlag = rssFlag;
            RSSLink = rssLink;
            Category = category;
        }

    }
}
