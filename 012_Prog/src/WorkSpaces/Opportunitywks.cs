/*
 * Lays out a workspace of three nested split panes. It puts an opportunity finder on top, an RSI
 * view and a chart side by side at the bottom left, and a time-and-sales view at the bottom right.
 * Each view gets AfterLoad before it is added to its pane.
 */
using System;
using System.Windows.Forms;
using Core;
using Charting.Graph;

using AppLogs;


namespace Prog.WorkSpaces
{
	public class Opportunitywks : UserControl
	{
		private System.ComponentModel.IContainer components;
		private CSplitContainer sptMain;
		private CSplitContainer sptBottom;
		private CSplitContainer sptMBOMBP;
		public Opportunitywks()
		{
			InitializeComponent();
			Loadcomponent();
			Logs.WriteFeatureCount(I18N.Core.SC0373);
		}
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
		#region Designer

		private void InitializeComponent()
		{
			this.sptMain = new CSplitContainer();
			this.sptBottom = new CSplitContainer();
			this.sptMBOMBP = new CSplitContainer();
			((System.ComponentModel.ISupportInitialize)(this.sptMain)).BeginInit();
			this.sptMain.Panel2.SuspendLayout();
			this.sptMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sptBottom)).BeginInit();
			this.sptBottom.Panel1.SuspendLayout();
			this.sptBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sptMBOMBP)).BeginInit();
			this.sptMBOMBP.SuspendLayout();
			this.SuspendLayout();
			// 
			// sptMain
			// 
			this.sptMain.BorderVisible = true;
			this.sptMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sptMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.sptMain.Location = new System.Drawing.Point(0, 0);
			this.sptMain.Name = "sptMain";
			this.sptMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// sptMain.Panel2
			// 
			this.sptMain.Panel2.Controls.Add(this.sptBottom);
			this.sptMain.Size = new System.Drawing.Size(810, 466);
			this.sptMain.SplitterDistance = 323;
			this.sptMain.SplitterWidth = 5;
			this.sptMain.TabIndex = 2;
			// 
			// sptBottom
			// 
			this.sptBottom.BorderVisible = true;
			this.sptBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sptBottom.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.sptBottom.Location = new System.Drawing.Point(0, 0);
			this.sptBottom.Name = "sptBottom";
			// 
			// sptBottom.Panel1
			// 
			this.sptBottom.Panel1.Controls.Add(this.sptMBOMBP);
			this.sptBottom.Size = new System.Drawing.Size(810, 138);
			this.sptBottom.SplitterDistance = 470;
			this.sptBottom.SplitterWidth = 5;
			this.sptBottom.TabIndex = 0;
			// 
			// sptMBOMBP
			// 
			this.sptMBOMBP.BorderVisible = true;
			this.sptMBOMBP.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sptMBOMBP.Location = new System.Drawing.Point(0, 0);
			this.sptMBOMBP.Name = "sptMBOMBP";
			this.sptMBOMBP.Size = new System.Drawing.Size(470, 138);
			this.sptMBOMBP.SplitterDistance = 214;
			this.sptMBOMBP.SplitterWidth = 5;
			this.sptMBOMBP.TabIndex = 0;
			// 
			// Opportunitywks
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.sptMain);
			this.Name = "Opportunitywks";
			this.Size = new System.Drawing.Size(810, 466);
			this.Tag = I18N.Core.SC0373;
			this.sptMain.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.sptMain)).EndInit();
			this.sptMain.ResumeLayout(false);
			this.sptBottom.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.sptBottom)).EndInit();
			this.sptBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.sptMBOMBP)).EndInit();
			this.sptMBOMBP.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void Loadcomponent()
		{
			try
			{  
				var oppo = new OppurtunityFinder(I18N.Workspace.SC0461) {Dock = DockStyle.Fill};
				oppo.AfterLoad();
				var rsi = new RSI(I18N.Workspace.SC0461) {Dock = DockStyle.Fill};
				rsi.AfterLoad();
				// The chart has its own catch, so a failure there is logged and the other views
				// still load.
				try
				{
					var chTc = new FrmCTXChart(I18N.Workspace.SC0461,0,1,ChartingStyle.ChTC) { Dock = DockStyle.Fill};
					chTc.AfterLoad();
					sptMBOMBP.Panel2.Controls.Add(chTc);
				}
				catch (Exception ex)
				{
					Logs.Write(ex,I18N.Workspace.SC0462);
				}

				var fx = new FrmCTXTimeSales(I18N.Workspace.SC0461) {Dock = DockStyle.Fill};
				fx.AfterLoad();
				
				
				// The panes are filled only after every view is built, so an exception caught by
				// the outer try leaves these three panes empty.
				sptMain.Panel1.Controls.Add(oppo);
				sptMBOMBP.Panel1.Controls.Add(rsi);

				sptBottom.Panel2.Controls.Add(fx);
			}
			catch (Exception ex)
			{
				Logs.Write(ex,I18N.Workspace.SC0463);
			}
		}
	}
}
