/*
 * Shows every trade in Data.Trades in a grid, with the newest trade at the top, and updates the
 * grid's row count whenever the "On_TS" event fires. The grid asks for each cell through
 * tbl_PaintCell, which reads that trade's fields when the cell is drawn, so the form keeps no
 * copies of trades. The event subscription made in the constructor is removed when the window
 * handle is destroyed.
 */
using System;
using System.Windows.Forms;
using Core;
using Core.Table;
using Strings;
using Symbols;
namespace Prog
{
	public class FrmAllTimeSales : WndFrame
	{
		public int mid;
		private readonly TableColumn[] cols;

		private Table tbl;
		private TableManager tm;
		public int token;

		public FrmAllTimeSales()
		{
			// cols must be filled before InitializeTable runs, because InitializeTable passes them
			// to the Table.
			cols = new TableColumn[]
				{
				  new TableColumn("Time", 65, 0, true, false),
				  new TableColumn("Bid", 15, 1, true, false),
				  new TableColumn("Lot", 80, 2, true, false),
				  new TableColumn("LTP", 65, 3, true, true, TableDefaults.PriceLight, TableDefaults.PriceDark),
				  new TableColumn("Qty", 50, 4, true, true),
				  new TableColumn("Value", 80, 5, true, true),
				  };
			InitializeComponent();

			InitializeTable();
			EventManager.Add("On_TS", UpdateTS);
			CaptionText = Strings.Strings.Get("#_fat");
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			EventManager.Remove("On_TS", UpdateTS);
			base.OnHandleDestroyed(e);
		}

		private void InitializeTable()
		{
			// Table settings are looked up by the form's type name.
			tm = TableManagers.Get(GetType().Name);
			tbl = new Table(tm, cols);
			tbl.PaintCell += tbl_PaintCell;
			AddTableControl(tbl.Grid);
		}

		private ToolStripItem[] MkToolBarRight()
		{
			var itm = new CToolButton("", "Select Symbol", NullEventSource.Source);
			itm.Click += SelectSymbol;
			return new ToolStripItem[] { itm, };
		}

		private void SelectSymbol(object sender, EventArgs e)
		{
			int ids = SelectMarketDialog.Show();
			mid = ids;
			SetCaption();
		}

		private void SetCaption()
		{
			string ss = Strings.Strings.Get("#_fat") + " - ";
			CaptionText = ss;
		}

		private void UpdateTS(object obj)
		{
			// The event may be raised off the UI thread, so Invoke runs the same two steps on the
			// UI thread and waits for them to finish.
			if (InvokeRequired)
			{
				object v = Invoke(new MethodInvoker(() =>
				{
					tbl.RowCount = Data.Trades.Count();
					tbl.InvalidateTable();
				}));
				return;
			}

			tbl.RowCount = Data.Trades.Count();
			tbl.InvalidateTable();
		}

		private void tbl_PaintCell(PaintCellArgs e)
		{
			string val = "";
			// Rows map to trades in reverse order: with RowCount 10, row 0 reads trade 10 and row
			// 9 reads trade 1.
			int tradeNo = tbl.RowCount - e.Row;
			int idx = 0;
			if (e.ID == "Value")
			{
				// Value is computed here, not read from the trade: LTP 101.5 and Qty 20 give 2030,
				// shown as "2,030".
				double ltp = Convert.ToDouble(Data.Trades.Value(tradeNo, "LTP"));
				double qty = Convert.ToDouble(Data.Trades.Value(tradeNo, "Qty"));
				double vl = ltp * qty;
				val = vl.ToString("#,##0");
			}
			else if (e.ID == "Bid")
			{
				// If Symbol does not parse, idx stays 0 and MarketName is called with 0.
				bool b = int.TryParse(Data.Trades.Value(tradeNo, "Symbol"), out idx);
				val = Symbols.Symbols.MarketName(idx);
			}
			else if (e.ID == "Lot")
			{
				val = Data.Trades.Value(tradeNo, e.ID);
			}
			else
			{
				val = Data.Trades.Value(tradeNo, e.ID);
			}

			e.CellValue = val;
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FrmAllTimeSales
			// 
			this.Name = "FrmAllTimeSales";
			this.ClientSize = new System.Drawing.Size(378, 309);
			this.ResumeLayout(false);
        }
    }
}
