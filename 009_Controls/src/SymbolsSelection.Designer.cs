namespace Controls
{
    partial class SymbolsSelection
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
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.cboType = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lstSymbols = new System.Windows.Forms.CheckedListBox();
            this.txtUTicker = new System.Windows.Forms.TextBox();
            this.pnlHeader = new Core.CPanel();
            this.pnlBooter = new Core.CPanel();
            this.chkAll = new Core.CCheckBox();
            this.pnlBody = new Core.CPanel();
            this.pnlHeader.SuspendLayout();
            this.pnlBooter.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(126, 5);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(82, 21);
            this.cboType.TabIndex = 0;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(104, 1);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(49, 24);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(159, 1);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(49, 24);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lstSymbols
            // 
            this.lstSymbols.CheckOnClick = true;
            this.lstSymbols.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstSymbols.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstSymbols.FormattingEnabled = true;
            this.lstSymbols.Location = new System.Drawing.Point(5, 0);
            this.lstSymbols.Name = "lstSymbols";
            this.lstSymbols.Size = new System.Drawing.Size(203, 212);
            this.lstSymbols.TabIndex = 0;
            // 
            // txtUTicker
            // 
            this.txtUTicker.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUTicker.Location = new System.Drawing.Point(3, 5);
            this.txtUTicker.Name = "txtUTicker";
            this.txtUTicker.ReadOnly = true;
            this.txtUTicker.Size = new System.Drawing.Size(117, 21);
            this.txtUTicker.TabIndex = 5;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.txtUTicker);
            this.pnlHeader.Controls.Add(this.cboType);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(213, 30);
            this.pnlHeader.TabIndex = 6;
            // 
            // pnlBooter
            // 
            this.pnlBooter.Controls.Add(this.chkAll);
            this.pnlBooter.Controls.Add(this.btnOK);
            this.pnlBooter.Controls.Add(this.btnCancel);
            this.pnlBooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBooter.Location = new System.Drawing.Point(0, 243);
            this.pnlBooter.Name = "pnlBooter";
            this.pnlBooter.Size = new System.Drawing.Size(213, 27);
            this.pnlBooter.TabIndex = 8;
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Checked = true;
            this.chkAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAll.Location = new System.Drawing.Point(5, 6);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(71, 17);
            this.chkAll.TabIndex = 3;
            this.chkAll.Text = "ตัว&ทั้งหมด";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.lstSymbols);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 30);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.pnlBody.Size = new System.Drawing.Size(213, 213);
            this.pnlBody.TabIndex = 9;
            // 
            // SymbolsSelection
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(213, 270);
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlBooter);
            this.Controls.Add(this.pnlHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "SymbolsSelection";
            this.Text = "เพิ่ม";
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.pnlBooter.ResumeLayout(false);
            this.pnlBooter.PerformLayout();
            this.pnlBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private Core.CCheckBox chkAll;
        private System.Windows.Forms.CheckedListBox lstSymbols;
        private System.Windows.Forms.TextBox txtUTicker;
        private Core.CPanel pnlHeader;
        private Core.CPanel pnlBooter;
        private Core.CPanel pnlBody;
    }
}
