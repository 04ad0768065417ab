/*
 * Shows a window that lists movement rows for one instrument token in a grid, with a two-row panel
 * of that token's current values below it. A SymbolMovement object owns the rows. It is started
 * with the token and the period picked in the toolbar combo, and the grid reads it through the
 * PaintCell handler in reverse of the stored order. EventManager drives refreshes: MOVEMENTDATA
 * re-reads the row count and repaints, and UPDATESTS reloads the labels when its token matches.
 * Picking another symbol or period stops the process and starts it again. Destroying the handle
 * stops it and unsubscribes both events.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Collections.Generic;
using System.Linq;

using Strings;
using Core;
using Core.Table;
using SDlg;
using Data;
using AppLogs;
using System.IO;

namespace Prog
{
    public class SymMovement : WndFrame
    {
        private System.ComponentModel.IContainer components;
        private CTableLayoutPanel tableLayoutPanel1;
        private CLabel lblOpen;
        private CLabel lblClose;
        private CLabel lblHigh;
        private CLabel lblLow;
        private CLabel lblLTPrice;
        private CLabel lblTVol;
        private CLabel lblAvgPrice;
        private CLabel lblTValue;
        private CLabel lblVOpen;
        private CLabel lblVClose;
        private CLabel lblVTVal;
        private CLabel lblVTotVol;
        private CLabel lblVAvgPrice;
        private CLabel lblVLTPrice;
        private CLabel lblVHigh;
        private CLabel lblVLow;
        private SplitContainer splitContainer1;
        private CPanel panel1;
        /// <summary>
        /// Scratch row shared by the paint handler and the CSV export. Each call overwrites it, so
        /// it carries nothing from one call to the next.
        /// </summary>
        SymbolMovementData _data;
        SymbolMovement _obj;
        /// <summary>
        /// Row count last read from _obj. tbl_PaintCell uses it to mirror row indexes, so it must
        /// be refreshed whenever the grid's RowCount changes.
        /// </summary>
        int _rCount;
        /// <summary>
        /// Each column's id picks a SymbolMovementData field in both tbl_PaintCell and OnCopyExcel,
        /// so a new column needs a case in both switches.
        /// </summary>
        readonly TableColumn[] _col = new TableColumn[]{
                                      new TableColumn(RepoType.TOKEN, 90, 0, true, false),
                                      new TableColumn(RepoType.Open, 70, 1),
                                      new TableColumn(RepoType.Low, 70, 2),
                                      new TableColumn(RepoType.High, 70, 3),
                                      new TableColumn(RepoType.Close, 70, 4),
                                      new TableColumn(RepoType.OpCl, 55, 5),
                                      new TableColumn(RepoType.TVol, 65, 6),
                                      new TableColumn(RepoType.TVal, 90, 7),
                                      new TableColumn(RepoType.AvgPrice, 65, 8),
                                      new TableColumn(RepoType.Time, 90, 9),
                                       new TableColumn(RepoType.OpenIntrest, 70, 10)
                                      };
public Table Tbl;
ToolStripComboBox _tc;
public TableManager Tm;

public int    Token;
/// <summary>
/// InitTable reads this to set FillLastColumn, so a constructor must assign it before calling
/// InitTable.
/// </summary>
bool _isMenu=false;
/// <summary>
/// Builds the window with no symbol: no data is loaded, and Token stays 0 until SelectSymbol sets
/// it.
/// </summary>
public SymMovement()
        {
            InitializeComponent();
            InitTable();
            InitProcess();
            CaptionText = RepoType.SYMBOLMOVE + Strings.Strings.Get(RepoType.MOVEMENT);
        }
/// <summary>
/// The order matters: InitTable creates _tc and _obj, which LoadData needs, and the labels and
/// caption need Token to be set.
/// </summary>
public SymMovement(int tok)
        {
            _isMenu = false;
            Token = tok;
            InitializeComponent();
            InitTable();
            InitProcess();
            LoadData();
            SetCaption();
            SetLableValues();
        }
        /// <summary>
        /// Same sequence as the token-only constructor, but the caller chooses whether the grid
        /// fills its last column.
        /// </summary>
        public SymMovement(int tok,bool isMenu)
        {
            _isMenu = isMenu;
            Token = tok;
            InitializeComponent();
            InitTable();
            InitProcess();
            LoadData();
            SetCaption();
            SetLableValues();
        }
protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Puts the grid panel in the upper half of a horizontal split and the 2x8 label grid in
        /// the fixed lower half. Name labels sit in the even columns and value labels in the odd
        /// columns to their right.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new CTableLayoutPanel();
            lblVTVal = new CLabel();
            lblVTotVol = new CLabel();
            lblVAvgPrice = new CLabel();
            lblVLTPrice = new CLabel();
            lblVHigh = new CLabel();
            lblOpen = new CLabel();
            lblClose = new CLabel();
            lblHigh = new CLabel();
            lblLow = new CLabel();
            lblLTPrice = new CLabel();
            lblTVol = new CLabel();
            lblAvgPrice = new CLabel();
            lblTValue = new CLabel();
            lblVOpen = new CLabel();
            lblVClose = new CLabel();
            lblVLow = new CLabel();
            splitContainer1 = new SplitContainer();
            panel1 = new CPanel();
            tableContainer.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            SuspendLayout();
            // 
            // ToolBarContainer
            // 
            ToolBarContainer.Size = new System.Drawing.Size(623, 30);
            // 
            // tableContainer
            // 
            tableContainer.BorderStyle = BorderStyle.FixedSingle;
            tableContainer.Controls.Add(splitContainer1);
            tableContainer.Location = new System.Drawing.Point(0, 30);
            tableContainer.Margin = new Padding(0);
            tableContainer.Size = new System.Drawing.Size(623, 212);
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.Outset;
            tableLayoutPanel1.ColumnCount = 8;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.Controls.Add(lblVTVal, 7, 1);
            tableLayoutPanel1.Controls.Add(lblVTotVol, 5, 1);
            tableLayoutPanel1.Controls.Add(lblVAvgPrice, 7, 0);
            tableLayoutPanel1.Controls.Add(lblVLTPrice, 5, 0);
            tableLayoutPanel1.Controls.Add(lblVHigh, 3, 0);
            tableLayoutPanel1.Controls.Add(lblOpen, 0, 0);
            tableLayoutPanel1.Controls.Add(lblClose, 0, 1);
            tableLayoutPanel1.Controls.Add(lblHigh, 2, 0);
            tableLayoutPanel1.Controls.Add(lblLow, 2, 1);
            tableLayoutPanel1.Controls.Add(lblLTPrice, 4, 0);
            tableLayoutPanel1.Controls.Add(lblTVol, 4, 1);
            tableLayoutPanel1.Controls.Add(lblAvgPrice, 6, 0);
            tableLayoutPanel1.Controls.Add(lblTValue, 6, 1);
            tableLayoutPanel1.Controls.Add(lblVOpen, 1, 0);
            tableLayoutPanel1.Controls.Add(lblVClose, 1, 1);
            tableLayoutPanel1.Controls.Add(lblVLow, 3, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new System.Drawing.Size(617, 45);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // lblVTVal
            // 
            lblVTVal.AutoSize = true;
            lblVTVal.Dock = DockStyle.Fill;
            lblVTVal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblVTVal.Location = new System.Drawing.Point(518, 23);
            lblVTVal.Margin = new Padding(0);
            lblVTVal.Name = "lblVTVal";
            lblVTVal.Size = new System.Drawing.Size(97, 20);
            lblVTVal.TabIndex = 15;
            lblVTVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVTotVol
            // 
            lblVTotVol.AutoSize = true;
            lblVTotVol.Dock = DockStyle.Fill;
            lblVTotVol.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblVTotVol.Location = new System.Drawing.Point(360, 23);
            lblVTotVol.Margin = new Padding(0);
            lblVTotVol.Name = "lblVTotVol";
            lblVTotVol.Size = new System.Drawing.Size(94, 20);
            lblVTotVol.TabIndex = 14;
            lblVTotVol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVAvgPrice
            // 
            lblVAvgPrice.AutoSize = true;
            lblVAvgPrice.Dock = DockStyle.Fill;
            lblVAvgPrice.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblVAvgPrice.Location = new System.Drawing.Point(518, 2);
            lblVAvgPrice.Margin = new Padding(0);
            lblVAvgPrice.Name = "lblVAvgPrice";
            lblVAvgPrice.Size = new System.Drawing.Size(97, 19);
            lblVAvgPrice.TabIndex = 13;
            lblVAvgPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVLTPrice
            // 
            lblVLTPrice.AutoSize = true;
            lblVLTPrice.Dock = DockStyle.Fill;
            lblVLTPrice.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblVLTPrice.Location = new System.Drawing.Point(360, 2);
            lblVLTPrice.Margin = new Padding(0);
            lblVLTPrice.Name = "lblVLTPrice";
            lblVLTPrice.Size = new System.Drawing.Size(94, 19);
            lblVLTPrice.TabIndex = 12;
            lblVLTPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVHigh
            // 
            lblVHigh.AutoSize = true;
            lblVHigh.Dock = DockStyle.Fill;
            lblVHigh.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblVHigh.Location = new System.Drawing.Point(202, 2);
            lblVHigh.Margin = new Padding(0);
            lblVHigh.Name = "lblVHigh";
            lblVHigh.Size = new System.Drawing.Size(94, 19);
            lblVHigh.TabIndex = 10;
            lblVHigh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOpen
            // 
            lblOpen.AutoSize = true;
            lblOpen.Dock = DockStyle.Fill;
            lblOpen.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblOpen.Location = new System.Drawing.Point(2, 2);
            lblOpen.Margin = new Padding(0);
            lblOpen.Name = "lblOpen";
            lblOpen.Size = new System.Drawing.Size(50, 19);
            lblOpen.TabIndex = 0;
            lblOpen.Text = "Open";
            lblOpen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblClose
            // 
            lblClose.Anchor = AnchorStyles.Right;
            lblClose.AutoSize = true;
            lblClose.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblClose.Location = new System.Drawing.Point(13, 26);
            lblClose.Margin = new Padding(0);
            lblClose.Name = "lblClose";
            lblClose.Size = new System.Drawing.Size(39, 14);
            lblClose.TabIndex = 1;
            lblClose.Text = "Close";
            lblClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHigh
            // 
            lblHigh.Anchor = AnchorStyles.Right;
            lblHigh.AutoSize = true;
            lblHigh.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblHigh.Location = new System.Drawing.Point(169, 4);
            lblHigh.Margin = new Padding(0);
            lblHigh.Name = "lblHigh";
            lblHigh.Size = new System.Drawing.Size(31, 14);
            lblHigh.TabIndex = 2;
            lblHigh.Text = "High";
            // 
            // lblLow
            // 
            lblLow.Anchor = AnchorStyles.Right;
            lblLow.AutoSize = true;
            lblLow.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblLow.Location = new System.Drawing.Point(169, 26);
            lblLow.Margin = new Padding(0);
            lblLow.Name = "lblLow";
            lblLow.Size = new System.Drawing.Size(31, 14);
            lblLow.TabIndex = 3;
            lblLow.Text = "Low";
            // 
            // lblLTPrice
            // 
            lblLTPrice.Anchor = AnchorStyles.Right;
            lblLTPrice.AutoSize = true;
            lblLTPrice.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblLTPrice.Location = new System.Drawing.Point(304, 4);
            lblLTPrice.Margin = new Padding(0);
            lblLTPrice.Name = "lblLTPrice";
            lblLTPrice.Size = new System.Drawing.Size(54, 14);
            lblLTPrice.TabIndex = 4;
            lblLTPrice.Text = "LT Price";
            // 
            // lblTVol
            // 
            lblTVol.Anchor = AnchorStyles.Right;
            lblTVol.AutoSize = true;
            lblTVol.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblTVol.Location = new System.Drawing.Point(300, 26);
            lblTVol.Margin = new Padding(0);
            lblTVol.Name = "lblTVol";
            lblTVol.Size = new System.Drawing.Size(58, 14);
            lblTVol.TabIndex = 5;
            lblTVol.Text = "Tot Vol";
            // 
            // lblAvgPrice
            // 
            lblAvgPrice.Anchor = AnchorStyles.Right;
            lblAvgPrice.AutoSize = true;
            lblAvgPrice.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblAvgPrice.Location = new System.Drawing.Point(457, 4);
            lblAvgPrice.Margin = new Padding(0);
            lblAvgPrice.Name = "lblAvgPrice";
            lblAvgPrice.Size = new System.Drawing.Size(59, 14);
            lblAvgPrice.TabIndex = 6;
            lblAvgPrice.Text = "Avg Price";
            // 
            // lblTValue
            // 
            lblTValue.Anchor = AnchorStyles.Right;
            lblTValue.AutoSize = true;
            lblTValue.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblTValue.Location = new System.Drawing.Point(470, 26);
            lblTValue.Margin = new Padding(0);
            lblTValue.Name = "lblTValue";
            lblTValue.Size = new System.Drawing.Size(46, 14);
            lblTValue.TabIndex = 7;
            lblTValue.Text = "T Value";
            // 
            // lblVOpen
            // 
            lblVOpen.AutoSize = true;
            lblVOpen.Dock = DockStyle.Fill;
            lblVOpen.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblVOpen.Location = new System.Drawing.Point(54, 2);
            lblVOpen.Margin = new Padding(0);
            lblVOpen.Name = "lblVOpen";
            lblVOpen.Size = new System.Drawing.Size(94, 19);
            lblVOpen.TabIndex = 8;
            lblVOpen.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVClose
            // 
            lblVClose.AutoSize = true;
            lblVClose.Dock = DockStyle.Fill;
            lblVClose.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblVClose.Location = new System.Drawing.Point(54, 23);
            lblVClose.Margin = new Padding(0);
            lblVClose.Name = "lblVClose";
            lblVClose.Size = new System.Drawing.Size(94, 20);
            lblVClose.TabIndex = 9;
            lblVClose.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblVLow
            // 
            lblVLow.AutoSize = true;
            lblVLow.Dock = DockStyle.Fill;
            lblVLow.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblVLow.Location = new System.Drawing.Point(202, 23);
            lblVLow.Margin = new Padding(0);
            lblVLow.Name = "lblVLow";
            lblVLow.Size = new System.Drawing.Size(94, 20);
            lblVLow.TabIndex = 11;
            lblVLow.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.FixedPanel = FixedPanel.Panel2;
            splitContainer1.Location = new System.Drawing.Point(2, 2);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            splitContainer1.Panel1.Controls.Add(panel1);
            splitContainer1.Panel2.Controls.Add(tableLayoutPanel1);
            splitContainer1.Size = new System.Drawing.Size(617, 206);
            splitContainer1.SplitterDistance = 157;
            splitContainer1.TabIndex = 1;
            // 
            // panel1
            // 
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(617, 157);
            panel1.TabIndex = 0;
            // 
            // SymMovement
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Padding = new Padding(0);
            Name = "SymMovement";
            Size = new System.Drawing.Size(623, 242);
            tableContainer.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ResumeLayout(false);
        }
/// <summary>
/// MkToolBarLeft runs before _obj exists, which is why the combo handler is attached only after the
/// combo's initial selection is set.
/// </summary>
private void InitTable()
        {
            Tm = TableManagers.Get();
            Tbl = new Table(Tm, _col) { FillLastColumn = _isMenu };
            panel1.Controls.Add(Tbl.Grid);
            AddToolBarItems(MkToolBarExcel());
            AddToolBarItems(MkToolBarRight());
            AddToolBarItems(MkToolBarLeft(), ToolStripItemAlignment.Right);
            _obj = new SymbolMovement();
        }
        private void InitProcess()
        {
            Tbl.PaintCell += tbl_PaintCell;
            // These subscriptions are removed in OnHandleDestroyed; both places must stay paired.
            EventManager.Add(Cmd.MOVEMENTDATA, UpdateSymbolMovement);
            EventManager.Add(Cmd.UPDATESTS, UpdateSTS);
            Logs.WriteFeatureCount(RepoType.MOVEMENT);
        }
        void tbl_PaintCell(PaintCellArgs e)
        {
            // With a zero cached count the cell is left as the grid supplied it.
            if (_rCount <= 0) return;
            // Mirrors the row index. With _rCount = 3, grid row 0 reads item 2 and row 2 reads
            // item 0.
            _data = _obj.MovementData(_rCount - 1 - e.Row);
            if (_data == null) return;
            // The column ids and fields are paired exactly as written here, and OnCopyExcel
            // repeats the same pairing.
            switch (e.ID)
            {
                case RepoType.TOKEN: e.CellValue = _data.Time; break;
                case RepoType.Open: e.CellValue = _data.Open; break;
                case RepoType.Low: e.CellValue = _data.Low; break;
                case RepoType.High: e.CellValue = _data.High; break;
                case RepoType.Close: e.CellValue = _data.Close; break;
                case RepoType.OpCl: e.CellValue = _data.Opcl; break;
                case RepoType.TVol: e.CellValue = _data.TVol; break;
                case RepoType.TVal: e.CellValue = _data.TVal; break;
                case RepoType.AvgPrice: e.CellValue = _data.AvgPrice; break;
                case RepoType.Time: e.CellValue = _data.Openint; break;
                case RepoType.OpenIntrest: e.CellValue = _data.OpenintChg; break;
            }

            // For these two columns, DOT selects the down color and any other value except HYPEN
            // or BLANK selects the up color. HYPEN and BLANK keep the default color.
            if ((e.ID == RepoType.OpCl) || (e.ID == RepoType.OpenIntrest))
            {
                if (e.CellValue == RepoType.DOT)
                    e.TextColor = TableDefaults.ChangeDownColor;
                else if (e.CellValue != RepoType.HYPEN && e.CellValue != RepoType.BLANK)
                    e.TextColor = TableDefaults.ChangeUpColor;
            }
        }
/// <summary>
/// May run on a non-UI thread. The argument is ignored, and the count is re-read and applied on the
/// UI thread through Invoke, because controls may only be touched there.
/// </summary>
private void UpdateSymbolMovement(object ob)
        {
            if (InvokeRequired)
                Invoke(new MethodInvoker(() =>
                      {
                          _rCount = _obj.Count();
                          Tbl.RowCount = _rCount;
                          Tbl.InvalidateTable();
                      }));
            else
            {
                _rCount = _obj.Count();
                Tbl.RowCount = _rCount;
                Tbl.InvalidateTable();
            }
        }
        private void LoadData()
        {
            // Convert.ToString on the combo's int item gives the period text, for example "15" for
            // the second entry.
            _obj.StartProcess(Token, Convert.ToString(_tc.SelectedItem));
            _rCount = _obj.Count();
            // When nothing is loaded yet, RowCount keeps the table's initial value.
            if (_rCount <= 0) return;
            Tbl.RowCount = _rCount;
            Tbl.InvalidateTable();
        }
        private void ChangeSymbolOrTime()
        {
            _obj.StopProcess();
            _obj.StartProcess(Token, Convert.ToString(_tc.SelectedItem));
            _rCount = _obj.Count();
            // RowCount is set to 0 explicitly so rows from the previous symbol or period disappear
            // instead of staying on screen.
            if (_rCount <= 0)
            {
                Tbl.RowCount = 0;
                Tbl.InvalidateTable();
                return;
            }
            else
            {
                Tbl.RowCount = _rCount;
                Tbl.InvalidateTable();
            }
        }
        private void SelectSymbol(object sender, EventArgs e)
        {
            SymbolsSelectionDialog sd = SymbolsSelectionDialog.Instance(true);

            // Cancelling the dialog keeps the current token and data.
            if (sd.ShowDialog() == DialogResult.OK)
            {
                Token = sd.Token;
                ChangeSymbolOrTime();
                SetLableValues();
                SetCaption();
            }
        }

private void tc_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeSymbolOrTime();
        }
        private ToolStripItem[] MkToolBarRight()
        {
            CToolButton btnSelect = new CToolButton(Cmd.SHOW_DIALOG, RepoType.Select, (IEventSource)NullEventSource.Source);
            btnSelect.Click += SelectSymbol;
            return new ToolStripItem[] { btnSelect };
        }
        private ToolStripItem[] MkToolBarLeft()
        {
            List<ToolStripItem> list = new List<ToolStripItem>();
            _tc = new ToolStripComboBox(RepoType.PERIOD);
            _tc.DropDownStyle = ComboBoxStyle.DropDownList;
            _tc.AutoToolTip = false;
            _tc.Width = 40;
            _tc.MaxLength = 2;
            _tc.Items.Add(5);
            _tc.Items.Add(15);
            _tc.Items.Add(30);
            // The index is set before the handler is attached, so this initial selection does not
            // call ChangeSymbolOrTime while _obj is still null.
            _tc.SelectedIndex = 0;
            _tc.SelectedIndexChanged += tc_SelectedIndexChanged;
            list.Add(_tc);
            ToolStripLabel sl = new ToolStripLabel(RepoType.PERIOD);
            list.Add(sl);

            return list.ToArray();
        }
private ToolStripItem[] MkToolBarExcel()
        {
            ToolStripButton btnExcel = new ToolStripButton(Images.Images.Get("excel")) { Text = Strings.Strings.Get("excel") };
            ToolStrip tsToolbar = new ToolStrip();
            tsToolbar.ImageScalingSize = new System.Drawing.Size(14, 14);
            tsToolbar.GripStyle = ToolStripGripStyle.Hidden;
            btnExcel.Click += OnCopyExcel;
            tsToolbar.Items.Add(btnExcel);

            return new ToolStripItem[] { btnExcel };
        }
        private void OnCopyExcel(object sender, EventArgs e)
        {
            // The export does nothing unless the excel feature is accepted.
            if (!FeatureMaster.Accepted("excel")) return;
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Filter = RepoType.CSV_FILTER;
            if (saveFileDialog.ShowDialog() != DialogResult.OK) return;
            string file = saveFileDialog.FileName;
            if (string.IsNullOrWhiteSpace(file)) return;
            StringBuilder stringBuilder = new StringBuilder();
            List<SymbolMovementData> symdata = _obj.Symdata;
            // Builds the header line from each column's HeaderText, each followed by KCOMMA, in
            // the order Tm.ColumnsList gives.
            string separator = Tm.ColumnsList.Aggregate("", (current, t) => current + (t.HeaderText + "" + RepoType.KCOMMA));
            // Walks Symdata backwards so the file lists rows in the same order the grid shows
            // them.
            for (int rows = 0; rows < symdata.Count; rows++)
            {
                // Either early return abandons the whole export without writing a file.
                if (_rCount <= 0) return;
                _data = symdata[symdata.Count - 1 - rows];
                if (_data == null) return;
                // Values follow the same column order as the header, each followed by a comma, so
                // every line ends with one.
                foreach (string id in Tm.ColumnsList.Select(t2 => t2.ID))
                {
                    switch (id)
                    {
                        case RepoType.TOKEN: stringBuilder.Append(_data.Time + ","); break;
                        case RepoType.Open: stringBuilder.Append(_data.Open + ","); break;
                        case RepoType.Low: stringBuilder.Append(_data.Low + ","); break;
                        case RepoType.High: stringBuilder.Append(_data.High + ","); break;
                        case RepoType.Close: stringBuilder.Append(_data.Close + ","); break;
                        case RepoType.OpCl: stringBuilder.Append(_data.Opcl + ","); break;
                        case RepoType.TVol: stringBuilder.Append(_data.TVol + ","); break;
                        case RepoType.TVal: stringBuilder.Append(_data.TVal + ","); break;
                        case RepoType.AvgPrice: stringBuilder.Append(_data.AvgPrice + ","); break;
                        case RepoType.Time: stringBuilder.Append(_data.Openint + ","); break;
                        case RepoType.OpenIntrest: stringBuilder.Append(_data.OpenintChg + ","); break;
                    }
                }
                stringBuilder.Append("\n");
            }
            // The header line comes first, then the rows. WriteLine adds one more newline at the
            // end.
            string csvstring = separator + "\n" + stringBuilder;
            try
            {
                // FileMode.Create overwrites an existing file. The ASCII encoding replaces any
                // character outside ASCII with '?'.
                FileStream fileStream = new FileStream(file, FileMode.Create, FileAccess.ReadWrite);
                using (StreamWriter fs = new StreamWriter(fileStream, System.Text.Encoding.ASCII))
                {
                    fs.WriteLine(csvstring);
                }
            }
            catch (Exception ex)
            {
                // Open and write errors are shown to the user instead of being thrown.
                MessageBox.Show(ex.Message, Strings.Strings.Get("excel"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        void SetCaption()
        {
            // Joins the localized movement text, the market name and the symbol name for Token,
            // separated by COLON and Dot.
            string s = Strings.Strings.Get(RepoType.MOVEMENT) + RepoType.COLON + Symbols.Symbols.MarketName(Token)
                     + RepoType.Dot + Symbols.Symbols.Name(Token);
            string caption = RepoType.SYMBOLMOVE + s;
            CaptionText = caption;
        }
void UpdateSTS(object obj)
        {
            int tok;
            // A missing or non-numeric argument parses to 0, and the check below then ignores it.
            int.TryParse(Convert.ToString(obj), out tok);
            if (Token != tok || tok <= 0) return;
            // Only the window showing that token updates, and it does so on the UI thread.
            if (InvokeRequired)
                Invoke(new MethodInvoker(() => { SetLableValues(); }));
            else
                SetLableValues();
        }
        /// <summary>
        /// Fills the value labels from Symbol.Value for the current Token. It runs at construction,
        /// after a symbol change and on matching UPDATESTS events.
        /// </summary>
        private void SetLableValues()
        {
            lblVOpen.Text = Symbol.Value(Token, RepoType.Open);
            lblVClose.Text = Symbol.Value(Token, RepoType.CLOSE);
            lblVHigh.Text = Symbol.Value(Token, RepoType.High);
            lblVHigh.ForeColor = System.Drawing.Color.FromArgb(0, 221, 0);
            lblVLow.Text = Symbol.Value(Token, RepoType.Low);
            lblVLow.ForeColor = System.Drawing.Color.FromArgb(255, 62, 62);
            string ltq = Symbol.Value(Token, RepoType.LTQ);
            string chg = Symbol.Value(Token, RepoType.Change);
            // Chooses the LT price text from the change value: NOCHANGE prefixes LTP, DOT prefixes
            // CHG, and any other value shows the raw LTQ.
            switch (chg)
            {
                case RepoType.NOCHANGE:
                    lblVLTPrice.Text = RepoType.LTP + ltq;
                    lblVLTPrice.ForeColor = RepoType.Color.Chg();
                    break;
                default:
                    {
                        if (chg == RepoType.DOT)
                        {
                            lblVLTPrice.Text = RepoType.CHG + ltq;
                            lblVLTPrice.ForeColor = RepoType.Color.ChgUp();
                        }
                        else
                        {
                            lblVLTPrice.ForeColor = RepoType.Color.ChgDown();
                            lblVLTPrice.Text = Symbol.Value(Token, RepoType.LTQ);
                        }
                    }
                    break;
            }
            lblVLTPrice.ForeColor = TableDefaults.PriceDark;
            lblVTotVol.Text = Symbol.Value(Token, RepoType.TVOL);
            lblVTotVol.ForeColor = TableDefaults.VolumeDark;
            lblVTotVol.ForeColor = RepoType.Color.Volume();
            lblVAvgPrice.Text = Symbol.Value(Token, RepoType.AVGPRICE);
            double totVol;
            double avgPrice;
            bool tv = double.TryParse(Symbol.Value(Token, RepoType.TVOL), out totVol);
            // A value that fails to parse leaves its number at 0, so the product below is 0.
            bool av = double.TryParse(Symbol.Value(Token, RepoType.AVGPRICE), out avgPrice);

            // For example, a TVOL of "1000" and an AVGPRICE of "12.5" give 12500, which is then
            // formatted with RepoType.TVAL.
            double totVal = totVol * avgPrice;
            lblVTVal.Text = totVal.ToString(RepoType.TVAL);
        }
protected override void OnHandleDestroyed(EventArgs e)
        {
            // Stops the data process and unsubscribes so neither event handler runs after the
            // window's handle is gone.
            _obj.StopProcess();
            EventManager.Remove(Cmd.MOVEMENTDATA, UpdateSymbolMovement);
            EventManager.Remove(Cmd.UPDATESTS, UpdateSTS);
            base.OnHandleDestroyed(e);
        }
    }
}
