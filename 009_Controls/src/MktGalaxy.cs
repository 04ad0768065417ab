/*
 * Shows a market's symbols as a black panel of ticker labels, each sized and coloured by a score
 * built from several market signals. Picking an exchange does three things: it loads that market's
 * index list, reads a compressed history file into week, month and year gainer and loser ticker
 * lists, and ranks the cash segment's tokens into top gainer, loser, volume, unusual volume and
 * turnover lists. Picking an index or watch list fills _token and calls Process. Process clears
 * the panel and runs every scoring method on each token; each method adds a weight from
 * MktGalaxyWeightage and sets a flag and a colour channel in that token's MktGalaxyData. Tokens
 * that score enough get a label, and a background thread repeats Process on the UI thread once a
 * minute until the handle is destroyed.
 */
namespace Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using Core;
    using X.Pack;

    public class MktGalaxy : UserControl
    {
        /// <summary>
        /// Caps every ranked list at 20 entries, sets how many history rows are read per section,
        /// and is the score above which labels get the largest font.
        /// </summary>
        private const int MAXITEM = 20;
        /// <summary>
        /// Base name of the per-market history file; GetTopStockHistValue appends the market id and
        /// .CSV, so market 1 reads StockScore1.CSV under the all-users custom files folder.
        /// </summary>
        private readonly string _path = LoginManager.AllUsersPath + @"\Custom\Files\" + "StockScore";
        private IContainer components;
        private ComboBox cboXch;
        private ComboBox cboIndex;
        private CFlowLayoutPanel flowLayoutPanel2;
        private CPanel pnlImage;
        /// <summary>
        /// Market id of the last active broker market picked; picking the watch list entry leaves
        /// it unchanged, so the history file and cash ranking still follow that market.
        /// </summary>
        private int _mid;
        /// <summary>
        /// Running score of the token Process is handling; it is reset to 0 for each token and each
        /// scoring method adds to it.
        /// </summary>
        private int _score;
        /// <summary>
        /// Cash segment tokens, fetched only when the market id is 1.
        /// </summary>
        private List<int> _cashToken;
        /// <summary>
        /// Tokens of the selected index or watch list that Process scores;
        /// cboIndex_SelectedIndexChanged clears and refills it.
        /// </summary>
        private List<int> _token;
        /// <summary>
        /// Ranked token lists built from the cash tokens: top gainers, losers, unusual volume, top
        /// volume and turnover, each trimmed to MAXITEM.
        /// </summary>
        private List<int> TG;
        private List<int> TL;
        private List<int> UVol;
        private List<int> TVol;
        private List<int> TO;
        /// <summary>
        /// Per-token score data for the current pass; Process rebuilds it, and the label handlers
        /// look it up by the token stored in each label's Tag.
        /// </summary>
        private Dictionary<int, MktGalaxyData> _galaxyData;
        /// <summary>
        /// Ticker lists read from the history file for week, month and year gainers and losers; the
        /// scorers match them against tickers, not tokens.
        /// </summary>
        private List<string> WG;
        private List<string> WL;
        private List<string> M1G;
        private List<string> M1L;
        private List<string> Y1G;
        private List<string> Y1L;
        private Sorter _st;
        private Thread _t;
        /// <summary>
        /// Selected exchange combo index; a value at or past the broker market count means the
        /// watch list entry.
        /// </summary>
        private int _xi;
        /// <summary>
        /// Flips between 0 and 1 with each label so that consecutive labels anchor top and bottom;
        /// it is not reset between passes.
        /// </summary>
        private int _alterrow;
        /// <summary>
        /// Cleared when the handle is destroyed; the worker checks it only after each one-minute
        /// sleep.
        /// </summary>
        private bool _proceed = true;
        /// <summary>
        /// Serialises the worker's calls; Process calls from the combos and the score dialog do not
        /// take it, and Invoke puts the worker's calls on that same UI thread.
        /// </summary>
        private readonly object _locker = new object();
        private readonly SymCMenu _cMenuSym = new SymCMenu();
        private readonly ToolTip _tt = new ToolTip();
        private CTableLayoutPanel tableLayoutPanel1;

        public MktGalaxy()
        {
            // LoadXl needs pnlImage from InitializeComponent, and Init creates the lists and
            // thread before any handler can use them; no exchange is selected here, OnLoad does
            // that.
            InitializeComponent();
            LoadXl();
            Init();
            LoadCombo();
        }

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

        #region " Designer "
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new Core.CTableLayoutPanel();
            this.cboIndex = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel2 = new Core.CFlowLayoutPanel();
            this.cboXch = new System.Windows.Forms.ComboBox();
            this.pnlImage = new Core.CPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.Controls.Add(this.cboIndex, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cboXch, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlImage, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(470, 326);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // cboIndex
            // 
            this.cboIndex.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboIndex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIndex.FormattingEnabled = true;
            this.cboIndex.Location = new System.Drawing.Point(75, 1);
            this.cboIndex.Margin = new System.Windows.Forms.Padding(0);
            this.cboIndex.Name = "cboIndex";
            this.cboIndex.Size = new System.Drawing.Size(100, 22);
            this.cboIndex.TabIndex = 1;
            this.cboIndex.DropDownWidth = 185;
            this.cboIndex.SelectedIndexChanged += new System.EventHandler(this.cboIndex_SelectedIndexChanged);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoScroll = true;
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.Black;
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel2, 3);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 24);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(470, 302);
            this.flowLayoutPanel2.TabIndex = 1;
            // 
            // cboXch
            // 
            this.cboXch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboXch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboXch.FormattingEnabled = true;
            this.cboXch.Location = new System.Drawing.Point(0, 1);
            this.cboXch.Margin = new System.Windows.Forms.Padding(0);
            this.cboXch.Name = "cboXch";
            this.cboXch.Size = new System.Drawing.Size(70, 22);
            this.cboXch.TabIndex = 0;
            this.cboXch.SelectedIndexChanged += new System.EventHandler(this.cboXch_SelectedIndexChanged);
            // 
            // pnlImage
            // 
            this.pnlImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlImage.Location = new System.Drawing.Point(445, 0);
            this.pnlImage.Margin = new System.Windows.Forms.Padding(0);
            this.pnlImage.Name = "pnlImage";
            this.pnlImage.Size = new System.Drawing.Size(25, 24);
            this.pnlImage.TabIndex = 2;
            // 
            // MktGalaxy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MktGalaxy";
            this.Size = new System.Drawing.Size(470, 326);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void LoadCombo()
        {
            // Adds one entry per broker market in broker order, so a combo index doubles as the
            // broker market index, then a Watch List entry last; with three markets, index 3 is
            // the watch list.
            cboXch.Items.Clear();
            for (int i = 0; i < UC.GetBrokerMktCount(); i++)
            {
                cboXch.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(i)));
            }
            cboXch.Items.Add(Strings.Strings.Get("Watch List"));
        }

        private void Init()
        {
            _cashToken = new List<int>();
            _token = new List<int>();
            TG = new List<int>();
            TL = new List<int>();
            UVol = new List<int>();
            TVol = new List<int>();
            TO = new List<int>();
            _galaxyData = new Dictionary<int, MktGalaxyData>();
            WG = new List<string>();
            M1G = new List<string>();
            Y1G = new List<string>();
            WL = new List<string>();
            M1L = new List<string>();
            Y1L = new List<string>();
            _st = new Sorter();
            // Created here but started in OnLoad after the default exchange is selected, so its
            // first pass already has tokens; as a background thread it does not keep the process
            // alive.
            _t = new Thread(Run)
            {
                IsBackground = true,
                Name = "MktGalaxy"
            };
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // SetDefaultExchangeID is used as a combo index; an out-of-range value leaves nothing
            // selected and the panel empty until the user picks one. Setting it raises
            // cboXch_SelectedIndexChanged, which builds the lists and selects the first index.
            if (cboXch.Items.Count > LoginManager.SetDefaultExchangeID)
            {
                cboXch.SelectedIndex = LoginManager.SetDefaultExchangeID;
            }
            _t.Start();
            AppLogs.Logs.WriteFeatureCount("Stock Galaxy");
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            _proceed = false;
            base.OnHandleDestroyed(e);
        }

        private void Run()
        {
            // Process runs at once and then every 60 seconds. A refresh re-scores the current
            // _token against the lists built at the last exchange change without rebuilding them,
            // so only live fields such as HIGH, PRICE and announcements change between refreshes.
            // The loop ends at its next check, up to a minute after _proceed is cleared.
            while (_proceed)
            {
                AllProcess();
                Thread.Sleep(60000);
            }
        }

        private void LoadXl()
        {
            // Puts a single toolbar button in the top-right cell; clicking it opens the score
            // editor.
            var tlstrip = new ToolStrip();
            var tsbtnXl = new ToolStripButton(global::Images.Images.Get("Copy.gif"))
            {
                ToolTipText = Strings.Strings.Get("Edit Score")
            };
            tsbtnXl.Click += OnCopyExcel;
            tlstrip.Items.Add(tsbtnXl);
            tlstrip.BackColor = Color.Transparent;
            tlstrip.GripStyle = ToolStripGripStyle.Hidden;
            tlstrip.Cursor = Cursors.Hand;
            pnlImage.Controls.Add(tlstrip);
        }

        private void OnCopyExcel(object sender, EventArgs e)
        {
            var ffrm = new ScoreEdit();
            // After OK, the current tokens are re-scored and the panel redrawn at once instead of
            // waiting for the worker; cancel leaves the panel as it is.
            if (ffrm.ShowDialog() == DialogResult.OK)
            {
                Process();
            }
        }

        private void AllProcess()
        {
            lock (_locker)
            {
                // Process touches controls, so from the worker it is marshalled with Invoke, which
                // blocks until the UI thread has run it while the lock is still held.
                if (InvokeRequired)
                    Invoke(new MethodInvoker(() =>
                    {
                        Process();
                    }));
                else
                {
                    Process();
                }
            }
        }

        private void cboXch_SelectedIndexChanged(object sender, EventArgs e)
        {
            _xi = cboXch.SelectedIndex;
            // A market entry loads its indices; an inactive market shows a message and returns
            // before any list is rebuilt, leaving the previous lists and _token in place.
            if (_xi >= 0 && _xi < UC.GetBrokerMktCount())
            {
                _mid = UC.GetBrokerMktID(_xi);
                if (!UC.IsActiveMarket(_mid))
                {
                    string t = Strings.Strings.Get("Incorrect Parameter ") + '\n' + UC.GetMarketName(_mid) + '\n' + Strings.Strings.Get("market is not active");
                    ConfirmBox.Show(t);
                    return;
                }
                LoadIndex();
            }
            else if (_xi >= UC.GetBrokerMktCount())
            {
                // Watch list entry: the index combo lists watch list names instead of indices, and
                // _mid keeps the previous market's id.
                cboIndex.Items.Clear();
                cboIndex.Items.AddRange(global::WL.WList.GetWL());
            }
            // Only market 1 supplies cash tokens. For any other market the empty list makes
            // CashProcess clear UVol, TVol and TO, while TG and TL keep their earlier contents
            // because GetTopGainerLoser returns early on an empty list.
            var cashToken = new List<int>();
            if (_mid == 1)
            {
                _cashToken = Symbols.SIMap.MappedTokensList(_mid, "CASH");
                // With no cash mapping the handler returns before the history file or rankings are
                // read and before any index is selected.
                if (_cashToken == null)
                {
                    return;
                }
                cashToken.AddRange(_cashToken);
            }
            // The history lists and cash rankings must exist before the index is selected below,
            // because that selection triggers Process, which reads them.
            GetTopStockHistValue();
            CashProcess(cashToken);
            if (cboIndex.Items.Count > 0)
            {
                // Items.Clear resets the selection to -1, so setting 0 raises
                // cboIndex_SelectedIndexChanged and scores the first entry.
                cboIndex.SelectedIndex = 0;
            }
        }

        private void LoadIndex()
        {
            cboIndex.Items.Clear();
            string[] ind = Symbols.SIMap.Indices(_mid, "DEFAULT");
            // Without default indices the combo stays empty and no user indices are added either.
            if (ind == null || ind.Length == 0)
            {
                return;
            }
            cboIndex.Items.AddRange(ind);
            // User indices are appended after the default ones; a null result adds none.
            string[] userind = Symbols.SIMap.Indices(_mid, "USERINDEX");
            if (userind == null)
            {
                return;
            }
            if (cboIndex != null)
            {
                if (userind.Length > 0)
                {
                    foreach (string user in userind)
                    {
                        cboIndex.Items.Add(user);
                    }
                }
            }
        }

        private void cboIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            string index = cboIndex.SelectedItem.ToString();
            // A user-prefixed entry moves the selection one item up. That re-enters this handler
            // with the new item, which loads its tokens, so this call stops there.
            if (index.StartsWith(User.Prefix))
            {
                cboIndex.SelectedIndex = cboIndex.SelectedIndex - 1;
                return;
            }
            List<int> token = new List<int>();
            // A market entry maps the index name to tokens; the watch list entry reads the named
            // list's tokens.
            if (_xi >= 0 && _xi < UC.GetBrokerMktCount())
            {
                token = Symbols.SIMap.MappedTokensList(_mid, index);
            }
            else if (_xi >= UC.GetBrokerMktCount())
            {
                token = global::WL.WList.GetWLItems(index);
            }
            // _token is cleared and refilled rather than replaced, so a null lookup leaves it
            // empty and Process just clears the panel.
            _token.Clear();
            if (token != null)
            {
                foreach (var t in token)
                {
                    _token.Add(t);
                }
            }
            Process();
        }

        private void Process()
        {
            // For each token: reset _score, add a fresh entry, run every scorer, then keep the
            // entry and build a label when the score is positive, or drop the entry otherwise.
            if (_token == null)
            {
                return;
            }
            try
            {
                // Clearing both first means a token that no longer scores loses its label and its
                // hover data.
                _galaxyData.Clear();
                ClearSymbols();
                foreach (var tok in _token)
                {
                    _score = 0;
                    // A token that appears twice in _token ends the whole pass here: later tokens
                    // get no label and the panel is not invalidated.
                    if (_galaxyData.ContainsKey(tok))
                    {
                        return;
                    }
                    _galaxyData.Add(tok, new MktGalaxyData());
                    // Each scorer adds its weight to _score and may set one colour channel to 255:
                    // green for gain or high signals, red for loss or low signals, blue for
                    // announcement, volume and turnover signals. A 52-week high plus an
                    // announcement gives green and blue.
                    Get52WkHighLow(tok);
                    GetTopGainLoss(tok);
                    GetResSupLevel2(tok);
                    GetWkGainLoss(tok);
                    GetMonth1GainLoss(tok);
                    GetYear1GainLoss(tok);
                    GetAnnouncement(tok);
                    GetUVol(tok);
                    GetTVol(tok);
                    GetTo(tok);

                    // A score of zero or less removes the token from _galaxyData, so hovering over
                    // a stale label finds nothing.
                    if (_score <= 0)
                    {
                        if (_galaxyData.ContainsKey(tok))
                        {
                            bool remove = _galaxyData.Remove(tok);
                        }
                    }
                    else
                    {
                        if (_galaxyData.ContainsKey(tok))
                        {
                            _galaxyData[tok].score = _score;
                        }
                        // ProcessData can still skip the label when the score is low.
                        ProcessData(tok);
                    }
                }
                flowLayoutPanel2.Invalidate();
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex, "MktGalaxy.Process");
            }
        }

        private void ClearSymbols()
        {
            // The controls are copied out before Clear so they can be disposed after removal. Each
            // label's own Font and context menu go with it, since ProcessData creates both per
            // label; the shared default font is left alone.
            var old = new Control[flowLayoutPanel2.Controls.Count];
            flowLayoutPanel2.Controls.CopyTo(old, 0);
            flowLayoutPanel2.Controls.Clear();
            foreach (var c in old)
            {
                Font f = c.Font;
                ContextMenuStrip m = c.ContextMenuStrip;
                c.Dispose();
                if (f != null && !ReferenceEquals(f, Control.DefaultFont))
                {
                    f.Dispose();
                }
                if (m != null)
                {
                    m.Dispose();
                }
            }
        }

        private void ProcessData(int tok)
        {
            if (!_galaxyData.ContainsKey(tok))
            {
                return;
            }
            var lblSym = new Label { AutoSize = true, Cursor = Cursors.Hand, Margin = new Padding(15, 5, 0, 0), Tag = tok };
            // Because _alterrow flips on every label, neighbouring labels alternate between top
            // and bottom anchoring within their flow row.
            switch (_alterrow)
            {
                case 0:
                    _alterrow = 1;
                    lblSym.Anchor = AnchorStyles.Top;
                    break;
                case 1:
                    _alterrow = 0;
                    lblSym.Anchor = AnchorStyles.Bottom;
                    break;
            }
            lblSym.MouseEnter += lblSym_MouseEnter;
            lblSym.Click += lblSym_Click;
            // Each label gets its own menu from MkMenu; the hover handler sets the token on the
            // shared generator.
            lblSym.ContextMenuStrip = _cMenuSym.MkMenu();
            // Any red or green flag uses the flags' RGB: a 52-week high plus unusual volume gives
            // (0, 255, 255), and both gain and loss flags give (255, 255, blue). A token with only
            // blue flags shows yellow.
            if (_galaxyData[tok].red == 255 || _galaxyData[tok].green == 255)
            {
                lblSym.ForeColor = Color.FromArgb(_galaxyData[tok].red, _galaxyData[tok].green, _galaxyData[tok].blue);
            }
            else
            {
                lblSym.ForeColor = Color.FromArgb(255, 255, 0);
            }
            // Font size follows the score: above 20 is 26 pt, 16 to 20 is 22 pt, 11 to 15 is 18
            // pt, 6 to 10 is 14 pt, and 4 or 5 is 10 pt. Scores of 1 to 3 keep their data entry
            // but get no label.
            int score = _galaxyData[tok].score;
            if (score > MAXITEM)
            {
                lblSym.Font = new Font("Microsoft Sans Serif", 26, FontStyle.Bold, GraphicsUnit.Point, 0);
            }
            else if (score >= 16 && score <= MAXITEM)
            {
                lblSym.Font = new Font("Microsoft Sans Serif", 22, FontStyle.Bold, GraphicsUnit.Point, 0);
            }
            else if (score >= 11 && score <= 15)
            {
                lblSym.Font = new Font("Microsoft Sans Serif", 18, FontStyle.Bold, GraphicsUnit.Point, 0);
            }
            else if (score >= 6 && score <= 10)
            {
                lblSym.Font = new Font("Microsoft Sans Serif", 14, FontStyle.Bold, GraphicsUnit.Point, 0);
            }
            else if (score >= 4)
            {
                lblSym.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold, GraphicsUnit.Point, 0);
            }
            else
            {
                return;
            }
            lblSym.Text = Symbols.Symbols.Ticker(tok);
            flowLayoutPanel2.Controls.Add(lblSym);
        }

        private void lblSym_Click(object sender, EventArgs e)
        {
            var lb = sender as Label;
            // The token comes from the label's Tag, and a sender that is not a label leaves it 0;
            // the quote window opens only if feature 600 is accepted.
            int tok = 0;
            if (lb != null)
            {
                bool ret = Int32.TryParse(lb.Tag.ToString(), out tok);
            }
            if (!FeatureMaster.Accepted("600"))
            {
                return;
            }
            WorkSpace.Manager.Create("Quote", tok, WindowsBound.Get("Quote"));
        }

        private void lblSym_MouseEnter(object sender, EventArgs e)
        {
            var lb = sender as Label;
            int tok;
            bool ret = Int32.TryParse(lb.Tag.ToString(), out tok);
            // Ignores labels whose token dropped out of the current pass or scored 0.
            if (!_galaxyData.ContainsKey(tok) || _galaxyData[tok].score == 0)
            {
                return;
            }

            string tt = Symbols.Symbols.Name(tok);
            // Each gain and loss pair shares one weight, so the loss text is checked against the
            // gain weight too. Gain text wins over loss text, and a signal whose weight is 0 adds
            // no text even when its flag is set.
            if (_galaxyData[tok].tg && MktGalaxyWeightage.tg > 0)
            {
                tt += " - Top Stock - Turnover";
            }
            else if (_galaxyData[tok].tl && MktGalaxyWeightage.tg > 0)
            {
                tt += " - Lowest Stock - Turnover";
            }

            if (_galaxyData[tok].h52 && MktGalaxyWeightage.h52 > 0)
            {
                tt += " - 52 Week High";
            }
            else if (_galaxyData[tok].l52 && MktGalaxyWeightage.h52 > 0)
            {
                tt += " - 52 Week Low";
            }

            if (_galaxyData[tok].twg && MktGalaxyWeightage.twg > 0)
            {
                tt += " - 1 Week Gainers";
            }
            else if (_galaxyData[tok].twl && MktGalaxyWeightage.twg > 0)
            {
                tt += " - 1 Week Losers";
            }

            if (_galaxyData[tok].tm1g && MktGalaxyWeightage.tm1g > 0)
            {
                tt += " - 1 Month Gainers";
            }
            else if (_galaxyData[tok].tm1l && MktGalaxyWeightage.tm1g > 0)
            {
                tt += " - 1 Month Losers";
            }

            if (_galaxyData[tok].ty1g && MktGalaxyWeightage.ty1g > 0)
            {
                tt += " - 1 Year Gainers";
            }
            else if (_galaxyData[tok].ty1l && MktGalaxyWeightage.ty1g > 0)
            {
                tt += " - 1 Year Losers";
            }

            if (_galaxyData[tok].rl2 && MktGalaxyWeightage.rl2 > 0)
            {
                tt += " - Resistance Level 2";
            }
            else if (_galaxyData[tok].sl2 && MktGalaxyWeightage.rl2 > 0)
            {
                tt += " - Support Level 2";
            }

            if (_galaxyData[tok].ann && MktGalaxyWeightage.ann > 0)
            {
                tt += " - Announcement";
            }

            if (_galaxyData[tok].uVol && MktGalaxyWeightage.uVol > 0)
            {
                tt += " - Unusual Volume";
            }

            if (_galaxyData[tok].tVol && MktGalaxyWeightage.tVol > 0)
            {
                tt += " - High Volume";
            }

            if (_galaxyData[tok].tTO && MktGalaxyWeightage.tTO > 0)
            {
                tt += " - Turnover";
            }

            // Besides setting the tooltip, hovering sets this token on the menu generator and
            // raises panelSetToken with it for other panels.
            _tt.SetToolTip(lb, tt);
            _cMenuSym.selectedToken = tok;
            EventManager.Invoke("panelSetToken", tok);
        }

        private void GetTopStockHistValue()
        {
            // A missing file returns before the lists are cleared, so they keep the previous
            // market's tickers; an empty decompressed file returns after clearing, leaving them
            // empty.
            string fileName = _path + _mid + ".CSV";
            if (!System.IO.File.Exists(fileName))
            {
                return;
            }
            try
            {
                WG.Clear();
                M1G.Clear();
                Y1G.Clear();
                WL.Clear();
                M1L.Clear();
                Y1L.Clear();
                byte[] bytes = System.IO.File.ReadAllBytes(fileName);
                string fcontent = Compression.Decompress(bytes);
                if (fcontent == null || fcontent.Trim() == "")
                {
                    return;
                }
                // The content splits into sections on its separator, and at least 21 are needed
                // because the last one read is index 20. Sections 2, 4, 6, 8, 18 and 20 feed week,
                // month and year gainers and losers.
                var lines = fcontent.Split(new[] { "__XPACK87__" }, StringSplitOptions.RemoveEmptyEntries);
                if (lines.Length < 21)
                {
                    return;
                }
                // Each section splits into rows, and a section is used only with 21 or more rows:
                // row 0 is skipped and rows 1 to 20 are read. A row needs at least four comma
                // fields, and its field 1 is added once as the ticker the scorers compare with
                // Symbols.Ticker.
                var wg = lines[2].Split(new[] { "`#`" }, StringSplitOptions.RemoveEmptyEntries);
                var wl = lines[4].Split(new[] { "`#`" }, StringSplitOptions.RemoveEmptyEntries);
                var m1g = lines[6].Split(new[] { "`#`" }, StringSplitOptions.RemoveEmptyEntries);
                var m1l = lines[8].Split(new[] { "`#`" }, StringSplitOptions.RemoveEmptyEntries);
                var y1g = lines[18].Split(new[] { "`#`" }, StringSplitOptions.RemoveEmptyEntries);
                var y1l = lines[20].Split(new[] { "`#`" }, StringSplitOptions.RemoveEmptyEntries);
                if (wg.Length >= 21)
                {
                    for (int i = 1; i <= MAXITEM; i++)
                    {
                        var val = wg[i].Split(',');
                        if (val.Length >= 4)
                        {
                            if (!WG.Contains(val[1]))
                            {
                                WG.Add(val[1]);
                            }
                        }
                    }
                }
                if (wl.Length >= 21)
                {
                    for (int i = 1; i <= MAXITEM; i++)
                    {
                        var val = wl[i].Split(',');
                        if (val.Length >= 4)
                        {
                            if (!WL.Contains(val[1]))
                            {
                                WL.Add(val[1]);
                            }
                        }
                    }
                }
                if (m1g.Length >= 21)
                {
                    for (int i = 1; i <= MAXITEM; i++)
                    {
                        var val = m1g[i].Split(',');
                        if (val.Length >= 4)
                        {
                            if (!M1G.Contains(val[1]))
                            {
                                M1G.Add(val[1]);
                            }
                        }
                    }
                }
                if (m1l.Length >= 21)
                {
                    for (int i = 1; i <= MAXITEM; i++)
                    {
                        var val = m1l[i].Split(',');
                        if (val.Length >= 4)
                        {
                            if (!M1L.Contains(val[1]))
                            {
                                M1L.Add(val[1]);
                            }
                        }
                    }
                }
                if (y1g.Length >= 21)
                {
                    for (int i = 1; i <= MAXITEM; i++)
                    {
                        var val = y1g[i].Split(',');
                        if (val.Length >= 4)
                        {
                            if (!Y1G.Contains(val[1]))
                            {
                                Y1G.Add(val[1]);
                            }
                        }
                    }
                }
                // A short year-loser section returns early; since it is the last list, nothing
                // else is skipped.
                if (y1l.Length < 21)
                {
                    return;
                }
                for (int i = 1; i <= MAXITEM; i++)
                {
                    var val = y1l[i].Split(',');
                    if (val.Length >= 4)
                    {
                        if (!Y1L.Contains(val[1]))
                        {
                            Y1L.Add(val[1]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);
            }
        }

        private void CashProcess(List<int> cashToken)
        {
            if (cashToken == null)
            {
                return;
            }
            // tl8 collects tokens of the EQ series that have volume; only these are ranked for top
            // gainers and losers.
            var tl8 = new List<int>();
            UVol.Clear();
            TVol.Clear();
            TO.Clear();
            foreach (var tok in cashToken)
            {
                int vol = GetVol(tok);
                if (vol > 0)
                {
                    if (Data.Symbol.Value(tok, "SERIES") == "EQ")
                    {
                        tl8.Add(tok);
                    }
                    float a;
                    // The 5-day average volume is read through its text form; a failed parse
                    // leaves 0 and the token is not tested for unusual volume.
                    bool ret4 = float.TryParse(ExData.LiveScannerData.GetAvgDailyVol5(tok).ToString(), out a);
                    if (a > 0)
                    {
                        // Unusual means volume above 1.5 times the average: with an average of
                        // 1,000, 1,600 qualifies and 1,400 does not.
                        float twicevol = a * 1.5f;
                        if (vol > twicevol)
                        {
                            if (!UVol.Contains(tok))
                            {
                                UVol.Add(tok);
                            }
                        }
                    }
                    // Every token with volume joins TVol and every token with turnover joins TO;
                    // the ranking calls below sort and trim both.
                    if (!TVol.Contains(tok))
                    {
                        TVol.Add(tok);
                    }
                }

                double tval = GetTVal(tok);
                if (tval > 0)
                {
                    if (!TO.Contains(tok))
                    {
                        TO.Add(tok);
                    }
                }
            }
            // The ranking runs after the loop because each method sorts and trims a complete list.
            GetTopGainerLoser(tl8);
            GetUnusualVol();
            GetTopVolume();
            GetTurnOver();
        }

        private void GetTopGainerLoser(List<int> cmptok)
        {
            if (cmptok == null || cmptok.Count <= 0)
            {
                return;
            }
            cmptok.Sort((x, y) => GetChangePC(y).CompareTo(GetChangePC(x)));
            TG.Clear();
            TL.Clear();
            // After sorting by % change, the first `limit` tokens are gainer candidates and the last
            // `limit` are loser candidates. A sign check keeps falling stocks out of TG and rising
            // stocks out of TL. With fewer than 20 tokens, both windows cover the same tokens.
            int limit = cmptok.Count <= MAXITEM ? cmptok.Count : MAXITEM;
            for (int i = 0; i < limit; i++)
            {
                if (i < cmptok.Count)
                {
                    if (GetChangePC(cmptok[i]) >= 0)
                    {
                        TG.Add(cmptok[i]);
                    }
                }
            }
            int end = cmptok.Count - 1;
            for (int i = end; i >= cmptok.Count - limit; i--)
            {
                if (i < cmptok.Count)
                {
                    if (GetChangePC(cmptok[i]) < 0)
                    {
                        TL.Add(cmptok[i]);
                    }
                }
            }
        }

        private void GetUnusualVol()
        {
            if (UVol == null || UVol.Count <= 0)
            {
                return;
            }
            _st.InsertionSort(UVol, CompareUVol);
            // Sorted by volume, largest first, then everything past the first 20 is removed; with
            // 25 items, RemoveRange(20, 5) drops the last five.
            if (UVol.Count > MAXITEM)
            {
                UVol.RemoveRange(UVol.Count - (UVol.Count - MAXITEM), UVol.Count - MAXITEM);
            }
        }

        private int CompareUVol(int x, int y)
        {
            int xvol = GetVol(x);
            int yvol = GetVol(y);
            int ret;
            // Comparing y to x sorts largest first; the text round trip returns the same
            // comparison value.
            bool ret2 = Int32.TryParse(yvol.CompareTo(xvol).ToString(), out ret);
            return ret;
        }

        private void GetTopVolume()
        {
            if (TVol == null || TVol.Count <= 0)
            {
                return;
            }
            // Same ranking as GetUnusualVol but over every token with volume, so a token can be in
            // both lists.
            _st.InsertionSort(TVol, CompareVol);
            if (TVol.Count > MAXITEM)
            {
                TVol.RemoveRange(TVol.Count - (TVol.Count - MAXITEM), TVol.Count - MAXITEM);
            }
        }

        private static int CompareVol(int x, int y)
        {
            int xvol = GetVol(x);
            int yvol = GetVol(y);
            int ret;
            bool ret2 = Int32.TryParse(yvol.CompareTo(xvol).ToString(), out ret);
            return ret;
        }

        /// <summary>
        /// The change percent from the last price and the close, as the data layer's PC works it
        /// out before it formats it with a hidden format, whose text does not parse (and loses the
        /// "-" of a fall under half a percent). No price or close gives 0.
        /// </summary>
        private static double GetChangePC(int tok)
        {
            double price, close;
            if (!Double.TryParse(Data.Symbol.Value(tok, "PRICE"), out price) || price == 0
                || !Double.TryParse(Data.Symbol.Value(tok, "CLOSE"), out close) || close == 0)
            {
                return 0;
            }
            // A price of 102 against a close of 100 gives 2; a price of 99.5 gives -0.5 with its
            // sign kept.
            return (price - close) / close * 100;
        }

        private static int GetVol(int tok)
        {
            int vol;
            // A missing or unparsable volume gives 0, so CashProcess skips the token and sorting
            // puts it last.
            bool ret = Int32.TryParse(Data.Symbol.Value(tok, "VOL"), out vol);
            return vol;
        }

        private void GetTurnOver()
        {
            if (TO == null || TO.Count <= 0)
            {
                return;
            }
            // Ranked by TVAL, largest first, and trimmed to 20 the same way.
            _st.InsertionSort(TO, CompareTVal);
            if (TO.Count > MAXITEM)
            {
                TO.RemoveRange(TO.Count - (TO.Count - MAXITEM), TO.Count - MAXITEM);
            }
        }

        private int CompareTVal(int x, int y)
        {
            double xval = GetTVal(x);
            double yval = GetTVal(y);
            int ret;
            // Reversed operands make the sort put the largest traded value first.
            bool ret2 = Int32.TryParse(yval.CompareTo(xval).ToString(), out ret);
            return ret;
        }

        private static double GetTVal(int tok)
        {
            double tval;
            // A missing or unparsable traded value gives 0, which keeps the token out of TO.
            bool ret = Double.TryParse(Data.Symbol.Value(tok, "TVAL"), out tval);
            return tval;
        }

        private void Get52WkHighLow(int tok)
        {
            double ltp;
            // The day's HIGH field is what gets compared with the 52-week range. A 52-week high
            // that fails to parse stays zero and is not compared.
            bool ret1 = Double.TryParse(Data.Symbol.Value(tok, "HIGH"), out ltp);
            if (ltp <= 0)
            {
                return;
            }
            double high;
            bool ret2 = Double.TryParse(ExData.LiveScannerData.GetW52High(tok), out high);
            double low;
            bool ret3 = Double.TryParse(ExData.LiveScannerData.GetW52Low(tok), out low);
            // With neither bound known, the token is not tested.
            if (high <= 0 && low <= 0)
            {
                return;
            }
            // Only a day's high above a known 52-week high counts: 510 against 500 sets h52 and
            // green. A low bound of 0 never matches because the day's high is positive. Both
            // outcomes add the h52 weight.
            if (high > 0 && ltp > high)
            {
                if (_galaxyData.ContainsKey(tok))
                {
                    _galaxyData[tok].h52 = true;
                    _galaxyData[tok].green = 255;
                    _score += MktGalaxyWeightage.h52;
                }
            }
            else if (ltp < low)
            {
                if (_galaxyData.ContainsKey(tok))
                {
                    _galaxyData[tok].l52 = true;
                    _galaxyData[tok].red = 255;
                    _score += MktGalaxyWeightage.h52;
                }
            }
        }

        private void GetTopGainLoss(int tok)
        {
            // Membership in TG or TL, ranked when the exchange was picked, sets the flag, and both
            // add the tg weight; the sign checks in GetTopGainerLoser keep a token out of both
            // lists at once.
            if (TG != null)
            {
                if (TG.Contains(tok))
                {
                    if (_galaxyData.ContainsKey(tok))
                    {
                        _galaxyData[tok].tg = true;
                        _galaxyData[tok].green = 255;
                        _score += MktGalaxyWeightage.tg;
                    }
                }
            }
            if (TL != null)
            {
                if (TL.Contains(tok))
                {
                    if (_galaxyData.ContainsKey(tok))
                    {
                        _galaxyData[tok].tl = true;
                        _galaxyData[tok].red = 255;
                        _score += MktGalaxyWeightage.tg;
                    }
                }
            }
        }

        private void GetResSupLevel2(int tok)
        {
            float ltp;
            // Takes the day's HIGH, like Get52WkHighLow, and compares it with level-2 resistance
            // and support read from daily data for the ticker joined with its series.
            bool ret = Single.TryParse(Data.Symbol.Value(tok, "HIGH"), out ltp);
            if (ltp <= 0)
            {
                return;
            }
            string ticker = Symbols.Symbols.Ticker(tok);
            string series = Symbols.Symbols.Series(tok);
            string symbol = ticker + series;
            float resLevel1 = ExData.EODDatas.GetRSValues(Symbols.Symbols.MarketID(tok), symbol, "RL2", 'D', tok);
            float supLevel1 = ExData.EODDatas.GetRSValues(Symbols.Symbols.MarketID(tok), symbol, "SL2", 'D', tok);
            // Above resistance sets rl2 and green; otherwise, below support sets sl2 and red. Both
            // add the rl2 weight.
            if (ltp > resLevel1)
            {
                if (_galaxyData.ContainsKey(tok))
                {
                    _galaxyData[tok].rl2 = true;
                    _galaxyData[tok].green = 255;
                    _score += MktGalaxyWeightage.rl2;
                }
            }
            else if (ltp < supLevel1)
            {
                if (_galaxyData.ContainsKey(tok))
                {
                    _galaxyData[tok].sl2 = true;
                    _galaxyData[tok].red = 255;
                    _score += MktGalaxyWeightage.rl2;
                }
            }
        }

        private void GetWkGainLoss(int tok)
        {
            // Matched by ticker against the history file's week lists; the gainer check comes
            // first, so a ticker in both lists counts only as a gainer.
            string ticker = Symbols.Symbols.Ticker(tok);
            if (WG.Contains(ticker))
            {
                if (_galaxyData.ContainsKey(tok))
                {
                    _galaxyData[tok].twg = true;
                    _galaxyData[tok].green = 255;
                    _score += MktGalaxyWeightage.twg;
                }
            }
            else if (WL.Contains(ticker))
            {
                if (_galaxyData.ContainsKey(tok))
                {
                    _galaxyData[tok].twl = true;
                    _galaxyData[tok].red = 255;
                    _score += MktGalaxyWeightage.twg;
                }
            }
        }

        private void GetMonth1GainLoss(int tok)
        {
            // Same matching as GetWkGainLoss against the month lists, with gainers checked first.
            string ticker = Symbols.Symbols.Ticker(tok);
            if (M1G.Contains(ticker))
            {
                if (_galaxyData.ContainsKey(tok))
                {
                    _galaxyData[tok].tm1g = true;
                    _galaxyData[tok].green = 255;
                    _score += MktGalaxyWeightage.tm1g;
                }
            }
            else if (M1L.Contains(ticker))
            {
                if (_galaxyData.ContainsKey(tok))
                {
                    _galaxyData[tok].tm1l = true;
                    _galaxyData[tok].red = 255;
                    _score += MktGalaxyWeightage.tm1g;
                }
            }
        }

        private void GetYear1GainLoss(int tok)
        {
            // Same matching against the year lists; a ticker in both lists counts only as a
            // gainer.
            string ticker = Symbols.Symbols.Ticker(tok);
            if (Y1G.Contains(ticker))
            {
                if (_galaxyData.ContainsKey(tok))
                {
                    _galaxyData[tok].ty1g = true;
                    _galaxyData[tok].green = 255;
                    _score += MktGalaxyWeightage.ty1g;
                }
            }
            else if (Y1L.Contains(ticker))
            {
                if (_galaxyData.ContainsKey(tok))
                {
                    _galaxyData[tok].ty1l = true;
                    _galaxyData[tok].red = 255;
                    _score += MktGalaxyWeightage.ty1g;
                }
            }
        }

        private void GetAnnouncement(int tok)
        {
            // Sets only blue, so an announcement on its own leaves the label yellow in
            // ProcessData.
            bool ann = Anns.Announcements.IsAnnouncement(tok);
            if (!ann)
            {
                return;
            }
            if (!_galaxyData.ContainsKey(tok))
            {
                return;
            }
            _galaxyData[tok].ann = true;
            _galaxyData[tok].blue = 255;
            _score += MktGalaxyWeightage.ann;
        }

        private void GetUVol(int tok)
        {
            // UVol, TVol and TO come from the cash ranking done at the last exchange change, so
            // this and the two methods below test that snapshot, not live volume.
            if (UVol == null)
            {
                return;
            }
            if (!UVol.Contains(tok))
            {
                return;
            }
            if (!_galaxyData.ContainsKey(tok))
            {
                return;
            }
            _galaxyData[tok].uVol = true;
            _galaxyData[tok].blue = 255;
            _score += MktGalaxyWeightage.uVol;
        }

        private void GetTVol(int tok)
        {
            // Membership in the top-volume list sets tVol and blue and adds the tVol weight.
            if (TVol == null)
            {
                return;
            }
            if (!TVol.Contains(tok))
            {
                return;
            }
            if (!_galaxyData.ContainsKey(tok))
            {
                return;
            }
            _galaxyData[tok].tVol = true;
            _galaxyData[tok].blue = 255;
            _score += MktGalaxyWeightage.tVol;
        }

        private void GetTo(int tok)
        {
            // Membership in the top-turnover list sets tTO and blue and adds the tTO weight.
            if (TO == null)
            {
                return;
            }
            if (!TO.Contains(tok))
            {
                return;
            }
            if (!_galaxyData.ContainsKey(tok))
            {
                return;
            }
            _galaxyData[tok].tTO = true;
            _galaxyData[tok].blue = 255;
            _score += MktGalaxyWeightage.tTO;
        }
    }
}
