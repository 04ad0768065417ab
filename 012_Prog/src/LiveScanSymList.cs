/*
 * Shows a table of symbols that have scan hits matching the scan flags currently enabled in
 * ScanItem, restricted to the selected market, index or watch list. TableInvalidate rebuilds that
 * token list from ScanItem.UniToks. It runs on the UI thread in three cases: once every 30 seconds
 * from a background thread started in OnLoad, whenever the event registered in OnLoad fires, and
 * when Run's first pass happens. Hovering a row outside the first column fills _tokDet from
 * ScanItem.UniqueToks and shows a floating panel that lists that symbol's hits, newest first. The
 * table managers taken in TableCreation and InitSnapQuate are handed back to TableManagers when
 * the handle is destroyed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;

using Core;
using Symbols;
using DradeVel;
using WL;
using Core.Table;
using Controls;
using Strings;


namespace Prog
{
    /// <summary>
    /// User control that hosts a main symbol table plus a hidden popup panel, which is shown while
    /// the mouse is over a data cell.
    /// </summary>
    public class LiveScanSymList : UserControl
    {
        /// <summary>
        /// Background refresh thread; it is created in the constructor but not started until
        /// OnLoad, so Run never touches the control before it is loaded.
        /// </summary>
        private readonly Thread _t;
        private readonly SymCMenu _cMenuSym = new SymCMenu();

        /// <summary>
        /// Columns of the main table; column 0's ID is also checked in tbl_MouseEntered so that
        /// hovering that column does not open the popup.
        /// </summary>
        private readonly TableColumn[] _col = new[] {
                                             new TableColumn(Strings.Strings.Get(53714), 150, 0, true, false),
                                             new TableColumn(Strings.Strings.Get(8837), 65, 1, true, TableDefaults.PriceLight, TableDefaults.PriceDark),
                                             new TableColumn(Strings.Strings.Get(8869), 60, 2, true, true)
                                         };
        /// <summary>
        /// Labels indexed by the criteria code (0 to 13) that tblul_PaintCell receives from
        /// MatchCriteria.Criteria.
        /// </summary>
        private readonly string[] _type = new[] { Strings.Strings.Get(10223), Strings.Strings.Get(10187), Strings.Strings.Get(11418), Strings.Strings.Get(11449), Strings.Strings.Get(11478), Strings.Strings.Get(11511), Strings.Strings.Get(11542), Strings.Strings.Get(11571), Strings.Strings.Get(11598), Strings.Strings.Get(11631), Strings.Strings.Get(11662), Strings.Strings.Get(11691), Strings.Strings.Get(11718), Strings.Strings.Get(11745), Strings.Strings.Get(11770), Strings.Strings.Get(11805) };

        /// <summary>
        /// Columns of the popup table; tblul_PaintCell picks each cell's content by matching these
        /// IDs.
        /// </summary>
        private readonly TableColumn[] _colul = new[] {
                                                new TableColumn(Strings.Strings.Get(14836), 60, 0, true, false),
                                                new TableColumn(Strings.Strings.Get(10777), 120, 1, true, false),
                                                new TableColumn(Strings.Strings.Get(8837), 60, 2, true, false)
                                             };
        /// <summary>
        /// Popup rows for the symbol last hovered; cleared and refilled by tbl_MouseEntered and
        /// read by tblul_PaintCell.
        /// </summary>
        private readonly List<MatchCriteria> _tokDet = new List<MatchCriteria>();
        /// <summary>
        /// Loop flag for Run; cleared in OnHandleDestroyed so the thread ends after its current
        /// sleep.
        /// </summary>
        private bool _proceed = true;

        /// <summary>
        /// Tokens shown in the main table, one per row; replaced with a new RowVector on every
        /// refresh, so it is null until the first TableInvalidate.
        /// </summary>
        private RowVector _tokens;
        private Panel _pnlCri;
        /// <summary>
        /// Last mouse position over the grid, later adjusted in tbl_MouseEntered to place the
        /// popup.
        /// </summary>
        private Point _snapLocation;
        private Table _tbl;
        private Table _tblul;
        private TableManager _tm;
        private TableManager _tmul;
        private CToolStrip _tsSnap;
        private ToolStripLabel _tslblSnapTitle;
        private IContainer components;

        public LiveScanSymList()
        {
            InitializeComponent();

            _pnlCri = new Panel();

            TableCreation();

            // Marked as a background thread so it does not keep the process alive once the UI
            // exits.
            var thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Name = Strings.Strings.Get(62398);

            _t = thread;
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
            components = new System.ComponentModel.Container();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #region TableCreation

        private void TableCreation()
        {
            _tm = TableManagers.Get(Strings.Strings.Get(62348));
            _tbl = new Table(_tm, _col);
            _tbl.PaintCell += tbl_PaintCell;
            _tbl.DoubleClick += tbl_DoubleClick;
            _tbl.SortColumn += tbl_SortColumn;
            _tbl.RowSelectionChanged += tbl_RowSelectionChanged;

            _tbl.Grid.MouseMove += Grid_MouseMove;

            _tbl.MouseEntered += tbl_MouseEntered;
            _tbl.MouseLeaved += tbl_MouseLeaved;

            _tbl.ContextMenuStripRow = _cMenuSym.MkMenu();

            Controls.Add(_tbl.Grid);

            InitSnapQuate();
        }

        #region Grid events

        /// <summary>
        /// Only records the position; the popup is placed from it when a cell is entered.
        /// </summary>
        private void Grid_MouseMove(object sender, MouseEventArgs e)
        {
            _snapLocation = e.Location;
        }

        #endregion

        #endregion TableCreation

        #region SnapQuote

        /// <summary>
        /// Builds the popup: a bordered 250x220 panel holding the detail grid with a title strip
        /// docked on top, hidden until a cell is hovered.
        /// </summary>
        private void InitSnapQuate()
        {
            _tmul = TableManagers.Get(Strings.Strings.Get(62371));
            _tblul = new Table(_tmul, _colul);
            _tblul.PaintCell += tblul_PaintCell;

            _pnlCri = new Panel
                          {
                              BorderStyle = BorderStyle.FixedSingle,
                              Size = new System.Drawing.Size(250, 220)
                          };

            _tsSnap = new CToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
            _tslblSnapTitle = new ToolStripLabel();
            _tsSnap.Items.Add(_tslblSnapTitle);

            _pnlCri.Controls.Add(_tblul.Grid);
            _pnlCri.Controls.Add(_tsSnap);
            _pnlCri.Visible = false;
            Controls.Add(_pnlCri);
        }

        /// <summary>
        /// Fills popup cells from _tokDet. Rows outside _tokDet are left untouched, and a negative
        /// criteria code leaves the cell unset.
        /// </summary>
        private void tblul_PaintCell(PaintCellArgs e)
        {
            if (e.Row >= 0 && _tokDet != null && _tokDet.Count > 0 && e.Row < _tokDet.Count)
            {
                string s = "";
                int criteria;
                string id = e.ID;

                if (id == Strings.Strings.Get(14836))
                {
                    MatchCriteria mcd = _tokDet[e.Row];
                    s = mcd.Date;
                }
                else if (id == Strings.Strings.Get(8837))
                {
                    MatchCriteria mcl = _tokDet[e.Row];
                    s = mcl.Lprice;
                }
                else if (id == Strings.Strings.Get(10777))
                {
                    MatchCriteria mcc = _tokDet[e.Row];
                    criteria = mcc.Criteria;
                    if (criteria < 0)
                        return;

                    // The label is chosen before the switch so that cases 10 and 11 can prefix it
                    // with the formatted Nearval.
                    s = _type[criteria];                        
                    // Even codes are drawn in green and odd codes in red, and each higher pair
                    // uses a darker shade (for example 0 is 220 green and 8 is 120 green). Codes
                    // 10 and 11 use the table's up and down change colours instead.
                    switch (criteria)
                    {
                        case 0: e.TextColor = Color.FromArgb(0, 220, 0);
                            break;

                        case 1: e.TextColor = Color.FromArgb(220, 0, 0);
                            break;

                        case 2: e.TextColor = Color.FromArgb(0, 190, 0);
                            break;

                        case 3: e.TextColor = Color.FromArgb(190, 0, 0);
                            break;

                        case 4: e.TextColor = Color.FromArgb(0, 160, 0);
                            break;

                        case 5: e.TextColor = Color.FromArgb(160, 0, 0);
                            break;

                        case 6: e.TextColor = Color.FromArgb(0, 140, 0);
                            break;

                        case 7: e.TextColor = Color.FromArgb(140, 0, 0);
                            break;

                        case 8: e.TextColor = Color.FromArgb(0, 120, 0);
                            break;

                        case 9: e.TextColor = Color.FromArgb(120, 0, 0);
                            break;

                        case 10:
                            e.TextColor = TableDefaults.ChangeUpColor;
                            MatchCriteria mcup = _tokDet[e.Row];
                            double valup = mcup.Nearval;
                            s = (valup.ToStringByFormat(Strings.Strings.Get(8864)) + Strings.Strings.Get(10883) + s);
                            break;

                        case 11:
                            e.TextColor = TableDefaults.ChangeDownColor;
                            MatchCriteria mcdn = _tokDet[e.Row];
                            double valdn = mcdn.Nearval;
                            s = (valdn.ToStringByFormat(Strings.Strings.Get(8864)) + Strings.Strings.Get(10883) + s);
                            break;

                        case 12: e.TextColor = Color.FromArgb(0, 100, 0);
                            break;

                        case 13: e.TextColor = Color.FromArgb(100, 0, 0);
                            break;

                        default:
                            break;
                    }
                }
                e.CellValue = s;
            }
        }

        /// <summary>
        /// Builds the popup contents for the hovered row's token and shows the panel beside the
        /// cursor. If the token has no entries in ScanItem.UniqueToks, it returns before touching
        /// _tokDet or the panel.
        /// </summary>
        private void tbl_MouseEntered(int rowIndex, int colIndex)
        {
            if (rowIndex < 0) return;

            if (_tbl.GetColumnID(colIndex) == Strings.Strings.Get(53714))
                return;

            int token = _tokens.Token(rowIndex);
            var unqTks = ScanItem.UniqueToks.ContainsKey(token) ? ScanItem.UniqueToks[token] : new List<ScanItem.ScanList>();
            if (unqTks == null || unqTks.Count <= 0)
            {
                return;
            }

            // Entries are listed by Dt in descending order before decoding, so the popup shows the
            // latest hit first.
            var sortedlist = unqTks.OrderByDescending(element => element.Dt);
            _tokDet.Clear();
            unqTks = sortedlist.ToList();
            foreach (ScanItem.ScanList scanList in unqTks)
            {
                int input = scanList.Val;
                int quotient;
                // Math.DivRem's out value is the remainder, so the switch below branches on
                // whether Val is even or odd; the returned quotient is not used.
                int putto = Math.DivRem(input, 2, out quotient);
                int criter = -1;
                switch (quotient)
                {
                    // For even values the code checks the enabled flags from the top down and
                    // keeps the first match. For example, Val 8 with THRH off and OM on gives 6.
                    // Val 10 gives 10 if any high flag is on, and otherwise gives no code at all.
                    case 0:
                        if (ScanItem.YH && input == 12)
                        {
                            criter = 12;
                        }
                        else if (input == 10)
                        {
                            // Val 10 is handled only here; if none of these flags is set, criter
                            // stays -1 and the entry is dropped.
                            if (ScanItem.YH || ScanItem.THRH || ScanItem.OM || ScanItem.TH || ScanItem.WH || ScanItem.H)
                                criter = 10;
                        }
                        else if (ScanItem.THRH && 8 <= input)
                        {
                            criter = 8;
                        }
                        else if (ScanItem.OM && 6 <= input)
                        {
                            criter = 6;
                        }
                        else if (ScanItem.TH && 4 <= input)
                        {
                            criter = 4;
                        }
                        else if (ScanItem.WH && 2 <= input)
                        {
                            criter = 2;
                        }
                        else if (ScanItem.H && 0 <= input)
                        {
                            criter = 0;
                        }
                        break;

                    // Mirrors the even branch for odd values using the low flags. For example, Val
                    // 9 with THRL off, OL off and TL on gives 5. A negative odd Val has remainder
                    // -1, matches neither case and is dropped.
                    case 1:
                        if (ScanItem.YL && input == 13)
                        {
                            criter = 13;
                        }
                        else if (input == 11)
                        {
                            if (ScanItem.YL || ScanItem.THRL || ScanItem.TL || ScanItem.OL || ScanItem.WL || ScanItem.L)
                                criter = 11;
                        }
                        else if (ScanItem.THRL && 9 <= input)
                        {
                            criter = 9;
                        }
                        else if (ScanItem.OL && 7 <= input)
                        {
                            criter = 7;
                        }
                        else if (ScanItem.TL && 5 <= input)
                        {
                            criter = 5;
                        }
                        else if (ScanItem.WL && 3 <= input)
                        {
                            criter = 3;
                        }
                        else if (ScanItem.L && 1 <= input)
                        {
                            criter = 1;
                        }
                        break;
                }
                // Only entries that map to an enabled criteria code become popup rows.
                if (criter >= 0)
                {
                    var mc = new MatchCriteria
                    {
                        Criteria = criter,
                        Date = scanList.Dt,
                        Lprice = scanList.Lprice,
                        Nearval = scanList.NearVal
                    };
                    _tokDet.Add(mc);
                }
            } 
            _tslblSnapTitle.Text = Strings.Strings.Get(8903) + Symbols.Symbols.Name(token);

            // Puts the popup 25 pixels from the top and 25 to the right of the cursor.
            _snapLocation.Y = 25;
            _snapLocation.X += 25;

            Point location = _snapLocation;
            // Flips the popup to the cursor's left if it would cross the right edge. For example,
            // with Width 500 and mouse X 300, X becomes 325; 325 + 250 > 478, so X becomes 325 -
            // 275 = 50.
            if (location.X + _pnlCri.Width > Width - 22)
                location.X -= _pnlCri.Width + 25;

            _pnlCri.Location = location;
            _pnlCri.Visible = true;
            _pnlCri.BringToFront();
            // The row count is set after _tokDet is filled, so the popup paints exactly the rows
            // just built.
            _tblul.RowCount = _tokDet.Count;
            _tblul.InvalidateTable();
        }

        #endregion SnapQuote

        #region Table events

        private void tbl_MouseLeaved(int rowIndex, int colIndex)
        {
            _pnlCri.Visible = false;
        }

        /// <summary>
        /// Re-applies the table's current sort to _tokens. One column ID uses ASort and every other
        /// column uses NSort. Nothing happens when no sort column is set.
        /// </summary>
        private void tbl_SortColumn()
        {
            string sortColumnId = _tbl.SortColumnId;
            if (sortColumnId == null)
            {
                return;
            }
            int sortOrderColumn = _tbl.SortOrderColumn;
            if (sortColumnId == Strings.Strings.Get(7505))
            {
                _tokens.ASort(sortColumnId, sortOrderColumn);
                return;
            }
            _tokens.NSort(sortColumnId, sortOrderColumn);
        }

        /// <summary>
        /// Only positive tokens are passed on: the context menu's selection is updated and the
        /// selection event is raised with the token.
        /// </summary>
        private void tbl_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex >= 0 && _tokens != null && _tokens.Count > 0 && rowIndex < _tokens.Count)
            {
                int token = _tokens.Token(rowIndex);
                if (token > 0)
                {
                    _cMenuSym.selectedToken = token;
                    EventManager.Invoke(Strings.Strings.Get(7548), token);
                }
            }
        }

        private void tbl_DoubleClick(int rowIndex)
        {
            if (rowIndex >= 0 && _tokens != null && _tokens.Count > 0 && rowIndex < _tokens.Count)
            {
                int token = _tokens.Token(rowIndex);
                _cMenuSym.DoubleClickEvent(token);
            }
            
        }

        /// <summary>
        /// Main table cells come from Data.Symbol.Value for the row's token and the column ID.
        /// Columns whose ID has the given prefix are coloured down or up by the value's leading
        /// text and get a suffix appended.
        /// </summary>
        private void tbl_PaintCell(PaintCellArgs e)
        {
            if (e.Row >= 0 && _tokens != null && _tokens.Count > 0 && e.Row < _tokens.Count)
            {
                string value = Data.Symbol.Value(_tokens.Token(e.Row), e.ID);
                if (e.ID.StartsWith(Strings.Strings.Get(9378)))
                {
                    e.TextColor = value.StartsWith(Strings.Strings.Get(8683)) ? TableDefaults.ChangeDownColor : TableDefaults.ChangeUpColor;
                    value += Strings.Strings.Get(9331);
                }
                e.CellValue = value;
            }
        }

        #endregion

        #region UC Overrides

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Subscribes before the thread starts, so both refresh paths run while the control is
            // loaded.
            EventManager.Add(Strings.Strings.Get(11082), UpdateLsScrips);

            _t.Start();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Run only checks this flag after waking, so the thread can outlive the handle by up
            // to 30 seconds.
            _proceed = false;

            EventManager.Remove(Strings.Strings.Get(11082), UpdateLsScrips);

            // Returns the managers under the same keys used by TableManagers.Get in TableCreation
            // and InitSnapQuate.
            TableManagers.Set(Strings.Strings.Get(62348), _tm);
            TableManagers.Set(Strings.Strings.Get(62371), _tmul);
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Refreshes immediately and then once every 30 seconds. From this thread InvokeRequired is
        /// true once the handle exists, so TableInvalidate runs synchronously on the UI thread. The
        /// delegate is created once and reused.
        /// </summary>
        private void Run()
        {
            MethodInvoker dvd = null;
            while (_proceed)
            {
                if (InvokeRequired)
                {
                    if (dvd == null)
                        dvd = delegate { TableInvalidate(); };
                    Invoke(dvd);
                }
                else
                {
                    TableInvalidate();
                }

                Thread.Sleep(30000);
            }
        }

        /// <summary>
        /// Event handler that may be called from any thread; it marshals the refresh onto the UI
        /// thread.
        /// </summary>
        private void UpdateLsScrips(object obj)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => TableInvalidate()));
            }
            else
            {
                TableInvalidate();
            }
        }

        #endregion UC Overrides

        /// <summary>
        /// Rebuilds _tokens. It first picks the candidate token list for the user's entitlement and
        /// selected exchange, then keeps those ScanItem.UniToks tokens that have at least one code
        /// passing the enabled flags, and finally re-sorts and repaints.
        /// </summary>
        private void TableInvalidate()
        {
            if (_tbl == null) return;

            _tokens = new RowVector();
            List<int> scannedTokens = new List<int>();
            int bourseId = 0;

            // The three branches cover every case. Users at or below the UserDiamond entitlement
            // always use the watch list named by SelIndName with bourse 0. Others use the broker
            // market at SelXch, taking cash tokens when Selind is 0 and otherwise the index-mapped
            // tokens. An index past the broker markets falls back to the watch list.
            if (LoginManager.Entitlement <= FeatureMaster.UserDiamond)
            {
                bourseId = 0;
                scannedTokens = WL.WList.GetWLItems(ScanItem.SelIndName);
            }
            else if (ScanItem.SelXch < UC.GetBrokerMktCount())
            {
                bourseId = UC.GetBrokerMktID(ScanItem.SelXch);
                scannedTokens = ScanItem.Selind == 0 ? Symbols.Symbols.CashTokens(bourseId) : SIMap.MappedTokensList(bourseId, ScanItem.SelIndName);
            }
            else if (ScanItem.SelXch >= UC.GetBrokerMktCount())
            {
                bourseId = UC.GetBrokerMktID(ScanItem.SelXch);
                scannedTokens = WL.WList.GetWLItems(ScanItem.SelIndName);
            }

            // Rewrites the parent's caption as a title, the market name and the selected list
            // name; a Parent is required here.
            Parent.Text = Strings.Strings.Get(24989) + Strings.Strings.Get(9679);
            Control parent = Parent;
            parent.Text = parent.Text + UC.GetMarketName(bourseId) + Strings.Strings.Get(12032) + ScanItem.SelIndName;

            // A null candidate list leaves _tokens empty, and the table is still re-sorted and
            // repainted below.
            if (scannedTokens != null)
            {
                List<int> tkl = new List<int>();
                foreach (int unqType in ScanItem.UniToks.Keys)
                {
                    // Each code key is tested with the same top-down flag checks as the popup.
                    // This check has no separate branch for 10 or 11, so those values only pass
                    // through the range checks (for example, 10 passes when THRH is on).
                    Dictionary<int, string> unqTks = ScanItem.UniToks.ContainsKey(unqType) ? ScanItem.UniToks[unqType] : new Dictionary<int, string>();
                    bool addunqTks = false;
                    foreach (int input in unqTks.Select(i => i.Key))
                    {
                        int quotient;
                        // As in tbl_MouseEntered, the out value is the remainder, so even and odd
                        // codes are tested against the high and low flags respectively.
                        int putto = Math.DivRem(input, 2, out quotient);
                        if (quotient == 0)
                        {
                            if (ScanItem.YH && input == 12)
                            {
                                addunqTks = true;
                                break;
                            }
                            else if (ScanItem.THRH && 8 <= input)
                            {
                                addunqTks = true;
                                break;
                            }
                            else if (ScanItem.OM && 6 <= input)
                            {
                                addunqTks = true;
                                break;
                            }
                            else if (ScanItem.TH && 4 <= input)
                            {
                                addunqTks = true;
                                break;
                            }
                            else if (ScanItem.WH && 2 <= input)
                            {
                                addunqTks = true;
                                break;
                            }
                            else if (ScanItem.H && 0 <= input)
                            {
                                addunqTks = true;
                                break;
                            }
                        }
                        else if (quotient == 1)
                        {
                            if (ScanItem.YL && input == 13)
                            {
                                addunqTks = true;
                                break;
                            }
                            else if (ScanItem.THRL && 9 <= input)
                            {
                                addunqTks = true;
                                break;
                            }
                            else if (ScanItem.OL && 7 <= input)
                            {
                                addunqTks = true;
                                break;
                            }
                            else if (ScanItem.TL && 5 <= input)
                            {
                                addunqTks = true;
                                break;
                            }
                            else if (ScanItem.WL && 3 <= input)
                            {
                                addunqTks = true;
                                break;
                            }
                            else if (ScanItem.L && 1 <= input)
                            {
                                addunqTks = true;
                                break;
                            }
                        }
                    }

                    if (addunqTks)
                    {
                        // A token passing the flags is still shown only if it is in the candidate
                        // list; List.Contains makes this a linear search per token.
                        if (scannedTokens.Contains(unqType))
                            tkl.Add(unqType);
                    }
                }

                // Tokens are added in reverse of their collection order; tbl_SortColumn then
                // reorders them when a sort column is set.
                for (int loc2 = tkl.Count - 1; loc2 >= 0; loc2--)
                {
                    _tokens.Add(tkl[loc2]);
                }
            }

            // Sorting runs before the row count is set, so the first repaint already shows the
            // sorted order.
            tbl_SortColumn();
            _tbl.RowCount = _tokens.Count;
            _tbl.InvalidateTable();
        }

        #region Nested type: MatchCriteria

        /// <summary>
        /// One popup row: the criteria code, the date and price text shown in the date and price
        /// columns, and the value that codes 10 and 11 prefix to their label.
        /// </summary>
        private struct MatchCriteria
        {
            public int Criteria;
            public String Date;
            public String Lprice;
            public double Nearval;
        }

        #endregion

    }
}
