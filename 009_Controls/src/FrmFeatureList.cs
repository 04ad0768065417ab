/*
 * Tool window that hosts a Features control filling its whole client area, closes when Escape is
 * released and accepts any event source.
 */
using System.Windows.Forms;
using Core;

namespace Controls 
{
    public class FrmFeatureList : WSForm
	{
		private System.ComponentModel.IContainer components;
        private const int WM_KEYUP = 0x0101;
        private Features Features;
		public FrmFeatureList()
		{
			InitializeComponent();
            // Set after InitializeComponent, so this localized title replaces the one assigned
            // there.
            this.Text = Strings.Strings.Get(ViewProvider.QuoteMenuItem(19870));
            Features = new Features();
            Features.Dock = DockStyle.Fill;
            this.Controls.Add(Features);
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = ViewProvider.QuoteMenuItem(36215);
		}

        public override bool Accept(Core.IEventSource eventSrc)
        {
            return true;
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 0x0101 is the Win32 key-up message and WParam holds the virtual key code, so Escape
            // closes the form on release; the message still goes on to the base handler.
            if (m.Msg == WM_KEYUP)
            {
                if (m.WParam.ToInt32() == (int) Keys.Escape)
                {
                    this.Close();
                }
            }

            return base.ProcessKeyPreview(ref m);
        }
    }
}
