/*
 * Provides a toolbar control that resolves a symbol to an integer token and opens quote, chart,
 * futures, options and other workspace windows for it. The token can come from typed text looked
 * up in AllSymList, from the selection dialog, or from an outside symbol-change event. Every
 * action reads the shared token field, and most of them do nothing while it is zero or negative. A
 * second panel shows equity and F&O turnover for the exchange picked in cmbXch, whose index is
 * mapped to a market id stored in mid. Five EventManager subscriptions are added in InitEvents and
 * removed in OnHandleDestroyed.
 */
#region Using

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

using Core;
using Core.Table;

using Controls;
using Symbols;
using AppLogs;
using Strings;
using Images;

using SDlg;

#endregion

namespace Prog
{
    public class Navigation : UserControl
    {
        #region Constructor

        public Navigation()
        {
            // Must run first, because every later step reads or changes the controls created here.
            InitializeComponent();
            // Fills cmbXch before OnLoad picks the default exchange from it.
            SetControlText();
            SetToolTip();
            InitEvents();
            // Runs after InitEvents, so the autocomplete source is filled once the text box
            // handlers are attached.
            AutoFillSymbols();
            #region alert Button
            ToolStrip toolstripMenu = new ToolStrip();
            // Each of the three blocks below builds a one-button ToolStrip with a transparent
            // background, no grip and no overflow, and docks it inside its own panel from
            // InitializeComponent.
            ToolStripButton tb = new ToolStripButton(Images.Images.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(49860)));
            tb.Text = Strings.Strings.Get(48706);
            tb.Click += new EventHandler(tb_Click);
            int indexsnus = toolstripMenu.Items.Add(tb);
            toolstripMenu.BackColor = Color.Transparent;
            toolstripMenu.GripStyle = ToolStripGripStyle.Hidden;
            toolstripMenu.CanOverflow = false;
            pnlview.Controls.Add(toolstripMenu);
            #endregion alert Button
            #region flash Button
            ToolStrip toolstripFlash = new ToolStrip();
            ToolStripButton tbf = new ToolStripButton(Images.Images.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(49869)));
            tbf.Text = Strings.Strings.Get(49869);
            tbf.Click += new EventHandler(tbf_Click);
            int indexsnusf = toolstripFlash.Items.Add(tbf);
            toolstripFlash.BackColor = Color.Transparent;
            toolstripFlash.GripStyle = ToolStripGripStyle.Hidden;
            toolstripFlash.CanOverflow = false;
            pnlviewflash.Controls.Add(toolstripFlash);
            #endregion flash Button

            #region market breadth
            ToolStrip toolstriplogos = new ToolStrip();
            ToolStripButton tb1m = new ToolStripButton(Images.Images.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(1747)));
            tb1m.Text = Strings.Strings.Get(1747);
            tb1m.Click += new EventHandler(tb1m_Click);
            int indexsnsm = toolstriplogos.Items.Add(tb1m);
            toolstriplogos.BackColor = Color.Transparent;
            toolstriplogos.GripStyle = ToolStripGripStyle.Hidden;
            toolstriplogos.CanOverflow = false;
            pnlmarketbdh.Controls.Add(toolstriplogos);
            #endregion market breadth
        }

        #endregion Constructor

        #region Controls

        private Button btnAlert;

        private Button btnChart;

        private Button btnDQ;

        private Button btnFutr;

        private Button btnGo;

        private Button btnMkthistory;

        private Button btnRS;

        private Button btnSymbolSelect;

        private Button btnSymbolView;

        private Button btnTS;

        private Button btnAddtoWL;
        private Button btnoptn;

        private ComboBox cmbXch;

        private IContainer components;

        private FlowLayoutPanel flwLayPnlNavigation;

        private FlowLayoutPanel flwLayPnlTurnOver;

        private Label lblEQ;

        private Label lblFO;

        private Label lblSymbol;

        /// <summary>
        /// Market id of the exchange selected in cmbXch; set by cmbXch_SelectedIndexChanged and
        /// read by DisplayTurnOver.
        /// </summary>
        private int mid;

        private Splitter splitter1;

        private TableLayoutPanel tbllaypnlMain;

        /// <summary>
        /// Token of the current symbol. Zero means no symbol was resolved, and the action handlers
        /// return early on zero or negative values.
        /// </summary>
        private int token;

        private ToolTip ttNavigation;

        private TextBox txtSearch;

        private TextBox txtSymbol;
        private System.Windows.Forms.Panel pnlview;


        #endregion Controls

        #region Fields

        /// <summary>
        /// Maps symbol text to its token; filled by AutoFillSymbols and read by
        /// txtSymbol_LostFocus.
        /// </summary>
        private Dictionary<string, int> AllSymList = new Dictionary<string, int>();

        private string WatchName;

        private string _wlType;
        private System.Windows.Forms.Panel pnlviewflash;

        private System.Windows.Forms.Panel pnlmarketbdh;

        #endregion Fields

        #region Event Handlers

        private void tb1m_Click(object sender, System.EventArgs e)
        {

            // Opens the breadth window only if feature 1747 is accepted and the entitlement is
            // strictly above UserGold.
            if (FeatureMaster.Accepted(1747) == true)
            { if (LoginManager.Entitlement > FeatureMaster.UserGold)
                { FrmMktBreadth f = new FrmMktBreadth(MenuItemDesignerPartitionSite.QuoteMenuItem(48697));
                    f.Show();}}
        }



        private void tb_Click(object sender, System.EventArgs e)
        {
            // Loads the system workspace only when the frame title equals the localized string
            // that is also this button's text.
            if (Core.AppFrame.TitleText == Strings.Strings.Get(48706))
            {

                WorkSpaces.WorkSpaceManager.LoadSystemWS(Strings.Strings.Get(48723));
            }
        }

        private void tbf_Click(object sender, System.EventArgs e)
        {

            // Any failure while creating or showing the window is logged under code 48740 and is
            // not rethrown.
            try
            {
                FrmNewFlash objWin = new FrmNewFlash();
                objWin.Show();

            }

            catch (Exception ex)
            {
                Logs.Write(ex, 48740);
            }
        }




        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // lblFO is hidden when PEFO is 'R'. InitializeComponent only adds it to the panel when
            // PEFO is 'A'.
            if (FeatureMaster.PEFO == 'R')
                lblFO.Visible = false;

            // The default exchange index is used only when it lies below the item count. Setting
            // SelectedIndex raises cmbXch_SelectedIndexChanged, which sets mid and shows the
            // turnover.
            if (cmbXch.Items.Count > 0)
            {
                if (cmbXch.Items.Count > LoginManager.SetDefaultExchangeID)
                    cmbXch.SelectedIndex = LoginManager.SetDefaultExchangeID;

            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Removes the five handlers that InitEvents added, so the global EventManager no
            // longer calls into a control whose handle is gone.
            EventManager.Remove(MenuItemDesignerPartitionSite.QuoteMenuItem(7548), new EventManager.CommandEventHandler(SymbolChanged));
            EventManager.Remove(MenuItemDesignerPartitionSite.QuoteMenuItem(49142), new EventManager.CommandEventHandler(NavigationFocus));
            EventManager.Remove(MenuItemDesignerPartitionSite.QuoteMenuItem(44340), new EventManager.CommandEventHandler(OnUpdateTurnOver));
            EventManager.Remove(MenuItemDesignerPartitionSite.QuoteMenuItem(49173), new EventManager.CommandEventHandler(OnSelectedExchange));
            EventManager.Remove(MenuItemDesignerPartitionSite.QuoteMenuItem(10804), new EventManager.CommandEventHandler(Themechanged));
            base.OnHandleDestroyed(e);
        }

        private void txtSymbol_GotFocus(object sender, EventArgs e)
        {
            txtSymbol.SelectAll();
        }

        /// <summary> On key up of the text box control. Check if return key is pressed, look up the symbol and open the quote. </summary>
        /// <param name="sender"> Event sender. </param>
        /// <param name="e"> Event arguments. </param>
        private void txtSymbol_KeyUp(object sender, KeyEventArgs e)
        {
            // LostFocus is called by hand so the typed text is turned into a token before the
            // quote handler checks it.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                txtSymbol_LostFocus(sender, e);
                btnQuote_Click(sender, e);
            }
        }
        /// <summary> Event handler. Called by txtSymbol for lostfocus events. </summary>
        /// <param name="sender"> Source of the event. </param>
        /// <param name="e">      Event information to send to registered event handlers. </param>
        private void txtSymbol_LostFocus(object sender, EventArgs e)
        {
            // The text is trimmed and uppercased to match the keys in AllSymList. Empty text
            // leaves the token unchanged. Text with no matching key sets the token to 0, so the
            // token-guarded actions do nothing. For example, after "ABC " the lookup key is "ABC".
            string str = txtSymbol.Text.Trim().ToUpper();
            if (str == "") return;
            if (AllSymList.ContainsKey(str))
            {
                token = AllSymList[str];
            }

            else token = 0;
        }

        private void OnChangeWl(object obj)
        {
            // Expects a string array with at least three items; args[1] becomes the watch name and
            // args[2] the type. Anything shorter or of another type is ignored.
            string[] args = obj as string[];
            if (args == null || args.Length < 3)
                return;
            string name = args[1].Trim();
            WatchName = name;
            _wlType = args[2].Trim();
        }

        private void btnAddtoWL_Click(object sender, EventArgs e)
        {
            // Sends the current token as a boxed int with no check, so 0 is sent when no symbol is
            // resolved.
            object value = this.token;
            EventManager.Invoke(MenuItemDesignerPartitionSite.QuoteMenuItem(7251), value);
        }

        /// <summary> Event handler. Called by btnChart for click events. </summary>
        /// <param name="sender"> Source of the event. </param>
        /// <param name="e">      Event information to send to registered event handlers. </param>
        private void btnChart_Click(object sender, EventArgs e)
        {
            if (FeatureMaster.Accepted(1481) == true)
            {

                // This handler and the quote, alert, futures, options, compare and sales handlers
                // below all require non-empty symbol text and a positive token.
                if (txtSymbol.Text == "" || token <= 0)
                    return;

                EventManager.Invoke(MenuItemDesignerPartitionSite.QuoteMenuItem(1481), new ChartSelection(token));
            }
        }

        private void btnQuote_Click(object sender, EventArgs e)
        {
            if (FeatureMaster.Accepted(1555) == false)
                return;

            if (txtSymbol.Text == "" || token <= 0)
                return;
            Core.WorkSpace.Manager.Create(MenuItemDesignerPartitionSite.QuoteMenuItem(12999), token, Core.WindowsBound.Get(12999));
        }

        private void btnAlert_Click(object sender, EventArgs e)
        {
            if (FeatureMaster.Accepted(8588) == false)
                return;

            if (txtSymbol.Text == "" || token <= 0)
                return;
            Core.WorkSpace.Manager.Create(MenuItemDesignerPartitionSite.QuoteMenuItem(8615), token, Core.WindowsBound.Get(8658));
        }

        private void btnFutr_Click(object sender, EventArgs e)
        {
            if (FeatureMaster.Accepted(49206) == false)
                return;

            if (txtSymbol.Text == "" || token <= 0)
                return;
            // Window arguments are the token as text, a localized label and the ticker. The
            // options handler uses the same layout with a different label.
            string ticker = Symbols.Symbols.Ticker(token);
            string[] args = new string[] { token.ToString(), Strings.Strings.Get(8585), ticker };
            Core.WorkSpace.Manager.Create(MenuItemDesignerPartitionSite.QuoteMenuItem(49211), args, Core.WindowsBound.Get(49230));
        }

        private void btnoptn_Click(object sender, EventArgs e)
        {
            if (FeatureMaster.Accepted(7060) == false)
                return;

            if (txtSymbol.Text == "" || token <= 0)
                return;
            string ticker = Symbols.Symbols.Ticker(token);
            string[] args = new string[] { token.ToString(), Strings.Strings.Get(28694), ticker };
            Core.WorkSpace.Manager.Create(MenuItemDesignerPartitionSite.QuoteMenuItem(46755), args, Core.WindowsBound.Get(3568));
        }


        private void btnGo_Click(object sender, EventArgs e)
        {

            // Uses the separate search box, not the symbol box, so it does not depend on the
            // token.
            string str = txtSearch.Text.Trim();
            if (str == "")
                return;
            Core.WorkSpace.Manager.Create(MenuItemDesignerPartitionSite.QuoteMenuItem(8384), MenuItemDesignerPartitionSite.QuoteMenuItem(49831), str, Core.WindowsBound.Get(49831));
        }

        /// <summary> Event handler. Called by btnRS for click events. </summary>
        /// <param name="sender"> Source of the event. </param>
        /// <param name="e">      Event information to send to registered event handlers. </param>
        private void btnRS_Click(object sender, EventArgs e)
        {

            // Unlike its neighbours, this handler has no feature check; only the text and the
            // token are tested.
            if (txtSymbol.Text.Length <= 0 || token <= 0)
                return;
            Core.WorkSpace.Manager.Create(MenuItemDesignerPartitionSite.QuoteMenuItem(35950), token, Core.WindowsBound.Get(35950));
        }

        /// <summary> Event handler. Called by btnSymbolSelect for click events. </summary>
        /// <param name="sender"> Source of the event. </param>
        /// <param name="e">      Event information to send to registered event handlers. </param>
        private void btnSymbolSelect_Click(object sender, EventArgs e)
        {
            SymbolsSelectionDialog dlg = SymbolsSelectionDialog.Instance(true);
            // Cancelling the dialog leaves both the token and the text unchanged.
            if (dlg.ShowDialog() != DialogResult.OK)
                return;

            token = dlg.Token;

            string mktname = Symbols.Symbols.MarketName(token);

            string seri = Symbols.Symbols.Series(token);

            // Builds the ticker-series#market form that SymbolChanged also uses. For example,
            // ticker "X", series "S" and market "M" give "X-S#M".
            txtSymbol.Text = dlg.TickerName + "-" + seri + "#" + mktname;
        }

        /// <summary> Event handler. Called by btnTS for click events. </summary>
        /// <param name="sender"> Source of the event. </param>
        /// <param name="e">      Event information to send to registered event handlers. </param>
        private void btnTS_Click(object sender, EventArgs e)
        {
            if (FeatureMaster.Accepted(1421) == false)
                return;

            if (txtSymbol.Text.Length <= 0 || token <= 0)
                return;
            Core.WorkSpace.Manager.Create(MenuItemDesignerPartitionSite.QuoteMenuItem(42692), token, Core.WindowsBound.Get(42692));
        }

        #endregion Event Handlers

        #region Methods

        private void Themechanged(object obj)
        {
            // Applies the current table item colour. lblFO is coloured only when PEFO is 'A',
            // because only then is it placed on the panel.
            lblEQ.ForeColor = lblSymbol.ForeColor = Core.Table.TableDefaults.ItemsColor;
            if (FeatureMaster.PEFO == 'A')
            {
                lblFO.ForeColor = Core.Table.TableDefaults.ItemsColor;
            }
        }

        /// <summary> Sets the control text. </summary>
        private void SetControlText()
        {
            lblSymbol.Text = Strings.Strings.Get(38777);
            btnDQ.Text = Strings.Strings.Get(48787);
            btnChart.Text = Strings.Strings.Get(2077);
            btnAlert.Text = Strings.Strings.Get(42904);
            btnRS.Text = "Compare";
            btnTS.Text = Strings.Strings.Get(48807);
            // When feature 35828 is accepted, shows the turnover panel and fills cmbXch in broker
            // market order. Item i then matches GetBrokerMktID(i), which
            // cmbXch_SelectedIndexChanged relies on.
            if (FeatureMaster.AcceptedSilent(35828) == true)
            {
                VisibleTO(true);
                cmbXch.Controls.Clear();
                for (int i = 0; i < Core.UC.GetBrokerMktCount(); i++)
                    cmbXch.Items.Add(Core.UC.GetMarketName(Core.UC.GetBrokerMktID(i)));
            }
            else VisibleTO(false);
        }

        /// <summary> Setting visibility of turnover panel. </summary>
        /// <param name="isvisible"> turnover panel visible. </param>
        private void VisibleTO(bool isvisible)
        {
            flwLayPnlTurnOver.Visible = isvisible;
        }

        /// <summary> Sets a tool tip. </summary>
        private void SetToolTip()
        {
            // Any exception while setting tooltips is logged and not rethrown, so construction
            // goes on.
            try
            {
                ttNavigation.SetToolTip(btnSymbolSelect, Strings.Strings.Get(20418));
                ttNavigation.SetToolTip(btnDQ, Strings.Strings.Get(1555));
                ttNavigation.SetToolTip(btnFutr, "Futures" + " [F7]");
                ttNavigation.SetToolTip(btnoptn, "Options" + " [F9]");
                ttNavigation.SetToolTip(btnMkthistory, "Market History");
                ttNavigation.SetToolTip(btnAlert, "Corporate Index");
                ttNavigation.SetToolTip(btnChart, Strings.Strings.Get(4546));
                ttNavigation.SetToolTip(btnRS, "Compare");
                ttNavigation.SetToolTip(btnSymbolView, "Symbol-View");
                ttNavigation.SetToolTip(btnTS, Strings.Strings.Get(48985));
                ttNavigation.SetToolTip(btnAddtoWL, Strings.Strings.Get(10519));
                ttNavigation.SetToolTip(lblEQ, "Country's Daily Turnover");
                ttNavigation.SetToolTip(lblFO, "F&O Daily Turnover");
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);
            }
        }

        /// <summary> Initializes the events. </summary>
        private void InitEvents()
        {
            btnSymbolSelect.Click += btnSymbolSelect_Click;
            btnChart.Click += btnChart_Click;
            btnAlert.Click += btnAlert_Click;
            btnDQ.Click += btnQuote_Click;
            btnTS.Click += btnTS_Click;
            btnRS.Click += btnRS_Click;
            // InitializeComponent has already attached btnAddtoWL_Click. Removing it before adding
            // it again leaves one subscription, so one click raises the event once.
            btnAddtoWL.Click -= btnAddtoWL_Click;
            btnAddtoWL.Click += btnAddtoWL_Click;
            // Suggest mode with a custom source shows matches from AllSymList, which
            // AutoFillSymbols fills later.
            txtSymbol.AutoCompleteMode = AutoCompleteMode.Suggest;
            txtSymbol.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtSymbol.LostFocus += txtSymbol_LostFocus;
            txtSymbol.GotFocus += txtSymbol_GotFocus;
            // Click also selects all text, so a click into a focused box still selects everything.
            txtSymbol.Click += txtSymbol_GotFocus;
            txtSymbol.KeyUp += txtSymbol_KeyUp;
            EventManager.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(7548), new EventManager.CommandEventHandler(SymbolChanged));
            EventManager.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(44340), new EventManager.CommandEventHandler(OnUpdateTurnOver));
            EventManager.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(49142), new EventManager.CommandEventHandler(NavigationFocus));
            EventManager.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(49173), new EventManager.CommandEventHandler(OnSelectedExchange));
            EventManager.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(10804), new EventManager.CommandEventHandler(Themechanged));
            // Applies the theme colours at once instead of waiting for the first theme event.
            Themechanged(null);
        }

        /// <summary> Navigation focus. </summary>
        /// <param name="obj"> The object. </param>
        private void NavigationFocus(object obj)
        {
            // The argument is converted to a character that becomes the whole symbol text, with
            // the caret placed after it so typing continues from there. For example, 'R' leaves
            // "R" with the caret at position 1.
            bool focused = txtSymbol.Focus();
            txtSymbol.Text = Convert.ToString(Convert.ToChar(obj));
            txtSymbol.SelectionStart = txtSymbol.Text.Length;
        }

        /// <summary> Auto fill symbols. </summary>
        private void AutoFillSymbols()
        {
            // Starts from the scrip token list and adds ticker keys not already present, so on a
            // duplicate key the scrip entry's token wins. The keys "3" and "188633" are always
            // skipped.
            AllSymList = Symbols.Symbols.ScripTokenList;
            Dictionary<string, int> allSym = Symbols.Symbols.TickerTokenList;
            foreach (string str in allSym.Keys)
            {
                if (str == "3") continue;
                if (str == "188633") continue;
                if (!AllSymList.ContainsKey(str))
                {
                   AllSymList.Add(str, allSym[str]);
                }
            }
            if (AllSymList == null || AllSymList.Count == 0)
                return;

            // Copies the keys into an array because AddRange on the autocomplete collection takes
            // a string array.
            string[] symArray = new string[AllSymList.Count];
            int i = 0;
            foreach (string str in AllSymList.Keys)
            {
                symArray[i] = str;
                i++;
            }
            txtSymbol.AutoCompleteCustomSource.AddRange(symArray);
        }

        /// <summary> Symbol changed. </summary>
        private void SymbolChanged(object obj)
        {
            // Changes are ignored while the control is hidden, when no token is given, or when the
            // token is unchanged. This stops the text from being rewritten with the same value.
            if (this.Visible == false)
                return;


            if (obj == null) return;
            // Expects a boxed int; a different boxed type would throw here.
            int token2 = (int)obj;


            if (this.token == token2) return;

            this.token = token2;

            string seri = Symbols.Symbols.Series(token2);

            // Series "3" is shown with the fixed label FO. For example, name "X" and market "M"
            // give "X-FO#M".
            if (seri == "3")
            {
                txtSymbol.Text = Symbols.Symbols.Name(token2) + "-FO#" + Symbols.Symbols.MarketName(token2);
                return;
            }

            string mktname = Symbols.Symbols.MarketName(token2);
            txtSymbol.Text = Symbols.Symbols.Name(token2) + "-" + seri + "#" + mktname;
        }

        #endregion Methods

        /// <summary>
        /// Builds the layout. Some controls are added to the flow panels only for certain
        /// entitlements: btnSymbolView, txtSearch and btnGo at UserTitanium or above, and
        /// btnMkthistory above UserDiamond. splitter1 and lblFO are added only when PEFO is 'A',
        /// which also widens the turnover panel from 265 to 380. Safe mode hides btnSymbolView and
        /// btnMkthistory. txtSearch and btnGo start hidden, and txtSymbol forces upper case.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.btnSymbolSelect = new System.Windows.Forms.Button();
            this.btnDQ = new System.Windows.Forms.Button();
            this.btnChart = new System.Windows.Forms.Button();
            this.btnAlert = new System.Windows.Forms.Button();
            this.btnRS = new System.Windows.Forms.Button();
            this.btnTS = new System.Windows.Forms.Button();
            this.btnFutr = new System.Windows.Forms.Button();
            this.btnoptn = new System.Windows.Forms.Button();
            this.btnAddtoWL = new System.Windows.Forms.Button();
            this.btnSymbolView = new System.Windows.Forms.Button();
            this.tbllaypnlMain = new System.Windows.Forms.TableLayoutPanel();
            this.flwLayPnlNavigation = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlview = new System.Windows.Forms.Panel();
            this.pnlviewflash = new System.Windows.Forms.Panel();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnGo = new System.Windows.Forms.Button();
            this.flwLayPnlTurnOver = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlmarketbdh = new System.Windows.Forms.Panel();
            this.cmbXch = new System.Windows.Forms.ComboBox();
            this.btnMkthistory = new System.Windows.Forms.Button();
            this.lblEQ = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.lblFO = new System.Windows.Forms.Label();
            this.ttNavigation = new System.Windows.Forms.ToolTip(this.components);
            this.tbllaypnlMain.SuspendLayout();
            this.flwLayPnlNavigation.SuspendLayout();
            this.flwLayPnlTurnOver.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSymbol
            // 
            this.lblSymbol.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSymbol.Location = new System.Drawing.Point(0, 4);
            this.lblSymbol.Margin = new System.Windows.Forms.Padding(0);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(42, 14);
            this.lblSymbol.TabIndex = 8;
            this.lblSymbol.Text = "Symbol";
            // 
            // pnlview
            // 
            this.pnlview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlview.Location = new System.Drawing.Point(0, 0);
            this.pnlview.Margin = new System.Windows.Forms.Padding(0);
            this.pnlview.Name = "pnlview";
            this.pnlview.Size = new System.Drawing.Size(25, 23);
            // 
            // pnlviewflash
            // 
            this.pnlviewflash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlviewflash.Location = new System.Drawing.Point(0, 0);
            this.pnlviewflash.Margin = new System.Windows.Forms.Padding(0);
            this.pnlviewflash.Name = "pnlviewflash";
            this.pnlviewflash.Size = new System.Drawing.Size(25, 23);
            // 
            // txtSymbol
            // 
            this.txtSymbol.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSymbol.Location = new System.Drawing.Point(42, 2);
            this.txtSymbol.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(174, 20);
            this.txtSymbol.TabIndex = 0;
            // 
            // btnSymbolSelect
            // 
            this.btnSymbolSelect.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnSymbolSelect.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSymbolSelect.Location = new System.Drawing.Point(216, 0);
            this.btnSymbolSelect.Margin = new System.Windows.Forms.Padding(0);
            this.btnSymbolSelect.Name = "btnSymbolSelect";
            this.btnSymbolSelect.Size = new System.Drawing.Size(25, 23);
            this.btnSymbolSelect.TabIndex = 1;
            this.btnSymbolSelect.Text = "...";
            this.btnSymbolSelect.UseVisualStyleBackColor = true;
            // 
            // btnDQ
            // 
            this.btnDQ.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnDQ.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDQ.Location = new System.Drawing.Point(241, 0);
            this.btnDQ.Margin = new System.Windows.Forms.Padding(0);
            this.btnDQ.Name = "btnDQ";
            this.btnDQ.Size = new System.Drawing.Size(46, 23);
            this.btnDQ.TabIndex = 2;
            this.btnDQ.Text = "Quote";
            this.btnDQ.UseVisualStyleBackColor = true;
            // 
            // btnChart
            // 
            this.btnChart.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnChart.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChart.Location = new System.Drawing.Point(287, 0);
            this.btnChart.Margin = new System.Windows.Forms.Padding(0);
            this.btnChart.Name = "btnChart";
            this.btnChart.Size = new System.Drawing.Size(46, 23);
            this.btnChart.TabIndex = 4;
            this.btnChart.Text = "Chart";
            this.btnChart.UseVisualStyleBackColor = true;
            // 
            // btnAlert
            // 
            this.btnAlert.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnAlert.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAlert.Location = new System.Drawing.Point(333, 0);
            this.btnAlert.Margin = new System.Windows.Forms.Padding(0);
            this.btnAlert.Name = "btnAlert";
            this.btnAlert.Size = new System.Drawing.Size(46, 23);
            this.btnAlert.TabIndex = 5;
            this.btnAlert.Text = "Alert";
            this.btnAlert.UseVisualStyleBackColor = true;
            // 
            // btnRS
            // 
            this.btnRS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnRS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRS.Location = new System.Drawing.Point(379, 0);
            this.btnRS.Margin = new System.Windows.Forms.Padding(0);
            this.btnRS.Name = "btnRS";
            this.btnRS.Size = new System.Drawing.Size(46, 23);
            this.btnRS.TabIndex = 7;
            this.btnRS.Text = "Compare";
            this.btnRS.UseVisualStyleBackColor = true;
            // 
            // btnTS
            // 
            this.btnTS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnTS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTS.Location = new System.Drawing.Point(425, 0);
            this.btnTS.Margin = new System.Windows.Forms.Padding(0);
            this.btnTS.Name = "btnTS";
            this.btnTS.Size = new System.Drawing.Size(46, 23);
            this.btnTS.TabIndex = 8;
            this.btnTS.Text = "Sales";
            this.btnTS.UseVisualStyleBackColor = true;
            this.btnTS.Visible = false;
            // 
            // btnFutr
            // 
            this.btnFutr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnFutr.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFutr.Location = new System.Drawing.Point(471, 0);
            this.btnFutr.Margin = new System.Windows.Forms.Padding(0);
            this.btnFutr.Name = "btnFutr";
            this.btnFutr.Size = new System.Drawing.Size(46, 23);
            this.btnFutr.TabIndex = 9;
            this.btnFutr.Text = "Futures";
            this.btnFutr.UseVisualStyleBackColor = true;
            this.btnFutr.Click += new System.EventHandler(this.btnFutr_Click);
            // 
            // btnoptn
            // 
            this.btnoptn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnoptn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnoptn.Location = new System.Drawing.Point(517, 0);
            this.btnoptn.Margin = new System.Windows.Forms.Padding(0);
            this.btnoptn.Name = "btnoptn";
            this.btnoptn.Size = new System.Drawing.Size(46, 23);
            this.btnoptn.TabIndex = 10;
            this.btnoptn.Text = "Options";
            this.btnoptn.UseVisualStyleBackColor = true;
            this.btnoptn.Click += new System.EventHandler(this.btnoptn_Click);
            // 
            // btnSymbolView
            // 
            if (Core.LoginManager.IsSafeMode == false)
            {
                this.btnSymbolView.Anchor = System.Windows.Forms.AnchorStyles.Left;
                this.btnSymbolView.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.btnSymbolView.Location = new System.Drawing.Point(563, 0);
                this.btnSymbolView.Margin = new System.Windows.Forms.Padding(0);
                this.btnSymbolView.Name = "btnSymbolView";
                this.btnSymbolView.Size = new System.Drawing.Size(52, 23);
                this.btnSymbolView.TabIndex = 11;
                this.btnSymbolView.Text = "Related";
                this.btnSymbolView.UseVisualStyleBackColor = true;
                this.btnSymbolView.Click += new System.EventHandler(this.btnSymbolView_Click);
            }
            else this.btnSymbolView.Visible = false;
            // 
            // btnAddtoWL
            // 
            this.btnAddtoWL.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnAddtoWL.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddtoWL.Location = new System.Drawing.Point(615, 0);
            this.btnAddtoWL.Margin = new System.Windows.Forms.Padding(0);
            this.btnAddtoWL.Name = "btnAddtoWL";
            this.btnAddtoWL.Size = new System.Drawing.Size(76, 23);
            this.btnAddtoWL.TabIndex = 12;
            this.btnAddtoWL.Text = "Add to W/L";
            this.btnAddtoWL.UseVisualStyleBackColor = true;
            this.btnAddtoWL.Click += new System.EventHandler(this.btnAddtoWL_Click);
            // 
            // tbllaypnlMain
            // 
            this.tbllaypnlMain.ColumnCount = 2;
            this.tbllaypnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 840F));
            this.tbllaypnlMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbllaypnlMain.Controls.Add(this.flwLayPnlNavigation, 0, 0);
            this.tbllaypnlMain.Controls.Add(this.flwLayPnlTurnOver, 1, 0);
            this.tbllaypnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbllaypnlMain.Location = new System.Drawing.Point(0, 0);
            this.tbllaypnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.tbllaypnlMain.Name = "tbllaypnlMain";
            this.tbllaypnlMain.RowCount = 1;
            this.tbllaypnlMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbllaypnlMain.Size = new System.Drawing.Size(1184, 23);
            this.tbllaypnlMain.TabIndex = 17;
            // 
            // flwLayPnlNavigation
            // 
            this.flwLayPnlNavigation.Controls.Add(this.pnlview);
            this.flwLayPnlNavigation.Controls.Add(this.pnlviewflash);
            this.flwLayPnlNavigation.Controls.Add(this.lblSymbol);
            this.flwLayPnlNavigation.Controls.Add(this.txtSymbol);
            this.flwLayPnlNavigation.Controls.Add(this.btnSymbolSelect);
            this.flwLayPnlNavigation.Controls.Add(this.btnDQ);
            this.flwLayPnlNavigation.Controls.Add(this.btnChart);
            this.flwLayPnlNavigation.Controls.Add(this.btnAlert);
            this.flwLayPnlNavigation.Controls.Add(this.btnRS);
            this.flwLayPnlNavigation.Controls.Add(this.btnTS);
            this.flwLayPnlNavigation.Controls.Add(this.btnFutr);
            this.flwLayPnlNavigation.Controls.Add(this.btnoptn);
            if (Core.LoginManager.Entitlement >= Core.FeatureMaster.UserTitanium)
            {
                this.flwLayPnlNavigation.Controls.Add(this.btnSymbolView);
                
            }
            this.flwLayPnlNavigation.Controls.Add(this.btnAddtoWL);

            if (Core.LoginManager.Entitlement >= Core.FeatureMaster.UserTitanium)
            {
                this.flwLayPnlNavigation.Controls.Add(this.txtSearch);
                this.flwLayPnlNavigation.Controls.Add(this.btnGo);
            }
                
            this.flwLayPnlNavigation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flwLayPnlNavigation.Location = new System.Drawing.Point(0, 0);
            this.flwLayPnlNavigation.Margin = new System.Windows.Forms.Padding(0);
            this.flwLayPnlNavigation.Name = "flwLayPnlNavigation";

            this.flwLayPnlNavigation.Size = new System.Drawing.Size(840, 23);
            this.flwLayPnlNavigation.TabIndex = 12;
            // 
            // btnGo
            // 
            this.btnGo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnGo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGo.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnGo.Location = new System.Drawing.Point(807, 0);
            this.btnGo.Margin = new System.Windows.Forms.Padding(0);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(29, 23);
            this.btnGo.TabIndex = 14;
            this.btnGo.Text = "Go";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            this.btnGo.Visible = false;
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearch.Location = new System.Drawing.Point(623, 1);
            this.txtSearch.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(184, 20);
            this.txtSearch.TabIndex = 15;
            this.txtSearch.Visible = false;
            // 
            // flwLayPnlTurnOver
            // 
            this.flwLayPnlTurnOver.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.flwLayPnlTurnOver.Controls.Add(this.pnlmarketbdh);
            this.flwLayPnlTurnOver.Controls.Add(this.cmbXch);
            if (Core.LoginManager.Entitlement > Core.FeatureMaster.UserDiamond)
            {
                this.flwLayPnlTurnOver.Controls.Add(this.btnMkthistory);
            }
            this.flwLayPnlTurnOver.Controls.Add(this.lblEQ);
            if (Core.FeatureMaster.PEFO == 'A')
            {
                this.flwLayPnlTurnOver.Controls.Add(this.splitter1);
                this.flwLayPnlTurnOver.Controls.Add(this.lblFO);
                this.flwLayPnlTurnOver.Size = new System.Drawing.Size(380, 23);
            }
            else
            {
                this.flwLayPnlTurnOver.Size = new System.Drawing.Size(265, 23);
            }
            this.flwLayPnlTurnOver.Location = new System.Drawing.Point(847, 0);
            this.flwLayPnlTurnOver.Margin = new System.Windows.Forms.Padding(0);
            this.flwLayPnlTurnOver.Name = "flwLayPnlTurnOver";
            this.flwLayPnlTurnOver.TabIndex = 13;
            // 
            // pnlmarketbdh
            // 
            this.pnlmarketbdh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlmarketbdh.Location = new System.Drawing.Point(0, 0);
            this.pnlmarketbdh.Margin = new System.Windows.Forms.Padding(0);
            this.pnlmarketbdh.Name = "pnlmarketbdh";
            this.pnlmarketbdh.Size = new System.Drawing.Size(25, 23);
            // 
            // cmbXch
            // 
            this.cmbXch.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cmbXch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbXch.DropDownWidth = 70;
            this.cmbXch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbXch.FormattingEnabled = true;
            this.cmbXch.ItemHeight = 14;
            this.cmbXch.Location = new System.Drawing.Point(10, 0);
            this.cmbXch.Margin = new System.Windows.Forms.Padding(0);
            this.cmbXch.Name = "cmbXch";
            this.cmbXch.Size = new System.Drawing.Size(60, 22);
            this.cmbXch.TabIndex = 2;
            this.cmbXch.SelectedIndexChanged += new System.EventHandler(this.cmbXch_SelectedIndexChanged);
            // 
            // btnMkthistory
            // 
            if (Core.LoginManager.IsSafeMode == false)
            {
                this.btnMkthistory.Anchor = System.Windows.Forms.AnchorStyles.Right;
                this.btnMkthistory.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.btnMkthistory.Location = new System.Drawing.Point(55, 0);
                this.btnMkthistory.Margin = new System.Windows.Forms.Padding(0);
                this.btnMkthistory.Name = "btnMkthistory";
                this.btnMkthistory.Size = new System.Drawing.Size(24, 24);
                this.btnMkthistory.TabIndex = 15;
                this.btnMkthistory.Text = Strings.Strings.Get(40639);
                this.btnMkthistory.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.btnMkthistory.UseVisualStyleBackColor = true;
                this.btnMkthistory.Click += new System.EventHandler(this.btnMkthistory_Click);
            }
            else this.btnMkthistory.Visible = false;
            // 
            // lblEQ
            // 
            this.lblEQ.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblEQ.AutoEllipsis = true;
            this.lblEQ.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEQ.Location = new System.Drawing.Point(70, 0);
            this.lblEQ.Margin = new System.Windows.Forms.Padding(0);
            this.lblEQ.Name = "lblEQ";
            this.lblEQ.Size = new System.Drawing.Size(130, 23);
            this.lblEQ.TabIndex = 0;
            this.lblEQ.Text = "EQ";
            this.lblEQ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(200, 0);
            this.splitter1.Margin = new System.Windows.Forms.Padding(0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1, 23);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // lblFO
            // 
            this.lblFO.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFO.AutoEllipsis = true;
            this.lblFO.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFO.Location = new System.Drawing.Point(201, 0);
            this.lblFO.Margin = new System.Windows.Forms.Padding(0);
            this.lblFO.Name = "lblFO";
            this.lblFO.Size = new System.Drawing.Size(130, 23);
            this.lblFO.TabIndex = 0;
            this.lblFO.Text = "FO";
            this.lblFO.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Navigation
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tbllaypnlMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Navigation";
            this.Size = new System.Drawing.Size(1184, 23);
            this.tbllaypnlMain.ResumeLayout(false);
            this.flwLayPnlNavigation.ResumeLayout(false);
            this.flwLayPnlNavigation.PerformLayout();
            this.flwLayPnlTurnOver.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void btnSymbolView_Click(object sender, EventArgs e)
        {
            // Opens the window for the current token and then raises a second event with the same
            // token. Neither call checks that the token is positive.
            if (FeatureMaster.Accepted(48571) == true)
            {
                Core.WorkSpace.Manager.Create(MenuItemDesignerPartitionSite.QuoteMenuItem(12950), token, Core.WindowsBound.Get(12950));
                EventManager.Invoke(MenuItemDesignerPartitionSite.QuoteMenuItem(20330), token);
            }
        }
        /// <summary> Updates the turn over. </summary>
        /// <param name="obj"> The object. </param>
        private void OnUpdateTurnOver(object obj)
        {
            // Turnover updates can come from any thread, so the display is marshalled to the UI
            // thread with Invoke. Control.Invoke fails without a window handle, so the update is
            // skipped until a handle exists.
            if (this.IsHandleCreated == false) return;
            object obj2 = this.Invoke(new MethodInvoker(delegate { DisplayTurnOver(); }));
        }
        /// <summary> Executes the selected exchange action. </summary>
        /// <param name="obj"> The object. </param>
        private void OnSelectedExchange(object obj)
        {
            // Sets the index only when it is below the item count, as in OnLoad. Setting SelectedIndex
            // raises SelectedIndexChanged, which recomputes mid and refreshes turnover.
            if (FeatureMaster.AcceptedSilent(35828) == true && cmbXch.Items.Count > LoginManager.SetDefaultExchangeID)
                cmbXch.SelectedIndex = LoginManager.SetDefaultExchangeID;
        }
        /// <summary> Combobox select an exchange. Called by cmbXch for selected index changed events.
        ///           </summary>
        /// <param name="sender"> Source of the event. </param>
        /// <param name="e">      Event information to send to registered event handlers. </param>
        private void cmbXch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index is turned into a market id through the same broker order used to
            // fill the combo, and stored for later turnover updates.
            mid = UC.GetBrokerMktID(cmbXch.SelectedIndex);
            string mktname = UC.GetMarketName(mid);

            if (UC.IsActiveMarket(mid) == false)
            {
                //not trade able
                string msg = Strings.Strings.Get(11054) + " " + mktname + " " + Strings.Strings.Get(11075);
                // For an inactive market, the user is told, the labels are reset, and no turnover
                // is shown.
                DialogResult res = Core.ConfirmBox.Show(msg);
                ClearData();
                return;
            }
            DisplayTurnOver();
        }

        /// <summary> Relates to mkthistory clicked. </summary>
        /// <param name="sender"> Source of the event. </param>
        /// <param name="e">      Event information to send to registered event handlers. </param>
        private void btnMkthistory_Click(object sender, EventArgs e)
        {
            // The history window is opened with no argument.
            if (FeatureMaster.AcceptedSilent(44461) == true)
            {
                Core.WorkSpace.Manager.Create(MenuItemDesignerPartitionSite.QuoteMenuItem(41576), null, Core.WindowsBound.Get(41576));
            }
        }

        /// <summary> Clears the data, used when please select exchange from list. </summary>
        private void ClearData()
        {
            // lblFO is reset only when PEFO is 'A', which matches when it is shown.
            lblEQ.Text = "Please Select Exchange!";
            if (FeatureMaster.PEFO == 'A')
            {
                lblFO.Text = "Please Select Exchange!";
            }
        }

        private void DisplayTurnOver()
        {
            // For an inactive market, nothing is written and the labels keep their last text.
            if (UC.IsActiveMarket(mid) == true)
            {
                // The turnover is divided by 10,000,000 and shown with two decimals. For example,
                // 250,000,000 gives "EQ: 25.00" followed by the currency suffix. The FO label
                // below uses the same scaling.
                double cash = MktTurnOverCalc.CashTurnOver(mid) / 10000000;
                lblEQ.Text = "EQ: " + cash.ToString("0.00") + MktTurnOverCalc.CUR;
                if (FeatureMaster.PEFO == 'A')
                {
                    double fo = MktTurnOverCalc.FOTurnOver(mid) / 10000000;
                    lblFO.Text = "FO: " + fo.ToString("0.00") + MktTurnOverCalc.CUR;
                }
            }
        }
    }
}
