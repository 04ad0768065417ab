/*
 * Declares the fields, constructors and disposal for a window frame that works with scan names, a
 * symbol data table and a fixed table layout. Field initializers, including the column array, run
 * before any constructor body, so everything is built by the time a constructor calls Init.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Core;
using Core.Table;
using Controls;

namespace Prog {
    public partial class OppurtunityFinder : WndFrame {
        readonly SecCmenu _cMenuInd = new SecCmenu();
        readonly SymCMenu _cMenuSym = new SymCMenu();
        /// <summary>
        /// Fourteen entries with a "Select" placeholder first; this list alone has the Upper
        /// Circuit and Lower Circuit entries.
        /// </summary>
        string[] _comboitems = { "Select", "Price%Chg", "52week High/Low", "Price Shocker", "Price Volume Shocker", "Volume Shocker", "Price Consolidation", "Narrow Range", "Volume Consolidation", "Volume Squeeze", "Overall Performance", "Performance", "Upper Circuit", "Lower Circuit"};
        /// <summary>
        /// Thirteen entries, with "Any" ahead of "Select" and no circuit entries.
        /// </summary>
        string[] _comboitems1 = { "Any", "Select", "Price%Chg", "52week High/Low", "Price Shocker", "Price Volume Shocker", "Volume Shocker", "Price Consolidation", "Narrow Range", "Volume Consolidation", "Volume Squeeze", "Overall Performance", "Performance"};
        readonly DataTable _dtSymbolData = new DataTable();
        DataRow[] _allrow;
        string _boolCnt = "Rules";
        string _boolCnt1 = "Rules";
        string _scanExp1 = "";
        string _scanExp2 = "";
        string _scanExp3 = "";
        /// <summary>
        /// Only cb4 is initialized to an empty string; cb1, cb2 and cb3 start as null.
        /// </summary>
        string cb1, cb2, cb3, cb4 = "";
        string wlName = "";
        /// <summary>
        /// Because it is readonly, only a constructor can set it; only the string constructor does,
        /// so it stays empty otherwise.
        /// </summary>
        readonly string workspace = "";
        List<int> _idxTokens;
        bool isidx;
        bool isidx2;
        bool isidx3;
        int mid;
        private int oldselInd;
        private int oldselXch;
        private int selInd;
        private int si;
        Table tbl;
        TableManager tm;
        private int totalAskQty;
        private int totalBidQty;
        private string _sortField;
        private string _sortType;
        /// <summary>
        /// Static, so every instance of this window shares one lock object.
        /// </summary>
        private static readonly object Locker = new object();
        public OppurtunityFinder() {
            Init();
        }
        public OppurtunityFinder(string ws) {
            // Set before Init so that Init can already see the workspace.
            workspace = ws;
            Init();
        }
        public OppurtunityFinder(int tok) {
            Init();
        }

        /// <summary>
        /// The third argument equals each column's position in the array, from 0 for SYM to 16 for
        /// CLS; LTPS and QTY also get light and dark color pairs.
        /// </summary>
        readonly TableColumn[] col = new[]{new TableColumn("SYM", 15, 0,true,false),
        new TableColumn("NAME", 100, 1,true,false),
        new TableColumn("LTPS", 65, 2,true,true, TableDefaults.PriceLight, TableDefaults.PriceDark),
        new TableColumn("NETCHNG", 60, 3,true,true),
        new TableColumn("PERCHNG", 62, 4,true,true),
        new TableColumn("QTY", 60, 5,true,true, TableDefaults.VolumeLight, TableDefaults.VolumeDark),
        new TableColumn("SHT", 60, 6,true,true),
        new TableColumn("SHQ", 60, 7,true,true),
        new TableColumn("BPRICE1", 60, 8,true,true),
        new TableColumn("BQTY1", 60, 9,true,true),
        new TableColumn("APRICE1", 60, 10,true,true),
        new TableColumn("AQTY1", 75, 11,true,true),
        new TableColumn("OPN", 55, 12,true,true),
        new TableColumn("HGH", 65, 13,true,true),
        new TableColumn("LOW", 55, 14,true,true),
        new TableColumn("TRD", 65, 15,true,true),
        new TableColumn("CLS", 70, 16,true,true)};

        protected override void Dispose(bool disposing) {
            // Designer components are released only on an explicit dispose; the base frame is
            // disposed in every case.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
