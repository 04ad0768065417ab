/*
 * A form that, on load, fills itself with a TrendScanSymList created with argument 1 and takes its
 * title from a localized string. It closes when Escape is released, and Accept returns true for
 * any argument.
 */
using System;
using Core;
using Strings;

namespace Prog
{
	public class FrmTrendScanBullSymList : WSForm
	{
		private System.ComponentModel.IContainer components;
		public FrmTrendScanBullSymList()
		{
			InitializeComponent();
		}
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			TrendScanSymList tsTrendScanSymList = new TrendScanSymList(1);
			tsTrendScanSymList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Text = Strings.Strings.Get("totalVols_trendUp_tab");
			this.Controls.Add(tsTrendScanSymList);
		}
		/// <summary>
		/// 257 is the Win32 key-up message, so the form closes when Escape is released rather than
		/// when it is pressed. The message is still passed on to the base handler.
		/// </summary>
		private const int WM_KEYUP = 257;
		protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
		{
			if (m.Msg == WM_KEYUP)
			{
				int key = m.WParam.ToInt32();
				if (key == (int)System.Windows.Forms.Keys.Escape)
				{
					Close();
				}
			}
			return base.ProcessKeyPreview(ref m);
		}
		public override bool Accept(object args)
		{
			return true;
		}
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			//
			// FrmTrendScanBullSymList
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Text = "FrmTrendScanBullSymList";
		}
	}
}
