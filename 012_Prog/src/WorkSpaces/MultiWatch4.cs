/*
 * Lays out four market watch lists in a two-by-two grid and remembers which view each one shows.
 * On construction, the setting saved under the multiple-watch key is split into four view names,
 * with "Watch" as the default. One FrmAllMarket is then created per name and docked into a grid
 * cell. When the handle is destroyed, the current typemid of each list is joined and stored back
 * under the same key.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using AppLogs;
namespace Prog.WorkSpaces
{
    public class MultiWatch4 : UserControl
    {
        private System.ComponentModel.IContainer components;
        private Core.CSplitContainer sptMain;
        private Core.CSplitContainer sptWatch2;
        private Core.CSplitContainer sptWatch1;
        /// <summary>
        /// Indexes 0 and 1 fill the top row left and right, and 2 and 3 the bottom row. The slots
        /// stay null until LoadComponent creates them.
        /// </summary>
        private readonly FrmAllMarket[] _am = new FrmAllMarket[4];
        /// <summary>
        /// LoadComponent may replace this with a longer array when more than four parts were saved;
        /// only the first four entries are read.
        /// </summary>
        private string[] _wp = new string[4];
        public MultiWatch4()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because LoadComponent adds the lists into the
            // split-container panels that it creates.
            LoadComponent();
            Logs.WriteFeatureCount(Core.TabNames.MultipleWatchList4);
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
            this.sptMain = new Core.CSplitContainer();
            this.sptWatch1 = new Core.CSplitContainer();
            this.sptWatch2 = new Core.CSplitContainer();
            this.sptMain.Panel1.SuspendLayout();
            this.sptMain.Panel2.SuspendLayout();
            this.sptMain.SuspendLayout();
            this.sptWatch1.SuspendLayout();
            this.sptWatch2.SuspendLayout();
            this.SuspendLayout();
            // 
            // sptMain
            // 
            this.sptMain.AllowDrop = true;
            this.sptMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sptMain.Location = new System.Drawing.Point(0, 0);
            this.sptMain.Name = "sptMain";
            this.sptMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // sptMain.Panel1
            // 
            this.sptMain.Panel1.Controls.Add(this.sptWatch1);
            // 
            // sptMain.Panel2
            // 
            this.sptMain.Panel2.Controls.Add(this.sptWatch2);
            this.sptMain.Size = new System.Drawing.Size(700, 500);
            this.sptMain.SplitterDistance = 247;
            this.sptMain.SplitterWidth = 5;
            this.sptMain.TabIndex = 3;
            // 
            // sptWatch1
            // 
            this.sptWatch1.AllowDrop = true;
            this.sptWatch1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sptWatch1.Location = new System.Drawing.Point(0, 0);
            this.sptWatch1.Name = "sptWatch1";
            this.sptWatch1.Size = new System.Drawing.Size(700, 247);
            this.sptWatch1.SplitterDistance = 350;
            this.sptWatch1.SplitterWidth = 5;
            this.sptWatch1.TabIndex = 0;
            // 
            // sptWatch2
            // 
            this.sptWatch2.AllowDrop = true;
            this.sptWatch2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sptWatch2.Location = new System.Drawing.Point(0, 0);
            this.sptWatch2.Name = "sptWatch2";
            this.sptWatch2.Size = new System.Drawing.Size(700, 248);
            this.sptWatch2.SplitterDistance = 351;
            this.sptWatch2.SplitterWidth = 5;
            this.sptWatch2.TabIndex = 0;
            // 
            // MultiWatch4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sptMain);
            this.Name = "MultiWatch4";
            this.Size = new System.Drawing.Size(700, 500);
            this.Text = "Multiple Watch List";
            this.sptMain.Panel1.ResumeLayout(false);
            this.sptMain.Panel2.ResumeLayout(false);
            this.sptMain.ResumeLayout(false);
            this.sptWatch1.ResumeLayout(false);
            this.sptWatch2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Component/UI LOADING

        private void LoadComponent()
        {
            try
            {
                string strWP1 = Core.Store.Get(Core.TabNames.MultipleWatchList4);

                // An empty setting, or one equal to the single watch panel tab name, is treated as
                // having no saved layout.
                if (string.IsNullOrEmpty(strWP1) || strWP1 == Core.TabNames.WatchPanelTabName)
                    _wp[0] = _wp[1] = _wp[2] = _wp[3] = "Watch";
                else
                {
                    // The saved value is four view names joined by the separator; fewer than four
                    // parts falls back to the default view for all four lists.
                    string[] ap = strWP1.Split('|');
                    _wp = ap.Length >= 4 ? ap : new[] { "Watch", "Watch", "Watch", "Watch" };
                }

                _am[0] = new FrmAllMarket(Core.TabNames.MultipleWatchList4, _wp[0]) { Dock = DockStyle.Fill };
                _am[0].RemoveClosingEvent();

                // Only the first list is built without the extra true argument.
                _am[1] = new FrmAllMarket(Core.TabNames.MultipleWatchList4, _wp[1], true) { Dock = DockStyle.Fill };
                _am[1].RemoveClosingEvent();

                _am[2] = new FrmAllMarket(Core.TabNames.MultipleWatchList4, _wp[2], true) { Dock = DockStyle.Fill };
                _am[2].RemoveClosingEvent();

                _am[3] = new FrmAllMarket(Core.TabNames.MultipleWatchList4, _wp[3], true) { Dock = DockStyle.Fill };
                _am[3].RemoveClosingEvent();

                sptWatch1.Panel1.Controls.Add(_am[0]);
                sptWatch1.Panel2.Controls.Add(_am[1]);
                sptWatch2.Panel1.Controls.Add(_am[2]);
                sptWatch2.Panel2.Controls.Add(_am[3]);
            }
            catch (Exception ex)
            {
                // A failure here leaves any list not yet built as null, which makes
                // OnHandleDestroyed skip saving.
                Logs.Write(ex, "MultiWatch4::LoadComponent()1111");
            }
        }

        #endregion

        protected override void OnHandleDestroyed(EventArgs e)
        {
            string sName = Core.TabNames.MultipleWatchList4;
            // Saves only when all four lists exist, so a partly loaded control never overwrites
            // the stored layout.
            if (Array.IndexOf(_am, null) < 0)
            {
                string sDetails = 
                    _am[0].typemid + Core.TabNames.SeperatorName +
                    _am[1].typemid + Core.TabNames.SeperatorName +
                    _am[2].typemid + Core.TabNames.SeperatorName +
                    _am[3].typemid;

                Core.Store.Insert(sName, sDetails);
            }

            base.OnHandleDestroyed(e);
        }
    }
}
