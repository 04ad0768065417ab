/*
 * Wraps a virtual-mode DataGridView in a themed table whose cell text, colors and images come from
 * PaintCell subscribers, while a TableManager's column list, fonts, colors and sort state are kept
 * in step with what the user does in the grid. The constructor applies the manager's settings
 * through Customize, configures the grid, wires its events and subscribes to a theme-change
 * command. Grid events are turned into the table's own events (cell click, double click, hover,
 * key preview, row selection, sort) and into side effects: widths and display order written back
 * into the column list, font-size and TradeFactory buy/sell hotkeys, and header and row context
 * menus. Rows can be reordered by drag and drop when IsDragDropEnable is set and the grid allows
 * dropping; grid_MouseDown, grid_MouseMove, grid_DragOver, grid_DragDrop and grid_CellPainting
 * share the drag index fields. Data cells are drawn entirely in grid_CellPainting from a
 * PaintCellArgs that subscribers may fill or fully handle.
 */
namespace Core.Table
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    public class Table
    {
        /// <summary>
        /// Minimum height in pixels for both header and rows; headerHeight and rowHeight start at
        /// it and the font setters never go below it.
        /// </summary>
        private const int allRowHeight = 20;
        /// <summary>
        /// Row index where a drag began, set in grid_MouseDown and removed from the grid in
        /// grid_DragDrop.
        /// </summary>
        public int DragDropSourceIndex;
        /// <summary>
        /// Row under the cursor at drop time; the dragged row is reinserted at this index.
        /// </summary>
        public int DragDropTargetIndex;
        /// <summary>
        /// Row currently under the dragged item, or -1 when none; grid_CellPainting draws the drop
        /// line under this row, and grid_DragDrop resets it before moving the row.
        /// </summary>
        private int DragDropCurrentIndex = -1;
        /// <summary>
        /// Drag-size box centered on the mouse-down point; a drag starts only once the mouse leaves
        /// it, and Rectangle.Empty means no drag can start.
        /// </summary>
        private Rectangle DragDropRectangle;
        /// <summary>
        /// Created once and never replaced; everything the table shows is drawn on this grid, which
        /// the Grid property hands to callers.
        /// </summary>
        private readonly DataGridView _grid = new CDGV();
        public event OnPaintCell PaintCell;
        public event OnRowSelectionChanged RowSelectionChanged;
        private ContextMenuStrip contextMenuRow;
        private ContextMenuStrip contextMenuHeader;
        private TableColumn[] _cols;
        /// <summary>
        /// Grid column index of the last right-clicked header cell, read by the header menu's hide
        /// and customize handlers; -1 until a header is right-clicked.
        /// </summary>
        private int selectedColumnIndex = -1;
        private int headerHeight = allRowHeight;
        private int rowHeight = allRowHeight;
        private Font _headerFont;
        private Font _itemsFont;
        private Color _itemsColor;
        private Color _headerColor;
        private Color _headerBackColor;
        /// <summary>
        /// Key under which Customize(TableManager, float) stores the manager through
        /// TableManagers.Set.
        /// </summary>
        private string _source = "";
        private TableManager _tableManager;
        /// <summary>
        /// True until grid_Sorted first runs, so the glyph restored from saved settings is cleared
        /// only once.
        /// </summary>
        private bool _first = true;
        /// <summary>
        /// Value handed to the F6 window and to the buy and sell actions in grid_PreviewKeyDown;
        /// nothing in this class assigns it.
        /// </summary>
        public int selectedToken;
        public event OnSortColumn SortColumn;
        public event OnCellClick CellClick;
        public event OnCellDoubleClick DoubleClick;
        public event OnCellMouseEnter MouseEntered;
        public event OnCellMouseLeave MouseLeaved;
        public event OnPreviewKey PreviewKey;
        private bool _fillLastColumn = true;
        /// <summary>
        /// Gate for all drag handlers, set through IsDragDropEnable; the grid's AllowDrop must also
        /// be true.
        /// </summary>
        private bool _isDrag;

        public Table(TableManager manager, TableColumn[] columns)
        {
            // When the manager already holds a column list, the columns argument is ignored.
            if (manager.ColumnsList == null)
                manager.ColumnsList = columns;
            // Customize runs before SetGridProperty, which copies the fonts and colors set here
            // into the grid's default styles; Customize also creates the grid columns through the
            // ColumnsList setter.
            Customize(manager);
            _grid.VirtualMode = true;
            SetGridProperty();
            InitEvents();
            contextMenuHeader = MkHeaderMenu();
            // ThemeChanged is registered as a command handler and also called once below, so the
            // current theme colors apply at construction.
            EventManager.Add(SolutionSite.QuoteMenuItem(7092),
                new EventManager.CommandEventHandler(ThemeChanged));
            ItemsColor = TableDefaults.ItemsColor;
            ThemeChanged(null);
        }

        private void ThemeChanged(object obj)
        {
            // Before any column list exists there are no column colors to reset.
            if (_cols == null)
                return;
            // Theme defaults are written to both the table and its manager so the manager holds
            // the same colors the table paints with.
            _tableManager.ItemsColor = ItemsColor = TableDefaults.ItemsColor;
            _tableManager.HeaderBackColor = HeaderBackColor = TableDefaults.HeaderBackColor;
            _tableManager.HeaderColor = HeaderColor = TableDefaults.HeaderForeColor;
            _grid.BackgroundColor = Themes.Color1;
            foreach (TableColumn col in _cols)
            {
                // Every column first gets the default alternating pair; the branches below then
                // override it for particular column IDs.
                col.AlternateRowColor = TableDefaults.AlternateRowColor;
                col.RowColor = TableDefaults.RowColor;
                if (col.ID == SolutionSite.QuoteMenuItem(19413) || col.ID == SolutionSite.QuoteMenuItem(19440)
                    || col.ID == SolutionSite.QuoteMenuItem(19449) || col.ID == SolutionSite.QuoteMenuItem(19482))
                {
                    col.RowColor = TableDefaults.PriceLight;
                    col.AlternateRowColor = TableDefaults.PriceDark;
                }
                else if (col.ID == SolutionSite.QuoteMenuItem(19505) || col.ID == SolutionSite.QuoteMenuItem(19524)
                         || col.ID == SolutionSite.QuoteMenuItem(19529))
                {
                    col.RowColor = Color.FromArgb(255, 187, 119);
                    col.AlternateRowColor = Color.FromArgb(255, 169, 83);
                }
                else if (col.ID == SolutionSite.QuoteMenuItem(19542) || col.ID == SolutionSite.QuoteMenuItem(19565)
                         || col.ID == SolutionSite.QuoteMenuItem(19580))
                {
                    col.RowColor = Color.FromArgb(0, 0, 180);
                    col.AlternateRowColor = Color.FromArgb(0, 0, 139);
                }
                else if (col.ID == SolutionSite.QuoteMenuItem(19603))
                {
                    col.RowColor = Color.FromArgb(255, 70, 70);
                    col.AlternateRowColor = Color.FromArgb(255, 100, 100);
                }
                else if (col.ID == SolutionSite.QuoteMenuItem(19628))
                {
                    col.RowColor = Color.FromArgb(0, 172, 0);
                    col.AlternateRowColor = Color.FromArgb(0, 192, 0);
                }
                else if (col.ID == SolutionSite.QuoteMenuItem(19657))
                {
                    col.RowColor = Color.FromArgb(0, 172, 0);
                    col.AlternateRowColor = Color.FromArgb(0, 192, 0);
                }
                else if (col.ID == SolutionSite.QuoteMenuItem(19684))
                {
                    col.RowColor = Color.FromArgb(255, 70, 70);
                    col.AlternateRowColor = Color.FromArgb(255, 100, 100);
                }
            }
            // Repaints so the new colors show at once.
            InvalidateTable();
        }

        private void InitEvents()
        {
            _grid.CellPainting += new DataGridViewCellPaintingEventHandler(grid_CellPainting);
            _grid.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(grid_ColumnDisplayIndexChanged);
            _grid.MouseClick += new MouseEventHandler(grid_MouseClick);
            _grid.CellClick += new DataGridViewCellEventHandler(grid_CellClick);
            _grid.RightToLeftChanged += new EventHandler(grid_RightToLeftChanged);
            _grid.SortCompare += new DataGridViewSortCompareEventHandler(grid_SortCompare);
            _grid.Sorted += new EventHandler(grid_Sorted);
            _grid.CellDoubleClick += new DataGridViewCellEventHandler(grid_CellDoubleClick);
            _grid.CellMouseEnter += new DataGridViewCellEventHandler(grid_CellMouseEnter);
            _grid.CellMouseLeave += new DataGridViewCellEventHandler(grid_CellMouseLeave);
            _grid.RowStateChanged += new DataGridViewRowStateChangedEventHandler(grid_RowStateChanged);
            _grid.PreviewKeyDown += new PreviewKeyDownEventHandler(grid_PreviewKeyDown);
            _grid.ColumnWidthChanged += new DataGridViewColumnEventHandler(grid_ColumnWidthChanged);
            _grid.MouseDown += new MouseEventHandler(grid_MouseDown);
            _grid.MouseMove += new MouseEventHandler(grid_MouseMove);
            _grid.DragDrop += new DragEventHandler(grid_DragDrop);
            _grid.DragOver += new DragEventHandler(grid_DragOver);
            _grid.DragLeave += new EventHandler(grid_DragLeave);
        }

        private void grid_DragLeave(object sender, EventArgs e)
        {
            _grid.Invalidate();
        }

        /// <summary>
        /// Arms a possible row drag: on a press over a data row the drag box is centered on the
        /// point and the row index recorded; anywhere else the box is cleared so grid_MouseMove
        /// cannot start a drag.
        /// </summary>
        private void grid_MouseDown(object sender, MouseEventArgs e)
        {
            if (!_isDrag)
                return;
            if (_grid.AllowDrop)
            {
                if (_grid.HitTest(e.X, e.Y).ColumnIndex >= -1)
                    if (_grid.HitTest(e.X, e.Y).RowIndex > -1)
                    {
                        // For example, with a 4x4 drag size and a press at (100, 50) the box spans
                        // (98, 48) to (102, 52).
                        Size size = SystemInformation.DragSize;
                        DragDropRectangle = new Rectangle(
                            new Point(e.X - size.Width / 2,
                                e.Y - size.Height / 2), size);
                        DragDropSourceIndex = _grid.HitTest(e.X, e.Y).RowIndex;
                        return;
                    }
                DragDropRectangle = Rectangle.Empty;
                return;
            }
            DragDropRectangle = Rectangle.Empty;
        }

        /// <summary>
        /// Starts the drag with the pressed row as data once the left button is held and the cursor
        /// has left the drag box; DoDragDrop does not return until the drop or cancel.
        /// </summary>
        private void grid_MouseMove(object sender, MouseEventArgs e)
        {
            if (!_isDrag)
                return;
            if (_grid.AllowDrop)
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                    if (DragDropRectangle != Rectangle.Empty)
                        if (!DragDropRectangle.Contains(e.X,
                            e.Y))
                        {
                            DataGridViewRow row = _grid.Rows[DragDropSourceIndex];
                            DragDropEffects dropEffect = _grid.DoDragDrop(row,
                                DragDropEffects.Move);
                        }
        }

        /// <summary>
        /// Shows the Move effect and tracks the hovered row; the event's screen coordinates are
        /// converted to grid coordinates before hit testing.
        /// </summary>
        private void grid_DragOver(object sender, DragEventArgs e)
        {
            if (!_isDrag)
                return;
            if (_grid.AllowDrop)
            {
                e.Effect = DragDropEffects.Move;
                Point clientPoint = _grid.PointToClient(new Point(e.X, e.Y));
                int index = _grid.HitTest(clientPoint.X, clientPoint.Y).RowIndex;
                // Repaints only when the hovered row changes, so the drop line follows the cursor
                // without a repaint on every move.
                if (index != DragDropCurrentIndex)
                {
                    DragDropCurrentIndex = index;
                    _grid.Invalidate();
                }
            }
        }

        /// <summary>
        /// Moves the dragged row: it is removed at the source index and the same row object
        /// inserted at the drop index, then selected and made current. Dropping where no row is hit
        /// gives a target of -1 and nothing moves. An InvalidOperationException from the row
        /// operations is swallowed, so the drop ends without raising.
        /// </summary>
        private void grid_DragDrop(object sender, DragEventArgs e)
        {
            if (!_isDrag)
                return;
            if (_grid.AllowDrop)
            {
                if (e.Effect == DragDropEffects.Move)
                {
                    Point clientPoint = _grid.PointToClient(new Point(e.X, e.Y));
                    DragDropTargetIndex = _grid.HitTest(clientPoint.X,
                        clientPoint.Y).RowIndex;
                    if (DragDropTargetIndex > -1)
                        if (DragDropCurrentIndex <= _grid.RowCount - 1)
                        {
                            // Cleared first so the next repaint no longer draws the drop line.
                            DragDropCurrentIndex = -1;
                            var row = e.Data.GetData(typeof(DataGridViewRow)) as DataGridViewRow;
                            try
                            {
                                if (row == null)
                                    return;
                                _grid.Rows.RemoveAt(DragDropSourceIndex);
                                _grid.Rows.Insert(DragDropTargetIndex, row);
                                _grid.Rows[DragDropTargetIndex].Selected = true;
                                _grid.CurrentCell = _grid[0, DragDropTargetIndex];
                            }
                            catch (InvalidOperationException)
                            {
                            }
                        }
                }
            }
        }

        public bool IsDragDropEnable
        {
            set { _isDrag = value; }
        }

        /// <summary>
        /// Writes a resized width into the manager's column list at the grid column's index, which
        /// SetColumns lays out in list order.
        /// </summary>
        private void grid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            _tableManager.ColumnsList[e.Column.Index].Width = e.Column.Width;
        }

        /// <summary>
        /// PreviewKey subscribers see every key first. Then, if the feature is accepted, Ctrl with
        /// plus or minus changes the items font by one point: an increase applies only when the
        /// result is below 15 and a decrease only when it is above 5, so 14 plus 1 gives 15 and is
        /// ignored.
        /// </summary>
        private void grid_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (PreviewKey != null)
                PreviewKey.Invoke(e);
            if (FeatureMaster.Accepted(SolutionSite.QuoteMenuItem(9638)))
                if (Control.ModifierKeys == Keys.Control)
                {
                    float itemsFontSize = ItemsFont.Size;
                    if (e.KeyCode == Keys.Oemplus || e.KeyCode == Keys.Add)
                    {
                        itemsFontSize += 1;
                        if (itemsFontSize < 15)
                            Customize(_tableManager, itemsFontSize);
                    }
                    if (e.KeyCode == Keys.OemMinus || e.KeyCode == Keys.Subtract)
                    {
                        itemsFontSize -= 1;
                        if (itemsFontSize > 5)
                            Customize(_tableManager, itemsFontSize);
                    }
                }
            // F6 opens a workspace window for selectedToken with its stored bounds and ends key
            // handling.
            if (e.KeyData == Keys.F6)
                if (FeatureMaster.Accepted(SolutionSite.QuoteMenuItem(9343)))
                {
                    WorkSpace.Manager.Create(SolutionSite.QuoteMenuItem(563),
                        selectedToken,
                        WindowsBound.Get(SolutionSite.QuoteMenuItem(563)));
                    return;
                }
            // F1, or numpad plus (KeyValue 107, Keys.Add) without Ctrl, places a buy order for
            // selectedToken; F2 or numpad minus (109, Keys.Subtract) places a sell order. With
            // Ctrl held these keys skip this branch.
            if (e.KeyData == Keys.F1 || (e.KeyValue == 107 && !e.Control))
            {
                LoginManager.LastTokenSelected = selectedToken;
                TradeFactory.BuyOrder(
                    LoginManager.LastTokenSelected);
            }
            else if (e.KeyData == Keys.F2 || (e.KeyValue == 109 && !e.Control))
            {
                LoginManager.LastTokenSelected = selectedToken;
                TradeFactory.SellOrder(
                    LoginManager.LastTokenSelected);
            }
            else
            {
                // Home and End jump to the first or last row and end handling; any other key, and
                // Home or End on an empty grid, is passed on through EventManager.Invoke.
                if (_grid.RowCount > 0)
                {
                    if (e.KeyCode == Keys.Home || e.KeyCode == Keys.End)
                    {
                        if (e.KeyCode == Keys.Home)
                        {
                            _grid.CurrentCell = _grid.Rows[0].Cells[0];
                            return;
                        }
                        if (e.KeyCode == Keys.End)
                        {
                            _grid.CurrentCell = _grid.Rows[_grid.RowCount - 1].Cells[0];
                            return;
                        }
                    }
                }
                EventManager.Invoke(SolutionSite.QuoteMenuItem(19709),
                    e);
            }
        }

        private void grid_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (MouseLeaved != null)
                MouseLeaved.Invoke(e.RowIndex, e.ColumnIndex);
        }

        private void grid_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (MouseEntered != null)
                MouseEntered.Invoke(e.RowIndex, e.ColumnIndex);
        }

        /// <summary>
        /// Builds the header menu with three items: column chooser, hide the clicked column,
        /// customize the clicked column. grid_RightToLeftChanged rebuilds it so captions are
        /// fetched again from Strings.
        /// </summary>
        private ContextMenuStrip MkHeaderMenu()
        {
            var menu = new CCMenu();
            var tsmi = new ToolStripMenuItem(Strings.Strings.Get(SolutionSite.QuoteMenuItem(19738)),
                Images.Images.Get(SolutionSite.QuoteMenuItem(19738)));
            tsmi.Click += new EventHandler(AddRemoveColumns);
            menu.Items.Add(tsmi);
            tsmi = new ToolStripMenuItem(Strings.Strings.Get(SolutionSite.QuoteMenuItem(19771)),
                Images.Images.Get(SolutionSite.QuoteMenuItem(19796)));
            tsmi.Click += new EventHandler(RemoveColumn);
            menu.Items.Add(tsmi);
            tsmi = new ToolStripMenuItem(Strings.Strings.Get(SolutionSite.QuoteMenuItem(16084)),
                Images.Images.Get(SolutionSite.QuoteMenuItem(16849)));
            tsmi.Click += new EventHandler(CustomizeColumn);
            menu.Items.Add(tsmi);
            return menu;
        }

        /// <summary>
        /// The chooser returns the new column array, and assigning it reapplies the columns to the
        /// grid through SetColumns.
        /// </summary>
        private void AddRemoveColumns(object sender, EventArgs e)
        {
            ColumnsList = Core.Table.AddRemoveColumn.Show(ColumnsList);
        }

        /// <summary>
        /// Hides rather than removes: the column stays in the list with Visible false, and
        /// reassigning the array runs SetColumns to apply it.
        /// </summary>
        private void RemoveColumn(object sender, EventArgs e)
        {
            if (selectedColumnIndex < 0)
                return;
            _cols[selectedColumnIndex].Visible = false;
            ColumnsList = _cols;
        }

        /// <summary>
        /// selectedColumnIndex is set by grid_MouseClick just before the header menu opens. The
        /// returned column replaces the array entry without running the ColumnsList setter, so only
        /// a repaint follows.
        /// </summary>
        private void CustomizeColumn(object sender, EventArgs e)
        {
            ColumnsList[selectedColumnIndex] =
                Core.Table.CustomizeColumn.Show(ColumnsList[selectedColumnIndex]);
            _grid.Invalidate();
        }

        /// <summary>
        /// Applies every setting the manager holds and keeps the manager for later write-backs of
        /// widths, sort and theme colors. SortOrderColumn is set before SortColumnId because the
        /// SortColumnId setter reads it to choose the glyph direction.
        /// </summary>
        public void Customize(TableManager tableManager)
        {
            _tableManager = tableManager;
            ColumnsList = tableManager.ColumnsList;
            HeaderFont = tableManager.HeaderFont;
            ItemsFont = tableManager.ItemsFont;
            SortOrderColumn = tableManager.SortOrder;
            SortColumnId = tableManager.SortedColumnId;
            Source = tableManager.Source;
            HeaderBackColor = tableManager.HeaderBackColor;
            HeaderColor = tableManager.HeaderColor;
            ItemsColor = tableManager.ItemsColor;
            _grid.Invalidate();
        }

        /// <summary>
        /// Works like Customize(TableManager) but builds the items font at size t from the
        /// manager's family and style, stores that font back into the manager and saves the manager
        /// under _source; Source is not taken from the manager here.
        /// </summary>
        public void Customize(TableManager tableManager, float t)
        {
            _tableManager = tableManager;
            ColumnsList = tableManager.ColumnsList;
            HeaderFont = tableManager.HeaderFont;
            ItemsFont = new Font(tableManager.ItemsFont.FontFamily, t, tableManager.ItemsFont.Style);
            SortOrderColumn = tableManager.SortOrder;
            SortColumnId = tableManager.SortedColumnId;
            tableManager.ItemsFont = ItemsFont;
            HeaderBackColor = tableManager.HeaderBackColor;
            HeaderColor = tableManager.HeaderColor;
            ItemsColor = tableManager.ItemsColor;
            _grid.Invalidate();
            TableManagers.Set(_source, tableManager);
        }

        /// <summary>
        /// Only the row index reaches DoubleClick subscribers.
        /// </summary>
        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DoubleClick != null)
                DoubleClick.Invoke(e.RowIndex);
        }

        /// <summary>
        /// Runs after the grid reports a sort, and only when the feature is accepted. On the first
        /// call the glyph placed from saved settings is cleared. The grid's direction is then
        /// mapped to a number, Ascending to -1, Descending to 1, anything else to 0, and stored in
        /// both the table and the manager before SortColumn is raised.
        /// </summary>
        private void grid_Sorted(object sender, EventArgs e)
        {
            if (!FeatureMaster.Accepted(SolutionSite.QuoteMenuItem(11351)))
                return;
            DataGridViewColumn column;
            if (_sortColumnId != null && _first)
            {
                column = _grid.Columns[_sortColumnId];
                if (column != null)
                    column.HeaderCell.SortGlyphDirection = SortOrder.None;
            }
            _first = false;
            if (_grid.SortedColumn == null)
                return;
            int multiplier;
            switch (_grid.SortOrder)
            {
                case SortOrder.Ascending:
                    multiplier = -1;
                    break;
                case SortOrder.Descending:
                    multiplier = 1;
                    break;
                default:
                    multiplier = 0;
                    break;
            }
            // SortOrderColumn is assigned first, so the SortColumnId setter shows the Ascending
            // glyph for -1 and the Descending glyph for 1 or 0.
            SortOrderColumn = _tableManager.SortOrder = multiplier;
            SortColumnId = _tableManager.SortedColumnId = _grid.SortedColumn.Name;
            if (SortColumn != null)
                SortColumn.Invoke();
        }

        /// <summary>
        /// Every pair compares equal and the event is marked handled, so the grid does no value
        /// comparison of its own; grid_Sorted records the chosen column and direction.
        /// </summary>
        private void grid_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            e.SortResult = 0;
            e.Handled = true;
        }

        /// <summary>
        /// Must not be null, since SetColumns iterates it. SetColumns adds missing grid columns and
        /// updates existing ones; it never removes a grid column.
        /// </summary>
        public TableColumn[] ColumnsList
        {
            get { return _cols; }
            set
            {
                _cols = value;
                SetColumns();
            }
        }

        /// <summary>
        /// Columns are matched to grid columns by ID, which serves as the grid column name; new IDs
        /// are appended with their HeaderText, while known ones only get visibility and width.
        /// </summary>
        private void SetColumns()
        {
            foreach (TableColumn col in _cols)
                if (_grid.Columns.Contains(col.ID))
                {
                    DataGridViewColumn gridCol = _grid.Columns[col.ID];
                    if (gridCol != null)
                    {
                        gridCol.Visible = col.Visible;
                        gridCol.Width = col.Width;
                    }
                }
                else
                {
                    int index = _grid.Columns.Add(col.ID, col.HeaderText);
                    _grid.Columns[index].Visible = col.Visible;
                    _grid.Columns[index].Width = col.Width;
                }
            // Display order is applied by position, so grid column i must correspond to _cols[i].
            for (int i = 0; i < _cols.Length; i++)
                if (_cols[i].DisplayOrder >= 0)     // -1: no order given, keeps its added place
                    _grid.Columns[i].DisplayIndex = _cols[i].DisplayOrder;
            // GetLastColumn with no required or excluded states returns the last column in display
            // order, which is stretched to take the remaining width.
            if (_fillLastColumn)
            {
                DataGridViewColumn col = _grid.Columns.GetLastColumn(DataGridViewElementStates.None,
                    DataGridViewElementStates.None);
                if (col != null)
                    col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        /// <summary>
        /// Turning fill off returns the last displayed column to its stored width from ColumnsList;
        /// turning it on takes effect only at the next SetColumns or column move.
        /// </summary>
        public bool FillLastColumn
        {
            get { return _fillLastColumn; }
            set
            {
                _fillLastColumn = value;
                if (_fillLastColumn == false)
                {
                    DataGridViewColumn col = _grid.Columns.GetLastColumn(DataGridViewElementStates.None,
                        DataGridViewElementStates.None);
                    if (col != null)
                    {
                        col.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                        col.Width = ColumnsList[col.Index].Width;
                    }
                }
            }
        }

        /// <summary>
        /// Header captions here come from the string table by column ID, not from the HeaderText
        /// used when the columns were added.
        /// </summary>
        private void SetColumnHeaderText()
        {
            for (int i = 0; i < _cols.Length; i++)
                _grid.Columns[i].HeaderText = Strings.Strings.Get(_cols[i].ID);
        }

        /// <summary>
        /// The header height is the measured height or 20, whichever is larger: a font measuring
        /// 14.6 px gives 14 + 4 = 18, raised to 20, and one measuring 19.2 px gives 23.
        /// </summary>
        public Font HeaderFont
        {
            get { return _headerFont; }
            set
            {
                _headerFont = value;
                _grid.ColumnHeadersDefaultCellStyle.Font = _headerFont;
                int rowHeight = MeasureRowHeight(_headerFont);
                HeaderHeight = rowHeight <= allRowHeight ? allRowHeight : rowHeight;
            }
        }

        /// <summary>
        /// The same rule sets RowHeight, which writes the height into RowTemplate, so it governs
        /// rows the grid creates from then on.
        /// </summary>
        public Font ItemsFont
        {
            get { return _itemsFont; }
            set
            {
                _itemsFont = value;
                _grid.DefaultCellStyle.Font = _itemsFont;
                int rowHeight = MeasureRowHeight(_itemsFont);
                RowHeight = rowHeight <= allRowHeight ? allRowHeight : rowHeight;
            }
        }

        /// <summary>
        /// Text color for every painted cell; grid_CellPainting passes it in PaintCellArgs, where
        /// subscribers may replace it.
        /// </summary>
        public Color ItemsColor
        {
            get { return _itemsColor; }
            set { _itemsColor = value; }
        }

        public string Source
        {
            get { return _source; }
            set { _source = value; }
        }

        public int ColumnCount
        {
            get { return _grid.ColumnCount; }
            set { _grid.ColumnCount = value; }
        }

        public Color HeaderColor
        {
            get { return _headerColor; }
            set
            {
                _headerColor = value;
                _grid.ColumnHeadersDefaultCellStyle.ForeColor = _headerColor;
            }
        }

        public Color HeaderBackColor
        {
            get { return _headerBackColor; }
            set
            {
                _headerBackColor = value;
                _grid.ColumnHeadersDefaultCellStyle.BackColor = _headerBackColor;
            }
        }

        public int HeaderHeight
        {
            get { return headerHeight; }
            set
            {
                headerHeight = value;
                _grid.ColumnHeadersHeight = headerHeight;
            }
        }

        public int RowHeight
        {
            get { return rowHeight; }
            set
            {
                rowHeight = value;
                _grid.RowTemplate.Height = rowHeight;
                _grid.Invalidate();
            }
        }

        /// <summary>
        /// In virtual mode the grid stores no values: RowCount sets how many rows are painted, and
        /// each cell's text comes from PaintCellArgs.CellValue.
        /// </summary>
        public int RowCount
        {
            get { return _grid.RowCount; }
            set { _grid.RowCount = value; }
        }

        /// <summary>
        /// The glyph is set only when a column with that ID exists; the ID is stored either way and
        /// read again by grid_Sorted.
        /// </summary>
        public string SortColumnId
        {
            get { return _sortColumnId; }
            set
            {
                _sortColumnId = value;
                if (_sortColumnId != null)
                    if (_grid.Columns.Contains(_sortColumnId))
                    {
                        DataGridViewColumn col = _grid.Columns[_sortColumnId];
                        if (col != null)
                            col.HeaderCell.SortGlyphDirection =
                                ((SortOrderColumn == -1) ? (SortOrder.Ascending) : (SortOrder.Descending));
                    }
            }
        }

        /// <summary>
        /// Sort direction code as grid_Sorted produces it: -1 ascending, 1 descending, 0 none.
        /// </summary>
        public int SortOrderColumn
        {
            get { return _sortOrder; }
            set { _sortOrder = value; }
        }

        public void InvalidateColumn(int col)
        {
            if (_grid.ColumnCount > 0)
                _grid.InvalidateColumn(col);
        }

        /// <summary>
        /// Indexes at or past RowCount are ignored, so a row count that shrank does not make this
        /// throw.
        /// </summary>
        public void InvalidateRow(int row)
        {
            if ((_grid.RowCount == 0) || (row >= _grid.RowCount))
                return;
            _grid.InvalidateRow(row);
        }

        public void InvalidateTable()
        {
            _grid.Invalidate();
        }

        /// <summary>
        /// Negative indexes give an empty ID.
        /// </summary>
        public string GetColumnID(int colIndex)
        {
            return colIndex >= 0 ? _grid.Columns[colIndex].Name : "";
        }

        public bool HeaderVisible
        {
            get { return _grid.ColumnHeadersVisible; }
            set { _grid.ColumnHeadersVisible = value; }
        }

        public bool AllowColumnResize
        {
            get { return _grid.AllowUserToResizeColumns; }
            set { _grid.AllowUserToResizeColumns = value; }
        }

        public DataGridView Grid
        {
            get { return _grid; }
        }

        public DataGridViewCell CurrentCell
        {
            get { return _grid.CurrentCell; }
            set { _grid.CurrentCell = value; }
        }

        public ContextMenuStrip ContextMenuStripRow
        {
            get { return contextMenuRow; }
            set { contextMenuRow = value; }
        }

        /// <summary>
        /// Off removes all cell borders; on draws only a right border per cell, which gives
        /// vertical lines between columns.
        /// </summary>
        public bool ShowGrid
        {
            set
            {
                if (value == false)
                    _grid.AdvancedCellBorderStyle.All =
                        DataGridViewAdvancedCellBorderStyle.None;
                else
                {
                    _grid.AdvancedCellBorderStyle.Left = DataGridViewAdvancedCellBorderStyle.None;
                    _grid.AdvancedCellBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.Single;
                    _grid.AdvancedCellBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
                    _grid.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
                }
                _grid.Invalidate();
            }
        }

        /// <summary>
        /// MultiSelect is off, so at most one row is selected; -1 when none is.
        /// </summary>
        public int SelectedRowIndex
        {
            get
            {
                if (_grid.SelectedRows.Count > 0)
                    return _grid.SelectedRows[0].Index;
                return -1;
            }
        }

        /// <summary>
        /// While false, selected cells are painted with their normal fill instead of
        /// SelectionColor; grid_MouseClick turns it on at the first click on a row. Changing it
        /// repaints the selected row.
        /// </summary>
        public bool AllowRowSelect
        {
            get { return _allowRowSelect; }
            set
            {
                _allowRowSelect = value;
                if (SelectedRowIndex != -1)
                    _grid.InvalidateRow(SelectedRowIndex);
            }
        }

        private bool _allowRowSelect;
        private static bool _arabicNumber;
        private int _sortOrder;
        private string _sortColumnId;

        /// <summary>
        /// Shared by every Table: under an Arabic UI it turns on traditional digit substitution in
        /// painted text.
        /// </summary>
        public static bool ArabicNumber
        {
        	get { return _arabicNumber; }
        	set { _arabicNumber = value; }
        }

        /// <summary>
        /// Header visual styles are turned off so the header colors set here and in HeaderColor and
        /// HeaderBackColor are drawn instead of the system theme. Edits are programmatic only,
        /// users cannot add, delete or resize rows, and one whole row is selected at a time.
        /// </summary>
        private void SetGridProperty()
        {
            _grid.Dock = DockStyle.Fill;
            _grid.BorderStyle = BorderStyle.None;
            _grid.RowHeadersVisible = false;
            _grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _grid.MultiSelect = false;
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToOrderColumns = true;
            _grid.AllowUserToResizeColumns = true;
            _grid.AllowUserToResizeRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            _grid.BackgroundColor = Themes.Color1;
            _grid.EnableHeadersVisualStyles = false;
            _grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            _grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            _grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            _grid.ColumnHeadersHeight = headerHeight;
            _grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            _grid.AdvancedCellBorderStyle.Left =
                DataGridViewAdvancedCellBorderStyle.None;
            _grid.AdvancedCellBorderStyle.Right = DataGridViewAdvancedCellBorderStyle.Single;
            _grid.AdvancedCellBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
            _grid.AdvancedCellBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
            _grid.ColumnHeadersDefaultCellStyle.BackColor = _headerBackColor;
            _grid.ColumnHeadersDefaultCellStyle.ForeColor = _headerColor;
            _grid.ColumnHeadersDefaultCellStyle.Font = _headerFont;
            _grid.RowTemplate.Height = rowHeight;
            _grid.RowTemplate.DefaultCellStyle.Font = _itemsFont;
        }

        /// <summary>
        /// Makes row scrollIndex the first displayed row; GetFirstRow yields -1 when no row is
        /// displayed.
        /// </summary>
        public void SetScrollIndex(int scrollIndex)
        {
            var scr = _grid.Rows.GetFirstRow(DataGridViewElementStates.Displayed);
            if (scrollIndex == scr)
                _grid.FirstDisplayedScrollingRowIndex = scr;
            else
                if (scrollIndex > scr)
                    _grid.FirstDisplayedScrollingRowIndex = scrollIndex;
                else
                    if (scrollIndex < scr)
                        _grid.FirstDisplayedScrollingRowIndex = scrollIndex;
            if (scrollIndex == 0)
                _grid.FirstDisplayedScrollingRowIndex = 0;
        }

        /// <summary>
        /// Header captions and the header menu are refetched from the string table when the reading
        /// direction changes.
        /// </summary>
        private void grid_RightToLeftChanged(object sender, EventArgs e)
        {
            SetColumnHeaderText();
            contextMenuHeader = MkHeaderMenu();
        }

        /// <summary>
        /// A click on a data row switches row highlighting on and raises RowSelectionChanged. A
        /// right click on a header cell records its column and opens the header menu; a right click
        /// on a data cell opens the row menu, when one was given, and selects that row.
        /// </summary>
        private void grid_MouseClick(object sender, MouseEventArgs e)
        {
            var ht = _grid.HitTest(e.X, e.Y);
            int i = ht.RowIndex;
            int col = ht.ColumnIndex;
            if (i >= 0)
            {
                if (!_allowRowSelect)
                {
                    _allowRowSelect = true;
                    _grid.InvalidateRow(i);
                }
                if (i >= 0)
                    if (RowSelectionChanged != null)
                        RowSelectionChanged.Invoke(i);
            }
            if (e.Button == MouseButtons.Right)
            {
                if ((i < 0) && (col >= 0))
                {
                    if (contextMenuHeader == null) return;
                    selectedColumnIndex = col;
                    contextMenuHeader.Show(_grid, e.Location);
                }
                else
                {
                    if ((i >= 0) && (col >= 0))
                    {
                        if (contextMenuRow != null)
                            contextMenuRow.Show(_grid, e.Location);
                        if (i < 0) return;
                        _grid.Rows[i].Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Passes the ID of the ColumnsList entry at the clicked grid column index; clicks on
        /// header cells arrive with row index -1.
        /// </summary>
        private void grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (CellClick != null)
                if (ColumnsList != null)
                    if (ColumnsList.Length >= e.ColumnIndex)
                        CellClick.Invoke(e.RowIndex, e.ColumnIndex,
                            ColumnsList[e.ColumnIndex].ID);
        }

        /// <summary>
        /// Fires only when a row becomes selected, not when it loses selection, so keyboard and
        /// programmatic selection also reach RowSelectionChanged.
        /// </summary>
        private void grid_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            if (e.StateChanged == DataGridViewElementStates.Selected)
                if (e.Row.Selected)
                    if (RowSelectionChanged != null)
                        if (e.Row.Index >= 0)
                            RowSelectionChanged.Invoke(e.Row.Index);
        }

        public virtual void RowSelected(int rowIndex)
        {
        }

        /// <summary>
        /// Saves the new display index into the column list. A column that was filling gets back
        /// its stored width, and the fill moves to whichever column is now last.
        /// </summary>
        private void grid_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            _cols[e.Column.Index].DisplayOrder = e.Column.DisplayIndex;
            if (e.Column.AutoSizeMode == DataGridViewAutoSizeColumnMode.Fill)
            {
                e.Column.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                e.Column.Width = _cols[e.Column.Index].Width;
            }
            if (FillLastColumn)
            {
                DataGridViewColumn col = _grid.Columns.GetLastColumn(DataGridViewElementStates.None,
                    DataGridViewElementStates.None);
                if (col != null)
                    col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        /// <summary>
        /// Header cells (row -1) keep default painting; data cells are drawn here. Even rows take
        /// the column's RowColor and odd rows its AlternateRowColor, so row 0 uses RowColor and row
        /// 1 AlternateRowColor. PaintCell subscribers fill PaintCellArgs with text, colors, style
        /// flags and images, or set Handled to draw the cell themselves.
        /// </summary>
        private void grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            e.Handled = true;
            int rowIndex = e.RowIndex;
            int colIndex = e.ColumnIndex;
            string columnID = GetColumnID(colIndex);
            Graphics g = e.Graphics;
            Rectangle bounds = e.CellBounds;
            Font font = e.CellStyle.Font;
            if (_itemsFont != null)
                font = _itemsFont;
            if (_cols == null)
                return;
            Color fillColor = ((rowIndex & 1) == 0) ? (_cols[colIndex].RowColor) :
                (_cols[colIndex].AlternateRowColor);
            var paintArgs = new PaintCellArgs(columnID, rowIndex, fillColor, _itemsColor);
            paintArgs.Graphics = g;
            paintArgs.Rect = bounds;
            paintArgs.TextColor = _itemsColor;
            paintArgs.FillColor = fillColor;
            paintArgs.SelectionColor = Color.FromArgb(253, 191, 130);
            paintArgs.Selected = (e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected;
            if (PaintCell != null)
                PaintCell.Invoke(paintArgs);
            if (paintArgs.Handled)
                return;
            // Style flags are checked in priority order: bold with underline, bold, underline,
            // regular; with none set the items font, or the cell style font when no items font is
            // set, is used unchanged.
            if (paintArgs.TextBold && paintArgs.TextUnderline)
                font = new Font(font.FontFamily, font.Size, FontStyle.Bold | FontStyle.Underline);
            else
                if (paintArgs.TextBold)
                    font = new Font(font.FontFamily, font.Size, FontStyle.Bold);
                else
                    if (paintArgs.TextUnderline)
                        font = new Font(font.FontFamily, font.Size, FontStyle.Underline);
                    else
                        if (paintArgs.TextRegular)
                            font = new Font(font.FontFamily, font.Size, FontStyle.Regular);
            // The selection color shows only while row selection is allowed.
            Brush backgroundBrush = _allowRowSelect ?
                new SolidBrush(paintArgs.Selected ? paintArgs.SelectionColor : paintArgs.FillColor) :
                new SolidBrush(paintArgs.FillColor);
            var textBrush = new SolidBrush(paintArgs.TextColor);
            g.FillRectangle(backgroundBrush, bounds);
            // The border is painted after the fill so the fill does not cover the grid lines.
            e.Paint(bounds, DataGridViewPaintParts.Border);
            string str = paintArgs.CellValue;
            // Text aligns right when the column asks for it or the UI is Arabic; it stays on one
            // line and is cut with an ellipsis.
            bool first = _cols[colIndex].IsAlignRight || Strings.Strings.IsArabic;
            var format = new StringFormat();
            format.Alignment = (first ? (StringAlignment.Far) : (StringAlignment.Near));
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.NoWrap;
            format.Trimming = StringTrimming.EllipsisCharacter;
            if (Strings.Strings.IsArabic && _arabicNumber)
            {
                int nLCID = new CultureInfo(SolutionSite.QuoteMenuItem(19821)).LCID;
                format.SetDigitSubstitution(nLCID, StringDigitSubstitute.Traditional);
            }
            // In this column the cell string picks one of three images, drawn centered in place of
            // text.
            if (columnID == SolutionSite.QuoteMenuItem(17916))
            {
                if (str.Equals(SolutionSite.QuoteMenuItem(19826)))
                    DrawImage(g, bounds, Images.Images.Get(SolutionSite.QuoteMenuItem(19829)));
                else
                    if (str.Equals(SolutionSite.QuoteMenuItem(9078)))
                        DrawImage(g, bounds, Images.Images.Get(SolutionSite.QuoteMenuItem(19842)));
                    else
                        DrawImage(g, bounds, Images.Images.Get(SolutionSite.QuoteMenuItem(19859)));
            }
            else g.DrawString(str, font, textBrush, bounds, format);
            // An image column's picture is drawn centered over whatever was drawn before it.
            if (paintArgs.IsImageColumn)
                if (paintArgs.ImageColumnImage != null)
                    DrawImage(g, bounds, paintArgs.ImageColumnImage);
            // In this column flag images are placed by DrawImageAnnFlag. When both flags are asked
            // for, the second rectangle is shifted left by the first image's width so the two sit
            // side by side.
            if (columnID == SolutionSite.QuoteMenuItem(19878))
            {
                if (paintArgs.DrawAnnNewsImage)
                {
                    Rectangle rect = bounds;
                    Image img = Images.Images.Get(SolutionSite.QuoteMenuItem(19887));
                    DrawImageAnnFlag(g, bounds, img);
                    rect.X = rect.X - img.Width;
                    DrawImageAnnFlag(g, rect, Images.Images.Get(SolutionSite.QuoteMenuItem(19896)));
                }
                else
                    if (paintArgs.DrawAnnImage)
                        DrawImageAnnFlag(g, bounds, Images.Images.Get(SolutionSite.QuoteMenuItem(19896)));
                    else
                        if (paintArgs.DrawNewsImage)
                            DrawImageAnnFlag(g, bounds, Images.Images.Get(SolutionSite.QuoteMenuItem(19887)));
                        else
                            if (paintArgs.DrawFavoriteImage)
                                DrawImageAnnFlag(g, bounds, Images.Images.Get(paintArgs.DrawMenuImage));
            }
            // The drop target row gets a one-pixel highlight line along its bottom edge.
            if (DragDropCurrentIndex > -1)
                if (e.RowIndex == DragDropCurrentIndex)
                    if (DragDropCurrentIndex <= _grid.RowCount - 1)
                    {
                        var pen = new Pen(SystemColors.Highlight, 1);
                        e.Graphics.DrawLine(pen, bounds.Left,
                            bounds.Bottom - 1,
                            bounds.Right, bounds.Bottom - 1);
                        pen.Dispose();
                    }
            backgroundBrush.Dispose();
            textBrush.Dispose();
            format.Dispose();
            // Fonts created above for style flags are disposed; the shared items font and the cell
            // style font are not.
            if (font != _itemsFont && font != e.CellStyle.Font)
                font.Dispose();
        }

        /// <summary>
        /// Centers the image in the cell: a 16x16 image in a 40x20 cell at (0, 0) is drawn at (12,
        /// 2). A null image or an empty rectangle draws nothing.
        /// </summary>
        private static void DrawImage(Graphics g, Rectangle rect, Image img)
        {
            if ((g == null) || (rect == Rectangle.Empty) || (img == null))
                return;
            Rectangle iconRect = rect;
            iconRect.X =
                rect.X + (rect.Width - img.Width) / 2;
            iconRect.Y =
                rect.Y + (rect.Height - img.Height) / 2;
            iconRect.Width = img.Width;
            iconRect.Height = img.Height;
            g.DrawImage(img, iconRect);
        }

        /// <summary>
        /// Vertically centered and flush with the rectangle's right edge (rect.Right minus image
        /// width); under Arabic it sits at the rectangle's left edge instead.
        /// </summary>
        private static void DrawImageAnnFlag(Graphics g, Rectangle rect, Image img)
        {
            if ((g == null) || (rect == Rectangle.Empty) || (img == null))
                return;
            Rectangle iconRect = rect;
            iconRect.X = Strings.Strings.IsArabic ? iconRect.X : rect.Right - img.Width;
            iconRect.Y =
                rect.Y + (rect.Height - img.Height) / 2;
            iconRect.Width = img.Width;
            iconRect.Height = img.Height;
            g.DrawImage(img, iconRect);
        }

        /// <summary>
        /// Measures a fixed sample string in the given font, truncates the height to whole pixels
        /// and adds 4 pixels of padding; the font setters apply the 20-pixel minimum.
        /// </summary>
        private int MeasureRowHeight(Font f)
        {
            Graphics g = _grid.CreateGraphics();
            SizeF size = g.MeasureString(SolutionSite.QuoteMenuItem(19911), f);
            var rowHeight = ((int)size.Height) + 4;
            return rowHeight;
        }

        /// <summary>
        /// Subscribers receive the args for one cell and set its text, colors, flags and images, or
        /// set Handled to skip the default drawing.
        /// </summary>
        public delegate void OnPaintCell(PaintCellArgs e);

        public delegate void OnSortColumn();

        public delegate void OnRowSelectionChanged(int rowIndex);

        /// <summary>
        /// columnId is the ID of the ColumnsList entry at the clicked grid column index.
        /// </summary>
        public delegate void OnCellClick(int rowIndex, int columnIndex, string columnId);

        public delegate void OnCellDoubleClick(int rowIndex);

        public delegate void OnCellMouseEnter(int rowIndex, int colIndex);

        public delegate void OnCellMouseLeave(int rowIndex, int colIndex);

        public delegate void OnPreviewKey(PreviewKeyDownEventArgs e);
    }
}
