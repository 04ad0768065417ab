/*
 * Shows a list of scrip tokens in a grid, where row i is the token at position i of the list
 * passed in. Cells are filled on demand from Symbol.Value, and cells whose column ID matches one
 * prefix are coloured and given a percent suffix. Selecting a row stores the token on the row
 * context menu and raises a symbol-selected event. Double-clicking opens a detail quote window
 * when that feature is accepted.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Core;
using Core.Table;
using Data;

namespace Controls
{
    // Inside the namespace, so that Strings names the Strings class (its keys), not the namespace.
    using Strings;

    public partial class HMScripList : UserControl
    {
        TableColumn[] col = {new TableColumn(Strings.TableHeaderQuote,150, 0, true, false),
                                    new TableColumn(Strings.TableHeaderLTP,65, 1, true, TableDefaults.PriceLight, TableDefaults.PriceDark),
                                    new TableColumn(Strings.TableHeaderChg,60, 2, true, true)};
        

        /// <summary>
        /// Holds the caller's list itself, not a copy, so painting reads the caller's current
        /// contents; the row count is only set at load.
        /// </summary>
        private List<int> Tokens;

        public HMScripList(List<int> toks)
        {
            Tokens = toks;
            InitializeComponent();
            TableCreation();
        }

        TableManager tm;
        Table tbl;

        private void TableCreation()
        {
            tm = TableManagers.Get();
            tbl = new Table(tm, col);
            tbl.PaintCell += new Table.OnPaintCell(tbl_PaintCell);
            tbl.DoubleClick += new Table.OnCellDoubleClick(tbl_DoubleClick);

            tbl.RowSelectionChanged += new Table.OnRowSelectionChanged(tbl_RowSelectionChanged);

            cMenuSym = new SymCMenu();
            tbl.ContextMenuStripRow = cMenuSym.MkMenu();

            Controls.Add(tbl.Grid);
        }

        SymCMenu cMenuSym;
        private void tbl_RowSelectionChanged(int rowIndex)
        {
            // Keeps rowIndex within the list, so an empty or null list makes selection do nothing.
            if (rowIndex < 0 || Tokens == null || (Tokens.Count <= 0) || rowIndex >= Tokens.Count)
            {
                return;
            }
            int tok = Tokens[rowIndex];
            // Non-positive tokens are skipped, so the menu keeps its previous token and no event
            // is raised.
            if (tok <= 0)
            {
                return;
            }
            cMenuSym.selectedToken = tok;
            EventManager.Invoke(Strings.EventSymbolSelected, tok);
        }

        private void tbl_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0 || Tokens == null || (Tokens.Count <= 0) || rowIndex >= Tokens.Count)
            {
                return;
            }
            int tok = Tokens[rowIndex];
            ShowDetailQuote(tok);
        }

        void ShowDetailQuote(int t)
        {
            if (!FeatureMaster.Accepted(Strings.FeatureQuote))
            {
                return;
            }
            WorkSpace.Manager.Create(Strings.WinDetailQuote, t, WindowsBound.Get(Strings.WinDetailQuote));
        }

        void tbl_PaintCell(PaintCellArgs e)
        {
            // The same bounds check as selection, so rows beyond the list stay blank.
            if (e.Row < 0 || Tokens == null || (Tokens.Count <= 0) || e.Row >= Tokens.Count)
            {
                return;
            }
            string cell = string.Empty;
            cell = Symbol.Value(Tokens[e.Row], e.ID);
            // For these cells, for example "-1.25" gets the down colour and "1.5" the up colour,
            // while "0.00" keeps the default colour; each becomes "…%".
            if (e.ID.StartsWith(ViewProvider.QuoteMenuItem(7397)))
            {
                if (cell.StartsWith(Strings.Negative))
                {
                    e.TextColor = TableDefaults.ChangeDownColor;
                }
                else if (!cell.StartsWith(Strings.Zero) && !cell.StartsWith(ViewProvider.QuoteMenuItem(2305)))
                {
                    e.TextColor = TableDefaults.ChangeUpColor;
                }
                cell += Strings.Percentage;
            }
            e.CellValue = cell;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // A null list gives zero rows.
            tbl.RowCount = Tokens == null ? 0 : Tokens.Count;
            tbl.InvalidateTable();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
        }
    }

}
