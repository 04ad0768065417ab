/*
 * Shows a strip of symbol tiles that scrolls across the top of the window, each tile 200 px wide
 * with the symbol's name or ticker above a "volume -- price" line and a change value marked by an
 * arrow. A timer moves the shared pixel offset _startScrX on each tick and invalidates the
 * control. OnPaintBackground turns that offset into a start position in the active id list
 * _ncIndex and draws enough tiles to cover the width. _ncIndex is pointed at one of several lists,
 * filled from a chosen watchlist, from the symbols mapped to a market index, or from the set of
 * watchlists reported active through events. Hovering pauses the scrolling, and leaving resumes it
 * only if the user has not stopped it. The chosen source is saved as a short key when the handle
 * is destroyed and read back on load.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Core;
using Symbols;
using AppLogs;



namespace Prog
{
    public class Ticker : UserControl
    {
        /// <summary>
        /// Each list holds symbol ids for one TickerDisplayType and is filled by AddElement.
        /// _ncIndex refers to one of these lists rather than a copy, so clearing the list that is
        /// shown also empties the visible strip.
        /// </summary>
        private readonly List<int> NCAllMarket,
         NCWatchList,
         NCCustom,
         NCTraded,
         NCIndexSymbol;
        private string _change = "";

        /// <summary>
        /// Brush for both the name text and the volume/price text. It is rebuilt from _nameFont's
        /// color whenever that font changes.
        /// </summary>
        private Brush _b;
        /// <summary>
        /// Position of the tile last pressed. MouseClick stores it 1-based, and
        /// resetItemFontToolStripMenuItem_Click subtracts one before indexing _ncIndex.
        /// </summary>
        private int _clickItemIndex;

        /// <summary>
        /// Per-item font overrides keyed by RowItem. GetFont falls back to the default font when an
        /// item has no entry.
        /// </summary>
        private readonly Dictionary<RowItem, ColorFont> _tickerFonts;
        /// <summary>
        /// Loop counters kept as fields and reused on every paint.
        /// </summary>
        private int _i,
         _j,
         _l;
        /// <summary>
        /// Change text of the tile being drawn. Its sign chooses the arrow and the color.
        /// </summary>
        private string _tick = "";
        /// <summary>
        /// _hasStarted is the user's run/stop choice, and handlers re-enable the timer only when it
        /// is true. When _isLeftToRightDirection is true the offset grows on each tick.
        /// </summary>
        private bool _hasStarted = true,
         _isLeftToRightDirection;
        /// <summary>
        /// Semi-transparent 2 px pen for the horizontal background stripes. It is created in
        /// ScrollBanner_Load.
        /// </summary>
        private Pen _linePen;
        /// <summary>
        /// Pixels the strip moves per timer tick: 1 for medium and slow, 1.2 for fast.
        /// </summary>
        private float _movesPerTick = 1;
        private string _sDesc = "",
         _tPrice = "",
         _tVolumn = "";
        /// <summary>
        /// Tile width in pixels, shared by painting, wrap-around, hit-testing and resize.
        /// </summary>
        private const int DisplatElementSize = 200;
        /// <summary>
        /// Vertical middle of the control. The name is drawn just above it and the price line
        /// starts at it.
        /// </summary>
        private int _midY;
        private ColorFont _nameFont;
        /// <summary>
        /// Active list of symbol ids. While it is null or empty, no tiles are drawn, ticks do not
        /// move the offset and clicks are ignored.
        /// </summary>
        private List<int> _ncIndex;
        /// <summary>
        /// Set on resize to Width / 200 + 1. Painting draws two more tiles than this.
        /// </summary>
        private int _noOfDisplayElements;
        private ColorFont _priceFont;
        /// <summary>
        /// Scroll offset in pixels, negative while moving right-to-left. The start value -196 puts
        /// the strip just under one tile to the left.
        /// </summary>
        private float _startScrX = -196;
        /// <summary>
        /// Start position computed during paint and reused by MouseClick. The tile at loop step j
        /// uses id index (this + j - 1) % Count.
        /// </summary>
        private short _startDisplaySymbolIndex;
        /// <summary>
        /// Names of the watchlists currently reported active. The field is static but is replaced
        /// with a new list by each constructor call.
        /// </summary>
        private static List<string> _watchList;
        /// <summary>
        /// Key of the shown source: one leading digit (0 for a watchlist, otherwise the market id)
        /// followed by a name. It is saved in OnHandleDestroyed and parsed by LoadDefaultWatchList.
        /// </summary>
        private static string _wl = "";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem speedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fastToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mediumToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem slowToolStripMenuItem;
        /// <summary>
        /// Drives the scrolling. It starts enabled at 16 ms and is switched off and on by hover,
        /// menus, dialogs and the stop label.
        /// </summary>
        public System.Windows.Forms.Timer tickTimer;
        private System.Windows.Forms.ToolStripMenuItem directionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem backgroundColorToolStripMenuItem;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ToolStripMenuItem changeFontToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetItemFontToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem symbolsToolStripMenuItem;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ToolStripMenuItem resetAllFontsToolStripMenuItem;
        private System.Windows.Forms.Label labelDirectionLeft;
        private System.Windows.Forms.Label labelDirectionRight;
        private System.Windows.Forms.Label labelStop;
        private System.Windows.Forms.Label labelplus;
        private System.Windows.Forms.Label labelMinus;

        /// <summary>
        /// Sets up the lists and the theme, then subscribes to symbol and theme events. Watchlist
        /// activity events are subscribed only at entitlements &lt;= UserDiamond. Load fills the
        /// menu sources only above that level, so each tier has one way to pick symbols.
        /// </summary>
        public Ticker()
        {
            InitializeComponent();
            Dock = DockStyle.Top;
            _tickerFonts = new Dictionary<RowItem, ColorFont>();
            NCAllMarket = new List<int>();
            NCWatchList = new List<int>();
            NCCustom = new List<int>();
            NCTraded = new List<int>();
            NCIndexSymbol = new List<int>();
            _watchList = new List<string>(5);
            // Applies the current theme once, since THEME_CHANGED only covers later changes.
            ThemeChanged(null);

            EventManager.Add(Command.UPDATE_SYMBOL, UpdateSymbol);
            EventManager.Add(Command.THEME_CHANGED, ThemeChanged);

            if (LoginManager.Entitlement <= FeatureMaster.UserDiamond)
            {
                EventManager.Add(Command.WL_ACTIVE, WLActive);
                EventManager.Add(Command.WL_INACTIVE, WLInActive);
            }
        }

        /// <summary>
        /// Builds the context menu, the 16 ms timer, the color and font dialogs, and five small
        /// labels: left, stop, right, plus and minus. Their Left positions are reset from Width in
        /// ScrollBanner_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.speedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mediumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.slowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.directionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.backgroundColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeFontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetItemFontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetAllFontsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.symbolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tickTimer = new System.Windows.Forms.Timer(this.components);
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.labelDirectionLeft = new Core.CLabel();
            this.labelDirectionRight = new Core.CLabel();
            this.labelStop = new Core.CLabel();
            this.labelplus = new Core.CLabel();
            this.labelMinus = new Core.CLabel();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();

            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startToolStripMenuItem,
            this.stopToolStripMenuItem,
            this.toolStripSeparator2,
            this.speedToolStripMenuItem,
            this.directionToolStripMenuItem,
            this.toolStripSeparator1,
            this.backgroundColorToolStripMenuItem,
            this.changeFontToolStripMenuItem,
            this.resetItemFontToolStripMenuItem,
            this.resetAllFontsToolStripMenuItem,
            this.toolStripSeparator3,
            this.symbolsToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(174, 220);
            this.contextMenuStrip.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuStrip1_Closed);
            this.contextMenuStrip.MouseEnter += new System.EventHandler(this.contextMenuStrip1_MouseEnter);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);

            this.startToolStripMenuItem.Enabled = false;
            this.startToolStripMenuItem.Name = "startToolStripMenuItem";
            this.startToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.startToolStripMenuItem.Text = Constants.Start;
            this.startToolStripMenuItem.Click += new System.EventHandler(this.startToolStripMenuItem_Click);

            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            this.stopToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.stopToolStripMenuItem.Text = Constants.Stop;
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);

            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(170, 6);

            this.speedToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fastToolStripMenuItem,
            this.mediumToolStripMenuItem,
            this.slowToolStripMenuItem});
            this.speedToolStripMenuItem.Name = "speedToolStripMenuItem";
            this.speedToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.speedToolStripMenuItem.Text = Constants.Speed;

            this.fastToolStripMenuItem.CheckOnClick = true;
            this.fastToolStripMenuItem.Name = "fastToolStripMenuItem";
            this.fastToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.fastToolStripMenuItem.Text = Constants.Fast;
            this.fastToolStripMenuItem.Click += new System.EventHandler(this.fastToolStripMenuItem_Click);

            this.mediumToolStripMenuItem.Checked = true;
            this.mediumToolStripMenuItem.CheckOnClick = true;
            this.mediumToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mediumToolStripMenuItem.Name = "mediumToolStripMenuItem";
            this.mediumToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.mediumToolStripMenuItem.Text = Constants.Medium;
            this.mediumToolStripMenuItem.Click += new System.EventHandler(this.mediumToolStripMenuItem_Click);

            this.slowToolStripMenuItem.CheckOnClick = true;
            this.slowToolStripMenuItem.Name = "slowToolStripMenuItem";
            this.slowToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.slowToolStripMenuItem.Text = Constants.Slow;
            this.slowToolStripMenuItem.Click += new System.EventHandler(this.slowToolStripMenuItem_Click);

            this.directionToolStripMenuItem.Name = "directionToolStripMenuItem";
            this.directionToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.directionToolStripMenuItem.Text = "Direction";
            this.directionToolStripMenuItem.Click += new System.EventHandler(this.directionToolStripMenuItem_Click);

            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(170, 6);

            this.backgroundColorToolStripMenuItem.Name = "backgroundColorToolStripMenuItem";
            this.backgroundColorToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.backgroundColorToolStripMenuItem.Text = "Background Color";
            this.backgroundColorToolStripMenuItem.Click += new System.EventHandler(this.backgroundColorToolStripMenuItem_Click);

            this.changeFontToolStripMenuItem.Name = "changeFontToolStripMenuItem";
            this.changeFontToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.changeFontToolStripMenuItem.Text = "Change Font";
            this.changeFontToolStripMenuItem.Click += new System.EventHandler(this.changeItemFontToolStripMenuItem_Click);

            this.resetItemFontToolStripMenuItem.Name = "resetItemFontToolStripMenuItem";
            this.resetItemFontToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.resetItemFontToolStripMenuItem.Text = "Reset Item Font";
            this.resetItemFontToolStripMenuItem.Visible = false;
            this.resetItemFontToolStripMenuItem.Click += new System.EventHandler(this.resetItemFontToolStripMenuItem_Click);

            this.resetAllFontsToolStripMenuItem.Name = "resetAllFontsToolStripMenuItem";
            this.resetAllFontsToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.resetAllFontsToolStripMenuItem.Text = "Reset All Fonts";
            this.resetAllFontsToolStripMenuItem.Click += new System.EventHandler(this.resetAllFontsToolStripMenuItem_Click);

            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(170, 6);

            this.symbolsToolStripMenuItem.Name = "symbolsToolStripMenuItem";
            this.symbolsToolStripMenuItem.ShowShortcutKeys = false;
            this.symbolsToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.symbolsToolStripMenuItem.Text = Constants.Symbols;

            this.tickTimer.Enabled = true;
            this.tickTimer.Interval = 16;
            this.tickTimer.Tick += new System.EventHandler(this.tickTimer_Tick);

            this.fontDialog1.Color = System.Drawing.Color.SlateGray;
            this.fontDialog1.Font = new System.Drawing.Font(FontModule.Verdana, 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fontDialog1.FontMustExist = true;
            this.fontDialog1.ShowColor = true;

            this.labelDirectionLeft.AutoSize = true;
            this.labelDirectionLeft.BackColor = System.Drawing.Color.Transparent;
            this.labelDirectionLeft.Font = new System.Drawing.Font("Webdings", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.labelDirectionLeft.ForeColor = System.Drawing.Color.Gray;
            this.labelDirectionLeft.Location = new System.Drawing.Point(3, 28);
            this.labelDirectionLeft.Name = "labelDirectionLeft";
            this.labelDirectionLeft.Size = new System.Drawing.Size(21, 18);
            this.labelDirectionLeft.TabIndex = 1;
            this.labelDirectionLeft.Text = "<";
            this.labelDirectionLeft.Click += new System.EventHandler(this.labelDirectionLeft_Click);

            this.labelDirectionRight.AutoSize = true;
            this.labelDirectionRight.BackColor = System.Drawing.Color.Transparent;
            this.labelDirectionRight.Font = new System.Drawing.Font("Webdings", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.labelDirectionRight.ForeColor = System.Drawing.Color.Gray;
            this.labelDirectionRight.Location = new System.Drawing.Point(27, 28);
            this.labelDirectionRight.Name = "labelDirectionRight";
            this.labelDirectionRight.Size = new System.Drawing.Size(21, 18);
            this.labelDirectionRight.TabIndex = 2;
            this.labelDirectionRight.Text = ">";
            this.labelDirectionRight.Click += new System.EventHandler(this.labelDirectionRight_Click);

            this.labelStop.AutoSize = true;
            this.labelStop.BackColor = System.Drawing.Color.Transparent;
            this.labelStop.Font = new System.Drawing.Font("Webdings", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.labelStop.ForeColor = System.Drawing.Color.Gray;
            this.labelStop.Location = new System.Drawing.Point(14, 28);
            this.labelStop.Name = "labelStop";
            this.labelStop.Size = new System.Drawing.Size(21, 18);
            this.labelStop.TabIndex = 3;
            this.labelStop.Text = "■";
            this.labelStop.Click += new System.EventHandler(this.labelStop_Click);

            this.labelplus.AutoSize = true;
            this.labelplus.BackColor = System.Drawing.Color.Transparent;
            this.labelplus.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelplus.ForeColor = System.Drawing.Color.Gray;
            this.labelplus.Location = new System.Drawing.Point(44, 28);
            this.labelplus.Name = "labelplus";
            this.labelplus.Size = new System.Drawing.Size(17, 18);
            this.labelplus.TabIndex = 4;
            this.labelplus.Text = "+";
            this.labelplus.Click += new System.EventHandler(this.labelplus_Click);

            this.labelMinus.AutoSize = true;
            this.labelMinus.BackColor = System.Drawing.Color.Transparent;
            this.labelMinus.Font = new System.Drawing.Font("Arial Black", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMinus.ForeColor = System.Drawing.Color.Gray;
            this.labelMinus.Location = new System.Drawing.Point(57, 26);
            this.labelMinus.Name = "labelMinus";
            this.labelMinus.Size = new System.Drawing.Size(12, 18);
            this.labelMinus.TabIndex = 5;
            this.labelMinus.Text = "-";
            this.labelMinus.Click += new System.EventHandler(this.labelMinus_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ContextMenuStrip = this.contextMenuStrip;
            this.Controls.Add(this.labelMinus);
            this.Controls.Add(this.labelplus);
            this.Controls.Add(this.labelStop);
            this.Controls.Add(this.labelDirectionRight);
            this.Controls.Add(this.labelDirectionLeft);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DoubleBuffered = true;
            this.Name = "ScrollBanner";
            this.Size = new System.Drawing.Size(306, 44);
            this.Load += new System.EventHandler(this.ScrollBanner_Load);
            this.MouseLeave += new System.EventHandler(this.ScrollBanner_MouseLeave);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ScrollBanner_MouseClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ScrollBanner_MouseDown);
            this.Resize += new System.EventHandler(this.ScrollBanner_Resize);
            this.MouseEnter += new System.EventHandler(this.ScrollBanner_MouseEnter);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        /// <summary>
        /// A running timer already invalidates on every tick, so symbol updates force a repaint
        /// only while scrolling is paused. Invoke runs the Invalidate on the control's UI thread.
        /// </summary>
        private void UpdateSymbol(object obj)
        {
            if (tickTimer.Enabled) return;
            Invoke(new MethodInvoker(() => Invalidate()));
        }

        /// <summary>
        /// Theme ids up to 1 give white. Other themes use Themes.Color1, except that a Color1 equal
        /// to ARGB(243,243,245) is also replaced by white.
        /// </summary>
        private void ThemeChanged(object obj)
        {
            BackColor = LoginManager.ThemeId <= 1 ? Color.White : Core.Table.Themes.Color1;
            if (BackColor.Equals(Color.FromArgb(243, 243, 245)))
                this.BackColor = Color.White;
        }

       private static Ticker _instance;
        /// <summary>
        /// Creates the control on the first call and returns that same control afterwards.
        /// </summary>
        public static Ticker Instance()
        {
            if (_instance == null) _instance = new Ticker();
            return _instance;
        }

       
        /// <summary>
        /// Scrolling direction starts from the Arabic language setting. The labels are placed 15 px
        /// apart from Width - 75 to Width - 15, once only, because ScrollBanner_Resize does not
        /// move them. Above UserDiamond the Symbols menu is built and the saved source restored;
        /// otherwise the menu is disabled and the strip fills from watchlist events.
        /// </summary>
        private void ScrollBanner_Load(object sender, EventArgs e)
        {
            _isLeftToRightDirection = Strings.Strings.IsArabic;
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            UpdateStyles();
            labelDirectionLeft.Left = Width - 75;
            labelStop.Left = Width - 60;
            labelDirectionRight.Left = Width - 45;
            labelplus.Left = Width - 30;
            labelMinus.Left = Width - 15;

            _linePen = new Pen(Color.FromArgb(50, Color.Black), 2);
            _nameFont = new ColorFont(new Font(FontModule.Verdana, 14.25f, FontStyle.Bold), Color.SlateGray);
            _priceFont = new ColorFont(new Font(_nameFont.font.FontFamily, 12.25f, _nameFont.font.Style), Color.SlateGray);
            _b = new SolidBrush(_nameFont.color);
            if (LoginManager.Entitlement > FeatureMaster.UserDiamond)
            {
                MarketInfoLoad();
                LoadDefaultWatchList();
            }
            else
            {
                symbolsToolStripMenuItem.Enabled = false;
            }

        }
        
        

        /// <summary>
        /// All drawing happens here, over a stripe every 4 px from y = 2. Trace with 10 ids and
        /// offset -450: start = (short)2.25 = 2. Step j = 1 then draws id index 2 at x = 0*200 +
        /// (-450 % 200) = -50. With offset +450: start = (short)(10 - 2.25) = 7, and j = 1 draws id
        /// index 7 at x = 50.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            for (_l = 2; _l < Height; _l += 4)
                e.Graphics.DrawLine(_linePen, 0, _l, Width, _l);
            if (_ncIndex == null || _ncIndex.Count == 0) return;


            if (_startScrX < 0)
                _startDisplaySymbolIndex = (short)(-_startScrX / DisplatElementSize);
            else
                _startDisplaySymbolIndex = (short)(_ncIndex.Count - _startScrX / DisplatElementSize);

            // When the start truncates to 0, left-to-right uses Count and right-to-left uses 1.
            // This keeps (start + j - 1) at zero or above for j = 0.
            if (_startDisplaySymbolIndex == 0)
            {
                if (_isLeftToRightDirection)
                    _startDisplaySymbolIndex = (short)_ncIndex.Count;
                else
                    _startDisplaySymbolIndex++;
            }

            _i = 0;
            for (_j = 0; _j <= _noOfDisplayElements + 1; _j++)
            {
                // Each tile has its own try, so a failing id is logged and the remaining tiles are
                // still drawn.
                try
                {
                    _i = (_startDisplaySymbolIndex + _j - 1) % _ncIndex.Count;
                    var parentDimension = (_j - 1) * DisplatElementSize + (int)_startScrX % DisplatElementSize;
                    var series = Symbols.Symbols.Series(_ncIndex[_i]);
                    // Symbols whose series is "IDX" show their name; all others show their ticker.
                    _sDesc = series == "IDX" ? Symbols.Symbols.Name(_ncIndex[_i]) : Symbols.Symbols.Ticker(_ncIndex[_i]);

                    _tVolumn = Data.Symbol.Value(_ncIndex[_i], "VOL");
                    _tPrice = Data.Symbol.Value(_ncIndex[_i], "PRICE");

                    _tick = Data.Symbol.Value(_ncIndex[_i], "NC");
                    _change = Data.Symbol.Value(_ncIndex[_i], "VOL");

                    // The name sits in a 200 px wide box one "|X" text height tall, whose top is
                    // that height minus 5 above _midY.
                    e.Graphics.DrawString(_sDesc, _nameFont.font, _b, new Rectangle(parentDimension,
                        (int)(_midY - e.Graphics.MeasureString("|X", _nameFont.font).Height + 5), DisplatElementSize,
                        (int)e.Graphics.MeasureString("|X", _nameFont.font).Height)
                        );
                    
                    e.Graphics.DrawString(_tVolumn + " -- " + _tPrice, _priceFont.font, _b,
                        parentDimension, _midY
                        );

                    // Change text that Includes "-" is drawn crimson with a down arrow. Any text
                    // other than exactly "0.00" gets a teal up arrow, so "0" or "0.000" also go
                    // teal. The arrow is placed right after the measured width of the volume/price
                    // text.
                    if (_tick.Includes("-"))
                    {
                        e.Graphics.DrawString("▼ " + _tick, _priceFont.font, Brushes.Crimson, parentDimension + e.Graphics.MeasureString(_tVolumn + " -- " + _tPrice, _priceFont.font).Width, _midY);
                    }
                    else if (!_tick.Equals("0.00"))
                    {
                        e.Graphics.DrawString("▲ " + _tick, _priceFont.font, Brushes.Teal, parentDimension + e.Graphics.MeasureString(_tVolumn + " -- " + _tPrice, _priceFont.font).Width, _midY);
                    }
                    else
                    {
                        e.Graphics.DrawString("= " + _tick, _priceFont.font, Brushes.DimGray, parentDimension + e.Graphics.MeasureString(_tVolumn + " -- " + _tPrice, _priceFont.font).Width, _midY);
                    }
                }
                catch (Exception ex)
                {
                    Logs.Write(ex, "ScrollBanner");
                }
            }
        }

        /// <summary>
        /// Only left clicks with a non-empty list open a Time and Sales window for the clicked
        /// symbol. Trace with 10 ids, offset -450 and X = 100: -450 % 200 = -50, and (100 + 250) /
        /// 200 + 2 = 3.75 truncates to 3. The symbol is then _ncIndex[2], the tile drawn from x =
        /// -50.
        /// </summary>
        private void ScrollBanner_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (_ncIndex == null || _ncIndex.Count == 0)
                return;
            _clickItemIndex = (int)((e.X + (200 - _startScrX % 200)) / 200 + _startDisplaySymbolIndex) % _ncIndex.Count;
            // A result of 0 maps to Count, so subtracting one reads the last id instead of index
            // -1.
            if (_clickItemIndex == 0) _clickItemIndex = _ncIndex.Count;

            try
            {
                Core.WorkSpace.Manager.Create(Constants.TimeAndSales, _ncIndex[_clickItemIndex - 1], Core.WindowsBound.Get(Constants.TimeAndSales));
            }
            catch (Exception exx)
            {
                Logs.Write(exx);
            }

        }

        /// <summary>
        /// Moves the offset one step and wraps it once it passes (Count + 1) tiles in either
        /// direction. Float % keeps the sign, so with 10 ids 2200.5 becomes 200.5 and -2200.5
        /// becomes -200.5. Invalidate runs even if the step threw.
        /// </summary>
        private void tickTimer_Tick(object sender, EventArgs e)
        {
            if (_ncIndex == null || _ncIndex.Count == 0)
                return;
            try
            {
                if (_isLeftToRightDirection)
                {
                    _startScrX += _movesPerTick;
                    if (_startScrX > (_ncIndex.Count + 1) * DisplatElementSize)
                        _startScrX = _startScrX % (_ncIndex.Count * DisplatElementSize);
                }
                else
                {
                    _startScrX -= _movesPerTick;
                    if (_startScrX < (_ncIndex.Count + 1) * -DisplatElementSize)
                        _startScrX = _startScrX % (_ncIndex.Count * DisplatElementSize);
                }
            }
            catch(Exception ex)
            {
                Logs.Write(ex);
            }
            Invalidate();
        }
        private void ScrollBanner_MouseEnter(object sender, EventArgs e)
        {
            tickTimer.Enabled = false;
        }

        /// <summary>
        /// Resumes only if the user has not stopped the strip.
        /// </summary>
        private void ScrollBanner_MouseLeave(object sender, EventArgs e)
        {
            if (_hasStarted) tickTimer.Enabled = true;
        }
        /// <summary>
        /// Fast moves 1.2 px every 5 ms. The other speed items are unchecked by hand, because
        /// CheckOnClick only toggles the item that was clicked.
        /// </summary>
        private void fastToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _movesPerTick = 1.2f;
            tickTimer.Interval = 5;
            mediumToolStripMenuItem.Checked = false;
            slowToolStripMenuItem.Checked = false;
            tickTimer.Enabled = _hasStarted;
        }

        /// <summary>
        /// Medium moves 1 px every 16 ms, the designer default.
        /// </summary>
        private void mediumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _movesPerTick = 1;
            tickTimer.Interval = 16;
            fastToolStripMenuItem.Checked = false;
            slowToolStripMenuItem.Checked = false;
            tickTimer.Enabled = _hasStarted;
        }

        /// <summary>
        /// Slow moves 1 px every 20 ms.
        /// </summary>
        private void slowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _movesPerTick = 1;
            tickTimer.Interval = 20;
            fastToolStripMenuItem.Checked = false;
            mediumToolStripMenuItem.Checked = false;

            tickTimer.Enabled = _hasStarted;
        }

        /// <summary>
        /// A 1000 px width gives 1000 / 200 + 1 = 6, so painting draws 8 tiles. A height of 44
        /// gives _midY = 22.
        /// </summary>
        private void ScrollBanner_Resize(object sender, EventArgs e)
        {
            _noOfDisplayElements = this.Width / DisplatElementSize + 1;
            _midY = (int)this.Height / 2;
        }

        private void directionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _isLeftToRightDirection = !_isLeftToRightDirection;
            tickTimer.Enabled = _hasStarted;
        }

        /// <summary>
        /// Pauses scrolling while the modal color dialog is open. A later theme change sets
        /// BackColor again through ThemeChanged.
        /// </summary>
        private void backgroundColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tickTimer.Enabled = false;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
                this.BackColor = colorDialog1.Color;
            tickTimer.Enabled = _hasStarted;
        }

        /// <summary>
        /// Start and Stop menu items stay mutually exclusive, each enabled only when the other
        /// state applies.
        /// </summary>
        private void startToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _hasStarted = true;
            tickTimer.Enabled = true;
            startToolStripMenuItem.Enabled = false;
            stopToolStripMenuItem.Enabled = true;
            tickTimer.Enabled = _hasStarted;
        }

        private void stopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _hasStarted = false;

            tickTimer.Enabled = false;

            startToolStripMenuItem.Enabled = true;
            stopToolStripMenuItem.Enabled = false;

            tickTimer.Enabled = _hasStarted;
        }

        /// <summary>
        /// Runs for every mouse button before MouseClick, using (X - offset) / 200. For example X =
        /// 100 at offset -450 gives 2. A left click then replaces the value in MouseClick, but
        /// other buttons leave this one in place.
        /// </summary>
        private void ScrollBanner_MouseDown(object sender, MouseEventArgs e)
        {
            _clickItemIndex = (short)((e.X - _startScrX) / DisplatElementSize);
        }

        /// <summary>
        /// The chosen color reaches both the name and the volume/price text through _b. The price
        /// font takes only the chosen family and style, at 12.25 pt. A manual Invalidate is needed
        /// only while stopped, since ticks repaint otherwise.
        /// </summary>
        private void changeItemFontToolStripMenuItem_Click(object sender, EventArgs e)
        {
            tickTimer.Enabled = false;
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                var tempColor = new ColorFont(fontDialog1.Font, fontDialog1.Color);
                _nameFont = tempColor;
                _priceFont = new ColorFont(new Font(_nameFont.font.FontFamily, 12.25f, _nameFont.font.Style), Color.SlateGray);
                _b = new SolidBrush(_nameFont.color);
                if (_hasStarted == false) Invalidate();
            }
            tickTimer.Enabled = _hasStarted;
        }

        /// <summary>
        /// Returns the override stored for the item, or a new default bold Verdana 14.25 in
        /// SlateGray.
        /// </summary>
        private ColorFont GetFont(RowItem index)
        {
            ColorFont ret;
            if (!_tickerFonts.TryGetValue(index, out ret))
                ret = new ColorFont(new Font(FontModule.Verdana, 14.25f, FontStyle.Bold), Color.SlateGray);
            return ret;
        }

        /// <summary>
        /// Restores the same fonts and brush that ScrollBanner_Load creates.
        /// </summary>
        private void resetAllFontsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _nameFont = new ColorFont(new Font(FontModule.Verdana, 14.25f, FontStyle.Bold), Color.SlateGray);
            _priceFont = new ColorFont(new Font(_nameFont.font.FontFamily, 12.25f, _nameFont.font.Style), Color.SlateGray);
            _b = new SolidBrush(_nameFont.color);
            if (_hasStarted == false) Invalidate();
            tickTimer.Enabled = _hasStarted;
        }

        /// <summary>
        /// Removes the font override for the symbol at the last pressed position. A null _ncIndex
        /// or an out-of-range position throws, and that is logged.
        /// </summary>
        private void resetItemFontToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _tickerFonts.Remove(new RowItem(_ncIndex[_clickItemIndex - 1]));
                if (_hasStarted == false)
                    Invalidate();
            }
            catch (Exception exception)
            {
                Logs.Write(exception);
            }
            tickTimer.Enabled = _hasStarted;
        }

       
        /// <summary>
        /// Appends the id to the list for the given type; other type values are ignored. No
        /// duplicate check is made, so an id added twice appears twice in the strip.
        /// </summary>
        private void AddElement(int symbolId, TickerDisplayType t)
        {
            switch (t)
            {
                case TickerDisplayType.AllSymbols:
                    NCAllMarket.Add(symbolId);
                    break;
                case TickerDisplayType.WatchList:
                    NCWatchList.Add(symbolId);
                    break;
                case TickerDisplayType.Custom:
                    NCCustom.Add(symbolId);
                    break;
                case TickerDisplayType.Traded:
                    NCTraded.Add(symbolId);
                    break;
                case TickerDisplayType.IndexSymbol:
                    NCIndexSymbol.Add(symbolId);
                    break;
            }
        }

        private void contextMenuStrip1_MouseEnter(object sender, EventArgs e)
        {
            tickTimer.Enabled = false;

        }

        /// <summary>
        /// However the menu closes, scrolling returns to the user's run/stop choice.
        /// </summary>
        private void contextMenuStrip1_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            tickTimer.Enabled = _hasStarted;

        }

        /// <summary>
        /// Menu texts are looked up again each time the menu opens, so they follow the current
        /// language.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            startToolStripMenuItem.Text = Strings.Strings.Get(Constants.Start);
            stopToolStripMenuItem.Text = Strings.Strings.Get(Constants.Stop);
            speedToolStripMenuItem.Text = Strings.Strings.Get(Constants.Speed);
            fastToolStripMenuItem.Text = Strings.Strings.Get(Constants.Fast);
            mediumToolStripMenuItem.Text = Strings.Strings.Get(Constants.Medium);
            slowToolStripMenuItem.Text = Strings.Strings.Get(Constants.Slow);
            directionToolStripMenuItem.Text = Strings.Strings.Get(Constants.Direction);
            backgroundColorToolStripMenuItem.Text = Strings.Strings.Get(Constants.BackgroundColor);
            changeFontToolStripMenuItem.Text = Strings.Strings.Get(Constants.ChangeFonts);
            resetItemFontToolStripMenuItem.Text = Strings.Strings.Get(Constants.Reset);
            resetAllFontsToolStripMenuItem.Text = Strings.Strings.Get(Constants.ResetAll);
            symbolsToolStripMenuItem.Text = Strings.Strings.Get(Constants.Symbols);
        }

        /// <summary>
        /// The "&gt;" label makes the offset grow, so tiles move rightward.
        /// </summary>
        private void labelDirectionRight_Click(object sender, EventArgs e)
        {
            _isLeftToRightDirection = true;
            tickTimer.Enabled = _hasStarted;
        }

        private void labelDirectionLeft_Click(object sender, EventArgs e)
        {
            _isLeftToRightDirection = false;
            tickTimer.Enabled = _hasStarted;
        }

        /// <summary>
        /// Toggles run/stop, keeps the Start and Stop menu items in step, and swaps the glyph
        /// between ■ and ►.
        /// </summary>
        private void labelStop_Click(object sender, EventArgs e)
        {
            _hasStarted = !_hasStarted;
            tickTimer.Enabled = _hasStarted;
            startToolStripMenuItem.Enabled = !_hasStarted;
            stopToolStripMenuItem.Enabled = _hasStarted;

            labelStop.Text = (labelStop.Text == "■") ? "►" : "■";
        }

        /// <summary>
        /// Steps speed up once: medium (1 px, 16 ms) becomes fast, and slow (1 px, 20 ms) becomes
        /// medium. At fast (1.2 px) nothing changes.
        /// </summary>
        private void labelplus_Click(object sender, EventArgs e)
        {
            if (_movesPerTick == 1)
            {
                if (tickTimer.Interval == 16)
                {
                    fastToolStripMenuItem_Click(labelplus, EventArgs.Empty);

                    fastToolStripMenuItem.Checked = true;
                    mediumToolStripMenuItem.Checked = false;
                    slowToolStripMenuItem.Checked = false;
                }
                else
                {
                    mediumToolStripMenuItem_Click(labelplus, EventArgs.Empty);

                    fastToolStripMenuItem.Checked = false;
                    mediumToolStripMenuItem.Checked = true;
                    slowToolStripMenuItem.Checked = false;
                }
            }
        }

        /// <summary>
        /// Steps speed down once: fast becomes medium, medium becomes slow, and slow stays
        /// unchanged.
        /// </summary>
        private void labelMinus_Click(object sender, EventArgs e)
        {
            if (_movesPerTick != 1)
            {
                mediumToolStripMenuItem_Click(labelplus, EventArgs.Empty);

                fastToolStripMenuItem.Checked = false;
                mediumToolStripMenuItem.Checked = true;
                slowToolStripMenuItem.Checked = false;
            }
            else
            {
                if (tickTimer.Interval == 16)
                {
                    slowToolStripMenuItem_Click(labelplus, EventArgs.Empty);

                    fastToolStripMenuItem.Checked = false;
                    mediumToolStripMenuItem.Checked = false;
                    slowToolStripMenuItem.Checked = true;
                }
            }
        }

      
        /// <summary>
        /// Shows the symbols mapped to one index of market mid, keeping only ids for which Exist is
        /// true. _wl is set before the empty check, so an empty index is still remembered. In that
        /// case _ncIndex is not switched, though it was just cleared if it already referred to
        /// NCIndexSymbol.
        /// </summary>
        private void ShowAllSymbolList(int mid,string index)
        {
            NCIndexSymbol.Clear();            
            List<int> components = Symbols.SIMap.MappedTokensList(mid,index);
            _wl = mid + index;
            if (components == null || components.Count <= 0) return;
            for (int count = 0; count < components.Count; count++)
                if (Symbols.Symbols.Exist(components[count])) AddElement(components[count], TickerDisplayType.IndexSymbol);

            _ncIndex = NCIndexSymbol;
            this.Invalidate();
        }

        /// <summary>
        /// Saves the current source key before removing the symbol and theme subscriptions.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            Core.Store.Insert(Strings.StoreKeys.TICKER_DATA, _wl);
            EventManager.Remove(Command.UPDATE_SYMBOL, UpdateSymbol);
            EventManager.Remove(Command.THEME_CHANGED, ThemeChanged);
            base.OnHandleDestroyed(e);
        }

        #region -- WL and Market Info --

        /// <summary>
        ///  watchlist active traded tickercontrol
        /// </summary>
        /// <param name="obj"></param>
        private void WLActive(Object obj)
        {
            // obj must be a string, or the cast throws. Empty names and names already active are
            // ignored; otherwise the combined strip is rebuilt.
            if (obj == null) return;
            string t = (string) obj;
            if (t == null || t == "") return;
            if (_watchList == null || _watchList.Contains(t))
                return;
            _watchList.Add(t);
            GetAllWLTicker();
        }

        private void WLInActive(object obj)
        {
            // Names that are not active are ignored. When the last one is removed, GetAllWLTicker
            // returns at once and the previous symbols stay shown.
            if (obj == null) return;
            string t = (string)obj;
            if (t == null || t == "") return;
            if (_watchList == null || !_watchList.Contains(t))
                return;
            _watchList.Remove(t);
            GetAllWLTicker();
        }

        /// <summary>
        /// Rebuilds NCTraded from every active watchlist in list order and makes it the shown list.
        /// An id found in two watchlists appears twice.
        /// </summary>
        private void GetAllWLTicker()
        {
            if (_watchList == null || _watchList.Count == 0) return;
            NCTraded.Clear();
            for (var i = 0; i < _watchList.Count; i++)
            {
                var component = WL.WList.GetWLItems(_watchList[i]);
                // A null or empty watchlist is skipped and the remaining watchlists are still
                // added.
                if (component == null) continue;
                if (component.Count == 0) continue;
                for (var j = 0; j < component.Count; j++)
                    AddElement(component[j], TickerDisplayType.Traded);
            }
            _ncIndex = NCTraded;
            Invalidate();
        }

        /// <summary>
        /// Restores the saved source. Only the first character is read as the market id, and the
        /// rest is the name. If no watchlists exist it returns before checking the key, so even a
        /// saved index is not restored. Keys that match neither form fall back to the first
        /// watchlist.
        /// </summary>
        private void LoadDefaultWatchList()
        {
            string[] itemList = WL.WList.GetWL();
            if (itemList == null || itemList.Length <= 0) return;
            string key = Strings.StoreKeys.TICKER_DATA;
            string tValue = "";
            string yValue = Core.Store.Get(key);
            if (yValue.Includes(Constants.WL))
            {
                tValue = yValue.Substring(1);
                wlActivate(new ToolStripMenuItem(tValue), null);
            }
            else if (yValue.Includes(Constants.MII) || yValue.Includes(Constants.SMII))
            {
                int mid = yValue.Substring(0, 1).ToInt();
                tValue = yValue.Substring(1);
                ShowAllSymbolList(mid, tValue);
            }
            else
            {
                wlActivate(new ToolStripMenuItem(itemList[0]), null);         
            }

        }


        /// <summary>
        /// Takes the menu item's text as the watchlist name, so LoadDefaultWatchList can call it
        /// with a new item built from that name. The key becomes "0" plus that name. If the
        /// watchlist returns null, the strip is left empty.
        /// </summary>
        private void wlActivate(object src, EventArgs e)
        {
            var item = src as ToolStripItem;
            if (item == null)
                return;

            var wlItems = WL.WList.GetWLItems(item.Text);

            NCWatchList.Clear();
            var index = 0;
            _wl = index + item.Text;
            if (wlItems != null)
            {
                for (var i = 0; i < wlItems.Count; i++)
                {
                    // A failure on one item is swallowed so the remaining items are still added.
                    try
                    {
                        AddElement(wlItems[i], TickerDisplayType.WatchList);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            _ncIndex = NCWatchList;
            this.Invalidate();
        }

        /// <summary>
        /// Rebuilds the WatchList submenu each time the pointer enters it, so it shows the current
        /// watchlists. If none exist, the old entries are kept.
        /// </summary>
        private void WatchListLoad(object sender, EventArgs e)
        {
            List<ToolStripMenuItem> itemList = new List<ToolStripMenuItem>();
            ToolStripMenuItem menuItem;

            string[] wl = WL.WList.GetWL();
            if (wl == null || wl.Length <= 0) return;
            ((ToolStripMenuItem)sender).DropDownItems.Clear();

            for (int i = 0; i < wl.Length; i++)
            {
                menuItem = new ToolStripMenuItem(wl[i]);
                menuItem.Click += wlActivate;
                menuItem.Tag = i;
                itemList.Add(menuItem);
            }
            ((ToolStripMenuItem)sender).DropDownItems.AddRange(itemList.ToArray());
        }

        /// <summary>
        /// Built once at load: a WatchList entry, then one entry per active market, each holding
        /// its index categories.
        /// </summary>
        private void MarketInfoLoad()
        {
            List<ToolStripMenuItem> itemList = new List<ToolStripMenuItem>();
            ToolStripMenuItem menuItem;

            menuItem = new ToolStripMenuItem(Constants.WatchList);
            menuItem.MouseEnter += WatchListLoad;
            itemList.Add(menuItem);

            for (int j = 0; j < UC.ActiveMarket.Count; j++)
            {
                var mid = UC.GetAciveMktID(j);
                menuItem = new ToolStripMenuItem(UC.GetMarketName(mid));
                menuItem.DropDownItems.AddRange(MainIndexType(mid).ToArray());
                itemList.Add(menuItem);
            }
            symbolsToolStripMenuItem.DropDownItems.AddRange(itemList.ToArray());
        }

        /// <summary>
        /// Three categories per market. The second shows the IndustryClassification label but looks
        /// up indices under Classification.
        /// </summary>
        List<ToolStripMenuItem> MainIndexType(int mid)
        {
            List<ToolStripMenuItem> itemList = new List<ToolStripMenuItem>();
            ToolStripMenuItem menuItem;

            menuItem = new ToolStripMenuItem(Constants.Statistical);
            menuItem.DropDownItems.AddRange(SubIndexType(mid, Constants.Statistical).ToArray());
            itemList.Add(menuItem);

            menuItem = new ToolStripMenuItem(Constants.IndustryClassification);
            menuItem.DropDownItems.AddRange(SubIndexType(mid, Constants.Classification).ToArray());
            itemList.Add(menuItem);

            menuItem = new ToolStripMenuItem(Constants.Sectors_Indices);
            menuItem.DropDownItems.AddRange(SubIndexType(mid, Constants.Sectors_Indices).ToArray());
            itemList.Add(menuItem);

            return itemList;
        }

        /// <summary>
        /// Skips null names and names for which DuplicateSpace() returns an empty string. The Tag
        /// is mid followed by type, which IndexSymbolsLoad reads back.
        /// </summary>
        List<ToolStripMenuItem> SubIndexType(int mid, string type)
        {
            List<ToolStripMenuItem> itemList = new List<ToolStripMenuItem>();
            ToolStripMenuItem menuItem;

            string[] indexNames = SIMap.Indices(mid, type);
            if (indexNames == null || indexNames.Length <= 0) return itemList;

            for (int j = 0; j < indexNames.Length; j++)
            {
                if (indexNames[j] == null) continue;
                if (indexNames[j].DuplicateSpace() == "") continue;

                menuItem = new ToolStripMenuItem(indexNames[j]);
                menuItem.Tag = mid + type;
                menuItem.Click += IndexSymbolsLoad;
                itemList.Add(menuItem);
            }
            return itemList;
        }

        /// <summary>
        /// The first character of the Tag is the market id; for example, a Tag starting with "2"
        /// gives mid 2. Only a positive id goes on to load the symbols of the clicked index.
        /// </summary>
        private void IndexSymbolsLoad(object sender, EventArgs e)
        {
            var tt = (ToolStripMenuItem)sender;
            var tag = tt.Tag;
            int mid;
            var find = tag.ToString().Substring(0, 1).ToInt(out mid);
            if (mid <= 0) return;
            var type = tag.ToString().Substring(1, 1);
            _wl = mid + tt.Text;
            ShowAllSymbolList(mid, tt.Text);
        }




        #endregion
    }
}
