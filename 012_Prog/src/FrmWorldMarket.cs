using Core;
using Strings;
using System.Windows.Forms;

namespace Prog {
    /// <summary>
    /// Window hosting a single world-market view that fills the client area and closes when Escape
    /// is released.
    /// </summary>
    public class FrmWorldMarket : WSForm {

        public FrmWorldMarket() {
            InitializeComponent();
            Text = Strings.Strings.Get("Market-MyMarket") + "";

            index = new WorldMarket();
            index.Dock = DockStyle.Fill;
            Controls.Add(index);
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            AutoScaleMode = AutoScaleMode.Font;
            Text = "FrmWorldMarket";
        }

        public override bool Accept(object args) {
            return true;
        }

        private const int WM_KEYUP = 0x101;

        private System.ComponentModel.IContainer components;

        private readonly WorldMarket index;

        /// <summary>
        /// Checks key-up rather than key-down, so the window closes on release; the message is
        /// still passed on to the base handler afterwards.
        /// </summary>
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m) {
            if (m.Msg == WM_KEYUP) {
                int keyCode = (int)m.WParam;
                if ((System.Windows.Forms.Keys)keyCode == System.Windows.Forms.Keys.Escape) {
                    Close();
                }
            }

            return base.ProcessKeyPreview(ref m);
        }

    }
}
