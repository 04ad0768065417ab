using System.ComponentModel;
using System.Windows.Forms;
using Core;


namespace Prog
{
    /// <summary>
    ///     Dialog for seeking trading Reports
    /// </summary>
    public class FrmCircuitbreaker : WSForm
    {
        /// <summary>
        /// Windows message id for a key release.
        /// </summary>
        private const int WM_KEYUP = 0x0101;
        private readonly Circuitbreaker SSR;

        /// <summary>
        ///     load the dialog for seeking Company Profile Trading Report
        /// </summary>
        public FrmCircuitbreaker()
        {
            InitializeComponent();
            // This replaces the placeholder title that InitializeComponent sets.
            Text = Strings.Strings.Get("cb_tRprt");

            SSR = new Circuitbreaker();
            SSR.Dock = DockStyle.Fill;
            Controls.Add(SSR);
        }

        private IContainer components;

        /// <summary>
        ///     Allows the window to open
        /// </summary>
        /// <param name="args">args of the function call</param>
        /// <returns>allow the opening</returns>
        public override bool Accept(object args)
        {
            return true;
        }

        /// <summary>
        /// Escape closes the window on key release. The message is still passed to the base class
        /// afterwards, so other key handling is unaffected.
        /// </summary>
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                var key = (System.Windows.Forms.Keys) m.WParam;
                if (key == System.Windows.Forms.Keys.Escape)
                {
                    Close();
                }
            }

            return base.ProcessKeyPreview(ref m);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
            Text = "cb_title";
        }

        #endregion
    }
}
