/*
 * Hosts an MAContrats control that fills a WSForm and is created on load under a localized title.
 * The form closes when the Escape key is released.
 */
using System;
using System.Windows.Forms;
namespace Prog
{
    public class FrmMAContrats : Core.WSForm
    {
        /// <summary>
        /// The Win32 key-up message, so Escape closes the form on release rather than on press.
        /// </summary>
        private const int WM_KEYUP = 0x101;
        private MAContrats obj;
        private System.ComponentModel.IContainer components;
        public FrmMAContrats()
        {
            InitializeComponent();
        }
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                IntPtr wParam = m.WParam;
                if (wParam.ToInt32() == (int)System.Windows.Forms.Keys.Escape)
                {
                    Close();
                }
            }
            return base.ProcessKeyPreview(ref m);
        }
        public override bool Accept(object args)
        {
            // Returns true for any argument, including null.
            return true;
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Replaces the "Advanced DateFilter" title set in InitializeComponent.
            Text = Strings.Strings.Get("FEID_MAC_MENU");
            // Created only on load, so obj stays null until then.
            obj = new MAContrats(true);
            obj.Dock = DockStyle.Fill;
            Controls.Add(obj);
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
            components = new System.ComponentModel.Container();
            AutoScaleMode = AutoScaleMode.Font;
            Text = "Advanced DateFilter";
        }
    }
}
