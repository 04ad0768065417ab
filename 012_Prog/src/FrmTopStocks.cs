/*
 * Hosts a full-size MktTopStocks control in a form whose title comes from the string table.
 * Releasing Escape closes the form, and the form accepts any argument or event source.
 */
using System;
using System.Windows.Forms;
using Core;

namespace Prog
{
	/// <summary>
	/// Summary description for TopStock.
	/// </summary>
	public class FrmTopStocks : Core.WSForm
	{
		const int WM_KEYUP = 0x101;

		public FrmTopStocks()
		{
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.SetText(Strings.Strings.Get("IDS_TOPSTOCK"));
			MktTopStocks mts = new MktTopStocks(true, true);
			mts.Dock = DockStyle.Fill;
			this.Controls.Add(mts);
		}

		/// <summary>
		/// Key-up of Escape closes the form, and the base preview still sees every message.
		/// </summary>
		protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
		{
			if(m.Msg == WM_KEYUP)
			{
				switch (m.WParam.ToInt32())
				{
					case (int)System.Windows.Forms.Keys.Escape:
						Close();
						break;
				}
			}

			return base.ProcessKeyPreview(ref m);
		}
		public override bool Accept(object args)
		{
			return true;
		}

		public override bool Accept(Core.IEventSource eventSrc)
		{
			return true;
		}
	}
}
