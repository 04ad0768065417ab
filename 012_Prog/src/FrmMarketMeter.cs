/*
 * Shows one tile per symbol of a chosen index, sector or watchlist, valued by a chosen measure
 * such as change, range, market cap or returns. On load the market and measure combos are filled
 * and the default market is selected. That selection fills the list combo, and picking a list
 * loads its tokens into idxTokens, capped at FeatureMaster.TotalSymbol. Picking a measure rebuilds
 * every tile from idxTokens. A 10-second timer then recomputes the same measure for the existing
 * tiles in place. The sort and flow menus only change how marketMeterCtrl orders and lays out the
 * tiles.
 */
using AppLogs;
using Core;
using ExData;
using Strings;
using Symbols;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
namespace Prog
{
    /// <summary>
    /// Each step of the market, list and measure chain re-triggers the next by setting
    /// SelectedIndex on the following combo. So the handlers below run in cascades, not one at a
    /// time.
    /// </summary>
    public class FrmMarketMeter : WSForm
    {
        /// <summary>
        /// Win32 message id for a key being released. Only this message is checked, so Escape acts
        /// on release.
        /// </summary>
        const int WM_KEYUP = 0x0101;
        /// <summary>
        /// Sees key messages before the focused control does, because InitializeComponent sets
        /// KeyPreview to true. Escape on key-up closes the window, and every message, that one
        /// included, still goes on to the base handling.
        /// </summary>
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                System.Windows.Forms.Keys k = (System.Windows.Forms.Keys)m.WParam;
                if (k == System.Windows.Forms.Keys.Escape)
                {
                    Close();
                }
            }
            return base.ProcessKeyPreview(ref m);
        }

        #region Constructor and variables
        private System.Windows.Forms.ToolStrip toolStrip1;
        private CToolStripSplitButton sortToolStripSplitButton;
        private System.Windows.Forms.ToolStripMenuItem sortAscendingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sortDecendingToolStripMenuItem;
        private CToolStripSplitButton FlowToolStripSplitButton;
        private System.Windows.Forms.ToolStripMenuItem leftToRightToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem topDownToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rightToLeftToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bottomUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private ToolStripComboBox cbType;
        private System.Windows.Forms.ToolStripContainer toolStripContainer;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Tokens of the current list, filled only by LoadTokenList. Both the tile build and the
        /// timer refresh walk this list, so it decides which tiles exist and which get updated. It
        /// is emptied when a list fails to load, which leaves the next build empty.
        /// </summary>
        readonly List<int> idxTokens = new List<int>();
        /// <summary>
        /// 'i' means the list combo holds indices and sectors of market mid, and 'w' means it holds
        /// watchlists. ProcessData picks its token source by this flag.
        /// </summary>
        char listType = 'i';
        /// <summary>
        /// Text of the selected list item, used as the key for the watchlist or index mapping
        /// lookup.
        /// </summary>
        private string selIndName = "";
        /// <summary>
        /// Display text of the selected market, shown in the not-entitled message.
        /// </summary>
        private string selXchName = "";

        public FrmMarketMeter()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Draws the tiles. The form feeds it label, value and token triples plus the suffix,
        /// decimal, sort and flow settings.
        /// </summary>
        MarketMeterCtrl marketMeterCtrl;
        private ToolStripComboBox cbMarket;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripComboBox cbIndex;
        /// <summary>
        /// InitializeComponent enables it with a 10000 ms interval, so refreshes start once the
        /// form exists and repeat every 10 seconds.
        /// </summary>
        private Timer timer1;
        /// <summary>
        /// Disposing components also disposes timer1, which was created inside that container, so
        /// the ticks stop with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.cbMarket = new System.Windows.Forms.ToolStripComboBox();
            this.cbIndex = new System.Windows.Forms.ToolStripComboBox();
            this.cbType = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.sortToolStripSplitButton = new Core.CToolStripSplitButton();
            this.sortAscendingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sortDecendingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.FlowToolStripSplitButton = new Core.CToolStripSplitButton();
            this.leftToRightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.topDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rightToLeftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.marketMeterCtrl = new MarketMeterCtrl();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cbMarket,
            this.cbIndex,
            this.cbType,
            this.toolStripSeparator1,
            this.sortToolStripSplitButton,
            this.toolStripSeparator3,
            this.FlowToolStripSplitButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(284, 25);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // cbMarket
            // 
            this.cbMarket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMarket.DropDownWidth = 75;
            this.cbMarket.Name = "cbMarket";
            this.cbMarket.Size = new System.Drawing.Size(75, 25);
            this.cbMarket.SelectedIndexChanged += new System.EventHandler(this.cbMarket_SelectedIndexChanged);
            // 
            // cbIndex
            // 
            this.cbIndex.DropDownHeight = 240;
            this.cbIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIndex.DropDownWidth = 185;
            this.cbIndex.IntegralHeight = false;
            this.cbIndex.MaxDropDownItems = 14;
            this.cbIndex.Name = "cbIndex";
            this.cbIndex.Size = new System.Drawing.Size(105, 25);
            this.cbIndex.SelectedIndexChanged += new System.EventHandler(this.cbIndex_SelectedIndexChanged);
            // 
            // cbType
            // 
            this.cbType.DropDownHeight = 200;
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.DropDownWidth = 100;
            this.cbType.IntegralHeight = false;
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(100, 21);
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // sortToolStripSplitButton
            // 
            this.sortToolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sortAscendingToolStripMenuItem,
            this.sortDecendingToolStripMenuItem});
            this.sortToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sortToolStripSplitButton.Name = "sortToolStripSplitButton";
            this.sortToolStripSplitButton.Size = new System.Drawing.Size(43, 17);
            this.sortToolStripSplitButton.ButtonClick += new System.EventHandler(this.sortToolStripSplitButton_ButtonClick);
            // 
            // sortAscendingToolStripMenuItem
            // 
            this.sortAscendingToolStripMenuItem.Name = "sortAscendingToolStripMenuItem";
            this.sortAscendingToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.sortAscendingToolStripMenuItem.Click += new System.EventHandler(this.sortAscendingToolStripMenuItem_Click);
            //
            // sortDecendingToolStripMenuItem
            // 
            this.sortDecendingToolStripMenuItem.Checked = true;
            this.sortDecendingToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sortDecendingToolStripMenuItem.Name = "sortDecendingToolStripMenuItem";
            this.sortDecendingToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.sortDecendingToolStripMenuItem.Click += new System.EventHandler(this.sortDecendingToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // FlowToolStripSplitButton
            // 
            this.FlowToolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.leftToRightToolStripMenuItem,
            this.topDownToolStripMenuItem,
            this.rightToLeftToolStripMenuItem,
            this.bottomUpToolStripMenuItem});
            this.FlowToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.FlowToolStripSplitButton.Name = "FlowToolStripSplitButton";
            this.FlowToolStripSplitButton.Size = new System.Drawing.Size(90, 17);
            this.FlowToolStripSplitButton.ButtonClick += new System.EventHandler(this.FlowToolStripSplitButton_ButtonClick);
            // 
            // leftToRightToolStripMenuItem
            // 
            this.leftToRightToolStripMenuItem.Checked = true;
            this.leftToRightToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.leftToRightToolStripMenuItem.Name = "leftToRightToolStripMenuItem";
            this.leftToRightToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.leftToRightToolStripMenuItem.Click += new System.EventHandler(this.leftToRightToolStripMenuItem_Click);
            // 
            // topDownToolStripMenuItem
            // 
            this.topDownToolStripMenuItem.Name = "topDownToolStripMenuItem";
            this.topDownToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.topDownToolStripMenuItem.Text = "Top to Bottom";
            this.topDownToolStripMenuItem.Click += new System.EventHandler(this.topDownToolStripMenuItem_Click);
            // 
            // rightToLeftToolStripMenuItem
            // 
            this.rightToLeftToolStripMenuItem.Name = "rightToLeftToolStripMenuItem";
            this.rightToLeftToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.rightToLeftToolStripMenuItem.Text = "Right to Left";
            this.rightToLeftToolStripMenuItem.Click += new System.EventHandler(this.rightToLeftToolStripMenuItem_Click);
            // 
            // bottomUpToolStripMenuItem
            // 
            this.bottomUpToolStripMenuItem.Name = "bottomUpToolStripMenuItem";
            this.bottomUpToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.bottomUpToolStripMenuItem.Text = "Bottom to Top";
            this.bottomUpToolStripMenuItem.Click += new System.EventHandler(this.bottomUpToolStripMenuItem_Click);
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.AutoScroll = true;
            this.toolStripContainer.ContentPanel.Controls.Add(this.marketMeterCtrl);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(284, 239);
            this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer.LeftToolStripPanel.Enabled = false;
            this.toolStripContainer.LeftToolStripPanelVisible = false;
            this.toolStripContainer.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer.Name = "toolStripContainer";
            this.toolStripContainer.RightToolStripPanel.Enabled = false;
            this.toolStripContainer.RightToolStripPanelVisible = false;
            this.toolStripContainer.Size = new System.Drawing.Size(284, 264);
            this.toolStripContainer.TabIndex = 2;
            this.toolStripContainer.Text = "toolStripContainer1";
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // marketMeterCtrl
            // 
            this.marketMeterCtrl.BackColor = System.Drawing.Color.White;
            this.marketMeterCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.marketMeterCtrl.Font = new System.Drawing.Font("Tahoma", 6.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.marketMeterCtrl.Location = new System.Drawing.Point(0, 0);
            this.marketMeterCtrl.Name = "marketMeterCtrl";
            this.marketMeterCtrl.Size = new System.Drawing.Size(284, 239);
            this.marketMeterCtrl.TabIndex = 0;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmMarketMeter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 264);
            this.Controls.Add(this.toolStripContainer);
            this.KeyPreview = true;
            this.Name = "FrmMarketMeter";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMarketMeter_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion Constructor and variables

        #region Load
        /// <summary>
        /// Accepts every argument without looking at it.
        /// </summary>
        public override bool Accept(object args)
        {
            return true;
        }
        /// <summary>
        /// Order matters: SetText refills cbMarket and cbType first, and only then can
        /// SelectDefaultExchange pick a market and start the selection chain.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            SetText();
            SelectDefaultExchange();

            // Uses the same number, 59825, that SetText passes for the window title.
            Logs.WriteFeatureCount(59825);
        }
        /// <summary>
        /// Sets the toolbar texts from the string table and refills the market and measure combos.
        /// The measure items must follow comboitems order, because the measure handlers cast the
        /// selected index straight to that enum.
        /// </summary>
        protected override void SetText()
        {
            // Does nothing until InitializeComponent has created the controls.
            if (sortToolStripSplitButton == null) return;

            Text = Strings.Strings.Get(59825);
            sortToolStripSplitButton.Text = Strings.Strings.Get((int)MKTWATCH_STRINGS.SORT);
            sortAscendingToolStripMenuItem.Text = Strings.Strings.Get((int)MKTWATCH_STRINGS.ASCENDING);
            sortDecendingToolStripMenuItem.Text = Strings.Strings.Get((int)MKTWATCH_STRINGS.DESCENDING);
            FlowToolStripSplitButton.Text = Strings.Strings.Get((int)MKTWATCH_STRINGS.FLOW);
            leftToRightToolStripMenuItem.Text = Strings.Strings.Get((int)MKTWATCH_STRINGS.LEFT_TO_RIGHT);
            topDownToolStripMenuItem.Text = Strings.Strings.Get((int)MKTWATCH_STRINGS.TOP_TO_DOWN);
            rightToLeftToolStripMenuItem.Text = Strings.Strings.Get((int)MKTWATCH_STRINGS.RIGHT_TO_LEFT);
            bottomUpToolStripMenuItem.Text = Strings.Strings.Get((int)MKTWATCH_STRINGS.DOWN_TO_TOP);
            cbMarket.Items.Clear();
            // Item i is broker market i, so the market handler maps the selected index back
            // through GetBrokerMktID. Items that LoadMarketNameCombo adds after these sit at
            // indexes at or past GetBrokerMktCount, and that handler treats them as watchlists.
            for (int i = 0; i < UC.GetBrokerMktCount(); i++)
                cbMarket.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(i)));
            UC.LoadMarketNameCombo("EQ", cbMarket.ComboBox, (int)MARKET_SEGMENT.WATCHLIST);
            cbType.Items.Clear();
            // Adds one item per comboitems member, labelled by looking up the member name in the
            // string table. The cast (comboitems)i relies on the members being numbered from 0
            // with no gaps.
            for (int i = 0; i < Enum.GetNames(typeof(comboitems)).Length; i++)
                cbType.Items.Add(Strings.Strings.Get(((comboitems)i).ToString()));
        }
        /// <summary>
        /// Selects the item at LoginManager.SetDefaultExchangeID when that index exists and
        /// otherwise leaves the selection alone. Setting SelectedIndex raises
        /// cbMarket_SelectedIndexChanged only when the index actually changes.
        /// </summary>
        private void SelectDefaultExchange()
        {
            if (cbMarket.Items.Count > LoginManager.SetDefaultExchangeID)
                cbMarket.SelectedIndex = LoginManager.SetDefaultExchangeID;
        }
        #endregion Load

        #region Index
        /// <summary>
        /// Ends in one of three ways. Watchlist-only users get watchlists and an early return. An
        /// inactive broker market shows a message, clears the meter and reselects the default. Any
        /// other choice fills the list combo with that market's indices and sectors, or with
        /// watchlists when the item lies past the broker markets, and then selects the first
        /// measure.
        /// </summary>
        private void cbMarket_SelectedIndexChanged(object sender, EventArgs e)
        {
            // selXch is a position in the market combo, not a market id; mid holds the id.
            selXch = cbMarket.SelectedIndex;
            selXchName = cbMarket.SelectedItem.ToString();
            if (cbIndex != null)
            {
                // Users at or below the UserDiamond entitlement only get watchlists, so the market
                // combo is hidden and the list combo is filled with watchlist names.
                if (LoginManager.Entitlement <= FeatureMaster.UserDiamond)
                {
                    cbMarket.Visible = false;
                    listType = 'w';
                    string[] wl = WL.WList.GetWL();
                    if (wl != null && wl.Length > 0)
                    {
                        cbIndex.Items.AddRange(wl);
                        cbMarket.Items.Clear();
                        UC.LoadMarketNameCombo("EQ", cbMarket.ComboBox, (int)MARKET_SEGMENT.WATCHLIST);
                        // Selecting the first watchlist raises cbIndex_SelectedIndexChanged, which
                        // loads its tokens before the measure is chosen below.
                        cbIndex.SelectedIndex = 0;
                        if (cbType != null)
                        {
                            if (cbType.Items.Count > 0)
                                cbType.SelectedIndex = 0;
                        }
                    }
                    return;
                }
            }

            // Positions below the broker market count are exchanges. mid is set only here, so in
            // watchlist mode it keeps the last exchange's value.
            if (selXch < UC.GetBrokerMktCount())
            {
                mid = UC.GetBrokerMktID(selXch);
                if (cbIndex != null)
                    cbIndex.Items.Clear();
                // For an inactive market the user is told they are not entitled, the meter is
                // emptied and the selection jumps back to the default market. If the default is
                // already the current item, no new change event follows.
                if (!UC.IsActiveMarket(mid))
                {
                    string s = new StringBuilder(Strings.Strings.Get((int)BASE_STRINGS.MSG_NOTENTITLED))
                                    .Append(Resource.NEWLINE)
                                    .Append(selXchName)
                                    .Append(Resource.NEWLINE)
                                    .Append(Strings.Strings.Get((int)BASE_STRINGS.MSG_PURCHASE))
                                    .ToString();
                    DialogResult dr = ConfirmBox.Show(s);
                    marketMeterCtrl.Clear();
                    SelectDefaultExchange();
                    return;
                }
                cbMarket.Visible = true;
                listType = 'i';

                // Fills cbIndex and selects a default item, which in turn loads that item's token
                // list.
                BuildIndexDict();
            }
            if (cbIndex != null)
            {
                // Items past the broker markets stand for watchlists, and the first one is
                // selected when any exist.
                if (selXch >= UC.GetBrokerMktCount())
                {
                    listType = 'w';
                    cbIndex.Items.Clear();
                    cbIndex.Items.AddRange(WL.WList.GetWL());
                    if (cbIndex.Items.Count > 0)
                        cbIndex.SelectedIndex = 0;
                }
            }
            // Selecting the first measure builds the tiles. When the measure index is already 0 no
            // event fires, and the rebuild comes from cbIndex_SelectedIndexChanged once indexFlag
            // is set.
            if (cbType != null)
            {
                if (cbType.Items.Count > 0)
                    cbType.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Market id of the selected exchange, read by BuildIndexDict and by ProcessData for index
        /// lookups.
        /// </summary>
        private int mid;
        /// <summary>
        /// Fills cbIndex in this order: the FTRADASH indices of mid, a Cash in F&amp;O entry, a
        /// --All-- divider and the sorted SECTOR names. Any entry whose token list is null or
        /// longer than FeatureMaster.TotalSymbol is left out. The default pick at the end raises
        /// cbIndex_SelectedIndexChanged.
        /// </summary>
        private void BuildIndexDict()
        {
            if (cbIndex == null) return;
            cbIndex.Items.Clear();

            string[] indNames = SIMap.Indices(mid, "FTRADASH");
            string[] secNames = SIMap.Indices(mid, "SECTOR");
            List<int> t;
            if (indNames != null && indNames.Length > 0)
            {
                foreach (var p in indNames)
                {
                    t = Symbols.SIMap.MappedTokensList(mid, p);
                    if (t != null && t.Count <= FeatureMaster.TotalSymbol)
                    {
                        cbIndex.Items.Add(p);
                    }
                }
                // The Cash in F&O entry is only considered when the market has FTRADASH indices.
                t = Symbols.Symbols.CashInFO(mid);
                if (t != null && t.Count <= FeatureMaster.TotalSymbol)
                {
                    cbIndex.Items.Add("Cash in F&O");
                }
            }
            if (secNames != null && secNames.Length > 0)
            {
                Array.Sort(secNames);
                // The divider goes in only when more than one item is already present, so it
                // separates the index group from the sector group.
                if (cbIndex.Items.Count > 1)
                    cbIndex.Items.Add("--All--");
                foreach (var p in secNames)
                {
                    t = Symbols.SIMap.MappedTokensList(mid, p);
                    if (t != null && t.Count <= FeatureMaster.TotalSymbol)
                    {
                        cbIndex.Items.Add(p);
                    }
                }
            }
            if (cbIndex.Items.Count > 0)
            {
                // NSE cash and NSE F&O default to their main index by name, and IndexOf gives -1
                // when that name is not in the list. Every other market takes the first item.
                switch (mid)
                {
                    case (int)MARKET_SEGMENT.NSE_CM:
                        cbIndex.SelectedIndex = cbIndex.Items.IndexOf(Resource.NIFTY50INDEX);
                        break;
                    case (int)MARKET_SEGMENT.NSE_FO:
                        cbIndex.SelectedIndex = cbIndex.Items.IndexOf("NIFTY");
                        break;
                    default:
                        cbIndex.SelectedIndex = 0;
                        break;
                }
            }
        }
        /// <summary>
        /// selTypeIndex is the measure index that both the build and the refresh cast to
        /// comboitems; selInd is the list item index.
        /// </summary>
        int selInd,selTypeIndex;
        int selXch;
        /// <summary>
        /// Loads the tokens of the chosen list and, on success, records market and list as the last
        /// good selection that LoadTokenList falls back to. From the second call on it also
        /// rebuilds the tiles directly, because changing the list while the measure stays the same
        /// raises no measure event.
        /// </summary>
        private void cbIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            selInd = cbIndex.SelectedIndex;
            selIndName = cbIndex.SelectedItem.ToString();
            if (ProcessData())
            {
                oldselXch = selXch;
                oldselInd = selInd;
            }
            // indexFlag is false only before the first list change of any instance, so the first
            // load leaves the build to the measure selection made by
            // cbMarket_SelectedIndexChanged.
            if (indexFlag)
                cbType_SelectedIndexChanged(cbIndex, e);
            FrmMarketMeter.indexFlag = true;
            // The divider is not a real list, so the selection moves up one. Example: with NIFTY
            // 50, NIFTY BANK, --All--, picking index 2 selects index 1, and this handler runs
            // again for NIFTY BANK.
            if (selIndName.Equals("--All--"))
            {
                cbIndex.SelectedIndex = selInd - 1;
            }
        }
        /// <summary>
        /// Static, so it is shared by every instance of this form rather than kept per window.
        /// </summary>
        static bool indexFlag = false;
        /// <summary>
        /// Fetches the token list for selIndName from the watchlist store or from the index mapping
        /// of mid, as listType says, and passes it to LoadTokenList. An exception is logged and
        /// returns false, so the selection is not recorded as good.
        /// </summary>
        bool ProcessData()
        {
            try
            {
                if (listType == 'w')
                {
                    List<int> l = WL.WList.GetWLItems(selIndName);
                    return LoadTokenList(l);
                }
                List<int> t = SIMap.MappedTokensList(mid, selIndName);
                return LoadTokenList(t);
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
                return false;
            }
        }
        /// <summary>
        /// Takes a list into idxTokens only when it exists and has at most
        /// FeatureMaster.TotalSymbol tokens. Example: with a limit of 100, a 120-token list shows
        /// the big-list message, empties idxTokens and returns false, while a 100-token list is
        /// copied in and returns true.
        /// </summary>
        private bool LoadTokenList(List<int> t)
        {
            if (t == null)
            {
                idxTokens.Clear();
                return false;
            }
            if (t.Count > FeatureMaster.TotalSymbol)
            {
                DialogResult dr = ConfirmBox.Show(Strings.Strings.Get((int)MKTWATCH_STRINGS.MSG_BIG_LIST));
                idxTokens.Clear();
                // Rolls the list combo back to the last good item, but only on the same market,
                // since a list index from another market would point at a different item. This
                // re-enters cbIndex_SelectedIndexChanged.
                if (selXch == oldselXch)
                    cbIndex.SelectedIndex = oldselInd;
                return false;
            }

            // Copies the tokens into the form's own list rather than holding the list it was
            // given.
            idxTokens.Clear();
            foreach (int i in t)
                idxTokens.Add(i);
            return true;
        }

        #endregion Index

        #region Type
        /// <summary>
        /// Rebuilds the meter for the selected measure. Each case clears the tiles, sets the suffix
        /// and decimal flag, adds one tile per token and redraws. The case is chosen by the enum
        /// member's name, so renaming a member means changing this switch, the one in UpdateSymbol
        /// and the string table key. An index outside the enum becomes a number string and falls to
        /// the default case, which draws nothing.
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbIndex == null || marketMeterCtrl == null) return;
            try
            {
                // With an empty list combo there is no list, and the meter keeps what it showed.
                if (cbIndex.Items.Count <= 0)
                    return;
            selTypeIndex = cbType.SelectedIndex;
            if (idxTokens == null)
            {
                marketMeterCtrl.Clear();
                marketMeterCtrl.Suffix = "%";
                marketMeterCtrl.FlagDecimal = false;
                    return;
            }

            string s = ((comboitems)selTypeIndex).ToString();
            switch (s)
            {
                case "MKT_CHGPERC":
                    marketMeterCtrl.Clear();
                    idxTokens.ForEach((t) =>
                    {
                        string symName;
                        // Equity-series symbols are labelled by name and all others by ticker.
                        // UpdateSymbol looks tiles up by the same label, so the label chosen here
                        // decides which tiles the refresh finds.
                        if (!Symbols.Symbols.Series(t).Equals(Resource.EXCHSERIES_EQ_CODE))
                            symName = Symbols.Symbols.Ticker(t);
                        else
                            symName = Symbols.Symbols.Name(t);
                        float ltp;
                        // LTP text that does not parse gives 0 for that tile.
                        float.TryParse(Data.Symbol.Value(t, F.LTP), out ltp);
                        marketMeterCtrl.AddElementToken(symName, ltp, t);
                    });
                    marketMeterCtrl.ReDraw();
                    break;
                case "SYMBOL_TPRICE":

                    marketMeterCtrl.Clear();
                    marketMeterCtrl.Suffix = "%";
                    marketMeterCtrl.FlagDecimal = false;
                    idxTokens.ForEach((t) =>
                    {
                        string symName;
                        if (!Symbols.Symbols.Series(t).Equals(Resource.EXCHSERIES_EQ_CODE))
                            symName = Symbols.Symbols.Ticker(t);
                        else
                            symName = Symbols.Symbols.Name(t);
                        float changePrice;
                        string chgP = Data.Symbol.Value(t, F.CHANGE);
                        try
                        {
                            // A strict parse throws when the text does not parse. The catch path
                            // strips brackets around a value and leaves 0 when it still fails.
                            changePrice = float.Parse(chgP);
                        }
                        catch
                        {
                            // Example: "(-1.25)" fails the strict parse, becomes "-1.25" and gives
                            // -1.25.
                            chgP = chgP.Replace("(", "").Replace(")", "");//BSE String
                            float.TryParse(chgP, out changePrice);
                        }
                        marketMeterCtrl.AddElementToken(symName, changePrice, t);
                    });
                    marketMeterCtrl.ReDraw();
                    break;
                case "SYM_PERATIO":

                    marketMeterCtrl.Clear();
                    // This is the only measure that sets FlagDecimal to true. The refresh passes
                    // noDecimal as true for the same measure, so updated tiles match the build.
                    marketMeterCtrl.FlagDecimal = true;
                    idxTokens.ForEach((t) =>
                    {
                        string symName;
                        if (!Symbols.Symbols.Series(t).Equals(Resource.EXCHSERIES_EQ_CODE))
                            symName = Symbols.Symbols.Ticker(t);
                        else
                            symName = Symbols.Symbols.Name(t);
                        // Reads PERCHANGE and uses the same bracket-stripping fallback as the
                        // change measure.
                        string chgP = Data.Symbol.Value(t, F.PERCHANGE);
                        float changePrice;
                        try
                        {
                            changePrice = float.Parse(chgP);
                        }
                        catch
                        {
                            chgP = chgP.Replace("(", "").Replace(")", "");//BSE String
                            float.TryParse(chgP, out changePrice);
                        }
                        marketMeterCtrl.AddElementToken(symName, changePrice, t);
                    });
                    marketMeterCtrl.ReDraw();
                    break;
                case "SYM_RANGE":
                    marketMeterCtrl.Clear();
                    marketMeterCtrl.FlagDecimal = false;
                    idxTokens.ForEach((t) =>
                    {
                        string symName;
                        if (!Symbols.Symbols.Series(t).Equals(Resource.EXCHSERIES_EQ_CODE))
                            symName = Symbols.Symbols.Ticker(t);
                        else
                            symName = Symbols.Symbols.Name(t);
                        float h, l;
                        float.TryParse(Data.Symbol.Value(t, F.HIGHPRICERANGE), out h);
                        float.TryParse(Data.Symbol.Value(t, F.LOWPRICERANGE), out l);
                        // Example: high 120 and low 100 give a tile value of 20. A side that fails
                        // to parse counts as 0.
                        float range = h - l;
                        marketMeterCtrl.AddElementToken(symName, range, t);
                    });
                    marketMeterCtrl.ReDraw();
                    break;
                case "SYM_RANGEPERC":
                    marketMeterCtrl.Clear();
                    marketMeterCtrl.Suffix = "%";
                    marketMeterCtrl.FlagDecimal = false;
                    idxTokens.ForEach((t) =>
                    {
                        string symName;
                        if (!Symbols.Symbols.Series(t).Equals(Resource.EXCHSERIES_EQ_CODE))
                            symName = Symbols.Symbols.Ticker(t);
                        else
                            symName = Symbols.Symbols.Name(t);
                        float rangePc;
                        float h, l;
                        float.TryParse(Data.Symbol.Value(t, F.HIGHPRICERANGE), out h);
                        float.TryParse(Data.Symbol.Value(t, F.LOWPRICERANGE), out l);
                        float range = h - l;
                        // Range as a percentage of the low. Example: high 120 and low 100 give 20
                        // / 100 * 100 = 20. When both are 0 the result is NaN, which is reset to 0
                        // below; float.Equals treats NaN as equal to itself, which == would not.
                        rangePc = range / l * 100;
                        if (rangePc.Equals(float.NaN)) rangePc = 0f;
                        marketMeterCtrl.AddElementToken(symName, rangePc, t);
                    });
                    marketMeterCtrl.ReDraw();
                    break;
                case "SYM_MARKETCAPCr":
                    marketMeterCtrl.Clear();
                    marketMeterCtrl.FlagDecimal = false;
                    marketMeterCtrl.Suffix = "Cr";
                    idxTokens.ForEach((t) =>
                    {
                        // A failure for one token is logged and skips only that token, so the rest
                        // still get tiles.
                        try
                        {
                            double mktCap = 0d;
                            float mktCapCr = 0f;
                            string symName;
                            if (!Symbols.Symbols.Series(t).Equals(Resource.EXCHSERIES_EQ_CODE))
                                symName = Symbols.Symbols.Ticker(t);
                            else
                                symName = Symbols.Symbols.Name(t);
                            float pri;
                            float.TryParse(Data.Symbol.Value(t, F.LTP), out pri);
                            // The symbol's own market; the form-level mid stays as it is.
                            var smid = Symbols.Symbols.MarketID(t);
                            // Market cap is the ticker's total shares in the symbol's own market
                            // times last price. It is shown in crores, where 1e7 is one crore. For
                            // example, 5e8 shares at 200 gives 1e11, shown as 10000 Cr.
                            mktCap = Symbols.Groups.GetTotalShares(smid, Symbols.Symbols.Ticker(t)) * pri;
                            mktCapCr = (float)(mktCap / 1e7);
                            // A missing share count or price gives 0, so that symbol gets no tile
                            // and the refresh finds nothing to update for it.
                            if (mktCap != 0d)
                                marketMeterCtrl.AddElementToken(symName, mktCapCr, t);
                        }
                        catch (Exception ex)
                        {
                            Logs.Write(ex);
                        }
                    });
                    marketMeterCtrl.ReDraw();
                    break;
                case "ONE_YER_RET":
                    marketMeterCtrl.Clear();
                    marketMeterCtrl.Suffix = "%";
                    idxTokens.ForEach((t) =>
                    {
                        string symName;
                        if (!Symbols.Symbols.Series(t).Equals(Resource.EXCHSERIES_EQ_CODE))
                            symName = Symbols.Symbols.Ticker(t);
                        else
                            symName = Symbols.Symbols.Name(t);
                        float val;
                        // The one-year return arrives as text from the live scanner data, and text
                        // that does not parse gives 0.
                        float.TryParse(ExData.LiveScannerData.GetOYReturn(t), out val);
                        marketMeterCtrl.AddElementToken(symName, val, t);
                    });
                    marketMeterCtrl.ReDraw();
                    break;
                case "YER_TODATE_RET":
                    marketMeterCtrl.Clear();
                    marketMeterCtrl.Suffix = "%";
                    idxTokens.ForEach((t) =>
                    {
                        string symName;
                        if (!Symbols.Symbols.Series(t).Equals(Resource.EXCHSERIES_EQ_CODE))
                            symName = Symbols.Symbols.Ticker(t);
                        else
                            symName = Symbols.Symbols.Name(t);
                        float val;
                        // Year-to-date return, read the same way as the one-year return.
                        float.TryParse(ExData.LiveScannerData.GetYTDReturn(t), out val);
                        marketMeterCtrl.AddElementToken(symName, val, t);
                    });
                    marketMeterCtrl.ReDraw();
                    break;
                case "SYMBOL_TOTVOLLK":
                    marketMeterCtrl.Clear();
                    marketMeterCtrl.Suffix = "Cr";
                    idxTokens.ForEach((t) =>
                    {
                        string symName;
                        if (!Symbols.Symbols.Series(t).Equals(Resource.EXCHSERIES_EQ_CODE))
                            symName = Symbols.Symbols.Ticker(t);
                        else
                            symName = Symbols.Symbols.Name(t);
                        float val;
                        float.TryParse(Data.Symbol.Value(t, F.VOLUMEFRACTIONAL), out val);
                        // Shown in Cr after dividing by 1e7. Example: 25,000,000 gives 2.5.
                        float vol = val / 1e7f;
                        marketMeterCtrl.AddElementToken(symName, vol, t);
                    });
                    marketMeterCtrl.ReDraw();
                    break;
                case "SYMBOL_TOTVALCR":
                    marketMeterCtrl.Clear();
                    idxTokens.ForEach((t) =>
                    {
                        string symName;
                        if (!Symbols.Symbols.Series(t).Equals(Resource.EXCHSERIES_EQ_CODE))
                            symName = Symbols.Symbols.Ticker(t);
                        else
                            symName = Symbols.Symbols.Name(t);
                        float.TryParse(Data.Symbol.Value(t, F.VALUELAKH), out float val);
                        float.TryParse(Data.Symbol.Value(t, F.TRDUNITS), out float units);
                        float value = 0f;
                        // Value per traded unit, shown as 0 when units are zero or do not parse.
                        // Example: 500 over 4 units gives 125. This case sets no suffix.
                        if(units > 0)
                        {
                            value = val / units;
                        }
                        marketMeterCtrl.AddElementToken(symName, value, t);
                    });
                    marketMeterCtrl.ReDraw();
                    break;
                default:
                    break;
            }
            }
            catch(Exception ex)
            {
                Logs.Write(ex);
            }
        }
        /// <summary>
        /// Member order is the order of the cbType items. Each member's name is both its string
        /// table key and its label in the two switches.
        /// </summary>
        private enum comboitems
        {
            MKT_CHGPERC,
            SYMBOL_TPRICE,
            SYM_PERATIO,
            SYM_MARKETCAPCr,
            ONE_YER_RET,
            YER_TODATE_RET,
            SYM_RANGE,
            SYM_RANGEPERC,
            SYMBOL_TOTVOLLK,
            SYMBOL_TOTVALCR
        }
        /// <summary>
        /// The label a symbol's tile is built under: the name for the equity series, else the
        /// ticker.
        /// </summary>
        static string TileLabel(int t)
        {
            return Symbols.Symbols.Series(t).Equals(Resource.EXCHSERIES_EQ_CODE) ? Symbols.Symbols.Name(t) : Symbols.Symbols.Ticker(t);
        }

        /// <summary>
        /// Runs on every timer tick. It recomputes the current measure for the existing tiles
        /// through UpdateElement and never adds or removes tiles. Tiles are matched by their label
        /// (name for equity series, else ticker), and a new list or measure needs
        /// cbType_SelectedIndexChanged instead.
        /// </summary>
        private void UpdateSymbol(object obj)
        {
            try
            {
            // Returns when there is no list or no meter, and it never creates tiles.
            if (cbIndex == null || cbIndex.Items.Count <= 0 || marketMeterCtrl == null) return;
            if (idxTokens == null) return;
            float ltp;
            float val, h, l;
            float range = 0f;
            // Passed to UpdateElement. It is true only for the PERCHANGE measure, matching the
            // FlagDecimal setting of the build.
            bool noDecimal = false;

            // Uses the measure that cbType_SelectedIndexChanged last built.
            string s = ((comboitems)selTypeIndex).ToString();
            switch (s)
            {
                case "MKT_CHGPERC":
                    idxTokens.ForEach((t) =>
                    {
                        string symName = TileLabel(t);
                        float.TryParse(Data.Symbol.Value(t, F.LTP), out ltp);
                        marketMeterCtrl.UpdateElement(symName, ltp, noDecimal);
                    });
                    break;
                case "SYMBOL_TPRICE":
                    idxTokens.ForEach((t) =>
                    {
                        string symName = TileLabel(t);
                        // Strips the brackets before a single tolerant parse, which gives the same
                        // numbers as the build's strict parse followed by stripping.
                        float.TryParse(Data.Symbol.Value(t, F.CHANGE).Replace("(", "").Replace(")", ""), out val);
                        marketMeterCtrl.UpdateElement(symName, val, noDecimal);
                    });
                    break;
                case "SYM_PERATIO":
                    noDecimal = true;
                    idxTokens.ForEach((t) =>
                    {
                        string symName = TileLabel(t);
                        float.TryParse(Data.Symbol.Value(t, F.PERCHANGE).Replace("(", "").Replace(")", ""), out val);
                        marketMeterCtrl.UpdateElement(symName, val, noDecimal);
                    });
                    break;
                case "SYM_RANGE":
                    idxTokens.ForEach((t) =>
                    {
                        string symName = TileLabel(t);
                        float.TryParse(Data.Symbol.Value(t, F.HIGHPRICERANGE), out h);
                        float.TryParse(Data.Symbol.Value(t, F.LOWPRICERANGE), out l);
                        range = h - l;
                        marketMeterCtrl.UpdateElement(symName, range, noDecimal);
                    });
                    break;
                case "SYM_RANGEPERC":
                    idxTokens.ForEach((t) =>
                    {
                        string symName = TileLabel(t);
                        float.TryParse(Data.Symbol.Value(t, F.HIGHPRICERANGE), out h);
                        float.TryParse(Data.Symbol.Value(t, F.LOWPRICERANGE), out l);
                        range = h - l;
                        // Same percentage formula as the build, and NaN from 0/0 is again reset to
                        // 0.
                        float rangePc = range / l * 100f;
                        if (rangePc.Equals(float.NaN)) rangePc = 0f;
                        marketMeterCtrl.UpdateElement(symName, rangePc, noDecimal);
                    });
                    break;
                case "SYM_MARKETCAPCr":
                    idxTokens.ForEach((t) =>
                    {
                        try
                        {
                            double mktCap = 0d;
                            float mktCapCr = 0f;
                            string symName = TileLabel(t);
                            float pri;
                            float.TryParse(Data.Symbol.Value(t, F.LTP), out pri);
                            // Uses the symbol's own market, as the initial build does.
                            mktCap = Symbols.Groups.GetTotalShares(Symbols.Symbols.MarketID(t), Symbols.Symbols.Ticker(t)) * pri;
                            mktCapCr = (float)(mktCap / 1e7);
                            // A zero result updates nothing, so an existing tile keeps its last
                            // value.
                            if (mktCap != 0d)
                                marketMeterCtrl.UpdateElement(symName, mktCapCr, noDecimal);
                        }
                        catch (Exception ex)
                        {
                            Logs.Write(ex);
                        }
                    });
                    break;
                case "ONE_YER_RET":
                    idxTokens.ForEach((t) =>
                    {
                        string symName = TileLabel(t);
                        float ret;
                        float.TryParse(ExData.LiveScannerData.GetOYReturn(t), out ret);
                        marketMeterCtrl.UpdateElement(symName, ret, noDecimal);
                    });
                    break;
                case "YER_TODATE_RET":
                    idxTokens.ForEach((t) =>
                    {
                        string symName = TileLabel(t);
                        float ret;
                        float.TryParse(ExData.LiveScannerData.GetYTDReturn(t), out ret);
                        marketMeterCtrl.UpdateElement(symName, ret, noDecimal);
                    });
                    break;
                case "SYMBOL_TOTVOLLK":
                    idxTokens.ForEach((t) =>
                    {
                        string symName = TileLabel(t);
                        float.TryParse(Data.Symbol.Value(t, F.VOLUMEFRACTIONAL), out float volume);
                        // Same 1e7 scaling as the build.
                        float vol = volume / 1e7f;
                        marketMeterCtrl.UpdateElement(symName, vol, noDecimal);
                    });
                    break;
                case "SYMBOL_TOTVALCR":
                    idxTokens.ForEach((t) =>
                    {
                        string symName = TileLabel(t);
                        float.TryParse(Data.Symbol.Value(t, F.VALUELAKH), out float total);
                        float.TryParse(Data.Symbol.Value(t, F.TRDUNITS), out float units);
                        float value = 0f;
                        if (units > 0)
                        {
                            // Value per traded unit, left at 0 when there are no units.
                            value = total / units;
                        }
                        marketMeterCtrl.UpdateElement(symName, value, noDecimal);
                    });
                    break;
                default:
                    break;
            }
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
        }
        #endregion Type
        #region Sort
        /// <summary>
        /// Keeps the two sort items mutually exclusive, then redraws the existing tiles in
        /// descending order. InitializeComponent checks descending by default.
        /// </summary>
        private void sortDecendingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sortDecendingToolStripMenuItem.CheckState = CheckState.Checked;
            sortAscendingToolStripMenuItem.CheckState = CheckState.Unchecked;
            marketMeterCtrl.IsSortAscending = false;
            marketMeterCtrl.ReDraw();
        }
        /// <summary>
        /// Mirror of the descending handler, with IsSortAscending set to true.
        /// </summary>
        private void sortAscendingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sortAscendingToolStripMenuItem.CheckState = CheckState.Checked;
            sortDecendingToolStripMenuItem.CheckState = CheckState.Unchecked;
            marketMeterCtrl.IsSortAscending = true;
            marketMeterCtrl.ReDraw();
        }
        /// <summary>
        /// The button face only opens the menu, and the sort order is chosen from its items.
        /// </summary>
        private void sortToolStripSplitButton_ButtonClick(object sender, EventArgs e)
        {
            sortToolStripSplitButton.ShowDropDown();
        }
        #endregion Sort
        #region Flow
        /// <summary>
        /// Each flow item checks itself, unchecks the other three and sets the tile panel's flow
        /// direction, with no redraw call. InitializeComponent checks left to right by default.
        /// </summary>
        private void leftToRightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            leftToRightToolStripMenuItem.CheckState = CheckState.Checked;
            topDownToolStripMenuItem.CheckState = CheckState.Unchecked;
            rightToLeftToolStripMenuItem.CheckState = CheckState.Unchecked;
            bottomUpToolStripMenuItem.CheckState = CheckState.Unchecked;
            marketMeterCtrl.MainPanel.FlowDirection = FlowDirection.LeftToRight;
        }
        private void topDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            leftToRightToolStripMenuItem.CheckState = CheckState.Unchecked;
            topDownToolStripMenuItem.CheckState = CheckState.Checked;
            rightToLeftToolStripMenuItem.CheckState = CheckState.Unchecked;
            bottomUpToolStripMenuItem.CheckState = CheckState.Unchecked;
            marketMeterCtrl.MainPanel.FlowDirection = FlowDirection.TopDown;
        }
        private void rightToLeftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            leftToRightToolStripMenuItem.CheckState = CheckState.Unchecked;
            topDownToolStripMenuItem.CheckState = CheckState.Unchecked;
            rightToLeftToolStripMenuItem.CheckState = CheckState.Checked;
            bottomUpToolStripMenuItem.CheckState = CheckState.Unchecked;
            marketMeterCtrl.MainPanel.FlowDirection = FlowDirection.RightToLeft;
        }
        private void bottomUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            leftToRightToolStripMenuItem.CheckState = CheckState.Unchecked;
            topDownToolStripMenuItem.CheckState = CheckState.Unchecked;
            rightToLeftToolStripMenuItem.CheckState = CheckState.Unchecked;
            bottomUpToolStripMenuItem.CheckState = CheckState.Checked;
            marketMeterCtrl.MainPanel.FlowDirection = FlowDirection.BottomUp;
        }
        /// <summary>
        /// The button face only opens the flow menu.
        /// </summary>
        private void FlowToolStripSplitButton_ButtonClick(object sender, EventArgs e)
        {
            FlowToolStripSplitButton.ShowDropDown();
        }
        #endregion Flow

        private void FrmMarketMeter_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Last market and list positions whose tokens loaded. Both start at 0.
        /// </summary>
        int oldselXch, oldselInd;

        /// <summary>
        /// Runs every 10 seconds, per the interval set in InitializeComponent, and refreshes tile
        /// values in place.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            UpdateSymbol(sender);
        }
    }

}
