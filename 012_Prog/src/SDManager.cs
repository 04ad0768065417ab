/*
 * Keeps local copies of the server's reference files current at startup and hands them to the rest
 * of the application. Run loads the encoded local version table into LrawData, fetches the
 * server's table into DrawData, and VersionCompare turns each difference into a flag in FData.
 * StartAllProcess then downloads from the broker host and, when the data server answered, from the
 * common host; each versioned file is fetched only while its key's flag is true, and in most
 * blocks the local version moves to the server's once data arrives. SaveVersion finally writes the
 * local table back, so the next start requests only what is still behind. The static fields carry
 * this state between the calls, and RefreshFlashData can later rebuild the flash text from the
 * cached pieces.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AppLogs;
using Charting.ChartData;
using Controls;
using ExData;
using Core;
using Symbols;

namespace Prog
{
    /// <summary>
    /// Scrip Data File Manager
    /// </summary>
    public class SDManager
    {
        /// <summary>
        /// These paths and hosts are static readonly, so they are built from LoginManager values
        /// the first time any SDManager member is used; AllUsersPath, DataServerIP and a non-empty
        /// DADIPs must be set by then, and later changes are not picked up. FPath receives the
        /// downloaded service files, while SPath, the master folder, receives the related file and
        /// is where CheckIndices looks for an indices file.
        /// </summary>
        private static readonly string FPath = Core.LoginManager.AllUsersPath + "\\" + "mciservicefiles" + "\\"; //Local Download Files Path
        private static readonly string Curl = "http://" + Core.LoginManager.DataServerIP; //Common Download hosting URL
        private static readonly string Burl = "http://" + Core.LoginManager.DADIPs[0];     //Broker hosting URL
        private static readonly string SPath = Core.LoginManager.AllUsersPath + "\\" + "Masterfiles" + "\\"; //Symbol info path
        /// <summary>
        /// Shared by GetData and GetCompressData: each call replaces it with a new client and
        /// disposes it in its finally block, so it holds no connection between calls.
        /// </summary>
        private static CWC _wc;
        
        /// <summary>
        /// Creates the service-file folder so later writes under FPath can succeed; Run checks for
        /// it again before downloading.
        /// </summary>
        public SDManager() //Constructor
        {
            if (!Directory.Exists(FPath))
            {
                DirectoryInfo objDInfo = Directory.CreateDirectory(FPath);
            }
        }

        /// <summary>
        /// Local versions, keyed by market name plus a kind such as "Scrip", "Index" or "Holiday";
        /// loaded from the VerInfo file by Start, raised as downloads succeed, and written back by
        /// SaveVersion.
        /// </summary>
        public static readonly Dictionary<string, int> LrawData = new Dictionary<string, int>();
        /// <summary>
        /// Server versions under the same keys, filled by LoadVersions; not readonly because
        /// LoadVersions may point it at the LrawData dictionary itself.
        /// </summary>
        public static Dictionary<string, int> DrawData = new Dictionary<string, int>();
        /// <summary>
        /// Download flags per key, set by VersionCompare, where true means fetch; read by the
        /// download methods and by Proceed, and a key absent here is not downloaded by the
        /// versioned blocks.
        /// </summary>
        public static readonly Dictionary<string, bool> FData = new Dictionary<string, bool>();
        /// <summary>
        /// Last-trading date per market id, taken from the server table or else the local one, and
        /// handed to LoginManager after the first market loop.
        /// </summary>
        private static readonly Dictionary<int, DateTime> LtDateFromServer = new Dictionary<int, DateTime>();
        private static bool _isbrok;
        /// <summary>
        /// True once the data server returned a non-empty version table; decides whether
        /// StartAllProcess runs the common-host downloads or switches to safe mode.
        /// </summary>
        private static bool _iscom;
        /// <summary>
        /// The flash text is assembled here by NewFlash and RefreshFlashData and then written to
        /// Flash.dat; the _flash fields keep the FII, EOD and DII pieces so a refresh can reuse
        /// them.
        /// </summary>
        private static string _newflash;
        private static string _flashEod;
        private static string _flashFii;
        private static string _flashDii;
        #region --write/read files

        /// <summary>
        /// Reported by GetNewUpdatedScrips; starts true and turns false only when CommonHostDwd
        /// gets no scrip, index, future or deletion text at all.
        /// </summary>
        private static bool _isNewlyUpdated = true;
        //Get VerInfo
        public static void ResetScripMasterVersion()
        {
            // Forces a full refresh on the next run: zeroes the local versions of the five master
            // kinds for every active market, re-arms their existing flags, and saves the table at
            // once.
            if (LrawData == null) return;
            #region --Common--
            bool isReset;
            ResetLocalMasterVer(out isReset);
            SaveVersion();
            #endregion
        }

        //Reset all value zero for next update
        private static void ResetLocalMasterVer(out bool isReset)
        {
            // Shared by ResetScripMasterVersion and the "Reset" handling in CommonHostDwd. isReset
            // reports whether the whole loop finished; any exception, such as from the market
            // lookups, leaves it false.
            isReset = false;
            if (LrawData == null) return;
            try
            {
                string[] keys = { "Scrip", "Index", "Future", "Option", "Related" };
                // For each active market with a name, every kind key gets version 0 even if it was
                // absent, but a flag is raised only where one already exists, so a kind the server
                // never listed is still not downloaded.
                for (int i = 0; i < Core.UC.GetActiveMktCount(); ++i)
                {
                    int mid = Core.UC.GetAciveMktID(i);
                    var mktStr = Core.UC.GetMarketName(mid);
                    if (string.IsNullOrEmpty(mktStr)) continue;
                    foreach (var key in keys)
                    {
                        // A zero version makes CheckSymbolInfo skip the incremental request and
                        // simply record the server's version.
                        LrawData[mktStr + key] = 0;
                        if (FData.ContainsKey(mktStr + key)) FData[mktStr + key] = true;
                    }
                }
                isReset = true;
            }
            catch (Exception)
            {
                isReset = false;
            }
        }

        //Flags for manage downloads
        public static bool Proceed(string key)
        {
            // Lets other code ask whether a key was flagged for download in this run; unknown keys
            // answer false.
            if (FData == null || !FData.ContainsKey(key)) return false;
            return FData[key];
        }

        /// <summary>
        /// Writes each local version as "key&lt;TAB&gt;value", passed through Encode, one per line,
        /// replacing the whole VerInfo file; entries whose encoding comes back empty are left out,
        /// and any failure is only logged.
        /// </summary>
        public static void SaveVersion()
        {
            try
            {
                if (LrawData == null)
                    return;
                StringBuilder sb = new StringBuilder();
                foreach (string key in LrawData.Keys)
                {
                    string temp = key + "\t" + LrawData[key];
                    string ev = Encode(temp);
                    if (string.IsNullOrEmpty(ev))
                        continue;
                    sb.Append(ev + "\n");
                }
                string fileName = FPath + "VerInfo";
                using (StreamWriter sw = File.CreateText(fileName))
                    sw.Write(sb);
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex, "Sdmanager.savever");
            }
        }

        #endregion write/read files

        #region --download processes--

        /// <summary>
        /// FLag download all files
        /// </summary>
        public static void Run()
        {
            try
            {
                // Order matters: Start must load the local table before GetValueFromServer,
                // because LoadVersions copies local keys into the server table and may fall back
                // to it, and VersionCompare needs both tables filled. The "kDnld" events only
                // report progress.
                Core.EventManager.Invoke("kDnld", "DownloadVerInfo"); //Download VerInfo
                Start(); //Previous Version Info
                Core.EventManager.Invoke("kDnld", "GetVerInfo"); //DL Completed VerInfo
                Thread.Sleep(200);
                GetValueFromServer();
                // VersionCompare ends the process when no server versions are available at all.
                VersionCompare(); //Compares & Call Download Process
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);
            }
            finally
            {
                // The finally block runs even when the version steps threw, so downloads and the
                // final save still happen with whatever flags were set.
                if (!Directory.Exists(FPath))
                {
                    DirectoryInfo objDInfo = Directory.CreateDirectory(FPath);
                }
                //Start Download All
                StartAllProcess();
                // Safe mode here means the common-host loop that feeds SIMap did not run, so each
                // active market gets the "ERROR!" marker for its indices and a one-slot
                // association array with no entry.
                if (Core.LoginManager.IsSafeMode)
                {
                    for (int i = 0, count = Core.UC.GetActiveMktCount(); i < count; i++)
                    {
                        int mid = Core.UC.GetAciveMktID(i);
                        string[] indecies = new string[1];
                        SIMap.IdxInit(mid, "ERROR!");
                        SIMap.UpdateAssociation(mid, indecies);
                    }
                }
                // Persists the local versions as the downloads left them, so the next start asks
                // only for newer files.
                SaveVersion();
            }
        }
        /// <summary>
        /// Encode
        /// </summary>
        /// <param name="stringToEncode"></param>
        private static string Encode(string stringToEncode)
        {
            // Turns each character into two capital letters from A to P: its low eight bits are
            // split into a high and a low nibble, each added to 'A'. Example: 'S' is 83, hex 53,
            // giving nibbles 5 and 3 and the output "FD". Characters above 255 lose their high
            // bits in the byte cast.
            try
            {
                String ev = "";
                for (int i = 0; i < stringToEncode.Length; i++)
                {
                    int val = (byte) stringToEncode[i];
                    int evMSB = (val >> 4) & 15;
                    int evLSB = val & 15;
                    ev += (char) (evMSB + 65);
                    ev += (char) (evLSB + 65);
                }
                return ev;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Decode
        /// </summary>
        /// <param name="strDecrypt"></param>
        private static string Decode(string strDecrypt)
        {
            // Reverses Encode: each pair of letters gives (first − 'A') × 16 + (second − 'A'), so
            // "FD" gives 5 × 16 + 3 = 83, which is 'S'. An odd-length input returns an empty
            // string, as does any exception.
            try
            {
                StringBuilder ev = new StringBuilder();
                if (strDecrypt.Length % 2 != 0)
                {
                    return ev.ToString();
                }
                for (int i = 0; i < strDecrypt.Length;)
                {
                    int val = ((int) strDecrypt[i] - 65) << 4;
                    val += (int) strDecrypt[i + 1] - 65;
                    ev.Append((char) val);
                    i += 2;
                }
                return ev.ToString();
            }
            catch
            {
                return "";
            }
        }

        //Startup Version Info (LrawData)
        private static void Start()
        {
            // Loads the saved local versions into LrawData; without the file it stays empty and
            // every server key later counts as new. Lines that decode to nothing or have no tab
            // are skipped, an unparsable value becomes 0, and a key already present keeps its
            // first value.
            string fileName = FPath + "VerInfo";
            if (!File.Exists(fileName)) return;
            if (LrawData == null) return;
            using (StreamReader read = File.OpenText(fileName))
            {
                String line;
                while ((line = read.ReadLine()) != null)
                {
                    line = Decode(line.Trim());
                    if (string.IsNullOrEmpty(line)) continue;
                    string[] vs = line.Trim().Split(new char[] { '\t' });
                    if (vs.Length < 2) continue;
                    var key = vs[0].Trim();
                    if (string.IsNullOrEmpty(key)) continue;
                    int value;
                    var vParsed = int.TryParse(vs[1].Trim(), out value);
                    if (!LrawData.ContainsKey(key))
                        LrawData.Add(key, value);
                }
            }
        }
        //Get data and version from server : DrawData
        private static void GetValueFromServer()
        {
            // Fetches the version table from the data server and parses it into DrawData; an empty
            // reply still goes through LoadVersions so its fallback to the local table can apply.
            string commonurl = Curl + "/" + "getversions";
            //Common host
            string issData = CommonHostVersionDwd(commonurl);
            LoadVersions(issData);
        }
        //Common host
        private static string CommonHostVersionDwd(string commonurl)
        {
            // A non-empty reply marks the data server as reachable and clears safe mode; an empty
            // reply leaves both flags as they were. GetData catches its own errors, so this catch
            // is only a backstop.
            try
            {
                bool iscompleted;
                var issData = GetData(commonurl,out iscompleted);
                if (!string.IsNullOrEmpty(issData))
                {
                    _iscom = true;
                    Core.LoginManager.IsSafeMode = false; // need for msg time bcast update
                }
                return issData;
            }
            catch (Exception ex)
            {
                _iscom = false;
                AppLogs.Logs.Write(ex);
            }
            return "";
        }

        /// <summary>
        /// The reply holds blocks separated by "^"; each block's first line names the market in its
        /// second tab field and every further line is "kind&lt;TAB&gt;version". Example: the block
        /// "h\tMKT\nScrip\t42\nHoliday\t7" stores DrawData["MKTScrip"] = 42 and
        /// DrawData["MKTHoliday"] = 7. Blocks equal to "ERROR!", of one line, or without a second
        /// field are skipped, and an unparsable version is stored as 0.
        /// </summary>
        private static void LoadVersions(string vt)
        {
            try
            {
                if (!string.IsNullOrEmpty(vt))
                {
                    if (DrawData != null)
                    {
                        string[] vsAll = vt.Split(new string[] {"^"}, StringSplitOptions.RemoveEmptyEntries);
                        if (vsAll.Length < 1)
                        {
                            return;
                        }
                        foreach (string vsSymIdx in vsAll)
                        {
                            if (string.IsNullOrEmpty(vsSymIdx)) continue;
                            if (vsSymIdx.Trim() == "ERROR!") continue;
                            string[] vs = vsSymIdx.Trim().Split(new char[] {'\n'});
                            if (vs.Length < 2) continue;
                            string key;
                            try
                            {
                                string info = vs[0].Trim();
                                string[] vsinfo = info.Split(new char[] {'\t'});
                                key = vsinfo[1];
                            }
                            catch
                            {
                                key = "";
                            }
                            if (string.IsNullOrEmpty(key)) continue;
                            for (int i = 1; i < vs.Length; i++)
                            {
                                string[] vs1 = vs[i].Trim().Split(new char[] {'\t'});
                                if (vs1.Length < 2) continue;
                                string key1 = key + vs1[0].Trim();
                                if (string.IsNullOrEmpty(key1)) continue;
                                int value;
                                bool isSuccess = int.TryParse(vs1[1].Trim(), out value);
                                if (DrawData.ContainsKey(key1))
                                    DrawData[key1] = value;
                                else
                                    DrawData.Add(key1, value);
                            }
                        }
                        // Keys known locally but missing from the server reply are copied in with
                        // the local value, so VersionCompare finds them equal and does not flag
                        // them.
                        if (LrawData != null && LrawData.Count > 0)
                        {
                            foreach (var s in LrawData.Keys)
                            {
                                if (DrawData.ContainsKey(s)) continue;
                                DrawData.Add(s, LrawData[s]);
                            }
                        }
                    }
                }
                // With no server data but more than five local entries, DrawData is replaced by
                // the LrawData dictionary itself; both fields then name one object, every key
                // compares equal and nothing is flagged. With five or fewer, DrawData stays empty
                // and VersionCompare ends the application.
                if (DrawData != null && DrawData.Count == 0 &&
                    LrawData != null && LrawData.Count > 5)
                {
                    DrawData = LrawData;
                }
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);
            }
        }

        /// <summary>
        /// For each server key: a higher server version flags a download, a higher local version is
        /// lowered to the server's without a flag, and equal versions are not flagged. Example:
        /// server 42 against local 40 gives true; local 45 becomes 42 with false. A key already in
        /// FData keeps its flag, and a key missing locally is added at version 0 and flagged true.
        /// </summary>
        private static void VersionCompare()
        {
            if (DrawData == null || DrawData.Count <= 0)
            {
                // ExitProcess logs out and ends the process, so nothing below runs without server
                // versions.
                DialogResult r = Core.ConfirmBox.Show("Server Scrip Master files not found. " + "\n" +
                                                      "Please try after sometime...");
                ExitProcess();
            }
            if (LrawData == null || FData == null || DrawData == null) return;
            foreach (string key in DrawData.Keys)
            {
                int value1 = DrawData[key];
                if (LrawData.ContainsKey(key))
                {
                    if (FData.ContainsKey(key)) continue;
                    int value2 = LrawData[key];
                    if (value1 > value2)
                    {
                        FData[key] = true;
                    }
                    else if (value2 > value1)
                    {
                        LrawData[key] = DrawData[key]; 
                        FData[key] = false; 
                    }
                    else
                    {
                        FData[key] = false;
                    }
                    continue;
                }
                // A new key starts at 0, so CheckSymbolInfo skips the incremental request for it,
                // and the download blocks copy the server version in on success.
                LrawData.Add(key, 0);
                if (FData.ContainsKey(key)) continue; 
                FData[key] = true; 
            }
        }

        /// <summary>
        /// Logs out through WebProcess, then Environment.Exit(0) ends the process with exit code 0
        /// without returning to the caller.
        /// </summary>
        private static void ExitProcess()
        {
            string issStr = Core.WebProcess.Logout();
            Environment.Exit(0);
        }

        /// <summary>
        /// Broker-host downloads run first in every case; the common-host downloads run only when
        /// the version request returned data, otherwise the application enters safe mode and tells
        /// the user. Local settings are read afterwards and "DownloadCompleted" is raised last.
        /// </summary>
        private static void StartAllProcess()
        {
            if (FData == null || DrawData == null || LrawData == null) return;
            List<int> markets = Core.UC.ActiveMarket;
            // MCXonlySubscribe is set only when market 3 is active and neither market 1 nor 2 is;
            // it is never cleared here.
            if (!markets.Contains(1) && !markets.Contains(2) && markets.Contains(3))
            {
                Core.LoginManager.MCXonlySubscribe = true;
            }
            BrokerHostDwd();
            if (_iscom)
            {
                CommonHostDwd();
            }
            else
            {
                Core.LoginManager.IsSafeMode = true;
                DialogResult r = Core.ConfirmBox.Show("Unable to connect to the data server. " + "\n" +
                                                      "Application will run in safe mode.");
            }
            Localfileread();
            Core.EventManager.Invoke("kDnld", "DownloadCompleted");
        }

        /// <summary>
        /// The feature list comes from the broker host outside safe mode and is saved to
        /// FeatureMaster; in safe mode the saved copy is used if present. It must be populated
        /// before CheckAppMismatch reads its ProductKey. Safe mode at this point is the state left
        /// by CommonHostVersionDwd or earlier, since StartAllProcess sets it only after this call.
        /// </summary>
        private static void BrokerHostDwd()
        {
            if (!Core.LoginManager.IsSafeMode)
            {
                bool isFeatureDownload;
                string featureData = GetData(Burl + "/getfeatures", out isFeatureDownload);
                if (isFeatureDownload)
                {
                    WriteData(featureData, "FeatureMaster", false);
                    Core.FeatureMaster.Populate(featureData);
                }
            }
            else if (File.Exists(FPath + "FeatureMaster"))
            {
                string featureData = File.ReadAllText(FPath + "FeatureMaster");
                Core.FeatureMaster.Populate(featureData);
            }
            CheckAppMismatch();
            bool isBrokerData;
            // The broker data is written first and then read back by WL.WList from that file, so
            // the two steps cannot swap.
            byte[] brokerData = GetCompressData(Burl + "/getbrokerdata", out isBrokerData);
            if (isBrokerData)
            {
                WriteBytes(brokerData, "BrokerData");
                WL.WList.ReadBkrWL(FPath + "BrokerData");
            }
            bool isBrokerMsg;
            string brokerMsg = GetData(Burl + "/getbrokermsg", out isBrokerMsg);
            if (isBrokerMsg)
            {
                WriteData(brokerMsg, "BrokerMsg", false);
            }
            DownloadCommUnit();
        }

        /// <summary>
        /// A product key of "MISMATCH" from the feature list ends the application after a notice.
        /// </summary>
        private static void CheckAppMismatch()
        {
            string productKey = Core.FeatureMaster.ProductKey;
            if (productKey == "MISMATCH")
            {
                DialogResult r = Core.ConfirmBox.Show("Application mismatch. " + "\n" +
                                                      "Please contact your administrator.");
                ExitProcess();
            }
        }

        /// <summary>
        /// Runs two passes over the active markets. The first fetches related files, index tokens
        /// and groups and collects incremental scrip, index, future, deletion and option text,
        /// which Symbols.DoInit receives once all markets are done; the second fetches corporate
        /// actions, index lists, F&amp;O, sector, holiday, IPO and other market files. Files that
        /// belong to no market follow.
        /// </summary>
        private static void CommonHostDwd()
        {
            // Slot 0 holds scrip text, slot 1 index and option, slot 2 future and slot 3
            // deletions; each starts null, which string concatenation treats as empty.
            string[] scripData = new string[4];
            int scripVersion = 0;
            bool isReset = false;
            for (int i = 0; i < Core.UC.GetActiveMktCount(); i++)
            {
                int mid = Core.UC.GetAciveMktID(i);
                string mktStr = Core.UC.GetMarketName(mid);
                if (string.IsNullOrEmpty(mktStr)) continue;

                string resetKey = mktStr + "Reset";
                // A flagged "Reset" key zeroes every market's master versions, at most once per
                // run, then stores the server's reset version so the same reset is not flagged
                // again next start.
                if (FData.ContainsKey(resetKey) && FData[resetKey])
                {
                    if (!isReset) ResetLocalMasterVer(out isReset);
                    if (isReset && DrawData.ContainsKey(resetKey) && LrawData.ContainsKey(resetKey))
                        LrawData[resetKey] = DrawData[resetKey];
                }

                string dateKey = mktStr + "LTDate";
                // Here the key only has to be present in FData, whatever its flag; the stored
                // number is read as a date whose first four digits are the year, then two for
                // month and two for day.
                if (FData.ContainsKey(dateKey) && DrawData.ContainsKey(dateKey))
                {
                    int serverDate = DrawData[dateKey];
                    LtDateFromServer[mid] = GetTime(serverDate.ToString());
                    LrawData[dateKey] = DrawData[dateKey];
                }
                else if (LrawData.ContainsKey(dateKey))
                {
                    int localDate = LrawData[dateKey];
                    LtDateFromServer[mid] = GetTime(localDate.ToString());
                }

                string relatedKey = mktStr + "Related";
                if (FData.ContainsKey(relatedKey) && FData[relatedKey])
                {
                    bool isRelated;
                    byte[] relatedData = GetCompressData(Curl + "/master/" + mid + "/related.gz", out isRelated);
                    if (isRelated)
                    {
                        WriteMasterFile(relatedData, mid + "_related.dat");
                        if (DrawData.ContainsKey(relatedKey) && LrawData.ContainsKey(relatedKey))
                            LrawData[relatedKey] = DrawData[relatedKey];
                    }
                }
                // The progress events are raised for each market whether or not anything was
                // fetched.
                Core.EventManager.Invoke("kDnld", "RelatedDownloaded");
                DownloadIndexTokens(mid);
                DownloadGroups(mid);

                // scripVersion takes the local Scrip version before this market's CheckSymbolInfo
                // calls; after the loop it holds the last active market's value and is what DoInit
                // receives.
                if (LrawData.ContainsKey(mktStr + "Scrip"))
                    scripVersion = LrawData[mktStr + "Scrip"];
                // Scrip and deletion text share the "Scrip" key: the scrip call does not store the
                // version, so the deletion request still carries the old one, and only the
                // deletion call advances it. Swapping these lines would send the deletion request
                // with the new version.
                scripData[0] = scripData[0] + CheckSymbolInfo(mktStr + "Scrip", "scrip" + mid + "_", false) + "\n";
                scripData[1] = scripData[1] + CheckSymbolInfo(mktStr + "Index", "index" + mid + "_", true) + "\n";
                scripData[2] = scripData[2] + CheckSymbolInfo(mktStr + "Future", "future" + mid + "_", true) + "\n";
                scripData[3] = scripData[3] + CheckSymbolInfo(mktStr + "Scrip", "scripdel" + mid + "_", true) + "\n";
                scripData[1] = scripData[1] + CheckSymbolInfo(mktStr + "Option", "option" + mid + "_", true) + "\n";
            }
            DownloadGroupMap();
            // The date map collected above is handed over before LoginManager reads the first
            // active market's date from it.
            Core.LoginManager.LTDateFromServer = LtDateFromServer;
            Core.LoginManager.GetLTDateFromFM(Core.UC.GetAciveMktID(0));
            Symbols.Symbols.DoInit(scripData, scripVersion);
            // When all four slots are empty or just "ERROR!" after trimming, no new-scrips file is
            // written and GetNewUpdatedScrips then reports false. Each slot is compared as a
            // whole, including the newlines added per market.
            if ((scripData[0].Trim() == "ERROR!" || scripData[0].Trim() == "") &&
                (scripData[1].Trim() == "ERROR!" || scripData[1].Trim() == "") &&
                (scripData[2].Trim() == "ERROR!" || scripData[2].Trim() == "") &&
                (scripData[3].Trim() == "ERROR!" || scripData[3].Trim() == ""))
            {
                _isNewlyUpdated = false;
            }
            else
            {
                WriteNewUpdatedScrips(scripData);
            }

            for (int i = 0; i < Core.UC.GetActiveMktCount(); i++)
            {
                int mid = Core.UC.GetAciveMktID(i);
                string mktStr = Core.UC.GetMarketName(mid);
                if (string.IsNullOrEmpty(mktStr)) continue;

                string caKey = mktStr + "CA";
                // Requests corporate actions since the local CA version and passes the reply to
                // the chart history download through CAList and DoCorpAction; the local CA version
                // is not changed here.
                if (FData.ContainsKey(caKey) && FData[caKey])
                {
                    int caVersion = LrawData[caKey];
                    bool isCa;
                    string caData = GetData(Curl + "/getca/" + mid + "_" + caVersion, out isCa);
                    if (isCa)
                    {
                        Charting.ChartData.HistDataDownload.DoCorpAction = true;
                        Charting.ChartData.HistDataDownload.CAList[mid] = caData;
                    }
                }
                Core.EventManager.Invoke("kDnld", "CADownloaded");

                // CheckIndices returns the downloaded text or an empty string, which SIMap
                // receives for this market either way.
                string indices = CheckIndices(mktStr + "Idx", mid, mid + "_idx.txt");
                SIMap.IdxInit(mid, indices);
                Core.EventManager.Invoke("kDnld", "IdxDownloaded");

                string[] associations = new string[4];
                associations[0] = CheckIndices(mktStr + "IdxAssocia1", mid, mid + "_assoc1.txt");
                associations[1] = CheckIndices(mktStr + "IdxAssocia2", mid, mid + "_assoc2.txt");
                associations[2] = CheckIndices(mktStr + "IdxAssocia3", mid, mid + "_assoc3.txt");
                associations[3] = CheckIndices(mktStr + "IdxAssocia4", mid, mid + "_assoc4.txt");
                SIMap.UpdateAssociation(mid, associations);
                Core.EventManager.Invoke("kDnld", "AssocDownloaded");

                string fnoKey = mktStr + "Fno";
                // F&O files are fetched only when flagged and the "FNO" feature is accepted; the
                // lot and span files are tried after the F&O file, and only a non-empty F&O file
                // advances the version.
                if (FData.ContainsKey(fnoKey) && FData[fnoKey] && Core.FeatureMaster.AcceptedSilent("FNO"))
                {
                    bool isFno;
                    byte[] fnoData = GetCompressData(Curl + "/" + mid + "/fno/" + mid + "fno.gz", out isFno);
                    if (isFno && fnoData != null && fnoData.Length > 0)
                    {
                        WriteBytes(fnoData, mid + "_fno.dat");
                        LrawData[fnoKey] = DrawData[fnoKey];
                    }
                    bool isFnoExt;
                    fnoData = GetCompressData(Curl + "/" + mid + "/fnoext/" + mid + "lot.gz", out isFnoExt);
                    if (isFnoExt && fnoData != null && fnoData.Length > 0)
                    {
                        WriteBytes(fnoData, mid + "_lot.dat");
                    }
                    fnoData = GetCompressData(Curl + "/" + mid + "/fnoext/" + mid + "span.gz", out isFnoExt);
                    if (isFnoExt && fnoData != null && fnoData.Length > 0)
                    {
                        WriteBytes(fnoData, mid + "_span.dat");
                    }
                }

                string sectorKey = mktStr + "Sector";
                // Sector and industry files share one key, and its version is copied after both
                // attempts.
                if (FData.ContainsKey(sectorKey) && FData[sectorKey])
                {
                    bool isSector;
                    byte[] sectorData = GetCompressData(Curl + "/" + mid + "/sector/" + mid + "sector.gz", out isSector);
                    if (isSector && sectorData != null && sectorData.Length > 0)
                    {
                        WriteBytes(sectorData, mid + "_sector.dat");
                    }
                    bool isIndustry;
                    byte[] industryData = GetCompressData(Curl + "/" + mid + "/sector/" + mid + "industry.gz", out isIndustry);
                    if (isIndustry && industryData != null && industryData.Length > 0)
                    {
                        WriteBytes(industryData, mid + "_industry.dat");
                    }
                    LrawData[sectorKey] = DrawData[sectorKey];
                }

                string holidayKey = mktStr + "Holiday";
                if (FData.ContainsKey(holidayKey) && FData[holidayKey])
                {
                    bool isHoliday;
                    string holidayData = GetData(Curl + "/" + mid + "/" + mid + "holiday.txt", out isHoliday);
                    if (isHoliday && !string.IsNullOrEmpty(holidayData))
                    {
                        WriteData(holidayData, mid + "_holiday.txt", false);
                        LrawData[holidayKey] = DrawData[holidayKey];
                    }
                }

                string ipoKey = mktStr + "Ipo";
                // The IPO request carries the local version; DownloadIpo merges the reply into the
                // saved file, and the version advances only when that merge returns true.
                if (FData.ContainsKey(ipoKey) && FData[ipoKey])
                {
                    int ipoVersion = LrawData[ipoKey];
                    bool isIpo;
                    byte[] ipoData = GetCompressData(Curl + "/getipo/" + mid + "_" + ipoVersion, out isIpo);
                    if (isIpo && ipoData != null && ipoData.Length > 0 && DownloadIpo(mid, ipoData, FPath))
                    {
                        LrawData[ipoKey] = DrawData[ipoKey];
                    }
                }

                // Each of these runs only when its own key is flagged; see DownloadMarketFile.
                DownloadMarketFile(mktStr + "Bulk", mid, "bulk.gz", mid + "_bulk.dat");
                DownloadMarketFile(mktStr + "Block", mid, "block.gz", mid + "_block.dat");
                DownloadMarketFile(mktStr + "Result", mid, "result.gz", mid + "_result.dat");
                DownloadMarketFile(mktStr + "Board", mid, "board.gz", "Board_" + mid + ".dat");
                DownloadMarketFile(mktStr + "Insider", mid, "insider.gz", mid + "_insider.dat");
                DownloadMarketFile(mktStr + "Pledge", mid, "pledge.gz", mid + "_pledge.dat");

                // These two are requested on every start with no version check.
                DownloadIpOperf(mid);
                DownloadLsData(mid);
            }
            // None of these use version keys; TPF and market movers also depend on accepted
            // features.
            DownloadFii();
            DownloadEodVal();
            if (Core.FeatureMaster.AcceptedSilent("TPF"))
            {
                DownloadTPF();
            }
            DownloadDuk();
            if (Core.FeatureMaster.AcceptedSilent("MarketMovers"))
            {
                DownloadMm();
            }
        }

        /// <summary>
        /// Example: kind "Bulk" for market 5 requests Curl + "/5/5bulk.gz" and saves "5_bulk.dat"
        /// under FPath. The local version advances only for a non-empty reply, so a failed fetch
        /// stays flagged on the next start.
        /// </summary>
        private static void DownloadMarketFile(string key, int mid, string remoteName, string localName)
        {
            if (!FData.ContainsKey(key) || !FData[key]) return;
            bool isDownload;
            byte[] data = GetCompressData(Curl + "/" + mid + "/" + mid + remoteName, out isDownload);
            if (isDownload && data != null && data.Length > 0)
            {
                WriteBytes(data, localName);
                LrawData[key] = DrawData[key];
            }
        }

        // The market's live-scanner figures (price bands, period highs and lows, moving averages),
        // fetched each start into the file ExData.LiveScannerData reads.
        private static void DownloadLsData(int mid)
        {
            // No version key guards this file, so it is requested on every start.
            DownloadMarketFile(mid, "lsdata.txt", "LSData", ".txt");
        }

        // A market's file from the data server ("/<mid>/<mid><name>"), written where its reader
        // looks: AllUsersPath\<folder>\<mid><ext>.
        private static void DownloadMarketFile(int mid, string name, string folder, string ext)
        {
            // A failed or empty reply writes nothing; the target folder is created when needed,
            // and a write failure is only logged.
            bool isDownload;
            string data = GetData(Curl + "/" + mid + "/" + mid + name, out isDownload);
            if (!isDownload) return;
            string dir = Core.LoginManager.AllUsersPath + "\\" + folder + "\\";
            try
            {
                if (!Directory.Exists(dir))
                    Directory.CreateDirectory(dir);
                File.WriteAllText(dir + mid + ext, data);
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);
            }
        }

        /// <summary>
        /// The common unit file comes from the first CFSIPs host, not the data server, and is saved
        /// only when non-empty.
        /// </summary>
        private static void DownloadCommUnit()
        {
            string url = "http://" + Core.LoginManager.CFSIPs[0] + "/commonunit";
            bool isDownload;
            string data = GetData(url, out isDownload);
            if (isDownload && !string.IsNullOrEmpty(data))
            {
                WriteData(data, FPath + "CommUnit");
            }
        }

        /// <summary>
        /// Reads three per-user settings files, each with its own fallback. SymMenu.dat is split on
        /// commas, and IsReuters is true when the file is missing, has fewer than three values, or
        /// any step throws, for example when Convert.ToBoolean gets text other than true or false;
        /// otherwise the third value decides.
        /// </summary>
        private static void Localfileread()
        {
            string menuFile = Core.LoginManager.UserPath + "\\SymMenu.dat";
            string chartFile = Core.LoginManager.UserPath + "\\ChartSettings.dat";
            string scannerFile = Core.LoginManager.UserPath + "\\ScannerSettings.dat";
            try
            {
                if (!File.Exists(menuFile))
                {
                    Controls.SymCMenu.IsReuters = true;
                }
                else
                {
                    string text = Encoding.UTF8.GetString(File.ReadAllBytes(menuFile));
                    string[] values = text.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                    Controls.SymCMenu.IsReuters = values.Length < 3 || Convert.ToBoolean(values[2]);
                }
            }
            catch
            {
                Controls.SymCMenu.IsReuters = true;
            }
            try
            {
                // For ChartSettings.dat, double-click charting needs at least two values with the
                // second true; a missing file or a parse failure gives false.
                if (!File.Exists(chartFile))
                {
                    Controls.SymCMenu.IsDoubleClickChart = false;
                }
                else
                {
                    string text = Encoding.UTF8.GetString(File.ReadAllBytes(chartFile));
                    string[] values = text.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                    Controls.SymCMenu.IsDoubleClickChart = values.Length >= 2 && Convert.ToBoolean(values[1]);
                }
            }
            catch
            {
                Controls.SymCMenu.IsDoubleClickChart = false;
            }
            try
            {
                // ScannerSettings.dat is split on ";" and needs at least four values: the first
                // sets the LS flag and the fourth the TS flag; otherwise, or on any failure, both
                // are false.
                if (!File.Exists(scannerFile))
                {
                    Core.LoginManager.IsSingleTimeeventLSScanner = false;
                    Core.LoginManager.IsSingleTimeeventTSScanner = false;
                }
                else
                {
                    string text = Encoding.UTF8.GetString(File.ReadAllBytes(scannerFile));
                    if (string.IsNullOrEmpty(text))
                    {
                        Core.LoginManager.IsSingleTimeeventLSScanner = false;
                        Core.LoginManager.IsSingleTimeeventTSScanner = false;
                    }
                    if (text == null) return;
                    string[] values = text.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                    Core.LoginManager.IsSingleTimeeventLSScanner = values.Length >= 4 && Convert.ToBoolean(values[0]);
                    Core.LoginManager.IsSingleTimeeventTSScanner = values.Length >= 4 && Convert.ToBoolean(values[3]);
                }
            }
            catch
            {
                Core.LoginManager.IsSingleTimeeventTSScanner = false;
                Core.LoginManager.IsSingleTimeeventLSScanner = false;
            }
        }

        /// <summary>
        /// Fetched from the data server on every start with no version check; an empty reply is not
        /// written.
        /// </summary>
        private static void DownloadDuk()
        {
            bool isDownload;
            byte[] data = GetCompressData(Curl + "/getduk", out isDownload);
            if (isDownload && data != null && data.Length > 0)
            {
                WriteBytes(data, "Duk.dat");
            }
        }

        /// <summary>
        /// Market movers come from the broker host rather than the data server, saved only when
        /// non-empty.
        /// </summary>
        private static void DownloadMm()
        {
            bool isDownload;
            byte[] data = GetCompressData(Burl + "/getmm", out isDownload);
            if (isDownload && data != null && data.Length > 0)
            {
                WriteBytes(data, "MM.dat");
            }
        }

        /// <summary>
        /// Fields 1 to 13 are trimmed into the IPOData in order; callers first require at least
        /// fourteen fields, since fewer would throw here.
        /// </summary>
        private static IPOData ToIpoData(string ticker, string[] fields)
        {
            return new IPOData(ticker, fields[1].Trim(), fields[2].Trim(), fields[3].Trim(), fields[4].Trim(),
                               fields[5].Trim(), fields[6].Trim(), fields[7].Trim(), fields[8].Trim(),
                               fields[9].Trim(), fields[10].Trim(), fields[11].Trim(), fields[12].Trim(),
                               fields[13].Trim());
        }

        /// <summary>
        /// Without a local file the server reply is saved as it is and counts as success. Otherwise
        /// local rows keyed by ticker, first occurrence kept, are overlaid with the server rows,
        /// which replace matching tickers and add new ones, and the result is rewritten as fourteen
        /// tab fields per row. It returns false and writes nothing when the local file is empty, no
        /// local row parses, the reply is empty, or reading fails.
        /// </summary>
        private static bool DownloadIpo(int mid, byte[] data, string path)
        {
            string fileName = path + mid + "_ipo.dat";
            if (!File.Exists(fileName))
            {
                WriteBytes(data, mid + "_Ipo.dat");
                return true;
            }
            string line;
            Dictionary<string, IPOData> ipoList = new Dictionary<string, IPOData>();
            try
            {
                string localText = Encoding.UTF8.GetString(File.ReadAllBytes(fileName));
                if (string.IsNullOrEmpty(localText)) return false;
                using (StringReader reader = new StringReader(localText))
                {
                    while ((line = reader.ReadLine()) != null)
                    {
                        string[] fields = line.Split('\t');
                        if (fields.Length < 14) continue;
                        string ticker = fields[0].Trim();
                        if (string.IsNullOrEmpty(ticker)) continue;
                        if (!ipoList.ContainsKey(ticker))
                            ipoList.Add(ticker, ToIpoData(ticker, fields));
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex, "Sdmanager.ipo.read");
                return false;
            }
            try
            {
                string serverText = Encoding.UTF8.GetString(data);
                // If no local row was valid the merge stops here instead of writing the server
                // rows alone.
                if (ipoList.Count <= 0 || string.IsNullOrEmpty(serverText)) return false;
                using (StringReader reader = new StringReader(serverText))
                {
                    while ((line = reader.ReadLine()) != null)
                    {
                        string[] fields = line.Split('\t');
                        if (fields.Length < 14) continue;
                        string ticker = fields[0].Trim();
                        if (string.IsNullOrEmpty(ticker)) continue;
                        if (ipoList.ContainsKey(ticker))
                            ipoList[ticker] = ToIpoData(ticker, fields);
                        else
                            ipoList.Add(ticker, ToIpoData(ticker, fields));
                    }
                    StringBuilder sb = new StringBuilder();
                    foreach (IPOData ipo in ipoList.Values)
                    {
                        sb.Append(ipo.Ticker + "\t" + ipo.Listingdate + "\t" + ipo.open + "\t" + ipo.close + "\t" +
                                  ipo.high + "\t" + ipo.low + "\t" + ipo.closedate + "\t" + ipo.timeoversub + "\t" +
                                  ipo.offerprice + "\t" + ipo.LTClosingprice + "\t" + ipo.highfromlistdate + "\t" +
                                  ipo.lowfromlistdate + "\t" + ipo.varperofferprice + "\t" + ipo.varperlistprice);
                        sb.Append("\n");
                    }
                    byte[] bytes = Encoding.UTF8.GetBytes(sb.ToString());
                    if (bytes == null) return false;
                    WriteBytes(bytes, mid + "_Ipo.dat");
                }
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex, "Sdmanager.ipo.write");
                return false;
            }
            return true;
        }

        /// <summary>
        /// IPO performance data, requested on every start with no version check.
        /// </summary>
        private static void DownloadIpOperf(int mid)
        {
            string url = Curl + "/" + mid + "/" + mid + "ipoperf.gz";
            bool isDownload;
            byte[] data = GetCompressData(url, out isDownload);
            if (isDownload && data != null && data.Length > 0)
            {
                WriteBytes(data, mid + "_ipoperf.dat");
            }
        }

        /// <summary>
        /// FlashDII runs before NewFlash so the DII line is ready to include. NewFlash runs even
        /// when FII failed; GetString then throws on the null array, FiiCheck logs it, and no FII
        /// lines are added.
        /// </summary>
        private static void DownloadFii()
        {
            bool isFii;
            byte[] fiiData = GetCompressData(Curl + "/getfii", out isFii);
            if (isFii && fiiData != null && fiiData.Length > 0)
            {
                WriteBytes(fiiData, "Fii.dat");
            }
            bool isDii;
            byte[] diiData = GetCompressData(Curl + "/getdii", out isDii);
            if (isDii && diiData != null && diiData.Length > 0)
            {
                WriteBytes(diiData, "Dii.dat");
                FlashDII(diiData);
            }
            NewFlash(fiiData);
        }

        /// <summary>
        /// Fetches each active market's EOD file, then reloads EODDatas and keeps its flash text
        /// for NewFlash and RefreshFlashData.
        /// </summary>
        private static void DownloadEodVal()
        {
            for (int i = 0; i < Core.UC.GetActiveMktCount(); i++)
                DownloadEodData(Core.UC.GetAciveMktID(i));
            ExData.EODDatas.LoadData();
            _flashEod = ExData.EODDatas.newflash;
        }

        // The market's previous-day figures, fetched each start into the file ExData.EODDatas
        // reads.
        private static void DownloadEodData(int mid)
        {
            DownloadMarketFile(mid, "eoddata.txt", "EODData", ".txt");
        }

        /// <summary>
        /// Flash.dat holds four sections joined by "^": FII and DII lines, EOD text, world indices,
        /// and key rates. _flashEod holds whatever DownloadEodVal last stored.
        /// </summary>
        private static void NewFlash(byte[] data)
        {
            _newflash = "";
            FiiCheck(data);
            _newflash = _newflash + _flashDii;
            _newflash = _newflash + "^";
            _newflash = _newflash + _flashEod + "^";
            DwdWorldIndices();
            _newflash = _newflash + "^";
            KeyRatesVal();
            byte[] flashBytes = Encoding.UTF8.GetBytes(_newflash);
            if (flashBytes != null)
            {
                WriteBytes(flashBytes, "Flash.dat");
            }
        }

        /// <summary>
        /// Rebuilds Flash.dat from the cached FII, DII and EOD text while fetching world indices
        /// and key rates again.
        /// </summary>
        public static void RefreshFlashData()
        {
            _newflash = "";
            _newflash = _flashFii + _flashDii + "^";
            _newflash = _newflash + _flashEod + "^";
            DwdWorldIndices();
            _newflash = _newflash + "^";
            KeyRatesVal();
            byte[] flashBytes = Encoding.UTF8.GetBytes(_newflash);
            if (flashBytes != null)
            {
                WriteBytes(flashBytes, "Flash.dat");
            }
        }

        /// <summary>
        /// Refreshes the rates through RBIRate, then appends four labelled lines; a rate missing
        /// from KeyRt appears with an empty value.
        /// </summary>
        private static void KeyRatesVal()
        {
            Controls.RBIRate.RBIRefRate();
            try
            {
                string repoRate = "";
                string reverseRepoRate = "";
                string crr = "";
                string slr = "";
                if (Controls.RBIRate.KeyRt.ContainsKey("Repo Rate"))
                    repoRate = Controls.RBIRate.KeyRt["Repo Rate"];
                if (Controls.RBIRate.KeyRt.ContainsKey("Reverse Repo Rate"))
                    reverseRepoRate = Controls.RBIRate.KeyRt["Reverse Repo Rate"];
                if (Controls.RBIRate.KeyRt.ContainsKey("CRR"))
                    crr = Controls.RBIRate.KeyRt["CRR"];
                if (Controls.RBIRate.KeyRt.ContainsKey("SLR"))
                    slr = Controls.RBIRate.KeyRt["SLR"];
                _newflash = _newflash + "Repo Rate : " + repoRate + "\nReverse Repo Rate : " + reverseRepoRate +
                            "\nCRR : " + crr + "\nSLR : " + slr + "\n";
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);
            }
        }

        /// <summary>
        /// Uses only rows 0 and 5 of the FII file, captioned as cash and F&amp;O. Field 4 is the
        /// net amount; a leading "(" or "-" switches the caption to Net Sell and strips those
        /// characters, so "(1,234.5)" becomes "1,234.5". Field 0 is read as the date and field 1 is
        /// shown in parentheses. With fewer than six rows, reading row 5 throws after row 0 was
        /// added, and the catch logs it.
        /// </summary>
        private static void FiiCheck(byte[] fiidata)
        {
            try
            {
                string fiiText = Encoding.UTF8.GetString(fiidata);
                if (string.IsNullOrEmpty(fiiText)) return;
                string[] lines = fiiText.Split(new[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (lines.Length < 2) return;
                for (int i = 0; i < 6; i++)
                {
                    if (i != 0 && i != 5) continue;
                    string[] fields = lines[i].Split(new[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);
                    if (fields.Length < 7) continue;
                    string value = fields[4].Trim();
                    if (string.IsNullOrEmpty(value)) continue;
                    string caption = "";
                    switch (i)
                    {
                        case 0:
                            caption = "FII Cash Net Buy";
                            if (fields[4].StartsWith("(") || fields[4].StartsWith("-"))
                            {
                                caption = "FII Cash Net Sell";
                                value = value.Replace("(", "");
                                value = value.Replace(")", "");
                                value = value.Replace("-", "");
                            }
                            break;
                        case 5:
                            caption = "FII F&O Net Buy";
                            if (fields[4].StartsWith("(") || fields[4].StartsWith("-"))
                            {
                                caption = "FII F&O Net Sell";
                                value = value.Replace("(", "");
                                value = value.Replace(")", "");
                                value = value.Replace("-", "");
                            }
                            break;
                    }
                    DateTime date = Core.LoginManager.GetTime(fields[0]);
                    _newflash = _newflash + "*" + caption + " : " + value + " Cr on " +
                                date.ToString("dd-MMM-yyyy") + " (" + fields[1] + ")\n";
                    // _flashFii keeps everything appended since NewFlash cleared the text, which
                    // here is only FII lines, for RefreshFlashData.
                    _flashFii = _newflash;
                }
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);
            }
        }

        /// <summary>
        /// Only the first row is used; a "-" anywhere in field 4 marks Net Sell and every minus
        /// sign is removed. Fewer than two rows or five fields leave _flashDii at its previous
        /// value.
        /// </summary>
        private static void FlashDII(byte[] DIIdata)
        {
            try
            {
                string diiText = Encoding.UTF8.GetString(DIIdata);
                if (string.IsNullOrEmpty(diiText)) return;
                string[] lines = diiText.Split(new[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (lines.Length < 2) return;
                string[] fields = lines[0].Split(new[] { "\t" }, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length < 5) return;
                string value = fields[4].Trim();
                if (string.IsNullOrEmpty(value)) return;
                if (value.Contains("-"))
                {
                    string netValue = value.Replace("-", "");
                    DateTime date = Core.LoginManager.GetTime(fields[0]);
                    _flashDii = "DII Net Sell : " + netValue + " Cr on " + date.ToString("dd-MMM-yyyy") +
                                " (" + fields[1] + ")\n";
                }
                else
                {
                    DateTime date = Core.LoginManager.GetTime(fields[0]);
                    _flashDii = "DII Net Buy : " + value + " Cr on " + date.ToString("dd-MMM-yyyy") +
                                " (" + fields[1] + ")\n";
                }
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);
            }
        }

        /// <summary>
        /// Uses its own client instead of _wc, and a failed download just leaves this section
        /// empty. Only the first "~" section is read; a row needs five comma fields and one of the
        /// six listed names. A change without a leading "-" puts "+" before both columns 2 and 3,
        /// giving "name|col1 : +col2 : +col3 @ col4".
        /// </summary>
        private static void DwdWorldIndices()
        {
            string url = Curl + "/worldindices";
            CWC wc = new CWC();
            byte[] data;
            try
            {
                data = wc.DownloadData(url);
            }
            catch
            {
                data = null;
            }
            finally
            {
                wc.Dispose();
            }
            if (data == null) return;
            string text = Encoding.UTF8.GetString(data);
            if (string.IsNullOrEmpty(text)) return;
            try
            {
                string[] lineSeparator = { "\n" };
                string[] sections = text.Split(new[] { "~" }, StringSplitOptions.RemoveEmptyEntries);
                if (sections.Length < 1) return;
                string[] rows = sections[0].Split(lineSeparator, StringSplitOptions.RemoveEmptyEntries);
                string indices = "";
                foreach (string row in rows)
                {
                    string[] cols = row.Split(',');
                    if (cols.Length < 5) continue;
                    string name = cols[0].Trim();
                    if (name != "Dow Jones" && name != "NASDAQ" && name != "FTSE" &&
                        name != "DAX" && name != "Nikkei" && name != "Hang Seng")
                        continue;
                    string sign = "";
                    if (!cols[2].StartsWith("-"))
                        sign = "+";
                    indices = indices + name + "|" + cols[1].Trim() + " : " + sign + cols[2].Trim() + " : " +
                              sign + cols[3].Trim() + " @ " + cols[4].Trim() + "\n";
                }
                string[] lines = indices.Split(lineSeparator, StringSplitOptions.RemoveEmptyEntries);
                // Fewer than six kept rows add nothing; otherwise they are paired by fixed
                // positions (1 with 0, 2 with 5, 3 with 4), so the pairing depends on the order of
                // rows from the server.
                if (lines.Length < 6) return;
                _newflash = _newflash + lines[1] + " / " + lines[0] + "\n";
                _newflash = _newflash + lines[2] + " / " + lines[5] + "\n";
                _newflash = _newflash + lines[3] + " / " + lines[4] + "\n";
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);
            }
        }

        /// <summary>
        /// Saved only when non-empty; the caller checks the "TPF" feature first.
        /// </summary>
        private static void DownloadTPF()
        {
            bool isDownload;
            byte[] data = GetCompressData(Curl + "/gettpf", out isDownload);
            if (isDownload && data != null && data.Length > 0)
            {
                WriteBytes(data, "TPF.dat");
            }
        }

        // The market's index tokens (Base64 of "number<TAB>name" entries), fetched with the masters
        // into the file ExData.IndexTokenList reads.
        private static void DownloadIndexTokens(int mid)
        {
            // No version key guards this file, so it is requested each time the first market loop
            // runs.
            DownloadMarketFile(mid, "indextokens.dat", "IndexTokens", ".dat");
        }

        // The market's group records (scrip codes, peer groups, sectors, ISINs, Reuters codes), as
        // the server encrypts them, into the file Symbols.Groups reads.
        private static void DownloadGroups(int mid)
        {
            // Written outside FPath, under the groups folder named by SymDm, whose directory is
            // created first; the bytes are stored exactly as received.
            bool isDownload;
            byte[] data = GetCompressData(Curl + "/" + mid + "/" + mid + "groups.grp", out isDownload);
            if (!isDownload || data == null || data.Length == 0) return;
            string file = Path.Combine(Core.LoginManager.AllUsersPath, SymDm.GROUPSPATH) + mid + SymDm.GROUP_FILE;
            try
            {
                Directory.CreateDirectory(file.Substring(0, file.LastIndexOf('\\')));
                File.WriteAllBytes(file, data);
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);
            }
        }

        // The names of the peer groups, sectors and exchange groups the group records number.
        private static void DownloadGroupMap()
        {
            // Saved to the profile home directory through the full-path WriteData overload, only
            // when the reply is non-empty.
            bool isDownload;
            string data = GetData(Curl + "/" + UMap.GROUPMAP_FILE, out isDownload);
            if (isDownload)
                WriteData(data, Path.Combine(ProfileManager.HomeDir, UMap.GROUPMAP_FILE));
        }

        /// <summary>
        /// Downloads when the key is flagged or the master folder has no "&lt;mid&gt;_indices.txt";
        /// returns the text or an empty string. The local version advances on success only when the
        /// server listed the key.
        /// </summary>
        private static string CheckIndices(string key, int mid, string fname)
        {
            string data = "";
            if (FData == null || DrawData == null || LrawData == null) return data;
            string url = Curl + "/" + mid + "/" + fname;
            string localFile = SPath + mid + "_indices.txt";
            if ((FData.ContainsKey(key) && FData[key]) || !File.Exists(localFile))
            {
                bool isDownload;
                data = GetData(url, out isDownload);
                if (isDownload && DrawData.ContainsKey(key))
                {
                    LrawData[key] = DrawData[key];
                }
            }
            return data;
        }

        /// <summary>
        /// Requests "getfile/&lt;fileurl&gt;&lt;local version&gt;", so version 40 with "scrip5_"
        /// asks for "/getfile/scrip5_40". With local version 0 no request is made, yet the empty
        /// result counts as downloaded, so storeVer records the server version. Unflagged keys or
        /// keys with no local version return empty, and only storeVer true advances the local
        /// version.
        /// </summary>
        private static string CheckSymbolInfo(string key, string fileurl, bool storeVer)
        {
            string data = "";
            if (FData == null || DrawData == null || LrawData == null) return data;
            if (FData.ContainsKey(key) && FData[key])
            {
                if (!LrawData.ContainsKey(key)) return data;
                bool isDownload;
                if (LrawData[key] > 0)
                {
                    int version = LrawData[key];
                    string url = Curl + "/getfile/" + fileurl + version;
                    data = GetData(url, out isDownload);
                }
                else
                {
                    isDownload = true;
                }
                if (storeVer && isDownload)
                {
                    LrawData[key] = DrawData[key];
                }
            }
            return data;
        }

        /// <summary>
        /// Input shorter than eight characters gives the current time; otherwise the first four
        /// digits are the year, the next two the month and the next two the day.
        /// </summary>
        private static DateTime GetTime(string sdate)
        {
            if (string.IsNullOrEmpty(sdate) || sdate.Length < 8) return DateTime.Now;
            int year, month, day;
            bool isYear = int.TryParse(sdate.Substring(0, 4), out year);
            bool isMonth = int.TryParse(sdate.Substring(4, 2), out month);
            bool isDay = int.TryParse(sdate.Substring(6, 2), out day);
            return new DateTime(year, month, day);
        }

        /// <summary>
        /// Returns the body as text, with isDownload true only for a non-empty body. Not-found
        /// replies and web errors without a response are not logged, other failures are logged with
        /// the URL, and every failure returns an empty string.
        /// </summary>
        private static string GetData(string url, out bool isDownload)
        {
            string data = "";
            isDownload = false;
            try
            {
                _wc = new CWC();
                data = _wc.DownloadString(new Uri(url));
                isDownload = true;
            }
            catch (WebException ex)
            {
                HttpWebResponse response = (HttpWebResponse) ex.Response;
                if (response != null && response.StatusCode != HttpStatusCode.NotFound)
                {
                    AppLogs.Logs.Write(ex, url);
                    data = "";
                }
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex, url);
                data = "";
            }
            finally
            {
                if (_wc != null) _wc.Dispose();
            }
            if (string.IsNullOrEmpty(data)) isDownload = false;
            return data;
        }

        /// <summary>
        /// Returns the body as bytes with isDownload true when a body came back; any failure
        /// returns null with isDownload false, and only not-found and response-less web errors skip
        /// the log. Callers also check for null and zero length.
        /// </summary>
        public static byte[] GetCompressData(string url, out bool isDownload)
        {
            byte[] data = null;
            isDownload = false;
            try
            {
                _wc = new CWC();
                data = _wc.DownloadData(new Uri(url));
                isDownload = data != null;
            }
            catch (WebException ex)
            {
                HttpWebResponse response = (HttpWebResponse) ex.Response;
                if (response != null && response.StatusCode != HttpStatusCode.NotFound)
                {
                    AppLogs.Logs.Write(ex, url);
                    return null;
                }
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex, url);
                isDownload = false;
                return null;
            }
            finally
            {
                if (_wc != null) _wc.Dispose();
            }
            return data;
        }

        /// <summary>
        /// The name is relative to FPath; isAppend chooses between appending and overwriting, and
        /// errors are only logged.
        /// </summary>
        private static void WriteData(string data, string fname, bool isAppend)
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(FPath + fname, isAppend))
                    sw.Write(data);
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);
            }
        }

        /// <summary>
        /// Takes a full path and always overwrites; errors are only logged.
        /// </summary>
        private static void WriteData(string data, string path)
        {
            try
            {
                using (StreamWriter sw = new StreamWriter(path, false))
                    sw.Write(data);
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);
            }
        }

        /// <summary>
        /// Replaces the file under FPath; errors are only logged, so callers cannot tell that a
        /// write failed.
        /// </summary>
        public static void WriteBytes(byte[] data, string fname)
        {
            try
            {
                File.WriteAllBytes(FPath + fname, data);
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);
            }
        }

        /// <summary>
        /// Writes into the master folder, creating it first if needed.
        /// </summary>
        private static void WriteMasterFile(byte[] data, string fname)
        {
            try
            {
                if (!Directory.Exists(SPath))
                {
                    DirectoryInfo objDInfo = Directory.CreateDirectory(SPath);
                }
                File.WriteAllBytes(SPath + fname, data);
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);
            }
        }

        /// <summary>
        /// Builds NewScrips.dat from the scrip slots. Scrip rows with at least eight pipe fields
        /// become "f5,f3,f7,f1,f4"; index and option rows with at least twelve become
        /// "f5,f3,f1,f4,f8,f9,type,f11" with type "XX" written as "FUT"; deletion rows with at
        /// least three become "f1,f2,f0" untrimmed; future rows are not written. Example:
        /// "a|b|c|d|e|f|g|h" in slot 0 gives "f,d,h,b,e".
        /// </summary>
        private static void WriteNewUpdatedScrips(string[] data)
        {
            try
            {
                if (data == null) return;
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < data.Length; i++)
                {
                    if (string.IsNullOrEmpty(data[i]) || data[i] == "ERROR!") continue;
                    string[] lines = data[i].Split(new[] { "\n" }, StringSplitOptions.None);
                    foreach (string line in lines)
                    {
                        if (string.IsNullOrEmpty(line) || line == "ERROR!") continue;
                        string[] fields = line.Split('|');
                        switch (i)
                        {
                            case 0:
                                if (fields.Length < 8) continue;
                                sb.Append(fields[5].Trim() + ",");
                                sb.Append(fields[3].Trim() + ",");
                                sb.Append(fields[7].Trim() + ",");
                                sb.Append(fields[1].Trim() + ",");
                                sb.Append(fields[4].Trim() + "\n");
                                break;
                            case 1:
                                if (fields.Length < 12) continue;
                                sb.Append(fields[5].Trim() + ",");
                                sb.Append(fields[3].Trim() + ",");
                                sb.Append(fields[1].Trim() + ",");
                                sb.Append(fields[4].Trim() + ",");
                                sb.Append(fields[8].Trim() + ",");
                                sb.Append(fields[9].Trim() + ",");
                                string optionType = fields[10].Trim();
                                if (optionType == "XX")
                                    optionType = "FUT";
                                sb.Append(optionType + ",");
                                sb.Append(fields[11].Trim() + "\n");
                                break;
                            case 3:
                                if (fields.Length >= 3)
                                {
                                    sb.Append(fields[1] + ",");
                                    sb.Append(fields[2] + ",");
                                    sb.Append(fields[0] + "\n");
                                }
                                break;
                        }
                    }
                    // A "^" follows the scrip and index sections only, so the file reads
                    // scrip^index^deletions.
                    if (i == 0 || i == 1)
                        sb.Append("^");
                }
                string fileName = Core.LoginManager.AllUsersPath + "\\NewScrips.dat";
                byte[] bytes = Encoding.UTF8.GetBytes(sb.ToString());
                File.WriteAllBytes(fileName, bytes);
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);
            }
        }

        /// <summary>
        /// Reads a file under FPath as ASCII and returns the text before the first "~" or newline,
        /// but only when at least two non-empty pieces exist: "abc~def" gives "abc" while "abc"
        /// alone gives "". A missing file or an error also gives "".
        /// </summary>
        public static string ReadBytes(string fname)
        {
            try
            {
                if (!File.Exists(FPath + fname)) return "";
                byte[] bytes = File.ReadAllBytes(FPath + fname);
                string text = Encoding.ASCII.GetString(bytes);
                string[] parts = text.Split(new[] { "~", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 2) return "";
                return parts[0];
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);
                return "";
            }
        }

        /// <summary>
        /// True unless the last CommonHostDwd got no scrip data at all; it stays true when the
        /// common-host downloads did not run.
        /// </summary>
        public static bool GetNewUpdatedScrips()
        {
            return _isNewlyUpdated;
        }

        #endregion download processes
    }
}
