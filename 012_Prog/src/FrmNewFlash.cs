using System;
using System.Windows.Forms;

namespace Prog
{
    /// <summary>
    /// Pop-up window of the flash news: hosts a NewFlash panel (the variant without the pop-up
    /// button) filling the form. Escape closes it.
    /// </summary>
    public class FrmNewFlash : Core.WSForm
    {
        const int WM_KEYUP = 0x101;

        public FrmNewFlash()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            this.Text = "Flash";

            NewFlash p = new NewFlash();
            p.Dock = DockStyle.Fill;
            this.Controls.Add(p);
        }

        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                if (m.WParam.ToInt32() == (int)System.Windows.Forms.Keys.Escape)
                {
                    this.Close();
                }
            }

            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// This form accepts any argument.
        /// </summary>
        public override bool Accept(object args)
        {
            return true;
        }
    }
}
