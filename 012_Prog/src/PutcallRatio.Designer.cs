namespace Prog
{
    partial class PutcallRatio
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
            // Only a managed dispose releases the designer container; the finalizer path skips it
            // and still reaches the base call.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            // The base call runs on both paths so the frame releases its own handle and child
            // controls.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new Core.CSplitContainer();
            this.tableLayoutPanelleaders = new Core.CTableLayoutPanel();
            this.cbmarket = new System.Windows.Forms.ComboBox();
            this.lblLeaders = new Core.CLabel();
            this.Leaderpanel = new Core.CPanel();
            this.tableLayoutPanelLagers = new Core.CTableLayoutPanel();
            this.lblnote = new Core.CLabel();
            this.lblLagers = new Core.CLabel();
            this.Lagerpanel = new Core.CPanel();
            this.tableContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanelleaders.SuspendLayout();
            this.tableLayoutPanelLagers.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolBarContainer
            // 
            this.ToolBarContainer.Size = new System.Drawing.Size(706, 22);
            // 
            // tableContainer
            // 
            this.tableContainer.Controls.Add(this.splitContainer1);
            this.tableContainer.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableContainer.Location = new System.Drawing.Point(0, 22);
            this.tableContainer.Padding = new System.Windows.Forms.Padding(0);
            this.tableContainer.Size = new System.Drawing.Size(706, 317);
            // 
            // splitContainer1
            // 
            this.splitContainer1.AllowDrop = true;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(2, 2);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanelleaders);
            this.splitContainer1.Panel1MinSize = 20;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanelLagers);
            this.splitContainer1.Size = new System.Drawing.Size(702, 313);
            this.splitContainer1.SplitterDistance = 150;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 7;
            // 
            // tableLayoutPanelleaders
            // 
            this.tableLayoutPanelleaders.ColumnCount = 2;
            this.tableLayoutPanelleaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelleaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanelleaders.Controls.Add(this.Leaderpanel, 0, 1);
            this.tableLayoutPanelleaders.Controls.Add(this.cbmarket, 1, 0);
            this.tableLayoutPanelleaders.Controls.Add(this.lblLeaders, 0, 0);
            this.tableLayoutPanelleaders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelleaders.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelleaders.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelleaders.Name = "tableLayoutPanelleaders";
            this.tableLayoutPanelleaders.RowCount = 2;
            this.tableLayoutPanelleaders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanelleaders.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelleaders.Size = new System.Drawing.Size(702, 150);
            this.tableLayoutPanelleaders.TabIndex = 0;
            // 
            // cbmarket
            // 
            this.cbmarket.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cbmarket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbmarket.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbmarket.FormattingEnabled = true;
            this.cbmarket.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cbmarket.ItemHeight = 14;
            this.cbmarket.Location = new System.Drawing.Point(632, 1);
            this.cbmarket.Margin = new System.Windows.Forms.Padding(0);
            this.cbmarket.Name = "cbmarket";
            this.cbmarket.Size = new System.Drawing.Size(70, 22);
            this.cbmarket.TabIndex = 3;
            this.cbmarket.SelectedIndexChanged += new System.EventHandler(this.cbmarket_SelectedIndexChanged);
            // 
            // lblLeaders
            // 
            this.lblLeaders.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLeaders.AutoSize = true;
            this.lblLeaders.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLeaders.Location = new System.Drawing.Point(0, 4);
            this.lblLeaders.Margin = new System.Windows.Forms.Padding(0);
            this.lblLeaders.Name = "lblLeaders";
            this.lblLeaders.Size = new System.Drawing.Size(127, 14);
            this.lblLeaders.TabIndex = 1;
            this.lblLeaders.Text = "Highest Put/Call Ratios";
            this.lblLeaders.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Leaderpanel
            // 
            this.Leaderpanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanelleaders.SetColumnSpan(this.Leaderpanel, 2);
            this.Leaderpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Leaderpanel.Location = new System.Drawing.Point(0, 23);
            this.Leaderpanel.Margin = new System.Windows.Forms.Padding(0);
            this.Leaderpanel.Name = "Leaderpanel";
            this.Leaderpanel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Leaderpanel.Size = new System.Drawing.Size(702, 127);
            this.Leaderpanel.TabIndex = 0;
            // 
            // tableLayoutPanelLagers
            // 
            this.tableLayoutPanelLagers.ColumnCount = 1;
            this.tableLayoutPanelLagers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelLagers.Controls.Add(this.lblnote, 0, 2);
            this.tableLayoutPanelLagers.Controls.Add(this.lblLagers, 0, 0);
            this.tableLayoutPanelLagers.Controls.Add(this.Lagerpanel, 0, 1);
            this.tableLayoutPanelLagers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelLagers.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelLagers.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelLagers.Name = "tableLayoutPanelLagers";
            this.tableLayoutPanelLagers.RowCount = 3;
            this.tableLayoutPanelLagers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanelLagers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelLagers.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tableLayoutPanelLagers.Size = new System.Drawing.Size(702, 158);
            this.tableLayoutPanelLagers.TabIndex = 0;
            // 
            // lblnote
            // 
            this.lblnote.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblnote.AutoSize = true;
            this.lblnote.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblnote.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblnote.Location = new System.Drawing.Point(0, 142);
            this.lblnote.Margin = new System.Windows.Forms.Padding(0);
            this.lblnote.Name = "lblnote";
            this.lblnote.Size = new System.Drawing.Size(0, 14);
            this.lblnote.TabIndex = 6;
            // 
            // lblLagers
            // 
            this.lblLagers.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLagers.AutoSize = true;
            this.lblLagers.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblLagers.Location = new System.Drawing.Point(0, 2);
            this.lblLagers.Margin = new System.Windows.Forms.Padding(0);
            this.lblLagers.Name = "lblLagers";
            this.lblLagers.Size = new System.Drawing.Size(133, 14);
            this.lblLagers.TabIndex = 0;
            this.lblLagers.Text = "Lowest Put/Call Ratios";
            // 
            // Lagerpanel
            // 
            this.Lagerpanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanelLagers.SetColumnSpan(this.Lagerpanel, 2);
            this.Lagerpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lagerpanel.Location = new System.Drawing.Point(0, 18);
            this.Lagerpanel.Margin = new System.Windows.Forms.Padding(0);
            this.Lagerpanel.Name = "Lagerpanel";
            this.Lagerpanel.Size = new System.Drawing.Size(702, 122);
            this.Lagerpanel.TabIndex = 1;
            // 
            // PutcallRatio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PutcallRatio";
            this.Size = new System.Drawing.Size(706, 339);
            this.tableContainer.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanelleaders.ResumeLayout(false);
            this.tableLayoutPanelleaders.PerformLayout();
            this.tableLayoutPanelLagers.ResumeLayout(false);
            this.tableLayoutPanelLagers.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Fields the designer creates in InitializeComponent; the two panels host the table grids
        /// added in TableCreation.
        /// </summary>
        private Core.CSplitContainer splitContainer1;
        private Core.CTableLayoutPanel tableLayoutPanelleaders;
        private System.Windows.Forms.ComboBox cbmarket;
        private Core.CLabel lblLeaders;
        private Core.CPanel Leaderpanel;
        private Core.CTableLayoutPanel tableLayoutPanelLagers;
        private Core.CLabel lblLagers;
        private Core.CPanel Lagerpanel;
        private Core.CLabel lblnote;

    }
}
