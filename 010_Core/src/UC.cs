using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using File = System.IO.File;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// Static registry of market and segment entitlements for the logged-in user. The static
    /// constructor runs before first use, so LoginManager data must be loadable by then.
    /// </summary>
    public class UC
    {
        private static List<int> _brokerMarket = new List<int>();
		private static List<int> _activeMarket = new List<int>();
		private static List<int> _activesegment = new List<int>();
        private readonly static Dictionary<int, bool> AllMarketStatus = new Dictionary<int, bool>();
        private readonly static Dictionary<int, MarketStructure> AllMarketInfo = new Dictionary<int, MarketStructure>();

		/// <summary>
		/// Path is built from the application base directory, so it follows wherever the executable
		/// is installed.
		/// </summary>
		static string _mktPath = AppDomain.CurrentDomain.BaseDirectory + "\\" + "data\\mktstatus";

        static UC()
        {
            // App data must be loaded first, because LoadAllMarketInfo reads
            // LoginManager.Exchanges.
            LoginManager.LoadAppData();
            LoadAllMarketInfo();
        }
        /// <summary>
        /// Each exchange entry is comma separated: field 0 is the market id and field 1 the market
        /// name. A duplicate id throws on Add, and an entry with fewer than two fields throws on
        /// index.
        /// </summary>
        private static void LoadAllMarketInfo()
        {
            foreach (string exch in LoginManager.Exchanges)
            {
                string[] exchangemarketid = exch.Split(',');
                AllMarketInfo.Add(Convert.ToInt32(exchangemarketid[0]), new MarketStructure(exchangemarketid[1]));
            }
        }

        /// <summary>
        /// Builds one status flag per known market: true when it is in the active list. It uses
        /// Add, so a second call would throw on the existing keys.
        /// </summary>
        private static void LoadAllMarketStatus()
        {
            if (AllMarketInfo == null || AllMarketInfo.Count <= 0)
                return;
            foreach (int mID in AllMarketInfo.Keys)
            {
                if (_activeMarket.Contains(mID))
                    AllMarketStatus.Add(mID, true);
                else
                    AllMarketStatus.Add(mID, false);
            }
        }
		
		/// <summary>
		/// Parses the exchange entries, records broker markets and segments, and keeps only the
		/// markets that are both broker markets and known. Returns false after showing a message
		/// when nothing qualifies, true after the status map is built.
		/// </summary>
		public static bool DoMarketCheck()
		{
		    string[] values = LoginManager.Exchanges;
			List<int> exchids = new List<int>();
			for (int i = 0; i < values.Length; i++)
            {
                // Field 3 flags a broker market. Fields 4 and 5, and optionally 6, flag segments.
                // Entries with fewer than six fields are skipped.
                string[] exchances = values[i].Split(',');
                if (exchances.Length < 6)
                    continue;
                
                //broker markets
                if (exchances[3].Trim().Equals("1"))
                {
                    int brkmscm;
                    // Only positive, parseable ids count. "0" or text is ignored.
                    if (Int32.TryParse(exchances[0].Trim(), out brkmscm) && brkmscm > 0)
                    {
                        exchids.Add(brkmscm);
                        //Commodity
                        if (brkmscm == 1)
                        {
                            if (exchances[4].Equals("1"))
                                _activesegment.Add((int)Helper.Segment.NSECASH);
                            if (exchances[5].Equals("1"))
                                _activesegment.Add((int)Helper.Segment.NSEFO);
                            // The seventh field is optional, so its length is checked before
                            // indexing.
                            if (exchances.Length > 6 && exchances[6].Equals("1"))
                                _activesegment.Add((int)Helper.Segment.NSECUR);

                        }
                        //CFO
                        if (brkmscm == 2)
                        {
                            if (exchances[4].Equals("1"))
                                _activesegment.Add((int)Helper.Segment.BSECASH);
                            if (exchances[5].Equals("1"))
                                _activesegment.Add((int)Helper.Segment.BSECASH);
                            if (exchances.Length > 6 && exchances[6].Equals("1"))
                                _activesegment.Add((int)Helper.Segment.BSECASH);
                        }

                    }
                }
            }
            if (exchids.Count == 0)
            {
                DialogResult result = ConfirmBox.Show("No Exchanges subscribed for user");
                return false;
            }
            // A market becomes active only if BrokerMarket already holds it, so BrokerMarket must
            // be set before this call.
            foreach(int id in exchids)
            {
                if (_brokerMarket.Contains(id))
                    if(AllMarketInfo.ContainsKey(id))
                        _activeMarket.Add(id);
            }
            if (_activeMarket == null || _activeMarket.Count <= 0)
            {
                DialogResult result = ConfirmBox.Show("No Exchanges subscribed for user");
                return false;
            }

            LoadAllMarketStatus();
            SegmentSubscriptionList = _activesegment;
            return true;
		}
		        
        private static string Encode(string s) => PublicFunctions.Base64Encode(PublicFunctions.TripleDESEncrypt(LoginManager.keyValue, s));
        private static string Decode(string s) => PublicFunctions.TripleDESDecrypt(LoginManager.keyValue, PublicFunctions.Base64Decode(s));
        /// <summary>
        /// Reads a yyyyMMdd prefix, so "20240131..." gives year 2024, month 1, day 31. Inputs
        /// shorter than 8 characters give DateTime.MinValue. A failed parse leaves 0, which the
        /// DateTime constructor rejects.
        /// </summary>
        private static DateTime GetTime(string val)
        {
            if (val.Length < 8)
                return DateTime.MinValue;
            int year	=0;
            bool success = int.TryParse(val.Substring(0, 4), out year);
            int month	=0;
            success      = int.TryParse(val.Substring(4, 2), out month);
            int day		=0;
            success      = int.TryParse(val.Substring(6, 2), out day);
            return new DateTime(year, month, day);
        }
		public static bool IsActiveSegment(int seg)
		{
			if (_activesegment.Contains(seg))
				return true;
			return false;
		}
		
        public static List<int> BrokerMarket
        {
            get { return _brokerMarket; }
            set { _brokerMarket = value; }
        }

        public static List<int> ActiveMarket
        {
            get { return _activeMarket; }
            set { _activeMarket = value; }
        }  

        public static bool IsGlobalMarket(int mid)
        {
            if (AllMarketInfo.ContainsKey(mid))
                return true;
            return false;
        }
        public static string GetMarketName(int mid)
        {
            if (AllMarketInfo.ContainsKey(mid))
                return AllMarketInfo[mid].mktName;
            return "";
        }
        public static bool IsActiveMarket(int mid)
        {
            if (_activeMarket.Contains(mid))
                return true;
            else
                return false;
        }
        public static int GetActiveMktCount()
        {
            return _activeMarket.Count;
        }
		/// <summary>
		/// No bounds check is made. An out-of-range index throws.
		/// </summary>
		public static int GetAciveMktID(int index) => _activeMarket[index];
		
        public static int GetBrokerMktCount()
        {
            return _brokerMarket.Count;
        }
        /// <summary>
        /// Out-of-range indexes return 0 instead of throwing. 0 is never stored as a broker id by
        /// DoMarketCheck.
        /// </summary>
        public static int GetBrokerMktID(int index)
        {
            if (index >= _brokerMarket.Count || index < 0)
                return 0;
            return _brokerMarket[index];
        }
        public static int GetMarketID(string marketname)
        {
            // Returns 0 when no market has this name, because that is the default for int.
            return AllMarketInfo.Keys.FirstOrDefault(mid => AllMarketInfo[mid].mktName == marketname);
        }
		
        /// <summary>
        /// The NSE cash and futures codes, as Helper.Segment numbers them.
        /// </summary>
        public const int NSECASH = (int)Helper.Segment.NSECASH;
        public const int NSEFUT = (int)Helper.Segment.NSEFO;

        /// <summary>
        /// True for null, empty or blank text.
        /// </summary>
        public static bool isempty(string s)
        {
            return string.IsNullOrWhiteSpace(s);
        }

        /// <summary>
        /// The text without surrounding blanks; null gives "".
        /// </summary>
        public static string Ntrim(string s)
        {
            return s == null ? "" : s.Trim();
        }

        /// <summary>
        /// Reads the trimmed text in the given format and culture; text that does not match gives
        /// DateTime.MinValue.
        /// </summary>
        public static DateTime ToDateTime(string s, string format, IFormatProvider culture)
        {
            DateTime dt;
            if (DateTime.TryParseExact(Ntrim(s), format, culture, System.Globalization.DateTimeStyles.None, out dt))
                return dt;
            return DateTime.MinValue;
        }

        /// <summary>
        /// Appends the entry for a list that is not a market (e.g. the watch list) after the
        /// market names already in the combo: its Strings text, or the name itself.
        /// </summary>
        public static void LoadMarketNameCombo(string name, ComboBox cb, int segment)
        {
            string text = Strings.Strings.Get(name);
            cb.Items.Add(string.IsNullOrEmpty(text) ? name : text);
        }

		/// <summary>
		/// DoMarketCheck assigns it the active segments; SegmentSubscription throws on null before.
		/// </summary>
		public static List<int> SegmentSubscriptionList { get; set; }
		public static bool SegmentSubscription(int Segment)
		{
		    if(!SegmentSubscriptionList.Contains(Segment))
                return false;
			
            return true;
		}
    }
}
