using System.Drawing;
using System.Windows.Forms;
using Core;

namespace Controls
{
    public partial class FrmPortfolioManager
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Lays the window out as a tool strip over five tabs (net worth, consolidated holdings,
        /// transactions, transaction holdings, profit and loss) and a totals row. The grids
        /// themselves are built later by InitTableGrids into the panels and tab pages made here;
        /// the captions are set by FrmPortfolio_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbllaypnlMain = new CTableLayoutPanel();
            this.toolStripTransactions = new ToolStrip();
            this.AddTransactionToolStripButton = new ToolStripButton();
            this.addTransToolStripButton = new ToolStripButton();
            this.editTransToolStripButton = new ToolStripButton();
            this.deleteTransToolStripButton = new ToolStripButton();
            this.SelectPortfolioToolStripButton = new ToolStripButton();
            this.PortfolioAlertToolStripButton = new ToolStripButton();
            this.CopyxltoolStripButton1 = new ToolStripButton();
            this.toolStripimport = new ToolStripButton();
            this.toolStripinvest = new ToolStripButton();
            this.toolStripBackup = new ToolStripButton();
            this.toolStripRestore = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.pnlMain = new CPanel();
            this.tabControlView = new TabControl();
            this.tabPageNetWorth = new TabPage();
            this.tabPageConsolidatedHoldings = new TabPage();
            this.tabPageTransactions = new TabPage();
            this.tabPageTransactionHoldings = new TabPage();
            this.tabPageProfitAndLoss = new TabPage();
            this.networthToolStrip = new ToolStrip();
            this.createPortfolioToolStripButton = new ToolStripButton();
            this.editPortfolioToolStripButton = new ToolStripButton();
            this.deletePortfolioToolStripButton = new ToolStripButton();
            this.depositWithdrawCashToolStripButton = new ToolStripButton();
            this.networthGridPanel = new CPanel();
            this.pnlconcolidateholdings = new CPanel();
            this.tableLayoutPanel1 = new CTableLayoutPanel();
            this.flowLayoutPanel1 = new CFlowLayoutPanel();
            this.filterCriteriaLabel = new CLabel();
            this.filterTypeCB = new ComboBox();
            this.filterPeriodFromLabel = new CLabel();
            this.filterFromdateTime = new DateTimePicker();
            this.filterToLabel = new CLabel();
            this.filterToDateTime = new DateTimePicker();
            this.txtsymbol = new TextBox();
            this.btnsymbolselect = new Button();
            this.filterButton = new Button();
            this.transGridPanel = new CPanel();
            this.tbllytPnlTotal = new CTableLayoutPanel();
            this.lblHold = new CLabel();
            this.lblHoldVal = new CLabel();
            this.lblGLVal = new CLabel();
            this.lblGainLossVal = new CLabel();
            this.lblTDG = new CLabel();
            this.lblTodayGain = new CLabel();
            this.lblNotes = new CLabel();
            this.contextMenuStripPortfolio = new ContextMenuStrip(this.components);
            this.createPortfolioToolStripMenuItem = new ToolStripMenuItem();
            this.editPortfolioToolStripMenuItem = new ToolStripMenuItem();
            this.deletePortfolioToolStripMenuItem = new ToolStripMenuItem();
            this.depositWithdrawCashToolStripMenuItem = new ToolStripMenuItem();
            this.setAlertPortfolioToolStripMenuItem = new ToolStripMenuItem();
            this.contextMenuStripConsHold = new ContextMenuStrip(this.components);
            this.BuyConsHoldToolStripMenuItem = new ToolStripMenuItem();
            this.SellConsHoldToolStripMenuItem = new ToolStripMenuItem();
            this.setAlerConsHoldtToolStripMenuItem = new ToolStripMenuItem();
            this.CustConsHoldToolStripMenuItem = new ToolStripMenuItem();
            this.contextMenuStripTrans = new ContextMenuStrip(this.components);
            this.BuyTransToolStripMenuItem = new ToolStripMenuItem();
            this.SellTransToolStripMenuItem = new ToolStripMenuItem();
            this.editTransToolStripMenuItem = new ToolStripMenuItem();
            this.deleteTransToolStripMenuItem = new ToolStripMenuItem();
            this.setAlertTransToolStripMenuItem = new ToolStripMenuItem();
            this.customizeToolStripMenuItem = new ToolStripMenuItem();
            this.contextMenuStripTransHold = new ContextMenuStrip(this.components);
            this.BuyTransHoldToolStripMenuItem = new ToolStripMenuItem();
            this.SellTransHoldToolStripMenuItem = new ToolStripMenuItem();
            this.setAlertTransHoldToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem8 = new ToolStripMenuItem();
            this.contextMenuStripPL = new ContextMenuStrip(this.components);
            this.BuyPLToolStripMenuItem = new ToolStripMenuItem();
            this.SellPLToolStripMenuItem = new ToolStripMenuItem();
            this.setAlertPLToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem11 = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripMenuItem();
            this.toolStripMenuItem4 = new ToolStripMenuItem();
            this.toolStripMenuItem6 = new ToolStripMenuItem();
            this.toolStripMenuItem7 = new ToolStripMenuItem();
            this.toolStripMenuItem9 = new ToolStripMenuItem();
            this.toolStripMenuItem10 = new ToolStripMenuItem();
            this.updateTimer = new Timer(this.components);
            this.tbllaypnlMain.SuspendLayout();
            this.toolStripTransactions.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.tabControlView.SuspendLayout();
            this.tabPageNetWorth.SuspendLayout();
            this.tabPageConsolidatedHoldings.SuspendLayout();
            this.tabPageTransactions.SuspendLayout();
            this.networthToolStrip.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tbllytPnlTotal.SuspendLayout();
            this.contextMenuStripPortfolio.SuspendLayout();
            this.contextMenuStripConsHold.SuspendLayout();
            this.contextMenuStripTrans.SuspendLayout();
            this.contextMenuStripTransHold.SuspendLayout();
            this.contextMenuStripPL.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbllaypnlMain
            // 
            this.tbllaypnlMain.ColumnCount = 1;
            this.tbllaypnlMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tbllaypnlMain.Controls.Add(this.toolStripTransactions, 0, 0);
            this.tbllaypnlMain.Controls.Add(this.pnlMain, 0, 1);
            this.tbllaypnlMain.Controls.Add(this.tbllytPnlTotal, 0, 2);
            this.tbllaypnlMain.Controls.Add(this.lblNotes, 0, 3);
            this.tbllaypnlMain.Dock = DockStyle.Fill;
            this.tbllaypnlMain.Margin = new Padding(0);
            this.tbllaypnlMain.Name = "tbllaypnlMain";
            this.tbllaypnlMain.RowCount = 4;
            this.tbllaypnlMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tbllaypnlMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tbllaypnlMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.tbllaypnlMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tbllaypnlMain.TabIndex = 0;
            // 
            // toolStripTransactions
            // 
            this.toolStripTransactions.Dock = DockStyle.Fill;
            this.toolStripTransactions.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStripTransactions.Items.AddRange(new ToolStripItem[] {
            this.AddTransactionToolStripButton,
            this.deleteTransToolStripButton,
            this.toolStripSeparator1,
            this.SelectPortfolioToolStripButton,
            this.PortfolioAlertToolStripButton,
            this.toolStripSeparator3,
            this.CopyxltoolStripButton1,
            this.toolStripimport,
            this.toolStripinvest,
            this.toolStripSeparator4,
            this.toolStripBackup,
            this.toolStripRestore});
            this.toolStripTransactions.Name = "toolStripTransactions";
            this.toolStripTransactions.TabIndex = 0;
            this.AddTransactionToolStripButton.Name = "AddTransactionToolStripButton";
            this.AddTransactionToolStripButton.Click += new System.EventHandler(this.AddTransactionToolStripButton_Click);
            this.addTransToolStripButton.Name = "addTransToolStripButton";
            this.addTransToolStripButton.Click += new System.EventHandler(this.AddTransactionToolStripButton_Click);
            this.editTransToolStripButton.Name = "editTransToolStripButton";
            this.deleteTransToolStripButton.Name = "deleteTransToolStripButton";
            this.deleteTransToolStripButton.Click += new System.EventHandler(this.deleteTransToolStripButton_Click);
            this.SelectPortfolioToolStripButton.Name = "SelectPortfolioToolStripButton";
            this.SelectPortfolioToolStripButton.Click += new System.EventHandler(this.SelectPortfolioToolStripButton_Click);
            this.PortfolioAlertToolStripButton.Name = "PortfolioAlertToolStripButton";
            this.PortfolioAlertToolStripButton.Click += new System.EventHandler(this.PortfolioAlertToolStripButton_Click);
            this.CopyxltoolStripButton1.Name = "CopyxltoolStripButton1";
            this.CopyxltoolStripButton1.Click += new System.EventHandler(this.CopyxltoolStripButton1_Click);
            this.toolStripimport.Name = "toolStripimport";
            this.toolStripimport.Click += new System.EventHandler(this.toolStripimport_Click);
            this.toolStripinvest.Name = "toolStripinvest";
            this.toolStripinvest.Click += new System.EventHandler(this.toolStripinvest_Click);
            this.toolStripBackup.Name = "toolStripBackup";
            this.toolStripBackup.Click += new System.EventHandler(this.toolStripBackup_Click);
            this.toolStripRestore.Name = "toolStripRestore";
            this.toolStripRestore.Click += new System.EventHandler(this.toolStripRestore_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.tabControlView);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Margin = new Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.TabIndex = 1;
            // 
            // tabControlView
            // 
            this.tabControlView.Controls.Add(this.tabPageNetWorth);
            this.tabControlView.Controls.Add(this.tabPageConsolidatedHoldings);
            this.tabControlView.Controls.Add(this.tabPageTransactions);
            this.tabControlView.Controls.Add(this.tabPageTransactionHoldings);
            this.tabControlView.Controls.Add(this.tabPageProfitAndLoss);
            this.tabControlView.Dock = DockStyle.Fill;
            this.tabControlView.Name = "tabControlView";
            this.tabControlView.SelectedIndex = 0;
            this.tabControlView.TabIndex = 0;
            this.tabControlView.SelectedIndexChanged += new System.EventHandler(this.tabControlView_SelectedIndexChanged);
            // 
            // tabPageNetWorth
            // 
            this.tabPageNetWorth.Controls.Add(this.networthGridPanel);
            this.tabPageNetWorth.Controls.Add(this.networthToolStrip);
            this.tabPageNetWorth.Name = "tabPageNetWorth";
            this.tabPageNetWorth.TabIndex = 0;
            this.tabPageNetWorth.UseVisualStyleBackColor = true;
            // 
            // networthToolStrip
            // 
            this.networthToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.networthToolStrip.Items.AddRange(new ToolStripItem[] {
            this.createPortfolioToolStripButton,
            this.editPortfolioToolStripButton,
            this.deletePortfolioToolStripButton,
            this.toolStripSeparator5,
            this.depositWithdrawCashToolStripButton});
            this.networthToolStrip.Name = "networthToolStrip";
            this.networthToolStrip.TabIndex = 0;
            this.createPortfolioToolStripButton.Name = "createPortfolioToolStripButton";
            this.createPortfolioToolStripButton.Click += new System.EventHandler(this.createPortfolioToolStripMenuItem_Click);
            this.editPortfolioToolStripButton.Name = "editPortfolioToolStripButton";
            this.editPortfolioToolStripButton.Click += new System.EventHandler(this.editPortfolioToolStripMenuItem_Click);
            this.deletePortfolioToolStripButton.Name = "deletePortfolioToolStripButton";
            this.deletePortfolioToolStripButton.Click += new System.EventHandler(this.deletePortfolioToolStripMenuItem_Click);
            this.depositWithdrawCashToolStripButton.Name = "depositWithdrawCashToolStripButton";
            this.depositWithdrawCashToolStripButton.Click += new System.EventHandler(this.depositWithdrawCashToolStripButton_Click);
            // 
            // networthGridPanel
            // 
            this.networthGridPanel.Dock = DockStyle.Fill;
            this.networthGridPanel.Name = "networthGridPanel";
            this.networthGridPanel.TabIndex = 1;
            // 
            // tabPageConsolidatedHoldings
            // 
            this.tabPageConsolidatedHoldings.Controls.Add(this.pnlconcolidateholdings);
            this.tabPageConsolidatedHoldings.Name = "tabPageConsolidatedHoldings";
            this.tabPageConsolidatedHoldings.TabIndex = 1;
            this.tabPageConsolidatedHoldings.UseVisualStyleBackColor = true;
            this.pnlconcolidateholdings.Dock = DockStyle.Fill;
            this.pnlconcolidateholdings.Name = "pnlconcolidateholdings";
            this.pnlconcolidateholdings.TabIndex = 0;
            // 
            // tabPageTransactions
            // 
            this.tabPageTransactions.Controls.Add(this.tableLayoutPanel1);
            this.tabPageTransactions.Name = "tabPageTransactions";
            this.tabPageTransactions.TabIndex = 2;
            this.tabPageTransactions.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.transGridPanel, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.filterCriteriaLabel);
            this.flowLayoutPanel1.Controls.Add(this.filterTypeCB);
            this.flowLayoutPanel1.Controls.Add(this.txtsymbol);
            this.flowLayoutPanel1.Controls.Add(this.btnsymbolselect);
            this.flowLayoutPanel1.Controls.Add(this.filterPeriodFromLabel);
            this.flowLayoutPanel1.Controls.Add(this.filterFromdateTime);
            this.flowLayoutPanel1.Controls.Add(this.filterToLabel);
            this.flowLayoutPanel1.Controls.Add(this.filterToDateTime);
            this.flowLayoutPanel1.Controls.Add(this.filterButton);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.Margin = new Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.TabIndex = 0;
            this.filterCriteriaLabel.AutoSize = true;
            this.filterCriteriaLabel.Margin = new Padding(3, 7, 3, 0);
            this.filterCriteriaLabel.Name = "filterCriteriaLabel";
            this.filterTypeCB.DropDownStyle = ComboBoxStyle.DropDownList;
            this.filterTypeCB.Name = "filterTypeCB";
            this.filterTypeCB.Size = new Size(70, 21);
            this.filterTypeCB.SelectedIndexChanged += new System.EventHandler(this.filterTypeCB_SelectedIndexChanged);
            this.txtsymbol.Name = "txtsymbol";
            this.txtsymbol.Size = new Size(120, 20);
            this.txtsymbol.Leave += new System.EventHandler(this.txtsymbol_Leave);
            this.btnsymbolselect.Name = "btnsymbolselect";
            this.btnsymbolselect.Size = new Size(26, 21);
            this.btnsymbolselect.Text = "...";
            this.btnsymbolselect.Click += new System.EventHandler(this.btnsymbolselect_Click);
            this.filterPeriodFromLabel.AutoSize = true;
            this.filterPeriodFromLabel.Margin = new Padding(3, 7, 3, 0);
            this.filterPeriodFromLabel.Name = "filterPeriodFromLabel";
            this.filterFromdateTime.Format = DateTimePickerFormat.Short;
            this.filterFromdateTime.Name = "filterFromdateTime";
            this.filterFromdateTime.Size = new Size(95, 20);
            this.filterFromdateTime.ValueChanged += new System.EventHandler(this.filterFromdateTime_ValueChanged);
            this.filterToLabel.AutoSize = true;
            this.filterToLabel.Margin = new Padding(3, 7, 3, 0);
            this.filterToLabel.Name = "filterToLabel";
            this.filterToDateTime.Format = DateTimePickerFormat.Short;
            this.filterToDateTime.Name = "filterToDateTime";
            this.filterToDateTime.Size = new Size(95, 20);
            this.filterToDateTime.ValueChanged += new System.EventHandler(this.filterToDateTime_ValueChanged);
            this.filterButton.Name = "filterButton";
            this.filterButton.AutoSize = true;
            this.filterButton.Click += new System.EventHandler(this.filterButton_Click);
            // 
            // transGridPanel
            // 
            this.transGridPanel.Dock = DockStyle.Fill;
            this.transGridPanel.Margin = new Padding(0);
            this.transGridPanel.Name = "transGridPanel";
            this.transGridPanel.TabIndex = 1;
            // 
            // tabPageTransactionHoldings, tabPageProfitAndLoss: their grids are added by InitTableGrids.
            // 
            this.tabPageTransactionHoldings.Name = "tabPageTransactionHoldings";
            this.tabPageTransactionHoldings.TabIndex = 3;
            this.tabPageTransactionHoldings.UseVisualStyleBackColor = true;
            this.tabPageProfitAndLoss.Name = "tabPageProfitAndLoss";
            this.tabPageProfitAndLoss.TabIndex = 4;
            this.tabPageProfitAndLoss.UseVisualStyleBackColor = true;
            // 
            // tbllytPnlTotal: holding value, gain/loss and today's gain of the selected portfolios.
            // 
            this.tbllytPnlTotal.ColumnCount = 6;
            for (int i = 0; i < 6; i++)
                this.tbllytPnlTotal.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.66F));
            this.tbllytPnlTotal.Controls.Add(this.lblHold, 0, 0);
            this.tbllytPnlTotal.Controls.Add(this.lblHoldVal, 1, 0);
            this.tbllytPnlTotal.Controls.Add(this.lblGLVal, 2, 0);
            this.tbllytPnlTotal.Controls.Add(this.lblGainLossVal, 3, 0);
            this.tbllytPnlTotal.Controls.Add(this.lblTDG, 4, 0);
            this.tbllytPnlTotal.Controls.Add(this.lblTodayGain, 5, 0);
            this.tbllytPnlTotal.Dock = DockStyle.Fill;
            this.tbllytPnlTotal.Margin = new Padding(0);
            this.tbllytPnlTotal.Name = "tbllytPnlTotal";
            this.tbllytPnlTotal.RowCount = 1;
            this.tbllytPnlTotal.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tbllytPnlTotal.TabIndex = 2;
            this.lblHold.Anchor = AnchorStyles.Right;
            this.lblHold.AutoSize = true;
            this.lblHold.Name = "lblHold";
            this.lblHoldVal.Anchor = AnchorStyles.Left;
            this.lblHoldVal.AutoSize = true;
            this.lblHoldVal.Name = "lblHoldVal";
            this.lblGLVal.Anchor = AnchorStyles.Right;
            this.lblGLVal.AutoSize = true;
            this.lblGLVal.Name = "lblGLVal";
            this.lblGainLossVal.Anchor = AnchorStyles.Left;
            this.lblGainLossVal.AutoSize = true;
            this.lblGainLossVal.Name = "lblGainLossVal";
            this.lblTDG.Anchor = AnchorStyles.Right;
            this.lblTDG.AutoSize = true;
            this.lblTDG.Name = "lblTDG";
            this.lblTodayGain.Anchor = AnchorStyles.Left;
            this.lblTodayGain.AutoSize = true;
            this.lblTodayGain.Name = "lblTodayGain";
            this.lblNotes.Anchor = AnchorStyles.Left;
            this.lblNotes.AutoSize = true;
            this.lblNotes.Name = "lblNotes";
            // 
            // contextMenuStripPortfolio
            // 
            this.contextMenuStripPortfolio.Items.AddRange(new ToolStripItem[] {
            this.createPortfolioToolStripMenuItem,
            this.editPortfolioToolStripMenuItem,
            this.deletePortfolioToolStripMenuItem,
            this.toolStripSeparator2,
            this.depositWithdrawCashToolStripMenuItem,
            this.setAlertPortfolioToolStripMenuItem});
            this.contextMenuStripPortfolio.Name = "contextMenuStripPortfolio";
            this.contextMenuStripPortfolio.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripPortfolio_Opening);
            this.createPortfolioToolStripMenuItem.Name = "createPortfolioToolStripMenuItem";
            this.createPortfolioToolStripMenuItem.Click += new System.EventHandler(this.createPortfolioToolStripMenuItem_Click);
            this.editPortfolioToolStripMenuItem.Name = "editPortfolioToolStripMenuItem";
            this.editPortfolioToolStripMenuItem.Click += new System.EventHandler(this.editPortfolioToolStripMenuItem_Click);
            this.deletePortfolioToolStripMenuItem.Name = "deletePortfolioToolStripMenuItem";
            this.deletePortfolioToolStripMenuItem.Click += new System.EventHandler(this.deletePortfolioToolStripMenuItem_Click);
            this.depositWithdrawCashToolStripMenuItem.Name = "depositWithdrawCashToolStripMenuItem";
            this.depositWithdrawCashToolStripMenuItem.Click += new System.EventHandler(this.depositWithdrawCashToolStripButton_Click);
            this.setAlertPortfolioToolStripMenuItem.Name = "setAlertPortfolioToolStripMenuItem";
            this.setAlertPortfolioToolStripMenuItem.Click += new System.EventHandler(this.setAlertPortfolioToolStripMenuItem_Click);
            // 
            // contextMenuStripConsHold
            // 
            this.contextMenuStripConsHold.Items.AddRange(new ToolStripItem[] {
            this.BuyConsHoldToolStripMenuItem,
            this.SellConsHoldToolStripMenuItem,
            this.toolStripSeparator6,
            this.setAlerConsHoldtToolStripMenuItem,
            this.CustConsHoldToolStripMenuItem});
            this.contextMenuStripConsHold.Name = "contextMenuStripConsHold";
            this.BuyConsHoldToolStripMenuItem.Name = "BuyConsHoldToolStripMenuItem";
            this.BuyConsHoldToolStripMenuItem.Click += new System.EventHandler(this.BuyConsHoldStripMenuItem_Click);
            this.SellConsHoldToolStripMenuItem.Name = "SellConsHoldToolStripMenuItem";
            this.SellConsHoldToolStripMenuItem.Click += new System.EventHandler(this.SellConsHoldStripMenuItem_Click);
            this.setAlerConsHoldtToolStripMenuItem.Name = "setAlerConsHoldtToolStripMenuItem";
            this.setAlerConsHoldtToolStripMenuItem.Click += new System.EventHandler(this.setAlerConsHoldtToolStripMenuItem_Click);
            this.CustConsHoldToolStripMenuItem.Name = "CustConsHoldToolStripMenuItem";
            this.CustConsHoldToolStripMenuItem.Click += new System.EventHandler(this.customizeToolStripMenuItem_Click);
            // 
            // contextMenuStripTrans
            // 
            this.contextMenuStripTrans.Items.AddRange(new ToolStripItem[] {
            this.BuyTransToolStripMenuItem,
            this.SellTransToolStripMenuItem,
            this.deleteTransToolStripMenuItem,
            this.toolStripSeparator7,
            this.setAlertTransToolStripMenuItem,
            this.customizeToolStripMenuItem});
            this.contextMenuStripTrans.Name = "contextMenuStripTrans";
            this.BuyTransToolStripMenuItem.Name = "BuyTransToolStripMenuItem";
            this.BuyTransToolStripMenuItem.Click += new System.EventHandler(this.BuyTransToolStripMenuItem_Click);
            this.SellTransToolStripMenuItem.Name = "SellTransToolStripMenuItem";
            this.SellTransToolStripMenuItem.Click += new System.EventHandler(this.SellTransToolStripMenuItem_Click);
            this.editTransToolStripMenuItem.Name = "editTransToolStripMenuItem";
            this.deleteTransToolStripMenuItem.Name = "deleteTransToolStripMenuItem";
            this.deleteTransToolStripMenuItem.Click += new System.EventHandler(this.deleteTransToolStripButton_Click);
            this.setAlertTransToolStripMenuItem.Name = "setAlertTransToolStripMenuItem";
            this.setAlertTransToolStripMenuItem.Click += new System.EventHandler(this.setAlertTransToolStripMenuItem_Click);
            this.customizeToolStripMenuItem.Name = "customizeToolStripMenuItem";
            this.customizeToolStripMenuItem.Click += new System.EventHandler(this.customizeToolStripMenuItem_Click);
            // 
            // contextMenuStripTransHold
            // 
            this.contextMenuStripTransHold.Items.AddRange(new ToolStripItem[] {
            this.BuyTransHoldToolStripMenuItem,
            this.SellTransHoldToolStripMenuItem,
            this.toolStripSeparator8,
            this.setAlertTransHoldToolStripMenuItem,
            this.toolStripMenuItem8});
            this.contextMenuStripTransHold.Name = "contextMenuStripTransHold";
            this.BuyTransHoldToolStripMenuItem.Name = "BuyTransHoldToolStripMenuItem";
            this.BuyTransHoldToolStripMenuItem.Click += new System.EventHandler(this.BuyTransHoldToolStripMenuItem_Click);
            this.SellTransHoldToolStripMenuItem.Name = "SellTransHoldToolStripMenuItem";
            this.SellTransHoldToolStripMenuItem.Click += new System.EventHandler(this.SellTransHoldToolStripMenuItem_Click);
            this.setAlertTransHoldToolStripMenuItem.Name = "setAlertTransHoldToolStripMenuItem";
            this.setAlertTransHoldToolStripMenuItem.Click += new System.EventHandler(this.setAlertTransHoldToolStripMenuItem_Click);
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.customizeToolStripMenuItem_Click);
            // 
            // contextMenuStripPL
            // 
            this.contextMenuStripPL.Items.AddRange(new ToolStripItem[] {
            this.BuyPLToolStripMenuItem,
            this.SellPLToolStripMenuItem,
            this.toolStripSeparator9,
            this.setAlertPLToolStripMenuItem,
            this.toolStripMenuItem11});
            this.contextMenuStripPL.Name = "contextMenuStripPL";
            this.BuyPLToolStripMenuItem.Name = "BuyPLToolStripMenuItem";
            this.BuyPLToolStripMenuItem.Click += new System.EventHandler(this.BuyPLToolStripMenuItem_Click);
            this.SellPLToolStripMenuItem.Name = "SellPLToolStripMenuItem";
            this.SellPLToolStripMenuItem.Click += new System.EventHandler(this.SellPLToolStripMenuItem_Click);
            this.setAlertPLToolStripMenuItem.Name = "setAlertPLToolStripMenuItem";
            this.setAlertPLToolStripMenuItem.Click += new System.EventHandler(this.setAlertPLToolStripMenuItem_Click);
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Click += new System.EventHandler(this.customizeToolStripMenuItem_Click);
            // 
            // updateTimer: refreshes the valuations from the live prices.
            // 
            this.updateTimer.Enabled = true;
            this.updateTimer.Interval = 2000;
            this.updateTimer.Tick += new System.EventHandler(this.updateTimer_Tick);
            // 
            // FrmPortfolioManager
            // 
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(820, 480);
            this.Controls.Add(this.tbllaypnlMain);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Name = "FrmPortfolioManager";
            this.Load += new System.EventHandler(this.FrmPortfolio_Load);
            this.FormClosing += new FormClosingEventHandler(this.FrmPortfolioManager_FormClosing);
            this.tbllaypnlMain.ResumeLayout(false);
            this.tbllaypnlMain.PerformLayout();
            this.toolStripTransactions.ResumeLayout(false);
            this.toolStripTransactions.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.tabControlView.ResumeLayout(false);
            this.tabPageNetWorth.ResumeLayout(false);
            this.tabPageNetWorth.PerformLayout();
            this.tabPageConsolidatedHoldings.ResumeLayout(false);
            this.tabPageTransactions.ResumeLayout(false);
            this.networthToolStrip.ResumeLayout(false);
            this.networthToolStrip.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tbllytPnlTotal.ResumeLayout(false);
            this.tbllytPnlTotal.PerformLayout();
            this.contextMenuStripPortfolio.ResumeLayout(false);
            this.contextMenuStripConsHold.ResumeLayout(false);
            this.contextMenuStripTrans.ResumeLayout(false);
            this.contextMenuStripTransHold.ResumeLayout(false);
            this.contextMenuStripPL.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
