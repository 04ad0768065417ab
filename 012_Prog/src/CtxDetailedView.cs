/*
 * A WinForms user control that shows a detail table for one instrument token, with an optional
 * third column for the matching token on the other market. The constructors build the controls,
 * size the control or its host form, and create the table. OnLoad resolves the token pair,
 * registers it with MBP and TList, and fills the text box's autocomplete list. Picking a symbol
 * through the dialog, the text box or the S20330 event stages a token in _temptok, and the GO
 * button applies it through ChangeAllToken and ChangeSymbol. Cells are filled on demand in
 * tbl_PaintCell, where the row labels come from _colInfo or _colinfo1 depending on _isFo.
 * OnHandleDestroyed undoes the registrations and event subscriptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AppLogs;
using Core;
using Data;
using Prog.WorkSpaces;
using SDlg;
using Symbols;
using DradeVel;
using WL;
using Symbol = Data.Symbol;
using Table = Core.Table.Table;
using TableColumn = Core.Table.TableColumn;
using TableManager = Core.Table.TableManager;

namespace Prog
{
    public class CtxDetailedView : UserControl
    {
        private System.ComponentModel.IContainer components;
        private Core.CTableLayoutPanel tableLayoutPanel1;
        private Core.CPanel pnlResult;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button tbnSymSelection;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.Button Expand;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// _cMenuSym provides the row context menu, and Grid_MouseClick sets its selected token.
        /// _cMenuInd is used only in tbl_PaintCell, where its isunusual check greys the S81304 row.
        /// </summary>
        private readonly Controls.SecCmenu _cMenuInd = new Controls.SecCmenu();
        private readonly Controls.SymCMenu _cMenuSym = new Controls.SymCMenu();


        /// <summary>
        /// _isavailable is set only by the constructors that take a token, from Getavailablility.
        /// It stays false in the parameterless constructor, so TableCreation disables Expand there.
        /// </summary>
        private readonly bool _isavailable;
        /// <summary>
        /// _isvalue is set only by the (int, bool) constructor. When it is true, Expand is disabled
        /// and SymbolViewChanged re-raises S20365 with the staged token.
        /// </summary>
        private readonly bool _isvalue;

 
        /// <summary>
        /// These are the row labels for the layout used when _isFo is false: 28 entries, one per
        /// row. tbl_PaintCell uses the row index as an index into this array and then switches on
        /// the label. A new label needs a matching case there, or its value cell is painted with an
        /// empty caption.
        /// </summary>
        private readonly string[] _colInfo = 
        {DelegateInfo.S7514, DelegateInfo.S81144, DelegateInfo.S14836, DelegateInfo.S67379, DelegateInfo.S81179,
                DelegateInfo.S81304, DelegateInfo.S81345, DelegateInfo.S81372, DelegateInfo.S81192, DelegateInfo.S81219,
                DelegateInfo.S81246, DelegateInfo.S81273, DelegateInfo.S81444, DelegateInfo.S81465, DelegateInfo.S81494,
                DelegateInfo.S81525, DelegateInfo.S81544, DelegateInfo.S81561, DelegateInfo.S81588, DelegateInfo.S81613,
                DelegateInfo.S81644, DelegateInfo.S81679, DelegateInfo.S81401, DelegateInfo.S67476, DelegateInfo.S81716,
                DelegateInfo.S81729, DelegateInfo.S81771, DelegateInfo.S81107
        };
        /// <summary>
        /// These are the row labels for the _isFo layout: 17 entries. They share most labels with
        /// _colInfo but add S42321 and S81746. The table's RowCount must equal this length whenever
        /// _isFo is true.
        /// </summary>
        private readonly string[] _colinfo1 = 
        {DelegateInfo.S7514, DelegateInfo.S81144, DelegateInfo.S14836, DelegateInfo.S67379, DelegateInfo.S81179,
                DelegateInfo.S81304, DelegateInfo.S81345, DelegateInfo.S81372, DelegateInfo.S81192, DelegateInfo.S81219,
                DelegateInfo.S81246, DelegateInfo.S81273, DelegateInfo.S81444, DelegateInfo.S67476, DelegateInfo.S81716,
                DelegateInfo.S42321, DelegateInfo.S81746
        };
   
        /// <summary>
        /// This maps symbol text to token. AutoFillSymbols replaces it with
        /// Symbols.Symbols.ScripTokenList, and txtSymbol_LostFocus looks up the trimmed,
        /// upper-cased text box contents in it.
        /// </summary>
        private Dictionary<string, int> _allSymList = new Dictionary<string, int>();

        /// <summary>
        /// Entry 0 is the main token, painted in Col2. Entry 1, when present, is the other-market
        /// token from GetOtherMkttoken, painted in Col3.
        /// </summary>
        private List<int> _currentTokens;
        /// <summary>
        /// This holds the set last registered with MBP and TList in ChangeSymbol, so the next
        /// ChangeSymbol can release exactly those tokens.
        /// </summary>
        private List<int> _previousTokens;

        private Table _tbl;

        /// <summary>
        /// This is the single-market layout: a label column and one value column. The IDs "Col1"
        /// and "Col2" must match the cases in tbl_PaintCell.
        /// </summary>
        private readonly Core.Table.TableColumn[] col1 = new TableColumn[2] {
                                                                        new TableColumn("Col1", 152, 0, true, false),
                                                                        new TableColumn("Col2", 150, 1, true, true)
                                                                    };
        /// <summary>
        /// Two-market layout. OtherMar sets the table's ColumnCount to this array's length.
        /// </summary>
        private readonly Core.Table.TableColumn[] col2 = new TableColumn[3] {
                                                                        new TableColumn("Col1", 152, 0, true, false),
                                                                        new TableColumn("Col2", 150, 1, true, true),
                                                                        new TableColumn("Col3", 150, 2, true, true)
                                                                    };

        /// <summary>
        /// This is a pending token chosen by the dialog, the text box or the S20330 event. A value
        /// of 0 or less means nothing is staged, and btnOK_Click then does nothing.
        /// </summary>
        private int _temptok;
        private TableManager _tm;
        /// <summary>
        /// Assigning Token alone does not change what is shown. ChangeAllToken rebuilds
        /// _currentTokens from it and re-registers the data feeds.
        /// </summary>
        public int Token;
        public CtxDetailedView()
        {
            InitMethod();
        }
        /// <summary>
        /// The availability check runs before InitMethod because TableCreation reads _isavailable
        /// to decide whether Expand is enabled.
        /// </summary>
        public CtxDetailedView(int tok)
        {
            Token = tok;
            _isavailable = Getavailablility();
            InitMethod();
        }
        /// <summary>
        /// This constructor sizes the host form rather than the control. Init must run first
        /// because SeparateforDq reads Expand.Text. SeparateforDq must run before TableCreation,
        /// which picks RowCount from the _isFo value it sets.
        /// </summary>
        public CtxDetailedView(int tok,FrmCTXDetailedView form)
        {
            Token = tok;
            _isavailable = Getavailablility();
            Init();
            SeparateforDq(form);
            TableCreation();
            toolTip1.SetToolTip(Expand, DelegateInfo.S81847);
        }
        public CtxDetailedView(int tok, bool value)
        {
            Token = tok;
            _isvalue = value;
            _isavailable = Getavailablility();
            InitMethod();
        }

        /// <summary>
        /// components owns the tooltip created with it in InitializeComponent, so disposing it
        /// releases the tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new Core.CTableLayoutPanel();
            this.pnlResult = new Core.CPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.tbnSymSelection = new System.Windows.Forms.Button();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.Expand = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel1.Controls.Add(this.pnlResult, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnOK, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbnSymSelection, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtSymbol, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.Expand, 3, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(382, 308);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // pnlResult
            // 
            this.pnlResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanel1.SetColumnSpan(this.pnlResult, 4);
            this.pnlResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlResult.Location = new System.Drawing.Point(2, 24);
            this.pnlResult.Margin = new System.Windows.Forms.Padding(2, 0, 2, 2);
            this.pnlResult.Name = "pnlResult";
            this.pnlResult.Size = new System.Drawing.Size(378, 282);
            this.pnlResult.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(301, 0);
            this.btnOK.Margin = new System.Windows.Forms.Padding(0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(43, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "GO";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tbnSymSelection
            // 
            this.tbnSymSelection.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tbnSymSelection.Location = new System.Drawing.Point(274, 0);
            this.tbnSymSelection.Margin = new System.Windows.Forms.Padding(0);
            this.tbnSymSelection.Name = "tbnSymSelection";
            this.tbnSymSelection.Size = new System.Drawing.Size(25, 23);
            this.tbnSymSelection.TabIndex = 2;
            this.tbnSymSelection.Text = "*";
            this.tbnSymSelection.UseVisualStyleBackColor = true;
            this.tbnSymSelection.Click += new System.EventHandler(this.tbnSymSelection_Click);
            // 
            // txtSymbol
            // 
            this.txtSymbol.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtSymbol.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.txtSymbol.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtSymbol.Location = new System.Drawing.Point(0, 2);
            this.txtSymbol.Margin = new System.Windows.Forms.Padding(0);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(199, 20);
            this.txtSymbol.TabIndex = 3;
            this.txtSymbol.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSymbol_KeyUp);
            // 
            // Expand
            // 
            this.Expand.Location = new System.Drawing.Point(344, 0);
            this.Expand.Margin = new System.Windows.Forms.Padding(0);
            this.Expand.Name = "Expand";
            this.Expand.Size = new System.Drawing.Size(38, 23);
            this.Expand.TabIndex = 4;
            this.Expand.Text = DelegateInfo.S81075;
            this.Expand.UseVisualStyleBackColor = true;
            this.Expand.Click += new System.EventHandler(this.Expand_Click);
            // 
            // CtxDetailedView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CtxDetailedView";
            this.Size = new System.Drawing.Size(382, 308);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// ChangeSize has to come before TableCreation, because the row count is chosen from the
        /// _isFo value ChangeSize sets.
        /// </summary>
        private void InitMethod()
        {
            Init();
            ChangeSize();
            TableCreation();
        }
        /// <summary>
        /// When the token's exchange type equals S7026, the control is made 427 high and _isFo
        /// selects the 17-row _colinfo1. Otherwise it is 631 high with the 28-row _colInfo. The
        /// width is 329 in both cases.
        /// </summary>
        private void ChangeSize()
           {
                         if (Symbols.Symbols.ExType(Token) == DelegateInfo.S7026)
            {
                Height = 427;
                Width = 329;
                _isFo = true;
                return;
            }
            Height = 631;
            Width = 329;
            _isFo = false;
        }
        /// <summary>
        /// This applies the same exchange-type split as ChangeSize, but to the host form, with a
        /// height of 410 instead of 427. The width is 465 only when Expand shows S81080, the
        /// expanded state. Right after InitializeComponent the text is S81075, so at construction
        /// the width is 329.
        /// </summary>
        private void SeparateforDq(FrmCTXDetailedView form)
        {
            if (Symbols.Symbols.ExType(Token) == DelegateInfo.S7026)
            {
                form.Height = 410;
                form.Width = Expand.Text == DelegateInfo.S81080 ? 465 : 329;
                _isFo = true;
                return;
            }
            form.Height = 631;
            form.Width = Expand.Text == DelegateInfo.S81080 ? 465 : 329;
                    _isFo = false;
        }
        /// <summary>
        /// This selects which label array drives the rows. Keep it in step with _tbl.RowCount,
        /// because tbl_PaintCell indexes the selected array by row number.
        /// </summary>
        private bool _isFo;
        /// <summary>
        /// The token lists are created before the controls so that ChangeSymbol and the event
        /// handlers never see null lists.
        /// </summary>
        private void Init()
        {
            _previousTokens = new List<int>();
            _currentTokens = new List<int>();
            var calOi = new CalOpenInterest();
            InitializeComponent();
        }
        /// <summary>
        /// This looks up the alternate ticker for the token's market. It returns true only when the
        /// lookup yields a non-empty string, meaning a counterpart exists for the Expand view.
        /// </summary>
        private bool Getavailablility()
        {
                         var tick = Symbol.Value(Token, DelegateInfo.S7514);
            var mktid = Symbols.Symbols.MarketID(Token);

            tick = Symbols.Groups.GetALtticker(mktid, tick);
            return !string.IsNullOrEmpty(tick);
        }
        /// <summary>
        /// The table manager is fetched by the type name, so all instances of this control share
        /// one manager. Expand is disabled when only one market is active, when _isvalue is set, or
        /// when no alternate ticker exists.
        /// </summary>
        private void TableCreation()
        {
            _tm = Core.Table.TableManagers.Get(GetType().Name);
            _tbl = new Table(_tm, col1);
            if (Core.UC.GetActiveMktCount() == 1||_isvalue||!_isavailable)
            {
                Expand.Enabled = false;
            }
            _tbl.ShowGrid = false;
            _tbl.HeaderVisible = false;
            _tbl.ItemsFont = new Font(_tm.ItemsFont.FontFamily, 10f, _tm.ItemsFont.Style);

            // Cells are painted on demand: any InvalidateTable call leads to tbl_PaintCell calls
            // for the visible cells.
            _tbl.PaintCell += tbl_PaintCell;
            _tbl.ContextMenuStripRow = _cMenuSym.MkMenu();
            _tbl.selectedToken = Token;
            _tbl.Grid.MouseClick += Grid_MouseClick;

            txtSymbol.GotFocus += txtSymbol_GotFocus;
            txtSymbol.LostFocus += txtSymbol_LostFocus;
            txtSymbol.GotFocus += txtSymbol_GotFocus;
            txtSymbol.KeyUp += txtSymbol_KeyUp;


            // The table always starts in the single-value layout. Expand_Click later switches
            // between OtherMar(true) and OtherMar(false).
            OtherMar(false);
            // The row count must match the label array that _isFo selects, or row indexing in
            // tbl_PaintCell goes out of range.
            _tbl.RowCount = !_isFo ? _colInfo.Length : _colinfo1.Length;
            pnlResult.Controls.Add(_tbl.Grid);

            // These subscriptions are made here, in every constructor path, and are removed in
            // OnHandleDestroyed.
            Core.EventManager.Add(DelegateInfo.S7128, UpdateSym);
            Core.EventManager.Add(DelegateInfo.S20484, UpdateMbp);
        }
        /// <summary>
        /// The three-column col2 layout is used only when isdis is true and the broker market count
        /// is not 1; every other case uses col1. For example, isdis true with two broker markets
        /// gives three columns. The first Count entries are then copied into one new array, which
        /// the manager and the table both hold.
        /// </summary>
        private void OtherMar(bool isdis)
        {
            int Count = 0;
            if (!isdis||Core.UC.GetBrokerMktCount()==1)
            {
                Count = col1.Length;
                                _tm.ColumnsList = col1;
                _tbl.ColumnCount = Count;
               
            }
            else
            {
                Count = col2.Length;
                                _tm.ColumnsList = col2;
                // Two-market layout shows all three columns defined here, so
                // ColumnCount is Count.
                _tbl.ColumnCount = Count;
            }
            TableColumn[] colArray = new TableColumn[Count];
            for (int i = 0; i < Count; i++)
            {
                colArray[i] = _tm.ColumnsList[i];
            }
            _tm.ColumnsList = colArray;
            _tbl.ColumnsList = colArray;
        }
        /// <summary>
        /// Whichever cell was clicked, the context menu is pointed at the main token, not at the
        /// token of the clicked column.
        /// </summary>
        private void Grid_MouseClick(object sender, MouseEventArgs e)
        {
             var mouseButton = e.Button;
                               var type = mouseButton.ToString();
            if (type == DelegateInfo.S20240)
            {
                _cMenuSym.selectedToken = Token;
            }
        }
        /// <summary>
        /// This repaints only when the event carries one of the displayed tokens. The payload is
        /// unboxed as int, so the event must pass a boxed int.
        /// </summary>
        private void UpdateSym(object obj)
        {
            if (obj == null)
            {
                return;
            }
            if (!_currentTokens.Contains((int)obj))
            {
                return;
            }
            RefreshTable();
        }
        /// <summary>
        /// This repaints on every S20484 event, whatever the token.
        /// </summary>
        private void UpdateMbp(Object obj)
        {
            RefreshTable();
        }
        /// <summary>
        /// DQCount is raised here and lowered in OnHandleDestroyed, so it counts the instances that
        /// are loaded and still have a handle. The S20330 subscription is made only after load, so
        /// SymbolViewChanged never runs before the token pair is set up.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            FeatureMaster.DQCount += 1;
            ChangeAllToken();
            _previousTokens.Clear();
            foreach (int tok in _currentTokens)
            {
                _previousTokens.Add(tok);
            }
            // The text box is filled as the name, S12032, the series, S8683, then the market name.
            // This is the same format SymbolViewChanged and the dialog handler use.
            AutoFillSymbols();                             var tick = Symbols.Symbols.Name(Token);
            var ser = Symbols.Symbols.Series(Token);
            var mkt = Symbols.Symbols.MarketName(Token);
            txtSymbol.Text = tick + DelegateInfo.S12032 + ser + DelegateInfo.S8683 + mkt;
            Core.EventManager.Add(DelegateInfo.S20330, SymbolViewChanged);
            Logs.WriteFeatureCount(DelegateInfo.S1555);
        }

        /// <summary>
        /// The main token must be added first: GetOtherMkttoken appends after it, and tbl_PaintCell
        /// expects Col2 at index 0 and Col3 at index 1.
        /// </summary>
        private void ChangeAllToken()
        {
            _currentTokens.Clear();
            _currentTokens.Add(Token);
            GetOtherMkttoken();
            ChangeSymbol();
        }

        /// <summary>
        /// Market 1 maps to 2 and 2 maps to 1. Any other market id is kept, so the alternate ticker
        /// is looked up in the same market. For example, a token on market 1 yields the market-2
        /// token for its alternate ticker. The result is appended even if it is 0, and
        /// tbl_PaintCell leaves a cell blank for tokens below 1.
        /// </summary>
        private void GetOtherMkttoken()
        {
                         var tick = Symbols.Symbols.Ticker(Token);
            var mktid = Symbols.Symbols.MarketID(Token);
            tick = Symbols.Groups.GetALtticker(mktid, tick);
            switch (mktid)
            {
                case 1:
                    mktid = 2;
                    break;
                case 2:
                    mktid = 1;
                    break;
            }
                        var token1 = Symbols.Symbols.Token(mktid, tick, DelegateInfo.S15956);
            _currentTokens.Add(token1);
        }
        /// <summary>
        /// If the payload does not parse as an int, TryParse sets _temptok to 0, and GO will then
        /// ignore it. _currentTokens is not rebuilt here, so ChangeSymbol re-registers the same
        /// pair. The displayed tokens change only when btnOK_Click applies a staged token.
        /// </summary>
        private void SymbolViewChanged(object obj)
        {
            int.TryParse(obj.ToString(), out _temptok);
                                var tick = Symbols.Symbols.Name(_temptok);
            var ser = Symbols.Symbols.Series(_temptok);
            var mkt = Symbols.Symbols.MarketName(_temptok);
            txtSymbol.Text = tick + DelegateInfo.S12032 + ser + DelegateInfo.S8683 + mkt;
            if (_isvalue)
            {
                EventManager.Invoke(DelegateInfo.S20365, _temptok);
            }
            ChangeSymbol();
        }
        /// <summary>
        /// This swaps the data-feed registration from the previous set to the current set, then
        /// re-captions and repaints. Any exception is logged and not rethrown.
        /// </summary>
        private void ChangeSymbol()
        {
            try
            {
                // The previous set is released only when it holds more than one token. Each
                // released token gets a matching ReleaseRef and RemoveToken for the AddRef and
                // AddToken it received below.
                if (_previousTokens.Count > 1)
                {
                              foreach (var tok in _previousTokens) {
                        MBP.ReleaseRef(tok);
                        TList.RemoveToken(tok);
                    }
                    TList.RemoveViewToken(DelegateInfo.S81085,
                        DelegateInfo.S81085,
                        DelegateInfo.S81085,
                        _previousTokens,
                        true);
                }
                _previousTokens.Clear();
                                       foreach (var tok in _currentTokens) {
                    _previousTokens.Add(tok);
                    MBP.AddRef(tok);
                    TList.AddToken(tok);
                }
                TList.AddViewToken(DelegateInfo.S81085,
                    DelegateInfo.S81085,
                    DelegateInfo.S81085,
                    _currentTokens,
                    true
                    );
                // This keeps Token equal to the first entry, the token painted in Col2 and shown
                // in the caption.
                if (_currentTokens.Count > 1)
                {
                    Token = _currentTokens[0];
                }
                SetCaption();
                RefreshTable();
                _tbl.selectedToken = Token;
            }
            catch (Exception ex)
            {
                Logs.Write(ex, DelegateInfo.S52034);
            }
        }


        /// <summary>
        /// Invalidating the table makes the grid call tbl_PaintCell again, which rereads every
        /// value from Symbol.Value and LiveScannerData.
        /// </summary>
        private void RefreshTable()
        {
            if (_tbl != null)
                _tbl.InvalidateTable();
        }
        /// <summary>
        /// The caption is written to the parent's Text. It is skipped while the control has no
        /// parent.
        /// </summary>
        private void SetCaption()
        {
                         var caption = DelegateInfo.S81090;
            caption = caption + Symbols.Symbols.MarketName(Token) + DelegateInfo.S12032;
            caption = caption + Symbols.Symbols.Ticker(Token);

            if (Parent != null)
                Parent.Text = caption;
        }
         /// <summary>
         /// Every key of the symbol-to-token map becomes an autocomplete suggestion. A null or
         /// empty map leaves the suggestions unchanged, and any exception is logged.
         /// </summary>
         private void AutoFillSymbols()
        {
            try
            {
                _allSymList = Symbols.Symbols.ScripTokenList;
                if (_allSymList == null || _allSymList.Count == 0)
                {
                    return;
                }
                var symstxt = new string[_allSymList.Count];
                int i = 0;
                foreach (var sym in _allSymList.Keys)
                {
                    symstxt[i] = sym;
                    i++;
                }
                txtSymbol.AutoCompleteCustomSource.AddRange(symstxt);
            }
            catch (Exception ex)
            {
                Logs.Write(ex, DelegateInfo.S40929);
            }
        }
        /// <summary>
        /// _temptok is cleared before ChangeAllToken. The closing SymbolViewChanged(Token) call
        /// then sets _temptok back to Token, refreshes the text box, and runs ChangeSymbol once
        /// more on the same pair.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (_temptok <= 0) return;
            Token = _temptok;
            _temptok = 0;
            ChangeAllToken();
            EquityandDerivativewindowchange();
             SymbolViewChanged(Token);
        }

        /// <summary>
        /// This repeats the exchange-type split for the new token and resets RowCount so that the
        /// row count matches the label array _isFo now selects. The parent is resized only when it
        /// is not a WorkspacePanel, at 410 or 631 high and at 465 or 329 wide depending on
        /// Expand.Text.
        /// </summary>
        private void EquityandDerivativewindowchange()
        {
            if (Symbols.Symbols.ExType(Token) == DelegateInfo.S7026)
            {
                if(!(Parent is WorkspacePanel)){
                Parent.Height = 410;
                Parent.Width = Expand.Text == DelegateInfo.S81080 ? 465 : 329;
                    }
                _isFo = true;
                _tbl.RowCount = _colinfo1.Length;
                return;
            }
            if (!(Parent is WorkspacePanel)) {
            Parent.Height = 631;
            Parent.Width = Expand.Text == DelegateInfo.S81080 ? 465 : 329;
            }
            _isFo = false;
            _tbl.RowCount = _colInfo.Length;
        }
        /// <summary>
        /// The dialog result only stages the token and updates the text. Focus moves to GO, so the
        /// user still has to confirm.
        /// </summary>
        private void tbnSymSelection_Click(object sender, EventArgs e)
        {
            var dlg = SymbolsSelectionDialog.Instance(true);
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            _temptok = dlg.Token;
            var ser = Symbols.Symbols.Series(_temptok);
            var mkt = Symbols.Symbols.MarketName(_temptok);
            txtSymbol.Text = dlg.TickerName + DelegateInfo.S12032 + ser + DelegateInfo.S8683 + mkt;

            btnOK.Focus();
        }

        /// <summary>
        /// On Enter, the typed text is resolved into _temptok first and then applied as if GO had
        /// been clicked.
        /// </summary>
        private void txtSymbol_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != System.Windows.Forms.Keys.Enter)
            {
                return;
            }
            txtSymbol_LostFocus(sender, e);
            btnOK_Click(sender, e);
        }
        private void txtSymbol_GotFocus(object sender, EventArgs e)
        {
            txtSymbol.SelectAll();
        }
        /// <summary>
        /// The text is trimmed and upper-cased before lookup; for example, " abc " is looked up as
        /// "ABC". A match stages its token. No match sets _temptok to 0, so GO is ignored. Empty
        /// text returns early and keeps whatever was staged before.
        /// </summary>
        private void txtSymbol_LostFocus(object sender, EventArgs e)
        {
            var tick = txtSymbol.Text.ToUpper().Trim();
            if (string.IsNullOrEmpty(tick))
            {
                return;
            }
            if (_allSymList != null)
            {
                if (_allSymList.ContainsKey(tick))
                {
                    _temptok = _allSymList[tick];
                    btnOK.Focus();
                    return;
                }
            }
            _temptok = 0;
        }
        /// <summary>
        /// The row picks a label from the active array, and the column ID picks the token: Col1
        /// paints the label, Col2 uses _currentTokens[0], and Col3 uses [1]. When the token is
        /// missing or below 1, the cell value is left unset. Every numeric field is read with
        /// TryParse, so unparsable values show as 0.
        /// </summary>
        private void tbl_PaintCell(Core.Table.PaintCellArgs e)
        {
            int painttok = 0, row;
            string cvalue;
            string changedlg;
            e.Selected = false;
                         var col = e.ID;
            row = e.Row;
            string colName = !_isFo ? _colInfo[row] : _colinfo1[row];
            string caption = "";
                         string symtkn;
            int mktid;
            switch (col)
            {
                case "Col1":
                    e.CellValue = colName;
                    // The S81107 row is painted in header colours in the label column too, so that
                    // row reads as a band across the table.
                    if (colName == DelegateInfo.S81107)
                    {
                        e.FillColor = Settings.Setting.TableHeader;
                        e.TextColor = Settings.Setting.TableHForward;
                    }
                    return;
                case "Col2":
                    painttok = _currentTokens.Count > 0 ? _currentTokens[0] : 0;
                    break;
                case "Col3":
                    painttok = _currentTokens.Count > 1 ? _currentTokens[1] : 0;
                    break;
            }
            if (painttok < 1)
                return;
                        symtkn = Symbol.Value(painttok, DelegateInfo.S7514);
            mktid = Symbols.Symbols.MarketID(painttok);

            // volume and value come from the same fields, S20976 and S20949, that the S81246 row
            // parses as integer quantities.
            float ltp, high, low, bidPrice, askPrice, volume, value;
            float.TryParse(Symbol.Value(painttok, DelegateInfo.S8837), out ltp);
            float.TryParse(Symbol.Value(painttok, DelegateInfo.S9334), out high);
            float.TryParse(Symbol.Value(painttok, DelegateInfo.S9357), out low);
            float.TryParse(Symbol.Value(painttok, DelegateInfo.S9423), out bidPrice);
            float.TryParse(Symbol.Value(painttok, DelegateInfo.S9465), out askPrice);
            float.TryParse(Symbol.Value(painttok, DelegateInfo.S20976), out volume);
            float.TryParse(Symbol.Value(painttok, DelegateInfo.S20949), out value);
            switch (colName)
            {
                case DelegateInfo.S7514:
                    caption = symtkn;
                    break;

                case DelegateInfo.S81144:
                                        var serNum = Symbols.Groups.GetFaceValue(mktid, symtkn);
                    if (serNum == "")
                        serNum = DelegateInfo.S8683;
                    caption = Symbols.Groups.GetIsinNumber(mktid, symtkn) + DelegateInfo.S67969 + serNum;
                    break;

                case DelegateInfo.S14836:
                    caption = Symbol.Value(painttok, DelegateInfo.S8770);
                    break;

                case DelegateInfo.S67379:
                    var mbFlag = Symbol.Value(painttok, DelegateInfo.S9709);
                    switch (mbFlag)
                    {
                        case DelegateInfo.S9646:
                            caption = DelegateInfo.S37851 +
                                      ltp.ToString(Symbols.Symbols.PriceFormatString(painttok)) + DelegateInfo.S67962 +
                                      Symbol.Value(painttok, DelegateInfo.S8713);
                            e.TextColor = Color.Green;
                            break;
                        case DelegateInfo.S8683:
                            caption = DelegateInfo.S37856 +
                                      ltp.ToString(Symbols.Symbols.PriceFormatString(painttok)) + DelegateInfo.S67962 +
                                      Symbol.Value(painttok, DelegateInfo.S8713);
                            e.TextColor = Color.Red;
                            break;
                        default:
                            caption = ltp.ToString(Symbols.Symbols.PriceFormatString(painttok)) + DelegateInfo.S67962 +
                                      Symbol.Value(painttok, DelegateInfo.S8713);
                            e.TextColor = Settings.Setting.TableHeader;
                            break;
                    }

                    break;

                case DelegateInfo.S81179:
                    caption = Symbol.Value(painttok, DelegateInfo.S9378) + DelegateInfo.S23289 +
                              Symbol.Value(painttok, DelegateInfo.S8869) + DelegateInfo.S23294;
                    break;

                case DelegateInfo.S81192:
                    caption = bidPrice.ToString(Symbols.Symbols.PriceFormatString(painttok)) + DelegateInfo.S67962 +
                              Symbol.Value(painttok, DelegateInfo.S9507);
                    var mbFlag1 = Symbol.Value(painttok, DelegateInfo.S9444);
                    SetTickColor(e, mbFlag1);
                    break;

                case DelegateInfo.S81219:
                    caption = askPrice.ToString(Symbols.Symbols.PriceFormatString(painttok)) + DelegateInfo.S67962 +
                              Symbol.Value(painttok, DelegateInfo.S9555);
                    var mbflag3 = Symbol.Value(painttok, DelegateInfo.S9486);
                    SetTickColor(e, mbflag3);

                    break;

                case DelegateInfo.S81246:
                    int totalQty1, totalQty2;
                    int.TryParse(Symbol.Value(painttok, DelegateInfo.S20976), out totalQty1);
                    int.TryParse(Symbol.Value(painttok, DelegateInfo.S20949), out totalQty2);
                    caption = totalQty1.ToString(DelegateInfo.S9285) + DelegateInfo.S67969 +
                              totalQty2.ToString(DelegateInfo.S9285);
                    break;

                // The ratio is volume divided by value, and it stays 0 when value is not positive,
                // which avoids dividing by zero. For example, a volume of 500 and a value of 250
                // give 2.
                case DelegateInfo.S81273:
                    double ratio = 0d;
                    if (value > 0f)
                    {
                        ratio = volume / value;
                    }
                    caption = ratio.ToString(Symbols.Symbols.PriceFormatString(painttok));
                    break;

                case DelegateInfo.S81304:
                    int qty;
                    float price;
                    int.TryParse(Symbol.Value(painttok, DelegateInfo.S8991), out qty);
                    float.TryParse(Symbol.Value(painttok, DelegateInfo.S9310), out price);
                    caption = qty.ToString(DelegateInfo.S9285) + DelegateInfo.S67962 +
                              price.ToString(Symbols.Symbols.PriceFormatString(painttok));

                    bool olChng = _cMenuInd.isunusual(painttok);
                    if (!olChng) break;
                    e.TextColor = Color.DimGray;
                    break;

                // For the four listed option types, the figure is (S9310 value + strike) × S8991
                // lot ÷ 10,000,000. For example, 50 + 1000 = 1050, times 100 gives 105000, and
                // dividing gives 0.0105. All other types divide the S8686 value by 10,000,000.
                case DelegateInfo.S81345:
                    var ser = Symbols.Symbols.OPType(painttok);
                    if (ser == DelegateInfo.S9290 || ser == DelegateInfo.S9295 || ser == DelegateInfo.S9300
                        || ser == DelegateInfo.S9305)
                    {
                        double turn;
                        int lot, strPrice;
                        double.TryParse(Symbol.Value(painttok, DelegateInfo.S9310), out turn);
                        int.TryParse(Symbol.Value(painttok, DelegateInfo.S8991), out lot);
                        int.TryParse(Symbols.Symbols.StrikePrice(painttok), out strPrice);
                        turn = (turn + strPrice) * lot / 10000000d;
                        caption = turn.ToString(Symbols.Symbols.PriceFormatString(painttok));
                    }
                    else
                    {
                        double turnover;
                        caption = Symbol.Value(painttok, DelegateInfo.S8686);
                        double.TryParse(caption, out turnover);
                        var turn1 = turnover / 10000000;
                        caption = turn1.ToString(Symbols.Symbols.PriceFormatString(painttok));
                    }
                    break;

                case DelegateInfo.S81372:
                    float prevltp1, pricebnd;
                    float.TryParse(Symbol.Value(painttok, DelegateInfo.S9241), out prevltp1);
                    float.TryParse(Symbol.Value(painttok, DelegateInfo.S9732), out pricebnd);
                    caption = prevltp1.ToString(Symbols.Symbols.PriceFormatString(painttok)) + DelegateInfo.S67969 +
                              pricebnd.ToString(Symbols.Symbols.PriceFormatString(painttok));
                    break;

                case DelegateInfo.S81401:
                    caption = UppLowCircuit(painttok, DelegateInfo.S28501) + DelegateInfo.S67969 +
                              UppLowCircuit(painttok, DelegateInfo.S28518);

                    break;

                case DelegateInfo.S81444:
                    caption = high.ToString(Symbols.Symbols.PriceFormatString(painttok)) + DelegateInfo.S67969 +
                              low.ToString(Symbols.Symbols.PriceFormatString(painttok));
                    break;

                case DelegateInfo.S81465: //5days high low
                    caption = ExData.LiveScannerData.Get5DaysHigh(painttok) + DelegateInfo.S67969 +
                              ExData.LiveScannerData.Get5DaysLow(painttok);
                    break;

                case DelegateInfo.S81494: //30 days high low
                    caption = ExData.LiveScannerData.Get1MonthHigh(painttok) + DelegateInfo.S67969 +
                              ExData.LiveScannerData.Get1MonthLow(painttok);
                    break;
           
                // Only S8683 or an empty string is treated as missing and shown as S9267. Any
                // other text that is not numeric makes float.Parse throw inside the paint handler.
                // The same rule holds for the S81544 row below.
                case DelegateInfo.S81525:                           //52 week high low  
           
                    var mbflag6 = ExData.LiveScannerData.GetW52High(painttok);
                    cvalue = mbflag6 == DelegateInfo.S8683 || mbflag6 == ""
                                 ? DelegateInfo.S9267
                                 : float.Parse(mbflag6).ToString(Symbols.Symbols.PriceFormatString(painttok));
                    caption = cvalue + DelegateInfo.S67969 +
                              GetDateFormat(ExData.LiveScannerData.GetW52HighDate(painttok));
                    e.FillColor = Color.FromArgb(15, 255, 15);
                    break;

                case DelegateInfo.S81544:
                    var mbflag7 = ExData.LiveScannerData.GetW52Low(painttok);
                    string s;
                    s = mbflag7 == DelegateInfo.S8683 || mbflag7 == ""
                            ? DelegateInfo.S9267
                            : float.Parse(mbflag7).ToString(Symbols.Symbols.PriceFormatString(painttok));
                    caption = s + DelegateInfo.S67969 +
                              GetDateFormat(ExData.LiveScannerData.GetW52LowDate(painttok));
                    e.FillColor = Color.FromArgb(255, 147, 255);
                    break;

                case DelegateInfo.S81561:
                    float allTimeHigh;
                    float.TryParse(ExData.LiveScannerData.GetAllTimeHigh(painttok), out allTimeHigh);
                    caption = allTimeHigh.ToString(Symbols.Symbols.PriceFormatString(painttok)) + DelegateInfo.S67969 +
                              GetDateFormat(ExData.LiveScannerData.GetAllTimeHighDate(painttok));
                    e.FillColor = Color.FromArgb(0, 221, 0);
                    break;
                case DelegateInfo.S81588:

                    float allTimeLow;
                    float.TryParse(ExData.LiveScannerData.GetAllTimeLow(painttok), out allTimeLow);
                    caption = allTimeLow.ToString(Symbols.Symbols.PriceFormatString(painttok)) + DelegateInfo.S67969 +
                              GetDateFormat(ExData.LiveScannerData.GetAllTimeLowDate(painttok));
                    e.FillColor = Color.FromArgb(255, 62, 62);
                    break;

                case DelegateInfo.S81613:
                    caption = ExData.LiveScannerData.GetMovingAvg(painttok, 14) + DelegateInfo.S67969 +
                              ExData.LiveScannerData.GetMovingAvg(painttok, 50);
                    break;

                case DelegateInfo.S81644:
                    caption = ExData.LiveScannerData.GetMovingAvg(painttok, 100) + DelegateInfo.S67969 +
                              ExData.LiveScannerData.GetMovingAvg(painttok, 200);
                    break;

                case DelegateInfo.S81679:
                    var mb_23 = ExData.LiveScannerData.GetAvgDailyVol5(painttok);
                    var mb_24 = ExData.LiveScannerData.GetAvgDailyVol30(painttok);
                    caption = mb_23.ToString(DelegateInfo.S9285) + DelegateInfo.S67969 +
                              mb_24.ToString(DelegateInfo.S9285);
                    break;

                // The range is high minus low, and the percentage is taken relative to low. For
                // example, high 110 and low 100 give 10 and 10. If either is 0, both parts show
                // S9267, which also avoids dividing by zero.
                case DelegateInfo.S67476:
                    if (high != 0 && low != 0)
                    {
                        var fhL1 = high - low;
                        var fhlpersent1 = (high - low) / low * 100;
                        cvalue = fhL1.ToString(Symbols.Symbols.PriceFormatString(painttok));
                        changedlg = (fhlpersent1.ToString(DelegateInfo.S8864) + DelegateInfo.S9331);
                        
                    }
                    else
                        cvalue = changedlg = DelegateInfo.S9267;
                    caption = cvalue + DelegateInfo.S23289 + changedlg + DelegateInfo.S13679;
                    break;

                // The spread is ask minus bid, and the percentage is relative to ask. For example,
                // ask 101 and bid 100 give 1 and about 0.99. If either price is 0, both parts show
                // S9267.
                case DelegateInfo.S81716:
                    if (askPrice != 0 && bidPrice != 0)
                    {
                        var fhL2 = askPrice - bidPrice;
                        var fhlpersent2 = (askPrice - bidPrice) / askPrice * 100;
                        cvalue = fhL2.ToString(Symbols.Symbols.PriceFormatString(painttok));
                        changedlg = (fhlpersent2.ToString(DelegateInfo.S8864) + DelegateInfo.S9331);
                    }
                    else
                        cvalue = changedlg = DelegateInfo.S9267; 
                    caption = cvalue + DelegateInfo.S23289 + changedlg + DelegateInfo.S13679;
                    break;

                case DelegateInfo.S81729:
                    var mbflag14 = ExData.LiveScannerData.GetPERatio(painttok);
                    var s4 = mbflag14 == DelegateInfo.S8683 ? DelegateInfo.S9267 : mbflag14;

                    var mbflag15 = ExData.LiveScannerData.GetEPSValue(painttok);
                    string s5 = mbflag15 == DelegateInfo.S8683 ? DelegateInfo.S9267 : mbflag15;
                    caption = s4 + DelegateInfo.S67969 + s5;
                    break;

                case DelegateInfo.S42321:
                    double chg;
                    double.TryParse(Symbol.Value(painttok, DelegateInfo.S9018), out chg);
                    caption = chg.ToString(DelegateInfo.S9285);
                    break;

                case DelegateInfo.S81746:
                    double oidelta;
                    double.TryParse(Symbol.Value(painttok, DelegateInfo.S9037), out oidelta);
                    caption = oidelta.ToString(DelegateInfo.S9285) + DelegateInfo.S23289 +
                              Symbol.Value(painttok, DelegateInfo.S9068) + DelegateInfo.S81796;
                    e.TextColor = (caption.Contains(DelegateInfo.S8683)) ? Color.Green : Color.Red;
                    break;


                // This multiplies total shares by the last price and divides by 10,000,000. For
                // example, 2,000,000 shares at 50 give 10. Zero shares shows S9267.
                case DelegateInfo.S81771:
               
                    var mbflag16 = Symbols.Groups.GetTotalShares(mktid, symtkn);
                    if (mbflag16 == 0)
                    {
                        caption = DelegateInfo.S9267;
                        break;
                    }
                    var fl7 = mbflag16 * ltp;
                    fl7 /= 10000000f;
                    caption = fl7.ToString(DelegateInfo.S8864);
                    break;
                case DelegateInfo.S81107:
                    var aotd = ExData.LiveScannerData.GetOYReturn(painttok);
                    var yotd = ExData.LiveScannerData.GetYTDReturn(painttok);
                    caption = aotd + DelegateInfo.S81803 + yotd + DelegateInfo.S9331;
                    e.FillColor = Settings.Setting.TableHeader;
                    e.TextColor = Settings.Setting.TableHForward;
                    break;
            }
            // This colouring runs after the switch because it depends on the finished caption: a
            // caption containing S8683 gets the down colour, and any other caption gets the up
            // colour.
            if (colName == DelegateInfo.S81179)
            {
                e.TextColor = (caption.Contains(DelegateInfo.S8683)) ? Core.Table.TableDefaults.ChangeDownColor : Core.Table.TableDefaults.ChangeUpColor;
            }
            e.CellValue = caption;
        }

        /// <summary>
        /// Only the S9646 and S8683 flags change the cell; any other flag keeps the colours already
        /// on the cell.
        /// </summary>
        private static void SetTickColor(Core.Table.PaintCellArgs e, string mbFlag)
        {
            switch (mbFlag)
            {
                case DelegateInfo.S9646:
                    e.FillColor = Core.Table.TableDefaults.TickUp;
                    e.TextColor = Settings.Setting.TableHForward;
                    break;
                case DelegateInfo.S8683:
                    e.FillColor = Core.Table.TableDefaults.TickDown;
                    e.TextColor = Settings.Setting.TableHForward;
                    break;
            }
        }

        /// <summary>
        /// The band from GetPriceBand is parsed as an int, so a fractional band such as "5.5" fails
        /// to parse, becomes 0, and shows S9267. For a close of 200 and a band of 5, the upper
        /// value is 210 and the lower is 190. A label other than S28501 or S28518 leaves the value
        /// at 0, which also shows S9267.
        /// </summary>
        private static string UppLowCircuit(int painttok, string s)
        {
            int uc;
            string caption;
            Int32.TryParse(ExData.LiveScannerData.GetPriceBand(painttok), out uc);
            if (uc == 0)
            {
                caption = DelegateInfo.S9267;
            }
            else
            {
                float close;
                Single.TryParse(Symbol.Value(painttok, DelegateInfo.S9732), out close);
                var cirval = 0f;
                if (s.Equals(DelegateInfo.S28501))
                {
                    cirval = (close + (close * uc) / 100); //upper circuit
                }
                else if (s.Equals(DelegateInfo.S28518))
                {
                    cirval = (close - (close * uc) / 100); //lower circuit
                }
                caption = cirval
                          == 0
                              ? DelegateInfo.S9267
                              : cirval.ToString(DelegateInfo.S7016);
            }

            return caption;
        }
        /// <summary>
        /// The input must start with eight digits: characters 0–3 are the year, 4–5 the month and
        /// 6–7 the day. They are reordered as day, month, year, joined by S8683. An empty input or
        /// one shorter than 8 returns S8683 alone, and a null input throws.
        /// </summary>
        private static string GetDateFormat(string date)
        {
            if (date.Equals("") || date.Length < 8)
            {
                return DelegateInfo.S8683;
            }
            var year = date.Substring(0, 4);
            var month = date.Substring(4, 2);
            var day = date.Substring(6, 2);
            var datef = day + DelegateInfo.S8683 + month + DelegateInfo.S8683 + year;
            return datef;
        }

        /// <summary>
        /// This mirrors OnLoad and TableCreation: it decrements DQCount, releases the MBP and TList
        /// registrations of the current pair, and removes all three event subscriptions so the bus
        /// no longer calls into this control.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            FeatureMaster.DQCount -= 1;
            foreach (var tok in _currentTokens)
            {
                MBP.ReleaseRef(tok);
                TList.RemoveToken(tok);
            }

            TList.RemoveViewToken(DelegateInfo.S81085,
                        DelegateInfo.S81085,
                        DelegateInfo.S81085,
                        _currentTokens,
                        true);
                 
            Core.EventManager.Remove(DelegateInfo.S7128, UpdateSym);
            Core.EventManager.Remove(DelegateInfo.S20484, UpdateMbp);
            Core.EventManager.Remove(DelegateInfo.S20330, SymbolViewChanged);
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// The button text is the toggle state. S81075 expands to the col2 layout at 465 wide, and
        /// S81080 collapses back to col1 at 329 wide, with the height chosen by _isFo in both
        /// cases. Any other text skips both branches and only repaints.
        /// </summary>
        private void Expand_Click(object sender, EventArgs e)
        {
            switch (Expand.Text)
            {
                case DelegateInfo.S81075:
                    Expand.Text = DelegateInfo.S81080;
                    toolTip1.SetToolTip(Expand,DelegateInfo.S81812);
                    OtherMar(true);
                    if(!(Parent is WorkspacePanel)){
                    Parent.Height = !_isFo ? 631 : 410;
                    Parent.Width = 465;
                    }
                    break;
                case DelegateInfo.S81080:
                    Expand.Text = DelegateInfo.S81075;
                    toolTip1.SetToolTip(Expand, DelegateInfo.S81847);
                    OtherMar(false);
                    if (!(Parent is WorkspacePanel))
                    {
                        Parent.Height = !_isFo ? 631 : 410;
                        Parent.Width = 329;
                    }
                    break;
            }
            RefreshTable();
        }
    }
}
