/*
 * An always-on-top text window that subscribes to a named event when built and unsubscribes on
 * dispose. Each event replaces the whole text with its payload converted to a string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Prog
{
	public class SeqStatus : Form
	{
		private IContainer components;

		private TextBox txtStatus;

		public SeqStatus()
		{
			InitializeComponent();
			Icon = Core.Res.Images.AppIcon;
			Core.EventManager.Add(MenuItemDesignerPartitionSite.QuoteMenuItem(54946), new Core.EventManager.CommandEventHandler(UpdateStatus));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Core.EventManager.Remove(MenuItemDesignerPartitionSite.QuoteMenuItem(54946), new Core.EventManager.CommandEventHandler(UpdateStatus));
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			txtStatus = new TextBox();
			SuspendLayout();
			txtStatus.Dock = DockStyle.Fill;
			txtStatus.Font = new Font(MenuItemDesignerPartitionSite.QuoteMenuItem(22320), 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			txtStatus.Location = new Point(0, 0);
			txtStatus.Multiline = true;
			txtStatus.Name = MenuItemDesignerPartitionSite.QuoteMenuItem(54908);
			txtStatus.Size = new Size(233, 314);
			txtStatus.TabIndex = 0;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(233, 314);
			Controls.Add(txtStatus);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = MenuItemDesignerPartitionSite.QuoteMenuItem(54927);
			ShowInTaskbar = false;
			Text = MenuItemDesignerPartitionSite.QuoteMenuItem(54927);
			TopMost = true;
			ResumeLayout(false);
			PerformLayout();
		}

		private void UpdateStatus(object obj)
		{
			// Events may arrive on another thread, so the update is passed to the UI thread with a
			// synchronous Invoke.
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(delegate
				{
					txtStatus.Text = Convert.ToString(obj);
				}));
				return;
			}
			txtStatus.Text = Convert.ToString(obj);
		}
	}
}
