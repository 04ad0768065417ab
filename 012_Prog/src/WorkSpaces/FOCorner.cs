using System;
using System.Windows.Forms;
using Core;
using AppLogs;

namespace Prog.WorkSpaces
{
    /// <summary>
    /// The futures-and-options corner: the three F&amp;O views made to sit as workspace panes
    /// (built with their column and toolbar flags, as their own windows build them), open
    /// interest on the left, put/call ratios above the premium and open-interest bull/bear view
    /// on the right. Tag carries the caption key, as the workspace manager reads it for the title.
    /// </summary>
    public class FOCorner : UserControl
    {
        public FOCorner()
        {
            // InitializeComponent must run first because it creates the split containers that
            // Loadcompoent fills.
            InitializeComponent();
            Loadcompoent();
        }

        private void Loadcompoent()
        {
            try
            {
                Openinterest oi = new Openinterest(true, false);
                oi.Dock = DockStyle.Fill;
                sptMain.Panel1.Controls.Add(oi);

                PutcallRatio pcr = new PutcallRatio(true, false);
                pcr.Dock = DockStyle.Fill;
                sptRight.Panel1.Controls.Add(pcr);

                MostBullBear mbb = new MostBullBear(true, false);
                mbb.Dock = DockStyle.Fill;
                sptRight.Panel2.Controls.Add(mbb);
            }
            catch (Exception ex)
            {
                Logs.Write(ex, "FOCorner");
            }
        }

        private System.ComponentModel.IContainer components;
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

        private void InitializeComponent()
        {
            sptMain = new CSplitContainer();
            sptRight = new CSplitContainer();
            ((System.ComponentModel.ISupportInitialize)(sptMain)).BeginInit();
            sptMain.Panel2.SuspendLayout();
            sptMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(sptRight)).BeginInit();
            sptRight.SuspendLayout();
            SuspendLayout();
            // 
            // sptMain
            // 
            sptMain.Dock = DockStyle.Fill;
            sptMain.Location = new System.Drawing.Point(0, 0);
            sptMain.Name = "sptMain";
            sptMain.Panel2.Controls.Add(sptRight);
            sptMain.Size = new System.Drawing.Size(771, 406);
            sptMain.SplitterDistance = 385;
            sptMain.SplitterWidth = 5;
            sptMain.TabIndex = 0;
            // 
            // sptRight
            // 
            sptRight.Dock = DockStyle.Fill;
            sptRight.Location = new System.Drawing.Point(0, 0);
            sptRight.Name = "sptRight";
            sptRight.Orientation = Orientation.Horizontal;
            sptRight.Size = new System.Drawing.Size(381, 406);
            sptRight.SplitterDistance = 200;
            sptRight.SplitterWidth = 5;
            sptRight.TabIndex = 0;
            // 
            // FOCorner
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(sptMain);
            Name = "FOCorner";
            Size = new System.Drawing.Size(771, 406);
            Tag = "LBL_WS_FO_CORNER";
            sptMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(sptMain)).EndInit();
            sptMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(sptRight)).EndInit();
            sptRight.ResumeLayout(false);
            ResumeLayout(false);
        }

        private CSplitContainer sptMain;
        private CSplitContainer sptRight;
    }
}
