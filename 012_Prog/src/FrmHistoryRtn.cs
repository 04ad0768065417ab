/*
 * Hosts a HistoryReturn control filling a form that takes its inputs from Args and closes when
 * Escape is released. SetText stores a token list and a name from an object array, and OnLoad
 * later builds the control from them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WelroZo;

namespace Prog
{
	public class FrmHistoryRtn: Core.WSForm
	{
		private const int WM_KEYUP = 0x0101;

		private System.ComponentModel.Container components = null;
		private HistoryReturn HR;
		private List<int> token;
		private string wlName = "";

		public FrmHistoryRtn()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "FrmHistoryRtn";
		}

		protected override void SetText()
		{
			// Expects an array whose first item is a List<int> and second a name; anything else
			// keeps the defaults, so OnLoad gets a null list and an empty name.
			var args = Args as object[];
			if (args == null)
				return;

			if (args.Length < 2)
				return;

			wlName = args[1].ToString();
			token = (List<int>) args[0];
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			Text = Strings.Strings.Get("Res_67");
			HR = new HistoryReturn(token, wlName);
			HR.Dock = DockStyle.Fill;
			HR.ToolBarVisible = true;
			Controls.Add(HR);
		}

		public override bool Accept(object args)
		{
			return true;
		}

		protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
		{
			if (m.Msg == WM_KEYUP)
			{
				var pNMHDR = m.WParam;
				if ((int) pNMHDR == 27)
					Close();
			}
			return base.ProcessKeyPreview(ref m);
		}
	}
}
