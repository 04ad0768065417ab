/*
 * Keeps the application's login, connection, display and history settings as static state, and
 * reads and writes them from small files under a shared data folder. The static constructor runs
 * the loads in a set order: OMS assembly check and version files, then the shared folder path, the
 * shared user file, the saved history dates and the proxy file. Any failure there shows a message
 * and ends the process. LoadAppData must run after UserName and Entitlement are set, because it
 * builds the per-user folder from them. SaveAllInformation writes the proxy, per-user and shared
 * files back, and the text files use the Encode/Decode pair line by line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Net;
using System.Drawing;

namespace Core
{
    /// <summary>
    /// Sealed class with only static members, so all callers share one copy of every setting below.
    /// </summary>
    public sealed class LoginManager
    {
        #region Instance Variables

        private const string Sysproduct = "G";
        
            private const string _dataserverBkup = "203.0.113.10";
        #endregion

        #region Static Variables

        public static List<string> TradingDates
        {
            get;
            set;
        }

        public static bool ChartLoading
        {
            get;
            set;
        }

        /// <summary>
        /// Root folder for the shared data files. The static constructor derives it from
        /// RegistryManager.AppProduct, and the per-user folders in LoadAppData are built beneath
        /// it.
        /// </summary>
        private static string _allUserPath;
        /// <summary>
        /// Shared user file (login name, password, servers, proxy user). It is read-only after the
        /// static constructor sets it, so every load and save uses the same path.
        /// </summary>
        private static readonly string Fname;
        private static string _usertypeid = "";
        private static string _version = "Connect_Desktop";
        private static string _defWorkspace = "";
        private static string _sAuthIPs = "";
        /// <summary>
        /// History folder that holds the saved last-history-date file. ChartDataPath also returns
        /// it.
        /// </summary>
        private static readonly string HdatePath = "";
        private static string _tqDate = "100PROPERTY";

        private static string _chgPerHigh = "UWAVE";
        private static string _chgPerLow = "EW";
        private static string _chgPerHigh2 = "Symbol";
        private static string _chgPerLow2 = "__App";

        private static string _pubIp = "";
        // The key of the market-status encryption; the code keeps it hidden, so a placeholder.
        internal const string keyValue = "LoginManager.keyValue";
        
            public static string DataserverIp = "CxInt";
        
        private static int _entitlement = 1;
        private static int _themeId = 6;
        private static string _authIPs = Res.Strings.Get("ServerIPAddress");
        /// <summary>
        /// Ten slots, matching the ten-entry size of the other per-slot arrays here. The property
        /// setter can replace the whole array with one of any length.
        /// </summary>
        private static string[] _hversTable = new String[10];
        private static string _userPath;
        public static string _userPathOnly;
        private static string _ufname;
        private static DateTime _currentDate = DateTime.Now;
        /// <summary>
        /// LoadAppData fills all ten entries with the current time each time it runs.
        /// </summary>
        private static DateTime[] _serverDateTime = new DateTime[10];
        /// <summary>
        /// Last-trade dates keyed by an int id, as supplied through LTDateFromServer. The getters
        /// below prefer this map before falling back to the last-trade string.
        /// </summary>
        private static Dictionary<int, DateTime> _ltdFromServer = new Dictionary<int, DateTime>();
        /// <summary>
        /// Locally tracked history dates per id. They are loaded from the history folder at startup
        /// and written back only by SaveHistoryDate.
        /// </summary>
        private static Dictionary<int, DateTime> _ltdFromLocal = new Dictionary<int, DateTime>();

        private static Color _chghighColor = Color.FromArgb(255, 147, 255);
        private static Color _chglowColor = Color.FromArgb(255, 62, 62);
        private static Color _chghighcolor2 = Color.FromArgb(15, 255, 15);
        private static Color _chglowcolor2 = Color.FromArgb(0, 221, 0);
        private static string _pxyUser = "";
        private static string _pxyPwd = "";
        private static int _setdefaultmid = 0;

        private static bool _isOmsValid = false;

        public static string HstartDtFromFM;
        public static string HdSDtForCA;
        private static bool _isMcXonly = false;

        /// <summary>
        /// Three flags exposed as a whole array through IsReturnHisDwld; callers index into it
        /// directly.
        /// </summary>
        private static bool[] _isRtnHisDwld = new bool[3];

        private static string[] _eod = new string[10];
        private static string _ltdate = "";
        private static int _workStationTimeoutTime = 1800000;

        //OMS
        private static Assembly _loadTradeassembly;
        #endregion

        /// <summary>
        /// Runs once, before first use of any member. Static field initializers such as _authIPs
        /// have already run when this body starts.
        /// </summary>
        static LoginManager()
        {
            try
            {
                // checkIsOMS must come first, because it sets IsOMSValid and the order-version
                // file is read only when the OMS assembly loaded.
                checkIsOMS();
                LoadVers();

                if (IsOMSValid)
                {
                    LoadOrderVersion();
                }

                // Removes the last two backslash segments of the product path. For example
                // "X\Y\Z\W" becomes "X\Y" after the two cuts. A path without a backslash makes
                // LastIndexOf return -1, Substring throws, and the catch below ends the process.
                string localPath = RegistryManager.AppProduct;
                localPath = localPath.Substring(0, localPath.LastIndexOf("\\"));
                localPath = localPath.Substring(0, localPath.LastIndexOf("\\"));
                _allUserPath = localPath;

                // HdatePath and Fname are static readonly, so only this constructor may assign
                // them; both must be set before the loads that read them.
                HdatePath = Path.Combine(_allUserPath, "HDATA13");
                Fname = Path.Combine(_allUserPath, "DDATA13");
                // LoadAllUserInfo fills _pxyUser and _pxyPwd, so it has to run before LoadProxy
                // builds the proxy credential from them. LoadLastHistoryDate needs HdatePath.
                LoadAllUserInfo();
                LoadLastHistoryDate();
                LoadProxy();

                TradingDates = ExchangeDate.LoadDates();
            }
            catch (Exception e)
            {   
                // Every exception in the loads above lands here. The user sees one message and the
                // process exits with code 0, so the class is never left half-initialised.
                Windows.MessageForm.Show("DEFAULT_GALRENOR_BIN_NOT_FOUND");
                Environment.Exit(0);
            }
        }
        public static Boolean IsOMSValid
        {
            set
            {
                _isOmsValid = value;
            }
            get
            {
                return _isOmsValid;
            }
        }

        public static Assembly LoadTradeassembly
        {
            get
            {
                return _loadTradeassembly;
            }
        }

        public static NetworkCredential ProxyCredential
        {
            get;
            set;
        }

        public static Size WorkPanelSize
        {
            get
            {
                return AppFrame.WorkPanel.Size;
            }
        }

        /// <summary>
        /// Creates the per-user entitlement folder on demand and ignores any error while doing so.
        /// It returns the path whether or not creation worked. Before LoadAppData runs, the field
        /// is unset and that unset value is returned.
        /// </summary>
        public static string UserPath
        {
            get
            {
                try
                {
                    if (!Directory.Exists(_userPath))
                    {
                        DirectoryInfo di = Directory.CreateDirectory(_userPath);
                    }
                }
                catch
                {

                }
                return _userPath;
            }
        }
        /// <summary>
        /// Same on-demand creation as UserPath, but for the user folder without the entitlement
        /// level.
        /// </summary>
        public static string UserPathOnly
        {
            get
            {
                try
                {
                    if (!Directory.Exists(_userPathOnly))
                    {
                        DirectoryInfo di = Directory.CreateDirectory(_userPathOnly);
                    }
                }
                catch
                {

                }
                return _userPathOnly;
            }
        }

        /// <summary>
        /// Same folder as HdatePath, fixed once the static constructor has run.
        /// </summary>
        public static string ChartDataPath
        {
            get { return HdatePath; }
        }

        public static int ThemeId
        {
            set { _themeId = value; }
            get { return _themeId; }
        }

        public static string DefaultWorkSpace
        {
            set { _defWorkspace = value; }
            get { return _defWorkspace; }
        }

        public static string[] EODData
        {
            set { _eod = value; }
            get { return _eod; }
        }

        public static string[] HistoryVersionTable
        {
            set { _hversTable = value; }
            get { return _hversTable; }
        }

        #region Login Related

        public static string Status { get; set; }

        /// <summary>
        /// How status items show their image and text, e.g. the history window's fetching label.
        /// </summary>
        public static ToolStripItemDisplayStyle DisplayStyle { get; set; } = ToolStripItemDisplayStyle.ImageAndText;

        public static string UserName { get; set; }

        public static string TempNewPassword { get; set; }

        public static string PANDOBNumber { get; set; }

        public static string ClientEntityID { get; set; }

        public static string ClientEntityName { get; set; }

        #endregion



        //Safe Mode
        public static bool IsSafeMode { get; set; }


        public static bool IsOrderbookRefresh { get; set; }
        public static bool IsTradebookRefresh { get; set; }
        public static bool IsNetpositionRefresh { get; set; }

        public static bool IsSingleTimeeventLSScanner { get; set; }
        public static bool IsSingleTimeeventTSScanner { get; set; }


        /// <summary>
        /// Returns and replaces the live array, so element writes through this property change the
        /// shared flags directly.
        /// </summary>
        public static bool[] IsReturnHisDwld
        {
            set { _isRtnHisDwld = value; }
            get { return _isRtnHisDwld; }
        }

        public static string UserTypeID
        {
            set { _usertypeid = value; }
            get { return _usertypeid; }
        }

        public static string SystemProduct
        {
            get { return Sysproduct; }
        }

        public static string UserProduct { get; set; }

        public static int Entitlement
        {
            set { _entitlement = value; }
            get { return _entitlement; }
        }

        public static DateTime ExpiryDate { get; set; }

        public static string Version
        {
            set { _version = value; }
            get { return _version; }
        }

        public static string OrderVersion { get; set; }

        public static string[] DADIPs { get; set; }

        public static string[] CFSIPs { get; set; }

        public static int MessageId { get; set; }

        public static string[] Exchanges { get; set; }

        public static DateTime[] ServerDateTime
        {
            get { return _serverDateTime; }
            set { _serverDateTime = value; }
        }

        public static string LastTradeDate
        {
            get
            {
                return _ltdate;
            }
            set
            {
                _ltdate = value;
            }
        }

        /// <summary>
        /// Date part of the last-trade string, taken as the text before the first space. For "A B"
        /// it returns "A". When there is no space (including the empty default), it returns today's
        /// date as yyyyMMdd instead.
        /// </summary>
        public static string LTDatePart
        {
            get
            {
                string[] sa = _ltdate.Split(new char[] { ' ' });
                if (sa.Length <= 1)
                    return DateTime.Now.ToString("yyyyMMdd");

                return sa[0];
            }
        }

        /// <summary>
        /// Time part of the last-trade string, the text after the first space. With no space it
        /// returns an empty string, not today's time.
        /// </summary>
        public static string LTTimePart
        {
            get
            {
                string[] sa = _ltdate.Split(new char[] { ' ' });
                if (sa.Length <= 1)
                    return "";

                return sa[1];
            }
        }

        public static string Password { get; set; }

        public static string LoginName { get; set; }

        public static string Language { get; set; }

        public static double InterestRate { get; set; }

        public static string SAuthenticationIP
        {
            set
            {
                _sAuthIPs = value;
            }
            get
            {
                return _sAuthIPs;
            }
        }

        public static string AuthenticationIP
        {
            set
            {
                _authIPs = value;
            }
            get
            {
                return _authIPs;
            }
        }
        public static string AllUsersPath
        {
            set
            {
                _allUserPath = value;
            }
            get
            {
                return _allUserPath;
            }
        }

        public static string TQDate
        {
            set
            {
                _tqDate = value;
            }
            get
            {
                return _tqDate;
            }
        }

        public static string CurrentPubIP { get; set; }

        public static string ChgPerHigh
        {
            set
            {
                _chgPerHigh = value;
            }
            get
            {
                return _chgPerHigh;
            }
        }

        public static string ChgPerLow
        {
            set
            {
                _chgPerLow = value;
            }
            get
            {
                return _chgPerLow;
            }
        }

        public static string ChgPerHigh2
        {
            set
            {
                _chgPerHigh2 = value;
            }
            get
            {
                return _chgPerHigh2;
            }
        }

        public static string ChgPerLow2
        {
            set
            {
                _chgPerLow2 = value;
            }
            get
            {
                return _chgPerLow2;
            }
        }

        public static Color ChgHighColor
        {
            set
            {
                _chghighColor = value;
            }
            get
            {
                return _chghighColor;
            }
        }

        public static Color ChgLowColor
        {
            set
            {
                _chglowColor = value;
            }
            get
            {
                return _chglowColor;
            }

        }

        public static Color ChgHighColor2
        {
            set
            {
                _chghighcolor2 = value;
            }
            get
            {
                return _chghighcolor2;
            }
        }

        public static Color ChgLowColor2
        {
            set
            {
                _chglowcolor2 = value;
            }
            get
            {
                return _chglowcolor2;
            }
        }


        public static string PublisherIP
        {
            set
            {
                _pubIp = value;
            }
            get
            {
                return _pubIp;
            }
        }
        /// <summary>
        /// Volatile so that a write from one thread is seen by readers on other threads without
        /// stale caching.
        /// </summary>
        private static volatile bool _disconnet = false;
        public static bool DisConnect
        {
            set
            {
                _disconnet = value;
            }
            get
            {
                return _disconnet;
            }
        }

        public static string DataServerIP
        {
            set
            {
                DataserverIp = value;
            }
            get
            {
                return DataserverIp;
            }
        }

        public static string DataserverBkup
        {
            get
            {
                return _dataserverBkup;
            }
        }

        public static DateTime CurrentDate
        {
            set
            {
                _currentDate = value;
            }
            get
            {
                return _currentDate;
            }
        }

        public static int SetDefaultExchangeID
        {
            set
            {
                _setdefaultmid = value;
            }
            get
            {
                return _setdefaultmid;
            }
        }

        private static IWebProxy _proxy;

        /// <summary>
        /// Setting null also clears IsProxyUsed. Setting a proxy does not set the flag; SaveProxy
        /// does that when settings are saved.
        /// </summary>
        public static IWebProxy ProxyServer
        {
            set
            {
                _proxy = value;
                if (_proxy == null)
                {
                    IsProxyUsed = false;
                }
            }
            get
            {
                return _proxy;
            }
        }
        /// <summary>
        /// Public field, so LoadAllUserInfo can pass it directly as the out argument of
        /// bool.TryParse.
        /// </summary>
        public static bool IsProxyUsed = false;

        private static int _updatefreq = 1500;
        public static int UpdateFrequency
        {
            set { _updatefreq = value; }
            get { return _updatefreq; }
        }
        public static bool MCXonlySubscribe
        {
            get
            {
                return _isMcXonly;
            }
            set
            {
                _isMcXonly = value;
            }
        }

        /// <summary>
        /// Replacing the dictionary swaps the map that every GetLTDate method and GetLTDateFromFM
        /// look up.
        /// </summary>
        public static Dictionary<int, DateTime> LTDateFromServer
        {
            get
            {
                return _ltdFromServer;
            }
            set
            {
                _ltdFromServer = value;
            }
        }
        public static int WorkStationTimeoutTime
        {
            get { return _workStationTimeoutTime; }
            set { _workStationTimeoutTime = value; }
        }

        public static int LastTokenSelected { get; set; }

        /// <summary>
        /// Writes the local history-date map in binary: an Int32 count, then for each entry an
        /// Int32 id and the date as a 64-bit ToBinary value. LoadLastHistoryDate reads exactly this
        /// layout back, so both must change together.
        /// </summary>
        public static void SaveHistoryDate()
        {
            if (!Directory.Exists(HdatePath))
            {
                DirectoryInfo directoryInfo = Directory.CreateDirectory(HdatePath);
            }

            string localPath = Path.Combine(HdatePath, "TemplateStack");
            // FileMode.Create truncates any existing file first, so the file holds only the
            // current map. Write errors in the try block are swallowed, and the stream is still
            // closed.
            System.IO.FileStream fs = File.Open(localPath, FileMode.Create, FileAccess.Write);
            if (fs != null)
            {
                try
                {
                    BinaryWriter writer = new BinaryWriter(fs);
                    writer.Write(_ltdFromLocal.Count);
                    foreach (KeyValuePair<int, DateTime> pair in _ltdFromLocal)
                    {
                        writer.Write(pair.Key);
                        writer.Write(pair.Value.ToBinary());
                    }
                    writer.Flush();
                }
                catch (Exception ex)
                {
                }
                finally
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Picks the date in a fixed order: the server map entry for this id, then a fixed constant
        /// when no last-trade string is set, and otherwise the last-trade date minus 15 days.
        /// </summary>
        public static DateTime GetLTDateFromServer(int mid)
        {
            if (_ltdFromServer.ContainsKey(mid))
            {
                return _ltdFromServer[mid];
            }
            
            else if (string.IsNullOrEmpty(_ltdate))
            {
                    return new DateTime(2009, 12, 31);
            }
			
            else
            {
                DateTime dt = GetTime(_ltdate);
                return dt.AddDays(-15);
            }
        }

        /// <summary>
        /// Remove-then-Add acts as an upsert, so a repeated id replaces the old date instead of
        /// throwing on a duplicate key. The change stays in memory until SaveHistoryDate.
        /// </summary>
        public static void SetLTDateFromLocal(int mid, DateTime dt)
        {
            if (_ltdFromLocal.ContainsKey(mid))
            {
                _ltdFromLocal.Remove(mid);
            }
            _ltdFromLocal.Add(mid, dt);
        }

        /// <summary>
        /// Prefers the locally stored date. Without one, it goes two years and 15 days back from
        /// the server date for that id. Without either, it falls back like GetLTDateFromServer: the
        /// fixed constant, or the last-trade date minus 15 days.
        /// </summary>
        public static DateTime GetLTDateFromLocal(int mid)
        {
            if (_ltdFromLocal.ContainsKey(mid))
            {
                return _ltdFromLocal[mid];
            }

            if (_ltdFromServer.ContainsKey(mid))
            {
                DateTime dt = _ltdFromServer[mid];
                DateTime dt1 = dt.AddYears(-2);
                return dt1.AddDays(-15);
            }
			
            else if (string.IsNullOrEmpty(_ltdate))
            {
                    return new DateTime(2009, 12, 31);
            }
          
            else
            {
                DateTime dt = GetTime(_ltdate);
                return dt.AddDays(-15);
            }
        }

        /// <summary>
        /// Sets HstartDtFromFM as yyyyMMdd: the server date for this id minus
        /// FeatureMaster.TotalHDataYr years and 15 days, or the last-trade date minus 15 days. When
        /// neither source exists, the field keeps its previous value. It then always updates
        /// HdSDtForCA.
        /// </summary>
        public static void GetLTDateFromFM(int mid)
        {
            int DAYLIMIT = FeatureMaster.TotalHDataYr;
            if (_ltdFromServer.ContainsKey(mid))
            {
                DateTime dt = _ltdFromServer[mid];
                DateTime dt1 = dt.AddYears(-DAYLIMIT);
                DateTime dt2 = dt1.AddDays(-15);
                HstartDtFromFM = dt2.ToString("yyyyMMdd");
            }

            else if (!string.IsNullOrEmpty(_ltdate))
            {
                DateTime dt = GetTime(_ltdate);
                DateTime dt1 = dt.AddDays(-15);
                HstartDtFromFM = dt1.ToString("yyyyMMdd");
            }
            GetLTDateForCA(mid);
        }

        /// <summary>
        /// Same shape as GetLTDateFromFM, but with a fixed one-year span. It writes HdSDtForCA and
        /// leaves it unchanged when neither date source is present.
        /// </summary>
        private static void GetLTDateForCA(int mid)
        {
            if (_ltdFromServer.ContainsKey(mid))
            {
                DateTime dt = _ltdFromServer[mid];
                DateTime dt1 = dt.AddYears(-1);
                DateTime dt2 = dt1.AddDays(-15);
                HdSDtForCA = dt2.ToString("yyyyMMdd");
            }
            else if (!string.IsNullOrEmpty(_ltdate))
            {
                DateTime dt = GetTime(_ltdate);
                DateTime dt1 = dt.AddDays(-15);
                HdSDtForCA = dt1.ToString("yyyyMMdd");
            }
        }

        /// <summary>
        /// Reads the file that SaveHistoryDate writes. A missing file leaves the local map empty.
        /// </summary>
        private static void LoadLastHistoryDate()
        {
            string localPath = Path.Combine(HdatePath, "TemplateStack");
            if (File.Exists(localPath))
            {
                System.IO.FileStream fs = File.Open(localPath, FileMode.Open, FileAccess.Read);
                if (fs != null)
                {
                    try
                    {
                        BinaryReader reader = new BinaryReader(fs);
                        int count = reader.ReadInt32();
                        // Entries go into a new dictionary that replaces _ltdFromLocal only after
                        // every entry is read. A truncated or corrupt file therefore throws into
                        // the empty catch and leaves the previous map in place. A repeated id
                        // keeps the last value read.
                        Dictionary<int, DateTime> dates = new Dictionary<int, DateTime>();
                        for (int i = 0; i < count; i++)
                        {
                            int key = reader.ReadInt32();
                            dates[key] = DateTime.FromBinary(reader.ReadInt64());
                        }
                        _ltdFromLocal = dates;
                    }
                    catch
                    {

                    }
                    finally
                    {
                        fs.Close();
                    }
                }
            }
        }

        //Check whether the OMS assembly exists, if yes then make it valid.
        private static void checkIsOMS()
        {
            // The file name is relative. Any failure while loading leaves _loadTradeassembly null
            // and IsOMSValid false, and the three catch blocks all do the same reset. When the
            // file is absent, both fields keep their defaults (null and false).
            if (File.Exists("OMS_DLL"))
            {
                try
                {
                    _loadTradeassembly = Assembly.LoadFile("OMS_DLL");
                    _isOmsValid = true;
                }
                catch (FileLoadException)
                {
                    _loadTradeassembly = null;
                    _isOmsValid = false;
                }
                catch (BadImageFormatException)
                {
                    _loadTradeassembly = null;
                    _isOmsValid = false;
                }
                catch (Exception)
                {
                    _loadTradeassembly = null;
                    _isOmsValid = false;
                }
            }
        }

        /// <summary>
        /// Replaces the default Version only with text from the version file that parses as a
        /// positive int.
        /// </summary>
        private static void LoadVers()
        {
            if (File.Exists("OMS_CONNECT_DESKTOP_VERSION_FILE_PATH"))
            {
                string vers = WBInfo.ReadLine("OMS_CONNECT_DESKTOP_VERSION_FILE_PATH");
                if (string.IsNullOrEmpty(vers))
                    return;

                int val;
                // The parsed number is only checked; the original text is stored. So "12" sets
                // Version to "12", while "0", "-3" or "abc" leave the default in place.
                if (int.TryParse(vers, out val))
                {
                    if (val > 0)
                        Version = vers;
                }
            }
        }

        
        /// <summary>
        /// Same rule as LoadVers for OrderVersion. The constructor calls it only when the OMS
        /// assembly loaded, so otherwise OrderVersion stays null.
        /// </summary>
        private static void LoadOrderVersion()
        {
            if (File.Exists("OMS_ORDERVERSION_FILE_PATH"))
            {
                string vers = WBInfo.ReadLine("OMS_ORDERVERSION_FILE_PATH");
                if (string.IsNullOrEmpty(vers))
                    return;

                int val;
                if (int.TryParse(vers, out val))
                {
                    if (val > 0)
                        OrderVersion = vers;
                }
            }
        }

        /// <summary>
        /// Builds the proxy credential from the user and password read out of the shared user file,
        /// then loads proxy settings from the binary proxy file. ProxyCredential is set even when
        /// no proxy file exists. The credential is attached to the proxy only when both are
        /// present.
        /// </summary>
        public static void LoadProxy()
        {
            NetworkCredential networkCredential = null;
            // A credential is made only when both the user and the password are non-empty.
            if (_pxyUser != string.Empty)
            {
                if (_pxyPwd != string.Empty)
                {
                    if (_pxyUser.Contains("\\"))
                    {
                        // A user written as "X\Y" gives user name Y and domain X. Because empty
                        // parts are dropped, "\Y" leaves one part and no credential is created.
                        string[] sa = _pxyUser.Split(new string[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);

                        if (sa.Length > 1)
                        {
                            networkCredential = new NetworkCredential(sa[1], _pxyPwd, sa[0]);
                        }
                    }
                    else
                    {
                        networkCredential = new NetworkCredential(_pxyUser, _pxyPwd);
                    }

                    if (networkCredential != null)
                    {
                        ProxyCredential = networkCredential;
                    }
                }
            }
            {
                // This brace block is only a scope; it runs whenever the method does not return
                // earlier.
                string localPath = Path.Combine(_allUserPath, "DDAT2");
                if (!File.Exists(localPath))
                {
                    return;
                }

                System.IO.FileStream fs = File.Open(localPath, FileMode.Open, FileAccess.Read);
                try
                {
                    WebProxy pxyServer = null;
                    try
                    {
                        // A read error gives no proxy, so ProxyServer keeps its current value and
                        // the method returns early.
                        pxyServer = ReadProxy(fs);
                    }
                    catch
                    {

                    }

                    if (pxyServer == null)
                        return;

                    // A credential built above replaces whatever credentials the file-loaded proxy
                    // had.
                    if(networkCredential!=null)
                    {
                        pxyServer.Credentials = networkCredential;
                    }
                    ProxyServer = pxyServer;
                }
                finally
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Format shared with WriteProxy: the address string (empty means no address),
        /// BypassProxyOnLocal, UseDefaultCredentials, an Int32 count, then that many bypass
        /// entries. The reader is not disposed, so the caller keeps ownership of the stream.
        /// </summary>
        private static WebProxy ReadProxy(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            string address = reader.ReadString();
            // An empty address creates a proxy without an address rather than passing an empty
            // string to the constructor.
            WebProxy proxy = string.IsNullOrEmpty(address) ? new WebProxy() : new WebProxy(address);
            proxy.BypassProxyOnLocal = reader.ReadBoolean();
            proxy.UseDefaultCredentials = reader.ReadBoolean();
            int count = reader.ReadInt32();
            string[] bypassList = new string[count];
            for (int i = 0; i < count; i++)
            {
                bypassList[i] = reader.ReadString();
            }
            proxy.BypassList = bypassList;
            return proxy;
        }

        /// <summary>
        /// Writes the same layout ReadProxy expects, field for field and in the same order.
        /// </summary>
        private static void WriteProxy(Stream stream, WebProxy proxy)
        {
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write(proxy.Address != null ? proxy.Address.ToString() : string.Empty);
            writer.Write(proxy.BypassProxyOnLocal);
            writer.Write(proxy.UseDefaultCredentials);
            // A null bypass list is written as a zero count, so ReadProxy still gets a valid
            // count.
            string[] bypassList = proxy.BypassList ?? new string[0];
            writer.Write(bypassList.Length);
            foreach (string entry in bypassList)
            {
                writer.Write(entry);
            }
            writer.Flush();
        }

        /// <summary>
        /// Each non-blank line is decoded with Decode. Its first character is a tag and the rest is
        /// the value. Lines that are empty after decoding (odd length or bad text) and unknown tags
        /// are skipped. Tags are case-sensitive, so 'P' is the proxy flag while 'p' is the proxy
        /// password.
        /// </summary>
        public static void LoadAllUserInfo()
        {
            if (!File.Exists(Fname))
            {
                return;
            }

            var sr = File.OpenText(Fname);
            try
            {
                String line;
                while ((line = sr.ReadLine()) != null)
                {
                    if (string.IsNullOrEmpty(line.Trim()))
                        continue;

                    string srvalue = Decode(line.Trim());
                    if (string.IsNullOrEmpty(srvalue))
                        continue;

                    // Takes the tag from the trimmed text, while each case strips the first
                    // character of the untrimmed text to get the value.
                    char ch = srvalue.Trim()[0];
                    switch (ch)
                    {
                        case 'N':
                            LoginName = srvalue.Remove(0, 1);
                            break;
                        case 'W':
                            Password = srvalue.Remove(0, 1);
                            break;
                        case 'O':
                            PANDOBNumber = srvalue.Remove(0, 1);
                            break;
                        case 'A':
                            SAuthenticationIP = srvalue.Remove(0, 1);
                            // The value "OFF" is replaced by the resource server address.
                            // AuthenticationIP always ends up equal to the stored value.
                            if (SAuthenticationIP.Equals("OFF"))
                            {
                                SAuthenticationIP = Res.Strings.Get("SERVERIPADDRESS");
                            }
                            AuthenticationIP = SAuthenticationIP;
                            break;
                        case 'T':
                            TQDate = srvalue.Remove(0, 1);
                            break;
                        case 'I':
                            PublisherIP = srvalue.Remove(0, 1);
                            break;
                        case 'D':
                            // An empty value keeps DataServerIP at its existing default instead of
                            // blanking it.
                            if (srvalue.Remove(0, 1) != "")
                            {
                                DataServerIP = srvalue.Remove(0, 1);
                            }
                            break;
                        case 'P':
                            // If the text does not parse as a bool, TryParse sets IsProxyUsed to
                            // false.
                            bool.TryParse(srvalue.Remove(0, 1),out IsProxyUsed);
                            break;
                        case 'u':
                            _pxyUser = srvalue.Remove(0, 1);
                            break;
                        case 'p':
                            _pxyPwd = srvalue.Remove(0, 1);
                            break;
                    }
                }
            }
            finally
            {
                sr.Close();
            }
        }

        /// <summary>
        /// Must run after UserName and Entitlement are set. It builds the per-user path as
        /// allUsers\UserName\Entitlement and reads the per-user settings file. It uses the same
        /// tag-per-line format as LoadAllUserInfo, but with its own tag meanings.
        /// </summary>
        public static void LoadAppData()
        {
            // With Entitlement 1, this gives allUsers\UserName\1, and the settings file sits
            // inside it. Only the user folder is created here; the entitlement folder is created
            // by the UserPath getter or by SaveAppData.
            _userPath = string.Concat(_allUserPath, "\\", UserName, "\\", Entitlement);
            _ufname = Path.Combine(_userPath, "ENVData");
            _userPathOnly = _allUserPath + "\\" + UserName;
            if (!Directory.Exists(_userPathOnly))
            {
                DirectoryInfo directoryInfo = Directory.CreateDirectory(_userPathOnly);
            }

            // All ten server times are reset to now before the file is checked, so this happens
            // even when no settings file exists.
            for (int i = 0; i < 10; i++)
            {
                _serverDateTime[i] = DateTime.Now;
            }

            if (!File.Exists(_ufname))
            {
                return;
            }

            var sr = File.OpenText(_ufname);
            try
            {
                String line;
                while ((line = sr.ReadLine()) != null)
                {
                    if (string.IsNullOrEmpty(line.Trim()))
                        continue;

                    string srvalue = Decode(line.Trim());
                    if (string.IsNullOrEmpty(srvalue))
                        continue;

                    char ch = srvalue.Trim()[0];
                    switch (ch)
                    {
                        case 'D':
                            DefaultWorkSpace = srvalue.Remove(0, 1);
                            break;
                        case 'L':
                            Language = srvalue.Remove(0, 1);
                            break;
                        case 'T':
                            // Parses straight into the backing field. Unparsable text sets the
                            // theme to 0, because TryParse writes 0 on failure.
                            int.TryParse(srvalue.Remove(0, 1), out _themeId);
                            break;
                        case 'H':
                            ChgPerHigh = srvalue.Remove(0, 1);
                            break;
                        case 'O':
                            ChgPerLow = srvalue.Remove(0, 1);
                            break;
                        case 'h':
                            ChgPerHigh2 = srvalue.Remove(0, 1);
                            break;
                        case 'E':
                            int.TryParse(srvalue.Remove(0, 1), out _setdefaultmid);
                            break;
                        // Colour entries are "R,G,B". Extra parts are ignored, and fewer than
                        // three leaves the colour unchanged. A non-number, or a value outside
                        // 0..255 that Color.FromArgb rejects, throws into the empty catch, which
                        // also leaves the old colour.
                        case 'd':
                            try
                            {
                                string[] sa = srvalue.Remove(0, 1).Split(new char[] { ',' });
                                if (sa != null)
                                {
                                    if (sa.Length >= 3)
                                    {
                                        Table.TableDefaults.TickDown = Color.FromArgb(Convert.ToInt32(sa[0]), Convert.ToInt32(sa[1]), Convert.ToInt32(sa[2]));
                                    }
                                }
                            }
                            catch
                            {
                            }
                            break;
                        case 'C':
                            try
                            {
                                string[] sa = srvalue.Remove(0, 1).Split(new char[] { ',' });
                                if (sa != null)
                                {
                                    if (sa.Length >= 3)
                                    {
                                        ChgHighColor = Color.FromArgb(Convert.ToInt32(sa[0]), Convert.ToInt32(sa[1]), Convert.ToInt32(sa[2]));
                                    }
                                }
                            }
                            catch
                            {
                            }
                            break;
                        case 'V':
                            try
                            {
                                string[] sa = srvalue.Remove(0, 1).Split(new char[] { ',' });
                                if (sa != null)
                                {
                                    if (sa.Length >= 3)
                                    {
                                        ChgLowColor = Color.FromArgb(Convert.ToInt32(sa[0]), Convert.ToInt32(sa[1]), Convert.ToInt32(sa[2]));
                                    }
                                }
                            }
                            catch
                            {
                            }
                            break;
                        case 'c':
                            try
                            {
                                string[] sa = srvalue.Remove(0, 1).Split(new char[] { ',' });
                                if (sa != null)
                                {
                                    if (sa.Length >= 3)
                                    {
                                        ChgHighColor2 = Color.FromArgb(Convert.ToInt32(sa[0]), Convert.ToInt32(sa[1]), Convert.ToInt32(sa[2]));
                                    }
                                }
                            }
                            catch
                            {
                            }
                            break;
                        case 'o':
                            ChgPerLow2 = srvalue.Remove(0, 1);
                            break;
                        case 'v':
                            try
                            {
                                string[] sa = srvalue.Remove(0, 1).Split(new char[] { ',' });
                                if (sa != null)
                                {
                                    if (sa.Length >= 3)
                                    {
                                        ChgLowColor2 = Color.FromArgb(Convert.ToInt32(sa[0]), Convert.ToInt32(sa[1]), Convert.ToInt32(sa[2]));
                                    }
                                }
                            }
                            catch
                            {
                            }
                            break;
                        // In this file 'u' is the tick-up colour, unlike the proxy user tag in the
                        // shared file; the two files have separate tag sets.
                        case 'u':
                            try
                            {
                                string[] sa = srvalue.Remove(0, 1).Split(new char[] { ',' });
                                if (sa != null)
                                {
                                    if (sa.Length >= 3)
                                    {
                                        Table.TableDefaults.TickUp = Color.FromArgb(Convert.ToInt32(sa[0]), Convert.ToInt32(sa[1]), Convert.ToInt32(sa[2]));
                                    }
                                }
                            }
                            catch
                            {
                            }
                            break;
                    }
                }
            }
            finally
            {
                sr.Close();
            }
        }

        /// <summary>
        /// The order matters. SaveProxy sets IsProxyUsed from the current proxy, and
        /// SaveAllUserInfo then writes that flag into the shared file.
        /// </summary>
        public static void SaveAllInformation()
        {
            SaveProxy();
            SaveAppData();
            SaveAllUserInfo();
        }

        /// <summary>
        /// Write errors are ignored, so a failed save leaves the previous file content without
        /// telling the caller.
        /// </summary>
        public static void SaveVers()
        {
            try
            {
                WBInfo.WriteLine("OMS_CONNECT_DESKTOP_VERSION_FILE_PATH", Version);
            }
            catch
            {

            }
        }
        
        public static void SaveOrdervers()
        {
            try
            {
                WBInfo.WriteLine("OMS_ORDERVERSION_FILE_PATH", OrderVersion);
            }
            catch
            {

            }
        }

        /// <summary>
        /// A null proxy clears the flag and deletes the proxy file, so the next start loads no
        /// proxy. Any non-null proxy sets the flag, but only a WebProxy is written to the file.
        /// </summary>
        private static void SaveProxy()
        {
            if (_proxy == null)
            {
                IsProxyUsed = false;
                File.Delete(Path.Combine(_allUserPath, "DDAT2"));
                return;
            }

            IsProxyUsed = true;
            // For another IWebProxy type, nothing is written and the existing proxy file stays as
            // it was.
            if (_proxy is WebProxy)
            {
                string localPath = Path.Combine(_allUserPath, "DDAT2");
                System.IO.FileStream fs = File.Open(localPath, FileMode.Create, FileAccess.Write);
                try
                {
                    try
                    {
                        WriteProxy(fs, _proxy as WebProxy);
                    }
                    catch
                    {

                    }
                }
                finally
                {
                    fs.Close();
                }
            }
        }

        public static void SaveAppData()
        {
            // _userPath is null until LoadAppData has run, so saving before then writes nothing.
            if (_userPath == null)
                return;
            if (!Directory.Exists(_userPath))
            {
                DirectoryInfo directoryInfo = Directory.CreateDirectory(_userPath);
            }

            // CreateText overwrites the whole file. Each line is a one-letter tag plus its value,
            // encoded, and the tags match the cases LoadAppData reads. Colours are saved as R,G,B
            // without alpha.
            var sw = File.CreateText(_ufname);
            try
            {
                sw.WriteLine(Encode(string.Format("{0}{1}", "D", DefaultWorkSpace)));
                sw.WriteLine(Encode(string.Format("{0}{1}", "L", Language)));
                sw.WriteLine(Encode(string.Format("{0}{1}", "T", ThemeId)));
                sw.WriteLine(Encode(string.Format("{0}{1}", "H", ChgPerHigh)));
                sw.WriteLine(Encode(string.Format("{0}{1}", "O", ChgPerLow)));
                sw.WriteLine(Encode(string.Format("{0}{1}", "h", ChgPerHigh2)));
                sw.WriteLine(Encode(string.Format("{0}{1}", "o", ChgPerLow2)));
                sw.WriteLine(Encode(string.Format("{0}{1}", "E", SetDefaultExchangeID)));

                sw.WriteLine(Encode(string.Format("{0}{1},{2},{3}", "u", Table.TableDefaults.TickUp.R, Table.TableDefaults.TickUp.G, Table.TableDefaults.TickUp.B)));
                sw.WriteLine(Encode(string.Format("{0}{1},{2},{3}", "d", Table.TableDefaults.TickDown.R, Table.TableDefaults.TickDown.G, Table.TableDefaults.TickDown.B)));
                sw.WriteLine(Encode(string.Format("{0}{1},{2},{3}", "C", ChgHighColor.R, ChgHighColor.G, ChgHighColor.B)));
                sw.WriteLine(Encode(string.Format("{0}{1},{2},{3}", "V", ChgLowColor.R, ChgLowColor.G, ChgLowColor.B)));
                sw.WriteLine(Encode(string.Format("{0}{1},{2},{3}", "c", ChgHighColor2.R, ChgHighColor2.G, ChgHighColor2.B)));
                sw.WriteLine(Encode(string.Format("{0}{1},{2},{3}", "v", ChgLowColor2.R, ChgLowColor2.G, ChgLowColor2.B)));
            }
            finally
            {
                sw.Close();
            }
        }

        /// <summary>
        /// Writes the shared user file with the tags LoadAllUserInfo reads. A null property formats
        /// as an empty value, which loads back as an empty string.
        /// </summary>
        public static void SaveAllUserInfo()
        {
            if (!Directory.Exists(_allUserPath))
            {
                DirectoryInfo directoryInfo = Directory.CreateDirectory(_allUserPath);
            }

            var sw = File.CreateText(Fname);
            try
            {
                sw.WriteLine(Encode(string.Format("{0}{1}", "N", LoginName)));
                sw.WriteLine(Encode(string.Format("{0}{1}", "W", Password)));
                sw.WriteLine(Encode(string.Format("{0}{1}", "O", PANDOBNumber)));
                sw.WriteLine(Encode(string.Format("{0}{1}", "A", SAuthenticationIP)));
                sw.WriteLine(Encode(string.Format("{0}{1}", "T", TQDate)));
                sw.WriteLine(Encode(string.Format("{0}{1}", "I", PublisherIP)));
                sw.WriteLine(Encode(string.Format("{0}{1}", "D", DataServerIP)));
                sw.WriteLine(Encode(string.Format("{0}{1}", "P", IsProxyUsed)));
                // The proxy user is written as "Domain\User" when a domain is set, which is the
                // form LoadProxy splits apart again. Without a credential, no 'u' or 'p' line is
                // written, and the next load leaves the proxy user and password empty.
                if (ProxyCredential != null)
                {
                    NetworkCredential cred = ProxyCredential;
                    string user = (string.IsNullOrEmpty(cred.Domain) ? cred.UserName : string.Format("{0}\\{1}", cred.Domain, cred.UserName));
                    sw.WriteLine(Encode(string.Format("{0}{1}", "u", user)));
                    sw.WriteLine(Encode(string.Format("{0}{1}", "p", cred.Password)));
                }
            }
            finally
            {
                sw.Close();
            }
        }

        /// <summary>
        /// Turns each character into two capital letters from 'A' to 'P', one per 4-bit half of its
        /// low byte. Only the low 8 bits of each character are kept. The output is always twice the
        /// input length, which Decode checks for.
        /// </summary>
        private static string Encode(string stringToEncode)
        {
            try
            {
                string ret1 = "";
                int i = 0;

                while (i < stringToEncode.Length)
                {
                    // Example: 'N' is 78, or 0x4E. The high half 4 gives 'E' (4+65) and the low
                    // half 14 gives 'O' (14+65), so "N" becomes "EO".
                    int acci = (byte)stringToEncode[i];
                    int left = (char)((acci >> 4) & 15);
                    int right = acci & 15;
                    ret1 = string.Format("{0}{1}", ret1, (char)(left + 65));
                    ret1 = string.Format("{0}{1}", ret1, (char)(right + 65));
                    ++i;
                }

                return ret1;

            }
            catch (Exception ex)
            {
                return "";
            }
        }

        /// <summary>
        /// Reverses Encode, two letters per character. Input of odd length returns an empty string,
        /// which the load loops then skip as a blank line.
        /// </summary>
        private static string Decode(string strDecrypt)
        {
            try
            {
                StringBuilder retStr = new StringBuilder();
                if (strDecrypt.Length % 2 != 0)
                {
                    return retStr.ToString();
                }

                int i = 0;
                int j;
                while (i < strDecrypt.Length)
                {
                    // For "EO": ('E'-65) is 4, shifted left by 4 gives 64; adding ('O'-65), which
                    // is 14, gives 78, and that is 'N' again. Letters outside 'A'..'P' are not
                    // rejected and produce other character codes.
                    j = (int)((strDecrypt[i] - 65) << 4);
                    j = j + (strDecrypt[i + 1] - 65);
                    retStr.Append((char)j);
                    i += 2;
                }
                return retStr.ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Reads the first eight characters as yyyyMMdd and ignores the rest, such as a time after
        /// a space. Null or text shorter than eight characters returns default(DateTime).
        /// </summary>
        public static DateTime GetTime(string sdate)
        {
            if (string.IsNullOrEmpty(sdate) || sdate.Length < 8)
            {
                return default(DateTime);
            }
            // Trimming happens after the length check, so leading spaces shift the fixed substring
            // positions.
            sdate = sdate.Trim();
            int y;
            int.TryParse(sdate.Substring(0, 4), out y);
            int m;
            int.TryParse(sdate.Substring(4, 2), out m);
            int d;
            int.TryParse(sdate.Substring(6, 2), out d);
            return new DateTime(y, m, d);
        }


        public static int JDTime { get; set; }
        /// <summary>
        /// Counts JDTime days forward from a fixed base date. JDTime 0 gives the base date itself,
        /// and each unit adds one day.
        /// </summary>
        public static DateTime LastTradeDateTime
        {
            get
            {
                DateTime dtB = new DateTime(1980, 1, 1);
                return dtB.AddDays(JDTime);
            }   
        }
    }
}
