namespace Controls
{
    partial class IdxHis
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Core.CTableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ComboBox cbomkt;
        private Core.CPanel panel1;
        private System.Windows.Forms.ComboBox cbocri;
        private Core.CLabel lbldate;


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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new Core.CTableLayoutPanel();
            this.cbomkt = new System.Windows.Forms.ComboBox();
            this.panel1 = new Core.CPanel();
            this.cbocri = new System.Windows.Forms.ComboBox();
            this.lbldate = new Core.CLabel();
            this.tableContainer.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();



            // 
            // ToolBarContainer
            // 
            this.ToolBarContainer.Size = new System.Drawing.Size(500, 30);
            // 
            // tableContainer
            // 
            this.tableContainer.Controls.Add(this.tableLayoutPanel1);
            this.tableContainer.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableContainer.Location = new System.Drawing.Point(0, 30);
            this.tableContainer.Margin = new System.Windows.Forms.Padding(0);
            this.tableContainer.Size = new System.Drawing.Size(500, 132);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.cbomkt, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbocri, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbldate, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(496, 128);
            this.tableLayoutPanel1.TabIndex = 0;

            // 
            // cbomkt
            // 
            this.cbomkt.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.cbomkt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbomkt.FormattingEnabled = true;
            this.cbomkt.Location = new System.Drawing.Point(0, 1);
            this.cbomkt.Margin = new System.Windows.Forms.Padding(0);
            this.cbomkt.Name = "cbomkt";
            this.cbomkt.Size = new System.Drawing.Size(70, 22);
            this.cbomkt.TabIndex = 1;
            this.cbomkt.SelectedIndexChanged += new System.EventHandler(this.cboperiod_SelectedIndexChanged);

            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 23);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(496, 88);
            this.panel1.TabIndex = 2;


            // 
            // cbocri
            // 
            this.cbocri.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.cbocri.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbocri.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbocri.FormattingEnabled = true;
            this.cbocri.Location = new System.Drawing.Point(75, 0);
            this.cbocri.Margin = new System.Windows.Forms.Padding(0);
            this.cbocri.Name = "cbocri";
            this.cbocri.Size = new System.Drawing.Size(100, 22);
            this.cbocri.TabIndex = 4;
            this.cbocri.SelectedIndexChanged += new System.EventHandler(this.cbocri_SelectedIndexChanged);

            // 
            // lbldate
            // 
            this.lbldate.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.lbldate.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lbldate, 2);
            this.lbldate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldate.ForeColor = System.Drawing.Color.Blue;
            this.lbldate.Location = new System.Drawing.Point(0, 112);
            this.lbldate.Margin = new System.Windows.Forms.Padding(0);
            this.lbldate.Name = "label1";
            this.lbldate.Size = new System.Drawing.Size(0, 14);
            this.lbldate.TabIndex = 5;
            this.lbldate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // IdxHis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "IdxHis";
            this.Size = new System.Drawing.Size(500, 162);
            this.tableContainer.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
