namespace Controls
{
    partial class AutoTrading
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoTrading));
            this.lblSelectWL = new Core.CLabel();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.txt12 = new Core.InputPrice();
            this.lbl13 = new Core.CLabel();
            this.txt13 = new Core.InputPrice();
            this.tblLayPnlMain = new Core.CTableLayoutPanel();
            this.flowLayoutPanel1 = new Core.CFlowLayoutPanel();
            this.btnSelWL = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.tblLayPnlConditions = new Core.CTableLayoutPanel();
            this.flowLayoutPanel9 = new Core.CFlowLayoutPanel();
            this.btnActivateC3 = new System.Windows.Forms.Button();
            this.btnSuspendC3 = new System.Windows.Forms.Button();
            this.btnResetC3 = new System.Windows.Forms.Button();
            this.flowLayoutPanel8 = new Core.CFlowLayoutPanel();
            this.btnActivateC4 = new System.Windows.Forms.Button();
            this.btnSuspendC4 = new System.Windows.Forms.Button();
            this.brnResetC4 = new System.Windows.Forms.Button();
            this.flowLayoutPanel7 = new Core.CFlowLayoutPanel();
            this.lbl41 = new Core.CLabel();
            this.txt41 = new Core.InputPrice();
            this.lbl42 = new Core.CLabel();
            this.lbl43 = new Core.CLabel();
            this.txt42 = new Core.InputPrice();
            this.lbl44 = new Core.CLabel();
            this.flowLayoutPanel2 = new Core.CFlowLayoutPanel();
            this.lbl31 = new Core.CLabel();
            this.txt31 = new Core.InputPrice();
            this.lbl32 = new Core.CLabel();
            this.txt32 = new Core.InputPrice();
            this.lbl33 = new Core.CLabel();
            this.txt33 = new Core.InputPrice();
            this.lbl34 = new Core.CLabel();
            this.pictureBoxC3 = new System.Windows.Forms.PictureBox();
            this.flwLayPnlConditions = new Core.CFlowLayoutPanel();
            this.lbl11 = new Core.CLabel();
            this.txt11 = new Core.InputPrice();
            this.lbl12 = new Core.CLabel();
            this.lbl14 = new Core.CLabel();
            this.flowLayoutPanel3 = new Core.CFlowLayoutPanel();
            this.lbl21 = new Core.CLabel();
            this.txt21 = new Core.InputPrice();
            this.lbl22 = new Core.CLabel();
            this.lbl23 = new Core.CLabel();
            this.txt22 = new Core.InputPrice();
            this.lbl24 = new Core.CLabel();
            this.pictureBoxC2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxC1 = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel4 = new Core.CFlowLayoutPanel();
            this.btnActivateC1 = new System.Windows.Forms.Button();
            this.btnSuspendC1 = new System.Windows.Forms.Button();
            this.btnResetC1 = new System.Windows.Forms.Button();
            this.flowLayoutPanel5 = new Core.CFlowLayoutPanel();
            this.btnActivateC2 = new System.Windows.Forms.Button();
            this.btnSuspendC2 = new System.Windows.Forms.Button();
            this.btnResetC2 = new System.Windows.Forms.Button();
            this.pictureBoxC4 = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel6 = new Core.CFlowLayoutPanel();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.lblStatus = new Core.CLabel();
            this.btnOrders = new System.Windows.Forms.Button();
            this.tblLayPnlMain.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tblLayPnlConditions.SuspendLayout();
            this.flowLayoutPanel9.SuspendLayout();
            this.flowLayoutPanel8.SuspendLayout();
            this.flowLayoutPanel7.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxC3)).BeginInit();
            this.flwLayPnlConditions.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxC2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxC1)).BeginInit();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxC4)).BeginInit();
            this.flowLayoutPanel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSelectWL
            // 
            this.lblSelectWL.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSelectWL.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectWL.Location = new System.Drawing.Point(3, 0);
            this.lblSelectWL.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblSelectWL.Name = "lblSelectWL";
            this.lblSelectWL.Size = new System.Drawing.Size(101, 25);
            this.lblSelectWL.TabIndex = 0;
            this.lblSelectWL.Text = "Select Watchlist";
            this.lblSelectWL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboExchange
            // 
            this.cboExchange.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Location = new System.Drawing.Point(104, 1);
            this.cboExchange.Margin = new System.Windows.Forms.Padding(0);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(125, 22);
            this.cboExchange.TabIndex = 1;
            this.cboExchange.SelectedIndexChanged += new System.EventHandler(this.cboExchange_SelectedIndexChanged);
            // 
            // txt12
            // 
            this.txt12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txt12.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt12.Location = new System.Drawing.Point(224, 0);
            this.txt12.Margin = new System.Windows.Forms.Padding(0);
            this.txt12.MaxLength = 10;
            this.txt12.Name = "txt12";
            this.txt12.Size = new System.Drawing.Size(26, 20);
            this.txt12.TabIndex = 1;
            this.txt12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbl13
            // 
            this.lbl13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl13.AutoSize = true;
            this.lbl13.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl13.Location = new System.Drawing.Point(250, 3);
            this.lbl13.Margin = new System.Windows.Forms.Padding(0);
            this.lbl13.Name = "lbl13";
            this.lbl13.Size = new System.Drawing.Size(76, 14);
            this.lbl13.TabIndex = 1;
            this.lbl13.Text = "% AND Qty >";
            this.lbl13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt13
            // 
            this.txt13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txt13.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt13.Location = new System.Drawing.Point(326, 0);
            this.txt13.Margin = new System.Windows.Forms.Padding(0);
            this.txt13.MaxLength = 10;
            this.txt13.Name = "txt13";
            this.txt13.Size = new System.Drawing.Size(26, 20);
            this.txt13.TabIndex = 2;
            this.txt13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tblLayPnlMain
            // 
            this.tblLayPnlMain.ColumnCount = 2;
            this.tblLayPnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayPnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 184F));
            this.tblLayPnlMain.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tblLayPnlMain.Controls.Add(this.tblLayPnlConditions, 0, 1);
            this.tblLayPnlMain.Controls.Add(this.flowLayoutPanel6, 1, 2);
            this.tblLayPnlMain.Controls.Add(this.lblStatus, 0, 2);
            this.tblLayPnlMain.Controls.Add(this.btnOrders, 1, 0);
            this.tblLayPnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLayPnlMain.Location = new System.Drawing.Point(0, 0);
            this.tblLayPnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblLayPnlMain.Name = "tblLayPnlMain";
            this.tblLayPnlMain.RowCount = 3;
            this.tblLayPnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblLayPnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayPnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tblLayPnlMain.Size = new System.Drawing.Size(639, 255);
            this.tblLayPnlMain.TabIndex = 11;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lblSelectWL);
            this.flowLayoutPanel1.Controls.Add(this.cboExchange);
            this.flowLayoutPanel1.Controls.Add(this.btnSelWL);
            this.flowLayoutPanel1.Controls.Add(this.btnUpdate);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(387, 24);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // btnSelWL
            // 
            this.btnSelWL.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSelWL.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSelWL.Location = new System.Drawing.Point(229, 0);
            this.btnSelWL.Margin = new System.Windows.Forms.Padding(0);
            this.btnSelWL.Name = "btnSelWL";
            this.btnSelWL.Size = new System.Drawing.Size(100, 25);
            this.btnSelWL.TabIndex = 13;
            this.btnSelWL.Tag = "";
            this.btnSelWL.Text = "Select Watchlist";
            this.btnSelWL.UseVisualStyleBackColor = true;
            this.btnSelWL.Click += new System.EventHandler(this.btnSelWL_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnUpdate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdate.Location = new System.Drawing.Point(329, 0);
            this.btnUpdate.Margin = new System.Windows.Forms.Padding(0);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(55, 25);
            this.btnUpdate.TabIndex = 14;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // tblLayPnlConditions
            // 
            this.tblLayPnlConditions.ColumnCount = 3;
            this.tblLayPnlMain.SetColumnSpan(this.tblLayPnlConditions, 2);
            this.tblLayPnlConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tblLayPnlConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 381F));
            this.tblLayPnlConditions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 498F));
            this.tblLayPnlConditions.Controls.Add(this.flowLayoutPanel9, 2, 2);
            this.tblLayPnlConditions.Controls.Add(this.flowLayoutPanel8, 2, 3);
            this.tblLayPnlConditions.Controls.Add(this.flowLayoutPanel7, 1, 3);
            this.tblLayPnlConditions.Controls.Add(this.flowLayoutPanel2, 1, 2);
            this.tblLayPnlConditions.Controls.Add(this.pictureBoxC3, 0, 2);
            this.tblLayPnlConditions.Controls.Add(this.flwLayPnlConditions, 1, 0);
            this.tblLayPnlConditions.Controls.Add(this.flowLayoutPanel3, 1, 1);
            this.tblLayPnlConditions.Controls.Add(this.pictureBoxC2, 0, 1);
            this.tblLayPnlConditions.Controls.Add(this.pictureBoxC1, 0, 0);
            this.tblLayPnlConditions.Controls.Add(this.flowLayoutPanel4, 2, 0);
            this.tblLayPnlConditions.Controls.Add(this.flowLayoutPanel5, 2, 1);
            this.tblLayPnlConditions.Controls.Add(this.pictureBoxC4, 0, 3);
            this.tblLayPnlConditions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLayPnlConditions.Location = new System.Drawing.Point(3, 33);
            this.tblLayPnlConditions.Name = "tblLayPnlConditions";
            this.tblLayPnlConditions.RowCount = 5;
            this.tblLayPnlConditions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tblLayPnlConditions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tblLayPnlConditions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tblLayPnlConditions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tblLayPnlConditions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayPnlConditions.Size = new System.Drawing.Size(633, 187);
            this.tblLayPnlConditions.TabIndex = 11;
            // 
            // flowLayoutPanel9
            // 
            this.flowLayoutPanel9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.flowLayoutPanel9.Controls.Add(this.btnActivateC3);
            this.flowLayoutPanel9.Controls.Add(this.btnSuspendC3);
            this.flowLayoutPanel9.Controls.Add(this.btnResetC3);
            this.flowLayoutPanel9.Location = new System.Drawing.Point(408, 88);
            this.flowLayoutPanel9.Name = "flowLayoutPanel9";
            this.flowLayoutPanel9.Size = new System.Drawing.Size(177, 25);
            this.flowLayoutPanel9.TabIndex = 27;
            // 
            // btnActivateC3
            // 
            this.btnActivateC3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnActivateC3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActivateC3.Location = new System.Drawing.Point(0, 0);
            this.btnActivateC3.Margin = new System.Windows.Forms.Padding(0);
            this.btnActivateC3.Name = "btnActivateC3";
            this.btnActivateC3.Size = new System.Drawing.Size(59, 25);
            this.btnActivateC3.TabIndex = 21;
            this.btnActivateC3.Text = "Activate";
            this.btnActivateC3.UseVisualStyleBackColor = true;
            this.btnActivateC3.Click += new System.EventHandler(this.btnActivateC3_Click);
            // 
            // btnSuspendC3
            // 
            this.btnSuspendC3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSuspendC3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSuspendC3.Location = new System.Drawing.Point(59, 0);
            this.btnSuspendC3.Margin = new System.Windows.Forms.Padding(0);
            this.btnSuspendC3.Name = "btnSuspendC3";
            this.btnSuspendC3.Size = new System.Drawing.Size(59, 25);
            this.btnSuspendC3.TabIndex = 22;
            this.btnSuspendC3.Text = "Suspend";
            this.btnSuspendC3.UseVisualStyleBackColor = true;
            this.btnSuspendC3.Click += new System.EventHandler(this.btnSuspendC3_Click);
            // 
            // btnResetC3
            // 
            this.btnResetC3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnResetC3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResetC3.Location = new System.Drawing.Point(118, 0);
            this.btnResetC3.Margin = new System.Windows.Forms.Padding(0);
            this.btnResetC3.Name = "btnResetC3";
            this.btnResetC3.Size = new System.Drawing.Size(59, 25);
            this.btnResetC3.TabIndex = 23;
            this.btnResetC3.Text = "Reset";
            this.btnResetC3.UseVisualStyleBackColor = true;
            this.btnResetC3.Click += new System.EventHandler(this.btnResetC3_Click);
            // 
            // flowLayoutPanel8
            // 
            this.flowLayoutPanel8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.flowLayoutPanel8.Controls.Add(this.btnActivateC4);
            this.flowLayoutPanel8.Controls.Add(this.btnSuspendC4);
            this.flowLayoutPanel8.Controls.Add(this.brnResetC4);
            this.flowLayoutPanel8.Location = new System.Drawing.Point(408, 129);
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            this.flowLayoutPanel8.Size = new System.Drawing.Size(177, 25);
            this.flowLayoutPanel8.TabIndex = 28;
            // 
            // btnActivateC4
            // 
            this.btnActivateC4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnActivateC4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActivateC4.Location = new System.Drawing.Point(0, 0);
            this.btnActivateC4.Margin = new System.Windows.Forms.Padding(0);
            this.btnActivateC4.Name = "btnActivateC4";
            this.btnActivateC4.Size = new System.Drawing.Size(59, 25);
            this.btnActivateC4.TabIndex = 24;
            this.btnActivateC4.Text = "Activate";
            this.btnActivateC4.UseVisualStyleBackColor = true;
            this.btnActivateC4.Click += new System.EventHandler(this.btnActivateC4_Click);
            // 
            // btnSuspendC4
            // 
            this.btnSuspendC4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSuspendC4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSuspendC4.Location = new System.Drawing.Point(59, 0);
            this.btnSuspendC4.Margin = new System.Windows.Forms.Padding(0);
            this.btnSuspendC4.Name = "btnSuspendC4";
            this.btnSuspendC4.Size = new System.Drawing.Size(59, 25);
            this.btnSuspendC4.TabIndex = 25;
            this.btnSuspendC4.Text = "Suspend";
            this.btnSuspendC4.UseVisualStyleBackColor = true;
            this.btnSuspendC4.Click += new System.EventHandler(this.btnSuspendC4_Click);
            // 
            // brnResetC4
            // 
            this.brnResetC4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.brnResetC4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.brnResetC4.Location = new System.Drawing.Point(118, 0);
            this.brnResetC4.Margin = new System.Windows.Forms.Padding(0);
            this.brnResetC4.Name = "brnResetC4";
            this.brnResetC4.Size = new System.Drawing.Size(59, 25);
            this.brnResetC4.TabIndex = 26;
            this.brnResetC4.Text = "Reset";
            this.brnResetC4.UseVisualStyleBackColor = true;
            this.brnResetC4.Click += new System.EventHandler(this.brnResetC4_Click);
            // 
            // flowLayoutPanel7
            // 
            this.flowLayoutPanel7.Controls.Add(this.lbl41);
            this.flowLayoutPanel7.Controls.Add(this.txt41);
            this.flowLayoutPanel7.Controls.Add(this.lbl42);
            this.flowLayoutPanel7.Controls.Add(this.lbl43);
            this.flowLayoutPanel7.Controls.Add(this.txt42);
            this.flowLayoutPanel7.Controls.Add(this.lbl44);
            this.flowLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel7.Location = new System.Drawing.Point(24, 122);
            this.flowLayoutPanel7.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            this.flowLayoutPanel7.Size = new System.Drawing.Size(381, 45);
            this.flowLayoutPanel7.TabIndex = 9;
            // 
            // lbl41
            // 
            this.lbl41.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl41.AutoSize = true;
            this.lbl41.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl41.Location = new System.Drawing.Point(0, 3);
            this.lbl41.Margin = new System.Windows.Forms.Padding(0);
            this.lbl41.Name = "lbl41";
            this.lbl41.Size = new System.Drawing.Size(44, 14);
            this.lbl41.TabIndex = 8;
            this.lbl41.Text = "Sell for";
            // 
            // txt41
            // 
            this.txt41.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txt41.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt41.Location = new System.Drawing.Point(44, 0);
            this.txt41.Margin = new System.Windows.Forms.Padding(0);
            this.txt41.MaxLength = 10;
            this.txt41.Name = "txt41";
            this.txt41.Size = new System.Drawing.Size(50, 20);
            this.txt41.TabIndex = 8;
            this.txt41.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbl42
            // 
            this.lbl42.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl42.AutoSize = true;
            this.lbl42.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl42.Location = new System.Drawing.Point(94, 3);
            this.lbl42.Margin = new System.Windows.Forms.Padding(0);
            this.lbl42.Name = "lbl42";
            this.lbl42.Size = new System.Drawing.Size(225, 14);
            this.lbl42.TabIndex = 9;
            this.lbl42.Text = "shares if quoting less than previous day low";
            // 
            // lbl43
            // 
            this.lbl43.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl43.AutoSize = true;
            this.lbl43.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl43.Location = new System.Drawing.Point(0, 25);
            this.lbl43.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lbl43.Name = "lbl43";
            this.lbl43.Size = new System.Drawing.Size(67, 14);
            this.lbl43.TabIndex = 11;
            this.lbl43.Text = "AND Qty";
            // 
            // txt42
            // 
            this.txt42.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txt42.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt42.Location = new System.Drawing.Point(67, 22);
            this.txt42.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.txt42.MaxLength = 10;
            this.txt42.Name = "txt42";
            this.txt42.Size = new System.Drawing.Size(26, 20);
            this.txt42.TabIndex = 9;
            this.txt42.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbl44
            // 
            this.lbl44.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl44.AutoSize = true;
            this.lbl44.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl44.Location = new System.Drawing.Point(93, 25);
            this.lbl44.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lbl44.Name = "lbl44";
            this.lbl44.Size = new System.Drawing.Size(172, 14);
            this.lbl44.TabIndex = 7;
            this.lbl44.Text = "% of Avg. Traded Qty(14)";
            this.lbl44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.lbl31);
            this.flowLayoutPanel2.Controls.Add(this.txt31);
            this.flowLayoutPanel2.Controls.Add(this.lbl32);
            this.flowLayoutPanel2.Controls.Add(this.txt32);
            this.flowLayoutPanel2.Controls.Add(this.lbl33);
            this.flowLayoutPanel2.Controls.Add(this.txt33);
            this.flowLayoutPanel2.Controls.Add(this.lbl34);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(24, 91);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(381, 25);
            this.flowLayoutPanel2.TabIndex = 7;
            // 
            // lbl31
            // 
            this.lbl31.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl31.AutoSize = true;
            this.lbl31.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl31.Location = new System.Drawing.Point(0, 3);
            this.lbl31.Margin = new System.Windows.Forms.Padding(0);
            this.lbl31.Name = "lbl31";
            this.lbl31.Size = new System.Drawing.Size(44, 14);
            this.lbl31.TabIndex = 9;
            this.lbl31.Text = "Sell for";
            // 
            // txt31
            // 
            this.txt31.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txt31.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt31.Location = new System.Drawing.Point(44, 0);
            this.txt31.Margin = new System.Windows.Forms.Padding(0);
            this.txt31.MaxLength = 10;
            this.txt31.Name = "txt31";
            this.txt31.Size = new System.Drawing.Size(50, 20);
            this.txt31.TabIndex = 5;
            this.txt31.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbl32
            // 
            this.lbl32.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl32.AutoSize = true;
            this.lbl32.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl32.Location = new System.Drawing.Point(94, 3);
            this.lbl32.Margin = new System.Windows.Forms.Padding(0);
            this.lbl32.Name = "lbl32";
            this.lbl32.Size = new System.Drawing.Size(119, 14);
            this.lbl32.TabIndex = 11;
            this.lbl32.Text = "shares if % change < -";
            // 
            // txt32
            // 
            this.txt32.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txt32.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt32.Location = new System.Drawing.Point(213, 0);
            this.txt32.Margin = new System.Windows.Forms.Padding(0);
            this.txt32.MaxLength = 10;
            this.txt32.Name = "txt32";
            this.txt32.Size = new System.Drawing.Size(26, 20);
            this.txt32.TabIndex = 6;
            this.txt32.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbl33
            // 
            this.lbl33.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl33.AutoSize = true;
            this.lbl33.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl33.Location = new System.Drawing.Point(239, 3);
            this.lbl33.Margin = new System.Windows.Forms.Padding(0);
            this.lbl33.Name = "lbl33";
            this.lbl33.Size = new System.Drawing.Size(76, 14);
            this.lbl33.TabIndex = 6;
            this.lbl33.Text = "% AND Qty >";
            this.lbl33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt33
            // 
            this.txt33.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txt33.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt33.Location = new System.Drawing.Point(315, 0);
            this.txt33.Margin = new System.Windows.Forms.Padding(0);
            this.txt33.MaxLength = 10;
            this.txt33.Name = "txt33";
            this.txt33.Size = new System.Drawing.Size(26, 20);
            this.txt33.TabIndex = 7;
            this.txt33.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbl34
            // 
            this.lbl34.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl34.AutoSize = true;
            this.lbl34.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl34.Location = new System.Drawing.Point(341, 3);
            this.lbl34.Margin = new System.Windows.Forms.Padding(0);
            this.lbl34.Name = "lbl34";
            this.lbl34.Size = new System.Drawing.Size(17, 14);
            this.lbl34.TabIndex = 12;
            this.lbl34.Text = "%";
            // 
            // pictureBoxC3
            // 
            this.pictureBoxC3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxC3.Image")));
            this.pictureBoxC3.Location = new System.Drawing.Point(3, 91);
            this.pictureBoxC3.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.pictureBoxC3.Name = "pictureBoxC3";
            this.pictureBoxC3.Size = new System.Drawing.Size(18, 19);
            this.pictureBoxC3.TabIndex = 6;
            this.pictureBoxC3.TabStop = false;
            // 
            // flwLayPnlConditions
            // 
            this.flwLayPnlConditions.Controls.Add(this.lbl11);
            this.flwLayPnlConditions.Controls.Add(this.txt11);
            this.flwLayPnlConditions.Controls.Add(this.lbl12);
            this.flwLayPnlConditions.Controls.Add(this.txt12);
            this.flwLayPnlConditions.Controls.Add(this.lbl13);
            this.flwLayPnlConditions.Controls.Add(this.txt13);
            this.flwLayPnlConditions.Controls.Add(this.lbl14);
            this.flwLayPnlConditions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flwLayPnlConditions.Location = new System.Drawing.Point(24, 6);
            this.flwLayPnlConditions.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.flwLayPnlConditions.Name = "flwLayPnlConditions";
            this.flwLayPnlConditions.Size = new System.Drawing.Size(381, 26);
            this.flwLayPnlConditions.TabIndex = 0;
            // 
            // lbl11
            // 
            this.lbl11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl11.AutoSize = true;
            this.lbl11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl11.Location = new System.Drawing.Point(0, 3);
            this.lbl11.Margin = new System.Windows.Forms.Padding(0);
            this.lbl11.Name = "lbl11";
            this.lbl11.Size = new System.Drawing.Size(43, 14);
            this.lbl11.TabIndex = 0;
            this.lbl11.Text = "Buy for";
            // 
            // txt11
            // 
            this.txt11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txt11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt11.Location = new System.Drawing.Point(43, 0);
            this.txt11.Margin = new System.Windows.Forms.Padding(0);
            this.txt11.MaxLength = 10;
            this.txt11.Name = "txt11";
            this.txt11.Size = new System.Drawing.Size(50, 20);
            this.txt11.TabIndex = 0;
            this.txt11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbl12
            // 
            this.lbl12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl12.AutoSize = true;
            this.lbl12.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl12.Location = new System.Drawing.Point(93, 3);
            this.lbl12.Margin = new System.Windows.Forms.Padding(0);
            this.lbl12.Name = "lbl12";
            this.lbl12.Size = new System.Drawing.Size(131, 14);
            this.lbl12.TabIndex = 11;
            this.lbl12.Text = "lakhs if % change >";
            // 
            // lbl14
            // 
            this.lbl14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl14.AutoSize = true;
            this.lbl14.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl14.Location = new System.Drawing.Point(352, 3);
            this.lbl14.Margin = new System.Windows.Forms.Padding(0);
            this.lbl14.Name = "lbl14";
            this.lbl14.Size = new System.Drawing.Size(17, 14);
            this.lbl14.TabIndex = 12;
            this.lbl14.Text = "%";
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.lbl21);
            this.flowLayoutPanel3.Controls.Add(this.txt21);
            this.flowLayoutPanel3.Controls.Add(this.lbl22);
            this.flowLayoutPanel3.Controls.Add(this.lbl23);
            this.flowLayoutPanel3.Controls.Add(this.txt22);
            this.flowLayoutPanel3.Controls.Add(this.lbl24);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(24, 38);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(381, 47);
            this.flowLayoutPanel3.TabIndex = 1;
            // 
            // lbl21
            // 
            this.lbl21.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl21.AutoSize = true;
            this.lbl21.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl21.Location = new System.Drawing.Point(0, 3);
            this.lbl21.Margin = new System.Windows.Forms.Padding(0);
            this.lbl21.Name = "lbl21";
            this.lbl21.Size = new System.Drawing.Size(43, 14);
            this.lbl21.TabIndex = 8;
            this.lbl21.Text = "Buy for";
            // 
            // txt21
            // 
            this.txt21.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txt21.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt21.Location = new System.Drawing.Point(43, 0);
            this.txt21.Margin = new System.Windows.Forms.Padding(0);
            this.txt21.MaxLength = 10;
            this.txt21.Name = "txt21";
            this.txt21.Size = new System.Drawing.Size(50, 20);
            this.txt21.TabIndex = 3;
            this.txt21.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbl22
            // 
            this.lbl22.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl22.AutoSize = true;
            this.lbl22.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl22.Location = new System.Drawing.Point(93, 3);
            this.lbl22.Margin = new System.Windows.Forms.Padding(0);
            this.lbl22.Name = "lbl22";
            this.lbl22.Size = new System.Drawing.Size(237, 14);
            this.lbl22.TabIndex = 9;
            this.lbl22.Text = "lakhs if quoting more than previous day high";
            // 
            // lbl23
            // 
            this.lbl23.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl23.AutoSize = true;
            this.lbl23.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl23.Location = new System.Drawing.Point(0, 25);
            this.lbl23.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lbl23.Name = "lbl23";
            this.lbl23.Size = new System.Drawing.Size(67, 14);
            this.lbl23.TabIndex = 11;
            this.lbl23.Text = "AND Qty";
            // 
            // txt22
            // 
            this.txt22.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txt22.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt22.Location = new System.Drawing.Point(67, 22);
            this.txt22.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.txt22.MaxLength = 10;
            this.txt22.Name = "txt22";
            this.txt22.Size = new System.Drawing.Size(26, 20);
            this.txt22.TabIndex = 4;
            this.txt22.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbl24
            // 
            this.lbl24.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl24.AutoSize = true;
            this.lbl24.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl24.Location = new System.Drawing.Point(93, 25);
            this.lbl24.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lbl24.Name = "lbl24";
            this.lbl24.Size = new System.Drawing.Size(172, 14);
            this.lbl24.TabIndex = 7;
            this.lbl24.Text = "% of Avg. Traded Qty(14)";
            this.lbl24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxC2
            // 
            this.pictureBoxC2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxC2.Image")));
            this.pictureBoxC2.Location = new System.Drawing.Point(3, 38);
            this.pictureBoxC2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.pictureBoxC2.Name = "pictureBoxC2";
            this.pictureBoxC2.Size = new System.Drawing.Size(18, 19);
            this.pictureBoxC2.TabIndex = 3;
            this.pictureBoxC2.TabStop = false;
            // 
            // pictureBoxC1
            // 
            this.pictureBoxC1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxC1.Image")));
            this.pictureBoxC1.Location = new System.Drawing.Point(3, 6);
            this.pictureBoxC1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.pictureBoxC1.Name = "pictureBoxC1";
            this.pictureBoxC1.Size = new System.Drawing.Size(18, 19);
            this.pictureBoxC1.TabIndex = 2;
            this.pictureBoxC1.TabStop = false;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.flowLayoutPanel4.Controls.Add(this.btnActivateC1);
            this.flowLayoutPanel4.Controls.Add(this.btnSuspendC1);
            this.flowLayoutPanel4.Controls.Add(this.btnResetC1);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(408, 3);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(177, 25);
            this.flowLayoutPanel4.TabIndex = 25;
            // 
            // btnActivateC1
            // 
            this.btnActivateC1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnActivateC1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActivateC1.Location = new System.Drawing.Point(0, 0);
            this.btnActivateC1.Margin = new System.Windows.Forms.Padding(0);
            this.btnActivateC1.Name = "btnActivateC1";
            this.btnActivateC1.Size = new System.Drawing.Size(59, 25);
            this.btnActivateC1.TabIndex = 15;
            this.btnActivateC1.Text = "Activate";
            this.btnActivateC1.UseVisualStyleBackColor = true;
            this.btnActivateC1.Click += new System.EventHandler(this.btnActivateC1_Click);
            // 
            // btnSuspendC1
            // 
            this.btnSuspendC1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSuspendC1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSuspendC1.Location = new System.Drawing.Point(59, 0);
            this.btnSuspendC1.Margin = new System.Windows.Forms.Padding(0);
            this.btnSuspendC1.Name = "btnSuspendC1";
            this.btnSuspendC1.Size = new System.Drawing.Size(59, 25);
            this.btnSuspendC1.TabIndex = 16;
            this.btnSuspendC1.Text = "Suspend";
            this.btnSuspendC1.UseVisualStyleBackColor = true;
            this.btnSuspendC1.Click += new System.EventHandler(this.btnSuspendC1_Click);
            // 
            // btnResetC1
            // 
            this.btnResetC1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnResetC1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResetC1.Location = new System.Drawing.Point(118, 0);
            this.btnResetC1.Margin = new System.Windows.Forms.Padding(0);
            this.btnResetC1.Name = "btnResetC1";
            this.btnResetC1.Size = new System.Drawing.Size(59, 25);
            this.btnResetC1.TabIndex = 17;
            this.btnResetC1.Text = "Reset";
            this.btnResetC1.UseVisualStyleBackColor = true;
            this.btnResetC1.Click += new System.EventHandler(this.btnResetC1_Click);
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.flowLayoutPanel5.Controls.Add(this.btnActivateC2);
            this.flowLayoutPanel5.Controls.Add(this.btnSuspendC2);
            this.flowLayoutPanel5.Controls.Add(this.btnResetC2);
            this.flowLayoutPanel5.Location = new System.Drawing.Point(408, 46);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(177, 25);
            this.flowLayoutPanel5.TabIndex = 26;
            // 
            // btnActivateC2
            // 
            this.btnActivateC2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnActivateC2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActivateC2.Location = new System.Drawing.Point(0, 0);
            this.btnActivateC2.Margin = new System.Windows.Forms.Padding(0);
            this.btnActivateC2.Name = "btnActivateC2";
            this.btnActivateC2.Size = new System.Drawing.Size(59, 25);
            this.btnActivateC2.TabIndex = 18;
            this.btnActivateC2.Text = "Activate";
            this.btnActivateC2.UseVisualStyleBackColor = true;
            this.btnActivateC2.Click += new System.EventHandler(this.btnActivateC2_Click);
            // 
            // btnSuspendC2
            // 
            this.btnSuspendC2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSuspendC2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSuspendC2.Location = new System.Drawing.Point(59, 0);
            this.btnSuspendC2.Margin = new System.Windows.Forms.Padding(0);
            this.btnSuspendC2.Name = "btnSuspendC2";
            this.btnSuspendC2.Size = new System.Drawing.Size(59, 25);
            this.btnSuspendC2.TabIndex = 19;
            this.btnSuspendC2.Text = "Suspend";
            this.btnSuspendC2.UseVisualStyleBackColor = true;
            this.btnSuspendC2.Click += new System.EventHandler(this.btnSuspendC2_Click);
            // 
            // btnResetC2
            // 
            this.btnResetC2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnResetC2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResetC2.Location = new System.Drawing.Point(118, 0);
            this.btnResetC2.Margin = new System.Windows.Forms.Padding(0);
            this.btnResetC2.Name = "btnResetC2";
            this.btnResetC2.Size = new System.Drawing.Size(59, 25);
            this.btnResetC2.TabIndex = 20;
            this.btnResetC2.Text = "Reset";
            this.btnResetC2.UseVisualStyleBackColor = true;
            this.btnResetC2.Click += new System.EventHandler(this.btnResetC2_Click);
            // 
            // pictureBoxC4
            // 
            this.pictureBoxC4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxC4.Image")));
            this.pictureBoxC4.Location = new System.Drawing.Point(3, 122);
            this.pictureBoxC4.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.pictureBoxC4.Name = "pictureBoxC4";
            this.pictureBoxC4.Size = new System.Drawing.Size(18, 19);
            this.pictureBoxC4.TabIndex = 8;
            this.pictureBoxC4.TabStop = false;
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.Controls.Add(this.btnReset);
            this.flowLayoutPanel6.Controls.Add(this.btnStop);
            this.flowLayoutPanel6.Controls.Add(this.btnStart);
            this.flowLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel6.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel6.Location = new System.Drawing.Point(458, 226);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.Size = new System.Drawing.Size(178, 26);
            this.flowLayoutPanel6.TabIndex = 29;
            // 
            // btnReset
            // 
            this.btnReset.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReset.Location = new System.Drawing.Point(119, 0);
            this.btnReset.Margin = new System.Windows.Forms.Padding(0);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(59, 25);
            this.btnReset.TabIndex = 12;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnStop
            // 
            this.btnStop.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStop.Location = new System.Drawing.Point(60, 0);
            this.btnStop.Margin = new System.Windows.Forms.Padding(0);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(59, 25);
            this.btnStop.TabIndex = 11;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnStart
            // 
            this.btnStart.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStart.Location = new System.Drawing.Point(1, 0);
            this.btnStart.Margin = new System.Windows.Forms.Padding(0);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(59, 25);
            this.btnStart.TabIndex = 10;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblStatus.Location = new System.Drawing.Point(3, 231);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 16);
            this.lblStatus.TabIndex = 12;
            // 
            // btnOrders
            // 
            this.btnOrders.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOrders.Location = new System.Drawing.Point(576, 3);
            this.btnOrders.Name = "btnOrders";
            this.btnOrders.Size = new System.Drawing.Size(60, 23);
            this.btnOrders.TabIndex = 30;
            this.btnOrders.Text = "Orders";
            this.btnOrders.UseVisualStyleBackColor = true;
            this.btnOrders.Click += new System.EventHandler(this.btnOrders_Click);
            // 
            // AutoTrading
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            this.Controls.Add(this.tblLayPnlMain);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AutoTrading";
            this.Size = new System.Drawing.Size(639, 255);
            this.tblLayPnlMain.ResumeLayout(false);
            this.tblLayPnlMain.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tblLayPnlConditions.ResumeLayout(false);
            this.flowLayoutPanel9.ResumeLayout(false);
            this.flowLayoutPanel8.ResumeLayout(false);
            this.flowLayoutPanel7.ResumeLayout(false);
            this.flowLayoutPanel7.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxC3)).EndInit();
            this.flwLayPnlConditions.ResumeLayout(false);
            this.flwLayPnlConditions.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxC2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxC1)).EndInit();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxC4)).EndInit();
            this.flowLayoutPanel6.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Core.CLabel lblSelectWL;
        private System.Windows.Forms.ComboBox cboExchange;
        private Core.InputPrice txt12;
        private Core.CLabel lbl13;
        private Core.InputPrice txt13;
        private Core.CTableLayoutPanel tblLayPnlMain;
        private Core.CFlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnSelWL;
        private System.Windows.Forms.Button btnUpdate;
        private Core.CTableLayoutPanel tblLayPnlConditions;
        private Core.CFlowLayoutPanel flwLayPnlConditions;
        private System.Windows.Forms.PictureBox pictureBoxC1;
        private Core.CFlowLayoutPanel flowLayoutPanel4;
        private Core.CFlowLayoutPanel flowLayoutPanel3;
        private Core.InputPrice txt22;
        private Core.CLabel lbl24;
        private System.Windows.Forms.PictureBox pictureBoxC2;
        private System.Windows.Forms.Button btnActivateC1;
        private System.Windows.Forms.Button btnSuspendC1;
        private System.Windows.Forms.Button btnResetC1;
        private Core.CFlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.Button btnActivateC2;
        private System.Windows.Forms.Button btnSuspendC2;
        private System.Windows.Forms.Button btnResetC2;
        private Core.CFlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnStart;
        private Core.CLabel lblStatus;
        private Core.CLabel lbl11;
        private Core.CLabel lbl21;
        private Core.InputPrice txt11;
        private Core.CLabel lbl12;
        private Core.CLabel lbl22;
        private Core.CLabel lbl14;
        private Core.InputPrice txt21;
        private Core.CLabel lbl23;
        private Core.CFlowLayoutPanel flowLayoutPanel2;
        private Core.CLabel lbl31;
        private Core.InputPrice txt31;
        private Core.CLabel lbl32;
        private Core.InputPrice txt32;
        private Core.CLabel lbl33;
        private Core.InputPrice txt33;
        private Core.CLabel lbl34;
        private System.Windows.Forms.PictureBox pictureBoxC3;
        private System.Windows.Forms.PictureBox pictureBoxC4;
        private Core.CFlowLayoutPanel flowLayoutPanel7;
        private Core.CLabel lbl41;
        private Core.InputPrice txt41;
        private Core.CLabel lbl42;
        private Core.CLabel lbl43;
        private Core.InputPrice txt42;
        private Core.CLabel lbl44;
        private Core.CFlowLayoutPanel flowLayoutPanel9;
        private System.Windows.Forms.Button btnActivateC3;
        private System.Windows.Forms.Button btnSuspendC3;
        private System.Windows.Forms.Button btnResetC3;
        private Core.CFlowLayoutPanel flowLayoutPanel8;
        private System.Windows.Forms.Button btnActivateC4;
        private System.Windows.Forms.Button btnSuspendC4;
        private System.Windows.Forms.Button brnResetC4;
        private System.Windows.Forms.Button btnOrders;
    }
}
