namespace Prog.WorkSpaces
{
    partial class StandardAndNews
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.sptMain = new Core.CSplitContainer();
            this.sptTop = new Core.CSplitContainer();
            this.sptMBPRS = new Core.CSplitContainer();
            this.sptANNSTPF = new Core.CSplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.sptMain)).BeginInit();
            this.sptMain.Panel1.SuspendLayout();
            this.sptMain.Panel2.SuspendLayout();
            this.sptMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sptTop)).BeginInit();
            this.sptTop.Panel2.SuspendLayout();
            this.sptTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sptMBPRS)).BeginInit();
            this.sptMBPRS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sptANNSTPF)).BeginInit();
            this.sptANNSTPF.SuspendLayout();
            this.SuspendLayout();
            // 
            // sptMain
            // 
            this.sptMain.AllowDrop = true;
            this.sptMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sptMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.sptMain.Location = new System.Drawing.Point(0, 0);
            this.sptMain.Name = "sptMain";
            this.sptMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // sptMain.Panel1
            // 
            this.sptMain.Panel1.Controls.Add(this.sptTop);
            // 
            // sptMain.Panel2
            // 
            this.sptMain.Panel2.Controls.Add(this.sptANNSTPF);
            this.sptMain.Size = new System.Drawing.Size(805, 476);
            this.sptMain.SplitterDistance = 263;
            this.sptMain.SplitterWidth = 5;
            this.sptMain.TabIndex = 1;
            // 
            // sptTop
            // 
            this.sptTop.AllowDrop = true;
            this.sptTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sptTop.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.sptTop.Location = new System.Drawing.Point(0, 0);
            this.sptTop.Name = "sptTop";
            // 
            // sptTop.Panel2
            // 
            this.sptTop.Panel2.Controls.Add(this.sptMBPRS);
            this.sptTop.Size = new System.Drawing.Size(805, 263);
            this.sptTop.SplitterDistance = 424;
            this.sptTop.SplitterWidth = 5;
            this.sptTop.TabIndex = 0;
            // 
            // sptMBPRS
            // 
            this.sptMBPRS.AllowDrop = true;
            this.sptMBPRS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sptMBPRS.Location = new System.Drawing.Point(0, 0);
            this.sptMBPRS.Name = "sptMBPRS";
            this.sptMBPRS.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.sptMBPRS.Size = new System.Drawing.Size(376, 263);
            this.sptMBPRS.SplitterDistance = 115;
            this.sptMBPRS.SplitterWidth = 5;
            this.sptMBPRS.TabIndex = 1;
            // 
            // sptANNSTPF
            // 
            this.sptANNSTPF.AllowDrop = true;
            this.sptANNSTPF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sptANNSTPF.Location = new System.Drawing.Point(0, 0);
            this.sptANNSTPF.Name = "sptANNSTPF";
            this.sptANNSTPF.Size = new System.Drawing.Size(805, 208);
            this.sptANNSTPF.SplitterDistance = 407;
            this.sptANNSTPF.SplitterWidth = 5;
            this.sptANNSTPF.TabIndex = 1;
            // 
            // StandardAndNews
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sptMain);
            this.Name = "StandardAndNews";
            this.Size = new System.Drawing.Size(805, 476);
            this.Text = "All Market";
            this.sptMain.Panel1.ResumeLayout(false);
            this.sptMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sptMain)).EndInit();
            this.sptMain.ResumeLayout(false);
            this.sptTop.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sptTop)).EndInit();
            this.sptTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sptMBPRS)).EndInit();
            this.sptMBPRS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sptANNSTPF)).EndInit();
            this.sptANNSTPF.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Core.CSplitContainer sptMain;
        private Core.CSplitContainer sptTop;
        private Core.CSplitContainer sptANNSTPF;
        private Core.CSplitContainer sptMBPRS;
    }
}
