using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace WL
{
    /// <summary>
    /// The user's watch lists: named lists of symbol tokens, kept in the user's folder and loaded
    /// once per process. Every change made through the methods is saved at once; callers that
    /// change wlItems directly are saved with the next change. The broker's lists are read only.
    /// </summary>
    public static class WList
    {
        private const string FileName = "wl.txt";
        /// <summary>
        /// Raised with the list's name after an add, a remove or a remove-all is saved, so the
        /// windows that show the list reload it.
        /// </summary>
        private const string Updated = "EVT_MOVSCRIPTOMIDHT";
        private static readonly object Sync = new object();

        public static Dictionary<string, List<int>> wlItems;
        /// <summary>
        /// Interest rates published with the lists; entry 1 is the rate in percent. Null while
        /// none is known.
        /// </summary>
        public static string[] dyninterestrate;

        private static readonly Dictionary<string, List<int>> BkrItems = new Dictionary<string, List<int>>();

        static WList()
        {
            wlItems = new Dictionary<string, List<int>>();
            try
            {
                string fname = FilePath;
                if (!File.Exists(fname)) return;
                Read(File.ReadAllLines(fname), wlItems);
            }
            catch (Exception e)
            {
                AppLogs.Logs.Write(e, "Loading watch lists");
            }
        }

        /// <summary>
        /// One list a line: name, a tab, then its tokens separated by commas.
        /// </summary>
        private static void Read(string[] lines, Dictionary<string, List<int>> lists)
        {
            foreach (string line in lines)
            {
                int tab = line.IndexOf('\t');
                if (tab <= 0) continue;
                string name = line.Substring(0, tab);
                List<int> toks = new List<int>();
                foreach (string s in line.Substring(tab + 1).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int t;
                    if (int.TryParse(s, out t) && !toks.Contains(t))
                        toks.Add(t);
                }
                lists[name] = toks;
            }
        }

        private static string FilePath
        {
            get { return Path.Combine(Core.UserFolder.Path, FileName); }
        }

        private static void Save()
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, List<int>> kv in wlItems)
                {
                    sb.Append(kv.Key).Append('\t');
                    if (kv.Value != null)
                        sb.Append(string.Join(",", kv.Value));
                    sb.AppendLine();
                }
                File.WriteAllText(FilePath, sb.ToString());
            }
            catch (Exception e)
            {
                AppLogs.Logs.Write(e, "Saving watch lists");
            }
        }

        /// <summary>
        /// The list names, in the order they were made.
        /// </summary>
        public static string[] GetWL()
        {
            lock (Sync)
            {
                string[] all = new string[wlItems.Count];
                wlItems.Keys.CopyTo(all, 0);
                return all;
            }
        }

        /// <summary>
        /// A new empty list. An empty name or one already taken is refused.
        /// </summary>
        public static bool AddWL(string wlName)
        {
            if (string.IsNullOrEmpty(wlName)) return false;
            lock (Sync)
            {
                if (wlItems.ContainsKey(wlName)) return false;
                wlItems.Add(wlName, new List<int>());
                Save();
                return true;
            }
        }

        public static void DeleteWL(string wlName)
        {
            if (wlName == null) return;
            lock (Sync)
            {
                if (wlItems.Remove(wlName))
                    Save();
            }
        }

        /// <summary>
        /// A copy of the list's tokens, so the caller may change the list while walking it; null
        /// for an unknown or empty name.
        /// </summary>
        public static List<int> GetWLItems(string wlName)
        {
            if (string.IsNullOrEmpty(wlName)) return null;
            lock (Sync)
            {
                List<int> toks;
                if (!wlItems.TryGetValue(wlName, out toks) || toks == null) return null;
                return new List<int>(toks);
            }
        }

        public static int GetWLItemsCount(string wlName)
        {
            if (string.IsNullOrEmpty(wlName)) return 0;
            lock (Sync)
            {
                List<int> toks;
                if (!wlItems.TryGetValue(wlName, out toks) || toks == null) return 0;
                return toks.Count;
            }
        }

        /// <summary>
        /// Adds tokens to the list (made if missing), after the selected token when it is in the
        /// list, else at the end. Tokens already in the list are not added again.
        /// </summary>
        public static void AddWLItems(string wlName, List<int> toks, int selToken)
        {
            if (string.IsNullOrEmpty(wlName) || toks == null) return;
            lock (Sync)
            {
                List<int> list;
                if (!wlItems.TryGetValue(wlName, out list) || list == null)
                {
                    list = new List<int>();
                    wlItems[wlName] = list;
                }
                int at = list.IndexOf(selToken);
                at = at < 0 ? list.Count : at + 1;
                foreach (int t in toks)
                {
                    if (list.Contains(t)) continue;
                    list.Insert(at++, t);
                }
                Save();
            }
            Core.EventManager.Invoke(Updated, wlName);
        }

        public static void AddWLItems(string wlName, int[] toks, int selToken)
        {
            if (toks == null) return;
            AddWLItems(wlName, new List<int>(toks), selToken);
        }

        /// <summary>
        /// Takes the displayed order of an existing list; it is saved with the next change.
        /// </summary>
        public static void UpdateWLItems(string wlName, List<int> toks)
        {
            if (string.IsNullOrEmpty(wlName) || toks == null) return;
            lock (Sync)
            {
                if (wlItems.ContainsKey(wlName))
                    wlItems[wlName] = new List<int>(toks);
            }
        }

        /// <summary>
        /// Replaces an existing list with the given tokens and saves.
        /// </summary>
        public static void StoreWLItems(string wlName, List<int> toks)
        {
            if (string.IsNullOrEmpty(wlName) || toks == null) return;
            lock (Sync)
            {
                if (!wlItems.ContainsKey(wlName)) return;
                wlItems[wlName] = new List<int>(toks);
                Save();
            }
        }

        public static void RemoveItem(string wlName, int token)
        {
            if (string.IsNullOrEmpty(wlName)) return;
            lock (Sync)
            {
                List<int> list;
                if (!wlItems.TryGetValue(wlName, out list) || list == null || !list.Remove(token)) return;
                Save();
            }
            Core.EventManager.Invoke(Updated, wlName);
        }

        /// <summary>
        /// Empties the list but keeps its name.
        /// </summary>
        public static void RemoveAll(string wlName)
        {
            if (string.IsNullOrEmpty(wlName)) return;
            lock (Sync)
            {
                List<int> list;
                if (!wlItems.TryGetValue(wlName, out list) || list == null) return;
                list.Clear();
                Save();
            }
            Core.EventManager.Invoke(Updated, wlName);
        }

        /// <summary>
        /// The names of the lists the broker publishes.
        /// </summary>
        public static string[] GetBkrWL()
        {
            lock (Sync)
            {
                string[] all = new string[BkrItems.Count];
                BkrItems.Keys.CopyTo(all, 0);
                return all;
            }
        }

        /// <summary>
        /// Takes the broker's lists from the file the start saves from the broker server: packed
        /// text, one list a line as in the user's own file. The lists read replace the earlier ones.
        /// </summary>
        public static void ReadBkrWL(string fname)
        {
            try
            {
                string text = X.Pack.Compression.Decompress(File.ReadAllBytes(fname));
                lock (Sync)
                {
                    BkrItems.Clear();
                    Read(text.Split('\n'), BkrItems);
                }
            }
            catch (Exception e)
            {
                AppLogs.Logs.Write(e, "Loading broker watch lists");
            }
        }

        /// <summary>
        /// A copy of a broker list's tokens; null for an unknown name.
        /// </summary>
        public static List<int> GetBrWLItems(string wlName)
        {
            if (string.IsNullOrEmpty(wlName)) return null;
            lock (Sync)
            {
                List<int> toks;
                if (!BkrItems.TryGetValue(wlName, out toks) || toks == null) return null;
                return new List<int>(toks);
            }
        }
    }
}
