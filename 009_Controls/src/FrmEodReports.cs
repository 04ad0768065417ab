/*
 * Hosts an EodReports control that fills the whole client area and gives the form a localized
 * title. The form accepts every event source offered to it and closes itself when Esc is released
 * while it has focus.
 */
using System.Windows.Forms;
using Core;
namespace Controls
{
    public class FrmEodReports : WSForm
    {
        public FrmEodReports()
        {
            InitializeComponent();
            // This runs after InitializeComponent so that the localized title replaces the one set
            // there.
            Text = Strings.Strings.Get(ViewProvider.QuoteMenuItem(25993));

            EOD = new EodReports();
            EOD.Dock = DockStyle.Fill;
            Controls.Add(EOD);
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = ViewProvider.QuoteMenuItem(35709);
        }


        private System.ComponentModel.IContainer components = null;
        private EodReports EOD;


        
        #endregion

        /// <summary>
        /// Returns true for every source, with no check of its type or state.
        /// </summary>
        public override bool Accept(IEventSource eventSrc)
        {
            return true;
        }

        /// <summary>
        /// Closes the form when the Esc key is released.
        /// </summary>
        const int WM_KEYUP = 0x0101;

        /// <summary>
        /// WM_KEYUP carries the virtual-key code in WParam. After Close the message still goes on
        /// to the base handler, so normal preview processing is not skipped.
        /// </summary>
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                if (m.WParam.ToInt32() == (int)Keys.Escape)
                {
                    Close();
                }
            }
            return base.ProcessKeyPreview(ref m);
        }
    }
}
