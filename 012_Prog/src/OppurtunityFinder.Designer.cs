using Core;
using System.Drawing;

namespace Prog
{
    partial class OppurtunityFinder
    {
        private Core.CFlowLayoutPanel flowLayoutPanel1;
        private Core.CLabel label2;
        private System.Windows.Forms.ComboBox cbotemp;
        private System.Windows.Forms.Button btnsave;
        private System.Windows.Forms.Button btndel;
        private System.Windows.Forms.ComboBox cboR2;
        private Core.FloatValues txtTo2;
        private Core.FloatValues txtFrom2;
        private Core.CCheckBox chkR2;
        private Core.CLabel lblFrom;
        private Core.CCheckBox chkR1;
        private System.Windows.Forms.ComboBox cboR1;
        private Core.FloatValues txtFrom1;
        private Core.FloatValues txtTo1;
        private Core.CLabel lblTo;
        private Core.CLabel lblOrderBy;
        private System.Windows.Forms.ComboBox cboExchange;
        private System.Windows.Forms.ComboBox cboSectors;
        private System.Windows.Forms.ComboBox cboOrderByValue;
        private System.Windows.Forms.ComboBox cboOrderByType;
        private System.Windows.Forms.Button btnScan;
        private Core.CLabel lblIndices;
        private Core.CCheckBox chkR3;
        private Core.CFlowLayoutPanel flowLayoutPanel2;
        private Core.CLabel label1;
        private System.Windows.Forms.TextBox txttemp;
        private System.Windows.Forms.Button btncreate;
        private System.Windows.Forms.ComboBox cboR3;
        private System.Windows.Forms.ComboBox cboidxperf;
        private Core.FloatValues txtTo3;
        private Core.FloatValues txtFrom3;
        private Core.CTableLayoutPanel tableLayoutPanel2;
        private Core.CRadioButton rboOr;
        private Core.CRadioButton rboAnd;
        private Core.CTableLayoutPanel tlTop;
        private Core.CRadioButton rboAnd1;
        private Core.CRadioButton rboOr1;
        private Core.CPanel pnlImage;

        private Core.CTableLayoutPanel tlBottom;
        private Core.CLabel lblCloseD;
        private System.Windows.Forms.Label lblClose;
        private Core.CLabel lblHighD;
        private System.Windows.Forms.Label lblHigh;
        private Core.CLabel lblOpenD;
        private System.Windows.Forms.Label lblOpen;

        private Core.CLabel lblSymbolD;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label lblLow;
        private Core.CLabel lblLowD;
        private Core.CCheckBox checkBox1;

        private Core.CTableLayoutPanel tlLeft;
        private System.Windows.Forms.Button btnAddtoWatchList;
        private System.Windows.Forms.Label lblTime;
        private Core.CPanel pnlTable;

        private Core.CTableLayoutPanel contList;
        private Core.CTableLayoutPanel tlRight;

        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components;
        private Core.CTableLayoutPanel tableLayoutPanel1;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlTop = new Core.CTableLayoutPanel(this.components);
            this.flowLayoutPanel1 = new Core.CFlowLayoutPanel(this.components);
            this.label2 = new Core.CLabel();
            this.cbotemp = new System.Windows.Forms.ComboBox();
            this.btnsave = new System.Windows.Forms.Button();
            this.btndel = new System.Windows.Forms.Button();
            this.cboR2 = new System.Windows.Forms.ComboBox();
            this.txtTo2 = new Core.FloatValues();
            this.txtFrom2 = new Core.FloatValues();
            this.chkR2 = new Core.CCheckBox();
            this.lblFrom = new Core.CLabel();
            this.chkR1 = new Core.CCheckBox();
            this.cboR1 = new System.Windows.Forms.ComboBox();
            this.txtFrom1 = new Core.FloatValues();
            this.txtTo1 = new Core.FloatValues();
            this.lblTo = new Core.CLabel();
            this.lblOrderBy = new Core.CLabel();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.cboSectors = new System.Windows.Forms.ComboBox();
            this.cboOrderByValue = new System.Windows.Forms.ComboBox();
            this.cboOrderByType = new System.Windows.Forms.ComboBox();
            this.btnScan = new System.Windows.Forms.Button();
            this.lblIndices = new Core.CLabel();
            this.chkR3 = new Core.CCheckBox();
            this.flowLayoutPanel2 = new Core.CFlowLayoutPanel(this.components);
            this.label1 = new Core.CLabel();
            this.txttemp = new System.Windows.Forms.TextBox();
            this.btncreate = new System.Windows.Forms.Button();
            this.cboR3 = new System.Windows.Forms.ComboBox();
            this.cboidxperf = new System.Windows.Forms.ComboBox();
            this.txtTo3 = new Core.FloatValues();
            this.txtFrom3 = new Core.FloatValues();
            this.tableLayoutPanel2 = new Core.CTableLayoutPanel(this.components);
            this.rboOr = new Core.CRadioButton();
            this.rboAnd = new Core.CRadioButton();
            this.rboAnd1 = new Core.CRadioButton();
            this.rboOr1 = new Core.CRadioButton();
            this.pnlImage = new Core.CPanel();
            this.tlBottom = new Core.CTableLayoutPanel(this.components);
            this.lblCloseD = new Core.CLabel();
            this.lblClose = new System.Windows.Forms.Label();
            this.lblHighD = new Core.CLabel();
            this.lblHigh = new System.Windows.Forms.Label();
            this.lblOpenD = new Core.CLabel();
            this.lblOpen = new System.Windows.Forms.Label();
            this.lblSymbolD = new Core.CLabel();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblLow = new System.Windows.Forms.Label();
            this.lblLowD = new Core.CLabel();
            this.checkBox1 = new Core.CCheckBox();
            this.btnAddtoWatchList = new System.Windows.Forms.Button();
            this.lblTime = new System.Windows.Forms.Label();
            this.pnlTable = new Core.CPanel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1 = new Core.CTableLayoutPanel(this.components);
            this.tableContainer.SuspendLayout();
            this.tlTop.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tlBottom.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolBarContainer
            // 
            this.ToolBarContainer.Size = new System.Drawing.Size(901, 30);
            // 
            // tableContainer
            // 
            this.tableContainer.Controls.Add(this.tableLayoutPanel1);
            this.tableContainer.Location = new System.Drawing.Point(0, 30);
            this.tableContainer.Margin = new System.Windows.Forms.Padding(0);
            this.tableContainer.Padding = new System.Windows.Forms.Padding(0);
            this.tableContainer.Size = new System.Drawing.Size(901, 476);
            // 
            // tlTop
            // 
            this.tlTop.ColumnCount = 12;
            this.tlTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.tlTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tlTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tlTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 123F));
            this.tlTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tlTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 205F));
            this.tlTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tlTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlTop.Controls.Add(this.flowLayoutPanel1, 8, 2);
            this.tlTop.Controls.Add(this.cboR2, 1, 2);
            this.tlTop.Controls.Add(this.txtTo2, 3, 2);
            this.tlTop.Controls.Add(this.txtFrom2, 2, 2);
            this.tlTop.Controls.Add(this.chkR2, 0, 2);
            this.tlTop.Controls.Add(this.lblFrom, 2, 0);
            this.tlTop.Controls.Add(this.chkR1, 0, 1);
            this.tlTop.Controls.Add(this.cboR1, 1, 1);
            this.tlTop.Controls.Add(this.txtFrom1, 2, 1);
            this.tlTop.Controls.Add(this.txtTo1, 3, 1);
            this.tlTop.Controls.Add(this.lblTo, 3, 0);
            this.tlTop.Controls.Add(this.lblOrderBy, 6, 3);
            this.tlTop.Controls.Add(this.cboExchange, 7, 1);
            this.tlTop.Controls.Add(this.cboSectors, 7, 2);
            this.tlTop.Controls.Add(this.cboOrderByValue, 7, 3);
            this.tlTop.Controls.Add(this.cboOrderByType, 8, 3);
            this.tlTop.Controls.Add(this.btnScan, 9, 3);
            this.tlTop.Controls.Add(this.lblIndices, 9, 2);
            this.tlTop.Controls.Add(this.chkR3, 0, 3);
            this.tlTop.Controls.Add(this.flowLayoutPanel2, 8, 1);
            this.tlTop.Controls.Add(this.cboR3, 1, 3);
            this.tlTop.Controls.Add(this.cboidxperf, 4, 3);
            this.tlTop.Controls.Add(this.txtTo3, 3, 3);
            this.tlTop.Controls.Add(this.txtFrom3, 2, 3);
            this.tlTop.Controls.Add(this.tableLayoutPanel2, 4, 1);
            this.tlTop.Controls.Add(this.rboAnd1, 4, 2);
            this.tlTop.Controls.Add(this.rboOr1, 5, 2);
            this.tlTop.Controls.Add(this.pnlImage, 10, 3);

            this.tlTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlTop.Location = new System.Drawing.Point(0, 0);
            this.tlTop.Margin = new System.Windows.Forms.Padding(0);
            this.tlTop.RowCount = 4;
            this.tlTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tlTop.Size = new System.Drawing.Size(901, 92);
            this.tlTop.TabIndex = 86;
            // 
            // flowLayoutPanel1
            // 
            this.tlTop.SetColumnSpan(this.flowLayoutPanel1, 3);
            this.flowLayoutPanel1.Controls.Add(this.label2);
            this.flowLayoutPanel1.Controls.Add(this.cbotemp);
            this.flowLayoutPanel1.Controls.Add(this.btnsave);
            this.flowLayoutPanel1.Controls.Add(this.btndel);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(598, 41);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(354, 28);
            this.flowLayoutPanel1.TabIndex = 113;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 14);
            this.label2.TabIndex = 4;
            this.label2.Text = "Select Template:";
            // 
            // cbotemp
            // 
            this.cbotemp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbotemp.DropDownWidth = 100;
            this.cbotemp.FormattingEnabled = true;
            this.cbotemp.Location = new System.Drawing.Point(93, 0);
            this.cbotemp.Margin = new System.Windows.Forms.Padding(0);
            this.cbotemp.Size = new System.Drawing.Size(80, 22);
            this.cbotemp.TabIndex = 1;
            this.cbotemp.SelectedIndexChanged += new System.EventHandler(this.cbotemp_SelectedIndexChanged);
            // 
            // btnsave
            // 
            this.btnsave.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnsave.BackColor = System.Drawing.SystemColors.Control;
            this.btnsave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnsave.Location = new System.Drawing.Point(173, 0);
            this.btnsave.Margin = new System.Windows.Forms.Padding(0);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(49, 23);
            this.btnsave.TabIndex = 2;
            this.btnsave.Text = "Save";
            this.btnsave.UseVisualStyleBackColor = false;
            this.btnsave.Click += new System.EventHandler(this.btnsave_Click);
            // 
            // btndel
            // 
            this.btndel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btndel.BackColor = System.Drawing.SystemColors.Control;
            this.btndel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btndel.Location = new System.Drawing.Point(222, 0);
            this.btndel.Margin = new System.Windows.Forms.Padding(0);
            this.btndel.Name = "btndel";
            this.btndel.Size = new System.Drawing.Size(49, 23);
            this.btndel.TabIndex = 3;
            this.btndel.Text = "Delete";
            this.btndel.UseVisualStyleBackColor = true;
            this.btndel.Click += new System.EventHandler(this.btndel_Click);
            // 
            // cboR2
            // 
            this.cboR2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboR2.DropDownHeight = 230;
            this.cboR2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboR2.DropDownWidth = 153;
            this.cboR2.Enabled = false;
            this.cboR2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboR2.IntegralHeight = false;
            this.cboR2.Location = new System.Drawing.Point(25, 44);
            this.cboR2.Margin = new System.Windows.Forms.Padding(0);
            this.cboR2.MaxDropDownItems = 9;
            this.cboR2.Size = new System.Drawing.Size(112, 22);
            this.cboR2.TabIndex = 86;
            this.cboR2.SelectedIndexChanged += new System.EventHandler(this.cboR2_SelectedIndexChanged);
            // 
            // txtTo2
            // 
            this.txtTo2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtTo2.Enabled = false;
            this.txtTo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTo2.Location = new System.Drawing.Point(225, 45);
            this.txtTo2.Margin = new System.Windows.Forms.Padding(0);
            this.txtTo2.MaxLength = 10;
            this.txtTo2.Name = "txtTo2";
            this.txtTo2.Size = new System.Drawing.Size(74, 20);
            this.txtTo2.TabIndex = 90;
            this.txtTo2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTo2.TextChanged += new System.EventHandler(this.txtTo2_TextChanged);
            // 
            // txtFrom2
            // 
            this.txtFrom2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtFrom2.Enabled = false;
            this.txtFrom2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFrom2.Location = new System.Drawing.Point(145, 45);
            this.txtFrom2.Margin = new System.Windows.Forms.Padding(0);
            this.txtFrom2.MaxLength = 10;
            this.txtFrom2.Name = "txtFrom2";
            this.txtFrom2.Size = new System.Drawing.Size(74, 20);
            this.txtFrom2.TabIndex = 89;
            this.txtFrom2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFrom2.TextChanged += new System.EventHandler(this.txtFrom2_TextChanged);
            // 
            // chkR2
            // 
            this.chkR2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right);
            this.chkR2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkR2.Location = new System.Drawing.Point(9, 46);
            this.chkR2.Margin = new System.Windows.Forms.Padding(0);
            this.chkR2.Name = "chkR2";
            this.chkR2.Size = new System.Drawing.Size(16, 17);
            this.chkR2.TabIndex = 95;
            this.chkR2.UseVisualStyleBackColor = false;
            this.chkR2.CheckedChanged += new System.EventHandler(this.chkR2_CheckedChanged);
            // 
            // lblFrom
            // 
            this.lblFrom.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top);
            this.lblFrom.AutoSize = true;
            this.lblFrom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(169, 0);
            this.lblFrom.Margin = new System.Windows.Forms.Padding(0);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(31, 14);
            this.lblFrom.TabIndex = 92;
            this.lblFrom.Text = "From";
            // 
            // chkR1
            // 
            this.chkR1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right);
            this.chkR1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkR1.Location = new System.Drawing.Point(9, 19);
            this.chkR1.Margin = new System.Windows.Forms.Padding(0);
            this.chkR1.Name = "chkR1";
            this.chkR1.Size = new System.Drawing.Size(16, 17);
            this.chkR1.TabIndex = 94;
            this.chkR1.UseVisualStyleBackColor = false;
            this.chkR1.CheckedChanged += new System.EventHandler(this.chkR1_CheckedChanged);
            // 
            // cboR1
            // 
            this.cboR1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboR1.DropDownHeight = 230;
            this.cboR1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboR1.DropDownWidth = 153;
            this.cboR1.Enabled = false;
            this.cboR1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboR1.IntegralHeight = false;
            this.cboR1.Location = new System.Drawing.Point(25, 17);
            this.cboR1.Margin = new System.Windows.Forms.Padding(0);
            this.cboR1.MaxDropDownItems = 9;
            this.cboR1.Size = new System.Drawing.Size(112, 22);
            this.cboR1.TabIndex = 85;
            this.cboR1.SelectedIndexChanged += new System.EventHandler(this.cboR1_SelectedIndexChanged);
            // 
            // txtFrom1
            // 
            this.txtFrom1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtFrom1.Enabled = false;
            this.txtFrom1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFrom1.Location = new System.Drawing.Point(145, 18);
            this.txtFrom1.Margin = new System.Windows.Forms.Padding(0);
            this.txtFrom1.MaxLength = 10;
            this.txtFrom1.Name = "txtFrom1";
            this.txtFrom1.Size = new System.Drawing.Size(74, 20);
            this.txtFrom1.TabIndex = 87;
            this.txtFrom1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFrom1.TextChanged += new System.EventHandler(this.txtFrom1_TextChanged);
            // 
            // txtTo1
            // 
            this.txtTo1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtTo1.Enabled = false;
            this.txtTo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTo1.Location = new System.Drawing.Point(225, 18);
            this.txtTo1.Margin = new System.Windows.Forms.Padding(0);
            this.txtTo1.MaxLength = 10;
            this.txtTo1.Name = "txtTo1";
            this.txtTo1.Size = new System.Drawing.Size(74, 20);
            this.txtTo1.TabIndex = 88;
            this.txtTo1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTo1.TextChanged += new System.EventHandler(this.txtTo1_TextChanged);
            // 
            // lblTo
            // 
            this.lblTo.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top);
            this.lblTo.AutoSize = true;
            this.lblTo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(255, 0);
            this.lblTo.Margin = new System.Windows.Forms.Padding(0);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(18, 14);
            this.lblTo.TabIndex = 93;
            this.lblTo.Text = "To";
            // 
            // lblOrderBy
            // 
            this.lblOrderBy.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right);
            this.lblOrderBy.AutoSize = true;
            this.lblOrderBy.Location = new System.Drawing.Point(424, 73);
            this.lblOrderBy.Margin = new System.Windows.Forms.Padding(0);
            this.lblOrderBy.Name = "lblOrderBy";
            this.lblOrderBy.Size = new System.Drawing.Size(51, 14);
            this.lblOrderBy.TabIndex = 105;
            this.lblOrderBy.Text = "Order By:";
            // 
            // cboExchange
            // 
            this.cboExchange.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Location = new System.Drawing.Point(475, 17);
            this.cboExchange.Margin = new System.Windows.Forms.Padding(0);
            this.cboExchange.Size = new System.Drawing.Size(100, 22);
            this.cboExchange.TabIndex = 97;
            this.cboExchange.SelectedIndexChanged += new System.EventHandler(this.cboExchange_SelectedIndexChanged);
            // 
            // cboSectors
            // 
            this.cboSectors.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboSectors.DropDownHeight = 340;
            this.cboSectors.DropDownWidth = 185;
            this.cboSectors.SelectedIndexChanged += new System.EventHandler(this.cboSectors_SelectedIndexChanged);
            this.cboSectors.Location = new System.Drawing.Point(475, 44);
            this.cboSectors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSectors.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSectors.IntegralHeight = false;
            this.cboSectors.MaxDropDownItems = 9;
            this.cboSectors.Size = new System.Drawing.Size(100, 22);
            this.cboSectors.TabIndex = 83;
            this.cboSectors.Margin = new System.Windows.Forms.Padding(0);
            // 
            // cboOrderByValue
            // 
            this.cboOrderByValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboOrderByValue.DropDownHeight = 200;
            this.cboOrderByValue.IntegralHeight = false;
            this.cboOrderByValue.SelectedIndexChanged += new System.EventHandler(this.cboOrderByValue_SelectedIndexChanged);
            this.cboOrderByValue.Location = new System.Drawing.Point(475, 69);
            this.cboOrderByValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderByValue.Size = new System.Drawing.Size(120, 22);
            this.cboOrderByValue.TabIndex = 106;
            this.cboOrderByValue.Margin = new System.Windows.Forms.Padding(0);
            // 
            // cboOrderByType
            // 
            this.cboOrderByType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboOrderByType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderByType.Location = new System.Drawing.Point(598, 69);
            this.cboOrderByType.Size = new System.Drawing.Size(60, 22);
            this.cboOrderByType.TabIndex = 107;
            this.cboOrderByType.Margin = new System.Windows.Forms.Padding(0);
            this.cboOrderByType.SelectedIndexChanged += new System.EventHandler(this.cboOrderByType_SelectedIndexChanged);
            // 
            // btnScan
            // 
            this.btnScan.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnScan.BackColor = System.Drawing.SystemColors.Control;
            this.btnScan.Enabled = false;
            this.btnScan.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnScan.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Silver;
            this.btnScan.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.btnScan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnScan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnScan.Location = new System.Drawing.Point(661, 69);
            this.btnScan.Margin = new System.Windows.Forms.Padding(0);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(44, 23);
            this.btnScan.TabIndex = 91;
            this.btnScan.Text = "Scan";
            this.btnScan.UseVisualStyleBackColor = false;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // lblIndices
            // 
            this.lblIndices.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right);
            this.lblIndices.AutoSize = true;
            this.lblIndices.Location = new System.Drawing.Point(974, 48);
            this.lblIndices.Name = "lblIndices";
            this.lblIndices.Size = new System.Drawing.Size(0, 13);
            this.lblIndices.TabIndex = 104;
            // 
            // chkR3
            // 
            this.chkR3.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Right);
            this.chkR3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkR3.Location = new System.Drawing.Point(9, 72);
            this.chkR3.Margin = new System.Windows.Forms.Padding(0);
            this.chkR3.Name = "chkR3";
            this.chkR3.Size = new System.Drawing.Size(16, 17);
            this.chkR3.TabIndex = 101;
            this.chkR3.UseVisualStyleBackColor = false;
            this.chkR3.CheckedChanged += new System.EventHandler(this.chkR3_CheckedChanged);
            // 
            // flowLayoutPanel2
            // 
            this.tlTop.SetColumnSpan(this.flowLayoutPanel2, 3);
            this.flowLayoutPanel2.Controls.Add(this.label1);
            this.flowLayoutPanel2.Controls.Add(this.txttemp);
            this.flowLayoutPanel2.Controls.Add(this.btncreate);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(598, 15);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(354, 26);
            this.flowLayoutPanel2.TabIndex = 111;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 14);
            this.label1.TabIndex = 6;
            this.label1.Text = "New Template:";
            // 
            // txttemp
            // 
            this.txttemp.Location = new System.Drawing.Point(91, 0);
            this.txttemp.Margin = new System.Windows.Forms.Padding(0);
            this.txttemp.MaxLength = 10;
            this.txttemp.Name = "txttemp";
            this.txttemp.Size = new System.Drawing.Size(81, 20);
            this.txttemp.TabIndex = 5;
            // 
            // btncreate
            // 
            this.btncreate.BackColor = System.Drawing.SystemColors.Control;
            this.btncreate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btncreate.Location = new System.Drawing.Point(172, 0);
            this.btncreate.Margin = new System.Windows.Forms.Padding(0);
            this.btncreate.Name = "btncreate";
            this.btncreate.Size = new System.Drawing.Size(38, 23);
            this.btncreate.TabIndex = 3;
            this.btncreate.Text = "Add";
            this.btncreate.UseVisualStyleBackColor = false;
            this.btncreate.Click += new System.EventHandler(this.btncreate_Click);
            // 
            // cboR3
            // 
            this.cboR3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboR3.DropDownHeight = 230;
            this.cboR3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboR3.DropDownWidth = 153;
            this.cboR3.Enabled = false;
            this.cboR3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboR3.IntegralHeight = false;
            this.cboR3.Location = new System.Drawing.Point(25, 69);
            this.cboR3.Margin = new System.Windows.Forms.Padding(0);
            this.cboR3.MaxDropDownItems = 9;
            this.cboR3.Size = new System.Drawing.Size(112, 22);
            this.cboR3.TabIndex = 98;
            this.cboR3.SelectedIndexChanged += new System.EventHandler(this.cboR3_SelectedIndexChanged);
            // 
            // cboidxperf
            // 
            this.cboidxperf.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlTop.SetColumnSpan(this.cboidxperf, 2);
            this.cboidxperf.DropDownHeight = 330;
            this.cboidxperf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboidxperf.DropDownWidth = 110;
            this.cboidxperf.Enabled = false;
            this.cboidxperf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboidxperf.IntegralHeight = false;
            this.cboidxperf.Location = new System.Drawing.Point(303, 69);
            this.cboidxperf.Margin = new System.Windows.Forms.Padding(0);
            this.cboidxperf.MaxDropDownItems = 9;
            this.cboidxperf.Size = new System.Drawing.Size(118, 22);
            this.cboidxperf.TabIndex = 114;
            this.cboidxperf.SelectedIndexChanged += new System.EventHandler(this.cboidxperf_SelectedIndexChanged);
            // 
            // txtTo3
            // 
            this.txtTo3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtTo3.Enabled = false;
            this.txtTo3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTo3.Location = new System.Drawing.Point(225, 70);
            this.txtTo3.Margin = new System.Windows.Forms.Padding(0);
            this.txtTo3.MaxLength = 10;
            this.txtTo3.Name = "txtTo3";
            this.txtTo3.Size = new System.Drawing.Size(74, 20);
            this.txtTo3.TabIndex = 100;
            this.txtTo3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTo3.TextChanged += new System.EventHandler(this.txtTo3_TextChanged);
            // 
            // txtFrom3
            // 
            this.txtFrom3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtFrom3.Enabled = false;
            this.txtFrom3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFrom3.Location = new System.Drawing.Point(145, 70);
            this.txtFrom3.Margin = new System.Windows.Forms.Padding(0);
            this.txtFrom3.MaxLength = 10;
            this.txtFrom3.Name = "txtFrom3";
            this.txtFrom3.Size = new System.Drawing.Size(74, 20);
            this.txtFrom3.TabIndex = 99;
            this.txtFrom3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFrom3.TextChanged += new System.EventHandler(this.txtFrom3_TextChanged);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tlTop.SetColumnSpan(this.tableLayoutPanel2, 2);
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.rboAnd, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.rboOr, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(303, 16);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(96, 19);
            this.tableLayoutPanel2.TabIndex = 109;
            // 
            // rboOr
            // 
            this.rboOr.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left);
            this.rboOr.AutoSize = true;
            this.rboOr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rboOr.Location = new System.Drawing.Point(49, 0);
            this.rboOr.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.rboOr.Name = "rboOr";
            this.rboOr.Size = new System.Drawing.Size(40, 18);
            this.rboOr.TabIndex = 54;
            this.rboOr.Text = "'Or'";
            this.rboOr.UseVisualStyleBackColor = false;
            this.rboOr.CheckedChanged += new System.EventHandler(this.rboOr_CheckedChanged);
            // 
            // rboAnd
            // 
            this.rboAnd.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left);
            this.rboAnd.AutoSize = true;
            this.rboAnd.Checked = true;
            this.rboAnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rboAnd.Location = new System.Drawing.Point(0, 1);
            this.rboAnd.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.rboAnd.Name = "rboAnd";
            this.rboAnd.Size = new System.Drawing.Size(47, 18);
            this.rboAnd.TabIndex = 52;
            this.rboAnd.TabStop = true;
            this.rboAnd.Text = "'And'";
            this.rboAnd.UseVisualStyleBackColor = false;
            this.rboAnd.CheckedChanged += new System.EventHandler(this.rboAnd_CheckedChanged);

            // rboAnd1
            // 
            this.rboAnd1.AutoSize = true;
            this.rboAnd1.Checked = true;
            this.rboAnd1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rboAnd1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rboAnd1.Location = new System.Drawing.Point(303, 41);
            this.rboAnd1.Margin = new System.Windows.Forms.Padding(0);
            this.rboAnd1.Name = "rboAnd1";
            this.rboAnd1.Size = new System.Drawing.Size(48, 28);
            this.rboAnd1.TabIndex = 81;
            this.rboAnd1.TabStop = true;
            this.rboAnd1.Text = "'And'";
            this.rboAnd1.UseVisualStyleBackColor = false;
            this.rboAnd1.CheckedChanged += new System.EventHandler(this.rboAnd1_CheckedChanged);

            // rboOr1
            // 
            this.rboOr1.AutoSize = true;
            this.rboOr1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rboOr1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rboOr1.Location = new System.Drawing.Point(351, 41);
            this.rboOr1.Margin = new System.Windows.Forms.Padding(0);
            this.rboOr1.Name = "rboOr1";
            this.rboOr1.Size = new System.Drawing.Size(70, 28);
            this.rboOr1.TabIndex = 82;
            this.rboOr1.Text = "'Or'";
            this.rboOr1.UseVisualStyleBackColor = false;
            this.rboOr1.CheckedChanged += new System.EventHandler(this.rboOr1_CheckedChanged);

            // 
            // pnlImage
            // 
            this.pnlImage.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlImage.Location = new System.Drawing.Point(866, 69);
            this.pnlImage.Margin = new System.Windows.Forms.Padding(0);
            this.pnlImage.Name = "pnlImage";
            this.pnlImage.Size = new System.Drawing.Size(27, 23);
            this.pnlImage.TabIndex = 115;
            // 
            // tlBottom
            // 
            this.tlBottom.ColumnCount = 12;
            this.tlBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tlBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tlBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 189F));
            this.tlBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tlBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));

            this.tlBottom.Controls.Add(this.lblCloseD, 10, 0);
            this.tlBottom.Controls.Add(this.lblClose, 9, 0);
            this.tlBottom.Controls.Add(this.lblHighD, 6, 0);
            this.tlBottom.Controls.Add(this.lblHigh, 5, 0);
            this.tlBottom.Controls.Add(this.lblOpenD, 4, 0);
            this.tlBottom.Controls.Add(this.lblOpen, 3, 0);
            this.tlBottom.Controls.Add(this.lblSymbolD, 2, 0);
            this.tlBottom.Controls.Add(this.lblSymbol, 1, 0);
            this.tlBottom.Controls.Add(this.lblLow, 7, 0);
            this.tlBottom.Controls.Add(this.lblLowD, 8, 0);
            this.tlBottom.Controls.Add(this.checkBox1, 0, 0);
            this.tlBottom.Controls.Add(this.btnAddtoWatchList, 11, 0);
            this.tlBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlBottom.Location = new System.Drawing.Point(0, 447);
            this.tlBottom.Margin = new System.Windows.Forms.Padding(0);
            this.tlBottom.RowCount = 1;
            this.tlBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tlBottom.Size = new System.Drawing.Size(901, 29);
            this.tlBottom.TabIndex = 87;
            // 
            // lblCloseD
            // 
            this.lblCloseD.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCloseD.AutoSize = true;
            this.lblCloseD.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblCloseD.Location = new System.Drawing.Point(638, 7);
            this.lblCloseD.Margin = new System.Windows.Forms.Padding(0);
            this.lblCloseD.Size = new System.Drawing.Size(19, 14);
            this.lblCloseD.TabIndex = 108;
            // 
            // lblClose
            // 
            this.lblClose.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblClose.AutoSize = true;
            this.lblClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblClose.ForeColor = System.Drawing.Color.Navy;
            this.lblClose.Location = new System.Drawing.Point(603, 7);
            this.lblClose.Margin = new System.Windows.Forms.Padding(0);
            this.lblClose.Size = new System.Drawing.Size(34, 14);
            this.lblClose.TabIndex = 107;
            // 
            // lblHighD
            // 
            this.lblHighD.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHighD.AutoSize = true;
            this.lblHighD.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblHighD.Location = new System.Drawing.Point(428, 7);
            this.lblHighD.Margin = new System.Windows.Forms.Padding(0);
            this.lblHighD.Size = new System.Drawing.Size(19, 14);
            this.lblHighD.TabIndex = 104;
            // 
            // lblHigh
            // 
            this.lblHigh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHigh.AutoSize = true;
            this.lblHigh.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblHigh.ForeColor = System.Drawing.Color.Navy;
            this.lblHigh.Location = new System.Drawing.Point(393, 7);
            this.lblHigh.Margin = new System.Windows.Forms.Padding(0);
            this.lblHigh.Size = new System.Drawing.Size(28, 14);
            this.lblHigh.TabIndex = 103;
            // 
            // lblOpenD
            // 
            this.lblOpenD.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOpenD.AutoSize = true;
            this.lblOpenD.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblOpenD.Location = new System.Drawing.Point(323, 7);
            this.lblOpenD.Margin = new System.Windows.Forms.Padding(0);
            this.lblOpenD.Size = new System.Drawing.Size(19, 14);
            this.lblOpenD.TabIndex = 102;
            // 
            // lblOpen
            // 
            this.lblOpen.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOpen.AutoSize = true;
            this.lblOpen.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblOpen.ForeColor = System.Drawing.Color.Navy;
            this.lblOpen.Location = new System.Drawing.Point(288, 7);
            this.lblOpen.Margin = new System.Windows.Forms.Padding(0);
            this.lblOpen.Size = new System.Drawing.Size(33, 14);
            this.lblOpen.TabIndex = 101;
            // 
            // SymbolD
            // 
            this.lblSymbolD.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSymbolD.AutoSize = true;
            this.lblSymbolD.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblSymbolD.Location = new System.Drawing.Point(99, 7);
            this.lblSymbolD.Margin = new System.Windows.Forms.Padding(0);
            this.lblSymbolD.Name = "lblSymbolD";
            this.lblSymbolD.Size = new System.Drawing.Size(19, 14);
            this.lblSymbolD.TabIndex = 100;
            // 
            // Symbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSymbol.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblSymbol.ForeColor = System.Drawing.Color.Navy;
            this.lblSymbol.Location = new System.Drawing.Point(55, 7);
            this.lblSymbol.Margin = new System.Windows.Forms.Padding(0);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(42, 14);
            this.lblSymbol.TabIndex = 99;
            this.lblSymbol.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // lblLow
            // 
            this.lblLow.AutoSize = true;
            this.lblLow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLow.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblLow.ForeColor = System.Drawing.Color.Navy;
            this.lblLow.Location = new System.Drawing.Point(498, 7);
            this.lblLow.Margin = new System.Windows.Forms.Padding(0);
            this.lblLow.Name = "lblLow";
            this.lblLow.Size = new System.Drawing.Size(29, 14);
            this.lblLow.TabIndex = 105;
            // 
            // LowD
            // 
            this.lblLowD.AutoSize = true;
            this.lblLowD.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLowD.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblLowD.Location = new System.Drawing.Point(533, 7);
            this.lblLowD.Margin = new System.Windows.Forms.Padding(0);
            this.lblLowD.Name = "lblLowD";
            this.lblLowD.Size = new System.Drawing.Size(19, 14);
            this.lblLowD.TabIndex = 106;
            // 
            // CheckBox1
            // 
            this.checkBox1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(3, 5);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(47, 18);
            this.checkBox1.TabIndex = 110;
            this.checkBox1.Text = "&Live";
            this.checkBox1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // btnAddtoWatchList
            // 
            this.btnAddtoWatchList.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAddtoWatchList.BackColor = System.Drawing.SystemColors.Control;
            this.btnAddtoWatchList.FlatAppearance.BorderColor = System.Drawing.Color.Green;
            this.btnAddtoWatchList.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Green;
            this.btnAddtoWatchList.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btnAddtoWatchList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAddtoWatchList.Location = new System.Drawing.Point(800, 3);
            this.btnAddtoWatchList.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.btnAddtoWatchList.Name = "btnAddtoWatchList";
            this.btnAddtoWatchList.Size = new System.Drawing.Size(100, 23);
            this.btnAddtoWatchList.TabIndex = 109;
            this.btnAddtoWatchList.Text = "Add to Watchlist";
            this.btnAddtoWatchList.UseVisualStyleBackColor = true;
            this.btnAddtoWatchList.Click += new System.EventHandler(this.btnAddtoWatchList_Click);
            // 
            // lblTime
            // 
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTime.ForeColor = System.Drawing.Color.Black;
            this.lblTime.Location = new System.Drawing.Point(0, 92);
            this.lblTime.Margin = new System.Windows.Forms.Padding(0);
            this.lblTime.Name = "lblTime";
            this.lblTime.AutoSize = true;
            this.lblTime.Size = new System.Drawing.Size(901, 18);
            this.lblTime.TabIndex = 89;
            this.lblTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // contList
            // 
            this.pnlTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlTable.Location = new System.Drawing.Point(0, 110);
            this.pnlTable.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTable.Name = "contList";
            this.pnlTable.Size = new System.Drawing.Size(901, 337);
            this.pnlTable.TabIndex = 90;
            // 
            // timer
            // 
            this.timer1.Interval = 15000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblTime, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tlTop, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlTable, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tlBottom, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(901, 476);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // OppurtunityFinder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ClientSize = new System.Drawing.Size(901, 506);
            this.Name = "OppurtunityFinder";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.tableContainer.ResumeLayout(false);
            this.tlTop.ResumeLayout(false);
            this.tlTop.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tlBottom.ResumeLayout(false);
            this.tlBottom.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
