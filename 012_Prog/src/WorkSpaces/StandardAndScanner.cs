/*
 * Builds a workspace of nested split panes: an all-market list at the top left, RSI above a chart
 * at the top right, and a live scanner beside a trend scanner at the bottom. The type of the
 * all-market view is read from Store under one key at load time. It is written back under the same
 * key when the handle is destroyed, so the choice carries over to the next instance.
 */
using System;
using System.Windows.Forms;

using Core;
using Charting.Graph;
using AppLogs;
using Symbols;
using Prog.SymbolMeter;


namespace Prog.WorkSpaces
{
	public class StandardAndScanner : UserControl
	{
		private System.ComponentModel.IContainer components;
		private CSplitContainer sptMain;
		private CSplitContainer sptBottom;
		private CSplitContainer sptTop;
		private CSplitContainer sptMBPRS;

		LiveScanner _ls;
		FrmTrendScanner _trs;
		FrmAllMarket _all1;
		public StandardAndScanner()
		{
			InitializeComponent();
			Loadcomponent();
			Logs.WriteFeatureCount(I18N.Core.SC0267);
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
		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.sptMain = new CSplitContainer();
			this.sptTop = new CSplitContainer();
			this.sptMBPRS = new CSplitContainer();
			this.sptBottom = new CSplitContainer();
			((System.ComponentModel.ISupportInitialize)(this.sptMain)).BeginInit();
			this.sptMain.Panel1.SuspendLayout();
			this.sptMain.Panel2.SuspendLayout();
			this.sptMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sptTop)).BeginInit();
			this.sptTop.Panel2.SuspendLayout();
			this.sptTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sptMBPRS)).BeginInit();
			this.sptMBPRS.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sptBottom)).BeginInit();
			this.sptBottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// sptMain
			// 
			this.sptMain.BorderVisible = true;
			this.sptMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sptMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.sptMain.Location = new System.Drawing.Point(0, 0);
			this.sptMain.Margin = new System.Windows.Forms.Padding(0);
			this.sptMain.Name = "sptMain";
			this.sptMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// sptMain.Panel1
			// 
			this.sptMain.Panel1.Controls.Add(this.sptTop);
			// 
			// sptMain.Panel2
			// 
			this.sptMain.Panel2.Controls.Add(this.sptBottom);
			this.sptMain.Size = new System.Drawing.Size(771, 406);
			this.sptMain.SplitterDistance = 194;
			this.sptMain.SplitterWidth = 5;
			this.sptMain.TabIndex = 2;
			// 
			// sptTop
			// 
			this.sptTop.BorderVisible = true;
			this.sptTop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sptTop.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.sptTop.Location = new System.Drawing.Point(0, 0);
			this.sptTop.Margin = new System.Windows.Forms.Padding(0);
			this.sptTop.Name = "sptTop";
			// 
			// sptTop.Panel2
			// 
			this.sptTop.Panel2.Controls.Add(this.sptMBPRS);
			this.sptTop.Size = new System.Drawing.Size(771, 194);
			this.sptTop.SplitterDistance = 390;
			this.sptTop.SplitterWidth = 5;
			this.sptTop.TabIndex = 1;
			// 
			// sptMBPRS
			// 
			this.sptMBPRS.BorderVisible = true;
			this.sptMBPRS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sptMBPRS.Location = new System.Drawing.Point(0, 0);
			this.sptMBPRS.Margin = new System.Windows.Forms.Padding(0);
			this.sptMBPRS.Name = "sptMBPRS";
			this.sptMBPRS.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.sptMBPRS.Size = new System.Drawing.Size(376, 194);
			this.sptMBPRS.SplitterDistance = 90;
			this.sptMBPRS.SplitterWidth = 5;
			this.sptMBPRS.TabIndex = 1;
			// 
			// sptBottom
			// 
			this.sptBottom.BorderVisible = true;
			this.sptBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sptBottom.Location = new System.Drawing.Point(0, 0);
			this.sptBottom.Margin = new System.Windows.Forms.Padding(0);
			this.sptBottom.Name = "sptBottom";
			this.sptBottom.Size = new System.Drawing.Size(771, 207);
			this.sptBottom.SplitterDistance = 370;
			this.sptBottom.SplitterWidth = 5;
			this.sptBottom.TabIndex = 0;
			// 
			// StandardAndScanner
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.sptMain);
			this.Font = new System.Drawing.Font(ApplicationDefault.defFontName, 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "StandardAndScanner";
			this.Size = new System.Drawing.Size(771, 406);
			this.Tag = I18N.Core.SC0267;
			this.sptMain.Panel1.ResumeLayout(false);
			this.sptMain.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.sptMain)).EndInit();
			this.sptMain.ResumeLayout(false);
			this.sptTop.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.sptTop)).EndInit();
			this.sptTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.sptMBPRS)).EndInit();
			this.sptMBPRS.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.sptBottom)).EndInit();
			this.sptBottom.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void Loadcomponent()
		{
			// An empty stored value, or one equal to SC5822, falls back to SC4311 before the view
			// is built.
			string cNm = Store.Get(I18N.Workspace.SC0437);
			
			if(cNm == "" || cNm == I18N.Scan.SC5822)
			{
				cNm = I18N.Scan.SC4311;
			}

			_all1 = new FrmAllMarket(I18N.Workspace.SC0437,cNm) {Dock = DockStyle.Fill} ;
			_all1.AfterLoad();

        
			// Only chart creation is guarded; a failure while building any other view propagates
			// out of the constructor.
			try
			{
				var chTc = new FrmCTXChart(I18N.Workspace.SC0437,0,1,ChartingStyle.ChTC) { Dock = DockStyle.Fill};
				chTc.AfterLoad();
				sptMBPRS.Panel2.Controls.Add(chTc);
			}
			catch (Exception ex)
			{
				Logs.Write(ex,I18N.Workspace.SC0438);
			}

			_trs = new FrmTrendScanner(false) {ToolBarVisible = true, Dock = DockStyle.Fill};
			_trs.AfterLoad();

			_ls = new LiveScanner(true) {ToolBarVisible = true, Dock = DockStyle.Fill};
			_ls.AfterLoad();

			var rsi = new RSI(I18N.Workspace.SC0437) {Dock = DockStyle.Fill};
			rsi.AfterLoad();
       
	
			sptTop.Panel1.Controls.Add(_all1);
			sptBottom.Panel2.Controls.Add(_trs);
			sptBottom.Panel1.Controls.Add(_ls);
			sptMBPRS.Panel1.Controls.Add(rsi);
		}
		protected override void OnHandleDestroyed(EventArgs e)
		{
			// _all1 is set whenever the constructor completed, because Loadcomponent builds it
			// first.
			Core.Store.Insert(I18N.Workspace.SC0437,_all1.typemid);
			base.OnHandleDestroyed(e);
		}
	}
}
