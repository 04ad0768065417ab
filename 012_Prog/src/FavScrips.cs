/*
 * Shows the favourite symbols as a table pane with symbol, name, last price, change and time
 * columns, backed by a static token list that all instances share. GetSelectWs loads that list
 * from FavouriteList, falls back to the default list and registers it under the Favourite1
 * watch-list key when none is stored, then RefreshTable sizes the grid. The toolbar buttons add a
 * symbol through the selection dialog, capped at ten, or remove the selected one, and both paths
 * end by reloading through GetSelectWs. Cell text is read from Symbol.Value on every paint, so a
 * PRICEMASK event only triggers a repaint.
 */
namespace Prog
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Controls;
    using Core;
    using Core.Table;
    using Data;
    using ExData;
    using SDlg;
    using WL;

    public class FavScrips : WndFrame
    {
        private IContainer components;
        private readonly TableColumn[] _col;
        private static readonly SecCmenu CMenuInd = new SecCmenu();
        private static readonly SymCMenu CMenuSym = new SymCMenu();
        /// <summary>
        /// Static so the static handlers and GetSelectWs can reach it; it stays null until a pane
        /// is built, and each new pane replaces it.
        /// </summary>
        private static Table _tbl;
        private TableManager _tm;
        private static int _temptok;
        private static List<ToolStripItem> _items;
        /// <summary>
        /// Tokens in display order, so a row index is also a list index; after AddWlItems the same
        /// list object is stored in WList.wlItems.
        /// </summary>
        private static List<int> _scripList = new List<int>();
        /// <summary>
        /// Price seen at the previous paint of each token, used for the up/down flash; entries are
        /// added on a token's first paint and are not removed here.
        /// </summary>
        private static readonly Dictionary<int, float> FlashDataLtp = new Dictionary<int, float>();
        private static CToolButton _tb;

        public FavScrips()
        {
            // tbl_PaintCell picks each cell's text and colour by matching these column names.
            this._col = new TableColumn[] { new TableColumn("Symbol", 15, 0, true, false), new TableColumn("Name", 130, 1, true, false), new TableColumn("LTP", 0x41, 2, true, true, TableDefaults.PriceLight, TableDefaults.PriceDark), new TableColumn("Change", 0x41, 3, true, true), new TableColumn("Time", 0x41, 4, true, true) };
            this.InitializeComponent();
            this.InitTable();
            base.AddToolBarItems(MkToolBarRight());
            base.CaptionText = "FAVOURITE";
        }
        private static void AddWlItems()
        {
            // Stores the current list object under Favourite1, replacing any earlier entry, so the
            // watch list and this pane refer to the same list.
            if (WList.wlItems.ContainsKey("Favourite1"))
            {
                WList.wlItems["Favourite1"] = _scripList;
            }
            else
            {
                WList.wlItems.Add("Favourite1", _scripList);
            }
        }

        private void InitTable()
        {
            this._tm = TableManagers.Get();
            _tbl = new Table(this._tm, this._col);
            _tbl.ItemsFont = new Font(this._tm.ItemsFont.FontFamily, 8.25f, this._tm.ItemsFont.Style);
            _tbl.RowHeight = 20;
            _tbl.PaintCell += new Table.OnPaintCell(tbl_PaintCell);
            _tbl.DoubleClick += new Table.OnCellDoubleClick(tbl_DoubleClick);
            _tbl.RowSelectionChanged += new Table.OnRowSelectionChanged(tbl_RowSelectionChanged);
            _tbl.ContextMenuStripRow = CMenuSym.MkMenu();
            base.AddTableControl(_tbl.Grid);
            // Price events only cause a repaint; the values themselves are read fresh in
            // tbl_PaintCell.
            EventManager.Add("PRICEMASK", new EventManager.CommandEventHandler(UpdateSymbol));
            // Loads the favourites right away so the new table has rows when it first shows.
            GetSelectWs();
        }

        private void UpdateSymbol(object obj)
        {
            // An empty list skips the repaint, but a null list still repaints.
            if (_scripList != null && (_scripList.Count <= 0))
                return;
            // The event can arrive off the UI thread, so the repaint is marshalled through Invoke.
            if (this.InvokeRequired)
                this.Invoke(new System.Windows.Forms.MethodInvoker(() => _tbl.InvalidateTable()));
            else _tbl.InvalidateTable();
        }

        public static void GetSelectWs()
        {
            _scripList = FavouriteList.GetFavTokList();
            // With no stored favourites the default tokens are shown and registered under
            // Favourite1, so later adds and removes act on them.
            if (_scripList == null || _scripList.Count == 0)
            {
                _scripList = FavouriteList.GetDefaultTokList();
                AddWlItems();
            }

            RefreshTable();
        }

        private static void RefreshTable()
        {
            int rowCount;
            if (_scripList == null)
            {
                rowCount = 0;
            }
            else
            {
                // At least eight rows are shown: a list of 3 gives 8 rows and a list of 12 gives
                // 12. The bounds checks in the handlers leave the padding rows blank and inert.
                rowCount = (_scripList.Count < 9) ? 8 : _scripList.Count;
            }
            // No favourites pane has been built yet (the pick dialog opened from a symbol menu):
            // the list is stored and the pane reads it when it is built.
            if (_tbl == null)
                return;
            _tbl.RowCount = rowCount;
            _tbl.InvalidateTable();
        }

        private static ToolStripItem[] MkToolBarRight()
        {
            // _tb is reused for both buttons, so afterwards it holds only the remove button.
            _items = new List<ToolStripItem>();
            _tb = new CToolButton("toolImgParamSim.png", "Press to ADD Symbol", NullEventSource.Source);
            _tb.Click += new EventHandler(SelectSymbol);
            _items.Add(_tb);
            _tb = new CToolButton("toolImgCancOrd.png", "Press to REMOVE the selected Symbol", NullEventSource.Source);
            _tb.Click += new EventHandler(PopupWindow);
            _items.Add(_tb);
            return _items.ToArray();
        }

        private static void PopupWindow(object sender, EventArgs e)
        {

            // When the selected row is a padding row past the list, nothing is removed and the row
            // above it is passed to selection handling, which acts only if that row holds a token.
            int i = _tbl.SelectedRowIndex;
            if (i < 0)
                return;
            if ((_scripList == null) || !((_scripList.Count > 0) && (_scripList.Count > i)))
            {
                i--;
                tbl_RowSelectionChanged(i);
                return;
            }
            int scripToken = _scripList[i];

            // Before removal the row after the selected one is announced as selected, unless that
            // next row is the last token. For example, with 5 tokens and row 1 selected, row 2 is
            // announced, but with row 3 selected nothing is.
            i++;
            if (i != _scripList.Count - 1)
            {
                tbl_RowSelectionChanged(i);
            }
            // Removes the token from the Favourite1 watch list and then reloads, which falls back
            // to the defaults if the list became empty.
            WList.RemoveItem("Favourite1", scripToken);
            GetSelectWs();
        }

        private static void SelectSymbol(object sender, EventArgs e)
        {
            SymbolsSelectionDialog dlg = SymbolsSelectionDialog.Instance(true);
            // Only an OK result adds the chosen token.
            if (dlg.ShowDialog() == DialogResult.OK)
                SymbolChanged(dlg.Token);
        }

        private static void SymbolChanged(object obj)
        {
            // Null and non-positive tokens are ignored.
            if (obj == null)
                return;
            _temptok = (int)obj;
            if (_temptok <= 0)
                return;
            // A null stored list starts a new empty one.
            SelectFavScrips.tokList = FavouriteList.GetFavTokList() ?? new List<int>();

            // The cap is tested before the duplicate check, so with ten stored tokens even a token
            // already in the list shows the message.
            if (SelectFavScrips.tokList.Count >= 10)
            {
                DialogResult result = MessageBox.Show("You can have a maximum 10 symbols in Favourite.");
                return;
            }
            // A duplicate is not added, but the list is still republished and reloaded.
            if (!SelectFavScrips.tokList.Contains(_temptok))
                SelectFavScrips.tokList.Add(_temptok);
            _scripList = SelectFavScrips.tokList;
            AddWlItems();
            GetSelectWs();
        }


        protected override void OnHandleDestroyed(EventArgs e)
        {
            EventManager.Remove("MARKETMASK", new EventManager.CommandEventHandler(SymbolChanged));
            // Stops price events from reaching a pane whose handle is gone.
            EventManager.Remove("PRICEMASK", new EventManager.CommandEventHandler(this.UpdateSymbol));
        }

        private static void tbl_PaintCell(PaintCellArgs e)
        {
            float ltp;
            float change;
            float ltpForChange;
            // Padding rows past the end of the list get no text.
            if ((_scripList == null) || !((_scripList.Count > 0) && (_scripList.Count > e.Row)))
            {
                return;
            }
            int index = _scripList[e.Row];
            string text = null;
            string columnId = e.ID;
            if (columnId == "Name")
            {
                // Rows whose series is "E" show the full name; all others show the ticker.
                text = Symbols.Symbols.Series(index) == "E" ? Symbols.Symbols.Name(index) : Symbols.Symbols.Ticker(index);
            }
            else if (columnId == "Symbol")
            {
                text = Symbols.Symbols.MarketName(index);
            }
            else if (columnId == "LTP")
            {
                float lastLtp;
                text = Symbol.Value(index, "PRICE");
                float.TryParse(text, out ltp);
                // On a token's first paint the stored price equals the new one, so no flash is
                // shown.
                if (!FlashDataLtp.ContainsKey(index))
                {
                    FlashDataLtp.Add(index, ltp);
                }
                lastLtp = 0f;
                if (FlashDataLtp.ContainsKey(index))
                {
                    lastLtp = FlashDataLtp[index];
                    FlashDataLtp[index] = ltp;
                }
                // A price above the previous paint's value fills TickUp and one below fills
                // TickDown; for example, 101.5 after 101.0 paints TickUp. A previous value of 0
                // never flashes. Because every repaint stores the price, a repaint without a new
                // price returns to white text.
                if ((lastLtp > 0f) && (ltp > lastLtp))
                {
                    e.FillColor = TableDefaults.TickUp;
                    e.TextColor = Color.Black;
                }
                else if ((lastLtp > 0f) && (ltp < lastLtp))
                {
                    e.FillColor = TableDefaults.TickDown;
                    e.TextColor = Color.Black;
                }
                else
                {
                    e.TextColor = Color.White;
                }
            }
            else if (columnId == "Time")
            {
                // The last trade's time, which Data.Symbol keeps under TIME and gives formatted as
                // the other time columns show it.
                text = Symbol.Value(index, "TIME");
                // Tokens that CMenuInd.isunusual reports show their time in orange.
                if (CMenuInd.isunusual(index))
                {
                    e.TextColor = Color.Orange;
                }
            }
            else
            {
                // Change is the net change Data.Symbol keeps under NC.
                text = Symbol.Value(index, e.ID == "Change" ? "NC" : e.ID);
            }
            if (e.ID.Equals("Change"))
            {
                float.TryParse(Symbol.Value(index, "PRICE"), out ltpForChange);
                // With no usable LTP the change is shown as "-". That text fails to parse, change
                // becomes 0, and no colour is applied.
                if (ltpForChange <= 0f)
                {
                    text = "-";
                }
                float.TryParse(text, out change);
                // The text colour follows the sign of the parsed change, and zero keeps the
                // default colour.
                if (change < 0f)
                {
                    e.TextColor = TableDefaults.ChangeDownColor;
                }
                else if (change > 0f)
                {
                    e.TextColor = TableDefaults.ChangeUpColor;
                }
            }
            e.CellValue = text;
        }

        /// <summary>
        /// Passes the selected token to the symbol menu, the table and ROWSELECTION listeners;
        /// padding rows and non-positive tokens do nothing.
        /// </summary>
        private static void tbl_RowSelectionChanged(int rowIndex)
        {
            if ((_scripList == null) || !((_scripList.Count > 0) && (_scripList.Count > rowIndex)))
                return;

            int scripToken = _scripList[rowIndex];
            if (scripToken <= 0)
                return;
            CMenuSym.selectedToken = scripToken;
            _tbl.selectedToken = scripToken;
            EventManager.Invoke("ROWSELECTION", scripToken);
        }

        private static void tbl_DoubleClick(int rowIndex)
        {
            // Double-clicks on padding rows are ignored; a real row hands its token to the symbol
            // menu.
            if ((_scripList != null) && ((_scripList.Count > 0) && (_scripList.Count > rowIndex)))
            {
                int scriptoken = _scripList[rowIndex];
                CMenuSym.DoubleClickEvent(scriptoken);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            base.AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
