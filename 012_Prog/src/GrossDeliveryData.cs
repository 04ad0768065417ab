/*
 * Shows gross delivery figures for symbols in a window frame. The parameterless constructor builds
 * the market view. Choosing a market fills the index combo. Filterprocess, run on load, by Go and
 * on tab change, rebuilds _gdd and _gddTokens, sorts the tokens and refreshes the table of the
 * current tab, whose paint handler reads each cell from those collections or from EODDatas.
 * Choosing the combined entry instead runs Getcombinedlist, which sums listings that share an ISIN
 * into _gdDcombined. The int constructor builds a history view, where symbol events set _token and
 * a background worker downloads daily rows into _gdlydata. The comparers read the sort column and
 * order from the shared _sc and _so fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using AppLogs;
using Core;
using Core.Table;
using static Core.WorkSpace;
using Data;
using ExData;
using Strings;
using Images;
using Controls;

namespace Prog
{
	public class GrossDeliverydata : WndFrame
	{
		/// <summary>
		/// Holds one row of derived values, for a token or, in combined mode, for an ISIN. Each
		/// constructor fills only its own fields and leaves the rest at zero. That is why paint,
		/// sort and export read Gddper for per-token rows but Per for combined rows.
		/// </summary>
		public class GrossDlyDataPer
		{
			/// <summary>
			/// In combined rows, Gdd and Vol are sums over every listing of the ISIN, and Per is
			/// the delivery percentage recomputed from those sums.
			/// </summary>
			public double Per, Gdd;
			public long Vol;
            
			/// <summary>
			/// Tok keeps the token of the first listing seen for the ISIN. Later listings add it to
			/// _combinetokens.
			/// </summary>
			public int Tok;
			public double Openin, Chgopen, Chgopeninpc, Gddper, Avgvolper, difference;


			/// <summary>
			/// Used only by Getcombinedlist. d is the delivery percentage, g the delivery quantity,
			/// v the volume and t the token. The remaining arguments are the open interest, its
			/// change, the change as a percentage, the average and the difference from that
			/// average.
			/// </summary>
			public GrossDlyDataPer(double d, double g, long v, int t, double openint, double chgopenint, double chgoipc, double avgvolp, double diff)
			{
				Per = d;
				Gdd = g;
				Vol = v;
				Tok = t;
                
				Openin = openint;
				Chgopen = chgopenint;
				Chgopeninpc = chgoipc;
				Avgvolper = avgvolp;
                difference = diff;
			}

			/// <summary>
			/// Used by Filterprocess for per-token rows. Gdd, Vol, Per, Openin and Chgopen stay
			/// zero, because the paint code reads those values straight from EODDatas for such
			/// rows.
			/// </summary>
			public GrossDlyDataPer(double gdpc, double chgoipc, double avgvol, double diff)
			{
				
				Gddper = gdpc;               
				Chgopeninpc = chgoipc;
				Avgvolper = avgvol;
				difference = diff;

			}
		}

		/// <summary>
		/// Holds one parsed line of the downloaded history for a single symbol: the formatted date,
		/// the delivery quantity, the volume and the total open interest.
		/// </summary>
		public class GrossDlyData
		{
			public string Date;
			public double Gdd;
			public long Vol;
			public double Totoi;

			public GrossDlyData(string d, double g, long v, double oi)
			{

				Date = d;
				Gdd = g;
				Vol = v;
				Totoi = oi;

			}
		}

		#region Global Variables
		/// <summary>
		/// One context menu object serves all three tables, since MkMenu is called for each. The
		/// selection handlers keep its selectedToken in step with the chosen row.
		/// </summary>
		private readonly SymCMenu _cMenuSym = new SymCMenu();
		/// <summary>
		/// Keyed by token and rebuilt by Filterprocess. The paint, sort and export code index
		/// _gdd[t] with no presence check, so every token in _gddTokens needs an entry while not in
		/// combined mode.
		/// </summary>
		private readonly Dictionary<int, GrossDlyDataPer> _gdd;
		/// <summary>
		/// Keyed by ISIN and filled by Getcombinedlist. It is cleared each time the combined market
		/// entry is chosen.
		/// </summary>
		private readonly Dictionary<string, GrossDlyDataPer> _gdDcombined;
		/// <summary>
		/// Row source for both _gddtbl and _tbl3: row n shows the token at index n. Sorting
		/// reorders this list in place, and the tables are then invalidated.
		/// </summary>
		private readonly List<int> _gddTokens;
        private Table _gddtbl;
		private string _indName = "";
		/// <summary>
		/// The position of each item is the case number that Filterprocess switches on. Index 0
		/// applies no sign test. Indices 1 to 4 combine the sign of the prior-day change percent
		/// with the sign of the change in open interest.
		/// </summary>
		private readonly string[] _filtercboitems = new[]
		                                            {
		                                            	Strings.Strings.Get(Strings.N.Nofilter),
		                                            	Strings.Strings.Get(Strings.N.Posperoi),
		                                            	Strings.Strings.Get(Strings.N.Negperoi),
		                                            	Strings.Strings.Get(Strings.N.Negperoin),
		                                            	Strings.Strings.Get(Strings.N.Posperoin)
		                                            };
		/// <summary>
		/// Columns of the Close tab table. OnCopyExcel takes its header row from these entries in
		/// this order, and it writes each data row in the same order.
		/// </summary>
		private readonly TableColumn[] _col = new[]
		                                      {
		                                      	new TableColumn(Strings.Strings.Get(N.Mkt), 33, 0, true, false),
		                                      	new TableColumn(Strings.Strings.Get(N.Symbol), 150, 1, true, false),
		                                      	new TableColumn(Strings.Strings.Get(N.Ltp), 65, 2, true, true),
		                                      	new TableColumn(Strings.Strings.Get(N.Volume), 81, 3, true, true),
		                                      	new TableColumn(Strings.Strings.Get(N.Gdd), 81, 4, true, true),
		                                      	new TableColumn(Strings.Strings.Get(N.Gddper), 65, 5, true, true),
		                                      	new TableColumn(Strings.Strings.Get(N.Chg), 50, 6, true, true),
		                                      	new TableColumn(Strings.Strings.Get(N.Chgpc), 50, 7, true, true),
		                                      	new TableColumn(Strings.Strings.Get(N.Openint), 80, 8, true, true),
		                                      	new TableColumn(Strings.Strings.Get(N.Chgopenint), 73, 9, true, true),
		                                      	new TableColumn(Strings.Strings.Get(N.Chgopenintpc), 60, 10, true, true)
		                                      };
		/// <summary>
		/// Columns of the history table. tbl2_PaintCell fills them from the _gdlydata entry of each
		/// row.
		/// </summary>
		private readonly TableColumn[] _col2 = new[] {
		                                             	new TableColumn(Strings.Strings.Get(N.Date), 80, 0, true, false),
		                                    		new TableColumn(Strings.Strings.Get(N.Volume), 85, 1, true, true),
		                                    		new TableColumn(Strings.Strings.Get(N.Gdd),85, 2, true, true),
		                                    		new TableColumn(Strings.Strings.Get(N.Gddper), 70, 3, true, true),
		                                    		new TableColumn(Strings.Strings.Get(N.Openint), 75, 4, true, true)
		                                    	};
		/// <summary>
		/// Columns of the Live tab table. The export for tab 1 uses these headers and writes values
		/// in the same order.
		/// </summary>
		private readonly TableColumn[] _col3 = new[] {
		                                             	new TableColumn(Strings.Strings.Get(N.Mkt), 33, 0, true, false),
		                                             	new TableColumn(Strings.Strings.Get(N.Symbol), 150, 1, true, false),
		                                             	new TableColumn(Strings.Strings.Get(N.Bid), 65, 2, true, true,TableDefaults.PriceLight, TableDefaults.PriceDark),
		                                             	new TableColumn(Strings.Strings.Get(N.Ask), 65, 3, true, true),
		                                             	new TableColumn(Strings.Strings.Get(N.Chgopenintpc), 70, 4, true, true),
		                                             	new TableColumn(Strings.Strings.Get(N.Gddper), 66, 5, true, true),
		                                             	new TableColumn(Strings.Strings.Get(N.Average), 66, 6, true, true),
		                                             	new TableColumn(Strings.Strings.Get(N.Difference), 66, 7, true, true),
		                                             	new TableColumn(Strings.Strings.Get(N.Tradedqty), 75, 8, true, true,TableDefaults.VolumeLight, TableDefaults.VolumeDark),
		                                             	new TableColumn(Strings.Strings.Get(N.Avgdailyvol), 75, 9, true, true),
                                                        new TableColumn(Strings.Strings.Get(N.Avgdailyvolper), 60, 10, true, true)
		                                             };

	    

	    /// <summary>
	    /// In the history view, this is the symbol whose rows are shown. In the market view, it is
	    /// the last token selected in a table, which the Symbol button and the toolbar button pass
	    /// on.
	    /// </summary>
	    private int _token;
		/// <summary>
		/// The filter index last chosen in cboFilter. Filterprocess applies it only when it runs,
		/// for example on Go.
		/// </summary>
		private int _filterItem;
		/// <summary>
		/// Market id used to fetch tokens and indices. The watch-list path sets it to 0 and then to
		/// 1.
		/// </summary>
		private int _mid;
		/// <summary>
		/// Candidate tokens that Filterprocess narrows into _gddTokens.
		/// </summary>
		private List<int> _tok;
		private Sorter _st;
		/// <summary>
		/// _sc and _so are the sort column id and sort order, shared with SortNumber and
		/// SortNumber2. They must be set before each InsertionSort call. When _so is zero or more,
		/// the comparers return the reversed comparison; when it is negative, they return the plain
		/// one.
		/// </summary>
		private string _sc = "";
		private int _so;
		/// <summary>
		/// Index of the selected cboindices item. cboindices_SelectedIndexChanged uses it to step
		/// back one entry.
		/// </summary>
		private int _siInd;
		/// <summary>
		/// Index chosen in cbmarket. Values at or above the broker market count are the extra
		/// entries that LoadCombox appends, and they lead to the watch-list paths.
		/// </summary>
		private int _selXch;
		/// <summary>
		/// Counts SymbolLive events so that UpdateSymbol repaints the live table only every fourth
		/// time.
		/// </summary>
		private int _count;
		private Table _tbl2,_tbl3;
		private TableManager _tm,_tm2,_tm3;
		
		/// <summary>
		/// Runs LoadSymInfo off the UI thread. It is created only by the history constructor.
		/// </summary>
		private readonly BackgroundWorker _bw;
		/// <summary>
		/// Tokens whose ISIN turned out to have a further listing in combined mode. The paint
		/// handler draws their symbol name in black.
		/// </summary>
		private readonly List<int> _combinetokens;
		/// <summary>
		/// Maps each combined-mode row token to its ISIN. SortNumber2 and the combined export index
		/// it directly, so each token in _gddTokens needs an entry there.
		/// </summary>
		private readonly Dictionary<int, string> _isinref;
		/// <summary>
		/// Rows of the history table, cleared and refilled by LoadSymInfo.
		/// </summary>
		private readonly List<GrossDlyData> _gdlydata;
		#endregion Global Variables

		#region Constructor
		/// <summary>
		/// Builds the market view. The collections are created before LoadCombox and TableCreation,
		/// because those calls raise selection events whose handlers use the collections and
		/// tables. LoadXl then adds the export button.
		/// </summary>
		public GrossDeliverydata()
		{
			InitializeComponent();
           	_gddTokens = new List<int>();
            _gdd = new Dictionary<int, GrossDlyDataPer>();
            _gdDcombined = new Dictionary<string, GrossDlyDataPer>();
            _combinetokens = new List<int>();
            _isinref =new Dictionary<int, string>();
			// The market view uses the export button in pnlImage, so the frame toolbar is hidden
			// here.
			ToolBarContainer.Hide();
			LoadCombox();
			TableCreation();
			LoadXl();
		}

		/// <summary>
		/// Builds the history view for token t. This constructor does not create the market-view
		/// collections, _gddtbl or _tbl3. Because both tables are null, the tab handler falls back
		/// to showing _tbl2.
		/// </summary>
		public GrossDeliverydata(int t)
		{
			_token = t;
			InitializeComponent();
			_gdlydata=new List<GrossDlyData>();
			// Widens pnlImage over two columns, because the market and index combos beside it are
			// hidden in this view.
			tableLayoutPanel1.SetColumnSpan(pnlImage, 2);
			cbmarket.Visible = lbldate.Visible = cboindices.Visible = false;
			// Removing the Live tab leaves Close as the only tab.
			tabgdd.Controls.Remove(tabLive);
			TableCreation2();
			
			base.AddToolBarItems(MkToolBar());
			lblNoteOI.Text = Strings.Strings.Get(Strings.N.Notedailyoi);
			// Both chart events reload the history for the token they carry. OnHandleDestroyed
			// removes the handlers again.
			EventManager.Add(S.SvcSymbolChart3, SymbolViewChanged);
			EventManager.Add(S.SvcSymbolChart4, SymbolViewChanged);

			// Only DoWork is attached. LoadSymInfo moves its own table updates onto the UI thread.
			_bw = new BackgroundWorker();
			_bw.DoWork += bw_DoWork;

		}
		#endregion

		#region Windows Generated Code
		private IContainer components;
		private CTableLayoutPanel tableLayoutPanel1;
		private CPanel pnlImage;
		private ComboBox cboindices;
		private CTableLayoutPanel tableLayoutPanel2;
		private Button button1;
		private ComboBox cbmarket;
		private CLabel lbldate;
		private ComboBox cboFilter;
		private CLabel lblFilter;
		private Button btngo;
		private CPanel GrossDeldatapanel;
		private TabControl tabgdd;
		private TabPage tabClose;
		private TabPage tabLive;
		private CLabel lbltraded;
		private CLabel lblgross;
		private CLabel lblgrossper;
		private CFlowLayoutPanel flowLayoutPanel1;
		private CLabel lblNoteOI;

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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new CTableLayoutPanel();
			this.cbmarket = new ComboBox();
			this.cboindices = new ComboBox();
			this.lblFilter = new CLabel();
			this.pnlImage = new CPanel();
			this.cboFilter = new ComboBox();
			this.lbldate = new CLabel();
			this.btngo = new Button();
			this.button1 = new Button();
			this.tableLayoutPanel2 = new CTableLayoutPanel();
			this.GrossDeldatapanel = new CPanel();
			this.tabgdd = new TabControl();
			this.tabClose = new TabPage();
			this.tabLive = new TabPage();
			this.flowLayoutPanel1 = new CFlowLayoutPanel();
			this.lbltraded = new CLabel();
			this.lblgross = new CLabel();
			this.lblgrossper = new CLabel();
			this.lblNoteOI = new CLabel();
			this.tableContainer.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.tabgdd.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ToolBarContainer
			// 
			this.ToolBarContainer.Margin = new Padding(0);
			this.ToolBarContainer.Size = new Size(587, 24);
			// 
			// tableContainer
			// 
			this.tableContainer.Controls.Add(this.tableLayoutPanel2);
			this.tableContainer.Controls.Add(this.tableLayoutPanel1);
			this.tableContainer.Margin = new Padding(0);
			this.tableContainer.Padding = new Padding(0);
			this.tableContainer.Size = new Size(587, 332);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 8;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 81F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 147F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 67F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 36F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 28F));
			this.tableLayoutPanel1.Controls.Add(this.cbmarket, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.cboindices, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.lblFilter, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.pnlImage, 7, 0);
			this.tableLayoutPanel1.Controls.Add(this.cboFilter, 4, 0);
			this.tableLayoutPanel1.Controls.Add(this.lbldate, 6, 0);
			this.tableLayoutPanel1.Controls.Add(this.btngo, 5, 0);
			this.tableLayoutPanel1.Controls.Add(this.button1, 2, 0);
			this.tableLayoutPanel1.Dock = DockStyle.Top;
			this.tableLayoutPanel1.Font = new Font(DefaultFont.FontFamily, 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.tableLayoutPanel1.Location = new Point(0, 0);
			this.tableLayoutPanel1.Margin = new Padding(0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Size = new Size(587, 24);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// cbmarket
			// 
			this.cbmarket.Anchor = AnchorStyles.Right;
			this.cbmarket.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbmarket.Font = new Font(DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.cbmarket.FormattingEnabled = true;
			this.cbmarket.Location = new Point(3, 0);
			this.cbmarket.Margin = new Padding(0);
			this.cbmarket.Name = "cbmarket";
			this.cbmarket.Size = new Size(78, 22);
			this.cbmarket.TabIndex = 3;
			this.cbmarket.SelectedIndexChanged += new EventHandler(this.cbmarket_SelectedIndexChanged);
			// 
			// cboindices
			// 
			this.cboindices.Anchor = AnchorStyles.Right;
			this.cboindices.DropDownHeight = 270;
			this.cboindices.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboindices.DropDownWidth = 185;
			this.cboindices.Font = new Font(DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.cboindices.FormattingEnabled = true;
			this.cboindices.IntegralHeight = false;
			this.cboindices.Location = new Point(82, 0);
			this.cboindices.Margin = new Padding(0);
			this.cboindices.Name = "cboindices";
			this.cboindices.Size = new Size(146, 22);
			this.cboindices.TabIndex = 6;
			this.cboindices.SelectedIndexChanged += new EventHandler(this.cboindices_SelectedIndexChanged);
			// 
			// lblFilter
			// 
			this.lblFilter.Anchor = AnchorStyles.Right;
			this.lblFilter.AutoSize = true;
			this.lblFilter.Font = new Font(DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblFilter.Location = new Point(304, 4);
			this.lblFilter.Margin = new Padding(3, 0, 0, 0);
			this.lblFilter.Name = "lblFilter";
			this.lblFilter.Size = new Size(51, 14);
			this.lblFilter.TabIndex = 8;
			this.lblFilter.Text = "Filter";
			// 
			// pnlImage
			// 
			this.pnlImage.Location = new Point(559, 0);
			this.pnlImage.Margin = new Padding(0);
			this.pnlImage.Name = "pnlImage";
			this.pnlImage.Size = new Size(28, 22);
			this.pnlImage.TabIndex = 5;
			// 
			// cboFilter
			// 
			this.cboFilter.Anchor = AnchorStyles.Left;
			this.cboFilter.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboFilter.Font = new Font(DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.cboFilter.FormattingEnabled = true;
			this.cboFilter.Location = new Point(355, 0);
			this.cboFilter.Margin = new Padding(0);
			this.cboFilter.Name = "cboFilter";
			this.cboFilter.Size = new Size(109, 22);
			this.cboFilter.TabIndex = 1;
			this.cboFilter.SelectedIndexChanged += new EventHandler(this.cboFilter_SelectedIndexChanged);
			// 
			// lbldate
			// 
			this.lbldate.Anchor = AnchorStyles.Right;
			this.lbldate.AutoSize = true;
			this.lbldate.Font = new Font(DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, 177);
			this.lbldate.Location = new Point(559, 4);
			this.lbldate.Margin = new Padding(0);
			this.lbldate.Name = "lbldate";
			this.lbldate.Size = new Size(0, 14);
			this.lbldate.TabIndex = 2;
			this.lbldate.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// btngo
			// 
			this.btngo.Anchor = AnchorStyles.Left;
			this.btngo.Font = new Font(DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btngo.Location = new Point(468, 0);
			this.btngo.Margin = new Padding(3, 0, 0, 0);
			this.btngo.Name = "btngo";
			this.btngo.Size = new Size(33, 23);
			this.btngo.TabIndex = 7;
			this.btngo.Text = "Go";
			this.btngo.UseVisualStyleBackColor = true;
			this.btngo.Click += new EventHandler(this.btngo_Click);
			// 
			// button1
			// 
			this.button1.Anchor = AnchorStyles.Left;
			this.button1.Font = new Font(DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.button1.Location = new Point(231, 0);
			this.button1.Margin = new Padding(3, 0, 0, 0);
			this.button1.Name = "button1";
			this.button1.Size = new Size(64, 23);
			this.button1.TabIndex = 7;
			this.button1.Text = "Symbol";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.button1_Click);
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 3;
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 111F));
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
			this.tableLayoutPanel2.Controls.Add(this.GrossDeldatapanel, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.tabgdd, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel1, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.lblNoteOI, 2, 1);
			this.tableLayoutPanel2.Dock = DockStyle.Fill;
			this.tableLayoutPanel2.Location = new Point(0, 24);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 2;
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
			this.tableLayoutPanel2.Size = new Size(587, 308);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// GrossDeldatapanel
			// 
			this.GrossDeldatapanel.BorderStyle = BorderStyle.FixedSingle;
			this.tableLayoutPanel2.SetColumnSpan(this.GrossDeldatapanel, 3);
			this.GrossDeldatapanel.Dock = DockStyle.Fill;
			this.GrossDeldatapanel.Location = new Point(0, 0);
			this.GrossDeldatapanel.Margin = new Padding(0);
			this.GrossDeldatapanel.Name = "GrossDeldatapanel";
			this.GrossDeldatapanel.Size = new Size(587, 285);
			this.GrossDeldatapanel.TabIndex = 4;
			// 
			// tabgdd
			// 
			this.tabgdd.Alignment = TabAlignment.Bottom;
			this.tabgdd.Controls.Add(this.tabClose);
			this.tabgdd.Controls.Add(this.tabLive);
			this.tabgdd.Dock = DockStyle.Fill;
			this.tabgdd.Font = new Font(DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.tabgdd.ItemSize = new Size(42, 25);
			this.tabgdd.Location = new Point(0, 285);
			this.tabgdd.Margin = new Padding(0);
			this.tabgdd.Name = "tabgdd";
			this.tabgdd.SelectedIndex = 0;
			this.tabgdd.Size = new Size(111, 23);
			this.tabgdd.TabIndex = 0;
			this.tabgdd.SelectedIndexChanged += new EventHandler(this.tabgdd_SelectedIndexChanged);
			// 
			// tabClose
			// 
			this.tabClose.Location = new Point(4, 4);
			this.tabClose.Name = "tabClose";
			this.tabClose.Padding = new Padding(3);
			this.tabClose.Size = new Size(103, 0);
			this.tabClose.TabIndex = 0;
			this.tabClose.Text = "Close";
			this.tabClose.UseVisualStyleBackColor = true;
			// 
			// tabLive
			// 
			this.tabLive.Location = new Point(4, 4);
			this.tabLive.Name = "tabLive";
			this.tabLive.Padding = new Padding(3);
			this.tabLive.Size = new Size(103, 0);
			this.tabLive.TabIndex = 1;
			this.tabLive.Text = "Live";
			this.tabLive.UseVisualStyleBackColor = true;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.lbltraded);
			this.flowLayoutPanel1.Controls.Add(this.lblgross);
			this.flowLayoutPanel1.Controls.Add(this.lblgrossper);
			this.flowLayoutPanel1.Dock = DockStyle.Fill;
			this.flowLayoutPanel1.Location = new Point(111, 285);
			this.flowLayoutPanel1.Margin = new Padding(0);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new Size(226, 23);
			this.flowLayoutPanel1.TabIndex = 2;
			// 
			// lbltraded
			// 
			this.lbltraded.Anchor = AnchorStyles.Left;
			this.lbltraded.AutoSize = true;
			this.lbltraded.Font = new Font(DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lbltraded.ForeColor = Color.Black;
			this.lbltraded.Location = new Point(3, 0);
			this.lbltraded.Name = "lbltraded";
			this.lbltraded.Size = new Size(0, 14);
			this.lbltraded.TabIndex = 0;
			this.lbltraded.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblgross
			// 
			this.lblgross.Anchor = AnchorStyles.Left;
			this.lblgross.AutoSize = true;
			this.lblgross.Font = new Font(DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblgross.ForeColor = Color.Black;
			this.lblgross.Location = new Point(6, 0);
			this.lblgross.Margin = new Padding(0);
			this.lblgross.Name = "lblgross";
			this.lblgross.Size = new Size(10, 14);
			this.lblgross.TabIndex = 1;
			this.lblgross.Text = Strings.Strings.Get(N.Colon);
			this.lblgross.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblgrossper
			// 
			this.lblgrossper.Anchor = AnchorStyles.Left;
			this.lblgrossper.AutoSize = true;
			this.lblgrossper.Font = new Font(DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblgrossper.ForeColor = Color.Black;
			this.lblgrossper.Location = new Point(16, 0);
			this.lblgrossper.Margin = new Padding(0);
			this.lblgrossper.Name = "lblgrossper";
			this.lblgrossper.Size = new Size(0, 14);
			this.lblgrossper.TabIndex = 2;
			this.lblgrossper.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblNoteOI
			// 
			this.lblNoteOI.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.lblNoteOI.AutoSize = true;
			this.lblNoteOI.Font = new Font(DefaultFont.FontFamily, 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblNoteOI.Location = new Point(545, 285);
			this.lblNoteOI.Name = "lblNoteOI";
			this.lblNoteOI.Size = new Size(39, 14);
			this.lblNoteOI.TabIndex = 5;
			this.lblNoteOI.Text = "Note";
			// 
			// GrossDeliverydata
			// 
			this.AutoScaleDimensions = new SizeF(6F, 14F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Font = new Font(DefaultFont.FontFamily, 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Margin = new Padding(0);
			this.Name = "GrossDeliverydata";
			this.Size = new Size(587, 356);
			this.tableContainer.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.tabgdd.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		#region Automation Methods
		/// <summary>
		/// Totals prior-day volume and delivery over the tokens that passed the current filter. The
		/// percentage is taken before scaling. Both sums are then divided by 100,000 to suit the
		/// Lacs suffix. For example, a volume of 2,000,000 with a delivery of 500,000 gives 25.00
		/// percent, 20 and 5.
		/// </summary>
		private void Showtotal()
		{
			if (_gddTokens == null || _gddTokens.Count < 0)
				return;



			double totgdd = 0;
			double totvol = 0;

			foreach (int token in _gddTokens)
			{
				totvol = totvol + EODDatas.GetPDayVol(token);
				totgdd += EODDatas.GetPDayGDD(token);
			}

			// Zero total volume gives 0 here rather than a division by zero.
			double totp = totvol != 0 ? (totgdd / totvol) * 100 : 0;

			totvol = totvol / 100000;

			totgdd = totgdd / 100000;

			lbltraded.Text = Strings.Strings.Get(Strings.N.Trd) + totvol.ToString_N4() + Strings.Strings.Get(Strings.N.Lacs) ;
			lblgross.Text = Strings.Strings.Get(Strings.N.Gd) + totgdd.ToString_N4() + Strings.Strings.Get(Strings.N.Lacs);
			lblgrossper.Text = Strings.Strings.Get(Strings.N.Gddper_) + totp.ToString(Strings.Strings.Get(N.Ttwodecimal));

		}

		/// <summary>
		/// Does the same as Showtotal, but sums over every token that GetEODTokens returns instead
		/// of the filtered rows. It runs after the combined list is built.
		/// </summary>
		private void Showtotal2()
		{
			var totaleodtok = EODDatas.GetEODTokens();

			if (totaleodtok == null || totaleodtok.Count < 0)
				return;



			double totgdd = 0;
			double totvol = 0;

			foreach (int token in totaleodtok)
			{
				totvol = totvol + EODDatas.GetPDayVol(token);
				totgdd += EODDatas.GetPDayGDD(token);
			}

			double totp = totvol != 0 ? (totgdd / totvol) * 100 : 0;

			totvol = totvol / 100000;

			totgdd = totgdd / 100000;

			lbltraded.Text = Strings.Strings.Get(Strings.N.Trd) + totvol.ToString_N4() + Strings.Strings.Get(Strings.N.Lacs);
			lblgross.Text = Strings.Strings.Get(Strings.N.Gd) + totgdd.ToString_N4() + Strings.Strings.Get(Strings.N.Lacs);
			lblgrossper.Text = Strings.Strings.Get(Strings.N.Gddper_) + totp.ToString(Strings.Strings.Get(N.Ttwodecimal));

		}

		/// <summary>
		/// Runs on the worker thread.
		/// </summary>
		private void bw_DoWork(object sender, DoWorkEventArgs e)
		{
			 LoadSymInfo();
		}

		/// <summary>
		/// The event payload is parsed into _token. If it does not parse, TryParse leaves _token at
		/// 0. A request that arrives while the worker is busy only updates _token, and no second
		/// run is queued.
		/// </summary>
		private void SymbolViewChanged(object obj)
		{
			int.TryParse(obj.ToString(), out _token);
			if (!_bw.IsBusy) _bw.RunWorkerAsync();
		}

		/// <summary>
		/// Every history row belongs to the same symbol, so the double-click acts on _token and not
		/// on the row.
		/// </summary>
		private void tbl2_DoubleClick(int rowIndex)
		{
			_cMenuSym.DoubleClickEvent(_token);
		}

		/// <summary>
		/// Publishes the history symbol as the selection, and ignores a token of 0 or less.
		/// </summary>
		private void tbl2_RowSelectionChanged(int rowIndex)
		{
			if (_token <= 0) return;
			_cMenuSym.selectedToken = _token;
			_tbl2.selectedToken = _token;
			LoginManager.LastTokenSelected = _token;
			EventManager.Invoke(S.SymbolSelected, _token);
		}

		/// <summary>
		/// Shared paint handler for _gddtbl and _tbl3, which maps the row index to a token through
		/// _gddTokens. In combined mode, a token without an ISIN returns before CellValue is set,
		/// and the other figures come from the _gdDcombined entry for the ISIN. Per-token rows read
		/// EODDatas, live symbol data or _gdd.
		/// </summary>
		private void Gdtbl_PaintCell(PaintCellArgs e)
		{     
			if (_gddTokens == null || _gddTokens.Count <= 0 || e.Row >= _gddTokens.Count)
				return;
			string value = "";
			
			int t = _gddTokens[e.Row];
			
			// Token 0 rows are left unpainted.
			if (t == 0)                     
				return;
            
			int mkt = Symbols.Symbols.MarketID(t);
			string nsc = Symbols.Symbols.Ticker(t);
			string isin = Symbols.Groups.GetIsinNumber(mkt, nsc);

			// The combined check compares the selected item text with the localized combined
			// label. The same comparison is repeated for each column below.
			if (cbmarket.SelectedItem.ToString() == Strings.Strings.Get(N.combined))
			{
				if (isin == "") return;
			}

			// The Mkt column is matched against its localized header text, whereas the switch
			// below matches literal column ids.
			if (e.ID == Strings.Strings.Get(Strings.N.Mkt))
			{
				value = Symbols.Symbols.MarketName(t);
			}

            

			switch (e.ID)
			{
				// Index symbols, and tokens that another listing of the same ISIN was merged into,
				// are drawn in black.
				case "Symbol":
					value = Symbols.Symbols.Name(t);
					if (Symbols.Symbols.SType(t) == Strings.Strings.Get(Strings.N.sIndex))
					{
						e.TextColor = Color.Black;
					}
					if (_combinetokens.Contains(t))
					{
						e.TextColor = Color.Black;
					}
					break;
				case "BidPrice":
					value = Data.Symbol.Value(t, e.ID);
					break;
				case "AskPrice":
					value = Data.Symbol.Value(t, e.ID);

					// The ask colour depends on whether the formatted value carries the "(-)"
					// marker.
					e.TextColor = value.Contains( "(-)") ? TableDefaults.ChangeDownColor : TableDefaults.ChangeUpColor;
					break;
				case "EODClosePrice":
					double cp = EODDatas.GetPDayClose(t);
					value = cp.ToString_V();
					break;

				case "Chg":
					double chg = EODDatas.GetPDayChg(t);
					value = chg.ToString_V();
					break;

				case "OpenInterest":
					// Per-token rows show EODDatas open interest, while combined rows show the
					// ISIN sum. The Nonvalue text is then swapped for Nvalue.
					string adc = (cbmarket.SelectedItem.ToString() != Strings.Strings.Get(N.combined))?EODDatas.GetOpenint(t).ToString_V():_gdDcombined[isin].Openin.ToString_V();
                   value = adc;
				   if (value == Strings.Strings.Get(N.Nonvalue))
						value = Strings.Strings.Get(N.Nvalue);
					break;
				case "ChgOpenInt":
					string csc = (cbmarket.SelectedItem.ToString() != Strings.Strings.Get(N.combined)) ? EODDatas.Getchginopenint(t).ToString_V() : _gdDcombined[isin].Chgopen.ToString_V();
                     value = csc;
					if (value == Strings.Strings.Get(N.Nonvalue))
						value = Strings.Strings.Get(N.Nvalue);
					break;

				case "ChgOpenIntPer":
					// The text "??%" and a positive-infinity result are both shown as Nvalue.
					// GetOiChgpc returns 0 rather than infinity, so this mainly guards formatted
					// values.
					value = cbmarket.SelectedItem.ToString() != Strings.Strings.Get(N.combined) ? _gdd[t].Chgopeninpc.ToString_V() + "%" : _gdDcombined[isin].Chgopeninpc.ToString_V() + "%";
					if (value == "??%" || value.Contains(Strings.Strings.Get(Strings.N.Pinfinity)))
						value = Strings.Strings.Get(N.Nvalue);
					break;

				case "PDayChgper":
					double chgper = ExData.EODDatas.GetPDayChgper(t);
					value = chgper.ToString_V();
					break;

				case "Volume":
					string csvc= (cbmarket.SelectedItem.ToString() != Strings.Strings.Get(N.combined))
					                             	? EODDatas.GetPDayVol(t).ToString_V()
					                             	: _gdDcombined[isin].Vol.ToString_V();

                    value = csvc;
					break;

				case "Gdd":
					string cedc = (cbmarket.SelectedItem.ToString() != Strings.Strings.Get(N.combined))
					              	? EODDatas.GetPDayGDD(t).ToString_V()
					              	: _gdDcombined[isin].Gdd.ToString_V();

                    value = cedc;
					break;

				case "GddPer":
					// Reads Gddper for per-token rows and Per for combined rows, because each
					// GrossDlyDataPer constructor fills only one of them.
					value = cbmarket.SelectedItem.ToString() != Strings.Strings.Get(N.combined) ? _gdd[t].Gddper.ToString_V() + "%" : _gdDcombined[isin].Per.ToString_V() + "%";
					break;

				case "GddAverage":
					value = (cbmarket.SelectedItem.ToString() != Strings.Strings.Get(N.combined)) ? _gdd[t].Avgvolper.ToString_V() + "%" : _gdDcombined[isin].Avgvolper.ToString_V() + "%";
					break;
				case "Difference":
					value = (cbmarket.SelectedItem.ToString() != Strings.Strings.Get(N.combined)) ? _gdd[t].difference.ToString_V() + "%" : _gdDcombined[isin].difference.ToString_V() + "%";
					break;
				case "LastTradeQty":
					// Last traded quantity from the live symbol data, converted to a long before
					// formatting.
					long o=Data.Symbol.Value(t, N.LastTradeQty).DataToLong();
					value = o.ToString_V();
					break;
				case "AvgDailyVol":
					int vol = GetAvgDailyVolume(t);
					value = vol.ToString_V();
					break;
				// Percent change of the last traded quantity against the five-day average, from
				// GetChangeinVolumePer.
				case "ChgvolPer":
					double cvol = GetChangeinVolumePer(t).ToDouble();
					value = cvol.ToString_V() + Strings.Strings.Get(N.Ppercent);
					break;
			}

            // Change columns are coloured by sign. Text containing "(-)" gets the down colour.
            // Other text gets the up colour unless it contains the negative-infinity marker or
            // Nvalue, in which case the default colour stays.
            if (e.ID == Strings.Strings.Get(N.Chg) || e.ID == Strings.Strings.Get(N.Chgpc) ||
                e.ID == Strings.Strings.Get(N.Chgopenint) || e.ID == Strings.Strings.Get(N.Chgopenintpc) || e.ID == Strings.Strings.Get(N.Difference) || e.ID == Strings.Strings.Get(N.Avgdailyvolper))
            {
                if (value.Contains("(-)"))
                {
                    e.TextColor = TableDefaults.ChangeDownColor;
                }
                else if (!value.Contains(Strings.Strings.Get(N.Ninfinity)))
                {
                    if (!value.Contains(Strings.Strings.Get(N.Nvalue)))
                    {
                        e.TextColor = TableDefaults.ChangeUpColor; 
                    }
                }
            }

			// Columns that match no case get an empty string.
			e.CellValue = value;
			
		}

        /// <summary>
        /// Compares the last traded quantity with the average daily volume. For example, a quantity
        /// of 1,500 against an average of 1,000 gives (1,500 − 1,000) / 1,000 × 100 = 50. An
        /// unparsable quantity is left at 0 by TryParse, and a zero quantity or zero average
        /// returns 0.
        /// </summary>
        private double GetChangeinVolumePer(int token)
        {
            double nsvol;
            bool gg = double.TryParse(Data.Symbol.Value(token, N.LastTradeQty), out nsvol);

            double davg =GetAvgDailyVolume(token);

            if (nsvol == 0 || davg == 0) return 0d;

            double diff = (nsvol - davg) / davg * 100;
            return diff;
        }

	    /// <summary>
	    /// Returns the five-day average daily volume from LiveScannerData. The round trip through a
	    /// string and int.TryParse gives back the same int.
	    /// </summary>
	    private int GetAvgDailyVolume(int token)
	    {
	        int volavg;
            int osvol = ExData.LiveScannerData.GetAvgDailyVol5(token);
            bool te = int.TryParse(osvol.ToString(), out volavg);
	        return volavg;
	    }

		/// <summary>
		/// Paints the history rows straight from _gdlydata. The delivery percentage is computed per
		/// row. For example, a delivery of 300 on a volume of 1,200 gives 25 in N4 format, and zero
		/// volume gives 0.
		/// </summary>
		private void tbl2_PaintCell(PaintCellArgs e)
		{
			if (_gdlydata == null || _gdlydata.Count <= 0 || e.Row >= _gdlydata.Count)
				return;
			string value = "";
			
			switch (e.ID)
			{

				case "Date":
					value = _gdlydata[e.Row].Date;
					break;

				case "Volume":
					value = _gdlydata[e.Row].Vol.ToString_V();
					break;

				case "Gdd":
					value = _gdlydata[e.Row].Gdd.ToString_V();
					break;
				case "GddPer":
					double vol = _gdlydata[e.Row].Vol;
					double gd = _gdlydata[e.Row].Gdd;
					double gdp= 0;
					if (vol != 0)
					{
						 gdp = (gd / vol) * 100;
					}
					value = gdp.ToString_N4() + Strings.Strings.Get(N.Ppercent);
					break;
				case "OpenInterest":
					value = _gdlydata[e.Row].Totoi.ToString_V();
					break;

			}

			e.CellValue = value;

		}

		#endregion

		public double EPSILON { get; set; }

		#region Events

		/// <summary>
		/// Puts a single export button into pnlImage, and its click runs OnCopyExcel.
		/// </summary>
		private void LoadXl()
		{
			ToolStrip ts = new ToolStrip();
			var bb = new ToolStripButton(Images.Images.Get(N.Excel));
			bb.Text = Strings.Strings.Get(N.Excel);
			bb.Click += OnCopyExcel;
			int id = ts.Items.Add(bb);
			ts.ImageScalingSize = new Size(16, 16);
			ts.GripStyle = ToolStripGripStyle.Hidden;
			ts.BackgroundImage = Images.Images.Get("excel");

            pnlImage.Controls.Add(ts);
		}

		private void OnImageClick(object sender, EventArgs e)
		{
			WinImage.Save(this);
		}

		private void lblgross_Click(object sender, EventArgs e)
		{

		}
		

		/// <summary>
		/// Adds one item per broker market in broker order, so item i corresponds to
		/// UC.GetBrokerMktID(i) in the market handler. The combined item is added only when more
		/// than one market is active, and All comes last. Both therefore sit at indices at or above
		/// the broker market count.
		/// </summary>
		private void LoadCombox()
		{
			cbmarket.Items.Clear();
			var xcount = 0;
			for (int i = 0; i < UC.GetBrokerMktCount(); i++)
				cbmarket.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(i)));
			for (int i = 0; i < UC.GetActiveMktCount(); i++)
			{
				xcount = xcount + 1;
			}
			if (xcount > 1)
			{
				cbmarket.Items.Add(Strings.Strings.Get(N.combined));
			}
			
			cbmarket.Items.Add(Strings.Strings.Get(N.All));
			cboFilter.Items.AddRange(_filtercboitems);

			// The filter handler is wired by InitializeComponent, so this selection also stores 0
			// in _filterItem.
			cboFilter.SelectedIndex = 0;

			tabgdd.SelectedIndex = 0;

		}

		/// <summary>
		/// Creates the Close table, _gddtbl, and shows it at once. It also creates the Live table,
		/// _tbl3, which the tab handler swaps in later. Both tables share the same paint,
		/// double-click, sort and selection handlers, and both take their rows from _gddTokens. The
		/// table managers are handed back in OnHandleDestroyed.
		/// </summary>
		private void TableCreation()
		{

			_tm = TableManagers.Get(S.TblGddDailyData);
			_gddtbl = new Table(_tm, _col) { IsDragDropEnable = true };
			_gddtbl.PaintCell += Gdtbl_PaintCell;
			_gddtbl.DoubleClick += Gdtbl_DoubleClick;
			_gddtbl.SortColumn += Gddtbl_SortColumn;
			_gddtbl.RowSelectionChanged += Gddtbl_RowSelectionChanged;
			_gddtbl.ContextMenuStripRow = _cMenuSym.MkMenu();
			GrossDeldatapanel.Controls.Add(_gddtbl.Grid);

			_tm3 = TableManagers.Get(S.TblGddDailyData2);
			_tbl3 = new Table(_tm3, _col3) { IsDragDropEnable = true };
			_tbl3.PaintCell += Gdtbl_PaintCell;
			_tbl3.DoubleClick += Gdtbl_DoubleClick;
			_tbl3.SortColumn += Gddtbl_SortColumn;
			_tbl3.RowSelectionChanged += Gddtbl_RowSelectionChanged;
        	_tbl3.ContextMenuStripRow = _cMenuSym.MkMenu();
		}

		/// <summary>
		/// Creates the history table, whose single-symbol handlers all act on _token.
		/// </summary>
		private void TableCreation2()
		{
			_tm2 = TableManagers.Get(S.TblGddDailyData3);
			_tbl2 = new Table(_tm2, _col2) { IsDragDropEnable = true };
			_tbl2.PaintCell += tbl2_PaintCell;

			_tbl2.DoubleClick += tbl2_DoubleClick;
			_tbl2.RowSelectionChanged += tbl2_RowSelectionChanged;

			_tbl2.ContextMenuStripRow = _cMenuSym.MkMenu();

			GrossDeldatapanel.Controls.Add(_tbl2.Grid);
		}

		/// <summary>
		/// Ignores indices outside _gddTokens and tokens of 0 or less. Otherwise it stores the
		/// token as the current one and publishes it.
		/// </summary>
		private void Gddtbl_RowSelectionChanged(int rowIndex)
		{
			if (rowIndex < 0 || rowIndex > _gddTokens.Count - 1)
				return;
			int t = _gddTokens[rowIndex];
			if (t <= 0)
				return;
			_cMenuSym.selectedToken = t;
			_token = t;
			LoginManager.LastTokenSelected = t;
			EventManager.Invoke(S.SymbolSelected, t);
		}

		/// <summary>
		/// Creates one check button tagged with SvcSymbolChart3. Its click opens the symbol form
		/// for _token.
		/// </summary>
		private ToolStripItem[] MkToolBar()
		{
			var s1 = (ToolStripButton)new ToolStripButton(Strings.Strings.Get(N.Bookmark_)).TagAs(S.SvcSymbolChart3);
			s1.CheckOnClick = true;

			s1.Click += SelectSymbol;
			return new ToolStripItem[] { s1 };
		}

		private void SelectSymbol(object sender, EventArgs e)
		{
			Manager.Create(S.FrmSym, _token.ToString(), WindowsBound.Get(S.FrmSym));
		}

		/// <summary>
		/// Writes the rows of the current tab to a user-chosen file. The header comes from the
		/// column set of that tab, with one line per token in _gddTokens in the same column order.
		/// It returns early if the feature is not accepted, the dialog is cancelled or the name is
		/// blank.
		/// </summary>
		private void OnCopyExcel(object sender, EventArgs e)
		{
			if (!FeatureMaster.Accepted(Strings.Strings.Get(N.Excel))) return;
			var sfd01 = new SaveFileDialog();
			sfd01.RestoreDirectory = true;
			sfd01.Filter = Strings.Strings.Get(Strings.N.Excelfilter);
			SaveFileDialog sfd = sfd01;
			if (sfd.ShowDialog() != DialogResult.OK)
				return;
			string fileName = sfd.FileName;
			if (fileName.Trim() == string.Empty) return;
			string colString = "";
			var sbBuilder = new StringBuilder();

		    // Tab 0 uses the _col headers and tab 1 the _col3 headers. Any other index leaves the
		    // header empty.
		    int index = this.tabgdd.SelectedIndex;

            switch (index)
            {
                    case 0:
				colString = _col.Aggregate(colString, (current, t) => current + (t.HeaderText + Strings.Strings.Get(N.Delimit)));
                break;

                    case 1:
				colString = _col3.Aggregate(colString, (current, t) => current + (t.HeaderText + Strings.Strings.Get(N.Delimit)));
                break;
            }

			// The open interest strings are computed for both tabs. The Nonvalue and
			// negative-infinity texts become Nvalue, the same replacement the table shows.
			foreach (int token in _gddTokens)
			{
				double op = EODDatas.GetOpenint(token);
				var openint = op.ToString_N0W();
				double chgp = EODDatas.Getchginopenint(token);
				var chgop = chgp.ToString_N0W();
				double per = GetOiChgpc(token);
				var chgoper = per.ToString_V();
				if (openint == Strings.Strings.Get(Strings.N.Nonvalue))
				{
					openint = Strings.Strings.Get(Strings.N.Nvalue);
				}
				if (chgop == Strings.Strings.Get(Strings.N.Nonvalue))
				{
					chgop = Strings.Strings.Get(Strings.N.Nvalue);
				}
				if (chgoper == Strings.Strings.Get(N.Ninfinity))
				{
					chgoper = Strings.Strings.Get(N.Nvalue);
				}


                switch (tabgdd.SelectedIndex)
                {
                    case 0:
				if (cbmarket.SelectedItem.ToString() != Strings.Strings.Get(N.combined))
					sbBuilder.Append(Symbols.Symbols.MarketName(token)).Append(Strings.Strings.Get(N.Delimit)).Append(Symbols.Symbols.Name(token)).
						Append(Strings.Strings.Get(N.Delimit)).
					          Append(EODDatas.GetPDayClose(token).ToString_N2NW()).Append(Strings.Strings.Get(N.Delimit)).
					          Append(EODDatas.GetPDayVol(token).ToString_N0W()).Append(Strings.Strings.Get(N.Delimit)).Append(EODDatas.GetPDayGDD(token).ToString_N2NW()).
					          Append(Strings.Strings.Get(N.Delimit)).Append(_gdd[token].Gddper.ToString_V() + Strings.Strings.Get(N.Ppercent)).Append(Strings.Strings.Get(N.Delimit)).
					          Append(EODDatas.GetPDayChg(token).ToString_N2NW()).Append(Strings.Strings.Get(N.Delimit)).
					          Append(EODDatas.GetPDayChgper(token).ToString_V()).
					          Append(Strings.Strings.Get(N.Delimit)).Append(openint).Append(Strings.Strings.Get(N.Delimit)).Append(chgop).Append(Strings.Strings.Get(N.Delimit)).Append(chgoper).Append(Strings.Strings.Get(N.nline));
				else
				{
					// Combined rows take their summed figures from the ISIN entry that _isinref
					// gives for this token.
					string nsc = _isinref[token];
				    sbBuilder.Append(Symbols.Symbols.MarketName(token)).Append(Strings.Strings.Get(N.Delimit)).Append(Symbols.Symbols.Name(token)).
				        Append(Strings.Strings.Get(N.Delimit)).
				        Append(EODDatas.GetPDayClose(token).ToString_N2NW()).Append(Strings.Strings.Get(N.Delimit)).
				        Append(_gdDcombined[nsc].Vol.ToString_N0W()).Append(Strings.Strings.Get(N.Delimit)).
				        Append(_gdDcombined[nsc].Gdd.ToString_N2NW()).Append(Strings.Strings.Get(N.Delimit)).
				        Append(_gdDcombined[nsc].Per.ToString_V() + Strings.Strings.Get(N.Ppercent)).Append(Strings.Strings.Get(N.Delimit)).
				        Append(EODDatas.GetPDayChg(token).ToString_N2NW()).Append(Strings.Strings.Get(N.Delimit)).
				        Append(EODDatas.GetPDayChgper(token).ToString_V()).
				        Append(Strings.Strings.Get(N.Delimit)).Append(_gdDcombined[nsc].Openin.ToString_N0W()).Append(
				            Strings.Strings.Get(N.Delimit)).
				        Append(_gdDcombined[nsc].Chgopen.ToString_N0W()).Append(Strings.Strings.Get(N.Delimit)).Append
				        (_gdDcombined[nsc].Chgopeninpc.ToString_V()).Append(Strings.Strings.Get(N.nline));
				}
				 break;

            case 1:
				if (cbmarket.SelectedItem.ToString() != Strings.Strings.Get(N.combined))
					sbBuilder.Append(Symbols.Symbols.MarketName(token)).Append(Strings.Strings.Get(N.Delimit)).Append(Symbols.Symbols.Name(token)).
						Append(Strings.Strings.Get(N.Delimit)).
					          Append(Data.Symbol.Value(token, N.BidPrice)).Append(Strings.Strings.Get(N.Delimit)).
					          Append(Data.Symbol.Value(token, N.AskPrice)).Append(Strings.Strings.Get(N.Delimit)).Append(chgoper).Append(Strings.Strings.Get(N.Delimit)).
					          Append(_gdd[token].Gddper.ToString_V() + Strings.Strings.Get(N.Ppercent)).Append(Strings.Strings.Get(N.Delimit)).
							  Append(_gdd[token].Avgvolper.ToString_V() + Strings.Strings.Get(N.Ppercent)).Append(Strings.Strings.Get(N.Delimit)).
					          Append(_gdd[token].difference).Append(Strings.Strings.Get(N.Ppercent)).Append(Strings.Strings.Get(N.Delimit)).
					          Append(Data.Symbol.Value(token, N.LastTradeQty).ToString_V()).Append(Strings.Strings.Get(N.Delimit)).Append(GetAvgDailyVolume(token).ToString_V()).Append(Strings.Strings.Get(N.Delimit))
							  .Append(GetChangeinVolumePer(token).ToString_V() + Strings.Strings.Get(N.Ppercent)).Append(Strings.Strings.Get(N.nline));
				else
				{
					string nsc = _isinref[token];
				    sbBuilder.Append(Symbols.Symbols.MarketName(token)).Append(Strings.Strings.Get(N.Delimit)).Append(Symbols.Symbols.Name(token)).
				        Append(Strings.Strings.Get(N.Delimit)).
				        Append(Data.Symbol.Value(token, N.BidPrice)).Append(Strings.Strings.Get(N.Delimit)).
				        Append(Data.Symbol.Value(token, N.AskPrice)).Append(Strings.Strings.Get(N.Delimit)).Append(chgoper).Append(Strings.Strings.Get(N.Delimit)).
				        Append(_gdDcombined[nsc].Per.ToString_V() + Strings.Strings.Get(N.Ppercent)).Append(Strings.Strings.Get(N.Delimit)).
				        Append(_gdDcombined[nsc].Avgvolper.ToString_V() + Strings.Strings.Get(N.Ppercent)).Append(Strings.Strings.Get(N.Delimit)).
				        Append(_gdDcombined[nsc].difference).Append(Strings.Strings.Get(N.Ppercent)).Append(Strings.Strings.Get(N.Delimit)).
				        Append(Data.Symbol.Value(token, N.LastTradeQty).ToString_V()).Append(Strings.Strings.Get(N.Delimit)).Append(GetAvgDailyVolume(token).ToString_V()).Append(Strings.Strings.Get(N.Delimit))
				        .Append(GetChangeinVolumePer(token).ToString_V()+Strings.Strings.Get(N.Ppercent)).Append(

				            Strings.Strings.Get(N.nline));
				}
				break;
                }
			}

          
			// The header line comes first, then all data lines.
			string data = colString + Strings.Strings.Get(N.nline) + sbBuilder;
			try
            {
				// FileMode.Create replaces any existing file. Disposing the writer in the using
				// block also closes the stream. Any exception is shown in a message box.
				var fst = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
				var sw = new StreamWriter(fst, Encoding.Default);
                using (sw)
                {
					sw.Write(data);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			
		}

		/// <summary>
		/// Records the feature use. In the history view, it starts the download and stops there. In
		/// the market view, it selects the default exchange, which raises the market handler. It
		/// then runs the filter and sorts by Chgopenintpc with _so 0.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			
			Logs.WriteFeatureCount(Strings.Strings.Get(Strings.N.GDD));
		   

			if (_token > 0)
			{
				if (!_bw.IsBusy)
					_bw.RunWorkerAsync();
				return;
			}

			if (cbmarket == null || cbmarket.Items.Count <= 0) return;
			// The default exchange index is applied only when cbmarket has that many items.
			if (cbmarket.Items.Count > LoginManager.SetDefaultExchangeID)
				cbmarket.SelectedIndex = LoginManager.SetDefaultExchangeID;

			lblNoteOI.Text = Strings.Strings.Get(N.Notedailyoi);

			

			Filterprocess();
			Sorter fsort = new Sorter();
			_sc = Strings.Strings.Get(N.Chgopenintpc);
			_so = 0;

			fsort.InsertionSort(_gddTokens, SortNumber);
		}

		/// <summary>
		/// Handles SymbolLive events while the Live tab is shown, and runs on the UI thread through
		/// Invoke. _count goes from 0 to 3 over three events, and the fourth event resets it and
		/// repaints _tbl3. So only every fourth update causes a repaint.
		/// </summary>
		private void UpdateSymbol(object obj)
		{
			if (_tbl3 == null) return;
            Invoke(new MethodInvoker(() =>
            {
                switch (_count)
                {
                    case 3:
                        _count = 0;
                        _tbl3.InvalidateTable();
                       break;
                     default:
                      _count++;
                      break;
                    }
            }));     
		}

		/// <summary>
		/// Detaches every event this form may have attached, then stores each table manager back
		/// under its own key.
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e)
		{
			EventManager.Remove(S.SvcSymbolChart3, SymbolViewChanged);
			EventManager.Remove(S.SvcSymbolChart4, SymbolViewChanged);
			EventManager.Remove(S.SymbolLive, UpdateSymbol);
			TableManagers.Set(S.TblGddDailyData, _tm);
			TableManagers.Set(S.TblGddDailyData3, _tm2);
			TableManagers.Set(S.TblGddDailyData2, _tm3);
			
			base.OnHandleDestroyed(e);
		}
		#endregion

		/// <summary>
		/// Builds the download address from the data server, the market id and the ticker, then
		/// fetches the history of _token. A failed or empty download returns with _gdlydata already
		/// cleared. Each line is split on tabs into date, delivery, volume and open interest. Lines
		/// with fewer than four fields are skipped, and numbers that do not parse become 0.
		/// </summary>
		private void LoadSymInfo()
		{
			string Date = "";
			

			_gdlydata.Clear();
           
			string Symbol = Symbols.Symbols.Ticker(_token);
			// The ticker goes into the address, so '&' is swapped for '^'.
			Symbol = Symbol.Replace('&', '^');
            string url1 = Strings.Strings.Get(Strings.N.Http) + LoginManager.DataServerIP + Strings.Strings.Get(Strings.N.Mkt)+ Symbols.Symbols.MarketID(_token)+ Strings.Strings.Get(Strings.N.Topic) + Symbol + Strings.Strings.Get(Strings.N.NetGddGDD);

			string url2 = url1;
        

			var wc = new CWC();
			string xml;
			try
			{
				xml = wc.DownloadString(url2);
			}
			catch { xml = ""; }

			if (xml == "")
				return;
			// The caption shows the delivery label, the market name and the symbol name.
			base.CaptionText = Strings.Strings.Get(Strings.N.Gdd) + Strings.Strings.Get(Strings.N.Hyphen) + Symbols.Symbols.MarketName(_token) + Strings.Strings.Get(Strings.N.delim) + Symbols.Symbols.Name(_token);
			string[] set = xml.Split(new[] { Strings.Strings.Get(N.nline) }, StringSplitOptions.RemoveEmptyEntries);
			foreach (string s in set)
			{
				string[] gdRs = s.Split('\t');
				if (gdRs.Length >= 4)
				{
					// The raw date goes through LoginManager.GetTime and is shown with the dM
					// prefix in day-month-year form.
					DateTime tradeDate = LoginManager.GetTime(gdRs[0].Trim());
					Date = tradeDate.ToString(Strings.Strings.Get(N.dM) + Core.CoreConstants.DateTime.FMT_DD_MM_YYYY);
					bool bb = double.TryParse(gdRs[1].Trim(), out double gddd);
					bool cc = long.TryParse(gdRs[2].Trim(), out long vol);
					bool dd = double.TryParse(gdRs[3].Trim(), out double po);
                    
					_gdlydata.Add(new GrossDlyData(Date, gddd, vol, po));
				}
			}
			// When this runs on the worker thread, the row count and repaint are moved onto the UI
			// thread.
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() =>
				                      	{
				                      		_tbl2.RowCount = _gdlydata.Count;
				                      		_tbl2.InvalidateTable();
				                      	}));
			}
			else
			{
				_tbl2.RowCount = _gdlydata.Count;
				_tbl2.InvalidateTable();
			}
			
		}

		/// <summary>
		/// The combined entry clears all combined state and rebuilds it through Getcombinedlist. A
		/// broker market instead fills the index combo, unless the market is inactive, in which
		/// case both tables are emptied and a notice is shown. The entries after the broker markets
		/// list the watch lists instead. Exceptions are logged rather than shown.
		/// </summary>
		private void cbmarket_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				SetLableVisible();

				// Resetting the filter to index 0 also resets _filterItem through its handler.
				cboFilter.SelectedIndex = 0;

				if (cbmarket.Items[cbmarket.SelectedIndex].ToString_V() == Strings.Strings.Get(N.combined))
				{
					cboindices.Enabled = false;
					cboFilter.Enabled = false;
					button1.Enabled = true;
					cboindices.Items.Clear();
					_gdDcombined.Clear();
					_gddTokens.Clear();
					_combinetokens.Clear();
					_isinref.Clear();
					Getcombinedlist();
				}

				else
				{
					if (cbmarket.SelectedIndex < 0) return;
					_combinetokens.Clear();
					
					_mid = UC.GetBrokerMktID(cbmarket.SelectedIndex);
					string mktName = UC.GetMarketName(_mid);
					_selXch = cbmarket.SelectedIndex;
					cboindices.Enabled = true;
					button1.Enabled = true;

					// The activity check covers market id 3 and every broker market index.
					if (_mid == 3 || _selXch < UC.GetBrokerMktCount())
					{
						if (!UC.IsActiveMarket(_mid))
						{
							string msg = Strings.Strings.Get(N.Market) + Strings.Strings.Get(N.Colon) + mktName + Strings.Strings.Get(N.Colon) + Strings.Strings.Get(N.Marketclosemsg);
							DialogResult res = ConfirmBox.Show(msg);
							_gddtbl.RowCount = 0;
							_tbl3.RowCount = 0;

							cboindices.Enabled = false;
							button1.Enabled = false;

							cboindices.Items.Clear();
							lbldate.Text = Strings.Strings.Get(Strings.N.Notradingdays) + Strings.Strings.Get(Strings.N.Colon);

							lblgross.Visible = false;
							lblgrossper.Visible = false;
							lbltraded.Visible = false;

							_gddtbl.InvalidateTable();
							_tbl3.InvalidateTable();
							return;
						}

					}

					// Fills cboindices for _mid. GetDefaultIndex then picks a default entry.
					PopulateSectors();

				}

				// The extra entries show every watch list except sLivein. Selecting the first one
				// raises the index handler.
				if (_selXch >= UC.GetBrokerMktCount())
				{
					_mid = 0;

					cboindices.Items.Clear();
					string[] wl = WL.WList.GetWL();
					foreach (string index in wl.Where(w => w != Strings.Strings.Get(N.sLivein)))
					{
						int istoken = cboindices.Items.Add(index);
					}
					cboindices.SelectedIndex = 0;
				}
			}
				
			catch (Exception ex)
			{
				Logs.Write(ex, Strings.Strings.Get(N.GDD));
			}

		}
		/// <summary>
		/// The totals labels and the filter controls appear only on the Close tab. Tab 1 hides
		/// them.
		/// </summary>
		private void SetLableVisible()
		{
			int index = this.tabgdd.SelectedIndex;

            switch (index)
			{
				case 0:

					lblgross.Visible = true;
					lblgrossper.Visible = true;
					lbltraded.Visible = true;
					cboFilter.Visible = true;
					lblFilter.Visible = true;


					break;
				case 1:

					lblgross.Visible = false;
					lblgrossper.Visible = false;
					lbltraded.Visible = false;
					cboFilter.Visible = false;
					lblFilter.Visible = false;

					break;

		   }
		}

		/// <summary>
		/// Uses the loop counter as the market id, from 1 up to one less than the cbmarket item
		/// count. For each EOD token with an ISIN, the first listing creates the ISIN entry and a
		/// row, and later listings add their figures to it. The rows are sorted by symbol name,
		/// then by Chgopenintpc, and the totals are shown.
		/// </summary>
		private void Getcombinedlist()
		{
			int mid = 1;
			while (mid < cbmarket.Items.Count)
			{
				List<int> tokens = EODDatas.GetEODMktData(mid);
				if (tokens != null)
				{
					if (tokens.Count != 0)
					{
						foreach (int token in tokens)
						{
							string nsc = Symbols.Symbols.Ticker(token);
							string isin = Symbols.Groups.GetIsinNumber(mid, nsc);

							double v = EODDatas.GetPDayVol(token);
							// The volume passes through its string form. Text that long.TryParse
							// cannot read, such as a decimal point or an exponent, gives 0.
							long.TryParse(v.ToString(), out long volume);
							double g = EODDatas.GetPDayGDD(token);
							double oi = EODDatas.GetOpenint(token);
							double chgopen = EODDatas.Getchginopenint(token);
							double chgopper = GetOiChgpc(token);
							double avgvol = EODDatas.GetGddAvg(token);
							// The difference is the delivery percentage minus the GddAvg value for
							// the token.
							double diff = Grossdata(token) -avgvol;

							if (isin != "")
							{
								if (!_gdDcombined.ContainsKey(isin))
								{
									// The row kept for an ISIN is the token of its first listing,
									// so _isinref maps only those tokens.
									_gdDcombined[isin] = new GrossDlyDataPer(Grossdata(token), g, volume, token, oi, chgopen, chgopper,avgvol, diff);
									_gddTokens.Add(token);
									_isinref[token] = isin;
								}
								else
								{
									
									// Each further listing adds the first listing's token again,
									// and paint only tests whether the list contains it.
									_combinetokens.Add(_gdDcombined[isin].Tok);
									

									
									_gdDcombined[isin].Gdd += g;
									_gdDcombined[isin].Vol += volume;
									

									// The delivery percentage is not summed. It is recomputed from
									// the summed delivery and volume of all listings so far. With
									// the figures above, 500 / 2,000 * 100 gives 25.
									_gdDcombined[isin].Per = _gdDcombined[isin].Vol != 0 ? (_gdDcombined[isin].Gdd / _gdDcombined[isin].Vol) * 100 : 0;

									_gdDcombined[isin].Openin += oi;

									_gdDcombined[isin].Chgopen += chgopen;

									// The change percent, the average and the difference are added
									// across listings as they are, not recomputed like Per.
									_gdDcombined[isin].Chgopeninpc += chgopper;

									_gdDcombined[isin].Avgvolper += avgvol;

									_gdDcombined[isin].difference += diff;
								}
							}
						}
					}
				}
				mid++;
			}

			// Without rows, no sort and no totals take place.
			if (_gddTokens.Count == 0) return;
			Sorter fsort = new Sorter();
			_sc = Strings.Strings.Get(N.Symbol);
			_so = -1;
			fsort.InsertionSort(_gddTokens, SortNumber2);
			_sc = Strings.Strings.Get(N.Chgopenintpc);
			_so = 0;
			fsort.InsertionSort(_gddTokens, SortNumber2);
			Showtotal2();
		}

		/// <summary>
		/// Live entries come first. LiveAll is listed only if the cash tokens fit
		/// FeatureMaster.TotalSymbol, then each live index whose mapped tokens fit that limit, then
		/// fnoall under the same test. After the eod label come the sorted EOD indices that fit the
		/// limit.
		/// </summary>
		private void PopulateSectors()
		{
			cboindices.Items.Clear();
			string[] indices = Symbols.SIMap.Indices(_mid, Strings.Strings.Get(N.live));
			string[] Eodindices = Symbols.SIMap.Indices(_mid, Strings.Strings.Get(N.Eod));

			if (indices != null)
			{
				if (indices.Length > 0)
				{
					List<int> ct = Symbols.Symbols.CashTokens(_mid);
					if (ct != null)
					{
						if (ct.Count <= FeatureMaster.TotalSymbol)
						{
						int gd = cboindices.Items.Add(Strings.Strings.Get(N.LiveAll));
						}

					}

					foreach (string index in indices.Select(t => new { t, idxTokens = Symbols.SIMap.MappedTokensList(_mid, t) })
					.Where(a => a.idxTokens != null && a.idxTokens.Count <= FeatureMaster.TotalSymbol).Select(a => a.t))
					{
						int istoken = cboindices.Items.Add(index);
					}

					ct = Symbols.Symbols.CashInFO(_mid);
					if (ct != null)
					{
						if (ct.Count <= FeatureMaster.TotalSymbol)
						{
							int gd = cboindices.Items.Add(Strings.Strings.Get(N.fnoall));
						}

					}
				}
			}

			// Only the EOD names are sorted alphabetically, while live indices keep the order they
			// arrive in.
			if (Eodindices != null && Eodindices.Length > 0)
			{
				Array.Sort(Eodindices);

				// The eod separator label is added only if the combo already holds more than one
				// entry.
				if (cboindices.Items.Count > 1)
				{
					int gd = cboindices.Items.Add(Strings.Strings.Get(N.eod));
				}


				foreach (string index in Eodindices.Select(t => new { t, idxTokens = Symbols.SIMap.MappedTokensList(_mid, t) })
					.Where(a => a.idxTokens != null && a.idxTokens.Count <= FeatureMaster.TotalSymbol).Select(a => a.t))
				{
					int istoken = cboindices.Items.Add(index);
				}
			}

			if (cboindices.Items.Count <= 0) return;
			GetDefaultIndex(_mid);
	 		
		}

		/// <summary>
		/// Returns the prior-day delivery as a percentage of volume. For example, 250 delivered out
		/// of 1,000 traded gives 25. Zero volume gives 0.
		/// </summary>
		private static double Grossdata(int tok)
		{
			double v = EODDatas.GetPDayVol(tok);
			double g = EODDatas.GetPDayGDD(tok);
			double gdp = 0;
			if (v != 0)
			{
			     gdp = (g / v) * 100;
			}
			return gdp;
		}

		/// <summary>
		/// Measures the change in open interest against the previous level, taken as oi − change.
		/// For example, oi 1,200 with a change of 200 gives a previous level of 1,000 and a result
		/// of 20. A previous level of zero or less gives 0.
		/// </summary>
		private static double GetOiChgpc(int tok)
		{
			double oi = EODDatas.GetOpenint(tok);
			double chgoi = EODDatas.Getchginopenint(tok);
			double diff = oi - chgoi;
			double chgoipCh = 0;
			if (diff > 0)
			{
				 chgoipCh = (chgoi / diff) * 100;
			}
			return chgoipCh;
		}

	   

		/// <summary>
		/// Ignores out-of-range rows, then passes the row's token to the menu's double-click
		/// action.
		/// </summary>
		private void Gdtbl_DoubleClick(int rowIndex)
		{
			if (rowIndex < 0 || _gddTokens == null || _gddTokens.Count <= 0 || rowIndex >= _gddTokens.Count)
				return;
			int t = _gddTokens[rowIndex];
			_cMenuSym.DoubleClickEvent(t);
		}

		/// <summary>
		/// Takes the sort column and order from the table of the current tab, and stops if no
		/// column id is set. Combined mode sorts with SortNumber2 and other modes with SortNumber.
		/// </summary>
		private void Gddtbl_SortColumn()
		{
			_st = new Sorter();
			int index = this.tabgdd.SelectedIndex;
			switch (index)
			{
				case 0:
			_sc = _gddtbl.SortColumnId;
					break;
				case 1:
					_sc = _tbl3.SortColumnId;
					break;
			}
			
			if (_sc == null)
				return;
			switch (index)
			{
				case 0:
					_so = _gddtbl.SortOrderColumn;
					break;
				case 1:
					_so = _tbl3.SortOrderColumn;
					break;
			}
			

			if (cbmarket.SelectedItem.ToString() != Strings.Strings.Get(N.combined))
				_st.InsertionSort(_gddTokens, SortNumber);
			else
				_st.InsertionSort(_gddTokens, SortNumber2);
		}

		/// <summary>
		/// Applies the default order for the current tab: Chgopenintpc on Close and Difference on
		/// Live, both with _so 1. Only the non-combined Filterprocess path reaches here, which is
		/// why it uses SortNumber.
		/// </summary>
		private void DefaultSort()
		{ 
			_st = new Sorter();
			int index = this.tabgdd.SelectedIndex;
            switch (index)
			{
				case 0:
					_sc = Strings.Strings.Get(N.Chgopenintpc);
					_so = 1;
					_st.InsertionSort(_gddTokens, SortNumber);
					_gddtbl.InvalidateTable();
					break;

				case 1:
					_sc = Strings.Strings.Get(N.Difference);
					_so = 1;
					_st.InsertionSort(_gddTokens, SortNumber);
					_tbl3.InvalidateTable();
					break;
			}
            
		}

        /// <summary>
        /// Comparer for combined mode. It looks up both tokens in _isinref before testing _sc, so
        /// both must have an entry. Mkt and Symbol compare names ordinally. Other columns compare
        /// numbers from the ISIN entry, live data or EODDatas. An unmatched _sc leaves both values
        /// 0, so the pair counts as equal.
        /// </summary>
        private int SortNumber2(int x, int y)
	{
		double v1 = 0, v2 = 0;
		string isin1 = _isinref[x];
		string isin2 = _isinref[y];

		if (_sc == Strings.Strings.Get(Strings.N.Mkt))
		{
			string s1 = Symbols.Symbols.MarketName(x), s2 = Symbols.Symbols.MarketName(y);
			return _so >= 0 ? String.CompareOrdinal(s2, s1) : String.CompareOrdinal(s1, s2);
		}
		if (_sc == Strings.Strings.Get(Strings.N.Volume))
		{
				v1 = _gdDcombined[isin1].Vol;
				v2 = _gdDcombined[isin2].Vol;
		}

		if (_sc == Strings.Strings.Get(Strings.N.Bid))
		{
				v1 = Data.Symbol.Value(x, Strings.Strings.Get(N.BidPrice)).DataToDouble();
				v2 = Data.Symbol.Value(y, Strings.Strings.Get(N.BidPrice)).DataToDouble();
		}

		if (_sc == Strings.Strings.Get(Strings.N.Ask))
		{
				v1 = Data.Symbol.Value(x, Strings.Strings.Get(N.AskPrice)).DataToDouble();
				v2 = Data.Symbol.Value(y, Strings.Strings.Get(N.AskPrice)).DataToDouble();
		}

		if (_sc == Strings.Strings.Get(Strings.N.Gdd))
		{
				v1 = _gdDcombined[isin1].Gdd;
				v2 = _gdDcombined[isin2].Gdd;
		}

		if (_sc == Strings.Strings.Get(Strings.N.Chg))
		{
				v1 = ExData.EODDatas.GetPDayChg(x);
				v2 = ExData.EODDatas.GetPDayChg(y);
		}

		if (_sc == Strings.Strings.Get(Strings.N.Chgpc))
		{
				v1 = ExData.EODDatas.GetPDayChgper(x);
				v2 = ExData.EODDatas.GetPDayChgper(y);
		}

		if (_sc == Strings.Strings.Get(Strings.N.Gddper))
		{
				v1 = _gdDcombined[isin1].Per;
				v2 = _gdDcombined[isin2].Per;
		}

		if (_sc == Strings.Strings.Get(Strings.N.Openint))
		{
				v1 = _gdDcombined[isin1].Openin;
				v2 = _gdDcombined[isin2].Openin;
		}

		if (_sc == Strings.Strings.Get(Strings.N.Chgopenint))
		{
				v1 = _gdDcombined[isin1].Chgopen;
				v2 = _gdDcombined[isin2].Chgopen;
			}


		if (_sc == Strings.Strings.Get(Strings.N.Chgopenintpc))
		{
				v1 = _gdDcombined[isin1].Chgopeninpc;
				v2 = _gdDcombined[isin2].Chgopeninpc;
		}

        if (_sc == Strings.Strings.Get(Strings.N.Average))
	    {
	            v1 = _gdDcombined[isin1].Avgvolper;
	            v2 = _gdDcombined[isin2].Avgvolper;
	    }

        if (_sc == Strings.Strings.Get(Strings.N.Difference))
	    {
	            v1 = _gdDcombined[isin1].difference;
	            v2 = _gdDcombined[isin2].difference;
	    }

        if (_sc == Strings.Strings.Get(Strings.N.Tradedqty))
		{
				v1 = Data.Symbol.Value(x, N.LastTradeQty).DataToLong();
				v2 = Data.Symbol.Value(y, N.LastTradeQty).DataToLong();
				
		}

		if (_sc == Strings.Strings.Get(Strings.N.Avgdailyvol))
		{
			v1 = GetAvgDailyVolume(x);
			v2 = GetAvgDailyVolume(y);

		}

		if (_sc == Strings.Strings.Get(Strings.N.Avgdailyvolper))
		{
			v1 = GetChangeinVolumePer(x).ToDouble();
			v2 = GetChangeinVolumePer(y).ToDouble();

		}

		if (_sc == Strings.Strings.Get(Strings.N.Symbol))
		{
				string s1 = Symbols.Symbols.Name(x), s2 = Symbols.Symbols.Name(y);
				return _so >= 0 ? String.CompareOrdinal(s2, s1) : String.CompareOrdinal(s1, s2);


		}

		return _so >= 0 ? v2.CompareTo(v1) : v1.CompareTo(v2);
	}

	   /// <summary>
	   /// Comparer for per-token rows. It reads EODDatas for the prior-day figures, live symbol
	   /// data for bid, ask and traded quantity, and _gdd for the four derived columns. It has no
	   /// Mkt case, so that column compares as equal.
	   /// </summary>
	   private int SortNumber(int x, int y) 
		{
			double v1 = 0, v2 = 0;
			if (_sc == Strings.Strings.Get(Strings.N.Volume))
			{
				v1 = EODDatas.GetPDayVol(x);
				v2 = EODDatas.GetPDayVol(y);
			}

			if (_sc == Strings.Strings.Get(Strings.N.Ltp))
			{
				v1 = EODDatas.GetPDayClose(x);
				v2 = EODDatas.GetPDayClose(y);
			}

			if (_sc == Strings.Strings.Get(Strings.N.Bid))
			{
				v1 = Data.Symbol.Value(x, Strings.Strings.Get(N.BidPrice)).DataToDouble();
				v2 = Data.Symbol.Value(y, Strings.Strings.Get(N.BidPrice)).DataToDouble();
			}

			if (_sc == Strings.Strings.Get(Strings.N.Ask))
			{
				v1 = Data.Symbol.Value(x, Strings.Strings.Get(N.AskPrice)).DataToDouble();
				v2 = Data.Symbol.Value(y, Strings.Strings.Get(N.AskPrice)).DataToDouble();
			}

			if (_sc == Strings.Strings.Get(Strings.N.Gdd))
			{
				v1 = EODDatas.GetPDayGDD(x);
				v2 = EODDatas.GetPDayGDD(y);
			}

			if (_sc == Strings.Strings.Get(Strings.N.Chg))
			{
				v1 = EODDatas.GetPDayChg(x);
				v2 = EODDatas.GetPDayChg(y);
			}

			if (_sc == Strings.Strings.Get(Strings.N.Chgpc))
			{
				v1 = EODDatas.GetPDayChgper(x);
				v2 = EODDatas.GetPDayChgper(y);
			}

			if (_sc == Strings.Strings.Get(Strings.N.Gddper))
			{
				v1 = _gdd[x].Gddper;
				v2 = _gdd[y].Gddper;
			}

			if (_sc == Strings.Strings.Get(Strings.N.Openint))
			{
				v1 = EODDatas.GetOpenint(x);
				v2 = EODDatas.GetOpenint(y);
			}

			if (_sc == Strings.Strings.Get(Strings.N.Chgopenint))
			{
				v1 = EODDatas.Getchginopenint(x);
				v2 = EODDatas.Getchginopenint(y);
				
			}


			if (_sc == Strings.Strings.Get(Strings.N.Chgopenintpc))
			{
				v1 = _gdd[x].Chgopeninpc;
				v2 = _gdd[y].Chgopeninpc;
			}

			if (_sc == Strings.Strings.Get(Strings.N.Average))
			{
				v1 = _gdd[x].Avgvolper;
				v2 = _gdd[y].Avgvolper;
			}

			if (_sc == Strings.Strings.Get(Strings.N.Difference))
			{
				v1 = _gdd[x].difference;
				v2 = _gdd[y].difference;
			}

			if (_sc == Strings.Strings.Get(Strings.N.Tradedqty))
			{
				v1 = Data.Symbol.Value(x, N.LastTradeQty).DataToLong();
				v2 = Data.Symbol.Value(y, N.LastTradeQty).DataToLong();

			}

			if (_sc == Strings.Strings.Get(Strings.N.Avgdailyvol))
			{
				v1 = GetAvgDailyVolume(x);
				v2 = GetAvgDailyVolume(y);

			}

			if (_sc == Strings.Strings.Get(Strings.N.Avgdailyvolper))
			{
				v1 = GetChangeinVolumePer(x).ToDouble();
				v2 = GetChangeinVolumePer(y).ToDouble();

			}

			if (_sc == Strings.Strings.Get(Strings.N.Symbol))
			{
				string s1 = Symbols.Symbols.Name(x), s2 = Symbols.Symbols.Name(y);
				return _so >= 0 ? String.CompareOrdinal(s2, s1) : String.CompareOrdinal(s1, s2);


			}

			return _so >= 0 ? v2.CompareTo(v1) : v1.CompareTo(v2);
		}

		/// <summary>
		/// Stores the chosen entry. A name containing the All text steps the selection back one
		/// entry, which raises this handler again for the new entry.
		/// </summary>
		private void cboindices_SelectedIndexChanged(object sender, EventArgs e)
		{
			_siInd = cboindices.SelectedIndex;
			_indName = cboindices.Items[cboindices.SelectedIndex].ToString_V();

			if (_indName.Contains(Strings.Strings.Get(N.All)))
				cboindices.SelectedIndex = _siInd - 1;
		}

		/// <summary>
		/// Only records the choice. The filter is applied when Go or a tab change runs
		/// Filterprocess.
		/// </summary>
		private void cboFilter_SelectedIndexChanged(object sender, EventArgs e)
		{
			_filterItem = cboFilter.SelectedIndex;
		}

		private void btngo_Click(object sender, EventArgs e)
		{
			Filterprocess();
		}

		/// <summary>
		/// In combined mode the rows already exist, so it only refreshes. A broker market takes its
		/// EOD tokens, narrowed to the chosen index unless LiveAll is selected; an empty index
		/// empties the table. The watch-list path takes the list items with _mid set to 1. It then
		/// rebuilds _gdd and _gddTokens under the filter, shows the totals, sorts and refreshes.
		/// </summary>
		private void Filterprocess()
		{
			if (cbmarket.SelectedItem.ToString() == Strings.Strings.Get(N.combined))
			{
				_gddtbl.RowCount = _gddTokens.Count;
				RefreshTable();
				return;
			}

			List<int> idxTokens = new List<int>();
			if (_selXch < UC.GetBrokerMktCount())
			{
				_tok = new List<int>();
				_tok = EODDatas.GetEODMktData(_mid);
				if(_tok==null) return;
				if (_indName != Strings.Strings.Get(Strings.N.LiveAll))
				{
					var l = (_indName == Strings.Strings.Get(N.fnoall))
					                	? Symbols.Symbols.CashInFO(_mid)
					                	: Symbols.SIMap.MappedTokensList(_mid, _indName);

				    if (l == null || l.Count == 0)
				    {
				        _gddtbl.RowCount = 0;
                        _gddtbl.InvalidateTable();
                        return;
				    }

					idxTokens.AddRange(l);
					_tok = idxTokens;
				}
			}
			else if (_selXch >= UC.GetBrokerMktCount())
			{
				_mid = 1;
                _tok = new List<int>();
				var l = WL.WList.GetWLItems(_indName);
				idxTokens.AddRange(l);
				_tok = idxTokens;

			}

			// The date label shows the last trading time that the EOD file gives for _mid.
			lbldate.Text = Strings.Strings.Get(N.Livedata) + LoginManager.GetTime(EODDatas.GetLTDfromEODfile(_mid)).ToString_FMT(N.DD_MM_YYYY_WITH_COLON_AND_TIME);

			_gdd.Clear();
			_gddTokens.Clear();

			// The ContainsKey test is run lazily while _gdd fills, so a repeated token is skipped
			// once it has been added. Tokens that a filter rejected are tested again. Token 0 is
			// always skipped.
			foreach (int t in _tok.Where(x => !_gdd.ContainsKey(x)).Where(x => x != 0))
			{
				double diff1 = Grossdata(t) - EODDatas.GetGddAvg(t);

				int i = _filterItem;
				switch (i)
				{
					// Case 1 keeps a positive change percent with rising open interest, and case 2
					// a negative change with rising open interest. Cases 3 and 4 keep the same two
					// signs with falling open interest.
					case 1:
						if (EODDatas.GetPDayChgper(t) > 0)
							if (EODDatas.Getchginopenint(t) > 0)
							{
								_gdd[t] = new GrossDlyDataPer(Grossdata(t), GetOiChgpc(t), EODDatas.GetGddAvg(t), diff1);
								_gddTokens.Add(t);
							}
						break;
					case 2:
						if (EODDatas.GetPDayChgper(t) < 0)
							if (EODDatas.Getchginopenint(t) > 0)
							{
								_gdd[t] = new GrossDlyDataPer(Grossdata(t), GetOiChgpc(t), EODDatas.GetGddAvg(t), diff1);
								_gddTokens.Add(t);
							}
						break;
					case 3:
						if (EODDatas.GetPDayChgper(t) > 0)
							if (EODDatas.Getchginopenint(t) < 0)
							{
								_gdd[t] = new GrossDlyDataPer(Grossdata(t), GetOiChgpc(t), EODDatas.GetGddAvg(t), diff1);
								_gddTokens.Add(t);
							}
						break;
					case 4:
						if (EODDatas.GetPDayChgper(t) < 0)
							if (EODDatas.Getchginopenint(t) < 0)
							{
								_gdd[t] = new GrossDlyDataPer(Grossdata(t), GetOiChgpc(t), EODDatas.GetGddAvg(t), diff1);
								_gddTokens.Add(t);
							}
						break;
					default:
						int index = tabgdd.SelectedIndex;
						switch (index)
						{
							case 0:

								// Without a filter, the Close tab drops tokens with a zero prior
								// close, and the Live tab keeps only tokens with a nonzero GddAvg.
								if (EODDatas.GetPDayClose(t) == 0) continue;
								_gdd[t] = new GrossDlyDataPer(Grossdata(t), GetOiChgpc(t), EODDatas.GetGddAvg(t), diff1);
								_gddTokens.Add(t);
								break;
							case 1:
								if (EODDatas.GetGddAvg(t) != 0)
								{
									_gdd[t] = new GrossDlyDataPer(Grossdata(t), GetOiChgpc(t), EODDatas.GetGddAvg(t), diff1);
									_gddTokens.Add(t);
								}
								break;
						}
						break;
				}
			}

			Showtotal();

			DefaultSort();
			RefreshTable();
		}

		/// <summary>
		/// Only the table of the current tab gets the new row count and a repaint.
		/// </summary>
		private void RefreshTable()
		{
			int index = tabgdd.SelectedIndex;

			switch (index)
			{
				case 0:
					_gddtbl.RowCount = _gddTokens.Count;
					_gddtbl.InvalidateTable();
					break;
				case 1:
					_tbl3.RowCount = _gddTokens.Count;
					_tbl3.InvalidateTable();
					break;
					
			}
		}

		/// <summary>
		/// Opens the symbol form for _token, the last symbol selected.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			Manager.Create(S.FrmSym, _token.ToString(), WindowsBound.Get(S.FrmSym));
		}

		/// <summary>
		/// Swaps the panel to the grid of the selected tab. The Live tab attaches UpdateSymbol to
		/// SymbolLive, and the Close tab detaches it. The filter is then run again, because the
		/// no-filter rule and the default sort depend on the tab. In the history view both market
		/// tables are null, so _tbl2 is shown instead.
		/// </summary>
		private void tabgdd_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetLableVisible();
			GrossDeldatapanel.Controls.Clear();
            if (_gddtbl == null)
            {
                if (_tbl3 == null)
                {
                    tabLive.Visible = false;
                    GrossDeldatapanel.Controls.Add(_tbl2.Grid);
                    return;
                }
            }
           int index = tabgdd.SelectedIndex;
           switch (index)
            {
                case 0:
                    if (_gddtbl != null)
                    {
                     GrossDeldatapanel.Controls.Add(_gddtbl.Grid);
                    }
                EventManager.Remove(S.SymbolLive, UpdateSymbol);
			    _filterItem = cboFilter.SelectedIndex;
                break;

                case 1:
                 GrossDeldatapanel.Controls.Add(_tbl3.Grid);
                 EventManager.Add(S.SymbolLive, UpdateSymbol);
			    _filterItem = cboFilter.SelectedIndex;
                break;
            }
			Filterprocess();
		}

		/// <summary>
		/// Markets 1 and 2 select fnoall. If that entry is absent, FindStringExact gives -1, which
		/// clears the selection. Market 3 selects the first entry, and other markets keep the
		/// selection they have.
		/// </summary>
		private void GetDefaultIndex(int mkMid)
		{
			switch (mkMid)
			{
				case 1:
				case 2:

					cboindices.SelectedIndex = cboindices.FindStringExact(Strings.Strings.Get(N.fnoall));

					break;
				case 3:

					cboindices.SelectedIndex = 0;

					break;
			}


		}
	}
}
