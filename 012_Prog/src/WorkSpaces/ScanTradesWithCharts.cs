/*
 * Lays out a workspace control: two watch panels on the left and four panels on the right,
 * arranged with nested split containers. The constructor builds the layout and then fills four
 * panels with a market list, an RSI view, a live scanner and a filtered trades view. The two
 * charts are created later, in OnLoad. SetSymbolIndex events redraw the top-left chart on the
 * right side and SymbolChange events redraw the top-right chart, each skipping a repeat of what it
 * already shows. When the handle is destroyed, the market list's value is saved and both handlers
 * are removed.
 */
namespace Prog.WorkSpaces
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;
	using global::Charting.Graph;
	using Core;

	public class ScanTradesWithCharts : UserControl
	{
		private IContainer components;
		private CSplitContainer cSplitContainer1;
		private CSplitContainer cSplitContainer2;
		private CSplitContainer cSplitContainer3;
		private CSplitContainer cSplitContainer5;
		private CPanel pnlWatch1;
		private CPanel pnlWatch2;
		private CPanel pnlChart1;
		private FrmAllMarket _am;
		private CPanel pnlChart2;
		private CPanel pnlChart3;
		private CSplitContainer cSplitContainer7;
		private CPanel pnlChart4;
		private Chart _chart1;
		private Chart _chart2;
		/// <summary>
		/// Last token drawn on each chart; it is reset to 0 while that chart shows an index name.
		/// </summary>
		int _oldtok1, _oldtok2;
		/// <summary>
		/// Last index name drawn on each chart; it is set to empty while that chart shows a token.
		/// </summary>
		string _oldidx1, _oldidx2;
		
		public ScanTradesWithCharts ()
		{
			InitializeComponent();
			LoadComponenets();
			
			AppLogs.Logs.WriteFeatureCount("ScanTradesWithCharts");
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		void InitializeComponent()
		{
			this.cSplitContainer1 = new Core.CSplitContainer();
			this.cSplitContainer2 = new Core.CSplitContainer();
			this.pnlWatch1 = new Core.CPanel();
			this.pnlWatch2 = new Core.CPanel();
			this.cSplitContainer3 = new Core.CSplitContainer();
			this.cSplitContainer5 = new Core.CSplitContainer();
			this.pnlChart1 = new Core.CPanel();
			this.pnlChart2 = new Core.CPanel();
			this.cSplitContainer7 = new Core.CSplitContainer();
			this.pnlChart4 = new Core.CPanel();
			this.pnlChart3 = new Core.CPanel();
			((System.ComponentModel.ISupportInitialize)(this.cSplitContainer1)).BeginInit();
			this.cSplitContainer1.Panel1.SuspendLayout();
			this.cSplitContainer1.Panel2.SuspendLayout();
			this.cSplitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cSplitContainer2)).BeginInit();
			this.cSplitContainer2.Panel1.SuspendLayout();
			this.cSplitContainer2.Panel2.SuspendLayout();
			this.cSplitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cSplitContainer3)).BeginInit();
			this.cSplitContainer3.Panel1.SuspendLayout();
			this.cSplitContainer3.Panel2.SuspendLayout();
			this.cSplitContainer3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cSplitContainer5)).BeginInit();
			this.cSplitContainer5.Panel1.SuspendLayout();
			this.cSplitContainer5.Panel2.SuspendLayout();
			this.cSplitContainer5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cSplitContainer7)).BeginInit();
			this.cSplitContainer7.Panel1.SuspendLayout();
			this.cSplitContainer7.Panel2.SuspendLayout();
			this.cSplitContainer7.SuspendLayout();
			this.SuspendLayout();
			// 
			// cSplitContainer1
			// 
			this.cSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cSplitContainer1.Location = new System.Drawing.Point(0, 0);
			this.cSplitContainer1.Margin = new System.Windows.Forms.Padding(0);
			this.cSplitContainer1.Name = "cSplitContainer1";
			// 
			// cSplitContainer1.Panel1
			// 
			this.cSplitContainer1.Panel1.Controls.Add(this.cSplitContainer2);
			// 
			// cSplitContainer1.Panel2
			// 
			this.cSplitContainer1.Panel2.Controls.Add(this.cSplitContainer3);
			this.cSplitContainer1.Size = new System.Drawing.Size(776, 484);
			this.cSplitContainer1.SplitterDistance = 200;
			this.cSplitContainer1.SplitterWidth = 1;
			this.cSplitContainer1.TabIndex = 0;
			// 
			// cSplitContainer2
			// 
			this.cSplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cSplitContainer2.Location = new System.Drawing.Point(0, 0);
			this.cSplitContainer2.Margin = new System.Windows.Forms.Padding(0);
			this.cSplitContainer2.Name = "cSplitContainer2";
			this.cSplitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// cSplitContainer2.Panel1
			// 
			this.cSplitContainer2.Panel1.Controls.Add(this.pnlWatch1);
			// 
			// cSplitContainer2.Panel2
			// 
			this.cSplitContainer2.Panel2.Controls.Add(this.pnlWatch2);
			this.cSplitContainer2.Size = new System.Drawing.Size(200, 484);
			this.cSplitContainer2.SplitterDistance = 345;
			this.cSplitContainer2.SplitterWidth = 1;
			this.cSplitContainer2.TabIndex = 0;
			// 
			// pnlWatch1
			// 
			this.pnlWatch1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlWatch1.Location = new System.Drawing.Point(0, 0);
			this.pnlWatch1.Margin = new System.Windows.Forms.Padding(0);
			this.pnlWatch1.Name = "pnlWatch1";
			this.pnlWatch1.Size = new System.Drawing.Size(200, 345);
			this.pnlWatch1.TabIndex = 0;
			// 
			// pnlWatch2
			// 
			this.pnlWatch2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlWatch2.Location = new System.Drawing.Point(0, 0);
			this.pnlWatch2.Margin = new System.Windows.Forms.Padding(0);
			this.pnlWatch2.Name = "pnlWatch2";
			this.pnlWatch2.Size = new System.Drawing.Size(200, 138);
			this.pnlWatch2.TabIndex = 0;
			// 
			// cSplitContainer3
			// 
			this.cSplitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cSplitContainer3.Location = new System.Drawing.Point(0, 0);
			this.cSplitContainer3.Margin = new System.Windows.Forms.Padding(0);
			this.cSplitContainer3.Name = "cSplitContainer3";
			// 
			// cSplitContainer3.Panel1
			// 
			this.cSplitContainer3.Panel1.Controls.Add(this.cSplitContainer5);
			// 
			// cSplitContainer3.Panel2
			// 
			this.cSplitContainer3.Panel2.Controls.Add(this.cSplitContainer7);
			this.cSplitContainer3.Size = new System.Drawing.Size(575, 484);
			this.cSplitContainer3.SplitterDistance = 288;
			this.cSplitContainer3.SplitterWidth = 1;
			this.cSplitContainer3.TabIndex = 0;
			// 
			// cSplitContainer5
			// 
			this.cSplitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cSplitContainer5.Location = new System.Drawing.Point(0, 0);
			this.cSplitContainer5.Margin = new System.Windows.Forms.Padding(0);
			this.cSplitContainer5.Name = "cSplitContainer5";
			this.cSplitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// cSplitContainer5.Panel1
			// 
			this.cSplitContainer5.Panel1.Controls.Add(this.pnlChart1);
			// 
			// cSplitContainer5.Panel2
			// 
			this.cSplitContainer5.Panel2.Controls.Add(this.pnlChart2);
			this.cSplitContainer5.Size = new System.Drawing.Size(288, 484);
			this.cSplitContainer5.SplitterDistance = 240;
			this.cSplitContainer5.SplitterWidth = 1;
			this.cSplitContainer5.TabIndex = 0;
			// 
			// pnlChart1
			// 
			this.pnlChart1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlChart1.Location = new System.Drawing.Point(0, 0);
			this.pnlChart1.Margin = new System.Windows.Forms.Padding(0);
			this.pnlChart1.Name = "pnlChart1";
			this.pnlChart1.Size = new System.Drawing.Size(288, 240);
			this.pnlChart1.TabIndex = 0;
			// 
			// pnlChart2
			// 
			this.pnlChart2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlChart2.Location = new System.Drawing.Point(0, 0);
			this.pnlChart2.Margin = new System.Windows.Forms.Padding(0);
			this.pnlChart2.Name = "pnlChart2";
			this.pnlChart2.Size = new System.Drawing.Size(288, 243);
			this.pnlChart2.TabIndex = 0;
			// 
			// cSplitContainer7
			// 
			this.cSplitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cSplitContainer7.Location = new System.Drawing.Point(0, 0);
			this.cSplitContainer7.Margin = new System.Windows.Forms.Padding(0);
			this.cSplitContainer7.Name = "cSplitContainer7";
			this.cSplitContainer7.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// cSplitContainer7.Panel1
			// 
			this.cSplitContainer7.Panel1.Controls.Add(this.pnlChart4);
			// 
			// cSplitContainer7.Panel2
			// 
			this.cSplitContainer7.Panel2.Controls.Add(this.pnlChart3);
			this.cSplitContainer7.Size = new System.Drawing.Size(286, 484);
			this.cSplitContainer7.SplitterDistance = 240;
			this.cSplitContainer7.SplitterWidth = 1;
			this.cSplitContainer7.TabIndex = 0;
			// 
			// pnlChart4
			// 
			this.pnlChart4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlChart4.Location = new System.Drawing.Point(0, 0);
			this.pnlChart4.Margin = new System.Windows.Forms.Padding(0);
			this.pnlChart4.Name = "pnlChart4";
			this.pnlChart4.Size = new System.Drawing.Size(286, 240);
			this.pnlChart4.TabIndex = 0;
			// 
			// pnlChart3
			// 
			this.pnlChart3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlChart3.Location = new System.Drawing.Point(0, 0);
			this.pnlChart3.Margin = new System.Windows.Forms.Padding(0);
			this.pnlChart3.Name = "pnlChart3";
			this.pnlChart3.Size = new System.Drawing.Size(286, 243);
			this.pnlChart3.TabIndex = 0;
			// 
			// ScanTradesWithCharts
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cSplitContainer1);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "ScanTradesWithCharts";
			this.Size = new System.Drawing.Size(776, 484);
			this.Text = "ScanTradesWithCharts";
			this.cSplitContainer1.Panel1.ResumeLayout(false);
			this.cSplitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cSplitContainer1)).EndInit();
			this.cSplitContainer1.ResumeLayout(false);
			this.cSplitContainer2.Panel1.ResumeLayout(false);
			this.cSplitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cSplitContainer2)).EndInit();
			this.cSplitContainer2.ResumeLayout(false);
			this.cSplitContainer3.Panel1.ResumeLayout(false);
			this.cSplitContainer3.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cSplitContainer3)).EndInit();
			this.cSplitContainer3.ResumeLayout(false);
			this.cSplitContainer5.Panel1.ResumeLayout(false);
			this.cSplitContainer5.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cSplitContainer5)).EndInit();
			this.cSplitContainer5.ResumeLayout(false);
			this.cSplitContainer7.Panel1.ResumeLayout(false);
			this.cSplitContainer7.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.cSplitContainer7)).EndInit();
			this.cSplitContainer7.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		
		void LoadComponenets()
		{
			try
			{
				// The value saved by OnHandleDestroyed is read here, with a fixed fallback when
				// nothing is stored.
				string urlidx = Store.Get("ScanTradesWithCharts");
				if(string.IsNullOrEmpty(urlidx))
					urlidx = "64965";
				
				_am = new FrmAllMarket("ScanTradesWithCharts", urlidx) {Dock = DockStyle.Fill };
				Prog.RSI rs = new Prog.RSI("ScanTradesWithCharts") {Dock = DockStyle.Fill };
				LiveScanner ns = new LiveScanner(true) {ToolBarVisible = true, Dock = DockStyle.Fill };
				FrmAllTSWithFilter sdes = new FrmAllTSWithFilter() {Dock = DockStyle.Fill };
				
				
				pnlWatch1.Controls.Add(_am);
				pnlWatch2.Controls.Add(rs);
				pnlChart2.Controls.Add(ns);
				pnlChart3.Controls.Add(sdes);
				
				
				// These subscriptions happen before OnLoad creates the charts, so the handlers
				// return early while their chart field is null.
				EventManager.Add(EventType.SetSymbolIndex, SymbolViewChanged1);
				EventManager.Add(EventType.SymbolChange, SymbolViewChanged);
			}
			catch{}			
		}

		void SymbolViewChanged(object obj)
		{
			if(obj == null || _chart2 == null)
				return;
			string ss = obj as string;

			// A string payload is drawn as an index; any other payload is unboxed as an int token.
			if(ss != null)
			{
				if(string.IsNullOrEmpty(_oldidx2) || !_oldidx2.Equals(ss))
				{
					_oldidx2 = ss;
					// Clearing the token makes a repeat of an earlier token redraw. For example,
					// token 5, then index "X", then token 5 again redraws, because _oldtok2 is 0
					// and not 5.
					_oldtok2 = 0;
					_chart2.DoInitIntraIndex(0 , ss , ss);
				}
				return;
			}

			int token = (int)obj;
			if(_oldtok2 == token)
				return;

			_oldtok2 = token;
			_oldidx2 = string.Empty;
			_chart2.DoInitIntra(token , Symbols.Symbols.Ticker(token) , Symbols.Symbols.Name(token));
		}

		/// <summary>
		/// Same logic as SymbolViewChanged, but it drives _chart1 using its own _oldtok1 and
		/// _oldidx1.
		/// </summary>
		void SymbolViewChanged1(object obj)
		{
			if(obj == null || _chart1 == null)
				return;
			string ss = obj as string;

			if(ss != null)
			{
				if(string.IsNullOrEmpty(_oldidx1) || !_oldidx1.Equals(ss))
				{
					_oldidx1 = ss;
					_oldtok1 = 0;
					_chart1.DoInitIntraIndex(0 , ss , ss);
				}
				return;
			}

			int token = (int)obj;
			if(_oldtok1 == token)
				return;

			_oldtok1 = token;
			_oldidx1 = string.Empty;

			_chart1.DoInitIntra(token , Symbols.Symbols.Ticker(token) , Symbols.Symbols.Name(token));

		}
		
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			try
			{
				_chart2 = new Chart() {Dock = DockStyle.Fill};
				_chart1 = new Chart() {Dock = DockStyle.Fill};
				
				pnlChart4.Controls.Add(_chart2);
				pnlChart1.Controls.Add(_chart1);
			}
			catch(Exception ex)
			{
				AppLogs.Logs.Write(ex , "DayChart.LoadComponents");
			}
		}
		
		protected override void OnHandleDestroyed(EventArgs e)
		{
			// Persists the market list's value under the key that LoadComponenets reads on the
			// next construction.
			if(_am != null)
				Core.Store.Insert("ScanTradesWithCharts" , _am.typemid);
			
			EventManager.Remove(EventType.SetSymbolIndex, SymbolViewChanged1);
			EventManager.Remove(EventType.SymbolChange, SymbolViewChanged);
			
			base.OnHandleDestroyed(e);
		}
	}
}
