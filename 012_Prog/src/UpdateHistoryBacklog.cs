/*
 * Builds a menu with one checkable item per broker market. Picking an active market asks for
 * confirmation, then imports history backlog files on a background thread. The worker reads a list
 * file under IndexC followed by the market id and a months folder. For each listed ticker it
 * splits that ticker's file on "###" into blocks and appends each block's lines to files in the
 * CM, F1, F2 and F3 folders. Static fields carry state from the menu handler to the worker:
 * isupdating blocks a second run, isupdated records per market whether an import finished, and str
 * holds the market name used in messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using Core;
using AppLogs;
using Strings;

namespace Prog
{
    public static class UpdateHistoryBacklog
    {
        /// <summary>
        /// True only while Startprocess handles an existing list file; its finally block clears it,
        /// and process refuses new runs while it is set.
        /// </summary>
        public static bool isupdating = false;
        private static CMenu menu = null;
        private static ToolStripMenuItem mit = null;
        private static int mcount = 0;
        /// <summary>
        /// Market given to Init; the worker uses it as the isupdated key.
        /// </summary>
        private static int mid = 0;
        /// <summary>
        /// Market named in the "updating" message; set by process when an active market is picked.
        /// </summary>
        private static int m = 0;

        /// <summary>
        /// The market id is appended directly, so market 5 gives AllUsersPath + "IndexC5".
        /// </summary>
        private static readonly string cpath = Core.LoginManager.AllUsersPath + "IndexC";
        private static string LocalPath = "";
        private static string LocalHistoryCM = "";
        private static string LocalHistoryF1 = "";
        private static string LocalHistoryF2 = "";
        private static string LocalHistoryF3 = "";
        
        /// <summary>
        /// Path of the list file; whether it exists decides if an import runs at all.
        /// </summary>
        private static string hbfns = "";
        private static string str = "";
        /// <summary>
        /// A false entry is added on a market's first pick, set true after a full import and false
        /// after a failure.
        /// </summary>
        public static Dictionary<int, bool> isupdated = new Dictionary<int, bool>();

        public static CMenu MakeMenu(string menuname)
        {
            menu = new CMenu(menuname);
            menu.DropDownOpening += new EventHandler(menu_DropDownOpening);
            // Called once directly so the menu has items before it is first opened.
            menu_DropDownOpening(menu, EventArgs.Empty);
            return menu;
        }

        private static void menu_DropDownOpening(object sender, EventArgs e)
        {
            mcount = Core.UC.GetBrokerMktCount();
            // Items are rebuilt on every opening, so clearing first keeps them from piling up.
            menu.DropDownItems.Clear();

            for (int i = 0; i < mcount; i++)
            {
                string St = Core.UC.GetMarketName(Core.UC.GetBrokerMktID(i));
                mit = new ToolStripMenuItem(St);
                mit.CheckOnClick = true;
                // The tag holds the list index, not the market id; process turns it back into an
                // id with GetBrokerMktID.
                mit.Tag = i;
                mit.Click += new EventHandler(fire);
                int x = menu.DropDownItems.Add(mit);
            }
        }

        private static void fire(object src, EventArgs e)
        {

            ToolStripMenuItem tsmi = src as ToolStripMenuItem;
            if (tsmi == null) { return; }

            int HistId = Convert.ToInt32(tsmi.Tag);
            process(HistId);
        }

      
        

        private static void process(int HistId)
        {
            // The whole action silently does nothing unless this feature check passes.
            if (!Core.FeatureMaster.Accepted("[11379]工器具ﾒﾆｭｰ")) return;

            // This local shadows the static mid, which only Init sets.
            int mid = UC.GetBrokerMktID(HistId);
            
            str = UC.GetMarketName(mid);
            // Three outcomes: busy message, inactive-market message, or the update path for an
            // active market.
            if (!isupdating)
            {
                if (UC.IsActiveMarket(mid))
                {
                    m = mid;
                    if (!isupdated.ContainsKey(mid))
                    {
                        isupdated.Add(mid, false);
                    }
                    // Only a market not yet updated gets the confirmation; once its flag is true,
                    // the user is asked to restart.
                    if (!isupdated[mid])
                    {
                        if (Core.ConfirmBox.Show("地域のマスターデータを更新しますか?\n" + str + "\nすべてのマスターデータファイルが更新され、ソフトウェアは再起動されます.",
                            Core.ConfirmBox.Buttons.YesNo, Core.ConfirmBox.Icons.Question) == DialogResult.Yes)
                        {
                            // Init returns as soon as the thread starts, so the feature count is
                            // logged whatever the import's outcome.
                            Init(mid);
                            Logs.WriteFeatureCount("[19511]インデックスヒストリーバックログ");

                        }
                    }
                    else
                    {
                        DialogResult dr = Core.ConfirmBox.Show(str + "\n地域のアップデート処理は完了しています.\n\nソフトウェアを再起動してください.");
                        
                    }
                }
                else
                {
                    string msg = Strings.Strings.Get("00442") + "\n" + str + "\n" + Strings.Strings.Get("01141");
                    DialogResult dr = Core.ConfirmBox.Show(msg);
                }
            }
            else //Updating.
            {
                // Names m, the market of the last active pick, not necessarily the one just
                // clicked.
                DialogResult dr = Core.ConfirmBox.Show("地域" + Core.UC.GetMarketName(m) + "はアップデート中です.\n\nしばらくお待ちください.");

            }

        }
        
        /// <summary>
        /// Example: market 3 gives folders ending IndexC3\months\CM through \F3 and the list file
        /// IndexC3\months\hbhfns.txt.
        /// </summary>
        public static void Init(int  m)
        {
            
            mid = m;
            if (!isupdating)
            {
                LocalPath = cpath + mid + "\\months";
                LocalHistoryCM = cpath + mid + "\\months\\CM";
                LocalHistoryF1 = cpath + mid + "\\months\\F1";
                LocalHistoryF2 = cpath + mid + "\\months\\F2";
                LocalHistoryF3 = cpath + mid + "\\months\\F3";
                hbfns = LocalPath + "\\hbhfns.txt";
                // A background thread keeps the UI responsive and does not hold the process open
                // at exit.
                Thread th = new Thread(Startprocess);
                th.Name = "INDEXCHBHISTORY";
                th.IsBackground = true;
                th.Start();
            }
        }
  
        private static void Startprocess()
        {
            try
            {

                // A missing list file counts as a failure; isupdating is never set on that path.
                if (File.Exists(hbfns))
                {
                    isupdating = true;
                    EventManager.Invoke(TabNames.MessagesTab, "地域" + str + "のアップデートを開始しました");
                    Thread.Sleep(2000);
                    string fns = File.ReadAllText(hbfns);

                    // Each CRLF-separated line is one entry; blank lines are dropped.
                    string[] symbls = fns.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string nextsimbl in symbls)
                    {
                        string[] updis = nextsimbl.Split(new string[] { "@@" }, StringSplitOptions.RemoveEmptyEntries);
                        // Entries without at least two "@@" parts are skipped; the ticker is the
                        // first part minus its last four characters.
                        if (updis.Length < 2) { continue; }
                        string ticker = updis[0].Substring(0, updis[0].Length - 4);
                        string path = Path.Combine(LocalPath, ticker + "-ZH.txt");
                        // Defaults to 'S'; the listed tickers get 'I'. The letter prefixes every
                        // line written for that ticker.
                        char tic = 'S';
                        switch (ticker)
                        {
                            case "E157532": tic = 'I'; break; //NI225
                            case "E397403": tic = 'I'; break; //NIDOW        
                            case "E397397": tic = 'I'; break; //NIHANG
                            case "E397400": tic = 'I'; break; //NINDX
                            case "E193042": tic = 'I'; break; //NIOTC
                            case "E190555": tic = 'I'; break; //NIREIT
                            case "E397412": tic = 'I'; break; //NIMDX
                            case "E397406": tic = 'I'; break; //NITECH
                            case "E226368": tic = 'I'; break; //NITSEM
                            case "E157534": tic = 'I'; break; //0NIA
                            case "E219716": tic = 'I'; break; //0NIC
                            case "E291941": tic = 'I'; break; //NLMR
                            case "E342632": tic = 'I'; break; //NHSPGR
                            case "E226210": tic = 'I'; break; //NHSRIBI
                            case "E294201": tic = 'I'; break; //NHSIBETA
                            case "E291945": tic = 'I'; break; //NLMVR
                            case "E291943": tic = 'I'; break; //NLMGR
                            case "E201988": tic = 'I'; break; //0NM
                            case "E286297": tic = 'I'; break; //0NAL
                            case "E157530": tic = 'I'; break; //NI500
                            case "E384372": tic = 'I'; break; //NIFMDX
                            case "E398322": tic = 'I'; break; //NMOTHR
                            case "E398319": tic = 'I'; break; //NMPHR
                            case "E398325": tic = 'I'; break; //NMCARR
                            case "E157529": tic = 'I'; break; //NIPPON2
                            case "E289445": tic = 'I'; break; //0NGRE
                            case "E398338": tic = 'I'; break; //NMTMCHR
                            case "E386204": tic = 'I'; break; //NMTHTHR
                            case "E397399": tic = 'I'; break; //NIHSDX
                            case "E157513": tic = 'I'; break; //NSIRSGT
                        }

                        string cdata = "";
                        if (File.Exists(path))
                        {
                            cdata = File.ReadAllText(path);
                            // Empty parts are kept so block positions stay fixed: block 0 goes to
                            // CM, 1 to F1, 2 to F2, 3 to F3.
                            string[] mdata = cdata.Split(new string[] { "###" }, StringSplitOptions.None);
                            for (int l = 0; l < mdata.Length; l++)
                            {
                                UpdateHistory(mdata[l].Trim(), l, ticker, tic);
                            }
                            // The source is deleted only after all its blocks are written; a
                            // missing source is skipped without error.
                            File.Delete(path);
                        }

                    }
                    // Reached only when every entry was processed; an exception leaves the list
                    // file in place and the flag false.
                    File.Delete(hbfns);
                    isupdated[mid] = true;

                }
                else
                {
                    isupdated[mid] = false;
                    DialogResult dr = Core.ConfirmBox.Show(str + "\n地域の更新を失敗しました.\nネットワーク接続を確認して、後でもう一度試してください");
                }
            }
            catch (Exception ex)
            {
                isupdated[mid] = false;

                Logs.Write(ex);
            }
            finally
            {
                // Always cleared, even after a failure; the success message shows only when the
                // flag ended true.
                isupdating = false;
                if (isupdated[mid])
                {
                    DialogResult dr = Core.ConfirmBox.Show(str + "は更新されました.\nソフトウェアを再起動する必要があります。");
                    EventManager.Invoke(TabNames.StatusPanel, null);
                }
                // Sent on every outcome.
                EventManager.Invoke(TabNames.PromptTab, null);
            }

        }


        private static void UpdateHistory(string ticdata, int mar, string ticker, char tic)
        {
            // An empty block writes nothing and creates no folder.
            if (ticdata == "") { return; }             
            string LocalHistoryPath = "";
            switch (mar)
            {
                case 0: { if (!Directory.Exists(LocalHistoryCM)) { System.IO.DirectoryInfo di = Directory.CreateDirectory(LocalHistoryCM); }; LocalHistoryPath = LocalHistoryCM; break; }
                case 1: { if (!Directory.Exists(LocalHistoryF1)) { System.IO.DirectoryInfo di = Directory.CreateDirectory(LocalHistoryF1); }; LocalHistoryPath = LocalHistoryF1; break; }
                case 2: { if (!Directory.Exists(LocalHistoryF2)) { System.IO.DirectoryInfo di = Directory.CreateDirectory(LocalHistoryF2); }; LocalHistoryPath = LocalHistoryF2; break; }
                case 3: { if (!Directory.Exists(LocalHistoryF3)) { System.IO.DirectoryInfo di = Directory.CreateDirectory(LocalHistoryF3); }; LocalHistoryPath = LocalHistoryF3; break; }
                
            }
            // Drops the last two characters for the file name and line prefix: "E157532" becomes
            // "E1575".
            ticker = ticker.Substring(0, ticker.Length - 2);
            string path = Path.Combine(LocalHistoryPath, ticker + "-ZH.txt");

            string[] tiks = ticdata.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
           
           
            StringBuilder sb = new StringBuilder();
            for (int p = 0; p < tiks.Length; p++)
            {
               // Each line becomes letter/ticker/original line, for example "I/E1575/" followed by
               // the data.
               sb=sb.Append(tic+"/"+ ticker+"/"+tiks[p]+"\r\n");
            }

            // Append mode keeps existing history and creates the file if absent; the finally block
            // closes it even if Write throws.
            StreamWriter stw = new StreamWriter(path, true);
            try
            {
                stw.Write(sb.ToString());
                
            }
            finally
            {
                if (stw != null) { stw.Close(); }
            }
         }
    }
}
