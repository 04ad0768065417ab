/*
 * Portfolio management actions for the form: importing trades from a tab-separated file, clearing,
 * creating, editing and deleting portfolios, backup and restore, and filtering the transactions
 * table. Most actions work on the shared lists held by PortfolioManagement: portfolios,
 * Transactions, ConsHoldings, PandLs, the tport name list and totCHV. After changing these lists,
 * an action rebuilds holdings and profit-and-loss, resizes the tables and saves. The net-worth
 * table has one row per portfolio, followed by a blank row and a totals row. Its RowCount is
 * therefore Count + 2, or 0 when there are no portfolios, and many checks use "RowCount - 2" to
 * mean "a real portfolio row". Filter controls only mark the filter as pending; the filter button
 * then switches between applying and removing it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Diagnostics;


using Core;
using Core.Table;
using Symbols;
using Data;
using Strings;

namespace Controls
{
    public partial class FrmPortfolioManager : WSForm
    {
        /// <summary>
        /// Sums the positive HoldingQty of every transaction in the portfolio named by
        /// PortfolioManagement.portnam for the token. Transactions with no portfolio are skipped.
        /// For example, holdings of 100 and 50 give 150, so a sell of 200 is refused by the import.
        /// </summary>
        private uint getAvailbleQty(int tok)
        {
            uint tqty = 0;
            foreach (Transaction t in PortfolioManagement.Transactions)
            {
                if (t.Portfolio != null)
                {
                    if (t.Portfolio.Name == PortfolioManagement.portnam)
                    {
                        if (t.Token == tok)
                        {
                            if (t.HoldingQty > 0)
                            {
                                tqty += t.HoldingQty;
                            }
                        }
                    }
                }
            }
            return tqty;
        }

        /// <summary>
        /// Runs the import dialog and then reads the file it chose. The first line is treated as a
        /// header. Each later line must have at least seven tab-separated fields: date, symbol,
        /// market, type, price, quantity and charges. Bad rows are logged and skipped. If the
        /// target portfolio cannot be found, the whole import stops with no summary. Valid rows are
        /// passed to Calculate one by one, and a count of them is shown at the end.
        /// </summary>
        private void toolStripimport_Click(object sender, EventArgs e)
        {
            Frmimport Impot = new Frmimport();
            bool pclear = false;
            if (Impot.ShowDialog() == DialogResult.OK)
            {
                // portclr is read once here. It asks for the portfolio to be cleared before the
                // first accepted row is applied.
                if (PortfolioManagement.portclr)
                {
                    pclear = true;
                }
                if (!System.IO.File.Exists(PortfolioManagement.filelocation))
                {
                    return;
                }
                string[] contents = System.IO.File.ReadAllLines(PortfolioManagement.filelocation);
                if (contents.Length < 1)
                {
                    return;
                }
                int validcount = 0;
                bool islog = false;
                for (int i = 0; i < contents.Length; i++)
                {
                    if (i == 0)
                    {
                        continue;
                    }
                    Transaction trans = new Transaction();
                    // RemoveEmptyEntries drops blank fields, so an empty column moves every later
                    // field one place left. The row may then fail the length check or be read into
                    // the wrong fields.
                    string[] ln = contents[i].Split(new string[] { "\t" }, System.StringSplitOptions.RemoveEmptyEntries);
                    if (ln.Length < 7)
                    {
                        AppLogs.Logs.Write(i + ": This row does not contains all data");
                        continue;
                    }
                    foreach (Portfolio p in PortfolioManagement.portfolios)
                    {
                        if (p.Name.Equals(PortfolioManagement.portnam.Trim()))
                        {
                            trans.Portfolio = p; break;
                        }
                    }
                    if (trans.Portfolio == null)
                    {
                        AppLogs.Logs.Write("Could not find portfolio please create");
                        return;
                    }
                    string TransType = ln[3];
                    // Only the two type texts are imported; rows of any other type are skipped
                    // without a log entry. The item 15196 text is mapped to BUY further down, and
                    // anything else that passes here becomes SELL.
                    if (TransType.ToUpper() == ViewProvider.QuoteMenuItem(15196) || TransType.ToUpper() == ViewProvider.QuoteMenuItem(15203))
                    {
                        string mkt = ln[2].ToUpper();
                        string sym = ln[1].ToUpper();
                        string ds = ln[0].Trim();
                        string[] supportedDateFormats = new string[] { "dd-MM-yyyy", "dd/MM/yyyy", "d-M-yyyy", "d/M/yyyy", "yyyyMMdd", "yyyy-MM-dd" };
                        DateTime dt;
                        // On failure TryParseExact leaves dt at DateTime.MinValue, which the next
                        // test uses to detect a bad date. Parsing uses the invariant culture, so
                        // "05/03/2024"-style input is read day first through the listed formats
                        // only.
                        bool isValidDate = DateTime.TryParseExact(ds, supportedDateFormats, System.Globalization.DateTimeFormatInfo.InvariantInfo, System.Globalization.DateTimeStyles.None, out dt);
                        if (dt == DateTime.MinValue)
                        {
                            string msg = i + ". Trades date not in correct format for " + sym + ". Please edit the file and try import again";
                            AppLogs.Logs.Write(msg);
                            islog = true;
                            continue;
                        }
                        else
                        {
                            trans.TransDate = dt;
                        }
                        // A market id of zero or less means the market text was not recognised. A
                        // token of 0 means the symbol does not exist in that market.
                        int mktId = Core.UC.GetMarketID(mkt);
                        if (mktId <= 0 || sym == "")
                        {
                            AppLogs.Logs.Write(i + ". This row does not have correct market or symbol");
                            islog = true;
                            continue;
                        }
                        int token = Symbols.Symbols.Token(mktId, sym, "");
                        if (token == 0)
                        {
                            string msg2 = i + ". Symbol not exists for " + sym + ". Please edit the file and try import again";
                            AppLogs.Logs.Write(msg2);
                            islog = true;
                            continue;
                        }
                        double thyAmt = 0.0;
                        bool isValid = double.TryParse(ln[4], out thyAmt);
                        uint hQty = 0; bool isValidQty = uint.TryParse(ln[5], out hQty);
                        // Rows with a price of zero or less, or a quantity of zero, are dropped
                        // without a log entry. This includes values that fail to parse, since
                        // TryParse leaves them at 0.
                        if (thyAmt <= 0 || hQty <= 0)
                        {
                            continue;
                        }
                        // Only buys set HoldingQty; a sell keeps the default from the Transaction
                        // constructor.
                        if (TransType.ToUpper() == ViewProvider.QuoteMenuItem(15196))
                        {
                            trans.HoldingQty = hQty;
                        }
                        if (TransType.ToUpper() == ViewProvider.QuoteMenuItem(15203))//for SELL , Validate quantity
                        {
                            // A sell is accepted only if the portfolio already has a consolidated
                            // holding for the token. It must also not exceed the quantity summed
                            // by getAvailbleQty.
                            bool isHolding = false;
                            foreach (ConsolidatedHoldings ch in PortfolioManagement.ConsHoldings)
                            {
                                if (ch.Portfolio.Name == trans.Portfolio.Name)
                                {
                                    if (ch.Token == token)
                                    {
                                        isHolding = true;
                                    }
                                }
                            }
                            if (!isHolding)
                            {
                                string msg3 = i + ViewProvider.QuoteMenuItem(16983) + sym + ViewProvider.QuoteMenuItem(17052) + trans.Portfolio.Name;
                                AppLogs.Logs.Write(msg3);
                                islog = true;
                                continue;
                            }
                            else
                            {
                                if (getAvailbleQty(token) < hQty)
                                {
                                    AppLogs.Logs.Write(i + ViewProvider.QuoteMenuItem(17089) + sym);
                                    islog = true;
                                    continue;
                                }
                            }
                        }
                        double chgs = 0.0;
                        // Charges that fail to parse are taken as 0 and do not reject the row.
                        bool isValidchgs = double.TryParse(ln[6], out chgs);
                        trans.Token = token;
                        trans.Quantity = hQty;
                        trans.CommPaid = chgs;
                        trans.Price = thyAmt;
                        trans.TransType = (TransType.ToUpper() == ViewProvider.QuoteMenuItem(15196)) ? TransactionType.BUY : TransactionType.SELL;
                        // The portfolio is cleared just before the first accepted row is applied,
                        // and pclear is reset so it happens only once. If no row is accepted,
                        // nothing is cleared. Sell rows after the clear are checked against the
                        // holdings rebuilt by Clearportfolio.
                        if (pclear)
                        {
                            Clearportfolio();
                            pclear = false;
                        }
                        Calculate(trans);
                        validcount = validcount + 1;
                    }
                }
                DialogResult result = ConfirmBox.Show(validcount + ViewProvider.QuoteMenuItem(17188) + PortfolioManagement.portnam);
                // The day-stamped log file is opened with its associated program only when this
                // import wrote a row error and the file is present.
                if (islog)
                {
                    string errorfile = LoginManager.AllUsersPath + ViewProvider.QuoteMenuItem(17255) + DateTime.Now.Day + ViewProvider.QuoteMenuItem(2261) + DateTime.Now.Month +
                        ViewProvider.QuoteMenuItem(2261) + DateTime.Now.Year + ViewProvider.QuoteMenuItem(17270);
                    if (System.IO.File.Exists(errorfile))
                    {
                        Process.Start(errorfile);
                    }
                }
            }
        }

        /// <summary>
        /// Removes every transaction and profit-and-loss entry of the portfolio named portnam, and
        /// resets its deposit and withdraw totals. The portfolio itself stays in the list.
        /// Consolidated holdings are rebuilt from the remaining transactions, and the tables are
        /// refreshed before saving.
        /// </summary>
        private void Clearportfolio()
        {
            int portindex = -1;
            for (int i = 0; i < PortfolioManagement.portfolios.Count; i++)
            {
                if (PortfolioManagement.portfolios[i].Name == PortfolioManagement.portnam)
                {
                    portindex = i;
                    break;
                }
            }
            // Returns when the name is not found, or when the index is not a portfolio row of the
            // net-worth table (the last two rows are the blank and totals rows).
            if (portindex < 0 || portindex >= tblNetWorth.RowCount - 2)
            {
                return;
            }
            // Transactions are matched by reference to the portfolio object, not by name. The i--
            // after RemoveAt keeps the next element, which has moved into slot i, from being
            // skipped.
            for (int i = 0; i < PortfolioManagement.Transactions.Count; i++)
            {
                if (PortfolioManagement.Transactions[i].Portfolio == PortfolioManagement.portfolios[portindex])
                {
                    PortfolioManagement.Transactions.RemoveAt(i); i--;
                }
            }
            tblTrans.RowCount = PortfolioManagement.Transactions.Count;
            // Holdings are cleared and rebuilt by replaying every remaining transaction through
            // updateConsHoldings. When no transactions remain at all, the holdings table data is
            // emptied as well.
            PortfolioManagement.ConsHoldings.Clear();
            if (PortfolioManagement.Transactions.Count == 0)
            {
                tCH.Clear();
                rCH.ClearIndex();
                tblConsHoldings.RowCount = (tCH.Count == 0) ? 0 : tCH.Count + 2;
            }
            for (int i = 0; i < PortfolioManagement.Transactions.Count; i++)
            {
                PortfolioManagement.updateConsHoldings(PortfolioManagement.Transactions[i]);
            }
            UpdateConsolidateHolding();
            updateTblTransHoldingsRows();
            // Profit-and-loss entries belong to a portfolio through their buy transaction.
            for (int i = 0; i < PortfolioManagement.PandLs.Count; i++)
            {
                ProfitAndLoss pandl = PortfolioManagement.PandLs[i];
                if (pandl.BuyTrans.Portfolio == PortfolioManagement.portfolios[portindex])
                {
                    PortfolioManagement.PandLs.RemoveAt(i); i--;
                }
            }
            UpdateProfitAndLoss();
            string pn = PortfolioManagement.portfolios[portindex].Name;
            PortfolioManagement.portfolios[portindex].TotalDeposit = 0;
            PortfolioManagement.portfolios[portindex].TotalWithdraw = 0;
            if (PortfolioManagement.portfolios.Count == 0)
            {
                ShowHideIcon(false);
                tblNetWorth.RowCount = 0;
            }
            else
            {
                tblNetWorth.RowCount = PortfolioManagement.portfolios.Count + 2;
            }
            UpdateTotal();
            PortfolioManagement.SavePortfolios();
        }

        /// <summary>
        /// Opens a workspace window, taking its saved bounds from WindowsBound under the same key
        /// that is passed as its second argument.
        /// </summary>
        private void toolStripinvest_Click(object sender, EventArgs e)
        {
            Core.WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(423),ViewProvider.QuoteMenuItem(17279), null, WindowsBound.Get(ViewProvider.QuoteMenuItem(17279)));
        }

        /// <summary>
        /// After a yes answer, alerts are saved before the portfolio backup is made.
        /// </summary>
        private void toolStripBackup_Click(object sender, EventArgs e)
        {
            DialogResult nn = (ConfirmBox.Show(ViewProvider.QuoteMenuItem(17304),ConfirmBox.Buttons.YesNo,ConfirmBox.Icons.Question));
            if (nn == DialogResult.Yes)
            {
                PFAlertManagement.SaveAlerts();
                UserData.BackUpPortfolio();
            }
        }

        /// <summary>
        /// After a yes answer, the stored portfolio data is restored and reloaded. The net-worth
        /// rows and the profit-and-loss and total views are then refreshed before the result is
        /// reported.
        /// </summary>
        private void toolStripRestore_Click(object sender, EventArgs e)
        {
            DialogResult n = (ConfirmBox.Show(ViewProvider.QuoteMenuItem(17383),ConfirmBox.Buttons.YesNo,ConfirmBox.Icons.Question));
            if (n == DialogResult.Yes)
            {
                UserData.RestorePortfolio();

                PortfolioManagement.LoadPortfolios();

                tblNetWorth.RowCount = (PortfolioManagement.portfolios.Count == 0) ? PortfolioManagement.portfolios.Count : PortfolioManagement.portfolios.Count + 2;
                UpdateProfitAndLossTotal();
                UpdateProfitAndLoss();
                UpdateTotal();
                DialogResult nm = (ConfirmBox.Show(ViewProvider.QuoteMenuItem(17498),ConfirmBox.Buttons.Ok,ConfirmBox.Icons.Information));
            }
        }

        private void filterSymbolCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            Applyfilter();
        }

        private void filterTypeCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            Applyfilter();
        }

        private void filterFromdateTime_ValueChanged(object sender, EventArgs e)
        {
            Applyfilter();
        }

        private void filterToDateTime_ValueChanged(object sender, EventArgs e)
        {
            Applyfilter();
        }

        /// <summary>
        /// Any change to a filter control only marks the filter as pending and resets the button
        /// text. Nothing is filtered until the button is clicked.
        /// </summary>
        private void Applyfilter()
        {
            filterButton.Text = Strings.Strings.Get(ViewProvider.QuoteMenuItem(17569));
            _isApplyFilt = true;
        }

        /// <summary>
        /// The button toggles. When a filter is pending, it applies it and clears the flag, so the
        /// next click removes it. Otherwise it removes the filter and sets the flag, so the next
        /// click applies it again.
        /// </summary>
        private void filterButton_Click(object sender, EventArgs e)
        {
            if (_isApplyFilt)
            {
                _isApplyFilt = false;
                ApplyFilters();
            }
            else
            {
                _isApplyFilt = true;
                RemoveFilters();
            }
        }

        /// <summary>
        /// Makes every transaction in tT that has a portfolio visible again, and sizes the table to
        /// the full list.
        /// </summary>
        private void RemoveFilters()
        {
            tblTrans.RowCount = tT.Count;
            filterButton.Text = Strings.Strings.Get(ViewProvider.QuoteMenuItem(17569));
            foreach (Transaction t in tT)
            {
                if (t.Portfolio != null)
                {
                    t.IsVisible = true;
                }
            }
        }

        /// <summary>
        /// Hides every transaction in tT, then makes visible those whose portfolio name is in tport
        /// and that pass the type, date and symbol checks. The table's RowCount is grown by one for
        /// each visible transaction. Transactions without a portfolio stay hidden and are not
        /// counted.
        /// </summary>
        private void ApplyFilters()
        {
            filterButton.Text = Strings.Strings.Get(ViewProvider.QuoteMenuItem(15359));
            tblTrans.RowCount = 0;
            foreach (Transaction t in tT)
            {
                t.IsVisible = false;
                if (t.Portfolio != null)
                {
                    for (int i = 0; i < PortfolioManagement.tport.Count; i++)
                    {
                        if (t.Portfolio.Name == PortfolioManagement.tport[i])
                        {
                            // With an empty symbol box, the symbol check is skipped and only type
                            // and date must match. If these fail, the code below still tries the
                            // symbol check.
                            if (txtsymbol.Text.Trim() == "")
                            {
                                if (chkFilterType(t))
                                {
                                    if (chkFilterDate(t))
                                    {
                                        t.IsVisible = true;
                                        break;
                                    }
                                }
                            }
                            if (chkFilterType(t))
                            {
                                if (chkFilterSymbol(t))
                                {
                                    if (chkFilterDate(t))
                                    {
                                        t.IsVisible = true; break;
                                    }
                                }
                            }
                        }
                    }
                    if (t.IsVisible)
                    {
                        tblTrans.RowCount++;
                    }
                }
            }
        }

        /// <summary>
        /// Compares calendar dates only, inclusive at both ends. A trade at any time on the "to"
        /// day is therefore kept.
        /// </summary>
        private bool chkFilterDate(Transaction t)
        {
            if (t.TransDate.Date >= filterFromdateTime.Value.Date && t.TransDate.Date <= filterToDateTime.Value.Date)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// When symtoken is zero or negative, ApplyToken is called first. The transaction then
        /// matches only when its token equals symtoken.
        /// </summary>
        private bool chkFilterSymbol(Transaction t)
        {
            if (symtoken <= 0)
            {
                ApplyToken();
            }
            if (t.Token == symtoken)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Index 0 accepts all transactions, 1 only buys and 2 only sells. Any other index,
        /// including -1 when nothing is selected, rejects them all.
        /// </summary>
        private bool chkFilterType(Transaction t)
        {
            switch (filterTypeCB.SelectedIndex)
            {
                case 0:
                    return true;
                case 1:
                    if (t.TransType == TransactionType.BUY)
                    {
                        return true;
                    }
                    break;
                case 2:
                    if (t.TransType == TransactionType.SELL)
                    {
                        return true;
                    }
                    break;
            }
            return false;
        }

        /// <summary>
        /// The row at RowCount - 2 is the blank separator and is left empty. Rows above it show one
        /// portfolio each, and the last row shows totals on a light grey background. Which value a
        /// cell shows depends on its column ID.
        /// </summary>
        private void tblNetWorth_PaintCell(PaintCellArgs e)
        {
            if (e.Row == tblNetWorth.RowCount - 2)
            {
                return;
            }
            if (e.Row < tblNetWorth.RowCount - 2)
            {
                // The Count check guards against a row index left over from a table that has not
                // yet been resized after portfolios were removed.
                if (PortfolioManagement.portfolios != null && (PortfolioManagement.portfolios.Count > 0 && e.Row < PortfolioManagement.portfolios.Count))
                {
                    string pn = PortfolioManagement.portfolios[e.Row].Name;
                    string id = e.ID;
                    // The default portfolio's name cell is highlighted yellow.
                    if (id == ViewProvider.QuoteMenuItem(6004))
                    {
                        if (PortfolioManagement.portfolios[e.Row].IsDefault)
                        {
                            e.FillColor = Color.Yellow;
                        }
                        e.CellValue = pn;
                    }
                    else if (id == ViewProvider.QuoteMenuItem(14956))
                    {
                        // A portfolio's total value is NetAmount + getTotalCHV[name] + sell value
                        // - buy value - commission paid. For example, 1000 + 500 + 200 - 600 - 10
                        // = 1090.
                        double totv = PortfolioManagement.portfolios[e.Row].NetAmount + PortfolioManagement.getTotalCHV[pn]
                            + PortfolioManagement.getTotalSellValue(pn) - PortfolioManagement.getTotalBuyValue(pn) - PortfolioManagement.getTotalCommPaid(pn);
                        e.CellValue = totv.ToString(ViewProvider.QuoteMenuItem(2256));
                    }
                    else if (id == ViewProvider.QuoteMenuItem(17592))
                    {
                        // The share is this portfolio's total value divided by the sum of all
                        // portfolios' total values, times 100. For example, totals of 300 and 100
                        // give 75 and 25. A sum of zero leaves no finite percentage.
                        double alltotv = 0.0;
                        foreach (Portfolio p in PortfolioManagement.portfolios)
                        {
                            alltotv += p.NetAmount + PortfolioManagement.getTotalCHV[p.Name] + PortfolioManagement.getTotalSellValue(p.Name)
                                - PortfolioManagement.getTotalBuyValue(p.Name) - PortfolioManagement.getTotalCommPaid(p.Name);
                        }
                        double per = (PortfolioManagement.portfolios[e.Row].NetAmount + PortfolioManagement.getTotalCHV[pn] + PortfolioManagement.getTotalSellValue(pn) 
                            - PortfolioManagement.getTotalBuyValue(pn) - PortfolioManagement.getTotalCommPaid(pn)) / (alltotv) * 100;
                        e.CellValue = string.Format(ViewProvider.QuoteMenuItem(15954), per);
                    }
                    else if (id == ViewProvider.QuoteMenuItem(17615))
                    {
                        // This column is the same sum as the total value but without getTotalCHV.
                        double totnetv = PortfolioManagement.portfolios[e.Row].NetAmount + PortfolioManagement.getTotalSellValue(pn)
                            - PortfolioManagement.getTotalBuyValue(pn) - PortfolioManagement.getTotalCommPaid(pn);
                        e.CellValue = totnetv.ToString(ViewProvider.QuoteMenuItem(2256));
                    }
                    else if (id == ViewProvider.QuoteMenuItem(17638))
                    {
                        e.CellValue = PortfolioManagement.getTotalCHV[pn].ToString(ViewProvider.QuoteMenuItem(2256));
                    }
                }
            }
            else
            {
                e.FillColor = Color.LightGray;
                string id = e.ID;
                if (id == ViewProvider.QuoteMenuItem(6004))
                {
                    e.CellValue = Strings.Strings.Get(ViewProvider.QuoteMenuItem(15814));
                }
                else if (id == ViewProvider.QuoteMenuItem(14956))
                {
                    // The totals row sums the same per-portfolio formulas across all portfolios.
                    // Its share column is fixed at 100.
                    double alltotv = 0.0;
                    foreach (Portfolio p in PortfolioManagement.portfolios)
                    {
                        alltotv += p.NetAmount + PortfolioManagement.getTotalCHV[p.Name] + PortfolioManagement.getTotalSellValue(p.Name)
                            - PortfolioManagement.getTotalBuyValue(p.Name) - PortfolioManagement.getTotalCommPaid(p.Name);
                    }
                    e.CellValue = alltotv.ToString(ViewProvider.QuoteMenuItem(2256));
                }
                else if (id == ViewProvider.QuoteMenuItem(17592))
                {
                    e.CellValue = string.Format(ViewProvider.QuoteMenuItem(15954), 100);
                }
                else if (id == ViewProvider.QuoteMenuItem(17615))
                {
                    double totnetv = 0.0;
                    foreach (Portfolio p in PortfolioManagement.portfolios)
                    {
                        totnetv += p.NetAmount + PortfolioManagement.getTotalSellValue(p.Name)
                            - PortfolioManagement.getTotalBuyValue(p.Name) - PortfolioManagement.getTotalCommPaid(p.Name);
                    }
                    e.CellValue = totnetv.ToString(ViewProvider.QuoteMenuItem(2256));
                }
                else if (id == ViewProvider.QuoteMenuItem(17638))
                {
                    double allv = 0.0;
                    foreach (Portfolio p in PortfolioManagement.portfolios)
                    {
                        allv += PortfolioManagement.getTotalCHV[p.Name];
                    }
                    e.CellValue = allv.ToString(ViewProvider.QuoteMenuItem(2256));
                }
            }
        }

        /// <summary>
        /// Edit, delete and deposit/withdraw are enabled only when a portfolio row is selected, not
        /// the blank or totals row.
        /// </summary>
        private void tblNetWorth_RowSelectionChanged(int rowIndex)
        {
            editPortfolioToolStripButton.Enabled = (rowIndex < tblNetWorth.RowCount - 2);
            deletePortfolioToolStripButton.Enabled = (rowIndex < tblNetWorth.RowCount - 2);
            depositWithdrawCashToolStripButton.Enabled = (rowIndex < tblNetWorth.RowCount - 2);
        }

        /// <summary>
        /// No more than three portfolios can be created; at three, a message is shown and nothing
        /// is added. A new portfolio is added to portfolios, to the tport filter list and to totCHV
        /// with a zero value.
        /// </summary>
        private void createPortfolioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (PortfolioManagement.portfolios.Count >= 3)
            {
                DialogResult n = (ConfirmBox.Show(ViewProvider.QuoteMenuItem(17671)));
                return;
            }
            FrmPortfolio fp = new FrmPortfolio();
            if (fp.ShowDialog() == DialogResult.OK)
            {
                PortfolioManagement.portfolios.Add(fp.portfolio);
                PortfolioManagement.tport.Add(fp.portfolio.Name);
                PortfolioManagement.totCHV.Add(fp.portfolio.Name, 0);
                if (PortfolioManagement.portfolios.Count >= 1)
                {
                    tblNetWorth.RowCount = PortfolioManagement.portfolios.Count + 2;
                }
                else
                {
                    tblNetWorth.RowCount = 0;
                }
            }
            if (PortfolioManagement.portfolios.Count > 0)
            {
                ShowHideIcon(true);
            }

        }

        /// <summary>
        /// Only a portfolio row can be edited. Setting the default flag first clears it on every
        /// portfolio, so at most one stays default.
        /// </summary>
        private void editPortfolioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tblNetWorth.SelectedRowIndex < 0 || tblNetWorth.SelectedRowIndex >= tblNetWorth.RowCount - 2)
            {
                return;
            }
            string pname = PortfolioManagement.portfolios[tblNetWorth.SelectedRowIndex].Name;
            FrmPortfolio fp = new FrmPortfolio(PortfolioManagement.portfolios[tblNetWorth.SelectedRowIndex]);
            if (fp.ShowDialog() == DialogResult.OK)
            {
                if (fp.portfolio.IsDefault)
                {
                    foreach (Portfolio p in PortfolioManagement.portfolios)
                    {
                        p.IsDefault = false;
                    }
                    PortfolioManagement.portfolios[tblNetWorth.SelectedRowIndex].IsDefault = true;
                }
                else
                {
                    PortfolioManagement.portfolios[tblNetWorth.SelectedRowIndex].IsDefault = false;
                }
                PortfolioManagement.portfolios[tblNetWorth.SelectedRowIndex].Name = fp.portfolio.Name;
                // The old name is replaced in tport at the same position, so the order of the
                // filter list is kept. Remove takes out the first match, which is slot i because
                // the loop stops at the first match.
                for (int i = 0; i < PortfolioManagement.tport.Count; i++)
                {
                    if (PortfolioManagement.tport[i] == pname)
                    {
                        bool b = PortfolioManagement.tport.Remove(pname); PortfolioManagement.tport.Insert(i, fp.portfolio.Name);
                        break;
                    }
                }
                PortfolioManagement.SavePortfolios();
            }
            // Column 0 is repainted so the new name and default highlight show.
            tblNetWorth.InvalidateColumn(0);
        }

        /// <summary>
        /// Runs the same cascade as Clearportfolio, and also removes the portfolio's name from
        /// tport and totCHV and removes the portfolio itself. The transactions, profit-and-loss
        /// entries and name are all read through SelectedRowIndex before the portfolio is removed
        /// from the list. That order matters, because the index points to another portfolio
        /// afterwards.
        /// </summary>
        private void deletePortfolioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tblNetWorth.SelectedRowIndex < 0 || tblNetWorth.SelectedRowIndex >= tblNetWorth.RowCount - 2)
            {
                return;
            }
            if (ConfirmBox.Show(Strings.Strings.Get(ViewProvider.QuoteMenuItem(17772)) + ViewProvider.QuoteMenuItem(17819) + 
                PortfolioManagement.portfolios[tblNetWorth.SelectedRowIndex].Name + ViewProvider.QuoteMenuItem(17824),ConfirmBox.Buttons.YesNo,ConfirmBox.Icons.Question) == DialogResult.Yes)
            {

                for (int i = 0; i < PortfolioManagement.Transactions.Count; i++)
                {
                    if (PortfolioManagement.Transactions[i].Portfolio == PortfolioManagement.portfolios[tblNetWorth.SelectedRowIndex])
                    {
                        PortfolioManagement.Transactions.RemoveAt(i); i--;
                    }
                }
                tblTrans.RowCount = PortfolioManagement.Transactions.Count;
                PortfolioManagement.ConsHoldings.Clear();
                if (PortfolioManagement.Transactions.Count == 0)
                {
                    tCH.Clear();
                    rCH.ClearIndex();
                    tblConsHoldings.RowCount = (tCH.Count == 0) ? 0 : tCH.Count + 2;
                }
                for (int i = 0; i < PortfolioManagement.Transactions.Count; i++)
                {
                    PortfolioManagement.updateConsHoldings(PortfolioManagement.Transactions[i]);
                }
                UpdateConsolidateHolding();
                updateTblTransHoldingsRows();
                for (int i = 0; i < PortfolioManagement.PandLs.Count; i++)
                {
                    ProfitAndLoss pandl = PortfolioManagement.PandLs[i];
                    if (pandl.BuyTrans.Portfolio == PortfolioManagement.portfolios[tblNetWorth.SelectedRowIndex])
                    {
                        PortfolioManagement.PandLs.RemoveAt(i); i--;
                    }
                }
                UpdateProfitAndLoss();
                string pname = PortfolioManagement.portfolios[tblNetWorth.SelectedRowIndex].Name;
                if (PortfolioManagement.tport.Contains(pname))
                {
                    bool p = PortfolioManagement.tport.Remove(pname);
                }
                if (PortfolioManagement.totCHV.ContainsKey(pname))
                {
                    bool n = PortfolioManagement.totCHV.Remove(pname);
                }
                PortfolioManagement.portfolios.RemoveAt(tblNetWorth.SelectedRowIndex);
                if (PortfolioManagement.portfolios.Count == 0)
                {
                    ShowHideIcon(false);
                    tblNetWorth.RowCount = 0;
                }
                else
                {
                    tblNetWorth.RowCount = PortfolioManagement.portfolios.Count + 2;
                }
                UpdateTotal();
                PortfolioManagement.SavePortfolios();
            }
        }

        /// <summary>
        /// Uses the same rule as the row-selection handler: the menu items are enabled only for a
        /// portfolio row.
        /// </summary>
        private void contextMenuStripPortfolio_Opening(object sender, CancelEventArgs e)
        {
            if (tblNetWorth.SelectedRowIndex < tblNetWorth.RowCount - 2)
            {
                editPortfolioToolStripMenuItem.Enabled = true;
                deletePortfolioToolStripMenuItem.Enabled = true;
                depositWithdrawCashToolStripMenuItem.Enabled = true;
            }
            else
            {
                editPortfolioToolStripMenuItem.Enabled = false;
                deletePortfolioToolStripMenuItem.Enabled = false;
                depositWithdrawCashToolStripMenuItem.Enabled = false;
            }
        }
    }
}
