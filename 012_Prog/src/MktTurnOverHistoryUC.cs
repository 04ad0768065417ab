/*
 * Shows a year of daily cash and F&O turnover for one broker market in a grid, with the average
 * turnover over five trailing windows in a label table below it. Choosing a market pulls its
 * history through MktTurnoverHistoryReq into mtohis and recomputes the averages, and choosing a
 * period filters mtohis into Filterdata, which sizes the grid and feeds its cell painting. Both
 * handlers take the period end from LoginManager.GetLTDateFromServer, and every window is
 * inclusive at both ends. OnLoad must select the market before filling the period list so the
 * period handler finds data. The chosen market and period are saved when the handle is destroyed
 * and restored on the next load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using AppLogs;
using Core;
using Core.Table;
using Images;
using Strings;
using UC = Core.UC;

namespace Prog
{
    public class MktTurnOverHistoryUC : UserControl
    {
        private IContainer components;
        private CTableLayoutPanel tableLayoutPanel1;
        private CTableLayoutPanel tableLayoutPanel2;
        private CPanel panel1;
        private ComboBox cboPeriod;
        private ComboBox cboMarket;
        private CTableLayoutPanel tableLayoutPanel3;
        private CLabel lbl1Month;
        private CLabel lbl1Wk;
        private CLabel lbl3Months;
        private CLabel lbl6Months;
        private CLabel lbl1Year;
        private CLabel lbl1Wkcash;
        private CLabel lbl1Monthcash;
        private CLabel lbl3Monthscash;
        private CLabel lbl6Monthscash;
        private CLabel lbl1Yearcash;
        private CLabel lbl1Wkfo;
        private CLabel lbl1Monthfo;
        private CLabel lbl3Monthsfo;
        private CLabel lbl6Monthsfo;
        private CLabel lbl1Yearfo;
        private CPanel pnlChart;
        /// <summary>
        /// Trailing-window averages, with cash and F&amp;O kept apart; CalculateAvgvalues resets
        /// them all to zero before each market load, and Setlables copies them into the labels.
        /// </summary>
        private double Avg1monthcash;
        private double Avg1monthfo;
        private double Avg1wkcash;
        private double Avg1wkfo;
        private double Avg1yrcash;
        private double Avg1yrfo;
        private double Avg3monthcash;
        private double Avg3monthfo;
        private double Avg6monthcash;
        private double Avg6monthfo;
        /// <summary>
        /// These strings serve as grid column ids, number formats, resource and image keys, the
        /// settings key and its separator; the four column ids must match between col and
        /// PaintValue.
        /// </summary>
        private static readonly String dataformatInformationC8;
        private static readonly String dataformatInformationC9;
        private static readonly String dataformatInformationF0;
        private static readonly String dataformatInformationF1;
        private static readonly String dataformatInformationF2;
        private static readonly String dataformatInformationC7;
        private static readonly String dataformatInformationB9;
        private static readonly String dataformatInformationC0;
        private static readonly String dataformatInformationF7;
        private static readonly String dataformatInformationA4;
        private static readonly String dataformatInformationF6;
        private static readonly String dataformatInformationE3;
        private static readonly String dataformatInformationB8;
        private static readonly String dataformatInformationE0;
        private static readonly String dataformatInformationC1;
        private static readonly String dataformatInformationA1;
        private static readonly String dataformatInformationB0;
        private static readonly String dataformatInformationC2;
        private static readonly String dataformatInformationC3;
        private static readonly String dataformatInformationF4;
        /// <summary>
        /// The window shown in the grid; only the period handler sets it, so until a period is
        /// chosen both ends keep their default value.
        /// </summary>
        private DateTime edate;
        private string edt = "";
        private int mid;
        /// <summary>
        /// The full history of the selected market; it is cleared and refilled on each load of an
        /// active market, and it is left unchanged when an inactive market is picked.
        /// </summary>
        private List<MarketTOhistory> mtohis;
        /// <summary>
        /// The subset of mtohis inside the current period; the grid row count follows its length,
        /// and the chart window gets this list.
        /// </summary>
        private List<MarketTOhistory> Filterdata;
        private DateTime sdate;
        private string sdt = "";
        /// <summary>
        /// Column widths are 33, 75, 70 and 110, which add up to 288 and fit inside the 299-pixel
        /// grid panel.
        /// </summary>
        private readonly TableColumn[] col = new[]
            {
                new TableColumn(dataformatInformationC8, 33, 0, true),
                new TableColumn(dataformatInformationC9, 75, 1, true),
                new TableColumn(dataformatInformationF0, 70, 2, true),
                new TableColumn(dataformatInformationF1, 110, 3, true)
            };
        private Table tbl;
        private TableManager tm;
        private string periods;
        private string xch;

        /// <summary>
        /// The grid needs panel1 from InitializeComponent, and Init fills the market list, so the
        /// three calls keep this order.
        /// </summary>
        public MktTurnOverHistoryUC()
        {
            InitializeComponent();
            TableCreation();
            Init();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            tableLayoutPanel1 = new CTableLayoutPanel();
            tableLayoutPanel2 = new CTableLayoutPanel();
            cboPeriod = new ComboBox();
            cboMarket = new ComboBox();
            pnlChart = new CPanel();
            panel1 = new CPanel();
            tableLayoutPanel3 = new CTableLayoutPanel();
            lbl1Month = new CLabel();
            lbl1Wk = new CLabel();
            lbl3Months = new CLabel();
            lbl6Months = new CLabel();
            lbl1Year = new CLabel();
            lbl1Wkcash = new CLabel();
            lbl1Monthcash = new CLabel();
            lbl3Monthscash = new CLabel();
            lbl6Monthscash = new CLabel();
            lbl1Yearcash = new CLabel();
            lbl1Wkfo = new CLabel();
            lbl1Monthfo = new CLabel();
            lbl3Monthsfo = new CLabel();
            lbl6Monthsfo = new CLabel();
            lbl1Yearfo = new CLabel();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 0);
            tableLayoutPanel1.Controls.Add(panel1, 0, 1);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel3, 0, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 106F));
            tableLayoutPanel1.Size = new System.Drawing.Size(305, 284);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 3;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23.45679F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 76.54321F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 32F));
            tableLayoutPanel2.Controls.Add(cboPeriod, 0, 0);
            tableLayoutPanel2.Controls.Add(cboMarket, 0, 0);
            tableLayoutPanel2.Controls.Add(pnlChart, 2, 0);
            tableLayoutPanel2.Dock = DockStyle.Top;
            tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel2.Margin = new Padding(0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new System.Drawing.Size(305, 28);
            tableLayoutPanel2.TabIndex = 3;
            // 
            // cboPeriod
            // 
            cboPeriod.Anchor = AnchorStyles.Left;
            cboPeriod.DropDownStyle = ComboBoxStyle.DropDownList;
            cboPeriod.DropDownWidth = 70;
            cboPeriod.FormattingEnabled = true;
            cboPeriod.Location = new System.Drawing.Point(67, 3);
            cboPeriod.Name = "cboPeriod";
            cboPeriod.Size = new System.Drawing.Size(72, 22);
            cboPeriod.TabIndex = 1;
            cboPeriod.SelectedIndexChanged += cboPeriod_SelectedIndexChanged;
            // 
            // cboMarket
            // 
            cboMarket.Anchor = AnchorStyles.Left;
            cboMarket.DropDownStyle = ComboBoxStyle.DropDownList;
            cboMarket.FormattingEnabled = true;
            cboMarket.Location = new System.Drawing.Point(3, 3);
            cboMarket.Name = "cboMarket";
            cboMarket.Size = new System.Drawing.Size(48, 22);
            cboMarket.TabIndex = 2;
            cboMarket.SelectedIndexChanged += cboMarket_SelectedIndexChanged;
            // 
            // pnlChart
            // 
            pnlChart.Dock = DockStyle.Fill;
            pnlChart.Location = new System.Drawing.Point(275, 3);
            pnlChart.Name = "pnlChart";
            pnlChart.Size = new System.Drawing.Size(27, 22);
            pnlChart.TabIndex = 19;
            // 
            // panel1
            // 
            panel1.BorderStyle = BorderStyle.Fixed3D;
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(3, 31);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(299, 144);
            panel1.TabIndex = 1;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.CellBorderStyle = TableLayoutPanelCellBorderStyle.Outset;
            tableLayoutPanel3.ColumnCount = 3;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 53.08642F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 46.91358F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 88F));
            tableLayoutPanel3.Controls.Add(lbl1Month, 0, 1);
            tableLayoutPanel3.Controls.Add(lbl1Wk, 0, 0);
            tableLayoutPanel3.Controls.Add(lbl3Months, 0, 2);
            tableLayoutPanel3.Controls.Add(lbl6Months, 0, 3);
            tableLayoutPanel3.Controls.Add(lbl1Year, 0, 4);
            tableLayoutPanel3.Controls.Add(lbl1Wkcash, 1, 0);
            tableLayoutPanel3.Controls.Add(lbl1Monthcash, 1, 1);
            tableLayoutPanel3.Controls.Add(lbl3Monthscash, 1, 2);
            tableLayoutPanel3.Controls.Add(lbl6Monthscash, 1, 3);
            tableLayoutPanel3.Controls.Add(lbl1Yearcash, 1, 4);
            tableLayoutPanel3.Controls.Add(lbl1Wkfo, 2, 0);
            tableLayoutPanel3.Controls.Add(lbl1Monthfo, 2, 1);
            tableLayoutPanel3.Controls.Add(lbl3Monthsfo, 2, 2);
            tableLayoutPanel3.Controls.Add(lbl6Monthsfo, 2, 3);
            tableLayoutPanel3.Controls.Add(lbl1Yearfo, 2, 4);
            tableLayoutPanel3.Dock = DockStyle.Bottom;
            tableLayoutPanel3.Location = new System.Drawing.Point(3, 181);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 5;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 19F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 15F));
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel3.Size = new System.Drawing.Size(299, 100);
            tableLayoutPanel3.TabIndex = 2;
            // 
            // lbl1Month
            // 
            lbl1Month.AutoSize = true;
            lbl1Month.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbl1Month.Location = new System.Drawing.Point(5, 22);
            lbl1Month.Name = "lbl1Month";
            lbl1Month.Size = new System.Drawing.Size(73, 14);
            lbl1Month.TabIndex = 1;
            lbl1Month.Text = "1 Month";
            // 
            // lbl1Wk
            // 
            lbl1Wk.AutoSize = true;
            lbl1Wk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbl1Wk.Location = new System.Drawing.Point(5, 2);
            lbl1Wk.Name = "lbl1Wk";
            lbl1Wk.Size = new System.Drawing.Size(69, 14);
            lbl1Wk.TabIndex = 0;
            lbl1Wk.Text = "1  Wk ";
            // 
            // lbl3Months
            // 
            lbl3Months.AutoSize = true;
            lbl3Months.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbl3Months.Location = new System.Drawing.Point(5, 43);
            lbl3Months.Name = "lbl3Months";
            lbl3Months.Size = new System.Drawing.Size(80, 14);
            lbl3Months.TabIndex = 2;
            lbl3Months.Text = "3 Months";
            // 
            // lbl6Months
            // 
            lbl6Months.AutoSize = true;
            lbl6Months.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbl6Months.Location = new System.Drawing.Point(5, 63);
            lbl6Months.Name = "lbl6Months";
            lbl6Months.Size = new System.Drawing.Size(80, 14);
            lbl6Months.TabIndex = 3;
            lbl6Months.Text = "6 Months";
            // 
            // lbl1Year
            // 
            lbl1Year.AutoSize = true;
            lbl1Year.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbl1Year.Location = new System.Drawing.Point(5, 83);
            lbl1Year.Name = "lbl1Year";
            lbl1Year.Size = new System.Drawing.Size(62, 14);
            lbl1Year.TabIndex = 4;
            lbl1Year.Text = "1  Year";
            // 
            // lbl1Wkcash
            // 
            lbl1Wkcash.AutoSize = true;
            lbl1Wkcash.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbl1Wkcash.Location = new System.Drawing.Point(114, 2);
            lbl1Wkcash.Name = "lbl1Wkcash";
            lbl1Wkcash.Size = new System.Drawing.Size(0, 14);
            lbl1Wkcash.TabIndex = 5;
            // 
            // lbl1Monthcash
            // 
            lbl1Monthcash.AutoSize = true;
            lbl1Monthcash.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbl1Monthcash.Location = new System.Drawing.Point(114, 22);
            lbl1Monthcash.Name = "lbl1Monthcash";
            lbl1Monthcash.Size = new System.Drawing.Size(0, 14);
            lbl1Monthcash.TabIndex = 6;
            // 
            // lbl3Monthscash
            // 
            lbl3Monthscash.AutoSize = true;
            lbl3Monthscash.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbl3Monthscash.Location = new System.Drawing.Point(114, 43);
            lbl3Monthscash.Name = "lbl3Monthscash";
            lbl3Monthscash.Size = new System.Drawing.Size(0, 14);
            lbl3Monthscash.TabIndex = 7;
            // 
            // lbl6Monthscash
            // 
            lbl6Monthscash.AutoSize = true;
            lbl6Monthscash.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbl6Monthscash.Location = new System.Drawing.Point(114, 63);
            lbl6Monthscash.Name = "lbl6Monthscash";
            lbl6Monthscash.Size = new System.Drawing.Size(0, 14);
            lbl6Monthscash.TabIndex = 8;
            // 
            // lbl1Yearcash
            // 
            lbl1Yearcash.AutoSize = true;
            lbl1Yearcash.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbl1Yearcash.Location = new System.Drawing.Point(114, 83);
            lbl1Yearcash.Name = "lbl1Yearcash";
            lbl1Yearcash.Size = new System.Drawing.Size(0, 14);
            lbl1Yearcash.TabIndex = 9;
            // 
            // lbl1Wkfo
            // 
            lbl1Wkfo.AutoSize = true;
            lbl1Wkfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbl1Wkfo.Location = new System.Drawing.Point(211, 2);
            lbl1Wkfo.Name = "lbl1Wkfo";
            lbl1Wkfo.Size = new System.Drawing.Size(0, 14);
            lbl1Wkfo.TabIndex = 12;
            // 
            // lbl1Monthfo
            // 
            lbl1Monthfo.AutoSize = true;
            lbl1Monthfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbl1Monthfo.Location = new System.Drawing.Point(211, 22);
            lbl1Monthfo.Name = "lbl1Monthfo";
            lbl1Monthfo.Size = new System.Drawing.Size(0, 14);
            lbl1Monthfo.TabIndex = 13;
            // 
            // lbl3Monthsfo
            // 
            lbl3Monthsfo.AutoSize = true;
            lbl3Monthsfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbl3Monthsfo.Location = new System.Drawing.Point(211, 43);
            lbl3Monthsfo.Name = "lbl3Monthsfo";
            lbl3Monthsfo.Size = new System.Drawing.Size(0, 14);
            lbl3Monthsfo.TabIndex = 14;
            // 
            // lbl6Monthsfo
            // 
            lbl6Monthsfo.AutoSize = true;
            lbl6Monthsfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbl6Monthsfo.Location = new System.Drawing.Point(211, 63);
            lbl6Monthsfo.Name = "lbl6Monthsfo";
            lbl6Monthsfo.Size = new System.Drawing.Size(0, 14);
            lbl6Monthsfo.TabIndex = 15;
            // 
            // lbl1Yearfo
            // 
            lbl1Yearfo.AutoSize = true;
            lbl1Yearfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lbl1Yearfo.Location = new System.Drawing.Point(211, 83);
            lbl1Yearfo.Name = "lbl1Yearfo";
            lbl1Yearfo.Size = new System.Drawing.Size(0, 14);
            lbl1Yearfo.TabIndex = 16;
            // 
            // MktTurnOverHistoryUC
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            BorderStyle = BorderStyle.FixedSingle;
            Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Name = "MktTurnOverHistoryUC";
            Size = new System.Drawing.Size(305, 284);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// The request range runs from one year before the last trading date up to that date, as
        /// yyyy-MM-dd strings, and covers the longest averaging window.
        /// </summary>
        private void GetStartandEnddate(int mkid)
        {
            DateTime ltTime = LoginManager.GetLTDateFromServer(mkid);
            DateTime startdt = ltTime.AddYears(-1);
            sdt = startdt.ToString("yyyy-MM-dd");
            edt = ltTime.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// The table manager is fetched by this control's Name, and PaintCell is the only way rows
        /// get their values.
        /// </summary>
        private void TableCreation()
        {
            tm = TableManagers.Get(Name);
            tbl = new Table(tm, col);
            tbl.PaintCell += tbl_PaintCell;
            panel1.Controls.Add(tbl.Grid);
        }

        /// <summary>
        /// Each market entry is listed at the same position as its broker index, so
        /// cboMarket.SelectedIndex goes straight back into UC.GetBrokerMktID. The single toolbar
        /// button opens the chart window.
        /// </summary>
        private void Init()
        {
            mtohis = new List<MarketTOhistory>();
            cboMarket.Items.Clear();
            for (int i = 0; i < UC.GetBrokerMktCount(); i++)
            {
                int index = cboMarket.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(i)));
            }
            var toolStrip = new ToolStrip();
            ToolStripButton img;
            var samplingImage =
                new ToolStripButton(Images.Images.Get(dataformatInformationC7)) { ToolTipText = dataformatInformationB9 };
            img = samplingImage;
            img.Click += OnImageClick1;
            img.Padding = new Padding(0, 0, 0, 1);
            int index1 = toolStrip.Items.Add(img);
            toolStrip.Items.AddRange(new ToolStripItem[]
                {
                    new ToolStripLabel()
                });
            toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            toolStrip.Renderer = new ToolStripOverride();
            
            pnlChart.Controls.Add(toolStrip);
        }

        /// <summary>
        /// The market name, period text and Filterdata at the moment of the click are passed to the
        /// new window. Before any period is chosen, periods and Filterdata can be null.
        /// </summary>
        private void OnImageClick1(object sender, EventArgs e)
        {
            WorkSpace.Manager.Create(dataformatInformationB8, new object[] { xch, periods, Filterdata }, WindowsBound.Get(dataformatInformationB8));
        }

        /// <summary>
        /// The order of the items matters, because the period handler switches on SelectedIndex (0
        /// to 3, with anything else meaning one year). Setting SelectedIndex to 0 fires that
        /// handler.
        /// </summary>
        private void Addperioditems()
        {
            int index = cboPeriod.Items.Add(dataformatInformationC0);
            int index1 = cboPeriod.Items.Add(dataformatInformationF7);
            int index2 = cboPeriod.Items.Add(dataformatInformationA4);
            int index3 = cboPeriod.Items.Add(dataformatInformationF6);
            int index4 = cboPeriod.Items.Add(dataformatInformationE3);
            cboPeriod.SelectedIndex = 0;
        }

        /// <summary>
        /// The market is selected before the period list exists, so its handler filters with
        /// default sdate and edate and shows no rows. Addperioditems then fires the period handler,
        /// which fills the grid. The default exchange index is used only when the list is long
        /// enough.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (cboMarket.Items.Count > LoginManager.SetDefaultExchangeID)
            {
                cboMarket.SelectedIndex = (int)LoginManager.SetDefaultExchangeID;
            }
            Addperioditems();
            Setcontrols();
            Logs.WriteFeatureCount(dataformatInformationE0);
        }

        /// <summary>
        /// Saved text is split on the same separator that Savecontrols joins with, and at least two
        /// parts are needed. Setting Text on a drop-down-list combo selects the matching item, so
        /// both selection handlers can run again.
        /// </summary>
        private void Setcontrols()
        {
            var savedvalues = Core.Store.Get(dataformatInformationC1);
            if (string.IsNullOrEmpty(savedvalues))
                return;

            var lst = savedvalues.Split(new[] { dataformatInformationA1 }, StringSplitOptions.RemoveEmptyEntries);
            if (lst.Length < 2)
            {
                return;
            }
            cboMarket.Text = lst[0];
            cboPeriod.Text = lst[1];
        }

        /// <summary>
        /// A negative index, which occurs when the selection is cleared, is ignored.
        /// </summary>
        private void cboMarket_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboMarket.SelectedIndex < 0)
            {
                return;
            }
            mid = UC.GetBrokerMktID(cboMarket.SelectedIndex);
            xch = UC.GetMarketName(mid);
            var mktname = UC.GetMarketName(mid);
            // For an inactive market the user is told, only the grid is emptied, and the labels
            // and mtohis still hold the previous market's values.
            if (!UC.IsActiveMarket(mid))
            {
                var smg = String.Concat(Strings.Strings.Get(dataformatInformationB0),
                                        dataformatInformationC2, mktname, dataformatInformationC2,
                                        Strings.Strings.Get(dataformatInformationC3));
                var result = ConfirmBox.Show(smg);
                Cleardata();
                return;
            }
            GetStartandEnddate(mid);
            // The request is issued first, and GetData then returns what is held for this market
            // id; a null result leaves mtohis empty.
            MktTurnoverHistoryReq.MktTurnOverHistoryUC(mid, sdt, edt);
            mtohis.Clear();
            List<MarketTOhistory> FilterDataList = MktTurnoverHistoryReq.GetData(mid);
            if (FilterDataList != null)
            {
                foreach (MarketTOhistory marketTOhistory in FilterDataList)
                {
                    MarketTOhistory mktdata = marketTOhistory;
                    mtohis.Add(mktdata);
                }
            }
            // The averages need only mtohis and the server date. The grid filter uses the sdate
            // and edate fields, so a market switch keeps the current period.
            CalculateAvgvalues();
            Setlables();
            Filterdata = Getperiod(mtohis, sdate, edate);
            if (Filterdata == null || Filterdata.Count <= 0) { tbl.RowCount = 0; tbl.InvalidateTable(); return; }
            tbl.RowCount = Filterdata.Count;
            tbl.InvalidateTable();
        }

        /// <summary>
        /// Every label uses the same format string, so all ten averages show the same precision.
        /// </summary>
        private void Setlables()
        {
            lbl1Wkcash.Text = Avg1wkcash.ToString(dataformatInformationF4);
            lbl1Wkfo.Text = Avg1wkfo.ToString(dataformatInformationF4);
            lbl1Monthcash.Text = Avg1monthcash.ToString(dataformatInformationF4);
            lbl1Monthfo.Text = Avg1monthfo.ToString(dataformatInformationF4);
            lbl3Monthscash.Text = Avg3monthcash.ToString(dataformatInformationF4);
            lbl3Monthsfo.Text = Avg3monthfo.ToString(dataformatInformationF4);
            lbl6Monthscash.Text = Avg6monthcash.ToString(dataformatInformationF4);
            lbl6Monthsfo.Text = Avg6monthfo.ToString(dataformatInformationF4);
            lbl1Yearcash.Text = Avg1yrcash.ToString(dataformatInformationF4);
            lbl1Yearfo.Text = Avg1yrfo.ToString(dataformatInformationF4);
        }

        /// <summary>
        /// Saving here stores the last selection each time the control's window is torn down.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            Savecontrols();
        }

        private void Savecontrols()
        {
            Core.Store.Insert(dataformatInformationC1, String.Concat(cboMarket.Text, dataformatInformationA1, cboPeriod.Text));
        }

        private void Cleardata()
        {
            tbl.RowCount = 0; 
            tbl.InvalidateTable();
        }

        /// <summary>
        /// Rows are indexed straight into Filterdata, and the bound check stops a repaint that outruns
        /// a shorter list from throwing.
        /// </summary>
        private void tbl_PaintCell(PaintCellArgs e)
        {
            if (Filterdata == null || Filterdata.Count <= 0 || e.Row >= Filterdata.Count)
                return;
            PaintValue(e, Filterdata[e.Row]);
        }

        /// <summary>
        /// The cell is chosen by column id. An unknown id leaves the cell as an empty string, and
        /// both turnover values share one format.
        /// </summary>
        private static void PaintValue(PaintCellArgs e, MarketTOhistory marketTOhistory)
        {
            var value = "";
            var id = e.ID;
            if (id == dataformatInformationC8)
                value = UC.GetMarketName(marketTOhistory.Mid);
            else if (id == dataformatInformationC9)
                value = marketTOhistory.Date;
            else if (id == dataformatInformationF0)
                value = marketTOhistory.Cashturnover.ToString(dataformatInformationF2);
            else if (id == dataformatInformationF1)
                value = marketTOhistory.FOturnover.ToString(dataformatInformationF2);
            e.CellValue = value;
        }

        /// <summary>
        /// Nothing happens until a market has loaded data. Because windows are inclusive,
        /// AddDays(-6) covers seven calendar days counted with the end date.
        /// </summary>
        private void cboPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mtohis.Count <= 0)
                return;
            edate = LoginManager.GetLTDateFromServer(mid);
            switch (cboPeriod.SelectedIndex)
            {
                case 0:
                    sdate = edate.AddDays(-6);
                    break;
                case 1:
                    sdate = edate.AddMonths(-1);
                    break;
                case 2:
                    sdate = edate.AddMonths(-3);
                    break;
                case 3:
                    sdate = edate.AddMonths(-6);
                    break;
                default:
                    sdate = edate.AddYears(-1);
                    break;
            }
            periods = cboPeriod.Text;
            Filterdata = Getperiod(mtohis, sdate, edate);
            tbl.RowCount = Filterdata.Count;
            tbl.InvalidateTable();
        }

        /// <summary>
        /// Each window is summed and divided by its own row count; cash values of 10, 20 and 30
        /// give 60 / 3 = 20. The windows are nested, so if one of them is empty the longer windows
        /// after it also stay at zero.
        /// </summary>
        private void CalculateAvgvalues()
        {
            Avg1wkcash = Avg1wkfo = Avg1monthcash = Avg1monthfo = Avg3monthcash = Avg3monthfo=Avg6monthcash = Avg6monthfo=Avg1yrcash = Avg1yrfo=0;
            var edate = LoginManager.GetLTDateFromServer(mid);
            var w1period = edate.AddDays(-6);
            var m1period = edate.AddMonths(-1);
            var m3period = edate.AddMonths(-3);
            var m6period = edate.AddMonths(-6);
            var yrperiod = edate.AddYears(-1);
            var w1avg = Getperiod(mtohis, w1period, edate);
            if (w1avg == null || w1avg.Count <= 0)
                return;
            var sumcashturnover = 0.0;
            var sumFOturnover = 0.0;
            foreach (var marketTOhistory in w1avg)
            {
                var cashturnover = marketTOhistory.Cashturnover;
                var foturnover = marketTOhistory.FOturnover;
                sumcashturnover = sumcashturnover + cashturnover;
                sumFOturnover = sumFOturnover + foturnover;
            }
            Avg1wkcash = sumcashturnover / w1avg.Count;
            Avg1wkfo = sumFOturnover / w1avg.Count;
            var m1avgbasedata = Getperiod(mtohis, m1period, edate);
            if (m1avgbasedata == null || m1avgbasedata.Count <= 0)
                return;
            double sumcashturnover1 = 0;
            double sumFOturnover1 = 0;
            foreach (var marketTOhistory in m1avgbasedata)
            {
                var cashturnover = marketTOhistory.Cashturnover;
                var foturnover = marketTOhistory.FOturnover;
                sumcashturnover1 = sumcashturnover1 + cashturnover;
                sumFOturnover1 = sumFOturnover1 + foturnover;
            }
            Avg1monthcash= sumcashturnover1 / m1avgbasedata.Count;
            Avg1monthfo = sumFOturnover1 / m1avgbasedata.Count;
            var m3avgbasedata = Getperiod(mtohis, m3period, edate);
            if (m3avgbasedata == null || m3avgbasedata.Count <= 0)
                return;
            double sumcashturnover2 = 0;
            double sumFOturnover2 = 0;
            foreach (var marketTOhistory in m3avgbasedata)
            {
                var cashturnover = marketTOhistory.Cashturnover;
                var foturnover = marketTOhistory.FOturnover;
                sumcashturnover2 = sumcashturnover2 + cashturnover;
                sumFOturnover2 = sumFOturnover2 + foturnover;
            }
            Avg3monthcash= sumcashturnover2 / m3avgbasedata.Count;
            Avg3monthfo = sumFOturnover2 / m3avgbasedata.Count;
            var m6avgbasedata = Getperiod(mtohis, m6period, edate);
            if (m6avgbasedata == null || m6avgbasedata.Count <= 0)
                return;

            double sumcashturnover3 = 0;
            double sumFOturnover3= 0;
            foreach (var marketTOhistory in m6avgbasedata)
            {
                var cashturnover = marketTOhistory.Cashturnover;
                var foturnover = marketTOhistory.FOturnover;
                sumcashturnover3 = sumcashturnover3 + cashturnover;
                sumFOturnover3 = sumFOturnover3 + foturnover;
            }
            Avg6monthcash= sumcashturnover3 / m6avgbasedata.Count;
            Avg6monthfo = sumFOturnover3 / m6avgbasedata.Count;
            var yeravgbasedata = Getperiod(mtohis, yrperiod, edate);
            if (yeravgbasedata == null || yeravgbasedata.Count <= 0)
                return;
            double sumcashturnover4 = 0;
            double sumFOturnover4= 0;
            foreach (var marketTOhistory in yeravgbasedata)
            {
                var cashturnover = marketTOhistory.Cashturnover;
                var foturnover = marketTOhistory.FOturnover;
                sumcashturnover4 = sumcashturnover4 + cashturnover;
                sumFOturnover4 = sumFOturnover4 + foturnover;
            }
            Avg1yrcash= sumcashturnover4 / yeravgbasedata.Count;
            Avg1yrfo = sumFOturnover4 / yeravgbasedata.Count; 
        }

        /// <summary>
        /// A reversed range, or a null or empty source, gives null instead of an empty list, so
        /// callers check for both. Rows keep their source order.
        /// </summary>
        private static List<MarketTOhistory> Getperiod(IList<MarketTOhistory> sdata, DateTime sdate, DateTime edate)
        {
            if (sdata == null || sdata.Count <= 0 || sdate > edate)
                return null;
            var vpdata =
                sdata.Select(t => new { t, Date = ToDate(t.Date) })
                    .Where(a => a.Date >= sdate && a.Date <= edate)
                    .Select(a => a.t);
            var vpdata1 = vpdata.ToList();
            return vpdata1;
        }

        /// <summary>
        /// Expects a day-first string of the form dd?mm?yyyy, with the day at offset 0, the month
        /// at offset 3 and the year at offset 6, whatever the separators are. This differs from the
        /// yyyy-MM-dd form used for the request.
        /// </summary>
        private static DateTime ToDate(string p)
        {
            var dd = p.SubstringEx(0, 2).AsInt32();
            var mm = p.SubstringEx(3, 2).AsInt32();
            var yy = p.SubstringEx(6, 4).AsInt32();
            return new DateTime(yy, mm, dd);
        }
    }
}
