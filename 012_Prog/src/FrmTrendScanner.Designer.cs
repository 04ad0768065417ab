namespace Prog
{
    partial class FrmTrendScanner
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabCtrlTS;
        private System.Windows.Forms.TabPage tbBullish;
        private Core.CPanel pnlBullResult;
        private Core.CTableLayoutPanel tblLayPnlBullCond;
        private Core.CCheckBox chkRCPDHigh;
        private Core.CFlowLayoutPanel flwLayPnlCond1;
        private Core.CCheckBox chkOpenHigh;
        private Core.InputPrice txtOGUP;
        private Core.CLabel label1;
        private Core.CFlowLayoutPanel flwLayPnlCond2;
        private Core.CCheckBox chkPDayFPHigh;
        private Core.InputPrice txtRCAbovePDayClose;
        private Core.CLabel label2;
        private Core.CFlowLayoutPanel flwLayPnlCond4;
        private Core.CCheckBox chkBullMA;
        private Core.InputPrice txtBullPrice;
        private Core.CLabel label4;
        private System.Windows.Forms.ComboBox cboBullDays;
        private Core.CLabel label3;
        private Core.CCheckBox chkLtpAopavg;
        private Core.CFlowLayoutPanel flpBreachedRes;
        private Core.CCheckBox chkResLevel;
        private System.Windows.Forms.ComboBox cboResLevel;
        private System.Windows.Forms.ComboBox cboResPrd;
        private System.Windows.Forms.TabPage tbBearish;
        private Core.CPanel pnlBearResult;
        private Core.CTableLayoutPanel tblLayPnlBearCond;
        private Core.CFlowLayoutPanel flowLayoutPanel3;
        private Core.CCheckBox chkBearMA;
        private Core.InputPrice txtBearPrice;
        private Core.CLabel label8;
        private System.Windows.Forms.ComboBox cboBeardays;
        private Core.CLabel label7;
        private Core.CCheckBox chkRCPDLow;
        private Core.CFlowLayoutPanel flowLayoutPanel1;
        private Core.CCheckBox chkOpenLow;
        private Core.InputPrice txtOGDown;
        private Core.CLabel label5;
        private Core.CFlowLayoutPanel flowLayoutPanel2;
        private Core.CCheckBox chkPDayFPLow;
        private Core.InputPrice txtRCBelowPDClose;
        private Core.CLabel label6;
        private Core.CCheckBox chkLtpBopavg;
        private Core.CFlowLayoutPanel flowLayoutPanel9;
        private Core.CCheckBox chkSupLevel;
        private System.Windows.Forms.ComboBox cboSuplevel;
        private System.Windows.Forms.ComboBox cboSupPrd;
        private System.Windows.Forms.TabPage tbOthers;
        private Core.CPanel pnlOthersRes;
        private Core.CTableLayoutPanel tblLayPnlOTcond;
        private Core.CFlowLayoutPanel flowLayoutPanel8;
        private Core.CCheckBox chkLowper;
        private System.Windows.Forms.TextBox txtOILow;
        private Core.CLabel label14;
        private Core.CFlowLayoutPanel flowLayoutPanel7;
        private Core.CCheckBox chkGreaterper;
        private System.Windows.Forms.TextBox txtOIHigh;
        private Core.CLabel label13;
        private System.Windows.Forms.TabPage tbAll;
        private Core.CPanel pnlAllresult;
        private System.Windows.Forms.ComboBox cboIndices;
        private System.Windows.Forms.ComboBox cboXch;
        private System.Windows.Forms.Button btnApply;
        private Core.CCheckBox chkHide;
        private System.Windows.Forms.ErrorProvider epBullish;
        private System.Windows.Forms.ErrorProvider epBearish;
        private Core.CTableLayoutPanel tblLayPnlMain;
        private System.Windows.Forms.Button btnSymList;
        private System.Windows.Forms.Button btnAddtoWatchlist;
        private Core.CTableLayoutPanel tableLayoutPanel2;
        private Core.CPanel panel1;
        private Core.CTableLayoutPanel tableLayoutPanel1;
        private Core.CCheckBox checkBox1;
        private Core.CFlowLayoutPanel flowLayoutPanel4;
        private Core.CCheckBox checkBox2;
        private Core.InputPrice inputPrice1;
        private Core.CLabel label9;
        private Core.CFlowLayoutPanel flowLayoutPanel5;
        private Core.CCheckBox checkBox3;
        private Core.InputPrice inputPrice2;
        private Core.CLabel label10;
        private Core.CFlowLayoutPanel flowLayoutPanel6;
        private Core.CCheckBox checkBox4;
        private Core.InputPrice inputPrice3;
        private Core.CLabel label11;
        private System.Windows.Forms.ComboBox comboBox1;
        private Core.CLabel label12;
        private Core.CCheckBox checkBox5;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTrendScanner));
            this.components = new System.ComponentModel.Container();
            this.tabCtrlTS = new System.Windows.Forms.TabControl();
            this.tbBullish = new System.Windows.Forms.TabPage();
            this.tblLayPnlBullCond = new Core.CTableLayoutPanel(this.components);
            this.chkRCPDHigh = new Core.CCheckBox();
            this.flwLayPnlCond1 = new Core.CFlowLayoutPanel(this.components);
            this.chkOpenHigh = new Core.CCheckBox();
            this.txtOGUP = new Core.InputPrice();
            this.label1 = new Core.CLabel();
            this.flwLayPnlCond2 = new Core.CFlowLayoutPanel(this.components);
            this.chkPDayFPHigh = new Core.CCheckBox();
            this.txtRCAbovePDayClose = new Core.InputPrice();
            this.label2 = new Core.CLabel();
            this.flwLayPnlCond4 = new Core.CFlowLayoutPanel(this.components);
            this.chkBullMA = new Core.CCheckBox();
            this.txtBullPrice = new Core.InputPrice();
            this.label4 = new Core.CLabel();
            this.cboBullDays = new System.Windows.Forms.ComboBox();
            this.label3 = new Core.CLabel();
            this.chkLtpAopavg = new Core.CCheckBox();
            this.flpBreachedRes = new Core.CFlowLayoutPanel(this.components);
            this.chkResLevel = new Core.CCheckBox();
            this.cboResLevel = new System.Windows.Forms.ComboBox();
            this.cboResPrd = new System.Windows.Forms.ComboBox();
            this.pnlBullResult = new Core.CPanel();
            this.tbBearish = new System.Windows.Forms.TabPage();
            this.tblLayPnlBearCond = new Core.CTableLayoutPanel(this.components);
            this.flowLayoutPanel3 = new Core.CFlowLayoutPanel(this.components);
            this.chkBearMA = new Core.CCheckBox();
            this.txtBearPrice = new Core.InputPrice();
            this.label8 = new Core.CLabel();
            this.cboBeardays = new System.Windows.Forms.ComboBox();
            this.label7 = new Core.CLabel();
            this.chkRCPDLow = new Core.CCheckBox();
            this.flowLayoutPanel1 = new Core.CFlowLayoutPanel(this.components);
            this.chkOpenLow = new Core.CCheckBox();
            this.txtOGDown = new Core.InputPrice();
            this.label5 = new Core.CLabel();
            this.flowLayoutPanel2 = new Core.CFlowLayoutPanel(this.components);
            this.chkPDayFPLow = new Core.CCheckBox();
            this.txtRCBelowPDClose = new Core.InputPrice();
            this.label6 = new Core.CLabel();
            this.chkLtpBopavg = new Core.CCheckBox();
            this.flowLayoutPanel9 = new Core.CFlowLayoutPanel(this.components);
            this.chkSupLevel = new Core.CCheckBox();
            this.cboSuplevel = new System.Windows.Forms.ComboBox();
            this.cboSupPrd = new System.Windows.Forms.ComboBox();
            this.pnlBearResult = new Core.CPanel();
            this.tbOthers = new System.Windows.Forms.TabPage();
            this.tblLayPnlOTcond = new Core.CTableLayoutPanel(this.components);
            this.flowLayoutPanel8 = new Core.CFlowLayoutPanel(this.components);
            this.chkLowper = new Core.CCheckBox();
            this.txtOILow = new System.Windows.Forms.TextBox();
            this.label14 = new Core.CLabel();
            this.flowLayoutPanel7 = new Core.CFlowLayoutPanel(this.components);
            this.chkGreaterper = new Core.CCheckBox();
            this.txtOIHigh = new System.Windows.Forms.TextBox();
            this.label13 = new Core.CLabel();
            this.pnlOthersRes = new Core.CPanel();
            this.tbAll = new System.Windows.Forms.TabPage();
            this.pnlAllresult = new Core.CPanel();
            this.cboIndices = new System.Windows.Forms.ComboBox();
            this.cboXch = new System.Windows.Forms.ComboBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.chkHide = new Core.CCheckBox();
            this.epBullish = new System.Windows.Forms.ErrorProvider(this.components);
            this.epBearish = new System.Windows.Forms.ErrorProvider(this.components);
            this.tblLayPnlMain = new Core.CTableLayoutPanel(this.components);
            this.btnSymList = new System.Windows.Forms.Button();
            this.btnAddtoWatchlist = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new Core.CTableLayoutPanel(this.components);
            this.panel1 = new Core.CPanel();
            this.tableLayoutPanel1 = new Core.CTableLayoutPanel(this.components);
            this.checkBox1 = new Core.CCheckBox();
            this.flowLayoutPanel4 = new Core.CFlowLayoutPanel(this.components);
            this.checkBox2 = new Core.CCheckBox();
            this.inputPrice1 = new Core.InputPrice();
            this.label9 = new Core.CLabel();
            this.flowLayoutPanel5 = new Core.CFlowLayoutPanel(this.components);
            this.checkBox3 = new Core.CCheckBox();
            this.inputPrice2 = new Core.InputPrice();
            this.label10 = new Core.CLabel();
            this.flowLayoutPanel6 = new Core.CFlowLayoutPanel(this.components);
            this.checkBox4 = new Core.CCheckBox();
            this.inputPrice3 = new Core.InputPrice();
            this.label11 = new Core.CLabel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label12 = new Core.CLabel();
            this.checkBox5 = new Core.CCheckBox();
            this.tableContainer.SuspendLayout();
            this.tabCtrlTS.SuspendLayout();
            this.tbBullish.SuspendLayout();
            this.tblLayPnlBullCond.SuspendLayout();
            this.flwLayPnlCond1.SuspendLayout();
            this.flwLayPnlCond2.SuspendLayout();
            this.flwLayPnlCond4.SuspendLayout();
            this.flpBreachedRes.SuspendLayout();
            this.tbBearish.SuspendLayout();
            this.tblLayPnlBearCond.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel9.SuspendLayout();
            this.tbOthers.SuspendLayout();
            this.tblLayPnlOTcond.SuspendLayout();
            this.flowLayoutPanel8.SuspendLayout();
            this.flowLayoutPanel7.SuspendLayout();
            this.tbAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.epBullish)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.epBearish)).BeginInit();
            this.tblLayPnlMain.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolBarContainer
            // 
            this.ToolBarContainer.Size = new System.Drawing.Size(754, 28);
            // 
            // tableContainer
            // 
            this.tableContainer.Controls.Add(this.tblLayPnlMain);
            this.tableContainer.Controls.Add(this.tableLayoutPanel2);
            this.tableContainer.Location = new System.Drawing.Point(0, 28);
            this.tableContainer.Size = new System.Drawing.Size(754, 374);
            // 
            // tabCtrlTS
            // 
            this.tabCtrlTS.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabCtrlTS.Controls.Add(this.tbBullish);
            this.tabCtrlTS.Controls.Add(this.tbBearish);
            this.tabCtrlTS.Controls.Add(this.tbOthers);
            this.tabCtrlTS.Controls.Add(this.tbAll);
            this.tabCtrlTS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrlTS.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabCtrlTS.ItemSize = new System.Drawing.Size(58, 19);
            this.tabCtrlTS.Location = new System.Drawing.Point(0, 0);
            this.tabCtrlTS.Margin = new System.Windows.Forms.Padding(0);
            this.tabCtrlTS.Name = "tabCtrlTS";
            this.tabCtrlTS.Padding = new System.Drawing.Point(0, 0);
            this.tabCtrlTS.SelectedIndex = 0;
            this.tabCtrlTS.Size = new System.Drawing.Size(750, 345);
            this.tabCtrlTS.TabIndex = 0;
            this.tabCtrlTS.SelectedIndexChanged += new System.EventHandler(this.tabCtrlTS_SelectedIndexChanged);
            // 
            // tbBullish
            // 
            this.tbBullish.Controls.Add(this.pnlBullResult);
            this.tbBullish.Controls.Add(this.tblLayPnlBullCond);
            this.tbBullish.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBullish.Location = new System.Drawing.Point(4, 4);
            this.tbBullish.Margin = new System.Windows.Forms.Padding(0);
            this.tbBullish.Name = "tbBullish";
            this.tbBullish.Size = new System.Drawing.Size(742, 318);
            this.tbBullish.TabIndex = 0;
            this.tbBullish.Text = resources.GetString("tbBullish.Text");
            // 
            // tblLayPnlBullCond
            // 
            this.tblLayPnlBullCond.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tblLayPnlBullCond.ColumnCount = 3;
            this.tblLayPnlBullCond.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 164F));
            this.tblLayPnlBullCond.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 225F));
            this.tblLayPnlBullCond.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 315F));
            this.tblLayPnlBullCond.Controls.Add(this.chkRCPDHigh, 0, 1);
            this.tblLayPnlBullCond.Controls.Add(this.flwLayPnlCond1, 0, 0);
            this.tblLayPnlBullCond.Controls.Add(this.flwLayPnlCond2, 1, 0);
            this.tblLayPnlBullCond.Controls.Add(this.flwLayPnlCond4, 1, 1);
            this.tblLayPnlBullCond.Controls.Add(this.chkLtpAopavg, 2, 1);
            this.tblLayPnlBullCond.Controls.Add(this.flpBreachedRes, 2, 0);
            this.tblLayPnlBullCond.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblLayPnlBullCond.Location = new System.Drawing.Point(0, 0);
            this.tblLayPnlBullCond.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.tblLayPnlBullCond.Name = "tblLayPnlBullCond";
            this.tblLayPnlBullCond.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.tblLayPnlBullCond.RowCount = 2;
            this.tblLayPnlBullCond.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tblLayPnlBullCond.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tblLayPnlBullCond.Size = new System.Drawing.Size(742, 46);
            this.tblLayPnlBullCond.TabIndex = 1;
            // 
            // chkRCPDHigh
            // 
            this.chkRCPDHigh.AutoSize = true;
            this.chkRCPDHigh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkRCPDHigh.Location = new System.Drawing.Point(0, 24);
            this.chkRCPDHigh.Margin = new System.Windows.Forms.Padding(0);
            this.chkRCPDHigh.Name = "chkRCPDHigh";
            this.chkRCPDHigh.Size = new System.Drawing.Size(164, 23);
            this.chkRCPDHigh.TabIndex = 2;
            this.chkRCPDHigh.Text = resources.GetString("chkRCPDHigh.Text");
            this.chkRCPDHigh.UseVisualStyleBackColor = true;
            // 
            // flwLayPnlCond1
            // 
            this.flwLayPnlCond1.Controls.Add(this.chkOpenHigh);
            this.flwLayPnlCond1.Controls.Add(this.txtOGUP);
            this.flwLayPnlCond1.Controls.Add(this.label1);
            this.flwLayPnlCond1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flwLayPnlCond1.Font = new System.Drawing.Font("Arial", 8.25F);
            this.flwLayPnlCond1.Location = new System.Drawing.Point(0, 1);
            this.flwLayPnlCond1.Margin = new System.Windows.Forms.Padding(0);
            this.flwLayPnlCond1.Name = "flwLayPnlCond1";
            this.flwLayPnlCond1.Size = new System.Drawing.Size(164, 23);
            this.flwLayPnlCond1.TabIndex = 2;
            // 
            // chkOpenHigh
            // 
            this.chkOpenHigh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkOpenHigh.AutoSize = true;
            this.chkOpenHigh.Location = new System.Drawing.Point(0, 2);
            this.chkOpenHigh.Margin = new System.Windows.Forms.Padding(0);
            this.chkOpenHigh.Name = "chkOpenHigh";
            this.chkOpenHigh.Size = new System.Drawing.Size(91, 18);
            this.chkOpenHigh.TabIndex = 0;
            this.chkOpenHigh.Text = resources.GetString("chkOpenHigh.Text");
            this.chkOpenHigh.UseVisualStyleBackColor = true;
            this.chkOpenHigh.CheckedChanged += new System.EventHandler(this.chkOpenHigh_CheckedChanged);
            // 
            // txtOGUP
            // 
            this.txtOGUP.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtOGUP.Location = new System.Drawing.Point(91, 2);
            this.txtOGUP.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.txtOGUP.Precision = 10;
            this.txtOGUP.Name = "txtOGUP";
            this.txtOGUP.Size = new System.Drawing.Size(28, 20);
            this.txtOGUP.TabIndex = 1;
            this.txtOGUP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(119, 4);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // flwLayPnlCond2
            // 
            this.flwLayPnlCond2.Controls.Add(this.chkPDayFPHigh);
            this.flwLayPnlCond2.Controls.Add(this.txtRCAbovePDayClose);
            this.flwLayPnlCond2.Controls.Add(this.label2);
            this.flwLayPnlCond2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flwLayPnlCond2.Font = new System.Drawing.Font("Arial", 8.25F);
            this.flwLayPnlCond2.Location = new System.Drawing.Point(164, 1);
            this.flwLayPnlCond2.Margin = new System.Windows.Forms.Padding(0);
            this.flwLayPnlCond2.Name = "flwLayPnlCond2";
            this.flwLayPnlCond2.Size = new System.Drawing.Size(225, 23);
            this.flwLayPnlCond2.TabIndex = 0;
            // 
            // chkPDayFPHigh
            // 
            this.chkPDayFPHigh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkPDayFPHigh.AutoSize = true;
            this.chkPDayFPHigh.Location = new System.Drawing.Point(0, 2);
            this.chkPDayFPHigh.Margin = new System.Windows.Forms.Padding(0);
            this.chkPDayFPHigh.Name = "chkPDayFPHigh";
            this.chkPDayFPHigh.Size = new System.Drawing.Size(69, 18);
            this.chkPDayFPHigh.TabIndex = 1;
            this.chkPDayFPHigh.Text = resources.GetString("chkPDayFPHigh.Text");
            this.chkPDayFPHigh.UseVisualStyleBackColor = true;
            this.chkPDayFPHigh.CheckedChanged += new System.EventHandler(this.chkPDayFPHigh_CheckedChanged);
            // 
            // txtRCAbovePDayClose
            // 
            this.txtRCAbovePDayClose.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtRCAbovePDayClose.Location = new System.Drawing.Point(69, 2);
            this.txtRCAbovePDayClose.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.txtRCAbovePDayClose.Precision = 10;
            this.txtRCAbovePDayClose.Name = "txtRCAbovePDayClose";
            this.txtRCAbovePDayClose.Size = new System.Drawing.Size(28, 20);
            this.txtRCAbovePDayClose.TabIndex = 0;
            this.txtRCAbovePDayClose.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(97, 4);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(117, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = resources.GetString("label2.Text");
            // 
            // flwLayPnlCond4
            // 
            this.flwLayPnlCond4.Controls.Add(this.chkBullMA);
            this.flwLayPnlCond4.Controls.Add(this.txtBullPrice);
            this.flwLayPnlCond4.Controls.Add(this.label4);
            this.flwLayPnlCond4.Controls.Add(this.cboBullDays);
            this.flwLayPnlCond4.Controls.Add(this.label3);
            this.flwLayPnlCond4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flwLayPnlCond4.Font = new System.Drawing.Font("Arial", 8.25F);
            this.flwLayPnlCond4.Location = new System.Drawing.Point(164, 24);
            this.flwLayPnlCond4.Margin = new System.Windows.Forms.Padding(0);
            this.flwLayPnlCond4.Name = "flwLayPnlCond4";
            this.flwLayPnlCond4.Size = new System.Drawing.Size(225, 23);
            this.flwLayPnlCond4.TabIndex = 0;
            // 
            // chkBullMA
            // 
            this.chkBullMA.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkBullMA.AutoSize = true;
            this.chkBullMA.Location = new System.Drawing.Point(0, 2);
            this.chkBullMA.Margin = new System.Windows.Forms.Padding(0);
            this.chkBullMA.Name = "chkBullMA";
            this.chkBullMA.Size = new System.Drawing.Size(69, 18);
            this.chkBullMA.TabIndex = 4;
            this.chkBullMA.Text = resources.GetString("chkBullMA.Text");
            this.chkBullMA.UseVisualStyleBackColor = true;
            this.chkBullMA.CheckedChanged += new System.EventHandler(this.chkBullMA_CheckedChanged);
            // 
            // txtBullPrice
            // 
            this.txtBullPrice.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtBullPrice.Location = new System.Drawing.Point(69, 2);
            this.txtBullPrice.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.txtBullPrice.Precision = 10;
            this.txtBullPrice.Name = "txtBullPrice";
            this.txtBullPrice.Size = new System.Drawing.Size(28, 20);
            this.txtBullPrice.TabIndex = 5;
            this.txtBullPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(97, 4);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 14);
            this.label4.TabIndex = 8;
            this.label4.Text = resources.GetString("label4.Text");
            // 
            // cboBullDays
            // 
            this.cboBullDays.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboBullDays.FormattingEnabled = true;
            this.cboBullDays.Location = new System.Drawing.Point(147, 0);
            this.cboBullDays.Margin = new System.Windows.Forms.Padding(0);
            this.cboBullDays.Name = "cboBullDays";
            this.cboBullDays.Size = new System.Drawing.Size(44, 22);
            this.cboBullDays.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(191, 4);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 14);
            this.label3.TabIndex = 7;
            this.label3.Text = resources.GetString("label3.Text");
            // 
            // chkLtpAopavg
            // 
            this.chkLtpAopavg.AutoSize = true;
            this.chkLtpAopavg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkLtpAopavg.Location = new System.Drawing.Point(389, 24);
            this.chkLtpAopavg.Margin = new System.Windows.Forms.Padding(0);
            this.chkLtpAopavg.Name = "chkLtpAopavg";
            this.chkLtpAopavg.Size = new System.Drawing.Size(353, 23);
            this.chkLtpAopavg.TabIndex = 9;
            this.chkLtpAopavg.Text = resources.GetString("chkLtpAopavg.Text");
            this.chkLtpAopavg.UseVisualStyleBackColor = true;
            // 
            // flpBreachedRes
            // 
            this.flpBreachedRes.Controls.Add(this.chkResLevel);
            this.flpBreachedRes.Controls.Add(this.cboResLevel);
            this.flpBreachedRes.Controls.Add(this.cboResPrd);
            this.flpBreachedRes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpBreachedRes.Font = new System.Drawing.Font("Arial", 8.25F);
            this.flpBreachedRes.Location = new System.Drawing.Point(389, 2);
            this.flpBreachedRes.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.flpBreachedRes.Name = "flpBreachedRes";
            this.flpBreachedRes.Size = new System.Drawing.Size(353, 22);
            this.flpBreachedRes.TabIndex = 10;
            // 
            // chkResLevel
            // 
            this.chkResLevel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkResLevel.AutoSize = true;
            this.chkResLevel.Location = new System.Drawing.Point(0, 1);
            this.chkResLevel.Margin = new System.Windows.Forms.Padding(0);
            this.chkResLevel.Name = "chkResLevel";
            this.chkResLevel.Size = new System.Drawing.Size(98, 18);
            this.chkResLevel.TabIndex = 4;
            this.chkResLevel.Text = resources.GetString("chkResLevel.Text");
            this.chkResLevel.UseVisualStyleBackColor = true;
            this.chkResLevel.CheckedChanged += new System.EventHandler(this.chkResLevel_CheckedChanged);
            // 
            // cboResLevel
            // 
            this.cboResLevel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboResLevel.FormattingEnabled = true;
            this.cboResLevel.Location = new System.Drawing.Point(98, 0);
            this.cboResLevel.Margin = new System.Windows.Forms.Padding(0);
            this.cboResLevel.Name = "cboResLevel";
            this.cboResLevel.Size = new System.Drawing.Size(65, 22);
            this.cboResLevel.TabIndex = 5;
            // 
            // cboResPrd
            // 
            this.cboResPrd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboResPrd.FormattingEnabled = true;
            this.cboResPrd.Location = new System.Drawing.Point(166, 0);
            this.cboResPrd.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.cboResPrd.Name = "cboResPrd";
            this.cboResPrd.Size = new System.Drawing.Size(65, 22);
            this.cboResPrd.TabIndex = 6;
            this.cboResPrd.SelectedIndexChanged += new System.EventHandler(this.cboResPrd_SelectedIndexChanged);
            // 
            // pnlBullResult
            // 
            this.pnlBullResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBullResult.Location = new System.Drawing.Point(0, 46);
            this.pnlBullResult.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBullResult.Name = "pnlBullResult";
            this.pnlBullResult.Size = new System.Drawing.Size(742, 272);
            this.pnlBullResult.TabIndex = 3;
            // 
            // tbBearish
            // 
            this.tbBearish.Controls.Add(this.pnlBearResult);
            this.tbBearish.Controls.Add(this.tblLayPnlBearCond);
            this.tbBearish.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBearish.Location = new System.Drawing.Point(4, 4);
            this.tbBearish.Margin = new System.Windows.Forms.Padding(0);
            this.tbBearish.Name = "tbBearish";
            this.tbBearish.Size = new System.Drawing.Size(742, 318);
            this.tbBearish.TabIndex = 1;
            this.tbBearish.Text = resources.GetString("tbBearish.Text");
            // 
            // tblLayPnlBearCond
            // 
            this.tblLayPnlBearCond.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tblLayPnlBearCond.ColumnCount = 3;
            this.tblLayPnlBearCond.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 162F));
            this.tblLayPnlBearCond.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 225F));
            this.tblLayPnlBearCond.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 355F));
            this.tblLayPnlBearCond.Controls.Add(this.flowLayoutPanel3, 1, 1);
            this.tblLayPnlBearCond.Controls.Add(this.chkRCPDLow, 0, 1);
            this.tblLayPnlBearCond.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tblLayPnlBearCond.Controls.Add(this.flowLayoutPanel2, 1, 0);
            this.tblLayPnlBearCond.Controls.Add(this.chkLtpBopavg, 2, 1);
            this.tblLayPnlBearCond.Controls.Add(this.flowLayoutPanel9, 2, 0);
            this.tblLayPnlBearCond.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblLayPnlBearCond.Location = new System.Drawing.Point(0, 0);
            this.tblLayPnlBearCond.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.tblLayPnlBearCond.Name = "tblLayPnlBearCond";
            this.tblLayPnlBearCond.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.tblLayPnlBearCond.RowCount = 2;
            this.tblLayPnlBearCond.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tblLayPnlBearCond.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tblLayPnlBearCond.Size = new System.Drawing.Size(742, 46);
            this.tblLayPnlBearCond.TabIndex = 1;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.chkBearMA);
            this.flowLayoutPanel3.Controls.Add(this.txtBearPrice);
            this.flowLayoutPanel3.Controls.Add(this.label8);
            this.flowLayoutPanel3.Controls.Add(this.cboBeardays);
            this.flowLayoutPanel3.Controls.Add(this.label7);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.Font = new System.Drawing.Font("Arial", 8.25F);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(162, 24);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(225, 23);
            this.flowLayoutPanel3.TabIndex = 0;
            // 
            // chkBearMA
            // 
            this.chkBearMA.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkBearMA.AutoSize = true;
            this.chkBearMA.Location = new System.Drawing.Point(0, 2);
            this.chkBearMA.Margin = new System.Windows.Forms.Padding(0);
            this.chkBearMA.Name = "chkBearMA";
            this.chkBearMA.Size = new System.Drawing.Size(69, 18);
            this.chkBearMA.TabIndex = 4;
            this.chkBearMA.Text = resources.GetString("chkBearMA.Text");
            this.chkBearMA.UseVisualStyleBackColor = true;
            this.chkBearMA.CheckedChanged += new System.EventHandler(this.chkBearMA_CheckedChanged);
            // 
            // txtBearPrice
            // 
            this.txtBearPrice.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtBearPrice.Location = new System.Drawing.Point(69, 2);
            this.txtBearPrice.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.txtBearPrice.Precision = 10;
            this.txtBearPrice.Name = "txtBearPrice";
            this.txtBearPrice.Size = new System.Drawing.Size(28, 20);
            this.txtBearPrice.TabIndex = 5;
            this.txtBearPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(97, 4);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 14);
            this.label8.TabIndex = 8;
            this.label8.Text = resources.GetString("label8.Text");
            // 
            // cboBeardays
            // 
            this.cboBeardays.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboBeardays.FormattingEnabled = true;
            this.cboBeardays.Location = new System.Drawing.Point(147, 0);
            this.cboBeardays.Margin = new System.Windows.Forms.Padding(0);
            this.cboBeardays.Name = "cboBeardays";
            this.cboBeardays.Size = new System.Drawing.Size(44, 22);
            this.cboBeardays.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(191, 4);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(30, 14);
            this.label7.TabIndex = 7;
            this.label7.Text = resources.GetString("label7.Text");
            // 
            // chkRCPDLow
            // 
            this.chkRCPDLow.AutoSize = true;
            this.chkRCPDLow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkRCPDLow.Location = new System.Drawing.Point(0, 24);
            this.chkRCPDLow.Margin = new System.Windows.Forms.Padding(0);
            this.chkRCPDLow.Name = "chkRCPDLow";
            this.chkRCPDLow.Size = new System.Drawing.Size(162, 23);
            this.chkRCPDLow.TabIndex = 1;
            this.chkRCPDLow.Text = resources.GetString("chkRCPDLow.Text");
            this.chkRCPDLow.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.chkOpenLow);
            this.flowLayoutPanel1.Controls.Add(this.txtOGDown);
            this.flowLayoutPanel1.Controls.Add(this.label5);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Font = new System.Drawing.Font("Arial", 8.25F);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 1);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(162, 23);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // chkOpenLow
            // 
            this.chkOpenLow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkOpenLow.AutoSize = true;
            this.chkOpenLow.Location = new System.Drawing.Point(0, 2);
            this.chkOpenLow.Margin = new System.Windows.Forms.Padding(0);
            this.chkOpenLow.Name = "chkOpenLow";
            this.chkOpenLow.Size = new System.Drawing.Size(107, 18);
            this.chkOpenLow.TabIndex = 0;
            this.chkOpenLow.Text = resources.GetString("chkOpenLow.Text");
            this.chkOpenLow.UseVisualStyleBackColor = true;
            this.chkOpenLow.CheckedChanged += new System.EventHandler(this.chkOpenLow_CheckedChanged);
            // 
            // txtOGDown
            // 
            this.txtOGDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtOGDown.Location = new System.Drawing.Point(107, 2);
            this.txtOGDown.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.txtOGDown.Precision = 10;
            this.txtOGDown.Name = "txtOGDown";
            this.txtOGDown.Size = new System.Drawing.Size(28, 20);
            this.txtOGDown.TabIndex = 1;
            this.txtOGDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(135, 4);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 14);
            this.label5.TabIndex = 2;
            this.label5.Text = resources.GetString("label5.Text");
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.chkPDayFPLow);
            this.flowLayoutPanel2.Controls.Add(this.txtRCBelowPDClose);
            this.flowLayoutPanel2.Controls.Add(this.label6);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Font = new System.Drawing.Font("Arial", 8.25F);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(162, 1);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(225, 23);
            this.flowLayoutPanel2.TabIndex = 7;
            // 
            // chkPDayFPLow
            // 
            this.chkPDayFPLow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkPDayFPLow.AutoSize = true;
            this.chkPDayFPLow.Location = new System.Drawing.Point(0, 2);
            this.chkPDayFPLow.Margin = new System.Windows.Forms.Padding(0);
            this.chkPDayFPLow.Name = "chkPDayFPLow";
            this.chkPDayFPLow.Size = new System.Drawing.Size(69, 18);
            this.chkPDayFPLow.TabIndex = 2;
            this.chkPDayFPLow.Text = resources.GetString("chkPDayFPLow.Text");
            this.chkPDayFPLow.UseVisualStyleBackColor = true;
            this.chkPDayFPLow.CheckedChanged += new System.EventHandler(this.chkPDayFPLow_CheckedChanged);
            // 
            // txtRCBelowPDClose
            // 
            this.txtRCBelowPDClose.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtRCBelowPDClose.Location = new System.Drawing.Point(69, 2);
            this.txtRCBelowPDClose.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.txtRCBelowPDClose.Precision = 10;
            this.txtRCBelowPDClose.Name = "txtRCBelowPDClose";
            this.txtRCBelowPDClose.Size = new System.Drawing.Size(28, 20);
            this.txtRCBelowPDClose.TabIndex = 0;
            this.txtRCBelowPDClose.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(97, 4);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(117, 14);
            this.label6.TabIndex = 3;
            this.label6.Text = resources.GetString("label6.Text");
            // 
            // chkLtpBopavg
            // 
            this.chkLtpBopavg.AutoSize = true;
            this.chkLtpBopavg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkLtpBopavg.Location = new System.Drawing.Point(387, 24);
            this.chkLtpBopavg.Margin = new System.Windows.Forms.Padding(0);
            this.chkLtpBopavg.Name = "chkLtpBopavg";
            this.chkLtpBopavg.Size = new System.Drawing.Size(355, 23);
            this.chkLtpBopavg.TabIndex = 9;
            this.chkLtpBopavg.Text = resources.GetString("chkLtpBopavg.Text");
            this.chkLtpBopavg.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel9
            // 
            this.flowLayoutPanel9.Controls.Add(this.chkSupLevel);
            this.flowLayoutPanel9.Controls.Add(this.cboSuplevel);
            this.flowLayoutPanel9.Controls.Add(this.cboSupPrd);
            this.flowLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel9.Font = new System.Drawing.Font("Arial", 8.25F);
            this.flowLayoutPanel9.Location = new System.Drawing.Point(387, 1);
            this.flowLayoutPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel9.Name = "flowLayoutPanel9";
            this.flowLayoutPanel9.Size = new System.Drawing.Size(355, 23);
            this.flowLayoutPanel9.TabIndex = 10;
            // 
            // chkSupLevel
            // 
            this.chkSupLevel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkSupLevel.AutoSize = true;
            this.chkSupLevel.Location = new System.Drawing.Point(0, 2);
            this.chkSupLevel.Margin = new System.Windows.Forms.Padding(0);
            this.chkSupLevel.Name = "chkSupLevel";
            this.chkSupLevel.Size = new System.Drawing.Size(98, 18);
            this.chkSupLevel.TabIndex = 9;
            this.chkSupLevel.Text = resources.GetString("chkSupLevel.Text");
            this.chkSupLevel.UseVisualStyleBackColor = true;
            this.chkSupLevel.CheckedChanged += new System.EventHandler(this.chkSupLevel_CheckedChanged);
            // 
            // cboSuplevel
            // 
            this.cboSuplevel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboSuplevel.FormattingEnabled = true;
            this.cboSuplevel.Location = new System.Drawing.Point(98, 0);
            this.cboSuplevel.Margin = new System.Windows.Forms.Padding(0);
            this.cboSuplevel.Name = "cboSuplevel";
            this.cboSuplevel.Size = new System.Drawing.Size(65, 22);
            this.cboSuplevel.TabIndex = 10;
            // 
            // cboSupPrd
            // 
            this.cboSupPrd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboSupPrd.FormattingEnabled = true;
            this.cboSupPrd.Location = new System.Drawing.Point(166, 0);
            this.cboSupPrd.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.cboSupPrd.Name = "cboSupPrd";
            this.cboSupPrd.Size = new System.Drawing.Size(65, 22);
            this.cboSupPrd.TabIndex = 11;
            this.cboSupPrd.SelectedIndexChanged += new System.EventHandler(this.cboSupPrd_SelectedIndexChanged);
            // 
            // pnlBearResult
            // 
            this.pnlBearResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBearResult.Location = new System.Drawing.Point(0, 46);
            this.pnlBearResult.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBearResult.Name = "pnlBearResult";
            this.pnlBearResult.Size = new System.Drawing.Size(742, 272);
            this.pnlBearResult.TabIndex = 2;
            // 
            // tbOthers
            // 
            this.tbOthers.Controls.Add(this.pnlOthersRes);
            this.tbOthers.Controls.Add(this.tblLayPnlOTcond);
            this.tbOthers.Location = new System.Drawing.Point(4, 4);
            this.tbOthers.Margin = new System.Windows.Forms.Padding(0);
            this.tbOthers.Name = "tbOthers";
            this.tbOthers.Size = new System.Drawing.Size(742, 318);
            this.tbOthers.TabIndex = 2;
            this.tbOthers.Text = resources.GetString("tbOthers.Text");
            this.tbOthers.UseVisualStyleBackColor = true;
            // 
            // tblLayPnlOTcond
            // 
            this.tblLayPnlOTcond.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tblLayPnlOTcond.ColumnCount = 2;
            this.tblLayPnlOTcond.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tblLayPnlOTcond.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayPnlOTcond.Controls.Add(this.flowLayoutPanel8, 0, 0);
            this.tblLayPnlOTcond.Controls.Add(this.flowLayoutPanel7, 0, 0);
            this.tblLayPnlOTcond.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblLayPnlOTcond.Location = new System.Drawing.Point(0, 0);
            this.tblLayPnlOTcond.Margin = new System.Windows.Forms.Padding(0);
            this.tblLayPnlOTcond.Name = "tblLayPnlOTcond";
            this.tblLayPnlOTcond.RowCount = 1;
            this.tblLayPnlOTcond.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tblLayPnlOTcond.Size = new System.Drawing.Size(742, 27);
            this.tblLayPnlOTcond.TabIndex = 2;
            // 
            // flowLayoutPanel8
            // 
            this.flowLayoutPanel8.Controls.Add(this.chkLowper);
            this.flowLayoutPanel8.Controls.Add(this.txtOILow);
            this.flowLayoutPanel8.Controls.Add(this.label14);
            this.flowLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel8.Font = new System.Drawing.Font("Arial", 8.25F);
            this.flowLayoutPanel8.Location = new System.Drawing.Point(160, 0);
            this.flowLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            this.flowLayoutPanel8.Size = new System.Drawing.Size(582, 27);
            this.flowLayoutPanel8.TabIndex = 3;
            // 
            // chkLowper
            // 
            this.chkLowper.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkLowper.AutoSize = true;
            this.chkLowper.Location = new System.Drawing.Point(0, 4);
            this.chkLowper.Margin = new System.Windows.Forms.Padding(0);
            this.chkLowper.Name = "chkLowper";
            this.chkLowper.Size = new System.Drawing.Size(96, 18);
            this.chkLowper.TabIndex = 0;
            this.chkLowper.Text = resources.GetString("chkLowper.Text");
            this.chkLowper.UseVisualStyleBackColor = true;
            this.chkLowper.CheckedChanged += new System.EventHandler(this.chkLowper_CheckedChanged);
            // 
            // txtOILow
            // 
            this.txtOILow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtOILow.Location = new System.Drawing.Point(99, 3);
            this.txtOILow.Name = "txtOILow";
            this.txtOILow.Size = new System.Drawing.Size(28, 20);
            this.txtOILow.TabIndex = 3;
            this.txtOILow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOILow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOIHigh_KeyDown);
            this.txtOILow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOIHigh_KeyPress);
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(130, 6);
            this.label14.Margin = new System.Windows.Forms.Padding(0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(17, 14);
            this.label14.TabIndex = 2;
            this.label14.Text = resources.GetString("label14.Text");
            // 
            // flowLayoutPanel7
            // 
            this.flowLayoutPanel7.Controls.Add(this.chkGreaterper);
            this.flowLayoutPanel7.Controls.Add(this.txtOIHigh);
            this.flowLayoutPanel7.Controls.Add(this.label13);
            this.flowLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel7.Font = new System.Drawing.Font("Arial", 8.25F);
            this.flowLayoutPanel7.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            this.flowLayoutPanel7.Size = new System.Drawing.Size(160, 27);
            this.flowLayoutPanel7.TabIndex = 2;
            // 
            // chkGreaterper
            // 
            this.chkGreaterper.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkGreaterper.AutoSize = true;
            this.chkGreaterper.Location = new System.Drawing.Point(0, 4);
            this.chkGreaterper.Margin = new System.Windows.Forms.Padding(0);
            this.chkGreaterper.Name = "chkGreaterper";
            this.chkGreaterper.Size = new System.Drawing.Size(102, 18);
            this.chkGreaterper.TabIndex = 0;
            this.chkGreaterper.Text = resources.GetString("chkGreaterper.Text");
            this.chkGreaterper.UseVisualStyleBackColor = true;
            this.chkGreaterper.CheckedChanged += new System.EventHandler(this.chkGreaterper_CheckedChanged);
            // 
            // txtOIHigh
            // 
            this.txtOIHigh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtOIHigh.Location = new System.Drawing.Point(105, 3);
            this.txtOIHigh.Name = "txtOIHigh";
            this.txtOIHigh.Size = new System.Drawing.Size(28, 20);
            this.txtOIHigh.TabIndex = 3;
            this.txtOIHigh.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOIHigh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOIHigh_KeyDown);
            this.txtOIHigh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOIHigh_KeyPress);
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(136, 6);
            this.label13.Margin = new System.Windows.Forms.Padding(0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(17, 14);
            this.label13.TabIndex = 2;
            this.label13.Text = resources.GetString("label13.Text");
            // 
            // pnlOthersRes
            // 
            this.pnlOthersRes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlOthersRes.Location = new System.Drawing.Point(0, 27);
            this.pnlOthersRes.Margin = new System.Windows.Forms.Padding(0);
            this.pnlOthersRes.Name = "pnlOthersRes";
            this.pnlOthersRes.Size = new System.Drawing.Size(742, 291);
            this.pnlOthersRes.TabIndex = 4;
            // 
            // tbAll
            // 
            this.tbAll.Controls.Add(this.pnlAllresult);
            this.tbAll.Location = new System.Drawing.Point(4, 4);
            this.tbAll.Name = "tbAll";
            this.tbAll.Padding = new System.Windows.Forms.Padding(3);
            this.tbAll.Size = new System.Drawing.Size(138, 66);
            this.tbAll.TabIndex = 3;
            this.tbAll.Text = resources.GetString("tbAll.Text");
            this.tbAll.UseVisualStyleBackColor = true;
            // 
            // pnlAllresult
            // 
            this.pnlAllresult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAllresult.Location = new System.Drawing.Point(3, 3);
            this.pnlAllresult.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAllresult.Name = "pnlAllresult";
            this.pnlAllresult.Size = new System.Drawing.Size(132, 60);
            this.pnlAllresult.TabIndex = 0;
            // 
            // cboIndices
            // 
            this.cboIndices.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cboIndices.DropDownWidth = 185;
            this.cboIndices.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboIndices.FormattingEnabled = true;
            this.cboIndices.Location = new System.Drawing.Point(384, 3);
            this.cboIndices.Margin = new System.Windows.Forms.Padding(2, 1, 0, 0);
            this.cboIndices.Name = "cboIndices";
            this.cboIndices.Size = new System.Drawing.Size(105, 22);
            this.cboIndices.TabIndex = 6;
            this.cboIndices.SelectedIndexChanged += new System.EventHandler(this.cboIndices_SelectedIndexChanged);
            // 
            // cboXch
            // 
            this.cboXch.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cboXch.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboXch.FormattingEnabled = true;
            this.cboXch.Location = new System.Drawing.Point(317, 3);
            this.cboXch.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.cboXch.Name = "cboXch";
            this.cboXch.Size = new System.Drawing.Size(65, 22);
            this.cboXch.TabIndex = 4;
            this.cboXch.SelectedIndexChanged += new System.EventHandler(this.cboXch_SelectedIndexChanged);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnApply.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnApply.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.ForeColor = System.Drawing.SystemColors.ControlText;
            this.epBearish.SetIconAlignment(this.btnApply, System.Windows.Forms.ErrorIconAlignment.TopLeft);
            this.btnApply.Location = new System.Drawing.Point(491, 2);
            this.btnApply.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(60, 23);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = resources.GetString("btnApply.Text");
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // chkHide
            // 
            this.chkHide.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkHide.AutoSize = true;
            this.chkHide.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkHide.Location = new System.Drawing.Point(5, 5);
            this.chkHide.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.chkHide.Name = "chkHide";
            this.chkHide.Size = new System.Drawing.Size(47, 18);
            this.chkHide.TabIndex = 2;
            this.chkHide.Text = resources.GetString("chkHide.Text");
            this.chkHide.UseVisualStyleBackColor = true;
            this.chkHide.CheckedChanged += new System.EventHandler(this.chkHide_CheckedChanged);
            // 
            // epBullish
            // 
            this.epBullish.ContainerControl = this;
            // 
            // epBearish
            // 
            this.epBearish.ContainerControl = this;
            // 
            // tblLayPnlMain
            // 
            this.tblLayPnlMain.ColumnCount = 1;
            this.tblLayPnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70.13333F));
            this.tblLayPnlMain.Controls.Add(this.tabCtrlTS, 0, 0);
            this.tblLayPnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLayPnlMain.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tblLayPnlMain.Location = new System.Drawing.Point(2, 27);
            this.tblLayPnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblLayPnlMain.Name = "tblLayPnlMain";
            this.tblLayPnlMain.RowCount = 1;
            this.tblLayPnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 44.32433F));
            this.tblLayPnlMain.Size = new System.Drawing.Size(750, 345);
            this.tblLayPnlMain.TabIndex = 1;
            // 
            // btnSymList
            // 
            this.btnSymList.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSymList.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSymList.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSymList.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSymList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSymList.Location = new System.Drawing.Point(695, 2);
            this.btnSymList.Margin = new System.Windows.Forms.Padding(2, 0, 1, 0);
            this.btnSymList.Name = "btnSymList";
            this.btnSymList.Size = new System.Drawing.Size(54, 23);
            this.btnSymList.TabIndex = 8;
            this.btnSymList.Text = resources.GetString("btnSymList.Text");
            this.btnSymList.UseVisualStyleBackColor = true;
            this.btnSymList.Click += new System.EventHandler(this.btnSymList_Click);
            // 
            // btnAddtoWatchlist
            // 
            this.btnAddtoWatchlist.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAddtoWatchlist.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnAddtoWatchlist.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddtoWatchlist.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddtoWatchlist.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAddtoWatchlist.Location = new System.Drawing.Point(575, 2);
            this.btnAddtoWatchlist.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btnAddtoWatchlist.Name = "btnAddtoWatchlist";
            this.btnAddtoWatchlist.Size = new System.Drawing.Size(105, 23);
            this.btnAddtoWatchlist.TabIndex = 7;
            this.btnAddtoWatchlist.Text = resources.GetString("btnAddtoWatchlist.Text");
            this.btnAddtoWatchlist.UseVisualStyleBackColor = true;
            this.btnAddtoWatchlist.Click += new System.EventHandler(this.btnAddtoWatchlist_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 7;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 57F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 67F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanel2.Controls.Add(this.chkHide, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnSymList, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnAddtoWatchlist, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnApply, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.cboIndices, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.cboXch, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(750, 25);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 46);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(742, 272);
            this.panel1.TabIndex = 3;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 290F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel1.Controls.Add(this.checkBox1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel4, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel5, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel6, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkBox5, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(742, 46);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkBox1.ForeColor = System.Drawing.Color.Black;
            this.checkBox1.Location = new System.Drawing.Point(0, 23);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(190, 23);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = resources.GetString("checkBox1.Text");
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.checkBox2);
            this.flowLayoutPanel4.Controls.Add(this.inputPrice1);
            this.flowLayoutPanel4.Controls.Add(this.label9);
            this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel4.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel4.Font = new System.Drawing.Font("Arial", 8.25F);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Padding = new System.Windows.Forms.Padding(1);
            this.flowLayoutPanel4.Size = new System.Drawing.Size(190, 23);
            this.flowLayoutPanel4.TabIndex = 2;
            // 
            // checkBox2
            // 
            this.checkBox2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox2.AutoSize = true;
            this.checkBox2.ForeColor = System.Drawing.Color.Black;
            this.checkBox2.Location = new System.Drawing.Point(97, 3);
            this.checkBox2.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(91, 18);
            this.checkBox2.TabIndex = 0;
            this.checkBox2.Text = resources.GetString("checkBox2.Text");
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // inputPrice1
            // 
            this.inputPrice1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inputPrice1.Location = new System.Drawing.Point(69, 3);
            this.inputPrice1.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.inputPrice1.Precision = 10;
            this.inputPrice1.Name = "inputPrice1";
            this.inputPrice1.Size = new System.Drawing.Size(28, 20);
            this.inputPrice1.TabIndex = 1;
            this.inputPrice1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(52, 5);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 14);
            this.label9.TabIndex = 2;
            this.label9.Text = resources.GetString("label9.Text");
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Controls.Add(this.checkBox3);
            this.flowLayoutPanel5.Controls.Add(this.inputPrice2);
            this.flowLayoutPanel5.Controls.Add(this.label10);
            this.flowLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel5.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel5.Font = new System.Drawing.Font("Arial", 8.25F);
            this.flowLayoutPanel5.Location = new System.Drawing.Point(190, 0);
            this.flowLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Padding = new System.Windows.Forms.Padding(1);
            this.flowLayoutPanel5.Size = new System.Drawing.Size(290, 23);
            this.flowLayoutPanel5.TabIndex = 0;
            // 
            // checkBox3
            // 
            this.checkBox3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox3.AutoSize = true;
            this.checkBox3.ForeColor = System.Drawing.Color.Black;
            this.checkBox3.Location = new System.Drawing.Point(226, 3);
            this.checkBox3.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(62, 18);
            this.checkBox3.TabIndex = 1;
            this.checkBox3.Text = resources.GetString("checkBox3.Text");
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // inputPrice2
            // 
            this.inputPrice2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inputPrice2.Location = new System.Drawing.Point(198, 3);
            this.inputPrice2.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.inputPrice2.Precision = 10;
            this.inputPrice2.Name = "inputPrice2";
            this.inputPrice2.Size = new System.Drawing.Size(28, 20);
            this.inputPrice2.TabIndex = 0;
            this.inputPrice2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(69, 5);
            this.label10.Margin = new System.Windows.Forms.Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(129, 14);
            this.label10.TabIndex = 2;
            this.label10.Text = resources.GetString("label10.Text");
            // 
            // flowLayoutPanel6
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel6, 2);
            this.flowLayoutPanel6.Controls.Add(this.checkBox4);
            this.flowLayoutPanel6.Controls.Add(this.inputPrice3);
            this.flowLayoutPanel6.Controls.Add(this.label11);
            this.flowLayoutPanel6.Controls.Add(this.comboBox1);
            this.flowLayoutPanel6.Controls.Add(this.label12);
            this.flowLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel6.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel6.Font = new System.Drawing.Font("Arial", 8.25F);
            this.flowLayoutPanel6.Location = new System.Drawing.Point(190, 23);
            this.flowLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.Padding = new System.Windows.Forms.Padding(1);
            this.flowLayoutPanel6.Size = new System.Drawing.Size(552, 23);
            this.flowLayoutPanel6.TabIndex = 0;
            // 
            // checkBox4
            // 
            this.checkBox4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox4.AutoSize = true;
            this.checkBox4.ForeColor = System.Drawing.Color.Black;
            this.checkBox4.Location = new System.Drawing.Point(488, 3);
            this.checkBox4.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(62, 18);
            this.checkBox4.TabIndex = 4;
            this.checkBox4.Text = resources.GetString("checkBox4.Text");
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // inputPrice3
            // 
            this.inputPrice3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.inputPrice3.Location = new System.Drawing.Point(460, 3);
            this.inputPrice3.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.inputPrice3.Precision = 10;
            this.inputPrice3.Name = "inputPrice3";
            this.inputPrice3.Size = new System.Drawing.Size(28, 20);
            this.inputPrice3.TabIndex = 5;
            this.inputPrice3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(410, 5);
            this.label11.Margin = new System.Windows.Forms.Padding(0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(50, 14);
            this.label11.TabIndex = 8;
            this.label11.Text = resources.GetString("label11.Text");
            // 
            // comboBox1
            // 
            this.comboBox1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(366, 1);
            this.comboBox1.Margin = new System.Windows.Forms.Padding(0);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(44, 21);
            this.comboBox1.TabIndex = 6;
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(336, 5);
            this.label12.Margin = new System.Windows.Forms.Padding(0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(30, 14);
            this.label12.TabIndex = 7;
            this.label12.Text = resources.GetString("label12.Text");
            // 
            // checkBox5
            // 
            this.checkBox5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBox5.AutoSize = true;
            this.checkBox5.ForeColor = System.Drawing.Color.Black;
            this.checkBox5.Location = new System.Drawing.Point(480, 3);
            this.checkBox5.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(120, 17);
            this.checkBox5.TabIndex = 3;
            this.checkBox5.Text = resources.GetString("checkBox5.Text");
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // FrmTrendScanner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FrmTrendScanner";
            this.ClientSize = new System.Drawing.Size(754, 402);
            this.tableContainer.ResumeLayout(false);
            this.tabCtrlTS.ResumeLayout(false);
            this.tbBullish.ResumeLayout(false);
            this.tblLayPnlBullCond.ResumeLayout(false);
            this.tblLayPnlBullCond.PerformLayout();
            this.flwLayPnlCond1.ResumeLayout(false);
            this.flwLayPnlCond1.PerformLayout();
            this.flwLayPnlCond2.ResumeLayout(false);
            this.flwLayPnlCond2.PerformLayout();
            this.flwLayPnlCond4.ResumeLayout(false);
            this.flwLayPnlCond4.PerformLayout();
            this.flpBreachedRes.ResumeLayout(false);
            this.flpBreachedRes.PerformLayout();
            this.tbBearish.ResumeLayout(false);
            this.tblLayPnlBearCond.ResumeLayout(false);
            this.tblLayPnlBearCond.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel9.ResumeLayout(false);
            this.flowLayoutPanel9.PerformLayout();
            this.tbOthers.ResumeLayout(false);
            this.tblLayPnlOTcond.ResumeLayout(false);
            this.flowLayoutPanel8.ResumeLayout(false);
            this.flowLayoutPanel8.PerformLayout();
            this.flowLayoutPanel7.ResumeLayout(false);
            this.flowLayoutPanel7.PerformLayout();
            this.tbAll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.epBullish)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.epBearish)).EndInit();
            this.tblLayPnlMain.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
