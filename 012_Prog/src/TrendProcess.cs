/*
 * Scans live quotes for trend signals and keeps them in bullish, bearish, open-interest and
 * combined lists that display code reads by index. Settings are static fields, restored by
 * Getvalues from a store when the type loads and written back by saveinfo in the same 44-field
 * order. StartProcess runs a worker thread that builds per-token threshold and flag tables and
 * then attaches handlers to market events. SetFilterValue fills in the price thresholds from the
 * current settings. Each handler parses a token, tests it against those thresholds, and appends a
 * TrendData row plus a CreateUniList entry when a condition newly holds. Lk1 guards the lists
 * between handlers and readers, and per-token flags make each signal fire once per crossing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AppLogs;
using System.Threading;
using Core;
using ExData;
using Symbols;
using Data;

namespace Prog
{
    /// <summary>
    /// Every member is static, so all tables, lists and settings are shared by the whole process;
    /// nothing is held per instance.
    /// </summary>
    sealed class TrendProcess
    {
        #region declarations
        /// <summary>
        /// Per-token thresholds. GetTokens creates one entry per EOD token from the previous day's
        /// high and low, and SetFilterValue adds the close, moving-average and resistance/support
        /// levels. ValidateCondition ignores any token that has no entry here.
        /// </summary>
        private static readonly Dictionary<int, FilterValues> FilVal;
        /// <summary>
        /// Per-token "already reported" flags for the bullish rules. A flag is set when its row is
        /// added and cleared when its condition stops holding, so each crossing yields one row.
        /// Entries are made for the same tokens as FilVal, so ValidateCondition indexes it
        /// directly.
        /// </summary>
        private static readonly Dictionary<int, FilterFlags> BullFlags;
        /// <summary>
        /// Same scheme as BullFlags, for the rules that add to Bearish.
        /// </summary>
        private static readonly Dictionary<int, FilterFlags> BearFlags;
        /// <summary>
        /// Flags for the open-interest rules, keyed by the call-option tokens collected in _tokens.
        /// </summary>
        private static readonly Dictionary<int, FilterFlags> OiFlags;
        /// <summary>
        /// Gets an entry for every EOD token and, where not already present, every option token in
        /// _tokens.
        /// </summary>
        private static readonly Dictionary<int, FilterFlags> AllFlags;
        /// <summary>
        /// Open-interest change percent, captured per option token while Getfuturetok builds the
        /// tables.
        /// </summary>
        private static readonly Dictionary<int, double> OiVal;
        /// <summary>
        /// Rows for the display. Handlers append to it under Lk1, readers use GetBullishData and
        /// GetBullishCount, and MarketOpen sorts it.
        /// </summary>
        private static readonly List<TrendData> Bullish;
        private static readonly List<TrendData> Bearish;
        private static readonly List<TrendData> Others;
        /// <summary>
        /// Receives a copy of every row added to Bullish, Bearish or Others; MarketOpen does not
        /// sort it.
        /// </summary>
        private static readonly List<TrendData> AllTrend;
        /// <summary>
        /// Maps token to (signal code to text) for bullish signals. An existing code is
        /// overwritten, so only the latest text per signal is kept, not a history.
        /// </summary>
        public static readonly Dictionary<int, Dictionary<int, string>> UniToksBullish;
        public static readonly Dictionary<int, Dictionary<int, string>> UniToksBearish;
        public static readonly Dictionary<int, Dictionary<int, string>> UniToksOthers;
        /// <summary>
        /// Reference to the worker thread started by StartProcess.
        /// </summary>
        private static Thread _t;
        /// <summary>
        /// Current-month call tokens from Getfuturetok; OiValidateCondition fetches open interest
        /// only for tokens in this list.
        /// </summary>
        private static List<int> _tokens;
        /// <summary>
        /// Rule switches and thresholds read by SetFilterValue, GetOpenGap and ValidateCondition.
        /// BU-prefixed fields gate rows added to Bullish and BE-prefixed fields gate rows added to
        /// Bearish. The values given here apply until Getvalues restores stored ones.
        /// </summary>
        public static bool Hide = true, BUOPGAP, BURCPDAYHIGH, BURCPDAYCLOSE, BUMA = true, BURES = true, BUALOAVG;
        public static bool BEOPGAP, BERCPDAYLOW, BERCPDAYCLOSE, BEMA = true, BESUP = true, BEBLOAVG;
        public static bool tsfqty, tsfval=true, OTOIHigh=true, OTOILow=true;
        /// <summary>
        /// BUMADay and BEMADay are the moving-average lengths passed to GetMovingAvg, both here and
        /// again in ValidateCondition.
        /// </summary>
        public static int BUSelWL = -1, BESelWL = -1, OTSelWL = -1, BUSelInd = -1, BESelInd = -1, OTSelInd = -1, BUMADay = 14, BEMADay = 14;
        /// <summary>
        /// BURESLevel and BESUPLevel must be "SR1", "SR2" or "SR3" for SetFilterValue to fetch a
        /// level; any other text leaves the level at 0, and that turns the rule off.
        /// </summary>
        public static string BUSelIndname = "", BESelIndName = "", OTSelIndName = "", BURESLevel = "SR1", BESUPLevel = "SR1";
        /// <summary>
        /// Period codes 'D', 'W' and 'M' select the 10, 20 or 30 bucket of the level index, and
        /// ValidateCondition's switch only recognises those buckets.
        /// </summary>
        public static char BURESPeriod = 'D', BESUPPeriod = 'D';
        /// <summary>
        /// Percent thresholds: BURCPClose 3 means 3% above the previous close. OTOIUp and OTOIDown
        /// bound the open-interest change percent, inclusive for up (&gt;=) and strict for down
        /// (&lt;).
        /// </summary>
        public static double BUGapUp, BEGapDown, BURCPClose = 3, BERCPClose = 3, BUMAPrice = 3, BEMAPrice = 3, OTOIUp = 10, OTOIDown = -10;
        public static double Tsqty = 1000, Tsval = 100000;
        /// <summary>
        /// TabBullish and TabBearish gate only GetOpenGap's rows; the tracker rules in
        /// ValidateCondition do not read them.
        /// </summary>
        public static bool TabBullish = true, TabBearish = false, TabOthers = false, TabAll = false;
        /// <summary>
        /// Field initializers run at type load before the static constructor body, so a stored
        /// value from Getvalues, if present, replaces this default.
        /// </summary>
        public static int Tsexg = Core.LoginManager.SetDefaultExchangeID + 1, Tsindices = 0;
        /// <summary>
        /// One lock shared by the event handlers, SetFilterValue's gap check and every getter.
        /// </summary>
        private static readonly object Lk1 = new object();
        private static readonly CalOpenInterest Oi = new CalOpenInterest();
        #endregion

        #region static Constructor
        /// <summary>
        /// The field initializers have already set the defaults. The collections are created here,
        /// and Getvalues then overlays any persisted settings.
        /// </summary>
        static TrendProcess()
        {
            FilVal = new Dictionary<int, FilterValues>(248);
            BullFlags = new Dictionary<int, FilterFlags>(248);
            BearFlags = new Dictionary<int, FilterFlags>(248);
            OiFlags = new Dictionary<int, FilterFlags>(248);
            AllFlags = new Dictionary<int, FilterFlags>(248);
            OiVal = new Dictionary<int, double>(248);
            Bullish = new List<TrendData>(248);
            Bearish = new List<TrendData>(248);
            Others = new List<TrendData>(248);
            AllTrend = new List<TrendData>(248);
            UniToksBullish = new Dictionary<int, Dictionary<int, string>>(248);
            UniToksBearish = new Dictionary<int, Dictionary<int, string>>(248);
            UniToksOthers = new Dictionary<int, Dictionary<int, string>>(248);
            Getvalues();
        }
        #endregion

        #region Class extension

        public static void Getvalues()
        {
            // Key must match the prefill string used by saveinfo.
            string values = Core.Store.Get("Investox_TrendData");
            // Nothing stored, so every setting keeps its default.
            if (values == "")
                return;
            // RemoveEmptyEntries drops empty fields. An empty BURESLevel or BESUPLevel would
            // therefore shorten the array below 44, and the whole restore would be skipped.
            string []dat1=values.Split(new string[]{"||"},StringSplitOptions.RemoveEmptyEntries);
            string []dat = dat1;
            // Exactly 44 fields, matching saveinfo's order. Any other count leaves every default
            // in place; no partial set is assigned.
            if (dat.Length != 44)
                return;
            // Each index is the field's position in saveinfo's string, for example dat[27] is
            // TabBullish. Convert.ToBoolean accepts the "True"/"False" text that Convert.ToString
            // writes.
            Hide = Convert.ToBoolean(dat[0]);
            BUOPGAP = Convert.ToBoolean(dat[1]);
            BURCPDAYHIGH = Convert.ToBoolean(dat[2]);
            BURCPDAYCLOSE = Convert.ToBoolean(dat[3]);
            BUMA = Convert.ToBoolean(dat[4]);
            BURES = Convert.ToBoolean(dat[5]);
            BEOPGAP = Convert.ToBoolean(dat[6]);
            BERCPDAYLOW = Convert.ToBoolean(dat[7]);
            BERCPDAYCLOSE = Convert.ToBoolean(dat[8]);
            BEMA = Convert.ToBoolean(dat[9]);
            BESUP = Convert.ToBoolean(dat[10]);
            tsfqty = Convert.ToBoolean(dat[11]);
            tsfval = Convert.ToBoolean(dat[12]);
            BUSelWL = Convert.ToInt32(dat[13]);
            BESelWL = Convert.ToInt32(dat[14]);
            BUSelInd = Convert.ToInt32(dat[15]);
            BESelInd = Convert.ToInt32(dat[16]);
            BUMADay = Convert.ToInt32(dat[17]);
            BEMADay = Convert.ToInt32(dat[18]);
            BUGapUp = Convert.ToDouble(dat[19]);
            BEGapDown = Convert.ToDouble(dat[20]);
            BURCPClose = Convert.ToDouble(dat[21]);
            BERCPClose = Convert.ToDouble(dat[22]);
            BUMAPrice = Convert.ToDouble(dat[23]);
            BEMAPrice = Convert.ToDouble(dat[24]);
            Tsqty = Convert.ToDouble(dat[25]);
            Tsval = Convert.ToDouble(dat[26]);
            TabBullish = Convert.ToBoolean(dat[27]);
            TabBearish = Convert.ToBoolean(dat[28]);
            Tsexg = Convert.ToInt32(dat[29]);
            Tsindices = Convert.ToInt32(dat[30]);
            OTSelWL = Convert.ToInt32(dat[31]);
            OTSelInd = Convert.ToInt32(dat[32]);
            OTOIUp = Convert.ToDouble(dat[33]);
            OTOIDown = Convert.ToDouble(dat[34]);
            TabOthers = Convert.ToBoolean(dat[35]);
            OTOIHigh = Convert.ToBoolean(dat[36]);
            OTOILow = Convert.ToBoolean(dat[37]);
            BUALOAVG = Convert.ToBoolean(dat[38]);
            BEBLOAVG = Convert.ToBoolean(dat[39]);
            BURESLevel = dat[40];
            BESUPLevel = dat[41];
            // Convert.ToChar(string) needs exactly one character, which is what saveinfo writes
            // for the two period codes.
            BURESPeriod = Convert.ToChar(dat[42]);
            BESUPPeriod = Convert.ToChar(dat[43]);
        }


        /// <summary>
        /// Call this once. The worker builds its tables with Dictionary.Add, which throws
        /// ArgumentException for keys already present.
        /// </summary>
        public static void StartProcess()
        {
            // As a background thread it does not keep the process alive, and the table building
            // runs off the caller's thread.
            var t = new Thread(Run) { IsBackground = true, Name = "Investox_Trend" };
            _t = t;
            _t.Start();
        }

        #endregion

        #region private methods
        /// <summary>
        /// Order matters: both tables are built before the handlers are attached, so no handler
        /// sees a token whose flag entries are missing. SetFilterValue is not called here, so the
        /// close, moving-average and level thresholds stay unset until a caller runs it.
        /// </summary>
        private static void Run()
        {
            GetTokens();
            Getfuturetok();
            AddEvent();
        }

        /// <summary>
        /// The four events map to the gap check, the tracker-rule scan, sort-and-display, and the
        /// open-interest check.
        /// </summary>
        private static void AddEvent()
        {
            EventManager.Add("MARKETOPEN", UpdateOpen);
            EventManager.Add("UPDATESCANNERDATA", UpdateSTS);
            EventManager.Add("MARKETOPENEX", MarketOpen);
            EventManager.Add("UPDATEFUTFUND", UpdateOi);
        }

        /// <summary>
        /// Mirrors AddEvent, pair for pair.
        /// </summary>
        private static void RemoveEvent()
        {
            EventManager.Remove("MARKETOPEN", UpdateOpen);
            EventManager.Remove("UPDATESCANNERDATA", UpdateSTS);
            EventManager.Remove("MARKETOPENEX", MarketOpen);
            EventManager.Remove("UPDATEFUTFUND", UpdateOi);
        }

        /// <summary>
        /// Sorts the three category lists under Lk1 with TrendData's default ordering, then raises
        /// TRENDDISPLAY after the lock is released. A display handler can then call the getters,
        /// which take Lk1 themselves.
        /// </summary>
        private static void MarketOpen(object obj)
        {
            lock (Lk1)
            {
                Bullish.Sort();
                Bearish.Sort();
                Others.Sort();
            }
            EventManager.Invoke("TRENDDISPLAY", null);
        }

        /// <summary>
        /// Builds per-token entries for the EOD tokens: FilVal gets the previous-day high and low,
        /// and the three flag tables start with every flag false. If no token list comes back, the
        /// tables stay empty and ValidateCondition returns early for every token.
        /// </summary>
        private static void GetTokens()
        {
            List<int> tokens = ExData.EODDatas.GetEODTokens();
            if (tokens == null)
                return;
            // Only FilVal is cleared. The flag dictionaries use Add, so a repeated token or a
            // second call throws.
            FilVal.Clear();
            foreach (int token in tokens)
            {
                double highval = ExData.EODDatas.GetPDayHigh(token);
                double lowval = ExData.EODDatas.GetPDayLow(token);
                FilVal.Add(token, new FilterValues(highval, lowval));
                // All sixteen constructor arguments are false, so no rule counts as already
                // reported.
                BearFlags.Add(token, new FilterFlags(false,false,false,false,false,false,false,false,false,false,false,false,false,false,false,false));
                BullFlags.Add(token, new FilterFlags(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false));
                AllFlags.Add(token, new FilterFlags(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false));
            }
        }

        /// <summary>
        /// Collects the derivative tokens of each active market and keeps only those whose OPType
        /// is "CE" and FOMonth is 1. It then records their open-interest change and gives each one
        /// OI flags.
        /// </summary>
        private static void Getfuturetok()
        {
            List<int> queue = new List<int>();
            for (int i = 0; i < Core.UC.GetActiveMktCount(); i++)
            {
                int mid = Core.UC.GetAciveMktID(i);
                List<int> tok = Symbols.Symbols.FODerivative(mid);
                queue.AddRange(tok);
            }
            _tokens = new List<int>();
            _tokens.Clear();
            OiVal.Clear();
            // The query is deferred and runs once, when the foreach below enumerates it, calling
            // OPType and FOMonth for each token.
            var tk = from dtok in queue
                     let opt = Symbols.Symbols.OPType(dtok)
                     where opt == "CE"
                     let con = Symbols.Symbols.FOMonth(dtok)
                     where con == 1
                     select dtok;
            foreach (int i in tk)
            {
                _tokens.Add(i);
            }
            foreach (int t in _tokens)
            {
                double val = Oi.GetOIChgPer(t);
                OiVal.Add(t, val);
                OiFlags.Add(t, new FilterFlags(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false));
                // EOD tokens already got an AllFlags entry in GetTokens, so only option tokens not
                // yet present are added. OiVal and OiFlags use Add and throw if queue holds a
                // token twice.
                if (!AllFlags.ContainsKey(t))
                    AllFlags.Add(t, new FilterFlags(false, false, false, false, false, false, false, false, false, false, false, false, false, false, false, false));
            }
        }

        /// <summary>
        /// Computes each FilVal token's thresholds from the current settings. It returns at once if
        /// GetTokens has not yet filled FilVal. Thresholds for rules that are switched off keep
        /// whatever they held before, so run it again after settings change.
        /// </summary>
        public static void SetFilterValue()
        {
            if (FilVal == null || FilVal.Count == 0)
                return;
            foreach (var t in FilVal.Keys)
            {
                FilterValues val = FilVal[t];
                double pr = ExData.EODDatas.GetPDayClose(t);
                if (BURCPDAYCLOSE)
                {
                    // Example: previous close 200 and BURCPClose 3 give largePer 6 and BuRcClose
                    // 206; on the bearish side, BERCPClose 3 gives 194.
                    double largePer = (pr * BURCPClose / 100);
                    val.BuRcClose = pr + largePer;
                }
                if (BERCPDAYCLOSE)
                {
                    double largePer = (pr * BERCPClose / 100);
                    val.BeRcClose = pr - largePer;
                }
                if (BUMA)
                {
                    // MovAvgHigh is fixed at this call: an average of 100 with BUMAPrice 3 gives
                    // 103. ValidateCondition uses it as a first gate and then fetches the average
                    // again.
                    double mavg = ExData.LiveScannerData.GetMovingAvg(t, BUMADay);
                    double largePer = (mavg * BUMAPrice / 100);
                    val.MovAvgHigh = mavg + largePer;
                }
                if (BEMA)
                {
                    double mavg = ExData.LiveScannerData.GetMovingAvg(t, BEMADay); 
                    double largePer = (mavg * BEMAPrice / 100); 
                    val.MovAvgLow = mavg - largePer;
                }
                if (BURES)
                {
                    string tic = Symbols.Symbols.Ticker(t);
                    string ser = Symbols.Symbols.Series(t);
                    float rl = 0;
                    int count = 0;
                    // The period picks bucket 10, 20 or 30. An unknown period leaves count 0,
                    // giving an index of 0–2, which ValidateCondition's switch ignores.
                    switch (BURESPeriod)
                    {
                        case 'D':
                            count = 10;
                            break;
                        case 'W':
                            count = 20;
                            break;
                        case 'M':
                            count = 30;
                            break;
                    }
                    // The level picks the query key and the offset within the bucket: 'W' with
                    // "SR2" gives index 21. An unknown level leaves rl at 0 and the index
                    // unchanged, and a level of 0 fails the > 0 test in ValidateCondition.
                    switch (BURESLevel)
                    {
                        case "SR1":
                            rl = ExData.EODDatas.GetRSValues(Symbols.Symbols.MarketID(t), tic + ser, "YHH||", BURESPeriod, t);
                            val.BuResLevelIndex = count + 0;
                            break;
                        case "SR2":
                            rl = ExData.EODDatas.GetRSValues(Symbols.Symbols.MarketID(t), tic + ser, "YHH-L||", BURESPeriod, t);
                            val.BuResLevelIndex = 1 + count;
                            break;
                        case "SR3":
                            rl = ExData.EODDatas.GetRSValues(Symbols.Symbols.MarketID(t), tic + ser, "34EMA||", BURESPeriod, t);
                            val.BuResLevelIndex = 2 + count;
                            break;
                    }
                    val.BuReslevel = rl;
                }
                if (BESUP)
                {
                    string tic = Symbols.Symbols.Ticker(t);
                    string ser = Symbols.Symbols.Series(t);
                    float sl = 0;
                    int count = 0;
                    switch (BESUPPeriod)
                    {
                        case 'D':
                            count = 10;
                            break;
                        case 'W':
                            count = 20;
                            break;
                        case 'M':
                            count = 30;
                            break;
                    }
                    // Same mapping for support: 'M' with "SR1" gives BeSupLevelIndex 30.
                    switch (BESUPLevel)
                    {
                        case "SR1":
                            sl = ExData.EODDatas.GetRSValues(Symbols.Symbols.MarketID(t), tic + ser, "YLL||", BESUPPeriod, t);
                            val.BeSupLevelIndex = count + 0;
                            break;
                        case "SR2":
                            sl = ExData.EODDatas.GetRSValues(Symbols.Symbols.MarketID(t), tic + ser, "YHH-L||", BESUPPeriod, t);
                            val.BeSupLevelIndex = 1 + count;
                            break;
                        case "SR3":
                            sl=ExData.EODDatas.GetRSValues(Symbols.Symbols.MarketID(t), tic + ser, "34EMA||", BESUPPeriod, t);
                            val.BeSupLevelIndex = 2 + count;                                
                            break;
                    }
                    val.BeSuplevel = sl;
                }

                // The gap check runs under Lk1 because it appends to the shared lists. GetOpenGap
                // keeps no flag, so every call where the gap condition holds adds another row, and
                // running SetFilterValue again repeats those rows.
                lock (Lk1)
                {
                    GetOpenGap(t);
                }
            }
        }

        #endregion

        #region Event Methods
        
        /// <summary>
        /// Handler for MARKETOPEN. obj is converted to text and parsed; a failed parse leaves t at
        /// 0 and the handler returns. Tokens whose series is "OP" are skipped here and handled only
        /// by UpdateOi.
        /// </summary>
        private static void UpdateOpen(object obj)
        {
            int t;
            // Lk1 serialises every handler and the list readers, so they exclude each other.
            lock (Lk1)
            {
                bool isFeed = int.TryParse(Convert.ToString(obj), out t);
                if (t <= 0 || Symbols.Symbols.Series(t).Equals("OP"))
                    return;
                GetOpenGap(t);
            }
        }
        /// <summary>
        /// The caller must hold Lk1. Compares the live price with the previous day's high and low;
        /// a bullish gap takes precedence through the else-if. Every exception is swallowed, so a
        /// non-numeric quote field ends the check silently.
        /// </summary>
        static void GetOpenGap(int t)
        {
            try
            {
                // With both gap rules off, no quote fields are read.
                if (!BUOPGAP && !BEOPGAP)
                    return;
                double ltp = Convert.ToDouble(Data.Symbol.Value(t, "PRICE"));
                float ho = Convert.ToSingle(Data.Symbol.Value(t, "HIGH"));
                float lo = Convert.ToSingle(Data.Symbol.Value(t, "LOW"));
                // A zero or negative price, high or low means there is nothing to compare yet, so
                // nothing is reported.
                if (ltp <= 0 || ho <= 0 || lo <= 0)
                    return;
                double ppc = ExData.EODDatas.GetPDayClose(t);
                double pph = ExData.EODDatas.GetPDayHigh(t);
                double ppl = ExData.EODDatas.GetPDayLow(t);
                if (ppc <= 0 || pph <= 0 || ppl <= 0)
                    return;
                // Example: previous high 100 and price 103 give hChg 3; with BUGapUp 2 and a day
                // high above 100, a bullish row is added. A previous low of 100 and price 97 give
                // lChg -3, which meets -BEGapDown when BEGapDown is 2.
                double hChg = (ltp - pph) / pph*100;
                double lChg = (ltp - ppl) / ppl*100;
                // gp is the price formatted to at most two decimals. It goes into TrendData with
                // the change text and code 1 for bullish or 2 for bearish.
                string gp = ltp.ToString("0.##");
                double ch = Convert.ToDouble(Data.Symbol.Value(t, "NC"));
                if (ho > pph && hChg >= BUGapUp && TabBullish && BUOPGAP)
                {
                    // The same row goes to the category list and to AllTrend, and CreateUniList
                    // records code 1 under the token.
                    Bullish.Add(new TrendData(t, gp, hChg.ToString("0.##"), ch, "OPEN GAP UP",1,0,hChg,"GAPUP"));
                    AllTrend.Add(new TrendData(t, gp, hChg.ToString("0.##"), ch, "OPEN GAP UP", 1, 0, hChg,"GAPUP"));
                    CreateUniList(t, 1, "OPEN GAP UP", 0);
                }
                else if (lo < ppl && lChg <= -BEGapDown && TabBearish && BEOPGAP)
                {
                    Bearish.Add(new TrendData(t, gp, lChg.ToString("0.##"), ch, "OPEN GAP DOWN", 2, 0, lChg,"GAPUP"));
                    AllTrend.Add(new TrendData(t, gp, lChg.ToString("0.##"), ch, "OPEN GAP DOWN", 2, 0, lChg,"GAPUP"));
                    CreateUniList(t, 2, "OPEN GAP DOWN", 1);
                }
            }
            catch { }
        }


        /// <summary>
        /// Handler for UPDATESCANNERDATA. It uses the same parse and "OP" skip as UpdateOpen, then
        /// runs every tracker rule under Lk1.
        /// </summary>
        private static void UpdateSTS(object obj)
        {
            int t;
            lock (Lk1)
            {
                bool isFeed = int.TryParse(Convert.ToString(obj), out t);
                if (t <= 0 || Symbols.Symbols.Series(t).Equals("OP"))
                    return;
                ValidateCondition(t);
            }
        }

        /// <summary>
        /// Handler for UPDATEFUTFUND. Unlike the other handlers, it processes only tokens whose
        /// series is "OP".
        /// </summary>
        private static void UpdateOi(object obj)
        {
            int t;
            lock (Lk1)
            {
                bool isFeed = int.TryParse(Convert.ToString(obj), out t);
                if (t <= 0)
                    return;
                if (Symbols.Symbols.Series(t).Equals("OP"))
                    OiValidateCondition(t);
            }
        }

        /// <summary>
        /// Records the latest text per signal code for each token. Type 0 selects the bullish map,
        /// 1 the bearish map, and any other value the others map; every caller holds Lk1.
        /// </summary>
        private static void CreateUniList(int t, int val, string dt, int type)
        {
            Dictionary<int, string> value;
            switch (type)
            {
                case 0:
                    if (UniToksBullish.ContainsKey(t))
                    {
                        value = UniToksBullish[t];
                        // For an existing code the text is replaced, so after code 3 is recorded
                        // twice only the later time remains.
                        if (!value.ContainsKey(val))
                            value.Add(val, dt);
                        else
                            value[val] = dt;
                        return;
                    }
                    value = new Dictionary<int, string>();
                    // The new dictionary is empty, so this check always passes.
                    if (!value.ContainsKey(val))
                        value.Add(val, dt);
                    UniToksBullish.Add(t, value);
                    break;
                case 1:
                    if (UniToksBearish.ContainsKey(t))
                    {
                        value = UniToksBearish[t];
                        if (!value.ContainsKey(val))
                            value.Add(val, dt);
                        else
                            value[val] = dt;
                        return;
                    }
                    value = new Dictionary<int, string>();
                    if (!value.ContainsKey(val))
                        value.Add(val, dt);
                    UniToksBearish.Add(t, value);
                    break;
                default:
                    if (UniToksOthers.ContainsKey(t))
                    {
                        value = UniToksOthers[t];
                        if (!value.ContainsKey(val))
                            value.Add(val, dt);
                        else
                            value[val] = dt;
                        return;
                    }
                    value = new Dictionary<int, string>();
                    if (!value.ContainsKey(val))
                        value.Add(val, dt);
                    UniToksOthers.Add(t, value);
                    break;
            }
        }

        /// <summary>
        /// Runs each tracker rule for token t against its FilVal thresholds and the live quote
        /// fields. Each rule is edge-triggered: when its condition holds and its flag is clear, it
        /// appends to the category list and AllTrend, sets the flag and records the code. When the
        /// condition fails the flag clears, so a later re-crossing reports again. An exception,
        /// such as a missing flag entry, is logged and skips the remaining rules for this update.
        /// </summary>
        private static void ValidateCondition(int t)
        {
            double wh = 0,fh=0,fl=0,fc=0;
            try
            {
                if (FilVal == null || !FilVal.ContainsKey(t))
                    return;
                FilterValues fil = FilVal[t];
                // Assigning a member through BullFlags[t] compiles only for a reference type.
                // bufil and befil are therefore the same objects as BullFlags[t] and BearFlags[t],
                // and flags set below are visible through them.
                FilterFlags bufil = BullFlags[t];
                FilterFlags befil = BearFlags[t];
                string t1 = Data.Symbol.Value(t, "PRICE");
                bool av = double.TryParse(t1, out wh);
                // An unparsable or zero price ends the check with no flag changed.
                if (wh == 0)
                    return;
                // ser holds the PC field and ch the TIME field. Both go to TrendData as text, and
                // ch is also what CreateUniList stores.
                string ser = Data.Symbol.Value(t, "PC");
                bool ah = double.TryParse(Data.Symbol.Value(t, "HIGH"), out fh);
                string ch = Data.Symbol.Value(t, "TIME");
                // fc holds the LOW field and fl a second read of PRICE; the last two rules compare
                // against them.
                bool ac = double.TryParse(Data.Symbol.Value(t, "LOW"), out fc);
                bool al = double.TryParse(Data.Symbol.Value(t, "PRICE"), out fl);
                // Code 3: price above BuPDayHigh with BURCPDAYHIGH on. The threshold must be above
                // 0, so an unset threshold never fires.
                if (fil.BuPDayHigh > 0 && wh > fil.BuPDayHigh && BURCPDAYHIGH)
                {
                    if (!bufil.TraAbovePdHigh)
                    {
                        Bullish.Add(new TrendData(t, t1, ser, fh, ch, 3, 0,0,"TRACKER"));
                        AllTrend.Add(new TrendData(t, t1, ser, fh, ch, 3, 0, 0, "TRACKER"));
                        BullFlags[t].TraAbovePdHigh = true;
                        CreateUniList(t, 3, ch, 0);
                    }
                }
                else
                    BullFlags[t].TraAbovePdHigh = false;
                // Code 4 mirrors code 3 for a price below BePdayLow, tracked by the TraBelowPdHigh
                // flag.
                if (fil.BePdayLow > 0 && wh < fil.BePdayLow && BERCPDAYLOW)
                {
                    if (!befil.TraBelowPdHigh)
                    {
                        Bearish.Add(new TrendData(t, t1, ser, fh, ch, 4, 0, 0, "TRACKER"));
                        AllTrend.Add(new TrendData(t, t1, ser, fh, ch, 4, 0, 0, "TRACKER"));
                        BearFlags[t].TraBelowPdHigh = true;
                        CreateUniList(t, 4, ch, 1);
                    }
                }
                else
                    BearFlags[t].TraBelowPdHigh = false;
                // Code 5: price above BuRcClose. pa is the percent over the previous close; for
                // example, close 200 and price 208 give 4.
                if (fil.BuRcClose > 0 && wh > fil.BuRcClose && BURCPDAYCLOSE)
                {
                    if (!bufil.BullAbovePdClose)
                    {
                        double pr = ExData.EODDatas.GetPDayClose(t);
                        double pa = ((wh - pr) / pr*100);
                        Bullish.Add(new TrendData(t, t1, ser, fh, ch, 5, 0,pa,"TRACKER"));
                        AllTrend.Add(new TrendData(t, t1, ser, fh, ch, 5, 0, pa, "TRACKER"));
                        BullFlags[t].BullAbovePdClose = true;
                        CreateUniList(t, 5, ch, 0);
                    }
                }
                else
                    BullFlags[t].BullAbovePdClose = false;
                if (fil.BeRcClose > 0 && wh < fil.BeRcClose && BERCPDAYCLOSE)
                {
                    if (!befil.BearBelowPdClose)
                    {
                        double pr = ExData.EODDatas.GetPDayClose(t);
                        double pa = ((wh - pr)/pr * 100);
                        Bearish.Add(new TrendData(t, t1, ser, fh, ch, 6, 0,pa, "TRACKER"));
                        AllTrend.Add(new TrendData(t, t1, ser, fh, ch, 6, 0, pa, "TRACKER"));
                        BearFlags[t].BearBelowPdClose = true;
                        CreateUniList(t, 6, ch, 1);
                    }
                }
                else
                    BearFlags[t].BearBelowPdClose = false;
                // Code 7 needs two tests: price above the MovAvgHigh set by SetFilterValue, then a
                // percent over the current moving average above BUMAPrice. Example: average 100,
                // BUMAPrice 3 and price 104 give 4 > 3, so the row is added. If the second test
                // fails the flag stays clear and the rule is tried again on the next update.
                if (fil.MovAvgHigh > 0 && wh > fil.MovAvgHigh && BUMA)
                {
                    if (!bufil.TraAboveDma)
                    {

                        double mavg = ExData.LiveScannerData.GetMovingAvg(t, BUMADay);
                        double largePer = ((wh - mavg) / mavg*100);
                        if (largePer > BUMAPrice)
                        {
                            Bullish.Add(new TrendData(t, t1, ser, fh, ch, 7, BUMADay, largePer, "TRACKER"));
                            AllTrend.Add(new TrendData(t, t1, ser, fh, ch, 7, BUMADay, largePer, "TRACKER"));
                            BullFlags[t].TraAboveDma = true;
                            CreateUniList(t, 7, ch, 0);
                        }
                    }
                }
                else
                    BullFlags[t].TraAboveDma = false;
                // Code 8: price below MovAvgLow. For example, average 100 and price 96 give
                // largePer -4, which is below BEMAPrice 3, so the row is added.
                if (fil.MovAvgLow > 0 && wh < fil.MovAvgLow && BEMA)
                {
                    if (!befil.TraBelowDma)
                    {
                        double mavg =ExData.LiveScannerData.GetMovingAvg(t, BEMADay);
                        double largePer = ((wh - mavg) / mavg * 100);
                        if (largePer < BEMAPrice)
                        {
                            Bearish.Add(new TrendData(t, t1, ser, fh, ch, 8, BEMADay, largePer, "TRACKER"));
                            AllTrend.Add(new TrendData(t, t1, ser, fh, ch, 8, BEMADay, largePer, "TRACKER"));
                            BearFlags[t].TraBelowDma = true;
                            CreateUniList(t, 8, ch, 1);
                        }
                    }
                }
                else
                    BearFlags[t].TraBelowDma = false;
                // Resistance break: the bucket of BuResLevelIndex picks code 9 (10–12), 15 (20–22)
                // or 17 (30–32), each with its own flag, and an index outside those buckets adds
                // nothing. A price at or below the level clears all three flags.
                if (fil.BuReslevel > 0 && wh > fil.BuReslevel && BURES)
                {
                    switch (fil.BuResLevelIndex)
                    {
                        case 10:
                        case 11:
                        case 12:
                            if (!bufil.BullBrl2D)
                            {
                                Bullish.Add(new TrendData(t, t1, ser, fh, ch, 9, fil.BuResLevelIndex, 0, "TRACKER"));
                                AllTrend.Add(new TrendData(t, t1, ser, fh, ch, 9, fil.BuResLevelIndex, 0, "TRACKER"));
                                BullFlags[t].BullBrl2D = true;
                                CreateUniList(t, 9, ch, 0);
                            }
                            break;
                        case 20:
                        case 21:
                        case 22:
                            if (!bufil.BullBrl2W)
                            {
                                Bullish.Add(new TrendData(t, t1, ser, fh, ch, 15, fil.BuResLevelIndex, 0, "TRACKER"));
                                AllTrend.Add(new TrendData(t, t1, ser, fh, ch, 15, fil.BuResLevelIndex, 0, "TRACKER"));
                                BullFlags[t].BullBrl2W = true;
                                CreateUniList(t, 15, ch, 0);
                            }
                            break;
                        case 30:
                        case 31:
                        case 32:
                            if (!bufil.BullBrl2M)
                            {
                                Bullish.Add(new TrendData(t, t1, ser, fh, ch, 17, fil.BuResLevelIndex, 0, "TRACKER"));
                                AllTrend.Add(new TrendData(t, t1, ser, fh, ch, 17, fil.BuResLevelIndex, 0, "TRACKER"));
                                BullFlags[t].BullBrl2M = true;
                                CreateUniList(t, 17, ch, 0);
                            }
                            break;
                    }
                }
                else
                {
                    BullFlags[t].BullBrl2D = false;
                    BullFlags[t].BullBrl2W = false;
                    BullFlags[t].BullBrl2M = false;
                }
                // Support break mirrors the resistance rule below BeSuplevel, with codes 10, 16
                // and 18.
                if (fil.BeSuplevel > 0 && wh < fil.BeSuplevel && BESUP)
                {
                    switch (fil.BeSupLevelIndex)
                    {
                        case 10:
                        case 11:
                        case 12:
                            if (!befil.BearBsl2D)
                            {
                                Bearish.Add(new TrendData(t, t1, ser, fh, ch, 10, fil.BeSupLevelIndex, 0, "TRACKER"));
                                AllTrend.Add(new TrendData(t, t1, ser, fh, ch, 10, fil.BeSupLevelIndex, 0, "TRACKER"));
                                BearFlags[t].BearBsl2D = true;
                                CreateUniList(t, 10, ch, 1);
                            }
                            break;
                        case 20:
                        case 21:
                        case 22:
                            if (!befil.BearBsl2W)
                            {
                                Bearish.Add(new TrendData(t, t1, ser, fh, ch, 16, fil.BeSupLevelIndex, 0, "TRACKER"));
                                AllTrend.Add(new TrendData(t, t1, ser, fh, ch, 16, fil.BeSupLevelIndex, 0, "TRACKER"));
                                BearFlags[t].BearBsl2W = true;
                                CreateUniList(t, 16, ch, 1);
                            }
                            break;
                        case 30:
                        case 31:
                        case 32:
                            if (!befil.BearBsl2M)
                            {
                                Bearish.Add(new TrendData(t, t1, ser, fh, ch, 18, fil.BeSupLevelIndex, 0, "TRACKER"));
                                AllTrend.Add(new TrendData(t, t1, ser, fh, ch, 18, fil.BeSupLevelIndex, 0, "TRACKER"));
                                BearFlags[t].BearBsl2M = true;
                                CreateUniList(t, 18, ch, 1);
                            }
                            break;
                    }
                }
                else
                {
                    BearFlags[t].BearBsl2D = false;
                    BearFlags[t].BearBsl2W = false;
                    BearFlags[t].BearBsl2M = false;
                }
                // Code 13 needs BUALOAVG on and a price above both fc and fl.
                if (BUALOAVG && wh > fc && wh > fl)
                {
                    if (!bufil.BULALOAVGP)
                    {
                        Bullish.Add(new TrendData(t, t1, ser, fh, ch, 13, 0, 0, "TRACKER"));
                        AllTrend.Add(new TrendData(t, t1, ser, fh, ch, 13, 0, 0, "TRACKER"));
                        BullFlags[t].BULALOAVGP = true;
                        CreateUniList(t, 13, ch, 0);
                    }
                }
                else
                    BullFlags[t].BULALOAVGP = false;

                // Code 14 mirrors code 13 with a price below both fc and fl.
                if (BEBLOAVG && wh < fc && wh < fl)
                {
                    if (!befil.BERBLOANGP)
                    {
                        Bearish.Add(new TrendData(t, t1, ser, fh, ch, 14, 0, 0, "TRACKER"));
                        AllTrend.Add(new TrendData(t, t1, ser, fh, ch, 14, 0, 0, "TRACKER"));
                        BearFlags[t].BERBLOANGP = true;
                        CreateUniList(t, 14, ch, 1);
                    }
                }
                else
                    BearFlags[t].BERBLOANGP = false;
               
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
        }

        /// <summary>
        /// The caller holds Lk1. Open-interest change is fetched only for tokens in _tokens; any
        /// other token keeps 0 and is ignored, as is an exact 0 change. With the defaults, 12 meets
        /// OTOIUp 10 and gives code 11, -12 is below OTOIDown -10 and gives code 12, and exactly
        /// -10 triggers neither. Each flag clears when its condition fails.
        /// </summary>
        static void OiValidateCondition(int t)
        {
            string ch = "0.0";
            double oiA = 0;
            if (_tokens.Contains(t))
            {
                oiA = Oi.GetOIChgPer(t);
                ch = oiA.ToString("0.##");
            }
            if (oiA != 0)
            {
                string t1 = Data.Symbol.Value(t, "PRICE");
                double wh1 = 0;
                bool av1 = double.TryParse(t1, out wh1);
                if (wh1 == 0)
                    return;
                string ser = Data.Symbol.Value(t, "PC");
                double gh = 0;
                bool av2 = double.TryParse(Data.Symbol.Value(t, "HIGH"), out gh);
                string ch2 = Data.Symbol.Value(t, "TIME");
                // Only tokens in _tokens reach this point, and each of them got an OiFlags entry
                // in Getfuturetok.
                FilterFlags fl = OiFlags[t];
                if (oiA >= OTOIUp)
                {
                    if (!fl.OiAbove)
                    {
                        // The last TrendData argument is the formatted OI percent ch, where the
                        // tracker rows pass "TRACKER".
                        Others.Add(new TrendData(t, t1, ser, gh, ch2, 11, 0, 0, ch));
                        AllTrend.Add(new TrendData(t, t1, ser, gh, ch2, 11, 0, 0, ch));
                        OiFlags[t].OiAbove = true;
                        CreateUniList(t, 11, ch2, 2);
                    }
                }
                else
                    OiFlags[t].OiAbove = false;
                if (oiA<OTOIDown)
                {
                    if (!fl.OiBelow)
                    {
                        Others.Add(new TrendData(t, t1, ser, gh, ch2, 12, 0, 0, ch));
                        AllTrend.Add(new TrendData(t, t1, ser, gh, ch2, 12, 0, 0, ch));
                        OiFlags[t].OiBelow = true;
                        CreateUniList(t, 12, ch2, 2);
                    }
                }
                else
                    OiFlags[t].OiBelow = false;

            }
        }
        #endregion

        #region other methods
        
        /// <summary>
        /// Each getter takes Lk1 for one call and returns null for an index out of range. Count and
        /// item come from separate calls, so rows can be added, or reordered by MarketOpen's sort,
        /// between them. The lists only grow in this class, so an index that was valid stays in
        /// range.
        /// </summary>
        public static TrendData GetOIData(int i)
        {
            lock (Lk1)
            {
                if (i < 0 || i > Others.Count - 1)
                    return null;
                return Others[i];
            }
        }

        public static int GetOICount()
        {
            lock (Lk1)
            {
                return Others.Count;
            }
        }

        public static TrendData GetBullishData(int i)
        {
            lock (Lk1)
            {
                if (i < 0 || i > Bullish.Count - 1)
                    return null;
                return Bullish[i];
            }
        }

        public static int GetBullishCount()
        {
            lock (Lk1)
            {
                return Bullish.Count;
            }
        }

        public static TrendData GetBearishData(int i)
        {
            lock (Lk1)
            {
                if (i < 0 || i > Bearish.Count - 1)
                    return null;
                return Bearish[i];
            }
        }

        /// <summary>
        /// AllTrend is never sorted, so its index order is the order in which rows were added.
        /// </summary>
        public static TrendData GetAllTrendData(int i)
        {
            lock (Lk1)
            {
                if (i < 0 || i > AllTrend.Count - 1)
                    return null;
                return AllTrend[i];
            }
        }

        public static int GetBearishCount()
        {
            lock (Lk1)
            {
                return Bearish.Count;
            }
        }

        public static int GetAllTrendCount()
        {
            lock (Lk1)
            {
                return AllTrend.Count;
            }
        }

        /// <summary>
        /// Writes the settings as 44 "||"-separated fields in exactly the order Getvalues reads
        /// them; adding a field means changing both methods and the count check. Fields not written
        /// here, such as TabAll, BUSelIndname, BESelIndName and OTSelIndName, return to their
        /// defaults on the next load.
        /// </summary>
        public static void saveinfo()
        {
            string prefill = "Investox_TrendData";
            // The two period chars are appended as single characters, which is the one-character
            // form Convert.ToChar in Getvalues requires.
            string dat = Convert.ToString(Hide) + "||" + Convert.ToString(BUOPGAP) + "||" + Convert.ToString(BURCPDAYHIGH) + "||" + Convert.ToString(BURCPDAYCLOSE) + "||" + Convert.ToString(BUMA) + "||" + Convert.ToString(BURES) + "||" + Convert.ToString(BEOPGAP) + "||" + Convert.ToString(BERCPDAYLOW) + "||" + Convert.ToString(BERCPDAYCLOSE) + "||" + Convert.ToString(BEMA) + "||" + Convert.ToString(BESUP) + "||" + Convert.ToString(tsfqty) + "||" + Convert.ToString(tsfval) + "||" + Convert.ToString(BUSelWL) + "||" + Convert.ToString(BESelWL) + "||" + Convert.ToString(BUSelInd) + "||" + Convert.ToString(BESelInd) + "||" + Convert.ToString(BUMADay) + "||" + Convert.ToString(BEMADay) + "||" + Convert.ToString(BUGapUp) + "||" + Convert.ToString(BEGapDown) + "||" + Convert.ToString(BURCPClose) + "||" + Convert.ToString(BERCPClose) + "||" + Convert.ToString(BUMAPrice) + "||" + Convert.ToString(BEMAPrice) + "||" + Convert.ToString(Tsqty)+ "||" + Convert.ToString(Tsval) + "||" + Convert.ToString(TabBullish) + "||" + Convert.ToString(TabBearish) + "||" + Convert.ToString(Tsexg) + "||" + Convert.ToString(Tsindices) + "||" + Convert.ToString(OTSelWL) + "||" + Convert.ToString(OTSelInd) + "||" + Convert.ToString(OTOIUp) + "||" + Convert.ToString(OTOIDown) + "||" + Convert.ToString(TabOthers) + "||" + Convert.ToString(OTOIHigh) + "||" + Convert.ToString(OTOILow) + "||" + Convert.ToString(BUALOAVG) + "||" + Convert.ToString(BEBLOAVG) + "||" + BURESLevel + "||" + BESUPLevel + "||" + BURESPeriod + "||" + BESUPPeriod;
            Core.Store.Insert(prefill, dat);
        }

        #endregion
    }
}
