/*
 * Hosts a docked web browser whose start page is picked on load by the language setting. Any URI
 * or navigation error is written to the log instead of being thrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Core;
using Strings;

namespace Prog
{
	public class FrmNewsSearch : WSForm
	{
		private System.Windows.Forms.WebBrowser webNewsSearch;

		public FrmNewsSearch()
		{
			InitializeComponent();
		}

		protected override void SetText()
		{
			Text = Strings.Strings.Get(MenuItemDesignerPartitionSite.QuoteMenuItem(54951));
		}

		public override bool Accept(IEventSource eventSrc)
		{
			return true;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			Uri uri = null;
			try
			{
				// The Arabic flag picks one of two addresses. A malformed address makes new Uri
				// throw, and the catch below lets the form still open blank.
				uri = ((!Strings.Strings.IsArabic) ? new Uri(MenuItemDesignerPartitionSite.QuoteMenuItem(55067)) : new Uri(MenuItemDesignerPartitionSite.QuoteMenuItem(54972)));
				webNewsSearch.Url = uri;
			}
			catch (Exception ex)
			{
				AppLogs.Logs.Write(ex);
			}
		}

		private void InitializeComponent()
		{
			webNewsSearch = new System.Windows.Forms.WebBrowser();
			SuspendLayout();
			webNewsSearch.AllowWebBrowserDrop = false;
			webNewsSearch.Dock = DockStyle.Fill;
			webNewsSearch.Location = new Point(0, 0);
			webNewsSearch.MinimumSize = new Size(20, 20);
			webNewsSearch.Name = MenuItemDesignerPartitionSite.QuoteMenuItem(55160);
			webNewsSearch.Size = new Size(633, 548);
			webNewsSearch.TabIndex = 0;
			ClientSize = new Size(633, 548);
			Controls.Add(webNewsSearch);
			Name = MenuItemDesignerPartitionSite.QuoteMenuItem(55187);
			ResumeLayout(false);
		}
	}
}
