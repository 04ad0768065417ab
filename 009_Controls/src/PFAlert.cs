/*
 * A user control for creating or editing a price alert on a symbol held in a portfolio. Each
 * constructor builds the designer layout, then initText fills the portfolio, alert-type and
 * criteria lists and the symbol auto-complete; an existing Alert, if given, is loaded into those
 * fields afterwards. The token field carries the chosen symbol: a constructor, the symbol dialog
 * or leaving the symbol box with a known name sets it, and saving reads it. Saving checks that the
 * symbol is held in the selected portfolio and that the value is positive, then swaps in a new
 * Alert, persists all alerts and closes the hosting form, which must be the direct Parent.
 */
#region USING directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Core;
using Symbols;
using Strings;
using AppLogs;

#endregion

namespace Controls
{
    public partial class PFAlert : UserControl
    {
        /// <summary>
        /// Alert being edited or last saved; each successful save replaces it with a new instance,
        /// so a caller's old reference is not updated.
        /// </summary>
        public Alert localAlert;
        /// <summary>
        /// When true, saving first removes localAlert from PFAlertManagement.Alerts, so the edited
        /// alert does not stay beside its replacement. No constructor here sets it.
        /// </summary>
        public bool IsEdit;
        /// <summary>
        /// Saving uses this token, not txtSymbol's text, so typed text that is not found in
        /// _allsymlist leaves the earlier token in force.
        /// </summary>
        public int token;
        /// <summary>
        /// Map from symbol text to token, used for auto-complete suggestions and for resolving
        /// typed text in txtSymbol_Leave.
        /// </summary>
        private Dictionary<string, int> _allsymlist;

        /// <summary>
        /// initText already selects index 0 in the type and criteria lists, so the portfolio list
        /// is the only one this constructor adds a first selection to.
        /// </summary>
        public PFAlert()
        {
            InitializeComponent();
            initText();
            localAlert = new Alert();
            if (cboPortfolio != null)
            {
                if (cboPortfolio.Items.Count > 0)
                {
                    cboPortfolio.SelectedIndex = 0;
                }
            }

            if (cboType != null)
            {
                if (cboType.Items.Count > 0)
                {
                    cboType.SelectedIndex = 0;
                }
            }

            if (cboCriteria != null)
            {
                if (cboCriteria.Items.Count > 0)
                {
                    cboCriteria.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// The list indexes come straight from the enum values, which works because initText adds
        /// the names in value order starting at 0.
        /// </summary>
        public PFAlert(Alert alrt)
        {
            InitializeComponent();
            initText();
            localAlert = alrt;
            token = localAlert.Token;
            cboPortfolio.SelectedItem = alrt.PortfolioName;
            txtSymbol.Text = PortfolioManagement.FrameScripToken(token);
            cboType.SelectedIndex = (int)localAlert.Type;
            cboCriteria.SelectedIndex = (int)localAlert.Criteria;
            txtBoxAlertValue.Text = localAlert.Value.ToString();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the lists exist first, then stores the token
        /// on both the fresh Alert and the field.
        /// </summary>
        public PFAlert(int tkn)
            : this()
        {
            localAlert.Token = tkn;
            token = tkn;
        }
/// <summary>
/// Shows a separate FrmPFAlert window without waiting for it to close.
/// </summary>
public static void ShowFrm()
        {
                var t = new FrmPFAlert();
                t.Show();
        }
#region Initiliazer

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            
        }

        void initText()
        {
            // AutoFillSymbols overwrites this dictionary and leaves the field null if the shared
            // list is null.
            _allsymlist = new Dictionary<string, int>();
            this.Text = Strings.Strings.Get(ViewProvider.QuoteMenuItem(47955));
            if (lblPortfolio == null)
                return;
            lblPortfolio.Text = Strings.Strings.Get(ViewProvider.QuoteMenuItem(6004));
            lblSymbol.Text = Strings.Strings.Get(ViewProvider.QuoteMenuItem(47972));
            groupBoxChooseSymbol.Text = Strings.Strings.Get(ViewProvider.QuoteMenuItem(47985));
            groupBoxConditions.Text = Strings.Strings.Get(ViewProvider.QuoteMenuItem(48010));
            lblType.Text = Strings.Strings.Get(ViewProvider.QuoteMenuItem(48039));
            lblCriteria.Text = Strings.Strings.Get(ViewProvider.QuoteMenuItem(6087));
            lblValue.Text = Strings.Strings.Get(ViewProvider.QuoteMenuItem(6689));
            // Portfolio-wide mode is disabled. Checking the symbol radio fires
            // radiobtnSymbol_CheckedChanged, which enables the symbol inputs.
            radiobtnPortfolio.Enabled = false;
            radiobtnPortfolio.Checked = false;
            radiobtnSymbol.Checked=true;
            cboPortfolio.Items.Clear();
            for (int i = 0; i < PortfolioManagement.portfolios.Count; i++)
            {
                cboPortfolio.Items.Add(PortfolioManagement.portfolios[i].Name);
            }
            AutoFillSymbols();
            cboType.Items.Clear();
            for (int i = 0; i < Enum.GetNames(typeof(AlertType)).Length; i++)
            {
                // Parsing the digits of i yields the enum member with value i, so list index i
                // stands for value i. For example, item 2 is the member whose value is 2.
                string enumVal = Enum.Parse(typeof(AlertType), i.ToString()).ToString();
                cboType.Items.Add(Strings.Strings.Get(enumVal));
            }

            cboType.SelectedIndex = 0;
            cboCriteria.Items.Clear();
            for (int i = 0; i < Enum.GetNames(typeof(AlertCriteria)).Length; i++)
                   {
                       string enumVal = Enum.Parse(typeof(AlertCriteria), i.ToString()).ToString();
                       cboCriteria.Items.Add(Strings.Strings.Get(enumVal));
                   }
            
            cboCriteria.SelectedIndex = 0;
            btnSave.Text = Strings.Strings.Get(ViewProvider.QuoteMenuItem(22067));
            btnCancel.Text = Strings.Strings.Get(ViewProvider.QuoteMenuItem(22076));
        }
        /// <summary>
        /// Uses the shared symbol dictionary; each key becomes a suggestion in txtSymbol.
        /// </summary>
        void AutoFillSymbols()
        {           
            _allsymlist = Symbols.Symbols.AllScripsTokenList;
            if (_allsymlist == null)
                return;
            txtSymbol.AutoCompleteCustomSource.Clear();
            foreach (string sym in _allsymlist.Keys)
                txtSymbol.AutoCompleteCustomSource.Add(sym);
            txtSymbol.AutoCompleteMode = AutoCompleteMode.Suggest;
            txtSymbol.AutoCompleteSource = AutoCompleteSource.CustomSource;
        }

#endregion

        #region Events
        void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Blank text or the placeholder string stops the save with a message.
                if (txtSymbol.Text.Trim() == Strings.Strings.Get(ViewProvider.QuoteMenuItem(48058)) || txtSymbol.Text.Trim() == "")
                {
                    DialogResult d = ConfirmBox.Show(Strings.Strings.Get(ViewProvider.QuoteMenuItem(48083))); return;
                }

                // The holding must match both the token and the selected portfolio's name, so a
                // portfolio that does not hold the symbol blocks the save.
                bool ifsymbolinportfolio = false;
                foreach (ConsolidatedHoldings conshold in PortfolioManagement.ConsHoldings)
                {
                    if (cboPortfolio.SelectedItem != null && cboPortfolio.SelectedItem.ToString() == conshold.Portfolio.Name)
                    {
                        if (conshold.Token == token)
                        {
                            ifsymbolinportfolio = true;
                            break;
                        }
                    }
                }
                if (!ifsymbolinportfolio)
                {
                    DialogResult d = ConfirmBox.Show(Strings.Strings.Get(ViewProvider.QuoteMenuItem(48114)), ConfirmBox.Buttons.OK,
                        ConfirmBox.Icons.Tick);
                    return;
                }

                double val;
                // The parse result is not read, but a failed parse leaves val at 0, which the
                // check below rejects. For example, "abc" gives 0 and shows the message, while
                // "12.5" passes.
                bool isValueDouble = double.TryParse(txtBoxAlertValue.Text.Trim(), out val);
                if ( val <= 0 ||
                    cboPortfolio.SelectedIndex == -1 || cboType.SelectedIndex == -1
                    || cboCriteria.SelectedIndex == -1)
                {
                    DialogResult d = ConfirmBox.Show(Strings.Strings.Get(ViewProvider.QuoteMenuItem(22118)));
                    return;
                }
                // The old alert is removed before the new one is added, so an edit leaves one
                // entry, not two.
                if (IsEdit)
                    PFAlertManagement.Alerts.Remove(localAlert);

                // SelectedIndex is cast to the enums, relying on the value-order lists built in
                // initText.
                localAlert = new Alert(token, cboPortfolio.SelectedItem.ToString(),
                    (AlertType)cboType.SelectedIndex, (AlertCriteria)cboCriteria.SelectedIndex,
                    double.Parse(txtBoxAlertValue.Text));
                PFAlertManagement.addAlerts(localAlert);
                PFAlertManagement.SaveAlerts();
            }
            catch (Exception ex)
            {
                // The error is only logged; the parent form still closes afterwards.
                Logs.Write(ex);
            }
            ((Form)Parent).Close();
        }

        void buttonCancel_Click(object sender, EventArgs e)
        {
            ((Form)Parent).Close();
        }

        private void txtBoxAlertValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            char ch = e.KeyChar;
            switch (ch)
            {
                // Backspace, digits and a single separator are let through. Setting Handled
                // suppresses any other character.
                case (char)8: // backspace char
                    break;
                case '0':
                    break;
                case '1':
                    break;
                case '2':
                    break;
                case '3':
                    break;
                case '4':
                    break;
                case '5':
                    break;
                case '6':
                    break;
                case '7':
                    break;
                case '8':
                    break;
                case '9':
                    break;
                case '.':
                    // A second separator is refused when the text already contains one.
                    if (txtBoxAlertValue.Text.Contains(ViewProvider.QuoteMenuItem(6661)))
                    { e.Handled = true; return; }
                    break;
                default:
                    e.Handled = true; break;
            }
        }
        /// <summary>
        /// Every type selection shows and enables the criteria and value inputs; nothing here hides
        /// them again.
        /// </summary>
        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboCriteria.Enabled = true;
            lblCriteria.Visible = true;
            cboCriteria.Visible = true;
            lblValue.Visible = true;
            txtBoxAlertValue.Visible = true;

        }

        private void btnChooseSymbol_Click(object sender, EventArgs e)
        {
            try
            {
                SDlg.SymbolsSelectionDialog symbDlg = SDlg.SymbolsSelectionDialog.Instance(true);
                if (symbDlg.ShowDialog() == DialogResult.OK)
                {
                    // The token is taken even when the market is inactive. In that case the text
                    // is cleared, so saving then stops at the blank-symbol check.
                    token = symbDlg.Token;
                    // The title becomes the localized heading, a separator and the symbol's name.
                    this.Text = Strings.Strings.Get(ViewProvider.QuoteMenuItem(47955)) + ViewProvider.QuoteMenuItem(2261) + Symbols.Symbols.Name(token);
                    string marketName = Symbols.Symbols.MarketName(token);
                    int exchangeID = UC.GetMarketID(marketName);
                    if (UC.IsActiveMarket(exchangeID))
                    {
                        txtSymbol.Text = PortfolioManagement.FrameScripToken(token);
                    }
                    else
                        txtSymbol.Text = "";
                }
            }
            catch(Exception ex)
            {
                Logs.Write(ex);
            }
        }

        private void cboPortfolio_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
       #endregion

        /// <summary>
        /// Switching back to the symbol radio re-enables the symbol inputs but leaves the portfolio
        /// inputs enabled.
        /// </summary>
        private void radiobtnPortfolio_CheckedChanged(object sender, EventArgs e)
        {
            if (radiobtnPortfolio.Checked == true)
            {
                lblPortfolio.Enabled = true;
                cboPortfolio.Enabled = true;
                lblSymbol.Enabled = false;
                txtSymbol.Enabled = false;
                btnChooseSymbol.Enabled = false;
            }
        }

        private void radiobtnSymbol_CheckedChanged(object sender, EventArgs e)
        {
            if (radiobtnSymbol.Checked == true)
            {
                lblSymbol.Enabled = true;
                txtSymbol.Enabled = true;
                btnChooseSymbol.Enabled = true;
            }
        }

        private void txtSymbol_Leave(object sender, EventArgs e)
        {
            if (txtSymbol.Text.Trim() != "")
            {
                // Only an exact key match after trimming updates the token. For example, "ABC "
                // resolves as "ABC", while an unknown name keeps the previous token.
                if (_allsymlist != null && _allsymlist.ContainsKey(txtSymbol.Text.Trim()))
                {
                    token = _allsymlist[txtSymbol.Text.Trim()];
                }
            }
        }
    }
}
