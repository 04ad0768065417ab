/*
 * Hosts an IdxHis view filling the whole window, with a localized title, accepts every routed
 * event source, and closes the window when Escape is released.
 */
using System.Windows.Forms;
using Core;

namespace Controls
{
    public partial class FrmIdxHis : WSForm
    {
        #region var declaration

        /// <summary>
        /// Windows message code for a key release, matched against each message previewed by the
        /// form.
        /// </summary>
        const int WM_KEYUP = 0x0101;
        
        private IdxHis IDX;
        #endregion

        #region Constructor
        public FrmIdxHis()
        {
            InitializeComponent();
            
            this.Text = Strings.Strings.Get("Idx_His");
            IDX = new IdxHis();
            IDX.Dock = DockStyle.Fill;
            this.Controls.Add(IDX);
        }
        #endregion

        #region IEventRouter
        /// <summary>
        /// Returns true for any source, so no routed event is filtered out at this window.
        /// </summary>
        public override bool Accept(IEventSource eventSrc)
        {

            return true;
        }
        #endregion

        #region Old-850
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {

            if (m.Msg == WM_KEYUP)
            {
                // For key messages WParam holds the virtual-key code, so Escape on key-up closes
                // the form, and the message still goes on to the base preview.
                if (m.WParam.ToInt32() == (int)System.Windows.Forms.Keys.Escape)
                    this.Close();
            }
            return base.ProcessKeyPreview(ref m);
        }
        #endregion
    }
}
