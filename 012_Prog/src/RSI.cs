/*
 * Shows one instrument's latest close price next to five stored price levels (two resistance
 * levels, the pivot point and two support levels), colouring each level cell by where the price
 * sits relative to it. The constructors build the layout through InitTable, which creates a
 * five-row Name/Value table whose cells are produced on demand by tbl_PaintCell, and subscribe
 * handlers with EventManager. CalculateRSLevels loads the levels on Load and on every accepted
 * symbol change. "Update" events re-read the price, recolour the price label through Tickcolor and
 * repaint. Token, _price and the level fields are the shared state read at paint time, and
 * OnHandleDestroyed removes the subscriptions.
 */
namespace Prog
{
    using AppLogs;
    using Controls;
    using Core;
    using Core.Table;
    using Data;
    using ExData;
    using SDlg;
    using Strings;
    using Symbols;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class RSI : WndFrame
    {
        private CTableLayoutPanel tableLayoutPanel1;
        private CPanel pnlTable;
        private CLabel lblTitle;
        private CLabel lblPrice;
        private readonly SymCMenu _cMenuSym;
        private readonly string _workSpace;
        /// <summary>
        /// Pivot level parsed by CalculateRSLevels, like _rl1, _rl2, _sl1 and _sl2; a value of 0
        /// means unavailable and the row is painted as "NA".
        /// </summary>
        private float _pp;
        /// <summary>
        /// Latest close price as text; tbl_PaintCell replaces "" with "NA", and parsing that yields
        /// 0.
        /// </summary>
        private string _price;
        private float _rl1;
        private float _rl2;
        private float _sl1;
        private float _sl2;
        private Table _tbl;
        private TableManager _tm;
        public int Token;
        /// <summary>
        /// Last price seen per token, which Tickcolor compares against to pick the up, down or
        /// neutral label colours.
        /// </summary>
        private readonly Dictionary<int, float> _flashDataLtp;
        /// <summary>
        /// Column IDs "Name" and "Value"; tbl_PaintCell checks e.ID against "Name" to choose
        /// between a row label and a formatted level.
        /// </summary>
        private readonly TableColumn[] col;

        /// <summary>
        /// Parameterless form: subscribes to no symbol source and leaves Token at 0 until a symbol
        /// is chosen with the toolbar button.
        /// </summary>
        public RSI()
        {
            this._cMenuSym = new SymCMenu();
            this._workSpace = "";
            this._price = "";
            this._flashDataLtp = new Dictionary<int, float>();
            this.col = new TableColumn[] { new TableColumn("Name", 170, 0, true, false), new TableColumn("Value", 100, 1, true, true) };
            base.ToolBarVisible = true;
            this.InitTable();
            base.AddToolBarItems(this.MkToolBar());
            this.lblTitle.Text = "Symbol";
            base.CaptionText = Strings.Get("RSI");
        }

        /// <summary>
        /// Besides building the table, follows symbol changes published under the workspace name,
        /// which must carry int tokens as SymbolChanged requires.
        /// </summary>
        public RSI(string wSpace)
        {
            this._cMenuSym = new SymCMenu();
            this._workSpace = "";
            this._price = "";
            this._flashDataLtp = new Dictionary<int, float>();
            this.col = new TableColumn[] { new TableColumn("Name", 170, 0, true, false), new TableColumn("Value", 100, 1, true, true) };
            base.ToolBarVisible = true;
            this.InitTable();
            base.AddToolBarItems(this.MkToolBar());
            this.lblTitle.Text = "Symbol";
            base.CaptionText = Strings.Get("RSI");
            this._workSpace = wSpace;
            EventManager.Add(this._workSpace, new EventManager.CommandEventHandler(this.SymbolChanged));
        }

        /// <summary>
        /// Opens directly on a given token, loads its price and title, attaches the row context
        /// menu and listens for "RefreshSyms" and "RSView".
        /// </summary>
        public RSI(int tok)
        {
            this._cMenuSym = new SymCMenu();
            this._workSpace = "";
            this._price = "";
            this._flashDataLtp = new Dictionary<int, float>();
            this.col = new TableColumn[] { new TableColumn("Name", 170, 0, true, false), new TableColumn("Value", 100, 1, true, true) };
            // Set before InitTable because InitTable copies Token into the table's selectedToken.
            this.Token = tok;
            this.InitTable();
            base.AddToolBarItems(this.MkToolBar());
            this._tbl.Grid.MouseClick += new MouseEventHandler(this.Grid_MouseClick);
            this._tbl.ContextMenuStripRow = this._cMenuSym.MkMenu();
            Symbol.AddSnaphotScripDependendents(this._flashDataLtp);
            this._price = Symbol.Value(this.Token, "Close");
            this.lblTitle.Text = Symbols.Name(this.Token);
            this.lblPrice.Text = this._price;
            this.SetCaption();
            EventManager.Add("RefreshSyms", new EventManager.CommandEventHandler(this.SymbolViewChanged));
            EventManager.Add("RSView", new EventManager.CommandEventHandler(this.SymbolViewChanged));
        }

        /// <summary>
        /// Lays out a three-column header row (title at 50 px, price at 70 px, remainder) above the
        /// table panel, which spans all three columns in the second row.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new CTableLayoutPanel();
            this.lblPrice = new CLabel();
            this.lblTitle = new CLabel();
            this.pnlTable = new CPanel();
            this.tableLayoutPanel1.SuspendLayout();
            base.SuspendLayout();
            base.ToolBarContainer.Size = new Size(0x16f, 0x1c);
            base.tableContainer.Location = new Point(0, 0x1c);
            base.tableContainer.Size = new Size(0x16f, 250);
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Controls.Add(this.lblPrice, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlTable, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0x1c);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Size = new Size(0x16f, 250);
            this.tableLayoutPanel1.TabIndex = 0;
            this.lblPrice.AutoSize = true;
            this.lblPrice.Dock = DockStyle.Fill;
            this.lblPrice.Font = new Font("Trebuchet MS", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblPrice.Location = new Point(0x35, 0);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new Size(0x40, 13);
            this.lblPrice.TabIndex = 4;
            this.lblPrice.Text = "lblPrice";
            this.lblTitle.AutoSize = true;
            this.lblTitle.Dock = DockStyle.Fill;
            this.lblTitle.Font = new Font("Trebuchet MS", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTitle.Location = new Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(0x2c, 13);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "lblTitle";
            this.tableLayoutPanel1.SetColumnSpan(this.pnlTable, 3);
            this.pnlTable.Dock = DockStyle.Fill;
            this.pnlTable.Location = new Point(3, 0x10);
            this.pnlTable.Name = "pnlTable";
            this.pnlTable.Size = new Size(0x169, 0xe7);
            this.pnlTable.TabIndex = 3;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            base.Controls.Add(this.tableLayoutPanel1);
            base.Name = "RSI";
            base.ClientSize = new Size(0x16f, 0x116);
            base.Load += new EventHandler(this.RSI_Load);
            base.Controls.SetChildIndex(base.ToolBarContainer, 0);
            base.Controls.SetChildIndex(base.tableContainer, 0);
            base.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Forwards "RefreshSyms" and "RSView" payloads to SymbolChanged, so they follow the same
        /// int-token rules.
        /// </summary>
        private void SymbolViewChanged(object obj)
        {
            this.SymbolChanged(obj);
        }

        /// <summary>
        /// On a right click, points the context menu at the displayed token so its commands act on
        /// this symbol.
        /// </summary>
        private void Grid_MouseClick(object sender, MouseEventArgs e)
        {
            MouseButtons button = e.Button;
            string str = button.ToString();
            if (str == "Right")
            {
                this._cMenuSym.selectedToken = this.Token;
            }
        }

        /// <summary>
        /// InitializeComponent must run first because it creates pnlTable, which receives the grid.
        /// </summary>
        private void InitTable()
        {
            this.InitializeComponent();
            // The table manager is looked up by this window's full type name.
            this._tm = TableManagers.Get(base.GetType().ToString());
            // RowCount 5 matches the five cases handled in tbl_PaintCell.
            this._tbl = new Table(this._tm, this.col) {
                HeaderVisible = false,
                RowCount = 5
            };
            this._tbl.PaintCell += new Table.OnPaintCell(this.tbl_PaintCell);
            this._tbl.selectedToken = this.Token;
            this.pnlTable.Controls.Add(this._tbl.Grid);
            EventManager.Add("Update", new EventManager.CommandEventHandler(this.UpdateSymbol));
            Logs.WriteFeatureCount("RSI");
        }

        /// <summary>
        /// Ignores null, empty-text and non-positive payloads; the steps after the check switch
        /// every displayed value to the new token.
        /// </summary>
        private void SymbolChanged(object obj)
        {
            if ((obj != null) && (obj.ToString() != ""))
            {
                // The payload must be a boxed int; any other type throws InvalidCastException
                // here.
                int token = (int)obj;
                if (token >= 1)
                {
                    this.Token = token;
                    this._price = Symbol.Value(this.Token, "Close");
                    this.lblTitle.Text = Symbols.Name(this.Token);
                    this.lblPrice.Text = this._price;
                    // Compares against the stored last price for the new token; with no stored
                    // entry the label gets neutral colours.
                    this.Tickcolor();
                    this.SetCaption();
                    // Levels are recalculated before InvalidateTable so the repaint shows the new
                    // symbol's levels.
                    this.InitLoadEvent();
                    this._tbl.InvalidateTable();
                    this._tbl.selectedToken = this.Token;
                }
            }
        }

        private void ThemeChanged(object obj)
        {
            Color itemsColor;
            this.lblTitle.ForeColor = itemsColor = TableDefaults.ItemsColor;
            this.lblPrice.ForeColor = itemsColor;
        }

        /// <summary>
        /// Rows map to resistance 2, resistance 1, pivot, support 1 and support 2, top to bottom;
        /// in each row the Name column gets the localized label and the Value column gets the
        /// formatted level, or "NA" when that level is 0.
        /// </summary>
        private void tbl_PaintCell(PaintCellArgs e)
        {
            string cellValue = "";
            if (this._price == "")
            {
                this._price = "NA";
            }
            // The price is read once per paint, so all five level cells of one repaint are
            // compared against the same value.
            // "NA" (no price yet) reads as 0, which the level tests below treat as no price.
            float price;
            float.TryParse(this._price, out price);
            // Resistance cells light up once the price reaches them (for example, rl2 105 and
            // price 106 gives yellow), and support cells light up once the price falls to them.
            switch (e.Row)
            {
                case 0:
                    if (e.ID != "Name")
                    {
                        cellValue = Symbols.PriceFormat(ref this._rl2, Symbols.PriceFormatString(this.Token));
                        if (this._rl2 != 0.0)
                        {
                            if (price > 0f)
                            {
                                if (price >= this._rl2)
                                {
                                    e.FillColor = Color.Yellow;
                                    e.TextColor = Color.Black;
                                }
                            }
                        }
                        else
                        {
                            cellValue = "NA";
                        }
                        break;
                    }
                    cellValue = Strings.Get("Resistence level 2:");
                    break;

                case 1:
                    if (e.ID != "Name")
                    {
                        cellValue = Symbols.PriceFormat(ref this._rl1, Symbols.PriceFormatString(this.Token));
                        if (this._rl1 != 0.0)
                        {
                            if (price > 0f)
                            {
                                if (price >= this._rl1)
                                {
                                    e.FillColor = Color.FromArgb(0, 0xc0, 0);
                                    e.TextColor = Color.Black;
                                }
                            }
                        }
                        else
                        {
                            cellValue = "NA";
                        }
                        break;
                    }
                    cellValue = Strings.Get("Resistence level 1:");
                    break;

                case 2:
                    if (e.ID != "Name")
                    {
                        // Unlike the other rows, the pivot is formatted only when it is non-zero,
                        // and its colouring has no price > 0 guard.
                        if (this._pp != 0.0)
                        {
                            cellValue = Symbols.PriceFormat(ref this._pp, Symbols.PriceFormatString(this.Token));
                            // With pp 100, rl1 104 and sl1 96, a price of 101 gives light green,
                            // 98 gives light red, and exactly 100 leaves the cell uncoloured.
                            if (price > this._pp)
                            {
                                if (price < this._rl1)
                                {
                                    e.FillColor = Color.FromArgb(0xcc, 0xff, 0x99);
                                    e.TextColor = Color.Black;
                                }
                            }
                            else if ((price < this._pp) && (price > this._sl1))
                            {
                                e.FillColor = Color.FromArgb(0xff, 0xcc, 0xcc);
                                e.TextColor = Color.Black;
                            }
                        }
                        else
                        {
                            cellValue = "NA";
                        }
                        break;
                    }
                    cellValue = Strings.Get("Pivot Point:");
                    break;

                case 3:
                    if (e.ID != "Name")
                    {
                        cellValue = Symbols.PriceFormat(ref this._sl1, Symbols.PriceFormatString(this.Token));
                        if (this._sl1 != 0.0)
                        {
                            if (price > 0f)
                            {
                                if (price <= this._sl1)
                                {
                                    e.FillColor = Color.FromArgb(0xff, 0x80, 0x80);
                                    e.TextColor = Color.Black;
                                }
                            }
                        }
                        else
                        {
                            cellValue = "NA";
                        }
                        break;
                    }
                    cellValue = Strings.Get("Support Level 1:");
                    break;

                case 4:
                    if (e.ID != "Name")
                    {
                        cellValue = Symbols.PriceFormat(ref this._sl2, Symbols.PriceFormatString(this.Token));
                        if (this._sl2 != 0.0)
                        {
                            if (price > 0f)
                            {
                                if (price <= this._sl2)
                                {
                                    e.FillColor = Color.FromArgb(0xc0, 0, 0);
                                    e.TextColor = Color.Black;
                                }
                            }
                        }
                        else
                        {
                            cellValue = "NA";
                        }
                        break;
                    }
                    cellValue = Strings.Get("Support Level 2:");
                    break;
            }
            e.CellValue = cellValue;
        }

        /// <summary>
        /// Runs the refresh directly on the UI thread; from any other thread it marshals to
        /// RefreshSymbol, which repeats the same steps, and any exception is logged.
        /// </summary>
        private void UpdateSymbol(object obj)
        {
            try
            {
                if (!base.InvokeRequired)
                {
                    this._price = Symbol.Value(this.Token, "Close");
                    float price = 0f;
                    // The first time a token is seen, its current price is stored, so the
                    // Tickcolor call that follows sees no change and shows neutral colours.
                    if (!this._flashDataLtp.ContainsKey(this.Token))
                    {
                        float.TryParse(this._price, out price);
                        this._flashDataLtp.Add(this.Token, price);
                    }
                    this.lblTitle.Text = Symbols.Name(this.Token);
                    this.lblPrice.Text = this._price;
                    this.Tickcolor();
                    this._tbl.InvalidateTable();
                }
                else
                {
                    // Invoke blocks the calling thread until RefreshSymbol has finished on the UI
                    // thread.
                    this.Invoke(new MethodInvoker(this.RefreshSymbol));
                }
            }
            catch (Exception exception)
            {
                Logs.Write(exception);
            }
        }

        /// <summary>
        /// With a stored last price of 100, a new price of 101 sets the TickUp colours and 99 sets
        /// TickDown, and the new price replaces the stored one; an equal price, no stored entry or
        /// a stored price of 0 gives the theme's neutral colours.
        /// </summary>
        private void Tickcolor()
        {
            float price;
            float.TryParse(this._price, out price);
            float lastPrice = 0f;
            if (this._flashDataLtp.ContainsKey(this.Token))
            {
                lastPrice = this._flashDataLtp[this.Token];
                this._flashDataLtp[this.Token] = price;
            }
            if ((lastPrice > 0f) && (price > lastPrice))
            {
                this.lblPrice.BackColor = TableDefaults.TickUp;
                this.lblPrice.ForeColor = Color.Black;
            }
            else
            {
                // Neutral covers both an unknown last price and an unchanged price.
                if ((lastPrice <= 0f) || !(price < lastPrice))
                {
                    this.lblPrice.BackColor = Themes.Color1;
                    this.lblPrice.ForeColor = TableDefaults.ItemsColor;
                    return;
                }
                this.lblPrice.BackColor = TableDefaults.TickDown;
                this.lblPrice.ForeColor = Color.Black;
            }
        }

        private void RSI_Load(object sender, EventArgs e)
        {
            this.InitLoadEvent();
        }

        /// <summary>
        /// Single entry point for reloading the level data, used both on Load and on symbol change.
        /// </summary>
        private void InitLoadEvent()
        {
            this.CalculateRSLevels();
        }

        /// <summary>
        /// Builds an end-of-day lookup name from the ticker for "EQ" instruments, and from the
        /// symbol name otherwise, followed by ".Rs" and the series.
        /// </summary>
        private void FetchRSData()
        {
            try
            {
                string exType = Symbols.ExType(this.Token);
                string rsName = "";
                if (exType == "EQ")
                {
                    rsName = Symbols.Ticker(this.Token) + ".Rs" + Symbols.Series(this.Token);
                }
                else
                {
                    rsName = Symbols.Name(this.Token) + ".Rs" + Symbols.Series(this.Token);
                }
                rsdata rsd = EODDatas.Get(Symbols.MarketID(this.Token), rsName);
            }
            catch (Exception exception)
            {
                Logs.Write(exception);
            }
        }

        /// <summary>
        /// Loads the five levels for the current token from end-of-day data keyed by market ID and
        /// symbol name plus series.
        /// </summary>
        private void CalculateRSLevels()
        {
            string series = Symbols.Series(this.Token);
            // A series of "0" selects the symbol name instead of the ticker, so a ticker "ABC"
            // with series "X" is looked up as "ABCX".
            string symName = (!(series == "0")) ? Symbols.Ticker(this.Token) : Symbols.Name(this.Token);
            string name = symName + series;
            MRSData mrsdata = EODDatas.GetMRSdata(Symbols.MarketID(this.Token), name);
            // If any one of the five strings is missing, all levels are zeroed, so every value
            // cell shows "NA".
            if (((mrsdata.pp == null) || (mrsdata.rl1 == null)) || ((mrsdata.rl2 == null) || (mrsdata.sl1 == null)) || (mrsdata.sl2 == null))
            {
                this._pp = 0f;
                this._rl1 = 0f;
                this._sl1 = 0f;
                this._rl2 = 0f;
                this._sl2 = 0f;
            }
            else
            {
                // Each level is parsed independently; a level that fails to parse becomes 0, and
                // only its row shows "NA".
                bool result = float.TryParse(mrsdata.pp, out this._pp);
                result = float.TryParse(mrsdata.rl1, out this._rl1);
                result = float.TryParse(mrsdata.rl2, out this._rl2);
                result = float.TryParse(mrsdata.sl1, out this._sl1);
                result = float.TryParse(mrsdata.sl2, out this._sl2);
            }
        }

        /// <summary>
        /// Removes each handler the constructors and InitTable registered, using the same event
        /// names, before the base teardown.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            EventManager.Remove("Update", new EventManager.CommandEventHandler(this.UpdateSymbol));
            EventManager.Remove(this._workSpace, new EventManager.CommandEventHandler(this.SymbolChanged));
            EventManager.Remove("RefreshSyms", new EventManager.CommandEventHandler(this.SymbolViewChanged));
            EventManager.Remove("RSView", new EventManager.CommandEventHandler(this.SymbolViewChanged));
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Builds the single toolbar button, which opens the symbol picker.
        /// </summary>
        private ToolStripItem[] MkToolBar()
        {
            CToolButton button = new CToolButton("Symbol...", "Change Symbol...", (IEventSource)NullEventSource.Source);
            button.Click += new EventHandler(this.SelectSymbol);
            return new ToolStripItem[] { button };
        }

        /// <summary>
        /// An OK result passes the dialog's token through SymbolChanged, so a token below 1 is
        /// still ignored.
        /// </summary>
        private void SelectSymbol(object sender, EventArgs e)
        {
            SymbolsSelectionDialog dialog = SymbolsSelectionDialog.Instance(true);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.SymbolChanged(dialog.Token);
            }
        }

        /// <summary>
        /// Produces a caption of the form "RSI - market (name)", using the localized title.
        /// </summary>
        private void SetCaption()
        {
            string[] list = new string[] { Strings.Get("RSI"), " - ", Symbols.MarketName(this.Token), " (", Symbols.Name(this.Token), ")" };
            string text = string.Concat(list);
            base.CaptionText = text;
        }

        /// <summary>
        /// UI-thread body of UpdateSymbol, reached through Invoke when the update arrives on
        /// another thread.
        /// </summary>
        private void RefreshSymbol()
        {
            this._price = Symbol.Value(this.Token, "Close");
            float price = 0f;
            if (!this._flashDataLtp.ContainsKey(this.Token))
            {
                float.TryParse(this._price, out price);
                this._flashDataLtp.Add(this.Token, price);
            }
            this.lblTitle.Text = Symbols.Name(this.Token);
            this.lblPrice.Text = this._price;
            this.Tickcolor();
            this._tbl.InvalidateTable();
        }
    }
}
