/*
 * Shows a time-and-sales view for one symbol token passed in through Args, filling the form with a
 * BLTimeSales control and closing the form when Escape is released.
 */
using System;
using System.Windows.Forms;
using Core;

namespace Prog
{
	public partial class FrmBlt : WSForm
	{
		private const int WM_KEYUP = 0x101;
		BLTimeSales obj;
		int token;

		public FrmBlt()
		{
			InitializeComponent();
		}

		protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
		{
			if (m.Msg == WM_KEYUP)
			{
				IntPtr key = m.WParam;
				if (key.ToInt32() == (int)System.Windows.Forms.Keys.Escape)
				{
					this.Close();
				}
			}
			return base.ProcessKeyPreview(ref m);
		}

		protected override void SetText()
		{
			object args = this.Args;
			if (args != null)
			{
				// If Args is null, token stays 0 and is then used for both the title and the
				// control.
				token = (int)args;
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.Text = "Time & Sales - " + Symbols.Symbols.Name(token);
			obj = new BLTimeSales(token);
			obj.Dock = DockStyle.Fill;
			this.Controls.Add(obj);
		}
	}
}
