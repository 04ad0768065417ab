using System;
using System.Drawing;
using System.Windows.Forms;

using Core;

namespace Controls
{
    /// <summary>
    /// Dialog for depositing cash into a portfolio or withdrawing it. After an OK result the
    /// caller reads the updated portfolio from the portfolio field. A withdrawal may not exceed the
    /// cash left, that is the net deposits plus sales less purchases and commission.
    /// </summary>
    public class FrmDepositWithdraw : WSForm
    {
        public Portfolio portfolio;

        private TableLayoutPanel tlpnlMain;
        private RadioButton rbDeposit, rbWithdraw;
        private Label lblCash, lblCashVal, lblAmount;
        private TextBox txtAmount;
        private Button btnSave, btnCancel;

        /// <summary>
        /// owner, when given, is the form the dialog belongs to.
        /// </summary>
        public FrmDepositWithdraw(Portfolio p, Form owner)
        {
            InitializeComponent();
            portfolio = p;
            if (owner != null)
                Owner = owner;
            lblCashVal.Text = CashLeft().ToString(QuoteMenu.AreaFormat);
        }

        private double CashLeft()
        {
            if (portfolio == null) return 0;
            return portfolio.NetAmount + PortfolioManagement.getTotalSellValue(portfolio.Name)
                - PortfolioManagement.getTotalBuyValue(portfolio.Name) - PortfolioManagement.getTotalCommPaid(portfolio.Name);
        }

        private void FrmDepositWithdraw_Load(object sender, EventArgs e)
        {
            Text = Strings.Strings.Get("DepositWithdrawCash") + (portfolio == null ? "" : " - " + portfolio.Name);
            rbDeposit.Text = Strings.Strings.Get("Deposit");
            rbWithdraw.Text = Strings.Strings.Get("Withdraw");
            lblCash.Text = Strings.Strings.Get("Cash");
            lblAmount.Text = Strings.Strings.Get("Amount");
            btnSave.Text = Strings.Strings.Get(QuoteMenu.Save);
            btnCancel.Text = Strings.Strings.Get(QuoteMenu.Cancel);
            RightToLeftLayout = Strings.Strings.IsArabic;
            RightToLeft = Strings.Strings.IsArabic ? RightToLeft.Yes : RightToLeft.No;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            double amount;
            double.TryParse(txtAmount.Text.Trim(), out amount);
            if (portfolio == null) return;
            if (amount <= 0)
            {
                ShowMessage("AmountError");
                return;
            }
            if (rbWithdraw.Checked)
            {
                if (amount > CashLeft())
                {
                    ShowMessage("WithdrawAmountError");
                    return;
                }
                portfolio.TotalWithdraw += amount;
            }
            else
                portfolio.TotalDeposit += amount;
            DialogResult = DialogResult.OK;
        }

        private static void ShowMessage(string msg)
        {
            Core.ConfirmBox.Show(Strings.Strings.Get(msg), Core.ConfirmBox.Buttons.OK, Core.ConfirmBox.Icons.Information);
        }

        private void InitializeComponent()
        {
            tlpnlMain = new TableLayoutPanel();
            rbDeposit = new RadioButton();
            rbWithdraw = new RadioButton();
            lblCash = new Label();
            lblCashVal = new Label();
            lblAmount = new Label();
            txtAmount = new TextBox();
            btnSave = new Button();
            btnCancel = new Button();
            tlpnlMain.SuspendLayout();
            SuspendLayout();

            rbDeposit.Name = "rbDeposit";
            rbDeposit.Checked = true;
            rbDeposit.AutoSize = true;
            rbWithdraw.Name = "rbWithdraw";
            rbWithdraw.AutoSize = true;
            lblCash.Name = "lblCash";
            lblCash.AutoSize = true;
            lblCash.Anchor = AnchorStyles.Left;
            lblCashVal.Name = "lblCashVal";
            lblCashVal.AutoSize = true;
            lblCashVal.Anchor = AnchorStyles.Right;
            lblAmount.Name = "lblAmount";
            lblAmount.AutoSize = true;
            lblAmount.Anchor = AnchorStyles.Left;
            txtAmount.Name = "txtAmount";
            txtAmount.TextAlign = HorizontalAlignment.Right;
            txtAmount.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnSave.Name = "btnSave";
            btnSave.Anchor = AnchorStyles.Right;
            btnSave.Click += btnSave_Click;
            btnCancel.Name = "btnCancel";
            btnCancel.DialogResult = DialogResult.Cancel;

            tlpnlMain.ColumnCount = 2;
            tlpnlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpnlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpnlMain.RowCount = 4;
            for (int i = 0; i < 4; i++)
                tlpnlMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpnlMain.Controls.Add(rbDeposit, 0, 0);
            tlpnlMain.Controls.Add(rbWithdraw, 1, 0);
            tlpnlMain.Controls.Add(lblCash, 0, 1);
            tlpnlMain.Controls.Add(lblCashVal, 1, 1);
            tlpnlMain.Controls.Add(lblAmount, 0, 2);
            tlpnlMain.Controls.Add(txtAmount, 1, 2);
            tlpnlMain.Controls.Add(btnSave, 0, 3);
            tlpnlMain.Controls.Add(btnCancel, 1, 3);
            tlpnlMain.Dock = DockStyle.Fill;
            tlpnlMain.Padding = new Padding(6);
            tlpnlMain.Name = "tlpnlMain";

            AcceptButton = btnSave;
            CancelButton = btnCancel;
            ClientSize = new Size(260, 130);
            Controls.Add(tlpnlMain);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "FrmDepositWithdraw";
            Load += FrmDepositWithdraw_Load;
            tlpnlMain.ResumeLayout(false);
            tlpnlMain.PerformLayout();
            ResumeLayout(false);
        }
    }
}
