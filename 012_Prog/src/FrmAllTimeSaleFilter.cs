/*
 * A form that holds one FrmAllTSWithFilter with its toolbar hidden and closes on Escape. A static
 * counter tracks how many of these forms are open, and Accept checks that count.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Core;
using System.Drawing;

namespace Prog
{
    public class FrmAllTimeSaleFilter : WSForm
    {
        private const int WM_KEYUP = 0x101;
        private IContainer components;
        /// <summary>
        /// Raised by each constructor and lowered in OnFormClosing, so it counts instances that
        /// have been built but not yet closed.
        /// </summary>
        public static int ATSFilterCount;

        public FrmAllTimeSaleFilter()
        {
            ATSFilterCount += 1;
            InitializeComponent();
            var fATS = new FrmAllTSWithFilter { Dock = DockStyle.Fill, ToolBarVisible = false };
            Controls.Add(fATS);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(287, 264);
            Name = "FrmAllTimeSaleFilter";
            Text = "Time & Sales";
            ResumeLayout(false);
        }

        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                var wparam = m.WParam;
                switch (wparam.ToInt32())
                {
                    // 27 is the Escape key code.
                    case 27:
                        Close();
                        break;
                }
            }
            // The message goes on to the base handler whether or not the form was closed.
            return base.ProcessKeyPreview(ref m);
        }

        public override bool Accept(object args)
        {
            // True only while two or more of these forms are counted, this one included.
            if (ATSFilterCount >= 2)
            {
                return true;
            }
            return false;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            ATSFilterCount--;
            base.OnFormClosing(e);
        }
    }
}
