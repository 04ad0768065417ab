using System;
using System.Collections.Generic;
using System.Reflection;

namespace Core
{
    /// <summary>
    /// The user's entitlements, as the broker server's feature answer (/getfeatures, handed over
    /// by SDManager) lists them, and the counts of the windows they limit. The answer is text,
    /// one entry a line: a line holding only a code grants that feature; a line "name&lt;TAB&gt;value"
    /// (or "name=value") sets one of the limits and settings below. Lines starting with '#' are
    /// comments. Until an answer is read nothing is granted and every limit is 0, and an answer
    /// grants only what it lists: a feature it does not name is refused.
    /// </summary>
    public static class FeatureMaster
    {
        // Workspace feature codes; the code is also the name of the system workspace it opens.
        public const string QuotesWorkspace = "QuotesWorkspace";
        public const string QuotesWorkspace_BrowserPanels = "QuotesWorkspace_BrowserPanels";
        public const string QuotesWorkspace_IndicesIrDs = "QuotesWorkspace_IndicesIrDs";
        public const string QuotesWorkspace_OrdersAndNews = "QuotesWorkspace_OrdersAndNews";
        public const string QuotesWorkspace_BondsIrSwaps = "QuotesWorkspace_BondsIrSwaps";
        public const string QuotesWorkspace_Calendar = "QuotesWorkspace_Calendar";
        public const string PortfolioWorkspace = "PortfolioWorkspace";
        public const string PortfolioWorkspace_Ccy = "PortfolioWorkspace_Ccy";
        public const string PortfolioWorkspace_MM = "PortfolioWorkspace_MM";
        public const string WatchlistWorkspace = "WatchlistWorkspace";
        public const string TradingWorkspace = "TradingWorkspace";
        public const string NewsWorkspace = "NewsWorkspace";
        public const string AnalyticsWorkspace = "AnalyticsWorkspace";
        public const string AnalyticsWorkspace_Equity = "AnalyticsWorkspace_Equity";
        public const string AnalyticsWorkspace_FX = "AnalyticsWorkspace_FX";
        public const string AnalyticsWorkspace_MM = "AnalyticsWorkspace_MM";
        public const string PhWorkspace = "PhWorkspace";
        public const string PhWorkspace_Head_Client = "PhWorkspace_Head_Client";

        private static readonly object Sync = new object();
        private static HashSet<string> _granted = new HashSet<string>(StringComparer.Ordinal);
        private static Dictionary<string, string> _settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private static Dictionary<int, string> _featureNames;

        // Windows open now, counted by the windows themselves against the limits.
        public static int DQCount;
        public static int MBPCount;
        public static int RSCount;
        public static int TSales;
        public static int TSFilter;
        public static int TSSummary;
        public static int TSSummaryChart;
        public static int SymbolMovement;

        /// <summary>
        /// Backlog-trade windows open per token.
        /// </summary>
        public static TBStructs TsScripsData = new TBStructs();

        /// <summary>
        /// Charts open per symbol key (token or sector name), with their count.
        /// </summary>
        public static Dictionary<string, int> ChartSymbolDict = new Dictionary<string, int>();

        /// <summary>Symbols a watch list may hold.</summary>
        public static int TotalSymbol { get { return Int("TotalSymbol", 0); } }
        /// <summary>Watch lists a user may make.</summary>
        public static int TotalWatchList { get { return Int("TotalWatchList", 0); } }
        /// <summary>Charts open at once.</summary>
        public static int TotalChart { get { return Int("TotalChart", 0); } }
        /// <summary>Market-depth windows open at once.</summary>
        public static int TotalMBP { get { return Int("TotalMBP", 0); } }
        /// <summary>Detailed-quote windows open at once.</summary>
        public static int TotalDetailQuote { get { return Int("TotalDetailQuote", 0); } }
        /// <summary>Backlog-trade windows (and their symbols) open at once.</summary>
        public static int TotalBackLogTrades { get { return Int("TotalBackLogTrades", 0); } }
        /// <summary>Years of history data.</summary>
        public static int TotalHDataYr { get { return Int("TotalHDataYr", 0); } }

        /// <summary>
        /// Entitlement levels (the login's entitlement is compared against them). Not given,
        /// they stay above every entitlement, so no level is reached.
        /// </summary>
        public static int UserGold { get { return Int("UserGold", int.MaxValue); } }
        public static int UserDiamond { get { return Int("UserDiamond", int.MaxValue); } }
        public static int UserTitanium { get { return Int("UserTitanium", int.MaxValue); } }

        /// <summary>'R' when the futures-and-options prices are real time.</summary>
        public static char PEFO { get { return Char("PEFO"); } }
        /// <summary>'R' when the cash-market prices are real time.</summary>
        public static char PECASH { get { return Char("PECASH"); } }

        /// <summary>The depth request command: "mbp", or "mbpn" for the extended depth.</summary>
        public static string MBPCmd { get { return Str("MBPCmd", "mbp"); } }
        /// <summary>The intraday data folder kind of this service.</summary>
        public static string Intradayfolder { get { return Str("Intradayfolder", ""); } }
        /// <summary>"MISMATCH" when the answer is for another application.</summary>
        public static string ProductKey { get { return Str("ProductKey", ""); } }

        /// <summary>
        /// Takes a new feature answer; it replaces the previous one entirely.
        /// </summary>
        public static void Populate(string featureData)
        {
            HashSet<string> granted = new HashSet<string>(StringComparer.Ordinal);
            Dictionary<string, string> settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (featureData != null)
            {
                foreach (string raw in featureData.Split('\n'))
                {
                    string line = raw.Trim();
                    if (line.Length == 0 || line[0] == '#') continue;
                    int sep = line.IndexOfAny(new[] { '\t', '=' });
                    if (sep < 0)
                    {
                        granted.Add(line);
                        continue;
                    }
                    string name = line.Substring(0, sep).Trim();
                    if (name.Length > 0)
                        settings[name] = line.Substring(sep + 1).Trim();
                }
            }

            List<int> configured = new List<int>();
            string list;
            if (settings.TryGetValue("ConfiguredSymbols", out list))
            {
                foreach (string s in list.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int t;
                    if (int.TryParse(s.Trim(), out t)) configured.Add(t);
                }
            }
            int level;
            string lv;
            if (!settings.TryGetValue("SpLevel", out lv) || !int.TryParse(lv, out level)) level = 0;

            lock (Sync)
            {
                _granted = granted;
                _settings = settings;
            }
            TBStructs ts = TsScripsData;
            if (ts != null)
            {
                ts.SpLevel = level;
                ts.SetConfigured(configured);
            }
        }

        /// <summary>
        /// Whether the feature is granted, without telling the user.
        /// </summary>
        public static bool AcceptedSilent(string code)
        {
            if (string.IsNullOrEmpty(code)) return false;
            lock (Sync)
            {
                return _granted.Contains(code);
            }
        }

        /// <summary>
        /// A numbered feature is granted when the answer lists its number or, for a Feature code,
        /// its name.
        /// </summary>
        public static bool AcceptedSilent(int code)
        {
            if (AcceptedSilent(code.ToString())) return true;
            string name;
            return FeatureNames.TryGetValue(code, out name) && AcceptedSilent(name);
        }

        /// <summary>
        /// Whether the feature is granted; when not, the user is told so.
        /// </summary>
        public static bool Accepted(string code)
        {
            if (AcceptedSilent(code)) return true;
            Refused();
            return false;
        }

        public static bool Accepted(int code)
        {
            if (AcceptedSilent(code)) return true;
            Refused();
            return false;
        }

        /// <summary>
        /// Counts a chart opened (open true) or closed on the symbol key; the key goes when its
        /// last chart closes.
        /// </summary>
        public static void UpdateChartSymbol(string sym, bool open)
        {
            if (sym == null) return;
            int n;
            ChartSymbolDict.TryGetValue(sym, out n);
            if (open)
                ChartSymbolDict[sym] = n + 1;
            else if (n <= 1)
                ChartSymbolDict.Remove(sym);
            else
                ChartSymbolDict[sym] = n - 1;
        }

        private static void Refused()
        {
            string msg = Strings.Strings.Get("FeatureNotSubscribed");
            if (string.IsNullOrEmpty(msg))
                msg = "This feature is not part of your subscription.";
            ConfirmBox.Show(msg);
        }

        private static Dictionary<int, string> FeatureNames
        {
            get
            {
                if (_featureNames == null)
                {
                    Dictionary<int, string> names = new Dictionary<int, string>();
                    foreach (FieldInfo f in typeof(Feature).GetFields(BindingFlags.Public | BindingFlags.Static))
                        if (f.IsLiteral && f.FieldType == typeof(int))
                            names[(int)f.GetRawConstantValue()] = f.Name;
                    _featureNames = names;
                }
                return _featureNames;
            }
        }

        private static string Str(string name, string def)
        {
            lock (Sync)
            {
                string v;
                return _settings.TryGetValue(name, out v) && v.Length > 0 ? v : def;
            }
        }

        private static int Int(string name, int def)
        {
            int v;
            return int.TryParse(Str(name, null), out v) ? v : def;
        }

        private static char Char(string name)
        {
            string v = Str(name, "");
            return v.Length > 0 ? v[0] : '\0';
        }
    }
}
