/*
 * Shows a market's index constituents in two grids: stocks whose change is zero or higher, and
 * stocks that are falling, each with its weightage and beta. Choosing a market in the combo box
 * reads that market's weightage file. Each symbol name is turned into a token, its weightage and
 * beta are stored under that token, and the token goes into one of two lists by the sign of its
 * live change. The lists are sorted by weightage and drive the grids, so row i of a grid paints
 * the token at index i of its list. An external event refreshes the index header and the grid row
 * counts.
 */
using AppLogs;
using Core;
using Core.Table;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Controls
{
	public class WeightageandBeta : WndFrame
	{
		private IContainer components;

		private CTableLayoutPanel tableLayoutPanel1;

		private CPanel Pnlposwt;

		private CLabel lblInd;

		private CPanel Pnlngwt;

		private CFlowLayoutPanel flowLayoutPanel1;

		private CLabel lblChg;

		private CTableLayoutPanel tableLayoutPanel2;

		private CLabel lbltot1;

		private CLabel lblNote;

		private ComboBox Cbowtage;

		/// <summary>
		/// Market id of the current combo selection; it is set even when the market turns out to be
		/// inactive, and TableInvalidate reads it to pick the index header.
		/// </summary>
		private int _mid;

		/// <summary>
		/// Folder-like prefix of the weightage file; Fileprocess completes it with the market id
		/// and a fixed suffix.
		/// </summary>
		private readonly string _path = LoginManager.AllUsersPath + ViewProvider.QuoteMenuItem(9350);

		private Core.Table.TableManager _tmpos;

		private Core.Table.TableManager _tmneg;

		private Core.Table.Table _tblpos;

		private Core.Table.Table _tblneg;

		private readonly Sorter _st;

		/// <summary>
		/// Tokens in display order for the rising grid; the row index is the list index, which both
		/// the paint handlers and the selection handlers rely on.
		/// </summary>
		private readonly List<int> _pos;

		private readonly List<int> _neg;

		/// <summary>
		/// Weightage and beta per token, rebuilt from the file. Every token placed in the two lists
		/// by Fileprocess is also a key here, which the sort comparers need because they index it
		/// without checking.
		/// </summary>
		private readonly Dictionary<int, Weightage> _weightageBeta;

		/// <summary>
		/// The first argument of each column is the same QuoteMenuItem key that PaintValue compares
		/// against e.ID to choose a cell's text.
		/// </summary>
		private TableColumn[] colpos = new TableColumn[]
		{
			new TableColumn(ViewProvider.QuoteMenuItem(9308), 170, 0, true, false),
			new TableColumn(ViewProvider.QuoteMenuItem(1785), 65, 1, true, true, TableDefaults.PriceLight, TableDefaults.PriceDark),
			new TableColumn(ViewProvider.QuoteMenuItem(9317), 65, 2, true, true, Color.FromArgb(225, 255, 225), Color.FromArgb(200, 255, 200)),
			new TableColumn(ViewProvider.QuoteMenuItem(7397), 65, 3, false, true),
			new TableColumn(ViewProvider.QuoteMenuItem(9363), 70, 4, false, true, Color.FromArgb(225, 255, 225), Color.FromArgb(200, 255, 200)),
			new TableColumn(ViewProvider.QuoteMenuItem(9341), 65, 5, true, true)
		};

		private TableColumn[] colneg = new TableColumn[]
		{
			new TableColumn(ViewProvider.QuoteMenuItem(9308), 170, 0, true, false),
			new TableColumn(ViewProvider.QuoteMenuItem(1785), 65, 1, true, true, TableDefaults.PriceLight, TableDefaults.PriceDark),
			new TableColumn(ViewProvider.QuoteMenuItem(9317), 65, 3, true, true, Color.FromArgb(255, 210, 195), Color.FromArgb(255, 200, 180)),
			new TableColumn(ViewProvider.QuoteMenuItem(7397), 65, 3, false, true),
			new TableColumn(ViewProvider.QuoteMenuItem(9376), 70, 4, false, true, Color.FromArgb(255, 210, 195), Color.FromArgb(255, 200, 180)),
			new TableColumn(ViewProvider.QuoteMenuItem(9341), 65, 5, true, true)
		};

		private readonly SymCMenu _cMenuSym = new SymCMenu();

		/// <summary>
		/// Serialises UpdateSTS refreshes so two event callbacks never run TableInvalidate at the
		/// same time.
		/// </summary>
		private object lk = new object();

		public WeightageandBeta()
		{
			// Controls must exist before TableCreation adds the grids to the panels. ComboLoad
			// only adds items, so no market is chosen until OnLoad sets SelectedIndex.
			this.InitializeComponent();
			this._st = new Sorter();
			this._pos = new List<int>();
			this._neg = new List<int>();
			this._weightageBeta = new Dictionary<int, Weightage>();
			this.TableCreation();
			this.ComboLoad();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.tableLayoutPanel1 = new CTableLayoutPanel(this.components);
			this.Pnlposwt = new CPanel();
			this.Pnlngwt = new CPanel();
			this.Cbowtage = new ComboBox();
			this.tableLayoutPanel2 = new CTableLayoutPanel(this.components);
			this.lbltot1 = new CLabel();
			this.lblNote = new CLabel();
			this.flowLayoutPanel1 = new CFlowLayoutPanel(this.components);
			this.lblInd = new CLabel();
			this.lblChg = new CLabel();
			this.tableContainer.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			base.SuspendLayout();
			this.ToolBarContainer.Size = new Size(667, 28);

			this.tableContainer.Controls.Add(this.tableLayoutPanel1);
			this.tableContainer.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.tableContainer.Location = new Point(0, 28);
			this.tableContainer.Margin = new Padding(0);
			this.tableContainer.Size = new Size(667, 216);
			this.tableLayoutPanel1.ColumnCount = 2;
			int item = this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			item = this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel1.Controls.Add(this.Pnlposwt, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.Pnlngwt, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.Cbowtage, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 0);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(2, 2);
			this.tableLayoutPanel1.Margin = new Padding(0);
			this.tableLayoutPanel1.Name = ViewProvider.QuoteMenuItem(694);
			this.tableLayoutPanel1.RowCount = 3;
			item = this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25f));
			item = this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			item = this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 17f));
			this.tableLayoutPanel1.Size = new Size(663, 212);
			this.tableLayoutPanel1.TabIndex = 0;
			this.Pnlposwt.BorderStyle = BorderStyle.FixedSingle;
			this.Pnlposwt.Dock = DockStyle.Fill;
			this.Pnlposwt.Location = new Point(0, 25);
			this.Pnlposwt.Margin = new Padding(0, 0, 3, 0);
			this.Pnlposwt.Name = ViewProvider.QuoteMenuItem(8903);
			this.Pnlposwt.Size = new Size(328, 170);
			this.Pnlposwt.TabIndex = 1;
			this.Pnlngwt.BorderStyle = BorderStyle.FixedSingle;
			this.Pnlngwt.Dock = DockStyle.Fill;
			this.Pnlngwt.Location = new Point(331, 25);
			this.Pnlngwt.Margin = new Padding(0);
			this.Pnlngwt.Name = ViewProvider.QuoteMenuItem(8920);
			this.Pnlngwt.Size = new Size(332, 170);
			this.Pnlngwt.TabIndex = 3;
			this.Cbowtage.Anchor = AnchorStyles.Right;
			this.Cbowtage.DropDownStyle = ComboBoxStyle.DropDownList;
			this.Cbowtage.FormattingEnabled = true;
			this.Cbowtage.Location = new Point(593, 1);
			this.Cbowtage.Margin = new Padding(0);
			this.Cbowtage.Name = ViewProvider.QuoteMenuItem(8935);
			this.Cbowtage.Size = new Size(70, 22);
			this.Cbowtage.TabIndex = 0;
			this.Cbowtage.SelectedIndexChanged += new EventHandler(this.Cbowtage_SelectedIndexChanged);
			this.tableLayoutPanel2.ColumnCount = 2;
			item = this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			item = this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel2.Controls.Add(this.lbltot1, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.lblNote, 0, 0);
			this.tableLayoutPanel2.Dock = DockStyle.Fill;
			this.tableLayoutPanel2.Location = new Point(0, 195);
			this.tableLayoutPanel2.Margin = new Padding(0);
			this.tableLayoutPanel2.Name = ViewProvider.QuoteMenuItem(8952);
			this.tableLayoutPanel2.RowCount = 1;
			item = this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			this.tableLayoutPanel2.Size = new Size(331, 17);
			this.tableLayoutPanel2.TabIndex = 9;
			this.lbltot1.Anchor = AnchorStyles.Right;
			this.lbltot1.AutoEllipsis = true;
			this.lbltot1.AutoSize = true;
			this.lbltot1.Font = new Font(ViewProvider.QuoteMenuItem(729), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lbltot1.Location = new Point(331, 0);
			this.lbltot1.Margin = new Padding(0);
			this.lbltot1.Name = ViewProvider.QuoteMenuItem(8987);
			this.lbltot1.Size = new Size(0, 16);
			this.lbltot1.TabIndex = 6;
			this.lbltot1.TextAlign = ContentAlignment.MiddleRight;
			this.lbltot1.Visible = false;
			this.lblNote.Anchor = AnchorStyles.Left;
			this.lblNote.AutoEllipsis = true;
			this.lblNote.AutoSize = true;
			this.lblNote.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblNote.ForeColor = Color.Blue;
			this.lblNote.Location = new Point(3, 1);
			this.lblNote.Name = ViewProvider.QuoteMenuItem(9002);
			this.lblNote.Size = new Size(135, 14);
			this.lblNote.TabIndex = 8;
			this.lblNote.Text = ViewProvider.QuoteMenuItem(9017);
			this.lblNote.TextAlign = ContentAlignment.MiddleLeft;
			this.flowLayoutPanel1.Controls.Add(this.lblInd);
			this.flowLayoutPanel1.Controls.Add(this.lblChg);
			this.flowLayoutPanel1.Dock = DockStyle.Fill;
			this.flowLayoutPanel1.Font = new Font(ViewProvider.QuoteMenuItem(729), 8.25f);
			this.flowLayoutPanel1.Location = new Point(0, 0);
			this.flowLayoutPanel1.Margin = new Padding(0);
			this.flowLayoutPanel1.Name = ViewProvider.QuoteMenuItem(6935);
			this.flowLayoutPanel1.Size = new Size(331, 25);
			this.flowLayoutPanel1.TabIndex = 0;
			this.flowLayoutPanel1.WrapContents = false;
			this.lblInd.Anchor = AnchorStyles.Left;
			this.lblInd.AutoSize = true;
			this.lblInd.Font = new Font(ViewProvider.QuoteMenuItem(729), 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblInd.Location = new Point(0, 0);
			this.lblInd.Margin = new Padding(0);
			this.lblInd.Name = ViewProvider.QuoteMenuItem(9062);
			this.lblInd.Size = new Size(0, 19);
			this.lblInd.TabIndex = 2;
			this.lblInd.TextAlign = ContentAlignment.MiddleLeft;
			this.lblChg.Anchor = AnchorStyles.Left;
			this.lblChg.AutoSize = true;
			this.lblChg.Font = new Font(ViewProvider.QuoteMenuItem(729), 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblChg.Location = new Point(0, 0);
			this.lblChg.Margin = new Padding(0);
			this.lblChg.Name = ViewProvider.QuoteMenuItem(9075);
			this.lblChg.Size = new Size(0, 19);
			this.lblChg.TabIndex = 0;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Name = ViewProvider.QuoteMenuItem(9088);
			base.Size = new Size(667, 244);
			this.tableContainer.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			base.ResumeLayout(false);
		}

		private void TableCreation()
		{
			// Both managers are fetched with the same type-name key.
			this._tmpos = TableManagers.Get(base.GetType().Name);
			this._tmneg = TableManagers.Get(base.GetType().Name);
			this._tblpos = new Core.Table.Table(this._tmpos, this.colpos);
			this._tblneg = new Core.Table.Table(this._tmneg, this.colneg);
			this._tblpos.PaintCell += new Core.Table.Table.OnPaintCell(this.tblpos_PaintCell);
			this._tblneg.PaintCell += new Core.Table.Table.OnPaintCell(this.tblneg_PaintCell);
			this._tblpos.RowSelectionChanged += new Core.Table.Table.OnRowSelectionChanged(this.tblpos_RowSelectionChanged);
			this._tblneg.RowSelectionChanged += new Core.Table.Table.OnRowSelectionChanged(this.tblneg_RowSelectionChanged);
			this._tblpos.DoubleClick += new Core.Table.Table.OnCellDoubleClick(this.tblpos_DoubleClick);
			this._tblneg.DoubleClick += new Core.Table.Table.OnCellDoubleClick(this.tblneg_DoubleClick);
			// Each grid gets its own menu from the one SymCMenu, whose selectedToken both
			// selection handlers update.
			this._tblpos.ContextMenuStripRow = this._cMenuSym.MkMenu();
			this._tblneg.ContextMenuStripRow = this._cMenuSym.MkMenu();
			this.Pnlposwt.Controls.Add(this._tblpos.Grid);
			this.Pnlngwt.Controls.Add(this._tblneg.Grid);
		}

		private void tblpos_RowSelectionChanged(int rowIndex)
		{
			// The range check guards against grid rows outside the current list. Tokens of 0 or
			// less, such as those from blank symbol names in gettoken, are never published.
			if (rowIndex >= 0 && rowIndex < this._pos.Count)
			{
				int token = this._pos[rowIndex];
				if (token > 0)
				{
					this._cMenuSym.selectedToken = token;
					this._tblpos.selectedToken = token;
					EventManager.Invoke(ViewProvider.QuoteMenuItem(2379), token);
				}
			}
		}

		private void tblneg_RowSelectionChanged(int rowIndex)
		{
			if (rowIndex >= 0 && rowIndex < this._neg.Count)
			{
				int token = this._neg[rowIndex];
				if (token > 0)
				{
					this._cMenuSym.selectedToken = token;
					this._tblneg.selectedToken = token;
					EventManager.Invoke(ViewProvider.QuoteMenuItem(2379), token);
				}
			}
		}

		private void tblpos_DoubleClick(int rowIndex)
		{
			if (rowIndex >= 0 && this._pos != null && this._pos.Count > 0 && rowIndex < this._pos.Count)
			{
				int token = this._pos[rowIndex];
				this.ShowDetailQuote(token);
			}
		}

		private void tblneg_DoubleClick(int rowIndex)
		{
			if (rowIndex >= 0 && this._neg != null && this._neg.Count > 0 && rowIndex < this._neg.Count)
			{
				int token = this._neg[rowIndex];
				this.ShowDetailQuote(token);
			}
		}

		private void ShowDetailQuote(int t)
		{
			// The detail window opens only when the feature check passes; otherwise a double-click
			// does nothing.
			if (FeatureMaster.Accepted(ViewProvider.QuoteMenuItem(2315)))
			{
				WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(2342), t, WindowsBound.Get(ViewProvider.QuoteMenuItem(2342)));
			}
		}

		private void ComboLoad()
		{
			this.Cbowtage.Items.Clear();
			// Item i holds the name of broker market i, so a combo index maps straight back
			// through UC.GetBrokerMktID in Cbowtage_SelectedIndexChanged.
			for (int i = 0; i < UC.GetBrokerMktCount(); i++)
			{
				int index = this.Cbowtage.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(i)).ToString());
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (this.Cbowtage.Items.Count > 0)
			{
				// The default exchange id is used as a combo index only when it is in range, else
				// the first market. Changing the selection from -1 fires SelectedIndexChanged and
				// loads the file.
				if (this.Cbowtage.Items.Count > LoginManager.SetDefaultExchangeID)
				{
					this.Cbowtage.SelectedIndex = LoginManager.SetDefaultExchangeID;
				}
				else
				{
					this.Cbowtage.SelectedIndex = 0;
				}
			}
			EventManager.Add(ViewProvider.QuoteMenuItem(9121), new EventManager.CommandEventHandler(this.UpdateSTS));
			Logs.WriteFeatureCount(ViewProvider.QuoteMenuItem(40));
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			// Pairs with the Add in OnLoad, so refreshes stop once the window handle is gone.
			EventManager.Remove(ViewProvider.QuoteMenuItem(9121), new EventManager.CommandEventHandler(this.UpdateSTS));
			base.OnHandleDestroyed(e);
		}

		private void UpdateSTS(object obj)
		{
			int num;
			// A payload that is not a positive integer, including text that fails to parse and so
			// leaves 0, causes no refresh.
			int.TryParse(obj.ToString(), out num);
			if (num <= 0)
			{
				return;
			}
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this.lk, ref lockTaken);
				this.TableInvalidate();
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this.lk);
				}
			}
		}

		private void Cbowtage_SelectedIndexChanged(object sender, EventArgs e)
		{
			int selectedIndex = this.Cbowtage.SelectedIndex;
			if (selectedIndex < 0)
			{
				return;
			}
			this._mid = UC.GetBrokerMktID(selectedIndex);
			string marketName = UC.GetMarketName(this._mid);
			// For an inactive market only a message is shown, so the grids and stored weightages
			// stay as they were.
			if (!UC.IsActiveMarket(this._mid))
			{
				string text = Strings.Strings.Get(ViewProvider.QuoteMenuItem(7881)) + ViewProvider.QuoteMenuItem(6686) + marketName + ViewProvider.QuoteMenuItem(6686) + Strings.Strings.Get(ViewProvider.QuoteMenuItem(7902));
				ConfirmBox.Show(text);
			}
			else
			{
				this.Fileprocess();
			}
		}

		private void Fileprocess()
		{
			string path = this._path + this._mid + ViewProvider.QuoteMenuItem(9140);
			// The dictionary is emptied before the file checks, but the row lists are cleared only
			// once there is content. With a missing or empty file the old rows remain, and
			// PaintValue leaves them blank because their tokens are gone.
			this._weightageBeta.Clear();
			if (!File.Exists(path))
			{
				return;
			}
			string text = File.ReadAllText(path);
			if (text == "")
			{
				return;
			}
			string[] lines = text.Split(new string[]
			{
				ViewProvider.QuoteMenuItem(1740)
			}, StringSplitOptions.RemoveEmptyEntries);
			this._pos.Clear();
			this._neg.Clear();
			for (int i = 0; i < lines.Length; i++)
			{
				string[] fields = lines[i].Split(new string[]
				{
					ViewProvider.QuoteMenuItem(2625)
				}, StringSplitOptions.RemoveEmptyEntries);
				// A line needs at least symbol, weightage and beta. Unparsable numbers become 0.
				if (fields.Length >= 3)
				{
					int token = this.gettoken(fields[0]);
					float weightage;
					float.TryParse(fields[1], out weightage);
					float beta;
					float.TryParse(fields[2], out beta);
					// A repeated symbol keeps its first weightage and beta, but its token is still
					// added to a list again, so it shows in two rows.
					if (!this._weightageBeta.ContainsKey(token))
					{
						this._weightageBeta.Add(token, new Weightage(token, weightage, beta));
					}
					float change;
					float.TryParse(Data.Symbol.Value(token, ViewProvider.QuoteMenuItem(7397)), out change);
					// A change of exactly 0, or one that fails to parse, counts as rising.
					if (change >= 0f)
					{
						this._pos.Add(token);
					}
					if (change < 0f)
					{
						this._neg.Add(token);
					}
				}
			}
			this._st.InsertionSort<int>(this._pos, new Comparison<int>(this.SortleaderDesc));
			this._st.InsertionSort<int>(this._neg, new Comparison<int>(this.SortlaggardsAsc));
			// Invoke runs the refresh on the control's UI thread.
			base.Invoke(new MethodInvoker(() =>
			{
				this.TableInvalidate();
			}));
		}

		private int gettoken(string symName)
		{
			if (symName == "")
			{
				return 0;
			}
			return Symbols.Symbols.Token(this._mid, symName, ViewProvider.QuoteMenuItem(2310));
		}

		/// <summary>
		/// Rebuilds both lists from the stored entries by impact, which is weightage times change,
		/// rather than by change alone. It also updates each entry's price and impact, so a 2.0
		/// weightage with a -1.5 change gives an impact of -3.0 and goes into the falling list.
		/// </summary>
		private void Tablepopulate()
		{
			this._pos.Clear();
			this._neg.Clear();
			float gainTotal = 0f;
			float lossTotal = 0f;
			foreach (Weightage current in this._weightageBeta.Values)
			{
				int token = current.token;
				float ltp;
				float.TryParse(Data.Symbol.Value(token, ViewProvider.QuoteMenuItem(1785)), out ltp);
				float change;
				float.TryParse(Data.Symbol.Value(token, ViewProvider.QuoteMenuItem(7397)), out change);
				float impact = current.weightage * change;
				current.price = ltp;
				current.impact = impact;
				if (impact >= 0f)
				{
					this._pos.Add(token);
					gainTotal += impact;
				}
				if (impact < 0f)
				{
					this._neg.Add(token);
					lossTotal += impact;
				}
			}
			this._st.InsertionSort<int>(this._pos, new Comparison<int>(this.SortleaderDesc));
			this._st.InsertionSort<int>(this._neg, new Comparison<int>(this.SortlaggardsAsc));
			base.Invoke(new MethodInvoker(() =>
			{
				this.TableInvalidate();
			}));
		}

		/// <summary>
		/// Returns y's weightage compared with x's, so larger weightages sort first. With x at 2.5
		/// and y at 1.0 the result is negative and x comes first.
		/// </summary>
		private int SortleaderDesc(int x, int y)
		{
			float weightage = this._weightageBeta[x].weightage;
			float weightage2 = this._weightageBeta[y].weightage;
			return weightage2.CompareTo(weightage);
		}

		/// <summary>
		/// Uses the same comparison as SortleaderDesc, so the falling list is also ordered largest
		/// weightage first.
		/// </summary>
		private int SortlaggardsAsc(int x, int y)
		{
			float weightage = this._weightageBeta[x].weightage;
			float weightage2 = this._weightageBeta[y].weightage;
			return weightage2.CompareTo(weightage);
		}

		private void TableInvalidate()
		{
			string indexName = "";
			string indexLabel = "";
			// Only market ids 1 and 2 choose an index name; any other id leaves both the name and
			// the label empty.
			if (this._mid == 1)
			{
				indexName = ViewProvider.QuoteMenuItem(9155);
				indexLabel = ViewProvider.QuoteMenuItem(9155);
			}
			else if (this._mid == 2)
			{
				indexName = (indexLabel = ViewProvider.QuoteMenuItem(9172));
			}
			int indexPos = Data.Index.IndexPosition(indexName);
			this.lblInd.Text = indexLabel + ViewProvider.QuoteMenuItem(9185) + Data.Index.Value(indexPos, ViewProvider.QuoteMenuItem(9190)) + ViewProvider.QuoteMenuItem(9227);
			float change;
			float.TryParse(Data.Index.Value(indexPos, ViewProvider.QuoteMenuItem(9234)), out change);
			this.lblChg.Text = change.ToString(ViewProvider.QuoteMenuItem(2256)) + ViewProvider.QuoteMenuItem(9259) + Data.Index.Value(indexPos, ViewProvider.QuoteMenuItem(9262)) + ViewProvider.QuoteMenuItem(9303);
			// A change of exactly 0 leaves the label's previous colour in place.
			if (change > 0f)
			{
				this.lblChg.ForeColor = TableDefaults.ChangeUpColor;
			}
			else if (change < 0f)
			{
				this.lblChg.ForeColor = TableDefaults.ChangeDownColor;
			}
			if (this._tblpos != null && this._pos != null)
			{
				// Setting RowCount to the list size keeps the paint handlers' row indexes inside
				// the list.
				this._tblpos.RowCount = this._pos.Count;
				this._tblpos.InvalidateTable();
			}
			if (this._tblneg != null && this._neg != null)
			{
				this._tblneg.RowCount = this._neg.Count;
				this._tblneg.InvalidateTable();
			}
		}

		private void tblpos_PaintCell(PaintCellArgs e)
		{
			if (e.Row < 0 || this._pos == null || this._pos.Count <= 0 || e.Row >= this._pos.Count)
			{
				return;
			}
			this.PaintValue(e, this._pos);
		}

		private void tblneg_PaintCell(PaintCellArgs e)
		{
			if (e.Row < 0 || this._neg == null || this._neg.Count <= 0 || e.Row >= this._neg.Count)
			{
				return;
			}
			this.PaintValue(e, this._neg);
		}

		private void PaintValue(PaintCellArgs e, List<int> val)
		{
			string cellValue = "";
			// Row-to-token mapping; a token missing from the dictionary returns before CellValue
			// is touched.
			int key = val[e.Row];
			if (this._weightageBeta == null || !this._weightageBeta.ContainsKey(key))
			{
				return;
			}
			if (e.ID == ViewProvider.QuoteMenuItem(9308))
			{
				cellValue = Symbols.Symbols.Name(key);
			}
			else if (e.ID == ViewProvider.QuoteMenuItem(1785))
			{
				cellValue = Data.Symbol.Value(key, ViewProvider.QuoteMenuItem(1785));
			}
			else if (e.ID == ViewProvider.QuoteMenuItem(9317))
			{
				cellValue = this._weightageBeta[key].weightage.ToString(ViewProvider.QuoteMenuItem(9336));
			}
			else if (e.ID == ViewProvider.QuoteMenuItem(9341))
			{
				cellValue = this._weightageBeta[key].beta.ToString(ViewProvider.QuoteMenuItem(9336));
			}
			// Columns not matched above, such as change and impact, get an empty string.
			e.CellValue = cellValue;
		}
	}
}
