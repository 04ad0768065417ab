/*
 * Shows NIFTY option strikes for the near, next and far expiry months, one table per tab. On load
 * and on every tab change, getValues filters the NIFTY option tokens to the selected month and
 * keeps those with a non-zero last trade price. It then chooses a window of strikes around the
 * index value and pairs each strike's put and call token in stkpriceoi, with stkPrice giving the
 * row order. The tables pull their text through tbl_PaintCell. A 15-second timer repaints only the
 * visible table and refreshes the put/call ratio label. Column sorting reorders stkPrice in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Controls
{
    public class NiftyPutCallView : UserControl
    {
        private System.ComponentModel.IContainer components;
        private string sc = "";
        private Core.CPanel panel1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Core.CPanel Nextpanel;
        private TabPage tabPage3;
        private Core.CPanel Farpanel;
        private Timer timer1;
        private Core.CPanel panel2;
        private Core.CLabel lblPutCallRatio;
        private Core.CLabel lblnote;
        private Core.Table.TableManager tm;
        private Core.Table.Table tblNear;
        private Core.Table.Table tblNext;
        private Core.Table.Table tblFar;
        private DateTime ltdate;
        private DateTime ltddate;
        /// <summary>
        /// Keyed by strike; each entry holds the put and call token for that strike, with 0 where
        /// that side has not been seen.
        /// </summary>
        Dictionary<int, StkPutcallOI> stkpriceoi;
        /// <summary>
        /// Only ever added to and sorted, so strikes found for a previously shown month stay in it.
        /// </summary>
        readonly List<int> StkPriAll = new List<int>();
        readonly List<int> SelectStkPri = new List<int>();
        Putcallratios pc;
        /// <summary>
        /// Sort order copied from the active table; Compareall sorts ascending when it is negative
        /// and descending otherwise.
        /// </summary>
        int so;
        int niftytok;
        List<int> tok;
        List<int> tokens;
        List<int> toks;
        /// <summary>
        /// Row i of the visible table shows strike stkPrice[i], so its count becomes the table's
        /// RowCount.
        /// </summary>
        List<int> stkPrice;
        List<int> activeTokens;

        FunctionsUtil fu;

        /// <summary>
        /// All three tables share these columns; the ids are the strings matched in tbl_PaintCell
        /// and Compareall.
        /// </summary>
        Core.Table.TableColumn[] col = new Core.Table.TableColumn[] {
			new Core.Table.TableColumn("Strikeprice",60, 0, true, true),
			new Core.Table.TableColumn("PLONGDATE", 75, 1, true, true),


            new Core.Table.TableColumn("PutLTP",60, 2, true, true),
            new Core.Table.TableColumn("CallLTP",60,3, true, true),
            new Core.Table.TableColumn("PutNC",65, 4, true, true),
			new Core.Table.TableColumn("CallNC", 65, 5, true, true),
			new Core.Table.TableColumn("PutOPi",60, 6, true, true),
			new Core.Table.TableColumn("CallOPi", 60, 7, true, true),
		};


        public NiftyPutCallView()
        {
            InitializeComponent();
            // Tables are built before the lists, but nothing paints until OnLoad sets a row count.
            TableCreation();
            pc = new Putcallratios();
            tok = new List<int>();
            tokens = new List<int>();
            stkpriceoi = new Dictionary<int, StkPutcallOI>();
            stkPrice = new List<int>();
            toks = new List<int>();

            fu = new FunctionsUtil();
            // Fills ltdate and ltddate through ref parameters.
            fu.GetAllDate(ref ltdate, ref ltddate);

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
            this.components = new System.ComponentModel.Container();
			this.panel1 = new Core.CPanel();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.Nextpanel = new Core.CPanel();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.Farpanel = new Core.CPanel();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.panel2 = new Core.CPanel();
			this.lblnote = new Core.CLabel();
			this.lblPutCallRatio = new Core.CLabel();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Margin = new System.Windows.Forms.Padding(0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(224, 103);
			this.panel1.TabIndex = 0;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(234, 135);
			this.tabControl1.TabIndex = 0;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tabPage1.Controls.Add(this.panel1);
			this.tabPage1.Location = new System.Drawing.Point(4, 23);
			this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(226, 108);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Near Month";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tabPage2.Controls.Add(this.Nextpanel);
			this.tabPage2.Location = new System.Drawing.Point(4, 23);
			this.tabPage2.Margin = new System.Windows.Forms.Padding(0);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(226, 108);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Next Month";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// Nextpanel
			// 
			this.Nextpanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Nextpanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Nextpanel.Location = new System.Drawing.Point(0, 0);
			this.Nextpanel.Margin = new System.Windows.Forms.Padding(0);
			this.Nextpanel.Name = "Nextpanel";
			this.Nextpanel.Size = new System.Drawing.Size(224, 103);
			this.Nextpanel.TabIndex = 1;
			// 
			// tabPage3
			// 
			this.tabPage3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tabPage3.Controls.Add(this.Farpanel);
			this.tabPage3.Location = new System.Drawing.Point(4, 23);
			this.tabPage3.Margin = new System.Windows.Forms.Padding(0);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(226, 108);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Far Month";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// Farpanel
			// 
			this.Farpanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Farpanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Farpanel.Location = new System.Drawing.Point(0, 0);
			this.Farpanel.Margin = new System.Windows.Forms.Padding(0);
			this.Farpanel.Name = "Farpanel";
			this.Farpanel.Size = new System.Drawing.Size(224, 103);
			this.Farpanel.TabIndex = 2;
			// 
			// timer1
			// 
			this.timer1.Interval = 15000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.lblnote);
			this.panel2.Controls.Add(this.lblPutCallRatio);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panel2.Location = new System.Drawing.Point(0, 113);
			this.panel2.Margin = new System.Windows.Forms.Padding(0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(234, 22);
			this.panel2.TabIndex = 0;
			// 
			// lblnote
			// 
			this.lblnote.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblnote.AutoSize = true;
			this.lblnote.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblnote.ForeColor = System.Drawing.Color.Blue;
			this.lblnote.Location = new System.Drawing.Point(10, 4);
			this.lblnote.Margin = new System.Windows.Forms.Padding(0);
			this.lblnote.Name = "lblnote";
			this.lblnote.Size = new System.Drawing.Size(0, 14);
			this.lblnote.TabIndex = 14;
			this.lblnote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPutCallRatio
			// 
			this.lblPutCallRatio.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lblPutCallRatio.AutoSize = true;
			this.lblPutCallRatio.BackColor = System.Drawing.Color.Black;
			this.lblPutCallRatio.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPutCallRatio.ForeColor = System.Drawing.Color.White;
			this.lblPutCallRatio.Location = new System.Drawing.Point(95, 4);
			this.lblPutCallRatio.Margin = new System.Windows.Forms.Padding(0);
			this.lblPutCallRatio.Name = "lblPutCallRatio";
			this.lblPutCallRatio.Size = new System.Drawing.Size(114, 15);
			this.lblPutCallRatio.TabIndex = 13;
			this.lblPutCallRatio.Text = "Put Call Ratio : 0000";
			this.lblPutCallRatio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// NiftyPutCallView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.tabControl1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "NiftyPutCallView";
			this.Size = new System.Drawing.Size(234, 135);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            niftytok = ExData.IndexTokenList.GetIdxToken("NIFTY");
            tokens.Clear();
            // The list is replaced with the option tokens of the NIFTY underlying, so the Clear
            // above only empties the previous list.
            tokens = Symbols.Symbols.UnderlyingOptions(niftytok);

            lblnote.Text = Strings.Strings.Get("ppmsgmktndiffeornotactive") + ": 15 Secs.";

            // SelectedIndex is zero-based while months are one-based, so tab 0 loads month 1.
            if (tabControl1 != null || tabControl1.SelectedIndex >= 0)
            { getValues(tabControl1.SelectedIndex + 1); }

            // Row counts are set only after getValues has filled stkPrice.
            TableRefresh();
            DisplayPutCallRatio();
            timer1.Enabled = true;
            timer1.Interval = 15000;

            AppLogs.Logs.WriteFeatureCount("Nifty put call view");
        }

        /// <summary>
        /// Gets the ratio for the NIFTY token and shows it with two decimals. On an exception the
        /// error is logged and the label keeps its previous text.
        /// </summary>
        private void DisplayPutCallRatio()
        {
            try
            {
                float pcr = 0f;
                pcr = pc.DisplayPutCallRatio(niftytok);
                lblPutCallRatio.Text = "Put Call Ratio: " + pcr.ToString("0.00");
            }
            catch(Exception e)
            {
                AppLogs.Logs.Write(e);
            }
        }
       
        /// <summary>
        /// Rebuilds tok from tokens whose FO month equals month. An exception partway through
        /// leaves tok holding only the tokens matched so far.
        /// </summary>
        private void MonthProcess(int month)
        {
            try
            {
                tok.Clear();
                foreach (int k in tokens)
                {

                    int m = Symbols.Symbols.FOMonth(k);
                    if (m == month)
                    { tok.Add(k); }

                }
            }
            catch(Exception ex)
            {
                AppLogs.Logs.Write(ex);
            }
        }

        void getValues(int t)
        {
            MonthProcess(t);
            activeTokens = new List<int>();
            double tradevol = 0;
            // A missing or unparsable last trade price reads as 0, so that token is left out.
            for (int i = 0; i < tok.Count; i++)
            {
                tradevol = 0;
                Double.TryParse(Data.Symbol.Value(tok[i], "LASTTRADEPRICE"), out tradevol);
                if (tradevol != 0)
                { activeTokens.Add(tok[i]); }
            }

            foreach (int t1 in activeTokens)
            {
                int strkprice = 0;
                // A strike that fails to parse is recorded as 0.
                bool sucs = int.TryParse(Symbols.Symbols.StrikePrice(t1), out strkprice);
                if (!StkPriAll.Contains(strkprice))
                {
                    StkPriAll.Add(strkprice);

                }
            }
            StkPriAll.Sort();
            // Must follow the Sort above, because stkpriSelect relies on StkPriAll being
            // ascending.
            stkpriSelect();

            stkPrice.Clear();
            stkpriceoi.Clear();
            // The first token seen at a selected strike creates the entry with the other side set
            // to 0. A later token at the same strike fills in its own side.
            for (int i = 0; i < activeTokens.Count; i++)
            {
                int strkprice = 0;
                double oi = 0;
                bool sucs = int.TryParse(Symbols.Symbols.StrikePrice(activeTokens[i]), out strkprice);
                if (SelectStkPri.Contains(strkprice))
                {
                    string cptype = Symbols.Symbols.OPType(activeTokens[i]);
                    bool s = Double.TryParse(Data.Symbol.Value(activeTokens[i], "LASTTRADEPRICE"), out oi);
                    if (!stkpriceoi.ContainsKey(strkprice))
                    {
                        if (cptype.StartsWith("P"))
                            stkpriceoi.Add(strkprice, new StkPutcallOI(strkprice, 0, activeTokens[i]));

                        else if (cptype.StartsWith("C"))
                            stkpriceoi.Add(strkprice, new StkPutcallOI(strkprice, activeTokens[i], 0));

                        stkPrice.Add(strkprice);
                    }
                    else
                    {
                        if (cptype.StartsWith("P"))
                        {
                            stkpriceoi[strkprice].puttok = activeTokens[i];
                        }
                        else if (cptype.StartsWith("C"))
                        {
                            stkpriceoi[strkprice].calltok = activeTokens[i];
                        }
                    }
                }



            }

            // Rows start in ascending strike order until the user sorts a column.
            stkPrice.Sort();
        }

        private void stkpriSelect()
        {

            int nidx = ExData.IndexTokenList.GetIndexPosition(niftytok);
            double Lp;
            // If the index value fails to parse, Lp becomes 0 and the first five strikes of
            // StkPriAll count as above it.
            bool s = double.TryParse(Data.Index.Value(nidx, "INDEXVALUE"), out Lp);

            int count = 0;
            SelectStkPri.Clear();
            foreach (int i in StkPriAll)
            {
                // Because StkPriAll is ascending, the first five strikes above Lp are the five
                // nearest above it.
                if (i > Lp)
                {
                    if (count < 5)
                    { SelectStkPri.Add(i); count++; }

                }
            }

            SelectStkPri.Sort();

            // No strike above the index leaves the selection empty, so no rows are shown.
            if (SelectStkPri.Count == 0)
                return;

            int bestprice = SelectStkPri[0];
            int location = StkPriAll.IndexOf(bestprice);

            // Adds up to five strikes just below the lowest selected one. Example: strikes 9800 to
            // 10300 in steps of 100 with Lp 10020 select 10100, 10200 and 10300. 10100 sits at
            // position 3, so j runs from 2 to 0 and adds 10000, 9900 and 9800.
            for (int j = location - 1; j >= location - 5 && j >= 0; j--)
            {
                SelectStkPri.Add(StkPriAll[j]);
            }

            SelectStkPri.Sort();
        }

        /// <summary>
        /// Updates only the table on the selected tab. InvalidateTable makes it repaint, which
        /// calls tbl_PaintCell for each cell.
        /// </summary>
        private void TableRefresh()
        {
            if (tabControl1 == null || stkPrice == null)
                return;

            if (tblNear != null && tabControl1.SelectedIndex == 0)
            {
                tblNear.RowCount = stkPrice.Count;
                tblNear.InvalidateTable();
            }
            else if (tblNext != null && tabControl1.SelectedIndex == 1)
            {
                tblNext.RowCount = stkPrice.Count;
                tblNext.InvalidateTable();
            }
            else if (tblFar != null && tabControl1.SelectedIndex == 2)
            {
                tblFar.RowCount = stkPrice.Count;
                tblFar.InvalidateTable();
            }
        }

        /// <summary>
        /// Only repaints with the current strike set. Prices update every tick, but the strike
        /// window changes only when the tab changes.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            TableRefresh();
            DisplayPutCallRatio();
        }

        /// <summary>
        /// The three tables share one TableManager named after this type. They also share the same
        /// handlers, which tell them apart by tabControl1.SelectedIndex.
        /// </summary>
        private void TableCreation()
        {
            tm = Core.Table.TableManagers.Get(this.GetType().Name);

            tblNear = new Core.Table.Table(tm, col);
            tblNext = new Core.Table.Table(tm, col);
            tblFar = new Core.Table.Table(tm, col);

            tblNear.PaintCell += new Core.Table.Table.OnPaintCell(tbl_PaintCell);
            tblNext.PaintCell += new Core.Table.Table.OnPaintCell(tbl_PaintCell);
            tblFar.PaintCell += new Core.Table.Table.OnPaintCell(tbl_PaintCell);

            tblNear.SortColumn += new Core.Table.Table.OnSortColumn(tbl_SortColumn);
            tblNext.SortColumn += new Core.Table.Table.OnSortColumn(tbl_SortColumn);
            tblFar.SortColumn += new Core.Table.Table.OnSortColumn(tbl_SortColumn);

            panel1.Controls.Add(tblNear.Grid);
            Nextpanel.Controls.Add(tblNext.Grid);
            Farpanel.Controls.Add(tblFar.Grid);
        }

        /// <summary>
        /// sc and so are fields because Compareall reads them during the sort. A null sort column
        /// id returns without reordering.
        /// </summary>
        void tbl_SortColumn()
        {
            Core.Sorter s = new Core.Sorter();

            if (tabControl1.SelectedIndex == 0)
            {

                sc = tblNear.SortColumnId;

                if (sc == null)
                {
                    return;
                }
                so = tblNear.SortOrderColumn;
                s.InsertionSort<int>(stkPrice, Compareall);
            }
            if (tabControl1.SelectedIndex == 1)
            {

                sc = tblNext.SortColumnId;

                if (sc == null)
                {
                    return;
                }
                so = tblNext.SortOrderColumn;
                s.InsertionSort<int>(stkPrice, Compareall);
            }
            if (tabControl1.SelectedIndex == 2)
            {

                sc = tblFar.SortColumnId;

                if (sc == null)
                {
                    return;
                }
                so = tblFar.SortOrderColumn;
                s.InsertionSort<int>(stkPrice, Compareall);
            }
        }

        /// <summary>
        /// x and y are strike keys into stkpriceoi. Values are read raw, so an unknown column id
        /// leaves both at 0 and compares equal. Example: with so = -1 and put prices 250 and 300,
        /// the result is -1, so x sorts first.
        /// </summary>
        int Compareall(int x, int y)
        {
            float a = 0f;
            float b = 0f;

            if (sc == "Strikeprice")
            {
                a = float.Parse(stkpriceoi[x].strikeprice.ToString());
                b = float.Parse(stkpriceoi[y].strikeprice.ToString());
            }
            else if (sc == "PutLTP")
            {
                a = float.Parse(Data.Symbol.Value(stkpriceoi[x].puttok, "LASTTRADEPRICE"));
                b = float.Parse(Data.Symbol.Value(stkpriceoi[y].puttok, "LASTTRADEPRICE"));
            }
            else if (sc == "CallLTP")
            {
                a = float.Parse(Data.Symbol.Value(stkpriceoi[x].calltok, "LASTTRADEPRICE"));
                b = float.Parse(Data.Symbol.Value(stkpriceoi[y].calltok, "LASTTRADEPRICE"));
            }
            else if (sc == "PutNC")
            {
                a = float.Parse(Data.Symbol.Value(stkpriceoi[x].puttok, "NETCHANGEINDICATOR"));
                b = float.Parse(Data.Symbol.Value(stkpriceoi[y].puttok, "NETCHANGEINDICATOR"));
            }
            else if (sc == "CallNC")
            {
                a = float.Parse(Data.Symbol.Value(stkpriceoi[x].calltok, "NETCHANGEINDICATOR"));
                b = float.Parse(Data.Symbol.Value(stkpriceoi[y].calltok, "NETCHANGEINDICATOR"));
            }
            else if (sc == "PutOPi")
            {
                a = float.Parse(Data.Symbol.Value(stkpriceoi[x].puttok, "OPENINTEREST"));
                b = float.Parse(Data.Symbol.Value(stkpriceoi[y].puttok, "OPENINTEREST"));
            }
            else if (sc == "CallOPi")
            {
                a = float.Parse(Data.Symbol.Value(stkpriceoi[x].calltok, "OPENINTEREST"));
                b = float.Parse(Data.Symbol.Value(stkpriceoi[y].calltok, "OPENINTEREST"));
            }
            if (so < 0)
                return a.CompareTo(b);
            else
                return b.CompareTo(a);
        }

        void tbl_PaintCell(Core.Table.PaintCellArgs e)
        {
            // Skips rows past the end of stkPrice, since the row count can lag behind a recomputed
            // list.
            if (stkPrice == null || stkPrice.Count <= 0 || (e.Row >= stkPrice.Count))
                return;

            string s = "";
            int stkpri = stkPrice[e.Row];

            if (e.ID == "Strikeprice")
            {
                s = stkpriceoi[stkpri].strikeprice.ToString();
            }
            else if (e.ID == "PutLTP")
            {
                // Prices are divided by 100000 and shown with two decimals, so 1250000 displays as
                // 12.50.
                float f = float.Parse(Data.Symbol.Value(stkpriceoi[stkpri].puttok, "LASTTRADEPRICE")) / 100000;
                s = f.ToString("0.00");
            }
            else if (e.ID == "CallLTP")
            {
                float f = float.Parse(Data.Symbol.Value(stkpriceoi[stkpri].calltok, "LASTTRADEPRICE")) / 100000;
                s = f.ToString("0.00");
            }
            else if (e.ID == "PLONGDATE")
            {
                // A strike that has only a call token takes its date from the call.
                if (stkpriceoi[stkpri].puttok == 0)
                {
                    DateTime dt_time = Core.LoginManager.GetTime(Data.Symbol.Value(stkpriceoi[stkpri].calltok, "PLONGDATE"));
                    s = dt_time.ToString("MM/dd/yyyy");
                }
                else
                {
                    DateTime dt_time = Core.LoginManager.GetTime(Data.Symbol.Value(stkpriceoi[stkpri].puttok, "PLONGDATE"));
                    s = dt_time.ToString("MM/dd/yyyy");
                }
            }
            else if (e.ID == "CallNC")
            {
                float f = float.Parse(Data.Symbol.Value(stkpriceoi[stkpri].calltok, "NETCHANGEINDICATOR")) / 100000;
                s = f.ToString("0.00");
            }
            else if (e.ID == "PutNC")
            {
                float f = float.Parse(Data.Symbol.Value(stkpriceoi[stkpri].puttok, "NETCHANGEINDICATOR")) / 100000;
                s = f.ToString("0.00");
            }
            else if (e.ID == "CallOPi")
            {
                // Open interest is shown as the raw value, without the scaling applied to prices.
                s = Data.Symbol.Value(stkpriceoi[stkpri].calltok, "OPENINTEREST").ToString();
            }
            else if (e.ID == "PutOPi")
            {
                s = Data.Symbol.Value(stkpriceoi[stkpri].puttok, "OPENINTEREST").ToString();
            }

            e.CellValue = s;
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            int t = tabControl1.SelectedIndex;

            // SelectedIndex is -1 when no tab is selected; recomputation is then skipped and the
            // old rows are only refreshed.
            if (t >= 0)
            { getValues(t + 1); }
            TableRefresh();
        }
    }
}
