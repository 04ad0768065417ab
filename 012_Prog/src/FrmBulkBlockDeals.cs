/*
 * A window that fills its client area with a BulkBlockDeals control, accepts any argument, and
 * closes when Escape is released.
 */
using System;
using System.Windows.Forms;
using Core;


namespace Prog
{
    public class FrmBulkBlockDeals : WSForm
    {
        const int WM_KEYUP = 0x101;
        private readonly BulkBlockDeals BBD;
        private System.ComponentModel.IContainer components = null;
        public FrmBulkBlockDeals():base()
        {
            InitializeComponent();
            // The localized title replaces the one InitializeComponent set, so this line must run
            // after that call.
            this.Text = Strings.Strings.Get(60355);
            BBD = new BulkBlockDeals();
            BBD.Dock = DockStyle.Fill;
            this.Controls.Add(BBD);
         
        }

        public override bool Accept(object args)
        {
            return true;
        }

        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                IntPtr wParam = m.WParam;

                // 27 is the Escape virtual-key code. The message still reaches the base handler
                // after Close is requested.
                if (wParam.ToInt32() == 27)
                {
                    this.Close();
                }
            }
            return base.ProcessKeyPreview(ref m);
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

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(453, 350);
            this.Name = "FrmBulkBlockDeals";
            this.Text = "Bulk & Block Deals";

            this.ResumeLayout(false);
        }
    }
}
