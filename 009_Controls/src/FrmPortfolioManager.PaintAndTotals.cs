/*
 * Paints the cells of the profit-and-loss, consolidated-holdings and transaction tables, and
 * computes the totals those tables show in their last row. The totals live in shared fields on
 * PortfolioManagement. The Update...Total methods write them and the paint handlers only read
 * them, so a total is only as current as the last update call. Calculate adds a new transaction,
 * refreshes the derived data in a fixed order and saves. The delete handler removes a transaction,
 * clears the derived lists and resets buy holding quantities. A timer recomputes the totals
 * repeatedly so figures follow the latest values from Data.Symbol.
 */
namespace Controls
{
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Windows.Forms;

  using Core;
  using Core.Table;


  /// <summary>
  /// Provides PortfolioFrm class.
  /// </summary>
  public partial class FrmPortfolioManager : WSForm
  {
    /// <summary>
    /// Sets the Pandls when when value changes.
    /// </summary>
    /// <param name="e">Event args.</param>
    private void tblPL_PaintCell(PaintCellArgs e)
    {
      // With nothing in tPL, every cell is left as the table supplies it, and that includes the
      // totals row.
      if (null == tPL || tPL.Count <= 0)
      {
        return;
      }

      // Rows are laid out as entries first, then the row at RowCount - 2, then one totals row. For
      // example, with RowCount 6, rows 0–3 are entries, row 4 is skipped and row 5 shows totals.
      if (e.Row == tblPL.RowCount - 2)
      {
        // Deposit row.
        return;
      }

      if (e.Row < tblPL.RowCount - 2)
      {
        // Each column is found by comparing e.ID with an ID string from ViewProvider. rPL.Index
        // maps the displayed row to a position in tPL, and each branch returns once it has set the
        // cell.
        if (e.ID == ViewProvider.QuoteMenuItem(14891))
        {
          e.CellValue = tPL[rPL.Index(e.Row)].SellTrans.TransDate.ToString(ViewProvider.QuoteMenuItem(15767));
          return;
        }
        else if (e.ID == ViewProvider.QuoteMenuItem(6004))
        {
          e.CellValue = tPL[rPL.Index(e.Row)].SellTrans.Portfolio.Name;
          return;
        }
        else if (e.ID == ViewProvider.QuoteMenuItem(6023))
        {
          e.CellValue = Symbols.Symbols.Name(tPL[rPL.Index(e.Row)].SellTrans.Token);
          return;
        }
        else if (e.ID == ViewProvider.QuoteMenuItem(6048))
        {
          e.CellValue = Symbols.Symbols.Series(tPL[rPL.Index(e.Row)].SellTrans.Token);
          return;
        }
        else if (e.ID == ViewProvider.QuoteMenuItem(6061))
        {
          e.CellValue = Symbols.Symbols.MarketName(tPL[rPL.Index(e.Row)].SellTrans.Token);
          return;
        }
        else if (e.ID == ViewProvider.QuoteMenuItem(14908))
        {
          e.CellValue = tPL[rPL.Index(e.Row)].BuyTrans.TransDate.ToString(ViewProvider.QuoteMenuItem(15767));
          return;
        }
        else if (e.ID == ViewProvider.QuoteMenuItem(15622))
        {
          // The buy price cell is also filled with TableDefaults.BidDark; the sell price column
          // below uses AskDark.
          e.CellValue = tPL[rPL.Index(e.Row)].BuyTrans.CommAdjPrice.ToString(ViewProvider.QuoteMenuItem(2256));
          e.FillColor = TableDefaults.BidDark;

          return;
        }
        else if (e.ID == ViewProvider.QuoteMenuItem(15669))
        {
          // Buy value is the commission-adjusted buy price times AdjQty, not the buy transaction's
          // full quantity. For example, a price of 100 and AdjQty 5 give 500.
          e.CellValue = string.Format(
            ViewProvider.QuoteMenuItem(15784), 
            tPL[rPL.Index(e.Row)].BuyTrans.CommAdjPrice * tPL[rPL.Index(e.Row)].AdjQty);

          return;
        }
        else if (e.ID == ViewProvider.QuoteMenuItem(15662))
        {
          e.CellValue = tPL[rPL.Index(e.Row)].AdjQty.ToString();

          return;
        }
        else if (e.ID == ViewProvider.QuoteMenuItem(15825))
        {
          e.CellValue = tPL[rPL.Index(e.Row)].SellTrans.CommAdjPrice.ToString(ViewProvider.QuoteMenuItem(15907));
          e.FillColor = TableDefaults.AskDark;

          return;
        }
        else if (e.ID == ViewProvider.QuoteMenuItem(15844))
        {
          e.CellValue = string.Format(
            ViewProvider.QuoteMenuItem(15784), 
            tPL[rPL.Index(e.Row)].SellTrans.CommAdjPrice * tPL[rPL.Index(e.Row)].AdjQty);

          return;
        }
        else if (e.ID == ViewProvider.QuoteMenuItem(15859))
        {
          double proLos = 0.0;
          // Uses the same products as the buy and sell value columns. For example, sell 120, buy
          // 100 and AdjQty 5 give 600 − 500 = 100, drawn in ChangeUpColor. A result of exactly
          // zero keeps the default text colour.
          proLos = tPL[rPL.Index(e.Row)].SellTrans.CommAdjPrice * tPL[rPL.Index(e.Row)].AdjQty
                   - tPL[rPL.Index(e.Row)].BuyTrans.CommAdjPrice * tPL[rPL.Index(e.Row)].AdjQty;
          e.CellValue = proLos.ToString(ViewProvider.QuoteMenuItem(2256));
          if (proLos != 0)
          {
            if (proLos > 0)
            {
              e.TextColor = TableDefaults.ChangeUpColor;
            }
            else
            {
              e.TextColor = TableDefaults.ChangeDownColor;
            }
          }

          return;
        }
        else if (e.ID == ViewProvider.QuoteMenuItem(15880))
        {
          double proLosPc = 0.0;
          // Only the two adjusted prices are compared, so AdjQty cancels out: 120 / 100 × 100 −
          // 100 = 20. A buy price of zero yields infinity or NaN under double division.
          proLosPc = tPL[rPL.Index(e.Row)].SellTrans.CommAdjPrice / tPL[rPL.Index(e.Row)].BuyTrans.CommAdjPrice * 100
                     - 100;
          e.CellValue = proLosPc.ToString(ViewProvider.QuoteMenuItem(2256));
          if (proLosPc != 0)
          {
            if (proLosPc > 0)
            {
              e.TextColor = TableDefaults.ChangeUpColor;
            }
            else
            {
              e.TextColor = TableDefaults.ChangeDownColor;
            }
          }

          return;
        }

        // Entry-row columns with no branch above keep whatever value the table gives them.
        return;
      }

      // The remaining (last) row is the totals row. It gets a grey fill, a label under the sell
      // price column, and the PortfolioManagement totals written by UpdateProfitAndLossTotal.
      e.FillColor = Color.LightGray;
      if (e.ID == ViewProvider.QuoteMenuItem(15825))
      {
        e.CellValue = Strings.Strings.Get(ViewProvider.QuoteMenuItem(15814));
      }
      else if (e.ID == ViewProvider.QuoteMenuItem(15669))
      {
        e.CellValue = PortfolioManagement.totalBuyValueofPL.ToString(ViewProvider.QuoteMenuItem(2256));
      }
      else if (e.ID == ViewProvider.QuoteMenuItem(15844))
      {
        e.CellValue = PortfolioManagement.totalSellValueofPL.ToString(ViewProvider.QuoteMenuItem(2256));
      }
      else if (e.ID == ViewProvider.QuoteMenuItem(15859))
      {
        double proLos = 0.0;
        proLos = PortfolioManagement.totalProfitLossofPL;
        e.CellValue = proLos.ToString(ViewProvider.QuoteMenuItem(2256));
        if (proLos != 0)
        {
          if (proLos > 0)
          {
            e.TextColor = TableDefaults.ChangeUpColor;
          }
          else
          {
            e.TextColor = TableDefaults.ChangeDownColor;
          }
        }
      }
      else if (e.ID == ViewProvider.QuoteMenuItem(15880))
      {
        double proLosPc = 0.0;
        proLosPc = PortfolioManagement.totalProfitLossPCofPL;
        e.CellValue = proLosPc.ToString(ViewProvider.QuoteMenuItem(2256));
        if (proLosPc != 0)
        {
          if (proLosPc > 0)
          {
            e.TextColor = TableDefaults.ChangeUpColor;
          }
          else
          {
            e.TextColor = TableDefaults.ChangeDownColor;
          }
        }
      }
    }

    /// <summary>
    /// Sets the Consolidated Holdings values when row value changes.
    /// </summary>
    /// <param name="e">Event args.</param>
    private void tblConsHoldings_PaintCell(PaintCellArgs e)
    {
      // With nothing in tCH, the whole table, totals row included, is left unpainted by this
      // handler.
      if (null == tCH || tCH.Count <= 0)
      {
        return;
      }

      // Same row layout as tblPL: entries, then the skipped row at RowCount - 2, then the totals
      // row.
      if (e.Row == tblConsHoldings.RowCount - 2)
      {
        // Deposit row.
        return;
      }

      // These locals are shared across column branches; each branch assigns the ones it uses
      // before reading them.
      string tName;
      double tGLoss;
      string tName2;
      double tdGain;
      string tName1;
      double tGLossPC;
      double tPC;

      if (e.Row < tblConsHoldings.RowCount - 2)
      {
        if (e.ID == ViewProvider.QuoteMenuItem(6004))
        {
          e.CellValue = tCH[rCH.Index(e.Row)].Portfolio.Name;
        }
        else if (e.ID == ViewProvider.QuoteMenuItem(6023))
        {
          e.CellValue = Symbols.Symbols.Name(tCH[rCH.Index(e.Row)].Token);
        }
        else if (e.ID == ViewProvider.QuoteMenuItem(6048))
        {
          e.CellValue = Symbols.Symbols.Series(tCH[rCH.Index(e.Row)].Token);
        }
        else if (e.ID == ViewProvider.QuoteMenuItem(6061))
        {
          e.CellValue = Symbols.Symbols.MarketName(tCH[rCH.Index(e.Row)].Token);
        }
        else if (e.ID == ViewProvider.QuoteMenuItem(15622))
        {
          e.CellValue = tCH[rCH.Index(e.Row)].Price.ToString(ViewProvider.QuoteMenuItem(2256));
          e.FillColor = TableDefaults.BidDark;
        }
        else if (e.ID == ViewProvider.QuoteMenuItem(15639))
        {
          // The symbol value for the field key QuoteMenuItem(1785) is shown exactly as
          // Data.Symbol.Value returns it, without number formatting.
          e.CellValue = Data.Symbol.Value(tCH[rCH.Index(e.Row)].Token, ViewProvider.QuoteMenuItem(1785));
        }
        else if (e.ID == ViewProvider.QuoteMenuItem(15662))
        {
          e.CellValue = tCH[rCH.Index(e.Row)].Qty.ToString();
        }
        else if (e.ID == ViewProvider.QuoteMenuItem(15669))
        {
          e.CellValue = string.Format(ViewProvider.QuoteMenuItem(15784), tCH[rCH.Index(e.Row)].BuyValue);
        }
        else if (e.ID == ViewProvider.QuoteMenuItem(15682))
        {
          e.CellValue = string.Format(ViewProvider.QuoteMenuItem(15784), tCH[rCH.Index(e.Row)].MarketValue);
        }
        else if (e.ID == ViewProvider.QuoteMenuItem(15701))
        {
          // When that symbol value equals ViewProvider.QuoteMenuItem(2264), a fixed text replaces
          // the figure and tGLoss stays 0, so no up or down colour is applied. Otherwise the
          // GainLoss that UpdateConsolidateTotal stored is shown.
          tName = Data.Symbol.Value(tCH[rCH.Index(e.Row)].Token, ViewProvider.QuoteMenuItem(1785));
          tGLoss = 0.0;
          if (tName == ViewProvider.QuoteMenuItem(2264))
          {
            e.CellValue = ViewProvider.QuoteMenuItem(2305);
          }
          else
          {
            tGLoss = tCH[rCH.Index(e.Row)].GainLoss;
            e.CellValue = tGLoss.ToString(ViewProvider.QuoteMenuItem(2256));
          }

          if (tGLoss != 0)
          {
            if (tGLoss > 0)
            {
              e.TextColor = TableDefaults.ChangeUpColor;
            }
            else
            {
              e.TextColor = TableDefaults.ChangeDownColor;
            }
          }
        }
        else if (e.ID == ViewProvider.QuoteMenuItem(15718))
        {
          // Follows the same rule as the gain/loss column, with a suffix from ViewProvider
          // appended to the formatted percentage.
          tName2 = Data.Symbol.Value(tCH[rCH.Index(e.Row)].Token, ViewProvider.QuoteMenuItem(1785));
          tGLossPC = 0.0;
          if (tName2 == ViewProvider.QuoteMenuItem(2264))
          {
            e.CellValue = ViewProvider.QuoteMenuItem(2305);
          }
          else
          {
            tGLossPC = tCH[rCH.Index(e.Row)].GainLossPC;
            e.CellValue = tGLossPC.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(1649);
          }

          if (tGLossPC != 0)
          {
            if (tGLossPC > 0)
            {
              e.TextColor = TableDefaults.ChangeUpColor;
            }
            else
            {
              e.TextColor = TableDefaults.ChangeDownColor;
            }
          }
        }
        else if (e.ID == ViewProvider.QuoteMenuItem(15910))
        {
          // TodaysGain is read as stored by UpdateConsolidateTotal; positive and negative values
          // are coloured, and zero keeps the default.
          tdGain = tCH[rCH.Index(e.Row)].TodaysGain;
          e.CellValue = tdGain.ToString(ViewProvider.QuoteMenuItem(2256));
          if (tdGain != 0)
          {
            if (tdGain > 0)
            {
              e.TextColor = TableDefaults.ChangeUpColor;
            }
            else
            {
              e.TextColor = TableDefaults.ChangeDownColor;
            }
          }
        }
        else if (e.ID == ViewProvider.QuoteMenuItem(15931))
        {
          tName1 = Data.Symbol.Value(tCH[rCH.Index(e.Row)].Token, ViewProvider.QuoteMenuItem(1785));
          if (tName1 == ViewProvider.QuoteMenuItem(2264))
          {
            e.CellValue = ViewProvider.QuoteMenuItem(2305);
            return;
          }

          // The share is this holding's buy value against the buy total of the portfolios in
          // tport. For example, 450 of 1000 gives 45, which falls in the orange band (40 up to
          // 50). Below 20 the fill is left unchanged.
          tPC = tCH[rCH.Index(e.Row)].BuyValue / PortfolioManagement.selectPFBuyValue * 100;
          if (tPC >= 50)
          {
            e.FillColor = TableDefaults.ChangeDownColor;
          }
          else if (tPC >= 40)
          {
            e.FillColor = Color.Orange;
          }
          else if (tPC >= 20)
          {
            e.FillColor = Color.Yellow;
          }

          // A zero selectPFBuyValue with a zero BuyValue gives NaN. NaN fails every comparison
          // above, so no band colour is set, and the cell then shows 0.
          if (double.IsNaN(tPC))
          {
            tPC = 0.0;
          }

          e.CellValue = string.Format(ViewProvider.QuoteMenuItem(15954), tPC);
        }
      }
      else
      {
        // The totals row shows the selectPF figures, which cover only holdings whose portfolio is
        // in tport, not the all-holdings totalXofCH values.
        if (e.ID == ViewProvider.QuoteMenuItem(15662))
        {
          e.CellValue = Strings.Strings.Get(ViewProvider.QuoteMenuItem(15814));
        }
        else if (e.ID == ViewProvider.QuoteMenuItem(15669))
        {
          e.CellValue = PortfolioManagement.selectPFBuyValue.ToString(ViewProvider.QuoteMenuItem(2256));
        }
        else if (e.ID == ViewProvider.QuoteMenuItem(15682))
        {
          e.CellValue = PortfolioManagement.selectPFMarketValue.ToString(ViewProvider.QuoteMenuItem(2256));
        }
        else if (e.ID == ViewProvider.QuoteMenuItem(15701))
        {
          double proLos = 0.0;
          proLos = PortfolioManagement.selectPFGainLoss;
          e.CellValue = proLos.ToString(ViewProvider.QuoteMenuItem(2256));
          if (proLos != 0)
          {
            if (proLos > 0)
            {
              e.TextColor = TableDefaults.ChangeUpColor;
            }
            else
            {
              e.TextColor = TableDefaults.ChangeDownColor;
            }
          }
        }
        else if (e.ID == ViewProvider.QuoteMenuItem(15718))
        {
          double proLosPC = 0.0;
          proLosPC = PortfolioManagement.selectPFGainLossPC;
          e.CellValue = proLosPC.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(1649);
          if (proLosPC != 0)
          {
            if (proLosPC > 0)
            {
              e.TextColor = TableDefaults.ChangeUpColor;
            }
            else
            {
              e.TextColor = TableDefaults.ChangeDownColor;
            }
          }
        }
        else if (e.ID == ViewProvider.QuoteMenuItem(15910))
        {
          double prodGain = 0.0;
          prodGain = PortfolioManagement.selectPFTodayGain;
          e.CellValue = prodGain.ToString(ViewProvider.QuoteMenuItem(2256));
          if (prodGain != 0)
          {
            if (prodGain > 0)
            {
              e.TextColor = TableDefaults.ChangeUpColor;
            }
            else
            {
              e.TextColor = TableDefaults.ChangeDownColor;
            }
          }
        }
        else if (e.ID == ViewProvider.QuoteMenuItem(15931))
        {
          e.CellValue = ViewProvider.QuoteMenuItem(15969);
        }

        // The grey fill is applied after the column branch, so every totals cell gets it,
        // including columns that have no branch.
        e.FillColor = Color.LightGray;
      }
    }

    /// <summary>
    /// Sets the transaction when they changes.
    /// </summary>
    /// <param name="e">Event args.</param>
    private void tblTrans_PaintCell(PaintCellArgs e)
    {
      // The check e.Row < tT.Count is also what lets the walk below start; a row past the entries
      // is never mapped.
      if (null == tT || tT.Count <= 0 || e.Row >= tT.Count)
      {
        // Thus the empty rows due to filtering by date will not show 0.
        return;
      }

      // Maps display row e.Row to the (e.Row + 1)-th visible entry in rtT order. For visibility
      // [shown, hidden, shown, shown] and row 1: the first step lands on 0, the second lands on 1,
      // which is hidden, so it moves to 2. The inner loop never moves past the last entry.
      int index = -1;
      for (int i = 0; i <= e.Row; i++)
      {
        index++;
        while (!tT[rtT.Index(index)].IsVisible && index < tT.Count - 1)
        {
          index++;
        }
      }

      if (e.ID == ViewProvider.QuoteMenuItem(14827))
      {
        e.CellValue = tT[rtT.Index(index)].TransDate.ToString(ViewProvider.QuoteMenuItem(15767));
      }
      else if (e.ID == ViewProvider.QuoteMenuItem(6023))
      {
        e.CellValue = Symbols.Symbols.Name(tT[rtT.Index(index)].Token);
      }
      else if (e.ID == ViewProvider.QuoteMenuItem(6048))
      {
        e.CellValue = Symbols.Symbols.Series(tT[rtT.Index(index)].Token);
      }
      else if (e.ID == ViewProvider.QuoteMenuItem(6061))
      {
        e.CellValue = Symbols.Symbols.MarketName(tT[rtT.Index(index)].Token);
      }
      else if (e.ID == ViewProvider.QuoteMenuItem(14846))
      {
        e.CellValue = Strings.Strings.Get(tT[rtT.Index(index)].TransType.ToString());
      }
      else if (e.ID == ViewProvider.QuoteMenuItem(15984))
      {
        // The price cell is filled by transaction type: BidDark for BUY and AskDark for every
        // other type.
        if (tT[rtT.Index(index)].TransType == TransactionType.BUY)
        {
          e.FillColor = TableDefaults.BidDark;
        }
        else
        {
          e.FillColor = TableDefaults.AskDark;
        }

        e.CellValue = tT[rtT.Index(index)].Price.ToString(ViewProvider.QuoteMenuItem(2256));
      }
      else if (e.ID == ViewProvider.QuoteMenuItem(15662))
      {
        e.CellValue = tT[rtT.Index(index)].Quantity.ToString();
      }
      else if (e.ID == ViewProvider.QuoteMenuItem(16003))
      {
        e.CellValue = tT[rtT.Index(index)].CommPaid.ToString(ViewProvider.QuoteMenuItem(2256));
      }
      else if (e.ID == ViewProvider.QuoteMenuItem(16024))
      {
        e.CellValue = tT[rtT.Index(index)].CommAdjPrice.ToString(ViewProvider.QuoteMenuItem(2256));
      }
      else if (e.ID == ViewProvider.QuoteMenuItem(1592))
      {
        // Value here uses the plain Price times Quantity, not the commission-adjusted price shown
        // in the previous column.
        e.CellValue = string.Format(ViewProvider.QuoteMenuItem(15784), tT[rtT.Index(index)].Price * tT[rtT.Index(index)].Quantity);
      }
      else if (e.ID == ViewProvider.QuoteMenuItem(6004))
      {
        e.CellValue = tT[rtT.Index(index)].Portfolio.Name;
      }
      else if (e.ID == ViewProvider.QuoteMenuItem(14865))
      {
        e.CellValue = tT[rtT.Index(index)].Note;
      }
    }

    private void contextMenuStripTrans_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
    }

    /// <summary>
    /// Updates changed, below calculations
    /// </summary>
    /// <param name="tFrm">Tframe.</param>
    private void Calculate(Transaction tFrm)
    {
      // Calculate relies on this order: record the transaction, update P&L for sells, update
      // consolidated holdings, adjust the period start, then save.
      PortfolioManagement.Transactions.Add(tFrm);

      if (tFrm.TransType == TransactionType.SELL)
      {
        // Only SELL transactions change P&L. The totals are recomputed before UpdateProfitAndLoss
        // so that tblPL's last row, which reads those totals, shows current figures.
        PortfolioManagement.updatePandLs(tFrm);
        UpdateProfitAndLossTotal();
        UpdateProfitAndLoss();
      }

      PortfolioManagement.updateConsHoldings(tFrm);
      UpdateTotal();

      // A transaction dated before the current period start moves the start back to its date. The
      // date filter control is set to match PortfolioManagement.PeriodFromDate.
      if (PortfolioManagement.PeriodFromDate > tFrm.TransDate)
      {
        PortfolioManagement.PeriodFromDate = tFrm.TransDate;
        filterFromdateTime.Value = PortfolioManagement.PeriodFromDate;
      }

      // Save Portfolio when change was made.
      PortfolioManagement.SavePortfolios();
    }

    private void updateTblTransHoldingsRows()
    {
      // The transaction table is refreshed first, then the transaction-holding table.
      UpdateTransaction();
      UpdateTransactionHolding();
    }

    /// <summary>
    /// Deposits / Withdraw cash balance.
    /// </summary>
    /// <param name="sender">Sender Object</param>
    /// <param name="e">Event args.</param>
    private void depositWithdrawCashToolStripButton_Click(object sender, EventArgs e)
    {
      // Returns early when no row is selected, or when the selection is one of the last two rows,
      // which are not portfolios.
      if (tblNetWorth.Grid.SelectedRows.Count == 0)
      {
        return;
      }

      if (tblNetWorth.SelectedRowIndex >= tblNetWorth.RowCount - 2)
      {
        return;
      }

      // The selected row index is used directly as the index into PortfolioManagement.portfolios,
      // so tblNetWorth's rows must follow that list's order.
      FrmDepositWithdraw frm = new FrmDepositWithdraw(
        PortfolioManagement.portfolios[tblNetWorth.SelectedRowIndex], 
        null);

      if (frm.ShowDialog() == DialogResult.OK)
      {
        // The edited portfolio is written back only on OK. Columns 1 and 2 are invalidated so they
        // repaint from the updated portfolio.
        PortfolioManagement.portfolios[tblNetWorth.SelectedRowIndex] = frm.portfolio;

        tblNetWorth.InvalidateColumn(1);
        tblNetWorth.InvalidateColumn(2);
      }
    }

    /// <summary>
    /// Removes the theme change handler on closing.
    /// </summary>
    /// <param name="sender">Sender Object</param>
    /// <param name="e">Event args.</param>
    private void FrmPortfolioManager_FormClosing(object sender, FormClosingEventArgs e)
    {
      EventManager.Remove(ViewProvider.QuoteMenuItem(16049), this.ThemeChanged);
    }

    /// <summary>
    /// Deletes single transaction
    /// </summary>
    /// <param name="sender">Sender Object</param>
    /// <param name="e">Event args.</param>
    private void deleteTransToolStripButton_Click(object sender, EventArgs e)
    {
      // The selected row is mapped to its transaction the same way the table paints it, following
      // the sort order and skipping hidden transactions.
      int row = tblTrans.SelectedRowIndex;
      if (null == tT || row < 0 || row >= tT.Count)
      {
        return;
      }

      // This must stay identical to the walk in tblTrans_PaintCell; otherwise the removed
      // transaction could differ from the highlighted row.
      int index = -1;
      for (int i = 0; i <= row; i++)
      {
        index++;
        while (!tT[rtT.Index(index)].IsVisible && index < tT.Count - 1)
        {
          index++;
        }
      }

      // The derived lists are not adjusted for the removed transaction. The consolidated holdings
      // and P&L lists are cleared, and all three tables are set to zero rows.
      PortfolioManagement.Transactions.Remove(tT[rtT.Index(index)]);
      tblTrans.RowCount = 0;

      PortfolioManagement.ConsHoldings.Clear();
      tblConsHoldings.RowCount = 0;

      PortfolioManagement.PandLs.Clear();
      tblPL.RowCount = 0;

      // To reset the holding qty.
      foreach (Transaction t in PortfolioManagement.Transactions)
      {
        if (t.TransType == TransactionType.BUY)
        {
          t.HoldingQty = t.Quantity;
        }
      }
    }

    /// <summary>
    /// Timer tick event.
    /// </summary>
    /// <param name="sender">Sender Object</param>
    /// <param name="e">Event args.</param>
    private void updateTimer_Tick(object sender, EventArgs e)
    {
      // The P&L totals are computed before UpdateProfitAndLoss runs, matching the order used in
      // Calculate.
      UpdateProfitAndLossTotal();
      UpdateProfitAndLoss();
      UpdateTotal();
    }

    /// <summary>
    /// Updates Consolidated total
    /// </summary>
    private void UpdateConsolidateTotal()
    {
      double buyValue = 0;
      double marketValue = 0;
      double gainLoss = 0;
      double todGL = 0;
      double selPortBuyValue = 0;
      double selPortMarketval = 0;
      double selPortGainLoss = 0;
      double selPortTodGL = 0;

      // Each holding's figures are recomputed from the current symbol values. They are then summed
      // twice: over all holdings, and over holdings whose portfolio name is in tport.
      for (int i = 0; i < PortfolioManagement.ConsHoldings.Count; i++)
      {
        ConsolidatedHoldings cH = PortfolioManagement.ConsHoldings[i];

        int tok = cH.Token;
        double ltp, prevclose;

        // When a symbol value doesn't parse, TryParse leaves ltp or prevclose at 0. The holding
        // then shows a market value of 0 and a loss equal to its buy value.
        bool cur = Double.TryParse(Data.Symbol.Value(tok, ViewProvider.QuoteMenuItem(1785)), out ltp);
        bool tGL = Double.TryParse(Data.Symbol.Value(tok, ViewProvider.QuoteMenuItem(7397)), out prevclose);

        // For example, Price 100, Qty 10 and ltp 110 give a BuyValue of 1000, a MarketValue of
        // 1100, a GainLoss of 100 and a GainLossPC of 10.
        cH.BuyValue = cH.Price * cH.Qty;
        cH.MarketValue = ltp * cH.Qty;
        cH.TodaysGain = prevclose * cH.Qty;
        cH.GainLoss = (ltp - cH.Price) * cH.Qty;
        // The divisor is the same product as BuyValue, so a zero price or quantity gives NaN or
        // infinity.
        cH.GainLossPC = cH.GainLoss / (cH.Price * cH.Qty) * 100;

        buyValue = buyValue + cH.BuyValue;
        marketValue = marketValue + cH.MarketValue;
        todGL = todGL + cH.TodaysGain;
        gainLoss = gainLoss + cH.GainLoss;

        // The updated holding is written back at the same position, so the paint handler reads
        // these figures.
        PortfolioManagement.ConsHoldings[i] = cH;

        // A holding is counted only if its portfolio name appears in tport. The break stops a name
        // listed twice from being counted twice.
        for (int j = 0; j < PortfolioManagement.tport.Count; j++)
        {
          if (PortfolioManagement.tport[j] == cH.Portfolio.Name)
          {
            selPortBuyValue = selPortBuyValue + cH.buyval;
            selPortMarketval = selPortMarketval + cH.MarketValue;
            selPortTodGL = selPortTodGL + cH.TodaysGain;
            selPortGainLoss = selPortGainLoss + cH.GainLoss;
            break;
          }
        }
      }

      PortfolioManagement.totalBuyValueofCH = buyValue;
      PortfolioManagement.totalMarketValueofCH = marketValue;
      PortfolioManagement.totalTodaysGainofCH = todGL;
      PortfolioManagement.totalGainLossofCH = gainLoss;
      // Percentages are taken over the summed totals, not averaged per holding. For example, +100
      // on 1000 and −50 on 500 give 50 / 1500 × 100 ≈ 3.33.
      PortfolioManagement.totalGainLossPCofCH = gainLoss / buyValue * 100;

      PortfolioManagement.selectPFBuyValue = selPortBuyValue;
      PortfolioManagement.selectPFMarketValue = selPortMarketval;
      PortfolioManagement.selectPFTodayGain = selPortTodGL;
      PortfolioManagement.selectPFGainLoss = selPortGainLoss;
      PortfolioManagement.selectPFGainLossPC = selPortGainLoss / selPortBuyValue * 100;
    }

    /// <summary>
    /// Update Transaction Holding Total
    /// </summary>
    private void UpdateTransHoldTotal()
    {
      double buyValue = 0;
      double marketValue = 0;
      double gainLoss = 0;

      // Only transactions whose portfolio is in tport are recomputed and summed. The others keep
      // their earlier figures but are still written back.
      for (int i = 0; i < PortfolioManagement.Transactions.Count; i++)
      {
        Transaction tr = PortfolioManagement.Transactions[i];
        for (int j = 0; j < PortfolioManagement.tport.Count; j++)
        {
          if (PortfolioManagement.tport[j] == tr.Portfolio.Name)
          {
            int tok = tr.Token;

            double ltp;

            bool cur = Double.TryParse(Data.Symbol.Value(tok, ViewProvider.QuoteMenuItem(1785)), out ltp);

            // Values use HoldingQty rather than Quantity. For example, Price 50, HoldingQty 4 and
            // ltp 55 give a market value of 220, a gain of 20 and a gain of 10%.
            tr.MarketValue = ltp * tr.HoldingQty;
            tr.MarketValueofHoldings = ltp * tr.HoldingQty;

            tr.GainLoss = (ltp - tr.Price) * tr.HoldingQty;
            tr.GainLossofHoldings = (ltp - tr.Price) * tr.HoldingQty;
            tr.GainLossPC = tr.GainLoss / (tr.Price * tr.HoldingQty) * 100;
            buyValue = buyValue + (tr.Price * tr.HoldingQty);
            marketValue = marketValue + tr.MarketValue;

            gainLoss = gainLoss + tr.GainLoss;
            break;
          }
        }

        PortfolioManagement.Transactions[i] = tr;
      }

      PortfolioManagement.totalBuyValueofHT = buyValue;
      PortfolioManagement.totalMarketValueofHT = marketValue;
      PortfolioManagement.totalGainLossofHT = gainLoss;
      PortfolioManagement.totalGainLossPCofHT = gainLoss / buyValue * 100;
    }

    /// <summary>
    /// Updates ProfitAndLoss total.
    /// </summary>
    private void UpdateProfitAndLossTotal()
    {
      double buyValue = 0;
      double sellValue = 0;

      double proLos = 0;
      // Entries are matched to tport by the sell transaction's portfolio name.
      for (int i = 0; i < PortfolioManagement.PandLs.Count; i++)
      {
        ProfitAndLoss pAndLs = PortfolioManagement.PandLs[i];
        for (int j = 0; j < PortfolioManagement.tport.Count; j++)
        {
          if (PortfolioManagement.tport[j] == pAndLs.SellTrans.Portfolio.Name)
          {
            // For example, a buy at 100 and a sell at 120 with AdjQty 5 add 500 to buyValue, 600
            // to sellValue and 100 to proLos.
            buyValue = buyValue + ((pAndLs.BuyTrans.CommAdjPrice) * pAndLs.AdjQty);
            sellValue = sellValue + ((pAndLs.SellTrans.CommAdjPrice) * pAndLs.AdjQty);

            double prLoss = pAndLs.SellTrans.CommAdjPrice * pAndLs.AdjQty
                            - pAndLs.BuyTrans.CommAdjPrice * pAndLs.AdjQty;

            proLos = proLos + prLoss;
            break;
          }
        }

        PortfolioManagement.PandLs[i] = pAndLs;
      }

      PortfolioManagement.totalBuyValueofPL = buyValue;
      PortfolioManagement.totalSellValueofPL = sellValue;
      PortfolioManagement.totalProfitLossofPL = proLos;
      // With no matching entries, buyValue is 0, and this percentage becomes NaN under double
      // division.
      PortfolioManagement.totalProfitLossPCofPL = proLos / buyValue * 100;
    }

    /// <summary>
    /// Customize the clinked active table
    /// </summary>
    /// <param name="sender">Sender Object</param>
    /// <param name="e">Event args.</param>
    private void customizeToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Tab indexes 1 to 4 map to their tables. Any other tab, including index 0, leaves this
      // handler doing nothing.
      switch (tabControlView.SelectedIndex)
      {
        case 1:
          tblConsHoldings.Customize(tmCH.CustomizeTable());
          break;
        case 2:
          tblTrans.Customize(tmTrans.CustomizeTable());
          break;
        case 3:
          tblTransHoldings.Customize(tmTH.CustomizeTable());
          break;
        case 4:
          tblPL.Customize(tmPL.CustomizeTable());
          break;
      }
    }
  }
}
