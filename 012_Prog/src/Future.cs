/*
 * Shows a grid (FrmAllMarket) of the futures under one symbol and lets the user switch symbol by
 * typing with autocomplete, by using a selection dialog, or through a quote-menu event. OnLoad
 * fills the autocomplete list, writes the symbol text, then LoadProcess builds futoken through
 * UnderLeyingTokenFuture and docks a new grid into panel1. Typing or OK resolves temptok, drops
 * the old token from Data.DataReq.BestFutDic and rebuilds the grid, while SymbolChanged refreshes
 * the existing grid through ChangeProcess. BestFutDic is shared, and this control adds its token
 * when the futures list qualifies and removes it on change and on handle destruction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;


using Core;
using Controls;

namespace Prog
{
    public class Future : UserControl
    {
        /// <summary>
        /// When true, LoadProcess puts the caption on the grid and hides panel2, the bottom bar
        /// holding the symbol box and buttons. Only the two-flag constructor sets it.
        /// </summary>
        readonly bool IsWorkSpace = false;
        /// <summary>
        /// When true, UnderLeyingTokenFuture puts the symbol's own token first in futoken, ahead of
        /// its futures. The other constructors leave it true.
        /// </summary>
        readonly bool IsAssertToken = true;
        /// <summary>
        /// Token list given to the grid. UnderLeyingTokenFuture clears and refills this same
        /// instance rather than replacing it.
        /// </summary>
        readonly List<int> futoken = new List<int>();        
        /// <summary>
        /// Map from symbol text to token, replaced by Symbols.ScripTokenList in AutoFillSymbols.
        /// LostFocus looks it up with trimmed upper-case text, so only keys in that form match.
        /// </summary>
        Dictionary<string, int> AllSymList = new Dictionary<string, int>();
        /// <summary>
        /// Passed to the FrmAllMarket constructor; every symbol change resets it to 0.
        /// </summary>
        private int fut;
        private string name;
        private FrmAllMarket obj;
        /// <summary>
        /// Symbol shown, and the key this control uses in BestFutDic. UnderLeyingTokenFuture may
        /// replace it with an underlying token.
        /// </summary>
        private int token;
        /// <summary>
        /// Pending token chosen by typing or by the dialog; symchgprocess copies it into token. It
        /// is 0 when typed text matched no symbol.
        /// </summary>
        private int temptok;
        private string title;
        string txtsym = "";
        /// <summary>
        /// Upper-case text last written by the selection dialog. While the box still shows it,
        /// temptok keeps the token that the dialog chose.
        /// </summary>
        string seltext = null;
        IContainer components;
        
        public Future(bool isworkspace, bool isassert)
        {
            this.IsWorkSpace = isworkspace;
            this.IsAssertToken = isassert;
            Init();
            EventManager.Add(CynerelMenuId.QuoteMenu, new EventManager.CommandEventHandler(SymbolChanged));
        }

        public Future(int t, int f, string n)
        {
            this.token = t;
            this.fut = f;
            this.name = n;
            Init();
        }

        public Future()
        {
            Init();
        }
        /// <summary>
        /// Commits temptok as the new symbol and rebuilds the grid. A temptok of 0 still gets past
        /// LoadProcess's token &lt; 0 check.
        /// </summary>
        void symchgprocess()
        {
            token = temptok;
            fut = 0;
            name = Symbols.Symbols.Ticker(temptok);
            // LoadProcess adds a fresh grid, so the old one is taken out of panel1 first.
            this.panel1.Controls.Clear();
            LoadProcess();
        }
        /// <summary>
        /// Applies the pending symbol. A pending token in the EXCH_COMEX series only shows a
        /// message and changes nothing.
        /// </summary>
        void btnOK_Click(object sender, EventArgs e)
        {
            if (panel1 == null)
            {
                panel1.Controls.Add(obj);
            }
            string exch = Symbols.Symbols.Series(temptok);
            if (exch == CynerelCoreConstants.EXCH_COMEX)
            {
                DialogResult a = ConfirmBox.Show(CynerelLangPackConstants.STR_REF7872, ConfirmBox.Buttons.OK, ConfirmBox.Icons.Information);
                return;
            }
            // RemoveToken must run while token still holds the old symbol, before symchgprocess
            // overwrites it.
            RemoveToken();
            // Called directly so that text typed without leaving the box is resolved into temptok
            // before the commit.
            txtSymbol_LostFocus(sender, e);
            symchgprocess();
        }

        /// <summary>
        /// Lets the user pick a symbol from a dialog. It only sets temptok and the box text, and OK
        /// or Enter applies the choice.
        /// </summary>
        void btnSymSelection_Click(object sender, EventArgs e)
        {
            SDlg.SymbolsSelectionDialog fuc = SDlg.SymbolsSelectionDialog.Instance(true);
            if (fuc.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            temptok = fuc.Token;
            string exch = Symbols.Symbols.Series(temptok);
            string marketname = Symbols.Symbols.MarketName(temptok);
            // The display text has an opening parenthesis but no closing one, which matches
            // LoadSetTxtValue. LostFocus keeps the chosen token while the box still shows this text.
            this.txtSymbol.Text = string.Concat(new string[] { fuc.TickerName, " (", exch, ":", marketname });
            seltext = this.txtSymbol.Text.Trim().ToUpper();
            // Moving focus raises LostFocus on the box, which keeps temptok because the text
            // equals seltext.
            bool a = btnOK.Focus();
        }
        /// <summary>
        /// Enter follows the same path as OK but skips the EXCH_COMEX check.
        /// </summary>
        void txtSymbol_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                RemoveToken();
                txtSymbol_LostFocus(sender, e);
                symchgprocess();
            }
        }
        void txtSymbol_GotFocus(object sender, EventArgs e)
        {
            this.txtSymbol.SelectAll();
        }
        /// <summary>
        /// Resolves the box text into temptok. Empty text leaves temptok as it was, and text equal
        /// to seltext keeps the dialog's token. A known symbol sets temptok and moves focus to OK.
        /// Any other text sets temptok to 0, so typing an unlisted symbol then pressing OK commits
        /// token 0.
        /// </summary>
        void txtSymbol_LostFocus(object sender, EventArgs e)
        {
            txtsym = txtSymbol.Text.Trim().ToUpper();
            if (1 > txtsym.Length) { return; }
            if (txtsym == seltext) { return; }
            if (AllSymList != null)
            {
                if (AllSymList.ContainsKey(txtsym))
                {
                    temptok = AllSymList[txtsym];
                    bool a = btnOK.Focus();
                    return;
                }
            }
            temptok = 0;
        }
        /// <summary>
        /// Loads every symbol key into the text box's autocomplete source. A null or empty list
        /// adds nothing, and any exception is logged and swallowed. AllSymList may end up null,
        /// which LostFocus guards against.
        /// </summary>
        void AutoFillSymbols()
        {
            try
            {
                AllSymList = Symbols.Symbols.ScripTokenList;
                if (AllSymList != null)
                {
                    if (AllSymList.Count == 0)
                    {
                        return;
                    }
                }
                else { return; }
                string[] sugg = new string[AllSymList.Count];
                int kj = 0;
                foreach (string tticker in AllSymList.Keys)
                {
                    sugg[kj] = tticker;
                    kj = kj + 1;
                }
                this.txtSymbol.AutoCompleteCustomSource.AddRange(sugg);
            }
            catch (Exception em)
            {
                AppLogs.Logs.Write(em, CynerelLangPackConstants.STR_REF1392);
            }
        }
        /// <summary>
        /// Removes this control's current token from the shared BestFutDic if the dictionary exists
        /// and holds it.
        /// </summary>
        void RemoveToken()
        {
            if (Data.DataReq.BestFutDic != null)
            {
                if (Data.DataReq.BestFutDic.ContainsKey(token))
                {
                    bool a = Data.DataReq.BestFutDic.Remove(token);
                }
            }
        }
        /// <summary>
        /// Writes the display text for token. For the EXCH_COMEX series a language-pack string
        /// takes the place of the series code.
        /// </summary>
        void LoadSetTxtValue()
        {
            string exch = Symbols.Symbols.Series(token);
            if (exch == CynerelCoreConstants.EXCH_COMEX)
            {
                this.txtSymbol.Text = Symbols.Symbols.Name(token)
                    + " (" + CynerelLangPackConstants.STR_REF1540
                    + ":" + Symbols.Symbols.MarketName(token);
            }
            else
            {
                this.txtSymbol.Text = string.Concat(new string[]
                    {
                        Symbols.Symbols.Name(token)
                        , " (", exch
                        , ":", Symbols.Symbols.MarketName(token)
                    });
            }
        }

        /// <summary>
        /// Every constructor calls this. The OK and selection-button clicks are wired inside
        /// InitializeComponent, and the rest are wired here.
        /// </summary>
        void Init()
        {
            InitializeComponent();
            this.txtSymbol.GotFocus += new EventHandler(this.txtSymbol_GotFocus);
            txtSymbol.LostFocus += new EventHandler(this.txtSymbol_LostFocus);
            this.txtSymbol.KeyUp += new KeyEventHandler(this.txtSymbol_KeyUp);
            btnAddtoWL.Click += new EventHandler(this.btnAddtoWL_Click);
        }

        /// <summary>
        /// Quote-menu handler. It first removes the current token from BestFutDic, so even a null
        /// or invalid argument unregisters it. TryParse writes straight into token, so unparsable
        /// text leaves it 0 and the method stops. For "1234", token becomes 1234, fut 0, and
        /// ChangeProcess updates the existing grid instead of rebuilding it.
        /// </summary>
        void SymbolChanged(object obj)
        {
            if (Data.DataReq.BestFutDic != null)
            {
                if (Data.DataReq.BestFutDic.ContainsKey(this.token))
                {
                    bool a = Data.DataReq.BestFutDic.Remove(this.token);
                }
            }
            if (obj == null)
            {
                return;
            }
            try
            {
                bool t = int.TryParse(obj.ToString(), out this.token);
                if (this.token < 1)
                {
                    return;
                }
                this.fut = 0;
                this.name = Symbols.Symbols.Ticker(this.token);
                this.ChangeProcess();
            }
            catch (Exception e)
            {
                AppLogs.Logs.Write(e, CynerelLangPackConstants.STR_REF1534);
            }
        }
        /// <summary>
        /// Refreshes an already built grid. It does nothing before OnLoad has created obj. It
        /// renames the caption, pushes a new futoken to the grid, and re-registers the token in
        /// BestFutDic when the list has more than two entries and the entry at index 1 is a valid
        /// trade token.
        /// </summary>
        void ChangeProcess()
        {
            if (token < 1 || obj == null) { return; }
            string title = CynerelLangPackConstants.STR_REF1546 + " - " + name;
            this.Text = title;
            obj.SetCaption(title, CynerelCoreConstants.CUCC);
            if (obj != null)
            {
                UnderLeyingTokenFuture(false);
            }
            if (futoken != null)
            {
                if (futoken.Count > 2)
                {
                    if (Data.DataReq.CheckValidTradeToken(futoken[1])
                        && (Data.DataReq.BestFutDic != null))
                    {
                        if (false == Data.DataReq.BestFutDic.ContainsKey(this.token))
                        {
                            Data.DataReq.BestFutDic.Add(this.token, false);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Autocomplete is filled before the text is set. LoadSetTxtValue must run before
        /// LoadProcess, because UnderLeyingTokenFuture may replace token with its underlying token.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            AutoFillSymbols();
            LoadSetTxtValue();
            LoadProcess();
            if (this.txtSymbol.Text.Length < 3)
            {
                this.txtSymbol.Clear();
            }
            bool a = this.txtSymbol.Focus();
        }
        /// <summary>
        /// Builds a new grid for token and sets the title on this control and its parent form. The
        /// token goes into BestFutDic when futoken has more than two entries and the entry at index
        /// 2 is a valid trade token. Each call logs a feature count.
        /// </summary>
        void LoadProcess()
        {
            if (token < 0) { return; }
            title = CynerelLangPackConstants.STR_REF1546 + " - " + name;
            this.Text = title;
            if (this.ParentForm != null)
            {
                this.ParentForm.Text = title;
            }
            // Runs with isfirst true, so nothing is pushed to the old grid. The new grid below is
            // constructed from the refreshed list.
            UnderLeyingTokenFuture(true);
            if (futoken != null)
            {
                if (futoken.Count > 2)
                {
                    if (Data.DataReq.CheckValidTradeToken(futoken[2])
                        && (Data.DataReq.BestFutDic != null))
                    {
                        if (false == Data.DataReq.BestFutDic.ContainsKey(this.token))
                        {
                            Data.DataReq.BestFutDic.Add(this.token, false);
                        }
                    }
                }
            }
            obj = new FrmAllMarket(futoken, fut, CynerelCoreConstants.CUCC);
            obj.Dock = DockStyle.Fill;
            obj._tbl.IsDragDropEnable = true;
            if (IsWorkSpace)
            {
                obj.SetCaption(title, CynerelCoreConstants.CUCC);
                this.panel2.Visible = false;
            }
            panel1.Controls.Add(obj);
            AppLogs.Logs.WriteFeatureCount(CynerelLangPackConstants.STR_REF1457);
        }
        /// <summary>
        /// Rebuilds futoken for token. An EXCH_COMEX token is first replaced by its parsed
        /// underlying token, so later BestFutDic keys use that token, and a failed parse makes it
        /// 0. Example: IsAssertToken true, token 10, futures [11, 12] gives [10, 11, 12], whose
        /// count of 3 passes the later more-than-two checks. A null or empty futures list leaves
        /// futoken empty, even without the symbol itself.
        /// </summary>
        void UnderLeyingTokenFuture(bool isfirst)
        {
            if (Symbols.Symbols.Series(token) == CynerelCoreConstants.EXCH_COMEX)
            {
                bool a = int.TryParse(Symbols.Symbols.UnderLyingToken(token), out this.token);
            }
            List<int> fu = Symbols.Symbols.UnderlyingFutures(this.token);
            if (fu != null)
            {
                if (fu.Count > 0)
                {
                    futoken.Clear();
                    if (IsAssertToken == true)
                    {
                        futoken.Add(this.token);
                    }
                    foreach (int s in fu)
                    {
                        futoken.Add(s);
                    }
                }
                else
                {
                    futoken.Clear();
                }
            }
            else
            {
                futoken.Clear();
            }
            // Only a refresh of an existing grid pushes the list. A first load hands it to the new
            // grid instead.
            if (isfirst == false)
            {
                if (this.obj != null)
                {
                    this.obj.AddWLItems(this.futoken);
                }
            }
        }
        /// <summary>
        /// Adds the current futures list to a watchlist. An empty list shows a message, and a blank
        /// watchlist name ends without the second dialog.
        /// </summary>
        void btnAddtoWL_Click(object sender, EventArgs e)
        {
            if (futoken == null || futoken.Count < 1)
            {
                DialogResult result = ConfirmBox.Show(CynerelLangPackConstants.STR_REF1415);
                return;
            }
            SelectWatchListDialog sel = new SelectWatchListDialog(true);
            if (sel.ShowDialog() == DialogResult.OK)
            {
                string wlName = sel.SelectedWLName;
                if (string.IsNullOrWhiteSpace(wlName)) { return; }
                SymbolsSelection fu = new SymbolsSelection(futoken, wlName);
                DialogResult result = fu.ShowDialog();
            }
        }

        /// <summary>
        /// Unregisters the token from BestFutDic and unsubscribes the quote-menu handler. A new
        /// delegate for the same method and target compares equal to the one added.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {            
            RemoveToken();
            EventManager.Remove(CynerelMenuId.QuoteMenu, new EventManager.CommandEventHandler(SymbolChanged));            
            base.OnHandleDestroyed(e);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            this.panel1 = new CPanel();
            this.panel2 = new CPanel();
            this.btnAddtoWL = new Button();
            this.tableLayoutPanel1 = new CTableLayoutPanel();
            this.btnOK = new Button();
            this.btnSymSelection = new Button();
            this.txtSymbol = new TextBox();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 			
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(631, 284);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            this.panel2.Controls.Add(this.btnAddtoWL);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 284);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(631, 32);
            this.panel2.TabIndex = 0;
            // 
            // btnAddtoWL
            // 
            this.btnAddtoWL.Anchor = AnchorStyles.Right;
            this.btnAddtoWL.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnAddtoWL.Location = new Point(520, 3);
            this.btnAddtoWL.Name = "btnAddtoWL";
            this.btnAddtoWL.Size = new System.Drawing.Size(106, 25);
            this.btnAddtoWL.TabIndex = 0;
            this.btnAddtoWL.Text = "Add to Watchlist";
            this.btnAddtoWL.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45F));
            this.tableLayoutPanel1.Controls.Add(this.txtSymbol, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSymSelection, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnOK, 2, 0);
            this.tableLayoutPanel1.Location = new Point(228, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(290, 29);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Left)));
            this.btnOK.Location = new Point(248, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(39, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnSymSelection
            // 
            this.btnSymSelection.Anchor = ((AnchorStyles)((AnchorStyles.Right)));
            this.btnSymSelection.Location = new Point(218, 3);
            this.btnSymSelection.Name = "btnSymSelection";
            this.btnSymSelection.Size = new System.Drawing.Size(24, 23);
            this.btnSymSelection.TabIndex = 1;
            this.btnSymSelection.Text = "..";
            this.btnSymSelection.UseVisualStyleBackColor = true;
            this.btnSymSelection.Click += new EventHandler(this.btnSymSelection_Click);
            // 
            // txtSymbol
            // 
            this.txtSymbol.Anchor = ((AnchorStyles)((AnchorStyles.Right)));
            this.txtSymbol.AutoCompleteMode = AutoCompleteMode.Suggest;
            this.txtSymbol.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.txtSymbol.CharacterCasing = CharacterCasing.Upper;
            this.txtSymbol.Location = new Point(15, 4);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(197, 20);
            this.txtSymbol.TabIndex = 2;
            // 
            // Future
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "Future";
            this.Size = new System.Drawing.Size(631, 316);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// panel1 hosts the grid; panel2 is the bottom bar with the symbol box, selection button,
        /// OK and watchlist button.
        /// </summary>
        CPanel panel1;
        CPanel panel2;
        Button btnAddtoWL;
        CTableLayoutPanel tableLayoutPanel1;
        TextBox txtSymbol;
        Button btnSymSelection;
        Button btnOK;
    }
}
