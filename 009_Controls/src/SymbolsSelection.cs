/*
 * A dialog that lists symbols with check boxes and adds the checked ones to a named watch list.
 * The constructors fill the list from a given token list, or from the futures or options of one
 * underlying chosen in the combo box. The three-argument constructor runs the OK step at once.
 * ItemsAdd keeps tokens and list rows aligned by index, dropping tokens with blank names, so that
 * GetSymbols can map checked row indices back to tokens. btnOK_Click checks the new total against
 * FeatureMaster.TotalSymbol before adding through WL.WList.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Core;
using Symbols;
using WL;

namespace Controls {
    public partial class SymbolsSelection : WSForm {
        /// <summary>
        /// Windows key-up message code, tested in ProcessKeyPreview.
        /// </summary>
        private const int WM_KEYUP = 0x101;
        private int   utok;               //an underlying token
        private string wlName;            //wlName to add symbols
        /// <summary>
        /// Filled by GetSymbols. It is created in OnLoad, or in the constructor when OK runs before
        /// the form loads.
        /// </summary>
        private List<int> FTokens;            //contian tokens to be added
        private Sorter st = new Sorter ();
        /// <summary>
        /// After ItemsAdd, holds tokens in the same order as the rows of lstSymbols.
        /// </summary>
        private List<int> tokens = null;


        //constructor--------------------------------------------------------
        public SymbolsSelection () {
            InitializeComponent ();
        }//end constructor

        public SymbolsSelection (List<int> toks, string wl) {
            InitializeComponent();
            cboType.Visible = false;
            tokens = toks;            
            wlName = wl;
            ItemsAdd ();     
            
            // Collapses the header, since in this mode neither the combo box nor the ticker box is
            // filled.
            pnlHeader.Height = 4;
        }//end constructor

        public SymbolsSelection (List<int> toks, string wl, bool IsRightWL) {
            InitializeComponent ();
            cboType.Visible = false;
            tokens = toks;
            wlName = wl;
            // FTokens must exist here because btnOK_Click runs inside this constructor, before
            // OnLoad could create it; IsRightWL is not read.
            FTokens = new List<int> ();

            ItemsAdd ();
            

            btnOK_Click (null, null);
        }

        public SymbolsSelection (int t, string wl) {
            //represent future or option
            InitializeComponent();
            utok = t;
            wlName = wl;
            // Selecting index 0 raises SelectedIndexChanged, which is already wired, so the
            // futures list is loaded before the constructor returns.
            LoadComboBox ();
            txtUTicker.Text = Symbols.Symbols.Ticker (utok);
        }//end construtor




        protected override bool ProcessKeyPreview(ref Message m) {
            if (m.Msg == WM_KEYUP) {
                // Escape closes the form on key release; the message is still passed on to the
                // base class.
                if (m.WParam.ToInt32() == (int)Keys.Escape) {
                    this.Close();
                }
            }
            return base.ProcessKeyPreview(ref m);
        }
        private void CheckProcess (CheckState cs) {
            if (lstSymbols.Items.Count == 0) 
                return;
            for (int i = 0; i < lstSymbols.Items.Count; i++)
                lstSymbols.SetItemCheckState(i, cs);
        }
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            FTokens = new List<int>();
        }
        private void LoadComboBox () {
            this.cboType.Items.Clear ();
            // Item 0 is futures and item 1 is options, matching the type values in LoadDerivaties.
            int idx = this.cboType.Items.Add (ViewProvider.FutIdx);
            idx = this.cboType.Items.Add (ViewProvider.OtpIdx);

            this.cboType.SelectedIndex = 0;

        }
        private void LoadDerivaties (int type) {
            this.lstSymbols.Items.Clear ();

            // Any other type value leaves tokens as they were.
            if (type == 0) {
                tokens = Symbols.Symbols.UnderlyingFutures (utok);
            }
            else if (type == 1) {
                tokens = Symbols.Symbols.UnderlyingOptions (utok);
            }

            Sort ();
            ItemsAdd ();

        }
        private void ItemsAdd () {
            if (tokens == null) return;
            if (tokens.Count == 0) return;

            // Records the positions of tokens with blank names so they can be removed after the
            // loop.
            int[] emptyIdx = new int [tokens.Count];
            
            int xitem = 0;
            //Add to list
            for (int i=0; i < tokens.Count; i++) {
                string textItem = Symbols.Symbols.Name (tokens[i]).Trim ();
                if (textItem == "") {
                    emptyIdx [xitem] = i;
                    xitem++;
                    continue;
                }
                int idx = lstSymbols.Items.Add (textItem);
                // The row index is i minus the blanks skipped so far, e.g. for tokens A, blank, C,
                // token C at i = 2 becomes row 1.
                lstSymbols.SetItemChecked (i-xitem, true);  
            }                        
            // Removes from the highest recorded index down, so earlier indices stay valid.
            for (int i = xitem - 1; i >= 0; i--)
                tokens.RemoveAt (emptyIdx[i]);     
        }

        private void btnOK_Click (object sender, EventArgs e) {
            if (this.lstSymbols.Items.Count <= 0) return;
            
            int totalQuotes = WL.WList.GetWLItemsCount (wlName);
            int totalCheck = this.lstSymbols.CheckedItems.Count;


            if (totalCheck == 0) {
                DialogResult r = ConfirmBox.Show (ViewProvider.ChooseSymMsg);
                return;
            }
            // Example: a limit of 100 with 95 items already in the list and 6 checked gives 101,
            // so nothing is added.
            if (FeatureMaster.TotalSymbol < totalQuotes + totalCheck) {
                DialogResult r = ConfirmBox.Show (ViewProvider.MsgProDiagno);
                return;
            }

            GetSymbols ();
            this.DialogResult = DialogResult.OK;
            // With an empty name the dialog closes with OK but adds nothing.
            if (wlName != "") {
                WL.WList.AddWLItems (wlName, FTokens, 0);
            }                
            this.Close();

        }

        private void GetSymbols () {
            try {
                if (lstSymbols.Items.Count <= 0)
                    return;
                foreach (object x in this.lstSymbols.CheckedIndices) {
                    // CheckedIndices holds row numbers, which index tokens directly because
                    // ItemsAdd kept the two aligned.
                    int t2 = tokens[int.Parse (x.ToString ())];
                    FTokens.Add (t2);
                }
            }
            catch (Exception ex) {
                AppLogs.Logs.Write (ex);
            }
        }
        private void btnCancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void cboType_SelectedIndexChanged (object sender, EventArgs e) {
            if (this.cboType.SelectedIndex <0) return;
            LoadDerivaties (this.cboType.SelectedIndex);
            // ItemsAdd has already checked every new row, and this keeps the "all" box in step
            // with them.
            chkAll.Checked = true;
        }

        private void chkAll_CheckedChanged (object sender, EventArgs e) {
            CheckState cs = chkAll.CheckState;
            CheckProcess (cs);
        }

        private void Sort () {
            if (tokens == null) return;
            if (tokens.Count == 0) return;
            // Orders tokens by ascending numeric expiry so the rows appear in that order.
            st.InsertionSort<int> (tokens, SortDerivative);
        }
        private int SortDerivative (int x, int y) {
            // ExpDate must yield an integer string; a Parse error propagates out of the sort.
            int xx = int.Parse (Symbols.Symbols.ExpDate (x));
            int yy = int.Parse (Symbols.Symbols.ExpDate (y));
            return xx.CompareTo (yy);
        }
    }//end cs
}
