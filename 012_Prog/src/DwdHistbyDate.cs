#pragma warning disable 1591
namespace Prog
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using Core;
	
    /// <summary>
    /// All state is static, so one download runs per process; isdwd is the guard and is cleared
    /// only inside DownloadHistoryByDate.
    /// </summary>
    public class DwdHistbyDate
    {
        /// <summary>
        /// Initialized once before the type is first used; DataServerIP and AllUsersPath must be
        /// set by then, and later changes are not seen.
        /// </summary>
        private static readonly string burl = GetRes.SDQL + LoginManager.DataServerIP;
        private static readonly string path = LoginManager.AllUsersPath + GetRes.HData;
        private static string cmpath;
        private static string f1path;
        private static string f2path;
        private static string f3path;
        private static string selecteddate;
        private static string displaydate;
        private static DateTime datime;
        private static int mid;
        private static bool isdwd;
        private static bool isdata;
        /// <summary>
        /// Outer key is a record's third header field and picks the folder; inner key is a data
        /// line's second field and names the file.
        /// </summary>
        private static Dictionary<string, Dictionary<string, StringBuilder>> hdata;
        
        public static void ProcessDate(int m, string ddate, string disdate,DateTime dt)
        {
            try
            {
                if (!isdwd)
                {
                    isdwd = true;
                    mid = m;
                    cmpath = path + @mid + GetRes.UniversePath;
                    f1path = path + @mid + GetRes.DayPath;
                    f2path = path + @mid + GetRes.WeekPath;
                    f3path = path + @mid + GetRes.MonthPath;

                    // Folders are created only when mid is 1 or more; for other values the paths
                    // are still used for writing.
                    if(mid>=1)
                    {
                        if (!Directory.Exists(cmpath))
                        {
                            DirectoryInfo di= Directory.CreateDirectory(cmpath);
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

                    selecteddate = ddate;
                    displaydate = disdate;
                    datime = dt;

                    Thread dwnloadThread = new Thread(run);
                    dwnloadThread.Name = GetRes.GetHData;
                    dwnloadThread.IsBackground = true;
                    dwnloadThread.Start();
                }
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);
            }
        }

        private static void run()
        {
            Thread.Sleep(1000);
            try
            {
                try
                {
                    EventManager.Invoke(GetRes.OnStartHDwn, GetRes.FetchingHData + displaydate);
                    DownloadHistoryByDate();
                }
                catch (Exception ex)
                {
                    AppLogs.Logs.Write(ex);
                }
            }
            finally
            {
                // Raised in finally so listeners get the finish event even if the fetch throws.
                EventManager.Invoke(GetRes.OnFinishHDwn, null);
            }

            try
            {
                // isdata is set only after a WebException and never reset here. If the reply was
                // empty, hdata may be null and Clear throws; that is caught and logged.
                if (!isdata)
                {
                    hdata.Clear();
                    hdata = null;
                    GC.Collect();
                }
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);
            }
        }

        private static void DownloadHistoryByDate()
        {
            string url = "";
            string webdata = "";
            CWC fwc = new CWC();

            string p = string.Concat(GetRes.HistByDateURL, mid, GetRes.CompHistDateURL, mid, GetRes.DATHMU, selecteddate, GetRes.RefEEdge);
                url = p;


            string strfURL = burl + url;

            try
            {
                byte[] buffer = fwc.DownloadData(strfURL);
                webdata = HttpUtils.DecodeRaw(buffer);
            }
            catch (System.Net.WebException we)
            {
                webdata = "";
                AppLogs.Logs.Write(we);
                // ProtocolError means the server answered with an error status, reported as no
                // data for the date; any other status means no answer.
                if (we.Status != System.Net.WebExceptionStatus.ProtocolError)
                {
                    DialogResult Dr = MessageBox.Show(GetRes.HistNoRespMsg + displaydate + GetRes.ContactAdmin);
                }
                else
                {
                    DialogResult Dr = MessageBox.Show(GetRes.HistNotFoundMsg + displaydate + GetRes.BackLogQry);
                }
                isdwd = false;
                isdata = true;
                return;
            }
            finally
            {
                if (fwc != null)
                {
                    fwc.Dispose();
                }
            }
            // An empty reply skips parsing, writing and both messages; only the guard is cleared.
            if (webdata != "")
            {
                ProcessHistData(webdata);
                // Appends, so fetching the same date twice repeats its lines in the files.
                WriteDataFile(true);
                DialogResult Dr = MessageBox.Show(GetRes.HistDateDwnled + displaydate);
               
                // MessageBox.Show blocks this thread, so OHLCDataReady fires only after the user
                // closes the message.
                EventManager.Invoke(GetRes.OHLCDataReady, null);
                
                isdwd = false;
            }
            else
            {
                isdwd = false;
            }
        }

        private static void ProcessHistData(string d)
        {
                try
                {
                    // Replaced on every call, even for empty input, so groups from an earlier run
                    // are never written again.
                    hdata = new Dictionary<string, Dictionary<string, StringBuilder>>();
                    if (d == "" || d == GetRes.NoQuotesFoundMsg)
                    {
                        return;
                    }
                    string[] arrrecords = d.Trim().Split(new string[] { GetRes.ECX }, StringSplitOptions.RemoveEmptyEntries);
                    string[] records = arrrecords;
                    for (int i = 0; i < records.Length; i++)
                    {
                        records[i] = records[i].Trim();
                        if (records[i] == "" || records[i] == GetRes.NoQuotesFoundMsg)
                        {
                            continue;
                        }

                        Dictionary<string, StringBuilder> groupD;
                        using (StringReader sReaderhdata = new StringReader(records[i]))
                        {
                            string linRecords = sReaderhdata.ReadLine();
                            if (linRecords == null || linRecords.EndsWith(GetRes.NoQuotesFoundMsg))
                            {
                                continue;
                            }
                            string[] records1 = linRecords.Split(new char[] { ',' });
                            string[] dataa = records1;
                            // A header with fewer than three comma fields skips the whole record.
                            if (dataa.Length < 3)
                            {
                                continue;
                            }

                            if (hdata.ContainsKey(dataa[2]))
                            {
                                groupD = hdata[dataa[2]];
                            }
                            else
                            {
                                groupD = new Dictionary<string, StringBuilder>();
                                hdata.Add(dataa[2], groupD);
                            }
                            while ((linRecords = sReaderhdata.ReadLine()) != null)
                            {
                                if (linRecords.Trim() != "")
                                {
                                    string[] data = linRecords.Split(new string[] { GetRes.RestQ }, StringSplitOptions.RemoveEmptyEntries);
                                    string[] dataAr = data;
                                    // A data line with no second field throws here; the outer
                                    // catch then stops parsing and keeps the groups already
                                    // filled.
                                    string lastD = dataAr[1];
                                    if (lastD != "")
                                    {
                                        if (groupD.ContainsKey(lastD))
                                        {
                                            StringBuilder lToD = groupD[lastD];
                                            // ReadLine strips line terminators, so lines under one
                                            // key are joined with no separator.
                                            lToD.Append(linRecords);

                                        }
                                        else
                                        {
                                            StringBuilder lToD = new StringBuilder();
                                            lToD.Append(linRecords);
                                            groupD.Add(lastD, lToD);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    AppLogs.Logs.Write(ex);
                }
            }

        private static void WriteDataFile(bool isAppend)
        {
            foreach (KeyValuePair<string, Dictionary<string, StringBuilder>> w in hdata)
                {
                    string wpath = "";
                    string pn = w.Key;
                    if (pn != null)
                    {
                        // A group matching none of the four names leaves wpath empty, so its files
                        // land relative to the current directory.
                        if (pn == GetRes.Mu)
                            wpath = cmpath;
                        else if (pn == GetRes.Day)
                            wpath = f1path;
                        else if (pn == GetRes.Weeek)
                            wpath = f2path;
                        else if (pn == GetRes.Mon)
                            wpath = f3path;
                    }

                    foreach (KeyValuePair<string, StringBuilder> wf in w.Value)
                    {
                        // The invalid-name set includes path separators, so a key cannot carry a
                        // file outside its folder.
                        if (wf.Key.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                        {
                            continue;
                        }
                        try
                        {
                            // A failure on one file is logged and the remaining files are still
                            // written.
                            using (StreamWriter outfile = new StreamWriter(wpath + wf.Key + GetRes.Txx, isAppend))
                            {
                                outfile.Write(wf.Value.ToString());
                            }
                        }
                        catch (Exception ex)
                        {
                            AppLogs.Logs.Write(ex);
                        }

                    }
                }
            }

    }
}
