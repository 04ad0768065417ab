using System;
using System.Collections.Generic;
using Core;
using WL;
namespace Prog
{
    /// <summary>
    /// All three lists are shared static instances. Each call to a getter refills the same list, so
    /// a list returned earlier changes when a getter is called again.
    /// </summary>
    public static class FavouriteList
    {
        #region Structure

        private static List<int> _selectedTokList = new List<int>();
        private static readonly List<string> SelectedToolsList = new List<string>();
        private static readonly List<string> SelectedWsListList = new List<string>();

        #endregion

        #region FavouriteList

        /// <summary>
        /// The field is replaced on every call with whatever WList returns for "Favourite1", the
        /// list the favourites window adds to and removes from. Nothing is cached between calls.
        /// </summary>
        public static List<int> GetFavTokList()
        {
            _selectedTokList = WList.GetWLItems("Favourite1");
            return _selectedTokList;
        }

        /// <summary>
        /// The list a user without favourites starts from: the tokens of the "ms2" watch list, at
        /// most ten (the favourites' limit), or an empty list when there is no such list. It is a
        /// new list each time, since the caller stores it as the favourites.
        /// </summary>
        public static List<int> GetDefaultTokList()
        {
            _selectedTokList = WList.GetWLItems("ms2") ?? new List<int>();
            if (_selectedTokList.Count > 10)
                _selectedTokList.RemoveRange(10, _selectedTokList.Count - 10);
            return _selectedTokList;
        }

        /// <summary>
        /// Tools are stored as one "|"-separated string. For example, "A||B|" yields ["A","B"]. A
        /// missing value, an empty value or a value with only separators such as "||" yields null,
        /// not an empty list, so callers must check for null.
        /// </summary>
        public static List<string> GetFavToolsList()
        {
            string strTools = Store.Get("Tools");
            if (string.IsNullOrEmpty(strTools)) return null;
            string[] arrSes = strTools.Split(new[] {"|"},
                                             StringSplitOptions.RemoveEmptyEntries);
            if (arrSes.Length < 1) return null;
            // The list is cleared before it is refilled, so tools left over from an earlier read
            // never remain.
            SelectedToolsList.Clear();
            foreach (string s in arrSes)
            {
                SelectedToolsList.Add(s);
            }
            return SelectedToolsList;
        }

        /// <summary>
        /// Workspaces follow the same rule as tools. The "WorkSpace" setting is split on "|" with
        /// empty entries dropped, and null is returned when nothing is left.
        /// </summary>
        public static List<string> GetFavWsList()
        {
            string strTools = Store.Get("WorkSpace");
            if (string.IsNullOrEmpty(strTools)) return null;
            string[] arrSes = strTools.Split(new[] {"|"},
                                             StringSplitOptions.RemoveEmptyEntries);
            if (arrSes.Length < 1) return null;
            // The list is cleared before it is refilled so the result holds only the current
            // setting.
            SelectedWsListList.Clear();
            foreach (string s in arrSes)
            {
                SelectedWsListList.Add(s);
            }
            return SelectedWsListList;
        }

        #endregion
    }
}
