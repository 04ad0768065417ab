/*
 * Keeps, for each of up to five market ids, index names grouped by type, a case-insensitive table
 * from short names to stored strings, and a map from names to integer tokens. IdxInit creates a
 * market's SIData, fills the grouped names from a delimited string or the saved .indx file, then
 * loads the saved .idata table. UpdateAssociation, which needs IdxInit first, replaces table
 * entries for fixed groups, rebuilds the token map and writes both files. The query methods read
 * the shared MsiData array, filtering by a symbol limit and falling back to Groups for sectors.
 * Reads go through a binder that limits deserialized types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Core;
using AppLogs;

namespace Symbols
{
    /// <summary>
    /// Takes a string and stores nothing; it may only be applied at assembly level.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(string str)
        {
        }
    }
    /// <summary>
    /// One market's tables: siData maps a short name to strings built as token plus prefix, Idx
    /// maps a group type such as "ALL INDICES" to index names, and imap maps a name to the integer
    /// tokens MkMap resolved from siData.
    /// </summary>
    public class SIData //Shorter Name Indices Data
    {                    
        Dictionary<string, List<string>> _siData;
        Dictionary<string, List<string>> _idx;//Index Data
        Dictionary<string, List<int>> _imap;//Index to Token(s) Map 
        //1 Indx may have multiple tokens
        public SIData()
        {
            // Case-insensitive so "nifty" and "NIFTY" hit the same entry; ReadData rebuilds this
            // comparer after loading.
            _siData = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
            // The 20 and 50 are initial capacities only; both dictionaries grow past them, and Idx
            // and imap compare keys case-sensitively.
            _idx = new Dictionary<string, List<string>>(20); // assumption :max 20 indices
            _imap = new Dictionary<string, List<int>>(50); //assumtion: max 50 indices for a market
        }

        public Dictionary<string, List<string>> siData
        {
            get { return _siData; }
            set { _siData = value; }
        }
        public Dictionary<string, List<string>> Idx
        {
            get { return _idx; }
            set { _idx = value; }
        }

        public Dictionary<string, List<int>> imap
        {
            get { return _imap; }
            set { _imap = value; }
        }
    }

    /// <summary>
    /// Restricts what BinaryFormatter may create from the .indx and .idata files; any unresolved or
    /// unlisted type throws SerializationException, which LoadIdx and ReadData catch.
    /// </summary>
    sealed class SIDataBinder : System.Runtime.Serialization.SerializationBinder
    {
        /// <summary>
        /// The comparer entries let a dictionary saved with a case-insensitive comparer, as siData
        /// is, round-trip through this binder. Mono writes both ordinal comparers under the name
        /// System.OrdinalComparer, a type it holds apart from the two it hands out.
        /// </summary>
        static readonly Type[] Allowed = new Type[]
        {
            typeof(string), typeof(int),
            typeof(Dictionary<,>), typeof(List<>), typeof(KeyValuePair<,>),
            EqualityComparer<string>.Default.GetType(),
            StringComparer.Ordinal.GetType(), StringComparer.OrdinalIgnoreCase.GetType(), Type.GetType("System.OrdinalComparer"),
            StringComparer.InvariantCulture.GetType(), StringComparer.InvariantCultureIgnoreCase.GetType(),
            StringComparer.CurrentCulture.GetType(), StringComparer.CurrentCultureIgnoreCase.GetType()
        };

        public override Type BindToType(string assemblyName, string typeName)
        {
            // With throwOnError false an unresolvable name yields null, handled the same as a
            // disallowed type.
            Type t = Type.GetType(typeName + ", " + assemblyName, false);
            if (t == null || !IsAllowed(t))
                throw new System.Runtime.Serialization.SerializationException("Unexpected type in data file: " + typeName);
            return t;
        }

        /// <summary>
        /// Matches exact entries, checks arrays by element type, and accepts a closed generic only
        /// if every argument passes and its open definition is listed; Dictionary&lt;string,
        /// List&lt;string&gt;&gt; passes since string, List&lt;string&gt; and Dictionary&lt;,&gt;
        /// all do.
        /// </summary>
        static bool IsAllowed(Type t)
        {
            if (Array.IndexOf(Allowed, t) >= 0)
                return true;
            if (t.IsArray)
                return IsAllowed(t.GetElementType());
            if (t.IsGenericType && !t.IsGenericTypeDefinition)
            {
                foreach (Type arg in t.GetGenericArguments())
                {
                    if (!IsAllowed(arg))
                        return false;
                }
                return Array.IndexOf(Allowed, t.GetGenericTypeDefinition()) >= 0;
            }
            return false;
        }
    }

    public class SIMap //Shorter Name Indices Map
    {
        /// <summary>
        /// Sizes MsiData, so market ids 0 to 4 are usable; IdxInit, WriteData and MkMap return
        /// early for larger ids.
        /// </summary>
        const  int N = 5; // Make index map for N markets

        static SIData[] MsiData;
        static  string Path;

       static  SIMap()
        {
            // Used as a file-name prefix: market 2 reads Path + "2.indx" and Path + "2.idata".
            Path = Core.LoginManager.AllUsersPath + "\\Extras\\Common\\MsiData";
            // Every slot stays null until IdxInit runs for that market.
            MsiData= new SIData[N];
        }

        public SIMap()
        {
            
        }

        /// <summary>
        /// An empty string or "NOT_INITIALISED" loads Idx from disk; any other text is parsed.
        /// Either way ReadData then loads the name table, unless LoadIdx has ended the process.
        /// </summary>
        public static void IdxInit(int mid, string idata)
        {
            if (MsiData.Length <= mid)
                return;

            if (MsiData[mid] == null)
            {
                MsiData[mid] = new SIData();
            }

            if (string.IsNullOrEmpty(idata)
                || idata == "NOT_INITIALISED")
            {
                LoadIdx(mid);
            }
            else
            {
                // Cleared so a repeated call replaces the groups instead of appending; siData and
                // imap are left alone here.
                MsiData[mid].Idx.Clear();

                // Groups are split on "~" and fields on "^", keeping only the text before the
                // first tab in each field. "ALL INDICES^NIFTY 50\t1^BANK\t2~SECTORS^IT" gives
                // Idx["ALL INDICES"] = [NIFTY 50, BANK] and Idx["SECTORS"] = [IT].
                string[] indicesStr = idata.Split(new string[] { "~" },StringSplitOptions.RemoveEmptyEntries);

                foreach (string indices in indicesStr)
                {
                    string[] arr = indices.Split(new string[] { "^" }, StringSplitOptions.RemoveEmptyEntries);

                    if (arr.Length > 0)
                    {
                        string[] token = arr[0].Split('\t');
                        string indextype = "";

                        if (token.Length > 0)
                        {
                            indextype = token[0].Trim();
                        }

                        // Starts at 1 because arr[0] is the group type; a name repeated in the
                        // input is added again.
                        for (int j = 1; j < arr.Length; ++j)
                        {
                            string[] subarr = arr[j].Split('\t');
                            if (subarr.Length > 0)
                            {
                                if (MsiData[mid].Idx.ContainsKey(indextype))
                                {
                                    MsiData[mid].Idx[indextype].Add(subarr[0].Trim());
                                }
                                else
                                {
                                    List<string> lst = new List<string>();
                                    lst.Add(subarr[0].Trim());
                                    MsiData[mid].Idx.Add(indextype, lst);
                                }
                            }
                        }
                    }
                }

            }

            ReadData(mid);
        }

        static void LoadIdx(int mid)
        {
            String path = Path + mid + ".indx";
           
            // Markets above BSE_FO keep the empty Idx that the SIData constructor made.
            if (mid > (int)eMktID.BSE_FO)
                return;

            if (!File.Exists(path))
            {
                // Missing file: logs out, shows a message and exits, so nothing after this runs.
                string singleSessionId =    WebProcess.Logout();
                DialogResult result = ConfirmBox.Show("XTrader Error : One or more files required for functioning and performance of the system has been moved/deleted, files are being restored");
                              
                Environment.Exit(0);
            }

            try
            {
                FileStream fh = new FileStream(path, FileMode.Open, FileAccess.Read);
                try
                {
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bformatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    bformatter.Binder = new SIDataBinder();
                    // If the stream holds some other type, "as" stores null in Idx.
                    MsiData[mid].Idx = (bformatter.Deserialize(fh) as Dictionary<string, List<string>>);
                }
                finally
                {
                    if (fh != null)
                        fh.Close();
                }
            }
            catch (Exception r)
            {
                // Any read or binder failure logs the error, removes the file, logs out and exits,
                // so the next start takes the missing-file path instead of parsing the same bad
                // file.
                Logs.Write(r);

                try
                {
                    File.Delete(path);
                }
                catch
                {
                    // Renaming to ".del" is the fallback when the delete itself throws.
                    File.Move(path, path + ".del");
                }

                WebProcess.Logout();
                DialogResult result = ConfirmBox.Show("XTrader Error : Files Related to Config Info is Deleted.Let your session restart ");
                Environment.Exit(0);
            }

        }

        /// <summary>
        /// A missing .idata file is not an error and leaves siData as it was; every exception here
        /// is logged and swallowed rather than ending the process.
        /// </summary>
        static void ReadData(int mid)
        {
            try
            {
                String path = Path + mid + ".idata";
                if (!File.Exists(path))
                {
                    return;
                }

                FileStream fh = new FileStream(path, FileMode.Open, FileAccess.Read);
                try
                {
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bformatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    bformatter.Binder = new SIDataBinder();
                    // If this yields null, the loop below throws, the catch logs it and siData
                    // stays null, which MkMap checks for.
                    MsiData[mid].siData = (bformatter.Deserialize(fh) as Dictionary<string, List<string>>);
                }
                finally
                {
                    if (fh != null)
                        fh.Close();
                }

                Dictionary<string, List<string>> siTempData = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

                // Keys are copied into a case-insensitive dictionary on load, and two keys differing only in case make Add
                // throw, which the catch below logs, leaving siData as deserialized.
                foreach (string watch in MsiData[mid].siData.Keys.ToList())
                {
                    siTempData.Add(watch, MsiData[mid].siData[watch]);
                }

                // Clear empties only the old dictionary; its value lists are the same objects now
                // held by siTempData, so they survive.
                MsiData[mid].siData.Clear();
                MsiData[mid].siData = siTempData;

            }
            catch (Exception r)
            {
                Logs.Write(r);
            }

        }

        /// <summary>
        /// Entry i of adata updates group imkt[i] (0 FUT_NSE_IND, 1 OPN_NSE_IND, 2 INDICES_NSE, 3
        /// ALL INDICES), so adata may have at most four entries. Empty entries, "X", and groups
        /// absent from Idx are skipped. MkMap and WriteData run even when adata is null.
        /// </summary>
        public static void UpdateAssociation(int mid, string[] adata)
        {
            int i;
            string input;
            string[] imkt = new string[] { "FUT_NSE_IND", "OPN_NSE_IND", "INDICES_NSE", "ALL INDICES" };


            if (adata != null)
            {
                for (i = 0; i < adata.Length; i++)
                {
                    if (!string.IsNullOrEmpty(adata[i]))
                    {
                        input = adata[i].Trim();
                        if (input != "X")
                        {
                            if (MsiData[mid].Idx.ContainsKey(imkt[i]))
                            {
                                List<string> r = MsiData[mid].Idx[imkt[i]];
                                // Removes every name the group lists from siData before UpdateData
                                // adds the new entries, so a name dropped from the input
                                // disappears from the table.
                                r.ForEach(delegate (string s) { if (MsiData[mid].siData.ContainsKey(s)) { bool result=MsiData[mid].siData.Remove(s); } });
                                UpdateData(mid, adata[i], imkt[i]);
                            }
                        }
                    }
                }
            }

            MkMap(mid);
            WriteData(mid);
        }

        /// <summary>
        /// FileMode.Create truncates both files, and write errors are not caught, so they reach
        /// UpdateAssociation's caller.
        /// </summary>
        static void WriteData(int mid)
        {
            if (MsiData.Length <= mid)
                return;

            if (!Directory.Exists(Path))
            {
                DirectoryInfo dInfo = Directory.CreateDirectory(Path);
            }

            string fname = Path + mid + ".idata";

            FileStream fh = new FileStream(fname, FileMode.Create, FileAccess.Write);
            try
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bformatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // siData still carries its case-insensitive comparer, so that comparer type is
                // serialized too and must pass the binder on reading.
                bformatter.Serialize(fh, MsiData[mid].siData);
            }
            finally
            {
                if (fh != null)
                    fh.Close();
            }

            fname = Path + mid + ".indx";

            FileStream indexfh = new FileStream(fname, FileMode.Create, FileAccess.Write);
            try
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bformatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                bformatter.Serialize(indexfh, MsiData[mid].Idx);
            }
            finally
            {
                if (indexfh != null)
                    indexfh.Close();
            }
        }



        /// <summary>
        /// r holds "~"-separated entries of tab-separated fields, and gp picks the layout. Entries
        /// with too few fields are skipped, and the stored value is token followed by prefix. For a
        /// non-"indices" group, "nifty\t26000\tFUT_" adds "26000FUT_" under key "NIFTY".
        /// </summary>
        static void UpdateData(int mid, string r, string gp)
        {
            // Lowercase "x" is skipped here, while UpdateAssociation skips uppercase "X" before
            // calling.
            if (r == null || r.Trim() == "x"
                || r.Trim() == "")
                return;

            string[] iwords = r.Split(new string[] { "~" }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string iword in iwords)
            {
                string[] arr = iword.Split('\t');

                string name;
                string stoken;
                string sprefix;

                if (gp == "indices")
                {
                    if (arr.Length < 2)
                        continue;

                    name = arr[0].Trim().ToUpper(); //Key
                    stoken = arr[1].Trim();
                    sprefix = (name == "sensex") ? name : "IDX_NIFTY_";
                }
                else
                {
                    if (arr.Length < 3)
                        continue;

                    name = arr[0].Trim().ToUpper();
                    stoken = arr[1].Trim();
                    sprefix = arr[2].Trim();
                }

                if (MsiData[mid].siData.ContainsKey(name))
                {
                    // An identical token-plus-prefix string is never stored twice under one name.
                    if (!MsiData[mid].siData[name].Contains(stoken + sprefix))
                    {
                        MsiData[mid].siData[name].Add(stoken + sprefix);
                    }
                }
                else
                {
                    List<string> lst = new List<string>();
                    lst.Add(stoken + sprefix);
                    MsiData[mid].siData.Add(name, lst);
                }


            }
        }

        /// <summary>
        /// Rebuilds imap from scratch: each stored string gets the market name appended and goes to
        /// Symbols.Token, and only positive results are kept. A name whose list is null gets no
        /// entry, while one whose tokens all fail gets an empty list.
        /// </summary>
        static void MkMap(int mid)
        {
            if (MsiData.Length <= mid)
                return;

            if (MsiData[mid].imap == null)
                return;

            MsiData[mid].imap.Clear();

            if (MsiData[mid].siData == null) return;

            // generic process.
            string mktName = Core.UC.GetMarketName(mid);

            foreach (KeyValuePair<string, List<string>> pair in MsiData[mid].siData)
            {
                List<int> tokens = new List<int>();

                if (pair.Value != null)
                {
                    for (int i = 0; i < pair.Value.Count; i++)
                    {
                        int token = Symbols.Token(pair.Value[i] + mktName);
                        if (token > 0 )
                        {
                            tokens.Add(token);
                        }
                    }

                    string key = pair.Key.Trim();

                    // Keys are trimmed here, so if two siData keys trim to the same text, the
                    // first one met keeps the entry.
                    if (!MsiData[mid].imap.ContainsKey(key))
                    {
                        MsiData[mid].imap.Add(key, tokens);
                    }
                }
            }
        }

        /// <summary>
        /// Joins the "ALL INDICES" names of every active market in activity order, unfiltered, and
        /// returns null rather than an empty array when there are none.
        /// </summary>
        public static string[] Indices()
        {

            List<string> lst = new List<string>();

            for (int i = 0; i < Core.UC.GetActiveMktCount(); i++)
            {

                int mid = Core.UC.GetAciveMktID(i);
                if (MsiData.Length > mid)
                {

                    if (MsiData[mid] != null)
                    {
                        if (MsiData[mid].Idx.ContainsKey("ALL INDICES"))
                         {
                                lst.AddRange(MsiData[mid].Idx["ALL INDICES"]);
                         }
                    }
                }

              }


            if (lst.Count <= 0)
                return null;

            return lst.ToArray();
        }

        public static string[] IndicesExchange()
        {
            List<string> lst = new List<string>();

            for (int i = 0; i < Core.UC.GetActiveMktCount(); i++)
            {

                // mid must be below N here, as MsiData is indexed without the length check
                // Indices() makes.
                int mid = Core.UC.GetAciveMktID(i);


                if (MsiData[mid] != null)
                {

                    if (MsiData[mid].Idx.ContainsKey("ALL INDICES"))
                    {
                        List<string> li = new List<string>();
                        li.AddRange(MsiData[mid].Idx["ALL INDICES"]);

                        for (int j = 0; j < li.Count; j++)
                            lst.Add("" + mid + "^" + li[j]);//2^IndicesName
                    }
                }

            }


            if (lst.Count <= 0)
                return null;

            return lst.ToArray();
        }

        /// <summary>
        /// Returns null for an invalid id or an uninitialised market, and an empty array for an
        /// unknown type. A group listed in Idx takes priority over the Groups sectors path for
        /// "SECTORS".
        /// </summary>
        public static string[] Indices(int mid, string type)
        {
            if (mid == (int)eMktID.Invalid)
                return null;

            if (MsiData[mid] == null)
                return null;

            List<string> lst = new List<string>();

            if (MsiData[mid].Idx.ContainsKey(type))
            {
                foreach (string s in MsiData[mid].Idx[type])
                {
                    if (string.IsNullOrEmpty(s))
                        continue;
                    List<int> tokenList = MappedTokensList(mid, s);

                    // Names with no token list are kept in this branch. Only lists longer than
                    // TotalSymbol are dropped, so with a limit of 50 a 50-token index stays and a
                    // 51-token one goes.
                    if (tokenList != null)
                    {
                        if (tokenList.Count > Core.FeatureMaster.TotalSymbol)
                            continue;

                    }
                    lst.Add(s);//IndicesName
                }
                return lst.ToArray();
            }
            else if (type == "SECTORS")
            {
                foreach (string s in Groups.Sectors(mid))
                {
                    if (string.IsNullOrEmpty(s))
                        continue;
                    List<int> tokenList = MappedTokensList(mid, s);
                    // Unlike the index branch above, a sector with no token list is dropped here.
                    if (tokenList != null)
                    {
                        if (tokenList.Count <= Core.FeatureMaster.TotalSymbol)
                            lst.Add(s);//Sectors Name
                    }
                }
                return lst.ToArray();
            }
            return new string[0];
        }
        
        /// <summary>
        /// With isrestrict false every non-empty name is returned unfiltered. With it true, names
        /// with no token list or more than TotalSymbol tokens are dropped in both branches. There
        /// is no check for an invalid id.
        /// </summary>
        public static string[] Indices(bool isrestrict, int mid, string type)
        {
            if (MsiData[mid] == null)
                return null;

            List<string> lst = new List<string>();

            if (MsiData[mid].Idx.ContainsKey(type))
            {
                foreach (string s in MsiData[mid].Idx[type])
                {
                    if (s == null || s.Equals(""))
                        continue;

                    if (isrestrict)
                    {
                        List<int> tokenList = MappedTokensList(mid, s);
                        if (tokenList != null)
                        {
                            if (tokenList.Count <= Core.FeatureMaster.TotalSymbol)
                                lst.Add(s);//IndicesName
                        }
                    }
                    else
                    {
                        lst.Add(s);
                    }

                }
                return lst.ToArray();
            }
            else if (type == "SECTORS")
            {
                foreach (string s in Groups.Sectors(mid))
                {
                    if (s == null || s.Equals(""))
                        continue;
                    if (isrestrict)
                    {
                        List<int> tokenList = MappedTokensList(mid, s);
                        if (tokenList != null)
                        {
                            if (tokenList.Count <= Core.FeatureMaster.TotalSymbol)
                                lst.Add(s);//Sectors Name
                        }
                    }
                    else
                    {
                        lst.Add(s);
                    }
                }
                return lst.ToArray();
            }
            return new string[0];
        }


        public static string[] Indices(int mid, string type,bool isBSEGrp)
        {
            if (mid == (int)eMktID.Invalid)
                return null;

            if (MsiData[mid] == null)
                return null;

            // For BSE_FO_INDICES on BSE_FO, returns the Idx names followed by Groups.BSEGroupId,
            // with no filtering or skipping of empty names. If Idx lacks that group, the result is
            // an empty array.
            if (type.Equals("BSE_FO_INDICES") && mid.Equals((int)Core.eMktID.BSE_FO))
            {
                if (MsiData[mid].Idx.ContainsKey(type))
                {
                    string[] L1 = MsiData[mid].Idx[type].ToArray();
                    string[] L2 = Groups.BSEGroupId();
       
                    int length = L1.Length + L2.Length;
                    string[] sRetArray = new string[length];

                    int i = 0; for (; i < L1.Length; i++) sRetArray[i] = L1[i];
                    // i carries on from the first loop, so with 3 names and 2 group ids the ids
                    // land in slots 3 and 4.
                    int j = 0; while (j < L2.Length) { sRetArray[i] = L2[j]; j++; i++; }
                    
                    return sRetArray;
                }
            }
            else
            {
                List<string> lst = new List<string>();
                if (MsiData[mid].Idx.ContainsKey(type))
                {
                    foreach (string s in MsiData[mid].Idx[type])
                    {
                        if (string.IsNullOrEmpty(s))
                            continue;
                        // This branch drops names with no token list as well as those over the
                        // limit.
                        List<int> tokenList = MappedTokensList(mid, s);

                        if (tokenList != null)
                        {
                            if (tokenList.Count <= Core.FeatureMaster.TotalSymbol)
                                lst.Add(s);//IndicesName
                        }

                    }
                    return lst.ToArray();
                }
                else if (type == "SECTORS")
                {
                
                    foreach (string s in Groups.Sectors(mid))
                    {
                        if (string.IsNullOrEmpty(s))
                            continue;
                        List<int> tokenList = MappedTokensList(mid, s);
                        if (tokenList != null)
                        {
                            if (tokenList.Count <= Core.FeatureMaster.TotalSymbol)
                                lst.Add(s);//Sectors Name
                        }
                    }
                    return lst.ToArray();
                }
            }
            return new string[0];
        }


        public static string Indices(int mid, int index)
        {
            // index counts positions in the filtered list returned for "ALL INDICES", not in Idx.
            // It throws when out of range or when the group is missing and the list is empty. Null
            // from an invalid or uninitialised market gives "".
            string[] mkt = Indices(mid, "ALL INDICES");
            if (mkt != null)
                return mkt[index];

            return "";
        }

        public static int[] MappedTokens(int mid, string indexName)
        {
            // Returns a new array copied from imap, matched after trimming but case-sensitively;
            // it gives null when the name is unmapped and has no Groups fallback.
            indexName = indexName.Trim();

            if (MsiData[mid] != null)
            {
                if (MsiData[mid].imap.ContainsKey(indexName))
                    return MsiData[mid].imap[indexName].ToArray();
            }

            return null;
        }

        /// <summary>
        /// This method returns Sectorial List.
        /// </summary>
        /// <param name="mid">MarketWise Id</param>
        /// <param name="indexName">SectorialList Name</param>
        /// <returns>Returns Sectoral list by MarketID & Sector Name OR returns null</returns>
        public static List<int> MappedTokensList(int mid, string indexName)
        {
            // Returns the cached imap list itself, not a copy, so a caller that changes it changes
            // the map until the next MkMap; the Groups fallback receives the untrimmed name.
            string idxName = indexName.Trim();
            if (MsiData[mid] != null)
            {
                if (MsiData[mid].imap.ContainsKey(idxName))
                    return MsiData[mid].imap[idxName];
            }

            return Groups.SectorialList(mid,indexName);
        }

        public static List<int> MappedTokensList(int mid, string indexName,string Sector)
        {
            // Behaves as the two-argument form except that the fallback is Groups.MCXCashSecList.
            string idxName = indexName.Trim();
            if (MsiData[mid] != null)
            {
                if (MsiData[mid].imap.ContainsKey(idxName))
                    return MsiData[mid].imap[idxName];
            }

            return Groups.MCXCashSecList(mid,indexName);
        }

        /// <summary>
        /// Scans markets from id 0 up and returns the first whose "ALL INDICES" list contains the
        /// trimmed name exactly. It returns 0 when none does, which looks the same as a match in
        /// market 0.
        /// </summary>
        public static int IndexMarketID(string indexName)
        {
            string s = indexName.Trim();

            for (int i = 0; i < MsiData.Length; i++)
            {
                if (MsiData[i] != null)
                {
                    if (MsiData[i].Idx != null)
                    {
                        if (MsiData[i].Idx.ContainsKey("ALL INDICES"))
                        {
                            if (MsiData[i].Idx["ALL INDICES"].Contains(s))
                                return i;
                        }
                    }
                }
            }
          
            return 0;
        }
    } 
}
