/*
 * Builds a workspace of nested split panes and fills them with a market board, a time-and-sales
 * view, an RSI view and four chart views, all created with the same stored symbol setting key.
 * InitializeComponent creates and nests six split containers, and LoadComponent then places the
 * content views into their leaf panels, so it must run second. The board's title is read from
 * Store under RegSymbolUse. When the handle is destroyed, the board's typemid is written back
 * under that same key, so the next instance reads it.
 */
namespace Prog.WorkSpaces
{
    using AppLogs;
    using Core;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using global::Charting.Graph;

    public class Charting : UserControl
    {
        private IContainer components;
        /// <summary>
        /// Pane tree: splitContainer1 puts the board on the left and splitContainer2 on the right;
        /// 2 stacks 3 over 4; 3 holds sales and RSI side by side; 4 stacks 5 over 6; 5 and 6 each
        /// hold two charts.
        /// </summary>
        private CSplitContainer splitContainer1;
        private CSplitContainer splitContainer2;
        private CSplitContainer splitContainer3;
        private CSplitContainer splitContainer4;
        private CSplitContainer splitContainer5;
        private CSplitContainer splitContainer6;
        /// <summary>
        /// Kept as a field so OnHandleDestroyed can read its typemid.
        /// </summary>
        private FrmAllMarket al;
        public Charting()
        {
            InitializeComponent();
            // The layout must exist before LoadComponent adds views into its panels.
            LoadComponent();

            Logs.WriteFeatureCount(Signals.RegChart);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {

                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.splitContainer1 = new CSplitContainer();
            this.splitContainer2 = new CSplitContainer();
            this.splitContainer3 = new CSplitContainer();
            this.splitContainer4 = new CSplitContainer();
            this.splitContainer5 = new CSplitContainer();
            this.splitContainer6 = new CSplitContainer();
            this.splitContainer1.BeginInit();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.BeginInit();
            this.splitContainer3.SuspendLayout();
            this.splitContainer4.BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.splitContainer5.BeginInit();
            this.splitContainer5.SuspendLayout();
            this.splitContainer6.BeginInit();
            this.splitContainer6.SuspendLayout();
            base.SuspendLayout();
            this.splitContainer1.AllowTransparent = true;
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Margin = new Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new Size(0x285, 0x1f2);
            this.splitContainer1.SplitterDistance = 0xed;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer2.AllowTransparent = true;
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Location = new Point(0, 0);
            this.splitContainer2.Margin = new Padding(0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer2.Size = new Size(0x193, 0x1f2);
            this.splitContainer2.SplitterDistance = 0x80;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 0;
            this.splitContainer3.AllowTransparent = true;
            this.splitContainer3.Dock = DockStyle.Fill;
            this.splitContainer3.Location = new Point(0, 0);
            this.splitContainer3.Margin = new Padding(0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Size = new Size(0x193, 0x80);
            this.splitContainer3.SplitterDistance = 0xc9;
            this.splitContainer3.SplitterWidth = 5;
            this.splitContainer3.TabIndex = 0;
            this.splitContainer4.AllowTransparent = true;
            this.splitContainer4.Dock = DockStyle.Fill;
            this.splitContainer4.Location = new Point(0, 0);
            this.splitContainer4.Margin = new Padding(0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = Orientation.Horizontal;
            this.splitContainer4.Panel1.Controls.Add(this.splitContainer5);
            this.splitContainer4.Panel2.Controls.Add(this.splitContainer6);
            this.splitContainer4.Size = new Size(0x193, 0x16d);
            this.splitContainer4.SplitterDistance = 0xb7;
            this.splitContainer4.SplitterWidth = 5;
            this.splitContainer4.TabIndex = 0;
            this.splitContainer5.AllowTransparent = true;
            this.splitContainer5.Dock = DockStyle.Fill;
            this.splitContainer5.Location = new Point(0, 0);
            this.splitContainer5.Margin = new Padding(0);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Size = new Size(0x193, 0xb7);
            this.splitContainer5.SplitterDistance = 0xc9;
            this.splitContainer5.SplitterWidth = 5;
            this.splitContainer5.TabIndex = 0;
            this.splitContainer6.AllowTransparent = true;
            this.splitContainer6.Dock = DockStyle.Fill;
            this.splitContainer6.Location = new Point(0, 0);
            this.splitContainer6.Margin = new Padding(0);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Size = new Size(0x193, 0xb1);
            this.splitContainer6.SplitterDistance = 0xc9;
            this.splitContainer6.SplitterWidth = 5;
            this.splitContainer6.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.splitContainer1);
            base.Font = new Font("굴림", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Margin = new Padding(0);
            this.Name = "Charting";
            base.Size = new Size(0x285, 0x1f2);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer5.EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.splitContainer6.EndInit();
            this.splitContainer6.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        #region MyCode
        private void LoadComponent()
        {
            try
            {
                string title = Store.Get(Signals.RegSymbolUse);
                // A stored value that is empty or "none" falls back to a fixed default title.
                if (ValueChecker.IsSame(title, "") || ValueChecker.IsSame(title, "none"))
                {
                    title = "전체 시세판";
                }

                this.al = new FrmAllMarket(Signals.RegSymbolUse, title) { Dock = DockStyle.Fill };
                this.al.LoadTemplet();
                
                FrmCTXTimeSales sales = new FrmCTXTimeSales(Signals.RegSymbolUse) { Dock = DockStyle.Fill };
                sales.LoadTemplet();
                Prog.RSI xrsi= new Prog.RSI(Signals.RegSymbolUse) { Dock = DockStyle.Fill };
                xrsi.LoadTemplet();
                FrmCTXChart c1, c2, c3, c4;
                // All four charts are built before any is added, so a failure in any constructor
                // places none of them. The board, sales and RSI views are still placed, because
                // their adds follow this catch.
                try
                {
                    c1 = new FrmCTXChart(Signals.RegSymbolUse, 0, 1, ChartingStyle.MarketDepth01 ) { Dock = DockStyle.Fill };
                    c1.LoadTemplet();
                    c2 = new FrmCTXChart(Signals.RegSymbolUse, 3, 0, ChartingStyle.PriceByPeriod ) { Dock = DockStyle.Fill };
                    c2.LoadTemplet();
                    c3 = new FrmCTXChart(Signals.RegSymbolUse, 4, 1, ChartingStyle.PriceByPeriod ) { Dock = DockStyle.Fill };
                    c3.LoadTemplet();
                    c4 = new FrmCTXChart(Signals.RegSymbolUse, 5, 1, ChartingStyle.PriceByPeriod ) { Dock = DockStyle.Fill };
                    c4.LoadTemplet();

                    this.splitContainer5.Panel1.Controls.Add(c1);
                    this.splitContainer5.Panel2.Controls.Add(c2);
                    this.splitContainer6.Panel1.Controls.Add(c3);
                    this.splitContainer6.Panel2.Controls.Add(c4);


                }
                catch (Exception ex)
                {
                    Logs.Write(ex, Signals.RegChart3);
                }

                this.splitContainer1.Panel1.Controls.Add(this.al);

                this.splitContainer3.Panel1.Controls.Add(sales);
                this.splitContainer3.Panel2.Controls.Add(xrsi);

            }
            catch (Exception ex)
            {
                // An exception from the board, sales or RSI setup skips every add after it, so the
                // board, sales and RSI panes can all stay empty.
                Logs.Write(ex, Signals.RegChart);
            }
        }
        
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Written before the base call, while the board still exists.
            if (this.al != null)
                Store.Insert(Signals.RegSymbolUse, this.al.typemid);
            base.OnHandleDestroyed(e);
        }
        #endregion
    }
}
