/*
 * Shows three MBPTimeSales panes in nested split containers and remembers which symbol token each
 * one showed. The constructor builds and places the panes, then restores their tokens from the
 * stored MultipleBook preference. OnHandleDestroyed releases each pane's token through
 * Data.MBP.ReleaseRef and writes the preference back in the same format. The button opens the
 * symbol selection dialog and hands the chosen tokens to the panes in order.
 */
using Core;
using Data;
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Prog.WorkSpaces
{
    public class MultipleBook : UserControl
    {
        //For MultipleBook
        private readonly MBPTimeSales[] mbpts;
        private System.ComponentModel.IContainer components;
        private CSplitContainer sptMain;
        private CSplitContainer sptByMBPTS;
        private CPanel panel1;
        /// <summary>
        /// Pane count, which also bounds every loop; InitControls places exactly three panes by
        /// index, so the layout must change with it.
        /// </summary>
        int len = 3;
        public MultipleBook()
        {
            InitializeComponent();
            mbpts = new MBPTimeSales[len];
            for (int i = 0; i < len; i++)
            {
                mbpts[i] = new MBPTimeSales();
            }
            InitControls();


            String mbpprefs = Store.Get(StringBook.MultipleBook);
            if (mbpprefs != null)
            {
                if (mbpprefs != "")
                {
                    // Stored format is "index,token:" per pane, e.g. "0,101:1,0:2,55:"; empty
                    // entries are dropped, so the trailing colon adds none and this yields three
                    // entries.
                    String[] one = mbpprefs.Split(new String[] { ":" },
                        StringSplitOptions.RemoveEmptyEntries);
                    String[] levels = one;
                    // With fewer than three entries, every pane keeps its initial state.
                    if (levels.Length < 3)
                        return;
                    for (int p = 0; p < levels.Length && p < len; p++)
                    {
                        String[] two = levels[p].Split(new char[] { ',' });
                        String[] ress = two;
                        // Only positive tokens are applied, so in the example pane 0 shows 101,
                        // pane 2 shows 55 and pane 1 is left unchanged.
                        if (Int32.Parse(ress[1]) > 0)
                        {
                            mbpts[Int32.Parse(ress[0])].ChangeSymbol(Int32.Parse(ress[1]));
                        }
                    }
                }
            }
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
            flMBPTS = new CFlowLayoutPanel();
            btnChooseSymbolsMBPTS = new Button();
            panel1 = new CPanel();
            sptMain = new CSplitContainer();
            sptByMBPTS = new CSplitContainer();
            flMBPTS.SuspendLayout();
            panel1.SuspendLayout();
            sptMain.Panel2.SuspendLayout();
            sptMain.SuspendLayout();
            sptByMBPTS.SuspendLayout();
            SuspendLayout();
            // 
            // flMBPTS
            // 
            flMBPTS.Controls.Add(btnChooseSymbolsMBPTS);
            flMBPTS.Dock = DockStyle.Top;
            flMBPTS.FlowDirection = FlowDirection.RightToLeft;
            flMBPTS.Location = new Point(0, 0);
            flMBPTS.Margin = new Padding(0);
            flMBPTS.Name = "flMBPTS";
            flMBPTS.Size = new Size(659, 25);
            flMBPTS.TabIndex = 6;
            flMBPTS.WrapContents = false;
            // 
            // btnChooseSymbolsMBPTS
            // 
            btnChooseSymbolsMBPTS.Location = new Point(558, 0);
            btnChooseSymbolsMBPTS.Margin = new Padding(0);
            btnChooseSymbolsMBPTS.Name = "btnChooseSymbolsMBPTS";
            btnChooseSymbolsMBPTS.Size = new Size(101, 23);
            btnChooseSymbolsMBPTS.TabIndex = 0;
            btnChooseSymbolsMBPTS.Tag = StringBook.Change;
            btnChooseSymbolsMBPTS.Text = StringBook.SFormNic;
            btnChooseSymbolsMBPTS.UseVisualStyleBackColor = true;
            btnChooseSymbolsMBPTS.Click += btnChooseSymbols_Click;
            // 
            // panel1
            // 
            panel1.Controls.Add(sptMain);
            panel1.Controls.Add(flMBPTS);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(659, 444);
            panel1.TabIndex = 8;
            // 
            // sptMain
            // 
            sptMain.Dock = DockStyle.Fill;
            sptMain.Location = new Point(0, 25);
            sptMain.Name = "sptMain";
            // 
            // sptMain.Panel1
            // 
            sptMain.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // sptMain.Panel2
            // 
            sptMain.Panel2.Controls.Add(sptByMBPTS);
            sptMain.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            sptMain.Size = new Size(659, 419);
            sptMain.SplitterDistance = 208;
            sptMain.SplitterWidth = 5;
            sptMain.TabIndex = 7;
            // 
            // sptByMBPTS
            // 
            sptByMBPTS.Dock = DockStyle.Fill;
            sptByMBPTS.Location = new Point(0, 0);
            sptByMBPTS.Name = "sptByMBPTS";
            // 
            // sptByMBPTS.Panel1
            // 
            sptByMBPTS.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // sptByMBPTS.Panel2
            // 
            sptByMBPTS.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            sptByMBPTS.Size = new Size(446, 419);
            sptByMBPTS.SplitterDistance = 223;
            sptByMBPTS.SplitterWidth = 5;
            sptByMBPTS.TabIndex = 0;
            // 
            // MultipleBook
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(panel1);
            Margin = new Padding(0);
            Name = StringBook.MultipleBook;
            Size = new Size(659, 444);
            Tag = StringBook.MultipleBook;
            flMBPTS.ResumeLayout(false);
            panel1.ResumeLayout(false);
            sptMain.Panel2.ResumeLayout(false);
            sptMain.ResumeLayout(false);
            sptByMBPTS.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        protected override void OnHandleDestroyed(EventArgs e)
        {
            String prefs = "";
            for (int p = 0; p < len; p++)
            {
                Data.MBP.ReleaseRef(mbpts[p].token);
                // Writes one entry per pane in index order, the format the constructor reads back.
                prefs += p + "," + mbpts[p].token + ":";
            }
            Core.Store.Insert(StringBook.MultipleBook, prefs);
            base.OnHandleDestroyed(e);
        }

        #region Code by us...

        private CFlowLayoutPanel flMBPTS;
        private Button btnChooseSymbolsMBPTS;
        private void InitControls()
        {
            for (int i = 0; i < len; i++)
            {
                mbpts[i].Dock = DockStyle.Fill;
            }
            sptMain.Panel1.Controls.Add(mbpts[0]);
            sptByMBPTS.Panel1.Controls.Add(mbpts[1]);
            sptByMBPTS.Panel2.Controls.Add(mbpts[2]);
        }

        private void btnChooseSymbols_Click(object sender, EventArgs e)
        {
            var diagSymChoice = SDlg.SymbolsSelectionDialog.Instance();
            diagSymChoice.OnScripSelectionDone = () =>
            {
                List<int> symbs = diagSymChoice.Tokens;
                if (symbs == null)
                    return;
                // Tokens go to panes in order; any beyond the third are ignored, and with fewer
                // than three, the remaining panes keep their symbols.
                for (var i = 0; i < len && i < symbs.Count; i++)
                {
                    mbpts[i].ChangeSymbol(symbs[i]);
                }
            };
            var retVal = diagSymChoice.ShowDialog();
        }

        #endregion
    }
}
