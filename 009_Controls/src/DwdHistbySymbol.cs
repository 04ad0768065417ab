/*
 * Downloads one symbol's or index's price history from the data server on a background thread and
 * saves it as text files in four folders for the chosen market. A ProcessSymbol overload fills the
 * shared static fields, CheckPath builds and creates the folders, and Process looks up the ticker
 * and starts a worker that runs run. The worker calls DownloadHistoryBySym, which fetches and
 * decompresses the response and passes it to ProcessHistData. That method splits the response into
 * sections and sends each one to WriteHistfile, which picks a folder by the section's position.
 * The isdownloading flag turns away new requests until run's finally clears it.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace Controls
{
    public class DwdHistbySymbol
    {
        /// <summary>
        /// Folders for market mid, rebuilt by CheckPath on each request; WriteHistfile picks one of
        /// them by section index 0 to 3.
        /// </summary>
        static private string cmpath = null;
        static private string f1path = null;
        static private string f2path = null;
        static private string f3path = null;

        /// <summary>
        /// Base server URL; DownloadHistoryBySym appends the query string to it.
        /// </summary>
        static private readonly string burl = ViewProvider.QuoteMenuItem(1094) + Core.LoginManager.DataServerIP;

        static private readonly string path = Core.LoginManager.AllUsersPath+ViewProvider.QuoteMenuItem(8876);
        
        static private string IndName = "";
        /// <summary>
        /// Set in Process before the worker starts and cleared in run's finally; both ProcessSymbol
        /// overloads and Process return at once while it is true.
        /// </summary>
        static bool isdownloading = false;
        static private int mid = 0;
        static private int token = 0;
        /// <summary>
        /// 0 means look the symbol up by token, 1 means use IndName directly as the ticker.
        /// </summary>
        static private int compare = 0;
        /// <summary>
        /// tic is used in the request and in file names; sym, series and Exg only go into messages
        /// and event data.
        /// </summary>
        static private string tic;
        static private string sym;
        static private string series;
        static private string Exg;
        
        #region Process
        
        /// <summary>
        /// Token route: clears IndName and sets compare to 0 so Process reads ticker, name, series
        /// and market from Symbols.
        /// </summary>
        static public void ProcessSymbol(int m, int tok)
        {     
            if (isdownloading) return;
            mid = m;
            token = tok;
            IndName = "";
            compare = 0;
            CheckPath();
            Process();           
        }
   
        /// <summary>
        /// Index route: the name itself becomes the ticker, and the market name comes from mid.
        /// </summary>
        static public void ProcessSymbol(int m, string ind)
        {
            if (isdownloading) return;
            mid = m;
            IndName = ind;
            token = 0;
            compare = 1;
            CheckPath();
            Process();
            
        }

        static private void CheckPath()
        {
            // Each folder is path + mid + a suffix, so every market id gets its own four sibling
            // folders under path.
            cmpath = path + mid + ViewProvider.QuoteMenuItem(8077);
            f1path = path + mid + ViewProvider.QuoteMenuItem(8102);
            f2path = path + mid + ViewProvider.QuoteMenuItem(8127);
            f3path = path + mid + ViewProvider.QuoteMenuItem(8152);

            // Missing folders are created up front so WriteHistfile can open files in them without
            // checking.
            if (!Directory.Exists(cmpath))
            {
                DirectoryInfo di = Directory.CreateDirectory(cmpath);
            }
            if (!Directory.Exists(f1path))
            {
                DirectoryInfo di = Directory.CreateDirectory(f1path);
            }
            if (!Directory.Exists(f2path))
            {
                DirectoryInfo di = Directory.CreateDirectory(f2path);
            }
            if (!Directory.Exists(f3path))
            {
                DirectoryInfo di = Directory.CreateDirectory(f3path);
            }

        }

        static private void Process()
        {

            if (isdownloading == false)
            {

                if (compare == 0)
                {

                    // An invalid token or an empty index name shows a message and returns before
                    // isdownloading is set, so no later cleanup is needed.
                    if (token <= 0)
                    {
                        DialogResult r = Core.ConfirmBox.Show(ViewProvider.QuoteMenuItem(8177));
                        return;
                    }

                    tic = series = "";
                    // The flag is raised before the lookups, so the empty-ticker check below must
                    // lower it again.
                    isdownloading = true;
                    tic = Symbols.Symbols.Ticker(token);
                    sym = Symbols.Symbols.Name(token);
                    series = ViewProvider.QuoteMenuItem(6661) + Symbols.Symbols.Series(token);
                    Exg = Symbols.Symbols.MarketName(token);
                }
                else
                {

                    if (IndName == "")
                    {
                        DialogResult r = Core.ConfirmBox.Show(ViewProvider.QuoteMenuItem(8177));
                        return;
                    }
                    tic = series = "";
                    isdownloading = true;
                    tic = sym = IndName;
                    series = "";
                    Exg = Core.UC.GetMarketName(mid);

                }

                // No worker is started on this path, so run's finally will not clear the flag and
                // it is reset here.
                if (tic == null || tic.Trim() == "")
                {
                    isdownloading = false;
                    DialogResult r = Core.ConfirmBox.Show(ViewProvider.QuoteMenuItem(8228));
                    return; 
                }

                Thread t = new Thread(run);
                t.Name = ViewProvider.QuoteMenuItem(8281);
                // As a background thread it does not keep the application alive at exit.
                t.IsBackground = true;
                t.Start();
            }
        }

        static private void run()
        {
            // After a one-second pause the worker raises a start event with a description of the
            // symbol, then downloads. The finally raises a completion event and clears the flag in
            // every case, including early returns and exceptions.
            Thread.Sleep(1000);
            try
            {
                string senv = ViewProvider.QuoteMenuItem(8320);
                string data = ViewProvider.QuoteMenuItem(8341) + sym  + series + ViewProvider.QuoteMenuItem(2261) + Exg;

                Core.EventManager.Invoke(senv, data);

                DownloadHistoryBySym();
            }
            catch (Exception e)
            {
                AppLogs.Logs.Write(e);
            }
            finally
            {
                Core.EventManager.Invoke(ViewProvider.QuoteMenuItem(8406), null);
                isdownloading = false;
            }
        }


        #endregion Process

        #region DownLoad Data

        static private void DownloadHistoryBySym()
        {   //composite >>Symbol/marketId/startdate/end date/
            //index >>Symbol     mId  startdate  enddate

           string action,enteredText;
           Core.CWC wc = null;

           // The end date is the market's last trading date from the server; the start date comes
           // from HstartDtFromFM.
           DateTime dtLtDate = Core.LoginManager.GetLTDateFromServer(mid);

           enteredText = dtLtDate.ToString(ViewProvider.QuoteMenuItem(8427));
           wc = new Core.CWC();
           
           // A raw '&' would be read as a separator between query parameters, so it is replaced
           // before the ticker goes into the URL.
           string reqtic = tic.Replace('&', '^');     
           string requestString = ViewProvider.QuoteMenuItem(8444) + mid + ViewProvider.QuoteMenuItem(8527) + reqtic + ViewProvider.QuoteMenuItem(8534) + Core.LoginManager.HstartDtFromFM + ViewProvider.QuoteMenuItem(8545) + enteredText;
           string url = burl  + requestString;

           try
           {
               byte[] catdata = wc.DownloadData(new Uri(url));
               action = X.Pack.Compression.Decompress(catdata);
              
               // A response that starts with the marker and is no longer than 16 characters counts
               // as empty. A message is shown, no files are written, and the completion event
               // still fires from run.
               if (action.StartsWith(ViewProvider.QuoteMenuItem(8556)))
               {
                   if (action.Length <= 16)  // no data
                   {
                       DialogResult ctt = Core.ConfirmBox.Show(ViewProvider.QuoteMenuItem(8177));
                       isdownloading = false;
                       return;
                   }
               }

           }
           catch (System.Net.WebException wex)
           {
               action = "";
               AppLogs.Logs.Write(wex);
               // On an HTTP error status, execution falls through with action empty to the failure
               // message below. Other network failures show their own message and return.
               // Exception types other than WebException reach run's catch and are logged.
               if (wex.Status != WebExceptionStatus.ProtocolError)
               {
                   string errstr  = ViewProvider.QuoteMenuItem(8559) + sym + series + ViewProvider.QuoteMenuItem(2261) + Exg + ViewProvider.QuoteMenuItem(8713);
                   DialogResult ctt = Core.ConfirmBox.Show(errstr);
                   isdownloading = false;
                   return;
               }
           }
           finally
           {
               if (wc != null) wc.Dispose();
           }

         // Only a non-empty response is parsed; a success message and a second event follow the
         // file writes.
         if (action != "")
           {

               ProcessHistData(action);
              string strsg = ViewProvider.QuoteMenuItem(8748) + sym + series + ViewProvider.QuoteMenuItem(2261) + Exg;
              
              DialogResult r = Core.ConfirmBox.Show(strsg);
              
              Core.EventManager.Invoke(ViewProvider.QuoteMenuItem(8789), null);
           }
           else 
           {
              string strrsg = ViewProvider.QuoteMenuItem(8818) + sym + series + ViewProvider.QuoteMenuItem(2261) + Exg;

              DialogResult rr = Core.ConfirmBox.Show(strrsg);
           }
        }

        /// <summary>
        /// A section's position in the split array decides its folder, and skipped sections still
        /// use up an index. For example, sections [A, marker, B] send A to cmpath (0) and B to
        /// f2path (2). A fifth or later section falls to WriteHistfile's default case and is
        /// dropped. Errors are logged here, not rethrown.
        /// </summary>
        static private void ProcessHistData(string d)
        {
            try
            {
                if (d == null || d == "")
                {
                    return;
                }
                string[] splliter = d.Trim().Split(new string[] {ViewProvider.QuoteMenuItem(1732)}, StringSplitOptions.RemoveEmptyEntries);
               
                for (int idx = 0; idx < splliter.Length; idx++)
                {
                    string csvdata = "";
                    splliter[idx] = splliter[idx].Trim();
                    string s = splliter[idx];
                    if (s != "" && s != ViewProvider.QuoteMenuItem(8556))
                    {     
                        StringReader strR = new StringReader(s);
                        try
                        {
                            string line = "";
                            while ((line = strR.ReadLine()) != null)
                            {
                                if (line != null)
                                {
                                    // Lines containing the marker anywhere are dropped. Only lines
                                    // with at least four comma-separated fields are kept, each
                                    // followed by the separator string.
                                    if (!line.Contains(ViewProvider.QuoteMenuItem(8556)))
                                    {
                                        if (line.Trim() != "")
                                        {
                                            string[] temp = line.Split(',');
                                            if (temp.Length > 3)
                                            {
                                                csvdata = csvdata + line + ViewProvider.QuoteMenuItem(1740);
                                            }
                                        }
                                    }
                                }
                            }
                            // Called even when no line passed the filters, so an existing file is
                            // then overwritten with empty content.
                            WriteHistfile(csvdata, idx);
                        }
                        finally
                        {
                            if (strR != null)
                            {
                                strR.Dispose();
                            }
                        }
                    }

                }



            }
            catch (Exception e)
            {
                AppLogs.Logs.Write(e);
            }
        }

        /// <summary>
        /// Writes symdata to tic plus a suffix in the folder chosen by mar, replacing any existing
        /// file. Each write failure is logged and caught here, so ProcessHistData goes on with the
        /// remaining sections.
        /// </summary>
        static private void WriteHistfile(string symdata, int mar)
        {
            try
            {
                
                switch (mar)
                {
                    case 0:
                        using (StreamWriter writer = new StreamWriter(cmpath + tic + ViewProvider.QuoteMenuItem(8867), false))
                        {
                            writer.Write(symdata);

                        }
                        break;
                    case 1:
                        using (StreamWriter writer = new StreamWriter(f1path + tic + ViewProvider.QuoteMenuItem(8867), false))
                        {
                            writer.Write(symdata);
                        }
                        break;
                    case 2:
                        using (StreamWriter writer = new StreamWriter(f2path + tic + ViewProvider.QuoteMenuItem(8867), false))
                        {
                            writer.Write(symdata);
                        }
                        break;
                    case 3:
                        using (StreamWriter writer = new StreamWriter(f3path + tic + ViewProvider.QuoteMenuItem(8867), false))
                        {
                            writer.Write(symdata);
                        }
                        break;
                    default:
                        break;
                }

            }
            catch (Exception e)
            {
                AppLogs.Logs.Write(e);
            }

        }
        #endregion DownLoad Data

    }
}
