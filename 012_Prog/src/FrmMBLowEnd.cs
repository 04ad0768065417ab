using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using Core;
using Data;

namespace Prog
{
	/// <summary>
	/// Market breadth dialog with one tab per broker market, refilled from Data.MB whenever the
	/// Globals.MB event fires.
	/// </summary>
	public class FrmMBLowEnd : WSForm 
	{
		private System.ComponentModel.IContainer components;
		private const int WM_KEYUP = 0x0101;
		TableLayoutPanel tlpnl;
		private Panel panel;
		private TabControl tabControl;
		private TabPage tabpage;
		int adv, dec, mid, unchg;
		private bool proceed = true;
		private Dictionary<int ,MB> mb = new Dictionary<int, MB>();
		readonly MarketBreadth m = new MarketBreadth();

		public FrmMBLowEnd()
		{
			InitializeComponent();
		}

		protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
		{
			if( m.Msg == WM_KEYUP)
			{
				IntPtr ptr = m.WParam;
				int	k= (int)ptr;

				if(k == 27)
				{
					Close();
				}
			}
			return base.ProcessKeyPreview(ref m);
		}
		
		#region Form Events
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The shared isMB flag is set while this form is open and cleared again in OnClosing.
			Data.MB.isMB = true;
			InitTab();
		}
		#endregion

		private void InitTab()
		{
			tlpnl = new TableLayoutPanel();
			tlpnl.Dock = DockStyle.Fill;
			tlpnl.RowCount = 1;
			int count = Core.UC.GetBrokerMktCount();
			tlpnl.ColumnCount = count;
            

			tabControl = new TabControl();
			tabControl.Dock = DockStyle.Fill;

			for (int i = 0; i < count; i++)
			{
				 string mktName = Core.UC.GetMarketName(Core.UC.GetBrokerMktID(i));

				tabpage = new TabPage();
				panel = new Panel();
				panel.Location = new System.Drawing.Point(4, 22);
				panel.Dock = DockStyle.Fill;
				panel.Size = new System.Drawing.Size(138, 98);
				// The values passed are the current fields, all zero on first load; real counts
				// arrive through UpdateMarkets.
				panel.Controls.Add(m.CreateMarket(mktName + " Market Breadth", adv, dec, unchg));

				tabpage.Location = new System.Drawing.Point(4, 22);
				tabpage.Name = " Market" + mktName;
				tabpage.Padding = new System.Windows.Forms.Padding(3);
				tabpage.Size = new System.Drawing.Size(138, 98);
				tabpage.Text = mktName;
				tabpage.UseVisualStyleBackColor = true;

				tabpage.Controls.Add(panel);

				tabControl.Controls.Add(tabpage);
			}
			tabControl.SelectedIndexChanged += new EventHandler(tabControl_SelectedIndexChanged);
			tabControl.Selecting += new TabControlCancelEventHandler(tabControl_Selecting);

			Controls.Add(tabControl);

			// Subscribing before the first UpdateMarkets means any update raised after this point
			// refreshes the tabs.
			EventManager.Add(Globals.MB, UpdateMB);

			tabControl.SelectedIndex = 0;

			if (InvokeRequired)
			{
				Invoke(new MethodInvoker( UpdateMarkets));
			}
			else
			{
				UpdateMarkets();
			}
		}

		/// <summary>
		/// The event may arrive off the UI thread, so the rebuild is marshalled with Invoke.
		/// </summary>
		void UpdateMB(object obj)
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker( DownloadMBFile));
			}
			else
			{
				DownloadMBFile();
			}
		}

		private void tabControl_Selecting(object sender, TabControlCancelEventArgs e)
		{
			// SelectedIndex is still the old tab here, so the active-market check runs against the
			// tab being left.
			int scriptsxchnageid = Core.UC.GetBrokerMktID(tabControl.SelectedIndex);
			if (!(Core.UC.IsActiveMarket(scriptsxchnageid)))
			{
				string marketname = Core.UC.GetMarketName(scriptsxchnageid);
				string message = Strings.Strings.Get("O_TOS_138") + "'" + marketname + "'" + Strings.Strings.Get("S_UNAVAIL_START");
                ConfirmBox.Show(message);
				e.Cancel = true;
				return;
			}
		}

		#region User Defined Methods

		void Start()
		{
			while (proceed)
			{
				if (InvokeRequired)
				{
					Invoke(new MethodInvoker(DownloadMBFile));
				}
				else
					DownloadMBFile();

				DelayUpdate();
			}
		}

		private static void DelayUpdate()
		{
			// Only entitlements up to UserDiamond wait 15 seconds between rounds; higher ones loop
			// with no delay.
			if (LoginManager.Entitlement <= FeatureMaster.UserDiamond)
				Thread.Sleep(15000);
		}

		#endregion

		public override  bool Accept(object args)
		{
			return true;
		}
		protected override void SetText()
		{
			Text=Strings.Strings.Get("S_MB_0004");
		}
		#region Download MB File

		void DownloadMBFile()
		{
			// A fresh dictionary replaces the old one, so markets missing from this round lose
			// their values.
			mb = new Dictionary<int, MB>();
			try
			{
				foreach (var list in Data.MB.GetMBValues)
				{
					int scriptMktID = 0;
					// Keys other than 'C' and 'B' map to market ID 0.
					switch (list.Key)
					{
						case 'C':
							scriptMktID = 1;
							break;
						case 'B':
							scriptMktID = 2;
							break;
					}

					var dict = list.Value;

					int adv = 0, dec = 0, unc = 0;
					foreach(var data in dict.Values)
					{
						// For each level the last matching entry wins, so duplicates overwrite
						// earlier points.
						if (data.Level == 'A')
						{
							adv = data.point;
						}
						else if (data.Level == 'D')
						{
							dec = data.point;
						}
						else if (data.Level == 'U')
						{
							unc = data.point;
						}
					}

					// Only the first entry per market ID is kept, so a second key mapping to 0 is
					// dropped.
					if (!mb.ContainsKey(scriptMktID))
						mb.Add(scriptMktID, new MB(adv, dec) { unchanged = unc });
				}
			}
			catch
			{   }

			if (InvokeRequired)
				Invoke(new MethodInvoker(UpdateMarkets));
			else
				UpdateMarkets();
		}

		#endregion
		#region declaration checking event handlers

		private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Counts are reset so a tab with no data does not show the previous tab's numbers.
			adv = dec = unchg = 0;
			UpdateMarkets();
		}

		private void UpdateMarkets()
		{
			if (mb == null) return;

			try
			{
				int sel = tabControl.SelectedIndex;

				mid = Core.UC.GetBrokerMktID(sel);

				// Markets absent from the latest data leave the display unchanged.
				if (!mb.ContainsKey(mid))
					return;

				adv = mb[mid].advanced;
				dec = mb[mid].declined;
				unchg = mb[mid].unchanged;
				m.SetValue(sel, adv, dec, unchg);
			}
			catch (Exception ex)
			{
				AppLogs.Logs.Write(ex);
			}
		}


		#region MB New

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// Unsubscribing first stops UpdateMB running against controls that are about to be
			// cleared.
			EventManager.Remove(Globals.MB, UpdateMB);
			
			Data.MB.isMB = false;
			Controls.Clear();
			// Setting this ends the Start loop after its current round.
			proceed = false;
			base.OnClosing(e);
		}


		#endregion

		#endregion

		#region Windows Form Designer generated code

		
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

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FrmMBLowEnd
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 79);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "FrmMBLowEnd";
			this.Text = "FrmMBLowEnd";
			this.ResumeLayout(false);

		}
		#endregion
	}


	public class MB
	{
		public int advanced; 
		public int declined; 
		public int unchanged;

		public MB(int adv, int dec)
		{
			advanced = adv;
			declined = dec;
		}
	}

}
