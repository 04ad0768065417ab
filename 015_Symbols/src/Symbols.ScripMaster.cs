/*
 * Builds an in-memory scrip master from pipe-delimited per-market files, fetched from the data
 * server unless in safe mode, or from a cached XML copy. It then applies incremental updates,
 * near-month rollovers and removals, and writes the result back to the cache. DoInit sets the
 * order: Init loads or rebuilds dtScrip, the updates change it, the XML is saved, and sm (token to
 * row) is rebuilt. Every other index is then derived from sm or from side files: the selection
 * table, underlying and cash lists, ticker maps, contract info and DPR text. All state sits in
 * static fields read by the public lookups, which give "", 0 or null for unknown tokens.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;

namespace Symbols
{
    public partial class Symbols
    {
        /// <summary>
        /// Holds the single "scrip" table. It is saved as schema plus data files and reloaded from
        /// them, and Init and CmfoUpdate replace it with a fresh DataSet.
        /// </summary>
        static DataSet ds;
        /// <summary>
        /// Master table. Its primary key is Token (column 1), which InsertData needs for
        /// Rows.Contains and which LoadXmlData restores after reading the cache.
        /// </summary>
        static DataTable dtScrip;
        /// <summary>
        /// Projection of a subset of columns, without rows whose Series is "CM". It is replaced on
        /// each build, so callers holding an older reference keep the older table.
        /// </summary>
        static DataTable dtSSel;
        /// <summary>
        /// Token to the first DataRow carrying that token. Every per-token lookup below reads it,
        /// and DoInit rebuilds it after removals so deleted rows drop out.
        /// </summary>
        static Dictionary<int, DataRow> sm;
        /// <summary>
        /// Key is TickerName+Series+ExchangeCode for non-"XX" series. For series "XX" the Expiry is
        /// appended, and for options also OptionType and StrikePrice; the first row wins per key.
        /// </summary>
        static Dictionary<string, int> tickerToken;
        /// <summary>
        /// Key is "ScripName|Series|ExchangeCode" for every row in sm, with the first row kept per
        /// key.
        /// </summary>
        static Dictionary<string, int> allscripsToken;
        /// <summary>
        /// Same key form as allscripsToken, but filled only from rows whose Series is not "XX".
        /// </summary>
        static Dictionary<string, int> scripToken;

        /// <summary>
        /// Cache folder under the all-users path; Init creates it when absent.
        /// </summary>
        static readonly string sPath = (Core.LoginManager.AllUsersPath + "\\" + @"Scripmaster");
        /// <summary>
        /// Data file for the DataSet. LoadXmlData needs both this and the schema file, or it falls
        /// back to a full rebuild.
        /// </summary>
        static readonly string sFilePath = Path.Combine(sPath, "scrip.dat");
        static readonly string seFilePath = Path.Combine(sPath, "scripext.dat");
        /// <summary>
        /// Version passed to DoInit. Zero forces Init to rebuild from the market files and makes
        /// DoInit skip incremental updates.
        /// </summary>
        static int cv;
        /// <summary>
        /// Underlying token to two lists. Index 0 holds tokens whose OptionType is "XX", and index
        /// 1 holds all other option types.
        /// </summary>
        static Dictionary<int, List<int>[]> under;
        /// <summary>
        /// Tokens of rows whose SegmentCode is "CM"; the unfiltered list is what CashTokens()
        /// returns.
        /// </summary>
        static List<int> cmTokens;
        static List<int> foDerivative;
        static List<int> BSEfoDerivative;
        static List<int> curDerivative;
        static List<int> MCXfoderivative;

        /// <summary>
        /// Filled only by GroupsUpdate from CM rows: peer group id, sector id and group text, each
        /// mapped to their tokens.
        /// </summary>
        static Dictionary<int, List<int>> peerGroup;
        static Dictionary<int, List<int>> sector;
        static Dictionary<string, List<int>> bseGroup;
        /// <summary>
        /// TickerName+ExchangeCode to the series of every non-"XX" row with that pair. One entry is
        /// added per row, so a series can appear more than once.
        /// </summary>
        static Dictionary<string, List<string>> SeriesTicker;
        /// <summary>
        /// Token to Contractinfo read from the "_cpr.dat" files. The first line for a token is kept
        /// and later lines for it are ignored.
        /// </summary>
        static Dictionary<int, Contractinfo> CommContractInfo;
        /// <summary>
        /// Looked up 1-based by insname, so id 1 gives the first entry.
        /// </summary>
        static readonly string[] instrumentname = new string[] { "FUTIDX", "FUTSTK", "CMInstrumentType.BondF", "IRF", "INVITF", "OptionsType.OI", "OptionsType.OE", "OptionsType.SO", "OptionsType.OCF", "OPTCUR", "OPTIRT" };
        /// <summary>
        /// Filled by BuildDPR and never cleared, so a later call overwrites entries by token and
        /// keeps tokens no longer in the file.
        /// </summary>
        static readonly Dictionary<int, string> CommDprInfo = new Dictionary<int, string>();
        /// <summary>
        /// Cifo and Cifoidx are never cleared. Repeated builds add only underlying tokens not
        /// already present, because of the Contains checks.
        /// </summary>
        static readonly List<int> Cifo = new List<int>();
        static readonly List<int> Cifoidx = new List<int>();
        static Dictionary<string, int> _tikerTokenList;
        static Dictionary<string, int> _allscripsTokenList;
        static Dictionary<string, int> _scripTokenList;
        static Dictionary<string, int> _TickerForOMSNse;
        static Dictionary<string, int> _TickerForOMSbse;
        /// <summary>
        /// Indexed by a token's DecimalLocator in FormatPriceForSegment, together with Format at
        /// the same index.
        /// </summary>
        static readonly float[] Mult;
        static readonly string[] Format;

        public static DataTable ScripTable { get { return dtSSel; } }

        /// <summary>
        /// Only market id 0 or 1 triggers a build. For example, mid 2 returns at once and leaves
        /// every index as it was.
        /// </summary>
        public static void DoInit(string[] data, int cver, int mid)
        {
            if (mid > 1) return;
            DoInit(data, cver);
        }

        /// <summary>
        /// Expects data[0] and data[1] as CmfoUpdate payloads and data[2] as the TTUpdate payload,
        /// with data[3] optional for disabled scrips. When cv &gt; 0, DoUpdates indexes data[2], so
        /// the array needs at least three entries.
        /// </summary>
        public static void DoInit(string[] data, int cver)
        {
            // cv must be set before Init runs, since Init reads it to choose between a full
            // rebuild and loading the XML cache.
            cv = cver;
            Core.EventManager.Invoke("#info", "Building scripmaster . . .");

            Init();

            // Updates also run when Init fell back to BuildRaw after a failed XML load, applying
            // them to freshly built rows.
            if (cv > 0)
                DoUpdates(data);

            if (data.Length >= 4)
                RemoveDisabledScrips(data[3]);

            // Rollover runs before expired rows are removed, because it needs those rows still
            // present to find expired near-month contracts and their underlyings.
            AutoRolloverNearContracts();
            RemoveExpiredContracts();

            Core.EventManager.Invoke("#info", "Building scripmaster complete");

            // The schema is written alongside the data because LoadXmlData reads the schema first
            // to restore column types before the rows.
            ds.WriteXmlSchema(seFilePath);
            ds.WriteXml(sFilePath);

            // Rebuilt from scratch because AutoRolloverNearContracts filled sm before
            // RemoveExpiredContracts deleted rows. Keeping it would leave stale rows.
            sm = new Dictionary<int, DataRow>(5000);
            foreach (DataRow dr in dtScrip.Rows)
            {
                int token;
                // A token that fails to parse leaves 0 and is skipped, as is any token ≤ 0. For a
                // repeated token the first row stays.
                bool ok = int.TryParse(Convert.ToString(dr["Token"]), out token);
                if (token > 0)
                {
                    if (!sm.ContainsKey(token))
                        sm[token] = dr;
                }
            }

            // Each of these derives from sm or dtScrip, so they must follow the sm rebuild above.
            BuildScripSelectionTable();
            BuildUnderlyingAndCashTokens();
            UpdateTickerTokenMap();
            BuildContractInfo();
            BuildDPR();

            GC.Collect();
        }

        /// <summary>
        /// Resets the token maps, contract info and series map, and starts a new DataSet. Then, for
        /// cv 0, it rebuilds from market files; otherwise it loads the XML cache and rebuilds only
        /// if that fails. under, cmTokens and the derivative lists are reset later, in
        /// BuildUnderlyingAndCashTokens.
        /// </summary>
        public static void Init()
        {
            // The cache folder must exist before downloads and the XML save write into it.
            if (!Directory.Exists(sPath))
            {
                DirectoryInfo di = Directory.CreateDirectory(sPath);
            }

            sm = new Dictionary<int, DataRow>(5000);
            tickerToken = new Dictionary<string, int>(1000);
            scripToken = new Dictionary<string, int>(1000);
            allscripsToken = new Dictionary<string, int>(5000);
            CommContractInfo = new Dictionary<int, Contractinfo>();
            SeriesTicker = new Dictionary<string, List<string>>();
            ds = new DataSet();

            if (cv == 0)
                BuildRaw();
            else
            {
                if (!LoadXmlData())
                    BuildRaw();
            }
        }

        /// <summary>
        /// Creates the "scrip" table inside ds, adds the column layout, then fills rows from every
        /// active market's file. Any error while creating or adding the table is ignored and the
        /// column and row steps still run.
        /// </summary>
        static void BuildRaw()
        {
            try
            {
                Core.EventManager.Invoke("#info", "Building Scrip Master File . . .");
                dtScrip = new DataTable("scrip");
                ds.Tables.Add(dtScrip);
            }
            catch { }

            BuildColumns();
            BuildRowData();
        }

        /// <summary>
        /// Applies the token/ticker changes first, then the two row payloads, data[1] before
        /// data[0]. The progress messages and short pause all come before this work.
        /// </summary>
        static void DoUpdates(string[] d)
        {
            Core.EventManager.Invoke("#info", "Doing incremental update . . .");
            System.Threading.Thread.Sleep(500);
            Core.EventManager.Invoke("#info", "Incremental update complete");

            TTUpdate(d[2]);
            CmfoUpdate(d[1]);
            CmfoUpdate(d[0]);
        }

        /// <summary>
        /// p holds '#'-separated records of at least four '|' fields. For an "NSEFO" record the row
        /// with token f[1] gets token f[2]. For "NSECUR" the row with token f[2] gets TickerName
        /// f[3]. "0" or empty means nothing to apply.
        /// </summary>
        static void TTUpdate(string p)
        {
            try
            {
                if (string.IsNullOrEmpty(p) || p == "0")
                    return;

                // RemoveEmptyEntries drops blanks from doubled or trailing '#' separators.
                string[] arr = p.Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string t in arr)
                {
                    string[] f = t.Split('|');
                    if (f.Length >= 4)
                    {
                        string exType = f[0];
                        DataRow[] dr = null;

                        if (exType == "NSEFO")
                            dr = dtScrip.Select("Token=" + f[1], "");
                        else if (exType == "NSECUR")
                            dr = dtScrip.Select("Token=" + f[2], "");

                        if (dr != null && dr.Length >= 1)
                        {
                            if (exType == "NSEFO")
                            {
                                // The row's token text must equal f[1] exactly. For example, f[1]
                                // "0101" matches numeric token 101 in the filter, but "101" !=
                                // "0101", so that record is skipped.
                                string t1 = dr[0]["Token"].ToString();
                                if (!t1.Equals(f[1]))
                                    continue;
                                dr[0]["Token"] = f[2];
                            }
                            else if (exType == "NSECUR")
                            {
                                dr[0]["TickerName"] = f[3];
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);
            }

            // Runs even after a logged failure, so changes made before the failure are committed.
            ds.Tables["scrip"].AcceptChanges();
            ds.AcceptChanges();
        }

        /// <summary>
        /// Same record format as TTUpdate, keyed by f[1]. An unknown token is inserted as a new row
        /// and a known one is overwritten in place. Unlike TTUpdate there is no catch here, so a
        /// failing filter propagates out of DoInit.
        /// </summary>
        static void CmfoUpdate(string p)
        {
            if (string.IsNullOrEmpty(p) || p == "0")
                return;

            string[] arr = p.Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string t in arr)
            {
                string[] f = t.Split('|');
                // A record with more fields than the table has columns discards the table and
                // rebuilds from the market files. The remaining records are not applied, since the
                // loop breaks.
                if (f.Length > dtScrip.Columns.Count)
                {
                    ds = new DataSet();
                    BuildRaw();
                    break;
                }

                // Records with fewer than four fields are ignored. drow later rejects any with
                // fewer than 21.
                if (f.Length >= 4)
                {
                    DataRow[] dr = dtScrip.Select("Token=" + f[1], "");
                    if (dr == null || dr.Length < 1)
                        InsertData(t);
                    else
                        UpdateData(t, dr[0]);
                }
            }

            ds.Tables["scrip"].AcceptChanges();
            ds.AcceptChanges();
        }

        /// <summary>
        /// Returns false if either cache file is missing, reading throws, or no "scrip" table
        /// results. Init then rebuilds from market files.
        /// </summary>
        static bool LoadXmlData()
        {
            Core.EventManager.Invoke("#info", "loading scripmaster from file . . .");
            if (!File.Exists(seFilePath))
                return false;
            if (!File.Exists(sFilePath))
                return false;

            try
            {
                ds.ReadXmlSchema(seFilePath);
                XmlReadMode rm;
                rm = ds.ReadXml(sFilePath);

                if (ds != null && ds.Tables.Contains("scrip"))
                {
                    dtScrip = ds.Tables["scrip"];
                    // Restores the Token key (column 1 in BuildColumns order) when the table has
                    // more than two columns and no key was read.
                    if (!(dtScrip.Columns.Count <= 2 || (dtScrip.PrimaryKey != null && dtScrip.PrimaryKey.Length > 0)))
                        dtScrip.PrimaryKey = new DataColumn[] { dtScrip.Columns[1] };
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// p holds '#'-separated records whose first '|' field is a token; records with fewer than
        /// four fields are ignored. Each matching row is removed from dtScrip.
        /// </summary>
        static void RemoveDisabledScrips(string p)
        {
            if (string.IsNullOrEmpty(p) || p == "0")
                return;
            Core.EventManager.Invoke("#info", "Removing disabled symbols . . .");
            string[] arr = p.Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries);
            // The query is lazy, so each Select runs as the loop below advances. A token listed
            // twice finds no row the second time.
            var drows = from f in (from t in arr select t.Split('|')) where f.Length >= 4 select dtScrip.Select("Token=" + f[0], "");
            foreach (var dr in from er in (from rows in drows where HasRows(rows) select rows) from e in er select e)
                dtScrip.Rows.Remove(dr);
        }

        /// <summary>
        /// Reads the user's saved token lists, keyed by name, from a binary file. For each expired
        /// near-month NSEFO token it appends the current near-month replacement. A future gets the
        /// underlying's current near futures; an option gets near options with the same type and
        /// strike. Expired tokens stay in their lists. The file is rewritten only if something was
        /// added, and any error is logged, abandoning every list.
        /// </summary>
        static void AutoRolloverNearContracts()
        {
            int t, p;
            string df = Path.Combine(Core.LoginManager.UserPath, "NearStrikePriceToken.dat");
            bool changed = false;

            if (File.Exists(df))
            {
                try
                {
                    Dictionary<string, List<int>> dict_opt = null;

                    using (FileStream fs = File.Open(df, FileMode.Open, FileAccess.Read))
                    {
                        BinaryFormatter bf = new BinaryFormatter();
                        bf.Binder = new NearTokenBinder();
                        // The binder rejects any type it does not allow. That throws, and the
                        // catch below logs it without touching the file.
                        dict_opt = bf.Deserialize(fs) as Dictionary<string, List<int>>;
                    }

                    if (dict_opt != null)
                    {
                        #region Re-Build
                        foreach (DataRow dr in dtScrip.Rows)
                        {
                            bool ok = int.TryParse(Convert.ToString(dr["Token"]), out t);
                            if (t > 0)
                            {
                                // sm is still the empty map from Init at this point. It is filled
                                // here so FOMonth, ExpDate, OPType and the underlying lookups
                                // work, including on rows that are about to expire.
                                if (!sm.ContainsKey(t))
                                    sm[t] = dr;
                            }
                        }

                        // under must be built from this sm before UnderlyingFutures and
                        // UnderlyingOptions are called below.
                        BuildUnderlyingAndCashTokens();

                        // Keys are copied first so the loop can assign dict_opt[key] without
                        // enumerating the dictionary at the same time.
                        string[] plikeys = new string[dict_opt.Keys.Count];
                        dict_opt.Keys.CopyTo(plikeys, 0);
                        for (int k = 0; k < plikeys.Length; k++)
                        {
                            List<int> wlist = dict_opt[plikeys[k]];
                            // A filtered copy is taken so tokens appended to wlist in this pass
                            // are not checked again.
                            List<int> watchlist = wlist.Where(IsExpiredNearContract).ToList();

                            if (watchlist.Count > 0)
                            {
                                foreach (int st in watchlist)
                                {
                                    // OptionType "XX" marks a future; "CE" and "PE" are the option
                                    // types handled; any other type adds nothing.
                                    string optype = OPType(st);
                                    // p stays 0 when the underlying token is blank. An underlying
                                    // with no futures or options in the master gives an empty list,
                                    // so nothing matches and the token is skipped.
                                    bool ut = int.TryParse(UnderLyingToken(st), out p);

                                    if (optype == "XX")
                                    {
                                        // For example, with an expired near future whose
                                        // underlying is 500, this adds each token in under[500][0]
                                        // whose Month is 1 and whose expiry is on or after the
                                        // server date.
                                        List<int> futures = (UnderlyingFutures(p) ?? new List<int>()).Where(IsCurrentNearContract).ToList();
                                        foreach (int ft in futures.Where(x => !wlist.Contains(x)))
                                        {
                                            wlist.Add(ft);
                                            changed = true;
                                        }
                                    }
                                    else if (optype == "CE" || optype == "PE")
                                    {
                                        List<int> options = UnderlyingOptions(p) ?? new List<int>();
                                        string strike = StrikePrice(st);
                                        // Strikes are compared as the text Convert.ToString gives
                                        // for both rows. A blank or malformed expiry makes
                                        // ParseExact throw, which ends the whole rollover.
                                        List<int> matches = options.Where(ot => FOMonth(ot) == 1
                                            && OPType(ot) == optype
                                            && StrikePrice(ot) == strike
                                            && DateTime.ParseExact(ExpDate(ot), "yyyyMMdd", CultureInfo.InvariantCulture) >= Core.LoginManager.GetLTDateFromServer(1)).ToList();
                                        foreach (int ot in matches)
                                        {
                                            if (!wlist.Contains(ot))
                                            {
                                                wlist.Add(ot);
                                                changed = true;
                                            }
                                        }
                                    }
                                }

                                dict_opt[plikeys[k]] = wlist;
                            }
                        }

                        if (changed)
                        {
                            // FileMode.Create truncates the file, so it holds only the updated
                            // dictionary.
                            using (FileStream fs = File.Open(df, FileMode.Create, FileAccess.Write))
                            {
                                BinaryFormatter bf = new BinaryFormatter();
                                bf.Serialize(fs, dict_opt);
                            }
                        }
                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    AppLogs.Logs.Write(ex);
                }
            }
        }

        /// <summary>
        /// Deletes every row whose Expiry, as a yyyyMMdd number, is below the server's date. The
        /// column is an int, so the comparison is numeric, and a row holding 0 also satisfies it.
        /// </summary>
        static void RemoveExpiredContracts()
        {
            Core.EventManager.Invoke("#info", "Removing expired contracts . . .");
            string filter = "Expiry < ";
            DateTime ltd = Core.LoginManager.GetLTDateFromServer(1);
            string dtfilter = filter + ltd.ToString("yyyyMMdd");
            DataRow[] dr = dtScrip.Select(dtfilter, "");

            if (dr == null || dr.Length == 0)
                return;

            foreach (DataRow d in dr)
                dtScrip.Rows.Remove(d);
        }

        /// <summary>
        /// Rebuilds the cash list, the derivative lists and under by scanning sm. Cifo and Cifoidx
        /// keep earlier entries. A thrown error is logged and leaves the lists partly filled.
        /// </summary>
        static void BuildUnderlyingAndCashTokens()
        {
            int nse = 0, ut = 0, t = 0;
            under = new Dictionary<int, List<int>[]>(2000);
            cmTokens = new List<int>(2000);
            foDerivative = new List<int>();
            BSEfoDerivative = new List<int>();
            curDerivative = new List<int>();
            MCXfoderivative = new List<int>();

            try
            {
                foreach (KeyValuePair<int, DataRow> kvp in sm)
                {
                    DataRow dr = kvp.Value;

                    // For every NSEFO row the underlying token goes into Cifoidx, and only FUTIDX
                    // rows (by SType) into Cifo. An unparsable or zero underlying is skipped.
                    if (Convert.ToString(dr["SegmentCode"]) == "NSEFO")
                    {
                        bool ion = int.TryParse(dr["UnderlyingToken"].ToString(), out nse);
                        if (Convert.ToString(dr["SType"]) == "FUTIDX")
                        {
                            if (!Cifo.Contains(nse) && nse != 0)
                                Cifo.Add(nse);
                        }

                        if (!Cifoidx.Contains(nse) && nse != 0)
                            Cifoidx.Add(nse);
                    }

                    // CM rows go only to cmTokens. Every other row is classified by ExchangeCode
                    // and AssetClass, and grouped under its underlying.
                    if (Convert.ToString(dr["SegmentCode"]) == "CM")
                    {
                        cmTokens.Add(kvp.Key);
                    }
                    else
                    {
                        switch (Convert.ToString(dr["ExchangeCode"]))
                        {
                            case "FUTIDX":
                                foDerivative.Add(kvp.Key);
                                break;
                            case "FUTSTK":
                                BSEfoDerivative.Add(kvp.Key);
                                break;
                            case "83":
                                MCXfoderivative.Add(kvp.Key);
                                break;
                        }

                        if (Convert.ToString(dr["AssetClass"]) == "CD")
                            curDerivative.Add(kvp.Key);

                        // Rows with no underlying, parse failure or 0, are kept out of under.
                        if (int.TryParse(Convert.ToString(dr["UnderlyingToken"]), out ut) && ut != 0)
                        {
                            if (int.TryParse(Convert.ToString(dr["Token"]), out t))
                            {
                                if (under.ContainsKey(ut))
                                {
                                    // An existing entry gets the token appended to slot 0 for "XX"
                                    // and slot 1 otherwise. A new entry creates both lists so
                                    // neither is ever null.
                                    List<int> alist = (Convert.ToString(dr["OptionType"]) == "XX" ? (under[ut])[0] : (under[ut])[1]);
                                    alist.Add(t);
                                }
                                else
                                {
                                    List<int>[] temp = new List<int>[2];
                                    temp[0] = new List<int>();
                                    temp[1] = new List<int>();
                                    if (Convert.ToString(dr["OptionType"]) == "XX")
                                        temp[0].Add(t);
                                    else
                                        temp[1].Add(t);
                                    under.Add(ut, temp);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex.ToString());
            }
        }

        /// <summary>
        /// Copies a fixed set of columns into a new table, then keeps only rows whose Series is not
        /// "CM".
        /// </summary>
        static void BuildScripSelectionTable()
        {
            DataView dv = new DataView(dtScrip);
            // Passing false keeps duplicate rows; true would make the projection distinct.
            DataTable dtTemp = dv.ToTable(false, "TickerName", "ScripName", "ExchangeCode", "SegmentCode", "Series", "StrikePrice", "OptionType", "Expiry", "Token", "DecimalLocator", "InstrumentType", "Month");
            dtSSel = dtTemp;
            var temp = dtSSel.AsEnumerable().Where(m => Convert.ToString(m["Series"]) != "CM");
            try
            {
                // CopyToDataTable throws InvalidOperationException when no rows remain. dtSSel
                // then stays the unfiltered projection.
                dtSSel = temp.CopyToDataTable();
            }
            catch (InvalidOperationException)
            {
            }

            dv.Dispose();
        }

        /// <summary>
        /// Fills tickerToken, scripToken, allscripsToken and SeriesTicker from sm, then publishes
        /// them through the list properties.
        /// </summary>
        static void UpdateTickerTokenMap()
        {
            foreach (KeyValuePair<int, DataRow> kvp in sm)
            {
                DataRow r = kvp.Value;
                string excd = Convert.ToString(r["ExchangeCode"]);
                string tn = Convert.ToString(r["TickerName"]);
                string san = Convert.ToString(r["ScripName"]);
                string se = Convert.ToString(r["Series"]);
                string ty = Convert.ToString(r["Token"]);

                int t;
                bool sh = int.TryParse(ty, out t);

                // For example, ScripName " ABC " with Series "EQ" and ExchangeCode "X" gives the
                // key "ABC|EQ|X"; only ScripName is trimmed.
                string key = string.Concat(new string[] { san.Trim(), "|", se, "|", excd });
                if (!allscripsToken.ContainsKey(key))
                {
                    allscripsToken[key] = kvp.Key;
                }

                if (se == "XX")
                {
                    string ticker;
                    // A future's key is TickerName+"XX"+ExchangeCode+Expiry. An option's also
                    // appends OptionType and StrikePrice, in the same order Token(exchange,
                    // ticker, series, expiry, optionType, strikePrice) builds it.
                    if (Convert.ToString(r["OptionType"]) == "XX")
                        ticker = string.Concat(new object[] { tn, se, excd, r["Expiry"] });
                    else
                        ticker = string.Concat(new object[] { tn, se, excd, r["Expiry"], r["OptionType"], r["StrikePrice"] });

                    if (!tickerToken.ContainsKey(ticker))
                        tickerToken[ticker] = kvp.Key;
                }
                else
                {
                    string ticker = string.Concat(tn, se, excd);
                    if (SeriesTicker.ContainsKey(string.Concat(tn, excd)))
                    {
                        var seriestickerlist = SeriesTicker[string.Concat(tn, excd)];
                        seriestickerlist.Add(se);
                    }
                    else
                    {
                        List<string> seriestickerlist = new List<string>();
                        seriestickerlist.Add(se);
                        SeriesTicker.Add(string.Concat(tn, excd), seriestickerlist);
                    }
                    if (!tickerToken.ContainsKey(ticker))
                        tickerToken[ticker] = kvp.Key;

                    if (!scripToken.ContainsKey(key))
                        scripToken[key] = kvp.Key;
                }
            }

            // Init assigns new dictionaries to tickerToken and the others, so these published
            // references stay on the previous build until this line runs.
            _tikerTokenList = tickerToken;
            _scripTokenList = scripToken;
            _allscripsTokenList = allscripsToken;
        }

        /// <summary>
        /// Groups CM tokens by PeerGroupID, Sector and Group text. Ids that fail to parse become 0
        /// and are skipped like any id ≤ 0, and an empty group text is skipped.
        /// </summary>
        static void GroupsUpdate()
        {
            peerGroup = new Dictionary<int, List<int>>();
            sector = new Dictionary<int, List<int>>();
            bseGroup = new Dictionary<string, List<int>>();
            int st, pgid, sid;

            foreach (DataRow dr in from kv in sm select kv.Value into r
                                   where Convert.ToString(r["SegmentCode"]) == "CM" select r)
            {
                bool ts = int.TryParse(Convert.ToString(dr["Token"]), out st);
                bool ep = int.TryParse(Convert.ToString(dr["PeerGroupID"]), out pgid);
                bool cs = int.TryParse(Convert.ToString(dr["Sector"]), out sid);
                string g = Convert.ToString(dr["Group"]);

                if (pgid > 0)
                {
                    if (peerGroup.ContainsKey(pgid))
                        peerGroup[pgid].Add(st);
                    else
                    {
                        List<int> t = new List<int>();
                        t.Add(st);
                        peerGroup.Add(pgid, t);
                    }
                }

                if (sid > 0)
                {
                    if (sector.ContainsKey(sid))
                        sector[sid].Add(st);
                    else
                    {
                        List<int> t = new List<int>();
                        t.Add(st);
                        sector.Add(sid, t);
                    }
                }

                if (g != "")
                {
                    if (bseGroup.ContainsKey(g))
                        bseGroup[g].Add(st);
                    else
                    {
                        List<int> t = new List<int>();
                        t.Add(st);
                        bseGroup.Add(g, t);
                    }
                }
            }
        }

        /// <summary>
        /// Loads each active market's file, named by its id; for example, market 1 reads
        /// "1seg.dat".
        /// </summary>
        static void BuildRowData()
        {
            for (int i = 0; i < Core.UC.GetBrokerMktCount(); i++)
            {
                int mid = Core.UC.GetBrokerMktID(i);
                if (Core.UC.IsActiveMarket(mid))
                    LoadScripDT(string.Concat(mid, "seg.dat"));
            }
        }

        static void BuildColumns()
        {
            // Type.GetType("String") and the like give null, which DataColumn rejects, so the types
            // are named directly. SegmentCode and SType hold codes such as "CM", "NSEFO" and
            // "FUTIDX" (compared as text below), so they are strings.
            DataColumn[] dc = new DataColumn[]{
                new DataColumn("Exchange", typeof(string)),
                new DataColumn("Token", typeof(int)),
                new DataColumn("UnderlyingToken", typeof(int)),
                new DataColumn("TickerName", typeof(string)),
                new DataColumn("ScripName", typeof(string)),
                new DataColumn("ExchangeCode", typeof(string)),
                new DataColumn("SegmentCode", typeof(string)),
                new DataColumn("Series", typeof(string)),
                new DataColumn("StrikePrice", typeof(decimal)),
                new DataColumn("MinimumLotQnt", typeof(int)),
                new DataColumn("OptionType", typeof(string)),
                new DataColumn("Expiry", typeof(int)),
                new DataColumn("T2T", typeof(string)),
                new DataColumn("SType", typeof(string)),
                new DataColumn("DecimalLocator", typeof(int)),
                new DataColumn("OriginalToken", typeof(int)),
                new DataColumn("AssetClass", typeof(string)),
                new DataColumn("InstrumentType", typeof(int)),
                new DataColumn("Month", typeof(int)),
                new DataColumn("TickSize", typeof(string)),
                new DataColumn("Multiplier", typeof(string))
            };

            // Token (dc[1]) as primary key lets InsertData test Rows.Contains(token), and matches
            // the column LoadXmlData restores as key.
            dtScrip.Columns.AddRange(dc);
            dtScrip.PrimaryKey = new DataColumn[] { dc[1] };
        }

        /// <summary>
        /// Downloads the file first unless in safe mode. If the download fails, an existing local
        /// copy is still read. Each line goes to InsertData; a failing line is logged and skipped.
        /// </summary>
        static void LoadScripDT(string fname)
        {
            string fPath = Path.Combine(sPath, fname);

            if (!Core.LoginManager.IsSafeMode)
                MasterDownload(fname);

            if (!File.Exists(fPath))
                return;

            byte[] data = File.ReadAllBytes(fPath);
            // Encoding.Default decodes the bytes with the system's default code page.
            string buf = Encoding.Default.GetString(data);
            using (StringReader reader = new StringReader(buf))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    try
                    { InsertData(line); }
                    catch (Exception ex)
                    {
                        AppLogs.Logs.Write(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Builds an HTTP URL from the data server address, a fixed port and the file name, and
        /// saves the response over the local file.
        /// </summary>
        static void MasterDownload(string fname)
        {
            string url = string.Concat("http://", Core.LoginManager.DataServerIP, ":12001/", fname);
            Core.CWC wc = new Core.CWC();
            try
            {
                Core.EventManager.Invoke("#info", "Downloading . . .");
                byte[] data = wc.DownloadData(new Uri(url));
                // An empty response leaves the existing local file in place.
                if (data != null && data.Length > 0)
                {
                    File.WriteAllBytes(Path.Combine(sPath, fname), data);
                }
            }
            catch (WebException ex)
            {
                Core.EventManager.Invoke("#info", null);
                AppLogs.Logs.Write(ex, url);
                string mess;
                if (ex.Status == WebExceptionStatus.ProtocolError)
                    mess = "Error: Http Protocol";
                else
                    mess = "No Connection To Server";
                DialogResult d;
                d = Core.ConfirmBox.Show(mess, Core.ConfirmBox.Buttons.OK, Core.ConfirmBox.Icons.Warn);
            }
        }

        /// <summary>
        /// Parses a line into a new row and adds it unless drow rejects it or the token already
        /// exists, in which case the first row is kept.
        /// </summary>
        static void InsertData(string line)
        {
            DataRow dr = drow(line, dtScrip.NewRow());
            if (dr == null)
                return;

            int t;
            bool g = int.TryParse(Convert.ToString(dr["Token"]), out t);
            if (dtScrip.Rows.Contains(t))
                return;
            dtScrip.Rows.Add(dr);
        }

        /// <summary>
        /// drow writes straight into the existing row and the return value is not used. When drow
        /// returns null after its lot-size check, the fields written before that check stay
        /// changed.
        /// </summary>
        static void UpdateData(string line, DataRow dr)
        {
            DataRow t = drow(line, dr);
        }

        /// <summary>
        /// Maps 21 '|' fields in fixed order onto the row and returns it, or null for fewer than 21
        /// fields, DecimalLocator (d[14]) below 1, unparsable Token or UnderlyingToken, or lot size
        /// (d[9]) ≤ 0. Other failed int parses store 0.
        /// </summary>
        static DataRow drow(string line, DataRow dr)
        {
            string[] d = line.Split(new string[] { "|" }, StringSplitOptions.None);
            if (d.Length < 21)
                return null;

            int tt, tn, tl;
            bool tk = int.TryParse(d[14], out tl);
            if (tl < 1)
                return null;                       //skipped abnormal scrip

            int ep, tc, sd, li, mli;
            if (int.TryParse(d[1], out tt) && int.TryParse(d[2], out tn))
            {
                dr["Exchange"] = d[0];
                dr["Token"] = tt;
                dr["UnderlyingToken"] = tn;
                dr["TickerName"] = d[3];
                dr["ScripName"] = d[4];
                dr["ExchangeCode"] = d[5];
                dr["SegmentCode"] = d[6];
                dr["Series"] = d[7];
                // The string is converted to the decimal column type on assignment, so non-numeric
                // text throws. LoadScripDT logs that line.
                dr["StrikePrice"] = d[8];
                bool us = int.TryParse(d[9], out ep);
                if (ep <= 0)
                {
                    return null;
                }
                dr["MinimumLotQnt"] = ep;
                dr["OptionType"] = d[10];
                bool hf = int.TryParse(d[11], out tc);
                dr["Expiry"] = tc;
                dr["T2T"] = d[12];
                // An empty SType is stored as "0".
                dr["SType"] = d[13] == "" ? "0" : d[13];
                dr["DecimalLocator"] = tl;
                bool ny = int.TryParse(d[15], out sd);
                dr["OriginalToken"] = sd;
                dr["AssetClass"] = d[16];
                bool df = int.TryParse(d[17], out li);
                dr["InstrumentType"] = li;
                bool dd = int.TryParse(d[18], out mli);
                dr["Month"] = mli;
                dr["TickSize"] = d[19];
                dr["Multiplier"] = d[20];
                return dr;
            }
            return null;
        }

        /// <summary>
        /// Returns dtSSel's single DefaultView, so a sort or filter set by one caller is seen by
        /// all.
        /// </summary>
        public static DataView ScripMasterView()
        {
            return dtSSel.DefaultView;
        }

        /// <summary>
        /// Reads each active market's "&lt;id&gt;_cpr.dat" if present; no download is attempted.
        /// Each line goes through InsertMultiplier, and a failing line is logged and skipped.
        /// </summary>
        static void BuildContractInfo()
        {
            for (int m = 0; m < Core.UC.GetBrokerMktCount(); m++)
            {
                int mid = Core.UC.GetBrokerMktID(m);
                if (Core.UC.IsActiveMarket(mid))
                {
                    string tmpPath = Path.Combine(sPath, string.Concat(mid, "_cpr.dat"));
                    if (File.Exists(tmpPath))
                    {
                        byte[] data = File.ReadAllBytes(tmpPath);
                        string buf = Encoding.Default.GetString(data);
                        using (StringReader reader = new StringReader(buf))
                        {
                            string line;
                            while ((line = reader.ReadLine()) != null)
                            {
                                try
                                { InsertMultiplier(line); }
                                catch (Exception ex)
                                {
                                    AppLogs.Logs.Write(ex);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parses one contract line of at least 20 fields into a Contractinfo and adds it unless
        /// the token already has one. Empty fields are dropped by the split, which shifts every
        /// later index.
        /// </summary>
        static void InsertMultiplier(string line)
        {
            if (string.IsNullOrEmpty(line))
                return;

            string[] d = line.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
            if (d.Length < 20)
                return;

            int token;
            bool tk = int.TryParse(d[0], out token);

            float dpr;
            bool dk = float.TryParse(d[1], out dpr);

            float woro;
            bool rk = float.TryParse(d[2], out woro);

            int ep;
            bool us = int.TryParse(d[7], out ep);

            string symbol = string.Concat(d[5], ",", d[6]);

            DateTime dt;
            // A date that fails to parse stays DateTime.MinValue and is later shown as
            // "01/01/0001".
            bool ji = DateTime.TryParseExact(d[4], new string[] { "yyyyMMdd" }, null, DateTimeStyles.None, out dt);

            DateTime ft;
            bool o = DateTime.TryParseExact(d[9], new string[] { "yyyyMMdd" }, null, DateTimeStyles.None, out ft);
            DateTime lt;
            bool e = DateTime.TryParseExact(d[10], new string[] { "yyyyMMdd" }, null, DateTimeStyles.None, out lt);
            DateTime st;
            bool wq = DateTime.TryParseExact(d[11], new string[] { "yyyyMMdd" }, null, DateTimeStyles.None, out st);
            DateTime ct;
            bool oq = DateTime.TryParseExact(d[12], new string[] { "yyyyMMdd" }, null, DateTimeStyles.None, out ct);
            DateTime pt;
            bool wq1 = DateTime.TryParseExact(d[13], new string[] { "yyyyMMdd" }, null, DateTimeStyles.None, out pt);
            DateTime mt;
            bool dad = DateTime.TryParseExact(d[14], new string[] { "yyyyMMdd" }, null, DateTimeStyles.None, out mt);

            float dlrm;
            bool kjh = float.TryParse(d[15], out dlrm);

            float dprq;
            bool lkg = float.TryParse(d[16], out dprq);

            float tesm;
            bool poi = float.TryParse(d[18], out tesm);

            float tc;
            bool o9 = float.TryParse(d[8], out tc);
            // The multiplier defaults to 1 and is computed only when both divisors are positive.
            // For example, d[15]=10, d[16]=2, d[1]=4, d[18]=8 and d[7]=100 give (10/2)*(4/8)*100 =
            // 250.
            float cfCF = 1;

            if ((dprq > 0) && (tesm > 0))
                cfCF = (dlrm / dprq) * (dpr / tesm) * ep;

            if (!CommContractInfo.ContainsKey(token))
            {
                CommContractInfo.Add(token,
                    new Contractinfo(
                        "NSECUR",
                        tc,
                        0,
                        "XX",
                        d[5],
                        d[3],
                        symbol,
                        d[6],
                        d[19],
                        dt.ToString(@"dd\/MM\/yyyy"),
                        ft.ToString(@"dd\/MM\/yyyy"),
                        lt.ToString(@"dd\/MM\/yyyy"),
                        st.ToString(@"dd\/MM\/yyyy"),
                        ct.ToString(@"dd\/MM\/yyyy"),
                        pt.ToString(@"dd\/MM\/yyyy"),
                        mt.ToString(@"dd\/MM\/yyyy"),
                        cfCF,
                        ep
                     ));
            }
        }

        /// <summary>
        /// Reads "Settle.dpr" lines of at least three comma fields into text keyed by d[0] +
        /// 5000000. For example, "12,250,1-500" gives token 5000012 and "2.50%15.00": 250/100, then
        /// "1500"/100. A failing float.Parse ends reading the rest of the file, and the error is
        /// logged.
        /// </summary>
        public static void BuildDPR()
        {
            string path;
            try
            {
                path = Path.Combine(Core.LoginManager.AllUsersPath, "Settle.dpr");
                if (File.Exists(path))
                {
                    string[] vs = File.ReadAllLines(path);
                    int token;
                    foreach (string s in vs)
                    {
                        string[] d = s.Split(new char[] { ',' }, StringSplitOptions.None);
                        if (d.Length >= 3)
                        {
                            bool ff = int.TryParse(d[0], out token);
                            // An unparsable d[0] leaves 0, so the key becomes 5000000.
                            token += 5000000;
                            string ma = d[2].Replace("-", "");
                            float lf = float.Parse(d[1]) / 100;
                            string decim = lf.ToString("0.00");
                            string decum = "%";
                            float ft = float.Parse(ma) / 100;
                            string meta = string.Concat(decim, decum, ft.ToString("0.00"));
                            // New positive tokens are added. Every other token, whether repeated
                            // or ≤ 0, is stored through the indexer, so the last line for a token
                            // wins.
                            if (token > 0 && !CommDprInfo.ContainsKey(token))
                            {
                                CommDprInfo.Add(token, meta);
                                continue;
                            }
                            CommDprInfo[token] = meta;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);
            }
        }

        public static string BSEScripCode(int mid, string tickerName)
        {
            return Groups.ScripCode(mid, tickerName);
        }

        public static string ReusterCode(int mid, string tickerName)
        {
            return Groups.GetReusterCode(mid, tickerName);
        }


        #region Public API

        public static Dictionary<string, int> TickerTokenList { get { return _tikerTokenList; } }

        public static Dictionary<string, int> AllScripsTokenList { get { return _allscripsTokenList; } }

        public static Dictionary<string, int> ScripTokenList { get { return _scripTokenList; } }

        public static Dictionary<string, int> TickerforOMSNse { get { return _TickerForOMSNse; } }

        public static Dictionary<string, int> TickerforOMSBse { get { return _TickerForOMSbse; } }


        /// <summary>
        /// Counts distinct tokens in sm, which excludes rows with token ≤ 0.
        /// </summary>
        public static int Count() { return sm.Count; }

        /// <summary>
        /// Returns the stored list itself, not a copy, so changes made by a caller alter the index.
        /// It returns null for a token that is not an underlying.
        /// </summary>
        public static List<int> UnderlyingFutures(int token)
        {
            if (!under.ContainsKey(token))
                return null;
            return under[token][0];
        }

        /// <summary>
        /// True for any underlying with futures or options, since both share one entry in under.
        /// </summary>
        public static bool IsUnderlyingFutures(int token)
        {
            return under.ContainsKey(token);
        }

        public static List<int> UnderlyingOptions(int token)
        {
            if (!under.ContainsKey(token))
                return null;

            return under[token][1];
        }

        public static List<int> CashTokens()
        {
            return cmTokens;
        }

        /// <summary>
        /// Filters cash tokens by numeric range: mid 1 keeps tokens below 2000000, mid 2 keeps
        /// 4000000–4999999, and mid 3 keeps 5000000–5999999. Any other mid gives an empty list.
        /// </summary>
        public static List<int> CashTokens(int mid)
        {
            List<int> nTokens = new List<int>();
            int temp;

            foreach (int st in cmTokens)
            {
                temp = st;

                if (mid == 1)
                {
                    if (temp < 2000000)
                    {
                        nTokens.Add(temp);
                    }
                }
                else if (mid == 2)
                {
                    if (temp >= 4000000 && temp < 5000000)
                    {
                        nTokens.Add(temp);
                    }
                }
                else if (mid == 3)
                {
                    if (temp >= 5000000 && temp < 6000000)
                    {
                        nTokens.Add(temp);
                    }
                }
            }

            return nTokens;
        }

        public static List<int> FODerivative()
        {
            return foDerivative;
        }

        /// <summary>
        /// mid ≤ 0 gives null. Mids 1 to 3 return the stored lists themselves, filled by
        /// ExchangeCode "FUTIDX", "FUTSTK" and "83" respectively. Any other mid gives a new empty
        /// list.
        /// </summary>
        public static List<int> FODerivative(int mid)
        {
            if (mid <= 0)
                return null;

            List<int> tokenlist = new List<int>();

            switch (mid)
            {
                case 1:
                    tokenlist = foDerivative;
                    break;
                case 2:
                    tokenlist = BSEfoDerivative;
                    break;
                case 3:
                    tokenlist = MCXfoderivative;
                    break;
            }

            return tokenlist;
        }

        public static List<int> CURDerivative()
        {
            return curDerivative;
        }

        /// <summary>
        /// Reads any column of the token's row by name. It returns "" when sm is unset, the token
        /// is unknown, or the column does not exist.
        /// </summary>
        public static string Info(int token, string field)
        {
            if (sm == null)
                return "";

            if (sm.ContainsKey(token))
            {
                DataRow dr = sm[token];
                if (dr.Table.Columns.Contains(field))
                    return Convert.ToString(dr[field]);
            }

            return "";
        }

        /// <summary>
        /// Looks up four keys in order. For example, ticker "ABC", series "EQ" and market name "M"
        /// try "ABCEQM", then "ABC|EQ|M", then "ABCXXM", then "ABC|XX|M". The "XX" retry happens
        /// only for "EQ", and 0 means no match.
        /// </summary>
        public static int Token(int mid, string ticker, string series)
        {
            // The market name must equal the ExchangeCode text stored in the keys for any match to
            // occur.
            string exchange = Core.UC.GetMarketName(mid);

            string key = string.Concat(ticker, series, exchange);
            if (tickerToken.ContainsKey(key))
                return tickerToken[key];

            key = string.Concat(new string[] { ticker, "|", series, "|", exchange });
            if (allscripsToken.ContainsKey(key))
                return allscripsToken[key];

            if (series == "EQ")
            {
                series = "XX";
                key = string.Concat(ticker, series, exchange);
                if (tickerToken.ContainsKey(key))
                    return tickerToken[key];

                key = string.Concat(new string[] { ticker, "|", series, "|", exchange });
                if (allscripsToken.ContainsKey(key))
                    return allscripsToken[key];
            }
            return 0;
        }

        /// <summary>
        /// The strike must match the text stored from the StrikePrice column exactly, and 0 means
        /// no match.
        /// </summary>
        public static int Token(string exchange, string ticker, string series, string expiry, string optionType, string strikePrice)
        {
            string key = string.Concat(new string[] { ticker, series, exchange, expiry, optionType, strikePrice });
            if (!tickerToken.ContainsKey(key))
                return 0;
            else
                return tickerToken[key];
        }

        /// <summary>
        /// When the ticker map is unset or empty, this shows an error, logs out and ends the
        /// process. Otherwise it returns the token for a full key, or 0.
        /// </summary>
        public static int Token(string midTickerSeries)
        {
            if (tickerToken == null || tickerToken.Count <= 0)
            {
                DialogResult dr;
                dr = Core.ConfirmBox.Show("Exception occured due to improper login session/segments enabled. Server Will be Logged Out", Core.ConfirmBox.Buttons.OK, Core.ConfirmBox.Icons.Error);
                string Logoutmess = Core.WebProcess.Logout();
                Environment.Exit(0);
            }

            if (!tickerToken.ContainsKey(midTickerSeries))
                return 0;
            else
                return tickerToken[midTickerSeries];
        }


        public static string Ticker(int token)
        {
            if (sm == null)
                return "";

            if (sm.ContainsKey(token))
            {
                return Convert.ToString(sm[token]["TickerName"]);
            }

            return "";
        }


        public static System.Data.DataRow SymbolDetails(int token)
        {
            if (sm == null)
                return null;

            if (!sm.ContainsKey(token))
                return null;

            return sm[token];
        }

        public static bool Exist(int token)
        {
            if (sm != null)
                return sm.ContainsKey(token);
            else
                return false;
        }

        public static string Name(int token)
        {
            if (sm == null)
                return "";

            if (sm.ContainsKey(token))
            {
                return Convert.ToString(sm[token]["ScripName"]);
            }

            return "";
        }

        /// <summary>
        /// Compares the token's Expiry text with "NSEFO": on a match it returns TickerName,
        /// otherwise ScripName with "$$" removed. An unknown token gives "".
        /// </summary>
        public static string DisplayName(int token)
        {
            if (ExpDate(token) != "NSEFO")
                return Name(token).Replace("$$", "");
            else
                return Ticker(token);
        }

        /// <summary>
        /// Turns yyyyMMdd text into "dd-MM-yyyy" and returns "" for "NSEFO". Text shorter than six
        /// characters makes Substring throw, and parts that fail to parse become 0, which the
        /// DateTime constructor rejects.
        /// </summary>
        private static string GetDisplayDate(string p)
        {
            if (p == "NSEFO")
                return "";

            int y;
            bool tk = int.TryParse(p.Substring(0, 4), out y);
            int m;
            bool lp = int.TryParse(p.Substring(4, 2), out m);
            int d;
            bool fr = int.TryParse(p.Substring(6), out d);

            DateTime dt = new DateTime(y, m, d);
            return dt.ToString("dd-MM-yyyy");
        }

        public static string MarketName(int token)
        {
            if (sm == null)
                return "";

            if (sm.ContainsKey(token))
            {
                return Convert.ToString(sm[token]["Exchange"]);
            }

            return "";
        }

        /// <summary>
        /// Maps the row's Exchange text to an id through Core.UC, and returns 0 for an unknown
        /// token.
        /// </summary>
        public static int MarketID(int token)
        {
            if (sm == null)
                return 0;

            if (sm.ContainsKey(token))
            {
                string exType = Convert.ToString(sm[token]["Exchange"]);
                return Core.UC.GetMarketID(exType);
            }

            return 0;
        }

        public static string ExType(int token)
        {
            if (sm == null)
                return "";

            if (sm.ContainsKey(token))
            {
                return Convert.ToString(sm[token]["SegmentCode"]);
            }

            return "";
        }

        public static string Series(int token)
        {
            if (sm == null)
                return "";

            if (sm.ContainsKey(token))
            {
                return Convert.ToString(sm[token]["Series"]);
            }

            return "";
        }

        public static string StrikePrice(int token)
        {
            if (sm == null)
                return "";

            if (sm.ContainsKey(token))
            {
                return Convert.ToString(sm[token]["StrikePrice"]);
            }

            return "";
        }

        /// <summary>
        /// Text that fails to parse is formatted as 0.
        /// </summary>
        public static string FormatPriceForSegment(int token, string value)
        {
            double temp;
            bool b = double.TryParse(value, out temp);
            return FormatPriceForSegment(token, temp);
        }

        /// <summary>
        /// Uses the token's DecimalLocator, or 0 when unknown, as the index. For example, a locator
        /// of 2 divides by Mult[2] and formats with Format[2].
        /// </summary>
        public static string FormatPriceForSegment(int token, double value)
        {
            int pl = Segment(token);
            double p = value / Mult[pl];

            return p.ToString(Format[pl]);
        }

        public static string PriceFormatString(int token)
        {
            int pl = Segment(token);
            return Format[pl];
        }

        public static string MktLot(int token)
        {
            if (sm == null)
                return "";

            if (sm.ContainsKey(token))
            {
                return Convert.ToString(sm[token]["MinimumLotQnt"]);
            }

            return "";
        }

        public static string OPType(int token)
        {
            if (sm == null)
                return "";

            if (sm.ContainsKey(token))
            {
                return Convert.ToString(sm[token]["OptionType"]);
            }

            return "";
        }

        public static string ExpDate(int token)
        {
            if (sm == null)
                return "";

            if (sm.ContainsKey(token))
            {
                return Convert.ToString(sm[token]["Expiry"]);
            }

            return "";
        }

        public static string T2T(int token)
        {
            if (sm == null)
                return "";

            if (sm.ContainsKey(token))
            {
                return Convert.ToString(sm[token]["T2T"]);
            }

            return "";
        }

        public static string SType(int token)
        {
            if (sm == null)
                return "";

            if (sm.ContainsKey(token))
            {
                return Convert.ToString(sm[token]["SType"]);
            }

            return "";
        }

        public static int PeerGroupId(int mid, int token)
        {
            string ticker = Ticker(token);
            return Groups.PeerGroupId(mid, ticker);
        }

        public static List<int> PeerGroupList(int mid, int peerGroupId)
        {
            return Groups.PeerGroupList(mid, peerGroupId);
        }

        public static string UnderLyingToken(int token)
        {
            if (sm == null)
                return "";
            if (sm.ContainsKey(token))
            {
                return Convert.ToString(sm[token]["UnderlyingToken"]);
            }
            return "";
        }

        public static string AssetClass(int token)
        {
            if (sm == null)
                return "";
            if (sm.ContainsKey(token))
            {
                return Convert.ToString(sm[token]["AssetClass"]);
            }
            return "";
        }

        public static List<int> CashInFO(int mid)
        {
            List<int> nTokens = new List<int>();
            int temp;

            foreach (int st in Cifo)
            {
                temp = st;

                if (mid == 1)
                {
                    if ((temp >= 1000000) && (temp < 4000000))
                    {
                        nTokens.Add(temp);
                    }
                }
                else if (mid == 2)
                {
                    if (temp >= 4000000 && temp < 5000000)
                    {
                        nTokens.Add(temp);
                    }
                }
                else if (mid == 3)
                {
                    if (temp >= 5000000 && temp < 6000000)
                    {
                        nTokens.Add(temp);
                    }
                }
            }

            return nTokens;
        }

        public static List<int> CashInFOwithIndex(int mid)
        {
            List<int> nTokens = new List<int>();
            int temp;

            foreach (int st in Cifoidx)
            {
                temp = st;

                if (mid == 1)
                {
                    if ((temp >= 1000000) && (temp < 4000000))
                    {
                        nTokens.Add(temp);
                    }
                }
                else if (mid == 2)
                {
                    if (temp >= 4000000 && temp < 5000000)
                    {
                        nTokens.Add(temp);
                    }
                }
                else if (mid == 3)
                {
                    if (temp >= 5000000 && temp < 6000000)
                    {
                        nTokens.Add(temp);
                    }
                }
            }

            return nTokens;
        }

        /// <summary>
        /// For month 1 or 2 it keeps futures (OptionType "XX") of exactly that month. From month 3
        /// up it keeps that month and all later ones.
        /// </summary>
        public static List<int> FutMonthToks(int mid, int month)
        {
            List<int> nTokens = new List<int>(), futr_tokens = FODerivative(mid);

            if (month < 3)
            {
                IEnumerable<int> t = from s in futr_tokens where (FOMonth(s) == month) && (OPType(s) == "XX") select s;

                nTokens = t.ToList<int>();
            }
            else
            {
                IEnumerable<int> fe = from strg in futr_tokens where (FOMonth(strg) >= month) && (OPType(strg) == "XX") select strg;
                nTokens = fe.ToList<int>();
            }

            return nTokens;
        }

        /// <summary>
        /// Returns the row's DecimalLocator, used as the index into Mult and Format. It is 0 for an
        /// unknown token or unparsable text.
        /// </summary>
        public static int Segment(int token)
        {
            int pl = 0;
            if (sm == null)
                return 0;

            DataRow r;
            if (sm.TryGetValue(token, out r))
            {
                bool apricity =
                    int.TryParse(Convert.ToString(sm[token]["DecimalLocator"]), out pl);
            }

            return pl;
        }

        public static int InstrumentType(int token)
        {
            int it = 0;
            if (sm == null)
                return 0;

            DataRow r;
            if (sm.TryGetValue(token, out r))
            {
                bool apricity =
                    int.TryParse(Convert.ToString(sm[token]["InstrumentType"]), out it);
            }

            return it;
        }

        public static int TokenOriginal(int token)
        {
            int ot = 0;
            if (sm == null)
                return 0;

            DataRow r;
            if (sm.TryGetValue(token, out r))
            {
                bool apricity =
                    int.TryParse(Convert.ToString(sm[token]["OriginalToken"]), out ot);
            }

            return ot;
        }

        /// <summary>
        /// Returns the row's Month value. It gives 0 for any token while sm holds fewer than 19
        /// entries, and for unknown tokens.
        /// </summary>
        public static int FOMonth(int token)
        {
            int fom = 0;
            if (sm == null || sm.Count < 19)
                return 0;

            DataRow r;
            if (sm.TryGetValue(token, out r))
            {
                bool apricity =
                    int.TryParse(Convert.ToString(sm[token]["Month"]), out fom);
            }
            return fom;
        }

        public static double Ticksize(int token)
        {
            if (sm == null)
                return 0.0;

            double tickSize = 0;
            DataRow r;
            if (sm.TryGetValue(token, out r))
            {
                bool sf =
                    double.TryParse(Convert.ToString(sm[token]["TickSize"]), out tickSize);
            }
            return tickSize;
        }

        /// <summary>
        /// Maps a 1-based id onto instrumentname: 1 gives "FUTIDX", while 0 or anything past the
        /// array's 11 entries gives "".
        /// </summary>
        public static string insname(int insid)
        {
            string ss = "";
            if (insid >= 1 && (insid - 1) < instrumentname.Length)
            {
                ss = instrumentname[insid - 1];
            }

            return ss;
        }

        /// <summary>
        /// The key is TickerName followed by the market's ExchangeCode text. It returns a new array
        /// each call, or null when the pair is unknown.
        /// </summary>
        public static string[] GetSeriesTicker(string tickermarketname)
        {
            if (SeriesTicker.ContainsKey(tickermarketname))
            {
                return SeriesTicker[tickermarketname].ToArray();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Names the Instrument enum member for the stored InstrumentType. It returns "" for a type
        /// ≤ 0, and Enum.GetName gives null for a value the enum does not define.
        /// </summary>
        public static string GetInstrumentName(int token)
        {
            int itype = InstrumentType(token);

            if (itype <= 0) return "";
            return Enum.GetName(typeof(Instrument), itype);
        }

        /// <summary>
        /// Returns the lot value stored from d[7] of the contract line, or 0 when the token has no
        /// contract info.
        /// </summary>
        public static int CommodityQuatationUnit(int token)
        {
            if (!CommContractInfo.ContainsKey(token))
                return 0;

            return CommContractInfo[token].MinLotQty;
        }

        public static Contractinfo CommodityInfo(int token)
        {
            if (!CommContractInfo.ContainsKey(token))
                return null;
            return CommContractInfo[token];
        }

        public static string GetDpr(int token)
        {
            if (!CommDprInfo.ContainsKey(token))
                return "";

            return CommDprInfo[token];
        }

        /// <summary>
        /// Returns 1 when the token has no contract info, so a caller multiplying by it keeps its
        /// value.
        /// </summary>
        public static double CommodityMultiplier(int token)
        {
            return CommContractInfo.ContainsKey(token) ? CommContractInfo[token].Multiplier : 1;
        }

        /// <summary>
        /// Maps instrument names to market names as the switch lists them; any other name gives "".
        /// </summary>
        public static string GetSegmentName(int token)
        {
            string instrument = GetInstrumentName(token);
            string marketname = "";

            switch (instrument.ToUpper())
            {
                case "FUTIDX":
                case "FUTSTK":
                case "IRF":
                case "INVITF":
                    marketname = "NSEFO";
                    break;
                case "OPTIDX":
                    marketname = "BSEFO";
                    break;
                case "OPTSTK":
                case "OPTEX":
                case "OPTSUR":
                    marketname = "CM";
                    break;
                case "OPTCUR":
                case "OPTIRT":
                    marketname = "MCXFO";
                    break;
            }
            return marketname;
        }
        #endregion

        #region helpers

        static bool HasRows(DataRow[] er)
        {
            return er != null && er.Length >= 1;
        }

        /// <summary>
        /// True only for NSEFO tokens with Month 1 whose expiry is before the server's date. A
        /// blank or malformed expiry makes ParseExact throw.
        /// </summary>
        static bool IsExpiredNearContract(int t)
        {
            if (FOMonth(t) == 1 && ExType(t) == "NSEFO")
            {
                return DateTime.ParseExact(ExpDate(t), "yyyyMMdd", CultureInfo.InvariantCulture) < Core.LoginManager.GetLTDateFromServer(1);
            }
            return false;
        }

        /// <summary>
        /// Unlike the expired check, it does not test the segment. Any Month 1 token whose expiry
        /// is on or after the server's date qualifies.
        /// </summary>
        static bool IsCurrentNearContract(int ft)
        {
            if (FOMonth(ft) == 1)
            {
                return DateTime.ParseExact(ExpDate(ft), "yyyyMMdd", CultureInfo.InvariantCulture) >= Core.LoginManager.GetLTDateFromServer(1);
            }
            return false;
        }

        /// <summary>
        /// Restricts the rollover file's deserialization to mscorlib types named System.String,
        /// System.Int32 or starting with "System.Collections.Generic.". Any other type throws
        /// SerializationException, and an allowed name is resolved with Type.GetType, throwing if
        /// it cannot be found.
        /// </summary>
        private sealed class NearTokenBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                bool allowed = assemblyName != null && typeName != null
                    && assemblyName.StartsWith("mscorlib", StringComparison.Ordinal)
                    && (typeName.StartsWith("System.Collections.Generic.", StringComparison.Ordinal)
                        || typeName == "System.String" || typeName == "System.Int32");
                if (!allowed)
                    throw new SerializationException("Unexpected type in token file: " + typeName);
                return Type.GetType(typeName + ", " + assemblyName, true);
            }
        }

        #endregion
    }
}
