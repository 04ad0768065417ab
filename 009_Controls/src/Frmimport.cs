using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Core;

namespace Controls
{
    /// <summary>
    /// Dialog for importing trades into a portfolio. It asks for the portfolio, the
    /// tab-separated trades file (a header line, then date, symbol, market, type, price, quantity
    /// and charges) and whether the portfolio is cleared first. After OK the choices are in
    /// PortfolioManagement.portnam, filelocation and portclr, where the import reads them.
    /// </summary>
    public class Frmimport : WSForm
    {
        private TableLayoutPanel tlpnlMain;
        private Label lblPortfolio, lblFile;
        private ComboBox cboPortfolio;
        private TextBox txtFile;
        private Button btnBrowse, btnOk, btnCancel;
        private CheckBox chkClear;

        public Frmimport()
        {
            InitializeComponent();
            foreach (Portfolio p in PortfolioManagement.portfolios)
            {
                if (p == null) continue;
                cboPortfolio.Items.Add(p.Name);
                if (p.IsDefault) cboPortfolio.SelectedItem = p.Name;
            }
            if (cboPortfolio.SelectedIndex < 0 && cboPortfolio.Items.Count > 0)
                cboPortfolio.SelectedIndex = 0;
        }

        private void Frmimport_Load(object sender, EventArgs e)
        {
            Text = Strings.Strings.Get("ImportTrades");
            lblPortfolio.Text = Strings.Strings.Get("Portfolio");
            lblFile.Text = Strings.Strings.Get("File");
            chkClear.Text = Strings.Strings.Get("ClearPortfolio");
            btnOk.Text = Strings.Strings.Get("Ok");
            btnCancel.Text = Strings.Strings.Get(QuoteMenu.Cancel);
            RightToLeftLayout = Strings.Strings.IsArabic;
            RightToLeft = Strings.Strings.IsArabic ? RightToLeft.Yes : RightToLeft.No;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Text files (*.txt;*.tsv;*.csv)|*.txt;*.tsv;*.csv|All files (*.*)|*.*";
                if (dlg.ShowDialog() == DialogResult.OK)
                    txtFile.Text = dlg.FileName;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (cboPortfolio.SelectedItem == null)
            {
                ShowMessage("SelectPortfolio");
                return;
            }
            if (!File.Exists(txtFile.Text.Trim()))
            {
                ShowMessage("FileNotFound");
                return;
            }
            PortfolioManagement.portnam = cboPortfolio.SelectedItem.ToString();
            PortfolioManagement.filelocation = txtFile.Text.Trim();
            PortfolioManagement.portclr = chkClear.Checked;
            DialogResult = DialogResult.OK;
        }

        private static void ShowMessage(string msg)
        {
            Core.ConfirmBox.Show(Strings.Strings.Get(msg), Core.ConfirmBox.Buttons.OK, Core.ConfirmBox.Icons.Information);
        }

        private void InitializeComponent()
        {
            tlpnlMain = new TableLayoutPanel();
            lblPortfolio = new Label();
            lblFile = new Label();
            cboPortfolio = new ComboBox();
            txtFile = new TextBox();
            btnBrowse = new Button();
            btnOk = new Button();
            btnCancel = new Button();
            chkClear = new CheckBox();
            tlpnlMain.SuspendLayout();
            SuspendLayout();

            lblPortfolio.Name = "lblPortfolio";
            lblPortfolio.AutoSize = true;
            lblPortfolio.Anchor = AnchorStyles.Left;
            lblFile.Name = "lblFile";
            lblFile.AutoSize = true;
            lblFile.Anchor = AnchorStyles.Left;
            cboPortfolio.Name = "cboPortfolio";
            cboPortfolio.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPortfolio.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtFile.Name = "txtFile";
            txtFile.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            btnBrowse.Name = "btnBrowse";
            btnBrowse.Text = "...";
            btnBrowse.Size = new Size(30, 21);
            btnBrowse.Click += btnBrowse_Click;
            chkClear.Name = "chkClear";
            chkClear.AutoSize = true;
            btnOk.Name = "btnOk";
            btnOk.Anchor = AnchorStyles.Right;
            btnOk.Click += btnOk_Click;
            btnCancel.Name = "btnCancel";
            btnCancel.DialogResult = DialogResult.Cancel;

            tlpnlMain.ColumnCount = 3;
            tlpnlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tlpnlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpnlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            tlpnlMain.RowCount = 4;
            for (int i = 0; i < 4; i++)
                tlpnlMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tlpnlMain.Controls.Add(lblPortfolio, 0, 0);
            tlpnlMain.Controls.Add(cboPortfolio, 1, 0);
            tlpnlMain.Controls.Add(lblFile, 0, 1);
            tlpnlMain.Controls.Add(txtFile, 1, 1);
            tlpnlMain.Controls.Add(btnBrowse, 2, 1);
            tlpnlMain.Controls.Add(chkClear, 1, 2);
            tlpnlMain.Controls.Add(btnOk, 1, 3);
            tlpnlMain.Controls.Add(btnCancel, 2, 3);
            tlpnlMain.Dock = DockStyle.Fill;
            tlpnlMain.Padding = new Padding(6);
            tlpnlMain.Name = "tlpnlMain";

            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(360, 130);
            Controls.Add(tlpnlMain);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "Frmimport";
            Load += Frmimport_Load;
            tlpnlMain.ResumeLayout(false);
            tlpnlMain.PerformLayout();
            ResumeLayout(false);
        }
    }
}
