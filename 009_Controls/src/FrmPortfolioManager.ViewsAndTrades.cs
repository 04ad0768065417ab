/*
 * Rebuilds the portfolio manager's four data tables (consolidated holdings, transactions,
 * transaction holdings, profit and loss) from PortfolioManagement data, keeping only items whose
 * portfolio name appears in PortfolioManagement.tport. Each Update method clears a backing list
 * and its row index, re-adds the matching items, records each added position in the index, sets
 * the table's row count, sorts and repaints. Context-menu handlers map the selected table row
 * through that index back to the item and open a transaction or alert dialog prefilled from it, or
 * a blank one when no valid row is selected. A transaction dialog closed with OK hands its
 * NewTransaction to Calculate.
 */
using System;
using System.Windows.Forms;

using Core;
using Core.Table;
using Symbols;

namespace Controls
{
    /// <summary>
    /// Summary description for the FrmPortfolioManager.
    /// </summary>
    public partial class FrmPortfolioManager : WSForm
    {
        /// <summary>
        /// Shows the shared symbol selection dialog and, on OK, stores its token and writes the
        /// ticker, series and market name into txtsymbol, joined by two quoted menu-item
        /// separators, before refiltering.
        /// </summary>
        void btnsymbolselect_Click(object sender, EventArgs e)
        {
            SDlg.SymbolsSelectionDialog symbols = SDlg.SymbolsSelectionDialog.Instance(true);
            if (symbols.ShowDialog() == DialogResult.OK)
            {
                symtoken = symbols.Token;
                // symtoken is already overwritten at this point, so a token of zero or less leaves
                // the text box and filter untouched but still replaces the stored token.
                if (symtoken > 0)
                {
                    string Series = Symbols.Symbols.Series(symtoken);
                    String MktName = Symbols.Symbols.MarketName(symtoken);
                    txtsymbol.Text = symbols.TickerName + ViewProvider.QuoteMenuItem(6661) + Series + ViewProvider.QuoteMenuItem(2261) + MktName;
                    Applyfilter();
                }
            }
        }

        void txtsymbol_Leave(object sender, EventArgs e)
        {
            // The token is resolved again from the box text before filtering, so text typed by
            // hand replaces a token chosen in the dialog.
            ApplyToken();
            Applyfilter();
        }

        private void ApplyToken()
        {
            // Looks up the trimmed text in AllSymList; text that is not a key, including empty
            // text, sets symtoken to 0.
            if (AllSymList.ContainsKey(txtsymbol.Text.Trim()))
            {
                symtoken = AllSymList[txtsymbol.Text.Trim()];
            }
            else
            {
                symtoken = 0;
            }
        }

        public void UpdateConsolidateHolding()
        {
            tCH.Clear();
            // The row index is cleared with the list so that positions recorded in rCH stay
            // aligned with tCH.
            rCH.ClearIndex();

            // When ConsHoldings is null the list stays empty and the table gets zero rows.
            if ((PortfolioManagement.ConsHoldings) != null)
            {
                for (int i = 0; i < (PortfolioManagement.ConsHoldings.Count); i++)
                {
                    // A holding is added once for every matching entry in tport, so a name listed
                    // twice in tport yields two rows for the same holding.
                    for (int j = 0; j < (PortfolioManagement.tport.Count); j++)
                    {
                        if (PortfolioManagement.tport[j] == PortfolioManagement.ConsHoldings[i].Portfolio.Name)
                        {
                            tCH.Add(PortfolioManagement.ConsHoldings[i]);
                            // Records the position of the item just added; for example, the third
                            // match is stored at index 2.
                            if (tCH.Count != 0) rCH.Add(tCH.Count - 1);
                        }
                    }
                }
            }

            // A non-empty table gets two rows more than its item count (3 holdings give 5 rows).
            // An empty one gets no rows at all.
            if (tCH.Count > 0)
                tblConsHoldings.RowCount = 2 + tCH.Count;
            else
                tblConsHoldings.RowCount = 0;

            // Sorting runs before the repaint so that the redrawn table shows the new order.
            tblConsHoldings_SortColumn();
            tblConsHoldings.InvalidateTable();
        }


        public void UpdateTransaction()
        {

            tT.Clear();
            rtT.ClearIndex();

            for (int i = 0; i < PortfolioManagement.Transactions.Count; i++)
            {
                // Transactions without a portfolio are skipped, because the name comparison below
                // needs Portfolio.
                if (null != (PortfolioManagement.Transactions[i].Portfolio))
                {

                    for (int j = 0; j < (PortfolioManagement.tport.Count); j++)
                    {
                        if (PortfolioManagement.tport[j] == PortfolioManagement.Transactions[i].Portfolio.Name)
                        {
                            // Matching transactions are flagged visible before being listed; this
                            // method does not reset the flag on transactions that do not match.
                            PortfolioManagement.Transactions[i].IsVisible = true;
                            tT.Add(PortfolioManagement.Transactions[i]);
                            if (tT.Count != 0) rtT.Add(tT.Count - 1);
                        }
                    }//End for
                }
            }//End for

            // The _isApplyFilt flag chooses between removing and applying filters, and this runs
            // only after the list has been rebuilt from scratch.
            if (_isApplyFilt) RemoveFilters();
            else ApplyFilters();

            // Unlike the other three tables, the transactions table gets exactly one row per item,
            // with no extra rows.
            if (tT.Count > 0)
                tblTrans.RowCount = tT.Count;
            else
                tblTrans.RowCount = 0;

            tblTrans_SortColumn();
            tblTrans.InvalidateTable();
        }


        /// <summary>
        /// Follows the same steps as UpdateTransaction but keeps only transactions with a positive
        /// HoldingQty. It leaves IsVisible alone and skips the filter step.
        /// </summary>
        public void UpdateTransactionHolding()
        {

            tTH.Clear();
            rTH.ClearIndex();

            for (int i = 0; i < PortfolioManagement.Transactions.Count; i++)
            {
                if (null != (PortfolioManagement.Transactions[i].Portfolio))
                {

                    for (int j = 0; j < (PortfolioManagement.tport.Count); j++)
                    {
                        if (PortfolioManagement.tport[j] == PortfolioManagement.Transactions[i].Portfolio.Name)
                        {

                            if (PortfolioManagement.Transactions[i].HoldingQty > 0)
                            {
                                tTH.Add(PortfolioManagement.Transactions[i]);
                                if (tTH.Count != 0) rTH.Add(tTH.Count - 1);
                            }

                        }
                    }
                }
            }//End for

            // As with consolidated holdings, two rows are added beyond the item count when the
            // list is not empty.
            if (tTH.Count > 0)
                tblTransHoldings.RowCount = tTH.Count + 2;
            else
                tblTransHoldings.RowCount = 0;

            tblTransHoldings_SortColumn();
            tblTransHoldings.InvalidateTable();
        }

        /// <summary>
        /// Lists profit and loss entries whose sell transaction belongs to a selected portfolio and
        /// is of type SELL, matched through SellTrans and not BuyTrans.
        /// </summary>
        public void UpdateProfitAndLoss()
        {
            tPL.Clear();
            rPL.ClearIndex();

            for (int i = 0; i < (PortfolioManagement.PandLs.Count); i++)
            {
                for (int j = 0; j < (PortfolioManagement.tport.Count); j++)
                {
                    if (PortfolioManagement.tport[j] == PortfolioManagement.PandLs[i].SellTrans.Portfolio.Name)
                    {
                        if (PortfolioManagement.PandLs[i].SellTrans.TransType == TransactionType.SELL)
                        {
                            tPL.Add(PortfolioManagement.PandLs[i]);
                            if (tPL.Count != 0) rPL.Add(tPL.Count - 1);
                        }
                    }
                }
            }//End For

            // Two extra rows when not empty, as in the holdings tables.
            if (tPL.Count > 0)
                tblPL.RowCount = 2 + tPL.Count;
            else
                tblPL.RowCount = 0;

            tblPL_SortColumn();
            tblPL.InvalidateTable();
        }

        /// <summary>
        /// Opens a buy dialog on the selected transaction itself rather than on a new Transaction
        /// built from its fields.
        /// </summary>
        void BuyTransToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int selectedrow = tblTrans.SelectedRowIndex;
            // An out-of-range row does nothing here, whereas the other tables open a blank dialog
            // in that case.
            if (selectedrow < 0 || selectedrow >= tT.Count)
                return;


            // The visible row is mapped through rtT.Index to the backing list position, so sorting
            // does not change which transaction is used.
            NewTransaction_Load(tT[rtT.Index(selectedrow)], TransactionType.BUY);
        }

        void SellTransToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int selectedrow = tblTrans.SelectedRowIndex;
            if (selectedrow < 0 || selectedrow >= tT.Count)
                return;

            NewTransaction_Load(tT[rtT.Index(selectedrow)], TransactionType.SELL);
        }


        /// <summary>
        /// Prefills a new buy with the holding's portfolio, token, quantity and price, with the
        /// current time as the date.
        /// </summary>
        void BuyConsHoldStripMenuItem_Click(object sender, EventArgs e)
        {
            int selectedrow = tblConsHoldings.SelectedRowIndex;
            // The table has tCH.Count + 2 rows, so indexes tCH.Count and tCH.Count + 1 are also
            // selectable; those and a missing selection open a blank dialog.
            if (selectedrow < 0 || selectedrow >= tCH.Count)
            {
                Empty_NewTransaction_Load(TransactionType.BUY);
                return;
            }

            Transaction t = new Transaction();
            t.Portfolio = tCH[rCH.Index(selectedrow)].Portfolio;
            t.Token = tCH[rCH.Index(selectedrow)].Token;
            // The holding's Qty fills both Quantity and HoldingQty of the prefilled transaction.
            t.Quantity = tCH[rCH.Index(selectedrow)].Qty;
            t.HoldingQty = tCH[rCH.Index(selectedrow)].Qty;
            t.Price = tCH[rCH.Index(selectedrow)].Price;
            t.TransDate = DateTime.Now;

            NewTransaction_Load(t, TransactionType.BUY);
        }

        /// <summary>
        /// Mirrors the consolidated-holdings buy handler but opens the dialog as a SELL.
        /// </summary>
        void SellConsHoldStripMenuItem_Click(object sender, EventArgs e)
        {
            int selectedrow = tblConsHoldings.SelectedRowIndex;
            if (selectedrow < 0 || selectedrow >= tCH.Count)
            {
                Empty_NewTransaction_Load(TransactionType.SELL);
                return;
            }

            Transaction t = new Transaction();
            t.Portfolio = tCH[rCH.Index(selectedrow)].Portfolio;
            t.Token = tCH[rCH.Index(selectedrow)].Token;
            t.Quantity = tCH[rCH.Index(selectedrow)].Qty;
            t.HoldingQty = tCH[rCH.Index(selectedrow)].Qty;
            t.Price = tCH[rCH.Index(selectedrow)].Price;
            t.TransDate = DateTime.Now;

            NewTransaction_Load(t, TransactionType.SELL);
        }


        /// <summary>
        /// Unlike the consolidated version, Quantity and HoldingQty are copied separately from the
        /// source transaction.
        /// </summary>
        void BuyTransHoldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int selectedrow = tblTransHoldings.SelectedRowIndex;
            if (selectedrow < 0 || selectedrow >= tTH.Count)
            {
                Empty_NewTransaction_Load(TransactionType.BUY);
                return;
            }

            Transaction t = new Transaction();
            t.Portfolio = tTH[rTH.Index(selectedrow)].Portfolio;
            t.Token = tTH[rTH.Index(selectedrow)].Token;
            t.Quantity = tTH[rTH.Index(selectedrow)].Quantity;
            t.HoldingQty = tTH[rTH.Index(selectedrow)].HoldingQty;
            t.Price = tTH[rTH.Index(selectedrow)].Price;
            t.TransDate = DateTime.Now;

            NewTransaction_Load(t, TransactionType.BUY);
        }

        /// <summary>
        /// Mirrors the transaction-holdings buy handler but opens the dialog as a SELL.
        /// </summary>
        void SellTransHoldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int selectedrow = tblTransHoldings.SelectedRowIndex;
            if (selectedrow < 0 || selectedrow >= tTH.Count)
            {
                Empty_NewTransaction_Load(TransactionType.SELL);
                return;
            }

            Transaction t = new Transaction();
            t.Portfolio = tTH[rTH.Index(selectedrow)].Portfolio;
            t.Token = tTH[rTH.Index(selectedrow)].Token;
            t.Quantity = tTH[rTH.Index(selectedrow)].Quantity;
            t.HoldingQty = tTH[rTH.Index(selectedrow)].HoldingQty;
            t.Price = tTH[rTH.Index(selectedrow)].Price;
            t.TransDate = DateTime.Now;

            NewTransaction_Load(t, TransactionType.SELL);
        }

        /// <summary>
        /// Prefills from the entry's buy side; the sell handler below reads SellTrans instead.
        /// </summary>
        void BuyPLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int selectedrow = tblPL.SelectedRowIndex;
            if (selectedrow < 0 || selectedrow >= tPL.Count)
            {
                Empty_NewTransaction_Load(TransactionType.BUY);
                return;
            }

            Transaction t = new Transaction();
            t.Portfolio = tPL[rPL.Index(selectedrow)].BuyTrans.Portfolio;
            t.Token = tPL[rPL.Index(selectedrow)].BuyTrans.Token;
            t.Quantity = tPL[rPL.Index(selectedrow)].BuyTrans.Quantity;
            t.HoldingQty = tPL[rPL.Index(selectedrow)].BuyTrans.HoldingQty;
            t.Price = tPL[rPL.Index(selectedrow)].BuyTrans.Price;
            t.TransDate = DateTime.Now;

            NewTransaction_Load(t, TransactionType.BUY);
        }

        /// <summary>
        /// Mirrors the profit-and-loss buy handler but prefills from SellTrans and opens the dialog
        /// as a SELL.
        /// </summary>
        void SellPLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int selectedrow = tblPL.SelectedRowIndex;
            if (selectedrow < 0 || selectedrow >= tPL.Count)
            {
                Empty_NewTransaction_Load(TransactionType.SELL);
                return;
            }

            Transaction t = new Transaction();
            t.Portfolio = tPL[rPL.Index(selectedrow)].SellTrans.Portfolio;
            t.Token = tPL[rPL.Index(selectedrow)].SellTrans.Token;
            t.Quantity = tPL[rPL.Index(selectedrow)].SellTrans.Quantity;
            t.HoldingQty = tPL[rPL.Index(selectedrow)].SellTrans.HoldingQty;
            t.Price = tPL[rPL.Index(selectedrow)].SellTrans.Price;
            t.TransDate = DateTime.Now;

            NewTransaction_Load(t, TransactionType.SELL);
        }

        /// <summary>
        /// Shows the dialog modally and only an OK result reaches Calculate; any other result
        /// leaves all data unchanged.
        /// </summary>
        void NewTransaction_Load(Transaction t, TransactionType tt)
        {
            FrmTransaction frmTransaction = new FrmTransaction(t, tt);
            if (frmTransaction.ShowDialog() == DialogResult.OK)
            {
                this.Calculate(frmTransaction.NewTransaction);
            }
        }

        /// <summary>
        /// Same flow as NewTransaction_Load, but the dialog is built from the transaction type
        /// alone, without a source transaction.
        /// </summary>
        void Empty_NewTransaction_Load(TransactionType tt)
        {
            FrmTransaction frmTransaction = new FrmTransaction(tt);
            if (frmTransaction.ShowDialog() == DialogResult.OK)
            {
                this.Calculate(frmTransaction.NewTransaction);
            }
        }


        /// <summary>
        /// Portfolio edit, delete and cash buttons are enabled only while the first tab is
        /// selected.
        /// </summary>
        void tabControlView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControlView.SelectedIndex == 0)
            {
                ShowHideIcon(true);
            }
            else
            {
                ShowHideIcon(false);
            }
        }

        void ShowHideIcon(bool isVisible)
        {
            // With no portfolios the call returns at once, so the buttons keep whatever state they
            // already had.
            if (PortfolioManagement.portfolios.Count == 0) return;
            // One chained assignment gives all six buttons and menu items the same enabled value.
            deletePortfolioToolStripButton.Enabled = deletePortfolioToolStripMenuItem.Enabled = editPortfolioToolStripButton.Enabled = editPortfolioToolStripMenuItem.Enabled = depositWithdrawCashToolStripButton.Enabled = depositWithdrawCashToolStripMenuItem.Enabled = isVisible;
        }

        /// <summary>
        /// Triggers when the user has clicked on the Add Transaction button.
        /// </summary>
        /// <param name="sender">The reference to the ToolStripButton</param>
        /// <param name="e">Event Argument(not in use)</param>
        void AddTransactionToolStripButton_Click(object sender, EventArgs e)
        {
            // At least one portfolio must exist before a transaction can be added.
            if (PortfolioManagement.portfolios.Count <= 0)
            {
                ConfirmBox.Show(ViewProvider.QuoteMenuItem(16074), ConfirmBox.Buttons.OK, ConfirmBox.Icons.Error);
                return;
            }

            // Stops new entries once the transaction count reaches 250; at exactly 250 the error
            // is shown.
            if (PortfolioManagement.Transactions.Count >= 250)
            {
                ConfirmBox.Show(ViewProvider.QuoteMenuItem(16121), ConfirmBox.Buttons.OK, ConfirmBox.Icons.Error);
                return;
            }

            FrmTransaction frmTransaction = new FrmTransaction();
            if (frmTransaction.ShowDialog() == DialogResult.OK)
            {
                this.Calculate(frmTransaction.NewTransaction);
            }
        }

        /// <summary>
        /// Triggers when the user has clicked on the Select Portfolio button.
        /// </summary>
        /// <param name="sender">The reference to the ToolStripButton.</param>
        /// <param name="e">Event Argument(not in use).</param>
        void SelectPortfolioToolStripButton_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current tport selection.
            FrmPortfolioList frmList = new FrmPortfolioList(PortfolioManagement.tport);
            if (frmList.ShowDialog() == DialogResult.OK)
            {
                // The selection is replaced only on OK, but the views below refresh whatever the
                // dialog result.
                PortfolioManagement.tport = frmList.portfolios;
            }
            // Refreshes transactions and both profit-and-loss views plus the total; the two
            // holdings tables are not rebuilt here.
            UpdateTransaction();
            UpdateProfitAndLossTotal();
            UpdateProfitAndLoss();
            UpdateTotal();
        }

        void PortfolioAlertToolStripButton_Click(object sender, EventArgs e)
        {
            if (PortfolioManagement.portfolios.Count <= 0)
            {
                ConfirmBox.Show(ViewProvider.QuoteMenuItem(16074), ConfirmBox.Buttons.OK, ConfirmBox.Icons.Error);
                return;
            }

            // Opens a workspace window with no event source, its bounds looked up under the same
            // quoted name that titles it.
            WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(423), ViewProvider.QuoteMenuItem(16218), (IEventSource)null, WindowsBound.Get(ViewProvider.QuoteMenuItem(16218)));
        }

        void setAlertPortfolioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Opens an alert dialog prefilled with the selected transaction's token and portfolio
        /// name, or a blank one when no valid row is selected.
        /// </summary>
        void setAlertTransToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int selectedrow = tblTrans.SelectedRowIndex;

            if (selectedrow < 0 || selectedrow >= tT.Count)
            {
                // The dialog is kept in the pfa field, which each click replaces.
                this.pfa = new FrmPFAlert();
            }
            else
            {
                this.pfa = new FrmPFAlert(tT[rtT.Index(selectedrow)].Token, tT[rtT.Index(selectedrow)].Portfolio.Name);
            }

            pfa.ShowDialog();
        }

        /// <summary>
        /// Same flow as the transaction alert, reading the selected row from the
        /// transaction-holdings table.
        /// </summary>
        void setAlertTransHoldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int selectedrow = tblTransHoldings.SelectedRowIndex;

            if (selectedrow < 0 || selectedrow >= tTH.Count)
            {
                this.pfa = new FrmPFAlert();
            }
            else
            {
                this.pfa = new FrmPFAlert(tTH[rTH.Index(selectedrow)].Token, tTH[rTH.Index(selectedrow)].Portfolio.Name);
            }

            pfa.ShowDialog();
        }

        /// <summary>
        /// Same flow as the transaction alert; an index at or past tCH.Count, including the two
        /// extra rows, gives a blank alert.
        /// </summary>
        void setAlerConsHoldtToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int selectedrow = tblConsHoldings.SelectedRowIndex;

            if (selectedrow < 0 || selectedrow >= tCH.Count)
            {
                this.pfa = new FrmPFAlert();
            }
            else
            {
                this.pfa = new FrmPFAlert(tCH[rCH.Index(selectedrow)].Token, tCH[rCH.Index(selectedrow)].Portfolio.Name);
            }

            pfa.ShowDialog();
        }

        /// <summary>
        /// Same flow as the other alert handlers, but token and portfolio come from the entry's
        /// sell transaction.
        /// </summary>
        void setAlertPLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int selectedrow = tblPL.SelectedRowIndex;

            if (selectedrow < 0 || selectedrow >= tPL.Count)
            {
                this.pfa = new FrmPFAlert();
            }
            else
            {
                this.pfa = new FrmPFAlert(tPL[rPL.Index(selectedrow)].SellTrans.Token, tPL[rPL.Index(selectedrow)].SellTrans.Portfolio.Name);
            }

            pfa.ShowDialog();
        }

        void CopyxltoolStripButton1_Click(object sender, EventArgs e)
        {
            // Copying is handed entirely to OnCopyExcel.
            this.OnCopyExcel();
        }
    }
}
