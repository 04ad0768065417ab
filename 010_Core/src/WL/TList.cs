using System;
using System.Collections.Generic;

namespace WL
{
    /// <summary>
    /// The tokens the live feed is asked for beyond the market's own stream: the tokens of all
    /// watch lists (BuildListFromWL), tokens that open windows hold (AddToken/RemoveToken, counted
    /// per holder) and the tokens of the lists shown in workspace windows (views). Every change
    /// sets isviewlist, so that the next feed request (DataReq.MkReq) sends the whole list from
    /// GetViewList and clears the flag.
    /// </summary>
    public static class TList
    {
        private static readonly object Sync = new object();
        private static readonly Dictionary<int, int> Held = new Dictionary<int, int>();
        private static readonly Dictionary<string, List<int>> Views = new Dictionary<string, List<int>>();
        private static List<int> _wlTokens = new List<int>();

        /// <summary>
        /// Set when the token list changed and is still to be sent.
        /// </summary>
        public static bool isviewlist;
        /// <summary>
        /// Set while futures tokens are waiting to be sent with the list; cleared by the request.
        /// </summary>
        public static bool isFUT;

        /// <summary>
        /// Rebuilds the watch-list part from every watch list (at start, and when the feed says
        /// the list it holds has expired).
        /// </summary>
        public static void BuildListFromWL()
        {
            List<int> all = new List<int>();
            foreach (string name in WList.GetWL())
            {
                List<int> toks = WList.GetWLItems(name);
                if (toks != null) all.AddRange(toks);
            }
            lock (Sync)
            {
                _wlTokens = all;
                isviewlist = true;
            }
        }

        public static void AddToken(int token)
        {
            lock (Sync)
            {
                int n;
                Held.TryGetValue(token, out n);
                Held[token] = n + 1;
                isviewlist = true;
            }
        }

        public static void AddToken(List<int> tokens)
        {
            if (tokens == null) return;
            foreach (int t in tokens) AddToken(t);
        }

        /// <summary>
        /// Releases one hold; the token leaves the list when no holder is left.
        /// </summary>
        public static void RemoveToken(int token)
        {
            lock (Sync)
            {
                int n;
                if (!Held.TryGetValue(token, out n)) return;
                if (n <= 1) Held.Remove(token);
                else Held[token] = n - 1;
                isviewlist = true;
            }
        }

        public static void RemoveToken(List<int> tokens)
        {
            if (tokens == null) return;
            foreach (int t in tokens) RemoveToken(t);
        }

        private static string ViewKey(string workSpace, string mid, string wlName)
        {
            return workSpace + "\u0001" + mid + "\u0001" + wlName;
        }

        /// <summary>
        /// Registers the tokens a window shows under (workspace, market, list); a second call for
        /// the same key replaces them. send asks for the list to go with the next request.
        /// </summary>
        public static void AddViewToken(string workSpace, string mid, string wlName, List<int> tokens, bool send)
        {
            if (tokens == null) return;
            lock (Sync)
            {
                Views[ViewKey(workSpace, mid, wlName)] = new List<int>(tokens);
                if (send) isviewlist = true;
            }
        }

        public static void RemoveViewToken(string workSpace, string mid, string wlName, List<int> tokens, bool send)
        {
            lock (Sync)
            {
                if (Views.Remove(ViewKey(workSpace, mid, wlName)) && send)
                    isviewlist = true;
            }
        }

        /// <summary>
        /// Registers (or, with remove, drops) the view of a market window showing list wlName of
        /// type wlType. A user list ("RBRC...") or a broker list ("DAV") brings its tokens; other
        /// types are market lists that the market stream already carries, so their view holds no
        /// tokens of its own. The list is sent with the next request either way.
        /// </summary>
        public static void BuildViewWatchList(string workSpace, int mid, string wlName, string wlType, bool fromWorkSpace, bool remove)
        {
            string key = ViewKey(workSpace, mid.ToString(), wlName);
            List<int> toks = null;
            if (!remove && wlType != null)
            {
                if (wlType.StartsWith("RBRC")) toks = WList.GetWLItems(wlName);
                else if (wlType == "DAV") toks = WList.GetBrWLItems(wlName);
            }
            lock (Sync)
            {
                if (remove) Views.Remove(key);
                else Views[key] = toks ?? new List<int>();
                isviewlist = true;
            }
        }

        /// <summary>
        /// The whole list, sorted, each token once.
        /// </summary>
        public static List<int> GetViewList()
        {
            lock (Sync)
            {
                SortedSet<int> all = new SortedSet<int>(_wlTokens);
                all.UnionWith(Held.Keys);
                foreach (List<int> v in Views.Values) all.UnionWith(v);
                return new List<int>(all);
            }
        }
    }
}
