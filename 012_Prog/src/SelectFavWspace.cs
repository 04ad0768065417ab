/*
 * Lets the user choose up to five favourite workspaces from a checklist and saves the choice. The
 * constructor fills a static map from each workspace's displayed text to a key, adding only
 * workspaces whose feature is granted, then appends custom workspaces and pre-checks the items
 * found in the stored favourite list. OK enforces the limit, turns the checked texts back into
 * keys, writes them as one '|'-joined string under "WorkSpace", calls FavoriteWS.GetSelectWs and
 * closes. Both lists are static, so every instance of the dialog shares them, and they are
 * refilled each time the dialog opens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Core;
using Prog.WorkSpaces;


namespace Prog
{
    /// <summary>
    ///     Dialog for selecting the favourite workspaces
    /// </summary>
    public class SelectFavWspace : WSForm
    {
        private IContainer components;
        private CPanel pnlview;
        private CTableLayoutPanel tableLayoutPanel1;
        private Button btnCancel;
        private Button btnOk;
        private CheckedListBox chkedListBoxWs;

        /// <summary>
        /// Keys of the current favourites: loaded from FavouriteList when the dialog opens, then
        /// rebuilt from the checked items on OK just before saving.
        /// </summary>
        private static List<string> _selWsList = new List<string>();

        /// <summary>
        ///     The Workspaces which are possible to select as favourite
        /// </summary>
        private static readonly Dictionary<string, string> SelList = new Dictionary<string, string>();

        /// <summary>
        ///     Creates the dialog for selecting the favourite workspaces
        /// </summary>
        public SelectFavWspace()
        {
            // InitializeComponent must run first, because LoadWsList adds items to chkedListBoxWs,
            // which InitializeComponent creates.
            InitializeComponent();
            LoadWsList();
        }

        
        /// <summary>
        ///     Loads the workspaces in the Selection-Dictionary.
        /// </summary>
        private void LoadWsList()
        {
            // The map is static, so without this, entries from an earlier open would remain even
            // when their feature is no longer accepted.
            SelList.Clear();
            string s;

            // Each block follows the same pattern: if the feature is accepted, the localized text
            // becomes the key and the string id the value. ContainsKey skips a text that is
            // already present, so the first block that uses a text keeps it.
            if (FeatureMaster.AcceptedSilent("HMTAccess"))
            {
                s = Strings.Strings.Get("mnuHMT");
                if (!SelList.ContainsKey(s))
                {
                    SelList.Add(s, "mnuHMT");
                }
            }

            if (FeatureMaster.AcceptedSilent("FavoritesAccess"))
            {
                s = Strings.Strings.Get("lbFavorites");
                if (!SelList.ContainsKey(s))
                {
                    SelList.Add(s, "lbFavorites");
                }
            }

            if (FeatureMaster.AcceptedSilent("ChartviewAccess"))
            {
                s = Strings.Strings.Get("mnuView");
                if (!SelList.ContainsKey(s))
                {
                    SelList.Add(s, "mnuView");
                }
            }

            if (FeatureMaster.AcceptedSilent("OverviewAccess"))
            {
                s = Strings.Strings.Get("lbOverview");
                if (!SelList.ContainsKey(s))
                {
                    SelList.Add(s, "lbOverview");
                }
            }

            if (FeatureMaster.AcceptedSilent("MonitorAccess"))
            {
                s = Strings.Strings.Get("lbMonitor");
                if (!SelList.ContainsKey(s))
                {
                    SelList.Add(s, "lbMonitor");
                }
            }

            if (FeatureMaster.AcceptedSilent("StockScreenAccess"))
            {
                // This block reuses the "lbMonitor" text and value. When MonitorAccess has already
                // added it, nothing changes; it adds the entry only when MonitorAccess was not
                // granted and safe mode is off.
                if (!LoginManager.IsSafeMode)
                {
                    s = Strings.Strings.Get("lbMonitor");
                    if (!SelList.ContainsKey(s))
                    {
                        SelList.Add(s, "lbMonitor");
                    }
                }
            }

            if (FeatureMaster.AcceptedSilent("ChttsAccess"))
            {
                s = Strings.Strings.Get("lbCHTT");
                if (!SelList.ContainsKey(s))
                {
                    SelList.Add(s, "lbCHTT");
                }
            }

            if (FeatureMaster.AcceptedSilent("ListGameAccess"))
            {
                s = Strings.Strings.Get("ad_title");
                if (!SelList.ContainsKey(s))
                {
                    SelList.Add(s, "ad_title");
                }
            }

            if (FeatureMaster.AcceptedSilent("ADAccess"))
            {
                s = Strings.Strings.Get("lbAD");
                if (!SelList.ContainsKey(s))
                {
                    SelList.Add(s, "lbAD");
                }
            }

            if (FeatureMaster.AcceptedSilent("MarketSentimentAccess"))
            {
                s = Strings.Strings.Get("lblMarketsentiment");
                if (!SelList.ContainsKey(s))
                {
                    SelList.Add(s, "lblMarketsentiment");
                }
            }

            if (FeatureMaster.AcceptedSilent("CompanyProfileAccess"))
            {
                s = Strings.Strings.Get("lbCProfile");
                if (!SelList.ContainsKey(s))
                {
                    SelList.Add(s, "lbCProfile");
                }
            }

            if (FeatureMaster.AcceptedSilent("MarketsenAccess"))
            {
                s = Strings.Strings.Get("MarketS");
                if (!SelList.ContainsKey(s))
                {
                    SelList.Add(s, "MarketS");
                }
            }

            if (FeatureMaster.AcceptedSilent("TechMonitorAccess"))
            {
                s = Strings.Strings.Get("lblTechMonitor");
                if (!SelList.ContainsKey(s))
                {
                    SelList.Add(s, "lblTechMonitor");
                }
            }
            
            if (FeatureMaster.AcceptedSilent("CalendarAccess"))
            {
                s = Strings.Strings.Get("lbCalendar");
                if (!SelList.ContainsKey(s))
                {
                    SelList.Add(s, "lbCalendar");
                }
            }


            if (FeatureMaster.AcceptedSilent("AnalysisAccess"))
            {
                s = Strings.Strings.Get("lblAnalysis");
                if (!SelList.ContainsKey(s))
                {
                    SelList.Add(s, "lblAnalysis");
                }
            }

            if (FeatureMaster.AcceptedSilent("DJNAccess"))
            {
                s = Strings.Strings.Get("lblDJN");
                if (!SelList.ContainsKey(s))
                {
                    SelList.Add(s, "lblDJN");
                }
            }

            if (FeatureMaster.AcceptedSilent("CustomFundamentalAccess"))
            {
                s = Strings.Strings.Get("lblCustomFundamental");
                if (!SelList.ContainsKey(s))
                {
                    SelList.Add(s, "lblCustomFundamental");
                }
            }

            if (FeatureMaster.AcceptedSilent("MSAccess"))
            {
                s = Strings.Strings.Get("lblMS");
                if (!SelList.ContainsKey(s))
                {
                    SelList.Add(s, "lblMS");
                }
            }

            if (FeatureMaster.AcceptedSilent("EurobondsAccess"))
            {
                s = Strings.Strings.Get("lbEurobonds");
                if (!SelList.ContainsKey(s))
                {
                    SelList.Add(s, "lbEurobonds");
                }
            }

            if (FeatureMaster.AcceptedSilent("CustomWorkSpaceAccess"))
            {
                // Custom workspaces are keyed by their own name and get "CustomWorkSpaceAccess"
                // plus a running number as value. For example, names ["A","B"] give
                // "CustomWorkSpaceAccess1" and "CustomWorkSpaceAccess2". A name equal to an
                // existing display text is skipped and does not use up a number.
                var custom = WorkSpaceManager.GetCustomWorkSpaceList();

                if (custom.Length > 0)
                {
                    var id = 1;

                    foreach (var ws in custom.Where(ws => !SelList.ContainsKey(ws)))
                    {
                        SelList.Add(ws, "CustomWorkSpaceAccess" + id);
                        id++;
                    }
                }
            }

            
            
            // i is the item's index in the checklist; it matches the dictionary's enumeration
            // order because each item is appended in this same loop.
            int i = 0;
            // A null stored list is replaced by an empty one, so the null check below never fails
            // on this path.
            _selWsList = FavouriteList.GetFavWsList() ?? new List<string>();
            foreach (var selection in SelList)
            {
                chkedListBoxWs.Items.Add(selection.Key);
                
                string n = selection.Value;

                // Favourites store built-in workspaces by their string id but custom ones by their
                // display name, so custom entries are looked up by name.
                if (n.Contains("CustomWorkSpaceAccess")) 
                {
                    n = selection.Key;
                }

                if (_selWsList != null)
                    if (_selWsList.Contains(n))
                        chkedListBoxWs.SetItemChecked(i, true);

                i++;
            }
        }

        /// <summary>
        ///     Handles save of workspaces as favourites and close of the dialogue
        /// </summary>
        /// <param name="sender">sender ob Button OK</param>
        /// <param name="e">Event on Click OK</param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // More than five checked items show a message and keep the dialog open without saving
            // anything.
            if (chkedListBoxWs.CheckedItems.Count > 5)
            {
                var er = MessageBox.Show("max_favws");
                chkedListBoxWs.Focus();
                return;
            }

            // The stored list is emptied and refilled rather than appended to, so unchecked
            // workspaces drop out of the favourites.
            if (_selWsList == null)
            {
                _selWsList = new List<string>();
            }
            else
            {
                _selWsList.Clear();
            }

            // Checked items are display texts. Each one is mapped back through SelList: built-in
            // entries become their id, and custom ones keep their name, mirroring the lookup in
            // LoadWsList.
            List<string> favList = chkedListBoxWs.CheckedItems.OfType<String>().ToList();

            foreach (var keystring in favList.Where(s => SelList.ContainsKey(s)))
            {
                _selWsList.Add(SelList[keystring].Contains("CustomWorkSpaceAccess") ? keystring : SelList[keystring]);
            }
            
            // The new value is stored before FavoriteWS.GetSelectWs is called, so that call runs
            // after the store has been updated.
            SaveControls();

            FavoriteWS.GetSelectWs();

            Close();
        }

        /// <summary>
        ///     Handles the close of workspace selection dialogue
        /// </summary>
        /// <param name="sender">sender ob Button Cancel</param>
        /// <param name="e">Event on Click Cancel</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves both _selWsList and the store untouched, so the saved favourites stay
            // as they were.
            Close();
        }

        /// <summary>
        ///     Saves the choosen favourite workspaces in the database. Note: the entries are separated with the '|' symbol
        /// </summary>
        private static void SaveControls()
        {
            // Every entry gets a trailing '|', e.g. ["mnuHMT","lbAD"] gives "mnuHMT|lbAD|", and an
            // empty choice gives "". Stored under "WorkSpace", where FavouriteList reads it.
            string fullfavs = _selWsList.Aggregate("", (current, k) => current + k + "|");
            Store.Insert("WorkSpace", fullfavs);
        }

        /// <summary>
        /// Releases the designer's component container when disposing, then lets the base form
        /// release the rest.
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: a two-column table with the checklist spanning the top row and OK and
        /// Cancel in a 23-pixel bottom row. CheckOnClick lets a single click toggle an item.
        /// </summary>
        private void InitializeComponent()
        {
            pnlview = new CPanel();
            chkedListBoxWs = new CheckedListBox();
            tableLayoutPanel1 = new CTableLayoutPanel();
            btnCancel = new Button();
            btnOk = new Button();
            pnlview.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // pnlview
            // 
            tableLayoutPanel1.SetColumnSpan(pnlview, 2);
            pnlview.Controls.Add(chkedListBoxWs);
            pnlview.Dock = DockStyle.Fill;
            pnlview.Location = new Point(0, 0);
            pnlview.Margin = new Padding(0);
            pnlview.Name = "pnlview";
            pnlview.Size = new Size(264, 227);
            pnlview.TabIndex = 0;
            // 
            // chkedListBoxWs
            // 
            chkedListBoxWs.BorderStyle = BorderStyle.FixedSingle;
            chkedListBoxWs.CheckOnClick = true;
            chkedListBoxWs.Dock = DockStyle.Fill;
            chkedListBoxWs.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            chkedListBoxWs.FormattingEnabled = true;
            chkedListBoxWs.Location = new Point(0, 0);
            chkedListBoxWs.Margin = new Padding(0);
            chkedListBoxWs.Name = "chkedListBoxWs";
            chkedListBoxWs.Size = new Size(264, 227);
            chkedListBoxWs.TabIndex = 0;
            chkedListBoxWs.ThreeDCheckBoxes = true;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60f));
            tableLayoutPanel1.Controls.Add(pnlview, 0, 0);
            tableLayoutPanel1.Controls.Add(btnCancel, 1, 1);
            tableLayoutPanel1.Controls.Add(btnOk, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23f));
            tableLayoutPanel1.Size = new Size(264, 250);
            tableLayoutPanel1.TabIndex = 1;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCancel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnCancel.Location = new Point(204, 227);
            btnCancel.Margin = new Padding(0);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(60, 23);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnOk.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnOk.Location = new Point(154, 227);
            btnOk.Margin = new Padding(0);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(50, 23);
            btnOk.TabIndex = 2;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new EventHandler(btnOk_Click);
            // 
            // SelectFavWspace
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(264, 250);
            Controls.Add(tableLayoutPanel1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SelectFavWspace";
            Text = "Favourite workspaces";
            pnlview.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
