namespace Controls {
    partial class IntradayHL {
        
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing) { if (components != null) components.Dispose(); }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.splitContainer1 = new Core.CSplitContainer();
            this.tableLayoutIntralw = new Core.CTableLayoutPanel();
            this.Intralowpanel = new Core.CPanel();
            this.cboindices = new System.Windows.Forms.ComboBox();
            this.cbmarket = new System.Windows.Forms.ComboBox();
            this.lblIntraLw = new Core.CLabel();
            this.tableLayoutPanelIntrahi = new Core.CTableLayoutPanel();
            this.lblintraHi = new Core.CLabel();
            this.IntraHipanel = new Core.CPanel();
            this.label1 = new Core.CLabel();
            this.tableContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutIntralw.SuspendLayout();
            this.tableLayoutPanelIntrahi.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolBarContainer
            // 
            this.ToolBarContainer.Size = new System.Drawing.Size(566, 28);
            // 
            // tableContainer
            // 
            this.tableContainer.Controls.Add(this.splitContainer1);
            this.tableContainer.Location = new System.Drawing.Point(0, 28);
            this.tableContainer.Size = new System.Drawing.Size(566, 228);
            // 
            // splitContainer1
            // 
            this.splitContainer1.AllowDrop = true;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.ForeColor = System.Drawing.Color.Black;
            this.splitContainer1.Location = new System.Drawing.Point(2, 2);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutIntralw);
            this.splitContainer1.Panel1MinSize = 20;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanelIntrahi);
            this.splitContainer1.Size = new System.Drawing.Size(562, 224);
            this.splitContainer1.SplitterDistance = 108;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 7;
            // 
            // tableLayoutIntralw
            // 
            this.tableLayoutIntralw.ColumnCount = 3;
            this.tableLayoutIntralw.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutIntralw.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.tableLayoutIntralw.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 185F));
            this.tableLayoutIntralw.Controls.Add(this.Intralowpanel, 0, 1);
            this.tableLayoutIntralw.Controls.Add(this.cboindices, 2, 0);
            this.tableLayoutIntralw.Controls.Add(this.cbmarket, 1, 0);
            this.tableLayoutIntralw.Controls.Add(this.lblIntraLw, 0, 0);
            this.tableLayoutIntralw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutIntralw.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutIntralw.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutIntralw.Name = "tableLayoutIntralw";
            this.tableLayoutIntralw.RowCount = 2;
            this.tableLayoutIntralw.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutIntralw.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutIntralw.Size = new System.Drawing.Size(562, 108);
            this.tableLayoutIntralw.TabIndex = 0;
            // 
            // Intralowpanel
            // 
            this.Intralowpanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutIntralw.SetColumnSpan(this.Intralowpanel, 3);
            this.Intralowpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Intralowpanel.Location = new System.Drawing.Point(0, 22);
            this.Intralowpanel.Margin = new System.Windows.Forms.Padding(0);
            this.Intralowpanel.Name = "Intralowpanel";
            this.Intralowpanel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Intralowpanel.Size = new System.Drawing.Size(562, 86);
            this.Intralowpanel.TabIndex = 0;
            // 
            // cboindices
            // 
            this.cboindices.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cboindices.DropDownHeight = 330;
            this.cboindices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboindices.DropDownWidth = 180;
            this.cboindices.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboindices.FormattingEnabled = true;
            this.cboindices.IntegralHeight = false;
            this.cboindices.Location = new System.Drawing.Point(382, 0);
            this.cboindices.Margin = new System.Windows.Forms.Padding(0);
            this.cboindices.Name = "cboindices";
            this.cboindices.Size = new System.Drawing.Size(180, 22);
            this.cboindices.TabIndex = 4;
            this.cboindices.SelectedIndexChanged += new System.EventHandler(this.cboindices_SelectedIndexChanged);
            // 
            // cbmarket
            // 
            this.cbmarket.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cbmarket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbmarket.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbmarket.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbmarket.FormattingEnabled = true;
            this.cbmarket.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cbmarket.ItemHeight = 14;
            this.cbmarket.Location = new System.Drawing.Point(298, 0);
            this.cbmarket.Margin = new System.Windows.Forms.Padding(0);
            this.cbmarket.Name = "cbmarket";
            this.cbmarket.Size = new System.Drawing.Size(79, 22);
            this.cbmarket.TabIndex = 3;
            this.cbmarket.SelectedIndexChanged += new System.EventHandler(this.cbmarket_SelectedIndexChanged);
            // 
            // lblIntraLw
            // 
            this.lblIntraLw.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblIntraLw.AutoSize = true;
            this.lblIntraLw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIntraLw.Location = new System.Drawing.Point(0, 4);
            this.lblIntraLw.Margin = new System.Windows.Forms.Padding(0);
            this.lblIntraLw.Name = "lblIntraLw";
            this.lblIntraLw.Size = new System.Drawing.Size(106, 14);
            this.lblIntraLw.TabIndex = 1;
            this.lblIntraLw.Text = "IntraDay Low (%)";
            this.lblIntraLw.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanelIntrahi
            // 
            this.tableLayoutPanelIntrahi.ColumnCount = 1;
            this.tableLayoutPanelIntrahi.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelIntrahi.Controls.Add(this.lblintraHi, 0, 0);
            this.tableLayoutPanelIntrahi.Controls.Add(this.IntraHipanel, 0, 1);
            this.tableLayoutPanelIntrahi.Controls.Add(this.label1, 0, 2);
            this.tableLayoutPanelIntrahi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelIntrahi.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelIntrahi.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelIntrahi.Name = "tableLayoutPanelIntrahi";
            this.tableLayoutPanelIntrahi.RowCount = 3;
            this.tableLayoutPanelIntrahi.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tableLayoutPanelIntrahi.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelIntrahi.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelIntrahi.Size = new System.Drawing.Size(562, 111);
            this.tableLayoutPanelIntrahi.TabIndex = 0;
            // 
            // lblintraHi
            // 
            this.lblintraHi.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblintraHi.AutoSize = true;
            this.lblintraHi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblintraHi.Location = new System.Drawing.Point(0, 1);
            this.lblintraHi.Margin = new System.Windows.Forms.Padding(0);
            this.lblintraHi.Name = "lblintraHi";
            this.lblintraHi.Size = new System.Drawing.Size(70, 14);
            this.lblintraHi.TabIndex = 0;
            this.lblintraHi.Text = "IntraDay High (%)";
            // 
            // IntraHipanel
            // 
            this.IntraHipanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanelIntrahi.SetColumnSpan(this.IntraHipanel, 2);
            this.IntraHipanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IntraHipanel.Location = new System.Drawing.Point(0, 17);
            this.IntraHipanel.Margin = new System.Windows.Forms.Padding(0);
            this.IntraHipanel.Name = "IntraHipanel";
            this.IntraHipanel.Size = new System.Drawing.Size(562, 74);
            this.IntraHipanel.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(3, 94);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 14);
            this.label1.TabIndex = 2;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // IntradayHL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "IntradayHL";
            this.Size = new System.Drawing.Size(566, 256);
            this.tableContainer.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutIntralw.ResumeLayout(false);
            this.tableLayoutIntralw.PerformLayout();
            this.tableLayoutPanelIntrahi.ResumeLayout(false);
            this.tableLayoutPanelIntrahi.PerformLayout();
            this.ResumeLayout(false);
        }

		#endregion

        #region UI CONTROLS
        private Core.CSplitContainer splitContainer1;
        private Core.CTableLayoutPanel tableLayoutIntralw;
        private System.Windows.Forms.ComboBox cbmarket;
        private Core.CLabel lblIntraLw;
        private Core.CPanel Intralowpanel;
        private System.Windows.Forms.ComboBox cboindices;
        private Core.CTableLayoutPanel tableLayoutPanelIntrahi;
        private Core.CLabel lblintraHi;
        private Core.CPanel IntraHipanel;
        private Core.CLabel label1;
        #endregion
    }
}
