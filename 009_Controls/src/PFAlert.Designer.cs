using Core;
using Symbols;
using Strings;
using AppLogs;

namespace Controls
{
    partial class PFAlert
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxChooseSymbol = new Core.CGroupBox();
            this.tbllaypnlChooseSymbol = new Core.CTableLayoutPanel();
            this.lblPortfolio = new Core.CLabel();
            this.cboPortfolio = new System.Windows.Forms.ComboBox();
            this.lblSymbol = new Core.CLabel();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.btnChooseSymbol = new System.Windows.Forms.Button();
            this.radiobtnSymbol = new Core.CRadioButton();
            this.radiobtnPortfolio = new Core.CRadioButton();
            this.updateDataTimer = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1 = new Core.CTableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBoxConditions = new Core.CGroupBox();
            this.tableLayoutPanel2 = new Core.CTableLayoutPanel();
            this.lblType = new Core.CLabel();
            this.lblCriteria = new Core.CLabel();
            this.lblValue = new Core.CLabel();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.cboCriteria = new System.Windows.Forms.ComboBox();
            this.txtBoxAlertValue = new Core.InputPrice();
            this.groupBoxExpiry = new Core.CGroupBox();
            this.tableLayoutPanel4 = new Core.CTableLayoutPanel();
            this.radiobtnDay = new Core.CRadioButton();
            this.radiobtnWeek = new Core.CRadioButton();
            this.radiobtnMonth = new Core.CRadioButton();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBoxChooseSymbol.SuspendLayout();
            this.tbllaypnlChooseSymbol.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBoxConditions.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBoxExpiry.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxChooseSymbol
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBoxChooseSymbol, 3);
            this.groupBoxChooseSymbol.Controls.Add(this.tbllaypnlChooseSymbol);
            this.groupBoxChooseSymbol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxChooseSymbol.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxChooseSymbol.Location = new System.Drawing.Point(0, 0);
            this.groupBoxChooseSymbol.Margin = new System.Windows.Forms.Padding(0);
            this.groupBoxChooseSymbol.Name = ViewProvider.QuoteMenuItem(48129);
            this.groupBoxChooseSymbol.Padding = new System.Windows.Forms.Padding(0);
            this.groupBoxChooseSymbol.Size = new System.Drawing.Size(478, 58);
            this.groupBoxChooseSymbol.TabIndex = 13;
            this.groupBoxChooseSymbol.TabStop = false;
            this.groupBoxChooseSymbol.Text = ViewProvider.QuoteMenuItem(48170);
            // 
            // tbllaypnlChooseSymbol
            // 
            this.tbllaypnlChooseSymbol.ColumnCount = 5;
            this.tbllaypnlChooseSymbol.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tbllaypnlChooseSymbol.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 164F));
            this.tbllaypnlChooseSymbol.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tbllaypnlChooseSymbol.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 176F));
            this.tbllaypnlChooseSymbol.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 109F));
            this.tbllaypnlChooseSymbol.Controls.Add(this.lblPortfolio, 0, 1);
            this.tbllaypnlChooseSymbol.Controls.Add(this.cboPortfolio, 1, 1);
            this.tbllaypnlChooseSymbol.Controls.Add(this.lblSymbol, 2, 1);
            this.tbllaypnlChooseSymbol.Controls.Add(this.txtSymbol, 3, 1);
            this.tbllaypnlChooseSymbol.Controls.Add(this.btnChooseSymbol, 4, 1);
            this.tbllaypnlChooseSymbol.Controls.Add(this.radiobtnSymbol, 2, 0);
            this.tbllaypnlChooseSymbol.Controls.Add(this.radiobtnPortfolio, 0, 0);
            this.tbllaypnlChooseSymbol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbllaypnlChooseSymbol.Location = new System.Drawing.Point(0, 13);
            this.tbllaypnlChooseSymbol.Margin = new System.Windows.Forms.Padding(0);
            this.tbllaypnlChooseSymbol.Name = ViewProvider.QuoteMenuItem(48197);
            this.tbllaypnlChooseSymbol.RowCount = 2;
            this.tbllaypnlChooseSymbol.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbllaypnlChooseSymbol.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tbllaypnlChooseSymbol.Size = new System.Drawing.Size(478, 45);
            this.tbllaypnlChooseSymbol.TabIndex = 12;
            // 
            // lblPortfolio
            // 
            this.lblPortfolio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPortfolio.AutoSize = true;
            this.lblPortfolio.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPortfolio.Location = new System.Drawing.Point(0, 25);
            this.lblPortfolio.Margin = new System.Windows.Forms.Padding(0);
            this.lblPortfolio.Name = ViewProvider.QuoteMenuItem(48240);
            this.lblPortfolio.Size = new System.Drawing.Size(46, 14);
            this.lblPortfolio.TabIndex = 2;
            this.lblPortfolio.Text = ViewProvider.QuoteMenuItem(14808);
            this.lblPortfolio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboPortfolio
            // 
            this.cboPortfolio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboPortfolio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPortfolio.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPortfolio.FormattingEnabled = true;
            this.cboPortfolio.Location = new System.Drawing.Point(55, 21);
            this.cboPortfolio.Margin = new System.Windows.Forms.Padding(0);
            this.cboPortfolio.Name = ViewProvider.QuoteMenuItem(48265);
            this.cboPortfolio.Size = new System.Drawing.Size(139, 22);
            this.cboPortfolio.TabIndex = 0;
            this.cboPortfolio.SelectedIndexChanged += new System.EventHandler(this.cboPortfolio_SelectedIndexChanged);
            // 
            // lblSymbol
            // 
            this.lblSymbol.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSymbol.Location = new System.Drawing.Point(219, 25);
            this.lblSymbol.Margin = new System.Windows.Forms.Padding(0);
            this.lblSymbol.Name = ViewProvider.QuoteMenuItem(48290);
            this.lblSymbol.Size = new System.Drawing.Size(42, 14);
            this.lblSymbol.TabIndex = 3;
            this.lblSymbol.Text = ViewProvider.QuoteMenuItem(48309);
            this.lblSymbol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSymbol
            // 
            this.txtSymbol.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtSymbol.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSymbol.Location = new System.Drawing.Point(271, 22);
            this.txtSymbol.Margin = new System.Windows.Forms.Padding(0);
            this.txtSymbol.Name = ViewProvider.QuoteMenuItem(20840);
            this.txtSymbol.Size = new System.Drawing.Size(172, 20);
            this.txtSymbol.TabIndex = 1;
            this.txtSymbol.Leave += new System.EventHandler(this.txtSymbol_Leave);
            // 
            // btnChooseSymbol
            // 
            this.btnChooseSymbol.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnChooseSymbol.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnChooseSymbol.Location = new System.Drawing.Point(447, 21);
            this.btnChooseSymbol.Margin = new System.Windows.Forms.Padding(0);
            this.btnChooseSymbol.Name = ViewProvider.QuoteMenuItem(48322);
            this.btnChooseSymbol.Size = new System.Drawing.Size(25, 23);
            this.btnChooseSymbol.TabIndex = 2;
            this.btnChooseSymbol.Text = ViewProvider.QuoteMenuItem(11944);
            this.btnChooseSymbol.UseVisualStyleBackColor = true;
            this.btnChooseSymbol.Click += new System.EventHandler(this.btnChooseSymbol_Click);
            // 
            // radiobtnSymbol
            // 
            this.radiobtnSymbol.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radiobtnSymbol.AutoSize = true;
            this.tbllaypnlChooseSymbol.SetColumnSpan(this.radiobtnSymbol, 2);
            this.radiobtnSymbol.Location = new System.Drawing.Point(219, 1);
            this.radiobtnSymbol.Margin = new System.Windows.Forms.Padding(0);
            this.radiobtnSymbol.Name = ViewProvider.QuoteMenuItem(48353);
            this.radiobtnSymbol.Size = new System.Drawing.Size(115, 18);
            this.radiobtnSymbol.TabIndex = 7;
            this.radiobtnSymbol.TabStop = true;
            this.radiobtnSymbol.Text = ViewProvider.QuoteMenuItem(48382);
            this.radiobtnSymbol.UseVisualStyleBackColor = true;
            this.radiobtnSymbol.CheckedChanged += new System.EventHandler(this.radiobtnSymbol_CheckedChanged);
            // 
            // radiobtnPortfolio
            // 
            this.radiobtnPortfolio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radiobtnPortfolio.AutoSize = true;
            this.tbllaypnlChooseSymbol.SetColumnSpan(this.radiobtnPortfolio, 2);
            this.radiobtnPortfolio.Location = new System.Drawing.Point(0, 1);
            this.radiobtnPortfolio.Margin = new System.Windows.Forms.Padding(0);
            this.radiobtnPortfolio.Name = ViewProvider.QuoteMenuItem(48419);
            this.radiobtnPortfolio.Size = new System.Drawing.Size(119, 18);
            this.radiobtnPortfolio.TabIndex = 6;
            this.radiobtnPortfolio.TabStop = true;
            this.radiobtnPortfolio.Text = ViewProvider.QuoteMenuItem(48454);
            this.radiobtnPortfolio.UseVisualStyleBackColor = true;
            this.radiobtnPortfolio.CheckedChanged += new System.EventHandler(this.radiobtnPortfolio_CheckedChanged);
            // 
            // updateDataTimer
            // 
            this.updateDataTimer.Enabled = true;
            this.updateDataTimer.Interval = 1000;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxChooseSymbol, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxConditions, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.groupBoxExpiry, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnSave, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = ViewProvider.QuoteMenuItem(694);
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(478, 201);
            this.tableLayoutPanel1.TabIndex = 14;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(403, 176);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = ViewProvider.QuoteMenuItem(3751);
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = ViewProvider.QuoteMenuItem(3770);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // groupBoxConditions
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBoxConditions, 3);
            this.groupBoxConditions.Controls.Add(this.tableLayoutPanel2);
            this.groupBoxConditions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxConditions.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxConditions.Location = new System.Drawing.Point(0, 58);
            this.groupBoxConditions.Margin = new System.Windows.Forms.Padding(0);
            this.groupBoxConditions.Name = ViewProvider.QuoteMenuItem(48497);
            this.groupBoxConditions.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.groupBoxConditions.Size = new System.Drawing.Size(478, 59);
            this.groupBoxConditions.TabIndex = 2;
            this.groupBoxConditions.TabStop = false;
            this.groupBoxConditions.Text = ViewProvider.QuoteMenuItem(48534);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 187F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 147F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 144F));
            this.tableLayoutPanel2.Controls.Add(this.lblType, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblCriteria, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblValue, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.cboType, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.cboCriteria, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtBoxAlertValue, 2, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 16);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = ViewProvider.QuoteMenuItem(8952);
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47.22222F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 52.77778F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(478, 43);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // lblType
            // 
            this.lblType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(0, 3);
            this.lblType.Margin = new System.Windows.Forms.Padding(0);
            this.lblType.Name = ViewProvider.QuoteMenuItem(48555);
            this.lblType.Size = new System.Drawing.Size(57, 14);
            this.lblType.TabIndex = 15;
            this.lblType.Text = ViewProvider.QuoteMenuItem(48570);
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCriteria
            // 
            this.lblCriteria.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCriteria.AutoSize = true;
            this.lblCriteria.Location = new System.Drawing.Point(187, 3);
            this.lblCriteria.Margin = new System.Windows.Forms.Padding(0);
            this.lblCriteria.Name = ViewProvider.QuoteMenuItem(48591);
            this.lblCriteria.Size = new System.Drawing.Size(41, 14);
            this.lblCriteria.TabIndex = 16;
            this.lblCriteria.Text = ViewProvider.QuoteMenuItem(48614);
            this.lblCriteria.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblValue
            // 
            this.lblValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(334, 3);
            this.lblValue.Margin = new System.Windows.Forms.Padding(0);
            this.lblValue.Name = ViewProvider.QuoteMenuItem(48631);
            this.lblValue.Size = new System.Drawing.Size(61, 14);
            this.lblValue.TabIndex = 17;
            this.lblValue.Text = ViewProvider.QuoteMenuItem(48648);
            this.lblValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboType
            // 
            this.cboType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(0, 21);
            this.cboType.Margin = new System.Windows.Forms.Padding(0);
            this.cboType.Name = ViewProvider.QuoteMenuItem(4424);
            this.cboType.Size = new System.Drawing.Size(177, 22);
            this.cboType.TabIndex = 0;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // cboCriteria
            // 
            this.cboCriteria.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboCriteria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCriteria.FormattingEnabled = true;
            this.cboCriteria.Location = new System.Drawing.Point(187, 21);
            this.cboCriteria.Margin = new System.Windows.Forms.Padding(0);
            this.cboCriteria.Name = ViewProvider.QuoteMenuItem(48671);
            this.cboCriteria.Size = new System.Drawing.Size(136, 22);
            this.cboCriteria.TabIndex = 1;
            // 
            // txtBoxAlertValue
            // 
            this.txtBoxAlertValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtBoxAlertValue.Location = new System.Drawing.Point(334, 21);
            this.txtBoxAlertValue.Margin = new System.Windows.Forms.Padding(0);
            this.txtBoxAlertValue.MaxLength = 10;
            this.txtBoxAlertValue.Name = ViewProvider.QuoteMenuItem(48694);
            this.txtBoxAlertValue.Size = new System.Drawing.Size(105, 20);
            this.txtBoxAlertValue.TabIndex = 2;
            this.txtBoxAlertValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBoxExpiry
            // 
            this.groupBoxExpiry.Controls.Add(this.tableLayoutPanel4);
            this.groupBoxExpiry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxExpiry.Location = new System.Drawing.Point(0, 117);
            this.groupBoxExpiry.Margin = new System.Windows.Forms.Padding(0);
            this.groupBoxExpiry.Name = ViewProvider.QuoteMenuItem(48727);
            this.groupBoxExpiry.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.groupBoxExpiry.Size = new System.Drawing.Size(320, 84);
            this.groupBoxExpiry.TabIndex = 3;
            this.groupBoxExpiry.TabStop = false;
            this.groupBoxExpiry.Text = ViewProvider.QuoteMenuItem(48756);
            this.groupBoxExpiry.Visible = false;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.radiobtnDay, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.radiobtnWeek, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.radiobtnMonth, 0, 2);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 16);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = ViewProvider.QuoteMenuItem(45200);
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(320, 70);
            this.tableLayoutPanel4.TabIndex = 3;
            // 
            // radiobtnDay
            // 
            this.radiobtnDay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radiobtnDay.AutoSize = true;
            this.radiobtnDay.Checked = true;
            this.radiobtnDay.Location = new System.Drawing.Point(0, 3);
            this.radiobtnDay.Margin = new System.Windows.Forms.Padding(0);
            this.radiobtnDay.Name = ViewProvider.QuoteMenuItem(48781);
            this.radiobtnDay.Size = new System.Drawing.Size(78, 18);
            this.radiobtnDay.TabIndex = 0;
            this.radiobtnDay.TabStop = true;
            this.radiobtnDay.Text = ViewProvider.QuoteMenuItem(48804);
            this.radiobtnDay.UseVisualStyleBackColor = true;
            // 
            // radiobtnWeek
            // 
            this.radiobtnWeek.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radiobtnWeek.AutoSize = true;
            this.radiobtnWeek.Location = new System.Drawing.Point(0, 27);
            this.radiobtnWeek.Margin = new System.Windows.Forms.Padding(0);
            this.radiobtnWeek.Name = ViewProvider.QuoteMenuItem(48825);
            this.radiobtnWeek.Size = new System.Drawing.Size(86, 18);
            this.radiobtnWeek.TabIndex = 1;
            this.radiobtnWeek.Text = ViewProvider.QuoteMenuItem(48850);
            this.radiobtnWeek.UseVisualStyleBackColor = true;
            // 
            // radiobtnMonth
            // 
            this.radiobtnMonth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radiobtnMonth.AutoSize = true;
            this.radiobtnMonth.Location = new System.Drawing.Point(0, 50);
            this.radiobtnMonth.Margin = new System.Windows.Forms.Padding(0);
            this.radiobtnMonth.Name = ViewProvider.QuoteMenuItem(48873);
            this.radiobtnMonth.Size = new System.Drawing.Size(88, 18);
            this.radiobtnMonth.TabIndex = 2;
            this.radiobtnMonth.Text = ViewProvider.QuoteMenuItem(48900);
            this.radiobtnMonth.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(323, 176);
            this.btnSave.Margin = new System.Windows.Forms.Padding(0);
            this.btnSave.Name = ViewProvider.QuoteMenuItem(3783);
            this.btnSave.Size = new System.Drawing.Size(75, 25);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = ViewProvider.QuoteMenuItem(3798);
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // PFAlert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font(ViewProvider.QuoteMenuItem(729), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = ViewProvider.QuoteMenuItem(48925);
            this.Size = new System.Drawing.Size(478, 201);
            this.groupBoxChooseSymbol.ResumeLayout(false);
            this.tbllaypnlChooseSymbol.ResumeLayout(false);
            this.tbllaypnlChooseSymbol.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBoxConditions.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBoxExpiry.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Core.CGroupBox groupBoxChooseSymbol;
        private Core.CTableLayoutPanel tbllaypnlChooseSymbol;
        private Core.CLabel lblSymbol;
        private Core.CLabel lblPortfolio;
        private Core.CTableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private Core.CGroupBox groupBoxConditions;
        private Core.CLabel lblType;
        private Core.CLabel lblCriteria;
        private Core.CLabel lblValue;
        public System.Windows.Forms.ComboBox cboPortfolio;
        public System.Windows.Forms.Button btnChooseSymbol;
        public System.Windows.Forms.TextBox txtSymbol;
        public System.Windows.Forms.ComboBox cboType;
        public Core.InputPrice txtBoxAlertValue;
        public System.Windows.Forms.ComboBox cboCriteria;
        public System.Windows.Forms.Timer updateDataTimer;
        private Core.CRadioButton radiobtnSymbol;
        private Core.CRadioButton radiobtnPortfolio;
        private Core.CTableLayoutPanel tableLayoutPanel2;
        private Core.CGroupBox groupBoxExpiry;
        private Core.CTableLayoutPanel tableLayoutPanel4;
        private Core.CRadioButton radiobtnDay;
        private Core.CRadioButton radiobtnMonth;
        private Core.CRadioButton radiobtnWeek;
    }
}
