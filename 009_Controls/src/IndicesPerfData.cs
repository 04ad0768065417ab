/*
 * Holds breadth figures for one index in one market: scrip, advance, decline and unchanged counts,
 * turnover, average change and advance/decline ratio, plus token lists for all, advanced, declined
 * and unchanged scrips.
 */
using System.Collections.Generic;
using Core;

namespace Controls
{
    public class IndicesPerfData
    {
        public int mid; //MarketId
        public int scrips;
        public int adv; //Advanced Scrips
        public int dec; //De-Cyilned Scrips
        public int unchg; // Un-Change Scrips
        public double to;   //Turn Over
        public double achgpc; //Average Change Value
        public double advdecratio; //Advanced Decline Ratio
        public string index = "";


        public List<int> ScripList = null;
        public List<int> AdvancedList = null;
        public List<int> DeclinedList = null;
        public List<int> UnChangedList = null;




        //Constructor
        public IndicesPerfData(int mid, string ind)
        {
            this.mid = mid;
            this.index = ind;
            // A new instance starts with zero totals and empty, non-null lists, ready for callers
            // to add to.
            scrips = adv = dec = unchg = 0;
            to = achgpc = advdecratio = 0;

            ScripList = new List<int>();
            AdvancedList = new List<int>();
            DeclinedList = new List<int>();
            UnChangedList = new List<int>();
        }
    }
}
