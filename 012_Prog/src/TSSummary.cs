/*
 * Shows a summary window for one symbol token: labels for the day's open, close, high, low, volume
 * and last price, and a grid that groups the token's trades by Last price. A "UpdateTsSummaryData"
 * event carrying a token runs TSUpdate on the UI thread when the token matches this window.
 * TSUpdate refreshes the labels, rebuilds dtSymbol through FillDT and sets the grid's row count.
 * The grid then pulls each cell through tbl_PaintCell, which reads the sorted view dv. Both steps
 * hold the same locker, so painting never reads the table while it is being rebuilt.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace Prog
{
	public class TSSummary : Core.WndFrame
	{
	
		#region Vars
	
		/// <summary>
		/// Symbol id this window shows; 0 when built by the parameterless constructor.
		/// </summary>
		public int token;
		public Core.Table.Table tbl;
		public Core.Table.TableManager tm;
		
		readonly object locker = new object();
		/// <summary>
		/// Column ids double as DataTable column names, because tbl_PaintCell uses e.ID to index
		/// dv.
		/// </summary>
		readonly Core.Table.TableColumn[] col = new Core.Table.TableColumn[]
		{
			new Core.Table.TableColumn("Last", 80, 0, true, true, Core.Table.TableDefaults.PriceLight, Core.Table.TableDefaults.PriceDark),
			new Core.Table.TableColumn("Chng", 100, 1, true, true),
			new Core.Table.TableColumn("% Chng", 100, 2, true, true)
		};
		
		/// <summary>
		/// Each TSSummary window has its own table, and GetTSSum hands it out. Each update clears
		/// and refills it from this window's token.
		/// </summary>
		DataTable dtSymbol=null;
		private System.Data.DataView dv;
		private DataRow ndr;
		
		public int mid, sid;
		/// <summary>
		/// Optional owning form; OnSelectSymbol pushes the new title to it when it is set.
		/// </summary>
		private FrmCTXTSSummary FTSForm;
		
		#endregion
		
		#region *Constructor
	
		/// <summary>
		/// Leaves token at 0 and never calls TSUpdate, so the grid stays empty until ChangeSymbol
		/// sets a positive token.
		/// </summary>
		public TSSummary()
		{
			InitializeComponent();
			ToolBarVisible = true;
			InitalizeTable();
			CaptionText=Strings.Strings.Get("Technical Summary");
		}
	
		public TSSummary(int tok)
		{
			Init(tok);
		}
		
		public TSSummary(int tok, FrmCTXTSSummary form)
		{
			Init(tok);
			FTSForm=form;
		}
		
		/// <summary>
		/// Sets token before InitalizeTable, because InitalizeTable registers the token with
		/// DradeVel.Trades.
		/// </summary>
		private void Init(int tok)
		{
			InitializeComponent();
			token = tok;
			InitalizeTable();
			ToolBarVisible = true;
			TSUpdate();
			CaptionText=Strings.Strings.Get("Technical Summary")+": "+Symbols.Symbols.Name(token);
		}
	
		#endregion
		
		#region init
		
		/// <summary>
		/// Needs InitializeComponent to have run first, since it writes label texts and adds the
		/// grid to pnlTable.
		/// </summary>
		private void InitalizeTable()
		{
			InitTexts();
			
			tm = Core.Table.TableManagers.Get(GetType().Name);
			tbl = new Core.Table.Table(tm, col);
			tbl.PaintCell += new Core.Table.Table.OnPaintCell(tbl_PaintCell);
			
			this.pnlTable.Controls.Add(tbl.Grid);
			Dock = DockStyle.Fill;
			DradeVel.Trades.InitToken(token);
		
			DradeVel.Trades.AddTqToken(Convert.ToString(token));
			
			// OnHandleDestroyed removes this handler and releases the token again.
			Core.EventManager.Add("UpdateTsSummaryData", new Core.EventManager.CommandEventHandler(UpdateSTS));
			AddToolBarItems(MkToolBar());
			AppLogs.Logs.WriteFeatureCount("Technical Summary");
		}
		
		#endregion
		
		#region Set values
		
		private void SetValue()
		{
			lblDopen.Text = Data.Symbol.Value(token, "Open");
			lblDClose.Text = Data.Symbol.Value(token, "Close");
			lblDHigh.Text = Data.Symbol.Value(token, "High");
			lblDHigh.BackColor = Color.FromArgb(0, 221, 0);
			lblDLow.Text = Data.Symbol.Value(token, "Low");
			lblDLow.BackColor = Color.FromArgb(255, 62, 62);
			lblDVol.Text = Data.Symbol.Value(token, "Volume");
			lblDVol.BackColor = Core.Table.TableDefaults.VolumeDark;
			lblDVol.ForeColor = Color.White;
			
			string token1 = Data.Symbol.Value(token, "Last");
			string token2 = Data.Symbol.Value(token, "Type");
			// The Type code only picks a prefix and colour for the last price: "Z" gives "#" in
			// lime, "F" gives "£" in cyan, and any other code gives the plain value in yellow.
			if (token2.Equals("Z"))
			{
				lblDLTPrice.Text = String.Concat("#", token1);
				lblDLTPrice.ForeColor = Color.Lime;
			}
			else if (token2.Equals("F"))
			{
				lblDLTPrice.Text = String.Concat("£", token1);
				lblDLTPrice.ForeColor = Color.Cyan;
			}
			else
			{
				lblDLTPrice.Text = Data.Symbol.Value(token, "Last");
				lblDLTPrice.ForeColor = Color.Yellow;
			}
			lblDLTPrice.BackColor = Core.Table.TableDefaults.PriceDark;
		}
		
		private void InitTexts()
		{
			lblOpen.Text = Strings.Strings.Get("Open");
			lblClose.Text = Strings.Strings.Get("Close");
			lblHigh.Text = Strings.Strings.Get("High");
			lblLow.Text = Strings.Strings.Get("Low");
			lblVol.Text = Strings.Strings.Get("Volume");
			lblLTPrice.Text = Strings.Strings.Get("Last Trade");
			lblGraph.Text = Strings.Strings.Get("Graphical Analysis");
		}
		
		#endregion
		
		#region OnPaintCell

		private void tbl_PaintCell(Core.Table.PaintCellArgs e)
		{
			// This local shadows the field, so the price format below uses this.token.
			string token = "";
			// Returns early while no update has built the table yet.
			if (dtSymbol == null)
			{
				return;
			}
			lock (locker)
			{
				// Last is stored as a double and formatted with the symbol's price format. The
				// other columns are shown as stored. Rows appear in ascending Last order because
				// dv is sorted on that column.
				if (e.ID == "Last")
				{
					double val = Convert.ToDouble(Convert.ToString(dv[e.Row][e.ID]));
					token = val.ToString(Symbols.Symbols.PriceFormatString(this.token));
				}
				else if (e.ID == "Chng")
				{
					token = Convert.ToString(dv[e.Row][e.ID]);
				}
				else
				{
					token = Convert.ToString(dv[e.Row][e.ID]);
				}
			}
			e.CellValue = token;
		}
		
		#endregion
		
		#region UpdateSTS
		
		private void UpdateSTS(object obj)
		{
			int Sym;
			// If the parse fails, Sym is 0. It then passes only when token is also 0, and the Sym
			// > 0 check stops the update.
			bool sta = int.TryParse(Convert.ToString(obj), out Sym);
			if (this.token != Sym)
				return;
			
			if (Sym > 0)
			{
				if (this.InvokeRequired)
				{
					this.Invoke((MethodInvoker)(() => TSUpdate()));
				}
				else
				{
					TSUpdate();
				}
			}
		}
	
		private void TSUpdate()
		{
			try
			{
				// Labels, table contents and RowCount change together under the lock, so paint
				// never sees a row count that doesn't match dv. The refresh runs after the lock is
				// released.
				lock (this.locker)
				{
					this.SetValue();
					this.FillDT();
					this.tbl.RowCount = dtSymbol.Rows.Count;
				}
				this.tbl.Grid.Refresh();
			}
			catch (Exception ex)
			{
				AppLogs.Logs.Write(ex);
			}
		}
		
		private void FillDT()
		{
			if (dtSymbol == null)
			{
				dtSymbol = new DataTable();
				PopulateDT();
			}
			dtSymbol.Rows.Clear();
			
			int nCount=DradeVel.Trades.Count(token);
			for (int nIndex = 0; nIndex < nCount; nIndex++)
			{
				string val = DradeVel.Trades.Value(token, nIndex, "Last");
				string type = DradeVel.Trades.Value(token, nIndex, "Chng");
				string user = DradeVel.Trades.Value(token, nIndex, "% Chng");
				// A trade that fails conversion, such as a non-numeric Last, is logged and
				// skipped; the loop continues with the next trade.
				try
				{
					dv = new DataView(dtSymbol);
					dv.Sort = "Last";
					// Trades at the same Last price merge into one row, summing Chng as integers
					// and keeping the latest % Chng. For example, (10.5,"3","1.2"),
					// (10.5,"2","1.4") and (11,"5","0.9") give the rows 10.5/"5"/"1.4" and
					// 11/"5"/"0.9".
					int FRow = dv.Find(Convert.ToDouble(val));
					if (FRow != -1)
					{
						dv[FRow]["Chng"] = Convert.ToString(Convert.ToInt64(dv[FRow]["Chng"]) + Convert.ToInt64(type));
						dv[FRow]["% Chng"] = user;
						dtSymbol.AcceptChanges();
					}
					else
					{
						ndr = dtSymbol.NewRow();
						ndr["Last"] = val;
						ndr["Chng"] = type;
						ndr["% Chng"] = user;
						dtSymbol.Rows.Add(ndr);
					}
				}
				catch (Exception ex)
				{
					AppLogs.Logs.Write(ex);
				}
			}
		}
		
		private void PopulateDT()
		{
			// Last is typed double so that dv.Find with a converted double matches numerically and
			// sorting is numeric.
			DataColumn dc0 = new DataColumn("Last", Type.GetType("System.Double"));
			DataColumn dc1 = new DataColumn("Chng", Type.GetType("System.String"));
			DataColumn dc2 = new DataColumn("% Chng", Type.GetType("System.String"));
			
			dtSymbol.Columns.AddRange(new DataColumn[] { dc0, dc1, dc2 });
		}
		
		#endregion
		
		#region Change symbol
		
		public void ChangeSymbol(int tok)
		{
			// Ignores non-positive tokens and the current token. Otherwise it releases the old
			// token before registering the new one.
			if ((tok <= 0) || (tok == this.token))
			{
				return;
			}
			DradeVel.Trades.RemoveToken(this.token);
			this.token = tok;
			DradeVel.Trades.InitToken(this.token);
			DradeVel.Trades.AddTqToken(Convert.ToString(this.token));
			this.TSUpdate();
			this.tbl.InvalidateTable();
		}
		
		#endregion
		
		#region toolbar
		
		private ToolStripItem[] MkToolBar()
		{
			List<ToolStripItem> toolStripItemList = new List<ToolStripItem>();
			Core.CToolButton ctoolBtn = new Core.CToolButton("SelectSymbol", "Select symbol", NullEventSource.Source);
			ctoolBtn.Click += SelectSymbol;
			toolStripItemList.Add(ctoolBtn);
			ctoolBtn = new Core.CToolButton("ScannerParameters", "Technical Summary Settings...", NullEventSource.Source);
			ctoolBtn.Click += OnSelectSymbol;
			toolStripItemList.Add(ctoolBtn);
			return toolStripItemList.ToArray();
		}
		
		private void SelectSymbol(object sender, EventArgs e)
		{
			// Opens a "SelectSymbol" workspace window and passes it this window's table and token.
			Core.WorkSpace.Manager.Create("SelectSymbol", new object[] { dtSymbol, this.token }, Core.WindowsBound.Get("Symbol"));
		}
		
		private void OnSelectSymbol(object sender, EventArgs e)
		{
			// The symbol changes only if the dialog returns OK. The owner's text and caption are
			// updated either way.
			var dlg = SDlg.SymbolsSelectionDialog.Instance(true);
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				this.ChangeSymbol(dlg.Token);
			}
			FrmCTXTSSummary confsetting = new FrmCTXTSSummary();
			string TS=String.Concat(new string[] { Strings.Strings.Get("Technical Summary"), ": ", Symbols.Symbols.MarketName(token), " - ", Symbols.Symbols.Name(token) });
			string Setname=TS;
			if(FTSForm!=null)
				FTSForm.Settext=Setname;
			
			SetCaption();
		}
		
		public DataTable GetTSSum()
		{
			return dtSymbol;
		}
		#endregion
		
		#region Set form caption
		
		private void SetCaption()
		{
			CaptionText = Strings.Strings.Get("Technical Summary") + ": " + Symbols.Symbols.Ticker(token);
		}
		
		/// <summary>
		/// Undoes the event registration and token registration made in InitalizeTable.
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e)
		{
			Core.EventManager.Remove("UpdateTsSummaryData", new Core.EventManager.CommandEventHandler(UpdateSTS));
			DradeVel.Trades.RemoveToken(token);
			base.OnHandleDestroyed(e);
		}

		#endregion
		
		#region InitializeComponent
		
		/// <summary>
		/// Layout: tlTop is a 6-column, 3-row strip docked at the bottom, with label/value pairs in
		/// rows 0 and 1 and a hidden link in row 2 spanning all columns. pnlTable fills the rest
		/// and hosts the grid.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblDLow = new Core.CLabel();
			this.lblLow = new Core.CLabel();
			this.lblDLTPrice = new Core.CLabel();
			this.lblDVol = new Core.CLabel();
			this.lblDHigh = new Core.CLabel();
			this.lblDClose = new Core.CLabel();
			this.lblDopen = new Core.CLabel();
			this.lblLTPrice = new Core.CLabel();
			this.lblVol = new Core.CLabel();
			this.lblHigh = new Core.CLabel();
			this.lblClose = new Core.CLabel();
			this.lblOpen = new Core.CLabel();
			this.tlTop = new Core.CTableLayoutPanel(this.components);
		    this.lblGraph = new LinkLabel();
			this.pnlTable = new Core.CPanel();
			this.tlTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// ToolBarContainer
			// 
			this.ToolBarContainer.BackColor = SystemColors.Window;
			this.ToolBarContainer.Size = new Size(314, 30);
			// 
			// tableContainer
			// 
			this.tableContainer.BackColor = SystemColors.Window;
			this.tableContainer.Location = new Point(0, 30);
			this.tableContainer.Margin = new Padding(0);
			this.tableContainer.Size = new Size(314, 351);
			// 
			// lblDLow
			// 
			this.lblDLow.AutoSize = true;
			this.lblDLow.Dock = DockStyle.Fill;
			this.lblDLow.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblDLow.Location = new Point(138, 21);
			this.lblDLow.Margin = new Padding(0);
			this.lblDLow.Name = "lblDLow";
			this.lblDLow.Size = new Size(55, 17);
			this.lblDLow.TabIndex = 45;
			this.lblDLow.Text = "lblDLow";
			this.lblDLow.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblLow
			// 
			this.lblLow.Anchor = AnchorStyles.Right;
			this.lblLow.AutoSize = true;
			this.lblLow.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblLow.Location = new Point(105, 22);
			this.lblLow.Margin = new Padding(0);
			this.lblLow.Name = "lblLow";
			this.lblLow.Size = new Size(31, 14);
			this.lblLow.TabIndex = 39;
			this.lblLow.Text = "lblLow";
			this.lblLow.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblDLTPrice
			// 
			this.lblDLTPrice.AutoSize = true;
			this.lblDLTPrice.Dock = DockStyle.Fill;
			this.lblDLTPrice.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblDLTPrice.Location = new Point(257, 2);
			this.lblDLTPrice.Margin = new Padding(0);
			this.lblDLTPrice.Name = "lblDLTPrice";
			this.lblDLTPrice.Size = new Size(55, 17);
			this.lblDLTPrice.TabIndex = 47;
			this.lblDLTPrice.Text = "lblDLTPrice";
			this.lblDLTPrice.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblDVol
			// 
			this.lblDVol.AutoSize = true;
			this.lblDVol.Dock = DockStyle.Fill;
			this.lblDVol.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblDVol.Location = new Point(257, 21);
			this.lblDVol.Margin = new Padding(0);
			this.lblDVol.Name = "lblDVol";
			this.lblDVol.Size = new Size(55, 17);
			this.lblDVol.TabIndex = 46;
			this.lblDVol.Text = "lblDVol";
			this.lblDVol.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblDHigh
			// 
			this.lblDHigh.AutoSize = true;
			this.lblDHigh.Dock = DockStyle.Fill;
			this.lblDHigh.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblDHigh.Location = new Point(138, 2);
			this.lblDHigh.Margin = new Padding(0);
			this.lblDHigh.Name = "lblDHigh";
			this.lblDHigh.Size = new Size(55, 17);
			this.lblDHigh.TabIndex = 44;
			this.lblDHigh.Text = "lblDHigh";
			this.lblDHigh.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblDClose
			// 
			this.lblDClose.AutoSize = true;
			this.lblDClose.Dock = DockStyle.Fill;
			this.lblDClose.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblDClose.Location = new Point(44, 21);
			this.lblDClose.Margin = new Padding(0);
			this.lblDClose.Name = "lblDClose";
			this.lblDClose.Size = new Size(55, 17);
			this.lblDClose.TabIndex = 43;
			this.lblDClose.Text = "lblDClose";
			this.lblDClose.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblDopen
			// 
			this.lblDopen.AutoSize = true;
			this.lblDopen.Dock = DockStyle.Fill;
			this.lblDopen.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblDopen.Location = new Point(44, 2);
			this.lblDopen.Margin = new Padding(0);
			this.lblDopen.Name = "lblDopen";
			this.lblDopen.Size = new Size(55, 17);
			this.lblDopen.TabIndex = 42;
			this.lblDopen.Text = "lblDopen";
			this.lblDopen.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblLTPrice
			// 
			this.lblLTPrice.Anchor = AnchorStyles.Right;
			this.lblLTPrice.AutoSize = true;
			this.lblLTPrice.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblLTPrice.Location = new Point(200, 3);
			this.lblLTPrice.Margin = new Padding(0);
			this.lblLTPrice.Name = "lblLTPrice";
			this.lblLTPrice.Size = new Size(55, 14);
			this.lblLTPrice.TabIndex = 41;
			this.lblLTPrice.Text = "lblLTPrice";
			this.lblLTPrice.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblVol
			// 
			this.lblVol.Anchor = AnchorStyles.Right;
			this.lblVol.AutoSize = true;
			this.lblVol.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblVol.Location = new Point(197, 22);
			this.lblVol.Margin = new Padding(0);
			this.lblVol.Name = "lblVol";
			this.lblVol.Size = new Size(58, 14);
			this.lblVol.TabIndex = 40;
			this.lblVol.Text = "lblVol";
			this.lblVol.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblHigh
			// 
			this.lblHigh.Anchor = AnchorStyles.Right;
			this.lblHigh.AutoSize = true;
			this.lblHigh.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblHigh.Location = new Point(105, 3);
			this.lblHigh.Margin = new Padding(0);
			this.lblHigh.Name = "lblHigh";
			this.lblHigh.Size = new Size(31, 14);
			this.lblHigh.TabIndex = 38;
			this.lblHigh.Text = "lblHigh";
			this.lblHigh.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblClose
			// 
			this.lblClose.Anchor = AnchorStyles.Right;
			this.lblClose.AutoSize = true;
			this.lblClose.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblClose.Location = new Point(3, 22);
			this.lblClose.Margin = new Padding(0);
			this.lblClose.Name = "lblClose";
			this.lblClose.Size = new Size(39, 14);
			this.lblClose.TabIndex = 37;
			this.lblClose.Text = "lblClose";
			this.lblClose.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// lblOpen
			// 
			this.lblOpen.Anchor = AnchorStyles.Right;
			this.lblOpen.AutoSize = true;
			this.lblOpen.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblOpen.Location = new Point(6, 3);
			this.lblOpen.Margin = new Padding(0);
			this.lblOpen.Name = "lblOpen";
			this.lblOpen.Size = new Size(36, 14);
			this.lblOpen.TabIndex = 36;
			this.lblOpen.Text = "lblOpen";
			this.lblOpen.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// tlTop
			// 
			this.tlTop.CellBorderStyle = TableLayoutPanelCellBorderStyle.Outset;
			this.tlTop.ColumnCount = 6;
			this.tlTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
			this.tlTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
			this.tlTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 35F));
			this.tlTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
			this.tlTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
			this.tlTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
			this.tlTop.Controls.Add(this.lblOpen, 0, 0);
			this.tlTop.Controls.Add(this.lblClose, 0, 1);
			this.tlTop.Controls.Add(this.lblLow, 2, 1);
			this.tlTop.Controls.Add(this.lblDClose, 1, 1);
			this.tlTop.Controls.Add(this.lblDLow, 3, 1);
			this.tlTop.Controls.Add(this.lblDopen, 1, 0);
			this.tlTop.Controls.Add(this.lblHigh, 2, 0);
			this.tlTop.Controls.Add(this.lblDHigh, 3, 0);
			this.tlTop.Controls.Add(this.lblGraph, 0, 2);
			this.tlTop.Controls.Add(this.lblLTPrice, 4, 0);
			this.tlTop.Controls.Add(this.lblVol, 4, 1);
			this.tlTop.Controls.Add(this.lblDVol, 5, 1);
			this.tlTop.Controls.Add(this.lblDLTPrice, 5, 0);
			this.tlTop.Dock = DockStyle.Bottom;
			this.tlTop.Location = new Point(0, 342);
			this.tlTop.Margin = new Padding(0);
			this.tlTop.Name = "tlTop";
			this.tlTop.RowCount = 3;
			this.tlTop.RowStyles.Add(new RowStyle(SizeType.Absolute, 17F));
			this.tlTop.RowStyles.Add(new RowStyle(SizeType.Absolute, 17F));
			this.tlTop.RowStyles.Add(new RowStyle(SizeType.Absolute, 1F));
			this.tlTop.Size = new Size(314, 39);
			this.tlTop.TabIndex = 2;
			// 
			// lblGraph
			// 
			this.lblGraph.Anchor = AnchorStyles.Left;
			this.lblGraph.AutoSize = true;
			this.tlTop.SetColumnSpan(this.lblGraph, 6);
			this.lblGraph.Location = new Point(2, 40);
			this.lblGraph.Margin = new Padding(0);
			this.lblGraph.Name = "lblGraph";
			this.lblGraph.Size = new Size(81, 1);
			this.lblGraph.TabIndex = 48;
			this.lblGraph.TabStop = true;
			this.lblGraph.Text = "lblGraph";
			this.lblGraph.Visible = false;
			// 
			// pnlTable
			// 
			this.pnlTable.AutoSize = true;
			this.pnlTable.BorderStyle = BorderStyle.FixedSingle;
			this.pnlTable.Dock = DockStyle.Fill;
			this.pnlTable.Location = new Point(0, 30);
			this.pnlTable.Margin = new Padding(0);
			this.pnlTable.Name = "pnlTable";
			this.pnlTable.Size = new Size(314, 312);
			this.pnlTable.TabIndex = 3;
			// 
			// TSSummary
			// 
			this.AutoScaleDimensions = new SizeF(6F, 14F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(this.pnlTable);
			this.Controls.Add(this.tlTop);
			this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new Padding(0);
			this.Name = "TSSummary";
			this.ClientSize = new Size(314, 381);
			this.Controls.SetChildIndex(this.ToolBarContainer, 0);
			this.Controls.SetChildIndex(this.tableContainer, 0);
			this.Controls.SetChildIndex(this.tlTop, 0);
			this.Controls.SetChildIndex(this.pnlTable, 0);
			this.tlTop.ResumeLayout(false);
			this.tlTop.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private Core.CLabel lblDLow;
		private Core.CLabel lblLow;
		private Core.CLabel lblDLTPrice;
		private Core.CLabel lblDVol;
		private Core.CLabel lblDHigh;
		private Core.CLabel lblDClose;
		private Core.CLabel lblDopen;
		private Core.CLabel lblVol;
		private Core.CLabel lblHigh;
		private Core.CLabel lblClose;
		private Core.CLabel lblOpen;
		private Core.CTableLayoutPanel tlTop;
		private Core.CPanel pnlTable;
		private Core.CLabel lblLTPrice;
		private LinkLabel lblGraph;
		private System.ComponentModel.IContainer components;
		#endregion


   		
	}
    
}
