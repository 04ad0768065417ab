/*
 * Shows a GrossDeliverydata control filling the whole form under a localized title, accepts any
 * argument passed to Accept, and closes itself when Escape is released.
 */
namespace Prog
{
    using System.Windows.Forms;

    public partial class FrmGrossDeliverydata : Core.WSForm
    {
        private const int WM_KEYUP = 0x0101;

        private readonly GrossDeliverydata GDA;

        public FrmGrossDeliverydata()
        {
            this.InitializeComponent();

            this.Text = Strings.Strings.Get(StringConstants.GROSS_DELIVERY_DETAILS);

            this.GDA = new GrossDeliverydata();

            this.GDA.Dock = DockStyle.Fill;

            this.Controls.Add(this.GDA);
        }

        public override bool Accept(object args)
        {
            return true;
        }

        /// <summary>
        /// Escape is acted on at key-up, not key-down, and the message still goes on to the base
        /// handler after Close.
        /// </summary>
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == FrmGrossDeliverydata.WM_KEYUP)
            {
                if (((int)m.WParam) == ((int)System.Windows.Forms.Keys.Escape))
                {
                    this.Close();
                }
            }

            return base.ProcessKeyPreview(ref m);
        }
    }
}
