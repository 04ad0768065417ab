using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using AppLogs;
using Core;

namespace Controls
{
    /// <summary>
    /// Dialog for entering one buy or sell. It starts empty, with a side chosen, or prefilled from
    /// a transaction or holding the user picked. After an OK result the caller reads the entered
    /// transaction from NewTransaction; a buy leaves the whole quantity held.
    /// </summary>
    public class FrmTransaction : WSForm
    {
        private Transaction newTransaction;
        private int token;
        private Dictionary<string, int> _allsymlist;

        private TableLayoutPanel tlpnlMain;
        private Label lblPortfolio, lblSymbol, lblType, lblDate, lblPrice, lblQuantity, lblCommission, lblNote;
        private ComboBox cboPortfolio, cboType;
        private TextBox txtSymbol, txtPrice, txtQuantity, txtCommission, txtNote;
        private Button btnChooseSymbol, btnSave, btnCancel;
        private DateTimePicker dtpDate;

        public FrmTransaction()
        {
            InitializeComponent();
            cboType.SelectedIndex = (int)TransactionType.BUY;
        }

        public FrmTransaction(TransactionType tt)
        {
            InitializeComponent();
            cboType.SelectedIndex = (int)tt;
        }

        /// <summary>
        /// Prefills portfolio, symbol, price and quantity from t; the date is t's date.
        /// </summary>
        public FrmTransaction(Transaction t, TransactionType tt)
        {
            InitializeComponent();
            cboType.SelectedIndex = (int)tt;
            if (t == null) return;
            if (t.Portfolio != null)
                cboPortfolio.SelectedItem = t.Portfolio.Name;
            token = t.Token;
            txtSymbol.Text = PortfolioManagement.FrameScripToken(token);
            txtPrice.Text = t.Price.ToString("0.00");
            txtQuantity.Text = t.Quantity.ToString();
            if (t.TransDate != DateTime.MinValue)
                dtpDate.Value = t.TransDate;
        }

        /// <summary>
        /// The transaction entered; null until the dialog is closed with OK.
        /// </summary>
        public Transaction NewTransaction
        {
            get { return newTransaction; }
        }

        private Portfolio SelectedPortfolio()
        {
            if (cboPortfolio.SelectedItem == null) return null;
            string name = cboPortfolio.SelectedItem.ToString();
            foreach (Portfolio p in PortfolioManagement.portfolios)
                if (p.Name == name) return p;
            return null;
        }

        /// <summary>
        /// Quantity of the symbol still held in the portfolio, over its open buys.
        /// </summary>
        private static uint HeldQty(Portfolio p, int tok)
        {
            uint qty = 0;
            foreach (ConsolidatedHoldings ch in PortfolioManagement.ConsHoldings)
                if (ch.Portfolio != null && ch.Portfolio.Name == p.Name && ch.Token == tok)
                    qty += ch.Qty;
            return qty;
        }

        private void FrmTransaction_Load(object sender, EventArgs e)
        {
            Text = Strings.Strings.Get(cboType.SelectedIndex == (int)TransactionType.SELL ? "SellTransaction" : "BuyTransaction");
            lblPortfolio.Text = Strings.Strings.Get("Portfolio");
            lblSymbol.Text = Strings.Strings.Get("Symbol");
            lblType.Text = Strings.Strings.Get("Type");
            lblDate.Text = Strings.Strings.Get("Date");
            lblPrice.Text = Strings.Strings.Get("Price");
            lblQuantity.Text = Strings.Strings.Get("Quantity");
            lblCommission.Text = Strings.Strings.Get("Commission");
            lblNote.Text = Strings.Strings.Get("Note");
            btnSave.Text = Strings.Strings.Get(QuoteMenu.Save);
            btnCancel.Text = Strings.Strings.Get(QuoteMenu.Cancel);
            RightToLeftLayout = Strings.Strings.IsArabic;
            RightToLeft = Strings.Strings.IsArabic ? RightToLeft.Yes : RightToLeft.No;

            _allsymlist = Symbols.Symbols.AllScripsTokenList;
            if (_allsymlist == null) return;
            txtSymbol.AutoCompleteCustomSource.Clear();
            foreach (string sym in _allsymlist.Keys)
                txtSymbol.AutoCompleteCustomSource.Add(sym);
            txtSymbol.AutoCompleteMode = AutoCompleteMode.Suggest;
            txtSymbol.AutoCompleteSource = AutoCompleteSource.CustomSource;
        }

        /// <summary>
        /// Typed text sets the token only when it names a known symbol.
        /// </summary>
        private void txtSymbol_Leave(object sender, EventArgs e)
        {
            string s = txtSymbol.Text.Trim();
            if (s != "" && _allsymlist != null && _allsymlist.ContainsKey(s))
                token = _allsymlist[s];
        }

        private void btnChooseSymbol_Click(object sender, EventArgs e)
        {
            try
            {
                SDlg.SymbolsSelectionDialog symbDlg = SDlg.SymbolsSelectionDialog.Instance(true);
                if (symbDlg.ShowDialog() == DialogResult.OK)
                {
                    token = symbDlg.Token;
                    txtSymbol.Text = PortfolioManagement.FrameScripToken(token);
                }
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
        }

        /// <summary>
        /// Fills the commission from the portfolio's rate (a percentage of the traded value) when
        /// the user has not typed one.
        /// </summary>
        private void Amount_Leave(object sender, EventArgs e)
        {
            Portfolio p = SelectedPortfolio();
            double price; uint qty;
            if (p == null || txtCommission.Text.Trim() != "") return;
            if (double.TryParse(txtPrice.Text.Trim(), out price) && uint.TryParse(txtQuantity.Text.Trim(), out qty))
                txtCommission.Text = (price * qty * p.CommissionRate / 100).ToString("0.00");
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Portfolio p = SelectedPortfolio();
            double price, comm;
            uint qty;
            double.TryParse(txtPrice.Text.Trim(), out price);
            uint.TryParse(txtQuantity.Text.Trim(), out qty);
            if (!double.TryParse(txtCommission.Text.Trim(), out comm))
                comm = p == null ? 0 : price * qty * p.CommissionRate / 100;
            TransactionType tt = cboType.SelectedIndex == (int)TransactionType.SELL ? TransactionType.SELL : TransactionType.BUY;

            if (p == null) { ShowMessage("SelectPortfolio"); return; }
            if (token <= 0) { ShowMessage("SelectSymbol"); return; }
            if (price <= 0) { ShowMessage("PriceError"); return; }
            if (qty <= 0) { ShowMessage("QuantityError"); return; }
            if (comm < 0) { ShowMessage("CommissionError"); return; }
            // A sale may not exceed the quantity the portfolio holds of the symbol.
            if (tt == TransactionType.SELL && HeldQty(p, token) < qty) { ShowMessage("SellQuantityError"); return; }

            Transaction t = new Transaction();
            t.Portfolio = p;
            t.Token = token;
            t.TransDate = dtpDate.Value;
            t.TransType = tt;
            t.Price = price;
            t.Quantity = qty;
            t.HoldingQty = tt == TransactionType.BUY ? qty : 0;
            t.CommPaid = comm;
            t.Note = txtNote.Text.Trim();
            newTransaction = t;
            DialogResult = DialogResult.OK;
        }

        private static void ShowMessage(string msg)
        {
            Core.ConfirmBox.Show(Strings.Strings.Get(msg), Core.ConfirmBox.Buttons.OK, Core.ConfirmBox.Icons.Information);
        }

        private static Label MkLabel(string name)
        {
            Label l = new Label();
            l.Name = name;
            l.AutoSize = true;
            l.Anchor = AnchorStyles.Left;
            return l;
        }

        private static TextBox MkText(string name, bool right)
        {
            TextBox t = new TextBox();
            t.Name = name;
            t.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            if (right) t.TextAlign = HorizontalAlignment.Right;
            return t;
        }

        private void InitializeComponent()
        {
            tlpnlMain = new TableLayoutPanel();
            lblPortfolio = MkLabel("lblPortfolio");
            lblSymbol = MkLabel("lblSymbol");
            lblType = MkLabel("lblType");
            lblDate = MkLabel("lblDate");
            lblPrice = MkLabel("lblPrice");
            lblQuantity = MkLabel("lblQuantity");
            lblCommission = MkLabel("lblCommission");
            lblNote = MkLabel("lblNote");
            cboPortfolio = new ComboBox();
            cboType = new ComboBox();
            txtSymbol = MkText("txtSymbol", false);
            txtPrice = MkText("txtPrice", true);
            txtQuantity = MkText("txtQuantity", true);
            txtCommission = MkText("txtCommission", true);
            txtNote = MkText("txtNote", false);
            btnChooseSymbol = new Button();
            btnSave = new Button();
            btnCancel = new Button();
            dtpDate = new DateTimePicker();
            tlpnlMain.SuspendLayout();
            SuspendLayout();

            cboPortfolio.Name = "cboPortfolio";
            cboPortfolio.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPortfolio.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            foreach (Portfolio p in PortfolioManagement.portfolios)
            {
                cboPortfolio.Items.Add(p.Name);
                if (p.IsDefault) cboPortfolio.SelectedItem = p.Name;
            }
            if (cboPortfolio.SelectedIndex < 0 && cboPortfolio.Items.Count > 0)
                cboPortfolio.SelectedIndex = 0;

            cboType.Name = "cboType";
            cboType.DropDownStyle = ComboBoxStyle.DropDownList;
            cboType.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            // Positions equal the TransactionType values.
            cboType.Items.Add(TransactionType.BUY.ToString());
            cboType.Items.Add(TransactionType.SELL.ToString());

            dtpDate.Name = "dtpDate";
            dtpDate.Format = DateTimePickerFormat.Short;
            dtpDate.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            dtpDate.Value = DateTime.Now;

            btnChooseSymbol.Name = "btnChooseSymbol";
            btnChooseSymbol.Text = "...";
            btnChooseSymbol.Size = new Size(30, 21);
            btnChooseSymbol.Click += btnChooseSymbol_Click;
            txtSymbol.Leave += txtSymbol_Leave;
            txtPrice.Leave += Amount_Leave;
            txtQuantity.Leave += Amount_Leave;

            btnSave.Name = "btnSave";
            btnSave.Click += btnSave_Click;
            btnCancel.Name = "btnCancel";
            btnCancel.DialogResult = DialogResult.Cancel;

            tlpnlMain.ColumnCount = 3;
            tlpnlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            tlpnlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpnlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tlpnlMain.RowCount = 9;
            for (int i = 0; i < 9; i++)
                tlpnlMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpnlMain.Controls.Add(lblPortfolio, 0, 0);
            tlpnlMain.Controls.Add(cboPortfolio, 1, 0);
            tlpnlMain.Controls.Add(lblSymbol, 0, 1);
            tlpnlMain.Controls.Add(txtSymbol, 1, 1);
            tlpnlMain.Controls.Add(btnChooseSymbol, 2, 1);
            tlpnlMain.Controls.Add(lblType, 0, 2);
            tlpnlMain.Controls.Add(cboType, 1, 2);
            tlpnlMain.Controls.Add(lblDate, 0, 3);
            tlpnlMain.Controls.Add(dtpDate, 1, 3);
            tlpnlMain.Controls.Add(lblPrice, 0, 4);
            tlpnlMain.Controls.Add(txtPrice, 1, 4);
            tlpnlMain.Controls.Add(lblQuantity, 0, 5);
            tlpnlMain.Controls.Add(txtQuantity, 1, 5);
            tlpnlMain.Controls.Add(lblCommission, 0, 6);
            tlpnlMain.Controls.Add(txtCommission, 1, 6);
            tlpnlMain.Controls.Add(lblNote, 0, 7);
            tlpnlMain.Controls.Add(txtNote, 1, 7);
            tlpnlMain.SetColumnSpan(txtNote, 2);
            tlpnlMain.Controls.Add(btnSave, 1, 8);
            tlpnlMain.Controls.Add(btnCancel, 2, 8);
            btnSave.Anchor = AnchorStyles.Right;
            tlpnlMain.Dock = DockStyle.Fill;
            tlpnlMain.Padding = new Padding(6);
            tlpnlMain.Name = "tlpnlMain";

            AcceptButton = btnSave;
            CancelButton = btnCancel;
            ClientSize = new Size(330, 270);
            Controls.Add(tlpnlMain);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "FrmTransaction";
            Load += FrmTransaction_Load;
            tlpnlMain.ResumeLayout(false);
            tlpnlMain.PerformLayout();
            ResumeLayout(false);
        }
    }
}
