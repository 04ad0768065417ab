/*
 * Records intraday high and low events pushed as integer tokens and keeps them in lists that a
 * display reads row by row. StartProcess registers four handlers. Symbols whose series matches the
 * registry series, and all index events, go through AddDatainList and CompareLSdata. That path
 * ranks the day high or low against stored reference levels, appends a coded entry to FData and
 * updates the per-token history in UniToks and UniqueToks. Other symbols are routed by asset class
 * into FoData, CurrencuFoData or CommodityData without ranking. Filter flags are restored by the
 * static constructor and written back by Saveinfo as one '#'-separated string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ExData;
using Symbols;
using Charting.Graph;
using Data;

namespace Prog
{
    public class ScanItem
    {
        public enum LSType
        { 
            Equity,
            FO,
            CurrencyFO,
        }

        /// <summary>
        /// One ranked event kept in UniqueToks: the category code, the time text, the price text
        /// and a near percentage that is nonzero only for codes 10 and 11.
        /// </summary>
        public class ScanList
        {
            public readonly int Val;
            public readonly string Dt;
            public readonly string Lprice;
            public readonly double NearVal;

            public ScanList(int v, string dtime, string lpri, double nearvalper)
            {
                Val = v;
                Dt = dtime;
                Lprice = lpri;
                NearVal = nearvalper;
            }
        }

        /// <summary>
        /// Maps token to category code to the time of the latest event with that code; a repeated
        /// code overwrites its earlier time.
        /// </summary>
        public static readonly Dictionary<int, Dictionary<int, string>> UniToks = new Dictionary<int, Dictionary<int, string>>();
        /// <summary>
        /// Maps token to its most recent ranked events, oldest first, capped at eight entries by
        /// CreateUniList.
        /// </summary>
        public static readonly Dictionary<int, List<ScanList>> UniqueToks = new Dictionary<int, List<ScanList>>();

        /// <summary>
        /// FData receives ranked entries from CompareLSdata; the other three receive unranked day
        /// high/low entries. Entries are only ever appended here.
        /// </summary>
        static readonly List<ScannedItems> FData, FoData, CurrencuFoData, CommodityData;
        /// <summary>
        /// Flags persisted through Saveinfo and Getvalues; their position in the stored string is
        /// fixed by those two methods.
        /// </summary>
        public static bool H, L, WH, WL, OM, OL, TH, TL, YH, YL, THRH, THRL;
        /// <summary>
        /// Each thread has its own copy, false by default on a new thread. The update handlers set
        /// it just before calling an add method, so the value read later under the lock belongs to
        /// the current thread's event.
        /// </summary>
        [ThreadStatic]
        private static bool _issymbol;
        public static bool Hide, DH, DL, FUT, OPT;
        /// <summary>
        /// Both stay -1 until a stored value replaces them; they are fields 10 and 11 of the stored
        /// string.
        /// </summary>
        public static int SelXch = -1, Selind = -1;        
        public static string SelIndName = "";
                
        /// <summary>
        /// Written by IndexLSdata and SymbolLSdata, which run only inside the Lk lock.
        /// </summary>
        private static string _sym = "";
        
        /// <summary>
        /// Lk2 serialises FoData adds, Lk3 serialises both currency and commodity adds, and Lk
        /// serialises the ranking path with FData, UniToks and UniqueToks.
        /// </summary>
        readonly static object Lk2;
        readonly static object Lk;
        readonly static object Lk3;
        
        /// <summary>
        /// Sets the default flags (listed ones true, the rest false) and creates the locks, then
        /// lets stored values override the defaults.
        /// </summary>
        static ScanItem()
        {
            FData = new List<ScannedItems>();
            FoData = new List<ScannedItems>();
            CurrencuFoData = new List<ScannedItems>();
            CommodityData = new List<ScannedItems>();
            H = true; L = true; YH = true; YL = true; Hide = true; DH = true; DL = true; FUT = true; OPT = true;
            Lk2 = new object();
            Lk = new object();
            Lk3 = new object();
            Getvalues();
        }

        /// <summary>
        /// Restores the flags only when the stored string splits into exactly 19 non-empty fields.
        /// Any other count keeps the defaults. A field that Convert cannot parse throws partway
        /// through, after earlier fields are already assigned, and the throw surfaces from the
        /// static constructor as a TypeInitializationException.
        /// </summary>
        private static void Getvalues()
        {
            string dt = Core.Store.Get(DDETable.OPTION_KEY);
            if (dt == "")
            {
                return;
            }
            string[] prods = dt.Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries);

            if (prods.Length != 19) { return; }

            H    = Convert.ToBoolean(prods[0]);
            L    = Convert.ToBoolean(prods[1]);
            WH   = Convert.ToBoolean(prods[2]);
            WL   = Convert.ToBoolean(prods[3]);
            OM   = Convert.ToBoolean(prods[4]);
            OL   = Convert.ToBoolean(prods[5]);
            TH   = Convert.ToBoolean(prods[6]);
            TL   = Convert.ToBoolean(prods[7]);
            YH   = Convert.ToBoolean(prods[8]);
            YL   = Convert.ToBoolean(prods[9]);
            SelXch= Convert.ToInt32(prods[10]);
            Selind = Convert.ToInt32(prods[11]);
            Hide    = Convert.ToBoolean(prods[12]);
            DH      = Convert.ToBoolean(prods[13]);
            DL      = Convert.ToBoolean(prods[14]);
            FUT     = Convert.ToBoolean(prods[15]);
            OPT     = Convert.ToBoolean(prods[16]);
            THRH    = Convert.ToBoolean(prods[17]);
            THRL    = Convert.ToBoolean(prods[18]);
        }

        /// <summary>
        /// Joins the flags in the same order Getvalues reads them. bool renders as "True"/"False"
        /// and int as decimal text, which Convert.ToBoolean and Convert.ToInt32 parse back, so the
        /// string round-trips.
        /// </summary>
        public static void Saveinfo()
        {
            string key = DDETable.OPTION_KEY;
            string dt = H + "#" +
                        L + "#" +
                        WH + "#" +
                        WL + "#" +
                        OM + "#" +
                        OL + "#" +
                        TH + "#" +
                        TL + "#" +
                        YH + "#" +
                        YL + "#" +
                        SelXch + "#" +
                        Selind + "#" +
                        Hide + "#" +
                        DH + "#" +
                        DL + "#" +
                        FUT + "#" +
                        OPT + "#" +
                        THRH + "#" +
                        THRL;            
            Core.Store.Insert(key, dt);
        }

        /// <summary>
        /// Each handler receives the token as a boxed int; the (int) casts in the handlers throw if
        /// anything else is passed.
        /// </summary>
        public static void StartProcess()
        {
            Core.EventManager.Add(LSMessages.OnLSHigh, new Core.EventManager.CommandEventHandler(UpdateHigh));
            Core.EventManager.Add(LSMessages.OnLSLow, new Core.EventManager.CommandEventHandler(UpdateLow));
            Core.EventManager.Add(LSMessages.OnLSIndexHigh, new Core.EventManager.CommandEventHandler(UpdateIdxHigh));
            Core.EventManager.Add(LSMessages.OnLSIndexLow, new Core.EventManager.CommandEventHandler(UpdateIdxLow));            
        }

        /// <summary>
        /// con 0 means high and con 1 means low throughout. Matching-series symbols are ranked;
        /// others go by asset class code, "R" to currency, "C" to commodity and anything else to
        /// derivatives.
        /// </summary>
        private static void UpdateHigh(Object obj)
        {
            var t = (int)obj;
            bool series = CheckSeries(t);

            // _issymbol is a per-thread flag set before the add. Equity and index paths read it
            // again under Lk on the same thread.
            _issymbol = true;
            if (series)
            {
                AddDatainList(t, 0);
            }            
            else
            {
                switch (Symbols.Symbols.AssetClass(t))
                {
                    case "R":
                        AddCurrencyFo(t, 0);
                        break;
                    case "C":
                        AddCommodity(t, 0);
                        break;
                    default:
                        AddDerivaties(t, 0);
                        break;
                }                
            }
        }
        
        private static void UpdateLow(Object obj)
        {
            var t = (int)obj;
            bool series = CheckSeries(t);
            _issymbol = true;
            if (series)
            {
                AddDatainList(t, 1);
            }
            else
            {
                switch (Symbols.Symbols.AssetClass(t))
                {
                    case "R":
                        AddCurrencyFo(t, 1);
                        break;
                    case "C":
                        AddCommodity(t, 1);
                        break;
                    default:
                        AddDerivaties(t, 1);
                        break;
                }
            }
        }

        /// <summary>
        /// Clearing _issymbol makes AddDatainList take the index branch on this thread.
        /// </summary>
        private static void UpdateIdxHigh(Object obj)
        {
            var t = (int)obj;
            _issymbol = false;
            AddDatainList(t, 0);
        }
        
        private static void UpdateIdxLow(Object obj)
        {
            var t = (int)obj;
            _issymbol = false;
            AddDatainList(t, 1);
        }

        /// <summary>
        /// Under Lk2, skips the event when no last trade date is set. Otherwise appends the
        /// last-trade time, name, PNAME and current day high or low with a near percent of 0.
        /// Exceptions are logged and not rethrown.
        /// </summary>
        private static void AddDerivaties(int t, int con)
        {
            try
            {
                lock (Lk2)
                {
                    if (string.IsNullOrEmpty(Core.LoginManager.LastTradeDate)) { return; }
                    var tm = Core.LoginManager.LTTimePart;
                    var sy = Symbols.Symbols.Name(t);
                    var vl = Symbol.Value(t, Token.PNAME);
                    string la = Symbol.Value(t, con == 0 ? Token.DAYHIGH : Token.DAYLOW);
                    FoData.Add(new ScannedItems(tm, sy, la, vl, con, t, _issymbol, 0));                    
                }
            }
            catch (Exception e) { AppLogs.Logs.Write(e); }
        }

        /// <summary>
        /// Shares Lk3 with AddCommodity, so currency and commodity adds never run at the same time.
        /// </summary>
        private static void AddCurrencyFo(int t, int con)
        {
            try
            {
                lock (Lk3)
                {
                    if (string.IsNullOrEmpty(Core.LoginManager.LastTradeDate)) { return; }
                    var tm = Core.LoginManager.LTTimePart;
                    var sy = Symbols.Symbols.Name(t);
                    var vl = Symbol.Value(t, Token.PNAME);
                    string la = Symbol.Value(t, con == 0 ? Token.DAYHIGH : Token.DAYLOW);
                    CurrencuFoData.Add(new ScannedItems(tm, sy, la, vl, con, t, _issymbol, 0));                                        
                }
            }
            catch (Exception e)
            {
                AppLogs.Logs.Write(e, Strings.Strings.CURRENCY_LS_ERROR);
            }
        }

        private static void AddCommodity(int t, int con)
        {
            try
            {               
                lock (Lk3)
                {
                    if (string.IsNullOrEmpty(Core.LoginManager.LastTradeDate)) { return; }
                    var tm = Core.LoginManager.LTTimePart;
                    var sy = Symbols.Symbols.Name(t);
                    var vl = Symbol.Value(t, Token.PNAME);
                    string la = Symbol.Value(t, con == 0 ? Token.DAYHIGH : Token.DAYLOW);
                    CommodityData.Add(new ScannedItems(tm, sy, la, vl, con, t, _issymbol, 0));                   
                }
            }
            catch (Exception e)
            {
                AppLogs.Logs.Write(e, Strings.Strings.COMMODITY_LS_ERROR);
            }
        }

        /// <summary>
        /// A substring test, so any SERIES value containing the registry series text counts as a
        /// match.
        /// </summary>
        private static bool CheckSeries(int t)
        {
            string se = Symbol.Value(t, Token.SERIES);
            return se.Contains(SONG.Persist.LocalStore<string>.Registery.Series);
        }

        /// <summary>
        /// Holding Lk makes each event's ranking, reference-level updates and history writes
        /// complete before the next event starts.
        /// </summary>
        private static void AddDatainList(int t, int con)
        {
            try
            {
                lock (Lk)
                {
                    if (string.IsNullOrEmpty(Core.LoginManager.LastTradeDate)) { return; }
                    if (_issymbol)
                        SymbolLSdata(t, con);
                    else
                        IndexLSdata(t, con);
                }
            }
            catch (Exception e) { AppLogs.Logs.Write(e); }
        }

        /// <summary>
        /// The index name is looked up at t - 1, while CompareLSdata reads index prices with t
        /// itself.
        /// </summary>
        private static void IndexLSdata(int t, int cont)
        {
            _sym = Data.Index.Name(t - 1);
            var o = ExData.LiveScannerData.GetLSindItems(_sym.Trim());
            CompareLSdata(o, t, cont);
        }
        private static void SymbolLSdata(int t, int cont)
        {
            _sym = Symbols.Symbols.Name(t);
            var o =ExData.LiveScannerData.GetLSItems(t);
            CompareLSdata(o, t, cont);
        }

        /// <summary>
        /// Parses each reference level, and a failed parse leaves it at 0. The current price is
        /// tested against the levels from strongest to weakest, and only the first match is
        /// recorded. High codes are even: 12 year high, 10 near year high, 8, 6, 4, 2 for the tm,
        /// om, tw and fd levels, 0 otherwise. Low codes are the odd counterparts 13 down to 1. A
        /// matched level is overwritten in d, so later events compare against the new level.
        /// </summary>
        private static void CompareLSdata(LSDataStructute d, int t, int con)
        {
            if (d == null)
                return;
            
            var date = Core.LoginManager.LTTimePart;
            string dt = Core.LoginManager.LTDatePart;

            if (string.IsNullOrEmpty(date) || string.IsNullOrEmpty(dt))
            { return; }

            bool ib = Double.TryParse(d.fdhigh, out double fdh);
            bool isfd = Double.TryParse(d.fdlow, out double fdl);
            bool isomh = Double.TryParse(d.omhigh, out double omh);
            bool isoml = Double.TryParse(d.omlow, out double oml);
            bool istwh = Double.TryParse(d.twhigh, out double twh);
            bool istwl = Double.TryParse(d.twlow, out double twl);
            bool isath = Double.TryParse(d.athigh, out double ath);
            bool isatl = Double.TryParse(d.atlow, out double atl);
            bool isyrh = Double.TryParse(d.oyhigh, out double yh);
            bool isyrl = Double.TryParse(d.oylow, out double yl);
            bool istmh = Double.TryParse(d.tmhigh, out double tmh);
            bool istml = Double.TryParse(d.tmlow, out double tml);
            

            // Five percent below the yearly high. With yh 200 the band starts at 190, so a high of
            // 195 falls into code 10. If yh failed to parse it is 0 and any positive price becomes
            // code 12.
            var ynlimup = yh - (yh / 100) * 5;
            // Five percent above the yearly low. With yl 100 the band ends at 105, so a low of 103
            // gives code 11. If yl failed to parse every comparison below fails and the event
            // falls through to code 1.
            var ynlimdwn   = yl + (yl / 100) * 5;
            string sname, fvl;
            string pn = "";
            if (_issymbol)
            {
                sname = Symbols.Symbols.Name(t);
                pn    = Symbol.Value(t, Token.PNAME);
            }
            else
            {
                sname = Data.Index.Name(t - 1);
                // pn is still empty on this branch, so every index entry carries "NSI".
                if (pn.Equals("")) { pn = "NSI"; }
            }
            if (con == 0)
            {
                fvl = _issymbol ? Symbol.Value(t, Token.DAYHIGH) : Index.Value(t, FloodInfo.DH);                
            }
            else
            {
                fvl = _issymbol ? Symbol.Value(t, Token.DAYLOW) : Index.Value(t, FloodInfo.DL);                
            }
            
            // A failed parse leaves vl at 0, so an unparsable price is dropped by the next check
            // along with zero or negative prices.
            bool isvl = Double.TryParse(fvl, out double vl);
            if (vl <= 0) { return; }

            if (con == 0)
            {
                if (yh < vl)
                {
                    // Only a new yearly high can also move the all-time high; the all-time change
                    // adds no separate category.
                    d.oyhigh = fvl;
                    d.oyhdate = dt;
                    FData.Add(new ScannedItems(date, sname, fvl, pn, 12, t, _issymbol, 0));
                    CreateUniList(t, 12, date, fvl, 0);
                    if (ath < vl)
                    {
                        d.athigh = fvl;
                        d.athighdate = dt;
                    }                                        
                }
                else if (ynlimup < vl)
                {
                    // The near branch changes no reference level, so the same price can hit code
                    // 10 again on a later event.
                    double nearper = 0;
                    double w52h;
                    if (_issymbol)
                        Double.TryParse(ExData.LiveScannerData.GetW52High(t), out w52h);
                    else
                        Double.TryParse(ExData.LiveScannerData.GetW52High(Data.Index.Name(t - 1).Trim()), out w52h);
                    // Distance below the 52-week high as a percent. With w52h 200 and vl 195 this
                    // is (200-195)/200*100 = 2.5. A zero or unparsed w52h leaves it at 0 instead
                    // of dividing by zero.
                    if (w52h != 0) { nearper = (w52h - vl) / w52h * 100; }
                    FData.Add(new ScannedItems(date, sname, fvl, pn, 10, t, _issymbol, nearper));
                    CreateUniList(t, 10, date ,fvl, nearper);
                }                
                else if (tmh < vl)
                {
                    d.tmhigh = fvl;
                    FData.Add(new ScannedItems(date, sname, fvl, pn, 8, t, _issymbol, 0));
                    CreateUniList(t, 8, date, fvl, 0);
                }
                else if (omh < vl)
                {
                    d.omhigh = fvl;
                    FData.Add(new ScannedItems(date, sname, fvl, pn, 6, t, _issymbol, 0));
                    CreateUniList(t, 6, date, fvl, 0);
                }
                else if (twh < vl)
                {
                    d.twhigh = fvl;
                    FData.Add(new ScannedItems(date, sname, fvl, pn, 4, t, _issymbol, 0));
                    CreateUniList(t, 4, date, fvl, 0);
                }
                else if (fdh < vl)
                {
                    d.fdhigh = fvl;
                    FData.Add(new ScannedItems(date, sname, fvl, pn, 2, t, _issymbol, 0));
                    CreateUniList(t, 2, date, fvl, 0);
                }   
                else
                {                    
                    FData.Add(new ScannedItems(date, sname, fvl, pn, 0, t, _issymbol, 0));
                    CreateUniList(t, 0, date, fvl, 0);
                }
            }
            else
            {
                // Mirrors the high path with reversed comparisons; each matched low level is
                // overwritten with the new price.
                if (yl > vl)
                {
                    d.oylow = fvl;
                    d.oyldate = dt;
                    FData.Add(new ScannedItems(date, sname, fvl, pn, 13, t, _issymbol, 0));
                    CreateUniList(t, 13, date, fvl, 0);

                    if (atl > vl)
                    {
                        d.atlow = fvl;
                        d.atlowdate = dt;
                    }
                }
                else if (ynlimdwn > vl)
                {
                    double nearper = 0;
                    double w52l;
                    if (_issymbol)
                        Double.TryParse(ExData.LiveScannerData.GetW52Low(t), out w52l);
                    else
                        Double.TryParse(ExData.LiveScannerData.GetW52Low(Data.Index.Name(t - 1).Trim()), out w52l);
                    // Distance above the 52-week low. With w52l 100 and vl 103 this gives 3.
                    if (w52l != 0) { nearper = (vl - w52l) / w52l * 100; }
                    FData.Add(new ScannedItems(date, sname, fvl, pn, 11, t, _issymbol, nearper));
                    CreateUniList(t, 11, date, fvl, nearper);
                }
                else if (tml > vl)
                {
                    d.tmlow = fvl;
                    FData.Add(new ScannedItems(date, sname, fvl, pn, 9, t, _issymbol, 0));
                    CreateUniList(t, 9, date, fvl, 0);
                }
                else if (oml > vl)
                {
                    d.omlow = fvl;
                    FData.Add(new ScannedItems(date, sname, fvl, pn, 7, t, _issymbol, 0));
                    CreateUniList(t, 7, date, fvl, 0);
                }
                else if (twl > vl)
                {
                    d.twlow = fvl;
                    FData.Add(new ScannedItems(date, sname, fvl, pn, 5, t, _issymbol, 0));
                    CreateUniList(t, 5, date, fvl, 0);
                }
                else if (fdl > vl)
                {
                    d.fdlow = fvl;
                    FData.Add(new ScannedItems(date, sname, fvl, pn, 3, t, _issymbol, 0));
                    CreateUniList(t, 3, date, fvl, 0);
                }
                else
                {
                    FData.Add(new ScannedItems(date, sname, fvl, pn, 1, t, _issymbol, 0));
                    CreateUniList(t, 1, date, fvl, 0);
                }
            }
        }

        /// <summary>
        /// The fresh dictionary and list are kept only when the token has no entry yet; otherwise
        /// the stored ones are updated in place.
        /// </summary>
        private static void CreateUniList(int t, int val, string dt, string price, double percent)
        {
            var trp = new Dictionary<int, string>();
            var scanList = new List<ScanList>();
            if (!UniToks.ContainsKey(t))
            {
                if (!trp.ContainsKey(val))
                {
                    trp.Add(val, dt);
                }
                UniToks.Add(t, trp);
            }
            else
            {
                trp = UniToks[t];
                if (!trp.ContainsKey(val))
                {
                    trp.Add(val, dt);                    
                }
                else
                {
                    // A repeat of the same code for a token keeps one slot and refreshes its time.
                    trp[val] = dt;
                }
            }

            if (!UniqueToks.ContainsKey(t))
            {             
                scanList.Add(new ScanList(val, dt, price, percent));
                UniqueToks.Add(t, scanList);
            }
            else
            {                
                scanList = UniqueToks[t];
                // Only this method adds to the list, so it never exceeds eight entries. A ninth
                // event removes the oldest before appending.
                if (scanList.Count == 8)
                {
                    scanList.RemoveAt(0);
                }                               
                scanList.Add(new ScanList(val, dt, price, percent));
                UniqueToks[t] = scanList;
            }
        }

        /// <summary>
        /// Row readers return null for an out-of-range index instead of throwing, so a caller can
        /// safely read one row past the count.
        /// </summary>
        public static int Count() { return FData.Count; }

        public static ScannedItems UpdatedData(int rowIndex)
        {
            if (rowIndex >= 0 && rowIndex < FData.Count)
                return FData[rowIndex];
            return null;
        }

        public static int FoCount() { return FoData.Count; }

        public static ScannedItems FoUpdatedData(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= FoData.Count) { return null; }
            return FoData[rowIndex];
        }

        public static int CurrencyFoCount() { return CurrencuFoData.Count; }

        public static ScannedItems CurrencyFoUpdatedData(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= CurrencuFoData.Count) { return null; }
            return CurrencuFoData[rowIndex];
        }


        public static int CommodityCount() { return CommodityData.Count; }

        public static ScannedItems CommodityUpdatedData(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= CommodityData.Count) { return null; }
            return CommodityData[rowIndex];
        }
    }
}
