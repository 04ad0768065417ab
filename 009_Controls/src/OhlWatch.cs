using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Core;
using Core.Table;
using Data;

namespace Controls
{
    /// <summary>
    /// The open-high-low watch: for each symbol of a list (or of the cash market when no list is
    /// given) its open, high, low and last price, flagged where the day opened at its high or at
    /// its low. Rows repaint as the feed updates the symbols.
    /// </summary>
    public class OhlWatch : UserControl
    {
        private const string FlagColumn = "OHL";
        private const string OpenIsHigh = "O=H";
        private const string OpenIsLow = "O=L";

        TableColumn[] col = {new TableColumn("TickerName", 120, 0, true, false),
                                    new TableColumn("OPEN", 70, 1, true, true),
                                    new TableColumn("HIGH", 70, 2, true, true),
                                    new TableColumn("LOW", 70, 3, true, true),
                                    new TableColumn("PRICE", 70, 4, true, TableDefaults.PriceLight, TableDefaults.PriceDark),
                                    new TableColumn(FlagColumn, 50, 5, true, false)};

        private readonly List<int> Tokens;
        private readonly string ListName;
        TableManager tm;
        Table tbl;
        SymCMenu cMenuSym;

        /// <summary>The cash market's symbols.</summary>
        public OhlWatch() : this(Symbols.Symbols.CashTokens(), null)
        {
        }

        /// <summary>The symbols of a watch list; the name is the list's.</summary>
        public OhlWatch(List<int> toks, string name)
        {
            Tokens = toks ?? new List<int>();
            ListName = name;
            tm = TableManagers.Get();
            tbl = new Table(tm, col);
            tbl.PaintCell += new Table.OnPaintCell(tbl_PaintCell);
            tbl.RowSelectionChanged += new Table.OnRowSelectionChanged(tbl_RowSelectionChanged);
            cMenuSym = new SymCMenu();
            tbl.ContextMenuStripRow = cMenuSym.MkMenu();
            Controls.Add(tbl.Grid);
            EventManager.Add(Command.UPDATE_SYMBOL, new EventManager.CommandEventHandler(SymbolUpdated));
        }

        /// <summary>"O=H" when the day opened at its high, "O=L" at its low, else empty.</summary>
        public static string Flag(string open, string high, string low)
        {
            if (string.IsNullOrEmpty(open) || open == high && open == low)
                return "";
            if (open == high)
                return OpenIsHigh;
            if (open == low)
                return OpenIsLow;
            return "";
        }

        private void tbl_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= Tokens.Count || Tokens[rowIndex] <= 0)
                return;
            cMenuSym.selectedToken = Tokens[rowIndex];
        }

        void tbl_PaintCell(PaintCellArgs e)
        {
            if (e.Row < 0 || e.Row >= Tokens.Count)
                return;
            int tok = Tokens[e.Row];
            if (e.ID == FlagColumn)
            {
                e.CellValue = Flag(Symbol.Value(tok, "OPEN"), Symbol.Value(tok, "HIGH"), Symbol.Value(tok, "LOW"));
                if (e.CellValue == OpenIsHigh)
                    e.TextColor = TableDefaults.ChangeDownColor;
                else if (e.CellValue == OpenIsLow)
                    e.TextColor = TableDefaults.ChangeUpColor;
                return;
            }
            e.CellValue = Symbol.Value(tok, e.ID);
        }

        private void SymbolUpdated(object obj)
        {
            if (!(obj is int) || IsDisposed)
                return;
            int row = Tokens.IndexOf((int)obj);
            if (row >= 0)
                tbl.InvalidateRow(row);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The feed sends trades for the symbols that windows hold.
            WL.TList.AddToken(Tokens);
            tbl.RowCount = Tokens.Count;
            tbl.InvalidateTable();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            EventManager.Remove(Command.UPDATE_SYMBOL, new EventManager.CommandEventHandler(SymbolUpdated));
            WL.TList.RemoveToken(Tokens);
            base.OnHandleDestroyed(e);
        }
    }
}
