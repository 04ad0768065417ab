/*
 * Shows an option chain for one underlying token, either as a grid with one row per strike (call
 * fields left of StrikePrice, put fields right) or as an FrmAllMarket list filtered by call/put
 * and moneyness. ispnl tells which view is shown, and OnImageClick flips it. For the chosen
 * expiry, UnderLeyingTokenOptions gathers option tokens into tokens, TableRefresh turns them into
 * rows, and CheckOption with the radio handlers narrows them into wi and tok for the list.
 * EventManager broadcasts repaint rows, refresh the put-call ratio or switch the underlying until
 * Closeprocess removes them. Init must run first, and AddControl builds the table once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Controls;
using Core.Table;
using Core;
using WL;
using Data;
using SDlg;
using AppLogs;

namespace Prog
{
    public class Option : UserControl
    {
        /// <summary>
        /// One entry per strike, holding that strike's call and put tokens. TableRefresh clears and
        /// rebuilds it, and tbl_PaintCell reaches an entry through FinalStrikePrice[row].
        /// </summary>
        private readonly Dictionary<float, OptionDetails> FinalData = new Dictionary<float, OptionDetails>();
        /// <summary>
        /// Row order of the grid: row n shows the strike at index n. TableRefresh fills it in token
        /// order, and tbl_SortColumn reorders it in place.
        /// </summary>
        private readonly List<float> FinalStrikePrice = new List<float>();
        /// <summary>
        /// Expiry text mapped to the option tokens of that expiry. GetUniqueExpiry replaces it for
        /// each underlying, and its keys, sorted, are the items of cboExpdt.
        /// </summary>
        private Dictionary<string, List<int>> expdtdict = new Dictionary<string, List<int>>();
        /// <summary>
        /// Option token mapped to its volatility text with two decimals. It is rebuilt by
        /// TableRefresh and read by the Delta and OIPct columns.
        /// </summary>
        private readonly Dictionary<int, string> FinalIV = new Dictionary<int, string>();
        /// <summary>
        /// Expiry text mapped to strike text mapped to a call/put token pair.
        /// UnderLeyingTokenOptions adds to it and never clears it. TableRefresh only asks whether a
        /// token's expiry is a key here, so a token whose expiry was never recorded gets no row.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, Type>> OptionData = new Dictionary<string, Dictionary<string, Type>>();
        /// <summary>
        /// Symbol text mapped to token, taken from Symbols.ScripTokenList. It feeds the
        /// autocomplete list and lets txtSymbol_LostFocus turn typed text into a token. It may be
        /// null after AutoFillSymbols.
        /// </summary>
        private Dictionary<string, int> AllSymList = new Dictionary<string, int>();
        /// <summary>
        /// Strikes kept when the strike count is not All: up to selcnt strikes above the underlying
        /// price plus up to selcnt strikes below the lowest of them.
        /// </summary>
        private readonly List<float> selectspri = new List<float>();
        /// <summary>
        /// Distinct strikes of the selected expiry, sorted ascending. Text that does not parse
        /// becomes 0.
        /// </summary>
        private readonly List<float> spri = new List<float>();
        private IContainer components;
        private Core.CTableLayoutPanel tableLayoutPanel1;
        private Core.CPanel pnlMktInfo;
        private Core.CTableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnAddtoWL;
        private Core.CPanel pnlView;
        private Core.CCheckBox chkPut;
        private Core.CRadioButton rboOutMoney;
        private Core.CRadioButton rboAtMoney;
        private Core.CRadioButton rboAll;
        private Core.CRadioButton rboInMoney;
        private Core.CLabel lblCall;
        private Core.CLabel lblPut;
        private System.Windows.Forms.Button btnvariance;
        private Core.CPanel pnlChart;
        private Core.CPanel panel3;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.Button btnSymSelection;
        private System.Windows.Forms.Button btnOK;
        private Core.CLabel lblnoofstrikes;
        private System.Windows.Forms.ComboBox cmbnoofstrikes;
        private System.Windows.Forms.Label lblPutCallRatio;
        private Core.CPanel panel1;
        private System.Windows.Forms.Button btnhistory;
        private System.Windows.Forms.ComboBox cboExpdt;
        private Core.CLabel lblexpdate;
        private Core.CCheckBox chkCall;
        /// <summary>
        /// Nineteen grid columns; tbl_PaintCell picks each cell value by column id. Columns before
        /// StrikePrice read the call token and those after it read the put token. Delta and OIPct,
        /// the first and last columns, show volatility and are hidden by CreateTable unless silent
        /// mode is accepted.
        /// </summary>
        private readonly TableColumn[] _col = new TableColumn[]{new TableColumn("Delta",48,0,true,true,Color.FromArgb(255,187,119),Color.FromArgb(255,169,83)),
																																			new TableColumn("Bid",85,1,true,true),new TableColumn("BidQty",55,2,true),new TableColumn("AskQty",55,3,true,true),
                                                                      new TableColumn("Ask",70,4,true,true), new TableColumn("Open",55,5,true,true), new TableColumn("High",55,6,true,true),
                                                                      new TableColumn("Low",55,7,true,true),new TableColumn("Close",55,8,true,true),new TableColumn("StrikePrice",50,9,true,true,Color.FromArgb(0,0,180),Color.Gainsboro),
                                                                      new TableColumn("PutOpen",55,10,true,true),new TableColumn("IV",55,11,true,true),new TableColumn("LTP",55,12,true,true),
                                                                      new TableColumn("Volume",55,13,true,true), new TableColumn("Time",70,14,true,true), new TableColumn("OI",55,15,true,true),new TableColumn("OIChange",55,16,true),
                                                                      new TableColumn("ClosingPrice",85,17,true,true), new TableColumn("OIPct",48,18,true,true,Color.FromArgb(255,187,119),Color.FromArgb(255,169,83))};
        /// <summary>
        /// Guards count in UpdateLtDateTime, which the LTDateTime broadcast may call from any
        /// thread.
        /// </summary>
        private readonly object lkobj = new object();
        /// <summary>
        /// Lets only one UpdateSts refresh run at a time.
        /// </summary>
        private readonly object locker = new object();
        /// <summary>
        /// Last filtered token list handed to the list view. It is also the list that Add to
        /// Watchlist offers.
        /// </summary>
        private List<int> tok = new List<int>();
        /// <summary>
        /// Tokens of the current chain for the selected expiry and strike range. When IsAssertToken
        /// is set, the underlying token comes first.
        /// </summary>
        private readonly List<int> tokens = new List<int>();
        /// <summary>
        /// Tokens left after the Call/Put check boxes filter; CheckOption fills it. The radio
        /// handlers build tok from it.
        /// </summary>
        private readonly List<int> wi = new List<int>();
        /// <summary>
        /// Counts LTDateTime broadcasts so that the put-call ratio is redrawn only on every sixth
        /// one.
        /// </summary>
        private int count;
        private Controls.FunctionsUtil fu;
        /// <summary>
        /// True while the grid is shown, false while the list view is shown. Tick refreshes and
        /// UpdateSymbol act only in grid mode.
        /// </summary>
        private bool ispnl;
        /// <summary>
        /// When set, CreateInstance gives the new list view the window caption.
        /// </summary>
        private readonly bool IsWorkspace;
        private DateTime ltdate;
        private DateTime ltddate;
        private string name;
        /// <summary>
        /// List view, created by CreateInstance the first time OnImageClick switches away from the
        /// grid. The In/At/Out-the-money handlers and CallAllEvent call it without a null check, so
        /// they expect it to exist.
        /// </summary>
        private FrmAllMarket obj;
        /// <summary>
        /// Passed to FrmAllMarket when it is built; a symbol change resets it to 1.
        /// </summary>
        private int opt;
        private Controls.Putcallratios pc;
        /// <summary>
        /// When true, the underlying token is put at the front of tokens so that it shows with its
        /// options.
        /// </summary>
        private readonly bool IsAssertToken = true;
        /// <summary>
        /// Sort column id saved by tbl_SortColumn; read by the int Compare.
        /// </summary>
        private string si = "";
        /// <summary>
        /// Sort direction from the table: a value below 0 sorts descending, anything else
        /// ascending.
        /// </summary>
        private int sc;
        private Core.CRadioButton rboActive;
        /// <summary>
        /// Only read by MonthProcess, where the value 3 switches on the wider month match in list
        /// mode.
        /// </summary>
        private int seltab;
        private Sorter sr;
        private Table tbl;
        private TableManager tm;
        private int ulTok;
        /// <summary>
        /// Trimmed upper-case symbol text, as last read by txtSymbol_LostFocus.
        /// </summary>
        private string txtsym = "";
        /// <summary>
        /// Token that the OK button or Enter key will load; 0 when the typed text matched no
        /// symbol.
        /// </summary>
        private int temptok;
        // Upper-case text last written by the selection dialog; while the box still shows it,
        // temptok keeps the token that the dialog chose.
        private string seltext = null;
        /// <summary>
        /// Caption text "OptChain name", set by Loadprocess and reused by CreateInstance.
        /// </summary>
        private string _title;
        /// <summary>
        /// Sets ispnl to true so that the first OnImageClick in AddControl flips it and opens the
        /// list view. ulTok stays 0, so Loadprocess in OnLoad returns at once until a symbol is
        /// chosen. It also subscribes to SymbolUpdate, which Closeprocess removes.
        /// </summary>
        public Option(bool isworkspace,bool isassert)
        {
            IsWorkspace = isworkspace;
            IsAssertToken = isassert;
            ispnl = true;
            EventManager.Add(BroadCastMessages.SymbolUpdate, SymbolChanged);
            Init();
        }

		/// <summary>
		/// Opens the chain for underlying t. ispnl stays false, so when OnLoad reaches AddControl
		/// the first OnImageClick flips it to true and shows the grid.
		/// </summary>
		public Option(int t, int op, String optname)
		
		{
            ulTok=t;
            opt=op;
            name=optname;
            Init();
        }
		/// <summary>
		/// Builds the table straight away through AddControl, before any token is known.
		/// OnImageClick then flips ispnl to true, so the grid is shown, and later loads skip
		/// AddControl because tbl exists.
		/// </summary>
		public Option()
        {
            Init();
            AddControl();
        }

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
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new Core.CTableLayoutPanel(this.components);
            this.pnlMktInfo = new Core.CPanel();
            this.tableLayoutPanel2 = new Core.CTableLayoutPanel(this.components);
            this.rboActive = new Core.CRadioButton();
            this.pnlView = new Core.CPanel();
            this.rboOutMoney = new Core.CRadioButton();
            this.rboAtMoney = new Core.CRadioButton();
            this.rboAll = new Core.CRadioButton();
            this.rboInMoney = new Core.CRadioButton();
            this.chkCall = new Core.CCheckBox();
            this.chkPut = new Core.CCheckBox();
            this.lblPutCallRatio = new System.Windows.Forms.Label();
            this.btnAddtoWL = new System.Windows.Forms.Button();
            this.panel3 = new Core.CPanel();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.btnSymSelection = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnhistory = new System.Windows.Forms.Button();
            this.lblPut = new Core.CLabel();
            this.pnlChart = new Core.CPanel();
            this.lblCall = new Core.CLabel();
            this.panel1 = new Core.CPanel();
            this.lblnoofstrikes = new Core.CLabel();
            this.cmbnoofstrikes = new System.Windows.Forms.ComboBox();
            this.btnvariance = new System.Windows.Forms.Button();
            this.cboExpdt = new System.Windows.Forms.ComboBox();
            this.lblexpdate = new Core.CLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 275F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 116F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.Controls.Add(this.pnlMktInfo, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblPut, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlChart, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCall, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnvariance, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboExpdt, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblexpdate, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1056, 311);
            this.tableLayoutPanel1.TabIndex = 1;
            this.tableLayoutPanel1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.tableLayoutPanel1_PreviewKeyDown);
            // 
            // pnlMktInfo
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.pnlMktInfo, 7);
            this.pnlMktInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMktInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlMktInfo.Location = new System.Drawing.Point(0, 27);
            this.pnlMktInfo.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMktInfo.Name = "pnlMktInfo";
            this.pnlMktInfo.Size = new System.Drawing.Size(1056, 250);
            this.pnlMktInfo.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 12;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel2, 7);
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 93F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 109F));
            this.tableLayoutPanel2.Controls.Add(this.rboActive, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.pnlView, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.rboOutMoney, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.rboAtMoney, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.rboAll, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.rboInMoney, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkCall, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.chkPut, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblPutCallRatio, 8, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnAddtoWL, 11, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel3, 10, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnhistory, 9, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 277);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1056, 34);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // rboActive
            // 
            this.rboActive.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rboActive.AutoSize = true;
            this.rboActive.Checked = true;
            this.rboActive.Location = new System.Drawing.Point(3, 8);
            this.rboActive.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.rboActive.Name = "rboActive";
            this.rboActive.Size = new System.Drawing.Size(56, 18);
            this.rboActive.TabIndex = 1;
            this.rboActive.TabStop = true;
            this.rboActive.Text = "Active";
            this.rboActive.UseVisualStyleBackColor = true;
            this.rboActive.CheckedChanged += new System.EventHandler(this.rboActive_CheckedChanged);
            // 
            // pnlView
            // 
            this.pnlView.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlView.Location = new System.Drawing.Point(66, 6);
            this.pnlView.Margin = new System.Windows.Forms.Padding(0);
            this.pnlView.Name = "pnlView";
            this.pnlView.Size = new System.Drawing.Size(41, 22);
            this.pnlView.TabIndex = 14;
            // 
            // rboOutMoney
            // 
            this.rboOutMoney.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rboOutMoney.AutoSize = true;
            this.rboOutMoney.Location = new System.Drawing.Point(332, 8);
            this.rboOutMoney.Margin = new System.Windows.Forms.Padding(0);
            this.rboOutMoney.Name = "rboOutMoney";
            this.rboOutMoney.Size = new System.Drawing.Size(90, 18);
            this.rboOutMoney.TabIndex = 6;
            this.rboOutMoney.Text = "Out The Money";
            this.rboOutMoney.UseVisualStyleBackColor = true;
            this.rboOutMoney.CheckedChanged += new System.EventHandler(this.rboOutMoney_CheckedChanged);
            // 
            // rboAtMoney
            // 
            this.rboAtMoney.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rboAtMoney.AutoSize = true;
            this.rboAtMoney.Location = new System.Drawing.Point(239, 8);
            this.rboAtMoney.Margin = new System.Windows.Forms.Padding(0);
            this.rboAtMoney.Name = "rboAtMoney";
            this.rboAtMoney.Size = new System.Drawing.Size(89, 18);
            this.rboAtMoney.TabIndex = 13;
            this.rboAtMoney.TabStop = true;
            this.rboAtMoney.Text = "At The Money";
            this.rboAtMoney.UseVisualStyleBackColor = true;
            this.rboAtMoney.CheckedChanged += new System.EventHandler(this.rboAtMoney_CheckedChanged);
            // 
            // rboAll
            // 
            this.rboAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rboAll.AutoSize = true;
            this.rboAll.Location = new System.Drawing.Point(110, 8);
            this.rboAll.Margin = new System.Windows.Forms.Padding(0);
            this.rboAll.Name = "rboAll";
            this.rboAll.Size = new System.Drawing.Size(37, 18);
            this.rboAll.TabIndex = 9;
            this.rboAll.Text = "All";
            this.rboAll.UseVisualStyleBackColor = true;
            this.rboAll.CheckedChanged += new System.EventHandler(this.rboAll_CheckedChanged);
            // 
            // rboInMoney
            // 
            this.rboInMoney.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rboInMoney.AutoSize = true;
            this.rboInMoney.Location = new System.Drawing.Point(153, 8);
            this.rboInMoney.Margin = new System.Windows.Forms.Padding(0);
            this.rboInMoney.Name = "rboInMoney";
            this.rboInMoney.Size = new System.Drawing.Size(86, 18);
            this.rboInMoney.TabIndex = 5;
            this.rboInMoney.Text = "In The Money";
            this.rboInMoney.UseVisualStyleBackColor = true;
            this.rboInMoney.CheckedChanged += new System.EventHandler(this.rboInMoney_CheckedChanged);
            // 
            // chkCall
            // 
            this.chkCall.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkCall.AutoSize = true;
            this.chkCall.Checked = true;
            this.chkCall.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCall.Location = new System.Drawing.Point(426, 8);
            this.chkCall.Margin = new System.Windows.Forms.Padding(0);
            this.chkCall.Name = "chkCall";
            this.chkCall.Size = new System.Drawing.Size(43, 18);
            this.chkCall.TabIndex = 7;
            this.chkCall.Text = "Call";
            this.chkCall.UseVisualStyleBackColor = true;
            this.chkCall.CheckedChanged += new System.EventHandler(this.chkCall_CheckedChanged);
            // 
            // chkPut
            // 
            this.chkPut.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkPut.AutoSize = true;
            this.chkPut.Checked = true;
            this.chkPut.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPut.Location = new System.Drawing.Point(471, 8);
            this.chkPut.Margin = new System.Windows.Forms.Padding(0);
            this.chkPut.Name = "chkPut";
            this.chkPut.Size = new System.Drawing.Size(41, 18);
            this.chkPut.TabIndex = 8;
            this.chkPut.Text = "Put";
            this.chkPut.UseVisualStyleBackColor = true;
            this.chkPut.CheckedChanged += new System.EventHandler(this.chkPut_CheckedChanged);
            // 
            // lblPutCallRatio
            // 
            this.lblPutCallRatio.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPutCallRatio.AutoSize = true;
            this.lblPutCallRatio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPutCallRatio.Location = new System.Drawing.Point(521, 9);
            this.lblPutCallRatio.Margin = new System.Windows.Forms.Padding(0);
            this.lblPutCallRatio.Name = "lblPutCallRatio";
            this.lblPutCallRatio.Size = new System.Drawing.Size(63, 15);
            this.lblPutCallRatio.TabIndex = 12;
            this.lblPutCallRatio.Text = "0";
            this.lblPutCallRatio.BackColor = System.Drawing.SystemColors.Control;
            this.lblPutCallRatio.ForeColor = System.Drawing.Color.Black;
            // 
            // btnAddtoWL
            // 
            this.btnAddtoWL.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnAddtoWL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddtoWL.Location = new System.Drawing.Point(949, 6);
            this.btnAddtoWL.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.btnAddtoWL.Name = "btnAddtoWL";
            this.btnAddtoWL.Size = new System.Drawing.Size(106, 22);
            this.btnAddtoWL.TabIndex = 11;
            this.btnAddtoWL.Text = "Add to Watchlist";
            this.btnAddtoWL.UseVisualStyleBackColor = true;
            this.btnAddtoWL.Click += new System.EventHandler(this.btnAddtoWL_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txtSymbol);
            this.panel3.Controls.Add(this.btnSymSelection);
            this.panel3.Controls.Add(this.btnOK);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(613, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(334, 34);
            this.panel3.TabIndex = 16;
            // 
            // txtSymbol
            // 
            this.txtSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSymbol.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtSymbol.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Location = new System.Drawing.Point(63, 7);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(208, 20);
            this.txtSymbol.TabIndex = 2;
            this.txtSymbol.TextChanged += new System.EventHandler(this.txtSymbol_TextChanged);
            // 
            // btnSymSelection
            // 
            this.btnSymSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSymSelection.Location = new System.Drawing.Point(272, 6);
            this.btnSymSelection.Name = "btnSymSelection";
            this.btnSymSelection.Size = new System.Drawing.Size(26, 22);
            this.btnSymSelection.TabIndex = 1;
            this.btnSymSelection.Text = "...";
            this.btnSymSelection.UseVisualStyleBackColor = true;
            this.btnSymSelection.Click += new System.EventHandler(this.btnSymSelection_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(298, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(36, 22);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnhistory
            // 
            this.btnhistory.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnhistory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnhistory.Location = new System.Drawing.Point(587, 6);
            this.btnhistory.Name = "btnhistory";
            this.btnhistory.Size = new System.Drawing.Size(23, 22);
            this.btnhistory.TabIndex = 20;
            this.btnhistory.Text = "H";
            this.btnhistory.UseVisualStyleBackColor = true;
            this.btnhistory.Click += new System.EventHandler(this.btnhistory_Click);
            // 
            // lblPut
            // 
            this.lblPut.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPut.AutoSize = true;
            this.lblPut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPut.Location = new System.Drawing.Point(540, 6);
            this.lblPut.Margin = new System.Windows.Forms.Padding(0);
            this.lblPut.Name = "lblPut";
            this.lblPut.Size = new System.Drawing.Size(0, 14);
            this.lblPut.TabIndex = 16;
            // 
            // pnlChart
            // 
            this.pnlChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChart.Location = new System.Drawing.Point(931, 0);
            this.pnlChart.Margin = new System.Windows.Forms.Padding(0);
            this.pnlChart.Name = "pnlChart";
            this.pnlChart.Size = new System.Drawing.Size(55, 27);
            this.pnlChart.TabIndex = 18;
            // 
            // lblCall
            // 
            this.lblCall.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCall.AutoSize = true;
            this.lblCall.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCall.Location = new System.Drawing.Point(162, 6);
            this.lblCall.Margin = new System.Windows.Forms.Padding(0);
            this.lblCall.Name = "lblCall";
            this.lblCall.Size = new System.Drawing.Size(0, 14);
            this.lblCall.TabIndex = 15;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblnoofstrikes);
            this.panel1.Controls.Add(this.cmbnoofstrikes);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(815, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(116, 27);
            this.panel1.TabIndex = 19;
            // 
            // lblnoofstrikes
            // 
            this.lblnoofstrikes.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblnoofstrikes.AutoSize = true;
            this.lblnoofstrikes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblnoofstrikes.Location = new System.Drawing.Point(3, 6);
            this.lblnoofstrikes.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblnoofstrikes.Name = "lblnoofstrikes";
            this.lblnoofstrikes.Size = new System.Drawing.Size(56, 14);
            this.lblnoofstrikes.TabIndex = 17;
            this.lblnoofstrikes.Text = "Strikes:";
            // 
            // cmbnoofstrikes
            // 
            this.cmbnoofstrikes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbnoofstrikes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbnoofstrikes.DropDownWidth = 14;
            this.cmbnoofstrikes.Items.AddRange(new object[] {
            "10",
            "20",
            "30",
            "All"});
            this.cmbnoofstrikes.Location = new System.Drawing.Point(62, 2);
            this.cmbnoofstrikes.Margin = new System.Windows.Forms.Padding(0);
            this.cmbnoofstrikes.Name = "cmbnoofstrikes";
            this.cmbnoofstrikes.Size = new System.Drawing.Size(48, 22);
            this.cmbnoofstrikes.TabIndex = 18;
            this.cmbnoofstrikes.SelectedIndexChanged += new System.EventHandler(this.cmbnoofstrikes_SelectedIndexChanged);
            // 
            // btnvariance
            // 
            this.btnvariance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnvariance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnvariance.Location = new System.Drawing.Point(986, 2);
            this.btnvariance.Margin = new System.Windows.Forms.Padding(0);
            this.btnvariance.Name = "btnvariance";
            this.btnvariance.Size = new System.Drawing.Size(70, 22);
            this.btnvariance.TabIndex = 17;
            this.btnvariance.Text = "Variance";
            this.btnvariance.UseVisualStyleBackColor = true;
            this.btnvariance.Click += new System.EventHandler(this.btnvariance_Click);
            // 
            // cboExpdt
            // 
            this.cboExpdt.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboExpdt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpdt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboExpdt.FormattingEnabled = true;
            this.cboExpdt.Location = new System.Drawing.Point(77, 2);
            this.cboExpdt.Margin = new System.Windows.Forms.Padding(0);
            this.cboExpdt.Name = "cboExpdt";
            this.cboExpdt.Size = new System.Drawing.Size(80, 22);
            this.cboExpdt.TabIndex = 20;
            this.cboExpdt.SelectedIndexChanged += new System.EventHandler(this.cmbexpdt_SelectedIndexChanged);
            // 
            // lblexpdate
            // 
            this.lblexpdate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblexpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblexpdate.Location = new System.Drawing.Point(3, 6);
            this.lblexpdate.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblexpdate.Name = "lblexpdate";
            this.lblexpdate.Size = new System.Drawing.Size(71, 15);
            this.lblexpdate.TabIndex = 21;
            this.lblexpdate.Text = "Expiry Date:";
            // 
            // Option
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Option";
            this.Size = new System.Drawing.Size(1056, 311);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Runs once per control, because Loadprocess calls it only while tbl is null. CreateTable
        /// must come before OnImageClick, which adds tbl.Grid to the panel. A second call would add
        /// a second toolbar and a second set of subscriptions.
        /// </summary>
        private void AddControl()
        {
            CreateTable();
            fu.GetAllDate(ref ltdate, ref ltddate);
            DisplayPutCallRatio();
            OnImageClick(null, null);
            EventManager.Add(BroadCastMessages.TickSts, UpdateSts);
            EventManager.Add(BroadCastMessages.LTDateTime, UpdateLtDateTime);
            EventManager.Add(BroadCastMessages.SymbolChanged, UpdateSymbol);
            Logs.WriteFeatureCount(MessageResource.Option);
        }
        #endregion
        /// <summary>
        /// A token whose series is DefaultColors.OptSeries is refused with a warning and nothing
        /// changes. This check reads temptok as it stood before txtSymbol_LostFocus re-reads the
        /// text below. RemoveToken must run while ulTok still holds the old token.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            var ser = Symbols.Symbols.Series(temptok);
            if (ser == DefaultColors.OptSeries)
            {
                var dr = ConfirmBox.Show(OptionStrings.Symbol_InvalidSymbol, ConfirmBox.Buttons.OK, ConfirmBox.Icons.Warning);
                return;
            }
            RemoveToken();
            txtSymbol_LostFocus(sender, e);
            Symchgprocess();
        }
        /// <summary>
        /// Adopts temptok as the underlying. ispnl is set to false so that the OnImageClick inside
        /// Loadprocess flips it back to true and the grid is shown. If temptok is 0, Loadprocess
        /// returns early and the grid stays cleared.
        /// </summary>
        private void Symchgprocess()
        {
            ulTok = temptok;
            opt = 1;
            if (tbl != null)
                tbl.Grid.Clear();
            name = Symbols.Symbols.Ticker(temptok);
            ispnl = false;
            Loadprocess();
            TableRefresh();
        }
        /// <summary>
        /// Enter does the same as the OK button but skips the option-series check.
        /// </summary>
        private void txtSymbol_KeyUp(object sender,KeyEventArgs e)
        {
            if(e.KeyCode==System.Windows.Forms.Keys.Return)
            {
                RemoveToken();
                txtSymbol_LostFocus(sender, e);
                Symchgprocess();
            }
        }
        private void txtSymbol_GotFocus(object sender, EventArgs e)
        {
            txtSymbol.SelectAll();
        }
        /// <summary>
        /// Resolves the typed text into temptok. Empty text keeps the current temptok. Text equal
        /// to seltext keeps the token the dialog chose. A key of AllSymList gives its token and
        /// moves focus to OK. Any other text sets temptok to 0.
        /// </summary>
        private void txtSymbol_LostFocus(object sender, EventArgs e)
        {
            txtsym = txtSymbol.Text.Trim().ToUpper();
            if (string.IsNullOrEmpty(txtsym))
            {
                return;
            }
            if (txtsym == seltext)
            {
                return;
            }
            if (AllSymList != null)
            {
                if (AllSymList.ContainsKey(txtsym))
                {
                    temptok = AllSymList[txtsym];
                    bool s = btnOK.Focus();
                    return;
                }
            }
            temptok = 0;
        }
        /// <summary>
        /// A cancelled dialog changes nothing. Otherwise the box text is written as
        /// ticker:series:market and saved as seltext, so the later LostFocus does not replace the
        /// dialog's token with a lookup.
        /// </summary>
        private void btnSymSelection_Click(object sender, EventArgs e)
        {
            SDlg.SymbolsSelectionDialog MSD = SDlg.SymbolsSelectionDialog.Instance(true);
            if (MSD.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            temptok = MSD.Token;
            string ser = Symbols.Symbols.Series(temptok);
            string s = Symbols.Symbols.MarketName(temptok);
            txtSymbol.Text = MSD.TickerName + ":" + ser + ":" + s;
            seltext = txtSymbol.Text.Trim().ToUpper();
            bool t = btnOK.Focus();
        }
        /// <summary>
        /// Copies every key of AllSymList into the text box's suggestion list. A null or empty list
        /// adds nothing, and any exception is logged and swallowed.
        /// </summary>
        private void AutoFillSymbols()
        {

            try
            {

                AllSymList = Symbols.Symbols.ScripTokenList;
                if (AllSymList == null || AllSymList.Count == 0)
                {
                    return;
                }
                string[] arrSymbols = new string[AllSymList.Count];
                int i = 0;
                foreach (string sym in AllSymList.Keys)
                {
                    arrSymbols[i] = sym;
                    i++;
                }
                txtSymbol.AutoCompleteCustomSource.AddRange(arrSymbols);
            }
            catch (Exception ex)
            {
                Logs.Write(ex, "Symbol AutoFill");
            }

        }
        /// <summary>
        /// Handles SymbolUpdate broadcasts whose payload is a boxed int token. A null payload or
        /// the current token is ignored. An option token is replaced by its underlying; if that
        /// text does not parse, TryParse leaves ulTok at 0. The best-option subscription moves from
        /// the old token to the new one only when tokens, which still holds the previous chain
        /// here, has more than one entry and its first passes CheckValidTradeToken.
        /// </summary>
        private void SymbolChanged(object objt)
        {
            if (objt == null)
            {
                return;
            }

            try
            {
                int oldToken = ulTok;
                int currentToken = (int)objt;
                if (currentToken == ulTok)
                {
                    return;
                }
                ulTok = currentToken;
                opt = 1;
                if (Symbols.Symbols.Series(ulTok) == DefaultColors.OptSeries)
                {
                    var stat = int.TryParse(Symbols.Symbols.UnderLyingToken(ulTok), out ulTok);
                }
                name = Symbols.Symbols.Ticker(ulTok);
                txtSymbol.Text = name + ":" + Symbols.Symbols.Series(ulTok) + ":" + Symbols.Symbols.MarketName(ulTok);
                DataReq.RemoveBestoptiontoken(oldToken);

                if (tokens != null)
                {
                    if (tokens.Count > 1)
                    {
                        if (DataReq.CheckValidTradeToken(tokens[0]))
                        {
                            DataReq.AddBestoptiontoken(ulTok, false);
                        }
                    }
                }
                // ChangeProcess returns at once while obj is null, so a broadcast before the list
                // view exists only updates ulTok, name and the text box.
                ChangeProcess();
            }
            catch (Exception ex)
            {
                Logs.Write(ex, "Option - Symbol Changed");
            }

        }

        /// <summary>
        /// InitializeComponent must run first, since every later step uses the controls it creates.
        /// </summary>
        private void Init()
        {
            InitializeComponent();
            pc = new Putcallratios();
            fu = new FunctionsUtil();
            sr = new Sorter();
        }

        /// <summary>
        /// Setting the strike count to index 0 ("10") before Loadprocess means
        /// UnderLeyingTokenOptions always finds a selected item to read. That assignment also
        /// raises cmbnoofstrikes_SelectedIndexChanged.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            AutoFillSymbols();
            LoadSetTxtValue();
            SetInterestRate();
            cmbnoofstrikes.SelectedIndex = 0;
            Loadprocess();
			// A box with fewer than three characters gets focus here, but the next line then tries
			// to move focus to the expiry list.
			if(txtSymbol.Text.Trim().Length<3)
			{
				txtSymbol.Focus();
			}
            bool s = cboExpdt.Focus();
        }


        /// <summary>
        /// For an option-series token, Messages.MsgEQ is shown in place of the series.
        /// </summary>
        private void LoadSetTxtValue()
        {
            var se = Symbols.Symbols.Series(ulTok);
            txtSymbol.Text = se != DefaultColors.OptSeries
                            ? Symbols.Symbols.Name(ulTok) + ":" + se + ":" + Symbols.Symbols.MarketName(ulTok)
                            : Symbols.Symbols.Name(ulTok) + ":" + Messages.MsgEQ + ":" + Symbols.Symbols.MarketName(ulTok);
        }
        /// <summary>
        /// Does nothing until the list view exists. UnderLeyingTokenOptions(false) then pushes the
        /// new chain to the list view through CallAllEvent.
        /// </summary>
        private void ChangeProcess()
        {
            if (ulTok <= 0 || obj == null)
            {
                return;
            }
            string title = MessageResource.OptChain + Messages.Spc + name;
            this.Text = title;
            obj.SetCaption(title, Res.OptChn);
            if (obj != null)
            {
                GetUniqueExpiry();
                UnderLeyingTokenOptions(false);
            }
        }


        /// <summary>
        /// Loads the chain for ulTok. The first load builds the table and subscriptions through
        /// AddControl; later loads keep them and only redraw the ratio and the view. A token of 0
        /// or below leaves the panel empty.
        /// </summary>
        private void Loadprocess()
        {
            if (ulTok <= 0)
            {
                return;
            }
            _title = MessageResource.OptChain + Messages.Spc + name;
            this.Text = _title;
            if (obj != null)
            {
                obj.SetCaption(_title, Res.OptChn);
            }
            if (Parent != null)
            {
                Parent.Text = _title;
            }
            GetUniqueExpiry();
            UnderLeyingTokenOptions(true);
            // With IsAssertToken, tokens[0] is the underlying, so tokens[1] is the first option of
            // the chain. The best-option subscription is added only when that token passes
            // CheckValidTradeToken.
            if (tokens != null)
            {
                if (tokens.Count > 1)
                {
                    if (DataReq.CheckValidTradeToken(tokens[1]))
                    {
                        DataReq.AddBestoptiontoken(ulTok, false);
                    }
                }
            }
            if (tbl == null)
            {
                AddControl();
            }
            else
            {
                DisplayPutCallRatio();
                OnImageClick(null, null);
            }
        }



        /// <summary>
        /// Tick status broadcast. Only grid mode refreshes. RefreshData only resets the row count
        /// and invalidates the grid, and each cell reads live values again when it is painted.
        /// </summary>
        private void UpdateSts(object objt)
        {
            if (!ispnl)
            {
                return;
            }
            lock (locker)
            {
                RefreshData();
            }

        }
        /// <summary>
        /// Rebuilds the grid on the UI thread; when called from another thread, the work is queued
        /// with BeginInvoke.
        /// </summary>
        private void UpdateSymbol(object objt)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate()
                {
                    if (ispnl)
                    {
                        TableRefresh();
                    }
                }
                ));
            }
            else
            {
                if (ispnl)
                {
                    TableRefresh();
                }
            }
        }


        /// <summary>
        /// Groups the underlying's option tokens by expiry text. For example, tokens 101 and 102
        /// with expiry A and token 103 with expiry B give {A:[101,102], B:[103]}. The keys are
        /// sorted as strings. Setting SelectedIndex to 0 raises cmbexpdt_SelectedIndexChanged,
        /// which reloads the chain. Exceptions are swallowed without logging.
        /// </summary>
        private void GetUniqueExpiry()
        {
            try
            {
                List<int> ilist = Symbols.Symbols.UnderlyingOptions(ulTok);
                List<string> lst = new List<string>();
                expdtdict = new Dictionary<string, List<int>>();
                cboExpdt.Items.Clear();
                // A null option list leaves the expiry list empty and expdtdict empty, so later
                // loads take the no-expiry path.
                if (ilist == null)
                {
                    return;
                }
                foreach (int i in ilist)
                {
                    List<int> l = new List<int>();
                    string dt = Symbols.Symbols.ExpDate(i);
                    if (lst.Contains(dt))
                    {
                        l = expdtdict[dt];
                        l.Add(i);
                        expdtdict[dt] = l;
                    }
                    else
                    {
                        lst.Add(dt);
                        l.Add(i);
                        expdtdict.Add(dt, l);
                    }
                }
                lst.Sort();
                cboExpdt.Items.Clear();
                foreach (string str in lst)
                {
                    int index = cboExpdt.Items.Add(str);
                }
                cboExpdt.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }

        }
        /// <summary>
        /// Fills tokens for the selected expiry and strike-count choice and records call/put pairs
        /// in OptionData. With isopfirst true, nothing is pushed to the list view; callers such as
        /// the combo handlers push afterwards through CallAllEvent. Exceptions are logged.
        /// </summary>
        private void UnderLeyingTokenOptions(bool isopfirst)
        {
            try
            {
                // With no expiries known, the grid and token list are emptied and the list view,
                // made only if none exists, is handed the empty list. This only happens when a
                // table already exists.
                if (expdtdict.Count == 0)
                {
                    if (tbl != null)
                    {
                        tbl.Grid.Clear();
                        tokens.Clear();
                        obj = obj ?? new FrmAllMarket();
                        obj.AddWLItems(tokens);
                    }
                    return;
                }
                // The chosen expiry's tokens. tokens is cleared here, before any early return, so
                // an empty expiry leaves an empty chain.
                List<int> optlist = expdtdict[cboExpdt.SelectedItem.ToString()];
                tokens.Clear();
                if (optlist == null || optlist.Count <= 0)
                {
                    if (obj != null && !isopfirst)
                    {
                        obj.AddWLItems(tokens);
                    }
                    return;
                }
                // CheckOption runs while tokens still holds the previous chain, so wi reflects
                // that chain until a later CallAllEvent recomputes it.
                CheckOption();
                if (cmbnoofstrikes.SelectedItem.ToString().ToUpper() != Messages.StrAll)
                {
                    // Yields the strike text of each option in the expiry; the option type is
                    // looked up but not used.
                    var strikes = optlist.Select((t) =>
                    {
                        return new { t, stripri = Symbols.Symbols.StrikePrice(t) };
                    }).Select((a) =>
                    {
                        return new { spr = a, type = Symbols.Symbols.OPType(a.t) };
                    }).Select((a) =>
                    {
                        return a.spr.stripri;
                    });
                    spri.Clear();
                    foreach (string i in strikes)
                    {
                        float j;
                        bool stripristatus = float.TryParse(i, out j);
                        if (!spri.Contains(j))
                        {
                            spri.Add(j);
                        }
                    }
                    spri.Sort();
                    double tokprice = Gettokprice(ulTok);
                    int cnt = 0;
                    // Half the chosen count goes to each side of the price: "10" gives 5, "20"
                    // gives 10, "30" gives 15. If that exceeds half the strikes, it drops to half
                    // minus 2; with 10 strikes and "20", selcnt becomes 3.
                    int selcnt = Convert.ToInt32(cmbnoofstrikes.SelectedItem.ToString()) / 2;
                    selectspri.Clear();
                    if (selcnt > spri.Count / 2)
                    {
                        selcnt = spri.Count / 2 - 2;
                    }
                    // Takes the lowest selcnt strikes above the underlying price. The cnt test
                    // works because Where is evaluated lazily, one item at a time, between runs of
                    // the loop body that increments cnt. With a price of 0, the lowest positive
                    // strikes are taken.
                    foreach (float i in spri.Where((s) => { return s > 0; }).Where((s) => { return s > tokprice && cnt < selcnt; }))
                    {
                        var optionstr = i;
                        selectspri.Add(optionstr);
                        cnt++;
                    }
                    selectspri.Sort();
                    // Adds up to selcnt strikes just below the lowest selected one. Example:
                    // strikes 90 to 135 in steps of 5, price 102, count "10": selcnt 5 picks 105
                    // to 125, then indexes 2, 1 and 0 add 100, 95 and 90, giving eight strikes.
                    // With fewer than two strikes above the price, no lower strikes are added.
                    if (selectspri.Count > 1)
                    {
                        float sp = selectspri[0];
                        float lsp = selectspri[1];
                        int prepos = spri.IndexOf(sp);
                        int sttpos = prepos - 1;
                        for (int i = sttpos; i >= prepos - selcnt; i--)
                        {
                            if (i < 0)
                            {
                                break;
                            }
                            if (spri.Count < i)
                            {
                                continue;
                            }
                            if (spri[i] <= 0)
                            {
                                continue;
                            }
                            selectspri.Add(spri[i]);
                        }
                        selectspri.Sort();
                    }
                }
                // optlist is known to be non-empty here, so the checks inside always pass.
                foreach (int i in optlist)
                {
                    if (optlist != null)
                    {
                        if (optlist.Count > 0)
                        {
                            // The underlying is added once, before the first option, which keeps
                            // it at index 0.
                            if (IsAssertToken)
                            {
                                if (!tokens.Contains(ulTok))
                                {
                                    tokens.Add(ulTok);
                                }
                            }
                            string ExpDate = Symbols.Symbols.ExpDate(i);
                            string StrikePrice = Symbols.Symbols.StrikePrice(i);
                            string OptType = Symbols.Symbols.OPType(i);
                            float stripri;
                            bool stripristatus = float.TryParse(StrikePrice, out stripri);
                            // In the limited mode only options whose strike is in selectspri join
                            // tokens. The continue at the end skips the All block below.
                            if (selectspri.Contains(stripri))
                            {
                                if (cmbnoofstrikes.SelectedItem.ToString().ToUpper() != Messages.StrAll)
                                {
                                    tokens.Add(i);
                                    // Expiry text shorter than 8 characters is not recorded in
                                    // OptionData. TableRefresh applies the same length test.
                                    if (ExpDate != "" && ExpDate.Length >= 8)
                                    {
                                        if (OptionData.ContainsKey(ExpDate))
                                        {
                                            Dictionary<string, Type> temp = OptionData[ExpDate];
                                            if (temp.ContainsKey(StrikePrice))
                                            {
                                                if (OptType == Messages.CE)
                                                {
                                                    temp[StrikePrice].CallTok = i;
                                                    continue;
                                                }
                                                else
                                                {
                                                    temp[StrikePrice].PutTok = i;
                                                    continue;
                                                }
                                            }
                                            else
                                            {
                                                Type OT = new Type();
                                                if (OptType == Messages.CE)
                                                {
                                                    OT.CallTok = i;
                                                }
                                                else
                                                {
                                                    OT.PutTok = i;
                                                }
                                                temp.Add(StrikePrice, OT);
                                            }

                                        }
                                        else
                                        {
                                            // The first token met for a new expiry only creates
                                            // the empty inner map; that token is not stored in it,
                                            // and later tokens of the expiry fill it.
                                            Dictionary<string, Type> temp2 = new Dictionary<string, Type>();
                                            OptionData.Add(ExpDate, temp2);
                                        }
                                    }
                                    continue;
                                }
                            }
                            // In All mode every option of the expiry joins tokens.
                            if (cmbnoofstrikes.SelectedItem.ToString().ToUpper() == Messages.StrAll)
                            {
                                tokens.Add(i);
                                if (ExpDate == "" || ExpDate.Length < 8)
                                {
                                    continue;
                                }
                                if (OptionData.ContainsKey(ExpDate))
                                {
                                    Dictionary<string, Type> temp = OptionData[ExpDate];
                                    if (temp.ContainsKey(StrikePrice))
                                    {
                                        if (OptType == Messages.CE)
                                        {
                                            temp[StrikePrice].CallTok = i;
                                        }
                                        else
                                        {
                                            temp[StrikePrice].PutTok = i;
                                        }
                                    }
                                    else
                                    {
                                        Type OT = new Type();
                                        if (OptType == Messages.CE)
                                        {
                                            OT.CallTok = i;
                                        }
                                        else
                                        {
                                            OT.PutTok = i;
                                        }
                                        temp.Add(StrikePrice, OT);
                                    }
                                }
                                else
                                {
                                    Dictionary<string, Type> temp = new Dictionary<string, Type>();
                                    OptionData.Add(ExpDate, temp);
                                }
                            }
                        }
                    }
                }
                // When the list view exists and this is not a first load, a non-empty chain is
                // pushed through the current filters. An empty chain clears the grid and hands the
                // list view the empty list.
                if (!isopfirst && obj != null)
                {
                    if (tokens.Count > 0)
                    {
                        CallAllEvent();
                    }
                    else
                    {
                        TableRefresh();
                        obj.AddWLItems(tokens);
                    }
                }
            }
            catch (System.Exception e)
            {
                Logs.Write(e);
            }

        }
        /// <summary>
        /// Underlying price used to split strikes. An index token reads the index LTP. A CURFUT
        /// token prefers RBIRate.CurSpotPrice and falls back to its LTP. Other tokens read their
        /// own LTP. Text that does not parse gives 0.
        /// </summary>
        private double Gettokprice(int ulTok)
        {
            double tokprice = 0.0;
            if (ExData.IndexTokenList.IsIndexAvailable(ulTok))
            {
                int position = ExData.IndexTokenList.GetIndexPosition(ulTok);
                var stripristatus = double.TryParse(Data.Index.Value(position, ExData.FO.LTP), out tokprice);

            }
            else if (Symbols.Symbols.AssetClass(ulTok) == @"CURFUT")
            {
                if (global::Controls.RBIRate.CurSpotPrice.ContainsKey(ulTok))
                {
                    var stripristatus = double.TryParse(global::Controls.RBIRate.CurSpotPrice[ulTok], out tokprice);
                }
                else
                {
                    var stripristatus = double.TryParse(Data.Symbol.Value(ulTok, ExData.FO.LTP), out tokprice);
                }

            }
            else
            {
                var stripristatus = double.TryParse(Data.Symbol.Value(ulTok, ExData.FO.LTP), out tokprice);
            }
            return tokprice;
        }
        /// <summary>
        /// Builds the grid and its toolbars and hooks the symbol box's focus and key events.
        /// Because it runs once per table, these handlers are attached once.
        /// </summary>
        private void CreateTable()
        {
            tm = new TableManager(global::Controls.TableTheme.TableStyle(this));
            bool silentmode=Core.FeatureMaster.AcceptedSilent(ExData.FeatureName.SilentMode);
            if (!silentmode)
            {
                // _col has 19 entries, so indexes 0 and 18 are Delta and OIPct. Both are hidden
                // unless silent mode is accepted.
                if (_col.Length > 18)
                {
                    _col[0].Visible = false;
                    _col[19 - 1].Visible = false;
                }
            }
            tbl = new Table(tm, _col)
                { ItemsFont = new System.Drawing.Font(tm.ItemsFont.FontFamily, 8.25f, tm.ItemsFont.Style) };
            tbl.PaintCell += tbl_PaintCell;
            tbl.FillLastColumn = true;
            tbl.SortColumn += tbl_SortColumn;
            // The 8.25 point font set in the initializer is replaced here by 9 point fonts.
            tbl.ItemsFont = new System.Drawing.Font(tm.ItemsFont.FontFamily, 9, tm.ItemsFont.Style);
            tbl.HeaderFont = new System.Drawing.Font(tm.HeaderFont.FontFamily, 9, tm.HeaderFont.Style);
            tbl.CellClick += tbl_CellClick;
            ToolStrip strip = new ToolStrip();
            ToolStripButton imgRefresh = new ToolStripButton(Images.Images.Get(ImageResources.Refresh));
            imgRefresh.ToolTipText = Messages.MsgRefresh;
            // The refresh button calls OnImageClick, so each click switches between the grid and
            // the list view.
            imgRefresh.Click += new EventHandler(OnImageClick);
            imgRefresh.Padding = new Padding(0, 0, 0, 2);
            int s1 = strip.Items.Add(imgRefresh);
            strip.ForeColor = SystemColors.ControlText;
            strip.GripStyle = ToolStripGripStyle.Hidden;
            strip.BackColor = Color.Transparent;
            pnlView.Controls.Add(strip);
            txtSymbol.GotFocus += new EventHandler(txtSymbol_GotFocus);
            txtSymbol.LostFocus += new EventHandler(txtSymbol_LostFocus);
            txtSymbol.KeyUp += new KeyEventHandler(txtSymbol_KeyUp);
            // Chart buttons are added only when the CHART feature is accepted.
            if (Core.FeatureMaster.AcceptedSilent(ExData.FeatureName.CHART))
            {
                ToolStrip strip2 = new ToolStrip();
                ToolStripButton imgRefresh1 = new ToolStripButton(Images.Images.Get(ImageResources.Monitor));
                imgRefresh1.ToolTipText = Messages.MsgChart;
                imgRefresh1.Click += new EventHandler(OnImageClick1);
                imgRefresh1.Padding = new Padding(0, 0, 0, 1);
                int s2 = strip2.Items.Add(imgRefresh1);
                ToolStripButton imgRefresh2 = new ToolStripButton(Images.Images.Get(ImageResources.WhiteChart));
                imgRefresh2.ToolTipText = Messages.MsgChartWhite;
                imgRefresh2.Click += new EventHandler(OnImageClick2);
                imgRefresh2.Padding = new Padding(0, 0, 0, 1);
                int s3 = strip2.Items.Add(imgRefresh2);
                strip2.ForeColor = SystemColors.ControlText;
                strip2.GripStyle = ToolStripGripStyle.Hidden;
                strip2.BackColor = Color.Transparent;
                strip2.Renderer = new Core.ToolStripOverride();
                pnlChart.Controls.Add(strip2);
            }

            // The history button is hidden unless the Readonly_Chart feature is accepted.
            if (!Core.FeatureMaster.AcceptedSilent(ExData.FeatureName.Readonly_Chart))
            {
                btnhistory.Visible = false;
            }
        }
        /// <summary>
        /// A click on a cell moves focus to the grid if it does not already have it.
        /// </summary>
        private void tbl_CellClick(int rowIndex, int columnIndex, string columnId)
        {
            if (tbl.Grid.Focused)
            {
                return;
            }
            bool s=tbl.Grid.Focus();
        }
        /// <summary>
        /// Only StrikePrice and Expiry sorts are handled. The direction is saved in sc and
        /// FinalStrikePrice is reordered with the float Compare. TableRefresh calls this again
        /// after each rebuild, so the last chosen order is kept; the starting sc of 0 gives
        /// ascending order.
        /// </summary>
        private void tbl_SortColumn()
        {

            if (tbl.SortColumnId == "StrikePrice" || tbl.SortColumnId == "Expiry")
            {
                si = tbl.SortColumnId;
                sc = tbl.SortOrderColumn;
                sr.InsertionSort(FinalStrikePrice, Compare);
            }
        }
        /// <summary>
        /// Orders strikes by sc. For example, with x 100 and y 105, sc of 0 returns -1 (100 first)
        /// and sc of -1 returns 1 (105 first).
        /// </summary>
        private int Compare(float x, float y)
        {
            string s;
            if (sc < 0)
            {
                s = (y.CompareTo(x)).ToString();
            }
            else
            {
                s = (x.CompareTo(y)).ToString();
            }
            return int.Parse(s);
        }
        /// <summary>
        /// Compares two strikes by the ExDate of their FinalData rows when si is Expiry; a strike
        /// with no row counts as 0. Any other column gives 0.
        /// </summary>
        private int Compare(int x, int y)
        {
            if (si == "Expiry")
            {
                int x1 = 0, y1 = 0;
                if (FinalData.ContainsKey(x))
                {
                    x1 = FinalData[x].ExDate;
                }
                if (FinalData.ContainsKey(y))
                {
                    y1 = FinalData[y].ExDate;
                }
                string s;
                if (sc < 0)
                {
                    s = (y1.CompareTo(x1)).ToString();
                }
                else
                {
                    s = (x1.CompareTo(y1)).ToString();
                }
                return int.Parse(s);
            }
            return 0;
        }
        /// <summary>
        /// Switches views. The panel is emptied first, and the list view is built on the first
        /// switch away from the grid. The current expiry is reloaded, which also pushes filters to
        /// the list view. Then the chosen view is added. The moneyness radios, the Call/Put boxes
        /// and Add to Watchlist are enabled only in list mode.
        /// </summary>
        private void OnImageClick(object sender, EventArgs e)
        {
            ispnl = !ispnl;
            pnlMktInfo.Controls.Clear();
            if (!ispnl)
            {
                if (obj == null)
                {
                    CreateInstance();
                }
            }
            if (expdtdict.Count > 0)
            {
                cmbexpdt_SelectedIndexChanged(null, null);
            }
            if (!ispnl)
            {
                lblPut.Text = lblCall.Text = "";
                obj.Dock = DockStyle.Fill;
                pnlMktInfo.Controls.Add(obj);
            }
            else
            {
                lblCall.Text = MessageResource.Calls;
                lblPut.Text = MessageResource.Puts;
                pnlMktInfo.Controls.Add(tbl.Grid);
            }
            rboInMoney.Enabled = !ispnl;
            rboAtMoney.Enabled = !ispnl;
            rboOutMoney.Enabled = !ispnl;
            chkCall.Enabled = !ispnl;
            chkPut.Enabled = !ispnl;
            btnAddtoWL.Enabled = !ispnl;
        }
        /// <summary>
        /// Opens a Charting window with the underlying, 1, its name, the selected expiry's tokens
        /// and the expiry text; nothing happens with no expiry selected.
        /// </summary>
        private void OnImageClick1(object sender, EventArgs e)
        {
            if (cboExpdt.SelectedItem == null)
            {
                return;
            }
            Core.WorkSpace.Manager.Create(@"Charting", new object[] { ulTok, 1, name, expdtdict[cboExpdt.SelectedItem.ToString()], cboExpdt.SelectedItem.ToString() }, Core.WindowsBound.Get(@"Charting"));
        }
        /// <summary>
        /// Same as OnImageClick1 but opens a ChartWhite window.
        /// </summary>
        private void OnImageClick2(object sender, EventArgs e)
        {
            if (cboExpdt.SelectedItem == null)
            {
                return;
            }
            Core.WorkSpace.Manager.Create(@"ChartWhite", new object[] { ulTok, 1, name, expdtdict[cboExpdt.SelectedItem.ToString()], cboExpdt.SelectedItem.ToString() }, Core.WindowsBound.Get(@"ChartWhite"));
        }

        /// <summary>
        /// SetInterestRate runs before the list view is built, so a rate is set when the list view
        /// is created.
        /// </summary>
        private void CreateInstance()
        {
            SetInterestRate();
            obj = new FrmAllMarket(tokens, opt, MessageResource.Option) { Dock = DockStyle.Fill };
            if (IsWorkspace)
            {
                obj.SetCaption(_title, Res.OptChn);
            }

        }

        /// <summary>
        /// Rebuilds the rows from tokens. A token is skipped if its expiry text is shorter than 8
        /// characters or is not a key of OptionData, or, in Active mode, if its close price is 0 or
        /// does not parse. Example: call 201 and put 202 at strike 100 plus call 203 at 105 give
        /// rows 100 (Ctok 201, Ptok 202) and 105 (Ctok 203, Ptok 0). An empty tokens also clears wi
        /// and tok and shows zero rows.
        /// </summary>
        private void TableRefresh()
        {
            FinalData.Clear();
            FinalStrikePrice.Clear();
            FinalIV.Clear();
            if (tokens == null || tokens.Count == 0)
            {
                wi.Clear();
                tok.Clear();
                RefreshData();
                return;
            }
            foreach (int token in tokens)
            {
                string ExpDate = Symbols.Symbols.ExpDate(token);
                if (ExpDate == "" || ExpDate.Length < 8)
                {
                    continue;
                }
                string OptType = Symbols.Symbols.OPType(token);
                if (OptionData.ContainsKey(ExpDate))
                {
                    if (rboActive.Checked)
                    {
                        double cPrc;
                        var cistatus = double.TryParse(Data.Symbol.Value(token, ExData.FO.Close_Price), out cPrc);
                        if (cPrc <= 0)
                        {
                            continue;
                        }
                    }
                    float spri;
                    var spristatus = float.TryParse(Data.Symbol.Value(token, ExData.FO.StrikePrice), out spri);
                    int eP;
                    var eq = int.TryParse(ExpDate, out eP);
                    int uTok;
                    // The underlying price is looked up per token, the same way Gettokprice does,
                    // and passed as text to the volatility calculation.
                    var istatus = int.TryParse(Symbols.Symbols.UnderLyingToken(token), out uTok);
                    string pre;
                    if (ExData.IndexTokenList.IsIndexAvailable(uTok))
                    {
                        int indexpos = ExData.IndexTokenList.GetIndexPosition(uTok);
                        pre = Data.Index.Value(indexpos, ExData.FO.LTP);
                    }
                    else if (Symbols.Symbols.AssetClass(uTok) == @"CURFUT")
                    {
                        double precurspristatus;
                        if (global::Controls.RBIRate.CurSpotPrice.ContainsKey(uTok))
                        {
                            bool s = double.TryParse(global::Controls.RBIRate.CurSpotPrice[uTok], out precurspristatus);
                        }
                        else
                        {
                            bool s = double.TryParse(Data.Symbol.Value(uTok, ExData.FO.LTP), out precurspristatus);
                        }
                        pre = precurspristatus.ToString();
                    }
                    else
                    {
                        pre = Data.Symbol.Value(uTok, ExData.FO.LTP);
                    }

                    // A strike that already has a row takes a second token only on its empty side;
                    // a further call or put at the same strike is skipped and gets no volatility
                    // entry.
                    if (FinalStrikePrice.Contains(spri))
                    {
                        OptionDetails od = FinalData[spri];
                        double iv = Data.OptionVolatility.GetOptionVolatity(token, pre);

                        if (OptType == Messages.CE)
                        {
                            if (od.Ctok != 0)
                            {
                                continue;
                            }
                            od.Ctok = token;
                        }
                        else
                        {
                            if (od.Ptok != 0)
                            {
                                continue;
                            }
                            od.Ptok = token;
                        }
                        FinalIV.Add(token, iv.ToString("#0.00"));

                    }
                    else
                    {
                        double iv = Data.OptionVolatility.GetOptionVolatity(token, pre);

                        // The first token of a strike decides the constructor: a call sets Ctok,
                        // anything else sets Ptok, and the other side stays 0.
                        FinalData.Add(spri, OptType == Messages.CE ? new OptionDetails(token, spri, eP) : new OptionDetails(token, spri, eP, false));
                        FinalStrikePrice.Add(spri);
                        FinalIV.Add(token, iv.ToString("#0.00"));
                    }
                }

            }
            if (tbl == null || FinalStrikePrice == null)
            {
                return;
            }
            tbl_SortColumn();
            RefreshData();
        }


        /// <summary>
        /// Sets LoginManager.InterestRate only when it is not already above 0. The percent text is
        /// "6.75" unless WList.dyninterestrate exists, in which case its element [1] is used; it is
        /// then divided by 100, so 6.75 becomes 0.0675. Text that does not parse gives 0, and the
        /// next call tries again.
        /// </summary>
        private static void SetInterestRate()
        {
            if (LoginManager.InterestRate > 0)
            {
                return;
            }
            string rf = @"6.75";
            if (WList.dyninterestrate != null)
            {
                rf = WList.dyninterestrate[1];
            }
            double rt;
            var rfst = double.TryParse(rf, out rt);
            rt = rt / 100;
            LoginManager.InterestRate = rt;
        }

        /// <summary>
        /// Sets one row per strike and repaints. The cell values are fetched in tbl_PaintCell, not
        /// here.
        /// </summary>
        private void RefreshData()
        {
            if (tbl == null || FinalStrikePrice == null)
            {
                return;
            }
            tbl.RowCount = FinalStrikePrice.Count;
            tbl.InvalidateTable();

        }
        /// <summary>
        /// Fills one cell: the row index gives the strike, and the strike gives the call and put
        /// tokens. Call-side and put-side cases mirror each other around StrikePrice; for example,
        /// Bid and ClosingPrice both show Open_Int formatted with thousands separators, and BidQty
        /// and OIChange both show LTP. A side with no token reads token 0.
        /// </summary>
        private void tbl_PaintCell(PaintCellArgs e)
        {

            if (FinalData == null || FinalData.Count == 0 || FinalStrikePrice.Count == 0 || e.Row >= FinalStrikePrice.Count)
            {
                return;
            }
            OptionDetails od = FinalData[FinalStrikePrice[e.Row]];
            string val = "";
            double cast = 0.0;
            switch (e.ID)
            {

                case "Delta":
                    // Outside silent mode the cell stays blank. A missing entry or "NA" also shows
                    // blank.
                    if (Core.FeatureMaster.AcceptedSilent(ExData.FeatureName.SilentMode))
                    {
                        if (od.Ctok > 0)
                        {
                            if (FinalIV.ContainsKey(od.Ctok))
                            {
                                val = FinalIV[od.Ctok];
                                if (val.Equals("NA"))
                                {
                                    val = "";
                                }
                            }
                            else
                            {
                                val = "";
                            }
                        }
                    }
                    else
                    {
                        val = "";
                    }
                    break;
                case "Bid":
                    var bidStatus = double.TryParse(Data.Symbol.Value(od.Ctok, ExData.FO.Open_Int), out cast);
                    val = cast.ToString(@"N0");
                    break;
                case "BidQty":
                    val = Data.Symbol.Value(od.Ctok, ExData.FO.LTP);
                    break;
                case "AskQty":
                    val = Data.Symbol.Value(od.Ctok, ExData.FO.OPEN_INT_CHAng);
                    // For OPEN_INT_CHAng, empty text gets the change-down colour, "NA" keeps the
                    // default colour, and any other value gets the change-up colour.
                    if (val == "")
                    {
                        e.TextColor = TableDefaults.ChangeDownColor;
                        break;
                    }
                    if (val == "NA" || val == "")
                    {
                        break;
                    }
                    e.TextColor = TableDefaults.ChangeUpColor;
                    break;
                case "Ask":
                    val = Data.Symbol.Value(od.Ctok, ExData.FO.Close_Price);
                    break;
                case "Open":
                    val = Data.Symbol.Value(od.Ctok, ExData.FO.Bst_Buy_Qty);
                    SetTickColor(e, Data.Symbol.Value(od.Ctok, ExData.FO.Buy_Qty_Tick));
                    break;
                case "High":
                    val = Data.Symbol.Value(od.Ctok, ExData.FO.High_Price);
                    SetTickColor(e, Data.Symbol.Value(od.Ctok, ExData.FO.High_Tick));
                    break;
                case "Close":
                    val = Data.Symbol.Value(od.Ctok, ExData.FO.Bst_Sel_Prc);
                    SetTickColor(e, Data.Symbol.Value(od.Ctok, ExData.FO.Sel_Prc_Tick));
                    break;
                case "Low":
                    val = Data.Symbol.Value(od.Ctok, ExData.FO.Low_Price);
                    SetTickColor(e, Data.Symbol.Value(od.Ctok, ExData.FO.Low_Tick));
                    break;
                case "StrikePrice":
                    float ex = od.StPrice;
                    val = ex.ToString(@"#0");
                    e.TextColor = Color.Black;
                    break;
                case "Expiry":
                    int expdate = od.ExDate;
                    // ExDate digits are split as 4, 2 and 2 and written in reverse with
                    // backslashes, so 12345678 shows as 78\56\1234. Seven digits or fewer show
                    // N/A.
                    if (expdate.ToString().Length > 7)
                    {
                        int day = od.ExDate;
                        string dd = day.ToString().Substring(0, 4);
                        int mnt = od.ExDate;
                        string mm = mnt.ToString().Substring(4, 2);
                        int year = od.ExDate;
                        string yy = year.ToString().Substring(6, 2);
                        val = yy + @"\" + mm + @"\" + dd;
                    }
                    else
                    {
                        val = @"N/A";
                    }
                    e.TextColor = Color.Black;
                    break;
                case "PutOpen":
                    val = Data.Symbol.Value(od.Ptok, ExData.FO.Bst_Buy_Qty);
                    SetTickColor(e, Data.Symbol.Value(od.Ptok, ExData.FO.Buy_Qty_Tick));
                    break;
                case "IV":
                    val = Data.Symbol.Value(od.Ptok, ExData.FO.High_Price);
                    SetTickColor(e, Data.Symbol.Value(od.Ptok, ExData.FO.High_Tick));
                    break;
                case "Volume":
                    val = Data.Symbol.Value(od.Ptok, ExData.FO.Bst_Sel_Prc);
                    SetTickColor(e, Data.Symbol.Value(od.Ptok, ExData.FO.Sel_Prc_Tick));
                    break;
                case "LTP":
                    val = Data.Symbol.Value(od.Ptok, ExData.FO.Low_Price);
                    SetTickColor(e, Data.Symbol.Value(od.Ptok, ExData.FO.Low_Tick));
                    break;
                case "Time":
                    val = Data.Symbol.Value(od.Ptok, ExData.FO.Close_Price);
                    break;
                case "OI":
                    val = Data.Symbol.Value(od.Ptok, ExData.FO.OPEN_INT_CHAng);
                    if (val == "")
                    {
                        e.TextColor = TableDefaults.ChangeDownColor;
                        break;
                    }
                    if (val == "NA" || val == "")
                    {
                        break;
                    }
                    e.TextColor = TableDefaults.ChangeUpColor;
                    break;
                case "OIChange":
                    val = Data.Symbol.Value(od.Ptok, ExData.FO.LTP);
                    break;
                case "ClosingPrice":
                    var closeStatus = double.TryParse(Data.Symbol.Value(od.Ptok, ExData.FO.Open_Int), out cast);
                    val = cast.ToString(@"N0");
                    break;
                case "OIPct":
                    if (Core.FeatureMaster.AcceptedSilent(ExData.FeatureName.SilentMode))
                    {
                        if (FinalIV.ContainsKey(od.Ptok))
                        {
                            val = FinalIV[od.Ptok];
                            if (val.Equals("NA"))
                            {
                                val = "";
                            }
                        }
                        else
                        {
                            val = "";
                        }
                    }
                    else
                    {
                        val = "";
                    }
                    break;
                default:
                    break;
            }

            // Runs after the tick colours so that a one-sided book wins: bid-side cells turn
            // LightGreen and ask-side cells LightSalmon.
            switch (e.ID)
            {
                case "Open":
                case "High":
                    if (CheckBidValue(od.Ctok, true))
                    {
                        e.FillColor = Color.LightGreen;
                        e.TextColor = Color.Black;
                    }
                    break;
                case "Close":
                case "Low":
                    if (CheckBidValue(od.Ctok, false))
                    {
                        e.FillColor = Color.LightSalmon;
                        e.TextColor = Color.Black;
                    }
                    break;
                case "PutOpen":
                case "IV":
                    if (CheckBidValue(od.Ptok, true))
                    {
                        e.FillColor = Color.LightGreen;
                        e.TextColor = Color.Black;
                    }
                    break;
                case "Volume":
                case "LTP":
                    if (CheckBidValue(od.Ptok, false))
                    {
                        e.FillColor = Color.LightSalmon;
                        e.TextColor = Color.Black;
                    }
                    break;
            }
            e.CellValue = val;
        }

        /// <summary>
        /// Only the flags "+" and "-" that Data.Symbol keeps for a rise and a fall change colours.
        /// Any other value keeps the defaults.
        /// </summary>
        private static void SetTickColor(PaintCellArgs e, string f)
        {
            switch (f)
            {
                case "+":
                    e.FillColor = TableDefaults.TickUp;
                    e.TextColor = Color.Black;
                    break;
                case "-":
                    e.FillColor = TableDefaults.TickDown;
                    e.TextColor = Color.Black;
                    break;
            }
        }

        /// <summary>
        /// Checks for a one-sided book using best buy quantity and best sell price, where text that
        /// does not parse counts as 0. With isBidQty, the result is true for buy quantity 50 and
        /// sell price 0; without it, true for buy quantity 0 and sell price 12.5.
        /// </summary>
        private static bool CheckBidValue(int tb, bool isBidQty)
        {
            double b_qty;
            var bqtystatus=double.TryParse(Data.Symbol.Value(tb, ExData.FO.Bst_Buy_Qty), out b_qty);
            double s_qty;
            var sqtystatus=double.TryParse(Data.Symbol.Value(tb, ExData.FO.Bst_Sel_Prc), out s_qty);
            if (isBidQty)
            {
                return b_qty > 0 && s_qty == 0;
            }
            return b_qty == 0 && s_qty > 0;
        }

        /// <summary>
        /// Cleanup is tied to the handle going away rather than to Dispose.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            Closeprocess();
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Removes all four subscriptions made by the constructor and AddControl, releases the
        /// best-option token for ulTok, and clears the list view's volatility cache.
        /// </summary>
        private void Closeprocess()
        {
            EventManager.Remove(BroadCastMessages.TickSts, UpdateSts);
            EventManager.Remove(BroadCastMessages.LTDateTime, UpdateLtDateTime);
            EventManager.Remove(BroadCastMessages.SymbolChanged, UpdateSymbol);
            EventManager.Remove(BroadCastMessages.SymbolUpdate, SymbolChanged);
            RemoveToken();
            if (obj != null)
            {
                obj.ImpliedVolatity.Clear();
            }
        }
        /// <summary>
        /// Releases ulTok's best-option subscription; callers must call it before ulTok changes.
        /// </summary>
        private void RemoveToken()
        {
            Data.DataReq.RemoveBestoptiontoken(ulTok);
        }
        /// <summary>
        /// Counts broadcasts: calls 1 to 5 raise count to 5 and the sixth redraws the ratio and
        /// resets it, so the redraw happens on every sixth broadcast. The parameter named obj hides
        /// the obj field inside this method.
        /// </summary>
        private void UpdateLtDateTime(object obj)
        {
            lock (lkobj)
            {
                if (count == 5)
                {
                    if (this.InvokeRequired)
                    {
                        BeginInvoke(new MethodInvoker(delegate()
                        {
                            DisplayPutCallRatio();
                        }
                        ));
                    }
                    else
                    {
                        DisplayPutCallRatio();
                    }
                    count = 0;
                }
                else
                {
                    count++;
                }
            }
        }


        /// <summary>
        /// Shows the ratio with three decimals, for example 0.5 as 0.500. Any exception is logged.
        /// </summary>
        private void DisplayPutCallRatio()
        {
            try
            {
                float pcr = pc.DisplayPutCallRatio(ulTok);


                lblPutCallRatio.Text = MessageResource.PutCallRatio + Messages.Spc + pcr.ToString(@"#0.000");

            }
            catch (Exception e)
            {
                Logs.Write(e);
            }
        }

        /// <summary>
        /// CheckedChanged fires on both check and uncheck, so the grid refresh runs both times, but
        /// tok is rebuilt only for the checked button. tok becomes every token in wi.
        /// </summary>
        private void rboAll_CheckedChanged(object sender, EventArgs e)
        {
            tok = new List<int>();
            tok.Clear();
            if (ispnl)
            {
                TableRefresh();
            }
            if (!rboAll.Checked)
            {
                return;
            }
            if (wi == null || wi.Count == 0)
            {
                return;
            }

            foreach (int i in wi)
            {

                tok.Add(i);
            }
            if (obj != null)
            {
                obj.AddWLItems(tok);
            }
        }

        /// <summary>
        /// The grid refresh matters here because TableRefresh reads rboActive.Checked to drop
        /// tokens with no close price. tok keeps only tokens in wi whose LTP is above 0.
        /// </summary>
        private void rboActive_CheckedChanged(object sender, EventArgs e)
        {
            tok = new List<int>();
            tok.Clear();
            if (ispnl)
            {
                TableRefresh();
            }
            if (!rboActive.Checked)
            {
                return;
            }
            if (wi == null || wi.Count == 0)
            {
                return;
            }

            foreach (int i in wi)
            {
                double ltp;
                var ircstatus = double.TryParse(Data.Symbol.Value(i, ExData.FO.LTP), out ltp);
                if (ltp > 0)
                {
                    tok.Add(i);
                }

            }
            if (obj != null)
            {
                obj.AddWLItems(tok);
            }
        }

        /// <summary>
        /// Keeps traded options (LTP above 0) that are in the money against the underlying price: a
        /// call when the price is above its strike, a put when it is below. With price 102, call
        /// 100 and put 105 are kept. An empty wi pushes tok unchanged.
        /// </summary>
        private void rboInMoney_CheckedChanged(object sender, EventArgs e)
        {
            if (!rboInMoney.Checked)
            {
                return;
            }
            if (wi == null || wi.Count == 0)
            {
                obj.AddWLItems(tok);
                return;

            }
            tok.Clear();
            double ltp;
            if (ExData.IndexTokenList.IsIndexAvailable(ulTok))
            {
                int i = ExData.IndexTokenList.GetIndexPosition(ulTok);
                var ircstatus = double.TryParse(Data.Index.Value(i, ExData.FO.LTP), out ltp);
            }
            else
            {
                var ircstatus = double.TryParse(Data.Symbol.Value(ulTok, ExData.FO.LTP), out ltp);
            }
            foreach (var i in wi)
            {
                double oltp;
                var ircstatus = double.TryParse(Data.Symbol.Value(i, ExData.FO.LTP), out oltp);

                if (oltp <= 0)
                {
                    continue;
                }
                string optype = Symbols.Symbols.OPType(i);
                double stprice;
                var ircstatus2 = double.TryParse(Symbols.Symbols.StrikePrice(i), out stprice);
                if (optype == Messages.CE)
                {
                    if (ltp > stprice)
                    {
                        tok.Add(i);
                    }
                }
                else
                {
                    if (ltp < stprice)
                    {
                        tok.Add(i);
                    }
                }
            }
            obj.AddWLItems(tok);
        }

        /// <summary>
        /// The reverse test of the in-the-money handler: a call when the price is below its strike,
        /// a put when it is above. tok is cleared even when the button is being unchecked.
        /// </summary>
        private void rboOutMoney_CheckedChanged(object sender, EventArgs e)
        {
            tok.Clear();
            if (!rboOutMoney.Checked)
            {
                return;
            }
            if (wi == null || wi.Count == 0)
            {
                obj.AddWLItems(tok);
                return;
            }

            double ltp;
            if (ExData.IndexTokenList.IsIndexAvailable(ulTok))
            {
                int i = ExData.IndexTokenList.GetIndexPosition(ulTok);
                var ircstatus = double.TryParse(Data.Index.Value(i, ExData.FO.LTP), out ltp);
            }
            else
            {
                var ircstatus = double.TryParse(Data.Symbol.Value(ulTok, ExData.FO.LTP), out ltp);
            }

            foreach (int i in wi)
            {
                double oltp;
                var ircstatus = double.TryParse(Data.Symbol.Value(i, ExData.FO.LTP), out oltp);
                if (oltp <= 0)
                {
                    continue;
                }
                string optype = Symbols.Symbols.OPType(i);
                double stprice;
                var ircstatus2 = double.TryParse(Symbols.Symbols.StrikePrice(i), out stprice);
                if (optype == Messages.CE)
                {
                    if (ltp < stprice)
                    {
                        tok.Add(i);
                    }
                }
                else
                {
                    if (ltp > stprice)
                    {
                        tok.Add(i);
                    }
                }

            }
            obj.AddWLItems(tok);
        }
        /// <summary>
        /// Keeps traded options whose strike equals the underlying price exactly as a double; a
        /// price of 100.05 matches no strike of 100.
        /// </summary>
        private void rboAtMoney_CheckedChanged(object sender, EventArgs e)
        {
            if (!rboAtMoney.Checked)
            {
                return;
            }
            tok.Clear();
            if (wi == null || wi.Count == 0)
            {
                obj.AddWLItems(tok);
                return;
            }
            double ltp;
            if (ExData.IndexTokenList.IsIndexAvailable(ulTok))
            {
                int i = ExData.IndexTokenList.GetIndexPosition(ulTok);
                var ircstatus = double.TryParse(Data.Index.Value(i, ExData.FO.LTP), out ltp);
            }
            else
            {
                var ircstatus = double.TryParse(Data.Symbol.Value(ulTok, ExData.FO.LTP), out ltp);
            }

            foreach (int i in wi)
            {
                double oltp;
                var ircstatus = double.TryParse(Data.Symbol.Value(i, ExData.FO.LTP), out oltp);
                if (oltp <= 0)
                {
                    continue;
                }
                double stprice;
                var ircstatus2 = double.TryParse(Symbols.Symbols.StrikePrice(i), out stprice);
                if (ltp == stprice)
                {
                    tok.Add(i);

                }
            }
            obj.AddWLItems(tok);

        }

        private void chkCall_CheckedChanged(object sender, EventArgs e)
        {
            CallAllEvent();
        }

        private void chkPut_CheckedChanged(object sender, EventArgs e)
        {
            CallAllEvent();
        }
        /// <summary>
        /// Rebuilds wi from the check boxes, then re-runs the handler of whichever radio button is
        /// checked so that the list view gets the new tok. With both boxes unchecked, the cleared
        /// tok is pushed first.
        /// </summary>
        private void CallAllEvent()
        {
            CheckOption();
            if (!chkCall.Checked)
            {
                if (!chkPut.Checked)
                {
                    obj.AddWLItems(tok);
                }
            }

            if (rboActive.Checked)
            {
                rboActive_CheckedChanged(null, null);
                return;
            }
            if (rboInMoney.Checked)
            {
                rboInMoney_CheckedChanged(null, null);
                return;
            }
            if (rboAtMoney.Checked)
            {
                rboAtMoney_CheckedChanged(null, null);
                return;
            }
            if (rboOutMoney.Checked)
            {
                rboOutMoney_CheckedChanged(null, null);
                return;
            }
            if (rboAll.Checked)
            {
                rboAll_CheckedChanged(null, null);
            }
        }
        /// <summary>
        /// An empty tokens leaves wi as it was. With both boxes checked every token is kept,
        /// including the underlying. Call only keeps CE tokens, put only keeps PE tokens, and
        /// neither clears both wi and tok.
        /// </summary>
        private void CheckOption()
        {
            if (tokens == null || tokens.Count == 0)
            {
                return;
            }
            wi.Clear();
            if (chkCall.Checked)
            {
                if (chkPut.Checked)
                {
                    foreach (int i in tokens)
                    {
                        wi.Add(i);
                    }
                    return;
                }
                foreach (int i in tokens.Select((t) => { return new { t, type = Symbols.Symbols.OPType(t) }; }).Where((a) => { return a.type == Messages.CE; }).Select((a) => { return a.t; }))
                {
                    wi.Add(i);
                }
            }
            else if (chkPut.Checked)
            {
                foreach (int i in tokens.Select((t) => { return new { t, type = Symbols.Symbols.OPType(t) }; }).Where((a) => { return a.type == Messages.PE; }).Select((a) => { return a.t; }))
                {
                    wi.Add(i);
                }
            }
            else
            {
                wi.Clear();
                tok.Clear();
            }
        }

        /// <summary>
        /// True when the option's FOMonth equals month. With seltab 3 in list mode, later months
        /// also match.
        /// </summary>
        private bool MonthProcess(int month, int i)
        {
            int mon = Symbols.Symbols.FOMonth(i);

            if (seltab == 3)
            {
                if (ispnl)
                {
                    if (mon == month)
                    {
                        return true;
                    }
                }
                else
                {
                    if (mon >= month)
                    {
                        return true;
                    }
                }
            }
            else
            {
                if (mon == month)
                {
                    return true;
                }
            }
            return false;
        }

        private void btnAddtoWL_Click(object sender, EventArgs e)
        {
            // Only the last filtered tok list can be added; an empty one shows a message. An empty
            // watchlist name from the dialog cancels.
            if (tok == null || tok.Count < 1)
            {
                var dr = ConfirmBox.Show(OptionStrings.OptAdd_Empty_WL);
                return;
            }
            Controls.SelectWatchListDialog wl = new Controls.SelectWatchListDialog(true);
            if (wl.ShowDialog() == DialogResult.OK)
            {
                string Group = wl.SelectedWLName;
                if (Group == "")
                {
                    return;
                }
                Controls.SymbolsSelection ss = new Controls.SymbolsSelection(tok, Group);
                DialogResult osd = ss.ShowDialog();
            }

        }

        /// <summary>
        /// Opens the Variance Calculator with the underlying, the selected expiry's tokens and the
        /// expiry text; nothing happens with no expiry selected.
        /// </summary>
        private void btnvariance_Click(object sender, EventArgs e)
        {
            if (cboExpdt.SelectedItem == null)
            {
                return;
            }
            Core.WorkSpace.Manager.Create(@"Variance Calculator", new object[] { ulTok, expdtdict[cboExpdt.SelectedItem.ToString()], cboExpdt.SelectedItem.ToString() }, Core.WindowsBound.Get(@"Variance Calculator"));
        }

        /// <summary>
        /// Rebuilds tokens without pushing, redraws the grid, then lets CallAllEvent push the
        /// filtered list when the chain is not empty.
        /// </summary>
        private void cmbnoofstrikes_SelectedIndexChanged(object sender, EventArgs e)
        {
            UnderLeyingTokenOptions(true);
            TableRefresh();
            if (tokens.Count > 0)
            {
                CallAllEvent();
            }
        }

        private void btnhistory_Click(object sender, EventArgs e)
        {
            Core.WorkSpace.Manager.Create(@"Chart", new object[] { ulTok }, Core.WindowsBound.Get(@"Chart"));
        }

        private void txtSymbol_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clears the grid first, then follows the same steps as a strike-count change.
        /// </summary>
        private void cmbexpdt_SelectedIndexChanged(object sender, EventArgs e)
        {
            tbl.Grid.Clear();
            UnderLeyingTokenOptions(true);
            TableRefresh();
            if (tokens.Count > 0)
            {
                CallAllEvent();
            }
        }

        private void tableLayoutPanel1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // A plain Delete with no modifiers returns at once. KeyData holds the modifiers too,
            // so Shift+Delete does not match.
            if (e.KeyData == System.Windows.Forms.Keys.Delete)
            {
                if (!e.Control)
                {
                    if (!e.Alt)
                    {
                        if (!e.Shift)
                        {
                            return;
                        }
                    }
                }
            }
            // Ctrl+E moves focus to the expiry list only when Control is the sole modifier held;
            // Ctrl+Shift+E does nothing.
            if (Control.ModifierKeys == System.Windows.Forms.Keys.Control)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.E)
                {
                    bool s = cboExpdt.Focus();

                }
            }
        }

        /// <summary>
        /// One grid row. A token of 0 means that side has no option. ExDate is the expiry text
        /// parsed as an int, or 0 if it does not parse. The isput argument only selects the
        /// overload that fills Ptok.
        /// </summary>
        private sealed class OptionDetails
        {
            public readonly int ExDate;
            public int Ctok;
            public int Ptok;
            public readonly float StPrice;

            public OptionDetails(int ct, float spri, int ed)
            {
                Ctok = ct;
                StPrice = spri;
                ExDate = ed;
            }

            public OptionDetails(int pt, float spri, int ed, bool isput)
            {
                Ptok = pt;
                StPrice = spri;
                ExDate = ed;
            }
        }

        /// <summary>
        /// Call and put tokens for one strike inside OptionData. Within Option, the name Type
        /// refers to this class and not to System.Type.
        /// </summary>
        private sealed class Type
        {
            public int CallTok;
            public int PutTok;
        }
	}
}
