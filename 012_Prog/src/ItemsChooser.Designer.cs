namespace Prog
{
    partial class ItemsChooser
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.flpnlBottom = new Core.CFlowLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblInfo = new Core.CLabel();
            this.tblpnlMain = new Core.CTableLayoutPanel();
            this.chkSymbols = new System.Windows.Forms.CheckedListBox();
            this.chkColumns = new System.Windows.Forms.CheckedListBox();
            this.lblColumns = new Core.CLabel();
            this.lblSymbols = new Core.CLabel();
            this.chkSymbolsAll = new Core.CCheckBox();
            this.chkColumnsAll = new Core.CCheckBox();
            this.flFormat = new Core.CFlowLayoutPanel();
            this.rdoOpenFormat = new Core.CRadioButton();
            this.rdoExcelFormat = new Core.CRadioButton();
            this.lblExelFormat = new Core.CLabel();
            this.flpnlBottom.SuspendLayout();
            this.tblpnlMain.SuspendLayout();
            this.flFormat.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpnlBottom
            // 
            this.flpnlBottom.Controls.Add(this.btnCancel);
            this.flpnlBottom.Controls.Add(this.btnOK);
            this.flpnlBottom.Controls.Add(this.lblInfo);
            this.flpnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flpnlBottom.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpnlBottom.Location = new System.Drawing.Point(0, 425);
            this.flpnlBottom.Margin = new System.Windows.Forms.Padding(0);
            this.flpnlBottom.Name = "flpnlBottom";
            this.flpnlBottom.Size = new System.Drawing.Size(570, 34);
            this.flpnlBottom.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnCancel.Location = new System.Drawing.Point(480, 4);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 26);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnOK.Location = new System.Drawing.Point(387, 4);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(87, 26);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Export";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // lblInfo
            // 
            this.lblInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(23, 9);
            this.lblInfo.Margin = new System.Windows.Forms.Padding(3, 0, 146, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(215, 15);
            this.lblInfo.TabIndex = 2;
            this.lblInfo.Text = "Limit of check symbols and columns is 256";
            // 
            // tblpnlMain
            // 
            this.tblpnlMain.ColumnCount = 2;
            this.tblpnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 56.48535F));
            this.tblpnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43.51465F));
            this.tblpnlMain.Controls.Add(this.chkSymbols, 0, 2);
            this.tblpnlMain.Controls.Add(this.chkColumns, 1, 2);
            this.tblpnlMain.Controls.Add(this.lblColumns, 1, 1);
            this.tblpnlMain.Controls.Add(this.lblSymbols, 0, 1);
            this.tblpnlMain.Controls.Add(this.chkSymbolsAll, 0, 3);
            this.tblpnlMain.Controls.Add(this.chkColumnsAll, 1, 3);
            this.tblpnlMain.Controls.Add(this.flFormat, 0, 0);
            this.tblpnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblpnlMain.Location = new System.Drawing.Point(0, 0);
            this.tblpnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblpnlMain.Name = "tblpnlMain";
            this.tblpnlMain.RowCount = 4;
            this.tblpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tblpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tblpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblpnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tblpnlMain.Size = new System.Drawing.Size(570, 425);
            this.tblpnlMain.TabIndex = 2;
            // 
            // chkSymbols
            // 
            this.chkSymbols.BackColor = System.Drawing.Color.White;
            this.chkSymbols.CheckOnClick = true;
            this.chkSymbols.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkSymbols.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkSymbols.FormattingEnabled = true;
            this.chkSymbols.Location = new System.Drawing.Point(3, 61);
            this.chkSymbols.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.chkSymbols.Name = "chkSymbols";
            this.chkSymbols.Size = new System.Drawing.Size(315, 338);
            this.chkSymbols.TabIndex = 0;
            this.chkSymbols.ThreeDCheckBoxes = true;
            // 
            // chkColumns
            // 
            this.chkColumns.BackColor = System.Drawing.Color.White;
            this.chkColumns.CheckOnClick = true;
            this.chkColumns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkColumns.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkColumns.FormattingEnabled = true;
            this.chkColumns.Location = new System.Drawing.Point(324, 61);
            this.chkColumns.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.chkColumns.Name = "chkColumns";
            this.chkColumns.Size = new System.Drawing.Size(243, 338);
            this.chkColumns.TabIndex = 1;
            this.chkColumns.ThreeDCheckBoxes = true;
            // 
            // lblColumns
            // 
            this.lblColumns.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblColumns.AutoSize = true;
            this.lblColumns.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblColumns.Location = new System.Drawing.Point(324, 42);
            this.lblColumns.Name = "lblColumns";
            this.lblColumns.Size = new System.Drawing.Size(55, 13);
            this.lblColumns.TabIndex = 4;
            this.lblColumns.Text = "Columns";
            // 
            // lblSymbols
            // 
            this.lblSymbols.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSymbols.AutoSize = true;
            this.lblSymbols.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblSymbols.Location = new System.Drawing.Point(3, 42);
            this.lblSymbols.Name = "lblSymbols";
            this.lblSymbols.Size = new System.Drawing.Size(55, 13);
            this.lblSymbols.TabIndex = 5;
            this.lblSymbols.Text = "Symbols";
            // 
            // chkSymbolsAll
            // 
            this.chkSymbolsAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkSymbolsAll.AutoSize = true;
            this.chkSymbolsAll.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkSymbolsAll.Location = new System.Drawing.Point(3, 403);
            this.chkSymbolsAll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkSymbolsAll.Name = "chkSymbolsAll";
            this.chkSymbolsAll.Size = new System.Drawing.Size(109, 17);
            this.chkSymbolsAll.TabIndex = 3;
            this.chkSymbolsAll.Text = "Check All Symbols";
            this.chkSymbolsAll.UseVisualStyleBackColor = true;
            this.chkSymbolsAll.CheckedChanged += new System.EventHandler(this.chkSymbolsAll_CheckedChanged);
            // 
            // chkColumnsAll
            // 
            this.chkColumnsAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkColumnsAll.AutoSize = true;
            this.chkColumnsAll.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkColumnsAll.Location = new System.Drawing.Point(324, 403);
            this.chkColumnsAll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkColumnsAll.Name = "chkColumnsAll";
            this.chkColumnsAll.Size = new System.Drawing.Size(109, 17);
            this.chkColumnsAll.TabIndex = 2;
            this.chkColumnsAll.Text = "Check All Columns";
            this.chkColumnsAll.UseVisualStyleBackColor = true;
            this.chkColumnsAll.CheckedChanged += new System.EventHandler(this.chkColumnsAll_CheckedChanged);
            // 
            // flFormat
            // 
            this.flFormat.BackColor = System.Drawing.Color.Transparent;
            this.tblpnlMain.SetColumnSpan(this.flFormat, 2);
            this.flFormat.Controls.Add(this.rdoOpenFormat);
            this.flFormat.Controls.Add(this.rdoExcelFormat);
            this.flFormat.Controls.Add(this.lblExelFormat);
            this.flFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flFormat.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flFormat.Location = new System.Drawing.Point(3, 3);
            this.flFormat.Name = "flFormat";
            this.flFormat.Size = new System.Drawing.Size(564, 30);
            this.flFormat.TabIndex = 6;
            // 
            // rdoOpenFormat
            // 
            this.rdoOpenFormat.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoOpenFormat.AutoSize = true;
            this.rdoOpenFormat.Location = new System.Drawing.Point(347, 3);
            this.rdoOpenFormat.Margin = new System.Windows.Forms.Padding(3, 3, 100, 3);
            this.rdoOpenFormat.Name = "rdoOpenFormat";
            this.rdoOpenFormat.Size = new System.Drawing.Size(117, 19);
            this.rdoOpenFormat.TabIndex = 0;
            this.rdoOpenFormat.Text = "Open Document";
            this.rdoOpenFormat.UseVisualStyleBackColor = true;
            // 
            // rdoExcelFormat
            // 
            this.rdoExcelFormat.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.rdoExcelFormat.AutoSize = true;
            this.rdoExcelFormat.Checked = true;
            this.rdoExcelFormat.Location = new System.Drawing.Point(235, 3);
            this.rdoExcelFormat.Name = "rdoExcelFormat";
            this.rdoExcelFormat.Size = new System.Drawing.Size(106, 19);
            this.rdoExcelFormat.TabIndex = 0;
            this.rdoExcelFormat.TabStop = true;
            this.rdoExcelFormat.Text = "Excel Document";
            this.rdoExcelFormat.UseVisualStyleBackColor = true;
            // 
            // lblExelFormat
            // 
            this.lblExelFormat.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblExelFormat.AutoSize = true;
            this.lblExelFormat.Location = new System.Drawing.Point(134, 5);
            this.lblExelFormat.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.lblExelFormat.Name = "lblExelFormat";
            this.lblExelFormat.Size = new System.Drawing.Size(88, 15);
            this.lblExelFormat.TabIndex = 1;
            this.lblExelFormat.Text = "Export Format : ";
            // 
            // ItemsChooser
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(570, 459);
            this.Controls.Add(this.tblpnlMain);
            this.Controls.Add(this.flpnlBottom);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ItemsChooser";
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Symbols Select";
            this.flpnlBottom.ResumeLayout(false);
            this.flpnlBottom.PerformLayout();
            this.tblpnlMain.ResumeLayout(false);
            this.tblpnlMain.PerformLayout();
            this.flFormat.ResumeLayout(false);
            this.flFormat.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Core.CFlowLayoutPanel flpnlBottom;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private Core.CTableLayoutPanel tblpnlMain;
        private System.Windows.Forms.CheckedListBox chkSymbols;
        private System.Windows.Forms.CheckedListBox chkColumns;
        private Core.CCheckBox chkColumnsAll;
        private Core.CCheckBox chkSymbolsAll;
        private Core.CLabel lblColumns;
        private Core.CLabel lblSymbols;
        private Core.CLabel lblInfo;
        private Core.CFlowLayoutPanel flFormat;
        private Core.CRadioButton rdoOpenFormat;
        private Core.CRadioButton rdoExcelFormat;
        private Core.CLabel lblExelFormat;      
    }
}
