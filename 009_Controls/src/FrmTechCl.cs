/*
 * Window that shows a TechnicalCl control filling its whole client area, created when the form
 * loads. It closes itself when a key-up message with key code 27 reaches it.
 */
using System;
using System.Security.Permissions;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Core;
using Strings;
using C = Core.Constants;

namespace Controls
{
    public class FrmTechCl : WSForm
    {
        public FrmTechCl()
            : base()
        {
            InitializeComponent();
        }
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Releases the components container along with the form.
        /// </summary>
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
            this.Text = ViewProvider.QuoteMenuItem(45288);
        }
        /// <summary>
        /// The control is built on load, and the title set at construction is replaced here with
        /// the Strings lookup of another menu item text.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            TechnicalCl cl = new TechnicalCl();
            cl.Dock = DockStyle.Fill;
            this.Text = Strings.Strings.Get(ViewProvider.QuoteMenuItem(43377));

            this.Controls.Add(cl);
        }
        private const int WM_KEYUP = 0x101;

        /// <summary>
        /// Accepts every event source.
        /// </summary>
        public override bool Accept(IEventSource eventSrc)
        {
            return true;
        }
        /// <summary>
        /// Only key-up messages are checked, so the form closes when the key is released; the
        /// message is still passed on to the base handler.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                if (m.WParam.ToInt32() == 27)
                {
                    this.Close();
                }
            }

            return base.ProcessKeyPreview(ref m);
        }

    }

}
