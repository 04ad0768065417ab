using Core;
using Charting.Graph;

namespace Prog.WorkSpaces
{
    partial class MultiCharts
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private readonly System.ComponentModel.IContainer components = null;

        private CSplitContainer cSplitContainer1;
        private CSplitContainer cSplitContainer2;
        private CSplitContainer cSplitContainer3;
        private CSplitContainer cSplitContainer5;
        private CSplitContainer cSplitContainer6;
        private CSplitContainer cSplitContainer4;
        private CSplitContainer cSplitContainer7;
        private CSplitContainer cSplitContainer8;
        private CSplitContainer cSplitContainer9;
        private CSplitContainer cSplitContainer10;
        private CPanel pnlWatch1;
        private CPanel pnlWatch2;
        private CPanel pnlChart1;
        private CPanel pnlChart2;
        private CPanel pnlChart3;
        private CPanel pnlChart4;
        private CPanel pnlChart5;
        private CPanel pnlChart6;
        private CPanel pnlChart7;
        private CPanel pnlChart8;
        private CPanel pnlChart9;
        private readonly FrmAllMarket[] _am = new FrmAllMarket[2];
        private string[] _wp = new string[2];
        private readonly FrmCTXChart[] _painttoks = new FrmCTXChart[9];
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.cSplitContainer1 = new Core.CSplitContainer();
            this.cSplitContainer2 = new Core.CSplitContainer();
            this.pnlWatch1 = new Core.CPanel();
            this.pnlWatch2 = new Core.CPanel();
            this.cSplitContainer3 = new Core.CSplitContainer();
            this.cSplitContainer5 = new Core.CSplitContainer();
            this.pnlChart1 = new Core.CPanel();
            this.cSplitContainer6 = new Core.CSplitContainer();
            this.pnlChart2 = new Core.CPanel();
            this.pnlChart3 = new Core.CPanel();
            this.cSplitContainer4 = new Core.CSplitContainer();
            this.cSplitContainer7 = new Core.CSplitContainer();
            this.pnlChart4 = new Core.CPanel();
            this.cSplitContainer8 = new Core.CSplitContainer();
            this.pnlChart5 = new Core.CPanel();
            this.pnlChart6 = new Core.CPanel();
            this.cSplitContainer9 = new Core.CSplitContainer();
            this.pnlChart7 = new Core.CPanel();
            this.cSplitContainer10 = new Core.CSplitContainer();
            this.pnlChart8 = new Core.CPanel();
            this.pnlChart9 = new Core.CPanel();
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer1)).BeginInit();
            this.cSplitContainer1.Panel1.SuspendLayout();
            this.cSplitContainer1.Panel2.SuspendLayout();
            this.cSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer2)).BeginInit();
            this.cSplitContainer2.Panel1.SuspendLayout();
            this.cSplitContainer2.Panel2.SuspendLayout();
            this.cSplitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer3)).BeginInit();
            this.cSplitContainer3.Panel1.SuspendLayout();
            this.cSplitContainer3.Panel2.SuspendLayout();
            this.cSplitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer5)).BeginInit();
            this.cSplitContainer5.Panel1.SuspendLayout();
            this.cSplitContainer5.Panel2.SuspendLayout();
            this.cSplitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer6)).BeginInit();
            this.cSplitContainer6.Panel1.SuspendLayout();
            this.cSplitContainer6.Panel2.SuspendLayout();
            this.cSplitContainer6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer4)).BeginInit();
            this.cSplitContainer4.Panel1.SuspendLayout();
            this.cSplitContainer4.Panel2.SuspendLayout();
            this.cSplitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer7)).BeginInit();
            this.cSplitContainer7.Panel1.SuspendLayout();
            this.cSplitContainer7.Panel2.SuspendLayout();
            this.cSplitContainer7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer8)).BeginInit();
            this.cSplitContainer8.Panel1.SuspendLayout();
            this.cSplitContainer8.Panel2.SuspendLayout();
            this.cSplitContainer8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer9)).BeginInit();
            this.cSplitContainer9.Panel1.SuspendLayout();
            this.cSplitContainer9.Panel2.SuspendLayout();
            this.cSplitContainer9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer10)).BeginInit();
            this.cSplitContainer10.Panel1.SuspendLayout();
            this.cSplitContainer10.Panel2.SuspendLayout();
            this.cSplitContainer10.SuspendLayout();
            this.SuspendLayout();
            // 
            // cSplitContainer1
            // 
            this.cSplitContainer1.AutoScroll = true;
            this.cSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.cSplitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.cSplitContainer1.Name = "cSplitContainer1";
            this.cSplitContainer1.Panel1.Controls.Add(this.cSplitContainer2);
            this.cSplitContainer1.Panel2.Controls.Add(this.cSplitContainer3);
            this.cSplitContainer1.Size = new System.Drawing.Size(776, 484);
            this.cSplitContainer1.SplitterDistance = 200;
            this.cSplitContainer1.SplitterWidth = 1;
            this.cSplitContainer1.TabIndex = 0;
            // 
            // cSplitContainer2
            // 
            this.cSplitContainer2.AutoScroll = true;
            this.cSplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cSplitContainer2.Location = new System.Drawing.Point(0, 0);
            this.cSplitContainer2.Margin = new System.Windows.Forms.Padding(0);
            this.cSplitContainer2.Name = "cSplitContainer2";
            this.cSplitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.cSplitContainer2.Panel1.Controls.Add(this.pnlWatch1);
            this.cSplitContainer2.Panel2.Controls.Add(this.pnlWatch2);
            this.cSplitContainer2.Size = new System.Drawing.Size(200, 484);
            this.cSplitContainer2.SplitterDistance = 240;
            this.cSplitContainer2.SplitterWidth = 1;
            this.cSplitContainer2.TabIndex = 0;
            // 
            // pnlWatch1
            // 
            this.pnlWatch1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWatch1.Location = new System.Drawing.Point(0, 0);
            this.pnlWatch1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWatch1.Name = "pnlWatch1";
            this.pnlWatch1.Size = new System.Drawing.Size(200, 240);
            this.pnlWatch1.TabIndex = 0;
            // 
            // pnlWatch2
            // 
            this.pnlWatch2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWatch2.Location = new System.Drawing.Point(0, 0);
            this.pnlWatch2.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWatch2.Name = "pnlWatch2";
            this.pnlWatch2.Size = new System.Drawing.Size(200, 243);
            this.pnlWatch2.TabIndex = 0;
            // 
            // cSplitContainer3
            // 
            this.cSplitContainer3.AutoScroll = true;
            this.cSplitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cSplitContainer3.Location = new System.Drawing.Point(0, 0);
            this.cSplitContainer3.Margin = new System.Windows.Forms.Padding(0);
            this.cSplitContainer3.Name = "cSplitContainer3";
            this.cSplitContainer3.Panel1.Controls.Add(this.cSplitContainer5);
            this.cSplitContainer3.Panel2.Controls.Add(this.cSplitContainer4);
            this.cSplitContainer3.Size = new System.Drawing.Size(575, 484);
            this.cSplitContainer3.SplitterDistance = 190;
            this.cSplitContainer3.SplitterWidth = 1;
            this.cSplitContainer3.TabIndex = 0;
            // 
            // cSplitContainer5
            // 
            this.cSplitContainer5.AutoScroll = true;
            this.cSplitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cSplitContainer5.Location = new System.Drawing.Point(0, 0);
            this.cSplitContainer5.Margin = new System.Windows.Forms.Padding(0);
            this.cSplitContainer5.Name = "cSplitContainer5";
            this.cSplitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.cSplitContainer5.Panel1.Controls.Add(this.pnlChart1);
            this.cSplitContainer5.Panel2.Controls.Add(this.cSplitContainer6);
            this.cSplitContainer5.Size = new System.Drawing.Size(190, 484);
            this.cSplitContainer5.SplitterDistance = 160;
            this.cSplitContainer5.SplitterWidth = 1;
            this.cSplitContainer5.TabIndex = 0;
            // 
            // pnlChart1
            // 
            this.pnlChart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChart1.Location = new System.Drawing.Point(0, 0);
            this.pnlChart1.Margin = new System.Windows.Forms.Padding(0);
            this.pnlChart1.Name = "pnlChart1";
            this.pnlChart1.Size = new System.Drawing.Size(190, 160);
            this.pnlChart1.TabIndex = 0;
            // 
            // cSplitContainer6
            // 
            this.cSplitContainer6.AutoScroll = true;
            this.cSplitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cSplitContainer6.Location = new System.Drawing.Point(0, 0);
            this.cSplitContainer6.Margin = new System.Windows.Forms.Padding(0);
            this.cSplitContainer6.Name = "cSplitContainer6";
            this.cSplitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.cSplitContainer6.Panel1.Controls.Add(this.pnlChart2);
            this.cSplitContainer6.Panel2.Controls.Add(this.pnlChart3);
            this.cSplitContainer6.Size = new System.Drawing.Size(190, 323);
            this.cSplitContainer6.SplitterDistance = 160;
            this.cSplitContainer6.SplitterWidth = 1;
            this.cSplitContainer6.TabIndex = 0;
            // 
            // pnlChart2
            // 
            this.pnlChart2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChart2.Location = new System.Drawing.Point(0, 0);
            this.pnlChart2.Margin = new System.Windows.Forms.Padding(0);
            this.pnlChart2.Name = "pnlChart2";
            this.pnlChart2.Size = new System.Drawing.Size(190, 160);
            this.pnlChart2.TabIndex = 0;
            // 
            // pnlChart3
            // 
            this.pnlChart3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChart3.Location = new System.Drawing.Point(0, 0);
            this.pnlChart3.Margin = new System.Windows.Forms.Padding(0);
            this.pnlChart3.Name = "pnlChart3";
            this.pnlChart3.Size = new System.Drawing.Size(190, 162);
            this.pnlChart3.TabIndex = 0;
            // 
            // cSplitContainer4
            // 
            this.cSplitContainer4.AutoScroll = true;
            this.cSplitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cSplitContainer4.Location = new System.Drawing.Point(0, 0);
            this.cSplitContainer4.Margin = new System.Windows.Forms.Padding(0);
            this.cSplitContainer4.Name = "cSplitContainer4";
            this.cSplitContainer4.Panel1.Controls.Add(this.cSplitContainer7);
            this.cSplitContainer4.Panel2.Controls.Add(this.cSplitContainer9);
            this.cSplitContainer4.Size = new System.Drawing.Size(384, 484);
            this.cSplitContainer4.SplitterDistance = 190;
            this.cSplitContainer4.SplitterWidth = 2;
            this.cSplitContainer4.TabIndex = 0;
            // 
            // cSplitContainer7
            // 
            this.cSplitContainer7.AutoScroll = true;
            this.cSplitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cSplitContainer7.Location = new System.Drawing.Point(0, 0);
            this.cSplitContainer7.Margin = new System.Windows.Forms.Padding(0);
            this.cSplitContainer7.Name = "cSplitContainer7";
            this.cSplitContainer7.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.cSplitContainer7.Panel1.Controls.Add(this.pnlChart4);
            this.cSplitContainer7.Panel2.Controls.Add(this.cSplitContainer8);
            this.cSplitContainer7.Size = new System.Drawing.Size(190, 484);
            this.cSplitContainer7.SplitterDistance = 160;
            this.cSplitContainer7.SplitterWidth = 1;
            this.cSplitContainer7.TabIndex = 0;
            // 
            // pnlChart4
            // 
            this.pnlChart4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChart4.Location = new System.Drawing.Point(0, 0);
            this.pnlChart4.Margin = new System.Windows.Forms.Padding(0);
            this.pnlChart4.Name = "pnlChart4";
            this.pnlChart4.Size = new System.Drawing.Size(190, 160);
            this.pnlChart4.TabIndex = 0;
            // 
            // cSplitContainer8
            // 
            this.cSplitContainer8.AutoScroll = true;
            this.cSplitContainer8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cSplitContainer8.Location = new System.Drawing.Point(0, 0);
            this.cSplitContainer8.Margin = new System.Windows.Forms.Padding(0);
            this.cSplitContainer8.Name = "cSplitContainer8";
            this.cSplitContainer8.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.cSplitContainer8.Panel1.Controls.Add(this.pnlChart5);
            this.cSplitContainer8.Panel2.Controls.Add(this.pnlChart6);
            this.cSplitContainer8.Size = new System.Drawing.Size(190, 323);
            this.cSplitContainer8.SplitterDistance = 160;
            this.cSplitContainer8.SplitterWidth = 1;
            this.cSplitContainer8.TabIndex = 0;
            // 
            // pnlChart5
            // 
            this.pnlChart5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChart5.Location = new System.Drawing.Point(0, 0);
            this.pnlChart5.Margin = new System.Windows.Forms.Padding(0);
            this.pnlChart5.Name = "pnlChart5";
            this.pnlChart5.Size = new System.Drawing.Size(190, 160);
            this.pnlChart5.TabIndex = 0;
            // 
            // pnlChart6
            // 
            this.pnlChart6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChart6.Location = new System.Drawing.Point(0, 0);
            this.pnlChart6.Margin = new System.Windows.Forms.Padding(0);
            this.pnlChart6.Name = "pnlChart6";
            this.pnlChart6.Size = new System.Drawing.Size(190, 162);
            this.pnlChart6.TabIndex = 0;
            // 
            // cSplitContainer9
            // 
            this.cSplitContainer9.AutoScroll = true;
            this.cSplitContainer9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cSplitContainer9.Location = new System.Drawing.Point(0, 0);
            this.cSplitContainer9.Margin = new System.Windows.Forms.Padding(0);
            this.cSplitContainer9.Name = "cSplitContainer9";
            this.cSplitContainer9.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.cSplitContainer9.Panel1.Controls.Add(this.pnlChart7);
            this.cSplitContainer9.Panel2.Controls.Add(this.cSplitContainer10);
            this.cSplitContainer9.Size = new System.Drawing.Size(192, 484);
            this.cSplitContainer9.SplitterDistance = 160;
            this.cSplitContainer9.SplitterWidth = 1;
            this.cSplitContainer9.TabIndex = 0;
            // 
            // pnlChart7
            // 
            this.pnlChart7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChart7.Location = new System.Drawing.Point(0, 0);
            this.pnlChart7.Margin = new System.Windows.Forms.Padding(0);
            this.pnlChart7.Name = "pnlChart7";
            this.pnlChart7.Size = new System.Drawing.Size(192, 160);
            this.pnlChart7.TabIndex = 0;
            // 
            // cSplitContainer10
            // 
            this.cSplitContainer10.AutoScroll = true;
            this.cSplitContainer10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cSplitContainer10.Location = new System.Drawing.Point(0, 0);
            this.cSplitContainer10.Margin = new System.Windows.Forms.Padding(0);
            this.cSplitContainer10.Name = "cSplitContainer10";
            this.cSplitContainer10.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.cSplitContainer10.Panel1.Controls.Add(this.pnlChart8);
            this.cSplitContainer10.Panel2.Controls.Add(this.pnlChart9);
            this.cSplitContainer10.Size = new System.Drawing.Size(192, 323);
            this.cSplitContainer10.SplitterDistance = 160;
            this.cSplitContainer10.SplitterWidth = 1;
            this.cSplitContainer10.TabIndex = 0;
            // 
            // pnlChart8
            // 
            this.pnlChart8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChart8.Location = new System.Drawing.Point(0, 0);
            this.pnlChart8.Margin = new System.Windows.Forms.Padding(0);
            this.pnlChart8.Name = "pnlChart8";
            this.pnlChart8.Size = new System.Drawing.Size(192, 160);
            this.pnlChart8.TabIndex = 0;
            // 
            // pnlChart9
            // 
            this.pnlChart9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChart9.Location = new System.Drawing.Point(0, 0);
            this.pnlChart9.Margin = new System.Windows.Forms.Padding(0);
            this.pnlChart9.Name = "pnlChart9";
            this.pnlChart9.Size = new System.Drawing.Size(192, 162);
            this.pnlChart9.TabIndex = 0;
            // 
            // MultiCharts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cSplitContainer1);
            this.Name = "MultiCharts";
            this.Size = new System.Drawing.Size(776, 484);
            this.Text = "Multi Charts";
            this.cSplitContainer1.Panel1.ResumeLayout(false);
            this.cSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer1)).EndInit();
            this.cSplitContainer1.ResumeLayout(false);
            this.cSplitContainer2.Panel1.ResumeLayout(false);
            this.cSplitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer2)).EndInit();
            this.cSplitContainer2.ResumeLayout(false);
            this.cSplitContainer3.Panel1.ResumeLayout(false);
            this.cSplitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer3)).EndInit();
            this.cSplitContainer3.ResumeLayout(false);
            this.cSplitContainer5.Panel1.ResumeLayout(false);
            this.cSplitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer5)).EndInit();
            this.cSplitContainer5.ResumeLayout(false);
            this.cSplitContainer6.Panel1.ResumeLayout(false);
            this.cSplitContainer6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer6)).EndInit();
            this.cSplitContainer6.ResumeLayout(false);
            this.cSplitContainer4.Panel1.ResumeLayout(false);
            this.cSplitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer4)).EndInit();
            this.cSplitContainer4.ResumeLayout(false);
            this.cSplitContainer7.Panel1.ResumeLayout(false);
            this.cSplitContainer7.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer7)).EndInit();
            this.cSplitContainer7.ResumeLayout(false);
            this.cSplitContainer8.Panel1.ResumeLayout(false);
            this.cSplitContainer8.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer8)).EndInit();
            this.cSplitContainer8.ResumeLayout(false);
            this.cSplitContainer9.Panel1.ResumeLayout(false);
            this.cSplitContainer9.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer9)).EndInit();
            this.cSplitContainer9.ResumeLayout(false);
            this.cSplitContainer10.Panel1.ResumeLayout(false);
            this.cSplitContainer10.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cSplitContainer10)).EndInit();
            this.cSplitContainer10.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
