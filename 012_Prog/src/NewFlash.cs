/*
 * A tabbed panel whose Flash tab shows four summary labels, each with a button that opens a
 * related workspace window, and whose other tabs host board-meeting, bulk/block-deal, IPO and
 * EOD-report controls. On load it starts SDManager.RefreshFlashData on a background task, and when
 * that task ends a continuation moves back to the UI thread and fills the four labels from a
 * comma-separated file. One CancellationTokenSource is shared between the tasks and CancelTask, so
 * cancelling it keeps the continuation away from the controls. Each constructor picks a layout:
 * the parameterless one shows the RBI row and hides the toolbar, and the other shows a Pop-up
 * toolbar button and hides the RBI row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Core;
using Controls;
using Symbols;
using AppLogs;
using System.Threading.Tasks;
using System.Threading;
using System.IO;

namespace Prog
{
    public class NewFlash : WndFrame
    {
        private System.ComponentModel.IContainer components;
        private Core.CTableLayoutPanel tableLayoutPanel1;
        private Core.CLabel lblFII;
        private Button btnFII;
        private Core.CLabel lblGdd;
        private Core.CLabel lblWorldMkt;
        private Button btnGDD;
        private TabControl tabControl1;
        private TabPage tabPageFlash;
        private TabPage tabPageBM;
        private TabPage tabPageBBDeals;
        private TabPage tabPageIPO;
        private TabPage tabPageEODRep;
        private Core.CPanel pnlEOD;
        private Core.CLabel lblRBI;
        private Button btnRBIRate;
        private Button btnWorldMkt;
        /// <summary>
        /// Each constructor copies the token from cancellationTokenSource, and OnNewConnection
        /// checks it before touching any control.
        /// </summary>
        private CancellationToken cancellationToken;
        private CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();

        public NewFlash()
        {
            InitializeComponent();
            cancellationToken = cancellationTokenSource.Token;
            ToolBarContainer.Visible = false;
            lblRBI.Visible = true; btnRBIRate.Visible = true;
        }

        /// <summary>
        /// The isdefault value is never read; only the choice of this overload matters.
        /// </summary>
        public NewFlash(bool isdefault)       
        {
            InitializeComponent();
            cancellationToken = cancellationTokenSource.Token;
            ToolBarContainer.Visible = true;
            CaptionText = "Flash";
            AddToolBarItems(MkToolBarRight());
            // Moves the world-markets label into row 3, the row that lblRBI uses, and the RBI
            // label and button are then hidden.
            tableLayoutPanel1.SetCellPosition(lblWorldMkt, new TableLayoutPanelCellPosition(0, 3));
            lblRBI.Visible = false; btnRBIRate.Visible = false;
            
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new Core.CTableLayoutPanel();
            this.lblFII = new Core.CLabel();
            this.btnFII = new System.Windows.Forms.Button();
            this.lblGdd = new Core.CLabel();
            this.btnGDD = new System.Windows.Forms.Button();
            this.lblWorldMkt = new Core.CLabel();
            this.lblRBI = new Core.CLabel();
            this.btnRBIRate = new System.Windows.Forms.Button();
            this.btnWorldMkt = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageFlash = new System.Windows.Forms.TabPage();
            this.tabPageBM = new System.Windows.Forms.TabPage();
            this.tabPageBBDeals = new System.Windows.Forms.TabPage();
            this.tabPageIPO = new System.Windows.Forms.TabPage();
            this.tabPageEODRep = new System.Windows.Forms.TabPage();
            this.pnlEOD = new Core.CPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageFlash.SuspendLayout();
            this.tabPageEODRep.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableContainer
            // 
            this.tableContainer.Size = new System.Drawing.Size(554, 206);
            // 
            // ToolBarContainer
            // 
            this.ToolBarContainer.Size = new System.Drawing.Size(554, 24);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 103F));
            this.tableLayoutPanel1.Controls.Add(this.lblFII, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnFII, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblGdd, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnGDD, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblWorldMkt, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblRBI, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnRBIRate, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnWorldMkt, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(546, 179);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblFII
            // 
            this.lblFII.AutoSize = true;
            this.lblFII.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFII.Location = new System.Drawing.Point(0, 0);
            this.lblFII.Margin = new System.Windows.Forms.Padding(0);
            this.lblFII.Name = "lblFII";
            this.lblFII.Size = new System.Drawing.Size(146, 15);
            this.lblFII.TabIndex = 0;
            this.lblFII.Text = "FII/DII ACTIVITY";
            // 
            // btnFII
            // 
            this.btnFII.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnFII.Font = new System.Drawing.Font("Segoe UI", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFII.Location = new System.Drawing.Point(450, 14);
            this.btnFII.Margin = new System.Windows.Forms.Padding(0);
            this.btnFII.Name = "btnFII";
            this.btnFII.Size = new System.Drawing.Size(96, 25);
            this.btnFII.TabIndex = 2;
            this.btnFII.Text = "More >>";
            this.btnFII.UseVisualStyleBackColor = true;
            this.btnFII.Click += new System.EventHandler(this.btnFII_Click);
            // 
            // lblGdd
            // 
            this.lblGdd.AutoSize = true;
            this.lblGdd.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGdd.Location = new System.Drawing.Point(0, 53);
            this.lblGdd.Margin = new System.Windows.Forms.Padding(0);
            this.lblGdd.Name = "lblGdd";
            this.lblGdd.Size = new System.Drawing.Size(118, 15);
            this.lblGdd.TabIndex = 3;
            this.lblGdd.Text = "GDD DASHBOARD";
            // 
            // btnGDD
            // 
            this.btnGDD.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnGDD.Font = new System.Drawing.Font("Segoe UI", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGDD.Location = new System.Drawing.Point(450, 59);
            this.btnGDD.Margin = new System.Windows.Forms.Padding(0);
            this.btnGDD.Name = "btnGDD";
            this.btnGDD.Size = new System.Drawing.Size(96, 25);
            this.btnGDD.TabIndex = 5;
            this.btnGDD.Text = "More >>";
            this.btnGDD.UseVisualStyleBackColor = true;
            this.btnGDD.Click += new System.EventHandler(this.btnGDD_Click);
            // 
            // lblWorldMkt
            // 
            this.lblWorldMkt.AutoSize = true;
            this.lblWorldMkt.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWorldMkt.Location = new System.Drawing.Point(0, 91);
            this.lblWorldMkt.Margin = new System.Windows.Forms.Padding(0);
            this.lblWorldMkt.Name = "lblWorldMkt";
            this.lblWorldMkt.Size = new System.Drawing.Size(91, 15);
            this.lblWorldMkt.TabIndex = 4;
            this.lblWorldMkt.Text = "WORLD MARKETS";
            // 
            // lblRBI
            // 
            this.lblRBI.AutoSize = true;
            this.lblRBI.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRBI.Location = new System.Drawing.Point(0, 144);
            this.lblRBI.Margin = new System.Windows.Forms.Padding(0);
            this.lblRBI.Name = "lblRBI";
            this.lblRBI.Size = new System.Drawing.Size(124, 15);
            this.lblRBI.TabIndex = 7;
            this.lblRBI.Text = "RBI REFERENCE RATE";
            // 
            // btnRBIRate
            // 
            this.btnRBIRate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnRBIRate.Font = new System.Drawing.Font("Segoe UI", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRBIRate.Location = new System.Drawing.Point(450, 149);
            this.btnRBIRate.Margin = new System.Windows.Forms.Padding(0);
            this.btnRBIRate.Name = "btnRBIRate";
            this.btnRBIRate.Size = new System.Drawing.Size(96, 25);
            this.btnRBIRate.TabIndex = 8;
            this.btnRBIRate.Text = "More >>";
            this.btnRBIRate.UseVisualStyleBackColor = true;
            this.btnRBIRate.Click += new System.EventHandler(this.btnRBIRate_Click);
            // 
            // btnWorldMkt
            // 
            this.btnWorldMkt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWorldMkt.Font = new System.Drawing.Font("Segoe UI", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWorldMkt.Location = new System.Drawing.Point(450, 104);
            this.btnWorldMkt.Margin = new System.Windows.Forms.Padding(0, 13, 0, 0);
            this.btnWorldMkt.Name = "btnWorldMkt";
            this.btnWorldMkt.Size = new System.Drawing.Size(96, 25);
            this.btnWorldMkt.TabIndex = 6;
            this.btnWorldMkt.Text = "WORLD MARKETS";
            this.btnWorldMkt.UseVisualStyleBackColor = true;
            this.btnWorldMkt.Click += new System.EventHandler(this.btnWorldMkt_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl1.Controls.Add(this.tabPageFlash);
            this.tabControl1.Controls.Add(this.tabPageBM);
            this.tabControl1.Controls.Add(this.tabPageBBDeals);
            this.tabControl1.Controls.Add(this.tabPageIPO);
            this.tabControl1.Controls.Add(this.tabPageEODRep);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Segoe UI", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 24);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(554, 206);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageFlash
            // 
            this.tabPageFlash.Controls.Add(this.tableLayoutPanel1);
            this.tabPageFlash.Location = new System.Drawing.Point(4, 4);
            this.tabPageFlash.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageFlash.Name = "tabPageFlash";
            this.tabPageFlash.Size = new System.Drawing.Size(546, 179);
            this.tabPageFlash.TabIndex = 0;
            this.tabPageFlash.Text = "Flash";
            this.tabPageFlash.UseVisualStyleBackColor = true;
            // 
            // tabPageBM
            // 
            this.tabPageBM.Location = new System.Drawing.Point(4, 4);
            this.tabPageBM.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageBM.Name = "tabPageBM";
            this.tabPageBM.Size = new System.Drawing.Size(541, 181);
            this.tabPageBM.TabIndex = 1;
            this.tabPageBM.Text = "Board Meetings";
            this.tabPageBM.UseVisualStyleBackColor = true;
            // 
            // tabPageBBDeals
            // 
            this.tabPageBBDeals.Location = new System.Drawing.Point(4, 4);
            this.tabPageBBDeals.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageBBDeals.Name = "tabPageBBDeals";
            this.tabPageBBDeals.Size = new System.Drawing.Size(541, 181);
            this.tabPageBBDeals.TabIndex = 2;
            this.tabPageBBDeals.Text = "Bulk/Block Deals";
            this.tabPageBBDeals.UseVisualStyleBackColor = true;
            // 
            // tabPageIPO
            // 
            this.tabPageIPO.Location = new System.Drawing.Point(4, 4);
            this.tabPageIPO.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageIPO.Name = "tabPageIPO";
            this.tabPageIPO.Size = new System.Drawing.Size(541, 181);
            this.tabPageIPO.TabIndex = 3;
            this.tabPageIPO.Text = "IPO\'s";
            this.tabPageIPO.UseVisualStyleBackColor = true;
            // 
            // tabPageEODRep
            // 
            this.tabPageEODRep.Controls.Add(this.pnlEOD);
            this.tabPageEODRep.Location = new System.Drawing.Point(4, 4);
            this.tabPageEODRep.Margin = new System.Windows.Forms.Padding(0);
            this.tabPageEODRep.Name = "tabPageEODRep";
            this.tabPageEODRep.Size = new System.Drawing.Size(541, 181);
            this.tabPageEODRep.TabIndex = 4;
            this.tabPageEODRep.Text = "EOD Reports";
            this.tabPageEODRep.UseVisualStyleBackColor = true;
            // 
            // pnlEOD
            // 
            this.pnlEOD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEOD.Location = new System.Drawing.Point(0, 0);
            this.pnlEOD.Margin = new System.Windows.Forms.Padding(0);
            this.pnlEOD.Name = "pnlEOD";
            this.pnlEOD.Size = new System.Drawing.Size(541, 181);
            this.pnlEOD.TabIndex = 0;
            // 
            // NewFlash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "NewFlash";
            this.Size = new System.Drawing.Size(554, 230);
            this.Controls.SetChildIndex(this.ToolBarContainer, 0);
            this.Controls.SetChildIndex(this.tableContainer, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageFlash.ResumeLayout(false);
            this.tabPageEODRep.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Each click on the Pop-up button creates and shows a new FrmNewFlash window; earlier
        /// windows are not reused.
        /// </summary>
        static ToolStripItem[] MkToolBarRight()
        {
            var tbtnPop = new CToolButton("Pop-up", "Pop-up", (IEventSource)null);
            tbtnPop.Click += PopupWindow;
            return new ToolStripItem[] { tbtnPop };
        }

        static void PopupWindow(object sender, EventArgs e)
        {
            var p = new FrmNewFlash();
            p.Show(); 
        }

        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad runs first, so Load subscribers finish before the tab contents are
            // built.
            base.OnLoad(e);
            NewFlashCheck();
        }

        private void NewFlashCheck()
        {
            try
            {
                // Passing the token to both StartNew and ContinueWith lets a cancel skip the
                // refresh or the continuation if it has not started yet. With no continuation
                // options, OnNewConnection runs after the refresh whether it completed or faulted,
                // and it runs off the UI thread. An exception thrown inside the refresh never
                // reaches the catch below.
                Task t = Task.Factory.StartNew(() => SDManager.RefreshFlashData(), cancellationToken).ContinueWith((res) => OnNewConnection(res), cancellationToken);
                BoardMeetings cs = new BoardMeetings() { Dock = DockStyle.Fill };
                tabPageBM.Controls.Add(cs);
                BulkBlockDeals bb = new BulkBlockDeals() { Dock = DockStyle.Fill };
                tabPageBBDeals.Controls.Add(bb);
                Controls.Ipo ipo = new Controls.Ipo() { Dock = DockStyle.Fill };
                tabPageIPO.Controls.Add(ipo);
                Controls.EodReports eodR = new Controls.EodReports() { Dock = DockStyle.Fill };
                pnlEOD.Controls.Add(eodR);
              
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
        }

        private void btnFII_Click(object sender, EventArgs e)
        {
            WorkSpace.Manager.Create(WLStrings.FiiDiiActivity, null, WindowsBound.Get(WLStrings.FiiDiiActivity));
        }

        private void btnGDD_Click(object sender, EventArgs e)
        {
            WorkSpace.Manager.Create(WLStrings.GlobalDashBoard, null, WindowsBound.Get(WLStrings.GlobalDashBoard));
        }

        private void btnWorldMkt_Click(object sender, EventArgs e)
        {
            WorkSpace.Manager.Create(WLStrings.NewFlash, null, WindowsBound.Get(WLStrings.NewFlash));
        }

        private void btnRBIRate_Click(object sender, EventArgs e)
        {
            WorkSpace.Manager.Create(WLStrings.Type_NewFlash, WLStrings.RBIRefRate, null, WindowsBound.Get(WLStrings.RBIRefRate));
        }

        /// <summary>
        /// Opens the board-meetings window only when FeatureMaster accepts the feature; otherwise
        /// the click does nothing.
        /// </summary>
        private void btnBoardmeetings_Click(object sender, EventArgs e)
        {
            if (FeatureMaster.Accepted(WLStrings.BoardMeetings))
            {
                WorkSpace.Manager.Create(WLStrings.BoardMtgs, null, WindowsBound.Get(WLStrings.BoardMtgs));
            }
        }

        /// <summary>
        /// Resizes and moves the shared OptionsTree.Help window for each tab. Indexes 0 to 4 follow
        /// the order the tabs were added; any other index, such as -1 when no tab is selected,
        /// leaves the window unchanged.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    OptionsTree.Help.Size = new Size(655, 250);
                    OptionsTree.Help.Location = new Point(25, 430);
                    break;
                case 1:
                    OptionsTree.Help.Size = new Size(600, 310);
                    OptionsTree.Help.Location = new Point(25, 370);
                    break;
                case 2:
                    OptionsTree.Help.Size = new Size(650, 310);
                    OptionsTree.Help.Location = new Point(25, 370);
                    break;
                case 3:
                    OptionsTree.Help.Size = new Size(740, 310);
                    OptionsTree.Help.Location = new Point(25, 370);
                    break;
                case 4:
                    OptionsTree.Help.Size = new Size(780, 310);
                    OptionsTree.Help.Location = new Point(25, 370);
                    break;
                default: break;
            }
        }

        public void CancelTask()
        {
            CancelTask(cancellationTokenSource);
        }

        private static void CancelTask(CancellationTokenSource source)
        {
            source.Cancel();
        }

        private static bool IsCancellationRequest(ref CancellationToken token)
        {
            return token.IsCancellationRequested;
        }

        /// <summary>
        /// The parameter t is not inspected. Cancellation is checked again here because Cancel may
        /// come after the continuation was already scheduled. Invoke blocks this worker thread
        /// until SetFlash has finished on the UI thread.
        /// </summary>
        private void OnNewConnection(Task t)
        {
            if (IsCancellationRequest(ref cancellationToken))
            {
                return;
            }
            Invoke(new MethodInvoker(SetFlash));
        }

        private void SetFlash()
        {
            // The file name is appended to the data folder.
            string filePath = LoginManager.AllUsersPath + WLStrings._DataPath + WLStrings._FII_TxtName;
            // When the file is missing, the labels keep whatever text they already had.
            if (!File.Exists(filePath))
                return;

            // The reader is only opened and then disposed in finally; the contents come from
            // File.ReadAllBytes.
            StreamReader sr = File.OpenText(filePath);
            try
            {
                byte[] _byte = File.ReadAllBytes(filePath);
                // ASCII decoding turns every byte above 127 into '?'.
                string csvContents = Encoding.ASCII.GetString(_byte);
                // An empty file also returns early and leaves the labels unchanged.
                if (csvContents.Equals(""))
                    return;

                // Empty fields are kept, so "a,,c" gives three values and clears lblGdd.
                var vals = csvContents.Split(new string[] { "," }, StringSplitOptions.None);

                // All four labels are cleared first so that missing fields show blank. For
                // example, "x,y" sets lblFII to "x" and lblGdd to "y", and blanks the other two.
                // Fields after the fourth are ignored.
                lblFII.Text = lblGdd.Text = lblWorldMkt.Text = lblRBI.Text = "";
                if (vals.Length >= 1) lblFII.Text = vals[0];
                if (vals.Length >= 2) lblGdd.Text = vals[1];
                if (vals.Length >= 3) lblWorldMkt.Text = vals[2];
                if (vals.Length >= 4) lblRBI.Text = vals[3];
            }
            finally { if (sr != null) sr.Dispose(); }
        }

    }
}
