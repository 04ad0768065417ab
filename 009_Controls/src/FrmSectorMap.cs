/*
 * Tool window that shows a SectorMap filling its client area, closes when Escape is released and
 * accepts any event source. The map control is built in OnLoad rather than the constructor, so it
 * exists only once the form starts loading.
 */
using System;
using System.Windows.Forms;
using Core;

namespace Controls 
{
    public class FrmSectorMap : WSForm
	{
		private System.ComponentModel.IContainer components;
		private const int WM_KEYUP = 0x0101;
		public FrmSectorMap()
		{
			InitializeComponent();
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
            this.Text = ViewProvider.QuoteMenuItem(36153);
		}

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            SectorMap map = new SectorMap();
            map.Dock = DockStyle.Fill;
            // Replaces the title set in InitializeComponent with the localized one.
            this.Text = Strings.Strings.Get(ViewProvider.QuoteMenuItem(7156));
            this.Controls.Add(map);
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                if (m.WParam.ToInt32() == (int)Keys.Escape)
                {
                    this.Close();
                }
            }

            // The key-up message is still passed on to the base handler after Close is called.
            return base.ProcessKeyPreview(ref m);
        }

        public override bool Accept(Core.IEventSource eventSrc)
        {
            return true;
        }
	}
}
