/*
 * Shows a MostBullBear control filling a window whose title comes from the string table, and
 * closes the window when Escape is released. The form accepts every event source and argument
 * passed to it.
 */
using System;
using System.Windows.Forms;
using Core;
using Strings;
using AppLogs;
using System.ComponentModel;

namespace Prog
{
    public class FrmMostBullBear : WSForm
    {
        /// <summary>
        /// Win32 message id sent when a key is released.
        /// </summary>
        const int WM_KEYUP = 0x0101;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created in the constructor and added to Controls, so it is disposed together with the
        /// form.
        /// </summary>
        private MostBullBear foc = null;

        #region Constructor / Destructor
        public FrmMostBullBear() {
            // InitializeComponent sets a fixed title first, and the string-table title below
            // replaces it.
            InitializeComponent();
            foc = new MostBullBear(true, false);
            Text = Strings.Strings.Get("MostBullBear");
            foc.Dock = DockStyle.Fill;
            Controls.Add(foc);
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion Constructor / Destructor
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Text = "MostBullBear";
        }
        #endregion
        #region Overriden Methods
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m) {
            if (m.Msg == WM_KEYUP) {
                IntPtr wparams = m.WParam;
                // For key-up messages WParam carries the virtual-key code, so it casts straight to
                // Keys.
                System.Windows.Forms.Keys keyCode = (System.Windows.Forms.Keys)wparams;
                if (keyCode == System.Windows.Forms.Keys.Escape) {
                    this.Close();
                }
            }
            // The message still goes to the base after Close, so normal preview handling runs for
            // every key.
            return base.ProcessKeyPreview(ref m);
        }


        /// <summary>
        /// Returns true for any event source without inspecting it.
        /// </summary>
        public override bool Accept(IEventSource src) {
            return true;
        }
        public override bool Accept(object args) {
            return true;
        }
        #endregion

    }

}
