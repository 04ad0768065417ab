/*
 * Loads group memberships and reference fields for tickers, per market, and answers static lookups
 * on them. The static constructor first reads an optional group-map text into four arrays of names
 * indexed by id: peer groups, sectors, BSE groups and MCX sectors. Then, for each active market id
 * below 5, it decrypts that market's group file into a Gd instance. Each record maps a ticker to a
 * code, ISIN, share count, face value and other fields, and adds resolved tokens to lists per peer
 * group, sector and BSE group. All of this is filled once before first use. The public getters
 * only read the shared static data and return "", 0, -1 or null when a market or key is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Core;
using System.IO;
using AppLogs;

namespace Symbols
{
    public class Groups
    {

        
        public Groups()
        {
        }
        /// <summary>
        /// Name tables filled by ProcessMap: a slot's index is the id and its value is the name,
        /// and slots the map never sets stay null. Their sizes are fixed in the static constructor.
        /// </summary>
        static string[] peerGroup, sectors, bseGroup,MCXSectors;
        /// <summary>
        /// One slot per market id, 0 to 4. A slot stays null unless that market is in
        /// UC.ActiveMarket, and every lookup below checks for that null.
        /// </summary>
        static Gd[] gd=new Gd[5];
        /// <summary>
        /// Base path that GroupsUpdate extends with the market id and SymDm.GROUP_FILE to find each
        /// market's file.
        /// </summary>
        static string sPath = Path.Combine(LoginManager.AllUsersPath, SymDm.GROUPSPATH);

        /// <summary>
        /// Holds one market's parsed group file. Each dictionary is created empty here, exposed
        /// through a read-only property and filled only by GroupsUpdate and its insert helpers.
        /// Callers get the live dictionaries, not copies.
        /// </summary>
        class Gd
        {
            #region Private Members
            private Dictionary<int, List<int>> _peerGroupList;
            private Dictionary<int, List<int>> _sectorList;
            private Dictionary<string, List<int>> _bseGroupList;
            private Dictionary<int, List<int>> _mcxCashSecList;
            private Dictionary<string, int> _code4Tkr;
            private Dictionary<string, Dictionary<string,string>> _grpId4Tkr;
            Dictionary<string, long> _tshares;
             Dictionary<string, string> _isinNumber;
             Dictionary<string, string> _tickerISIN;
             Dictionary<string, string> _reuscode;
             Dictionary<string, string> _facevalue;
        public Gd()
        {
             _peerGroupList = new Dictionary<int, List<int>>();
             _sectorList = new Dictionary<int, List<int>>();
              _bseGroupList = new Dictionary<string, List<int>>();
             _mcxCashSecList = new Dictionary<int, List<int>>();
             _code4Tkr = new Dictionary<string, int>();
             _grpId4Tkr = new Dictionary<string, Dictionary<string,string>>();
             _tshares = new Dictionary<string, long>();
             _isinNumber = new Dictionary<string, string>();
             _tickerISIN = new Dictionary<string, string>();
             _reuscode = new Dictionary<string, string>();
             _facevalue = new Dictionary<string, string>();

        }
        #endregion
            #region Public Interface
        public Dictionary<int, List<int>> peerGroupList
        {
            get { return _peerGroupList; }
        }
        public Dictionary<int, List<int>> sectorList
        {
            get { return _sectorList; }
        }
        public Dictionary<string, List<int>> bseGroupList
        {
            get { return _bseGroupList; }
        }
        public Dictionary<int, List<int>> mcxCashSecList
        {
            get { return _mcxCashSecList; }
        }
        public Dictionary<string, int> Code4Tkr
        {
            get { return _code4Tkr; }
        }       
        public Dictionary<string, Dictionary<string,string>> GroupId4Ticker
        {
            get { return _grpId4Tkr; }
        }
        public Dictionary<string, long> Tshares
        {
            get
            {
                return _tshares;
            }
        }
        public Dictionary<string, string> IsinNumber
        {
            get
            {
                return _isinNumber;
            }
        }
        public Dictionary<string, string> FaceValue
        {
            get
            {
                return _facevalue;
            }
        }

        /// <summary>
        /// Keyed by the untrimmed first field of a record and holding its third field as given.
        /// GetALtticker reads it.
        /// </summary>
        public Dictionary<string, string> IsinTicker
        {
            get
            {
                return _tickerISIN;
            }
        }
        public Dictionary<string, string> ReusCode
        {
            get
            {
                return _reuscode;
            }
        }
        #endregion
        }
        /// <summary>
        /// Runs once, before any static member is used. A missing map file leaves s empty, so
        /// ProcessMap returns at once and every name table stays all null, yet the group files are
        /// still loaded.
        /// </summary>
        static Groups()
        {
            string gmap = Path.Combine(ProfileManager.HomeDir, UMap.GROUPMAP_FILE);
            string s = ""; 
             if (File.Exists(gmap)) { s=File.ReadAllText(gmap); }
            peerGroup = new string[100];
            sectors = new string[150];
            bseGroup = new string[10];
            MCXSectors = new string[50];
            // ProcessMap must run after the arrays are allocated, because it writes into them by
            // index.
            ProcessMap(s);
            ProcessGroups();
        }

        /// <summary>
        /// Splits the map text into sections and gives each section to one name table. Fewer than
        /// three sections means no table is filled. A fourth section, when present, fills the MCX
        /// sectors.
        /// </summary>
        static void ProcessMap(string gmap)
        {
            if (gmap == null || gmap.Trim() == "") return;
            string[] sArr = gmap.Split(new[] { p.val }, StringSplitOptions.RemoveEmptyEntries);
            if (sArr.Length < 3) return;            
            SplitUpdate(sArr[0], peerGroup);
            SplitUpdate(sArr[1], sectors);
            SplitUpdateBG(sArr[2], bseGroup);
            if (sArr.Length > 3) SplitUpdate(sArr[3], MCXSectors);
        }

        /// <summary>
        /// Each "|" entry is "name&lt;TAB&gt;id", and the parsed id picks the slot, so "Metals\t7"
        /// sets group[7]. Entries whose id does not parse are skipped, and a later entry with the
        /// same id replaces an earlier one.
        /// </summary>
        static void SplitUpdate(string p, string[] group)
        {
                string[] values = p.Split(new[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string s in values)
                {
                    string[] items = s.Split(new char[] { '\t' });
                    if (items.Length >= 2)
                    {
                        int n;
                        if (Int32.TryParse(items[1].Trim(), out n))
                            group[n] = items[0].Trim();
                    }
                }
        }
       
        /// <summary>
        /// Unlike SplitUpdate, the slot comes from the entry's position, not from a parsed number.
        /// The first entry is skipped. For "h|A\tx|B", slot 1 gets "A" and slot 2 gets "B".
        /// </summary>
        static void SplitUpdateBG(string p,string[] group)
        {
            string[] values = p.Split(new[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
            for (int j = 1; j < values.Length; j++)
            {
                string[] items = values[j].Split(new char[] { '\t' });
                if (items.Length >= 1)
                {

                        group[j] = items[0].Trim();
                }
            }

        }
        /// <summary>
        /// Returns the array index of the name, or -1 when it is absent. The match is exact and
        /// case-sensitive.
        /// </summary>
        public static int SectorId(string sectorName)
        {
            return Array.IndexOf<string>(sectors, sectorName);
        }

        /// <summary>
        /// Market id 3 searches the MCX sector table; every other id uses the general sector table.
        /// </summary>
        public static int SectorId(int mid,string sectorName)
        {
            if (mid == 3) return Array.IndexOf<string>(MCXSectors, sectorName);
            else return Array.IndexOf<string>(sectors, sectorName);
        }

        /// <summary>
        /// Returns the shared array itself, so writing into it changes what SectorId finds.
        /// </summary>
        public static string[] Sectors()
        {
            return sectors;
        }

        public static string[] Sectors(int mid)
        {
            if (mid == 3) return MCXSectors;
            else return sectors;
        }

        public static string[] BSEGroupId()
        {
            return bseGroup;
        }

        /// <summary>
        /// Only active market ids below gd.Length get a Gd and a load. Others leave their slot
        /// null.
        /// </summary>
        static void ProcessGroups()
        {
            
            for (int n = UC.ActiveMarket.Count, s = 0; s < n; ++s)
            {
                int d=UC.ActiveMarket[s];
                if (gd.Length>d) { gd[UC.ActiveMarket[s]] = new Gd(); GroupsUpdate(UC.ActiveMarket[s]); }
            }
        }

        /// <summary>
        /// Reads and decrypts one market's file. Records are separated by "|" and fields by
        /// SymDm.FIELD, and a record needs at least 9 fields with a non-blank ticker in field 0.
        /// For most maps the first record for a ticker wins, but GroupId4Ticker is overwritten by
        /// later ones. Any exception is logged and ends the load, and entries already added stay in
        /// place.
        /// </summary>
        static void GroupsUpdate(int mid)
        {
            try
            {
                string gFile = sPath + mid + SymDm.GROUP_FILE;
                if (!File.Exists(gFile)) return;
                byte[] gbytes = File.ReadAllBytes(gFile);
                string gText = Encrypt.Decrypt(gbytes);
                if (gText == null || gText == "") return;

                string[] items = gText.Split(new[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string itt in items)
                {
                    string itm = itt.Trim();
                    if (itm == "") continue;
                    string[] obj = itm.Split(new string[] { SymDm.FIELD }, StringSplitOptions.None);
                    if (obj.Length < 9) continue;
                    string tkr = obj[0].Trim(); 
                    if (tkr == "") continue;

                    if (!gd[mid].IsinTicker.ContainsKey(obj[0]))
                        gd[mid].IsinTicker.Add(obj[0], obj[2]);

                    if (!gd[mid].Code4Tkr.ContainsKey(tkr))
                    {
                        int scrcd;
                        if (int.TryParse(obj[1], out scrcd)) { gd[mid].Code4Tkr.Add(tkr, scrcd); }
                    }
                    // Only tickers that resolve to a positive token get group memberships or the
                    // share, ISIN, face-value and code fields below. Code4Tkr and IsinTicker are
                    // filled before this check.
                    int token = Symbols.Token(mid, tkr);
                    if (token > 0)
                    {
                        int pg, sc ;
                        // When a group field does not parse, pg or sc stays 0. InsertGroup then
                        // skips that group, and InsertGid4Ticker stores "0".
                        bool pgd = int.TryParse(obj[3], out pg);
                        bool scd = int.TryParse(obj[4], out sc);
                        string Bg = obj[5];
                        InsertGid4Ticker(mid,tkr,pg,sc,Bg);
                        // For market 3, the group memberships go to underlying futures whose
                        // FOMonth is 1. The ticker's own token goes only into mcxCashSecList,
                        // under its sector.
                        if (mid == 3)
                        {
                            List<int> tk = Symbols.UnderlyingFutures(token);
                            // With no underlying futures, continue moves to the next record, so
                            // this ticker gets none of the share, ISIN, face-value or code fields
                            // below.
                            if (tk == null) continue;
                            foreach (var nToken in tk)
                            {
                                if (Symbols.FOMonth(nToken)==1)
                                    InsertGroup(mid, nToken, pg, sc, Bg);
                            }
                            InsertGroup(mid, token, sc);
                        }
                        else InsertGroup(mid, token, pg, sc, Bg);
                        if (!gd[mid].Tshares.ContainsKey(tkr))
                        {
                            long ltsh;
                            if (Int64.TryParse(obj[6].Trim(), out ltsh))
                                gd[mid].Tshares.Add(tkr, ltsh);
                        }
                        if (!gd[mid].IsinNumber.ContainsKey(tkr))
                        {
                            var isin = obj[7].Trim();
                            if (isin != null)
                                if (isin.Trim() != "")
                                    gd[mid].IsinNumber.Add(tkr, isin);

                        }
                        // Runs only when the record has a tenth field; text that is not a number
                        // is skipped. Example: "10" is stored as
                        // "10.00".
                        if (!gd[mid].FaceValue.ContainsKey(tkr)&& (obj.Length > 9))
                        {
                                decimal fiv;
                                string fval = decimal.TryParse(obj[9], out fiv) ? fiv.ToString("0.00") : "";
                                if (fval.Trim() != "") gd[mid].FaceValue.Add(tkr, fval);

                        }

                        // Stores the trimmed ninth field, even when it is empty.
                        if (!gd[mid].ReusCode.ContainsKey(tkr) && (obj.Length > 8))
                        {
                            var reusc = obj[8].Trim();
                            gd[mid].ReusCode.Add(tkr, reusc);

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logs.Write(ex);

            }
           
        }


        /// <summary>
        /// Replaces any earlier entry for the ticker, so the last record for a ticker decides its
        /// group ids. Both ids are kept as decimal text.
        /// </summary>
        static void InsertGid4Ticker(int mid,string tkr, int pg, int sec, String bg)
        {
            var grpDetails = new Dictionary<string, string>();
            grpDetails.Add(UMap.FLD_PEERGROUP, pg.ToString());
            grpDetails.Add(UMap.FLD_SECTOR, sec.ToString());
            grpDetails.Add(UMap.FLD_BSEGROUP, bg);
            gd[mid].GroupId4Ticker[tkr] = grpDetails;
        }


        /// <summary>
        /// Appends the token to the list for each group it belongs to. A peer group or sector of 0
        /// or less is skipped, as is an empty BSE group. A token listed twice in the file is added
        /// twice.
        /// </summary>
        static void InsertGroup(int mid, int t, int pg, int sec, string bg)
        {
            if (pg > 0)
            {
                if (gd[mid].peerGroupList.ContainsKey(pg))
                    gd[mid].peerGroupList[pg].Add(t);
                else
                {
                    var z = new List<int>();
                    z.Add(t);
                    gd[mid].peerGroupList[pg] = z;
                }
            }
            if (sec > 0)
            {
                if (gd[mid].sectorList.ContainsKey(sec))
                    gd[mid].sectorList[sec].Add(t);
                else
                {
                    var z = new List<int>();
                    z.Add(t);
                    gd[mid].sectorList[sec] = z;
                }
            }
            if (bg != "")
            {
                if (gd[mid].bseGroupList.ContainsKey(bg))
                    gd[mid].bseGroupList[bg].Add(t);
                else
                {
                    var z = new List<int>();
                    z.Add(t);
                    gd[mid].bseGroupList[bg] = z;
                }
            }
        }
        /// <summary>
        /// Keeps MCX cash tokens apart from the futures grouped by the other overload. Only
        /// positive sector ids are stored.
        /// </summary>
        static void InsertGroup(int mid, int t, int sec)
        {
            
            if (sec > 0)
            {
                if (gd[mid].mcxCashSecList.ContainsKey(sec))
                    gd[mid].mcxCashSecList[sec].Add(t);
                else
                {
                    var z = new List<int>();
                    z.Add(t);
                    gd[mid].mcxCashSecList[sec] = z;
                }
            }

        }

        /// <summary>
        /// Returns "" for a market id out of range, an inactive market or an unknown ticker.
        /// Otherwise it returns the stored code as decimal text.
        /// </summary>
        public static string ScripCode(int mid,string tickerName)
        {
            if (gd == null || gd.Length < 1 || gd.Length <= mid) return "";
            if (gd[mid] == null || !gd[mid].Code4Tkr.ContainsKey(tickerName)) return "";

            return gd[mid].Code4Tkr.ContainsKey(tickerName) ? gd[mid].Code4Tkr[tickerName].ToString() : "";
        }

        /// <summary>
        /// Returns -1 when the market is not loaded or the ticker has no entry. A ticker whose
        /// peer-group field did not parse returns 0, because "0" was stored.
        /// </summary>
        public static int PeerGroupId(int mid,string tickerName)
        {
            if (gd == null || gd.Length < 1) return -1;
            if (gd[mid] == null || !gd[mid].GroupId4Ticker.ContainsKey(tickerName)) return -1;
            if (!gd[mid].GroupId4Ticker.ContainsKey(tickerName)) return -1;
            int pgId;
            bool parsed = int.TryParse(gd[mid].GroupId4Ticker[tickerName][UMap.FLD_PEERGROUP], out pgId);
            return pgId;
        }
        /// <summary>
        /// Returns the stored list itself, so a caller that changes it changes what every later
        /// caller sees. Null means no token was added under that id.
        /// </summary>
        public static List<int> PeerGroupList(int mid,int peerGroupId)
        {
            if (gd == null || gd.Length < 1) return null;
            if (gd[mid] == null || !gd[mid].peerGroupList.ContainsKey(peerGroupId)) return null;
            return gd[mid].peerGroupList.ContainsKey(peerGroupId) ? gd[mid].peerGroupList[peerGroupId] : null;
        }
        public static List<int> BSEGroupList(int mid,string bseGroupId)
        {
            if (gd == null || gd.Length < 1) return null;
            if (gd[mid] == null || !gd[mid].bseGroupList.ContainsKey(bseGroupId)) return null;
            return gd[mid].bseGroupList.ContainsKey(bseGroupId) ? gd[mid].bseGroupList[bseGroupId] : null;
        }
        public static List<int> SectorialList(int mid,int sectorialId)
        {
            if (gd == null || gd.Length < 1) return null;
            if (gd[mid] == null || !gd[mid].sectorList.ContainsKey(sectorialId)) return null;
            return gd[mid].sectorList.ContainsKey(sectorialId) ? gd[mid].sectorList[sectorialId] : null;
        }

        public static List<int> MCXCashSecList(int mid, int sectorialId)
        {
            if (gd == null || gd.Length < 1) return null;
            if (gd[mid] == null || !gd[mid].mcxCashSecList.ContainsKey(sectorialId)) return null;
            return gd[mid].mcxCashSecList.ContainsKey(sectorialId) ? gd[mid].mcxCashSecList[sectorialId] : null;
        }

        /// <summary>
        /// Resolves the name to an id first. An unknown name gives -1, and lists are only keyed by
        /// positive ids, so the result is null.
        /// </summary>
        public static List<int> SectorialList(int mid,string sectorName)
        {
            return Groups.SectorialList(mid, Groups.SectorId(mid, sectorName));
        }

        /// <summary>
        /// For market 3 the name is looked up in the MCX sector table; for other markets it is
        /// looked up in the general sector table.
        /// </summary>
        public static List<int> MCXCashSecList(int mid, string sectorName)
        {
            return Groups.MCXCashSecList(mid, Groups.SectorId(mid, sectorName));
        }

        /// <summary>
        /// Returns 0 both when the market is not loaded and when the ticker has no parsed share
        /// count.
        /// </summary>
        public static long GetTotalShares(int mid, String tic)
        {
            if (gd == null || gd.Length <= 0) return 0;
            if (gd[mid] == null || !gd[mid].Tshares.ContainsKey(tic)) return 0;
            return  gd[mid].Tshares[tic];
        }

        public static string GetIsinNumber(int mid, String tic)
        {
            if (gd == null || gd.Length <= 0) return "";
            if (gd[mid] == null || !gd[mid].IsinNumber.ContainsKey(tic)) return "";
            return gd[mid].IsinNumber[tic];
        }

        /// <summary>
        /// Returns the ticker whose ISIN matches, or "" when the requested market holds no such
        /// ISIN. When a market is searched but has no match, FirstOrDefault gives a default pair
        /// whose Key is null, so the next market is tried.
        /// </summary>
        public static string getisinticker(int mid, String isin)
        {
           
            if (gd == null || gd.Length <= 0) return "";
            string val = "";
            if (gd[mid] == null || !gd[mid].IsinNumber.ContainsValue(isin)) return "";
            // Searches markets 1 and 2 first, skipping one that is not active, then the requested
            // market. With duplicate values
            // the first entry found is returned.
            if (gd[1] != null)
            {
                var c1 = gd[1].IsinNumber.FirstOrDefault(x => x.Value == isin);
                val = c1.Key;
            }
            if ((val == "" || val == null) && gd[2] != null)
            {
                var c2 = gd[2].IsinNumber.FirstOrDefault(x => x.Value == isin);
                val = c2.Key;
            }            
            if (val == "" || val == null)
                val = gd[mid].IsinNumber.FirstOrDefault(x => x.Value == isin).Key;
            return val;
        }

        /// <summary>
        /// Face values are stored already formatted with two decimals, so this returns text such as
        /// "10.00", or "" when none was stored.
        /// </summary>
        public static string GetFaceValue(int mid, String tic)
        {
            if (gd == null || gd.Length <= 0) return "";
            if (gd[mid] == null || !gd[mid].FaceValue.ContainsKey(tic)) return "";
            return gd[mid].FaceValue[tic];
        }

        /// <summary>
        /// Reads the value GroupsUpdate took from the third field of the record with this ticker.
        /// </summary>
        public static string GetALtticker(int mid, String tic)
        {
            if (gd == null || gd.Length <= 0) return "";
            if (gd[mid] == null || !gd[mid].IsinTicker.ContainsKey(tic)) return "";
            return gd[mid].IsinTicker[tic];
        }

        /// <summary>
        /// Can return an empty string even for a known ticker, because the trimmed field is stored
        /// as it stands.
        /// </summary>
        public static string GetReusterCode(int mid, String tic)
        {
            if (gd == null || gd.Length <= 0) return "";
            if (gd[mid] == null || !gd[mid].ReusCode.ContainsKey(tic)) return "";
            return gd[mid].ReusCode[tic];
        }

    }
}
