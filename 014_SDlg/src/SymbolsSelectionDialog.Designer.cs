namespace SDlg {
    partial class SymbolsSelectionDialog {

        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tblSelection = new System.Windows.Forms.TableLayoutPanel();
            this.lblFnOMth = new System.Windows.Forms.Label();
            this.chkFar = new System.Windows.Forms.CheckBox();
            this.chkNext = new System.Windows.Forms.CheckBox();
            this.chkNear = new System.Windows.Forms.CheckBox();
            this.chkFutures = new System.Windows.Forms.CheckBox();
            this.chkEQ = new System.Windows.Forms.CheckBox();
            this.chkXNSE = new System.Windows.Forms.CheckBox();
            this.chkXBSE = new System.Windows.Forms.CheckBox();
            this.chkMcx = new System.Windows.Forms.CheckBox();
            this.chkCall = new System.Windows.Forms.CheckBox();
            this.chkPut = new System.Windows.Forms.CheckBox();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnMore = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtExpiry = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtStPrice = new System.Windows.Forms.TextBox();
            this.lblSearch = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.sptGroups = new System.Windows.Forms.SplitContainer();
            this.tvIndices = new System.Windows.Forms.TreeView();
            this.clstItems = new System.Windows.Forms.CheckedListBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.dgvScrip = new Core.CDataGridView();
            this.Sel = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tblSelection.SuspendLayout();
            this.tblMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sptGroups)).BeginInit();
            this.sptGroups.Panel1.SuspendLayout();
            this.sptGroups.Panel2.SuspendLayout();
            this.sptGroups.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScrip)).BeginInit();
            this.SuspendLayout();
            // 
            // tblSelection
            // 
            this.tblSelection.ColumnCount = 4;
            this.tblSelection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tblSelection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.tblSelection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.tblSelection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 122F));
            this.tblSelection.Controls.Add(this.lblFnOMth, 0, 2);
            this.tblSelection.Controls.Add(this.chkFar, 3, 2);
            this.tblSelection.Controls.Add(this.chkNext, 2, 2);
            this.tblSelection.Controls.Add(this.chkNear, 1, 2);
            this.tblSelection.Controls.Add(this.chkFutures, 1, 1);
            this.tblSelection.Controls.Add(this.chkEQ, 0, 1);
            this.tblSelection.Controls.Add(this.chkXNSE, 0, 0);
            this.tblSelection.Controls.Add(this.chkXBSE, 1, 0);
            this.tblSelection.Controls.Add(this.chkMcx, 2, 0);
            this.tblSelection.Controls.Add(this.chkCall, 2, 1);
            this.tblSelection.Controls.Add(this.chkPut, 3, 1);
            this.tblSelection.Controls.Add(this.txtSearch, 1, 3);
            this.tblSelection.Controls.Add(this.btnMore, 3, 0);
            this.tblSelection.Controls.Add(this.label1, 0, 4);
            this.tblSelection.Controls.Add(this.txtExpiry, 1, 4);
            this.tblSelection.Controls.Add(this.label2, 2, 4);
            this.tblSelection.Controls.Add(this.txtStPrice, 3, 4);
            this.tblSelection.Controls.Add(this.lblSearch, 0, 3);
            this.tblSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblSelection.Location = new System.Drawing.Point(0, 3);
            this.tblSelection.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.tblSelection.Name = "tblSelection";
            this.tblSelection.RowCount = 5;
            this.tblSelection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tblSelection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tblSelection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tblSelection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tblSelection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tblSelection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblSelection.Size = new System.Drawing.Size(389, 104);
            this.tblSelection.TabIndex = 2;
            // 
            // lblFnOMth
            // 
            this.lblFnOMth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFnOMth.AutoEllipsis = true;
            this.lblFnOMth.AutoSize = true;
            this.lblFnOMth.BackColor = System.Drawing.Color.Transparent;
            this.lblFnOMth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFnOMth.Location = new System.Drawing.Point(5, 42);
            this.lblFnOMth.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblFnOMth.Name = "lblFnOMth";
            this.lblFnOMth.Size = new System.Drawing.Size(65, 15);
            this.lblFnOMth.TabIndex = 13;
            this.lblFnOMth.Text = "FnO month";
            this.lblFnOMth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkFar
            // 
            this.chkFar.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkFar.Checked = true;
            this.chkFar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFar.Location = new System.Drawing.Point(267, 41);
            this.chkFar.Margin = new System.Windows.Forms.Padding(0);
            this.chkFar.Name = "chkFar";
            this.chkFar.Size = new System.Drawing.Size(53, 17);
            this.chkFar.TabIndex = 12;
            this.chkFar.Tag = "3";
            this.chkFar.Text = "Far";
            this.chkFar.UseVisualStyleBackColor = true;
            this.chkFar.CheckedChanged += new System.EventHandler(this.chkFar_CheckedChanged);
            // 
            // chkNext
            // 
            this.chkNext.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkNext.Checked = true;
            this.chkNext.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNext.Location = new System.Drawing.Point(173, 41);
            this.chkNext.Margin = new System.Windows.Forms.Padding(0);
            this.chkNext.Name = "chkNext";
            this.chkNext.Size = new System.Drawing.Size(53, 17);
            this.chkNext.TabIndex = 11;
            this.chkNext.Tag = "2";
            this.chkNext.Text = "Next";
            this.chkNext.UseVisualStyleBackColor = true;
            this.chkNext.CheckedChanged += new System.EventHandler(this.chkNext_CheckedChanged);
            // 
            // chkNear
            // 
            this.chkNear.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkNear.Checked = true;
            this.chkNear.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNear.Location = new System.Drawing.Point(90, 41);
            this.chkNear.Margin = new System.Windows.Forms.Padding(0);
            this.chkNear.Name = "chkNear";
            this.chkNear.Size = new System.Drawing.Size(71, 17);
            this.chkNear.TabIndex = 10;
            this.chkNear.Tag = "1";
            this.chkNear.Text = "Current";
            this.chkNear.UseVisualStyleBackColor = true;
            this.chkNear.CheckedChanged += new System.EventHandler(this.chkNear_CheckedChanged);
            // 
            // chkFutures
            // 
            this.chkFutures.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkFutures.Checked = true;
            this.chkFutures.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFutures.Location = new System.Drawing.Point(90, 22);
            this.chkFutures.Margin = new System.Windows.Forms.Padding(0);
            this.chkFutures.Name = "chkFutures";
            this.chkFutures.Size = new System.Drawing.Size(68, 17);
            this.chkFutures.TabIndex = 4;
            this.chkFutures.Tag = "XX";
            this.chkFutures.Text = "Futures";
            this.chkFutures.UseVisualStyleBackColor = true;
            this.chkFutures.CheckedChanged += new System.EventHandler(this.chkFutures_CheckedChanged);
            // 
            // chkEQ
            // 
            this.chkEQ.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkEQ.Checked = true;
            this.chkEQ.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEQ.Location = new System.Drawing.Point(5, 22);
            this.chkEQ.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.chkEQ.Name = "chkEQ";
            this.chkEQ.Size = new System.Drawing.Size(71, 17);
            this.chkEQ.TabIndex = 3;
            this.chkEQ.Tag = "NSE";
            this.chkEQ.Text = "Equities";
            this.chkEQ.UseVisualStyleBackColor = true;
            this.chkEQ.CheckedChanged += new System.EventHandler(this.PerformSearch);
            // 
            // chkXNSE
            // 
            this.chkXNSE.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkXNSE.Checked = true;
            this.chkXNSE.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkXNSE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkXNSE.Location = new System.Drawing.Point(5, 2);
            this.chkXNSE.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.chkXNSE.Name = "chkXNSE";
            this.chkXNSE.Size = new System.Drawing.Size(49, 17);
            this.chkXNSE.TabIndex = 0;
            this.chkXNSE.Tag = "NSE";
            this.chkXNSE.Text = "NSE";
            this.chkXNSE.UseVisualStyleBackColor = true;
            this.chkXNSE.CheckedChanged += new System.EventHandler(this.PerformSearch);
            // 
            // chkXBSE
            // 
            this.chkXBSE.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkXBSE.Checked = true;
            this.chkXBSE.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkXBSE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkXBSE.Location = new System.Drawing.Point(90, 2);
            this.chkXBSE.Margin = new System.Windows.Forms.Padding(0);
            this.chkXBSE.Name = "chkXBSE";
            this.chkXBSE.Size = new System.Drawing.Size(49, 17);
            this.chkXBSE.TabIndex = 1;
            this.chkXBSE.Tag = "BSE";
            this.chkXBSE.Text = "BSE";
            this.chkXBSE.UseVisualStyleBackColor = true;
            this.chkXBSE.CheckedChanged += new System.EventHandler(this.PerformSearch);
            // 
            // chkMcx
            // 
            this.chkMcx.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkMcx.Checked = true;
            this.chkMcx.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMcx.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMcx.Location = new System.Drawing.Point(173, 2);
            this.chkMcx.Margin = new System.Windows.Forms.Padding(0);
            this.chkMcx.Name = "chkMcx";
            this.chkMcx.Size = new System.Drawing.Size(52, 17);
            this.chkMcx.TabIndex = 2;
            this.chkMcx.Tag = "MCX";
            this.chkMcx.Text = "MCX";
            this.chkMcx.UseVisualStyleBackColor = true;
            this.chkMcx.CheckedChanged += new System.EventHandler(this.PerformSearch);
            // 
            // chkCall
            // 
            this.chkCall.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkCall.Checked = true;
            this.chkCall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCall.Location = new System.Drawing.Point(173, 22);
            this.chkCall.Margin = new System.Windows.Forms.Padding(0);
            this.chkCall.Name = "chkCall";
            this.chkCall.Size = new System.Drawing.Size(94, 17);
            this.chkCall.TabIndex = 5;
            this.chkCall.Tag = "C";
            this.chkCall.Text = "Call options";
            this.chkCall.UseVisualStyleBackColor = true;
            this.chkCall.CheckedChanged += new System.EventHandler(this.chkOptions_CheckedChanged);
            // 
            // chkPut
            // 
            this.chkPut.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkPut.Checked = true;
            this.chkPut.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPut.Location = new System.Drawing.Point(267, 22);
            this.chkPut.Margin = new System.Windows.Forms.Padding(0);
            this.chkPut.Name = "chkPut";
            this.chkPut.Size = new System.Drawing.Size(90, 17);
            this.chkPut.TabIndex = 6;
            this.chkPut.Tag = "P";
            this.chkPut.Text = "Put options";
            this.chkPut.UseVisualStyleBackColor = true;
            this.chkPut.CheckedChanged += new System.EventHandler(this.chkOptions_CheckedChanged);
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtSearch.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tblSelection.SetColumnSpan(this.txtSearch, 3);
            this.txtSearch.Location = new System.Drawing.Point(90, 59);
            this.txtSearch.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(294, 21);
            this.txtSearch.TabIndex = 7;
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // btnMore
            // 
            this.btnMore.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnMore.AutoSize = true;
            this.btnMore.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMore.Location = new System.Drawing.Point(297, 0);
            this.btnMore.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnMore.Name = "btnMore";
            this.btnMore.Size = new System.Drawing.Size(87, 21);
            this.btnMore.TabIndex = 6;
            this.btnMore.Text = "Advanced >>";
            this.btnMore.UseVisualStyleBackColor = true;
            this.btnMore.Click += new System.EventHandler(this.btnMore_Click);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoEllipsis = true;
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(5, 83);
            this.label1.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 15);
            this.label1.TabIndex = 5;
            this.label1.Text = "Expiry date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtExpiry
            // 
            this.txtExpiry.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtExpiry.Enabled = false;
            this.txtExpiry.Location = new System.Drawing.Point(90, 80);
            this.txtExpiry.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.txtExpiry.Name = "txtExpiry";
            this.txtExpiry.Size = new System.Drawing.Size(81, 21);
            this.txtExpiry.TabIndex = 8;
            this.txtExpiry.EnabledChanged += new System.EventHandler(this.txt_EnabledChanged);
            this.txtExpiry.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            this.txtExpiry.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtExpiry_KeyDown);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoEllipsis = true;
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(213, 83);
            this.label2.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 15);
            this.label2.TabIndex = 5;
            this.label2.Text = "Strike px";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtStPrice
            // 
            this.txtStPrice.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtStPrice.Enabled = false;
            this.txtStPrice.Location = new System.Drawing.Point(267, 80);
            this.txtStPrice.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.txtStPrice.Name = "txtStPrice";
            this.txtStPrice.Size = new System.Drawing.Size(81, 21);
            this.txtStPrice.TabIndex = 9;
            this.txtStPrice.EnabledChanged += new System.EventHandler(this.txt_EnabledChanged);
            this.txtStPrice.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            this.txtStPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStPrice_KeyDown);
            // 
            // lblSearch
            // 
            this.lblSearch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSearch.AutoEllipsis = true;
            this.lblSearch.AutoSize = true;
            this.lblSearch.BackColor = System.Drawing.Color.Transparent;
            this.lblSearch.Location = new System.Drawing.Point(5, 61);
            this.lblSearch.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(46, 15);
            this.lblSearch.TabIndex = 5;
            this.lblSearch.Text = "Search";
            this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSearch.Location = new System.Drawing.Point(159, 3);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(84, 23);
            this.btnSearch.TabIndex = 10;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Visible = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tblMain
            // 
            this.tblMain.ColumnCount = 2;
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 389F));
            this.tblMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 311F));
            this.tblMain.Controls.Add(this.tblSelection, 0, 0);
            this.tblMain.Controls.Add(this.dgvScrip, 0, 1);
            this.tblMain.Controls.Add(this.sptGroups, 1, 0);
            this.tblMain.Controls.Add(this.tableLayoutPanel1, 0, 2);
            this.tblMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblMain.Location = new System.Drawing.Point(0, 0);
            this.tblMain.Margin = new System.Windows.Forms.Padding(0);
            this.tblMain.Name = "tblMain";
            this.tblMain.RowCount = 3;
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 107F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tblMain.Size = new System.Drawing.Size(387, 462);
            this.tblMain.TabIndex = 0;
            // 
            // sptGroups
            // 
            this.sptGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sptGroups.Location = new System.Drawing.Point(391, 2);
            this.sptGroups.Margin = new System.Windows.Forms.Padding(2, 2, 2, 0);
            this.sptGroups.Name = "sptGroups";
            this.sptGroups.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // sptGroups.Panel1
            // 
            this.sptGroups.Panel1.Controls.Add(this.tvIndices);
            this.tblMain.SetRowSpan(this.sptGroups, 3);
            this.sptGroups.Size = new System.Drawing.Size(181, 460);
            this.sptGroups.SplitterDistance = 168;
            this.sptGroups.SplitterWidth = 3;
            this.sptGroups.TabIndex = 8;
            this.sptGroups.Visible = false;
            // 
            // sptGroups.Panel2
            // 
            this.sptGroups.Panel2.Controls.Add(this.clstItems);
            // 
            // tvIndices
            // 
            this.tvIndices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvIndices.Location = new System.Drawing.Point(0, 0);
            this.tvIndices.Margin = new System.Windows.Forms.Padding(0);
            this.tvIndices.Name = "tvIndices";
            this.tvIndices.Size = new System.Drawing.Size(181, 168);
            this.tvIndices.TabIndex = 0;
            this.tvIndices.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvIndices_AfterSelect);
            // 
            // clstItems
            // 
            this.clstItems.CheckOnClick = true;
            this.clstItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clstItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clstItems.FormattingEnabled = true;
            this.clstItems.Location = new System.Drawing.Point(0, 0);
            this.clstItems.Margin = new System.Windows.Forms.Padding(0);
            this.clstItems.Name = "clstItems";
            this.clstItems.ScrollAlwaysVisible = true;
            this.clstItems.Size = new System.Drawing.Size(181, 289);
            this.clstItems.TabIndex = 0;
            this.clstItems.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clstItems_ItemCheck);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkSelectAll, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnOK, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSearch, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 432);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(389, 30);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(325, 4);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(59, 22);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkSelectAll.AutoSize = true;
            this.chkSelectAll.BackColor = System.Drawing.Color.Transparent;
            this.chkSelectAll.Location = new System.Drawing.Point(5, 5);
            this.chkSelectAll.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(75, 19);
            this.chkSelectAll.TabIndex = 0;
            this.chkSelectAll.Text = "Select all";
            this.chkSelectAll.UseVisualStyleBackColor = false;
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOK.Location = new System.Drawing.Point(256, 4);
            this.btnOK.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(59, 22);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dgvScrip
            // 
            this.dgvScrip.AllowUserToAddRows = false;
            this.dgvScrip.AllowUserToDeleteRows = false;
            this.dgvScrip.AllowUserToOrderColumns = true;
            this.dgvScrip.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.dgvScrip.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvScrip.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvScrip.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvScrip.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvScrip.ColumnHeadersHeight = 24;
            this.dgvScrip.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvScrip.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Sel});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(191)))), ((int)(((byte)(130)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvScrip.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvScrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvScrip.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvScrip.EnableHeadersVisualStyles = false;
            this.dgvScrip.Location = new System.Drawing.Point(5, 107);
            this.dgvScrip.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.dgvScrip.MultiSelect = false;
            this.dgvScrip.Name = "dgvScrip";
            this.dgvScrip.ReadOnly = true;
            this.dgvScrip.RowHeadersVisible = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            this.dgvScrip.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvScrip.RowTemplate.Height = 20;
            this.dgvScrip.RowTemplate.ReadOnly = true;
            this.dgvScrip.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvScrip.Size = new System.Drawing.Size(379, 325);
            this.dgvScrip.StandardTab = true;
            this.dgvScrip.TabIndex = 3;
            this.dgvScrip.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvScrip_CellDoubleClick);
            this.dgvScrip.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvScrip_KeyDown);
            // 
            // Sel
            // 
            this.Sel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
            this.Sel.HeaderText = "Sel";
            this.Sel.Name = "Sel";
            this.Sel.ReadOnly = true;
            this.Sel.Width = 5;
            // 
            // SymbolsSelectionDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(387, 462);
            this.Controls.Add(this.tblMain);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SymbolsSelectionDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Scrip Selection";
            this.tblSelection.ResumeLayout(false);
            this.tblSelection.PerformLayout();
            this.tblMain.ResumeLayout(false);
            this.sptGroups.Panel1.ResumeLayout(false);
            this.sptGroups.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sptGroups)).EndInit();
            this.sptGroups.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScrip)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblSelection;
        private Core.CDataGridView dgvScrip;
        private System.Windows.Forms.CheckBox chkEQ;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox chkPut;
        private System.Windows.Forms.CheckBox chkCall;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Sel;
        private System.Windows.Forms.CheckBox chkSelectAll;
        private System.Windows.Forms.CheckBox chkFutures;
        private System.Windows.Forms.Button btnMore;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.SplitContainer sptGroups;
        private System.Windows.Forms.TreeView tvIndices;
        private System.Windows.Forms.CheckedListBox clstItems;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox chkXNSE;
        private System.Windows.Forms.CheckBox chkXBSE;
        private System.Windows.Forms.CheckBox chkMcx;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtExpiry;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtStPrice;
        private System.Windows.Forms.CheckBox chkFar;
        private System.Windows.Forms.CheckBox chkNext;
        private System.Windows.Forms.CheckBox chkNear;
        private System.Windows.Forms.Label lblFnOMth;
    }
}
