using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Core.Table;
using Data;

namespace Prog
{
	/// <summary>
	/// Tick-wise filtered time and sales of one symbol (the view FrmCTXTSFilter hosts and the
	/// workspaces save by token): of the symbol's trades only those whose price differs from the
	/// trade before are listed, newest first, with the tick (price change) beside each.
	/// </summary>
	public class FrmTSFilter : Core.WndFrame
	{
		public int token;
		public Table tbl;
		public TableManager tm;
		// Trade indices (into Trades) of the price changes, oldest first.
		private readonly List<int> ticks = new List<int>();
		private readonly object sync = new object();

		private readonly TableColumn[] cols = new[]
		{
			new TableColumn(lang.Time, 95, 0, true, false),
			new TableColumn(lang.Ltp, 85, 1, true, true, TableDefaults.PriceLight, TableDefaults.PriceDark),
			new TableColumn(lang.Tick, 50, 2, true, true),
			new TableColumn(lang.Volume, 65, 3, true, true)
		};

		public FrmTSFilter(int tok)
		{
			tm = TableManagers.Get(GetType().Name);
			tbl = new Table(tm, cols);
			tbl.PaintCell += tbl_PaintCell;
			AddTableControl(tbl.Grid);
			Core.EventManager.Add(Event.TimeSalestick, UpdateSTS);
			SymbolChanged(tok);
		}

		/// <summary>
		/// Shows another symbol: its trades are read again from the start.
		/// </summary>
		public void SymbolChanged(int tok)
		{
			lock (sync)
			{
				token = tok;
				ticks.Clear();
			}
			tbl.selectedToken = token;
			CaptionText = token > 0 ? Symbols.Symbols.MarketName(token) + lang.Fslash + Symbols.Symbols.Name(token) : "";
			Refill();
		}

		/// <summary>
		/// Adds the price changes among the trades that arrived since the last pass.
		/// </summary>
		private void Scan()
		{
			lock (sync)
			{
				if (token <= 0) return;
				int cnt = Trades.Count(token);
				int from = ticks.Count > 0 ? ticks[ticks.Count - 1] + 1 : 0;
				for (int i = from; i < cnt; i++)
				{
					if (i == 0 || Price(i) != Price(i - 1))
						ticks.Add(i);
				}
			}
		}

		private float Price(int i)
		{
			float f;
			float.TryParse(Trades.Value(token, i, lang.Ltp), out f);
			return f;
		}

		private void Refill()
		{
			Scan();
			tbl.RowCount = ticks.Count;
			tbl.InvalidateTable();
		}

		private void UpdateSTS(object obj)
		{
			if (obj == null) return;
			try
			{
				if ((int)obj != token) return;
				if (InvokeRequired)
					BeginInvoke((MethodInvoker)Refill);
				else
					Refill();
			}
			catch (Exception e)
			{
				AppLogs.Logs.Write(e, "Prog.FrmTSFilter.UpdateSTS");
			}
		}

		private void tbl_PaintCell(PaintCellArgs e)
		{
			int i;
			lock (sync)
			{
				// Row 0 is the newest price change.
				int row = ticks.Count - 1 - e.Row;
				if (row < 0) return;
				i = ticks[row];
			}
			if (e.ID == lang.Tick)
			{
				float d = i > 0 ? Price(i) - Price(i - 1) : 0;
				e.CellValue = d > 0.0f ? lang.UpTick : d.ToString();
				return;
			}
			e.CellValue = Trades.Value(token, i, e.ID);
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			Core.EventManager.Remove(Event.TimeSalestick, UpdateSTS);
			base.OnHandleDestroyed(e);
		}
	}
}
