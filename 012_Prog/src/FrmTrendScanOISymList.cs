/*
 * Shows a TrendScanSymList, built with argument 3, that fills the form. The list is added at load
 * time rather than in InitializeComponent. The form closes when a key-up with code 27 reaches the
 * key preview.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Core;
using Strings;

namespace Prog
{
	public class FrmTrendScanOISymList : WSForm
	{
		private const int WM_KEYUP = 257;

		private IContainer components;

		public FrmTrendScanOISymList()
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
			SuspendLayout();
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(292, 266);
			Name = MenuItemDesignerPartitionSite.QuoteMenuItem(55214);
			Text = MenuItemDesignerPartitionSite.QuoteMenuItem(55214);
			ResumeLayout(false);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			TrendScanSymList trendScanSymList = new TrendScanSymList(3);
			trendScanSymList.Dock = DockStyle.Fill;
			Text = Strings.Strings.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(12076));
			Controls.Add(trendScanSymList);
		}

		protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
		{
			// Only key releases are checked. The message still goes to the base handler after
			// Close, so normal preview processing is not skipped.
			if (m.Msg == WM_KEYUP)
			{
				IntPtr wParam = m.WParam;
				if (wParam.ToInt32() == 27)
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
	}
}
