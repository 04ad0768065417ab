/*
 * Shows an options calculator in a fixed-size window, with a search panel in a 34-pixel top row
 * and the calculator filling the row below. An integer passed in Args becomes the symbol token.
 * OnLoad sets the title and creates both controls. OnShown fills the search panel from that
 * token's symbol data, or uses defaults when the token is zero, and only then adds the calculator.
 * Releasing Escape closes the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Core;
using Controls;

namespace Prog
{
	public class FrmOptionsCalculator : WSForm
	{
		private const int WM_KEYUP = 0x0101;
		private System.ComponentModel.IContainer components;
		private CTableLayoutPanel tblPanel;

		private OptionsCalculator oc;
		private SearchPanelUC searchpanel;
		private int token;
		private string xch="";
		private string seg="";
		private string name = "";
		private string inst = "";
		private string expiry = "";
		private string optype = "";
		private string strike = "";

		public FrmOptionsCalculator()
		{
			InitializeComponent();
		}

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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.tblPanel = new CTableLayoutPanel();

            this.SuspendLayout();

            this.tblPanel.ColumnCount = 1;
            this.tblPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblPanel.Dock = DockStyle.Fill;
            this.tblPanel.Location = new System.Drawing.Point(0, 0);
            this.tblPanel.Name = "tblPanel";
            this.tblPanel.RowCount = 2;
            this.tblPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.tblPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblPanel.Size = new System.Drawing.Size(676, 272);
            this.tblPanel.TabIndex = 1;
            // 
            // FrmOptionsCalculator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(676, 272);
            this.Controls.Add(this.tblPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOptionsCalculator";
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Text = "FrmOptionsCalculator";

            this.ResumeLayout(false);
        }

		#endregion 
		
		protected override void SetText()
		{
			object o = Args;
			if(o != null)
			{
                // The cast throws if Args holds anything other than a boxed int.
                token = (int)o;
            }
		}
        
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
			if( m.Msg == WM_KEYUP)
			{
				IntPtr ptr = m.WParam;
				int	k= (int)ptr;

				// 27 is the Escape key code. The check runs on key-up, and the base handler still
				// runs afterwards.
				if(k == 27)
				{
					Close();
				}
			}
			return base.ProcessKeyPreview(ref m);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			if(token != 0)  
			{
                // The title pairs the market of this token with the ticker of its underlying
                // token.
                int token2 = Symbols.Symbols.UnderLyingToken(token).ToInt();
                Text = String.Join("", new string[]{
                                       Strings.Strings.Get("S_TOS_015"),
                                       ":", 
                                       Symbols.Symbols.MarketName(token), 
                                       " - ", 
                                       Symbols.Symbols.Ticker(token2)});
            }
            else
			{
				Text = Strings.Strings.Get("S_TOS_015");
			}

            searchpanel = new SearchPanelUC(false);
            tblPanel.Controls.Add(searchpanel, 0, 0);

			// The calculator is created here but is placed in the layout only in OnShown, after
			// the search panel has its values.
			oc = new OptionsCalculator(token, true);
            oc.Dock = DockStyle.Fill;
		}

		private void SetSerarchPanelVal()
		{
			// Only tokens in the "OP" series fill these fields. Otherwise they stay empty strings,
			// and OnShown still passes them when the token is nonzero.
			if((Symbols.Symbols.Series(token) =="OP"))
			{
				switch(Symbols.Symbols.AssetClass(token))
				{
					case "BF":
						seg = "CommodityOption";
						break;
					case "TF": 
						seg = "CurrencyOption"; 
						break; 
					case "IF": 
						seg = "Contract_Currency";
						break;
					default: 
						seg = "CommodityOption";
						break;
				}

				int instrumentype  = Symbols.Symbols.InstrumentType(token);
				inst = Symbols.Symbols.insname(instrumentype);
				xch = Symbols.Symbols.MarketName(token);
				name =  Symbols.Symbols.Ticker(token);
				expiry=Symbols.Symbols.ExpDate(token);

				// When OPType is "OP", optype and strike keep their empty defaults.
				if(Symbols.Symbols.OPType(token) != "OP")
				{
					optype = Symbols.Symbols.OPType(token);
					strike = Symbols.Symbols.StrikePrice(token);
				}
			}
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);

			SetSerarchPanelVal();

			if(token!=0)
			{
				searchpanel.SetOptCalFromRightClick(xch, seg, name, inst, expiry,optype,strike);
			}
			else
			{
				searchpanel.SetDefaultOptCal();
			}

            tblPanel.Controls.Add(oc, 0, 1);
		}
	}
}
