/*
 * Dialog for adding a new portfolio or editing an existing one, selected by which constructor
 * runs. The edit constructor fills the fields from the given portfolio and locks the opening
 * balance. Save validates the inputs, writes them into the public portfolio field and sets
 * DialogResult to OK. The KeyDown handlers flag non-numeric keys, and the KeyPress handlers then
 * drop those characters from the two numeric boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Core;


namespace Controls
{
    public class FrmPortfolio : WSForm
    {
        /// <summary>
        /// Windows message id for a key being released, compared against in ProcessKeyPreview.
        /// </summary>
        private static readonly int WM_KEYUP = 0x0101;

        /// <summary>
        /// Edit mode sets the title, and in edit mode the opening-balance check, the duplicate-name
        /// check and the TotalDeposit assignment are all skipped.
        /// </summary>
        bool IsEdit = false;
        public Portfolio portfolio = new Portfolio();
        /// <summary>
        /// Set during KeyDown and read by the KeyPress event of the same keystroke, which decides
        /// whether the character is dropped.
        /// </summary>
        bool nonNumEnteredopbal = false;
        bool nonNumEntercommrate = false;

        private System.ComponentModel.IContainer components = null;
        private Core.CTableLayoutPanel tlpnlMain;
        private Core.CLabel lblPortfolioName;
        private Core.CLabel lblOpenBalance;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtOpeningBalance;
        private Core.CCheckBox chbDefault;
        private Core.CLabel lblCommRate;
        private System.Windows.Forms.TextBox txtCommRate;

        public FrmPortfolio()
        {
            InitializeComponent();
        }

        public FrmPortfolio(Portfolio p)
        {
            // Must run before the text boxes below are touched, because it creates them.
            InitializeComponent();

            portfolio = p;
            IsEdit = true;
            txtName.Text = portfolio.Name;
            // Shown balance is NetAmount plus sells minus buys minus commission. For example, 1000
            // + 200 - 500 - 10 shows 690. It is display only: the box is disabled and Save does
            // not write TotalDeposit in edit mode.
            txtOpeningBalance.Text = ( p.NetAmount+PortfolioManagement.getTotalSellValue(p.Name)-PortfolioManagement.getTotalBuyValue(p.Name)-PortfolioManagement.getTotalCommPaid(p.Name)).ToString(QuoteMenu.AreaFormat);
            txtCommRate.Text = portfolio.CommissionRate.ToString();
            txtOpeningBalance.Enabled = false;
            chbDefault.CheckState = (p.IsDefault == true ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked);
        }

        /// <summary>
        /// Escape closes the form on key release, and the message still goes to the base preview
        /// afterwards.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                if (m.WParam.ToInt32() == (int)Keys.Escape)
                {
                    Close();
                }
            }
            return base.ProcessKeyPreview(ref m);
        }

        private void FrmPortfolio_Load(object sender, EventArgs e)
        {
            SetTexts();
        }

        protected void SetTexts()
        {
            if (IsEdit)
                Text = Strings.Strings.Get(QuoteMenu.EditPortfolio);
            else
                Text = Strings.Strings.Get(QuoteMenu.AddPortfolio);
            // When the labels do not exist yet, only the window title is set.
            if (lblPortfolioName == null) return;
            lblPortfolioName.Text = Strings.Strings.Get(QuoteMenu.Name);
            lblOpenBalance.Text = Strings.Strings.Get(QuoteMenu.OpeningBalance);
            lblCommRate.Text = Strings.Strings.Get(QuoteMenu.NewPortfolioDialog_CommRate);
            chbDefault.Text = Strings.Strings.Get(QuoteMenu.Default);
            btnSave.Text = Strings.Strings.Get(QuoteMenu.Save);
            btnCancel.Text = Strings.Strings.Get(QuoteMenu.Cancel);
            RightToLeftLayout = Strings.Strings.IsArabic;
            RightToLeft = Strings.Strings.IsArabic ? System.Windows.Forms.RightToLeft.Yes : System.Windows.Forms.RightToLeft.No;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            string portName = txtName.Text.Trim();
            double opb = 0;
            double commrate = 0;
            // A failed parse leaves the value at 0, so non-numeric text fails the later range
            // checks.
            Boolean opbchk = double.TryParse(txtOpeningBalance.Text.Trim(), out opb);
            Boolean commratechk = double.TryParse(txtCommRate.Text.Trim(), out commrate); 

            #region Validations
            // Checks run in order, and the first failure shows its message and returns, leaving
            // the dialog open. Commission must be above 0 and at most 10: 10 passes, while 0 and
            // 10.5 fail.
            if (portName == "")
            {
                ShowMessage(QuoteMenu.PortfolioNotEmptyError);
                return;
            }
            else if (!IsEdit && opb <= 0)
            {
                ShowMessage(QuoteMenu.OpeningBalanceNotEmptyError);
                return;
            }
            else if (commrate <= 0 || commrate > 10)
            {
                ShowMessage(QuoteMenu.CommissionRateError);
                return;
            }
            else
            {
                if (!IsEdit)
                {
                    // Name comparison ignores case, so "ABC" clashes with "abc".
                    foreach (Portfolio p in PortfolioManagement.portfolios)
                    {
                        if (p.Name.ToLower().Equals(portName.ToLower()))
                        {
                            ShowMessage(QuoteMenu.PortfolioNameExists);
                            return;
                        }
                    }
                }
            }
            #endregion

            // Every portfolio in the list is cleared before this one is set. In edit mode this
            // portfolio may be in that list, so reversing the order would clear it again.
            if (chbDefault.CheckState == CheckState.Checked)
            {
                foreach (Portfolio p in PortfolioManagement.portfolios)
                {
                    p.IsDefault = false;
                }
                portfolio.IsDefault = true;
            }
            else
                portfolio.IsDefault = false;
            portfolio.Name = portName;
            if (!IsEdit)
                portfolio.TotalDeposit = opb;
            portfolio.CommissionRate = commrate;
            // Reached only when all validations pass, and it ends a modal ShowDialog with OK.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// msg is a key translated through Strings before it is shown.
        /// </summary>
        private static void ShowMessage(String msg)
        {
            System.Windows.Forms.DialogResult dr = Core.ConfirmBox.Show(Strings.Strings.Get(msg), Core.ConfirmBox.Buttons.OK, Core.ConfirmBox.Icons.Information);
        }

        private void textBoxOpeningBalance_KeyDown(object sender, KeyEventArgs e)
        {
            nonNumEnteredopbal = false;
            CheckOnlyNumeric(e);
        }

        private void txtCommRate_KeyDown(object sender, KeyEventArgs e)
        {
            nonNumEntercommrate = false;
            CheckOnlyNumeric(e);
        }
        
        /// <summary>
        /// Digits from both the top row and the numpad, Backspace, and key values 190 and 110 are
        /// allowed. Any other key sets both flags, since each KeyDown handler first resets only its
        /// own flag.
        /// </summary>
        private void CheckOnlyNumeric(KeyEventArgs e)
        {
            if ((e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9) && (e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9))
            {
                if (e.KeyCode != Keys.Back && e.KeyValue != 190 && e.KeyValue != 110)
                {
                    nonNumEnteredopbal = true;// not used in Commrate textbox
                    nonNumEntercommrate = true;
                }
            }
        }

        /// <summary>
        /// Marking the key press handled stops the character from reaching the text box.
        /// </summary>
        private void textBoxOpeningBalance_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (nonNumEnteredopbal)
            {
                e.Handled = true;
            }
        }

        private void txtCommRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (nonNumEntercommrate)
            {
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 3-column, 4-row layout. Enter triggers Save through AcceptButton, and Escape or
        /// Cancel returns DialogResult.Cancel through CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpnlMain = new Core.CTableLayoutPanel();
            this.lblPortfolioName = new Core.CLabel();
            this.lblOpenBalance = new Core.CLabel();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtOpeningBalance = new System.Windows.Forms.TextBox();
            this.lblCommRate = new Core.CLabel();
            this.txtCommRate = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chbDefault = new Core.CCheckBox();
            this.tlpnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpnlMain
            // 
            this.tlpnlMain.ColumnCount = 3;
            this.tlpnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            this.tlpnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tlpnlMain.Controls.Add(this.lblPortfolioName, 0, 0);
            this.tlpnlMain.Controls.Add(this.lblOpenBalance, 0, 1);
            this.tlpnlMain.Controls.Add(this.txtName, 1, 0);
            this.tlpnlMain.Controls.Add(this.txtOpeningBalance, 1, 1);
            this.tlpnlMain.Controls.Add(this.lblCommRate, 0, 2);
            this.tlpnlMain.Controls.Add(this.txtCommRate, 1, 2);
            this.tlpnlMain.Controls.Add(this.btnSave, 1, 3);
            this.tlpnlMain.Controls.Add(this.btnCancel, 2, 3);
            this.tlpnlMain.Controls.Add(this.chbDefault, 0, 3);
            this.tlpnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpnlMain.Location = new System.Drawing.Point(0, 0);
            this.tlpnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpnlMain.Name = "tlpnlMain";
            this.tlpnlMain.RowCount = 4;
            this.tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpnlMain.Size = new System.Drawing.Size(279, 145);
            this.tlpnlMain.TabIndex = 0;
            // 
            // lblPortfolioName
            // 
            this.lblPortfolioName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPortfolioName.AutoSize = true;
            this.lblPortfolioName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPortfolioName.Location = new System.Drawing.Point(0, 11);
            this.lblPortfolioName.Margin = new System.Windows.Forms.Padding(0);
            this.lblPortfolioName.Name = "lblPortfolioName";
            this.lblPortfolioName.Size = new System.Drawing.Size(76, 14);
            this.lblPortfolioName.TabIndex = 0;
            this.lblPortfolioName.Text = "Portfolio Name";
            // 
            // lblOpenBalance
            // 
            this.lblOpenBalance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOpenBalance.AutoSize = true;
            this.lblOpenBalance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpenBalance.Location = new System.Drawing.Point(0, 47);
            this.lblOpenBalance.Margin = new System.Windows.Forms.Padding(0);
            this.lblOpenBalance.Name = "lblOpenBalance";
            this.lblOpenBalance.Size = new System.Drawing.Size(74, 14);
            this.lblOpenBalance.TabIndex = 1;
            this.lblOpenBalance.Text = "Opening Bal.";
            this.lblOpenBalance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            this.txtName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpnlMain.SetColumnSpan(this.txtName, 2);
            this.txtName.Location = new System.Drawing.Point(117, 8);
            this.txtName.Margin = new System.Windows.Forms.Padding(0);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(138, 20);
            this.txtName.TabIndex = 0;
            //
            // txtOpeningBalance
            // 
            this.tlpnlMain.SetColumnSpan(this.txtOpeningBalance, 2);
            this.txtOpeningBalance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtOpeningBalance.Location = new System.Drawing.Point(117, 44);
            this.txtOpeningBalance.Margin = new System.Windows.Forms.Padding(0);
            this.txtOpeningBalance.Name = "txtOpeningBalance";
            this.txtOpeningBalance.Size = new System.Drawing.Size(138, 20);
            this.txtOpeningBalance.TabIndex = 1;
            this.txtOpeningBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOpeningBalance.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxOpeningBalance_KeyDown);
            this.txtOpeningBalance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxOpeningBalance_KeyPress);
            // 
            // lblCommRate
            // 
            this.lblCommRate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCommRate.AutoSize = true;
            this.lblCommRate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCommRate.Location = new System.Drawing.Point(0, 83);
            this.lblCommRate.Margin = new System.Windows.Forms.Padding(0);
            this.lblCommRate.Name = "lblCommRate";
            this.lblCommRate.Size = new System.Drawing.Size(107, 14);
            this.lblCommRate.TabIndex = 2;
            this.lblCommRate.Text = "Commission Rate";
            // 
            // txtCommRate
            // 
            this.tlpnlMain.SetColumnSpan(this.txtCommRate, 2);
            this.txtCommRate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCommRate.Location = new System.Drawing.Point(117, 80);
            this.txtCommRate.Margin = new System.Windows.Forms.Padding(0);
            this.txtCommRate.Name = "txtCommRate";
            this.txtCommRate.Size = new System.Drawing.Size(138, 20);
            this.txtCommRate.TabIndex = 2;
            this.txtCommRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCommRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCommRate_KeyDown);
            this.txtCommRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCommRate_KeyPress);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(118, 114);
            this.btnSave.Margin = new System.Windows.Forms.Padding(0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "OK";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(193, 114);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // chbDefault
            // 
            this.chbDefault.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chbDefault.AutoSize = true;
            this.chbDefault.Location = new System.Drawing.Point(57, 117);
            this.chbDefault.Margin = new System.Windows.Forms.Padding(0);
            this.chbDefault.Name = "chbDefault";
            this.chbDefault.Size = new System.Drawing.Size(60, 18);
            this.chbDefault.TabIndex = 3;
            this.chbDefault.Text = "Default";
            this.chbDefault.UseVisualStyleBackColor = true;
            // 
            // FrmPortfolio
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(279, 145);
            this.Controls.Add(this.tlpnlMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPortfolio";
            this.Text = "Add or Edit Portfolio";
            this.Load += new System.EventHandler(this.FrmPortfolio_Load);
            this.tlpnlMain.ResumeLayout(false);
            this.tlpnlMain.PerformLayout();
            this.ResumeLayout(false);
        }
   }
}
