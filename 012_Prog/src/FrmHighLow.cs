/*
 * Shows a high/low table of symbols whose cells are filled on demand from live scanner data. The
 * tokens come from one of two places: a watch list picked in the combo box (first two
 * constructors), or a list passed in (third constructor, which hides the picker). Btnapp rebuilds
 * ftoken, the filtered token list that backs the rows, so row n always means ftoken[n] for
 * painting, selection and double-click. Table-update messages for tokens in ftoken are counted in
 * a shared counter, and only every sixth one repaints the whole table.
 */
#region Directives
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using Core;
using Core.Table;

using Controls;
using WL;
using Data;
using ExData;
using Symbols;
using AppLogs;
using X.Pack;
using HelpIndex;
#endregion

namespace Prog
{
    public class FrmHighLow : WndFrame
    {

        #region Private Member Data

        /// <summary>
        /// Set only by the watch-list constructor. When true, the picker row is hidden and Btnapp
        /// keeps the passed-in token list instead of reading the combo box.
        /// </summary>
        private readonly bool iswks;
        /// <summary>
        /// Counter of matching update messages since the last repaint, shared by UpdateTable and
        /// UpdateSTS. It runs from 0 to 5.
        /// </summary>
        private int i;
        /// <summary>
        /// Overwritten for every painted cell with that row's scanner item. It holds no state
        /// between cells.
        /// </summary>
        private LSDataStructute obj;
        private Table tbl;
        private TableManager tm;
        public int tok1;
        /// <summary>
        /// Unfiltered token list. It is null until supplied by the constructor or loaded by Btnapp.
        /// </summary>
        private List<int> token;

        private readonly SymCMenu cMenuSym = new SymCMenu();
        /// <summary>
        /// Tokens that passed the availability check, in their original order. The grid's RowCount
        /// is set from its Count, so every row handler can index it directly.
        /// </summary>
        private readonly List<int> ftoken = new List<int>();
        private bool _isMenu;
        private string wlName = "";
        #endregion

        #region Instance Variables
        /// <summary>
        /// The header texts double as the IDs that tbl_PaintCell matches with string compares, so
        /// renaming a header here stops that column from being filled.
        /// </summary>
        readonly TableColumn[] col = {
                                   new TableColumn("Colour Bar", 15, 0, true, false),
                                   new TableColumn("Symbol", 100, 1, true, false),
                                    new TableColumn("LTP", 65, 2,true,TableDefaults.PriceLight,TableDefaults.PriceDark),
                                    new TableColumn("%Chg", 20, 3,true,true),
                                    new TableColumn("Day High", 60, 4,true,true),
                                    new TableColumn("Day hi Mvmt", 60, 5,true,true),
                                    new TableColumn("Day low", 60, 6,true,true),
                                    new TableColumn("Day low Mvmt", 60, 7,true,true),
                                    new TableColumn("2 Week High", 60, 8,true,true),
                                    new TableColumn("2 Week Low", 60, 9,true,true),
                                    new TableColumn("1 Month High", 60, 10,true,true),
                                    new TableColumn("1 Month Low", 60, 11,true,true),
                                    new TableColumn("1 Year High", 60, 12,true,true),
                                    new TableColumn("1 Year Low", 60, 13,true,true),
                                    new TableColumn("All Time High", 60, 14,true,true),
                                    new TableColumn("All Time Low", 60, 15,true,true)
                         };
        
        #endregion

        #region Constructor
        public FrmHighLow()
        {
            InitializeComponent();
            InitTable();
            InitEvent();
        }
        public FrmHighLow(int tok)
        {
            this.tok1 = tok;
            InitializeComponent();
            InitTable();
            InitEvent();
        }
        /// <summary>
        /// The fields are assigned before InitTable runs because InitTable reads _isMenu for
        /// FillLastColumn. iswks can only be set here because it is readonly.
        /// </summary>
        public FrmHighLow(string wl,List<int> t,bool isMenu)
        {
            _isMenu = isMenu;
            wlName = wl;
            iswks = true;
            token = t;
            InitializeComponent();
            InitTable();
            InitEvent();
        }
        #endregion

        #region Private Methods

        private void InitEvent()
        {
            // Registered once per instance and removed again in Dispose.
            Core.EventManager.Add(COMMON.DM_TABLE_UPDATE, UpdateSTS);
        }

        /// <summary>
        /// Same throttling as UpdateSTS and uses the same counter i. The message payload must
        /// convert to an int, otherwise Convert.ToInt32 throws.
        /// </summary>
        private void UpdateTable(object obj)
        {
           int infotoken = Convert.ToInt32(obj.ToString());
           if (!ftoken.Contains(infotoken))
               return;
            if (i == 5)
            {
                tbl.InvalidateTable();
                i = 0;
                return;

            }
            i++;
        }
        /// <summary>
        /// Ignores updates for tokens not shown in the table. Starting from i = 0, the first five
        /// matching updates raise i to 5 and the sixth one repaints and resets it, so at most one
        /// repaint happens per six matching updates.
        /// </summary>
        private void UpdateSTS(object obj)
        {
            int infotoken = Convert.ToInt32(obj.ToString());
            if (!ftoken.Contains(infotoken))
                return;
            if (i == 5)
            {
                tbl.InvalidateTable();
                i = 0;
                return;

            }
            i++;
        }

        /// <summary>
        /// The table manager is looked up by the type name, "FrmHighLow". The grid is added to
        /// panel1, so InitializeComponent must have run first.
        /// </summary>
        private void InitTable()
        {
            tm = TableManagers.Get(GetType().Name);
            tbl = new Table(tm, col);
            tbl.FillLastColumn = _isMenu;
            tbl.PaintCell += tbl_PaintCell;
            tbl.DoubleClick += tbl_DoubleClick;
            tbl.RowSelectionChanged += tbl_RowSelectionChanged;
            tbl.ContextMenuStripRow = cMenuSym.MkMenu();
            panel1.Controls.Add(tbl.Grid);
        }

        /// <summary>
        /// A negative index means no row is selected. The token is stored on both the menu and the
        /// table and then broadcast through GSymLink, so linked views can follow the selection.
        /// </summary>
        private void tbl_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0)
                return;
            cMenuSym.selectedToken = ftoken[rowIndex];
            tbl.selectedToken = ftoken[rowIndex];
            Core.EventManager.Invoke(HelpIndex.Directives.GSymLink, cMenuSym.selectedToken);
        }

        /// <summary>
        /// Hands the row's token to the symbol menu's double-click handling. Negative indexes are
        /// ignored.
        /// </summary>
        private void tbl_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0)
                return;
            int tok = ftoken[rowIndex];
            cMenuSym.DoubleClickEvent(tok);
        }


        /// <summary>
        /// In watch-list mode the whole picker row is removed from the container. Otherwise the
        /// combo box is filled first, so that Btnapp has a selection to read. Btnapp then fills the
        /// table in both modes.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!iswks)
            {
                LoadWatchList();
            }
            else
            {
                lblSelectWl.Visible = false;
                cboSelWl.Visible = false;
                btnApply.Visible = false;
                tableContainer.Controls.Remove(tableLayoutPanel1);
            }

            Btnapp();
            AppLogs.Logs.WriteFeatureCount(Directives.HighLow);
        }
        /// <summary>
        /// Derivatives are removed because it might contain both derivatives and TS
        /// </summary>
        private void RemoveDerivatives()
        {
            // Appends tokens that LiveScannerData reports as available; it does not clear ftoken.
            // For example, with token [a, b, c] and b unavailable, ftoken becomes [a, c], and rows
            // 0 and 1 map to a and c.
            if(token==null)
                return;
            foreach (int tok in token)
            {
                var tNo = tok;
                var isAvailable = LiveScannerData.IsTokenAvailable(tNo);
                if (isAvailable)
                    ftoken.Add(tNo);
            }
        }
        /// <summary>
        /// Sizes the grid to ftoken, which keeps every row index valid for the handlers.
        /// </summary>
        private void LoadData()
        {
            tbl.RowCount = ftoken.Count;
            tbl.InvalidateTable();
        }

        /// <summary>
        /// Called for each visible cell. If there are no rows, the row is out of range, or the
        /// token has no scanner item, the method returns without setting CellValue.
        /// </summary>
        private void tbl_PaintCell(PaintCellArgs e)
        {
            if ((ftoken == null) || (ftoken.Count <= 0))
                return;
            if (e.Row >= ftoken.Count)
                return;
            var tokenNo = ftoken[e.Row];
            obj = LiveScannerData.GetLSItems(tokenNo);

            if (obj == null)
                return;
            string value = "";
            // This check stands apart from the else-if chain below, so the market name set here
            // falls through untouched to the final assignment.
            if (e.ID == "Colour Bar")
            {
                value = Symbols.Symbols.MarketName(tokenNo);
            }

            if (e.ID == "LTP")
            {
                value = Symbol.Value(tokenNo, e.ID);
            }
            else if (e.ID == "%Chg")
            {
                value = Symbol.Value(tokenNo, e.ID);
            }
            else if (e.ID == "Symbol")
            {
                value = Symbols.Symbols.Ticker(tokenNo);
            }
            else if (e.ID == "Day High")
            {
                value = Symbol.Value(tokenNo, "EX_CHANGE_POLL_UP");
                e.TextColor = TableDefaults.ChangeUpColor;
            }
            else if (e.ID == "Day hi Mvmt")
            {
                value = Symbol.Value(tokenNo, "EX_CHANGE_POLL_DOWN");
                e.TextColor = TableDefaults.ChangeDownColor;
            }
            else if (e.ID == "Day low")
            {
                value = obj.fdhigh;
                e.TextColor = TableDefaults.ChangeUpColor;
            }
            else if (e.ID == "Day low Mvmt")
            {
                value = obj.fdlow;
            e.TextColor = TableDefaults.ChangeDownColor;
            }
            else if (e.ID == "2 Week High")
            {
                value = obj.twhigh;
                e.TextColor = TableDefaults.ChangeUpColor;
            }
            else if (e.ID == "2 Week Low")
            {
                value = obj.twlow;
                e.TextColor = TableDefaults.ChangeDownColor;
            }
            else if (e.ID == "1 Month High")
            {
                value = obj.omhigh;
                e.TextColor = TableDefaults.ChangeUpColor;
            }
            else if (e.ID == "1 Month Low")
            {
                value = obj.omlow;
                e.TextColor = TableDefaults.ChangeDownColor;
            }
            else if (e.ID == "1 Year High")
            {
                value = obj.oyhigh;
                e.TextColor = TableDefaults.ChangeUpColor;
            }
            else if (e.ID == "1 Year Low")
            {
                value = obj.oylow;
                e.TextColor = TableDefaults.ChangeDownColor;
            }
            else if (e.ID == "All Time High")
            {
                value = obj.athigh;
                e.TextColor = TableDefaults.ChangeUpColor;
            }
            else if (e.ID == "All Time Low")
            {
                value = obj.atlow;
                e.TextColor = TableDefaults.ChangeDownColor;
            }
           
            e.CellValue = value;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            // These remove UpdateTable, which is never added, so they detach nothing. UpdateSTS
            // stays registered until Dispose.
            Core.EventManager.Remove(COMMON.DM_TABLE_NEW_SYMBOL_ADDED, UpdateTable);
            Core.EventManager.Remove(COMMON.DM_TABLE_SYMBOL_REMOVED, UpdateTable);
            Core.EventManager.Remove(COMMON.DM_TABLE_UPDATE, UpdateTable);
            base.OnHandleCreated(e);
        }

        /// <summary>
        /// Adds every watch list name and preselects wlName if it is present, otherwise the first
        /// entry. Errors are logged rather than thrown; if the combo box stays empty, Btnapp
        /// returns early because SelectedIndex is -1.
        /// </summary>
        private void LoadWatchList()
        {
            try
            {
                string[] lists = WList.GetWL();
                if ((lists == null) || lists.Length <= 0)
                    return;
                foreach (string list in lists)
                {
                    int id = cboSelWl.Items.Add(list);
                }
                if (cboSelWl.Items.Contains(wlName))
                    cboSelWl.SelectedItem = wlName;
                else
                    cboSelWl.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Logs.Write(ex, "FrmHighLow.SetWatchList()");
            }
        }

        #endregion

        #region Event arg Methods

        private void btnApply_Click(object sender, EventArgs e)
        {
            Btnapp();
        }

        /// <summary>
        /// Shared by the Apply button and OnLoad. Only picker mode re-reads the token list from the
        /// selected watch list. Any exception, including one from SetCaption, is logged and leaves
        /// the table as it was.
        /// </summary>
        private void Btnapp()
        {
            try
            {
                if (!iswks)
                {

                    // With no selection, the method returns before the caption and ftoken are
                    // touched.
                    if (cboSelWl.SelectedIndex < 0)
                        return;

                    var wl = cboSelWl.SelectedItem.ToString();
                    token = WL.WList.GetWLItems(wl);
                    wlName = wl;
                }
                // The caption is set before the empty-list check, so an empty watch list still
                // shows its name with zero rows.
                SetCaption();
                // Clearing is required because RemoveDerivatives appends; without it, each Apply
                // would duplicate rows.
                ftoken.Clear();
                if ((token == null) || (token.Count == 0))
                {
                    tbl.RowCount = 0;
                    tbl.InvalidateTable();
                    return;
                }
                RemoveDerivatives();
                LoadData();
            }
            catch (Exception ex)
            {
                Logs.Write(ex, "FrmHighLow.btnApply_Click(object sender, EventArgs e)");
            }
        }

        /// <summary>
        /// For wlName "Banks", both captions read "High low - Banks (Real Time)". ParentForm must
        /// already be set when this runs.
        /// </summary>
        private void SetCaption()
        {
            ParentForm.Text = "High low - " + wlName + " (Real Time)";
            CaptionText = "High low - " + wlName + " (Real Time)";
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Removes the same UpdateSTS handler that InitEvent added, so update messages stop
        /// reaching this control once it is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Core.EventManager.Remove(COMMON.DM_TABLE_UPDATE, UpdateSTS);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        private IContainer components;
        private Button btnApply;

        private ComboBox cboSelWl;
        private CLabel lblSelectWl;

        private CTableLayoutPanel tableLayoutPanel1;
        private CPanel panel1;

        /// <summary>
        /// The picker row is docked at the bottom, with columns of 120 px, 115 px and the remaining
        /// width. panel1 fills the rest and later hosts the grid.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnApply = new System.Windows.Forms.Button();
            this.cboSelWl = new System.Windows.Forms.ComboBox();
            this.lblSelectWl = new Core.CLabel();
            this.tableLayoutPanel1 = new Core.CTableLayoutPanel();
            this.panel1 = new Core.CPanel();
            this.tableContainer.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolBarContainer
            // 
            this.ToolBarContainer.Size = new System.Drawing.Size(464, 30);
            // 
            // tableContainer
            // 
            this.tableContainer.Controls.Add(this.panel1);
            this.tableContainer.Controls.Add(this.tableLayoutPanel1);
            this.tableContainer.Location = new System.Drawing.Point(0, 30);
            this.tableContainer.Margin = new System.Windows.Forms.Padding(0);
            this.tableContainer.Size = new System.Drawing.Size(464, 353);
            // 
            // btnApply
            // 
            this.btnApply.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnApply.Location = new System.Drawing.Point(235, 0);
            this.btnApply.Margin = new System.Windows.Forms.Padding(0);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(86, 23);
            this.btnApply.TabIndex = 2;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // cboSelWl
            // 
            this.cboSelWl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cboSelWl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSelWl.FormattingEnabled = true;
            this.cboSelWl.Location = new System.Drawing.Point(120, 1);
            this.cboSelWl.Margin = new System.Windows.Forms.Padding(0);
            this.cboSelWl.Name = "cboSelWl";
            this.cboSelWl.Size = new System.Drawing.Size(100, 22);
            this.cboSelWl.TabIndex = 1;
            // 
            // lblSelectWl
            // 
            this.lblSelectWl.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSelectWl.AutoSize = true;
            this.lblSelectWl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectWl.Location = new System.Drawing.Point(0, 4);
            this.lblSelectWl.Margin = new System.Windows.Forms.Padding(0);
            this.lblSelectWl.Name = "lblSelectWl";
            this.lblSelectWl.Size = new System.Drawing.Size(109, 14);
            this.lblSelectWl.TabIndex = 0;
            this.lblSelectWl.Text = "Select Watchlist :";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.btnApply, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboSelWl, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSelectWl, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 328);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(460, 23);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(2, 2);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(460, 326);
            this.panel1.TabIndex = 5;
            // 
            // FrmHighLow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FrmHighLow";
            this.Size = new System.Drawing.Size(464, 383);
            this.tableContainer.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
