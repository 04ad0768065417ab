/*
 * Hosts a TPFnews control that fills the whole form, and closes the form when Escape is released
 * before normal key preview continues.
 */
using System.Windows.Forms;

namespace Controls
{
    public partial class FrmTPFnews : Core.WSForm
    {
        const int WM_KEYUP = 0x101;

        TPFnews TPF;

        public FrmTPFnews()
        {
            InitializeComponent();

            // Replaces the title that InitializeComponent set.
            this.Text = Strings.Strings.Get(ViewProvider.QuoteMenuItem(19224));

            TPF = new TPFnews();

            TPF.Dock = System.Windows.Forms.DockStyle.Fill;

            this.Controls.Add(TPF);
        }

        /// <summary>
        /// Accepts any event source or argument unconditionally.
        /// </summary>
        public override bool Accept(Core.IEventSource eventSrc)
        {            
            return true;
        }

        public override bool Accept(object args)
        {           
            return true;
        }

        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                // For WM_KEYUP, WParam carries the virtual key code.
                if (m.WParam.ToInt32() == (int)System.Windows.Forms.Keys.Escape)
                {                   
                    Close();
                }
            }

            return base.ProcessKeyPreview(ref m);
        }
    }
}
