/*
 * Shows a RollOver control that fills the form, in one of two modes chosen by Args. An object
 * array supplies a List<int> and a label. Without an array, the form opens in the stock and sector
 * mode. Releasing Escape closes the form.
 */
namespace Prog
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Collections.Generic;
	using System.Windows.Forms;

	using Core;

	public class FrmRollOver : WSForm
	{
		private const int WM_KEYUP = 0x0101;
		private IContainer components;
		
		public FrmRollOver()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();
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
			this.SuspendLayout();
			// 
			// FrmRollOver
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(401, 316);
			this.Name = "FrmRollOver";
			this.Text = "FrmRollOver";
			this.ResumeLayout(false);
		}

		protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
		{
			if (m.Msg == FrmRollOver.WM_KEYUP)
			{
				IntPtr k = m.WParam;
				// 27 is the Escape virtual-key code.
				if ((int)k == 27) this.Close();
			}
			return base.ProcessKeyPreview(ref m);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// If Args is an array, it needs at least two items with a List<int> first. A second
			// item that is not a string passes null to RollOver but still appears in the title.
			object[] ps = this.Args as object[];
			RollOver ro;
			if (ps != null)
			{
				ro = new RollOver((List<int>)ps[0], ps[1] as string);
				this.Text = string.Concat("Roll Over : ", ps[1], " (rw)");
			}
			else
			{
				ro = new RollOver(true);
				this.Text = "Stock & Sector Rollover";
			}
			ro.ToolBarVisible = false;
			ro.Dock = DockStyle.Fill;
			this.Controls.Add(ro);
		}

		/// <summary>
		/// Any args are accepted.
		/// </summary>
		public override bool Accept(object args)
		{
			return true;
		}
	}
}
