/*
 * Keeps a user's local data files in step with a data server, packing them into one byte stream of
 * records and unpacking them again. Each record has a 20-byte name, zero-padded, then a two-byte
 * big-endian length, then that many data bytes. Get downloads a stream and writes each record to a
 * file, while post reads the folder's files and uploads them as one stream, run in the background
 * by BackUpFile. The Portfolio variants briefly point the shared static path and name fields at a
 * sibling Portfolio folder and restore them afterwards. SaveLUserData has each subsystem rewrite
 * its own files first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.ComponentModel;
using Core.Table;
using Core.Res;

namespace Core
{
    public class UserData
    {
        /// <summary>
        /// Names of the user data sets a save request (Sys.SaveUser) can name.
        /// </summary>
        public const string OppIds = "OppIds";
        public const string Deals = "Deals";
        public const string Alerts = "Alerts";
        public const string WatchLists = "WatchLists";

        /// <summary>
        /// Built once, when the class is first used, so a later change to the server address is not
        /// picked up; Get and post send the same query and differ only in the name sent and the
        /// HTTP method.
        /// </summary>
        private static readonly string Url = "http://" + LoginManager.DataServerIP + "/ClientSaveFile";
        private static readonly string Foldername = Core.Res.Strings.Get("Foldername");
        /// <summary>
        /// These start from the login values at first use; the Portfolio methods swap _filepath and
        /// one name field and restore them in finally, so any other call made in that window sees
        /// the Portfolio values.
        /// </summary>
        private static string _downloadfn = LoginManager.UserName;
        private static string _filepath = LoginManager.UserPath;
        private static string _upfilename = LoginManager.UserName;

        //サーバからユーザ情報Getしてファイルに保管
        public static void Get()
        {
            //Get file
            string url = Url + "?" + Foldername + "=" + _downloadfn + "&" + "Save_Get=1";
            var client = new CWC();
            try
            {
                byte[] recv = client.DownloadData(url);
                if (recv == null)
                {
                    return;
                }
                // Walks the buffer one record at a time; i jumps straight to the next record's
                // start, so the inner loops never move it.
                for (int i = 0; i < recv.Length; )
                {
                    int start = i;
                    string fn = "";
                    int k2;
                    // Always reads 20 bytes and drops zeros, so padding after a short name
                    // disappears; each byte becomes one char.
                    for (k2 = start; k2 < start + 20; k2++)
                    {
                        int c = recv[k2];
                        if (c > 0)
                        {
                            fn = string.Concat(fn, (char)c);
                        }
                    }
                    // High byte first: bytes 0x01 and 0x2C give 256 + 44 = 300, so the next record
                    // starts at start + 22 + 300.
                    int len = ((int)(recv[k2++] << 8));
                    len += recv[k2];
                    i = start + 22 + len;
                    byte[] data = new byte[len];
                    int l = 0;
                    int k;
                    for (k = start + 22; k < i; k++)
                    {
                        data[l] = recv[k];
                        l++;
                    }
                    // The name is checked only after i has moved past the record, so a rejected
                    // record is skipped without losing the record boundary.
                    if (!IsPlainFileName(fn))
                    {
                        continue;
                    }
                    FileController.MakeFile(_filepath + "\\" + fn, data);
                }
            }
            catch (Exception)
            {
                // A truncated stream makes an index run past the buffer and lands here; files
                // written from earlier records are kept.
                DialogResult dr =
                    ConfirmBox.Show("NGDownload");
            }
        }

        private static bool IsPlainFileName(string fn)
        {
            if (fn == "." || fn == "..") return false;
            return fn.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        //データ保存
        public static void SaveLUserData()
        {
            /// アクティブユーザが保有するテーブルデータを保存
            TableManagers.Save();

            //テーマ情報訂正(54)
            LoginManager.ThemeId = Table.Themes.CurrentThemeId();

            //個別ファイル保存
            SaveIndividual();
        }

        //個別ファイル保存
        private static void SaveIndividual()
        {
            //ユーザディレクトリが無ければ、データ登録できない
            if (!FileController.IsExistDirectory(_filepath)) return;

            // Only files already in the folder trigger a save, so a subsystem whose file is absent
            // is not written here.
            DirectoryInfo di = FileController.GetDirectoryInfo(_filepath);
            FileInfo[] files = FileController.GetFiles(di);
            foreach (FileInfo fi in files)
            {
                string fn = FileController.Name(fi);
                switch (fn)
                {
                    case "@Sound":
                        Sound.SaveSoundFilePath();
                        break;

                    case "@Win2Data.dat":
                        Store.Save();
                        break;

                    case "@Config.dat":
                        LoginManager.SaveAppData();
                        break;

                    case "@Valid.dat":
                    case "@Color.dat":
                    case "@Indicator.dat":
                    case "@Property.dat":
                    case "@Tiling.dat":
                    case "@Status.dat":
                    case "@Trend.dat":
                        // These names are handed on to whatever handles the SaveToFile event,
                        // which receives the file name.
                        EventManager.Invoke("SaveToFile", fn);
                        break;

                    default:
                        break;
                }
            }
        }

        //バックアップファイル保存
        public static void BackUpFile()
        {
            var bw = FormHelper.CreateBackGroundWorker();
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            if (!bw.IsBusy) bw.RunWorkerAsync();
        }

        private static void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            post();
        }

        private static void post()
        {
            // ユーザディレクトリが無ければ、データ登録できない
            if (!FileController.IsExistDirectory(_filepath)) return;

            EventManager.Invoke("AppMessage", "UserData.Post - Post userdata");
            DirectoryInfo di = FileController.GetDirectoryInfo(_filepath);
            FileInfo[] files = FileController.GetFiles(di);

            if (files.Length > 0)
            {
                var dic = new Dictionary<string, byte[]>();
                int nf;
                for (nf = 0; nf < files.Length; nf++)
                {
                    string fn = FileController.Name(files[nf]);
                    // Names starting with "~" or "@T" are never uploaded.
                    if (!fn.StartsWith("~"))
                    {
                        if (!fn.StartsWith("@T"))
                        {
                            byte[] item = File.ReadAllBytes(_filepath + @"\" + fn);
                            // The record keeps each length in two bytes, so a file of 64 KB or
                            // more is left out rather than cut short and the rest misread.
                            if (!dic.ContainsKey(fn) && item.Length <= 0xFFFF)
                            {
                                dic.Add(fn, item);
                            }
                        }
                    }
                }

                // Example: files of 10 and 300 bytes need (22 + 10) + (22 + 300) = 354 bytes.
                int len = 0;
                foreach (var v in dic.Values)
                {
                    byte[] bs = v;
                    len += (20 + 2 + bs.Length);
                }

                byte[] data = new byte[len];
                int n = 0;
                foreach (var v in dic)
                {
                    byte[] ds = v.Value;
                    StringReader sr = new StringReader(v.Key);
                    string key = sr.ReadLine();
                    if (key != null)
                    {
                        // Padding count; the bytes are left as the array's zeros, which Get drops.
                        // A name over 20 characters makes this negative, the padding loop does not
                        // run and the name is cut to 20.
                        int keylen = 20 - key.Length;
                        string bkey = key.Length > 20 ? key.Substring(0, 20) : key;
                        for (int i = 0; i < bkey.Length; i++)
                        {
                            // Only the low 8 bits of each char are stored, matching Get's
                            // byte-to-char read.
                            var ch = (byte)bkey[i];
                            data[n] = (ch);
                            n++;
                        }
                        for (int i = 0; i < keylen; i++)
                        {
                            n++;
                        }
                    }
                    // Big-endian, as Get reads it: 300 is written as 0x01 then 0x2C.
                    data[n++] = (byte)((ds.Length >> 8) & 0xFF);
                    data[n++] = (byte)(ds.Length & 0xFF);
                    for (int i = 0; i < ds.Length; i++)
                    {
                        data[n] = ds[i];
                        n++;
                    }
                }

                try
                {
                    string url = Url + "?" + Foldername + "=" + _upfilename + "&" + "Save_Get=1";
                    var request = (HttpWebRequest)WebRequest.Create(url);
                    request.Method = "POST";
                    request.ContentLength = data.Length;
                    var reqst = request.GetRequestStream();
                    reqst.Write(data, 0, data.Length);
                    // Any failure here is swallowed, so the event and the finish message below
                    // follow whether or not the upload went through.
                    var result = request.GetResponse();
                }
                catch { }

                EventManager.Invoke("UserData.Post", null);
                DialogResult dr =
                    ConfirmBox.Show(
                    "Totalpostfinish",
                    ConfirmBox.Buttons.OK,
                    ConfirmBox.Icons.Information);
            }
        }

        public static void BackUpPortfolio()
        {
            var bw = FormHelper.CreateBackGroundWorker();
            bw.DoWork += (s, e) =>
            {
                // Saved first so finally can restore the shared fields even if post throws.
                string fp = _filepath;
                string up = _upfilename;
                try
                {
                    // Replaces the last path segment: Root\Name becomes Root\Portfolio, and the
                    // upload goes under the user's name with the Restorename suffix.
                    _filepath = _filepath.Substring(0, _filepath.LastIndexOf("\\"));
                    _filepath = _filepath + "\\Portfolio";
                    _upfilename = LoginManager.UserName + "Restorename";
                    post();
                }
                finally
                {
                    _filepath = fp;
                    _upfilename = up;
                }
            };
            if (!bw.IsBusy) bw.RunWorkerAsync();
        }

        /// <summary>
        /// Runs Get on the caller's thread, unlike BackUpPortfolio, so the swapped fields hold only
        /// for the duration of this call.
        /// </summary>
        public static void RestorePortfolio()
        {
            string fp = _filepath;
            string dl = _downloadfn;
            // Same swap as in BackUpPortfolio: download under the Restorename name and write into
            // the sibling Portfolio folder.
            _filepath = _filepath.Substring(0, _filepath.LastIndexOf("\\"));
            _filepath = _filepath + "\\Portfolio";
            _downloadfn = LoginManager.UserName + "Restorename";
            try
            {
                Get();
            }
            finally
            {
                _filepath = fp;
                _downloadfn = dl;
            }
        }
    }
}
