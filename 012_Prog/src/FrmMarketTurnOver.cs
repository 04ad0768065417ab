/*
 * Shows a MktTurnOver view filling the form under a localized caption, builds it once in the
 * constructor, accepts every request and closes when Escape is released.
 */
using System;
using System.Windows.Forms;
using Strings;

namespace Prog
{
	public class FrmMarketTurnOver: Core.WSForm
	{
		private const int WM_KEYUP = 0x0101;

		private System.ComponentModel.Container components = null;
		private readonly MktTurnOver mto;

		public FrmMarketTurnOver()
		{
			InitializeComponent();
			// Set after InitializeComponent so the localized caption replaces the designer text.
			Text = Strings.Strings.Get("CapTurnover");
			mto = new MktTurnOver();
			mto.Dock = DockStyle.Fill;
			Controls.Add(mto);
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
			Text = "FrmMarketTurnOver";
		}

		public override bool Accept(object args)
		{
			return true;
		}

		protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
		{
			if(m.Msg == WM_KEYUP)
			{
				IntPtr m_WParam = m.WParam;
				// 27 is the Escape virtual-key code carried in WParam of WM_KEYUP.
				if((int)m_WParam == 27)
					Close();
			}
			return base.ProcessKeyPreview(ref m);
		}
	}
}
