/*
 * Builds a user control that gathers the option contracts of one underlying, groups their
 * last-traded values by strike price, and shows the strikes as grid columns. The constructor runs
 * the whole flow once. It sets the underlying token, fills the strike dictionary in PCProcess, and
 * then CreateTable builds the grid from the dictionary's keys and hooks the grid's paint event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Core.Table;
using Data;



namespace Controls
{
    public class NiftyPCAnalysis : System.Windows.Forms.UserControl
    {
        IContainer                  components;
        private int                 token;
        private List<Int32>         Unlytok;
        /// <summary>
        /// Maps each distinct strike price to the call and put values for that strike.
        /// </summary>
        private Dictionary<Int32, PCInfo>  NiftyPC;

        TableManager                tm;
        Table                       tbl;
        TableColumn[]               subcol =
                                    {
                                        new TableColumn(ViewProvider.QuoteMenuItem(22576), 65, 0, true),   
                                        new TableColumn(ViewProvider.QuoteMenuItem(22585), 65, 1, true),
                                    };

        public NiftyPCAnalysis()
        {
            InitializeComponent();
            // Must be set before PCProcess, which passes it to UnderlyingOptions to get the
            // contract list.
            token = 26000;
            NiftyPC = new Dictionary<int, PCInfo>();
            // Order matters here: NiftyPC must already exist when PCProcess starts adding entries.
            PCProcess();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }

        private void PCProcess()
        {
            Unlytok     = Symbols.Symbols.UnderlyingOptions(token);
            foreach (Int32 sym in Unlytok)
            {
                int    strikePrice;
                // If parsing fails, TryParse leaves strikePrice at 0, so every such contract is
                // stored under key 0.
                bool   parse1      = Int32.TryParse(Symbols.Symbols.StrikePrice(sym), out strikePrice);
                float ltp;   
                bool parse2   =   float.TryParse(Symbol.Value(sym, ViewProvider.QuoteMenuItem(1785)), out ltp);

                string type = Symbols.Symbols.OPType(sym);

                // The option type prefix decides which side of the entry receives ltp; a symbol
                // that matches neither prefix is skipped.
                if (type.StartsWith(ViewProvider.QuoteMenuItem(2273)))
                {
                    if(NiftyPC.ContainsKey(strikePrice) == false)
                    {
                        // The first contract seen for a strike creates its entry with the other
                        // side at 0; a later contract at the same strike goes to the else branch
                        // instead.
                        NiftyPC.Add(strikePrice, new PCInfo(0, ltp));
                    }
                    else
                    {
                        PCInfo temp = new PCInfo();
                        temp = NiftyPC[strikePrice];
                        temp.calls = ltp;
                    }
                    
                }
                else if (type.StartsWith(ViewProvider.QuoteMenuItem(22573)))
                {
                    if (NiftyPC.ContainsKey(strikePrice) == false)
                    {
                        NiftyPC.Add(strikePrice, new PCInfo(ltp, 0));
                    }
                    else
                    {
                        PCInfo temp = new PCInfo();
                        temp = NiftyPC[strikePrice];
                        temp.puts = ltp;
                    }
                }
            }
            CreateTable();
        }

        private void CreateTable()
        {
            if (NiftyPC == null)
                return;

            int i = 0;

            // Allocates one column per distinct strike, so three strikes give an array of three.
            TableColumn[] tableCol = new TableColumn[NiftyPC.Count];

            foreach (Int32 key in NiftyPC.Keys)
            {
                // Columns follow the dictionary's key enumeration order; each header is the strike
                // as text, 130 wide, and i is its column index.
                tableCol[i] = new TableColumn(key.ToString(), 130, i, true);
                i++;
            }
                                
            tm = TableManagers.Get();
            tbl = new Table(tm, tableCol);
            tbl.PaintCell += new Table.OnPaintCell(tbl_PaintCell);

            // Adds the grid as a child control so it is shown inside this control.
            Controls.Add(tbl.Grid);
        }

        private void tbl_PaintCell(PaintCellArgs e)
        {
            // Returns early when the dictionary is missing or has no strikes.
            if (NiftyPC == null)
                return;

            if (NiftyPC.Count <= 0)
                return;

            int col = e.Row;
            int row = NiftyPC.Count;
        }

    }
}
