/*
 * Hosts an OptChart control that fills the form, built from option details passed in Args. SetText
 * unpacks those details into fields, and OnLoad relies on them when it builds the chart and sets
 * the title. The chart is always created with isoichg set to true. Releasing Escape closes the
 * form.
 */
namespace Prog
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Collections.Generic;
	using System.Windows.Forms;

	using Core;

	public class FrmOptionChart : WSForm
	{
		private const int WM_KEYUP = 0x0101;
		private string oname;
		private int optn;
		private int otok;
		private List<int> seltab;
		private string expdt;
		private IContainer components;
		bool isoichg = true;

		public FrmOptionChart()
		{
		}

		protected override void SetText()
		{
			// Args must be an object array of at least five items, in this order: token, number,
			// name, selection list and expiry. Otherwise the fields keep their defaults, and a
			// wrongly typed item throws InvalidCastException.
			object[] ps = this.Args as object[];
			if (ps == null) return;
			if (ps.Length < 5) return;

			this.otok = (int)ps[0];
			this.optn = (int)ps[1];
			this.oname = (string)ps[2];
			this.seltab = (List<int>)ps[3];
			this.expdt = (string)ps[4];
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// For example, an expiry of E and an option name of N produce the title "Expiry : E
			// Option : N".
			this.Text = string.Concat("Expiry : ", this.expdt, " Option : ", this.oname);
			OptChart oc = new OptChart(this.otok, this.optn, this.oname, seltab, isoichg, expdt);
			oc.Dock = DockStyle.Fill;
			this.Controls.Add(oc);
			this.Refresh();
		}

		protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
		{
			if (m.Msg == FrmOptionChart.WM_KEYUP)
			{
				IntPtr k = m.WParam;
				// WParam 27 is the Escape virtual-key code. The key is acted on at key-up, and the
				// base method still runs afterwards.
				if ((int)k == 27) this.Close();
			}
			return base.ProcessKeyPreview(ref m);
		}

		public override bool Accept(object args)
		{
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The null check keeps disposal from failing when no container was created.
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Text = "Option Chart";
		}

		#endregion
	}
}
