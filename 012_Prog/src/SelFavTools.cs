/*
 * Lets the user choose up to six quick tools from those whose features pass a silent check. On
 * load, it maps each tool's display text to its string ID, fills the checked list box and
 * pre-checks any entries whose IDs are in the saved favourites. OK turns the checked texts back
 * into IDs in the static _menuList. It then stores them as one comma-joined string and calls
 * FavTools.GetSelectList before closing. Escape or Cancel close the dialog without saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Windows.Forms.DataVisualization.Charting;
using Strings;

using Core;
using Data;

using Dialogs = DT.Strings.Dialogs;

namespace Prog
{
    /// <summary>
    /// 设置显示的快捷工具
    /// </summary>
    public class SelFavTools : WSForm
    {
        /// <summary>
        /// Windows message number for a key release, which ProcessKeyPreview compares against each
        /// previewed message.
        /// </summary>
        const int WM_KEYUP = 0x0101;
        //菜单列表
        private readonly Dictionary<string, string> _selMenuList = new Dictionary<string, string>(); 

        public SelFavTools()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent, so this 300x350 outer size replaces the size implied
            // by the ClientSize set there.
            this.Size = new Size(300, 350);
        }

        /// <summary>
        /// 最终选择的菜单列表
        /// </summary>
        private static List<String> _menuList = new List<string>();

        #region override

        /// <summary>
        /// Returns true for every argument, including null.
        /// </summary>
        public override bool Accept(object args)
        {
            return true;
        }

        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                if ((int)m.WParam == (int)System.Windows.Forms.Keys.Escape)
                    this.Close();
            }
            // The base call still runs after Close, so default preview handling continues for
            // every message.
            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // The base runs first, so Load event handlers finish before the list is built.
            base.OnLoad(e);
            LoadTotToolsList();
        }

        /// <summary>
        /// 加载菜单列表
        /// </summary>
        private void LoadTotToolsList()
        {
            // Each reload starts the name-to-ID map empty.
            _selMenuList.Clear();
            string menuName;
            // Each block adds one entry only when its check passes, and most blocks use the same
            // number for the check, the text lookup and the stored ID.
            if (FeatureMaster.AcceptedSilent(11012))
            {
                menuName = Strings.Strings.Get(11012);
                if (!_selMenuList.ContainsKey(menuName))
                    _selMenuList.Add(menuName, "11012");
            }
            if (FeatureMaster.AcceptedSilent(16461))
            {
                menuName = Strings.Strings.Get(16461);
                if (!_selMenuList.ContainsKey(menuName))
                    _selMenuList.Add(menuName, "16461");
            }
            if (FeatureMaster.AcceptedSilent(23029))
            {
                menuName = Strings.Strings.Get(23029);
                if (!_selMenuList.ContainsKey(menuName))
                    _selMenuList.Add(menuName, "23029");
            }
            if (FeatureMaster.AcceptedSilent(59825))
            {
                menuName = Strings.Strings.Get(59825);
                if (!_selMenuList.ContainsKey(menuName))
                    _selMenuList.Add(menuName, "59825");
            }
            if (FeatureMaster.AcceptedSilent(51671))
            {
                menuName = Strings.Strings.Get(51671);
                if (!_selMenuList.ContainsKey(menuName))
                    _selMenuList.Add(menuName, "51671");
            }
            if (FeatureMaster.AcceptedSilent(22418))
            {
                menuName = Strings.Strings.Get(22418);
                if (!_selMenuList.ContainsKey(menuName))
                    _selMenuList.Add(menuName, "22418");
            }
            // Passing any one of three checks adds this single entry, which is stored under the
            // first ID.
            if (FeatureMaster.AcceptedSilent(59765) || FeatureMaster.AcceptedSilent(13210) || FeatureMaster.AcceptedSilent(59842))
            {
                menuName = Strings.Strings.Get(59765);
                if (!_selMenuList.ContainsKey(menuName))
                    _selMenuList.Add(menuName, "59765");
            }
            if (FeatureMaster.AcceptedSilent(13170))
            {
                menuName = Strings.Strings.Get(13170);
                if (!_selMenuList.ContainsKey(menuName))
                    _selMenuList.Add(menuName, "13170");
            }
            // Here the checked ID differs from the one shown and stored: passing 13149 adds the
            // text and ID of 13457, as the blocks for 48155 and 29945 do with other IDs.
            if (FeatureMaster.AcceptedSilent(13149))
            {
                menuName = Strings.Strings.Get(13457);
                if (!_selMenuList.ContainsKey(menuName))
                    _selMenuList.Add(menuName, "13457");
            }
            if (FeatureMaster.AcceptedSilent(59902))
            {
                menuName = Strings.Strings.Get(59902);
                if (!_selMenuList.ContainsKey(menuName))
                    _selMenuList.Add(menuName, "59902");
            }
            if (FeatureMaster.AcceptedSilent(48155))
            {
                menuName = Strings.Strings.Get(54393);
                if (!_selMenuList.ContainsKey(menuName))
                    _selMenuList.Add(menuName, "54393");
            }
            if (FeatureMaster.AcceptedSilent(30102))
            {
                menuName = Strings.Strings.Get(30102);
                if (!_selMenuList.ContainsKey(menuName))
                    _selMenuList.Add(menuName, "30102");
            }
            if (FeatureMaster.AcceptedSilent(29945))
            {
                menuName = Strings.Strings.Get(30062);
                if (!_selMenuList.ContainsKey(menuName))
                    _selMenuList.Add(menuName, "30062");
            }
            if (FeatureMaster.AcceptedSilent(14406))
            {
                menuName = Strings.Strings.Get(14406);
                if (!_selMenuList.ContainsKey(menuName))
                    _selMenuList.Add(menuName, "14406");
            }
            if (FeatureMaster.AcceptedSilent(7817))
            {
                menuName = Strings.Strings.Get(7817);
                if (!_selMenuList.ContainsKey(menuName))
                    _selMenuList.Add(menuName, "7817");
            }
            if (FeatureMaster.AcceptedSilent(57585))
            {
                menuName = Strings.Strings.Get(57585);
                if (!_selMenuList.ContainsKey(menuName))
                    _selMenuList.Add(menuName, "57585");
            }
            if (FeatureMaster.AcceptedSilent(30117))
            {
                menuName = Strings.Strings.Get(30117);
                if (!_selMenuList.ContainsKey(menuName))
                    _selMenuList.Add(menuName, "30117");
            }
            if (FeatureMaster.AcceptedSilent(30150))
            {
                menuName = Strings.Strings.Get(30150);
                if (!_selMenuList.ContainsKey(menuName))
                    _selMenuList.Add(menuName, "30150");
            }
            if (FeatureMaster.AcceptedSilent(57380))
            {
                menuName = Strings.Strings.Get(57380);
                if (!_selMenuList.ContainsKey(menuName))
                    _selMenuList.Add(menuName, "57380");
            }

            // Counts entries in dictionary enumeration order and is used as the item index to
            // check.
            int i = 0;
            // A null result becomes an empty list, so Contains below works and nothing starts
            // checked.
            _menuList = FavouriteList.GetFavToolsList() ?? new List<string>();
            foreach (var item in _selMenuList)
            {
                int n = this.chkedListBoxTools.Items.Add(item.Key);
                // The saved list holds IDs rather than display texts, so the match uses
                // item.Value.
                if (_menuList.Contains(item.Value))
                {
                    this.chkedListBoxTools.SetItemChecked(i, true);
                }
                i++;
            }
        }

        #endregion

        #region 事件
        /// <summary>
        /// 确定按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // More than six checked items shows a message and returns, leaving the dialog open
            // with nothing saved; exactly six is accepted.
            if (this.chkedListBoxTools.CheckedItems.Count > 6)
            {

                DialogResult result = MessageBox.Show(Strings.Strings.Get(59996));
                bool isSlientMode = this.chkedListBoxTools.Focus();
                return;
            }
            // CheckedItems holds display strings, which the loop below turns back into IDs.
            var menu = this.chkedListBoxTools.CheckedItems.OfType<string>().ToList();
            // The static list is refilled in place, so everything that reads _menuList sees the
            // new selection.
            if (_menuList == null)
                _menuList = new List<string>();
            else
                _menuList.Clear();
            // Checked texts missing from the map are dropped rather than causing a lookup failure.
            foreach (var s in menu.Where(s => _selMenuList.ContainsKey(s)))
                _menuList.Add(_selMenuList[s]);

            // The list must be rebuilt before SaveControls reads it, and it is stored before
            // FavTools.GetSelectList runs.
            SaveControls();
            FavTools.GetSelectList();
            this.Close();

        }

        /// <summary>
        /// 取消按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        private static void SaveControls()
        {
            // Each ID is followed by a comma, including the last: ["11012","7817"] becomes
            // "11012,7817,".
            var menulstStr = _menuList.Aggregate("", (current, k) => current + (k + ","));
            // The storage key is the text returned for string 19041.
            Core.Store.Insert(Strings.Strings.Get(19041), menulstStr);
        }

        #region 释放
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #region 初始化
        /// <summary>
        /// Fields for the designer-built controls, created in InitializeComponent below.
        /// </summary>
        private IContainer components = null;
        private CPanel pnlview;
        private CTableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private CheckedListBox chkedListBoxTools;

        /// <summary>
        /// Builds a two-by-two table: the list panel spans both columns of the stretching top row,
        /// while OK sits in column 0 and Cancel in the 60-pixel column 1 of a 23-pixel bottom row;
        /// suspending layout batches these changes until the ResumeLayout calls at the end.
        /// </summary>
        private void InitializeComponent()
        {
            pnlview = new Core.CPanel();
            chkedListBoxTools = new CheckedListBox();
            tableLayoutPanel1 = new CTableLayoutPanel();
            btnCancel = new System.Windows.Forms.Button();
            btnOk = new System.Windows.Forms.Button();
            pnlview.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // pnlview
            // 
            tableLayoutPanel1.SetColumnSpan(pnlview, 2);
            pnlview.Controls.Add(chkedListBoxTools);
            pnlview.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlview.Location = new System.Drawing.Point(0, 0);
            pnlview.Margin = new System.Windows.Forms.Padding(0);
            pnlview.Name = "pnlview";
            pnlview.Size = new System.Drawing.Size(264, 227);
            pnlview.TabIndex = 0;
            // 
            // chkedListBoxTools
            // 
            chkedListBoxTools.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            chkedListBoxTools.CheckOnClick = true;
            chkedListBoxTools.Dock = System.Windows.Forms.DockStyle.Fill;
            chkedListBoxTools.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkedListBoxTools.FormattingEnabled = true;
            chkedListBoxTools.Location = new System.Drawing.Point(0, 0);
            chkedListBoxTools.Margin = new System.Windows.Forms.Padding(0);
            chkedListBoxTools.MultiColumn = true;
            chkedListBoxTools.Name = "chkedListBoxTools";
            chkedListBoxTools.Size = new System.Drawing.Size(264, 227);
            chkedListBoxTools.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            tableLayoutPanel1.Controls.Add(this.pnlview, 0, 0);
            tableLayoutPanel1.Controls.Add(btnCancel, 1, 1);
            tableLayoutPanel1.Controls.Add(btnOk, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            tableLayoutPanel1.Size = new System.Drawing.Size(264, 250);
            tableLayoutPanel1.TabIndex = 1;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnCancel.Location = new System.Drawing.Point(204, 227);
            btnCancel.Margin = new System.Windows.Forms.Padding(0);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(60, 23);
            btnCancel.TabIndex = 1;
            btnCancel.Text = Dialogs.CANCEL;
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnOk
            // 
            btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnOk.Location = new System.Drawing.Point(154, 227);
            btnOk.Margin = new System.Windows.Forms.Padding(0);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(50, 23);
            btnOk.TabIndex = 2;
            btnOk.Text = Dialogs.OK;
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new EventHandler(btnOk_Click);
            // 
            // SelFavTools
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(264, 250);
            Controls.Add(tableLayoutPanel1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SelFavTools";
            Text = Dialogs.FAV_SELTOOLS;
            pnlview.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    }
}
