using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Core;

namespace Controls
{
    /// <summary>
    /// Dialog for choosing which portfolios the manager's views show. It lists every portfolio,
    /// ticking those in the given selection; after an OK result the caller reads the ticked names
    /// from portfolios.
    /// </summary>
    public class FrmPortfolioList : WSForm
    {
        public List<string> portfolios = new List<string>();

        private CheckedListBox clbPortfolios;
        private Button btnOk, btnCancel;
        private FlowLayoutPanel pnlButtons;

        public FrmPortfolioList(List<string> selected)
        {
            InitializeComponent();
            foreach (Portfolio p in PortfolioManagement.portfolios)
            {
                if (p == null) continue;
                clbPortfolios.Items.Add(p.Name, selected != null && selected.Contains(p.Name));
            }
        }

        private void FrmPortfolioList_Load(object sender, EventArgs e)
        {
            Text = Strings.Strings.Get("SelectPortfolio");
            btnOk.Text = Strings.Strings.Get("Ok");
            btnCancel.Text = Strings.Strings.Get(QuoteMenu.Cancel);
            RightToLeftLayout = Strings.Strings.IsArabic;
            RightToLeft = Strings.Strings.IsArabic ? RightToLeft.Yes : RightToLeft.No;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            portfolios = new List<string>();
            foreach (object item in clbPortfolios.CheckedItems)
                portfolios.Add(item.ToString());
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            clbPortfolios = new CheckedListBox();
            btnOk = new Button();
            btnCancel = new Button();
            pnlButtons = new FlowLayoutPanel();
            SuspendLayout();

            clbPortfolios.Name = "clbPortfolios";
            clbPortfolios.Dock = DockStyle.Fill;
            clbPortfolios.CheckOnClick = true;

            btnOk.Name = "btnOk";
            btnOk.Click += btnOk_Click;
            btnCancel.Name = "btnCancel";
            btnCancel.DialogResult = DialogResult.Cancel;

            pnlButtons.Name = "pnlButtons";
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            pnlButtons.Height = 32;
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Controls.Add(btnOk);

            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(260, 240);
            Controls.Add(clbPortfolios);
            Controls.Add(pnlButtons);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "FrmPortfolioList";
            Load += FrmPortfolioList_Load;
            ResumeLayout(false);
        }
    }
}
