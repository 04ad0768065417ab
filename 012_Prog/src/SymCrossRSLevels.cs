using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Core;
using Core.Table;
using ExData;
using Strings;

namespace Prog
{
    /// <summary>
    /// The symbols of a market whose last price stands beyond one of their stored daily support
    /// or resistance levels (the levels the watch-list levels window shows), with the level
    /// crossed.
    /// </summary>
    public class SymCrossRSLevels : WndFrame
    {
        private readonly Controls.SymCMenu _cMenuSym = new Controls.SymCMenu();
        private readonly Dictionary<int, MRSData> _levels = new Dictionary<int, MRSData>();
        private readonly List<int> _tks = new List<int>();
        private List<int> _cash;
        private int _count;
        private ComboBox cboMarket;
        private CPanel panel1;
        private CTableLayoutPanel tableLayoutPanel1;
        private Table _tbl;
        private TableManager _tm;

        private readonly TableColumn[] _col =
        {
            new TableColumn(lang.Symbol, 150, 0, true, false),
            new TableColumn(lang.Last, 70, 1, true, true, TableDefaults.PriceLight, TableDefaults.PriceDark),
            new TableColumn(lang.Sr, 75, 2, true, false),
            new TableColumn(lang.SrLevel, 75, 3, true, true)
        };

        /// <param name="isMenu">true when opened from the menu in its own window, where the
        /// last column fills the width</param>
        public SymCrossRSLevels(bool isMenu)
        {
            InitializeComponent();
            _tm = TableManagers.Get(GetType().FullName);
            _tbl = new Table(_tm, _col) { FillLastColumn = isMenu, AllowRowSelect = true };
            _tbl.PaintCell += tbl_PaintCell;
            _tbl.DoubleClick += tbl_DoubleClick;
            _tbl.RowSelectionChanged += tbl_RowSelectionChanged;
            _tbl.ContextMenuStripRow = _cMenuSym.MkMenu();
            panel1.Controls.Add(_tbl.Grid);
            for (int i = 0; i < UC.GetBrokerMktCount(); i++)
                cboMarket.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(i)));
            CaptionText = Strings.Strings.Get("M_SYMCROSSRSLEVELS");
            EventManager.Add(Command.UPDATE_SYMBOL, UpdateSymbol);
        }

        /// <summary>
        /// The furthest level the price stands beyond: the second or first resistance at or above
        /// it, the second or first support at or below it. Null between the first support and
        /// resistance, with no trade (price 0) or when a level is missing.
        /// </summary>
        public static string CrossedLevel(float price, MRSData m)
        {
            float s2, s1, r1, r2;
            if (price <= 0 || m == null
                || !float.TryParse(m.sl2, out s2) || !float.TryParse(m.sl1, out s1)
                || !float.TryParse(m.rl1, out r1) || !float.TryParse(m.rl2, out r2))
                return null;
            if (price >= r2) return Msg.ttsCmRSL2;
            if (price >= r1) return Msg.ttsCmRSL1;
            if (price <= s2) return Msg.ttsCmREL2;
            if (price <= s1) return Msg.ttsCmREL1;
            return null;
        }

        private static float Price(int tok)
        {
            float p;
            float.TryParse(Data.Symbol.Value(tok, "PRICE"), out p);
            return p;
        }

        /// <summary>
        /// A symbol's levels are read once; they are end-of-day figures, keyed as the watch-list
        /// levels window keys them.
        /// </summary>
        private MRSData Levels(int tk)
        {
            MRSData m;
            if (_levels.TryGetValue(tk, out m)) return m;
            string series = Symbols.Symbols.Series(tk);
            string ticker = (series == Msg.optTag4 ? Symbols.Symbols.Name(tk) : Symbols.Symbols.Ticker(tk)) + series;
            m = EODDatas.GetMRSdata(Symbols.Symbols.MarketID(tk), ticker);
            _levels.Add(tk, m);
            return m;
        }

        private static float LevelValue(MRSData m, string level)
        {
            string s = "";
            switch (level)
            {
                case Msg.ttsCmREL2: s = m.sl2; break;
                case Msg.ttsCmREL1: s = m.sl1; break;
                case Msg.ttsCmRSL1: s = m.rl1; break;
                case Msg.ttsCmRSL2: s = m.rl2; break;
            }
            float v;
            float.TryParse(s, out v);
            return v;
        }

        /// <summary>
        /// Rebuilds the rows from the market's cash symbols, keeping those beyond a level.
        /// </summary>
        private void Scan()
        {
            _tks.Clear();
            if (_cash != null)
                foreach (int tk in _cash)
                    if (CrossedLevel(Price(tk), Levels(tk)) != null) _tks.Add(tk);
            _tbl.RowCount = _tks.Count;
            _tbl.InvalidateTable();
        }

        private void cboMarket_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboMarket.SelectedIndex < 0) return;
            _cash = Symbols.Symbols.CashTokens(UC.GetBrokerMktID(cboMarket.SelectedIndex));
            Scan();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Selecting the market loads the first list.
            if (cboMarket.Items.Count > LoginManager.SetDefaultExchangeID)
                cboMarket.SelectedIndex = LoginManager.SetDefaultExchangeID;
            else if (cboMarket.Items.Count > 0)
                cboMarket.SelectedIndex = 0;
        }

        /// <summary>
        /// Updates may come from another thread; the list is rebuilt on every fourth one.
        /// </summary>
        private void UpdateSymbol(object obj)
        {
            if (!IsHandleCreated) return;
            BeginInvoke(new MethodInvoker(delegate
            {
                if (_count < 3)
                {
                    _count++;
                    return;
                }
                _count = 0;
                Scan();
            }));
        }

        private void tbl_PaintCell(PaintCellArgs e)
        {
            if (e.Row < 0 || e.Row >= _tks.Count) return;
            int tk = _tks[e.Row];
            float prc = Price(tk);
            string level = CrossedLevel(prc, Levels(tk));
            if (e.ID == lang.Symbol) e.CellValue = Symbols.Symbols.Name(tk);
            else if (e.ID == lang.Last) e.CellValue = Data.Symbol.Value(tk, "PRICE");
            else if (level == null) e.CellValue = "";
            else if (e.ID == lang.Sr) e.CellValue = Strings.Strings.Get(level);
            else if (e.ID == lang.SrLevel) e.CellValue = LevelValue(Levels(tk), level).ToString(Symbols.Symbols.PriceFormatString(tk));
            // Beyond a resistance is green, beyond a support red, as in the watch-list levels window.
            if (level == Msg.ttsCmRSL1 || level == Msg.ttsCmRSL2) e.TextColor = TableDefaults.ChangeUpColor;
            else if (level != null) e.TextColor = TableDefaults.ChangeDownColor;
        }

        private void tbl_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= _tks.Count) return;
            _cMenuSym.selectedToken = _tks[rowIndex];
            _tbl.selectedToken = _tks[rowIndex];
            EventManager.Invoke(Msg.tskSelectSymbol, _cMenuSym.selectedToken);
        }

        private void tbl_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= _tks.Count) return;
            _cMenuSym.DoubleClickEvent(_tks[rowIndex]);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            EventManager.Remove(Command.UPDATE_SYMBOL, UpdateSymbol);
            base.OnHandleDestroyed(e);
        }

        private void InitializeComponent()
        {
            tableLayoutPanel1 = new CTableLayoutPanel();
            cboMarket = new ComboBox();
            panel1 = new CPanel();
            tableContainer.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            tableContainer.Controls.Add(tableLayoutPanel1);
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(cboMarket, 0, 0);
            tableLayoutPanel1.Controls.Add(panel1, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // cboMarket
            // 
            cboMarket.Anchor = AnchorStyles.Left;
            cboMarket.DropDownStyle = ComboBoxStyle.DropDownList;
            cboMarket.Margin = new Padding(0);
            cboMarket.Name = "cboMarket";
            cboMarket.Size = new System.Drawing.Size(100, 22);
            cboMarket.SelectedIndexChanged += cboMarket_SelectedIndexChanged;
            // 
            // panel1
            // 
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Dock = DockStyle.Fill;
            panel1.Margin = new Padding(0);
            panel1.Name = "panel1";
            Name = "SymCrossRSLevels";
            tableContainer.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
