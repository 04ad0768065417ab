/*
 * Shows, for the market picked in a drop-down, the cash and F&O turnover totals plus a grid of
 * per-index turnover, each divided by Crore before display. The constructor builds the grid,
 * subscribes to turnover update events and fills the market list. OnLoad picks the default market
 * and then applies the last saved market text. After that, every selection change or update event
 * recomputes the figures through MktTurnOverCalc. The list mktto is replaced by DisplayTurnOver
 * and read row by row by the paint callback. When the handle is destroyed, the control
 * unsubscribes and saves the combo text to Store.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Core;
using Core.Table;
using Strings;
using ExData;
using Symbols;
using AppLogs;


namespace Prog
{
    using Data = global::ExData.Data;

    public partial class MktTurnOver : System.Windows.Forms.UserControl
    {
        // Column ids of the index turnover table, and the crore (1,00,00,000) the amounts are
        // shown in.
        private const string strColumn0 = "Index";
        private const string strColumn1 = "Turnover";
        private const double Crore = 10000000;


        #region Class Variables

        /// <summary>
        /// Each column id doubles as the PaintCellArgs.ID that PaintValue matches on to pick a
        /// cell's value.
        /// </summary>
        private readonly TableColumn[] col = {  new TableColumn(strColumn0, 140, 0, true, false),
                                                new TableColumn(strColumn1, 150, 1, true, true)};

        /// <summary>
        /// Market id for the current selection, derived from the combo index through
        /// UC.GetBrokerMktID; it stays 0 until a selection is made.
        /// </summary>
        private int mid = 0;

        /// <summary>
        /// Filled by FundManager.GetTurnOverPos in Init, then replaced by IndicesTurnOver on each
        /// display; null is allowed and gives an empty grid.
        /// </summary>
        private List<TurnOver> mktto = null;

        private Table tbl;

        private TableManager tm;

        #endregion

        public MktTurnOver()
        {
            InitializeComponent();
            TableCreation();
            Init();
        }

        #region Form Functions

        private void TableCreation()
        {
            tm = TableManagers.Get(GetType().Name);

            tbl = new Table(tm, col);
            tbl.PaintCell += tbl_PaintCell;

            pnlgrid.Controls.Add(tbl.Grid);
            
            // The handler only posts DisplayTurnOver to the control's thread, so the grid and
            // labels are touched there.
            EventManager.Add(K.S_UPDATE_TURNOVER, OnUpdateTurnOver);

        }

        private void Init()
        {

            #region Get Position for mkto

            mktto = Data.FundManager.GetTurnOverPos();

            #endregion

            
            CboMarket.Items.Clear();

            // Combo position i maps to broker market i, so CboMarket_SelectedIndexChanged can turn
            // SelectedIndex back into a market id with the same GetBrokerMktID call.
            for (int i = 0; i < UC.GetBrokerMktCount(); i++)
            {
                int index = CboMarket.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(i)));
            }

            if (LoginManager.IsSafeMode)
                btnHistory.Visible = false;
        }

        private void OnUpdateTurnOver(object obj)
        {

            // BeginInvoke needs a window handle, so update events that arrive before the control
            // is created are dropped, not queued.
            if (this.Created)
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    DisplayTurnOver();
                }));
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // SetDefaultExchangeID is used as a combo index and applied only if it exists; for
            // example, a value of 2 needs at least 3 markets in the list.
            if (CboMarket.Items.Count > LoginManager.SetDefaultExchangeID)
                CboMarket.SelectedIndex = LoginManager.SetDefaultExchangeID;


            // Runs after the default selection, so a saved market text overrides the default.
            Setcontrols();

            #region LogCollector
            Logs.WriteFeatureCount(K.MKTTURNOVER);
            #endregion
        }

        private void Setcontrols()
        {
            string data = Store.Get(K.MKTTURNOVERCONTROLS);

            if (string.IsNullOrEmpty(data))
                return;

            // Only the first colon-separated field is used, and empty entries are dropped, so
            // "::A:B" yields "A".
            string[] sdata = data.Split(new string[] { Seperators.SEP_COLON }, StringSplitOptions.RemoveEmptyEntries);

            if (sdata.Length < 1)
                return;

            CboMarket.Text = sdata[0];
        }


        private void CboMarket_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and that value is passed straight to
            // GetBrokerMktID.
            mid = UC.GetBrokerMktID(Convert.ToInt32(CboMarket.SelectedIndex));

            string mktname = UC.GetMarketName(mid);

            if(!UC.IsActiveMarket(mid))
            {
                string msg = Strings.Strings.Get(S.NO_TURNOVER_FOR_INACTIVE_MARKET) + K.SPACE + mktname + K.SPACE +
                         Strings.Strings.Get(S.PLEASE_TRY_LATER);
                
                DialogResult res = ConfirmBox.Show(msg);

                // For an inactive market the totals show K.NA and the grid is emptied.
                ClearData();

                return;
            }
            


            DisplayTurnOver();
        }

        private void ClearData()
        {
            lblcashtot.Text = lblfotot.Text = K.NA;

            // In the retail variant the F&O label shows the control's Text instead of a figure.
            if (FeatureMaster.PEFO == K.RETAIL_VARIANT)
                lblfotot.Text = this.Text;

            tbl.RowCount = 0;
            tbl.InvalidateTable();
        }

        private void DisplayTurnOver()
        {


            // If the market is inactive nothing is updated, and the previous figures stay on
            // screen.
            if (UC.IsActiveMarket(mid))
            {
                #region Cash Turnover

                // Example: a cash turnover of 250,000,000 divided by 10,000,000 gives 25, which is
                // formatted with U.FmtStr and followed by the unit string.
                Double cashturnover = MktTurnOverCalc.CashTurnOver(mid) / Crore;

                lblcashtot.Text = cashturnover.ToString(Core.U.FmtStr) + K.SPACE + Strings.Strings.Get(S.CRORELAKHS);
                #endregion

                if (FeatureMaster.PEFO == K.RETAIL_VARIANT)
                    lblfotot.Text = this.Text;
                else
                {
                    #region F&O Turnover
                    Double fnoturnover = MktTurnOverCalc.FOTurnOver(mid) / Crore;

                    lblfotot.Text = fnoturnover.ToString(Core.U.FmtStr) + K.SPACE + Strings.Strings.Get(S.CRORELAKHS);
                    #endregion
                }

                #region  indices turnover

                // This replaces the list that tbl_PaintCell reads, so TblUpdate must follow to
                // bring RowCount into line with it.
                mktto = MktTurnOverCalc.IndicesTurnOver(mid);

                #endregion

                TblUpdate();
            }
        }
        


        private void TblUpdate()
        {
            if (null == mktto)
                tbl.RowCount = 0;
            else
                tbl.RowCount = mktto.Count;

            // Invalidating makes the table repaint, which raises PaintCell for each visible cell.
            tbl.InvalidateTable();

        }

        private void tbl_PaintCell(PaintCellArgs e)
        {
            // The grid may ask for a row the current list no longer has, so any row outside mktto
            // is left unpainted.
            if(null == mktto || mktto.Count == 0|| e.Row >= mktto.Count)
                return;

            PaintValue(e, mktto[e.Row]);
        }

        private static void PaintValue(PaintCellArgs e, TurnOver d)
        {
            string val = K.STR_EMPTY;

            // Any column id other than the two known ones gets an empty value.
            if (e.ID == strColumn0)
                val = d.index;
            else if (e.ID == strColumn1)
            {
                Double clTo = d.mktturnover / Crore;

                val = clTo.ToString(U.FmtStr);
            }

            e.CellValue = val;

        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Unsubscribing first stops update events from posting work to a control whose handle
            // is going away.
            EventManager.Remove(K.S_UPDATE_TURNOVER, OnUpdateTurnOver);

            Savecontrols();

            base.OnHandleDestroyed(e);
        }

        private void Savecontrols()
        {
            
            // Only the combo text is stored, as a single field, which matches Setcontrols reading
            // element 0.
            string val = CboMarket.Text;

            Store.Insert(K.MKTTURNOVERCONTROLS, val);
        }

        #endregion
        private void btnHistory_Click(object sender, EventArgs e)
        {
            // The history window opens only when the feature check passes, using the saved bounds
            // for that window.
            if (FeatureMaster.AcceptedSilent(K.MKTTURNOVERHISTORY))
                WorkSpace.Manager.Create(K.MKTTURNOVERHISTORY,null,WindowsBound.Get(K.MKTTURNOVERHISTORY ));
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

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Core.CTableLayoutPanel tblpnlouter;
        private Core.CPanel pnlgrid;
        private Core.CTableLayoutPanel tblpnlinner;
        private Core.CTableLayoutPanel tblpnltotal;
        private Core.CLabel lblcash;
        private Core.CLabel lblcashtot;
        private Core.CLabel lblfo;
        private Core.CLabel lblfotot;
        private Core.CLabel lblapprox;
        private System.Windows.Forms.ComboBox CboMarket;
        private System.Windows.Forms.Button btnHistory;

        private void InitializeComponent()
        {
            this.tblpnlouter = new Core.CTableLayoutPanel();
            this.tblpnlinner = new Core.CTableLayoutPanel();
            this.CboMarket = new System.Windows.Forms.ComboBox();
            this.btnHistory = new System.Windows.Forms.Button();
            this.tblpnltotal = new Core.CTableLayoutPanel();
            this.lblcash = new Core.CLabel();
            this.lblcashtot = new Core.CLabel();
            this.lblfo = new Core.CLabel();
            this.lblfotot = new Core.CLabel();
            this.pnlgrid = new Core.CPanel();
            this.lblapprox = new Core.CLabel();
            this.tblpnlouter.SuspendLayout();
            this.tblpnlinner.SuspendLayout();
            this.tblpnltotal.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblpnlouter
            // 
            this.tblpnlouter.ColumnCount = 1;
            this.tblpnlouter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblpnlouter.Controls.Add(this.tblpnlinner, 0, 0);
            this.tblpnlouter.Controls.Add(this.pnlgrid, 0, 1);
            this.tblpnlouter.Controls.Add(this.lblapprox, 0, 2);
            this.tblpnlouter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblpnlouter.Location = new System.Drawing.Point(0, 0);
            this.tblpnlouter.Margin = new System.Windows.Forms.Padding(0);
            this.tblpnlouter.Name = "tblpnlouter";
            this.tblpnlouter.RowCount = 3;
            this.tblpnlouter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tblpnlouter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblpnlouter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblpnlouter.Size = new System.Drawing.Size(291, 162);
            this.tblpnlouter.TabIndex = 0;
            // 
            // tblpnlinner
            // 
            this.tblpnlinner.ColumnCount = 2;
            this.tblpnlinner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 97F));
            this.tblpnlinner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblpnlinner.Controls.Add(this.CboMarket, 0, 0);
            this.tblpnlinner.Controls.Add(this.btnHistory, 0, 1);
            this.tblpnlinner.Controls.Add(this.tblpnltotal, 1, 0);
            this.tblpnlinner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblpnlinner.Location = new System.Drawing.Point(3, 3);
            this.tblpnlinner.Name = "tblpnlinner";
            this.tblpnlinner.RowCount = 2;
            this.tblpnlinner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblpnlinner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tblpnlinner.Size = new System.Drawing.Size(285, 56);
            this.tblpnlinner.TabIndex = 0;
            // 
            // CboMarket
            // 
            this.CboMarket.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CboMarket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboMarket.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CboMarket.FormattingEnabled = true;
            this.CboMarket.Location = new System.Drawing.Point(0, 1);
            this.CboMarket.Margin = new System.Windows.Forms.Padding(0);
            this.CboMarket.Name = "CboMarket";
            this.CboMarket.Size = new System.Drawing.Size(70, 22);
            this.CboMarket.TabIndex = 2;
            this.CboMarket.SelectedIndexChanged += new System.EventHandler(this.CboMarket_SelectedIndexChanged);
            // 
            // btnHistory
            // 
            this.btnHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHistory.Location = new System.Drawing.Point(0, 31);
            this.btnHistory.Margin = new System.Windows.Forms.Padding(0);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(70, 25);
            this.btnHistory.TabIndex = 3;
            this.btnHistory.Text = "";
            this.btnHistory.UseVisualStyleBackColor = true;
            this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
            // 
            // tblpnltotal
            // 
            this.tblpnltotal.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.tblpnltotal.ColumnCount = 2;
            this.tblpnltotal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tblpnltotal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblpnltotal.Controls.Add(this.lblcash, 0, 0);
            this.tblpnltotal.Controls.Add(this.lblcashtot, 1, 0);
            this.tblpnltotal.Controls.Add(this.lblfo, 0, 1);
            this.tblpnltotal.Controls.Add(this.lblfotot, 1, 1);
            this.tblpnltotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblpnltotal.Location = new System.Drawing.Point(97, 0);
            this.tblpnltotal.Margin = new System.Windows.Forms.Padding(0);
            this.tblpnltotal.Name = "tblpnltotal";
            this.tblpnltotal.RowCount = 2;
            this.tblpnlinner.SetRowSpan(this.tblpnltotal, 2);
            this.tblpnltotal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblpnltotal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblpnltotal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblpnltotal.Size = new System.Drawing.Size(188, 56);
            this.tblpnltotal.TabIndex = 0;
            // 
            // lblcash
            // 
            this.lblcash.AutoSize = true;
            this.lblcash.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblcash.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcash.Location = new System.Drawing.Point(5, 2);
            this.lblcash.Name = "lblcash";
            this.lblcash.Size = new System.Drawing.Size(41, 25);
            this.lblcash.TabIndex = 4;
            this.lblcash.Text = "";
            this.lblcash.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblcashtot
            // 
            this.lblcashtot.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblcashtot.AutoEllipsis = true;
            this.lblcashtot.AutoSize = true;
            this.lblcashtot.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcashtot.Location = new System.Drawing.Point(186, 5);
            this.lblcashtot.Margin = new System.Windows.Forms.Padding(0);
            this.lblcashtot.Name = "lblcashtot";
            this.lblcashtot.Size = new System.Drawing.Size(0, 18);
            this.lblcashtot.TabIndex = 2;
            this.lblcashtot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblfo
            // 
            this.lblfo.AutoSize = true;
            this.lblfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblfo.Location = new System.Drawing.Point(5, 29);
            this.lblfo.Name = "lblfo";
            this.lblfo.Size = new System.Drawing.Size(41, 25);
            this.lblfo.TabIndex = 1;
            this.lblfo.Text = "";
            this.lblfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblfotot
            // 
            this.lblfotot.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblfotot.AutoEllipsis = true;
            this.lblfotot.AutoSize = true;
            this.lblfotot.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblfotot.Location = new System.Drawing.Point(186, 32);
            this.lblfotot.Margin = new System.Windows.Forms.Padding(0);
            this.lblfotot.Name = "lblfotot";
            this.lblfotot.Size = new System.Drawing.Size(0, 18);
            this.lblfotot.TabIndex = 0;
            this.lblfotot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlgrid
            // 
            this.pnlgrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlgrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlgrid.Location = new System.Drawing.Point(0, 62);
            this.pnlgrid.Margin = new System.Windows.Forms.Padding(0);
            this.pnlgrid.Name = "pnlgrid";
            this.pnlgrid.Size = new System.Drawing.Size(291, 80);
            this.pnlgrid.TabIndex = 2;
            // 
            // lblapprox
            // 
            this.lblapprox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblapprox.AutoSize = true;
            this.lblapprox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblapprox.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblapprox.Location = new System.Drawing.Point(0, 145);
            this.lblapprox.Margin = new System.Windows.Forms.Padding(0);
            this.lblapprox.Name = "lblapprox";
            this.lblapprox.Size = new System.Drawing.Size(128, 14);
            this.lblapprox.TabIndex = 0;
            this.lblapprox.Text = "";
            // 
            // MktTurnOver
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblpnlouter);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MktTurnOver";
            this.Size = new System.Drawing.Size(291, 162);
            this.tblpnlouter.ResumeLayout(false);
            this.tblpnlouter.PerformLayout();
            this.tblpnlinner.ResumeLayout(false);
            this.tblpnltotal.ResumeLayout(false);
            this.tblpnltotal.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
