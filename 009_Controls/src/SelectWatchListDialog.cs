/*
 * Modal WinForms dialog that shows index groups and watchlists in a tree and reports the user's
 * pick through Type, MID and SelectedWLName. OnLoad calls FillIndices, which builds the tree in
 * this order. Users above the UserDiamond entitlement who are not in watchlist-only mode get one
 * root per active market, each holding three segment folders of index names from SIMap. Next comes
 * the watchlist root, which Watchlist fills, and then an optional keyword root. btnOpen_Click
 * turns the selected node into _type, _name and _mid and closes with OK. The Add and Delete
 * buttons change the stored lists and rebuild the watchlist root.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Strings;
using Symbols;
using AppLogs;
using Core;

namespace Controls
{
    /// <summary>
    /// Callers read Type, MID and SelectedWLName after the dialog returns OK; before a valid
    /// selection the strings are empty and MID is 0.
    /// </summary>
    public class SelectWatchListDialog : Form
    {
        /// <summary>
        /// Windows key-release message code; ProcessKeyPreview closes the dialog on Esc only when
        /// this message arrives.
        /// </summary>
        const int WM_KEYUP = 0x0101;

        string wlName = "";


        private TableLayoutPanel tableLayoutPanel1;
        private Button btnOpen;
        private Button btnWLCreate;
        private Button btnDelete;
        private Button btnCancel;
        /// <summary>
        /// Holds every selectable item; node depth and the parent's Tag are what btnOpen_Click and
        /// btnRemove_Click use to tell selection kinds apart.
        /// </summary>
        private TreeView tvIndices;

        /// <summary>
        /// When true, FillIndices skips the market roots and the keyword root and expands the
        /// watchlist root, so only watchlists can be picked.
        /// </summary>
        private bool uswatch = false;
        /// <summary>
        /// Market id of the last index selection; a keyword selection resets it to 0, while a
        /// watchlist selection leaves it unchanged.
        /// </summary>
        private int _mid = 0;


        string _type = "";
        string _name = "";

        /// <summary>
        /// Uses the Open label and keeps Add and Delete visible.
        /// </summary>
        public SelectWatchListDialog(bool watch)
        {
            uswatch = watch;
            InitializeComponent();
            SetText();
        }
        /// <summary>
        /// Leaves uswatch false, so market roots are shown to entitled users.
        /// </summary>
        public SelectWatchListDialog(string wl)
        {
            InitializeComponent();
            SetText();
            wlName = wl;
        }

        /// <summary>
        /// The second argument is not read; it only selects this overload, which labels Open with
        /// the save text and hides Add and Delete through SetControls.
        /// </summary>
        public SelectWatchListDialog(bool watch, bool IsrightWL)
        {
            uswatch = watch;
            InitializeComponent();
            SetControls();
        }

        private void InitializeComponent()
        {

            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnWLCreate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tvIndices = new System.Windows.Forms.TreeView();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.Controls.Add(this.btnOpen, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnWLCreate, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnDelete, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tvIndices, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(284, 267);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // btnOpen
            // 
            this.btnOpen.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOpen.Location = new System.Drawing.Point(217, 3);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(63, 23);
            this.btnOpen.TabIndex = 6;
            this.btnOpen.Text = "Open";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnWLCreate
            // 
            this.btnWLCreate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnWLCreate.Location = new System.Drawing.Point(217, 209);
            this.btnWLCreate.Name = "btnWLCreateavtiveMW";
            this.btnWLCreate.Size = new System.Drawing.Size(63, 23);
            this.btnWLCreate.TabIndex = 8;
            this.btnWLCreate.Text = "Add";
            this.btnWLCreate.UseVisualStyleBackColor = true;
            this.btnWLCreate.Click += new System.EventHandler(this.btnWLAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(217, 240);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(63, 23);
            this.btnDelete.TabIndex = 9;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(217, 34);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(63, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // tvIndices
            // 
            this.tvIndices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvIndices.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.tvIndices.Location = new System.Drawing.Point(3, 3);
            this.tvIndices.Name = "tvIndices";
            this.tableLayoutPanel1.SetRowSpan(this.tvIndices, 4);
            this.tvIndices.Size = new System.Drawing.Size(208, 261);
            this.tvIndices.TabIndex = 2;
            // 
            // SelectWatchListDialog
            // 
            this.ClientSize = new System.Drawing.Size(284, 267);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectWatchListDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }



        private void SetControls()
        {
            this.Text = Strings.Strings.Get("Select");
            this.Icon = Core.Res.Images.AppIcon;
            this.btnOpen.Text = Strings.Strings.Get("btnsave");
            this.btnCancel.Text = Strings.Strings.Get("HELP_Cancel");
            btnDelete.Visible = false;
            btnWLCreate.Visible = false;
        }

        /// <summary>
        /// Called after InitializeComponent, so the guard below only matters if the buttons were
        /// never created.
        /// </summary>
        private void SetText()
        {
            this.Text = Strings.Strings.Get("Select");
            this.Icon = Core.Res.Images.AppIcon;
            if (btnOpen == null) return;
            this.btnOpen.Text = Strings.Strings.Get("Copenbtn");
            this.btnCancel.Text = Strings.Strings.Get("HELP_Cancel");
        }

        // Close the window while pressing ESC key.
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // Esc is acted on at key release, so the dialog closes once per press.
            if (m.Msg == WM_KEYUP)
            {
                IntPtr key = m.WParam;        // 27 is the Value of ESC key. 
                if (key.ToInt32() == 27)
                    this.Close();
            }

            // This test is not limited to WM_KEYUP, so it runs for any previewed message whose
            // WParam equals 13.
            if (m.WParam.ToInt32() == 13)
            {
                // btnOpen_Click reads neither argument, so null is passed for both.
                this.btnOpen_Click(null, null);
            }
            return base.ProcessKeyPreview(ref m);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The tree is filled on load rather than in the constructor, so uswatch and
            // entitlement are read when the dialog is shown.
            FillIndices();

            // FillIndices adds the watchlist root on every path that does not throw, so a root
            // exists at index 0 here.
            tvIndices.Nodes[0].SelectedImageIndex = 0;

        }

        /// <summary>
        /// All work runs inside one try; an exception is logged and leaves the tree partly built.
        /// </summary>
        private void FillIndices()
        {
            try
            {

                // Entitlement values are compared as integers, so only levels ranked above
                // UserDiamond see market roots and the keyword root.
                if ((int)LoginManager.Entitlement > (int)FeatureMaster.UserDiamond)
                {

                    if (!uswatch)
                    {
                        // Market roots are added first into an empty tree, so loop index i is also
                        // each root's position; the later Nodes[i] lookups rely on this.
                        for (int i = 0; i < UC.GetActiveMktCount(); i++)
                        {
                            btnDelete.Enabled = true;
                            int mid = UC.GetAciveMktID(i);

                            TreeNode indices = new TreeNode(UC.GetMarketName(mid));
                            // The market id in Tag is recovered by btnOpen_Click from a leaf's
                            // grandparent.
                            indices.Tag = mid;

                            int idx = tvIndices.Nodes.Add(indices);

                            // Each folder's Tag is the segment key passed to SIMap, while Text is
                            // what the user sees.
                            TreeNode folder = new TreeNode();
                            folder.Name = ViewProvider.QuoteMenuItem(53532);
                            folder.Tag = ViewProvider.QuoteMenuItem(26066); ;
                            folder.Text = ViewProvider.QuoteMenuItem(53543);

                            TreeNode folder1 = new TreeNode();
                            folder1.Name = ViewProvider.QuoteMenuItem(53558);
                            folder1.Tag = ViewProvider.QuoteMenuItem(7949);
                            folder1.Text = ViewProvider.QuoteMenuItem(21275);

                            TreeNode folder2 = new TreeNode();
                            folder2.Name = ViewProvider.QuoteMenuItem(53575);
                            folder2.Tag = ViewProvider.QuoteMenuItem(35816);
                            folder2.Text = ViewProvider.QuoteMenuItem(53600);


                            tvIndices.Nodes[i].Nodes.AddRange(new TreeNode[] { folder, folder1, folder2 });

                            for (int j = 0; j < tvIndices.Nodes[i].Nodes.Count; j++)
                            {
                                // string.Concat turns a null Tag into an empty string, so a folder
                                // without a Tag is skipped.
                                string segName = string.Concat(tvIndices.Nodes[i].Nodes[j].Tag);

                                if (!string.IsNullOrEmpty(segName))
                                {
                                    bool isCurrency = false;
                                    bool containsDefaultCurrencyPairs = false;
                                    int len = 0;
                                    // For the currency folder, a token list within TotalSymbol
                                    // reserves four leading slots for the default pairs by
                                    // starting len at 4.
                                    if (segName == ViewProvider.QuoteMenuItem(35816))
                                    {
                                        isCurrency = true;

                                        List<int> tl = Symbols.Symbols.CashInFO(mid);
                                        if (tl != null)
                                            if (tl.Count <= FeatureMaster.TotalSymbol)
                                            {
                                                len = 4; containsDefaultCurrencyPairs = true;
                                            }
                                    }

                                    string[] s1 = SIMap.Indices(mid, segName, isCurrency);

                                    if (s1 != null)
                                    {
                                        // Counting pass: a name counts only if it is non-empty and
                                        // maps to a token list of at most TotalSymbol entries. For
                                        // example, names A, an empty string and B, with A mapping
                                        // 10 tokens, B mapping none and TotalSymbol at 50, give
                                        // len 1, or 5 with the currency defaults.
                                        System.Array.ForEach(s1, s =>
                                        {
                                            if (string.IsNullOrEmpty(s)) return;
                                            List<int> tl = SIMap.MappedTokensList(mid, s);
                                            if (tl == null || tl.Count > FeatureMaster.TotalSymbol) return;
                                            len++;
                                        });


                                        // The array is sized from the count above, and the fill
                                        // loop applies the same filter, so y ends exactly at len.
                                        TreeNode[] arr = new TreeNode[len];
                                        int x = 0;
                                        int y = 0;
                                        // The default pairs take positions 0 to 3, ahead of the
                                        // segment's own names.
                                        if (segName == ViewProvider.QuoteMenuItem(35816) && containsDefaultCurrencyPairs)
                                        {

                                            //Adding Default Currency Pairs for this MID segment instead of this MID Currency Pairs
                                            arr[y++] = new TreeNode(ViewProvider.QuoteMenuItem(26092));
                                            arr[y++] = new TreeNode(ViewProvider.QuoteMenuItem(35736));
                                            arr[y++] = new TreeNode(ViewProvider.QuoteMenuItem(35761));
                                            arr[y++] = new TreeNode(ViewProvider.QuoteMenuItem(35786));
                                        }
                                        // Second pass over s1; x walks every name, while y
                                        // advances only for names that pass the filter.
                                        while (x < s1.Length)
                                        {
                                            if (!string.IsNullOrEmpty(s1[x]))
                                            {
                                                List<int> tl = SIMap.MappedTokensList(mid, s1[x]);
                                                if (tl != null)
                                                    if (tl.Count <= FeatureMaster.TotalSymbol)
                                                    {
                                                        arr[y++] = new TreeNode(s1[x]);
                                                    }
                                            }
                                            x++;
                                        }
                                        tvIndices.Nodes[i].Nodes[j].Nodes.AddRange(arr);
                                    }
                                }
                            }

                            indices.Expand();

                        }
                    }
                }

                // Its Tag is the marker both btnOpen_Click and btnRemove_Click compare a parent's
                // Tag against to recognise watchlist leaves.
                TreeNode watchlist = new TreeNode(ViewProvider.QuoteMenuItem(53625));
                watchlist.Tag = ViewProvider.QuoteMenuItem(35860);
                int wlidx = tvIndices.Nodes.Add(watchlist);

                // Watchlist finds this root by position, so it must run after the market roots are
                // in place.
                Watchlist();
                if (uswatch) watchlist.Expand();

                if ((int)LoginManager.Entitlement > (int)FeatureMaster.UserDiamond && !uswatch)
                {//Keyword
                    string[] strArrWLNames = WL.WList.GetBkrWL();
                    // The keyword root is only added when at least one name exists.
                    if(strArrWLNames.Length>0)
                    {
                    TreeNode watchlistkeyword = new TreeNode(ViewProvider.QuoteMenuItem(53642));
                    watchlistkeyword.Tag = ViewProvider.QuoteMenuItem(35863);
                    int wlidxkeyword = tvIndices.Nodes.Add(watchlistkeyword);
                    foreach (string s in strArrWLNames)
                    {
                        // The keyword root was added last, so Count - 1 points at it.
                        tvIndices.Nodes[tvIndices.Nodes.Count - 1].Nodes.Add(s);
                    }
                    }
                }
            }
            catch (Exception exp)
            {
                Logs.Write(exp);
            }
          
        }

        /// <summary>
        /// Locates the watchlist root: it sits at index GetActiveMktCount() when market roots
        /// precede it, otherwise at 0. For example, with 3 markets and 4 roots the index is 3; in
        /// watchlist-only mode there is 1 root, 4 &lt;= 1 fails, and the index stays 0.
        /// </summary>
        private void Watchlist()
        {
            int index = 0;
            if (tvIndices.Nodes.Count == 0)
            {
                index = 0;
            }
            else if ((UC.GetActiveMktCount() + 1) <= tvIndices.Nodes.Count)
            {
                index = UC.GetActiveMktCount();
            }

            // The list is cleared before refilling, so Add and Delete can call this again to
            // refresh it.
            tvIndices.Nodes[index].Nodes.Clear();
            string[] watchlists = WL.WList.GetWL();
            foreach (string e in watchlists)
            {
                // One name is never listed.
                if (e != ViewProvider.QuoteMenuItem(35841))
                {
                    TreeNode watchlist = new TreeNode(e);

                    int widx = tvIndices.Nodes[index].Nodes.Add(watchlist);

                }
            }
        }

        /// <summary>
        /// Classifies the selected node by its parent's Tag and depth; only a valid leaf sets
        /// DialogResult, so every early return keeps the dialog open.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            TreeNode tno = tvIndices.SelectedNode;

            if (tno == null) return;
            // Root nodes are headers and cannot be chosen.
            if (tno.Parent == null) return;

            //WatchList Type
            if (tno.Parent.Tag != null && tno.Parent.Tag.ToString() == ViewProvider.QuoteMenuItem(35860))
            {
                string wlName = tno.Text;

                if (wlName == null || wlName == "") return;
                _name = wlName;
                _type = ViewProvider.QuoteMenuItem(35860);
            }
            //WatchList Keyword Type
            else if (tno.Parent.Tag != null && tno.Parent.Tag.ToString() == ViewProvider.QuoteMenuItem(35863))
            {
                string wlName = tno.Text;
                if (wlName == null || wlName == "") return;
                _name = wlName;
                _type = ViewProvider.QuoteMenuItem(35863);
                _mid = 0;
            }
            //Specific Indices
            else if (tno.Parent.Parent != null)
            {
                string indexName = tno.Text;

                int mid;
                // Concatenating with an empty string tolerates a null Tag; a failed parse leaves
                // mid at 0, which the next check rejects.
                bool b = int.TryParse(tno.Parent.Parent.Tag + "", out mid);

                if (mid < 1 || indexName == null || indexName == "") return;

                _mid = mid;
                _name = indexName;
                // The four default currency pairs each map to their own type string; any other
                // index name gets the general index type.
                if (indexName == ViewProvider.QuoteMenuItem(26092)) //Default Segment For Currency
                {
                    _type = ViewProvider.QuoteMenuItem(53677);
                }
                else if (indexName == ViewProvider.QuoteMenuItem(35736)) //Default Segment For Currency
                {
                    _type = ViewProvider.QuoteMenuItem(53680);
                }
                else if (indexName == ViewProvider.QuoteMenuItem(35761)) //Default Segment For Currency
                {
                    _type = ViewProvider.QuoteMenuItem(9336);
                }
                else if (indexName == ViewProvider.QuoteMenuItem(35786)) //Default Segment For Currency
                {
                    _type = ViewProvider.QuoteMenuItem(53685);
                }
                else
                {
                    _type = ViewProvider.QuoteMenuItem(35838);
                }
            }
            else
            {
                // Segment folders have a parent but no grandparent and no matching Tag, so they
                // end up here.
                return;
            }

            // Setting DialogResult closes the modal dialog; the Open button carries no
            // DialogResult of its own, so a click with no valid selection leaves the dialog open.
            this.DialogResult = DialogResult.OK;

            return;
        }


        /// <summary>
        /// add watchlist
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWLAdd_Click(object sender, EventArgs e)
        {
            // The watchlist root is rebuilt afterwards so a newly created list appears at once.
            CreateWL.CreateNew();
            Watchlist();
        }

        /// <summary>
        /// Delete Watchlist
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            TreeNode tno = tvIndices.SelectedNode;
            if (tno == null) return;
            // Only direct children of the watchlist root can be deleted.
            if (tno.Parent == null || tno == null || tno.Parent.Tag.ToString() != ViewProvider.QuoteMenuItem(35860)) return;

            string wlName = tno.Text.ToString();

            if (wlName == null) return;

            //WatchList Type
            if (tno.Parent.Tag.ToString() == ViewProvider.QuoteMenuItem(35860))
            {
                // Counts every node under the watchlist root; with only one watchlist left, the
                // count is 1 and deletion is refused.
                int count = tno.Parent.GetNodeCount(true);
                if (count == 1) return;

                if (ConfirmBox.Show(Strings.Strings.Get("confirmdeletewl") + ViewProvider.QuoteMenuItem(29513) + tvIndices.SelectedNode.Text, ConfirmBox.Buttons.YesNo, ConfirmBox.Icons.Question) == DialogResult.Yes)
                {
                    // The static name is set before the first event, so its handlers can read
                    // which list is going away.
                    FrmDeleteWatchList.DeleteWatchListName = wlName;
                    EventManager.Invoke(ViewProvider.QuoteMenuItem(29530), null); //DeleteWatchListCollection
                    WL.WList.DeleteWL(wlName);
                    EventManager.Invoke(ViewProvider.QuoteMenuItem(53690), wlName); //DeleteWatchList
                    // The tree is rebuilt only after the store and both events have processed the
                    // deletion.
                    Watchlist();
                }
            }
        }


        /// <summary>
        /// Kind of selection made in btnOpen_Click: watchlist, keyword, a default currency pair or
        /// a plain index.
        /// </summary>
        public string Type
        {
            get
            {
                return _type;
            }
        }


        /// <summary>
        /// Nonzero only after an index selection; keyword selections set it to 0.
        /// </summary>
        public int MID
        {
            get
            {
                return _mid;
            }
        }

        /// <summary>
        /// Display text of the chosen leaf: a watchlist, keyword or index name.
        /// </summary>
        public string SelectedWLName
        {
            get
            {
                return _name;
            }
        }
    }
}
