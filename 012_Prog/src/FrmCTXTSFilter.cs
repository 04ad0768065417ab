/*
 * Hosts a tick-wise filter grid (FrmTSFilter) for one scrip token in a form that closes on Escape
 * and has Change Scrip and Customize menu items. Open windows are tracked in the shared
 * Core.FeatureMaster.TsScripsData map, keyed by token with a count and a tsfilter flag, and in the
 * global TSFilter counter. OnLoad adds or increments an entry, and OnClosing undoes it, removing
 * the entry once its count reaches zero.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Charting;
using Core;
using SDlg;

namespace Prog
{
	public class FrmCTXTSFilter : Core.WSForm
	{
		/// <summary>
		/// Releasing Escape closes the form, and every message, that one included, still goes on to
		/// the base handler.
		/// </summary>
		protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
		{
			if(m.Msg == WM_KEYUP)
			{
				System.Windows.Forms.Keys key = (System.Windows.Forms.Keys) m.WParam;
				if(key == System.Windows.Forms.Keys.Escape)
					this.Close();
			}
			return base.ProcessKeyPreview (ref m);
		}
		private ContextMenuStrip ctxMenu ;
		private FrmTSFilter mainctrl;
		private int token;
		public FrmCTXTSFilter()
		{
		}
		const int WM_KEYUP=0x0101;

		/// <summary>
		/// Args must be a boxed int for the unboxing cast; a null Args leaves token unchanged,
		/// which is zero on a new form.
		/// </summary>
		protected override void SetText()
		{
			object obj = this.Args;
			if(obj != null)
				token = (int)obj;
		}

		/// <summary>
		/// Null args gives false, and text that fails to parse gives a = 0, so the result is true;
		/// a missing map also gives true. For a mapped token, a match with this form's token gives
		/// true, more than 4 windows gives a warning and true, and otherwise the result is its
		/// tsfilter flag. For an unmapped token, the result is true with a warning once TSFilter or
		/// the map size reaches TotalBackLogTrades, and false otherwise.
		/// </summary>
		public override bool Accept(object args)
		{
			if(args == null)	return false;
			int a ;
			bool q = int.TryParse(args.ToString(), out a);
			if (Core.FeatureMaster.TsScripsData == null || a <= 0)
				return true;

			if (Core.FeatureMaster.TsScripsData.ContainsKey(a))
			{
				if (token == a)
					return true;
				if (Core.FeatureMaster.TsScripsData[a].count > 4)
				{
					DialogResult r=Core.ConfirmBox.Show(" Please Remove any windows if opened, No more Space for this window !");
					return true;
				}
				
				return Core.FeatureMaster.TsScripsData[a].tsfilter;
			}
			else if(Core.FeatureMaster.TSFilter >= Core.FeatureMaster.TotalBackLogTrades)
			{
				DialogResult r=Core.ConfirmBox.Show(" Please Remove any windows if opened, No more Space for this window !");
				return true;
			}
			else if(Core.FeatureMaster.TsScripsData.Count >= Core.FeatureMaster.TotalBackLogTrades)
			{
				DialogResult r=Core.ConfirmBox.Show(" Please Remove any windows if opened, No more Space for this window !");
				return true;
			}
			
			return false;

		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			try
			{
				if(Core.FeatureMaster.TsScripsData == null) return;

				// For an existing token, one more window shares the entry. A new token is added
				// with count 1 only while the map is below TotalBackLogTrades; at the limit the
				// user is warned and no grid is built.
				if(Core.FeatureMaster.TsScripsData.ContainsKey(token))
				{
					Core.FeatureMaster.TsScripsData[token].count++;
					Core.FeatureMaster.TsScripsData[token].tsfilter = true;
				}
				else if(Core.FeatureMaster.TsScripsData.Count < Core.FeatureMaster.TotalBackLogTrades)
				{
					Core.TBStruct t= new Core.TBStruct();
					t.tsfilter = true;
					t.count =1;
					
					Core.FeatureMaster.TsScripsData.Add(token,t);
				}
				else
				{
					DialogResult r=Core.ConfirmBox.Show(" Please Remove any windows if opened, No more Space for this window !");
					return ;

				}


				this.Text = "TICK-WISE FILTER SCRIP - "+ Symbols.Symbols.MarketName(token)+" "+ Symbols.Symbols.Name(token);

				this.mainctrl = new FrmTSFilter(token);
				this.mainctrl.ToolBarVisible=false;
				this.mainctrl.Dock = DockStyle.Fill;

				this.InitCtxMenu();
				this.mainctrl.ContextMenuStrip = ctxMenu;
				
				this.Controls.Add(this.mainctrl);

				// This increment is paired with the decrement in OnClosing.
				Core.FeatureMaster.TSFilter ++;

			}
				
			catch(Exception exx)
			{
				AppLogs.Logs.Write(exx);
			}
	
		}

		private void InitCtxMenu()
		{
			ctxMenu = new ContextMenuStrip();
			ToolStripMenuItem cs = new ToolStripMenuItem(Strings.Strings.Get("Change Scrip"));
			cs.Click += new EventHandler(cs_Click);
			int i = ctxMenu.Items.Add(cs);

			ToolStripSeparator sep = new ToolStripSeparator();
			i = ctxMenu.Items.Add(sep);
			
			cs= new CMenuItem("Customize...","Customize...",(Core.IEventSource)NullEventSource.Source);
			cs.Click +=new EventHandler(customize_Click);
			i = ctxMenu.Items.Add(cs);

		}
		private void customize_Click(object sender, EventArgs e)
		{
			this.mainctrl.tbl.Customize(this.mainctrl.tm.CustomizeTable());
			
		}
		private void cs_Click(object sender, EventArgs e)
		{
			SymbolsSelectionDialog t = SymbolsSelectionDialog.Instance(true);
			DialogResult dr = t.ShowDialog();

			if (dr == DialogResult.OK )
			{
				this.mainctrl.SymbolChanged(t.Token);
				this.Text=Strings.Strings.Get("TIME & SALES  ")+"Market " + Symbols.Symbols.Name(t.Token);
			}
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			if(Core.FeatureMaster.TsScripsData != null)
				if(Core.FeatureMaster.TsScripsData.ContainsKey(this.token))
				{
					// With two windows on one token the count is 2: closing one leaves 1 and keeps
					// the entry, and closing the second reaches 0 and removes it.
					Core.FeatureMaster.TsScripsData[token].count--;
					Core.FeatureMaster.TsScripsData[token].tsfilter= false;
					
					if (Core.FeatureMaster.TsScripsData[this.token].count <= 0)
					{
						bool p =Core.FeatureMaster.TsScripsData.Remove(this.token);
					}
					Core.FeatureMaster.TSFilter --;
				}

			base.OnClosing (e);
		}
		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FrmCTXTSFilter
			// 
			this.ClientSize = new System.Drawing.Size(284, 264);
			this.Name = "FrmCTXTSFilter";
			this.ResumeLayout(false);

		}
		#endregion
	}

}
