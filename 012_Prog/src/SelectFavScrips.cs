using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Prog
{
    /// <summary>
    /// Dialog for picking favourite symbols; OK writes the checked ones to the "Favourite1"
    /// watchlist, at most ten.
    /// </summary>
    public class SelectFavScrips : Core.WSForm
    {
         ///////////////////////////////////////////////////////////////////////
        // Constants

        private const int WM_KEYUP = 0x101;

        private List<string> selList = new List<string>();
        /// <summary>
        /// Maps each display text "market:name" to its token; if two tokens share a text, only the
        /// first is kept.
        /// </summary>
        private readonly Dictionary<string, int> seltoklist=new Dictionary<string, int>();
        private int addtok;
        public SelectFavScrips()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Static and shared: the list is cleared and refilled in place, and the same instance is
        /// stored in the watchlist.
        /// </summary>
        public static List<int> tokList = new List<int>();
        public override bool Accept(object args)
        {
            return true;
        }

        //ESC key clses the Dialog
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            // Escape is handled on key-up, so the dialog closes after the key is released.
            if (m.Msg == (int)WM_KEYUP)
            {
                IntPtr keyValue = m.WParam;
                if ((System.Windows.Forms.Keys)keyValue.ToInt32() == System.Windows.Forms.Keys.Escape)
                    this.Close();
            }
            return base.ProcessKeyPreview(ref m);
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetTheme(Core.Table.Themes.Color1);
            this.Size = new System.Drawing.Size(264, 250);
            LoadFavScripsList();
            // Running the OK logic straight after loading saves the list, including any token from
            // Args, to the watchlist and closes the dialog unless more than ten are checked.
            btnOk_Click(null, null);
        }

        protected override void SetText()
        {
            string temptok = (string)Args;
            if (temptok == null) return;
            // Args is expected as the token in text form; a non-numeric string makes Convert
            // throw.
            addtok = Convert.ToInt32(temptok);
        }
        #region Load Fav Scrip List
        private void LoadFavScripsList()
        {
            tokList = FavouriteList.GetFavTokList();
            if (tokList == null)
            {
                tokList = new List<int>();
            }
            // Zero or a negative value means no token was passed in to add.
            if (addtok > 0 )
            {
                if(!tokList.Contains(addtok))
                    tokList.Add(addtok);
            }
            seltoklist.Clear();
            int index = 0;
            foreach (System.Int32 n in tokList)
            {
                string st = Symbols.Symbols.MarketName(n) + ":" + Symbols.Symbols.Name(n);
                chkedListBoxScrip.Items.Add(st);
                if(! seltoklist.ContainsKey(st))
                seltoklist.Add(st, n);
                // Every listed favourite starts checked, so the items stay selected unless the
                // user unchecks them.
                chkedListBoxScrip.SetItemChecked(index, true);
                index++;
            }
          
        }
#endregion


        private void btnOk_Click(object sender, EventArgs e)
        {
            selList= this.chkedListBoxScrip.CheckedItems.OfType<String>().ToList();
            tokList.Clear();
            foreach (string ss in selList)
            {
                string name = ss;
                if (seltoklist.ContainsKey(name))
                {
                    int FavScrip = seltoklist[name];
                    tokList.Add(FavScrip);
                }

            }
            // With more than ten checked, only the entry at position 10 is dropped and the dialog
            // stays open without saving; e.g. 12 checked leaves 11 in tokList.
            if (tokList.Count() > 10)
            {
              System.Windows.Forms.DialogResult dr= MessageBox.Show(Strings.Strings.Get(17982));
                tokList.RemoveAt(10);
                return;
            }
            else
            {
                AddWlItems();
            }
                FavScrips.GetSelectWs();
            this.Close();
        }
        static void AddWlItems()
        {
            if (WL.WList.wlItems.ContainsKey("Favourite1"))
            {
                // The watchlist gets the shared tokList instance itself, so later changes to
                // tokList appear there too.
                WL.WList.wlItems["Favourite1"] = tokList;
            }
            else
            {
                WL.WList.wlItems.Add("Favourite1", tokList);
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        
        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) { components.Dispose(); }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private Core.CPanel pnlview;
        private Core.CTableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.CheckedListBox chkedListBoxScrip;

        private void InitializeComponent()
        {
            this.pnlview = new Core.CPanel();
            this.chkedListBoxScrip = new System.Windows.Forms.CheckedListBox();
            this.tableLayoutPanel1 = new Core.CTableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.pnlview.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlview
            // 
            this.pnlview.Controls.Add(this.chkedListBoxScrip);
            this.tableLayoutPanel1.SetColumnSpan(this.pnlview, 2);
            this.pnlview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlview.Location = new System.Drawing.Point(0, 0);
            this.pnlview.Margin = new System.Windows.Forms.Padding(0);
            this.pnlview.Name = "pnlview";
            this.pnlview.Size = new System.Drawing.Size(264, 228);
            this.pnlview.TabIndex = 0;
            // 
            // chkedListBoxScrip
            // 
            this.chkedListBoxScrip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chkedListBoxScrip.CheckOnClick = true;
            this.chkedListBoxScrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkedListBoxScrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkedListBoxScrip.FormattingEnabled = true;
            this.chkedListBoxScrip.Location = new System.Drawing.Point(0, 0);
            this.chkedListBoxScrip.Margin = new System.Windows.Forms.Padding(0);
            this.chkedListBoxScrip.Name = "chkedListBoxScrip";
            this.chkedListBoxScrip.Size = new System.Drawing.Size(264, 228);
            this.chkedListBoxScrip.TabIndex = 0; 
            this.chkedListBoxScrip.ThreeDCheckBoxes = true;
           // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.Controls.Add(this.pnlview, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnOk, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(264, 250);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(204, 228);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(60, 22);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Location = new System.Drawing.Point(154, 228);
            this.btnOk.Margin = new System.Windows.Forms.Padding(0);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(50, 22);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // SelectFavScrips
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(264, 250);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectFavScrips";
            this.Text = "Select Favourite Scrips";
            this.pnlview.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
