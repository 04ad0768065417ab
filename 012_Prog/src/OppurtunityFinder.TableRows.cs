/*
 * Restores the opportunity finder's saved settings on load, checks its range filters, computes
 * derived market figures for each symbol and paints them in the result table. OnLoad fills the
 * template combo and, when a saved template name is found, selects it and starts timer1.
 * UpdateDataTable reads live fields and scanner data for one token, derives percentages and
 * ratios, and writes a 26-value row into _dtSymbolData while holding Locker; it also stores the
 * bid and ask totals in the shared fields totalBidQty and totalAskQty. tbl_PaintCell formats the
 * values held in _allrow and shades cells whose column caption matches cb1 to cb4. PopulateSectors
 * builds the sector list for the exchange held in mid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Core;

namespace Prog
{
    public partial class OppurtunityFinder : WndFrame
    {
        /// <summary>
        /// Loadsubcbo must run before Loaddefault, because Loaddefault looks up the saved name
        /// among the items Loadsubcbo adds.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The default exchange index is applied only when it is within the combo's item count;
            // an index past the end leaves the current selection unchanged.
            if (cboExchange.Items.Count > Core.LoginManager.SetDefaultExchangeID)
                cboExchange.SelectedIndex = Core.LoginManager.SetDefaultExchangeID;
            string def = Store.Get("OppurtunityFinder");
            Loadsubcbo();
            // An empty value or "me" keeps the "me" entry that Loadsubcbo selects at index 0, and
            // timer1 is not started.
            if (def != "")
                if(def != "me")
                Loaddefault(def);

            AppLogs.Logs.WriteFeatureCount("OppurtunityFinder");
        }

        #region Controls
        /// <summary>
        /// Reads the value stored under the key OnLoad also uses and treats it as a comma-separated
        /// list of at least 17 fields: a checkbox, a From box and a To box for each of the three
        /// ranges, then the four And/Or radio states, exchange, sector and the two order-by combos.
        /// For example, "True,10,20,False,,,False,,,True,False,True,False,..." checks range 1 with
        /// 10 to 20.
        /// </summary>
        private void SetControls()
        {
            string txtst = Store.Get("OppurtunityFinder");
            if (string.IsNullOrEmpty(txtst))
                return;
            string[] st = { "," };
            string[] filetext = txtst.Split(st, StringSplitOptions.None);
            string[] s1 = filetext;
            // With fewer than 17 fields the controls keep their current state. Beyond that,
            // bool.Parse throws on any boolean field that is not True or False.
            if (s1.Length < 17)
                return;
            chkR1.Checked = bool.Parse(s1[0]);
            txtFrom1.Text = s1[1];
            txtTo1.Text = s1[2];
            chkR2.Checked = bool.Parse(s1[3]);
            txtFrom2.Text = s1[4];
            txtTo2.Text = s1[5];
            chkR3.Checked = bool.Parse(s1[6]);
            txtFrom3.Text = s1[7];
            txtTo3.Text = s1[8];
            rboAnd.Checked = bool.Parse(s1[9]);
            rboOr.Checked = bool.Parse(s1[10]);
            rboAnd1.Checked = bool.Parse(s1[11]);
            rboOr1.Checked = bool.Parse(s1[12]);
            cboExchange.Text = s1[13];
            cboSectors.Text = s1[14];
            cboOrderByValue.Text = s1[15];
            cboOrderByType.Text = s1[16];

        }
        /// <summary>
        /// Always leaves "me" at index 0 and selected, then appends the names from oppfin.GetWL()
        /// in the order returned. A null or empty result leaves "me" as the only item.
        /// </summary>
        private void  Loadsubcbo()
        {
            cbotemp.Items.Clear();
            int z = cbotemp.Items.Add("me");
            cbotemp.SelectedIndex = 0;
            string[] filenames = oppfin.GetWL()  ;
            if(filenames != null) if (filenames.Length >0)
            foreach (string str in filenames)
            {
                int u = cbotemp.Items.Add(str);
            }
        }
        private void Loaddefault(string def)
        {
            try
            {
                // IndexOf returns -1 for a name that is not listed, which clears the selection.
                // Any exception from the selection change is swallowed.
                cbotemp.SelectedIndex = cbotemp.Items.IndexOf(def);
            }
            catch { }
            // The timer is enabled even when the name was not found.
            timer1.Enabled = true ;
        }
        #endregion

        #region Table

        private void OnCustomizeClick(object sender, EventArgs e)
        {
            tbl.Customize(tm.CustomizeTable());
        }

        private void tbl_PaintCell(Core.Table.PaintCellArgs e)
        {
            // Rows outside _allrow are skipped, so a paint call that arrives before the data is
            // filled does nothing.
            if (e.Row < 0 || _allrow == null || _allrow.Length < 1 || _allrow.Length <= e.Row)
                return;

            string s = Convert.ToString(_allrow[e.Row][e.ID]);
            string s1 = Strings.Strings.Get(e.ID);

            int token;
            // token is e.Row % 3 and marks rows 0, 3, 6 and so on for the lighter shade used
            // below. The quotient is not used.
            int state = Math.DivRem(e.Row, 3, out token);

            if (e.ID == "LTP" || e.ID == "Change" || e.ID == "%Change")
            {
                // Only a value of exactly "-" gets the down color. Exactly "+" keeps the default
                // color, and any other text, numbers included, gets the up color.
                if (s == "-")
                    e.TextColor = Core.Table.TableDefaults.ChangeDownColor;
                else if (s != "+")
                    e.TextColor = Core.Table.TableDefaults.ChangeUpColor;

            }
            if (e.ID == "Volume" || e.ID == "Change" || e.ID == "Bid" || e.ID == "Ask" || e.ID == "%Change" || e.ID == "OITodayHigh"
                || e.ID == "LTP" || e.ID == "High" || e.ID == "Low" || e.ID == "Open" || e.ID == "Close"
                || e.ID == "EquityMCap" || e.ID == "OI" || e.ID == DDEServer.ServerSettings.TRADEVALUE
                || e.ID == DDEServer.ServerSettings.NEW_HIGH
                || e.ID == DDEServer.ServerSettings.NEW_LOW
                || e.ID == DDEServer.ServerSettings.PERange)
            {
                double tmp;
                bool r = double.TryParse(s, out tmp);
                // Text that fails to parse leaves tmp at 0 and shows "0.00". For example, 1234.5
                // shows as "1234.50", and any comma is removed from the result.
                e.CellValue = tmp.ToString("####0.00").Replace(",", "");


            }
            else
            {
                e.CellValue = s;
            }

            if (e.ID == DDEServer.ServerSettings.TURNOVER_EQT)
            {
                String str1 = Convert.ToString(_allrow[e.Row][DDEServer.ServerSettings.TURNOVER_EQT]);
                // token is reused here, so for this column the shading below depends on the parsed
                // turnover value instead of the row position. Text that does not parse sets token
                // to 0.
                bool yuil = int.TryParse(str1, out token);
                bool ISCLOSE = _cMenuInd.isunusual(token);
                if (ISCLOSE)
                {
                    e.TextColor = System.Drawing.Color.Blue;
                }

            }
            if (e.ID == DDEServer.ServerSettings.NEW_HIGH || e.ID == DDEServer.ServerSettings.NEW_LOW || e.ID == DDEServer.ServerSettings.PERange)
            {
                if (s == "-")
                {
                    // These columns are also in the numeric list above, so "-" would first become
                    // "0.00"; this replaces it with "N.A".
                    e.CellValue = "N.A";
                }
            }
            // The first three highlights apply only while their range combo is enabled. Each one
            // compares the localized column caption, not the ID, with the stored caption.
            if (cboR1.Enabled == true)
                if (s1 == cb1)
                {
                    e.FillColor = (token == 0) ? System.Drawing.Color.FromArgb(110, 210, 255) : System.Drawing.Color.FromArgb(80, 200, 255);
                }
            if (cboR2.Enabled == true)
                if (s1 == cb2)
                {
                    e.FillColor = (token == 0) ? System.Drawing.Color.FromArgb(110, 210, 255) : System.Drawing.Color.FromArgb(80, 200, 255);
                }
            if (cboR3.Enabled == true)
                if (s1 == cb3)
                {
                    e.FillColor = (token == 0) ? System.Drawing.Color.FromArgb(110, 210, 255) : System.Drawing.Color.FromArgb(80, 200, 255);
                }

            // The cb4 column is shaded whatever the state of the range combos.
            if (s1 == cb4)
            {
                e.FillColor = (token == 0) ? System.Drawing.Color.FromArgb(110, 210, 255) : System.Drawing.Color.FromArgb(80, 200, 255);
            }




        }

        #endregion

        /// <summary>
        /// Every failed TryParse leaves its value at 0. The zero checks below therefore skip a
        /// ratio instead of dividing by a missing value. The order of the values in the row must
        /// match the column order of _dtSymbolData.
        /// </summary>
        private void UpdateDataTable(int i, int tk)
        {
            float lltp, ltp, field4, cclose, weclose, field12, field11, field10, lowp, highp;
            float wpp, wpp1;
            float changepercent = 0;
            float highw52;
            float wpp2 = 0;
            float loww52;
            double turnover;
            double pe;

            string exchange = Symbols.Symbols.MarketName(tk);
            string symbol = Symbols.Symbols.Ticker(tk);

            bool r = float.TryParse(Data.Symbol.Value(tk, "7"), out lltp);
            bool r1 = float.TryParse(Data.Symbol.Value(tk, "LTP"), out ltp);
            bool r2 = float.TryParse(Data.Symbol.Value(tk, "4"), out field4);
            bool r3 = float.TryParse(Data.Symbol.Value(tk, "2"), out cclose);
            bool r4 = float.TryParse(Data.Symbol.Value(tk, "34"), out weclose);
            bool r5 = float.TryParse(Data.Symbol.Value(tk, "12"), out field12);
            bool r6 = float.TryParse(Data.Symbol.Value(tk, "11"), out field11);
            bool r7 = double.TryParse(Data.Symbol.Value(tk, "8991"), out turnover);
            bool r8 = float.TryParse(Data.Symbol.Value(tk, "10"), out field10);
            bool r9 = float.TryParse(Data.Symbol.Value(tk, "20"), out lowp);
            bool r10 = float.TryParse(Data.Symbol.Value(tk, "19"), out highp);

            bool r13 = float.TryParse(ExData.LiveScannerData.GetOYReturn(tk), out wpp);
            bool r14 = float.TryParse(ExData.LiveScannerData.GetYTDReturn(tk), out wpp1);

            bool r16 = double.TryParse(ExData.LiveScannerData.GetPERatio(tk), out pe);

            //calculations
            double DR = 0;
            if (cclose != 0)
            {
                if (weclose != 0)
                {
                    // Worked example: cclose 110 and weclose 100 give (110 - 100) / 100 * 100 =
                    // 10.00.
                    DR = Math.Round((cclose - weclose) / weclose * 100, 2);
                }
            }
            bool r22 = float.TryParse(ExData.LiveScannerData.GetW52High(tk), out highw52);
            bool r23 = float.TryParse(ExData.LiveScannerData.GetW52Low(tk), out loww52);



            if (highw52 != 0)
            {
                // Distance below the 52-week high. A high of 200 and lltp of 150 give 25.
                changepercent = (highw52 - lltp) / highw52 * 100;
            }

            if (loww52 != 0)
            {
                // Rise above the 52-week low. A low of 100 and lltp of 150 give 50.
                wpp2 = (lltp - loww52) / loww52 * 100;
            }

            double totalqty;
            bool t = Double.TryParse(Data.Symbol.Value(tk, "1"), out totalqty);

            double volcr;
            double lp;

            double VR = 0;
            if (highp != 0)
            {
                if (lowp != 0)
                {
                    // Day range as a share of the high. highp 120 and lowp 90 give 25.00.
                    VR = Math.Round((highp - lowp) / highp * 100, 2);
                }
            }

            // Scales the quantity down by 10,000,000 and the turnover by 100,000. The ToString and
            // TryParse round trip returns the same scaled numbers.
            double qty = totalqty / 10000000;
            bool r25 = double.TryParse(qty.ToString(), out volcr);

            double turnoverlakh = turnover / 100000;
            bool r26 = double.TryParse(turnoverlakh.ToString(), out lp);



            // Non-numeric text leaves the quantity at 0, as with the TryParse calls above.
            int bidQty, askQty;
            int.TryParse(Data.Symbol.Value(tk, "12144"), out bidQty);
            int.TryParse(Data.Symbol.Value(tk, "12152"), out askQty);
            totalBidQty = bidQty;
            totalAskQty = askQty;
            double tomorrow = 0;



            float turnoverqty;
            // This reads the same field as turnover, as a float, and compares it with the 5-day
            // average daily volume.
            bool r28 = float.TryParse(Data.Symbol.Value(tk, "8991"), out turnoverqty);

            float avgqty = GetAvgDailyVolume(tk);

            if (turnoverqty != 0)
            {
                if (avgqty != 0)
                {
                    // Example: 150 against an average of 100 gives 50, meaning 50 percent above
                    // the average.
                    tomorrow = (turnoverqty - avgqty) / avgqty * 100;
                }
            }


            double orderratio = 0;
            if (totalAskQty != 0)
            {
                if (totalBidQty != 0)
                {
                    // Both quantities must be non-zero. A bid of 3000 and an ask of 2000 give 1.5.
                    orderratio = Convert.ToDouble(totalBidQty) / Convert.ToDouble(totalAskQty);
                }
            }

            double field7;
            double.TryParse(Data.Symbol.Value(tk, "7"), out field7);
            double mcap = Symbols.Groups.GetTotalShares(mid, symbol) * field7;
            // Total shares times the field "7" price, scaled down by 10,000,000 and rounded to two
            // places.
            double cajun1 = Math.Round(mcap / 10000000, 2);

            // Assigning 0 when the value compares equal to 0 turns a negative zero into a plain
            // zero.
            if (cajun1 == 0)
                cajun1 = 0;

            bool flag = false;

            try
            {
                // The ref flag form records whether the lock was actually taken, so finally
                // releases it only in that case.
                Monitor.Enter(Locker, ref flag);

                // With acceptChanges true, LoadDataRow updates the row whose primary key matches
                // and otherwise adds a new one. The symbol is written to two columns.
                DataRow dr = this._dtSymbolData.LoadDataRow(new object[] { i, exchange, symbol, symbol, lltp, 
                ltp, field4, cclose, weclose, field12, field11, lp, orderratio, DR, VR, 
                wpp, wpp1, pe, cajun1, volcr, tk.ToString(), 
                changepercent, highw52, wpp2, loww52, tomorrow }, true);
            }
            finally
            {
                if (flag)
                    Monitor.Exit(Locker);
            }

        }

        private float GetAvgDailyVolume(int tok)
        {
            float value;
            // The int average is returned as a float through its string form. A parse failure
            // would return 0.
            int vol1 = ExData.LiveScannerData.GetAvgDailyVol5(tok);
            bool chk = float.TryParse(vol1.ToString(), out value);


            return value;
        }

        /// <summary>
        /// Every checked range needs non-blank From and To text. If no range is checked, Isgood
        /// stays false, so the message is shown and false is returned. The dialog result is not
        /// used.
        /// </summary>
        private bool ValidateText()
        {
            bool Isgood = false;
            if (chkR1.Checked && chkR2.Checked && chkR3.Checked)
            {
                Isgood = txtFrom1.Text.Trim() != "" && txtTo1.Text.Trim() != ""
                    && txtFrom2.Text.Trim() != "" && txtTo2.Text.Trim() != ""
                    && txtFrom3.Text.Trim() != "" && txtTo3.Text.Trim() != "";
            }
            else if (chkR1.Checked && chkR2.Checked)
            {
                Isgood = txtFrom1.Text.Trim() != "" && txtTo1.Text.Trim() != ""
                    && txtFrom2.Text.Trim() != "" && txtTo2.Text.Trim() != "";
            }
            else if (chkR2.Checked && chkR3.Checked)
            {
                Isgood = txtFrom2.Text.Trim() != "" && txtTo2.Text.Trim() != ""
                    && txtFrom3.Text.Trim() != "" && txtTo3.Text.Trim() != "";
            }
            else if (chkR1.Checked && chkR3.Checked)
            {
                Isgood = txtFrom1.Text.Trim() != "" && txtTo1.Text.Trim() != ""
                    && txtFrom3.Text.Trim() != "" && txtTo3.Text.Trim() != "";
            }
            else if (chkR1.Checked)
            {
                Isgood = txtFrom1.Text.Trim() != "" && txtTo1.Text.Trim() != "";
            }
            else if (chkR2.Checked)
            {
                Isgood = txtFrom2.Text.Trim() != "" && txtTo2.Text.Trim() != "";
            }
            else if (chkR3.Checked)
            {
                Isgood = txtFrom3.Text.Trim() != "" && txtTo3.Text.Trim() != "";
            }

            if (Isgood == false)
            {
                DialogResult r = Core.ConfirmBox.Show(Strings.Strings.Get("11124"));
            }

            return Isgood;
        }

        /// <summary>
        /// Lists are added only when their token count is at most FeatureMaster.TotalSymbol. The
        /// component indices after the separator are added only when their count is above it.
        /// </summary>
        private void PopulateSectors()
        {
            cboSectors.Items.Clear();

            //Top 10
            string[] top10 = Symbols.SIMap.Indices(mid, "SI066");

            string[] ceComponents = Symbols.SIMap.Indices(mid, "SI007");

            if (top10 != null && top10.Length > 0)
            {
                List<int> arr = Symbols.Symbols.CashTokens(mid);

                // A null token list adds nothing.
                if (arr != null)
                    if (arr.Count <= Core.FeatureMaster.TotalSymbol)
                        cboSectors.Items.Add("All Bse");

                foreach (string iname in top10)
                {
                    arr = Symbols.SIMap.MappedTokensList(mid, iname);

                    if (arr != null)
                        if (arr.Count <= Core.FeatureMaster.TotalSymbol)
                            cboSectors.Items.Add(iname);
                }

                arr = Symbols.Symbols.CashInFO(mid);
                if (arr != null)
                    if (arr.Count <= Core.FeatureMaster.TotalSymbol)
                        cboSectors.Items.Add("Fno");


            }
            // For mid 3, "All Bse" is added from the derivative token list.
            if (mid == 3)
            {
                List<int> arr = Symbols.Symbols.FODerivative(mid);
                if (arr != null)
                {
                    if (arr.Count <= Core.FeatureMaster.TotalSymbol)
                        cboSectors.Items.Add("All Bse");
                }


            }

            if (ceComponents != null && ceComponents.Length > 0)
            {
                Array.Sort(ceComponents);
                // The separator is added only when more than one entry already exists.
                if (cboSectors.Items.Count > 1)
                    cboSectors.Items.Add("----------------");

                //Select all those indices which have atleast some tokens mapped
                var q = from index in ceComponents
                        select new { index, arr = Symbols.SIMap.MappedTokensList(mid, index) } into ia 
                        where ia.arr != null && ia.arr.Count > Core.FeatureMaster.TotalSymbol
                        select ia.index;

                // The component names keep the alphabetical order from the Array.Sort above.
                foreach (string iname in q)
                    cboSectors.Items.Add(iname);
            }

            if (cboSectors.Items.Count > 0)
            {
                // For mid 1 and 2 the named entry is selected by text; if it is absent, IndexOf
                // gives -1 and nothing is selected. Any other mid selects the first entry.
                switch (mid)
                {
                    case 1:
                        cboSectors.SelectedIndex = cboSectors.Items.IndexOf("OppurtunityFinderbse");
                        break;
                    case 2:
                        cboSectors.SelectedIndex = cboSectors.Items.IndexOf("OppurtunityFindernse");
                        break;
                    default:
                        cboSectors.SelectedIndex = 0;
                        break;
                }
            }
        }
    }
}
