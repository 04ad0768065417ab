namespace Prog 
{
    partial class Circuitbreaker
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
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
            this.citcuitbreakersplitpanelmain = new Core.CSplitContainer();
            this.tableLayoutPanelupper = new Core.CTableLayoutPanel();
            this.uppercktpanel = new Core.CPanel();
            this.cboindices = new System.Windows.Forms.ComboBox();
            this.cbmarket = new System.Windows.Forms.ComboBox();
            this.lblupperckt = new Core.CLabel();
            this.tableLayoutPanelLower = new Core.CTableLayoutPanel();
            this.lblnote = new Core.CLabel();
            this.lbllowerckt = new Core.CLabel();
            this.lowercktpanel = new Core.CPanel();
            ((System.ComponentModel.ISupportInitialize)(this.citcuitbreakersplitpanelmain)).BeginInit();
            this.citcuitbreakersplitpanelmain.Panel1.SuspendLayout();
            this.citcuitbreakersplitpanelmain.Panel2.SuspendLayout();
            this.citcuitbreakersplitpanelmain.SuspendLayout();
            this.tableLayoutPanelupper.SuspendLayout();
            this.tableLayoutPanelLower.SuspendLayout();
            this.SuspendLayout();
            // 
            // citcuitbreakersplitpanelmain
            // 
            this.citcuitbreakersplitpanelmain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.citcuitbreakersplitpanelmain.Location = new System.Drawing.Point(0, 0);
            this.citcuitbreakersplitpanelmain.Margin = new System.Windows.Forms.Padding(0);
            this.citcuitbreakersplitpanelmain.Name = "citcuitbreakersplitpanelmain";
            this.citcuitbreakersplitpanelmain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // citcuitbreakersplitpanelmain.Panel1
            // 
            this.citcuitbreakersplitpanelmain.Panel1.Controls.Add(this.tableLayoutPanelupper);
            this.citcuitbreakersplitpanelmain.Panel1MinSize = 20;
            // 
            // citcuitbreakersplitpanelmain.Panel2
            // 
            this.citcuitbreakersplitpanelmain.Panel2.Controls.Add(this.tableLayoutPanelLower);
            this.citcuitbreakersplitpanelmain.Size = new System.Drawing.Size(730, 374);
            this.citcuitbreakersplitpanelmain.SplitterDistance = 176;
            this.citcuitbreakersplitpanelmain.SplitterWidth = 1;
            this.citcuitbreakersplitpanelmain.TabIndex = 6;
            // 
            // tableLayoutPanelupper
            // 
            this.tableLayoutPanelupper.ColumnCount = 3;
            this.tableLayoutPanelupper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelupper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanelupper.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 185F));
            this.tableLayoutPanelupper.Controls.Add(this.uppercktpanel, 0, 1);
            this.tableLayoutPanelupper.Controls.Add(this.cboindices, 2, 0);
            this.tableLayoutPanelupper.Controls.Add(this.cbmarket, 1, 0);
            this.tableLayoutPanelupper.Controls.Add(this.lblupperckt, 0, 0);
            this.tableLayoutPanelupper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelupper.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelupper.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelupper.Name = "tableLayoutPanelupper";
            this.tableLayoutPanelupper.RowCount = 2;
            this.tableLayoutPanelupper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanelupper.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelupper.Size = new System.Drawing.Size(730, 176);
            this.tableLayoutPanelupper.TabIndex = 0;
            // 
            // uppercktpanel
            // 
            this.uppercktpanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanelupper.SetColumnSpan(this.uppercktpanel, 3);
            this.uppercktpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uppercktpanel.Location = new System.Drawing.Point(0, 23);
            this.uppercktpanel.Margin = new System.Windows.Forms.Padding(0);
            this.uppercktpanel.Name = "uppercktpanel";
            this.uppercktpanel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.uppercktpanel.Size = new System.Drawing.Size(730, 153);
            this.uppercktpanel.TabIndex = 0;
            // 
            // cboindices
            // 
            this.cboindices.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.None)));
            this.cboindices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboindices.DropDownWidth = 180;
            this.cboindices.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboindices.FormattingEnabled = true;
            this.cboindices.IntegralHeight = false;
            this.cboindices.Location = new System.Drawing.Point(550, 0);
            this.cboindices.Margin = new System.Windows.Forms.Padding(0);
            this.cboindices.Name = "cboindices";
            this.cboindices.Size = new System.Drawing.Size(180, 22);
            this.cboindices.TabIndex = 4;
            this.cboindices.SelectedIndexChanged += new System.EventHandler(this.cboindices_SelectedIndexChanged);
            // 
            // cbmarket
            // 
            this.cbmarket.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.None)));
            this.cbmarket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbmarket.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbmarket.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbmarket.FormattingEnabled = true;
            this.cbmarket.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cbmarket.ItemHeight = 14;
            this.cbmarket.Location = new System.Drawing.Point(475, 0);
            this.cbmarket.Margin = new System.Windows.Forms.Padding(0);
            this.cbmarket.Name = "cbmarket";
            this.cbmarket.Size = new System.Drawing.Size(70, 22);
            this.cbmarket.TabIndex = 3;
            this.cbmarket.SelectedIndexChanged += new System.EventHandler(this.cbmarket_SelectedIndexChanged);
            // 
            // lblupperckt
            // 
            this.lblupperckt.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblupperckt.AutoSize = true;
            this.lblupperckt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblupperckt.Location = new System.Drawing.Point(0, 4);
            this.lblupperckt.Margin = new System.Windows.Forms.Padding(0);
            this.lblupperckt.Name = "lblupperckt";
            this.lblupperckt.Size = new System.Drawing.Size(133, 14);
            this.lblupperckt.TabIndex = 1;
            this.lblupperckt.Text = "Circuit Breaker Upper Bound";
            this.lblupperckt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanelLower
            // 
            this.tableLayoutPanelLower.ColumnCount = 1;
            this.tableLayoutPanelLower.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelLower.Controls.Add(this.lblnote, 0, 2);
            this.tableLayoutPanelLower.Controls.Add(this.lbllowerckt, 0, 0);
            this.tableLayoutPanelLower.Controls.Add(this.lowercktpanel, 0, 1);
            this.tableLayoutPanelLower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelLower.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelLower.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelLower.Name = "tableLayoutPanelLower";
            this.tableLayoutPanelLower.RowCount = 3;
            this.tableLayoutPanelLower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tableLayoutPanelLower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelLower.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tableLayoutPanelLower.Size = new System.Drawing.Size(730, 197);
            this.tableLayoutPanelLower.TabIndex = 0;
            // 
            // lblnote
            // 
            this.lblnote.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblnote.AutoSize = true;
            this.lblnote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblnote.ForeColor = System.Drawing.Color.Red;
            this.lblnote.Location = new System.Drawing.Point(0, 181);
            this.lblnote.Margin = new System.Windows.Forms.Padding(0);
            this.lblnote.Name = "lblnote";
            this.lblnote.Size = new System.Drawing.Size(0, 14);
            this.lblnote.TabIndex = 7;
            this.lblnote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbllowerckt
            // 
            this.lbllowerckt.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbllowerckt.AutoSize = true;
            this.lbllowerckt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lbllowerckt.Location = new System.Drawing.Point(0, 1);
            this.lbllowerckt.Margin = new System.Windows.Forms.Padding(0);
            this.lbllowerckt.Name = "lbllowerckt";
            this.lbllowerckt.Size = new System.Drawing.Size(136, 14);
            this.lbllowerckt.TabIndex = 0;
            this.lbllowerckt.Text = "Circuit Breaker Lower Bound";
            // 
            // lowercktpanel
            // 
            this.lowercktpanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanelLower.SetColumnSpan(this.lowercktpanel, 2);
            this.lowercktpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lowercktpanel.Location = new System.Drawing.Point(0, 17);
            this.lowercktpanel.Margin = new System.Windows.Forms.Padding(0);
            this.lowercktpanel.Name = "lowercktpanel";
            this.lowercktpanel.Size = new System.Drawing.Size(730, 163);
            this.lowercktpanel.TabIndex = 1;
            // 
            // Circuitbreaker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.citcuitbreakersplitpanelmain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Circuitbreaker";
            this.Size = new System.Drawing.Size(730, 374);
            this.citcuitbreakersplitpanelmain.Panel1.ResumeLayout(false);
            this.citcuitbreakersplitpanelmain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.citcuitbreakersplitpanelmain)).EndInit();
            this.citcuitbreakersplitpanelmain.ResumeLayout(false);
            this.tableLayoutPanelupper.ResumeLayout(false);
            this.tableLayoutPanelupper.PerformLayout();
            this.tableLayoutPanelLower.ResumeLayout(false);
            this.tableLayoutPanelLower.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Core.CSplitContainer citcuitbreakersplitpanelmain;
        private Core.CTableLayoutPanel tableLayoutPanelupper;
        private System.Windows.Forms.ComboBox cbmarket;
        private Core.CTableLayoutPanel tableLayoutPanelLower;
        private System.Windows.Forms.ComboBox cboindices;
        private Core.CLabel lblupperckt;
        private Core.CLabel lbllowerckt;
        private Core.CLabel lblnote;
        private Core.CPanel uppercktpanel;
        private Core.CPanel lowercktpanel;
    }
}
