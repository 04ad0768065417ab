/*
 * Drives the criteria panel of a scan form. Changing the exchange sets si and mid and refills
 * cboSectors, either with the market's sectors or with the list from WL.WList.GetWL(). Each of
 * three criterion rows has a checkbox that enables its combo and from/to boxes. Each row's combo
 * turns its selected position into a code stored in _scanExp1, _scanExp2 or _scanExp3. Two
 * radio-button pairs store "AND" or "OR" in _boolCnt and _boolCnt1. PopulateSectors1 reads mid, so
 * the exchange handler must set mid before an index criterion fills cboidxperf.
 */
namespace Prog
{
    public partial class OppurtunityFinder : Core.WndFrame
    {
        /*-------------------------------------------------------------------------- PopulateSectors1() */
        private void PopulateSectors1() {
            // Clearing first keeps the list from growing on repeated calls, since the exchange
            // change and every index criterion pick call this method again.
            cboidxperf.Items.Clear();
            // Both lists are fetched for the current mid, and either may be null or empty. The
            // ID01 entries are added first and the II01 entries after them, so the combo keeps
            // that order.
            string[] arIdx = Symbols.SIMap.Indices(mid, "RIC:ID01"),
                arIdx1 = Symbols.SIMap.Indices(mid, "RIC:II01");
            if (arIdx != null)
                if (arIdx.Length > 0)
                    cboidxperf.Items.AddRange(arIdx);
            if (arIdx1 != null && arIdx1.Length > 0)
                cboidxperf.Items.AddRange(arIdx1);
            // A default is chosen only when something was loaded. IndexOf returns -1 when the
            // symbol is absent, and assigning -1 leaves cboidxperf with no selection.
            if (cboidxperf.Items.Count > 0) {
                // Market ids 1 and 2 each preselect a fixed symbol. Any other mid selects the
                // first entry.
                switch (mid) {
                    case 1:
                        cboidxperf.SelectedIndex = cboidxperf.Items.IndexOf(Strings.RIC.SENSEX);
                        break;
                    case 2:
                        cboidxperf.SelectedIndex = cboidxperf.Items.IndexOf("CMP.II0362");
                        break;
                    default:
                        cboidxperf.SelectedIndex = 0;
                        break;
                }
            }
        }
        /*------------------------------------------------------ cboExchange_SelectedIndexChanged() */
        private void cboExchange_SelectedIndexChanged(object sender, System.EventArgs e) {
            // si is one-based. SelectedIndex 0 gives si 1, and no selection (-1) gives si 0, which
            // skips the market block below.
            this.si = cboExchange.SelectedIndex + 1;
            // The sector combo is enabled up front. The inactive-market branch disables it again.
            this.cboSectors.Enabled = true;
            if (this.cboExchange.Enabled) {
                if (this.si > 0)
                {
                    // Positions 1 to the broker market count are markets, and later positions take
                    // the list branch below. For example, with 3 markets, SelectedIndex 2 gives si
                    // 3 and the market path, while SelectedIndex 3 gives si 4 and the list path.
                    if (this.si <= Core.UC.GetBrokerMktCount())
                    {
                        // mid is looked up by the zero-based SelectedIndex, not by si.
                        // PopulateSectors1 and PopulateSectors depend on this value.
                        this.mid = Core.UC.GetBrokerMktID(this.cboExchange.SelectedIndex);
                        string strMarketName = Core.UC.GetMarketName(this.mid);
                        // For an inactive market, a message built from two resource strings around
                        // the quoted market name is shown. The sectors are then cleared and
                        // disabled, and nothing is populated for that market.
                        if (!Core.UC.IsActiveMarket(this.mid)) {
							string strMsg = System.String.Concat(Strings.Strings.Get("12"), "'", strMarketName, "'", Strings.Strings.Get("167"));
                            System.Windows.Forms.DialogResult dlgResult = Core.ConfirmBox.Show(strMsg);
                            this.cboSectors.Items.Clear();
                            this.cboSectors.Enabled = false;
                        }
                        // The check is repeated rather than using else. For an active market the
                        // sectors are filled, and cboidxperf is refilled for the new market only
                        // while it is enabled, which happens when an index criterion is chosen.
                        if (Core.UC.IsActiveMarket(this.mid)) {
                            this.PopulateSectors();
                            if (this.cboidxperf.Enabled) {
                                this.PopulateSectors1();
                            }
                        }
                    }
                }
                // Positions beyond the market count replace the sectors with the GetWL entries and
                // select the first one when there are any.
                if (this.si > Core.UC.GetBrokerMktCount())
                {
                    this.cboSectors.Items.Clear();
                    this.cboSectors.Enabled = true;
                    this.cboSectors.Items.AddRange(WL.WList.GetWL());
                    if (this.cboSectors.Items.Count > 0)
                        this.cboSectors.SelectedIndex = 0;
                }
            }
            else {
                // When the exchange combo is disabled, the sector combo always gets the GetWL
                // entries, whatever si is.
                this.cboSectors.Items.Clear();
                this.cboSectors.Enabled = true;
                this.cboSectors.Items.AddRange(WL.WList.GetWL());
                if (this.cboSectors.Items.Count > 0)
                    this.cboSectors.SelectedIndex = 0;
            }
            // Any exchange change re-enables the scan button.
            this.btnScan.Enabled = true;
        }
        /*--------------------------------------------------------------------- chkR1_CheckedChanged() */
        private void chkR1_CheckedChanged(object sender, System.EventArgs e) {
            // Checking row 1 enables its combo, its from/to boxes and the scan button.
            if (this.chkR1.Checked) {
                this.cboR1.Enabled = true;
                this.txtFrom1.Enabled = true;
                this.txtTo1.Enabled = true;
                this.btnScan.Enabled = true;
            }
            else {
                this.cboR1.Enabled = false;
                // The bounds are cleared before disabling, so an unchecked row keeps no old
                // from/to values.
                this.txtFrom1.Value = "";
                this.txtFrom1.Enabled = false;
                this.txtTo1.Value = "";
                this.txtTo1.Enabled = false;
                // Scan is disabled only when all three rows are unchecked. Each row's handler
                // tests the other two.
                if (!this.chkR2.Checked) {
                    if (!this.chkR3.Checked) {
                        this.btnScan.Enabled = false;
                    }
                }
            }
        }
        /*--------------------------------------------------------------------- chkR2_CheckedChanged() */
        private void chkR2_CheckedChanged(object sender, System.EventArgs e) {
            // Same pattern as row 1, applied to the row 2 controls.
            if (this.chkR2.Checked) {
                this.cboR2.Enabled = true;
                this.txtFrom2.Enabled = true;
                this.txtTo2.Enabled = true;
                this.btnScan.Enabled = true;
            }
            else {
                this.cboR2.Enabled = false;
                this.txtFrom2.Value = "";
                this.txtFrom2.Enabled = false;
                this.txtTo2.Value = "";
                this.txtTo2.Enabled = false;
                // Row 2 disables scan only if rows 1 and 3 are also unchecked.
                if (!this.chkR1.Checked) {
                    if (!this.chkR3.Checked) {
                        this.btnScan.Enabled = false;
                    }
                }
            }
        }
        /*--------------------------------------------------------------------- chkR3_CheckedChanged() */
        private void chkR3_CheckedChanged(object sender, System.EventArgs e) {
            // Same pattern as row 1, applied to the row 3 controls.
            if (this.chkR3.Checked) {
                this.cboR3.Enabled = true;
                this.txtFrom3.Enabled = true;
                this.txtTo3.Enabled = true;
                this.btnScan.Enabled = true;
            }
            else {
                this.cboR3.Enabled = false;
                this.txtFrom3.Value = "";
                this.txtFrom3.Enabled = false;
                this.txtTo3.Value = "";
                this.txtTo3.Enabled = false;
                // Row 3 disables scan only if rows 1 and 2 are also unchecked.
                if (!this.chkR1.Checked) {
                    if (!this.chkR2.Checked) {
                        this.btnScan.Enabled = false;
                    }
                }
            }
        }
        /*---------------------------------------------------------- cboR1_SelectedIndexChanged() */
        private void cboR1_SelectedIndexChanged(object sender, System.EventArgs e) {
            this.btnScan.Enabled = true;
            // cboidxperf is disabled first and re-enabled at the end only if some row's index flag
            // is set.
            this.cboidxperf.Enabled = false;
            int si = this.cboR1.SelectedIndex;
            this.cboR1.SelectedIndex = si;
            // This row's flag is reset and set again only by an index choice. Flags left by the
            // other rows stay, so cboidxperf stays enabled while another row still holds an index
            // criterion.
            isidx = false;
            this.cboidxperf.Enabled = false;
            // Positions 0 to 11 each map to their own code, for example 4 to "RSI" and 9 to "PB".
            // Positions 12 and 13 store "No", set isidx and reload cboidxperf for the current mid.
            // A position outside 0 to 13, such as -1, leaves _scanExp1 unchanged.
            switch (si) {
                case 0:
                    this._scanExp1 = "Yes";
                    break;
                case 1:
                    this._scanExp1 = "No";
                    break;
                case 2:
                    this._scanExp1 = "H52";
                    break;
                case 3:
                    this._scanExp1 = "L52";
                    break;
                case 4:
                    this._scanExp1 = "RSI";
                    break;
                case 5:
                    this._scanExp1 = "RSI1";
                    break;
                case 6:
                    this._scanExp1 = "Beta";
                    break;
                case 7:
                    this._scanExp1 = "Yield";
                    break;
                case 8:
                    this._scanExp1 = "PE";
                    break;
                case 9:
                    this._scanExp1 = "PB";
                    break;
                case 10:
                    this._scanExp1 = "LToday";
                    break;
                case 11:
                    this._scanExp1 = "HToday";
                    break;
                case 12:
                    this._scanExp1 = "No";
                    isidx = true;
                    this.PopulateSectors1();
                    break;
                case 13:
                    this._scanExp1 = "No";
                    isidx = true;
                    this.PopulateSectors1();
                    break;
            }
            // The panel is enabled when any of the three rows uses an index criterion.
            if (isidx || isidx2 || isidx3) {
                this.cboidxperf.Enabled = true;
            }
        }
        /*---------------------------------------------------------- cboR2_SelectedIndexChanged() */
        private void cboR2_SelectedIndexChanged(object sender, System.EventArgs e) {
            this.btnScan.Enabled = true;
            // Row 2 follows row 1's mapping but writes _scanExp2.
            int si = this.cboR2.SelectedIndex;
            this.cboR2.SelectedIndex = si;
            this.cboidxperf.Enabled = false;
            // Only row 2's own flag is reset here. The other rows' flags keep their values.
            isidx2 = false;
            // Positions 0 to 11 map to the same codes as row 1. Position 12 stores "No", sets
            // isidx2 and reloads cboidxperf.
            switch (si) {
                case 0:
                    this._scanExp2 = "Yes";
                    break;
                case 1:
                    this._scanExp2 = "No";
                    break;
                case 2:
                    this._scanExp2 = "H52";
                    break;
                case 3:
                    this._scanExp2 = "L52";
                    break;
                case 4:
                    this._scanExp2 = "RSI";
                    break;
                case 5:
                    this._scanExp2 = "RSI1";
                    break;
                case 6:
                    this._scanExp2 = "Beta";
                    break;
                case 7:
                    this._scanExp2 = "Yield";
                    break;
                case 8:
                    this._scanExp2 = "PE";
                    break;
                case 9:
                    this._scanExp2 = "PB";
                    break;
                case 10:
                    this._scanExp2 = "LToday";
                    break;
                case 11:
                    this._scanExp2 = "HToday";
                    break;
                case 12:
                    this._scanExp2 = "No";
                    isidx2 = true;
                    this.PopulateSectors1();
                    break;
                case 13:
                    this._scanExp2 = "No";
                    isidx = true;
                    this.PopulateSectors1();
                    break;
            }
            // Enabled again if any row's index flag is set after this change.
            if (isidx || isidx2 || isidx3) {
                this.cboidxperf.Enabled = true;
            }
        }
        /*---------------------------------------------------------- cboR3_SelectedIndexChanged() */
        private void cboR3_SelectedIndexChanged(object sender, System.EventArgs e) {
            // Row 3 uses the same mapping and writes _scanExp3.
            int si = this.cboR3.SelectedIndex;
            this.btnScan.Enabled = true;
            this.cboidxperf.Enabled = false;
            this.cboR3.SelectedIndex = si;
            // Only row 3's flag is reset. isidx and isidx2 keep the states set by rows 1 and 2.
            isidx3 = false;
            // Positions 0 to 11 map to the same codes as the other rows. Position 12 stores "No",
            // sets isidx3 and reloads cboidxperf.
            switch (si) {
                case 0:
                    this._scanExp3 = "Yes";
                    break;
                case 1:
                    this._scanExp3 = "No";
                    break;
                case 2:
                    this._scanExp3 = "H52";
                    break;
                case 3:
                    this._scanExp3 = "L52";
                    break;
                case 4:
                    this._scanExp3 = "RSI";
                    break;
                case 5:
                    this._scanExp3 = "RSI1";
                    break;
                case 6:
                    this._scanExp3 = "Beta";
                    break;
                case 7:
                    this._scanExp3 = "Yield";
                    break;
                case 8:
                    this._scanExp3 = "PE";
                    break;
                case 9:
                    this._scanExp3 = "PB";
                    break;
                case 10:
                    this._scanExp3 = "LToday";
                    break;
                case 11:
                    this._scanExp3 = "HToday";
                    break;
                case 12:
                    this._scanExp3 = "No";
                    isidx3 = true;
                    this.PopulateSectors1();
                    break;
                case 13:
                    this._scanExp3 = "No";
                    isidx = true;
                    this.PopulateSectors1();
                    break;
            }
            // Enabled if any of the three flags is set.
            if (isidx || isidx2 || isidx3) {
                this.cboidxperf.Enabled = true;
            }
        }
        /*--------------------------------------------------------------------- rboAnd_CheckedChanged() */
        private void rboAnd_CheckedChanged(object sender, System.EventArgs e) {
            // CheckedChanged fires for the button being unchecked as well, so _boolCnt is written
            // only by the one that became checked, and it ends up holding "AND" or "OR".
            if (this.rboAnd.Checked) {
                this._boolCnt = "AND";
            }
            // Scan is enabled on either transition.
            this.btnScan.Enabled = true;
        }
        /*---------------------------------------------------------------------- rboOr_CheckedChanged() */
        private void rboOr_CheckedChanged(object sender, System.EventArgs e) {
            this.btnScan.Enabled = true;
            // Together with rboAnd, this keeps _boolCnt equal to the checked button of the pair.
            if (this.rboOr.Checked) {
                this._boolCnt = "OR";
            }
        }
        /*--------------------------------------------------------------------- rboAnd1_CheckedChanged() */
        private void rboAnd1_CheckedChanged(object sender, System.EventArgs e) {
            this.btnScan.Enabled = true;
            // A second pair with the same pattern stores its choice in _boolCnt1, independent of
            // _boolCnt.
            if (this.rboAnd1.Checked) {
                this._boolCnt1 = "AND";
            }
        }
        /*--------------------------------------------------------------------- rboOr1_CheckedChanged() */
        private void rboOr1_CheckedChanged(object sender, System.EventArgs e) {
            this.btnScan.Enabled = true;
            // Only the newly checked button writes _boolCnt1, so it holds "OR" while rboOr1 is
            // checked.
            if (this.rboOr1.Checked) {
                this._boolCnt1 = "OR";
            }
        }
    }
}
