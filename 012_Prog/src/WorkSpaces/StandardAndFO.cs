/*
 * Builds a workspace that splits into a market-watch grid on one side and Future above Option on
 * the other. The constructor lays out the split containers, fills their panels, and restores the
 * grid's last setting stored under "STANDARD & WATCH". When the handle is destroyed, that setting
 * is written back for next time.
 */
using System;
using System.Windows.Forms;
using Core;
using Prog.WorkSpaces;
using AppLogs;

namespace Prog.WorkSpaces
{
    public class StandardAndFO : UserControl
    {
        private FrmAllMarket all;

        
        public StandardAndFO()
        {
            // Must run before Loadcompoent, which adds controls to the panels this creates.
            InitializeComponent();
            Loadcompoent();
            Logs.WriteFeatureCount("Workspace ImpModule -StandardAndFO");
        }

        private void Loadcompoent()
        {
            try
            {
                string stnorwat = "STANDARD & WATCH";
                string nse=(Store.Get(stnorwat));
                // An empty value or "NSE" both give "NSE"; any other stored value passes through
                // unchanged.
                if (nse == "" || nse == "NSE")
                {
                    nse =("NSE");
                }
                all = new FrmAllMarket(stnorwat, nse);
                all.Dock = DockStyle.Fill;
                sptMain.Panel1.Controls.Add(all);


                

                // Both are built with the same two flags and fill their panels of sptFut, with
                // Future in the top panel.
                Future fut = new Future(true, false);
                fut.Dock = DockStyle.Fill;
                sptFut.Panel1.Controls.Add(fut);

                Option opt = new Option(true, false);
                opt.Dock = DockStyle.Fill;
                sptFut.Panel2.Controls.Add(opt);


            }
            catch (Exception ex)
            {
                Logs.Write(ex, "STANDARD & WATCH");
            }


        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Skipped when construction failed before all was set; otherwise this saves under the
            // same key Loadcompoent reads.
            if (all != null)
                Store.Insert("STANDARD & WATCH", all.typemid);

            base.OnHandleDestroyed(e);
        }
    #region CompleteCode



    ///// <summary> 
    ///// Clean up any resources being used.
    ///// </summary>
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
    

    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            sptMain = new CSplitContainer();
            sptFut = new CSplitContainer();
            ((System.ComponentModel.ISupportInitialize)(sptMain)).BeginInit();
            sptMain.Panel2.SuspendLayout();
            sptMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(sptFut)).BeginInit();
            sptFut.SuspendLayout();
            SuspendLayout();
            // 
            // sptMain
            // 
            sptMain.AllowDrop = true;
            sptMain.Dock = DockStyle.Fill;
            sptMain.Location = new System.Drawing.Point(0, 0);
            sptMain.Name = "sptMain";
            // 
            // sptMain.Panel2
            // 
            sptMain.Panel2.Controls.Add(sptFut);
            sptMain.Size = new System.Drawing.Size(771, 406);
            sptMain.SplitterDistance = 350;
            sptMain.SplitterWidth = 5;
            sptMain.TabIndex = 0;
            // 
            // sptFut
            // 
            sptFut.AllowDrop = true;
            sptFut.Dock = DockStyle.Fill;
            sptFut.FixedPanel = FixedPanel.Panel1;
            sptFut.Location = new System.Drawing.Point(0, 0);
            sptFut.Name = "sptFut";
            sptFut.Orientation = Orientation.Horizontal;
            sptFut.Size = new System.Drawing.Size(416, 406);
            sptFut.SplitterDistance = 130;
            sptFut.SplitterWidth = 5;
            sptFut.TabIndex = 0;
            // 
            // StandardAndFO
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(sptMain);
            Name = "STANDARD & WATCH";
            Size = new System.Drawing.Size(771, 406);
            this.Name = MenuLoader.WSStandardFo;
            sptMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(sptMain)).EndInit();
            sptMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(sptFut)).EndInit();
            sptFut.ResumeLayout(false);
            ResumeLayout(false);

    }
        private CSplitContainer sptMain;
        private CSplitContainer sptFut;
        #endregion
    }
}
