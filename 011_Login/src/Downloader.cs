/*
 * Fetches a version index from the data server, then downloads into a Files folder beside the
 * executable, one after another, every file the index lists as newer than the client's version.
 * DownloadFiles clears that folder, pulls filetoget.zip synchronously, builds the list with
 * GetFileNames and starts the chain with GetFilesFromServer(0). Each finished download makes the
 * completed handler start the next index. Meanwhile DownloadFiles spins with Application.DoEvents
 * until proceed is set. Its result joins its own flag with IsDownloadComplete, which the error
 * paths clear.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using AppLogs;
using Core;
using System.Windows.Forms;

namespace Login
{
    public class Downloader
    {
        private CWC wc;
        /// <summary>
        /// Built when the object is constructed, so LoginManager.DataServerIP must already hold the
        /// server address by then.
        /// </summary>
        private string filesPathServer =
            @"http://" + LoginManager.DataServerIP + @":8080/Downloadables/Files/";
        private string appPath = Application.StartupPath;
        private string filesPathClient = (Application.StartupPath) + @"\Files";

        /// <summary>
        /// Relative paths to fetch, in download order; the completed handler indexes it with the
        /// counter carried in the user state.
        /// </summary>
        private List<string> lFiles;
        /// <summary>
        /// Set once the chain ends, whether by success, by error or because the list was empty; it
        /// releases the wait loop in DownloadFiles.
        /// </summary>
        private bool proceed;
        /// <summary>
        /// Starts true and is only ever cleared, by a failed download or by a failed start of the
        /// next one.
        /// </summary>
        private bool IsDownloadComplete = true;
        private object locker = new object();

        public Downloader()
        {
            wc = new CWC();
            wc.BaseAddress = filesPathServer;

            wc.ReadWriteTimeout = true;
            wc.DownloadProgressChanged
                += new DownloadProgressChangedEventHandler(wc_DownloadProgressChanged);
            wc.DownloadFileCompleted
                += new AsyncCompletedEventHandler(wc_DownloadFileCompleted);
        }

        public event DownloadProgressChangedEventHandler OnProgressChanged;

        /// <summary>
        /// Advances the download chain: on success it reads the finished index from the user state
        /// and starts the next one, and on error it ends the chain as failed.
        /// </summary>
        private void wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                DialogResult dup = ConfirmBox.Show("Could not download files from the server: " + e.Error.Message);
                try
                {
                    // A failed transfer removes the whole Files folder, so no partial set of files
                    // stays behind; any failure to delete is swallowed.
                    if (Directory.Exists(filesPathClient))
                    {
                        Directory.Delete(filesPathClient, true);
                    }
                }
                catch { }
                finally
                {
                    lock (locker)
                    {
                        // Clearing IsDownloadComplete before releasing the wait makes
                        // DownloadFiles return false once its loop ends.
                        IsDownloadComplete = false;
                        proceed = true;
                    }
                }
            }
            else
            {
                string[] args = (string[])e.UserState;

                // args[1] is the index just finished. With three files, finishing index 2 gives c
                // = 3, which is not below Count, so proceed is set and the chain stops.
                int c = int.Parse(args[1]);
                c++;
                if (c < lFiles.Count)
                {
                    bool b = GetFilesFromServer(c);
                    if (!b)
                    {
                        lock (locker)
                        {
                            IsDownloadComplete = false;
                            proceed = true;
                        }
                    }
                }
                else
                {
                    proceed = true;
                }
            }
        }

        /// <summary>
        /// Forwards every progress report to OnProgressChanged subscribers, and calls Stacking
        /// while no bytes have arrived.
        /// </summary>
        private void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            OnProgressChanged(sender, e);

            if (e.BytesReceived <= 0)
            {
                wc.Stacking();
            }
        }

        /// <summary>
        /// Returns true only if the index was fetched, the download chain ended without error and
        /// nothing threw; an empty list returns true without any further download.
        /// </summary>
        public bool DownloadFiles(string currVers, string newVers)
        {
            bool ret = true;
            try
            {
                if (Directory.Exists(filesPathClient))
                {
                    Directory.Delete(filesPathClient, true);
                }

                DirectoryInfo di = Directory.CreateDirectory(filesPathClient);
                try
                {
                    // A separate local instance fetches the index synchronously, so the shared wc
                    // and its completed handler are not involved.
                    CWC wc = new CWC();
                    wc.DownloadFile(new Uri(filesPathServer + "filetoget.zip"), filesPathClient + @"\filetoget.zip");
                    wc.Dispose();
                    if (File.Exists(filesPathClient + @"\filetoget.zip"))
                    {
                        lFiles = GetFileNames(currVers, filesPathClient + @"\filetoget.zip");
                        if (lFiles.Count > 0)
                        {
                            ret = GetFilesFromServer(0);
                        }
                        else
                        {
                            proceed = true;
                        }
                        // Blocks the caller while keeping the message loop running; it also stops
                        // at once if starting the first download failed.
                        while (!proceed && ret) { Application.DoEvents(); }
                    }
                    else
                    {
                        ret = false;
                    }
                }
                catch (Exception ex)
                {
                    ret = false;
                    Logs.Write(ex);
                }
            }
            catch (Exception ex)
            {
                ret = false;
                Logs.Write(ex);
            }
            return (ret && IsDownloadComplete);
        }

        private bool GetFilesFromServer(int c)
        {
            bool ret = true;
            try
            {
                string fileRel = "";
                // For a name with a folder part, only its second segment names the server file,
                // while the local target keeps the full path: data\a.dat is fetched from zip/a.dat
                // and saved as Files\data\a.dat.
                if (lFiles[c].Contains('\\'))
                {
                    var v = lFiles[c].Split('\\');
                    fileRel = v[1];
                }
                else
                {
                    fileRel = lFiles[c];
                }

                // The three strings travel as the download's user state, which the progress and
                // completed handlers read back as string[].
                wc.DownloadFileAsync(new Uri(filesPathServer + "zip" + @"/" + fileRel),
                    filesPathClient + @"\" + lFiles[c], new string[] { lFiles[c], c.ToString(), lFiles.Count.ToString() });
            }
            catch (Exception ex)
            {
                ret = false;
                Logs.Write(ex);
            }
            return ret;
        }

        private List<string> GetFileNames(string cv, string fpath)
        {
            int currVers = int.Parse(cv);
            List<string> lfiles = new List<string>();
            using (StreamReader sr = new StreamReader(fpath))
            {
                string line = "";
                while ((line = sr.ReadLine()) != null)
                {
                    string[] words = line.Split('\t');
                    if (words.Length == 4)
                    {
                        int v1 = int.Parse(words[0]);
                        if (v1 > currVers)
                        {
                            if (!lfiles.Contains(words[2]) && IsInClientFolder(words[2]))
                            {
                                lfiles.Add(words[2]);
                            }
                        }
                    }
                }
            }
            return lfiles;
        }

        private bool IsInClientFolder(string name)
        {
            try
            {
                // The trailing backslash makes the prefix test reject names such as ..\x.dll and
                // sibling folders such as Files2\x.dll. A name GetFullPath cannot handle is logged
                // and rejected.
                string basePath = Path.GetFullPath(filesPathClient).TrimEnd('\\') + @"\";
                string fullPath = Path.GetFullPath(filesPathClient + @"\" + name);
                return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
                return false;
            }
        }
    }
}
