/*
 * Hosts an IntradayHL control that fills the form with its toolbar hidden, and closes the form
 * when the Escape key is released.
 */
using System.Drawing;
using System.Windows.Forms;
using Core;
using Symbols;
using Data;
using Images;

namespace Controls
{
    public class FrmIntradayHL : WSForm
    {
        private const int WM_KEYUP = 0x101;
        private System.ComponentModel.IContainer components;
        IntradayHL DDA;

        public FrmIntradayHL()
        {
            InitializeComponent();
            
            // Replaces the title set in InitializeComponent, so this localized text is the one
            // shown.
            this.Text = Strings.Strings.Get(ViewProvider.QuoteMenuItem(24128));
            DDA = new IntradayHL();
            DDA.Dock = DockStyle.Fill;
            DDA.ToolBarVisible = false;
            this.Controls.Add(DDA);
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
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = ViewProvider.QuoteMenuItem(24101);
        }

        /// <summary>
        /// Accepts every event source without checking it.
        /// </summary>
        public override bool Accept(IEventSource eventSrc)
        {
            return true;
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                // 27 is the Escape virtual-key code; the message still goes on to the base handler
                // after Close is called.
                if (m.WParam.ToInt32() == 27)
                { this.Close(); }
            }
            return base.ProcessKeyPreview(ref m);
        }
    }
}
