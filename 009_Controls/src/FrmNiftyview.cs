/*
 * On load, the form fills itself with a docked Niftyview control titled Nifty Call Performance.
 * AutoScroll is on with a 600 by 540 minimum, so scroll bars appear whenever the client area is
 * smaller than that. The starting 684 by 502 size is already shorter than 540, so a vertical bar
 * shows from the start.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AppLogs;
using Core;
using Core.Table;
using Strings;
namespace Controls
{
    public class FrmNiftyview : WSForm
    {
        const int WM_KEYUP = 0x0101;

        private System.ComponentModel.IContainer components;

        public FrmNiftyview()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Niftyview nv = new Niftyview();
            nv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Text = "Nifty Call Performance";
            this.Controls.Add(nv);
        }

        /// <summary>
        /// Releasing Escape closes the form, and the message still goes on to the base.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                if (m.WParam.ToInt32() == (int)Keys.Escape)
                {
                    this.Close();
                }
            }
            return base.ProcessKeyPreview(ref m);
        }

        public override bool Accept(IEventSource eventSrc)
        {
            return true;
        }

        public override bool Accept(object args)
        {
            return true;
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
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(600, 540);
            base.ClientSize = new System.Drawing.Size(684, 502);
            base.Name = "FrmLookBack";
            this.Text = "Nifty Call Performance";
            this.ResumeLayout(false);

        }
    }
}
