/*
 * Shows historical prices for one symbol token in a form that fills itself with an FnOWSHis
 * control. The token comes from the form's Args and is set in SetText, and OnLoad then builds the
 * control and the title from it. Releasing Escape closes the form.
 */
using System;
using System.Windows.Forms;

using Core;
using Symbols;

namespace Prog
{
	/// <summary>
	/// Summary description for FrmParam.
	/// </summary>
	public class FrmFnOWSHis : Core.WSForm
	{
		const int WM_KEYUP = 0x101;
		FnOWSHis FNOHIS;
		int tok;

		private System.ComponentModel.IContainer components;

		public FrmFnOWSHis()
		{
			InitializeComponent();
		}

		protected override void SetText()
		{
			base.SetText();

			// If there are no arguments, or the first one does not parse as an integer, tok is 0.
			object[] arr = this.Args as object[];
			if (arr == null)
			{
				tok = 0;
				return;
			}

			bool ret = int.TryParse(Convert.ToString(arr[0]), out tok);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			FNOHIS = new FnOWSHis(tok);
			this.Text = ("Historical Prices - [" + Symbols.Symbols.MarketName(tok) + "- " + Symbols.Symbols.Ticker(tok));
			
			FNOHIS.Dock = DockStyle.Fill;
			this.Controls.Add(FNOHIS);
		}


		public override bool Accept(object args)
		{
			return true;
		}

		public override bool Accept(Core.IEventSource src)
		{
			return true;
		}
		/// <summary>
		/// Acts on key-up (0x101) so that the Escape press is complete before Close runs; every
		/// message still goes to the base handler.
		/// </summary>
		protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
		{
			if(m.Msg == WM_KEYUP)
			{
				switch (m.WParam.ToInt32())
				{
					case (int)System.Windows.Forms.Keys.Escape:
						Close();
						break;
				}
			}

			return base.ProcessKeyPreview(ref m);
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.Text = "Historical Prices";
		}
	}

	/// <summary>
	/// 
	/// </summary>
	internal sealed class TrendData
	{
		/// <summary>
		/// Stores the arguments as they are given, with no validation or conversion.
		/// </summary>
		public TrendData(int to, string lt, string cp, double tovol, string ti, int c, int da, double pr, string oic)
		{
			token = to;
			ltPrice = lt;
			chgPer = cp;
			totalvalue =tovol;
			time = ti;
			con =c;
			day = da;
			price=pr;
			oichgPer=oic;
		}

		public string chgPer;
		public string oichgPer;
		public double price;
		public double totalvalue;
		public string time;
		public string ltPrice;
		public int con;
		public int token;
		public int day;
	}
}
