/*
 * Builds a workspace of views sharing the key "WpSmrt": an all-market table across the top, and
 * below it RSI beside FrmCTXMBP, with time and sales on the right. The table's market type is
 * loaded from Store on construction and saved back under the same key when the handle is
 * destroyed.
 */
using System;
using System.Windows.Forms;
using Core;
using AppLogs;
namespace Prog.WorkSpaces
{
    public class Smart : UserControl
    {
        FrmAllMarket _all = null;
        private System.ComponentModel.IContainer components = null;
        private CSplitContainer sptMain;
        private CSplitContainer sptBottom;
        private CSplitContainer sptMBOMBP;

        public Smart()
        {
            InitializeComponent();
            LoadComponent();
            AppLogs.Logs.WriteFeatureCount("WpSmrt");
        }
        private void LoadComponent()
        {
            try
            {
                string typemarketId = Store.Get("WpSmrt");
                if (typemarketId == "" || typemarketId == Prog.CConstants.NODATA)
                    typemarketId = Prog.CConstants.NYSEL2OrderBook;
                _all = new FrmAllMarket("WpSmrt", typemarketId)
                {
                    Dock = DockStyle.Fill,
                };
                _all.Exec();

                RSI rsi = new Prog.RSI("WpSmrt")
                {
                    Dock = DockStyle.Fill
                };
                rsi.Exec();

                FrmCTXMBP mbp = new FrmCTXMBP("WpSmrt")
                {
                    Dock = DockStyle.Fill
                };
                mbp.Exec();
                FrmCTXTimeSales ts = new FrmCTXTimeSales("WpSmrt")
                {
                    Dock = DockStyle.Fill
                };
                ts.Exec();

                // Every view is created and started before any is added, so an exception from any
                // constructor or Exec skips all four adds and leaves the splits empty apart from
                // the log entry.
                sptMain.Panel1.Controls.Add(_all);
                sptMBOMBP.Panel1.Controls.Add(rsi);
                sptMBOMBP.Panel2.Controls.Add(mbp);
                sptBottom.Panel2.Controls.Add(ts);
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex, "WpSmrt");
            }
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (_all != null)
                Store.Insert("WpSmrt", _all.typemid);
            base.OnHandleDestroyed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// FixedPanel.Panel2 on both splits keeps the bottom strip's height and the time-and-sales
        /// width when the control resizes, so extra space goes to the table and the RSI pair.
        /// </summary>
        private void InitializeComponent()
        {
            this.sptMain = new CSplitContainer();
            this.sptBottom = new CSplitContainer();
            this.sptMBOMBP = new CSplitContainer();
            this.sptMain.Panel2.SuspendLayout();
            this.sptMain.SuspendLayout();
            this.sptBottom.Panel1.SuspendLayout();
            this.sptBottom.SuspendLayout();
            this.sptMBOMBP.SuspendLayout();
            this.SuspendLayout();
            // 
            // sptMain
            // 
            this.sptMain.AllowDrop = true;
            this.sptMain.Dock = DockStyle.Fill;
            this.sptMain.FixedPanel = FixedPanel.Panel2;
            this.sptMain.Location = new System.Drawing.Point(0, 0);
            this.sptMain.Name = "sptMain";
            this.sptMain.Orientation = Orientation.Horizontal;
            // 
            // sptMain.Panel2
            // 
            this.sptMain.Panel2.Controls.Add(this.sptBottom);
            this.sptMain.Size = new System.Drawing.Size(882, 525);
            this.sptMain.SplitterDistance = 340;
            this.sptMain.SplitterWidth = 5;
            this.sptMain.TabIndex = 1;
            // 
            // sptBottom
            // 
            this.sptBottom.AllowDrop = true;
            this.sptBottom.Dock = DockStyle.Fill;
            this.sptBottom.FixedPanel = FixedPanel.Panel2;
            this.sptBottom.Location = new System.Drawing.Point(0, 0);
            this.sptBottom.Name = "sptBottom";
            // 
            // sptBottom.Panel1
            // 
            this.sptBottom.Panel1.Controls.Add(this.sptMBOMBP);
            this.sptBottom.Size = new System.Drawing.Size(882, 180);
            this.sptBottom.SplitterDistance = 526;
            this.sptBottom.SplitterWidth = 5;
            this.sptBottom.TabIndex = 0;
            // 
            // sptMBOMBP
            // 
            this.sptMBOMBP.AllowDrop = true;
            this.sptMBOMBP.Dock = DockStyle.Fill;
            this.sptMBOMBP.Location = new System.Drawing.Point(0, 0);
            this.sptMBOMBP.Name = "sptMBOMBP";
            this.sptMBOMBP.Size = new System.Drawing.Size(526, 180);
            this.sptMBOMBP.SplitterDistance = 236;
            this.sptMBOMBP.SplitterWidth = 5;
            this.sptMBOMBP.TabIndex = 0;
            // 
            // Smart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.sptMain);
            this.Name = "WpSmrt";
            this.Size = new System.Drawing.Size(882, 525);
            this.Tag = "WpSmrt";
            this.sptMain.Panel2.ResumeLayout(false);
            this.sptMain.ResumeLayout(false);
            this.sptBottom.Panel1.ResumeLayout(false);
            this.sptBottom.ResumeLayout(false);
            this.sptMBOMBP.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
