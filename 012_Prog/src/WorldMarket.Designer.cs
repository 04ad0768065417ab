#region NameSpace
using System.Windows.Forms;
using Core;

#endregion

namespace Prog
{
    partial class WorldMarket
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Controls

        private Button btnRefresh;
        private CLabel lblNote;
        private TabControl tabControl1;
        private TabPage tabPageindex;
        private TabPage tabPagecommodity;
        private CTableLayoutPanel tableLayoutPanel1;
        private TabPage tabAdr;
        private TabPage tabOthers;
        private CTableLayoutPanel tableLayoutPanel2;
        private CPanel pnlothers;
        private CLabel lbldata1;
        private LinkLabel linklbl1;
        private LinkLabel linkLbl2;

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageindex = new System.Windows.Forms.TabPage();
            this.tabPagecommodity = new System.Windows.Forms.TabPage();
            this.tabAdr = new System.Windows.Forms.TabPage();
            this.tabOthers = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new CTableLayoutPanel(this.components);
            this.pnlothers = new CPanel();
            this.lbldata1 = new CLabel();
            this.linklbl1 = new System.Windows.Forms.LinkLabel();
            this.linkLbl2 = new System.Windows.Forms.LinkLabel();
            this.lblNote = new CLabel();
            this.btnRefresh = new Button();
            this.tableLayoutPanel1 = new CTableLayoutPanel(this.components);
            this.tabControl1.SuspendLayout();
            this.tabOthers.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tabControl1, 2);
            this.tabControl1.Controls.Add(this.tabPageindex);
            this.tabControl1.Controls.Add(this.tabPagecommodity);
            this.tabControl1.Controls.Add(this.tabAdr);
            this.tabControl1.Controls.Add(this.tabOthers);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(376, 251);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageindex
            // 
            this.tabPageindex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageindex.Location = new System.Drawing.Point(4, 23);
            this.tabPageindex.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageindex.Name = "tabPageindex";
            this.tabPageindex.Size = new System.Drawing.Size(368, 224);
            this.tabPageindex.TabIndex = 0;
            this.tabPageindex.Text = "INDICES";
            this.tabPageindex.UseVisualStyleBackColor = true;
            // 
            // tabPagecommodity
            // 
            this.tabPagecommodity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPagecommodity.Location = new System.Drawing.Point(4, 23);
            this.tabPagecommodity.Margin = new System.Windows.Forms.Padding(0);
            this.tabPagecommodity.Name = "tabPagecommodity";
            this.tabPagecommodity.Size = new System.Drawing.Size(368, 224);
            this.tabPagecommodity.TabIndex = 1;
            this.tabPagecommodity.Text = "WORLD INDICES";
            this.tabPagecommodity.UseVisualStyleBackColor = true;
            // 
            // tabAdr
            // 
            this.tabAdr.Location = new System.Drawing.Point(4, 23);
            this.tabAdr.Margin = new System.Windows.Forms.Padding(0);
            this.tabAdr.Name = "tabAdr";
            this.tabAdr.Size = new System.Drawing.Size(368, 224);
            this.tabAdr.TabIndex = 2;
            this.tabAdr.Text = "ADR";
            this.tabAdr.UseVisualStyleBackColor = true;
            // 
            // tabOthers
            // 
            this.tabOthers.Controls.Add(this.tableLayoutPanel2);
            this.tabOthers.Location = new System.Drawing.Point(4, 23);
            this.tabOthers.Name = "tabOthers";
            this.tabOthers.Size = new System.Drawing.Size(368, 224);
            this.tabOthers.TabIndex = 3;
            this.tabOthers.Text = "OTHERS";
            this.tabOthers.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.pnlothers, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbldata1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.linklbl1, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.linkLbl2, 0, 3);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 82.64463F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.35537F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(368, 224);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // pnlothers
            // 
            this.pnlothers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlothers.Location = new System.Drawing.Point(3, 28);
            this.pnlothers.Name = "pnlothers";
            this.pnlothers.Size = new System.Drawing.Size(362, 141);
            this.pnlothers.TabIndex = 0;
            // 
            // lbldata1
            // 
            this.lbldata1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lbldata1.AutoSize = true;
            this.lbldata1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbldata1.Location = new System.Drawing.Point(3, 5);
            this.lbldata1.Name = "lbldata1";
            this.lbldata1.Size = new System.Drawing.Size(362, 14);
            this.lbldata1.TabIndex = 1;
            this.lbldata1.Text = "General Bullion Prices";
            // 
            // linklbl1
            // 
            this.linklbl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.linklbl1.AutoSize = true;
            this.linklbl1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linklbl1.Location = new System.Drawing.Point(3, 175);
            this.linklbl1.Name = "linklbl1";
            this.linklbl1.Size = new System.Drawing.Size(362, 14);
            this.linklbl1.TabIndex = 2;
            this.linklbl1.TabStop = true;
            this.linklbl1.Text = "OMEGA";
            this.linklbl1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linklbl1_LinkClicked);
            // 
            // linkLbl2
            // 
            this.linkLbl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLbl2.AutoSize = true;
            this.linkLbl2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLbl2.Location = new System.Drawing.Point(3, 193);
            this.linkLbl2.Name = "linkLbl2";
            this.linkLbl2.Size = new System.Drawing.Size(362, 14);
            this.linkLbl2.TabIndex = 3;
            this.linkLbl2.TabStop = true;
            this.linkLbl2.Text = "Gold Loan Rates";
            this.linkLbl2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLbl2_LinkClicked);
            // 
            // lblNote
            // 
            this.lblNote.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNote.AutoSize = true;
            this.lblNote.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lblNote.Location = new System.Drawing.Point(0, 255);
            this.lblNote.Margin = new System.Windows.Forms.Padding(0);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(199, 14);
            this.lblNote.TabIndex = 1;
            this.lblNote.Text = "Data delayed between 1-5 minutes";
            this.lblNote.UseMnemonic = false;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnRefresh.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new System.Drawing.Point(301, 251);
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(0);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.Controls.Add(this.lblNote, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnRefresh, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(376, 274);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // WorldMarket
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "WorldMarket";
            this.Size = new System.Drawing.Size(376, 274);
            this.tabControl1.ResumeLayout(false);
            this.tabOthers.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
