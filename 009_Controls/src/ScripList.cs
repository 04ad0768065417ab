/*
 * Shows a grid of symbol tokens taken from SList.ScripList, with one row per token and cell text
 * read through Data.Symbol.Value. TableCreation wires the table's paint, double-click and
 * row-selection callbacks and adds the grid to the control. OnLoad subscribes UpdateScripList to
 * two EventManager events, and OnHandleDestroyed removes both subscriptions. Each event refreshes
 * the row count and the parent's caption on the control's thread. Selecting a row publishes its
 * token and passes it to the context menu; double-clicking opens a detail window if a feature
 * check passes.
 */
using System;
using System.Windows.Forms;
using Core;

namespace Controls
{
    public class ScripList : UserControl
    {

        private Core.Table.Table tbl;
        private Core.Table.TableManager tm;
        /// <summary>
        /// Hold the last two-element string array received by UpdateScripList; TableInvalidate
        /// joins them into the parent's caption.
        /// </summary>
        private String sec = "";
        private String type = "";
        Core.Table.TableColumn[] col = new Core.Table.TableColumn[] 
                                       {
                                           new Core.Table.TableColumn(ViewProvider.QuoteMenuItem(9308), 150, 0, true, false),
                                           new Core.Table.TableColumn(ViewProvider.QuoteMenuItem(1785), 65, 1, true, Core.Table.TableDefaults.PriceLight, Core.Table.TableDefaults.PriceDark),
                                           new Core.Table.TableColumn(ViewProvider.QuoteMenuItem(7431), 60, 2, true, true)
                                       };


        SymCMenu cMenuSym = new SymCMenu();

        public ScripList()
        {
            InitializeComponent();

            TableCreation();
        }

        #region "Component Designer generated code"
 
        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;
 
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion

        private void TableCreation()
        {
            tm = Core.Table.TableManagers.Get();
            // The table gets its manager from the shared TableManagers.Get() and uses the three
            // columns above.
            tbl = new Core.Table.Table(tm, col);
            tbl.PaintCell += new Core.Table.Table.OnPaintCell(tbl_PaintCell);
            tbl.DoubleClick += new Core.Table.Table.OnCellDoubleClick(tbl_DoubleClick);
            tbl.RowSelectionChanged += new Core.Table.Table.OnRowSelectionChanged(tbl_RowSelectionChanged);

            // The row menu reads cMenuSym.selectedToken, which tbl_RowSelectionChanged keeps set
            // to the selected row's token.
            tbl.ContextMenuStripRow = cMenuSym.MkMenu();

            this.Controls.Add(tbl.Grid);
        }

        private void tbl_RowSelectionChanged(int rowIndex)
        {
            // The index may be outside the list if the list changed after RowCount was last set,
            // so out-of-range rows are ignored.
            if (rowIndex < 0 || (SList.ScripList == null || SList.ScripList.Count <= 0 || rowIndex >= SList.ScripList.Count))
            {
                return;
            }
            int t = SList.ScripList[rowIndex];
            // Tokens of zero or less are not passed to the menu or published.
            if (t <= 0)
            {
                return;
            }

            cMenuSym.selectedToken = t;
            EventManager.Invoke(ViewProvider.QuoteMenuItem(2379), t);
        }

	    private void tbl_DoubleClick(int rowIndex)
		{
			if (rowIndex < 0 || (SList.ScripList == null || SList.ScripList.Count <= 0 || rowIndex >= SList.ScripList.Count))
            {
				return;
			}
			int t = SList.ScripList[rowIndex];
			ShowDetailQuote(t);
		}

        private void ShowDetailQuote(int t)
        {
            // If the feature check fails, the double-click does nothing.
            if (!FeatureMaster.Accepted(ViewProvider.QuoteMenuItem(2315)))
            {
                return;
            }
            WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem(2342), t, WindowsBound.Get(ViewProvider.QuoteMenuItem(2342)));
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Both events use the same handler, and OnHandleDestroyed removes both.
            EventManager.Add(ViewProvider.QuoteMenuItem(1624), UpdateScripList);
            EventManager.Add(ViewProvider.QuoteMenuItem(546), UpdateScripList);
        }

        void UpdateScripList(object obj)
        {
            String[] arr = obj as String[];
            if (arr != null)
            {
                // A payload that is not a two-element string array leaves sec and type unchanged
                // but still triggers the refresh below.
                if (arr.Length == 2)
                {
                    sec = arr[0];
                    type = arr[1];
                }
            }

            // Invoke runs the refresh synchronously on the thread that owns the control's handle,
            // which the grid update requires.
            object result = this.Invoke(new MethodInvoker(() =>
            {
                TableInvalidate();
            }));
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            EventManager.Remove(ViewProvider.QuoteMenuItem(1624), UpdateScripList);
            EventManager.Remove(ViewProvider.QuoteMenuItem(546), UpdateScripList);

            base.OnHandleDestroyed(e);
        }

        void tbl_PaintCell(Core.Table.PaintCellArgs e)
        {
            if (e.Row < 0 || (SList.ScripList == null || SList.ScripList.Count <= 0 || e.Row >= SList.ScripList.Count))
            {
                return;
            }
            string v = "";
            // The cell text is looked up by the row's token and the column ID.
            v = Data.Symbol.Value(SList.ScripList[e.Row], e.ID);

            // Only columns whose ID has this prefix get colouring and a suffix. One value prefix
            // selects the down colour. Values with neither of two other prefixes get the up
            // colour. Values with either of those two prefixes keep the default colour.
            if (e.ID.StartsWith(ViewProvider.QuoteMenuItem(7397)))
            {
                if (v.StartsWith(ViewProvider.QuoteMenuItem(2261)))
                {
                    e.TextColor = Core.Table.TableDefaults.ChangeDownColor;
                }
                else if (!v.StartsWith(ViewProvider.QuoteMenuItem(2264)) && !v.StartsWith(ViewProvider.QuoteMenuItem(2305)))
                {
                    e.TextColor = Core.Table.TableDefaults.ChangeUpColor;
                }

                v = v + ViewProvider.QuoteMenuItem(1649);
            }

            e.CellValue = v;
        }

        private void TableInvalidate()
        {
            if (tbl != null)
            {
                // For example, sec "A" and type "B" give the caption "AB".
                this.Parent.Text = this.sec + this.type;
                // The paint callback reads rows 0 to Count-1 of this list, guarding each index.
                tbl.RowCount = SList.ScripList.Count;
                tbl.InvalidateTable();
            }
        }
    }
}
