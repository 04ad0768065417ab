/*
 * Drives the five grids of the portfolio manager form: net worth, consolidated holdings,
 * transactions, transaction holdings, and profit and loss. InitTableGrids builds each Table, docks
 * it in its panel and hooks its paint, double-click and sort handlers. Those handlers read the
 * lists tCH, tT, tTH and tPL through the matching order objects rCH, rtT, rTH and rPL, which map a
 * displayed row to a list index, so sorting changes only the order and not the lists themselves.
 * Load and SetText fill in texts, images and totals, and UpdateTotal recomputes the summary
 * labels. In the transaction holdings grid, entries with HoldingQty below 1 are hidden, and its
 * last two rows are a blank row followed by a totals row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Core;
using Core.Table;
using static Core.WorkSpace;

namespace Controls
{
    public partial class FrmPortfolioManager : WSForm 
    {
        /// <summary>
        /// Runs when the consolidated holdings grid asks for a sort. The column id and direction
        /// come from the table itself. It does nothing when no column is chosen or the list is null
        /// or empty.
        /// </summary>
        private void tblConsHoldings_SortColumn()
        {
            string id = tblConsHoldings.SortColumnId;
            if (id == null) return;
            if (tCH == null || tCH.Count == 0) return;
            int direction = tblConsHoldings.SortOrderColumn;

            // Only the ids named here are sorted by ASort. Every other id, including any column
            // added later, goes to NSort, so a new text column has to be added to this test.
            if (id == "Portfolio Name" || id == "Symbol" || id == "Series" || id == "Exchange")
                rCH.ASort(tCH, id, direction);
            else
                rCH.NSort(tCH, id, direction);

            // The repaint has to come after the sort so that painted rows follow the new order in
            // rCH.
            tblConsHoldings.InvalidateTable();
        }

        /// <summary>
        /// Works the same way as the consolidated holdings sort, but on the transactions list.
        /// Three of its text column ids are looked up from the strings table instead of written
        /// out.
        /// </summary>
        private void tblTrans_SortColumn()
        {
            string id = tblTrans.SortColumnId;
            if (id == null) return;
            if (tT == null || tT.Count == 0 ) return;
            int direction = tblTrans.SortOrderColumn;

            // Any id not in this list, including one whose looked-up string differs, falls through
            // to NSort.
            if (id == "Portfolio Name" || id == strings[181] || id == "Symbol" || id == "Series" ||
                id == "Exchange" || id == strings[189] || id == strings[195])
                rtT.ASort(tT, id, direction);
            else
                rtT.NSort(tT, id, direction);

            tblTrans.InvalidateTable();
        }

        /// <summary>
        /// Sorts the transaction holdings list through rTH. Because both the paint and double-click
        /// handlers map rows through rTH, they follow this order.
        /// </summary>
        private void tblTransHoldings_SortColumn()
        {
            string id = tblTransHoldings.SortColumnId;
            if (id == null) return;
            if (tTH == null || tTH.Count == 0) return;
            int direction = tblTransHoldings.SortOrderColumn;

            // Here "Date" is sent to ASort along with the text columns, not to NSort.
            if (id == "Portfolio Name" || id == "Date"  || id == "Symbol" || id == "Series" ||
                id == "Exchange")
                rTH.ASort(tTH, id, direction);
            else
                rTH.NSort(tTH, id, direction);

            tblTransHoldings.InvalidateTable();
        }

        /// <summary>
        /// Sorts the profit and loss list through rPL. Two of its text column ids come from the
        /// strings table.
        /// </summary>
        private void tblPL_SortColumn()
        {
            string id = tblPL.SortColumnId;
            if (id == null) return;
            if (tPL == null || tPL.Count == 0) return;
            int direction = tblPL.SortOrderColumn;

            if (id == "Portfolio Name" || id == strings[203] || id == "Symbol" || id == "Series" ||
                id == "Exchange" || id == strings[220])
                rPL.ASort(tPL, id, direction);
            else
                rPL.NSort(tPL, id, direction);

            tblPL.InvalidateTable();
        }

        /// <summary>
        /// Closes the form when Escape is released. The message is still passed to the base method
        /// afterwards, so normal key preview handling goes on even after Close has been called.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == WM_KEYUP)
                if (m.WParam.ToInt32() == (int)Keys.Escape) Close();
            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// Builds every grid the same way: its own manager from TableManagers.Get(), a Table built
        /// on that manager and a column set, Fill docking, a stretched last column and a row
        /// context menu. It must run before FrmPortfolio_Load or any handler, because those use the
        /// table fields directly.
        /// </summary>
        private void InitTableGrids()
        {
            tmNW = TableManagers.Get();
            tblNetWorth = new Table(tmNW, tblNetWorthCol);
            tblNetWorth.Grid.Dock = DockStyle.Fill;
            tblNetWorth.FillLastColumn = true;
            tblNetWorth.ContextMenuStripRow = contextMenuStripPortfolio;
            networthGridPanel.Controls.Add(tblNetWorth.Grid);
            // The net worth grid gets only paint and row-selection handlers. It has no
            // double-click or sort handler, so its rows are not reordered here.
            tblNetWorth.PaintCell += new Table.OnPaintCell(tblNetWorth_PaintCell);
            tblNetWorth.RowSelectionChanged += new Table.OnRowSelectionChanged(tblNetWorth_RowSelectionChanged);

            tmCH = TableManagers.Get();
            tblConsHoldings = new Table(tmCH, ConsHoldingsCol);
            tblConsHoldings.Grid.Dock = DockStyle.Fill;
            tblConsHoldings.FillLastColumn = true;
            tblConsHoldings.ContextMenuStripRow = contextMenuStripConsHold;
            tblConsHoldings.PaintCell += new Table.OnPaintCell(tblConsHoldings_PaintCell);
            tblConsHoldings.DoubleClick += new Table.OnCellDoubleClick(tblConsHoldings_DoubleClick);
            tblConsHoldings.SortColumn += new Table.OnSortColumn(tblConsHoldings_SortColumn);
            pnlconcolidateholdings.Controls.Add(tblConsHoldings.Grid);

            tmTrans = TableManagers.Get();
            tblTrans = new Table(tmTrans, TransCol);
            tblTrans.Grid.Dock = DockStyle.Fill;
            tblTrans.FillLastColumn = true;
            tblTrans.ContextMenuStripRow = contextMenuStripTrans;
            tblTrans.PaintCell += new Table.OnPaintCell(tblTrans_PaintCell);
            tblTrans.DoubleClick += new Table.OnCellDoubleClick(tblTrans_DoubleClick);
            tblTrans.SortColumn += new Table.OnSortColumn(tblTrans_SortColumn);
            transGridPanel.Controls.Add(tblTrans.Grid);

            tmTH = TableManagers.Get();
            tblTransHoldings = new Table(tmTH, TransHoldingsCol);
            tblTransHoldings.Grid.Dock = DockStyle.Fill;
            tblTransHoldings.FillLastColumn = true;
            tblTransHoldings.ContextMenuStripRow = contextMenuStripTransHold;
            tblTransHoldings.PaintCell += new Table.OnPaintCell(tblTransHoldings_PaintCell);
            tblTransHoldings.DoubleClick += new Table.OnCellDoubleClick(tblTransHoldings_DoubleClick);
            tblTransHoldings.SortColumn += new Table.OnSortColumn(tblTransHoldings_SortColumn);
            tabPageTransactionHoldings.Controls.Add(tblTransHoldings.Grid);

            tmPL = TableManagers.Get();
            tblPL = new Table(tmPL, PLCol);
            tblPL.Grid.Dock = DockStyle.Fill;
            tblPL.FillLastColumn = true;
            tblPL.ContextMenuStripRow = contextMenuStripPL;
            tblPL.PaintCell += new Table.OnPaintCell(tblPL_PaintCell);
            tblPL.DoubleClick += new Table.OnCellDoubleClick(tblPL_DoubleClick);
            tblPL.SortColumn += new Table.OnSortColumn(tblPL_SortColumn);
            tabPageProfitAndLoss.Controls.Add(tblPL.Grid);

        }

        /// <summary>
        /// Ignores negative rows, a null or empty list, and rows past the end of the list. This
        /// keeps the list lookup below in range.
        /// </summary>
        private void tblConsHoldings_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0 || tCH == null) return;
            if (tCH.Count <= 0) return;
            if (rowIndex >= tCH.Count) return;

            // The displayed row goes through rCH.Index so the current sort is respected. For
            // example, after a sort, displayed row 0 may map to list entry 5.
            ConsolidatedHoldings ch = tCH[rCH.Index(rowIndex)];
            int t = ch.Token;
            ShowDetailQuote(t);
        }

        private void tblTrans_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0 || tT == null) return;
            if (tT.Count <= 0) return;
            if (rowIndex >= tT.Count) return;

            int t = tT[rtT.Index(rowIndex)].Token;
            ShowDetailQuote(t);
        }

        /// <summary>
        /// The extra guard drops clicks on the last two grid rows, which are the blank row and the
        /// totals row in the paint handler, so they open no quote.
        /// </summary>
        private void tblTransHoldings_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0 || tTH == null) return;
            if (tTH.Count <= 0) return;
            if (rowIndex >= tTH.Count) return;
            if (rowIndex >= tblTransHoldings.RowCount - 2) return;

            // Turns a displayed row into a sorted position while skipping entries with HoldingQty
            // below 1, the same walk that tblTransHoldings_PaintCell uses, so the clicked row and
            // the painted row agree. The index never moves past the last entry. For example, with
            // sorted quantities [5, 0, 3] and rowIndex 1: on the first pass the index is 0 and
            // quantity 5 stays; on the second pass the index is 1, quantity 0 is skipped, and it
            // stops at 2. So displayed row 1 opens the third sorted entry.
            int index = -1;
            for (int i = 0; i <= rowIndex; i++)
            {
                index++;
                while (tTH[rTH.Index(index)].HoldingQty < 1 & index < tTH.Count - 1)
                {
                    index++;
                }
            }

            int t = tTH[rTH.Index(index)].Token;
            ShowDetailQuote(t);
        }

        /// <summary>
        /// A profit and loss row opens the quote for the token of its sell transaction.
        /// </summary>
        private void tblPL_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0 || tPL == null) return;
            if (tPL.Count <= 0) return;
            if (rowIndex >= tPL.Count) return;

            ProfitAndLoss pl = tPL[rPL.Index(rowIndex)];
            int t = pl.SellTrans.Token;
            ShowDetailQuote(t);
        }

        /// <summary>
        /// Does nothing unless FeatureMaster accepts the feature key. Otherwise it asks Manager to
        /// create a window of the strings[242] kind for the token, placed with the bounds
        /// WindowsBound keeps under that same key.
        /// </summary>
        private void ShowDetailQuote(int t)
        {          
            if (!FeatureMaster.Accepted(strings[230])) return;

            Manager.Create(strings[242], t, WindowsBound.Get(strings[242]));
           
        }

        /// <summary>
        /// Loads the keys of the symbol token list into the symbol text box as suggest-style
        /// autocomplete. When the list is null it returns before touching the text box. The array
        /// is sized from Count and filled in key order.
        /// </summary>
        private void AutoFillSymbols()
        {
            AllSymList = Symbols.Symbols.AllScripsTokenList;
            if (AllSymList == null) return;
            string[] Allscripts = new string[AllSymList.Count];
            int i = 0;
            foreach (string item in AllSymList.Keys)
            {
                Allscripts[i] = item;
                i++;
            }          
            txtsymbol.AutoCompleteCustomSource.AddRange(Allscripts);
            txtsymbol.AutoCompleteMode = AutoCompleteMode.Suggest;
            txtsymbol.AutoCompleteSource = AutoCompleteSource.CustomSource;           
        }

        #region WSForm Overridables

        /// <summary>
        /// Accepts every event source without looking at it.
        /// </summary>
        public override bool Accept(IEventSource args)
        {
            return true;
        }

        /// <summary>
        /// Changes the tab control to fixed-size owner drawing and invalidates it, so the tabs
        /// repaint under the new draw mode.
        /// </summary>
        private void ThemeChanged(object obj)
        {
            tabControlView.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControlView.Invalidate();
        }

        /// <summary>
        /// Sets the form title first. When tabPageNetWorth is still null it returns early, so only
        /// the title changes and no other control is touched.
        /// </summary>
        protected override void SetText()
        {
            this.Text = Strings.Strings.Get(strings[321]);
            if (tabPageNetWorth == null) return;

            tabPageNetWorth.Text = Strings.Strings.Get(strings[116]);
            tabPageConsolidatedHoldings.Text = Strings.Strings.Get(strings[344]);
            tabPageTransactions.Text = Strings.Strings.Get(strings[119]);
            tabPageTransactionHoldings.Text = Strings.Strings.Get(strings[396]);
            tabPageProfitAndLoss.Text = Strings.Strings.Get(strings[414]);

            // Each toolbar button and its matching menu item share one text through chained
            // assignment, so changing a key here updates both.
            createPortfolioToolStripButton.Text =
                createPortfolioToolStripMenuItem.Text = Strings.Strings.Get(strings[160]);

            editPortfolioToolStripButton.Text =
                editPortfolioToolStripMenuItem.Text = Strings.Strings.Get(strings[181]);

            deletePortfolioToolStripButton.Text =
                deletePortfolioToolStripMenuItem.Text = Strings.Strings.Get(strings[212]);

            depositWithdrawCashToolStripButton.Text =
				depositWithdrawCashToolStripMenuItem.Text = Strings.Strings.Get(strings[169]);

            PortfolioAlertToolStripButton.Text = Strings.Strings.Get(strings[174]);
            addTransToolStripButton.Text =  BuyTransToolStripMenuItem.Text = BuyConsHoldToolStripMenuItem.Text = 
				Strings.Strings.Get(strings[183]);

			SellTransToolStripMenuItem.Text = SellConsHoldToolStripMenuItem.Text = Strings.Strings.Get(strings[195]);
			
            BuyTransHoldToolStripMenuItem.Text = BuyPLToolStripMenuItem.Text = Strings.Strings.Get(strings[183]);
			SellTransHoldToolStripMenuItem.Text = SellPLToolStripMenuItem.Text = Strings.Strings.Get(strings[195]);

            toolStripimport.Text = strings[466];
            toolStripinvest.Text = strings[477];

            this.filterCriteriaLabel.Text = Strings.Strings.Get(strings[261]);

            this.filterPeriodFromLabel.Text = Strings.Strings.Get(strings[534]);

            // The direction of the sync depends on the data. When transactions exist, the picker
            // shows the stored PeriodFromDate; with none, the picker's current value is written
            // back as the stored date.
            if (PortfolioManagement.Transactions.Count > 0)
                filterFromdateTime.Value = PortfolioManagement.PeriodFromDate;
            else
                PortfolioManagement.PeriodFromDate = filterFromdateTime.Value;

            this.filterToLabel.Text = strings[112];
            // Clearing the list before adding means repeated calls to SetText do not pile up
            // entries. The three items land at indexes 0, 1 and 2, and index 0 is selected.
            filterTypeCB.Items.Clear();

            int x = filterTypeCB.Items.Add(Strings.Strings.Get(strings[552]));
            int y = filterTypeCB.Items.Add(Strings.Strings.Get(strings[183]));
            int z = filterTypeCB.Items.Add(Strings.Strings.Get(strings[195]));
            filterTypeCB.SelectedIndex = 0;

            // Builds the note from a raw strings entry followed by a translated one.
            this.lblNotes.Text = strings[567] + Strings.Strings.Get(strings[576]);

            this.filterButton.Text = Strings.Strings.Get(strings[593]);

            customizeToolStripMenuItem.Text = Strings.Strings.Get(strings[618]);
        }

        /// <summary>
        /// The net worth grid has no rows when there are no portfolios. Otherwise it has one row
        /// per portfolio plus two more. For example, three portfolios give 5 rows.
        /// </summary>
        private void FrmPortfolio_Load(object sender, EventArgs e)
        {
            tblNetWorth.RowCount = PortfolioManagement.portfolios.Count == 0 ? 
            PortfolioManagement.portfolios.Count : PortfolioManagement.portfolios.Count + 2;

            // The totals are computed before the images are loaded, so the grids and labels
            // already hold values when the form first shows.
            UpdateProfitAndLossTotal();
            UpdateProfitAndLoss();
            UpdateTotal();
            createPortfolioToolStripMenuItem.Image = createPortfolioToolStripButton.Image = Images.Images.Get(strings[637]);
            editPortfolioToolStripMenuItem.Image = editPortfolioToolStripButton.Image = Images.Images.Get(strings[660]);

            deletePortfolioToolStripMenuItem.Image =
                deletePortfolioToolStripButton.Image = Images.Images.GetTransparent(strings[669]);

            depositWithdrawCashToolStripMenuItem.Image =
                depositWithdrawCashToolStripButton.Image = Images.Images.Get(strings[684]);

            AddTransactionToolStripButton.Image = addTransToolStripButton.Image = Images.Images.Get(strings[699]);
            SelectPortfolioToolStripButton.Image = Images.Images.Get(strings[706]);
            PortfolioAlertToolStripButton.Image = Images.Images.Get(strings[733]);

            deleteTransToolStripMenuItem.Image =
                deleteTransToolStripButton.Image = Images.Images.GetTransparent(strings[669]);

            customizeToolStripMenuItem.Image = CustConsHoldToolStripMenuItem.Image =
                Images.Images.GetTransparent(strings[618]);

            toolStripMenuItem8.Image =
                toolStripMenuItem11.Image = Images.Images.GetTransparent(strings[618]);

            setAlerConsHoldtToolStripMenuItem.Image =
                setAlertPortfolioToolStripMenuItem.Image = Images.Images.Get(strings[2273]);

            setAlertTransHoldToolStripMenuItem.Image =
                setAlertTransToolStripMenuItem.Image = Images.Images.Get(strings[2273]);

            setAlertPLToolStripMenuItem.Image = Images.Images.Get(strings[2273]);

            CopyxltoolStripButton1.Image = Images.Images.Get(strings[871]);
            CopyxltoolStripButton1.Text = Strings.Strings.Get(strings[871]);

            toolStripimport.Image = Images.Images.Get(strings[760]);
            toolStripimport.Text = Strings.Strings.Get(strings[760]);
            toolStripinvest.Image = Images.Images.Get(strings[777]);
            toolStripBackup.Image = Images.Images.Get(strings[796]);
            toolStripRestore.Image = Images.Images.Get(strings[825]);

            // With no portfolios, the form is shown first and then the create-portfolio handler is
            // called with a null sender and null args. That handler therefore has to accept nulls.
            if (PortfolioManagement.portfolios.Count == 0)
        
        {
			Show();
			createPortfolioToolStripMenuItem_Click(null, null);
        }

            // Logs a feature use under the same strings key that SetText uses for the form title.
            AppLogs.Logs.WriteFeatureCount(strings[321]);   
        }

        #endregion

        /// <summary>
        /// Calls the consolidated, transaction holdings and net worth updates in this order, then
        /// reads the consolidated holdings totals from PortfolioManagement into the summary labels.
        /// </summary>
        private void UpdateTotal()
        {
            UpdateConsolidateTotal();
            UpdateConsolidateHolding();
            UpdateTransHoldTotal();
            updateTblTransHoldingsRows();

            UpdateNetworthTotal();

            double mval = PortfolioManagement.totalMarketValueofCH;
            lblHoldVal.Text = mval.ToString(format2dec);

            double Tvalue = PortfolioManagement.totalGainLossofCH;
            double GLPCC = PortfolioManagement.totalGainLossPCofCH;
            lblGainLossVal.Text = Tvalue.ToString(format2dec) + " (" + GLPCC.ToString(format2dec) + "%)";

            double TTG = PortfolioManagement.totalTodaysGainofCH;
            lblTodayGain.Text = TTG.ToString(format2dec);

            // The gain/loss label has three colors: up color, down color, and black for exactly
            // zero.
            if (Tvalue > 0)
                lblGainLossVal.ForeColor = TableDefaults.ChangeUpColor;
            else if (Tvalue < 0)
                lblGainLossVal.ForeColor = TableDefaults.ChangeDownColor;
            else
                lblGainLossVal.ForeColor = Color.Black;

            // Today's gain has no zero branch, so at exactly zero the label keeps whatever color
            // it had before.
            if (TTG > 0)
                lblTodayGain.ForeColor = TableDefaults.ChangeUpColor;
            else if (TTG < 0)
                lblTodayGain.ForeColor = TableDefaults.ChangeDownColor;

        }

        /// <summary>
        /// Stores each portfolio's current holdings value in totCHV under its name, then repaints
        /// the net worth grid. Each portfolio runs a full pass over ConsHoldings in GetCHV.
        /// </summary>
        private void UpdateNetworthTotal()
        {

            foreach (Portfolio p in PortfolioManagement.portfolios )
            {
                PortfolioManagement.totCHV[p.Name] = GetCHV(p.Name);
            }

            tblNetWorth.InvalidateTable();

            return;
        }

        /// <summary>
        /// Adds price times Qty over the consolidated holdings whose portfolio name matches pname,
        /// skipping holdings with no portfolio. For example, two holdings at prices 100 and 50 with
        /// quantities 10 and 4 give 1000 + 200 = 1200. An empty list or no match gives 0.
        /// </summary>
        private double GetCHV(string pname)
        {
            double totval = 0;

            foreach (ConsolidatedHoldings itemch in PortfolioManagement.ConsHoldings )
            {
                if (itemch.Portfolio == null) continue;

                if (itemch.Portfolio.Name == pname)
                {
                    // Holdings whose price text is not numeric, such as when no price is
                    // available, are left out. Holdings with the same name as another portfolio
                    // would also be merged here.
                    double price;
                    if (double.TryParse(Data.Symbol.Value(itemch.Token,strings[4]), out price))
                        totval += price * itemch.Qty;
                }
            }

            return totval;
        }

        /// <summary>
        /// Paints cells in three bands of rows. The row second from last is left blank, since the
        /// method returns without setting anything. Rows above it show holdings, and the last row
        /// shows totals.
        /// </summary>
        private void tblTransHoldings_PaintCell(PaintCellArgs e)
        {
            if (e.Row == tblTransHoldings.RowCount - 2) return;

            if (e.Row < tblTransHoldings.RowCount - 2)
            {
                // Repeats the double-click walk to find the sorted entry for e.Row, skipping
                // HoldingQty below 1. It runs for each cell, so the work grows with the row
                // number.
                int index = -1;
                for (int i = 0; i <= e.Row; i++)
                {
                    index++;
                    while (tTH[rTH.Index(index)].HoldingQty < 1 & index < tTH.Count - 1)
                    {
                        index++;
                    }

                }

                switch (e.ID) 
                {
                    case "Portfolio Name":
                        e.CellValue = tTH[rTH.Index(index)].Portfolio.Name;
                        break;
                    case "Symbol":
                        e.CellValue = Symbols.Symbols.Name(tTH[rTH.Index(index)].Token); 
                        break;
                    case "Series":
                        e.CellValue = Symbols.Symbols.Series(tTH[rTH.Index(index)].Token); 
                        break;
                    case "Exchange":
                        e.CellValue = Symbols.Symbols.MarketName(tTH[rTH.Index(index)].Token);
                        break;
                    case "Date":
                        e.CellValue = tTH[rTH.Index(index)].TransDate.ToString(strings[902]); 
                        break;
                    case "Buy Price":
                        // Buy Price always gets the BidDark fill, whatever its value.
                        e.CellValue =tTH[rTH.Index(index)].Price.ToString(format2dec);
                        e.FillColor = TableDefaults.BidDark;
                        break;
                    case "CMP":
                        e.CellValue = Data.Symbol.Value(tTH[rTH.Index(index)].Token,strings[4]); 
                        break;
                    case "Qty":
                        e.CellValue = tTH[rTH.Index(index)].HoldingQty.ToString(); 
                        break;
                    // Buy value is Price times HoldingQty, formatted with the strings[914]
                    // pattern. For example, a price of 120.5 and a quantity of 10 give 1205.
                    case "Buy Value":
                        e.CellValue = string.Format(strings[914], (tTH[rTH.Index(index)].Price * 
                            tTH[rTH.Index(index)].HoldingQty));
                        break;
                    case "Market Value":
                        e.CellValue = tTH[rTH.Index(index)].MarketValueofHoldings.ToString(format2dec); 
                        break;
                    // When the price text equals DashDash, the cell shows NotApplicable and GL1
                    // stays 0, so no text color is applied. Otherwise, positive values take the up
                    // color and negative values the down color.
                    case "Gain/Loss":
                        string ltp = Data.Symbol.Value(tTH[rTH.Index(index)].Token,strings[4]);
                        double GL1 = 0;
                        if (ltp == Core.Constants.DashDash)
                        {
                            e.CellValue = Core.Constants.NotApplicable;
                        }
                        else
                        {
                             GL1 = tTH[rTH.Index(index)].GainLossofHoldings;
                             e.CellValue = GL1.ToString(format2dec);
                        }

                    if (GL1 != 0)
                    {
                         if (GL1 > 0)
                             e.TextColor = TableDefaults.ChangeUpColor;
                         else
                             e.TextColor = TableDefaults.ChangeDownColor;
                    }
                   
                        break; 
                    // Shows NotApplicable when there is no price, or when the default text of the
                    // percentage equals strings[929]. That same text is also kept out of coloring
                    // below.
                    case "%Gain/Loss":
                        string ltp1 = Data.Symbol.Value(tTH[rTH.Index(index)].Token,strings[4]);
                        double pc = 0;
                        if (ltp1 == Core.Constants.DashDash)
                        {
                            e.CellValue = Core.Constants.NotApplicable;
                        }
                        else
                        {
                             pc = tTH[rTH.Index(index)].GainLossPC;
                             if (pc.ToString() == strings[929]) e.CellValue = Core.Constants.NotApplicable;
                             else e.CellValue = pc.ToString(format2dec) + Core.Constants.Percentage;
                        }

                    if (pc != 0 && pc.ToString() != strings[929])
                    {
                            if (pc > 0)
                            e.TextColor = TableDefaults.ChangeUpColor;
                            else
                            e.TextColor = TableDefaults.ChangeDownColor;
                    }                    
                        break;
                    // The annualized rate uses the held days plus one, so a purchase on the
                    // current date counts as 1 day. Holdings of 90 days or fewer show
                    // NotApplicable. For example, a percentage of 20 with span.Days 181 gives 182
                    // days and 20 × 365 / 182, about 40.11 percent.
                    case "CAGR":
                        string ltp2 = Data.Symbol.Value(tTH[rTH.Index(index)].Token,strings[4]);
                        if (ltp2 == Core.Constants.DashDash)
                        {
                            e.CellValue = Core.Constants.NotApplicable;
                            break;
                        }

                        double pc1 = tTH[rTH.Index(index)].GainLossPC;

                        if (pc1.ToString() == strings[929])
                        {
                            e.CellValue = Core.Constants.NotApplicable;
                            break;
                        }

                        TimeSpan span1 = LoginManager.CurrentDate - tTH[rTH.Index(index)].TransDate;
                        double Idays = 0;
                        double TTN = 0;
                        // Round-trips the integer day count through text. This only turns it into
                        // a double, and Idays keeps the value span.Days + 1.
                        bool success3 = double.TryParse((span1.Days + 1).ToString(), out Idays);
                        if (Idays <= 90)
                        {
                            e.CellValue = Core.Constants.NotApplicable;
                            break;
                        }
                        TTN = (pc1 * 365) / Idays; 
                        e.CellValue = TTN.ToString(format2dec) + Core.Constants.Percentage;
                        
                    if (TTN != 0 && TTN.ToString() != strings[929])
                    {
                        if (TTN > 0)
                            e.TextColor = TableDefaults.ChangeUpColor;
                        else
                            e.TextColor = TableDefaults.ChangeDownColor;                        
                    }                    
                        break; 
                    // Shows the held days plus one and picks a fill by range: TickDown below 180,
                    // then three fixed RGB fills for the bands up to 270, 335 and 365 days, and
                    // TickUp beyond 365.
                    case "Holding Days":
                        TimeSpan span = LoginManager.CurrentDate - tTH[rTH.Index(index)].TransDate;
                        e.CellValue = ((span.Days + 1)).ToString();
                        if ((span.Days + 1) < 180)
                            e.FillColor = TableDefaults.TickDown;
			
						if ((span.Days + 1) > 180 && (span.Days + 1) <= 270) 
                            e.FillColor = System.Drawing.Color.FromArgb(255,155,50);

						if ((span.Days + 1) > 270 && (span.Days + 1) <= 335) 
                            e.FillColor = System.Drawing.Color.FromArgb(255,255,155);
						
						if ((span.Days + 1) > 335 && span.Days < 365) 
                            e.FillColor = System.Drawing.Color.FromArgb(168,255,81);
						
                        if ((span.Days + 1) > 365) 
                            e.FillColor = TableDefaults.TickUp;
						break;

                }                    
              }


            else 
            {
                // Totals row. Qty shows a label instead of a number, and the money columns show
                // the transaction holdings totals kept in PortfolioManagement.
                switch (e.ID)
                {
                    case "Qty": 
                        e.CellValue = Strings.Strings.Get(strings[941]); 
                        break;
                    case "Buy Value":
                        e.CellValue = string.Format(strings[914], 
                            PortfolioManagement.totalBuyValueofHT);
                        break;
                    case "Market Value":
                        e.CellValue = string.Format(strings[914], 
                            PortfolioManagement.totalMarketValueofHT); 
                        break;
                    case "Gain/Loss":

                        // The total gain/loss is colored like the single rows, and exactly zero is
                        // left uncolored.
                        double TGLT = PortfolioManagement.totalGainLossofHT;
                        e.CellValue = string.Format(strings[914],TGLT); 

                        if (TGLT != 0)
                        {
                             if (TGLT > 0)
                                 e.TextColor = TableDefaults.ChangeUpColor;
                             else
                                 e.TextColor = TableDefaults.ChangeDownColor;
                        }

                        break;

                    case "%Gain/Loss":
                        double TGLPC = PortfolioManagement.totalGainLossPCofHT;
                        e.CellValue = TGLPC.ToString(format2dec) + Core.Constants.Percentage; 

                        

                        if (TGLPC != 0)
                        {
                            if (TGLPC > 0)
                                e.TextColor = TableDefaults.ChangeUpColor;
                            else
                                e.TextColor = TableDefaults.ChangeDownColor;
                        }                     

                        break;
                }
                // The gray fill is set after the switch, so every cell in the totals row gets it,
                // including columns the switch does not name.
                e.FillColor = System.Drawing.Color.LightGray;

            }

        }

        /// <summary>
        /// Adds up the annualized percentage of every tTH entry in list order, with no HoldingQty
        /// filter, stores the sum in the field totarr and returns it formatted. For example, 10
        /// percent over 365 days adds 10 and 5 percent over 73 days adds 25, for a total of 35.
        /// </summary>
        private string Getttotarr()
        {
            // Unlike the CAGR column, this sum uses span.Days without the +1 and has no 90-day
            // cutoff. Any holding with no price, a non-numeric percentage or zero days is skipped.
            totarr = 0;

            for (int i = 0; i < tTH.Count; i++)
            {
                string ltp = Data.Symbol.Value(tTH[i].Token, strings[4]);
                double pc = 0;
                if (ltp == Core.Constants.DashDash)
                {
                    continue;
                }
                else
                {
                    pc = tTH[i].GainLossPC;
                    if (pc.ToString() == strings[929])
                    {
                        continue;
                    }
                    else
                    {
                        TimeSpan span1 = LoginManager.CurrentDate - tTH[i].TransDate;
                        double Idays = 0;
                        double TTN = 0;
                        // Here the day count is span.Days without the +1, so a purchase made on
                        // the current date gives 0 and is skipped by the next check.
                        bool success3 = double.TryParse(span1.Days.ToString(), out Idays);
                        if (Idays <= 0)
                        {
                            continue;
                        }
                        else
                        {
                            // Each term is the holding's percentage scaled to a 365-day year,
                            // matching the CAGR column formula apart from the day count.
                            TTN = (pc * 365) / Idays;

                            totarr = totarr + TTN;
                        }
                    }
                }
            }

            // The unformatted sum also stays in totarr after the call, so code reading that field
            // sees the result of the last call.
            return totarr.ToString(format2dec);
        }

    }
}
