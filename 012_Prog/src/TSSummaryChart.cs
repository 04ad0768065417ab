using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Core;
using System.Data.SqlClient;
using System.Data.Sql;


namespace Prog
{
    public class TSSummaryChart : WSForm
    {
        #region Fields
        private IContainer components;
        private CTableLayoutPanel tableLayoutPanel1;
        private TnSSummaryChart chartTnSSummary;
        private CPanel panel1;
        private CLabel label1;
        private CLabel lblmore;
        private DataTable
        TSData;

        private int m_nSymbol;

        private int
            mid,
            token;

        private Timer updateTimertss;
        #endregion Fields

        #region Constructors
        public TSSummaryChart(DataTable dt, int x)
        {
            TSData = dt;
            mid = x;
            InitializeComponent();
        }
        #endregion Constructors
        #region Constructors
        public TSSummaryChart(DataTable dt)
        {
            TSData = dt;
            InitializeComponent();
        }

        public TSSummaryChart()
        {
            InitializeComponent();
        }
        #endregion Constructors

        #region Protected Methods (2)

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && updateTimertss != null)
            {
                updateTimertss.Stop();
                updateTimertss.Tick -= updateTimertss_Tick;
                updateTimertss.Dispose();
                updateTimertss = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new Core.CTableLayoutPanel();
            this.chartTnSSummary = new Prog.TnSSummaryChart();
            this.panel1 = new Core.CPanel();
            this.label1 = new Core.CLabel();
            this.lblmore = new Core.CLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.chartTnSSummary, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 273F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(492, 273);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // chartTnSSummary
            // 
            this.chartTnSSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartTnSSummary.DrawGrid = false;
            this.chartTnSSummary.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(110)))));
            this.chartTnSSummary.Location = new System.Drawing.Point(3, 3);
            this.chartTnSSummary.MaxValuesCount = 0;
            this.chartTnSSummary.Name = "chartTnSSummary";
            this.chartTnSSummary.Size = new System.Drawing.Size(413, 267);
            this.chartTnSSummary.SummaryType = Prog.TnSSummaryType.Trades;
            this.chartTnSSummary.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.lblmore);
            this.panel1.Controls.Add(this.label1);
            this.panel1.ForeColor = System.Drawing.Color.Black;
            this.panel1.Location = new System.Drawing.Point(422, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(67, 267);
            this.panel1.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 0;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblmore
            // 
            this.lblmore.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblmore.AutoSize = true;
            this.lblmore.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblmore.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblmore.Location = new System.Drawing.Point(30, 248);
            this.lblmore.Name = "lblmore";
            this.lblmore.Size = new System.Drawing.Size(35, 13);
            this.lblmore.TabIndex = 1;
            this.lblmore.Text = "more";
            this.lblmore.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblmore.MouseLeave += new System.EventHandler(this.lblmore_MouseLeave);
            this.lblmore.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblmore_MouseMove);
            this.lblmore.Click += new System.EventHandler(this.lblmore_Click);
            this.lblmore.MouseHover += new System.EventHandler(this.lblmore_MouseHover);
            // 
            // TSSummaryChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 273);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = false;
            this.Name = "TSSummaryChart";
            this.RightToLeft = RightToLeft.No;
            this.Load += new System.EventHandler(this.TSSummaryChart_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion Protected Methods

        #region Properties (1)

        public int Symbol
        {
            get { return m_nSymbol; }
            set
            {
                m_nSymbol = value;

                chartTnSSummary.Clear();
            }
        }

        #endregion Properties

        #region Protected Methods (1)

        /// <summary>
        /// Args is read as an object array holding the trade table first and the symbol token
        /// second; the token must parse as an int.
        /// </summary>
        protected override void SetText()
        {
            base.SetText();

            object[] tmp = Args as object[];

            if (tmp != null)
            {
                TSData = tmp[0] as DataTable;
                token = int.Parse(tmp[1].ToString());
            }
        }

        #endregion Protected Methods
        #region Protected Methods
        public override bool Accept(object args)
        {
            // Once the count of open summary windows reaches the configured limit, the user is
            // told and the request counts as handled.
            if (FeatureMaster.TSSummaryChart >= FeatureMaster.TotalBackLogTrades)
            {
                DialogResult
                z = ConfirmBox.Show("TNS Data could not be retrived.");

                return true;
            }

            return object.Equals(Args, args);
        }

        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            // Escape closes the window on key release; every key message is still passed on to
            // ViewKeyPreview.
            if (m.Msg == TSSummaryChart.WM_KEYUP)
            {
                System.Windows.Forms.Keys
                k = (System.Windows.Forms.Keys)m.WParam.ToInt32();

                if (k == System.Windows.Forms.Keys.Escape)
                    Close();
            }

            return base.ProcessKeyPreview(ref m);
        }
        #endregion Protected Methods
        #region Fields

        private const int WM_KEYUP = 0x101;
        #endregion Fields

        private void TSSummaryChart_Load(object sender, EventArgs e)
        {
            Text = Strings.Strings.Get("683") + "     T-Time N-Sales     " +
                Symbols.Symbols.Name(token);
            // The token must be set on the chart before the first draw, and Init must run before
            // the timer is started, since Init creates the timer.
            chartTnSSummary.tok(token);
            chartTnSSummary.DrawGrid = true;
            Tnsupdatechart();
            Init();
            updateTimertss.Start();
            // Paired with the decrement in OnHandleDestroyed so that the open-window count used by
            // Accept stays balanced.
            FeatureMaster.TSSummaryChart++;
        }

        private void Init()
        {
            updateTimertss = new System.Windows.Forms.Timer();
            // Refreshes every 15000 ms, which is 15 seconds.
            updateTimertss.Interval = 15000;
            updateTimertss.Enabled = true;
            updateTimertss.Tick += new System.EventHandler(updateTimertss_Tick);
        }

        void updateTimertss_Tick(object sender, EventArgs e)
        {
            if (InvokeRequired == true)
            { 
                Invoke((MethodInvoker)(() => { TnsupdatechartFreq(); })); return; 
            }

            else TnsupdatechartFreq();
        }

        void TnsupdatechartFreq()
        {
            // Refreshing is skipped while there is no table, so a window opened without data stays
            // empty. The table handed in is refilled in place by its summary window, so it is
            // read again as it stands.
            if (TSData == null) return;
            Tnsupdatechart();
        }

        private void Tnsupdatechart()
        {
            chartTnSSummary.Clear();

            if (TSData == null) return;

            // Only the last row is added with the flag set to true, which marks the newest trade.
            for (int i = 0; i < TSData.Rows.Count; i++)
            {
                if (i < TSData.Rows.Count - 1)
                {
                    chartTnSSummary.Add(TimeBase.FormatTime(TSData.Rows[i]["LastTradeSize"].ToString()),
                   TimeBase.FormatTime(TSData.Rows[i]["LastTradePrice"].ToString()),
                   false, TSData.Rows[i]["trdate"].ToString());
                }
                else
                {
                    chartTnSSummary.Add(TimeBase.FormatTime(TSData.Rows[i]["LastTradeSize"].ToString()),
                  TimeBase.FormatTime(TSData.Rows[i]["LastTradePrice"].ToString()),
                  true, TSData.Rows[i]["trdate"].ToString());
                }
            }

            Labelpaint();
        }

        private void Tnsupdatechart(object sender, EventArgs e)
        {
            Tnsupdatechart();
            FeatureMaster.TSSummaryChart++;
        }

        private void Labelpaint()
        {
            // Without a valid token, neither the symbol label nor the corporate action link has
            // anything to show.
            if (token <= 0) return;

            string ss = "";

            string[]
                sz = new string[] { "\t", Data.Symbol.Value(token, "9241"),
            "   \t\t ",
            Data.Symbol.Value(token, "9334"), 
            " " ,
            Data.Symbol.Value(token, "9357"), 
            " "  ,
            Data.Symbol.Value(token, "9732") 
            };

            ss = string.Concat(sz);

            label1.Text = ss;
        }
        #region Private Methods
        private void lblmore_Click(object sender, EventArgs e)
        {
            if (token <= 0) return;
            // Opening corporate actions also requires feature 357 to be accepted.
            if (FeatureMaster.Accepted("357") == false) return;

            WorkSpace.Manager.Create("Corporate Action", token,
             WindowsBound.Get("Corporate Action"));
        }
        #endregion Private Methods

        #region Private Methods
        private void lblmore_MouseHover(object sender, EventArgs e)
        {
        }

        private void lblmore_MouseMove(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void lblmore_MouseLeave(object sender, EventArgs e)
        {
            Cursor = System.Windows.Forms.Cursors.Default;
        }
        #endregion Private Methods

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            FeatureMaster.TSSummaryChart--;
        }

    }
}

namespace Prog
{
    public class TickData
    {
        public TickData(float lastPrice, string tick)
        {
            LastPrice = lastPrice;
            _tick = tick;
        }

        public TickData()
        {
        }

        public float LastPrice
        {
            get;
            set;
        }

        public string Tick
        {
            get { return _tick; }
            set { _tick = value; }
        }

        private string _tick = "789";
    }
}
