/*
 * Hosts a Grosshistory control that fills a form titled from a string resource. An optional
 * numeric argument, parsed in SetText, must be set before OnLoad to pick which constructor builds
 * the control. Releasing Escape closes the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Core;

namespace Prog
{
    public class FrmGrosshistory : WSForm
    {
        private const int WM_KEYUP = 257;
        private IContainer components;
        private Grosshistory GDA;
        private int tok;
        public FrmGrosshistory()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "GrosshistoryForm";
        }

        protected override void SetText()
        {
            var str = (string) Args;
            if (str == null)
            {
                return;
            }
            // A non-numeric string throws FormatException and one outside Int32 range throws
            // OverflowException; "5" gives tok 5.
            tok = int.Parse(str);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // A tok of 0 covers both a null argument and an explicit "0", so both use the
            // parameterless constructor.
            GDA = tok == 0 ? new Grosshistory() : new Grosshistory(tok);
            Text = Strings.Strings.Get("IDS_GROSS_HISTORY");
            GDA.Dock = DockStyle.Fill;
            Controls.Add(GDA);
        }

        public override bool Accept(object args)
        {
            // Every argument is accepted without inspection.
            return true;
        }

        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                IntPtr wParam = m.WParam;
                // Virtual-key code 27 is Escape; the message is still passed to the base handler
                // afterwards.
                if (wParam.ToInt32() == 27)
                {
                    Close();
                }
            }
            return base.ProcessKeyPreview(ref m);
        }
    }
}
