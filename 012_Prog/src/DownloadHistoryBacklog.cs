/*
 * Downloads one market's history backlog files from the data server into a per-market local
 * folder, on a background thread. Init sets the shared static paths and starts Startprocess.
 * Startprocess refuses to run during market hours and otherwise asks the user to confirm.
 * DownloadData then gets File.list from disk or the server, ReadFiles keeps only the entries whose
 * local file is missing, and DownloadHBfiles fetches those. The steps share static state:
 * IsRunning blocks a second start, Downloaddata sets isconnectionerror to stop the loop, and
 * isdownloaded records each market's outcome.
 */
using System;
using System.Collections.Generic;
using System.Text;
using AppLogs;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Threading;
using Core;

namespace Prog
{
    public static class DownloadHistoryBacklog
    {
        /// <summary>
        /// These are minutes of the day, compared against hr * 60 + mn: 595 is 09:55 (9 * 60 + 55)
        /// and 958 is 15:58. A last trade time in [595, 958) counts as market hours.
        /// </summary>
        private const int MN_START_TIME = 595;
        private const int MN_END_TIME = 958; 

        private static string Backlogpath = "";
        public static bool IsRunning = false;
        /// <summary>
        /// Keyed by market id; an entry becomes true only when FilesDownload finishes a download
        /// pass with no connection error.
        /// </summary>
        public static Dictionary<int, bool> isdownloaded = new Dictionary<int, bool>();
        /// <summary>
        /// Set by Downloaddata on a WebException that is neither a protocol error nor a timeout,
        /// and cleared at the start of each DownloadHBfiles call.
        /// </summary>
        public static bool isconnectionerror = false;

        private static Thread threadHistBacklog = null;
        private static string LocalPath = "";
        private static string Filelistpath = "";
        private static int mid = 0;
        private static string mname = "";

        /// <summary>
        /// A call while a run is active changes nothing, so the running thread keeps its market.
        /// </summary>
        public static void Init(int m)
        {
            // IsRunning is set here, before the thread starts, so a second call starts no thread
            // until the run ends.
            if (!IsRunning)
            {
                IsRunning = true;
                mid = m;
                mname = UC.GetMarketName(mid);
                string historyURLSTR = "http://" + LoginManager.DataServerIP + "/symbolfiles/" + mid + "/History/";
                Backlogpath = historyURLSTR;
                // The cached File.list is kept in this folder, and its presence changes how later
                // runs behave in DownloadData.
                string databuddyloc = LoginManager.AllUsersPath + "/hlftpDatabuddy/" + mid + "/History";
                LocalPath = databuddyloc;
                Filelistpath = LocalPath + "/File.list";

                // A background thread does not keep the process alive once the foreground threads
                // exit.
                threadHistBacklog = new Thread(new ThreadStart(Startprocess));
                threadHistBacklog.Name = "DownloadHistoryBacklog";
                threadHistBacklog.IsBackground = true;
                threadHistBacklog.Start();
            }
        }
        /// <summary>
        /// Reading the dictionary throws KeyNotFoundException if no run has recorded market m yet.
        /// </summary>
        public static bool IsDownloaded(int m) { return isdownloaded[m]; }        
        private static void Startprocess()
        {
            string lastTradeDate = LoginManager.LastTradeDate;
            // With no last trade date the run ends without any prompt, and IsRunning is cleared so
            // that Init can start again.
            if (lastTradeDate == null || lastTradeDate == "")
            {
                IsRunning = false;
                return;
            }
            // The string is read by position: characters 0-3 give the year, 4-5 the month, 6-7 the
            // day, 9-10 the hour and 12-13 the minute.
            int year = Int32.Parse(lastTradeDate.Substring(0, 4));
            int mnt = Int32.Parse(lastTradeDate.Substring(4, 2));
            int day = Int32.Parse(lastTradeDate.Substring(6, 2));
            DateTime d = new DateTime(year, mnt, day);
            // On a weekend date the time-of-day check is skipped and the download goes straight to
            // the confirmation prompt.
            if (d.DayOfWeek == DayOfWeek.Saturday || d.DayOfWeek == DayOfWeek.Sunday)
            {
                DownloadHBData(); 
            }
            else
            {
                int hr = Int32.Parse(lastTradeDate.Substring(9, 2));
                int mn = Int32.Parse(lastTradeDate.Substring(12, 2));
                int _startTime = MN_START_TIME;
                int _endTime = MN_END_TIME;
                int cur_total_mn = hr * 60 + mn;
                // Example: a time of 14:30 gives 14 * 60 + 30 = 870, which lies in [595, 958), so
                // the run is refused. A time of 16:00 gives 960 and goes on.
                if (cur_total_mn >= _startTime && cur_total_mn < _endTime)
                {
                    System.Windows.Forms.DialogResult res = ConfirmBox.Show("This option will be available after the market is closed");
                    // Clearing the flag after the message lets a later Init call retry.
                    IsRunning = false;                    
                }
                else
                    DownloadHBData();
            }           
        }
        private static void DownloadHBData()
        {
            // If the user declines, IsRunning is cleared here; if they accept, DownloadData's
            // finally block clears it.
            if (ConfirmBox.Show("Do you wish to download history backlog files for " + mname + " ?",ConfirmBox.Buttons.YesNo, ConfirmBox.Icons.Warning) == System.Windows.Forms.DialogResult.Yes)
            {
                DownloadData();
                Logs.WriteFeatureCount("Download History Backlog");
            }
            else
                IsRunning = false;
        }               
        private static void DownloadData()
        {
            Core.EventManager.Invoke("STATUS_UPDATE", "Downloading " + mname + " History Backlog");
            System.Threading.Thread.Sleep(2000);
            IsRunning = true;
            try
            {
                string filelist = "";
                // The server list is fetched only when no local File.list exists. Otherwise the
                // saved copy is used, so entries added on the server are not seen while the local
                // file remains.
                if (!File.Exists(Filelistpath))
                {                                      
                    string URLFilelistSTR = Backlogpath + "/File.list";                    
                    byte[] filedata = null;
                    try
                    {
                        filedata = Downloaddata(URLFilelistSTR);
                        if (filedata != null)
                        {
                            filelist = System.Text.Encoding.ASCII.GetString(filedata);
                            if (isconnectionerror)
                                isdownloaded[mid] = false;
                        }
                    }
                    catch { filelist = ""; }         

                    // The list is empty when the download threw, returned null or returned an
                    // empty body; each of these marks the market as not downloaded.
                    if (filelist != "")
                    {
                        if (!System.IO.Directory.Exists(LocalPath))
                        {
                            System.IO.DirectoryInfo directoryInfo = System.IO.Directory.CreateDirectory(LocalPath);
                        }
                        // The list is saved before any backlog file is fetched, so a later run
                        // reuses it even if those downloads fail.
                        System.IO.File.WriteAllText(Filelistpath, filelist);
                        FilesDownload(filelist);
                    }
                    else
                    {
                        isdownloaded[mid] = false;
                        System.Windows.Forms.DialogResult res = ConfirmBox.Show(mname + ": Server is uploading File.list. Please try after some time");
                    }                    
                }
                else
                {
                    using (StreamReader streamReader = new StreamReader(Filelistpath))
                    {
                        filelist = streamReader.ReadToEnd();
                    }
                    // An empty local list does nothing, and the market's isdownloaded entry keeps
                    // whatever value it had before.
                    if (filelist != "")
                    {
                        FilesDownload(filelist);
                    }
                }                
                
            }            
            catch(Exception ex)
            {
                isdownloaded[mid] = false;
                Logs.Write(ex);
            }
            finally
            {                  
                // The finally block always clears the status text and IsRunning. The success
                // message appears only when this market's entry exists and is true.
                Core.EventManager.Invoke("STATUS_UPDATE", null);
                IsRunning = false;
                bool downloaded;
                if (isdownloaded.TryGetValue(mid, out downloaded) && downloaded)
                {
                    System.Windows.Forms.DialogResult res = ConfirmBox.Show(mname + " History Backlog is downloaded.");
                }                
            }
        }
        
        private static void FilesDownload(string hbfnands)
        {
            // ReadFiles returns only the entries whose file is missing locally, so an empty result
            // means every listed file is already on disk.
            hbfnands = ReadFiles(hbfnands);
            if (hbfnands == "")
            {
                System.Windows.Forms.DialogResult res = ConfirmBox.Show(mname + " History Backlog is upto date.");
                return;
            }
            // The entry is set to false before downloading, so an exception or a connection error
            // partway through leaves it false.
            isdownloaded[mid] = false;
            DownloadHBfiles(hbfnands);
            if (isconnectionerror)
            {
                isdownloaded[mid] = false;
                return;
            }
            isdownloaded[mid] = true;
        }

        private static string ReadFiles(string filelist)
        {
            string finalFilelist = "";
            try
            {

                // Each line is read as "name,size", and lines with fewer than two fields are
                // skipped. Example: "a.dat, 120\nb.dat,80\n" with b.dat already on disk returns
                // "a.dat,120\n".
                string[] filelistArr = filelist.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string file in filelistArr)
                {
                    string[] fileName = file.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                    string[] fndArr = fileName;
                    if (fndArr.Length >= 2)
                    {
                        string fn = fndArr[0].Trim();
                        string mmddcount = fndArr[1].Trim();
                        if (!File.Exists(LocalPath + "\\" + fn))
                        {
                            finalFilelist = finalFilelist + fn + "," + mmddcount + "\n";
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logs.Write(e);
            }
            return finalFilelist;
        }        

        public static void DownloadHBfiles(string filelist)
        {
            isconnectionerror = false;
            string[] filelistArr = filelist.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string file in filelistArr)
            {
                string[] fileName = file.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                string[] fndArr = fileName;
                string fn = fndArr[0].Trim();
                string mmddcount = fndArr[1].Trim();
                // Names whose full path falls outside LocalPath, such as "..\x", are skipped and
                // never requested.
                if (!IsWithinLocalPath(fn))
                {
                    continue;
                }
                string URLSTR = Backlogpath + "/" + fn;
                byte[] filedata = null;

                Core.EventManager.Invoke("STATUS_UPDATE", "Downloading " + fn + " of size " + mmddcount + "...");
                try
                {
                    filedata = Downloaddata(URLSTR);
                    // On a connection error the loop stops, and the remaining files are not
                    // attempted.
                    if (isconnectionerror)
                    {
                        isdownloaded[mid] = false;
                        break;
                    }
                }
                catch (Exception e)
                {
                    filedata = null;
                    Logs.Write(e);
                }
                // A null result comes from a protocol error or a timeout; that file is skipped and
                // the loop goes on to the next one.
                if (filedata != null)
                {
                    using (FileStream os = new FileStream(LocalPath + "\\" + fn, FileMode.OpenOrCreate, FileAccess.Write))
                    {
                        os.Write(filedata, 0, filedata.Length);
                    }
                }
            }
        }
        private static bool IsWithinLocalPath(string fn)
        {
            try
            {
                // The single trailing separator keeps a sibling folder from passing the prefix
                // test. With LocalPath ...\History and fn "..\History2\x", the target
                // ...\History2\x does not start with ...\History\, so the check returns false.
                string basePath = Path.GetFullPath(LocalPath).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
                string target = Path.GetFullPath(LocalPath + "\\" + fn);
                return target.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Any exception from GetFullPath, such as one caused by invalid path characters,
                // makes the entry count as outside the folder.
                return false;
            }
        }
        /// <summary>
        /// Returns the response bytes or null. Protocol errors and timeouts return null with no
        /// message. Other WebExceptions show a message and set isconnectionerror. Exceptions of
        /// other types reach the caller after the client is disposed.
        /// </summary>
        public static byte[] Downloaddata(string url)
        {
            CWC client = new CWC();
            byte[] responseArray = null;
            try
            {
                responseArray = client.DownloadData(url);
            }
            catch (WebException exp)
            {
                if (exp.Status != WebExceptionStatus.ProtocolError)
                {

                    if (exp.Status != WebExceptionStatus.Timeout)
                    {
                        System.Windows.Forms.DialogResult res = ConfirmBox.Show("Connection error while getting " + mname + " Historyfiles. Please try after some time");
                        isconnectionerror = true;
                    }
                }
                return null;
            }
            finally
            {
                if (client != null)
                    client.Dispose();
            }
            if (responseArray != null)
            {
                return responseArray;
            }
            return null;
        }
    }
}
