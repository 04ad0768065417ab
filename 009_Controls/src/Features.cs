/*
 * Lets the user assign one of a fixed list of shortcut choices to each of 24 features, and applies
 * and saves the result. The constructor builds the layout, fills every drop-down with the same
 * list, selects the first entry and then restores any saved choices from Store. On submit, each
 * selection is turned into a key code and checked for clashes; only if every box passes is the
 * shared ShortCutKeys table replaced and the choices saved as one pipe-separated string. SaveItems
 * and Setcombo must use the same field order, or saved choices come back in the wrong boxes.
 */
namespace Controls
{
    using Strings;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Core;

    public class Features : UserControl
    {
        /// <summary>
        /// Owns the layout panels created with it, and is released in Dispose.
        /// </summary>
        private IContainer components;
        private CTableLayoutPanel tableLayoutPanel1;
        private CLabel lblfeaturelist;
        private CLabel lblActiveContracts;
        private CLabel lblChart;
        private CLabel lblAlert;
        private CLabel lblts;
        private CLabel lbltssummary;
        private CLabel lblsymbolmovement;
        private CLabel lbllivescanner;
        private CLabel lbltrendscanner;
        private CLabel lblHeatmap;
        private CLabel lblmarketmeter;
        private CLabel lbleodrpt;
        private CLabel lblfnoworksheet;
        private CLabel lblmktdynamics;
        private CLabel lblfuturespread;
        private CLabel lblrollover;
        private CLabel lblrssymbolwatch;
        private CLabel lblindexmeter;
        private CLabel lblopenhighlow;
        /// <summary>
        /// Each of the 24 boxes has a label beside it, and its Tag carries the name recorded
        /// against the key code it resolves to on submit.
        /// </summary>
        private ComboBox cboActiveContracts;
        private ComboBox cmbChart;
        private ComboBox cboAlertsMng;
        private ComboBox cboTandS;
        private ComboBox cboTandSfilter;
        private ComboBox cboTandSsum;
        private ComboBox cboSymMove;
        private ComboBox cboLiveScanner;
        private ComboBox cboTrendscanner;
        private ComboBox cboheatmap;
        private ComboBox cboMarketMeter;
        private ComboBox cboEodRpt;
        private ComboBox cboFnOwrksheet;
        private ComboBox cboMktDynamics;
        private ComboBox cboFutSpread;
        private ComboBox cboRollOver;
        private ComboBox cboRSsymWatch;
        private ComboBox cboIdxMeter;
        private ComboBox cboOpenHL;
        private CLabel lbltsfilter;
        private CLabel lblIntrarecpveryfall;
        private ComboBox cboIntraRecFall;
        private CFlowLayoutPanel flowLayoutPanel1;
        private Button btnsubmit;
        private Button btncancel;
        private ComboBox cboSetAlert;
        private CLabel lblSetAlert;
        private CLabel lblOption;
        private CLabel lblFut;
        private ComboBox cboOptions;
        private ComboBox cboFuture;
        private ComboBox cboUnusualVol;
        private CLabel lblUnVol;

        /// <summary>
        /// The same 36 entries are added to every box, so a saved value is restored only if it
        /// matches one of these entries.
        /// </summary>
        private readonly object[] _keyslist = new object[]
        {
            ViewProvider.QuoteMenuItem(41034), ViewProvider.QuoteMenuItem(41047), ViewProvider.QuoteMenuItem(41064), ViewProvider.QuoteMenuItem(41081),
            ViewProvider.QuoteMenuItem(41098), ViewProvider.QuoteMenuItem(41115), ViewProvider.QuoteMenuItem(41132), ViewProvider.QuoteMenuItem(41149),
            ViewProvider.QuoteMenuItem(41166), ViewProvider.QuoteMenuItem(41183), ViewProvider.QuoteMenuItem(41200), ViewProvider.QuoteMenuItem(41217),
            ViewProvider.QuoteMenuItem(41234), ViewProvider.QuoteMenuItem(41251), ViewProvider.QuoteMenuItem(41268), ViewProvider.QuoteMenuItem(41285),
            ViewProvider.QuoteMenuItem(41300), ViewProvider.QuoteMenuItem(41315), ViewProvider.QuoteMenuItem(41330), ViewProvider.QuoteMenuItem(41345),
            ViewProvider.QuoteMenuItem(41360), ViewProvider.QuoteMenuItem(41375), ViewProvider.QuoteMenuItem(41390), ViewProvider.QuoteMenuItem(41405),
            ViewProvider.QuoteMenuItem(41420), ViewProvider.QuoteMenuItem(41435), ViewProvider.QuoteMenuItem(41454), ViewProvider.QuoteMenuItem(41473),
            ViewProvider.QuoteMenuItem(41492), ViewProvider.QuoteMenuItem(41511), ViewProvider.QuoteMenuItem(41530), ViewProvider.QuoteMenuItem(41549),
            ViewProvider.QuoteMenuItem(41568), ViewProvider.QuoteMenuItem(41587), ViewProvider.QuoteMenuItem(41606), ViewProvider.QuoteMenuItem(41625)
        };

        /// <summary>
        /// Maps key code to a box's Tag name while a submit is being checked; it is rebuilt from
        /// empty on every submit and copied out only when no clash was found.
        /// </summary>
        private readonly Dictionary<int, string> _keylistdict = new Dictionary<int, string>();

        /// <summary>
        /// Describes the startup order the constructor keeps.
        /// </summary>
        public Features()
        {
            // Must run first: LoadCombo uses the boxes created here, and if they did not exist the
            // null references would be caught and logged, leaving every box empty.
            InitializeComponent();
            LoadCombo();
        }

        /// <summary>
        /// Fills all boxes, selects a default and then overlays the saved choices, all inside one
        /// try block.
        /// </summary>
        private void LoadCombo()
        {
            try
            {
                // AddRange copies the array's references into each box's own item collection, so
                // the 24 boxes can later hold different selections.
                cboIntraRecFall.Items.AddRange(_keyslist);
                cmbChart.Items.AddRange(_keyslist);
                cboTrendscanner.Items.AddRange(_keyslist);
                cboActiveContracts.Items.AddRange(_keyslist);
                cboEodRpt.Items.AddRange(_keyslist);
                cboFnOwrksheet.Items.AddRange(_keyslist);
                cboFutSpread.Items.AddRange(_keyslist);
                cboheatmap.Items.AddRange(_keyslist);
                cboIdxMeter.Items.AddRange(_keyslist);
                cboMktDynamics.Items.AddRange(_keyslist);
                cboMarketMeter.Items.AddRange(_keyslist);
                cboOpenHL.Items.AddRange(_keyslist);
                cboRollOver.Items.AddRange(_keyslist);
                cboAlertsMng.Items.AddRange(_keyslist);
                cboTandSfilter.Items.AddRange(_keyslist);
                cboTandSsum.Items.AddRange(_keyslist);
                cboLiveScanner.Items.AddRange(_keyslist);
                cboTandS.Items.AddRange(_keyslist);
                cboRSsymWatch.Items.AddRange(_keyslist);
                cboSymMove.Items.AddRange(_keyslist);
                cboSetAlert.Items.AddRange(_keyslist);
                cboFuture.Items.AddRange(_keyslist);
                cboOptions.Items.AddRange(_keyslist);
                cboUnusualVol.Items.AddRange(_keyslist);

                // The chained assignment gives every box index 0. This must follow AddRange,
                // because an empty list has no index 0, and it must precede Setcombo so that any
                // box whose saved value is missing or unmatched keeps the first entry.
                cboIntraRecFall.SelectedIndex = cmbChart.SelectedIndex = cboTrendscanner.SelectedIndex =
                cboActiveContracts.SelectedIndex = cboEodRpt.SelectedIndex = cboFnOwrksheet.SelectedIndex =
                cboFutSpread.SelectedIndex = cboheatmap.SelectedIndex = cboIdxMeter.SelectedIndex =
                cboMktDynamics.SelectedIndex = cboMarketMeter.SelectedIndex = cboOpenHL.SelectedIndex =
                cboRollOver.SelectedIndex = cboAlertsMng.SelectedIndex = cboTandSfilter.SelectedIndex =
                cboTandSsum.SelectedIndex = cboLiveScanner.SelectedIndex = cboTandS.SelectedIndex =
                cboRSsymWatch.SelectedIndex = cboSymMove.SelectedIndex = cboSetAlert.SelectedIndex = cboFuture.SelectedIndex = cboOptions.SelectedIndex = cboUnusualVol.SelectedIndex = 0;
                Setcombo();
            }
            catch (Exception ex)
            {
                // Any exception is logged and the control is still built, possibly with some boxes
                // filled and others not.
                AppLogs.Logs.Write(ex);
            }
        }

        /// <summary>
        /// Accepts the choices only when no two boxes resolve to the same nonzero key code. On
        /// success it publishes them, saves them and closes the host form; on a clash it warns and
        /// changes nothing outside this control.
        /// </summary>
        private void btnsubmit_Click(object sender, EventArgs e)
        {
            // Entries left over from an earlier submit that stopped at a clash must not count
            // against this one.
            _keylistdict.Clear();
            // The selection's text is passed to ShortCutKeys.GetKeyCode, which turns it into the
            // numeric code used as the dictionary key.
            string items = cboAlertsMng.SelectedItem.ToString();
            int keecode = ShortCutKeys.GetKeyCode(items);
            // The box's Tag, not its label, becomes the name stored for the code.
            bool 
            b = UpdateDictionary(keecode, cboAlertsMng.Tag.ToString());
            // The first clash stops the whole submit, so the shared table, the store and the form
            // are all left as they were. The warning does not say which boxes clash.
            if (!b)
            {
                ShowWarningMsg();
                return;
            }

            // The same lookup, record and stop-on-clash step repeats for each remaining box. Boxes
            // are checked in a fixed order, so of two clashing boxes the one checked first keeps
            // the code. For example, if cboAlertsMng and cmbChart resolve to the same nonzero
            // code, cboAlertsMng is recorded and the check on cmbChart fails.
            items = cboActiveContracts.SelectedItem.ToString();
            keecode = ShortCutKeys.GetKeyCode(items);
            b = UpdateDictionary(keecode, cboActiveContracts.Tag.ToString());
            if (!b)
            {
                ShowWarningMsg();
                return;
            }

            items = cmbChart.SelectedItem.ToString();
            keecode = ShortCutKeys.GetKeyCode(items);
            b = UpdateDictionary(keecode, cmbChart.Tag.ToString());
            if (!b)
            {
                ShowWarningMsg();
                return;
            }

            items = cboIntraRecFall.SelectedItem.ToString();
            keecode = ShortCutKeys.GetKeyCode(items);
            b = UpdateDictionary(keecode, cboIntraRecFall.Tag.ToString());
            if (!b)
            {
                ShowWarningMsg();
                return;
            }

            items = cboTrendscanner.SelectedItem.ToString();
            keecode = ShortCutKeys.GetKeyCode(items);
            b = UpdateDictionary(keecode, cboTrendscanner.Tag.ToString());
            if (!b)
            {
                ShowWarningMsg();
                return;
            }

            items = cboEodRpt.SelectedItem.ToString();
            keecode = ShortCutKeys.GetKeyCode(items);
            b = UpdateDictionary(keecode, cboEodRpt.Tag.ToString());
            if (!b)
            {
                ShowWarningMsg();
                return;
            }
            items = cboFnOwrksheet.SelectedItem.ToString();
            keecode = ShortCutKeys.GetKeyCode(items);
            b = UpdateDictionary(keecode, cboFnOwrksheet.Tag.ToString());
            if (!b)
            {
                ShowWarningMsg();
                return;
            }
            items = cboFutSpread.SelectedItem.ToString();
            keecode = ShortCutKeys.GetKeyCode(items);
            b = UpdateDictionary(keecode, cboFutSpread.Tag.ToString());
            if (!b)
            {
                ShowWarningMsg();
                return;
            }
            items = cboheatmap.SelectedItem.ToString();
            keecode = ShortCutKeys.GetKeyCode(items);
            b = UpdateDictionary(keecode, cboheatmap.Tag.ToString());
            if (!b)
            {
                ShowWarningMsg();
                return;
            }
            items = cboIdxMeter.SelectedItem.ToString();
            keecode = ShortCutKeys.GetKeyCode(items);
            b = UpdateDictionary(keecode, cboIdxMeter.Tag.ToString());
            if (!b)
            {
                ShowWarningMsg();
                return;
            }
            items = cboMktDynamics.SelectedItem.ToString();
            keecode = ShortCutKeys.GetKeyCode(items);
            b = UpdateDictionary(keecode, cboMktDynamics.Tag.ToString());
            if (!b)
            {
                ShowWarningMsg();
                return;
            }
            items = cboMarketMeter.SelectedItem.ToString();
            keecode = ShortCutKeys.GetKeyCode(items);
            b = UpdateDictionary(keecode, cboMarketMeter.Tag.ToString());
            if (!b)
            {
                ShowWarningMsg();
                return;
            }
            items = cboOpenHL.SelectedItem.ToString();
            keecode = ShortCutKeys.GetKeyCode(items);
            b = UpdateDictionary(keecode, cboOpenHL.Tag.ToString());
            if (!b)
            {
                ShowWarningMsg();
                return;
            }
            items = cboRollOver.SelectedItem.ToString();
            keecode = ShortCutKeys.GetKeyCode(items);
            b = UpdateDictionary(keecode, cboRollOver.Tag.ToString());
            if (!b)
            {
                ShowWarningMsg();
                return;
            }
            items = cboTandSfilter.SelectedItem.ToString();
            keecode = ShortCutKeys.GetKeyCode(items);
            b = UpdateDictionary(keecode, cboTandSfilter.Tag.ToString());
            if (!b)
            {
                ShowWarningMsg();
                return;
            }
            items = cboTandSsum.SelectedItem.ToString();
            keecode = ShortCutKeys.GetKeyCode(items);
            b = UpdateDictionary(keecode, cboTandSsum.Tag.ToString());
            if (!b)
            {
                ShowWarningMsg();
                return;
            }
            items = cboLiveScanner.SelectedItem.ToString();
            keecode = ShortCutKeys.GetKeyCode(items);
            b = UpdateDictionary(keecode, cboLiveScanner.Tag.ToString());
            if (!b)
            {
                ShowWarningMsg();
                return;
            }
            items = cboTandS.SelectedItem.ToString();
            keecode = ShortCutKeys.GetKeyCode(items);
            b = UpdateDictionary(keecode, cboTandS.Tag.ToString());
            if (!b)
            {
                ShowWarningMsg();
                return;
            }
            items = cboSymMove.SelectedItem.ToString();
            keecode = ShortCutKeys.GetKeyCode(items);
            b = UpdateDictionary(keecode, cboSymMove.Tag.ToString());
            if (!b)
            {
                ShowWarningMsg();
                return;
            }
            items = cboRSsymWatch.SelectedItem.ToString();
            keecode = ShortCutKeys.GetKeyCode(items);
            b = UpdateDictionary(keecode, cboRSsymWatch.Tag.ToString());
            if (!b)
            {
                ShowWarningMsg();
                return;
            }
           items = cboSetAlert.SelectedItem.ToString();
            keecode = ShortCutKeys.GetKeyCode(items);
            b = UpdateDictionary(keecode, cboSetAlert.Tag.ToString());
            if (!b)
            {
                ShowWarningMsg();
                return;
            }
            items = cboFuture.SelectedItem.ToString();
            keecode = ShortCutKeys.GetKeyCode(items);
            b = UpdateDictionary(keecode, cboFuture.Tag.ToString());
            if (!b)
            {
                ShowWarningMsg();
                return;
            }
            items = cboOptions.SelectedItem.ToString();
            keecode = ShortCutKeys.GetKeyCode(items);
            b = UpdateDictionary(keecode, cboOptions.Tag.ToString());
            if (!b)
            {
                ShowWarningMsg();
                return;
            }
            items = cboUnusualVol.SelectedItem.ToString();
            keecode = ShortCutKeys.GetKeyCode(items);
            b = UpdateDictionary(keecode, cboUnusualVol.Tag.ToString());
            if (!b)
            {
                ShowWarningMsg();
                return;
            }

           
            // Reached only when all 24 boxes passed. The shared table is cleared and then replaced
            // by a copy of this control's dictionary, so later submits here do not alter it.
            ShortCutKeys.ShortcutkeyDict.Clear();
            // Any other holder of the old dictionary reference sees it emptied by the Clear above,
            // not replaced.
            ShortCutKeys.ShortcutkeyDict = new Dictionary<int, string>(_keylistdict);
            // The selections are saved only after the table has been published, so the store is
            // written only for a clash-free set.
            SaveItems();

            // If the control is not hosted on a form, the submit still applies and saves the
            // choices, but nothing closes.
            if (this.ParentForm != null)
            {
                this.ParentForm.Close();
            }
        }

        /// <summary>
        /// Restores the saved selections by position, using the same field order as SaveItems.
        /// </summary>
        private void Setcombo()
        {
            string item = Store.Get(global::Strings.StoreKeys.FEATURELIST);

            // With nothing stored, every box keeps the index 0 chosen in LoadCombo.
            if (String.IsNullOrEmpty(item))
            {
                return;
            }

            // StringSplitOptions.None keeps empty fields, so an empty segment still takes up its
            // slot and the later fields do not shift.
            string[] searchTerms = item.Split(new string[] { "|" }, StringSplitOptions.None);

            // A value with fewer than 24 fields is ignored as a whole, for example "A|B" gives 2
            // fields and restores nothing. Fields after the 24th are never read.
            if (searchTerms.Length < 24)
            {
                return;
            }
            // Assigning SelectedItem selects the matching list entry. A trimmed field that matches
            // no entry leaves that box on its earlier selection.
            cmbChart.SelectedItem = searchTerms[0].Trim();
            cboSetAlert.SelectedItem=searchTerms[1].Trim();
            cboAlertsMng.SelectedItem = searchTerms[2].Trim();
            cboTandS.SelectedItem = searchTerms[3].Trim();
            cboTandSfilter.SelectedItem = searchTerms[4].Trim();
            cboTandSsum.SelectedItem = searchTerms[5].Trim();
            cboSymMove.SelectedItem = searchTerms[6].Trim();
            cboLiveScanner.SelectedItem = searchTerms[7].Trim();
            cboTrendscanner.SelectedItem = searchTerms[8].Trim();
            cboheatmap.SelectedItem = searchTerms[9].Trim();
            cboEodRpt.SelectedItem = searchTerms[10].Trim();
            cboIdxMeter.SelectedItem = searchTerms[11].Trim();
            cboFuture.SelectedItem = searchTerms[12].Trim();
            cboOptions.SelectedItem = searchTerms[13].Trim();
            cboFnOwrksheet.SelectedItem = searchTerms[14].Trim();
            cboFutSpread.SelectedItem = searchTerms[15].Trim();
            cboRollOver.SelectedItem = searchTerms[16].Trim();
            cboActiveContracts.SelectedItem = searchTerms[17].Trim();
            cboIntraRecFall.SelectedItem = searchTerms[18].Trim();
            cboOpenHL.SelectedItem = searchTerms[19].Trim();
            cboRSsymWatch.SelectedItem = searchTerms[20].Trim();
            cboMarketMeter.SelectedItem = searchTerms[21].Trim();
            cboMktDynamics.SelectedItem = searchTerms[22].Trim();
            cboUnusualVol.SelectedItem = searchTerms[23].Trim();

        }

        /// <summary>
        /// Saves all 24 selections as one string under the FEATURELIST key, replacing any earlier
        /// value.
        /// </summary>
        private void SaveItems()
        {
            string featurekey = StoreKeys.FEATURELIST;
            // Joins 24 values with 23 pipes in the order Setcombo reads them back. A box with no
            // selection would add an empty field, which keeps the count at 24.
            string featurevalue = cmbChart.SelectedItem + "|" + cboSetAlert.SelectedItem + "|" + cboAlertsMng.SelectedItem + "|" + cboTandS.SelectedItem + "|" + cboTandSfilter.SelectedItem + "|" + cboTandSsum.SelectedItem + "|" + cboSymMove.SelectedItem + "|" + cboLiveScanner.SelectedItem + "|" + cboTrendscanner.SelectedItem + "|" +
                cboheatmap.SelectedItem + "|" + cboEodRpt.SelectedItem + "|" + cboIdxMeter.SelectedItem + "|" + cboFuture.SelectedItem + "|" + cboOptions.SelectedItem + "|" + cboFnOwrksheet.SelectedItem + "|" + cboFutSpread.SelectedItem + "|" + cboRollOver.SelectedItem + "|" + cboActiveContracts.SelectedItem + "|" + cboIntraRecFall.SelectedItem + "|" +
                cboOpenHL.SelectedItem + "|" + cboRSsymWatch.SelectedItem + "|" + cboMarketMeter.SelectedItem + "|" + cboMktDynamics.SelectedItem + "|" + cboUnusualVol.SelectedItem;
            Store.Insert(featurekey, featurevalue);
        }

        private void ShowWarningMsg()
        {
            // Shows an OK-only warning; the caller then returns without saving.
            DialogResult warn = ConfirmBox.Show("More than one item is assigned to Same hotkeys, Please set unique shortcuts for Results to be effectively used", ConfirmBox.Buttons.OK, ConfirmBox.Icons.Warning);
        }

        /// <summary>
        /// Records a code for one box and returns false only when another box has already taken
        /// that nonzero code.
        /// </summary>
        private bool UpdateDictionary(int code, string name)
        {
            // A code of 0 is accepted but not recorded, so any number of boxes may resolve to 0
            // without clashing.
            if (code == 0)
            {
                return true;
            }
            // Duplicates are detected by key code alone, so two boxes with different selections
            // that map to the same code still clash.
            if (_keylistdict.ContainsKey(code))
            {
                return false;
            }
            _keylistdict.Add(code, name);
            return true;
        }

        /// <summary>
        /// Closes without touching ShortCutKeys.ShortcutkeyDict or the store, so the unsaved
        /// selections are simply discarded.
        /// </summary>
        private void btncancel_Click(object sender, EventArgs e)
        {
            if (this.ParentForm != null)
            {
                this.ParentForm.Close();
            }
        }

        /// <summary>
        /// Releases the components container and then lets the base class dispose the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 4-column table with the columns label, box, label, box. Row 0 holds a header
        /// spanning all 4 columns, rows 1 to 12 hold the 24 label and box pairs, and row 13 holds
        /// the Submit and Cancel buttons spanning the two right columns. It sets each box's Tag and
        /// wires the two button handlers. Every box is DropDownList, so only list entries can be
        /// selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tableLayoutPanel1 = new CTableLayoutPanel(this.components);
            this.cboOptions = new ComboBox();
            this.cboFuture = new ComboBox();
            this.lblOption = new CLabel();
            this.lblFut = new CLabel();
            this.lblfeaturelist = new CLabel();
            this.flowLayoutPanel1 = new CFlowLayoutPanel(this.components);
            this.btnsubmit = new Button();
            this.btncancel = new Button();
            this.lblfnoworksheet = new CLabel();
            this.cboFnOwrksheet = new ComboBox();
            this.lblfuturespread = new CLabel();
            this.cboFutSpread = new ComboBox();
            this.lblrollover = new CLabel();
            this.cboRollOver = new ComboBox();
            this.lblActiveContracts = new CLabel();
            this.cboActiveContracts = new ComboBox();
            this.lblChart = new CLabel();
            this.cmbChart = new ComboBox();
            this.lblSetAlert = new CLabel();
            this.lblAlert = new CLabel();
            this.lblts = new CLabel();
            this.lblsymbolmovement = new CLabel();
            this.lbllivescanner = new CLabel();
            this.lbltrendscanner = new CLabel();
            this.lblHeatmap = new CLabel();
            this.lbleodrpt = new CLabel();
            this.cboSetAlert = new ComboBox();
            this.cboAlertsMng = new ComboBox();
            this.cboTandS = new ComboBox();
            this.cboSymMove = new ComboBox();
            this.cboLiveScanner = new ComboBox();
            this.cboTrendscanner = new ComboBox();
            this.cboheatmap = new ComboBox();
            this.cboEodRpt = new ComboBox();
            this.lblIntrarecpveryfall = new CLabel();
            this.cboIntraRecFall = new ComboBox();
            this.lblopenhighlow = new CLabel();
            this.cboOpenHL = new ComboBox();
            this.lblrssymbolwatch = new CLabel();
            this.cboRSsymWatch = new ComboBox();
            this.cboMarketMeter = new ComboBox();
            this.lblmarketmeter = new CLabel();
            this.lblmktdynamics = new CLabel();
            this.cboMktDynamics = new ComboBox();
            this.lblindexmeter = new CLabel();
            this.cboIdxMeter = new ComboBox();
            this.cboUnusualVol = new ComboBox();
            this.lblUnVol = new CLabel();
            this.lbltssummary = new CLabel();
            this.lbltsfilter = new CLabel();
            this.cboTandSfilter = new ComboBox();
            this.cboTandSsum = new ComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 95F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 94F));
            this.tableLayoutPanel1.Controls.Add(this.cboOptions, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.cboFuture, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblOption, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblFut, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblfeaturelist, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 2, 13);
            this.tableLayoutPanel1.Controls.Add(this.lblfnoworksheet, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.cboFnOwrksheet, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblfuturespread, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.cboFutSpread, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblrollover, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.cboRollOver, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblActiveContracts, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.cboActiveContracts, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblChart, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbChart, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblSetAlert, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblAlert, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblts, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblsymbolmovement, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.lbllivescanner, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.lbltrendscanner, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblHeatmap, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.lbleodrpt, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.cboSetAlert, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.cboAlertsMng, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.cboTandS, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.cboSymMove, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.cboLiveScanner, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.cboTrendscanner, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.cboheatmap, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.cboEodRpt, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.lblIntrarecpveryfall, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.cboIntraRecFall, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblopenhighlow, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.cboOpenHL, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblrssymbolwatch, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.cboRSsymWatch, 3, 9);
            this.tableLayoutPanel1.Controls.Add(this.cboMarketMeter, 3, 10);
            this.tableLayoutPanel1.Controls.Add(this.lblmarketmeter, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.lblmktdynamics, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.cboMktDynamics, 3, 11);
            this.tableLayoutPanel1.Controls.Add(this.lblindexmeter, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.cboIdxMeter, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.cboUnusualVol, 3, 12);
            this.tableLayoutPanel1.Controls.Add(this.lblUnVol, 2, 12);
            this.tableLayoutPanel1.Controls.Add(this.lbltssummary, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lbltsfilter, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.cboTandSfilter, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.cboTandSsum, 1, 6);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Font = new Font(ViewProvider.QuoteMenuItem(729), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = ViewProvider.QuoteMenuItem(694);
            this.tableLayoutPanel1.RowCount = 14;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new Size(425, 338);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // cboOptions
            // 
            this.cboOptions.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboOptions.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboOptions.FormattingEnabled = true;
            this.cboOptions.Location = new Point(335, 46);
            this.cboOptions.Margin = new Padding(0);
            this.cboOptions.Name = ViewProvider.QuoteMenuItem(38680);
            this.cboOptions.Size = new Size(90, 22);
            this.cboOptions.TabIndex = 48;
            this.cboOptions.Tag = ViewProvider.QuoteMenuItem(647);
            // 
            // cboFuture
            // 
            this.cboFuture.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFuture.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboFuture.FormattingEnabled = true;
            this.cboFuture.Location = new Point(335, 23);
            this.cboFuture.Margin = new Padding(0);
            this.cboFuture.Name = ViewProvider.QuoteMenuItem(38701);
            this.cboFuture.Size = new Size(90, 22);
            this.cboFuture.TabIndex = 47;
            this.cboFuture.Tag = ViewProvider.QuoteMenuItem(597);
            // 
            // lblOption
            // 
            this.lblOption.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblOption.AutoSize = true;
            this.lblOption.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblOption.Location = new Point(218, 50);
            this.lblOption.Name = ViewProvider.QuoteMenuItem(38720);
            this.lblOption.Size = new Size(114, 14);
            this.lblOption.TabIndex = 46;
            this.lblOption.Text = ViewProvider.QuoteMenuItem(38739);
            // 
            // lblFut
            // 
            this.lblFut.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblFut.AutoSize = true;
            this.lblFut.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFut.Location = new Point(218, 27);
            this.lblFut.Name = ViewProvider.QuoteMenuItem(38764);
            this.lblFut.Size = new Size(114, 14);
            this.lblFut.TabIndex = 45;
            this.lblFut.Text = ViewProvider.QuoteMenuItem(38777);
            // 
            // lblfeaturelist
            // 
            this.lblfeaturelist.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblfeaturelist.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblfeaturelist, 4);
            this.lblfeaturelist.Font = new Font(ViewProvider.QuoteMenuItem(729), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblfeaturelist.Location = new Point(3, 4);
            this.lblfeaturelist.Name = ViewProvider.QuoteMenuItem(38792);
            this.lblfeaturelist.Size = new Size(423, 15);
            this.lblfeaturelist.TabIndex = 0;
            this.lblfeaturelist.Text = ViewProvider.QuoteMenuItem(38821);
            this.lblfeaturelist.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel1, 2);
            this.flowLayoutPanel1.Controls.Add(this.btnsubmit);
            this.flowLayoutPanel1.Controls.Add(this.btncancel);
            this.flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F);
            this.flowLayoutPanel1.Location = new Point(261, 299);
            this.flowLayoutPanel1.Margin = new Padding(0);
            this.flowLayoutPanel1.Name = ViewProvider.QuoteMenuItem(6935);
            this.flowLayoutPanel1.Padding = new Padding(4);
            this.flowLayoutPanel1.Size = new Size(168, 30);
            this.flowLayoutPanel1.TabIndex = 42;
            // 
            // btnsubmit
            // 
            this.btnsubmit.Anchor = AnchorStyles.Right;
            this.btnsubmit.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnsubmit.Location = new Point(83, 4);
            this.btnsubmit.Margin = new Padding(2, 0, 2, 0);
            this.btnsubmit.Name = ViewProvider.QuoteMenuItem(38862);
            this.btnsubmit.Size = new Size(75, 23);
            this.btnsubmit.TabIndex = 0;
            this.btnsubmit.Text = ViewProvider.QuoteMenuItem(3798);
            this.btnsubmit.UseVisualStyleBackColor = true;
            this.btnsubmit.Click += new EventHandler(this.btnsubmit_Click);
            // 
            // btncancel
            // 
            this.btncancel.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btncancel.Location = new Point(6, 4);
            this.btncancel.Margin = new Padding(0);
            this.btncancel.Name = ViewProvider.QuoteMenuItem(38881);
            this.btncancel.Size = new Size(75, 23);
            this.btncancel.TabIndex = 1;
            this.btncancel.Text = ViewProvider.QuoteMenuItem(3770);
            this.btncancel.UseVisualStyleBackColor = true;
            this.btncancel.Click += new EventHandler(this.btncancel_Click);
            // 
            // lblfnoworksheet
            // 
            this.lblfnoworksheet.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblfnoworksheet.AutoSize = true;
            this.lblfnoworksheet.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblfnoworksheet.Location = new Point(218, 73);
            this.lblfnoworksheet.Name = ViewProvider.QuoteMenuItem(38900);
            this.lblfnoworksheet.Size = new Size(114, 14);
            this.lblfnoworksheet.TabIndex = 13;
            this.lblfnoworksheet.Text = ViewProvider.QuoteMenuItem(38931);
            // 
            // cboFnOwrksheet
            // 
            this.cboFnOwrksheet.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFnOwrksheet.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboFnOwrksheet.FormattingEnabled = true;
            this.cboFnOwrksheet.Location = new Point(335, 69);
            this.cboFnOwrksheet.Margin = new Padding(0);
            this.cboFnOwrksheet.Name = ViewProvider.QuoteMenuItem(38958);
            this.cboFnOwrksheet.Size = new Size(90, 22);
            this.cboFnOwrksheet.TabIndex = 33;
            this.cboFnOwrksheet.Tag = ViewProvider.QuoteMenuItem(38987);
            // 
            // lblfuturespread
            // 
            this.lblfuturespread.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblfuturespread.AutoSize = true;
            this.lblfuturespread.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblfuturespread.Location = new Point(218, 96);
            this.lblfuturespread.Name = ViewProvider.QuoteMenuItem(39004);
            this.lblfuturespread.Size = new Size(114, 14);
            this.lblfuturespread.TabIndex = 15;
            this.lblfuturespread.Text = ViewProvider.QuoteMenuItem(39035);
            // 
            // cboFutSpread
            // 
            this.cboFutSpread.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboFutSpread.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboFutSpread.FormattingEnabled = true;
            this.cboFutSpread.Location = new Point(335, 92);
            this.cboFutSpread.Margin = new Padding(0);
            this.cboFutSpread.Name = ViewProvider.QuoteMenuItem(39062);
            this.cboFutSpread.Size = new Size(90, 22);
            this.cboFutSpread.TabIndex = 35;
            this.cboFutSpread.Tag = ViewProvider.QuoteMenuItem(39087);
            // 
            // lblrollover
            // 
            this.lblrollover.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblrollover.AutoSize = true;
            this.lblrollover.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblrollover.Location = new Point(218, 119);
            this.lblrollover.Name = ViewProvider.QuoteMenuItem(39112);
            this.lblrollover.Size = new Size(114, 14);
            this.lblrollover.TabIndex = 16;
            this.lblrollover.Text = ViewProvider.QuoteMenuItem(39135);
            // 
            // cboRollOver
            // 
            this.cboRollOver.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboRollOver.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboRollOver.FormattingEnabled = true;
            this.cboRollOver.Location = new Point(335, 115);
            this.cboRollOver.Margin = new Padding(0);
            this.cboRollOver.Name = ViewProvider.QuoteMenuItem(39154);
            this.cboRollOver.Size = new Size(90, 22);
            this.cboRollOver.TabIndex = 36;
            this.cboRollOver.Tag = ViewProvider.QuoteMenuItem(39177);
            // 
            // lblActiveContracts
            // 
            this.lblActiveContracts.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblActiveContracts.AutoSize = true;
            this.lblActiveContracts.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblActiveContracts.Location = new Point(218, 142);
            this.lblActiveContracts.Name = ViewProvider.QuoteMenuItem(39200);
            this.lblActiveContracts.Size = new Size(114, 14);
            this.lblActiveContracts.TabIndex = 1;
            this.lblActiveContracts.Text = ViewProvider.QuoteMenuItem(39237);
            // 
            // cboActiveContracts
            // 
            this.cboActiveContracts.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboActiveContracts.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboActiveContracts.FormattingEnabled = true;
            this.cboActiveContracts.Location = new Point(335, 138);
            this.cboActiveContracts.Margin = new Padding(0);
            this.cboActiveContracts.Name = ViewProvider.QuoteMenuItem(39270);
            this.cboActiveContracts.Size = new Size(90, 22);
            this.cboActiveContracts.TabIndex = 21;
            this.cboActiveContracts.Tag = ViewProvider.QuoteMenuItem(39307);
            // 
            // lblChart
            // 
            this.lblChart.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblChart.AutoSize = true;
            this.lblChart.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblChart.Location = new Point(3, 27);
            this.lblChart.Name = ViewProvider.QuoteMenuItem(39334);
            this.lblChart.Size = new Size(114, 14);
            this.lblChart.TabIndex = 2;
            this.lblChart.Text = ViewProvider.QuoteMenuItem(39351);
            // 
            // cmbChart
            // 
            this.cmbChart.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbChart.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbChart.FormattingEnabled = true;
            this.cmbChart.Location = new Point(120, 23);
            this.cmbChart.Margin = new Padding(0, 0, 3, 0);
            this.cmbChart.Name = ViewProvider.QuoteMenuItem(39380);
            this.cmbChart.Size = new Size(88, 22);
            this.cmbChart.TabIndex = 22;
            this.cmbChart.Tag = ViewProvider.QuoteMenuItem(39397);
            // 
            // lblSetAlert
            // 
            this.lblSetAlert.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblSetAlert.AutoSize = true;
            this.lblSetAlert.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSetAlert.Location = new Point(3, 50);
            this.lblSetAlert.Name = ViewProvider.QuoteMenuItem(39416);
            this.lblSetAlert.Size = new Size(114, 14);
            this.lblSetAlert.TabIndex = 43;
            this.lblSetAlert.Text = ViewProvider.QuoteMenuItem(4925);
            // 
            // lblAlert
            // 
            this.lblAlert.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblAlert.AutoSize = true;
            this.lblAlert.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAlert.Location = new Point(3, 73);
            this.lblAlert.Name = ViewProvider.QuoteMenuItem(39439);
            this.lblAlert.Size = new Size(114, 14);
            this.lblAlert.TabIndex = 3;
            this.lblAlert.Text = ViewProvider.QuoteMenuItem(39456);
            // 
            // lblts
            // 
            this.lblts.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblts.AutoSize = true;
            this.lblts.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblts.Location = new Point(3, 96);
            this.lblts.Name = ViewProvider.QuoteMenuItem(39485);
            this.lblts.Size = new Size(114, 14);
            this.lblts.TabIndex = 4;
            this.lblts.Text = ViewProvider.QuoteMenuItem(39496);
            // 
            // lblsymbolmovement
            // 
            this.lblsymbolmovement.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblsymbolmovement.AutoSize = true;
            this.lblsymbolmovement.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblsymbolmovement.Location = new Point(3, 165);
            this.lblsymbolmovement.Margin = new Padding(3, 0, 0, 0);
            this.lblsymbolmovement.Name = ViewProvider.QuoteMenuItem(39523);
            this.lblsymbolmovement.Size = new Size(117, 14);
            this.lblsymbolmovement.TabIndex = 7;
            this.lblsymbolmovement.Text = ViewProvider.QuoteMenuItem(39558);
            // 
            // lbllivescanner
            // 
            this.lbllivescanner.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lbllivescanner.AutoSize = true;
            this.lbllivescanner.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbllivescanner.Location = new Point(3, 188);
            this.lbllivescanner.Name = ViewProvider.QuoteMenuItem(39589);
            this.lbllivescanner.Size = new Size(114, 14);
            this.lbllivescanner.TabIndex = 8;
            this.lbllivescanner.Text = ViewProvider.QuoteMenuItem(3835);
            // 
            // lbltrendscanner
            // 
            this.lbltrendscanner.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lbltrendscanner.AutoSize = true;
            this.lbltrendscanner.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbltrendscanner.Location = new Point(3, 211);
            this.lbltrendscanner.Name = ViewProvider.QuoteMenuItem(39618);
            this.lbltrendscanner.Size = new Size(114, 14);
            this.lbltrendscanner.TabIndex = 9;
            this.lbltrendscanner.Text = ViewProvider.QuoteMenuItem(3960);
            // 
            // lblHeatmap
            // 
            this.lblHeatmap.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblHeatmap.AutoSize = true;
            this.lblHeatmap.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblHeatmap.Location = new Point(3, 234);
            this.lblHeatmap.Name = ViewProvider.QuoteMenuItem(39649);
            this.lblHeatmap.Size = new Size(114, 14);
            this.lblHeatmap.TabIndex = 10;
            this.lblHeatmap.Text = ViewProvider.QuoteMenuItem(39670);
            // 
            // lbleodrpt
            // 
            this.lbleodrpt.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lbleodrpt.AutoSize = true;
            this.lbleodrpt.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbleodrpt.Location = new Point(3, 257);
            this.lbleodrpt.Name = ViewProvider.QuoteMenuItem(39687);
            this.lbleodrpt.Size = new Size(114, 14);
            this.lbleodrpt.TabIndex = 12;
            this.lbleodrpt.Text = ViewProvider.QuoteMenuItem(39706);
            // 
            // cboSetAlert
            // 
            this.cboSetAlert.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSetAlert.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboSetAlert.FormattingEnabled = true;
            this.cboSetAlert.Location = new Point(120, 46);
            this.cboSetAlert.Margin = new Padding(0, 0, 3, 0);
            this.cboSetAlert.Name = ViewProvider.QuoteMenuItem(39729);
            this.cboSetAlert.Size = new Size(88, 22);
            this.cboSetAlert.TabIndex = 44;
            this.cboSetAlert.Tag = ViewProvider.QuoteMenuItem(34335);
            // 
            // cboAlertsMng
            // 
            this.cboAlertsMng.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboAlertsMng.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboAlertsMng.FormattingEnabled = true;
            this.cboAlertsMng.Location = new Point(120, 69);
            this.cboAlertsMng.Margin = new Padding(0, 0, 3, 0);
            this.cboAlertsMng.Name = ViewProvider.QuoteMenuItem(39752);
            this.cboAlertsMng.Size = new Size(88, 22);
            this.cboAlertsMng.TabIndex = 23;
            this.cboAlertsMng.Tag = ViewProvider.QuoteMenuItem(21961);
            // 
            // cboTandS
            // 
            this.cboTandS.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTandS.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboTandS.FormattingEnabled = true;
            this.cboTandS.Location = new Point(120, 92);
            this.cboTandS.Margin = new Padding(0, 0, 3, 0);
            this.cboTandS.Name = ViewProvider.QuoteMenuItem(39777);
            this.cboTandS.Size = new Size(88, 22);
            this.cboTandS.TabIndex = 24;
            this.cboTandS.Tag = ViewProvider.QuoteMenuItem(39794);
            // 
            // cboSymMove
            // 
            this.cboSymMove.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSymMove.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboSymMove.FormattingEnabled = true;
            this.cboSymMove.Location = new Point(120, 161);
            this.cboSymMove.Margin = new Padding(0, 0, 3, 0);
            this.cboSymMove.Name = ViewProvider.QuoteMenuItem(39811);
            this.cboSymMove.Size = new Size(88, 22);
            this.cboSymMove.TabIndex = 27;
            this.cboSymMove.Tag = ViewProvider.QuoteMenuItem(39832);
            // 
            // cboLiveScanner
            // 
            this.cboLiveScanner.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboLiveScanner.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboLiveScanner.FormattingEnabled = true;
            this.cboLiveScanner.Location = new Point(120, 184);
            this.cboLiveScanner.Margin = new Padding(0, 0, 3, 0);
            this.cboLiveScanner.Name = ViewProvider.QuoteMenuItem(39863);
            this.cboLiveScanner.Size = new Size(88, 22);
            this.cboLiveScanner.TabIndex = 28;
            this.cboLiveScanner.Tag = ViewProvider.QuoteMenuItem(39892);
            // 
            // cboTrendscanner
            // 
            this.cboTrendscanner.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTrendscanner.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboTrendscanner.FormattingEnabled = true;
            this.cboTrendscanner.Location = new Point(120, 207);
            this.cboTrendscanner.Margin = new Padding(0, 0, 3, 0);
            this.cboTrendscanner.Name = ViewProvider.QuoteMenuItem(39921);
            this.cboTrendscanner.Size = new Size(88, 22);
            this.cboTrendscanner.TabIndex = 29;
            this.cboTrendscanner.Tag = ViewProvider.QuoteMenuItem(39952);
            // 
            // cboheatmap
            // 
            this.cboheatmap.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboheatmap.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboheatmap.FormattingEnabled = true;
            this.cboheatmap.Location = new Point(120, 230);
            this.cboheatmap.Margin = new Padding(0, 0, 3, 0);
            this.cboheatmap.Name = ViewProvider.QuoteMenuItem(39977);
            this.cboheatmap.Size = new Size(88, 22);
            this.cboheatmap.TabIndex = 30;
            this.cboheatmap.Tag = ViewProvider.QuoteMenuItem(30202);
            // 
            // cboEodRpt
            // 
            this.cboEodRpt.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboEodRpt.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboEodRpt.FormattingEnabled = true;
            this.cboEodRpt.Location = new Point(120, 253);
            this.cboEodRpt.Margin = new Padding(0, 0, 3, 0);
            this.cboEodRpt.Name = ViewProvider.QuoteMenuItem(39998);
            this.cboEodRpt.Size = new Size(88, 22);
            this.cboEodRpt.TabIndex = 32;
            this.cboEodRpt.Tag = ViewProvider.QuoteMenuItem(35709);
            // 
            // lblIntrarecpveryfall
            // 
            this.lblIntrarecpveryfall.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblIntrarecpveryfall.AutoSize = true;
            this.lblIntrarecpveryfall.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblIntrarecpveryfall.Location = new Point(218, 165);
            this.lblIntrarecpveryfall.Name = ViewProvider.QuoteMenuItem(40017);
            this.lblIntrarecpveryfall.Size = new Size(114, 14);
            this.lblIntrarecpveryfall.TabIndex = 20;
            this.lblIntrarecpveryfall.Text = ViewProvider.QuoteMenuItem(40058);
            // 
            // cboIntraRecFall
            // 
            this.cboIntraRecFall.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboIntraRecFall.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboIntraRecFall.FormattingEnabled = true;
            this.cboIntraRecFall.Location = new Point(335, 161);
            this.cboIntraRecFall.Margin = new Padding(0);
            this.cboIntraRecFall.Name = ViewProvider.QuoteMenuItem(40101);
            this.cboIntraRecFall.Size = new Size(90, 22);
            this.cboIntraRecFall.TabIndex = 40;
            this.cboIntraRecFall.Tag = ViewProvider.QuoteMenuItem(24101);
            // 
            // lblopenhighlow
            // 
            this.lblopenhighlow.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblopenhighlow.AutoSize = true;
            this.lblopenhighlow.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblopenhighlow.Location = new Point(218, 188);
            this.lblopenhighlow.Name = ViewProvider.QuoteMenuItem(40132);
            this.lblopenhighlow.Size = new Size(114, 14);
            this.lblopenhighlow.TabIndex = 19;
            this.lblopenhighlow.Text = ViewProvider.QuoteMenuItem(40161);
            // 
            // cboOpenHL
            // 
            this.cboOpenHL.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboOpenHL.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboOpenHL.FormattingEnabled = true;
            this.cboOpenHL.Location = new Point(335, 184);
            this.cboOpenHL.Margin = new Padding(0);
            this.cboOpenHL.Name = ViewProvider.QuoteMenuItem(40194);
            this.cboOpenHL.Size = new Size(90, 22);
            this.cboOpenHL.TabIndex = 39;
            this.cboOpenHL.Tag = ViewProvider.QuoteMenuItem(1533);
            // 
            // lblrssymbolwatch
            // 
            this.lblrssymbolwatch.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblrssymbolwatch.AutoSize = true;
            this.lblrssymbolwatch.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblrssymbolwatch.Location = new Point(218, 211);
            this.lblrssymbolwatch.Name = ViewProvider.QuoteMenuItem(40213);
            this.lblrssymbolwatch.Size = new Size(114, 14);
            this.lblrssymbolwatch.TabIndex = 17;
            this.lblrssymbolwatch.Text = ViewProvider.QuoteMenuItem(40246);
            // 
            // cboRSsymWatch
            // 
            this.cboRSsymWatch.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboRSsymWatch.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboRSsymWatch.FormattingEnabled = true;
            this.cboRSsymWatch.Location = new Point(335, 207);
            this.cboRSsymWatch.Margin = new Padding(0);
            this.cboRSsymWatch.Name = ViewProvider.QuoteMenuItem(40285);
            this.cboRSsymWatch.Size = new Size(90, 22);
            this.cboRSsymWatch.TabIndex = 37;
            this.cboRSsymWatch.Tag = ViewProvider.QuoteMenuItem(40312);
            // 
            // cboMarketMeter
            // 
            this.cboMarketMeter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboMarketMeter.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboMarketMeter.FormattingEnabled = true;
            this.cboMarketMeter.Location = new Point(335, 230);
            this.cboMarketMeter.Margin = new Padding(0);
            this.cboMarketMeter.Name = ViewProvider.QuoteMenuItem(40335);
            this.cboMarketMeter.Size = new Size(90, 22);
            this.cboMarketMeter.TabIndex = 31;
            this.cboMarketMeter.Tag = ViewProvider.QuoteMenuItem(40364);
            // 
            // lblmarketmeter
            // 
            this.lblmarketmeter.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblmarketmeter.AutoSize = true;
            this.lblmarketmeter.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblmarketmeter.Location = new Point(218, 234);
            this.lblmarketmeter.Name = ViewProvider.QuoteMenuItem(40393);
            this.lblmarketmeter.Size = new Size(114, 14);
            this.lblmarketmeter.TabIndex = 11;
            this.lblmarketmeter.Text = ViewProvider.QuoteMenuItem(40422);
            // 
            // lblmktdynamics
            // 
            this.lblmktdynamics.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblmktdynamics.AutoSize = true;
            this.lblmktdynamics.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblmktdynamics.Location = new Point(218, 257);
            this.lblmktdynamics.Name = ViewProvider.QuoteMenuItem(40447);
            this.lblmktdynamics.Size = new Size(114, 14);
            this.lblmktdynamics.TabIndex = 14;
            this.lblmktdynamics.Text = ViewProvider.QuoteMenuItem(40476);
            // 
            // cboMktDynamics
            // 
            this.cboMktDynamics.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboMktDynamics.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboMktDynamics.FormattingEnabled = true;
            this.cboMktDynamics.Location = new Point(335, 253);
            this.cboMktDynamics.Margin = new Padding(0);
            this.cboMktDynamics.Name = ViewProvider.QuoteMenuItem(40507);
            this.cboMktDynamics.Size = new Size(90, 22);
            this.cboMktDynamics.TabIndex = 34;
            this.cboMktDynamics.Tag = ViewProvider.QuoteMenuItem(40536);
            // 
            // lblindexmeter
            // 
            this.lblindexmeter.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblindexmeter.AutoSize = true;
            this.lblindexmeter.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblindexmeter.Location = new Point(3, 280);
            this.lblindexmeter.Name = ViewProvider.QuoteMenuItem(40571);
            this.lblindexmeter.Size = new Size(114, 14);
            this.lblindexmeter.TabIndex = 18;
            this.lblindexmeter.Text = ViewProvider.QuoteMenuItem(40598);
            // 
            // cboIdxMeter
            // 
            this.cboIdxMeter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboIdxMeter.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboIdxMeter.FormattingEnabled = true;
            this.cboIdxMeter.Location = new Point(120, 276);
            this.cboIdxMeter.Margin = new Padding(0, 0, 3, 0);
            this.cboIdxMeter.Name = ViewProvider.QuoteMenuItem(40621);
            this.cboIdxMeter.Size = new Size(88, 22);
            this.cboIdxMeter.TabIndex = 38;
            this.cboIdxMeter.Tag = ViewProvider.QuoteMenuItem(40644);
            // 
            // cboUnusualVol
            // 
            this.cboUnusualVol.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboUnusualVol.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboUnusualVol.FormattingEnabled = true;
            this.cboUnusualVol.Location = new Point(335, 276);
            this.cboUnusualVol.Margin = new Padding(0);
            this.cboUnusualVol.Name = ViewProvider.QuoteMenuItem(40673);
            this.cboUnusualVol.Size = new Size(90, 22);
            this.cboUnusualVol.TabIndex = 49;
            this.cboUnusualVol.Tag = ViewProvider.QuoteMenuItem(40700);
            // 
            // lblUnVol
            // 
            this.lblUnVol.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblUnVol.AutoSize = true;
            this.lblUnVol.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblUnVol.Location = new Point(218, 280);
            this.lblUnVol.Name = ViewProvider.QuoteMenuItem(40727);
            this.lblUnVol.Size = new Size(114, 14);
            this.lblUnVol.TabIndex = 50;
            this.lblUnVol.Text = ViewProvider.QuoteMenuItem(40744);
            // 
            // lbltssummary
            // 
            this.lbltssummary.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lbltssummary.AutoSize = true;
            this.lbltssummary.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbltssummary.Location = new Point(3, 142);
            this.lbltssummary.Margin = new Padding(3, 0, 0, 0);
            this.lbltssummary.Name = ViewProvider.QuoteMenuItem(40773);
            this.lbltssummary.Size = new Size(117, 14);
            this.lbltssummary.TabIndex = 6;
            this.lbltssummary.Text = ViewProvider.QuoteMenuItem(40798);
            // 
            // lbltsfilter
            // 
            this.lbltsfilter.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lbltsfilter.AutoSize = true;
            this.lbltsfilter.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbltsfilter.Location = new Point(3, 119);
            this.lbltsfilter.Margin = new Padding(3, 0, 0, 0);
            this.lbltsfilter.Name = ViewProvider.QuoteMenuItem(40841);
            this.lbltsfilter.Size = new Size(117, 14);
            this.lbltsfilter.TabIndex = 41;
            this.lbltsfilter.Text = ViewProvider.QuoteMenuItem(40864);
            // 
            // cboTandSfilter
            // 
            this.cboTandSfilter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTandSfilter.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboTandSfilter.FormattingEnabled = true;
            this.cboTandSfilter.Location = new Point(120, 115);
            this.cboTandSfilter.Margin = new Padding(0, 0, 3, 0);
            this.cboTandSfilter.Name = ViewProvider.QuoteMenuItem(40905);
            this.cboTandSfilter.Size = new Size(88, 22);
            this.cboTandSfilter.TabIndex = 25;
            this.cboTandSfilter.Tag = ViewProvider.QuoteMenuItem(40934);
            // 
            // cboTandSsum
            // 
            this.cboTandSsum.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTandSsum.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboTandSsum.FormattingEnabled = true;
            this.cboTandSsum.Location = new Point(120, 138);
            this.cboTandSsum.Margin = new Padding(0, 0, 3, 0);
            this.cboTandSsum.Name = ViewProvider.QuoteMenuItem(40963);
            this.cboTandSsum.Size = new Size(88, 22);
            this.cboTandSsum.TabIndex = 26;
            this.cboTandSsum.Tag = ViewProvider.QuoteMenuItem(40986);
            // 
            // Features
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new Padding(0);
            this.Name = ViewProvider.QuoteMenuItem(41017);
            this.Size = new Size(425, 338);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
