/*
 * Exports the grid on the portfolio manager's selected tab as a text report written to a file the
 * user picks. OnCopyExcel checks a feature gate and asks for a file name. It then rebuilds the
 * selected tab's rows from the data behind the grid, not from the grid cells: the
 * PortfolioManagement totals and the form's tCH, tT, tTH and tPL lists, read through the rCH, rtT,
 * rTH and rPL index maps. Each row is a run of field texts, each followed by the
 * QuoteMenuItem(2625) text, with the QuoteMenuItem(1740) text closing the row; a header row built
 * from the tab's column definitions comes first. The whole report is held in one string and
 * written only at the end, so any early return leaves no file written.
 */
using System;
using System.Linq;
using System.Text;
using Core;
using Core.Table;
using Data;
using ExData;
using WL;
using Strings;
using AppLogs;
using System.Windows.Forms;
using System.IO;
using Symbols;
using Images;
using SDlg;

namespace Controls
{
    public partial class FrmPortfolioManager : WSForm
    {
        /// <summary>
        /// Runs in a fixed order: feature gate, save dialog, building the report, then writing it.
        /// tabControlView.SelectedIndex picks one of five builders (0 to 4). For any other index
        /// strReport stays empty, and an empty file is still created.
        /// </summary>
        private void OnCopyExcel()
        {
            // Returns without showing a dialog when FeatureMaster rejects the QuoteMenuItem(2480)
            // feature.
            if (!FeatureMaster.Accepted(ViewProvider.QuoteMenuItem(2480)))
                return;
            // The filter text comes from QuoteMenuItem(2503). With AddExtension set, the dialog
            // adds the filter's extension when the typed name has none.
            SaveFileDialog savefile = new SaveFileDialog();
            savefile.AddExtension = true;
            savefile.Filter = ViewProvider.QuoteMenuItem(2503);
            if (savefile.ShowDialog() != DialogResult.OK)
                return;
            string file = savefile.FileName;
            // A name made only of whitespace ends the export before any data is read.
            if (file.Trim() == "")
                return;
            // str collects the data rows, strCols the header row, and strReport the full text that
            // is written. strReport is only set by the tab builders below.
            string str = "", strCols = "", strData = "", strReport = "";
            // Net worth tab. Table rows 0 to RowCount-3 map one to one onto
            // PortfolioManagement.portfolios[i], row RowCount-2 is a blank spacer, and the last
            // row holds the totals.
            if (this.tabControlView.SelectedIndex == 0)
            {
                // Each header cell, the last one included, is followed by the separator text, so
                // the header row carries one separator before its row end.
                for (int i = 0; i < tblNetWorthCol.Length; i++)
                {
                    strCols = strCols + Strings.Strings.Get(tblNetWorthCol[i].ID) + ViewProvider.QuoteMenuItem(2625);
                }
                string strPortfolio, strNetValue, strAllNetValue, strNetWorth;
                for (int i = 0; i < tblNetWorth.RowCount; i++)
                {
                    // The spacer row is exported as an empty line, so the file keeps the same gap
                    // the grid shows before the totals.
                    if (i == tblNetWorth.RowCount - 2)
                    {
                        str += ViewProvider.QuoteMenuItem(1740);
                        continue;
                    }
                    if (i < tblNetWorth.RowCount - 2)
                    {
                        // With no portfolios the method returns here, so the whole export is
                        // dropped, not just this row.
                        if (PortfolioManagement.portfolios != null && PortfolioManagement.portfolios.Count > 0)
                        {
                            strPortfolio = PortfolioManagement.portfolios[i].Name;
                            // Net value is NetAmount plus the getTotalCHV entry plus sells, minus
                            // buys and commission. For example, 1000 + 200 + 500 - 800 - 10 gives
                            // 890.
                            double netvalue = PortfolioManagement.portfolios[i].NetAmount + PortfolioManagement.getTotalCHV[PortfolioManagement.portfolios[i].Name] + PortfolioManagement.getTotalSellValue(PortfolioManagement.portfolios[i].Name) - PortfolioManagement.getTotalBuyValue(PortfolioManagement.portfolios[i].Name) - PortfolioManagement.getTotalCommPaid(PortfolioManagement.portfolios[i].Name);
                            strNetValue = netvalue.ToString(ViewProvider.QuoteMenuItem(2256));
                            double allnetvalue = 0;
                            // The grand total uses the same formula summed over every portfolio,
                            // and it is recomputed for each detail row.
                            foreach (Portfolio pf in PortfolioManagement.portfolios)
                            {
                                allnetvalue = allnetvalue + pf.NetAmount + PortfolioManagement.getTotalCHV[pf.Name] + PortfolioManagement.getTotalSellValue(pf.Name) - PortfolioManagement.getTotalBuyValue(pf.Name) - PortfolioManagement.getTotalCommPaid(pf.Name);
                            }
                            // Share of the total as a percentage. For example, portfolios worth
                            // 300 and 100 give 75 and 25. With a zero total, the double division
                            // gives an infinity or NaN rather than throwing.
                            double networth = ((PortfolioManagement.portfolios[i].NetAmount + PortfolioManagement.getTotalCHV[PortfolioManagement.portfolios[i].Name] + PortfolioManagement.getTotalSellValue(PortfolioManagement.portfolios[i].Name) - PortfolioManagement.getTotalBuyValue(PortfolioManagement.portfolios[i].Name) - PortfolioManagement.getTotalCommPaid(PortfolioManagement.portfolios[i].Name)) / allnetvalue) * 100.0;
                            strAllNetValue = string.Format(ViewProvider.QuoteMenuItem(15954), networth);
                            // Current value is the net value without the getTotalCHV term. In the
                            // example above, 890 - 200 gives 690.
                            double crntvalue = PortfolioManagement.portfolios[i].NetAmount + PortfolioManagement.getTotalSellValue(PortfolioManagement.portfolios[i].Name) - PortfolioManagement.getTotalBuyValue(PortfolioManagement.portfolios[i].Name) - PortfolioManagement.getTotalCommPaid(PortfolioManagement.portfolios[i].Name);
                            strNetWorth = crntvalue.ToString(ViewProvider.QuoteMenuItem(2256));
                            // The cash column is the getTotalCHV entry alone, so the net value
                            // column equals the current value column plus this one.
                            double totalcash = PortfolioManagement.getTotalCHV[PortfolioManagement.portfolios[i].Name];
                            string ttlcash = totalcash.ToString(ViewProvider.QuoteMenuItem(2256));
                            str = str + strPortfolio + ViewProvider.QuoteMenuItem(2625) + strNetValue + ViewProvider.QuoteMenuItem(2625) + strAllNetValue + ViewProvider.QuoteMenuItem(2625) + strNetWorth + ViewProvider.QuoteMenuItem(2625) + ttlcash + ViewProvider.QuoteMenuItem(1740);
                        }
                        else
                            return;
                        continue;
                    }
                    // Reached only for the last row (i == RowCount-1). Its label comes from
                    // Strings.Get with the QuoteMenuItem(15814) key.
                    strPortfolio = Strings.Strings.Get(ViewProvider.QuoteMenuItem(15814));
                    double totNetValueAll = 0;
                    foreach (Portfolio pf in PortfolioManagement.portfolios)
                    {
                        totNetValueAll = totNetValueAll + pf.NetAmount + PortfolioManagement.getTotalCHV[pf.Name] + PortfolioManagement.getTotalSellValue(pf.Name) - PortfolioManagement.getTotalBuyValue(pf.Name) - PortfolioManagement.getTotalCommPaid(pf.Name);
                    }
                    strNetValue = totNetValueAll.ToString(ViewProvider.QuoteMenuItem(2256));
                    // The totals row's share column is fixed at 100 through the same format, not
                    // summed from the detail rows.
                    strAllNetValue = string.Format(ViewProvider.QuoteMenuItem(15954), 100);
                    double totCurrentValue = 0;
                    foreach (Portfolio pf in PortfolioManagement.portfolios)
                    {
                        totCurrentValue = totCurrentValue + pf.NetAmount + PortfolioManagement.getTotalSellValue(pf.Name) - PortfolioManagement.getTotalBuyValue(pf.Name) - PortfolioManagement.getTotalCommPaid(pf.Name);
                    }
                    strNetWorth = totCurrentValue.ToString(ViewProvider.QuoteMenuItem(2256));
                    double totalCash = 0;
                    foreach (Portfolio pf in PortfolioManagement.portfolios)
                    {
                        totalCash = totalCash + PortfolioManagement.getTotalCHV[pf.Name];
                    }
                    string strTotalCash = totalCash.ToString(ViewProvider.QuoteMenuItem(2256));
                    // The totals row starts with one more row-end text, on top of the spacer line
                    // already added.
                    str = str + ViewProvider.QuoteMenuItem(1740) + strPortfolio + ViewProvider.QuoteMenuItem(2625) + strNetValue + ViewProvider.QuoteMenuItem(2625) + strAllNetValue + ViewProvider.QuoteMenuItem(2625) + strNetWorth + ViewProvider.QuoteMenuItem(2625) + strTotalCash + ViewProvider.QuoteMenuItem(1740);
                }
                // The header row and the data rows are joined only after the loop, so the header
                // always comes first.
                strReport = strCols + ViewProvider.QuoteMenuItem(1740) + str;
            }
            // Consolidated holdings tab. rCH.Index(i) turns a display row into a position in tCH,
            // so the exported order follows the grid's current ordering.
            if (this.tabControlView.SelectedIndex == 1)
            {
                for (int i = 0; i < ConsHoldingsCol.Length; i++)
                {
                    strCols = strCols + Strings.Strings.Get(ConsHoldingsCol[i].ID) + ViewProvider.QuoteMenuItem(2625);
                }
                string strConsHoldingsPF, strCHSymbol, strCHSeries, strCHMarket, strCHPrice, strCHCurrency, strCHUnits, strCHInvested, strCHCV, strCHGL, strCHGLPC, strCHTG, strConsHoldingsAlloc;
                // An empty or missing tCH list ends the export without writing a file.
                if (this.tCH == null || this.tCH.Count <= 0)
                    return;
                for (int i = 0; i < tblConsHoldings.RowCount; i++)
                {
                    if (i == tblConsHoldings.RowCount - 2)
                    {
                        str += ViewProvider.QuoteMenuItem(1740);
                        continue;
                    }
                    if (i < tblConsHoldings.RowCount - 2)
                    {
                        strConsHoldingsPF = tCH[rCH.Index(i)].Portfolio.Name;
                        strCHSymbol = Symbols.Symbols.Name(tCH[rCH.Index(i)].Token);
                        strCHSeries = Symbols.Symbols.Series(tCH[rCH.Index(i)].Token);
                        strCHMarket = Symbols.Symbols.MarketName(tCH[rCH.Index(i)].Token);
                        double price = tCH[rCH.Index(i)].Price;
                        strCHPrice = price.ToString(ViewProvider.QuoteMenuItem(2256));
                        // The currency comes from symbol data under the QuoteMenuItem(1785) key.
                        // The same lookup is repeated below for each column whose value depends on
                        // it.
                        strCHCurrency = Data.Symbol.Value(tCH[rCH.Index(i)].Token, ViewProvider.QuoteMenuItem(1785));
                        uint units = tCH[rCH.Index(i)].Qty;
                        strCHUnits = units.ToString();
                        strCHInvested = string.Format(ViewProvider.QuoteMenuItem(15784), tCH[rCH.Index(i)].BuyValue);
                        strCHCV = string.Format(ViewProvider.QuoteMenuItem(15784), tCH[rCH.Index(i)].MarketValue);
                        string strCurrencyType = Data.Symbol.Value(tCH[rCH.Index(i)].Token, ViewProvider.QuoteMenuItem(1785));
                        // When the currency text equals QuoteMenuItem(2264), the gain/loss,
                        // percentage and allocation columns get the QuoteMenuItem(2305) text
                        // instead of a number.
                        if (strCurrencyType == ViewProvider.QuoteMenuItem(2264))
                        {
                            strCHGL = ViewProvider.QuoteMenuItem(2305);
                        }
                        else
                        {
                            double gl = tCH[rCH.Index(i)].GainLoss;
                            strCHGL = gl.ToString(ViewProvider.QuoteMenuItem(2256));
                        }
                        string strCurType = Data.Symbol.Value(tCH[rCH.Index(i)].Token, ViewProvider.QuoteMenuItem(1785));
                        if (strCurType == ViewProvider.QuoteMenuItem(2264))
                        {
                            strCHGLPC = ViewProvider.QuoteMenuItem(2305);
                        }
                        else
                        {
                            double glpc = tCH[rCH.Index(i)].GainLossPC;
                            // The percentage text has the QuoteMenuItem(1649) text appended after
                            // the formatted number.
                            strCHGLPC = glpc.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(1649);
                        }
                        double todgain = tCH[rCH.Index(i)].TodaysGain;
                        strCHTG = todgain.ToString(ViewProvider.QuoteMenuItem(2256));
                        string strCurrencyCH = Data.Symbol.Value(tCH[rCH.Index(i)].Token, ViewProvider.QuoteMenuItem(1785));
                        if (strCurrencyCH == ViewProvider.QuoteMenuItem(2264))
                        {
                            strConsHoldingsAlloc = ViewProvider.QuoteMenuItem(2305);
                        }
                        else
                        {
                            // Allocation is this holding's buy value against the selected
                            // portfolios' total. For example, 250 / 1000 * 100 gives 25. 0/0 gives
                            // NaN, which is written as 0.
                            double alloc = (tCH[rCH.Index(i)].BuyValue / PortfolioManagement.selectPFBuyValue) * 100.0;
                            if (double.IsNaN(alloc))
                                alloc = 0.0;
                            strConsHoldingsAlloc = string.Format(ViewProvider.QuoteMenuItem(15954), alloc);
                        }
                        str = str + strConsHoldingsPF + ViewProvider.QuoteMenuItem(2625) + strCHSymbol + ViewProvider.QuoteMenuItem(2625) + strCHSeries + ViewProvider.QuoteMenuItem(2625) + strCHMarket + ViewProvider.QuoteMenuItem(2625) + strCHPrice + ViewProvider.QuoteMenuItem(2625) +
                            strCHCurrency + ViewProvider.QuoteMenuItem(2625) + strCHUnits + ViewProvider.QuoteMenuItem(2625) + strCHInvested + ViewProvider.QuoteMenuItem(2625) + strCHCV + ViewProvider.QuoteMenuItem(2625) +
                            strCHGL + ViewProvider.QuoteMenuItem(2625) + strCHGLPC + ViewProvider.QuoteMenuItem(2625) + strCHTG + ViewProvider.QuoteMenuItem(2625) + strConsHoldingsAlloc + ViewProvider.QuoteMenuItem(1740);
                    }
                    else
                    {
                        // The totals row fills only the portfolio label and the value columns. It
                        // begins with the QuoteMenuItem(16253) text and has fewer fields than a
                        // detail row.
                        strConsHoldingsPF = Strings.Strings.Get(ViewProvider.QuoteMenuItem(15814));
                        double tbv = PortfolioManagement.selectPFBuyValue;
                        strCHInvested = tbv.ToString(ViewProvider.QuoteMenuItem(2256));
                        double tmv = PortfolioManagement.selectPFMarketValue;
                        strCHCV = tmv.ToString(ViewProvider.QuoteMenuItem(2256));
                        double tgl = PortfolioManagement.selectPFGainLoss;
                        strCHGL = tgl.ToString(ViewProvider.QuoteMenuItem(2256));
                        double tglpc = PortfolioManagement.selectPFGainLossPC;
                        strCHGLPC = tglpc.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(1649);
                        double ttpl = PortfolioManagement.selectPFTodayGain;
                        strCHTG = ttpl.ToString(ViewProvider.QuoteMenuItem(2256));
                        // The allocation cell of the totals row is the fixed QuoteMenuItem(15969)
                        // text, not a sum.
                        strConsHoldingsAlloc = ViewProvider.QuoteMenuItem(15969);
                        str = str + ViewProvider.QuoteMenuItem(16253) + strConsHoldingsPF + ViewProvider.QuoteMenuItem(2625) + strCHInvested + ViewProvider.QuoteMenuItem(2625) +
                        strCHCV + ViewProvider.QuoteMenuItem(2625) + strCHGL + ViewProvider.QuoteMenuItem(2625) + strCHGLPC + ViewProvider.QuoteMenuItem(2625) + strCHTG + ViewProvider.QuoteMenuItem(2625) + strConsHoldingsAlloc + ViewProvider.QuoteMenuItem(1740);
                    }
                    // strReport is reassigned on every pass, so the last pass decides its content.
                    // With zero table rows it stays empty and an empty file is written.
                    strReport = strCols + ViewProvider.QuoteMenuItem(1740) + str;
                }
            }
            // Transactions tab. It has no spacer or totals row, and table row i is built from the
            // (i+1)-th visible transaction in rtT order.
            if (this.tabControlView.SelectedIndex == 2)
            {
                for (int i = 0; i < TransCol.Length; i++)
                {
                    strCols = strCols + Strings.Strings.Get(TransCol[i].ID) + ViewProvider.QuoteMenuItem(2625);
                }
                string strTransPF, strTransDt, strTransSymbol, strTransSeries, strTransMarket, strTransType, strTransPrice, strTransUnits, strTransCV, strTransComm, strTransCAP, strTransNotes;
                if (this.tT == null || this.tT.Count <= 0)
                    return;
                for (int i = 0; i < tblTrans.RowCount; i++)
                {
                    // A table row at or past tT.Count makes the method return, which drops the
                    // whole export.
                    if (tT != null && tT.Count > 0 && i < tT.Count)
                    {
                        // The scan restarts from the first entry for every row. For example, with
                        // visibility [true, false, true] in rtT order, row 0 gets entry 0 and row
                        // 1 skips entry 1 and gets entry 2.
                        int rtTIndex = -1;
                        for (int j = 0; j <= i; j++)
                        {
                            rtTIndex++;
                            // The rtTIndex < tT.Count - 1 bound stops the scan at the last entry,
                            // so when no visible entry remains, the row uses that last entry.
                            while (!tT[rtT.Index(rtTIndex)].IsVisible && rtTIndex < tT.Count - 1)
                            {
                                rtTIndex++;
                            }
                        }
                        strTransPF = tT[rtT.Index(rtTIndex)].Portfolio.Name;
                        strTransDt = tT[rtT.Index(rtTIndex)].TransDate.ToString(ViewProvider.QuoteMenuItem(15767));
                        strTransSymbol = Symbols.Symbols.Name(tT[rtT.Index(rtTIndex)].Token);
                        strTransSeries = Symbols.Symbols.Series(tT[rtT.Index(rtTIndex)].Token);
                        strTransMarket = Symbols.Symbols.MarketName(tT[rtT.Index(rtTIndex)].Token);
                        // The transaction type's enum name is looked up through Strings.Get to get
                        // the displayed text.
                        strTransType = Strings.Strings.Get(tT[rtT.Index(rtTIndex)].TransType.ToString());
                        double tPrice = tT[rtT.Index(rtTIndex)].Price;
                        strTransPrice = tPrice.ToString(ViewProvider.QuoteMenuItem(2256));
                        uint tUnits = tT[rtT.Index(rtTIndex)].Quantity;
                        strTransUnits = tUnits.ToString();
                        // Transaction value is price times quantity, for example 12.5 * 40 gives
                        // 500. It fills the strTransCV column.
                        string strTransTV = string.Format(ViewProvider.QuoteMenuItem(15784), tT[rtT.Index(rtTIndex)].Price * tT[rtT.Index(rtTIndex)].Quantity);
                        double tCPaid = tT[rtT.Index(rtTIndex)].CommPaid;
                        strTransComm = tCPaid.ToString(ViewProvider.QuoteMenuItem(2256));
                        double tCAP = tT[rtT.Index(rtTIndex)].CommAdjPrice;
                        strTransCAP = tCAP.ToString(ViewProvider.QuoteMenuItem(2256));
                        strTransCV = strTransTV;
                        strTransNotes = tT[rtT.Index(rtTIndex)].Note;
                        str = str + strTransPF + ViewProvider.QuoteMenuItem(2625) + strTransDt + ViewProvider.QuoteMenuItem(2625) + strTransSymbol + ViewProvider.QuoteMenuItem(2625) + strTransSeries + ViewProvider.QuoteMenuItem(2625) + strTransMarket + ViewProvider.QuoteMenuItem(2625) + strTransType + ViewProvider.QuoteMenuItem(2625) + strTransPrice + ViewProvider.QuoteMenuItem(2625) + 
                        strTransUnits + ViewProvider.QuoteMenuItem(2625) + strTransCV + ViewProvider.QuoteMenuItem(2625) + strTransComm + ViewProvider.QuoteMenuItem(2625) + strTransCAP + ViewProvider.QuoteMenuItem(2625) + strTransNotes + ViewProvider.QuoteMenuItem(1740);
                    }
                    else
                        return;
                }
                strReport = strCols + ViewProvider.QuoteMenuItem(1740) + str;
            }
            // Holdings-by-transaction tab. It uses the same detail, spacer and totals row layout
            // as the net worth tab.
            if (this.tabControlView.SelectedIndex == 3)
            {
                for (int i = 0; i < TransHoldingsCol.Length; i++)
                {
                    strCols = strCols + Strings.Strings.Get(TransHoldingsCol[i].ID) + ViewProvider.QuoteMenuItem(2625);
                }
                string strHoldPF, strHoldSym, strHoldSeries, strHoldMarket, strHoldTransDate, strHoldVol, strHoldAvgCost, strHoldMV, strHoldMktValue, strHoldGainLoss, strHoldGainLossPC, strHoldExpPerf, strHoldCurrency, strHoldDays;
                for (int i = 0; i < tblTransHoldings.RowCount; i++)
                {
                    if (i == tblTransHoldings.RowCount - 2)
                    {
                        str += ViewProvider.QuoteMenuItem(1740);
                        continue;
                    }
                    if (i < tblTransHoldings.RowCount - 2)
                    {
                        // Same restart scan as the transactions tab, here skipping entries whose
                        // HoldingQty is below 1. Because HoldingQty is an unsigned count, that
                        // means zero.
                        int rtTHIndex = -1;
                        for (int j = 0; j <= i; j++)
                        {
                            rtTHIndex++;
                            while (tTH[rTH.Index(rtTHIndex)].HoldingQty < 1 && rtTHIndex < tTH.Count - 1)
                            {
                                rtTHIndex++;
                            }
                        }
                        strHoldPF = tTH[rTH.Index(rtTHIndex)].Portfolio.Name;
                        strHoldSym = Symbols.Symbols.Name(tTH[rTH.Index(rtTHIndex)].Token);
                        strHoldSeries = Symbols.Symbols.Series(tTH[rTH.Index(rtTHIndex)].Token);
                        strHoldMarket = Symbols.Symbols.MarketName(tTH[rTH.Index(rtTHIndex)].Token);
                        strHoldTransDate = tTH[rTH.Index(rtTHIndex)].TransDate.ToString(ViewProvider.QuoteMenuItem(15767));
                        double holdPrice = tTH[rTH.Index(rtTHIndex)].Price;
                        strHoldAvgCost = holdPrice.ToString(ViewProvider.QuoteMenuItem(2256));
                        strHoldCurrency = Data.Symbol.Value(tTH[rTH.Index(rtTHIndex)].Token, ViewProvider.QuoteMenuItem(1785));
                        uint holdQty = tTH[rTH.Index(rtTHIndex)].HoldingQty;
                        strHoldVol = holdQty.ToString();
                        // This column is the purchase price times the quantity held. The market
                        // value column next to it comes from MarketValueofHoldings.
                        strHoldMV = string.Format(ViewProvider.QuoteMenuItem(15784), tTH[rTH.Index(rtTHIndex)].Price * tTH[rTH.Index(rtTHIndex)].HoldingQty);
                        double mv = tTH[rTH.Index(rtTHIndex)].MarketValueofHoldings;
                        strHoldMktValue = mv.ToString(ViewProvider.QuoteMenuItem(2256));
                        string strCurrTypePL = Data.Symbol.Value(tTH[rTH.Index(rtTHIndex)].Token, ViewProvider.QuoteMenuItem(1785));
                        if (strCurrTypePL == ViewProvider.QuoteMenuItem(2264))
                        {
                            strHoldGainLoss = ViewProvider.QuoteMenuItem(2305);
                        }
                        else
                        {
                            double plv = tTH[rTH.Index(rtTHIndex)].GainLossofHoldings;
                            strHoldGainLoss = plv.ToString(ViewProvider.QuoteMenuItem(2256));
                        }
                        string strCurrType = Data.Symbol.Value(tTH[rTH.Index(rtTHIndex)].Token, ViewProvider.QuoteMenuItem(1785));
                        // plvpc stays 0 when the currency matches QuoteMenuItem(2264), so the
                        // yearly figure below is then 0 or the placeholder text.
                        double plvpc = 0.0;
                        if (strCurrType == ViewProvider.QuoteMenuItem(2264))
                        {
                            strHoldGainLossPC = ViewProvider.QuoteMenuItem(2305);
                        }
                        else
                        {
                            plvpc = tTH[rTH.Index(rtTHIndex)].GainLossPC;
                            // The default ToString of GainLossPC is compared with the
                            // QuoteMenuItem(15797) text; a match is shown as the
                            // QuoteMenuItem(2305) text.
                            if (plvpc.ToString() == ViewProvider.QuoteMenuItem(15797))
                            {
                                strHoldGainLossPC = ViewProvider.QuoteMenuItem(2305);
                            }
                            else
                            {
                                strHoldGainLossPC = plvpc.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(1649);
                            }
                        }
                        // Days held counts both ends, so a holding bought on
                        // LoginManager.CurrentDate shows 1 and one bought the day before shows 2.
                        strHoldDays = (LoginManager.CurrentDate - tTH[rTH.Index(rtTHIndex)].TransDate).Days + 1 + "";
                        string strPerfomancePA;
                        double days;
                        // TryParse only turns the same day count, written as text, into a double
                        // for the division below.
                        double.TryParse((LoginManager.CurrentDate - tTH[rTH.Index(rtTHIndex)].TransDate).Days + 1 + "", out days);
                        // Only holdings older than 90 days get a yearly figure. For example, 12
                        // percent over 146 days gives 12 * 365 / 146 = 30.
                        if (days > 90)
                        {
                            double exp = (plvpc * 365.0) / days;
                            strPerfomancePA = exp.ToString(ViewProvider.QuoteMenuItem(2256));
                        }
                        else
                        {
                            strPerfomancePA = ViewProvider.QuoteMenuItem(2305);
                        }
                        strHoldExpPerf = strPerfomancePA;
                        str = str + strHoldPF + ViewProvider.QuoteMenuItem(2625) + strHoldSym + ViewProvider.QuoteMenuItem(2625) + strHoldSeries + ViewProvider.QuoteMenuItem(2625) + strHoldMarket + ViewProvider.QuoteMenuItem(2625) + strHoldTransDate + ViewProvider.QuoteMenuItem(2625) + strHoldAvgCost + ViewProvider.QuoteMenuItem(2625) +
                        strHoldCurrency + ViewProvider.QuoteMenuItem(2625) + strHoldVol + ViewProvider.QuoteMenuItem(2625) + strHoldMV + ViewProvider.QuoteMenuItem(2625) + strHoldMktValue + ViewProvider.QuoteMenuItem(2625) + strHoldGainLoss + ViewProvider.QuoteMenuItem(2625) + strHoldGainLossPC + ViewProvider.QuoteMenuItem(2625) + strHoldExpPerf + ViewProvider.QuoteMenuItem(2625) + strHoldDays + ViewProvider.QuoteMenuItem(1740);
                        continue;
                    }
                    // Totals row built from the PortfolioManagement HT totals. It begins with the
                    // QuoteMenuItem(16270) text and carries five fields.
                    strHoldPF = Strings.Strings.Get(ViewProvider.QuoteMenuItem(15814));
                    strHoldAvgCost = string.Format(ViewProvider.QuoteMenuItem(15784), PortfolioManagement.totalBuyValueofHT);
                    strHoldMV = string.Format(ViewProvider.QuoteMenuItem(15784), PortfolioManagement.totalMarketValueofHT);
                    double htgl = PortfolioManagement.totalGainLossofHT;
                    strHoldGainLoss = string.Format(ViewProvider.QuoteMenuItem(15784), htgl);
                    double htglpc = PortfolioManagement.totalGainLossPCofHT;
                    strHoldGainLossPC = htglpc.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(1649);
                    str = str + ViewProvider.QuoteMenuItem(16270) + strHoldPF + ViewProvider.QuoteMenuItem(2625) + strHoldAvgCost + ViewProvider.QuoteMenuItem(2625) + strHoldMV + ViewProvider.QuoteMenuItem(2625) + strHoldGainLoss + ViewProvider.QuoteMenuItem(2625) + strHoldGainLossPC + ViewProvider.QuoteMenuItem(1740);
                }
                strReport = strCols + ViewProvider.QuoteMenuItem(1740) + str;
            }
            // Profit and loss tab. Each tPL entry pairs a BuyTrans with a SellTrans over AdjQty
            // units, read in rPL order.
            if (this.tabControlView.SelectedIndex == 4)
            {
                for (int i = 0; i < PLCol.Length; i++)
                {
                    strCols = strCols + Strings.Strings.Get(PLCol[i].ID) + ViewProvider.QuoteMenuItem(2625);
                }
                string strPLPF, strSellDt, strPLSymbol, strPLSeries, strPLMarket, strPLPrice = "", strPLBuyPrice, strPLQty, strPLSellPrice, strPLSellVal, strPLBuyVal, strPLPandL, strPLPLPC, strPLStrategy;
                if (this.tPL == null || this.tPL.Count <= 0)
                    return;
                for (int i = 0; i < tblPL.RowCount; i++)
                {
                    if (i == tblPL.RowCount - 2)
                    {
                        str += ViewProvider.QuoteMenuItem(1740);
                        continue;
                    }
                    if (i < tblPL.RowCount - 2)
                    {
                        strSellDt = tPL[rPL.Index(i)].SellTrans.TransDate.ToString(ViewProvider.QuoteMenuItem(15767));
                        strPLPF = tPL[rPL.Index(i)].SellTrans.Portfolio.Name;
                        strPLSymbol = Symbols.Symbols.Name(tPL[rPL.Index(i)].SellTrans.Token);
                        strPLSeries = Symbols.Symbols.Series(tPL[rPL.Index(i)].SellTrans.Token);
                        strPLMarket = Symbols.Symbols.MarketName(tPL[rPL.Index(i)].SellTrans.Token);
                        // strPLStrategy holds the buy date, which is written after the buy value
                        // column.
                        strPLStrategy = tPL[rPL.Index(i)].BuyTrans.TransDate.ToString(ViewProvider.QuoteMenuItem(15767));
                        double adjPrice = tPL[rPL.Index(i)].BuyTrans.CommAdjPrice;
                        strPLPrice = adjPrice.ToString(ViewProvider.QuoteMenuItem(2256));
                        strPLBuyPrice = string.Format(ViewProvider.QuoteMenuItem(15784), tPL[rPL.Index(i)].BuyTrans.CommAdjPrice * tPL[rPL.Index(i)].AdjQty);
                        uint adjQtyPL = tPL[rPL.Index(i)].AdjQty;
                        strPLQty = adjQtyPL.ToString();
                        double sellPrice = tPL[rPL.Index(i)].SellTrans.CommAdjPrice;
                        // The sell price uses the QuoteMenuItem(15907) format, while the other
                        // prices in this file use QuoteMenuItem(2256).
                        strPLSellPrice = sellPrice.ToString(ViewProvider.QuoteMenuItem(15907));
                        strPLSellVal = string.Format(ViewProvider.QuoteMenuItem(15784), tPL[rPL.Index(i)].SellTrans.CommAdjPrice * tPL[rPL.Index(i)].AdjQty);
                        double plVal = 0.0;
                        // Profit is the sell value minus the buy value, both using
                        // commission-adjusted prices. For example, 110 * 5 - 100 * 5 gives 50.
                        plVal = (tPL[rPL.Index(i)].SellTrans.CommAdjPrice * tPL[rPL.Index(i)].AdjQty) - (tPL[rPL.Index(i)].BuyTrans.CommAdjPrice * tPL[rPL.Index(i)].AdjQty);
                        strPLPandL = plVal.ToString(ViewProvider.QuoteMenuItem(2256));
                        double pandlpc = 0.0;
                        // The percentage uses prices only, so it does not depend on AdjQty. For
                        // example, 110 / 100 * 100 - 100 gives 10. A zero buy price gives an
                        // infinity.
                        pandlpc = ((tPL[rPL.Index(i)].SellTrans.CommAdjPrice / tPL[rPL.Index(i)].BuyTrans.CommAdjPrice) * 100.0) - 100;
                        strPLPLPC = pandlpc.ToString(ViewProvider.QuoteMenuItem(2256));
                        // Column order is: portfolio, sell date, symbol, series, market, quantity,
                        // sell price, sell value, buy price, buy value, buy date, profit,
                        // percentage.
                        str = str + strPLPF + ViewProvider.QuoteMenuItem(2625) + strSellDt + ViewProvider.QuoteMenuItem(2625) + strPLSymbol + ViewProvider.QuoteMenuItem(2625) + strPLSeries + ViewProvider.QuoteMenuItem(2625) + strPLMarket + ViewProvider.QuoteMenuItem(2625) + strPLQty + ViewProvider.QuoteMenuItem(2625) + strPLSellPrice + ViewProvider.QuoteMenuItem(2625) + strPLSellVal + 
                            ViewProvider.QuoteMenuItem(2625) + strPLPrice + ViewProvider.QuoteMenuItem(2625) + strPLBuyPrice + ViewProvider.QuoteMenuItem(2625) + strPLStrategy + ViewProvider.QuoteMenuItem(2625) + strPLPandL + ViewProvider.QuoteMenuItem(2625) + strPLPLPC + ViewProvider.QuoteMenuItem(1740);
                        continue;
                    }
                    // In the totals row, the label takes the sell price position.
                    strPLSellPrice = Strings.Strings.Get(ViewProvider.QuoteMenuItem(15814));
                    strPLBuyPrice = PortfolioManagement.totalBuyValueofPL.ToString(ViewProvider.QuoteMenuItem(2256));
                    strPLSellVal = PortfolioManagement.totalSellValueofPL.ToString(ViewProvider.QuoteMenuItem(2256));
                    double tPLValue = 0.0;
                    tPLValue = PortfolioManagement.totalProfitLossofPL;
                    strPLPandL = tPLValue.ToString(ViewProvider.QuoteMenuItem(2256));
                    double tPLPC = 0.0;
                    tPLPC = PortfolioManagement.totalProfitLossPCofPL;
                    strPLPLPC = tPLPC.ToString(ViewProvider.QuoteMenuItem(2256));
                    // The totals row starts with the QuoteMenuItem(16285) text and uses the
                    // QuoteMenuItem(16298) text between buy value and profit.
                    str = str + ViewProvider.QuoteMenuItem(16285) + strPLSellPrice + ViewProvider.QuoteMenuItem(2625) + strPLSellVal + ViewProvider.QuoteMenuItem(2625) + strPLPrice + ViewProvider.QuoteMenuItem(2625) + strPLBuyPrice + ViewProvider.QuoteMenuItem(16298) + strPLPandL + ViewProvider.QuoteMenuItem(2625) + strPLPLPC + ViewProvider.QuoteMenuItem(1740);
                }
                strReport = strCols + ViewProvider.QuoteMenuItem(1740) + str;
            }
            try
            {
                // FileMode.Create makes a new file or truncates an existing one, so a chosen
                // existing file is replaced.
                FileStream fs = new FileStream(file, FileMode.Create, FileAccess.ReadWrite);
                // Encoding.Unicode is UTF-16 little-endian, and the writer puts its byte order
                // mark before the text.
                StreamWriter sw = new StreamWriter((Stream)fs, Encoding.Unicode);
                // Disposing the writer flushes the text and closes the FileStream under it.
                using (sw)
                {
                    sw.Write(strReport);
                }
            }
            catch (Exception e)
            {
                // Any failure to open or write the file is logged and swallowed, and the user sees
                // no message.
                Logs.Write(e);
            }
        }
    }
}
