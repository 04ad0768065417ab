/*
 * Shows a detail view for one symbol token and keeps a shared open-window count in
 * Core.FeatureMaster.RSCount, raised in OnLoad and lowered in OnClosed. SetText parses the token
 * from Args, and OnLoad builds the RSI control and the caption from it. Accept checks that count
 * against TotalDetailQuote before it compares tokens.
 */
using System;
using System.Windows.Forms;

namespace Prog
{
	public class FrmSymRS: Core.WSForm
	{
		private const int WM_KEYUP = 0x0101;
		private RSI rs;
		private int token;

		private System.ComponentModel.Container components = null;

		public FrmSymRS()
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			rs = new RSI(token);
			rs.Dock = DockStyle.Fill;
			rs.ToolBarVisible = false;
			Core.FeatureMaster.RSCount++;
			Text = Strings.Strings.Get("Res_48") + "-" + Symbols.Symbols.MarketName(token) + "-" + Symbols.Symbols.Name(token);
			Controls.Add(rs);
		}

		protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
		{
			if(m.Msg == WM_KEYUP)
			{
				IntPtr m_WParam = m.WParam;
				if((int)m_WParam == 27)
					Close();
			}
			return base.ProcessKeyPreview(ref m);
		}

		protected override void OnClosed(EventArgs e)
		{
			Core.FeatureMaster.RSCount --;
			base.OnClosed(e);
		}

		protected override void SetText()
		{
			object args = this.Args;
			if(args == null)
			{
				return;
			}

			// Args is parsed through its text, so a non-numeric value leaves token at 0.
			int parsed; bool ok = int.TryParse(args.ToString(), out parsed); if (ok) token = parsed;	
		}

		public override bool Accept(object args)
		{
			// When the limit is reached, Accept shows the message box and returns true without
			// looking at args.
			if(Core.FeatureMaster.RSCount >= Core.FeatureMaster.TotalDetailQuote)
			{
				System.Windows.Forms.DialogResult dlg = Core.ConfirmBox.Show("Your current plan allows maximum 10 Detailed windows; please close any one or more existing Detailed windows to place a new request.");
				return true;
			}
			if(args == null)
				return false;
			// args must be a boxed int here; a string or any other type makes the unboxing cast
			// throw.
			return token == (int)args;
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Text = "FrmSymRS";
		}
	}
}
