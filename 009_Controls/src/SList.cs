/*
 * Keeps one shared static list of scrip tokens that DisplayScripList replaces with the given
 * tokens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Core;

namespace Controls
{
    public class SList
    {
        public static List<int> ScripList = new List<int>();
        
        
        #region SearchList and ScripList DataTable
        public static void DisplayScripList(List<int> sc)
        {
            // The list is cleared first, so null or empty input leaves it empty rather than
            // unchanged.
            ScripList.Clear();
            if (sc == null || sc.Count <= 0)
                return;

            foreach (int tkn in sc)
            {
                ScripList.Add(tkn);
            }
        }
        #endregion
    }
}
