/*
 * Filters a symbol DataTable by up to three numeric ranges typed on the form and shows the
 * matching rows in a grid, re-running the scan on a timer. Changing the sector combo calls
 * isallowed, which rebuilds _idxTokens from the chosen exchange sector or watch list.
 * btnScan_Click loads a row for each of those tokens through UpdateDataTable, builds a filter
 * string, and runs DataTable.Select with a sort. It stores the result in _allrow and sizes the
 * grid and detail labels from it. btnAddtoWatchList_Click later reads the CODE column of _allrow,
 * and the remaining handlers only re-enable the scan button.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Controls;
using Core;
using Core.Table;
using Data;
using Strings;
using DradeVel;
using WL;
using X.Pack;

namespace Prog
{
    public partial class OppurtunityFinder : Core.WndFrame
    {
        /// <summary>
        /// Runs one scan pass: load rows, compute range bounds, build a filter, select and sort,
        /// then show the results and restart the refresh timer.
        /// </summary>
        private void btnScan_Click(object sender, EventArgs e)
        {

            // Returning here leaves the previous results and the timer untouched.
            if (!ValidateText())
                return;

            // Old rows and the old result array are dropped first, so a scan that stops early
            // leaves an empty grid, and the watch-list button reports no results.
            _dtSymbolData.Clear();
            _allrow = null;
            tbl.RowCount = 0;

            string exp = "";
            // This return skips the timer restart at the end, so automatic refresh stops until the
            // next manual scan.
            if (_idxTokens == null)
                return;

            // The counter is reset to 1 before every call after the first, so UpdateDataTable
            // receives 1 for every token.
            int i = 1;
            _idxTokens.ForEach(t =>
            {
                if (i == 2)
                    i = 1;

                string trow = null;

                if (i == 1)
                    trow = "I<-" + t + "   ";
                if (i == 1)
                    trow = "I<-" + t + "   ";

                UpdateDataTable(i, t);
                i++;
            });

            // Commits the rows just loaded before they are filtered below.
            _dtSymbolData.AcceptChanges();

            try
            {
                string strIdxValue;

                float cBooltoD = 0;
                float cBooltoA = 0;
                float cBooltoB = 0;
                float cBooltoC = 0;

                float cBoolfromD;
                float cBoolfromA;
                float cBoolfromB;
                float cBoolfromC;

                float IdxCurValue;
                int test;
                bool retd, reta, retb, retc, retrefferd, retrefferA, retrefferbd, retrefferc;

                // Bounds pair up as txtFrom1..txtTo1 into cBoolfromD..cBooltoA, txtFrom2..txtTo2
                // into cBoolfromA..cBooltoB, and txtFrom3..txtTo3 into cBoolfromB..cBooltoC; the
                // returned flags are not checked here.
                retd = (Core.Validate.IsFloatValue(txtTo1.Text.Trim(), out cBooltoA));
                retb = (Core.Validate.IsFloatValue(txtTo2.Text.Trim(), out cBooltoB));
                retc = (Core.Validate.IsFloatValue(txtTo3.Text.Trim(), out cBooltoC));
                reta = (Core.Validate.IsFloatValue(txtFrom1.Text.Trim(), out cBoolfromD));
                retrefferA = (Core.Validate.IsFloatValue(txtFrom2.Text.Trim(), out cBoolfromA));
                retrefferbd = (Core.Validate.IsFloatValue(txtFrom3.Text.Trim(), out cBoolfromB));

                // When the index combo is enabled, each range may be made relative to the index's
                // current LAST value, chosen per range by that range's combo.
                if (cboidxperf.Enabled)
                {
                    strIdxValue = cboidxperf.Text;
                    test = Data.Index.IndexPosition(strIdxValue);
                    string strIdxCurValue = Data.Index.Value(test, Fields.LAST);
                    retrefferc = (Core.Validate.IsFloatValue(strIdxCurValue, out IdxCurValue));

                    // Selection 12 adds the index value to both bounds: with index 100, from 5 and
                    // to 10, the range becomes 105 to 110.
                    if (cboR1.SelectedIndex == 12)
                    {
                        cBooltoA = IdxCurValue + cBooltoA;
                        cBoolfromD = IdxCurValue + cBoolfromD;
                    }
                    if (cboR2.SelectedIndex == 12)
                    {
                        cBooltoB = IdxCurValue + cBooltoB;
                        cBoolfromA = IdxCurValue + cBoolfromA;
                    }
                    if (cboR3.SelectedIndex == 12)
                    {
                        cBooltoC = IdxCurValue + cBooltoC;
                        cBoolfromB = IdxCurValue + cBoolfromB;
                    }

                    // Selection 13 reads the text again and subtracts it from the index value,
                    // swapping ends so the range stays ordered: index 100, from 5, to 10 gives
                    // lower 90 and upper 95. cBooltoD and cBoolfromC are scratch values reset in
                    // each block.
                    if (cboR1.SelectedIndex == 13)
                    {
                        retd = (Core.Validate.IsFloatValue(txtTo1.Text.Trim(), out cBooltoD));
                        reta = (Core.Validate.IsFloatValue(txtFrom1.Text.Trim(), out cBoolfromC));
                        cBooltoA = IdxCurValue - cBoolfromC;
                        cBoolfromD = IdxCurValue - cBooltoD;
                    }
                    if (cboR2.SelectedIndex == 13)
                    {

                        retd = (Core.Validate.IsFloatValue(txtTo2.Text.Trim(), out cBooltoD));
                        reta = (Core.Validate.IsFloatValue(txtFrom2.Text.Trim(), out cBoolfromC));
                        cBooltoB = IdxCurValue - cBoolfromC;
                        cBoolfromA = IdxCurValue - cBooltoD;
                    }
                    if (cboR3.SelectedIndex == 13)
                    {
                        retd = (Core.Validate.IsFloatValue(txtTo3.Text.Trim(), out cBooltoD));
                        reta = (Core.Validate.IsFloatValue(txtFrom3.Text.Trim(), out cBoolfromC));
                        cBooltoC = IdxCurValue - cBoolfromC;
                        cBoolfromB = IdxCurValue - cBooltoD;
                    }
                }

                // The first matching combination of checked ranges wins. Each range becomes
                // "field>=low AND field<=high", and _boolCnt and _boolCnt1 supply the text between
                // ranges. With nothing checked, exp stays empty.
                if (chkR1.Checked == true && chkR2.Checked == true && chkR3.Checked == true)
                {
                    exp = _scanExp1 + "" + _scanExp2 + "" + _scanExp3 + "" + _scanExp1 + ">=" + cBoolfromD + " AND " + _scanExp1 + "<=" + cBooltoA + _boolCnt + _scanExp2 + ">=" + cBoolfromA + " AND " + _scanExp2 + "<=" + cBooltoB + _boolCnt1 + _scanExp3 + ">=" + cBoolfromB + " AND " + _scanExp3 + "<=" + cBooltoC + "";
                }
                else if (chkR1.Checked == true && chkR2.Checked == true)
                {
                    exp = _scanExp1 + "" + _scanExp2 + "" + _scanExp1 + ">=" + cBoolfromD + " AND " + _scanExp1 + "<=" + cBooltoA + _boolCnt + _scanExp2 + ">=" + cBoolfromA + " AND " + _scanExp2 + "<=" + cBooltoB + "";
                }

                else if (chkR2.Checked == true && chkR3.Checked == true)
                {
                    exp = _scanExp2 + "" + _scanExp3 + "" + _scanExp2 + ">=" + cBoolfromA + " AND " + _scanExp2 + "<=" + cBooltoB + _boolCnt1 + _scanExp3 + ">=" + cBoolfromB + " AND " + _scanExp3 + "<=" + cBooltoC + "";
                }

                else if (chkR1.Checked == true && chkR3.Checked == true)
                {
                    exp = _scanExp1 + "" + _scanExp3 + "" + _scanExp1 + ">=" + cBoolfromD + " AND " + _scanExp1 + "<=" + cBooltoA + _boolCnt + _scanExp3 + ">=" + cBoolfromB + " AND " + _scanExp3 + "<=" + cBooltoC + "";
                }
                else if (chkR1.Checked == true)
                {
                    exp = _scanExp1 + "" + _scanExp1 + ">=" + cBoolfromD + " AND " + _scanExp1 + "<=" + cBooltoA + "";
                }
                else if (chkR2.Checked == true)
                {
                    exp = _scanExp2 + "" + _scanExp2 + ">=" + cBoolfromA + " AND " + _scanExp2 + "<=" + cBooltoB + "";
                }
                else if (chkR3.Checked == true)
                {
                    exp = _scanExp3 + "" + _scanExp3 + "" + _scanExp3 + ">=" + cBoolfromB + " AND " + _scanExp3 + "<=" + cBooltoC + "";
                }

                // An empty expression skips selection, so the grid stays at zero rows, but the
                // timer below is still restarted.
                if (exp != "")
                {

                    tbl.RowCount = _dtSymbolData.Rows.Count;

                    int Oindex = cboOrderByValue.SelectedIndex;

                    // Maps the order-by position to a column; positions 3 and 4 both sort by
                    // PER_NET_CH, and any other position, including -1, sorts by TOT_BUY_QTY.
                    switch (Oindex)
                    {
                        case 0:
                            this._sortField = Fields.NAME;
                            break;
                        case 1:
                            this._sortField = Fields.LAST;
                            break;
                        case 2:
                            this._sortField = Fields.NET_CH;
                            break;
                        case 3:
                            this._sortField = Fields.PER_NET_CH;
                            break;
                        case 4:
                            this._sortField = Fields.PER_NET_CH;
                            break;
                        case 5:
                            this._sortField = Fields.TOT_TRD_QTY;
                            break;
                        case 6:
                            this._sortField = Fields.LTQ;
                            break;
                        case 7:
                            this._sortField = Fields.PER_OPN_VAR;
                            break;
                        case 8:
                            this._sortField = Fields.DELTA;
                            break;
                        case 9:
                            this._sortField = Fields.IV;
                            break;
                        case 10:
                            this._sortField = Fields.UNDER_LYING;
                            break;
                        case 11:
                            this._sortField = Fields.TOP;
                            break;
                        case 12:
                            this._sortField = Fields.PREMIUM;
                            break;
                        default:
                            this._sortField = Fields.TOT_BUY_QTY;
                            break;
                    }

                    // The sort type text is appended directly to the field name, so the combo item
                    // text supplies any separator and direction.
                    this._sortType = this.cboOrderByType.SelectedItem.ToString();
                    // _allrow holds the matching rows in sort order; the grid row count and the
                    // watch-list handler both rely on it.
                    this._allrow = _dtSymbolData.Select(exp, _sortField + "" + _sortType);
                    // Records the range and order-by selections used for this scan.
                    cb1 = this.cboR1.SelectedItem.ToString();
                    cb2 = this.cboR2.SelectedItem.ToString();
                    cb3 = this.cboR3.SelectedItem.ToString();
                    cb4 = this.cboOrderByValue.SelectedItem.ToString();


                    // No match: labels are reset, the table is cleared and a message is shown. The
                    // return skips the timer restart, so refresh stops until the user scans again.
                    if (_allrow.Length < 1)
                    {
                        lblTime.Text = "";
                        lblSymbolD.Text = Texts.HYPHEN;
                        lblOpenD.Text = Texts.HYPHEN;
                        lblHighD.Text = Texts.HYPHEN;
                        lblLowD.Text = Texts.HYPHEN;
                        lblCloseD.Text = Texts.HYPHEN;
                        _dtSymbolData.Clear();
                        tbl.RowCount = 0;
                        tbl.Grid.DoRepaint();

                        DialogResult _dr = MessageBox.Show(ColText.COL_VIEW_MSG_14, Strings.Strings.Get(""), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;


                    }
                    else
                    {
                        tbl.RowCount = this._allrow.Length;
                        tbl.Grid.DoRepaint();
                    }
                    // Saves the cbotemp selection under the "Toolbar_SOrder" key.
                    Core.Store.Insert("Toolbar_SOrder", this.cbotemp.SelectedItem.ToString().Trim());
                    int count = this._allrow.Length;

                    // Status text is the match count, fixed captions and the current time in its
                    // general format.
                    string str = count.ToString() + "" + Strings.Strings.Get(ColText.MAXPAIN);
                    str = str + " : " + Strings.Strings.Get(ColText.LAST_PRICE) + ": " + DateTime.Now.ToString("");
                    lblTime.Text = (str + "" + Strings.Strings.Get(""));

                    // The detail labels show the first row in sort order, which exists because the
                    // empty case returned above.
                    lblSymbolD.Text = (this._allrow[0][Fields.NAME].ToNString());
                    lblOpenD.Text = (this._allrow[0][Fields.OPEN].ToNString());
                    lblHighD.Text = (this._allrow[0][Fields.HIGH].ToNString());
                    lblLowD.Text = (this._allrow[0][Fields.LOW].ToNString());
                    lblCloseD.Text = (this._allrow[0][Fields.CLOSE].ToNString());
                }
            }
            catch (Exception ex)
            { AppLogs.Logs.Write(ex); }

            // Reached after any scan that was not stopped early, even after a logged exception;
            // 30000 ms re-runs the scan every 30 seconds through timer1_Tick.
            timer1.Interval = 30000;
            timer1.Enabled = true;
        }


        /// <summary>
        /// Rebuilds _idxTokens and returns true only for a non-empty token list within
        /// FeatureMaster.TotalSymbol. On failure _idxTokens is left empty, not null.
        /// </summary>
        bool isallowed()
        {
            _idxTokens = new List<int>();
            List<int> lstintredeem = new List<int>();

            if (cboExchange.Enabled)
            {

                // si from 1 to the broker market count means a market is chosen; anything above
                // that count is treated as a watch list.
                if (si > 0 && si <= Core.UC.GetBrokerMktCount())
                {

                    int count = cboSectors.SelectedIndex;

                    if (!Core.UC.IsActiveMarket(mid))
                        cboSectors.Enabled = false;

                    cboSectors.Enabled = true;

                    mid = Core.UC.GetBrokerMktID(cboExchange.SelectedIndex);

                    string text = cboSectors.SelectedItem.ToString();

                    // The combo was just enabled on the line above, so this block runs whenever
                    // this branch is reached.
                    if (cboSectors.Enabled)
                    {

                        // The first item ALL_FW loads derivative tokens for market 3 and cash
                        // tokens otherwise. ALL_FWD loads CashInFO tokens, and any other sector
                        // name maps through SIMap.
                        if (count == 0 && text == Texts.ALL_FW)
                            lstintredeem = mid == 3 ? Symbols.Symbols.FODerivative(mid) : Symbols.Symbols.CashTokens(mid);
                        else
                        if (text == Texts.ALL_FWD)
                            lstintredeem = Symbols.Symbols.CashInFO(mid);
                        else
                            lstintredeem = Symbols.SIMap.MappedTokensList(mid, text);
                    }
                }
                else
                if (si > Core.UC.GetBrokerMktCount())
                {
                    // For a watch list, mid is set to 0 and the sector combo text is the list
                    // name.
                    mid = 0;
                    wlName = cboSectors.SelectedItem.ToString();
                    lstintredeem = WList.GetWLItems(wlName);
                }
            }
            else
            {
                // With the exchange combo disabled, the sector combo lists watch lists only.
                wlName = cboSectors.SelectedItem.ToString();
                lstintredeem = WList.GetWLItems(wlName);
            }



            if (lstintredeem != null && lstintredeem.Count > 0)
            {
                // An over-limit list shows a message and restores the last accepted index only if
                // the exchange still matches. In WinForms that assignment raises
                // SelectedIndexChanged again, which re-runs this check for the old selection.
                if (lstintredeem.Count > Core.FeatureMaster.TotalSymbol)
                {
                    DialogResult rs = Core.ConfirmBox.Show(ColText.COL_VIEW_MSG_10);
                    if (mid == oldselXch)
                        cboSectors.SelectedIndex = oldselInd;

                    return false;
                }

                foreach (int t in lstintredeem)
                    _idxTokens.Add(t);
            }
            else
            { return false; }

            return true;
        }
        /// <summary>
        /// Needs results from a prior scan; each distinct CODE in _allrow is offered for the watch
        /// list picked in the dialog.
        /// </summary>
        private void btnAddtoWatchList_Click(object sender, EventArgs e)
        {


            if ((_allrow == null) || (_allrow.Length == 0))
            {
                DialogResult rsult = Core.ConfirmBox.Show(Strings.Strings.Get("SEND_FOR_BROADCAST_MSG_10"));
                return;
            }
            List<int> arytkn = new List<int>();
            Controls.SelectWatchListDialog dlg = new Controls.SelectWatchListDialog(true);


            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string selectwl = dlg.SelectedWLName;
                if (selectwl == "")
                    return;
                int nToken;
                foreach (DataRow _drow in _allrow)
                {
                    // TryParse sets nToken to 0 when CODE is not an integer, so such rows
                    // contribute token 0.
                    Int32.TryParse(_drow[Fields.CODE].ToString(), out nToken);

                    // Removes duplicates while keeping the first-seen order.
                    if (!arytkn.Contains(nToken))
                        arytkn.Add(nToken);
                }

                // The symbol selection dialog receives the tokens and the list name; its result is
                // not used here.
                Controls.SymbolsSelection symSelforWL = new Controls.SymbolsSelection(arytkn, selectwl);
                DialogResult dr = (symSelforWL.ShowDialog());

            }
        }

        /// <summary>
        /// Disables the timer before scanning; only a scan that reaches its end enables it again.
        /// btnScan_Click does not read sender or e, so passing nulls is harmless.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {

            this.btnScan.Enabled = true;
            timer1.Enabled = false;
            btnScan_Click(null, null);
        }

        /// <summary>
        /// Editing any range bound re-enables the scan button, and the other bound and order-by
        /// handlers below do the same.
        /// </summary>
        private void txtFrom1_TextChanged(object sender, EventArgs e)
        {
            this.btnScan.Enabled = true;
        }

        private void txtTo1_TextChanged(object sender, EventArgs e)
        {
            this.btnScan.Enabled = true;
        }

        private void txtFrom2_TextChanged(object sender, EventArgs e)
        {
            this.btnScan.Enabled = true;
        }

        private void txtTo2_TextChanged(object sender, EventArgs e)
        {
            this.btnScan.Enabled = true;
        }

        private void txtFrom3_TextChanged(object sender, EventArgs e)
        {
            this.btnScan.Enabled = true;
        }

        private void txtTo3_TextChanged(object sender, EventArgs e)
        {
            this.btnScan.Enabled = true;
        }

        /// <summary>
        /// Records the new index and, if isallowed accepts the token list, remembers the exchange
        /// and index so an over-limit choice can be undone.
        /// </summary>
        private void cboSectors_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.btnScan.Enabled = true;

            selInd = cboSectors.SelectedIndex;
            if (isallowed())
            {
                oldselXch = mid;
                oldselInd = selInd;
            }

            // Choosing the item whose text equals TBL_PLACE_MSG_13, ignoring case, moves the
            // selection back one item, which raises this handler again for that item.
            if (cboSectors.SelectedItem.ToString().EqualsIgnoreCase(Texts.TBL_PLACE_MSG_13))
                cboSectors.SelectedIndex = selInd - 1;

        }

        private void cboOrderByValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.btnScan.Enabled = true;
        }

        private void cboOrderByType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.btnScan.Enabled = true;
        }
    }
}
