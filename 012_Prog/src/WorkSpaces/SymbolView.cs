/*
 * A user control that nests four split containers and fills their panels with a detailed view, a
 * symbol view, a time-and-sales view and two charts, all built for the same token in _t. The
 * constructor that takes a token stores it before LoadControl, so every child gets it; the
 * parameterless constructor builds only the empty layout. Both constructors register
 * SymbolViewChanged with EventManager, and OnHandleDestroyed removes it again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Core;
using Charting.Graph;
using AppLogs;

namespace Prog.WorkSpaces
{
	
	/// <summary>
	/// Summary description for SymbolView.
	/// </summary>
	public partial class SymbolView : System.Windows.Forms.UserControl
	{

		//------------------------------------------------------------------------------------------
		//Controls
		//------------------------------------------------------------------------------------------

		private System.ComponentModel.IContainer components;
		private Core.CSplitContainer cSCMain;
		private Core.CSplitContainer cSCTop;
		private Core.CSplitContainer cSCBottom;
		private Core.CSplitContainer cSCChart;
		//------------------------------------------------------------------------------------------
		private int _t;	//Token
		//------------------------------------------------------------------------------------------

		//------------------------------------------------------------------------------
		// -- C t o r / D t o r

		public SymbolView()
		{
			InitializeComponent();
			// No LoadControl call here, so the panels stay empty and _t keeps its default of 0.
			EventManager.Add("SymbolViewChanged", new EventManager.CommandEventHandler(SymbolViewChanged));
		}

		/// <summary>
		/// SymbolView
		/// </summary>
		/// <param name="tok"></param>
		public SymbolView(int tok)
		{
			InitializeComponent();
			// Must come before LoadControl, since every child control is constructed with _t.
			_t = tok;
			LoadControl();
			EventManager.Add("SymbolViewChanged", new EventManager.CommandEventHandler(SymbolViewChanged));
			AppLogs.Logs.WriteFeatureCount("SymbolView");
		}

		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		//------------------------------------------------------------------------------
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			cSCMain = new Core.CSplitContainer();
			cSCTop = new Core.CSplitContainer();
			cSCBottom = new Core.CSplitContainer();
			cSCChart = new Core.CSplitContainer();
            cSCMain.Panel1.SuspendLayout();
            cSCMain.Panel2.SuspendLayout();
            cSCMain.SuspendLayout();
            cSCTop.SuspendLayout();
            cSCBottom.Panel2.SuspendLayout();
            cSCBottom.SuspendLayout();
            cSCChart.SuspendLayout();
            SuspendLayout();
            // 
            // cSCMain
            // 
            cSCMain.AllowDrop = true;
            cSCMain.Dock = System.Windows.Forms.DockStyle.Fill;
            cSCMain.Location = new System.Drawing.Point(0, 0);
            cSCMain.Name = "cSCMain";
            cSCMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // cSCMain.Panel1
            // 
            cSCMain.Panel1.Controls.Add(cSCTop);
            // 
            // cSCMain.Panel2
            // 
            cSCMain.Panel2.Controls.Add(cSCBottom);
            cSCMain.Size = new System.Drawing.Size(990, 551);
            cSCMain.SplitterDistance = 357;
            cSCMain.SplitterSize = 5;
            cSCMain.TabIndex = 0;
            // 
            // cSCTop
            // 
            cSCTop.AllowDrop = true;
            cSCTop.Dock = System.Windows.Forms.DockStyle.Fill;
            cSCTop.Location = new System.Drawing.Point(0, 0);
            cSCTop.Name = "cSCTop";
            cSCTop.Size = new System.Drawing.Size(990, 357);
            cSCTop.SplitterDistance = 301;
            cSCTop.SplitterSize = 5;
            cSCTop.TabIndex = 0;
            // 
            // cSCBottom
            // 
            cSCBottom.AllowDrop = true;
            cSCBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            cSCBottom.Location = new System.Drawing.Point(0, 0);
            cSCBottom.Name = "cSCBottom";
            // 
            // cSCBottom.Panel2
            // 
            cSCBottom.Panel2.Controls.Add(cSCChart);
            cSCBottom.Size = new System.Drawing.Size(990, 189);
            cSCBottom.SplitterDistance = 301;
            cSCBottom.SplitterSize = 5;
            cSCBottom.TabIndex = 0;
            // 
            // cSCChart
            // 
            cSCChart.AllowDrop = true;
            cSCChart.Dock = System.Windows.Forms.DockStyle.Fill;
            cSCChart.Location = new System.Drawing.Point(0, 0);
            cSCChart.Name = "cSCChart";
            cSCChart.Size = new System.Drawing.Size(684, 189);
            cSCChart.SplitterDistance = 331;
            cSCChart.SplitterSize = 5;
            cSCChart.TabIndex = 0;
            // 
            // SymbolView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(cSCMain);
            Name = "SymbolView";
            Size = new System.Drawing.Size(990, 551);
            Text = "SymbolView";
            cSCMain.Panel1.ResumeLayout(false);
            cSCMain.Panel2.ResumeLayout(false);
            cSCMain.ResumeLayout(false);
            cSCTop.ResumeLayout(false);
            cSCBottom.Panel2.ResumeLayout(false);
            cSCBottom.ResumeLayout(false);
            cSCChart.ResumeLayout(false);
            ResumeLayout(false);

		}
		#endregion


		private void SymbolViewChanged(object obj)
		{
			// QuoteMenuItem writes a new token into _t through the out argument; the child
			// controls built earlier are not handed the new value here.
			bool i = SymbolSetPartitionSite.QuoteMenuItem(Core.EventManager.MessageData(obj), out _t);
		}
		//------------------------------------------------------------------------------
		#region Methods
		
		private void LoadControl()
		{
			try
			{	
				CtxDetailedView ctxDetailedView = new CtxDetailedView(_t, true);
				ctxDetailedView.Dock = System.Windows.Forms.DockStyle.Fill;
				// Fully qualified because this class, also named SymbolView, would otherwise
				// shadow Prog.SymbolView.
				Prog.SymbolView symbolView = new Prog.SymbolView(true, _t); 
				symbolView.Dock = System.Windows.Forms.DockStyle.Fill;
				FrmCTXTimeSales ctxTimeSales = new FrmCTXTimeSales(true, _t); 
				ctxTimeSales.Dock = System.Windows.Forms.DockStyle.Fill;
				cSCTop.Panel1.Controls.Add(ctxDetailedView);
				cSCTop.Panel2.Controls.Add(symbolView);
				cSCBottom.Panel1.Controls.Add(ctxTimeSales);
				// Chart failures are caught and logged separately, so the three views already
				// added stay in place.
				try
				{
					FrmCTXChart  ctxChart2 = new FrmCTXChart(true, _t,0,0,ChartingStyle.ChartingStyleLike); 
					ctxChart2.Dock = System.Windows.Forms.DockStyle.Fill;
					FrmCTXChart  ctxChart3 = new FrmCTXChart(true, _t,3,0,ChartingStyle.ChartingStyleBarVolumeLine); 
					ctxChart3.Dock = System.Windows.Forms.DockStyle.Fill;
					cSCChart.Panel1.Controls.Add(ctxChart2);
					cSCChart.Panel2.Controls.Add(ctxChart3);
				}
				catch(Exception exc )
				{
					AppLogs.Logs.Write(exc, "LoadControl");
				}
			}
			catch(Exception exc)
			{
				// Controls added before the failing step remain in their panels.
				AppLogs.Logs.Write(exc, "LoadControl");
			}

		}
		#endregion

		protected override void OnHandleDestroyed(EventArgs e)
		{
			// Unregisters the handler added in the constructor, so the event stops calling into
			// this control once its window handle is gone.
			EventManager.Remove("SymbolViewChanged", new EventManager.CommandEventHandler(SymbolViewChanged));
			base.OnHandleDestroyed (e);
		}
	}
}
