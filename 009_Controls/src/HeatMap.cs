/*
 * Draws a clickable heat map of market data as nested rectangles on a panel, either one tile per
 * sector or one tile per symbol. Tile area comes from a size value and tile colour from a change
 * value. Each paint rebuilds the data: MakeMap calls ProcessData, which loads sector or symbol
 * tiles into HMList and lays them out through CalcMap and Try. MakeMap then draws the tiles and
 * stores their rectangles in _rect, which mouse handlers use for hit-testing, tooltips and
 * drill-down. A background thread invalidates the panel every 30 seconds, and the combo boxes and
 * checkbox change the shared mode fields before asking for a repaint.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using Strings;
using Core;

namespace Controls
{
    /// <summary>
    /// A watchlist instance, made with the second constructor, shows symbol tiles only for the
    /// tokens it is given and hides the exchange and filter toolbar. The parameterless constructor
    /// starts in sector view for one exchange and drills into a sector's symbols when a tile is
    /// clicked.
    /// </summary>
    public class HeatMap : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private CPanel pnlHeatMap;
        private Core.CTableLayoutPanel tableLayoutPanel1;
        private ComboBox cboXch;
        private Core.CCheckBox chkSectorView;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private Core.CFlowLayoutPanel flowLayoutPanel1;
        private ComboBox cboWL;

        /// <summary>
        /// Tiles for the current paint, cleared and refilled on every repaint by the Load* methods
        /// and sorted by descending Size before layout. The index of a tile here matches its
        /// rectangle in _rect.
        /// </summary>
        readonly List<TreeMap> HMList;
        
        readonly ToolTip _ttp = new ToolTip();
        private const float ChangeLimit = 10f;

        /// <summary>
        /// _mid is the market id currently shown. _pos is the index of the tile under the mouse, or
        /// -1 when the pointer is over no tile; clicks and sector menu actions read it.
        /// </summary>
        private int _mid = 0, _pos = 0;
        /// <summary>
        /// _width/_height hold the panel size captured at each paint. _tmpWidth/_tmpHeight hold the
        /// free area still left while CalcMap lays out rows.
        /// </summary>
        private double _width = 0, _height = 0, _tmpWidth = 0, _tmpHeight = 0;
        /// <summary>
        /// Top-left corner of the free area during layout. ProcessData resets it to 0,0 before each
        /// layout, and each placed row moves it right or down.
        /// </summary>
        private double _offsetX = 0, _offsetY = 0;
        /// <summary>
        /// _status takes one of two QuoteMenuItem values. ProcessData sets 7250 while symbol tiles
        /// are shown and 7909 while sector tiles are shown, and click and tooltip code branch on
        /// it.
        /// </summary>
        private string _secName = "", _status = ViewProvider.QuoteMenuItem( 7909);
        private readonly Core.Sorter _sr;
        private System.Threading.Thread _thm;
        private bool _proceed = true;
        private Core.CCMenu _secMenu;
        private List<int> _tokens;
        private readonly bool _isWl;
        private string _wlname = "";
        private Panel _pnlSnap;
        private Core.CToolStrip _tsSnap;
        private ToolStripLabel _tslblSnapTitle;
        private Point _snapLocation;
        private SnapQuoteDQ _snapQuate;
        /// <summary>
        /// 'Y' means symbol tiles are loaded on the next paint and 'N' means sector tiles. A tile
        /// click, a filter change and watchlist mode set it to 'Y'; ticking sector view sets it
        /// back to 'N'.
        /// </summary>
        private char _isClicked = 'N';
        readonly SymCMenu _cMenuSym = new SymCMenu();
        private bool _issectView = true;
        /// <summary>
        /// Last mouse position that fell inside a tile, so repeated move events at the same point
        /// skip the hit-test and tooltip rebuild.
        /// </summary>
        private int _mX = 0, _mY = 0;
        /// <summary>
        /// Hit rectangles from the last paint, index-aligned with HMList. The field is null when
        /// nothing was drawn, and MouseMove then returns at once.
        /// </summary>
        private Rectangle[] _rect = null;
        /// <summary>
        /// _com1 is comboBox1's index: 1 makes symbol tiles be re-sized by LoadToSymData, and 0
        /// shows the size/change tooltip. _com2 is comboBox2's index and picks a size band in
        /// LoadMCapSymData.
        /// </summary>
        int _com1 = 0, _com2 = 0;

        /// <summary>
        /// Exchange mode. InitData fills the exchange list and filters and creates the refresh
        /// thread, but the thread is only started in OnLoad.
        /// </summary>
        public HeatMap()
        {
            InitializeComponent();
            HMList = new List<TreeMap>();
            _sr = new Core.Sorter();
            cboWL.Visible = false;
            InitData();
            pnlHeatMap.Paint += pnlHeatMap_Paint;
            pnlHeatMap.MouseClick += pnlHeatMap_MouseClick;
            pnlHeatMap.MouseMove += pnlHeatMap_MouseMove;

            pnlHeatMap.MouseEnter += pnlHeatMap_MouseEnter;
            pnlHeatMap.MouseLeave += pnlHeatMap_MouseLeave;

            InitSnapQuate();
        }

        /// <summary>
        /// Watchlist mode. t is the token list to show and wl is the watchlist name; _isWl is set
        /// through the chained assignment on the next lines.
        /// </summary>
        public HeatMap(List<int> t, string wl)
        {
            InitializeComponent();
            HMList = new List<TreeMap>();
            _sr = new Core.Sorter();
            cboWL.Visible = _isWl = true;
            chkSectorView.Visible = cboXch.Visible = comboBox1.Visible = comboBox2.Visible = false;
            cboWL.Visible = false;

            _wlname = wl;
            _tokens = t;

            // Shrinks the toolbar row from 24 pixels to 1 so the map fills the control in
            // watchlist mode.
            tableLayoutPanel1.RowStyles[0].Height = 1;
            
            InitData();

            pnlHeatMap.Paint += pnlHeatMap_Paint;
            pnlHeatMap.MouseClick += pnlHeatMap_MouseClick;
            pnlHeatMap.MouseMove += pnlHeatMap_MouseMove;
            pnlHeatMap.MouseEnter += pnlHeatMap_MouseEnter;
            pnlHeatMap.MouseLeave += pnlHeatMap_MouseLeave;

            // The hover handler is attached only in watchlist mode and has an empty body.
            pnlHeatMap.MouseHover += new EventHandler(pnlHeatMap_MouseHover);

            InitSnapQuate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new Core.CTableLayoutPanel();
            this.flowLayoutPanel1 = new Core.CFlowLayoutPanel();
            this.comboBox2 = new ComboBox();
            this.comboBox1 = new ComboBox();
            this.cboXch = new ComboBox();
            this.cboWL = new ComboBox();
            this.pnlHeatMap = new CPanel();
            this.chkSectorView = new Core.CCheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 101F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlHeatMap, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.chkSectorView, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Font = new Font(ViewProvider.QuoteMenuItem( 729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = ViewProvider.QuoteMenuItem( 694);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(537, 314);
            this.tableLayoutPanel1.TabIndex = 1;

            this.flowLayoutPanel1.Controls.Add(this.comboBox2);
            this.flowLayoutPanel1.Controls.Add(this.comboBox1);
            this.flowLayoutPanel1.Controls.Add(this.cboXch);
            this.flowLayoutPanel1.Controls.Add(this.cboWL);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new Point(101, 0);
            this.flowLayoutPanel1.Margin = new Padding(0);
            this.flowLayoutPanel1.Name = ViewProvider.QuoteMenuItem( 6935);
            this.flowLayoutPanel1.Size = new Size(436, 24);
            this.flowLayoutPanel1.TabIndex = 0;

            this.comboBox2.Anchor = AnchorStyles.Right;
            this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new Point(356, 0);
            this.comboBox2.Margin = new Padding(5, 0, 2, 0);
            this.comboBox2.Name = ViewProvider.QuoteMenuItem( 6968);
            this.comboBox2.Size = new Size(78, 22);
            this.comboBox2.TabIndex = 4;
            this.comboBox2.SelectedIndexChanged += new EventHandler(this.comboBox2_SelectedIndexChanged);

            this.comboBox1.Anchor = AnchorStyles.Right;
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new Point(230, 0);
            this.comboBox1.Margin = new Padding(5, 0, 0, 0);
            this.comboBox1.Name = ViewProvider.QuoteMenuItem( 6987);
            this.comboBox1.Size = new Size(121, 22);
            this.comboBox1.TabIndex = 3;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);

            this.cboXch.Anchor = AnchorStyles.Right;
            this.cboXch.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboXch.FormattingEnabled = true;
            this.cboXch.Location = new Point(125, 0);
            this.cboXch.Margin = new Padding(5, 0, 0, 0);
            this.cboXch.Name = ViewProvider.QuoteMenuItem( 7006);
            this.cboXch.Size = new Size(100, 22);
            this.cboXch.TabIndex = 1;
            this.cboXch.SelectedIndexChanged += new EventHandler(this.cboXch_SelectedIndexChanged);

            this.cboWL.Anchor = AnchorStyles.Right;
            this.cboWL.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboWL.FormattingEnabled = true;
            this.cboWL.Location = new Point(15, 0);
            this.cboWL.Margin = new Padding(0);
            this.cboWL.Name = ViewProvider.QuoteMenuItem( 7019);
            this.cboWL.Size = new Size(105, 22);
            this.cboWL.TabIndex = 5;
            this.cboWL.Visible = false;
            this.cboWL.SelectedIndexChanged += new EventHandler(this.cboWL_SelectedIndexChanged);

            this.pnlHeatMap.BorderStyle = BorderStyle.FixedSingle;
            this.tableLayoutPanel1.SetColumnSpan(this.pnlHeatMap, 2);
            this.pnlHeatMap.Dock = DockStyle.Fill;
            this.pnlHeatMap.Font = new Font(ViewProvider.QuoteMenuItem( 729), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.pnlHeatMap.Location = new Point(0, 24);
            this.pnlHeatMap.Margin = new Padding(0);
            this.pnlHeatMap.Name = ViewProvider.QuoteMenuItem( 7030);
            this.pnlHeatMap.Size = new Size(537, 290);
            this.pnlHeatMap.TabIndex = 0;

            this.chkSectorView.Anchor = AnchorStyles.Left;
            this.chkSectorView.AutoSize = true;
            this.chkSectorView.Font = new Font(ViewProvider.QuoteMenuItem( 729), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.chkSectorView.Location = new Point(3, 3);
            this.chkSectorView.Margin = new Padding(3, 0, 0, 0);
            this.chkSectorView.Name = ViewProvider.QuoteMenuItem( 7051);
            this.chkSectorView.Size = new Size(93, 18);
            this.chkSectorView.TabIndex = 2;
            this.chkSectorView.Text = ViewProvider.QuoteMenuItem( 7078);
            this.chkSectorView.UseVisualStyleBackColor = true;
            this.chkSectorView.CheckedChanged += new EventHandler(this.chkSectorView_CheckedChanged);

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = ViewProvider.QuoteMenuItem( 7101);
            this.Size = new Size(537, 314);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        void pnlHeatMap_MouseHover(object sender, EventArgs e)
        {            
        }

        /// <summary>
        /// Builds a new sector context menu each time sector view is ticked and also stores it in
        /// _secMenu. One item opens a window for the hovered sector's tile, and the other opens a
        /// separate window if its feature is accepted.
        /// </summary>
        private ContextMenuStrip SectorMenuItem()
        {
            _secMenu = new Core.CCMenu();

            ToolStripMenuItem tsSep;

            tsSep = new ToolStripMenuItem(Strings.Strings.Get(ViewProvider.QuoteMenuItem( 7116)));
            tsSep.Name = ViewProvider.QuoteMenuItem( 7135);
            tsSep.Click += OnScripList;
            _secMenu.Items.Add(tsSep);

            tsSep = new ToolStripMenuItem(Strings.Strings.Get(ViewProvider.QuoteMenuItem( 7156)));
            tsSep.Name = ViewProvider.QuoteMenuItem( 7175);
            tsSep.Click += OnSectorMap;
            _secMenu.Items.Add(tsSep);

            return _secMenu;
        }

        private void OnScripList(object sender, EventArgs e)
        {
            // _pos is -1 when the pointer is off every tile, and it can be stale after HMList is
            // rebuilt, so both bounds are checked before indexing.
            if (_pos < 0 || _pos >= HMList.Count)
            {
                return;
            }
            // Passes the hovered sector's TreeMap object to the new workspace window.
            Core.WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem( 423), ViewProvider.QuoteMenuItem( 7196), HMList[_pos], Core.WindowsBound.Get(ViewProvider.QuoteMenuItem( 521)));
        }

        private void OnSectorMap(object sender, EventArgs e)
        {
            if (Core.FeatureMaster.Accepted(ViewProvider.QuoteMenuItem( 7156)))
            {
                Core.WorkSpace.Manager.Create(ViewProvider.QuoteMenuItem( 423), ViewProvider.QuoteMenuItem( 7225), null, Core.WindowsBound.Get(ViewProvider.QuoteMenuItem( 7225)));
            }
        }

        private void pnlHeatMap_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click re-applies the current checkbox state. If sector view is ticked, this
            // resets to sector tiles and restores the sector menu before the context menu shows.
            if (e.Button == MouseButtons.Right)
            {
                chkSectorView_CheckedChanged(null, null);
                return;
            }

            if (_pos < 0 || _pos >= HMList.Count)
            {
                return;
            }
            // On symbol tiles a left click forwards the hovered token to the symbol menu's
            // double-click action. On sector tiles it drills into that sector.
            if (_status == ViewProvider.QuoteMenuItem( 7250))
            {                
                _cMenuSym.DoubleClickEvent(HMList[_pos].token);
            }
            else
            {
                if (_issectView)
                {
                    // Unticking runs chkSectorView_CheckedChanged, which calls EnableFiltering.
                    // _isClicked is still 'N' at that point, so that call returns early; the real
                    // EnableFiltering call comes after _isClicked is set below.
                    chkSectorView.Checked = false;
                }
                _secName = HMList[_pos].Name;
                this.Parent.Text = Strings.Strings.Get(ViewProvider.QuoteMenuItem( 7265)) + ViewProvider.QuoteMenuItem( 7280) + _secName;
                _isClicked = 'Y';
                // Fills the filter combos and selects index 1 and 3. Their change handlers set
                // _com1=1 and _com2=3, so the drilled-in view re-sizes tiles and shows only values
                // of 10000 and above.
                EnableFiltering();
                pnlHeatMap.Invalidate();                
            }            
        }

        private void pnlHeatMap_MouseEnter(object sender, EventArgs e)
        {
            pnlHeatMap.Cursor = Cursors.Hand;
        }

        private void pnlHeatMap_MouseMove(object sender, MouseEventArgs e)
        {
            // Skips repeated events at the last matched point and moves made before the first
            // paint produced rectangles.
            if (_rect == null || (_mX == e.X && _mY == e.Y))
            {
                return;
            }

            Point p = e.Location;
            // Reset first so a pointer outside every rectangle leaves _pos at -1; clicks and menus
            // rely on that.
            _pos = -1;

            for (int i = 0; i < _rect.Length; i++)
            {
                if (_rect[i].Contains(p))
                {
                    _pos = i;
                    _mX = e.X;
                    _mY = e.Y;
                }
            }

            if (_pos <= -1)
            {
                return;
            }

            // _rect and HMList can be briefly out of step after a reload that found fewer tiles,
            // so the index is checked against HMList too.
            if (_pos >= HMList.Count)
            {
                return;
            }

            string info = "";            
            string tmp = "";
            int token;
            string val;
            if (_status == ViewProvider.QuoteMenuItem( 7250))
            {
                // Also tells the symbol context menu which token the pointer is over, so menu
                // actions apply to the hovered tile.
                token = _cMenuSym.selectedToken = HMList[_pos].token;
                tmp += ViewProvider.QuoteMenuItem( 7287) + Data.Symbol.Value(token, ViewProvider.QuoteMenuItem( 7302)) + ViewProvider.QuoteMenuItem( 1740);
                tmp += ViewProvider.QuoteMenuItem( 7325) + Data.Symbol.Value(token, ViewProvider.QuoteMenuItem( 1785)) + ViewProvider.QuoteMenuItem( 7350) + Data.Symbol.Value(token, ViewProvider.QuoteMenuItem( 7357)) + ViewProvider.QuoteMenuItem( 1740);
                tmp += ViewProvider.QuoteMenuItem( 7384) + Data.Symbol.Value(token, ViewProvider.QuoteMenuItem( 7397)) + ViewProvider.QuoteMenuItem( 7424) + Data.Symbol.Value(token, ViewProvider.QuoteMenuItem( 7431)) + ViewProvider.QuoteMenuItem( 7462);
                tmp += ViewProvider.QuoteMenuItem( 7473) + Data.Symbol.Value(token, ViewProvider.QuoteMenuItem( 396)) + ViewProvider.QuoteMenuItem( 7350) + Data.Symbol.Value(token, ViewProvider.QuoteMenuItem( 7520)) + ViewProvider.QuoteMenuItem( 1740);

                val = Data.Symbol.Value(token, ViewProvider.QuoteMenuItem( 7541));
                double v;
                // A field that fails to parse shows as 0 rather than raising.
                double.TryParse(val, out v);
                tmp += ViewProvider.QuoteMenuItem( 7568) + v.ToString(ViewProvider.QuoteMenuItem( 2291)) + ViewProvider.QuoteMenuItem( 1740);

                _ttp.ToolTipTitle = ViewProvider.QuoteMenuItem( 7589) + Symbols.Symbols.Name(token);
                _ttp.SetToolTip(pnlHeatMap, tmp);
                _ttp.Active = true;
                _ttp.AutoPopDelay = 10000;
            }
            else
            {
                // Sector tooltip body: number of symbols in the sector plus the advance, decline
                // and unchanged counts gathered in LoadSectorData.
                info += ViewProvider.QuoteMenuItem( 1740);
                info += ViewProvider.QuoteMenuItem( 7604) + HMList[_pos].SymList.Count + ViewProvider.QuoteMenuItem( 1740);
                info += ViewProvider.QuoteMenuItem( 7621) + HMList[_pos].adv + ViewProvider.QuoteMenuItem( 1740);
                info += ViewProvider.QuoteMenuItem( 7632) + HMList[_pos].dec + ViewProvider.QuoteMenuItem( 1740);
                info += ViewProvider.QuoteMenuItem( 7643) + HMList[_pos].unchg;
            }
            
            string t = "";
            // When _com1 is 0, this tooltip replaces any symbol tooltip built above, showing size
            // and change followed by info. In symbol mode info is empty at this point.
            if (_com1 == 0)
            {
                t += ViewProvider.QuoteMenuItem( 7658);
                t += HMList[_pos].Size.ToString(ViewProvider.QuoteMenuItem( 2256)) + ViewProvider.QuoteMenuItem( 1740);
                t += ViewProvider.QuoteMenuItem( 7687) + HMList[_pos].change.ToString(ViewProvider.QuoteMenuItem( 2256)) + ViewProvider.QuoteMenuItem( 1649);
                t += info;


                _ttp.ToolTipTitle = HMList[_pos].Name;
                _ttp.SetToolTip(pnlHeatMap, t);
                _ttp.Active = true;
                // Keeps the tooltip up for 10000 ms, that is 10 seconds.
                _ttp.AutoPopDelay = 10000;
            }
        }

        private void pnlHeatMap_MouseLeave(object sender, EventArgs e)
        {
            pnlHeatMap.Cursor = Cursors.Default;
            // Hides the snap-quote panel whenever the pointer leaves the map.
            _pnlSnap.Visible = false;            
        }

        /// <summary>
        /// Builds a hidden snap-quote panel: a title toolstrip docked on top with a SnapQuoteDQ
        /// filling the rest. The panel is then sized to the quote control's width and added to this
        /// control.
        /// </summary>
        private void InitSnapQuate()
        {
            _pnlSnap = new Panel()
            {
                BorderStyle = BorderStyle.FixedSingle,
                Size = new Size(413, 293)
            };

            _tsSnap = new Core.CToolStrip()
            {
                GripStyle = ToolStripGripStyle.Hidden,
                Dock = DockStyle.Top
            };

            _tslblSnapTitle = new ToolStripLabel();
            _tsSnap.Items.Add(_tslblSnapTitle);

            _snapQuate = new SnapQuoteDQ()
            {
                Dock = DockStyle.Fill
            };

            _pnlSnap.Controls.Add(_snapQuate);
            // The fill-docked control is added before the top-docked strip, which affects the
            // order WinForms uses to dock the two children.
            _pnlSnap.Controls.Add(_tsSnap);

            _pnlSnap.Width = _snapQuate.Width;
            _pnlSnap.Visible = false;

            this.Controls.Add(_pnlSnap);
        }


        private void InitData()
        {
            cboXch.Items.Clear();
            // Lists exchange names in broker market order, so a combo index maps back to a market
            // id through GetBrokerMktID in cboXch_SelectedIndexChanged.
            for (int i = 0; i < Core.UC.GetBrokerMktCount(); i++)
            {
                int idx = cboXch.Items.Add(Core.UC.GetMarketName( Core.UC.GetBrokerMktID( i)));                
            }
			
			if (!_isWl)
            {				
				AddFilter();
			}
            // The thread is created here but started in OnLoad. A Thread object can be started
            // only once. IsBackground lets the process exit without waiting for it.
            _thm = new System.Threading.Thread(Run) {IsBackground = true, Name = ViewProvider.QuoteMenuItem( 7700)};
        }
		
		/// <summary>
		/// comboBox1 gets two choices (index 0 and 1 become _com1). comboBox2 gets four choices
		/// (index 0 to 3 become _com2): no filter, below 1000, 1000 up to 10000, and 10000 or more.
		/// </summary>
		private void AddFilter()
		{
			comboBox1.Items.Clear();
			int idx = comboBox1.Items.Add(ViewProvider.QuoteMenuItem( 7731));
			idx = comboBox1.Items.Add(ViewProvider.QuoteMenuItem( 7754));

			comboBox2.Items.Clear();
			idx = comboBox2.Items.Add(ViewProvider.QuoteMenuItem( 7783));
			idx = comboBox2.Items.Add(ViewProvider.QuoteMenuItem( 7798));
			idx = comboBox2.Items.Add(ViewProvider.QuoteMenuItem( 7817));
			idx = comboBox2.Items.Add(ViewProvider.QuoteMenuItem( 7832));
		}

        /// <summary>
        /// Repaints every 30 seconds until OnHandleDestroyed clears _proceed. The loop checks the
        /// flag only after each sleep, so it can run up to 30 s longer.
        /// </summary>
        private void Run()
        {
            while (_proceed)
            {
                RefershData();
                System.Threading.Thread.Sleep(30000);
            }
        }

        private void RefershData()
        {
            // Run calls this from the worker thread, so the repaint is marshalled to the UI thread
            // through Invoke.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { pnlHeatMap.Invalidate(); }));
                return;
            }
            pnlHeatMap.Invalidate();
        }

        private void pnlHeatMap_Paint(object sender, PaintEventArgs e)
        {
            MakeMap(e.Graphics);
        }

        /// <summary>
        /// Every paint reloads data and recomputes layout for the current panel size, so resizing
        /// or any Invalidate call produces a fresh map.
        /// </summary>
        private void MakeMap(Graphics g)
        {
            if (g == null)
            {
                return;
            }
            _width = pnlHeatMap.Width;
            _height = pnlHeatMap.Height;

            ProcessData();

            // When nothing is loaded, the hit rectangles and tooltip are cleared so mouse handlers
            // stop reporting old tiles.
            if (HMList == null || HMList.Count <= 0)
            {
                _rect = null;
                _ttp.SetToolTip(pnlHeatMap, "");
                return;
            }

            Font font = new Font( ViewProvider.QuoteMenuItem( 729), 7, FontStyle.Bold);
            StringFormat sf = new StringFormat
                                  {
                                      LineAlignment = StringAlignment.Center,
                                      Alignment = StringAlignment.Center
                                  };

            try
            {
                _rect = new Rectangle[HMList.Count];
                for (int i = 0; i < HMList.Count; i++)
                {
                    // Layout coordinates are doubles. X and Y are truncated while width and height
                    // are rounded, so neighbouring tiles can be off by a pixel.
                    var rect = new Rectangle((int)HMList[i].X,
                                  (int)HMList[i].Y,
                                  (int)Math.Round(HMList[i].Width),
                                  (int)Math.Round(HMList[i].Height));

                    _rect[i] = rect;

                    var b1 = new SolidBrush(Color.FromArgb(HMList[i].r, HMList[i].g, HMList[i].b));
                    var b2 = new SolidBrush(Color.White);
                    var p = new Pen(b2);


                    g.FillRectangle(b1, rect);
                    // Draws a white outline around each tile so neighbouring tiles with the same
                    // colour stay distinct.
                    g.DrawRectangle(p, (int)(HMList[i].X - 0.1),
                        (int)(HMList[i].Y - 0.1),
                        (int)Math.Round(HMList[i].Width - 0.1),
                        (int)Math.Round(HMList[i].Height - 0.1));
                    g.DrawString(HMList[i].Name, font, Brushes.White, rect, sf);
                    b1.Dispose();
                }
            }
            catch (Exception ex)
            {
                // A drawing error is logged and drawing stops, and tiles already painted stay on
                // screen.
                AppLogs.Logs.Write(ex, ViewProvider.QuoteMenuItem( 7851));
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Filters stay disabled until a sector is drilled into; EnableFiltering turns them on.
            comboBox1.Enabled = comboBox2.Enabled = false;
            if (!_isWl)
            {
                // Selecting the stored default exchange raises cboXch_SelectedIndexChanged, which
                // sets _mid. The index is used only if the list has that many entries.
                if (cboXch.Items.Count > Core.LoginManager.SetDefaultExchangeID) cboXch.SelectedIndex = Core.LoginManager.SetDefaultExchangeID;
                // If the box was unticked, this raises CheckedChanged, which installs the sector
                // menu and resets to sector tiles.
                chkSectorView.Checked = true;
            }
            else
            {
                // Watchlist mode goes straight to symbol tiles with the re-sizing of LoadToSymData
                // turned on.
                _com1 = 1;
                _isClicked = 'Y';
                _status = ViewProvider.QuoteMenuItem( 7250);
                if (cboWL.Items.Count > 0)
                {
                    if (cboWL.Items.Contains(_wlname))
                    {
                        cboWL.SelectedItem = _wlname;
                    }
                    else
                    {
                        cboWL.SelectedIndex = 0;
                    }
                }
            }

            _thm.Start();

            // Runs after the defaults above, so a stored exchange overrides the default exchange
            // index.
            SetControls();

            AppLogs.Logs.WriteFeatureCount(ViewProvider.QuoteMenuItem( 7265));
        }

        /// <summary>
        /// Reads the string SaveControls wrote, split on the same separator. It needs at least two
        /// parts and restores only the exchange from the first part; the checkbox part is not
        /// applied.
        /// </summary>
        private void SetControls()
        {
            string value = Core.Store.Get(ViewProvider.QuoteMenuItem( 7265));
            if (string.IsNullOrEmpty(value)) return;

            var w = value.Split(new[] {ViewProvider.QuoteMenuItem( 7878)}, StringSplitOptions.RemoveEmptyEntries);

            if (w.Length < 2) return;
            cboXch.SelectedItem = w[0];
        }

        private void cboWL_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboWL.SelectedIndex < 0) return;
            // Reloads the token list for the chosen watchlist and repaints with it.
            _wlname = cboWL.SelectedItem.ToString().Trim();
            GetToken();
            pnlHeatMap.Invalidate();
        }

        private void GetToken()
        {
            _tokens = WL.WList.GetWLItems(_wlname);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Stops the refresh loop and saves the exchange and sector-view settings when the
            // window handle goes away.
            _proceed = false;
            SaveControls();
            base.OnHandleDestroyed(e);
        }

        private void SaveControls()
        {
            // The stored form is the exchange name, then the separator, then the checkbox state as
            // text.
            if (cboXch != null && chkSectorView != null)
                Core.Store.Insert(ViewProvider.QuoteMenuItem( 7265), cboXch.SelectedItem + ViewProvider.QuoteMenuItem( 7878) + chkSectorView.Checked);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
        }

        private void cboXch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the combo index back to a market id in the same broker order InitData used.
            _mid = Core.UC.GetBrokerMktID( cboXch.SelectedIndex);
            string mName = Core.UC.GetMarketName( _mid);
			
			if (HMList != null)
			{
				// Clears old tiles right away; the next paint reloads them for the new market.
				HMList.Clear();
			}
            
            // For an inactive market a confirmation box is shown, and the map is still repainted.
            // LoadMCapSymData draws nothing for an inactive market outside watchlist mode.
            if (!Core.UC.IsActiveMarket( _mid))
            {
                string msg = Strings.Strings.Get(ViewProvider.QuoteMenuItem( 7881)) + ViewProvider.QuoteMenuItem( 6686) + mName + ViewProvider.QuoteMenuItem( 6686) +
                                Strings.Strings.Get(ViewProvider.QuoteMenuItem( 7902));

                DialogResult dr = Core.ConfirmBox.Show(msg);
            }
            pnlHeatMap.Invalidate();
        }

        /// <summary>
        /// Decides what the next paint shows. In symbol mode it loads market-value tiles,
        /// optionally re-sizes them, and lays them out here. In sector mode LoadSectorData does its
        /// own sort and layout.
        /// </summary>
        private void ProcessData()
        {
            _offsetX = 0;
            _offsetY = 0;
            if (_isClicked == 'Y')
            {
                LoadMCapSymData();
                if (_com1 == 1)
                {
                    LoadToSymData();
                }

                CalcMap();
                _status = ViewProvider.QuoteMenuItem( 7250);
                // Installs a fresh symbol context menu on every symbol-mode paint, replacing the
                // sector menu.
                pnlHeatMap.ContextMenuStrip = _cMenuSym.MkMenu();
                
            }
            else
            {
                LoadSectorData();
                _status = ViewProvider.QuoteMenuItem( 7909);
            }
        }

        /// <summary>
        /// Rebuilds the current symbol tiles with a different size. For the four OPType values,
        /// size is (a price field plus strike price) times volume; for other symbols it is a single
        /// quote field. Either result is divided by 10,000,000. Tokens with no volume or no display
        /// name are dropped.
        /// </summary>
        private void LoadToSymData()
        {
            if (HMList == null || HMList.Count <= 0)
            {
                return;
            }

            // A copy is taken because HMList is cleared and refilled while its old tokens are
            // being read.
            List<TreeMap> lsTreeMaps = HMList.ToList();
            if (lsTreeMaps.Count <= 0)
            {
                return;
            }
            HMList.Clear();
            foreach(int t in (from tt in lsTreeMaps select tt.token))
            {
                int vol;
                string sym;
                double atp, value, price, close;
                int.TryParse(Data.Symbol.Value(t, ViewProvider.QuoteMenuItem( 396)), out vol);

                if (vol <= 0)
                {
                    continue;
                }

                // The display name is Name for one Series value and Ticker for all others. An
                // empty result drops the token.
                sym = Symbols.Symbols.Series(t) == ViewProvider.QuoteMenuItem( 7924) ? Symbols.Symbols.Name(t) : Symbols.Symbols.Ticker(t);
                if (sym == "")
                {
                    continue;
                }
                double.TryParse(Data.Symbol.Value(t, ViewProvider.QuoteMenuItem( 7431)), out close);
                string opType = Symbols.Symbols.OPType(t);
                if (opType == ViewProvider.QuoteMenuItem( 7929) || opType == ViewProvider.QuoteMenuItem( 7934) || opType == ViewProvider.QuoteMenuItem( 7939) || opType == ViewProvider.QuoteMenuItem( 7944))
                {
                    double.TryParse(Data.Symbol.Value(t, ViewProvider.QuoteMenuItem( 7520)), out atp);
                    double.TryParse(Symbols.Symbols.StrikePrice(t), out price);
                    value = (atp + price) * vol;
                }
                else
                {
                    double.TryParse(Data.Symbol.Value(t, ViewProvider.QuoteMenuItem( 7541)), out value);
                }

                double tValue = value / 10000000;

                HMList.Add(new TreeMap(_mid, t, sym, tValue, close, new List<int>(), 0, 0, 0));
            }


            if (HMList == null)
            {
                return;
            }

            _sr.InsertionSort(HMList, Compare);
        }

        /// <summary>
        /// Builds symbol tiles from a sector's tokens, or from the watchlist tokens in watchlist
        /// mode. Size is total shares times last price divided by 10,000,000, and the tile's change
        /// value comes from the field read into close.
        /// </summary>
        private void LoadMCapSymData()
        {
            HMList.Clear();

            int[] syms = null;
            if (!_isWl)
            {
                if (!Core.UC.IsActiveMarket( _mid))
                {
                    return;
                }

                // Symbol mode outside a watchlist needs a sector chosen by a tile click; with
                // none, the map stays empty.
                if (_secName == "")
                {
                    return;
                }

                var tokens = Symbols.SIMap.MappedTokensList(_mid, _secName);
                if (tokens != null)
                {
                    syms = tokens.ToArray();
                }
                
            }
            else
            {
                if (_tokens != null)
                {
                    syms = _tokens.ToArray();
                }
                
            }

            if (syms == null || syms.Length <= 0)
            {
                return;
            }

            foreach (var t in syms)
            {
                int vol;
                int.TryParse(Data.Symbol.Value(t, ViewProvider.QuoteMenuItem( 396)), out vol);
                if (vol <= 0)
                {
                    continue;
                }

                string sym = Symbols.Symbols.Ticker(t);
                if (sym == "")
                {
                    continue;
                }
                if (_isWl)
                {
                    // In watchlist mode _mid takes each token's own market, so the market-3 share
                    // rule and the TreeMap's market follow the symbol. _mid keeps the last token's
                    // value afterwards.
                    _mid = Symbols.Symbols.MarketID(t);
                }

                double ltp; double.TryParse(Data.Symbol.Value(t, ViewProvider.QuoteMenuItem( 1785)), out ltp);
                double close; double.TryParse(Data.Symbol.Value(t, ViewProvider.QuoteMenuItem( 7431)), out close);
                double value = 0;

                // Market id 3 uses traded volume instead of GetTotalShares. Example: shares
                // 5,000,000 at price 200 gives 1,000,000,000 / 10,000,000 = 100.
                long Ttshare =  _mid == 3 ? vol : Symbols.Groups.GetTotalShares(_mid, sym);

                if (Ttshare == 0)
                {
                    value += 0;
                }
                else
                {
                    double lValue = Ttshare * ltp;
                    value += lValue / 10000000;
                }
                
                // Tiles with no positive value are dropped, since their area would be zero.
                if (value <= 0)
                {
                    continue;
                }

                if (!_isWl)
                {
                    // Size bands from comboBox2: 1 keeps values below 1000, 2 keeps 1000 up to but
                    // not including 10000, and 3 keeps 10000 or more. 0 keeps everything.
                    switch (_com2)
                    {
                        case 1:
                            if (value >= 1000 ) continue;
                            break;

                        case 2:
                            if (value < 1000 )
                            {
                                continue;
                            }
					
                            if (value >= 10000
                            )
                            {
                                continue;
                            }
                            break;

                        case 3:
                            if (value < 10000)
                            {
                                continue;
                            }
                            break;
                    }
                }
                HMList.Add(new TreeMap(_mid, t, sym, value, close, new List<int>(), 0, 0, 0));
            }

            if (HMList == null)
            {
                return;
            }

            _sr.InsertionSort(HMList, Compare);
        }

        /// <summary>
        /// Builds one tile per sector of the current market. Tile size is the summed market value
        /// of the sector's tokens with volume, and tile colour is the average of their change
        /// field. The tile also keeps the token list and the advance, decline and unchanged counts
        /// for the tooltip.
        /// </summary>
        private void LoadSectorData()
        {
            try
            {
                HMList.Clear();

                string[] sectors = Symbols.SIMap.Indices(_mid, ViewProvider.QuoteMenuItem( 7949));

                if( sectors!= null && sectors.Length >0 )
                {
                    foreach (string s in sectors)
                    {
                        if (s == null)
                        {
                            continue;
                        }
                        
                        var l = new List<int>();
                            
                        // If MappedTokensList throws, the catch below logs it, and the tiles
                        // collected so far are still sorted and laid out.
                        int[] tokens = Symbols.SIMap.MappedTokensList(_mid, s).ToArray();
                        if (tokens.Length <= 0) continue;
                        
                        double value = 0;
                        double sumOfChange = 0;
                        int adv = 0, dec = 0, unchg = 0;

                        foreach (int t in tokens)
                        {
                            int vol;
                            int.TryParse(Data.Symbol.Value(t, ViewProvider.QuoteMenuItem( 396)), out vol);
                            if (vol <= 0)
                            {
                                continue;
                            }

                            string sym = Symbols.Symbols.Ticker(t);
                            double ltp; double.TryParse(Data.Symbol.Value(t, ViewProvider.QuoteMenuItem( 1785)), out ltp);
                            double change; double.TryParse( Data.Symbol.Value(t, ViewProvider.QuoteMenuItem( 7431)), out change);

                            // Same sizing rule as LoadMCapSymData, including the market-3 volume
                            // case.
                            long Ttshare = _mid == 3 ? vol : Symbols.Groups.GetTotalShares(_mid, sym);

                            if (Ttshare == 0)
                            {
                                value += 0;
                            }
                            else
                            {
                                double lValue = Ttshare * ltp;
                                value += lValue / 10000000;
                            }

                            // value is the running sector total, not this token's own value, so
                            // this test compares the sum so far. Market 3 keeps tokens even at
                            // zero.
                            if ((value <= 0) && _mid != 3)
                            {
                                continue;
                            }

                            sumOfChange += change; // Find average change
                            if (change > 0) adv++;
                            else if (change < 0) dec++;
                            else if (change == 0) unchg++;

                            // Each token is listed once. The average change below divides by the
                            // number of distinct tokens kept.
                            if (!l.Contains(t)) l.Add(t);
                        }

                        if (l.Count<=0)
                        {
                            continue;
                        }
                        
                        // Example: kept changes +2, -1 and +5 give 6 / 3 = 2 average, with adv=2
                        // and dec=1.
                        double avgChange = sumOfChange / l.Count;
                        HMList.Add(new TreeMap(_mid, 0, s, value, avgChange, l, adv, dec, unchg));
                    }
                }
                else
                {
                    // With no sectors the method returns before sorting and layout, leaving HMList
                    // empty so MakeMap draws nothing.
                    return;
                }
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex, ViewProvider.QuoteMenuItem( 7954));
            }

            if (HMList == null)
            {
                return;
            }
            _sr.InsertionSort(HMList, Compare);

            CalcMap();
        }

        /// <summary>
        /// Orders tiles by descending Size so the largest are placed first by CalcMap. It never
        /// returns 0, so equal sizes are ordered arbitrarily.
        /// </summary>
        private static int Compare(TreeMap t1, TreeMap t2)
        {
            return t1.Size > t2.Size ? -1 : 1;
        }

        /// <summary>
        /// Squarified treemap layout. Sizes are scaled so their sum equals the panel area divided
        /// by 100. Rows are then grown along the shorter free side while the tile aspect ratio does
        /// not get worse. Each finished row is placed, and the rest of the free area is used for
        /// the next row.
        /// </summary>
        private void CalcMap()
        {            
            try
            {
                _tmpWidth = _width;
                _tmpHeight = _height;

                double factor = 0;
                double totalArea = 0;
                totalArea = HMList.Sum(tr => tr.tmp_Size);
                if (totalArea > 0)
                {
                    // Example: a 500x300 panel with sizes summing to 150 gives factor
                    // 150000/150/100 = 10. A size of 60 becomes 600, which Try turns into a
                    // 200x300 strip, 40% of the area.
                    factor = _width * _height / totalArea / 100;
                }

                foreach( TreeMap tr in HMList)
                {
                    tr.tmp_Size = factor * tr.tmp_Size;
                    // Change is scaled by 25.5 and clamped to ±255. A change of +4 gives 102, so
                    // green is 255-102=153. A change of -2 gives -51, so red is 204. Zero is full
                    // green, and ±10 or more turns black.
                    tr.tmp_change = 25.5 * tr.tmp_change;
                    if (tr.tmp_change > 255)
                    {
                        tr.tmp_change = 255;
                    }
                    else if (tr.tmp_change < -255)
                    {
                        tr.tmp_change = -255;
                    }

                    if (tr.tmp_change >= 0)
                    {
                        tr.r = 0;
                        tr.g = 255 - (int)tr.tmp_change;
                        tr.b = 0;
                    }
                    else
                    {
                        tr.r = 255 - (int)Math.Abs(tr.tmp_change);
                        tr.g = 0;
                        tr.b = 0;
                    }
                }

                int start = 0, end = 0;
                // Starts at a large value so the first candidate row is always accepted.
                double aspect = 10000000;
                bool vert = DrawVert(_tmpWidth, _tmpHeight);

                while (end != HMList.Count)
                {
                    // Try sets tentative sizes for tiles start..end and returns the aspect ratio
                    // of the last tile in the row. A worse ratio, or a value below 1 (Try returns
                    // 0 on error), closes the row.
                    double newAspect = Try(start, end, vert);
                    if (newAspect > aspect || newAspect < 1)
                    {
                        double x = 0, y = 0;

                        // Places the closed row, start..end-1. Tile end is not added and is
                        // retried as the first tile of the next row.
                        for (int j = start; j < end; j++)
                        {
                            HMList[j].X = _offsetX + x;
                            HMList[j].Y = _offsetY + y;
                            if (vert)
                            {
                                y += HMList[j].Height;
                            }
                            else
                            {
                                x += HMList[j].Width;
                            }
                        }

                        if (vert)
                        {
                            // Every tile in a vertical row has the same width, so the first tile's
                            // width moves the free area right. In a horizontal row the height
                            // moves it down.
                            _offsetX += HMList[start].Width;
                        }
                        else
                        {
                            _offsetY += HMList[start].Height;
                        }
                        
                        _tmpWidth = _width - _offsetX;
                        _tmpHeight = _height-_offsetY;

                        vert = DrawVert(_tmpWidth, _tmpHeight);                        

                        start = end;
                        aspect = 10000000; 
                    }
                    else
                    {
                        // Accepts tile end into the row and applies the tentative sizes to every
                        // tile so far, since adding a tile narrows the whole row.
                        for (int j = start; j <= end; j++)
                        {
                            HMList[j].Width = HMList[j].tmp_wi;
                            HMList[j].Height = HMList[j].tmp_hei;
                        }
                        aspect = newAspect;
                        end++;                        
                    }
                }

                // Places the last open row, which the loop leaves unplaced when end reaches the
                // list count.
                double xx = 0, yy = 0;
                for (int i = start; i < end; i++)
                {
                    HMList[i].X = (_offsetX + xx);
                    HMList[i].Y = (_offsetY + yy);
                    if (vert)
                    {
                        yy += HMList[i].Height;
                    }
                    else
                    {
                        xx += HMList[i].Width;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex, ViewProvider.QuoteMenuItem( 7995));
            }
        }

        /// <summary>
        /// Sizes tiles start..end as one row across the free area. Vertical rows take the full free
        /// height with width s/_tmpHeight*100, and horizontal rows take the full free width. Each
        /// tile gets its share of the row by size.
        /// </summary>
        private double Try(int start, int end, bool vert)
        {                      
            double s = 0;
            double aspect = 0;

            try
            {
                for (int i = start; i <= end; i++)
                {
                    s += HMList[i].tmp_Size;                    
                }

                double width;
                double height;
                
                if (vert)
                {
                    width = s / _tmpHeight * 100;
                    height = _tmpHeight;
                }
                else
                {
                    height = s / _tmpWidth * 100;
                    width = _tmpWidth;
                }

                for (int i = start; i <= end; i++)
                {
                    if (vert)
                    {
                        HMList[i].tmp_wi = width;
                        HMList[i].tmp_hei = height * (HMList[i].tmp_Size / s);
                    }
                    else
                    {
                        HMList[i].tmp_wi = width * (HMList[i].tmp_Size / s);
                        HMList[i].tmp_hei = height;
                    }
                    // Ratio of long side to short side, 1 for a square. Only the last tile's ratio
                    // is kept, and that tile is the smallest because the list is sorted.
                    aspect = Math.Max(HMList[i].tmp_hei / HMList[i].tmp_wi, HMList[i].tmp_wi / HMList[i].tmp_hei);                
                }                
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex, ViewProvider.QuoteMenuItem( 8026));
                return 0;
            }
            return aspect;
        }

        /// <summary>
        /// A wider-than-tall free area gets a vertical row along its left edge, that is along the
        /// shorter side.
        /// </summary>
        private bool DrawVert(double wi, double hei)
        {
            return wi > hei;
        }


        /// <summary>
        /// Ticking resets to sector view: it clears the drill-down sector, filters and re-sizing
        /// and restores the sector menu and window title. Unticking only enables filters if a
        /// sector was already clicked.
        /// </summary>
        private void chkSectorView_CheckedChanged(object sender, EventArgs e)
        {
            _issectView = chkSectorView.Checked;
            if (_issectView)
            {
                pnlHeatMap.ContextMenuStrip = SectorMenuItem();
                _secName = "";
                _isClicked = 'N';
                _com1 = 0;
                this.Parent.Text = Strings.Strings.Get(ViewProvider.QuoteMenuItem( 7265));
                comboBox1.Items.Clear();
                comboBox2.Items.Clear();
                comboBox1.Enabled = comboBox2.Enabled = false;
                pnlHeatMap.Invalidate();
            }
            else
            {
                EnableFiltering();
            }            
        }
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing either filter forces symbol mode, so the next paint reloads symbol tiles
            // with the new settings.
            _com1 = comboBox1.SelectedIndex;
            _isClicked = 'Y';
            pnlHeatMap.Invalidate(); 
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            _com2 = comboBox2.SelectedIndex;
            _isClicked = 'Y';
            pnlHeatMap.Invalidate();
        }

        private void EnableFiltering()
        {
            if (_isClicked == 'N')
            {
                return;
            }
            AddFilter();
            comboBox1.Enabled = comboBox2.Enabled = true;
            // Selecting indices 1 and 3 raises the filter change handlers only if the index
            // actually changes, and those handlers set _com1 and _com2.
            if (comboBox1.Items.Count > 0 || comboBox1.Items.Count >= 2)
            {
                comboBox1.SelectedIndex = 1;
            }
            if (comboBox2.Items.Count > 0 || comboBox2.Items.Count >= 4)
            {
                comboBox2.SelectedIndex = 3;
            }
        }
    }
}
