/*
 * Splits a list of instrument tokens into two grids: those with a best buy price but no sell
 * price, and those with a sell price but no buy price, each only once it has traded volume. The
 * token list comes either from a watch list given to the constructor or from the market and index
 * boxes. A background thread calls Process every three seconds, which hands the work to the UI
 * thread to rebuild both RowVectors from ctok and repaint the tables. Each grid cell reads its
 * live value through PaintValue, and the sort, selection and double-click handlers work on the
 * same vectors. LoadCombo creates the thread, OnLoad starts it, and OnHandleDestroyed stops it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
namespace Prog {
	public class OnlyBuyerandSeller : Core.WndFrame {
		private System.ComponentModel.IContainer components;
		readonly Controls.SymCMenu cMenuSym = new Controls.SymCMenu();
		static readonly Controls.SecCmenu cMenuInd = new Controls.SecCmenu();
		/// <summary>
		/// The watch-list constructor puts the caller's own list here, not a copy; without one it
		/// is cleared and refilled in place by cboindices_SelectedIndexChanged.
		/// </summary>
		readonly List<int> ctok=new List<int>();
		RowVector Onlybuyers;
		RowVector Onlysellers;
		/// <summary>
		/// The refresh loop in Start runs while this is true; OnHandleDestroyed sets it to false.
		/// </summary>
		bool proceed = true;
		Thread t;
		Core.CSplitContainer splitContainer1;
		Core.CTableLayoutPanel tableLayoutPanelBuyer;
		private System.Windows.Forms.ComboBox cbmarket;
		Core.CLabel lblbuy;
		Core.CPanel buyerpanel;
		Core.CTableLayoutPanel tableLayoutPanelSeller;
		Core.CLabel lblsell;
		Core.Table.Table tblbuy;
		Core.Table.Table tblsell;
		Core.Table.TableManager tm;
		/// <summary>
		/// PaintValue and the sort handlers match cells by these ids, and Field turns some of them
		/// into data ids. Both tables share this one array.
		/// </summary>
		readonly Core.Table.TableColumn[] col = new[]
		{
			new Core.Table.TableColumn("0SriScreenerCol1",
								 15, 0, true, false),
			new Core.Table.TableColumn("0SriSymbolName",
								 150, 1, true, false),
			new Core.Table.TableColumn("0SriScreenerCol2",
								 25, 2, true, false),
			new Core.Table.TableColumn("0SriScreenerCol4",
								 65, 3, true, true,
								 Core.Table.TableDefaults.PriceLight,
								 Core.Table.TableDefaults.PriceDark),
			new Core.Table.TableColumn("0SriScreenerCol5",
								 20, 4, true, true),
			new Core.Table.TableColumn("0SriScreenerCol6",
								 55, 5, true, true),  // Change Column
			new Core.Table.TableColumn("0SriScreenerCol7",
								 55, 6, true, true),
			new Core.Table.TableColumn("0SriScreenerCol8",
								 65, 7, true, true,  // BidColumn
								 Core.Table.TableDefaults.BidLight,
								 Core.Table.TableDefaults.BidDark),
			new Core.Table.TableColumn("0SriScreenerCol9",
								 65, 8, true, true,  // BidColumn
								 Core.Table.TableDefaults.BidLight,
								 Core.Table.TableDefaults.BidDark),
			new Core.Table.TableColumn("0SriScreenerCol10",
								 65, 9, true, true,  // AskColumn
								 Core.Table.TableDefaults.AskLight,
								 Core.Table.TableDefaults.AskDark),
			new Core.Table.TableColumn("0SriScreenerCol11",
								 65, 10, true, true,  // AskColumn
								 Core.Table.TableDefaults.AskLight,
								 Core.Table.TableDefaults.AskDark),
			new Core.Table.TableColumn("0SriScreenerCol12",
								 75, 11, true, true,  // VolumeColumn=11
								 Core.Table.TableDefaults.VolumeLight,
								 Core.Table.TableDefaults.VolumeDark),
			new Core.Table.TableColumn("0SriScreenerCol24",
								 65, 12, true, true)
		};
		readonly bool fillcol = true;
		public int token;
		string wlname;
		int mid;
	    Core.CPanel sellerpanel;
        System.Windows.Forms.ComboBox cboindices;
		// The data id each explained column shows (the name, price, change, bid and ask in the
		// depth window's order, volume); the other columns are read under their own ids.
		static readonly Dictionary<string, string> fields = new Dictionary<string, string> {
			{ "0SriSymbolName", "ScripName" }, { "0SriScreenerCol4", "PRICE" }, { "0SriScreenerCol6", "NC" },
			{ "0SriScreenerCol8", "BQ" }, { "0SriScreenerCol9", "BP" }, { "0SriScreenerCol10", "AP" },
			{ "0SriScreenerCol11", "AQ" }, { "0SriScreenerCol12", "VOL" } };
		/// <summary>
		/// An id with no entry is used as it stands, so "0SriScreenerCol6" reads "NC" but
		/// "0SriScreenerCol24" reads "0SriScreenerCol24".
		/// </summary>
		static string Field(string id) {
			string field;
			return fields.TryGetValue(id, out field) ? field : id;
		}
		
		/// <summary>
		/// LoadCombo must run before TableCreation so the vectors exist before any table handler
		/// can fire. LoadMarkets fills the market box, and OnLoad's selection in it then fills the
		/// index box.
		/// </summary>
		public OnlyBuyerandSeller () {
			InitializeComponent();
			LoadCombo();
			Circuitbreaker.LoadMarkets(cbmarket);
			TableCreation();
			CaptionText = Strings.Strings.Get("0BOne");
		}

		/// <summary>
		/// The list is fixed, so both boxes are disabled and LoadMarkets is not called; the empty
		/// market box makes OnLoad skip its default selection.
		/// </summary>
		public OnlyBuyerandSeller(List<int> t, string wl) {
			ctok = t;
			wlname = wl;
			InitializeComponent();
            cbmarket.Enabled = false;
            cboindices.Enabled = false;
			LoadCombo();
			TableCreation();
			CaptionText = Strings.Strings.Get("0BOne") + " (" + wl + ")";
		}

		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.splitContainer1 = new Core.CSplitContainer();
            this.tableLayoutPanelBuyer = new Core.CTableLayoutPanel();
            this.buyerpanel = new Core.CPanel();
            this.cboindices = new System.Windows.Forms.ComboBox();
            this.cbmarket = new System.Windows.Forms.ComboBox();
            this.lblbuy = new Core.CLabel();
            this.tableLayoutPanelSeller = new Core.CTableLayoutPanel();
            this.lblsell = new Core.CLabel();
            this.sellerpanel = new Core.CPanel();
            this.tableContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanelBuyer.SuspendLayout();
            this.tableLayoutPanelSeller.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableContainer
            // 
            this.tableContainer.Controls.Add(this.splitContainer1);
            this.tableContainer.Location = new System.Drawing.Point(0, 30);
            this.tableContainer.Margin = new System.Windows.Forms.Padding(0);
            this.tableContainer.Padding = new System.Windows.Forms.Padding(0);
            this.tableContainer.Size = new System.Drawing.Size(596, 320);
            // 
            // ToolBarContainer
            // 
            this.ToolBarContainer.Size = new System.Drawing.Size(596, 30);
            // 
            // splitContainer1
            // 
            this.splitContainer1.AllowDrop = true;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanelBuyer);
            this.splitContainer1.Panel1MinSize = 20;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanelSeller);
            this.splitContainer1.Size = new System.Drawing.Size(596, 320);
            this.splitContainer1.SplitterDistance = 149;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 6;
            // 
            // tableLayoutPanelBuyer
            // 
            this.tableLayoutPanelBuyer.ColumnCount = 3;
            this.tableLayoutPanelBuyer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelBuyer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanelBuyer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 185F));
            this.tableLayoutPanelBuyer.Controls.Add(this.buyerpanel, 0, 1);
            this.tableLayoutPanelBuyer.Controls.Add(this.cboindices, 2, 0);
            this.tableLayoutPanelBuyer.Controls.Add(this.cbmarket, 1, 0);
            this.tableLayoutPanelBuyer.Controls.Add(this.lblbuy, 0, 0);
            this.tableLayoutPanelBuyer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelBuyer.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelBuyer.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelBuyer.Name = "tableLayoutPanelBuyer";
            this.tableLayoutPanelBuyer.RowCount = 2;
            this.tableLayoutPanelBuyer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanelBuyer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelBuyer.Size = new System.Drawing.Size(596, 149);
            this.tableLayoutPanelBuyer.TabIndex = 0;
            // 
            // buyerpanel
            // 
            this.buyerpanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanelBuyer.SetColumnSpan(this.buyerpanel, 3);
            this.buyerpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buyerpanel.Location = new System.Drawing.Point(0, 22);
            this.buyerpanel.Margin = new System.Windows.Forms.Padding(0);
            this.buyerpanel.Name = "buyerpanel";
            this.buyerpanel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.buyerpanel.Size = new System.Drawing.Size(596, 127);
            this.buyerpanel.TabIndex = 0;
            // 
            // cboindices
            // 
            this.cboindices.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cboindices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboindices.DropDownWidth = 180;
            this.cboindices.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.cboindices.FormattingEnabled = true;
            this.cboindices.IntegralHeight = false;
            this.cboindices.Location = new System.Drawing.Point(416, 0);
            this.cboindices.Margin = new System.Windows.Forms.Padding(0);
            this.cboindices.Name = "cboindices";
            this.cboindices.Size = new System.Drawing.Size(180, 22);
            this.cboindices.TabIndex = 4;
            this.cboindices.SelectedIndexChanged += new System.EventHandler(this.cboindices_SelectedIndexChanged);
            // 
            // cbmarket
            // 
            this.cbmarket.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cbmarket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbmarket.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbmarket.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.cbmarket.FormattingEnabled = true;
            this.cbmarket.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cbmarket.ItemHeight = 14;
            this.cbmarket.Location = new System.Drawing.Point(341, 0);
            this.cbmarket.Margin = new System.Windows.Forms.Padding(0);
            this.cbmarket.Name = "cbmarket";
            this.cbmarket.Size = new System.Drawing.Size(70, 22);
            this.cbmarket.TabIndex = 3;
            this.cbmarket.SelectedIndexChanged += new System.EventHandler(this.cbmarket_SelectedIndexChanged);
            // 
            // lblbuy
            // 
            this.lblbuy.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblbuy.AutoSize = true;
            this.lblbuy.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblbuy.Location = new System.Drawing.Point(0, 4);
            this.lblbuy.Margin = new System.Windows.Forms.Padding(0);
            this.lblbuy.Name = "lblbuy";
            this.lblbuy.Size = new System.Drawing.Size(73, 14);
            this.lblbuy.TabIndex = 1;
            this.lblbuy.Text = "Buying >>>";
            this.lblbuy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanelSeller
            // 
            this.tableLayoutPanelSeller.ColumnCount = 1;
            this.tableLayoutPanelSeller.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSeller.Controls.Add(this.lblsell, 0, 0);
            this.tableLayoutPanelSeller.Controls.Add(this.sellerpanel, 0, 1);
            this.tableLayoutPanelSeller.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelSeller.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelSeller.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelSeller.Name = "tableLayoutPanelSeller";
            this.tableLayoutPanelSeller.RowCount = 2;
            this.tableLayoutPanelSeller.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tableLayoutPanelSeller.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSeller.Size = new System.Drawing.Size(596, 166);
            this.tableLayoutPanelSeller.TabIndex = 0;
            // 
            // lblsell
            // 
            this.lblsell.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblsell.AutoSize = true;
            this.lblsell.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 177);
            this.lblsell.Location = new System.Drawing.Point(0, 1);
            this.lblsell.Margin = new System.Windows.Forms.Padding(0);
            this.lblsell.Name = "lblsell";
            this.lblsell.Size = new System.Drawing.Size(73, 14);
            this.lblsell.TabIndex = 0;
            this.lblsell.Text = "Selling >>>";
            // 
            // sellerpanel
            // 
            this.sellerpanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanelSeller.SetColumnSpan(this.sellerpanel, 2);
            this.sellerpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sellerpanel.Location = new System.Drawing.Point(0, 17);
            this.sellerpanel.Margin = new System.Windows.Forms.Padding(0);
            this.sellerpanel.Name = "sellerpanel";
            this.sellerpanel.Size = new System.Drawing.Size(596, 149);
            this.sellerpanel.TabIndex = 1;
            // 
            // OnlyBuyerandSeller
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "OnlyBuyerandSeller";
            this.Size = new System.Drawing.Size(596, 350);
            this.tableContainer.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanelBuyer.ResumeLayout(false);
            this.tableLayoutPanelBuyer.PerformLayout();
            this.tableLayoutPanelSeller.ResumeLayout(false);
            this.tableLayoutPanelSeller.PerformLayout();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// The thread is only built here; starting it before the handle exists would let Invoke run
        /// too early, so OnLoad starts it. IsBackground keeps it from holding the process open.
        /// </summary>
        private void LoadCombo() {
            Onlybuyers = new RowVector();
            Onlysellers = new RowVector();
            t = new Thread(Start);
            t.IsBackground = true;
            t.Name = "OnlyBuyerandSeller";
        }
		
		/// <summary>
		/// Both tables get their layout from the same manager, keyed by this class's name, and each
		/// gets its own row menu.
		/// </summary>
		void TableCreation() {
			tm = Core.Table.TableManagers.Get(GetType().Name);
			tblbuy = new Core.Table.Table(tm, col) { IsDragDropEnable = true };
            tblsell = new Core.Table.Table(tm, col) { IsDragDropEnable = true };
			tblbuy.PaintCell += tblbuy_PaintCell;
			tblsell.PaintCell += tblsell_Paintcell;
			tblbuy.FillLastColumn = fillcol;
			tblsell.FillLastColumn = fillcol;
			tblbuy.DoubleClick += tblbuy_DoubleClick;
			tblsell.DoubleClick += tblsell_DoubleClick;
			tblbuy.SortColumn += tblbuy_SortColumn;
			tblsell.SortColumn += tblsell_SortColumn;
			tblbuy.RowSelectionChanged += new Core.Table.Table.OnRowSelectionChanged(tblbuy_RowSelectionChanged);
            tblsell.RowSelectionChanged += new Core.Table.Table.OnRowSelectionChanged(tblsell_RowSelectionChanged);

			tblbuy.ContextMenuStripRow = cMenuSym.MkMenu();
			tblsell.ContextMenuStripRow = cMenuSym.MkMenu();
			buyerpanel.Controls.Add(tblbuy.Grid);
			sellerpanel.Controls.Add(tblsell.Grid);
		}
		/// <summary>
		/// Process runs before the first sleep, so the grids fill as soon as the thread starts,
		/// then every 3000 ms.
		/// </summary>
		void Start() {
			while(proceed) {
				Process();
				System.Threading.Thread.Sleep(3000);
			}
		}
		/// <summary>
		/// Invoke blocks the worker until Buyerseller finishes on the UI thread, so the vectors are
		/// only changed on the thread that paints them.
		/// </summary>
		void Process() {
			if(InvokeRequired)
				Invoke((MethodInvoker)delegate { Buyerseller(); });
			else
				Buyerseller();
		}
		/// <summary>
		/// A negative index means no row is selected. The row's token is passed to the menu, the
		/// table and the login manager.
		/// </summary>
		void tblbuy_RowSelectionChanged(int rowIndex) {
			if(rowIndex < 0)
				return;
			int t = Onlybuyers.Token(rowIndex);
			cMenuSym.selectedToken = t;
			tblbuy.selectedToken = t;
			Core.LoginManager.LastTokenSelected = t;
		}
        void tblsell_RowSelectionChanged(int rowIndex) {
            if(rowIndex < 0)
                return;
            int t = Onlysellers.Token(rowIndex);
            cMenuSym.selectedToken = t;
            tblsell.selectedToken = t;
            Core.LoginManager.LastTokenSelected = t;
        }
		/// <summary>
		/// The symbol name and the first two columns sort as text; every other column sorts as a
		/// number, under the data id from Field.
		/// </summary>
		void tblbuy_SortColumn() {
			string sort = tblbuy.SortColumnId;
			if(sort == null)
				return;
			int sortOrder = tblbuy.SortOrderColumn;
			if(sort == "0SriSymbolName" || sort == "0SriScreenerCol1" || sort == "0SriScreenerCol2")
				Onlybuyers.ASort(Field(sort), sortOrder);
			else
				Onlybuyers.NSort(Field(sort), sortOrder);
		}
        void tblsell_SortColumn() {
            string sort = tblsell.SortColumnId;
            if(sort == null)
                return;
            int sortOrder = tblsell.SortOrderColumn;
            if(sort == "0SriSymbolName" || sort == "0SriScreenerCol1" || sort == "0SriScreenerCol2")
                Onlysellers.ASort(Field(sort), sortOrder);
            else
                Onlysellers.NSort(Field(sort), sortOrder);
        }
		/// <summary>
		/// The vector may have been rebuilt since the grid last counted its rows, so the index is
		/// checked against its current size.
		/// </summary>
		void tblbuy_DoubleClick(int rowIndex) {
			if(rowIndex < 0 || Onlybuyers == null || Onlybuyers.Count <= 0 || rowIndex >= Onlybuyers.Count)
				return;
			int t = Onlybuyers.Token(rowIndex);
			cMenuSym.DoubleClickEvent(t);
		}

		void tblsell_DoubleClick(int rowIndex) {
            if(rowIndex < 0 || Onlysellers == null || Onlysellers.Count <= 0 || rowIndex >= Onlysellers.Count)
				return;
            int t = Onlysellers.Token(rowIndex);
			cMenuSym.DoubleClickEvent(t);
		}

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			// The default exchange id is used as a list index. Setting it fires
			// cbmarket_SelectedIndexChanged, which fills the index box.
			if(cbmarket.Items.Count > Core.LoginManager.SetDefaultExchangeID)
				cbmarket.SelectedIndex = Core.LoginManager.SetDefaultExchangeID;
			t.Start();
			TopLevelControl.Text = Strings.Strings.Get("0BOne") + " (" + wlname + ")";
			AppLogs.Logs.WriteFeatureCount("0BOne");
		}
		/// <summary>
		/// Without a watch list the market box offers the broker's markets and the index box the
		/// chosen market's indices and sectors, as the circuit breaker's do.
		/// </summary>
		void cbmarket_SelectedIndexChanged(object sender, EventArgs e) {
			// mid is kept so that cboindices_SelectedIndexChanged can ask for tokens in the same
			// market.
			mid = Core.UC.GetBrokerMktID(cbmarket.SelectedIndex);
			Circuitbreaker.PopulateSectors(cboindices, mid);
		}
		/// <summary>
		/// The chosen entry's tokens replace the list; the sectors' heading steps back to the entry
		/// above it.
		/// </summary>
		void cboindices_SelectedIndexChanged(object sender, EventArgs e) {
			// A null result leaves ctok empty, so both grids go blank on the next refresh.
			List<int> tokens = Circuitbreaker.Tokens(mid, cboindices.SelectedIndex, cboindices.SelectedItem.ToString());
			ctok.Clear();
			if(tokens != null)
				ctok.AddRange(tokens);
			// Refreshes at once instead of waiting up to three seconds for the background loop.
			Process();
			if(cboindices.SelectedItem.ToString() == "eid_indsectors")
				cboindices.SelectedIndex--;
		}
		protected override void OnHandleDestroyed(EventArgs e) {
			// Stops the loop and then aborts the thread in case it is still sleeping.
			proceed = false;
			if(t != null) t.Abort();
			base.OnHandleDestroyed(e);
		}
		void tblbuy_PaintCell(Core.Table.PaintCellArgs e) {
			if(Onlybuyers == null || Onlybuyers.Count <= 0 || e.Row >= Onlybuyers.Count)
				return;
			PaintValue(e, Onlybuyers.Token(e.Row));
		}
		void tblsell_Paintcell(Core.Table.PaintCellArgs e) {
            if(Onlysellers == null || Onlysellers.Count <= 0 || e.Row >= Onlysellers.Count)
				return;
            PaintValue(e, Onlysellers.Token(e.Row));
		}
		/// <summary>
		/// Text on the solid green and red cells is white so that it stays readable.
		/// </summary>
		static System.Drawing.Color TextColor() {
			return System.Drawing.Color.White;
		}
		/// <summary>
		/// Column "0SriScreenerCol1" shows the market name; every other column shows the symbol's
		/// data value under the id from Field.
		/// </summary>
		static void PaintValue(Core.Table.PaintCellArgs e, int t) {
			string largevalue = e.ID == "0SriScreenerCol1" ? Symbols.Symbols.MarketName(t) : Data.Symbol.Value(t, Field(e.ID));
			if(e.ID.StartsWith("0SriScreenerCol6")) {
				// A change starting with "-" gets the down colour, any value other than a zero
				// percent gets the up colour, and zero keeps the default colour.
				if(largevalue.StartsWith("-"))
					e.TextColor = Core.Table.TableDefaults.ChangeDownColor;
				else if(!largevalue.StartsWith("0.0%") && !largevalue.StartsWith("0.00%"))
					e.TextColor = Core.Table.TableDefaults.ChangeUpColor;
			} else if(e.ID.StartsWith("0SriScreenerCol8")) {
				// The cell is filled green with white text unless the value starts with a zero
				// percent.
				if(!largevalue.StartsWith("0.0%") && !largevalue.StartsWith("0.00%")) {
					e.FillColor = System.Drawing.Color.FromArgb(0, 192, 0);//green 
					e.TextColor = TextColor();
				}
			} else if(e.ID.StartsWith("0SriScreenerCol10")) {
				if(!largevalue.StartsWith("0.0%") && !largevalue.StartsWith("0.00%")) {
					e.FillColor = System.Drawing.Color.FromArgb(192, 0, 0);//red
					e.TextColor = TextColor();
				}
			}
			// Volume turns OrangeRed when the index menu reports it as unusual. It is then
			// reformatted with group separators, so "1234567" becomes "1,234,567"; text that does
			// not parse shows "0".
			if(e.ID == "0SriScreenerCol12") {
				bool isunusual = cMenuInd.isunusual(t);
				if(isunusual)
					e.TextColor = System.Drawing.Color.OrangeRed;
				double volume;
				double.TryParse(largevalue, out volume);
				largevalue = volume.ToString("N0");
			}
			e.CellValue = largevalue;
		}
		void RefreshTable() {
			// Row counts are set before invalidating, so painting only asks for rows the vectors
			// hold; the paint handlers still check bounds.
			tblbuy.RowCount = Onlybuyers.Count;
            tblsell.RowCount = Onlysellers.Count;
			tblbuy.InvalidateTable();
            tblsell.InvalidateTable();
		}
		void ProcessData() {
			// ctok holds the watch list's tokens, or, without one, the chosen index's tokens.
			if(ctok == null) return;
			// Both vectors are rebuilt from scratch on every pass, in ctok's order.
			Onlybuyers.ClearTokens();
            Onlysellers.ClearTokens();
			for(int i = 0; i < ctok.Count; i++) {
				float bestBuyPrice = 0;
				float bestSellPrice = 0;
				float volume = 0;
				bestBuyPrice = Convert.ToSingle(Data.Symbol.Value(ctok[i], "BP"));
				bestSellPrice = Convert.ToSingle(Data.Symbol.Value(ctok[i], "AP"));
				volume = Convert.ToSingle(Data.Symbol.Value(ctok[i], "VOL"));
				// For example, BP 101.5, AP 0 and VOL 2000 goes to buyers. BP 0, AP 99 and VOL 500
				// goes to sellers. A token with both prices, or with zero volume, goes to neither.
				if(bestBuyPrice > 0 && bestSellPrice == 0 && volume > 0) {
					Onlybuyers.Add(ctok[i]);

				}
				if(bestBuyPrice == 0 && bestSellPrice > 0 && volume > 0)
				{
					Onlysellers.Add(ctok[i]);
				}

			}
		}
        /// <summary>
        /// The data must be rebuilt before RefreshTable so the row counts match the new vectors.
        /// </summary>
        void Buyerseller() {
			ProcessData();
			RefreshTable();
		}
	}
}
