#pragma warning disable 109
namespace Prog {
    partial class UnusualVol {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
            private System.ComponentModel.IContainer components = null;

            //UI
            private global::Core.CTableLayoutPanel tableLayoutPanelmain;
            private global::Core.CSplitContainer splitContainer;
            private global::Core.CLabel lblrising;
            private global::System.Windows.Forms.ComboBox cboxch;
            private global::Core.CPanel panel1;
            private global::Core.CTableLayoutPanel tableLayoutPanelFalling;
            private global::Core.CPanel panel2;
            private global::Core.CLabel lblnote;
            private global::System.Windows.Forms.ComboBox cboMCap;
            private global::System.Windows.Forms.ComboBox cboindices;
            private global::Core.CFlowLayoutPanel flowLayoutPanel1;
            private global::System.Windows.Forms.ComboBox cbovol;
            private global::Core.CLabel lblnote2;
            private global::Core.CPanel panel3;
            private global::System.Windows.Forms.TabControl tbcUnuaualvolume;
            private global::System.Windows.Forms.TabPage tabPage1;
            private global::System.Windows.Forms.TabPage tabPage2;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.tableLayoutPanelmain = new global::Core.CTableLayoutPanel();
            this.panel3 = new global::Core.CPanel();
            this.cboMCap = new global::System.Windows.Forms.ComboBox();
            this.cboxch = new global::System.Windows.Forms.ComboBox();
            this.splitContainer = new global::Core.CSplitContainer();
            this.panel1 = new global::Core.CPanel();
            this.panel2 = new global::Core.CPanel();
            this.tableLayoutPanelFalling = new global::Core.CTableLayoutPanel();
            this.cboindices = new global::System.Windows.Forms.ComboBox();
            this.flowLayoutPanel1 = new global::Core.CFlowLayoutPanel();
            this.lblnote = new global::Core.CLabel();
            this.cbovol = new global::System.Windows.Forms.ComboBox();
            this.lblnote2 = new global::Core.CLabel();
            this.lblrising = new global::Core.CLabel();
            this.tbcUnuaualvolume = new global::System.Windows.Forms.TabControl();
            this.tabPage1 = new global::System.Windows.Forms.TabPage();
            this.tabPage2 = new global::System.Windows.Forms.TabPage();
            this.tableContainer.SuspendLayout();
            this.tableLayoutPanelmain.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tbcUnuaualvolume.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolBarContainer
            // 
            this.ToolBarContainer.Size = new global::System.Drawing.Size(642, 30);
            // 
            // tableContainer
            // 
            this.tableContainer.Controls.Add(this.tbcUnuaualvolume);
            this.tableContainer.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableContainer.Location = new global::System.Drawing.Point(0, 30);
            this.tableContainer.Margin = new global::System.Windows.Forms.Padding(0);
            this.tableContainer.Padding = new global::System.Windows.Forms.Padding(0);
            this.tableContainer.Size = new global::System.Drawing.Size(642, 378);
            // 
            // tableLayoutPanelmain
            // 
            this.tableLayoutPanelmain.ColumnCount = 5;
            this.tableLayoutPanelmain.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelmain.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanelmain.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanelmain.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 95F));
            this.tableLayoutPanelmain.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelmain.Controls.Add(this.panel3, 4, 0);
            this.tableLayoutPanelmain.Controls.Add(this.cboMCap, 3, 0);
            this.tableLayoutPanelmain.Controls.Add(this.cboxch, 1, 0);
            this.tableLayoutPanelmain.Controls.Add(this.splitContainer, 0, 1);
            this.tableLayoutPanelmain.Controls.Add(this.cboindices, 2, 0);
            this.tableLayoutPanelmain.Controls.Add(this.flowLayoutPanel1, 0, 2);
            this.tableLayoutPanelmain.Controls.Add(this.lblrising, 0, 0);
            this.tableLayoutPanelmain.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelmain.Location = new global::System.Drawing.Point(3, 3);
            this.tableLayoutPanelmain.Margin = new global::System.Windows.Forms.Padding(0);
            this.tableLayoutPanelmain.Name = "tableLayoutPanelmain";
            this.tableLayoutPanelmain.RowCount = 3;
            this.tableLayoutPanelmain.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanelmain.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelmain.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanelmain.Size = new global::System.Drawing.Size(628, 345);
            this.tableLayoutPanelmain.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new global::System.Drawing.Point(603, 0);
            this.panel3.Margin = new global::System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new global::System.Drawing.Size(25, 23);
            this.panel3.TabIndex = 7;
            // 
            // cboMCap
            // 
            this.cboMCap.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
            this.cboMCap.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMCap.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMCap.FormattingEnabled = true;
            this.cboMCap.Location = new global::System.Drawing.Point(513, 0);
            this.cboMCap.Margin = new global::System.Windows.Forms.Padding(0);
            this.cboMCap.Name = "cboMCap";
            this.cboMCap.Size = new global::System.Drawing.Size(90, 22);
            this.cboMCap.TabIndex = 4;
            this.cboMCap.SelectedIndexChanged += new global::System.EventHandler(this.cboMCap_SelectedIndexChanged);
            // 
            // cboxch
            // 
            this.cboxch.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.cboxch.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxch.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboxch.FormattingEnabled = true;
            this.cboxch.ImeMode = global::System.Windows.Forms.ImeMode.Off;
            this.cboxch.Location = new global::System.Drawing.Point(313, 0);
            this.cboxch.Margin = new global::System.Windows.Forms.Padding(0);
            this.cboxch.Name = "cboxch";
            this.cboxch.Size = new global::System.Drawing.Size(75, 22);
            this.cboxch.TabIndex = 1;
            this.cboxch.SelectedIndexChanged += new global::System.EventHandler(this.cboxch_SelectedIndexChanged);
            // 
            // splitContainer
            // 
            this.splitContainer.AllowDrop = true;
            this.tableLayoutPanelmain.SetColumnSpan(this.splitContainer, 5);
            this.splitContainer.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new global::System.Drawing.Point(0, 23);
            this.splitContainer.Margin = new global::System.Windows.Forms.Padding(0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = global::System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.panel2);
            this.splitContainer.Panel2.Controls.Add(this.tableLayoutPanelFalling);
            this.splitContainer.Size = new global::System.Drawing.Size(628, 299);
            this.splitContainer.SplitterDistance = 147;
            this.splitContainer.SplitterWidth = 2;
            this.splitContainer.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new global::System.Drawing.Point(0, 0);
            this.panel1.Margin = new global::System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new global::System.Drawing.Size(628, 147);
            this.panel1.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new global::System.Drawing.Point(0, 0);
            this.panel2.Margin = new global::System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new global::System.Drawing.Size(628, 150);
            this.panel2.TabIndex = 4;
            // 
            // tableLayoutPanelFalling
            // 
            this.tableLayoutPanelFalling.ColumnCount = 1;
            this.tableLayoutPanelFalling.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFalling.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelFalling.Location = new global::System.Drawing.Point(0, 0);
            this.tableLayoutPanelFalling.Margin = new global::System.Windows.Forms.Padding(0);
            this.tableLayoutPanelFalling.Name = "tableLayoutPanelFalling";
            this.tableLayoutPanelFalling.RowCount = 2;
            this.tableLayoutPanelFalling.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 17F));
            this.tableLayoutPanelFalling.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFalling.Size = new global::System.Drawing.Size(628, 150);
            this.tableLayoutPanelFalling.TabIndex = 0;
            // 
            // cboindices
            // 
            this.cboindices.DropDownHeight = 270;
            this.cboindices.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboindices.DropDownWidth = 185;
            this.cboindices.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboindices.FormattingEnabled = true;
            this.cboindices.ImeMode = global::System.Windows.Forms.ImeMode.Off;
            this.cboindices.IntegralHeight = false;
            this.cboindices.Location = new global::System.Drawing.Point(388, 0);
            this.cboindices.Margin = new global::System.Windows.Forms.Padding(0);
            this.cboindices.Name = "cboindices";
            this.cboindices.Size = new global::System.Drawing.Size(120, 22);
            this.cboindices.TabIndex = 6;
            this.cboindices.SelectedIndexChanged += new global::System.EventHandler(this.cboindices_SelectedIndexChanged);
            // 
            // flowLayoutPanel1
            // 
            this.tableLayoutPanelmain.SetColumnSpan(this.flowLayoutPanel1, 4);
            this.flowLayoutPanel1.Controls.Add(this.lblnote);
            this.flowLayoutPanel1.Controls.Add(this.cbovol);
            this.flowLayoutPanel1.Controls.Add(this.lblnote2);
            this.flowLayoutPanel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new global::System.Drawing.Point(0, 322);
            this.flowLayoutPanel1.Margin = new global::System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new global::System.Drawing.Size(603, 23);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // lblnote
            // 
            this.lblnote.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.lblnote.AutoEllipsis = true;
            this.lblnote.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblnote.ForeColor = global::System.Drawing.Color.Maroon;
            this.lblnote.Location = new global::System.Drawing.Point(0, 4);
            this.lblnote.Margin = new global::System.Windows.Forms.Padding(0);
            this.lblnote.Name = "lblnote";
            this.lblnote.Size = new global::System.Drawing.Size(0, 14);
            this.lblnote.TabIndex = 5;
            this.lblnote.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbovol
            // 
            this.cbovol.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.cbovol.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbovol.FormattingEnabled = true;
            this.cbovol.Location = new global::System.Drawing.Point(0, 0);
            this.cbovol.Margin = new global::System.Windows.Forms.Padding(0);
            this.cbovol.Name = "cbovol";
            this.cbovol.Size = new global::System.Drawing.Size(63, 22);
            this.cbovol.TabIndex = 6;
            this.cbovol.SelectedIndexChanged += new global::System.EventHandler(this.cbovol_SelectedIndexChanged);
            // 
            // lblnote2
            // 
            this.lblnote2.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.lblnote2.AutoEllipsis = true;
            this.lblnote2.ForeColor = global::System.Drawing.Color.Maroon;
            this.lblnote2.Location = new global::System.Drawing.Point(66, 4);
            this.lblnote2.Name = "lblnote2";
            this.lblnote2.Size = new global::System.Drawing.Size(0, 14);
            this.lblnote2.TabIndex = 7;
            this.lblnote2.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblrising
            // 
            this.lblrising.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.lblrising.AutoEllipsis = true;
            this.lblrising.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblrising.Location = new global::System.Drawing.Point(0, 4);
            this.lblrising.Margin = new global::System.Windows.Forms.Padding(0);
            this.lblrising.Name = "lblrising";
            this.lblrising.Size = new global::System.Drawing.Size(209, 14);
            this.lblrising.TabIndex = 0;
            this.lblrising.Text = "Unusual Volume";
            this.lblrising.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbcUnuaualvolume
            // 
            this.tbcUnuaualvolume.Controls.Add(this.tabPage1);
            this.tbcUnuaualvolume.Controls.Add(this.tabPage2);
            this.tbcUnuaualvolume.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tbcUnuaualvolume.Location = new global::System.Drawing.Point(0, 0);
            this.tbcUnuaualvolume.Name = "tbcUnuaualvolume";
            this.tbcUnuaualvolume.SelectedIndex = 0;
            this.tbcUnuaualvolume.Size = new global::System.Drawing.Size(642, 378);
            this.tbcUnuaualvolume.TabIndex = 3;
            this.tbcUnuaualvolume.SelectedIndexChanged += new global::System.EventHandler(this.tbcUnuaualvolume_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = global::System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.tableLayoutPanelmain);
            this.tabPage1.Location = new global::System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new global::System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new global::System.Drawing.Size(634, 351);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = global::System.Drawing.SystemColors.Control;
            this.tabPage2.Location = new global::System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new global::System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new global::System.Drawing.Size(634, 351);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            // 
            // UnusualVol
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UnusualVol";
            this.Size = new global::System.Drawing.Size(642, 408);
            this.tableContainer.ResumeLayout(false);
            this.tableLayoutPanelmain.ResumeLayout(false);
            this.tableLayoutPanelmain.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tbcUnuaualvolume.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
