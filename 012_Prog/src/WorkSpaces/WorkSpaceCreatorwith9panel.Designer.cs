namespace Prog.WorkSpaces
{
    partial class WorkSpaceCreatorwith9panel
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
            this.cToolStrip1 = new Core.CToolStrip();
            this.MainPanel = new Core.CSplitContainer();
            this.MainLeftPanel = new Core.CSplitContainer();
            this.LeftTopPanel = new Core.CSplitContainer();
            this.LeftBottomPanel = new Core.CSplitContainer();
            this.cSplitContainer1 = new Core.CSplitContainer();
            this.cSplitContainer2 = new Core.CSplitContainer();
            this.cSplitContainer3 = new Core.CSplitContainer();
            this.cSplitContainer4 = new Core.CSplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.MainPanel)).BeginInit();
            this.MainPanel.Panel1.SuspendLayout();
            this.MainPanel.Panel2.SuspendLayout();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainLeftPanel)).BeginInit();
            this.MainLeftPanel.Panel1.SuspendLayout();
            this.MainLeftPanel.Panel2.SuspendLayout();
            this.MainLeftPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LeftTopPanel)).BeginInit();
            this.LeftTopPanel.Panel2.SuspendLayout();
            this.LeftTopPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LeftBottomPanel)).BeginInit();
            this.LeftBottomPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer1)).BeginInit();
            this.cSplitContainer1.Panel2.SuspendLayout();
            this.cSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer2)).BeginInit();
            this.cSplitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer3)).BeginInit();
            this.cSplitContainer3.Panel2.SuspendLayout();
            this.cSplitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer4)).BeginInit();
            this.cSplitContainer4.SuspendLayout();
            this.SuspendLayout();
            // 
            // cToolStrip1
            // 
            this.cToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.cToolStrip1.Name = "cToolStrip1";
            this.cToolStrip1.Size = new System.Drawing.Size(822, 25);
            this.cToolStrip1.TabIndex = 0;
            this.cToolStrip1.Text = "cToolStrip1";
            // 
            // MainPanel
            // 
            this.MainPanel.AllowDrop = true;
            this.MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainPanel.Location = new System.Drawing.Point(0, 25);
            this.MainPanel.Name = "MainPanel";
            // 
            // MainPanel.Panel1
            // 
            this.MainPanel.Panel1.Controls.Add(this.MainLeftPanel);
            // 
            // MainPanel.Panel2
            // 
            this.MainPanel.Panel2.Controls.Add(this.cSplitContainer3);
            this.MainPanel.Size = new System.Drawing.Size(822, 466);
            this.MainPanel.SplitterDistance = 549;
            this.MainPanel.SplitterWidth = 5;
            this.MainPanel.TabIndex = 1;
            // 
            // MainLeftPanel
            // 
            this.MainLeftPanel.AllowDrop = true;
            this.MainLeftPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainLeftPanel.Location = new System.Drawing.Point(0, 0);
            this.MainLeftPanel.Name = "MainLeftPanel";
            // 
            // MainLeftPanel.Panel1
            // 
            this.MainLeftPanel.Panel1.Controls.Add(this.LeftTopPanel);
            // 
            // MainLeftPanel.Panel2
            // 
            this.MainLeftPanel.Panel2.Controls.Add(this.cSplitContainer1);
            this.MainLeftPanel.Size = new System.Drawing.Size(549, 466);
            this.MainLeftPanel.SplitterDistance = 272;
            this.MainLeftPanel.SplitterWidth = 5;
            this.MainLeftPanel.TabIndex = 0;
            // 
            // LeftTopPanel
            // 
            this.LeftTopPanel.AllowDrop = true;
            this.LeftTopPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LeftTopPanel.Location = new System.Drawing.Point(0, 0);
            this.LeftTopPanel.Name = "LeftTopPanel";
            this.LeftTopPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // LeftTopPanel.Panel2
            // 
            this.LeftTopPanel.Panel2.Controls.Add(this.LeftBottomPanel);
            this.LeftTopPanel.Size = new System.Drawing.Size(272, 466);
            this.LeftTopPanel.SplitterDistance = 160;
            this.LeftTopPanel.SplitterWidth = 5;
            this.LeftTopPanel.TabIndex = 0;
            // 
            // LeftBottomPanel
            // 
            this.LeftBottomPanel.AllowDrop = true;
            this.LeftBottomPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LeftBottomPanel.Location = new System.Drawing.Point(0, 0);
            this.LeftBottomPanel.Name = "LeftBottomPanel";
            this.LeftBottomPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.LeftBottomPanel.Size = new System.Drawing.Size(272, 301);
            this.LeftBottomPanel.SplitterDistance = 169;
            this.LeftBottomPanel.SplitterWidth = 5;
            this.LeftBottomPanel.TabIndex = 0;
            // 
            // cSplitContainer1
            // 
            this.cSplitContainer1.AllowDrop = true;
            this.cSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.cSplitContainer1.Name = "cSplitContainer1";
            this.cSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // cSplitContainer1.Panel2
            // 
            this.cSplitContainer1.Panel2.Controls.Add(this.cSplitContainer2);
            this.cSplitContainer1.Size = new System.Drawing.Size(272, 466);
            this.cSplitContainer1.SplitterDistance = 160;
            this.cSplitContainer1.SplitterWidth = 5;
            this.cSplitContainer1.TabIndex = 0;
            // 
            // cSplitContainer2
            // 
            this.cSplitContainer2.AllowDrop = true;
            this.cSplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cSplitContainer2.Location = new System.Drawing.Point(0, 0);
            this.cSplitContainer2.Name = "cSplitContainer2";
            this.cSplitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.cSplitContainer2.Size = new System.Drawing.Size(272, 301);
            this.cSplitContainer2.SplitterDistance = 168;
            this.cSplitContainer2.SplitterWidth = 5;
            this.cSplitContainer2.TabIndex = 0;
            // 
            // cSplitContainer3
            // 
            this.cSplitContainer3.AllowDrop = true;
            this.cSplitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cSplitContainer3.Location = new System.Drawing.Point(0, 0);
            this.cSplitContainer3.Name = "cSplitContainer3";
            this.cSplitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // cSplitContainer3.Panel2
            // 
            this.cSplitContainer3.Panel2.Controls.Add(this.cSplitContainer4);
            this.cSplitContainer3.Size = new System.Drawing.Size(268, 466);
            this.cSplitContainer3.SplitterDistance = 160;
            this.cSplitContainer3.SplitterWidth = 5;
            this.cSplitContainer3.TabIndex = 0;
            // 
            // cSplitContainer4
            // 
            this.cSplitContainer4.AllowDrop = true;
            this.cSplitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cSplitContainer4.Location = new System.Drawing.Point(0, 0);
            this.cSplitContainer4.Name = "cSplitContainer4";
            this.cSplitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.cSplitContainer4.Size = new System.Drawing.Size(268, 301);
            this.cSplitContainer4.SplitterDistance = 168;
            this.cSplitContainer4.SplitterWidth = 5;
            this.cSplitContainer4.TabIndex = 0;
            // 
            // WorkSpaceCreatorwith9panel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.cToolStrip1);
            this.Name = "WorkSpaceCreatorwith9panel";
            this.Size = new System.Drawing.Size(822, 491);
            this.MainPanel.Panel1.ResumeLayout(false);
            this.MainPanel.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainPanel)).EndInit();
            this.MainPanel.ResumeLayout(false);
            this.MainLeftPanel.Panel1.ResumeLayout(false);
            this.MainLeftPanel.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainLeftPanel)).EndInit();
            this.MainLeftPanel.ResumeLayout(false);
            this.LeftTopPanel.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LeftTopPanel)).EndInit();
            this.LeftTopPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LeftBottomPanel)).EndInit();
            this.LeftBottomPanel.ResumeLayout(false);
            this.cSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer1)).EndInit();
            this.cSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer2)).EndInit();
            this.cSplitContainer2.ResumeLayout(false);
            this.cSplitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer3)).EndInit();
            this.cSplitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer4)).EndInit();
            this.cSplitContainer4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Core.CToolStrip cToolStrip1;
        private Core.CSplitContainer MainPanel;
        private Core.CSplitContainer MainLeftPanel;
        private Core.CSplitContainer LeftTopPanel;
        private Core.CSplitContainer LeftBottomPanel;
        private Core.CSplitContainer cSplitContainer1;
        private Core.CSplitContainer cSplitContainer2;
        private Core.CSplitContainer cSplitContainer3;
        private Core.CSplitContainer cSplitContainer4;
    }
}
