/*
 * Shows an UnusualVol view filling a workspace window. When Args is given, the view is limited to
 * a list and an expiry; otherwise it opens in its default form. Releasing Escape closes the
 * window.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Core;
using Strings;

namespace Prog
{
    public class FrmUnusualVol : WSForm
    {
        private const int WM_KEYUP = 0x0101;

        private System.ComponentModel.IContainer components = null;

        public FrmUnusualVol()
        {
            this.InitializeComponent();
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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmUnusualVol";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var args = this.Args as object[];
            UnusualVol uv;
            if (args != null)
            {
                // args[0] must be a List<int> and args[1] the expiry; an array with fewer than two
                // items throws IndexOutOfRangeException. The expiry is also put in the caption,
                // which ends in " Expiry".
                uv = new UnusualVol((List<int>) args[0], args[1] as string);
                this.Text = Strings.Strings.Get("#_unusualVol") + " - " + args[1] + " Expiry";
            }
            else
            {
                uv = new UnusualVol(false);
                this.Text = Strings.Strings.Get("#_unusualVol");
            }

            // The view's own toolbar is hidden inside this window.
            uv.ToolBarVisible = false;
            uv.Dock = DockStyle.Fill;
            Controls.Add(uv);
        }

        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                IntPtr p = m.WParam;
                // 27 is the Escape key code; after Close the key-up message is still passed to the
                // base handler.
                int kc = (int)p;
                if (kc == 27) // escape key
                {
                    this.Close();
                }
            }

            return base.ProcessKeyPreview(ref m);
        }

        public override bool Accept(object args)
        {
            return true;
        }

    }
}
