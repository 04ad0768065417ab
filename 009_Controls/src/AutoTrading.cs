/*
 * Lets the user pick a watch list, set up four buy or sell rules, and, once started, check each
 * watch-list token against the armed rules whenever an update event arrives. When a rule fires, a
 * timestamped order line is appended to a text file. The control is driven by the e_UpdateActivate
 * event, which goes through UpdateSTS. Under a lock, UpdateSTS calls LoadData, which calls
 * WriteFile, which calls WriteData. Rule values, rule states and the watch-list name are mirrored
 * into the static AutoTrade fields, and OnLoad replays them when the control is shown again. Set
 * up a watch list first, then activate rules, then Start; the activate, suspend and reset handlers
 * refuse to run while started.
 */
using Core;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using WL;
using ExData;
using System.Drawing;
using Data;
using System.IO;

namespace Controls
{
    public partial class AutoTrading : UserControl
    {
        /// <summary>
        /// Items returned for the selected watch list; UpdateWL copies them into wlTokens only
        /// after its count checks pass.
        /// </summary>
        List<int> wlList = null;
        /// <summary>
        /// Tokens that LoadData will evaluate; any update for a token not in this list is ignored.
        /// </summary>
        List<int> wlTokens = null;
        /// <summary>
        /// Order log: WriteData appends to it and btnOrders_Click opens it.
        /// </summary>
        String path = LoginManager.AllUsersPath + "\\AutoTradeOrders.txt";
        /// <summary>
        /// Per-token record of which rules have already fired, so each rule writes at most one
        /// order per token. The records are cleared by UpdateWL and btnReset_Click, and
        /// RemoveCondition clears a single rule's flag.
        /// </summary>
        Dictionary<int, AutoTradingData> token = null;
        /// <summary>
        /// Armed flags, one per rule; LoadData evaluates rule n only while an is true.
        /// </summary>
        private bool a1 = false;
        private bool a2 = false;
        private bool a3 = false;
        private bool a4 = false;
        /// <summary>
        /// Suspended flags; activate sets a true and s false, suspend does the opposite, and reset
        /// clears both, so a and s are never both true.
        /// </summary>
        private bool s1 = false;
        private bool s2 = false;
        private bool s3 = false;
        private bool s4 = false;
        /// <summary>
        /// Set from the combo box selection and read by UpdateWL.
        /// </summary>
        String wlName = "";
        /// <summary>
        /// Running flag. LoadData does nothing while it is false, and the activate, suspend and
        /// reset handlers return early while it is true.
        /// </summary>
        private bool isStart = false;

        /// <summary>
        /// Serialises UpdateSTS callbacks so only one LoadData runs at a time.
        /// </summary>
        object locker = new object();

        /// <summary>
        /// Rule 1 holds the buy amount (scaled by 100000 on activation), the percent-change
        /// threshold and the volume threshold.
        /// </summary>
        private double cval11 = 0;
        private double cval12 = 0;
        private double cval13 = 0;

        /// <summary>
        /// Rule 2 holds the buy amount (scaled by 100000) and the percentage of the 14-period
        /// moving average.
        /// </summary>
        private double cval21 = 0;
        private double cval22 = 0;

        /// <summary>
        /// Rule 3 holds the share count (used unscaled), a percent threshold that LoadData negates,
        /// and the volume threshold.
        /// </summary>
        private double cval31 = 0;
        private double cval32 = 0;
        private double cval33 = 0;

        /// <summary>
        /// Rule 4 holds the share count and the percentage of the 14-period moving average.
        /// </summary>
        private double cval41 = 0;
        private double cval42 = 0;

        public AutoTrading()
        {
            InitializeComponent();

            // The collections are created before InitData subscribes, so LoadData finds them ready
            // on the first event.
            this.wlTokens = new List<int>();
            this.token = new Dictionary<int, AutoTradingData>();
            InitData();
        }

        private void InitData()
        {
            // The matching Remove is in OnHandleDestroyed.
            EventManager.Add(EventMgrConst.e_UpdateActivate, UpdateSTS);
        }

        /// <summary>
        /// The event payload is a token id in text form. Text that does not parse leaves tk at 0,
        /// which returns at once; for example "1234" evaluates token 1234 and "abc" does nothing.
        /// </summary>
        private void UpdateSTS(Object obj)
        {
            if (obj == null) return;

            int tk;
            Boolean result1 = Int32.TryParse(obj.ToString(), out tk);
            if (tk <= 0) return;

            bool acquiredLock = false;
            try
            {
                // The ref flag lets the finally block release the lock only if it was actually
                // taken.
                Monitor.Enter(locker, ref acquiredLock);
                if (isStart)
                    LoadData(tk);
            }
            finally
            {
                if (acquiredLock)
                    Monitor.Exit(locker);
            }
        }

        /// <summary>
        /// Builds the combo list and the idle button state, then restores any watch list and rule
        /// settings kept in AutoTrade.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            LoadWatchList();
            btnStop.Enabled = btnSuspendC1.Enabled = btnSuspendC2.Enabled = btnSuspendC3.Enabled = btnSuspendC4.Enabled = cboExchange.Enabled = btnUpdate.Enabled = false;
            lblStatus.Text = Strings.Strings.Get("Auto Trading services are not running.");
            pictureBoxC1.Image = Images.Images.GetTransparent("DimGray");
            pictureBoxC2.Image = Images.Images.GetTransparent("DimGray");
            pictureBoxC3.Image = Images.Images.GetTransparent("DimGray");
            pictureBoxC4.Image = Images.Images.GetTransparent("DimGray");

            // Setting SelectedItem to a listed name raises SelectedIndexChanged, which fills
            // wlName before UpdateWL reads it.
            if (AutoTrade.wlName != "")
            {
                cboExchange.SelectedItem = AutoTrade.wlName;
                UpdateWL();
            }

            // A nonzero c11 means rule 1 was activated and not reset. The stored value is the
            // unscaled lakhs amount, so replaying the activate handler scales it once. For
            // example, a stored 2 is shown as "2" and becomes 200000.
            if (AutoTrade.c11 != 0)
            {
                txt11.Text = AutoTrade.c11.ToString();
                txt12.Text = AutoTrade.c12.ToString();
                txt13.Text = AutoTrade.c13.ToString();

                // Replaying the click handlers rebuilds the flags, button states and icon exactly
                // as a user click would.
                if(AutoTrade.s1 == 'A') btnActivateC1_Click(null, null);
                else if(AutoTrade.s1 == 'S') btnSuspendC1_Click(null, null);
            }

            if (AutoTrade.c21 != 0)
            {
                txt21.Text = AutoTrade.c21.ToString();
                txt22.Text = AutoTrade.c22.ToString();

                if (AutoTrade.s2 == 'A') btnActivateC2_Click(null, null);
                else if (AutoTrade.s2 == 'S') btnSuspendC2_Click(null, null);
            }

            if (AutoTrade.c31 != 0)
            {
                txt31.Text = AutoTrade.c31.ToString();
                txt32.Text = AutoTrade.c32.ToString();
                txt33.Text = AutoTrade.c33.ToString();

                if (AutoTrade.s3 == 'A') btnActivateC3_Click(null, null);
                else if (AutoTrade.s3 == 'S') btnSuspendC3_Click(null, null);
            }
            if (AutoTrade.c41 != 0)
            {
                txt41.Text = AutoTrade.c41.ToString();
                txt42.Text = AutoTrade.c42.ToString();

                if (AutoTrade.s4 == 'A') btnActivateC4_Click(null, null);
                else if (AutoTrade.s4 == 'S') btnSuspendC4_Click(null, null);
            }

        }

        /// <summary>
        /// A null or empty result leaves the combo box empty, and UpdateWL will then reject the
        /// selection.
        /// </summary>
        private void LoadWatchList()
        {
            String[] names = WList.GetWL();
            if (names != null && names.Length > 0)
            {
                foreach (String name in names)
                {
                    var id = cboExchange.Items.Add(name);
                }
            }
        }

        /// <summary>
        /// Only checks that no box is blank; numeric parsing and the positive-amount check happen
        /// in the activate handler. ValidateC2 to ValidateC4 follow the same pattern for their
        /// boxes.
        /// </summary>
        private bool ValidateC1()
        {
            if (txt11.Text.Trim() == "" || txt12.Text.Trim() == "" || txt13.Text.Trim() == "")
            {
                var dres = ConfirmBox.Show("Please specify the values for all conditions");
                return false;
            }
            return true;
        }

        private bool ValidateC2()
        {
            if (txt21.Text.Trim() == "" || txt22.Text.Trim() == "")
            {
                var dres = ConfirmBox.Show("Please specify the values for all conditions");
                return false;
            }
            return true;
        }

        private bool ValidateC3()
        {
            if (txt31.Text.Trim() == "" || txt32.Text.Trim() == "" || txt33.Text.Trim() == "")
            {
                var dres = ConfirmBox.Show("Please specify the values for all conditions");
                return false;
            }
            return true;
        }

        private bool ValidateC4()
        {
            if (txt41.Text.Trim() == "" || txt42.Text.Trim() == "")
            {
                var dres = ConfirmBox.Show("Please specify the values for all conditions");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Evaluates every armed rule that has not yet fired for one token. A rule that fires
        /// writes one order line and sets its flag.
        /// </summary>
        private void LoadData(int tok)
        {
            // Checked again here because this method can also be reached when isStart changes
            // between the caller's check and this call.
            if (!isStart) return;
            if (wlTokens == null || token == null || !wlTokens.Contains(tok)) return;
            // The fired-flags record is created the first time a watch-list token reports.
            if (!token.ContainsKey(tok))
            {
                token.Add(tok, new AutoTradingData());
            }

            // Rule 1 derives percent change from the last price and the previous close. For
            // example, ltp 105 against close 100 gives 5, so it fires when cval12 is below 5 and
            // VOL exceeds cval13.
            if (!token[tok].cond1 && a1)
            {
                double ltp;
                Boolean result1 = Double.TryParse(Symbol.Value(tok, FieldConstants.l_ltp), out ltp);
                double closep = EODDatas.GetPDayClose(tok);
                double per_chg;
                Boolean result2 = Double.TryParse(Symbol.Value(tok, FieldConstants.l_per_chg), out per_chg);

                // This return leaves the whole method, so rules 2 to 4 are also not evaluated on
                // this update.
                if (ltp == 0 || closep == 0) return;
                double percDif = ((ltp - closep) / closep) * 100;
                var ltq_s = Symbol.Value(tok, "VOL");
                double ltq;
                Boolean result3 = Double.TryParse(ltq_s, out ltq);
                if (percDif > cval12 && ltq > cval13)
                {

                    // The amount entered in lakhs was multiplied by 100000 on activation, so the
                    // quantity is that money divided by the last traded price.
                    // For example, 2 lakhs becomes 200000, and 200000 / 500 gives 400. A result
                    // below one share writes no order and leaves the rule armed for the next tick.
                    double qty = (cval11 / ltp);
                    if (qty < 1) return;

                    WriteFile(tok, FieldConstants.cond1, qty, 1);
                    token[tok].cond1 = true;
                }
            }

            // Rule 2 buys when the price is above the previous-day high and the last traded
            // quantity beats cval22 percent of the 14-period average. For example, an average of
            // 10000 with cval22 at 150 gives a bar of 15000.
            if (!token[tok].cond2 && a2)
            {
                double phigh = EODDatas.GetPDayHigh(tok);
                var ltq_s = Symbol.Value(tok, FieldConstants.l_ltq_s);
                double ltq;
                Boolean result1 = Double.TryParse(ltq_s, out ltq);
                var mavg = LiveScannerData.GetMovingAvg(tok, 14);
                mavg = mavg * cval22 / 100;

                double ltp;
                Boolean result2 = Double.TryParse(Symbol.Value(tok, FieldConstants.l_ltp), out ltp);
                if (ltp > phigh && ltq > mavg)
                {
                    // For example, 1 lakh is stored as 100000; at ltp 250 that gives a quantity of
                    // 400.
                    double qty = (cval21 / ltp);
                    if (qty < 1) return;

                    // Both buy rules write the cond1 order type; the rule number goes into the
                    // last field of the line.
                    WriteFile(tok, FieldConstants.cond1, qty, 2);
                    token[tok].cond2 = true;
                }
            }

            // Rule 3 sells a fixed share count when the price has fallen far enough with enough
            // volume.
            if (!token[tok].cond3 && a3)
            {
                double ltp;
                Boolean result1 = Double.TryParse(Symbol.Value(tok, FieldConstants.l_ltp), out ltp);
                double closep = EODDatas.GetPDayClose(tok);
                double per_chg;
                Boolean result2 = Double.TryParse(Symbol.Value(tok, FieldConstants.l_per_chg), out per_chg);

                if (ltp == 0 || closep == 0) return;
                // For example, close 200 and ltp 192 give -4, so with cval32 at 3 the rule fires
                // when VOL exceeds cval33.
                double percDif = ((ltp - closep) / closep) * 100;
                // The percent threshold is entered as a positive number and negated here. For
                // example, entering 3 fires when the move is below -3 %.
                double ltq;
                Boolean result3 = Double.TryParse(Symbol.Value(tok, "VOL"), out ltq);
                if (percDif < -cval32 && ltq > cval33)
                {
                    // Unlike the buy rules, the quantity is the entered share count and is not
                    // divided by price.
                    double qty = cval31;
                    if (qty < 1) return;

                    WriteFile(tok, FieldConstants.cond2, qty, 3);
                    token[tok].cond3 = true;
                }
            }

            // Rule 4 sells when the price is below the previous-day low and the last traded
            // quantity is below cval42 percent of the 14-period average.
            if (!token[tok].cond4 && a4)
            {
                double plow = EODDatas.GetPDayLow(tok);
                var ltq_s = Symbol.Value(tok, FieldConstants.l_ltq_s);
                double ltq;
                Boolean result1 = Double.TryParse(ltq_s, out ltq);
                var mavg = LiveScannerData.GetMovingAvg(tok, 14);
                mavg = mavg * cval42 / 100;

                double ltp;
                Boolean result2 = Double.TryParse(Symbol.Value(tok, FieldConstants.l_ltp), out ltp);
                if (ltp < plow && ltq < mavg)
                {
                    double qty = cval41;
                    if (qty < 1) return;

                    WriteFile(tok, FieldConstants.cond2, qty, 4);
                    token[tok].cond4 = true;
                }
            }
        }

        /// <summary>
        /// The line has the form "type,qty,ticker @ Price ltp for condition n"; the last price is
        /// read again here as text.
        /// </summary>
        private void WriteFile(int tok, String type, double qty, int cond)
        {
            var ticker = Symbols.Symbols.Ticker(tok);
            var ltp = Symbol.Value(tok, FieldConstants.l_ltp);
            // The "#" format rounds to a whole number, so a qty of 400.6 is written as 401.
            String data = type + "," + qty.ToString("#") + "," + ticker + " @ Price " + ltp + " for condition " + cond;
            WriteData(data);
        }

        private void WriteData(String data)
        {
            // Every line is stamped with server time, not local time.
            String str = LoginManager.ServerDateTime[0].ToString("yyyy-MM-dd HH:mm:ss");
            // Append mode creates the file if it is missing, and the using block closes it after
            // each line.
            using (StreamWriter writer = new StreamWriter(path, true))
            {
                writer.WriteLine(str + "," + data);
            }
        }

        private void cboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A negative index means nothing is selected, and wlName keeps its previous value.
            if (cboExchange.SelectedIndex < 0) return;
            wlName = cboExchange.SelectedItem.ToString().Trim();
        }

        private void btnSelWL_Click(object sender, EventArgs e)
        {
            // Unlocks selection; a successful UpdateWL locks it again.
            EnableWatchlist(true);
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            UpdateWL();
        }

        /// <summary>
        /// Loads the named watch list and rejects it when it is empty or has more than 50 items; in
        /// either case selection is reopened. On success the fired flags are cleared, the name is
        /// kept in AutoTrade, the choice is logged and the tokens are copied.
        /// </summary>
        private void UpdateWL()
        {
            wlList = WList.GetWLItems(wlName);
            if (wlList == null || wlList.Count <= 0)
            {
                var dres = ConfirmBox.Show("Failed to get watch list items. Please try again.");
                EnableWatchlist(true);
                return;
            }
            if (wlList.Count > 50)
            {
                var dres = ConfirmBox.Show(Strings.Strings.Get("Number of scripts should not be more than 50"));
                EnableWatchlist(true);
                return;
            }

            EnableWatchlist(false);

            // Fired flags from the previous list are discarded, so every rule can fire again on
            // the new list.
            token.Clear();
            AutoTrade.wlName = wlName;
            String str = "Selected watch list: " + wlName + ".";
            WriteData(str);
            LoadWLTokens();
        }

        /// <summary>
        /// The combo box and Update button are always in the opposite state to Select Watchlist.
        /// </summary>
        private void EnableWatchlist(bool isenable)
        {
            cboExchange.Enabled = btnUpdate.Enabled = isenable;
            btnSelWL.Enabled = !isenable;
        }

        /// <summary>
        /// Copies the items rather than keeping wlList, so wlTokens stays the same instance that
        /// LoadData reads.
        /// </summary>
        private void LoadWLTokens()
        {
            wlTokens.Clear();
            foreach (int tok in wlList)
            {
                wlTokens.Add(tok);
            }
        }

        /// <summary>
        /// Requires a loaded watch list, then locks every input. From here on UpdateSTS passes
        /// events to LoadData.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            if (wlTokens == null || wlTokens.Count <= 0)
            {
                var dres = ConfirmBox.Show(Strings.Strings.Get("Selected watch list is not containing any script"));
                return;
            }

            isStart = true;
            lblStatus.Text = Strings.Strings.Get("Auto Trading services are running.");
            btnStop.Enabled = true;
            btnStart.Enabled = btnReset.Enabled = false;
            btnActivateC1.Enabled = btnActivateC2.Enabled = btnActivateC3.Enabled = btnActivateC4.Enabled = false;
            btnSuspendC1.Enabled = btnSuspendC2.Enabled = btnSuspendC3.Enabled = btnSuspendC4.Enabled = false;
            btnResetC1.Enabled = btnResetC2.Enabled = btnResetC3.Enabled = brnResetC4.Enabled = false;
            cboExchange.Enabled = btnSelWL.Enabled = btnUpdate.Enabled = false;
            txt11.Enabled = txt12.Enabled = txt13.Enabled = false;
            txt21.Enabled = txt22.Enabled = false;
            txt31.Enabled = txt32.Enabled = txt33.Enabled = false;
            txt41.Enabled = txt42.Enabled = false;
        }

        /// <summary>
        /// Restores each rule's controls from its state. A rule never activated gets Activate plus
        /// editable boxes; an armed rule gets Suspend; a suspended rule gets Activate. Armed and
        /// suspended rules keep their boxes locked until reset.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            isStart = false;

            lblStatus.Text = Strings.Strings.Get("Auto Trading services are not running.");
            btnStart.Enabled = btnSelWL.Enabled = true;
            btnStop.Enabled = false;

            if (!a1 && !s1)
            {
                btnActivateC1.Enabled = true;
                txt11.Enabled = txt12.Enabled = txt13.Enabled = true;
            }
            else if (a1)
            {
                btnSuspendC1.Enabled = true;
            }
            else if (s1)
            {
                btnActivateC1.Enabled = true;
            }

            if (!a2 && !s2)
            {
                btnActivateC2.Enabled = true;
                txt21.Enabled = txt22.Enabled = true;
            }
            else if (a2)
            {
                btnSuspendC2.Enabled = true;
            }
            else if (s2)
            {
                btnActivateC2.Enabled = true;
            }

            if (!a3 && !s3)
            {
                btnActivateC3.Enabled = true;
                txt31.Enabled = txt32.Enabled = txt33.Enabled = true;
            }
            else if (a3)
            {
                btnSuspendC3.Enabled = true;
            }
            else if (s3)
            {
                btnActivateC3.Enabled = true;
            }

            if (!a4 && !s4)
            {
                btnActivateC4.Enabled = true;
                txt41.Enabled = txt42.Enabled = true;
            }
            else if (a4)
            {
                btnSuspendC4.Enabled = true;
            }
            else if (s4)
            {
                btnActivateC4.Enabled = true;
            }

            // Reset is always offered after stopping, since it is the only way to edit an armed or
            // suspended rule's values.
            btnResetC1.Enabled = btnResetC2.Enabled = btnResetC3.Enabled = brnResetC4.Enabled = true;
        }

        /// <summary>
        /// Clears every fired flag and all four rules; refused while running.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (isStart) return;
            token.Clear();
            lblStatus.Text = Strings.Strings.Get("Auto Trading services are not running.");

            ResetC1();

            ResetC2();

            ResetC3();

            ResetC4();
        }

        /// <summary>
        /// The amount must parse to a positive number; otherwise the handler returns with no flag
        /// change and no message.
        /// </summary>
        private void btnActivateC1_Click(object sender, EventArgs e)
        {
            if (isStart) return;
            if (!ValidateC1()) return;
            Boolean result1 = Double.TryParse(txt11.Text.Trim(), out cval11);
            if (cval11 <= 0) return;

            a1 = true;
            s1 = false;
            AutoTrade.s1 = 'A';
            // AutoTrade keeps the lakhs figure before scaling so OnLoad can replay it; cval11 then
            // holds the money amount LoadData divides by price.
            AutoTrade.c11 = cval11;
            cval11 = cval11 * 100000;

            // Blank or non-numeric thresholds cannot reach here because of ValidateC1, but other
            // unparsable text becomes 0.
            Boolean result2 = Double.TryParse(txt12.Text.Trim(), out cval12);
            Boolean result3 = Double.TryParse(txt13.Text.Trim(), out cval13);
            AutoTrade.c12 = cval12;
            AutoTrade.c13 = cval13;

            txt11.Enabled = txt12.Enabled = txt13.Enabled = false;
            btnSuspendC1.Enabled = true;
            btnActivateC1.Enabled = false;

            // The logged figure is the scaled money amount, so 2 lakhs is logged as 200000.
            String str = "Buy order for qty: " + cval11.ToString("#") 
                + " for scripts with percent chage more than " + cval12 + " AND traded qty more than " + cval13 + ".";
            WriteData(str);

            // The icon marks the rule as armed; DimGray marks it as off, and the suspend handlers
            // set a third image.
            pictureBoxC1.Image = Images.Images.GetTransparent("8,141,234");
        }

        private void btnActivateC2_Click(object sender, EventArgs e)
        {
            if (isStart) return;
            if (!ValidateC2()) return;
            Boolean result1 = Double.TryParse(txt21.Text.Trim(), out cval21);
            if (cval21 <= 0) return;

            a2 = true;
            s2 = false;
            AutoTrade.s2 = 'A';
            AutoTrade.c21 = cval21;
            cval21 = cval21 * 100000;

            Boolean result2 = Double.TryParse(txt22.Text.Trim(), out cval22);
            AutoTrade.c22 = cval22;

            txt21.Enabled = txt22.Enabled = false;
            btnSuspendC2.Enabled = true;
            btnActivateC2.Enabled = false;

            String str = "Buy order for qty: " + cval21.ToString("#")
                + " for scripts quoting more than previous day high AND traded qty more than " + cval22 + "% of Avg. Traded Qty(14).";
            WriteData(str);

            pictureBoxC2.Image = Images.Images.GetTransparent("8,141,234");
        }

        private void btnActivateC3_Click(object sender, EventArgs e)
        {
            if (isStart) return;
            if (!ValidateC3()) return;
            // The share count is stored unscaled, unlike the two buy rules.
            Boolean result1 = Double.TryParse(txt31.Text.Trim(), out cval31);
            if (cval31 <= 0) return;

            AutoTrade.s3 = 'A';
            a3 = true;
            s3 = false;

            Boolean result2 = Double.TryParse(txt32.Text.Trim(), out cval32);
            Boolean result3 = Double.TryParse(txt33.Text.Trim(), out cval33);
            AutoTrade.c31 = cval31;
            AutoTrade.c32 = cval32;
            AutoTrade.c33 = cval33;

            txt31.Enabled = txt32.Enabled = txt33.Enabled = false;
            btnSuspendC3.Enabled = true;
            btnActivateC3.Enabled = false;

            String str = "Sell order for " + cval31 + " shares"
                + " for scripts with percent change less than -" + cval32 + "% AND traded quantity more than " + cval33 + ".";
            WriteData(str);

            pictureBoxC3.Image = Images.Images.GetTransparent("8,141,234");
        }

        private void btnActivateC4_Click(object sender, EventArgs e)
        {
            if (isStart) return;
            if (!ValidateC4()) return;
            Boolean result1 = Double.TryParse(txt41.Text.Trim(), out cval41);
            if (cval41 <= 0) return;

            a4 = true;
            s4 = false;
            AutoTrade.s4 = 'A';
            
            Boolean result2 = Double.TryParse(txt42.Text.Trim(), out cval42);
            AutoTrade.c41 = cval41;
            AutoTrade.c42 = cval42;

            txt41.Enabled = txt42.Enabled = false;
            btnSuspendC4.Enabled = true;
            btnActivateC4.Enabled = false;

            String str = "Sell order for " + cval41 + " shares"
                + " for scripts quoting less than prevoius day low AND traded qty less than " + cval42 + "% of Avg. Traded Qty(14)";
            WriteData(str);

            pictureBoxC4.Image = Images.Images.GetTransparent("8,141,234");
        }

        /// <summary>
        /// Disarms rule 1 but keeps its values. Activate later re-reads the still-locked boxes, so
        /// the same settings come back.
        /// </summary>
        private void btnSuspendC1_Click(object sender, EventArgs e)
        {
            if (isStart) return;
            a1 = false;
            s1 = true;
            // OnLoad replays this state through this handler.
            AutoTrade.s1 = 'S';
            txt11.Enabled = txt12.Enabled = txt13.Enabled = false;
            btnActivateC1.Enabled = true;
            btnSuspendC1.Enabled = false;
            pictureBoxC1.Image = Images.Images.GetTransparent("238,171,41");
        }

        private void btnSuspendC2_Click(object sender, EventArgs e)
        {
            if (isStart) return;
            a2 = false;
            s2 = true;
            AutoTrade.s2 = 'S';
            txt21.Enabled = txt22.Enabled = false;
            btnActivateC2.Enabled = true;
            btnSuspendC2.Enabled = false;
            pictureBoxC2.Image = Images.Images.GetTransparent("238,171,41");
        }

        private void btnSuspendC3_Click(object sender, EventArgs e)
        {
            if (isStart) return;
            a3 = false;
            s3 = true;
            AutoTrade.s3 = 'S';
            txt31.Enabled = txt32.Enabled = txt33.Enabled = false;
            btnActivateC3.Enabled = true;
            btnSuspendC3.Enabled = false;
            pictureBoxC3.Image = Images.Images.GetTransparent("238,171,41");
        }

        private void btnSuspendC4_Click(object sender, EventArgs e)
        {
            if (isStart) return;
            a4 = false;
            s4 = true;
            AutoTrade.s4 = 'S';
            txt41.Enabled = txt42.Enabled = false;
            btnActivateC4.Enabled = true;
            btnSuspendC4.Enabled = false;
            pictureBoxC4.Image = Images.Images.GetTransparent("238,171,41");
        }

        private void btnResetC1_Click(object sender, EventArgs e)
        {
            ResetC1();
        }

        /// <summary>
        /// Clears rule 1's fired flag on every token and zeroes its values both here and in
        /// AutoTrade, so OnLoad will not restore it. ResetC2 to ResetC4 do the same for their own
        /// rules.
        /// </summary>
        private void ResetC1()
        {
            if (isStart) return;
            RemoveCondition(1);
            a1 = s1 = btnSuspendC1.Enabled = false;
            btnActivateC1.Enabled = true;
            txt11.Enabled = txt12.Enabled = txt13.Enabled = true;
            txt11.Text = txt12.Text = txt13.Text = "";
            cval11 = AutoTrade.c11 = 0;
            AutoTrade.c13 = AutoTrade.c12 = cval13 = cval12 = 0;
            pictureBoxC1.Image = Images.Images.GetTransparent("DimGray");
        }

        private void btnResetC2_Click(object sender, EventArgs e)
        {
            ResetC2();
        }

        private void ResetC2()
        {
            if (isStart) return;
            RemoveCondition(2);
            a2 = s2 = btnSuspendC2.Enabled = false;
            btnActivateC2.Enabled = true;
            txt21.Enabled = txt22.Enabled = true;
            txt21.Text = txt22.Text = "";
            cval21 = AutoTrade.c21 = 0;
            cval22 = AutoTrade.c22 = 0;
            pictureBoxC2.Image = Images.Images.GetTransparent("DimGray");
        }

        private void btnResetC3_Click(object sender, EventArgs e)
        {
            ResetC3();
        }

        private void ResetC3()
        {
            if (isStart) return;
            RemoveCondition(3);
            a3 = s3 = btnSuspendC3.Enabled = false;
            btnActivateC3.Enabled = true;
            txt31.Enabled = txt32.Enabled = txt33.Enabled = true;
            txt31.Text = txt32.Text = txt33.Text = "";
            cval31 = AutoTrade.c31 = 0;
            AutoTrade.c33 = AutoTrade.c32 = cval33 = cval32 = 0;
            pictureBoxC3.Image = Images.Images.GetTransparent("DimGray");
        }

        private void brnResetC4_Click(object sender, EventArgs e)
        {
            ResetC4();
        }

        private void ResetC4()
        {
            if (isStart) return;
            RemoveCondition(4);
            a4 = s4 = btnSuspendC4.Enabled = false;
            btnActivateC4.Enabled = true;
            txt41.Enabled = txt42.Enabled = true;
            txt41.Text = txt42.Text = "";
            cval41 = AutoTrade.c41 = 0;
            cval42 = AutoTrade.c42 = 0;
            pictureBoxC4.Image = Images.Images.GetTransparent("DimGray");
        }

        /// <summary>
        /// Only values 1 to 4 match a case; any other value leaves every flag unchanged.
        /// </summary>
        private void RemoveCondition(int cond)
        {
            if (token == null) return;
            foreach (var tok in token.Values)
            {
                switch (cond)
                {
                    case 1:
                        tok.cond1 = false;
                        break;
                    case 2:
                        tok.cond2 = false;
                        break;
                    case 3:
                        tok.cond3 = false;
                        break;
                    case 4:
                        tok.cond4 = false;
                        break;
                }
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Unsubscribes so that later update events no longer reach this control.
            EventManager.Remove(EventMgrConst.e_UpdateActivate, UpdateSTS);
            base.OnHandleDestroyed(e);
        }

        private void btnOrders_Click(object sender, EventArgs e)
        {
            if (File.Exists(path))
            {
                // Opens the order log with the program the shell associates with .txt files;
                // nothing happens if no order has been logged yet.
                Process run = Process.Start(path);
            }
        }
    }
}
