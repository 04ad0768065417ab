/*
 * Dialog that hosts a PFAlert editor control filling the whole window. Each constructor builds the
 * PFAlert in a different starting state: empty, preset to a token and portfolio, or loaded from an
 * existing Alert. It then sets the title from localized strings and symbol names, and only after
 * that calls Init, which sizes the form and adds the control. In edit mode the portfolio, symbol
 * and type controls are disabled, so those cannot be changed here.
 */
using System;
using System.Windows.Forms;
using Core;
using ExData;
using Strings;
using Symbols;

namespace Controls
{
    public partial class FrmPFAlert : WSForm
    {
        private PFAlert pfa;

        #region Constructors
        public FrmPFAlert()
		{
			// Auto Generated Code
			InitializeComponent();
			
			// Custom Code
			// Form Title
			this.Text = Strings.Strings.Get("MnuPFAlert");
			pfa = new PFAlert();
			Init();
		}

		public FrmPFAlert(int tok, String pname)
		{
			// Auto Generated Code
			InitializeComponent();
			
			// Custom Code
			// Form Title
			this.Text = Strings.Strings.Get("MnuPFAlert") + "- " + Symbols.Symbols.MarketName(tok) + " : " + Symbols.Symbols.Name(tok);
			pfa = new PFAlert(tok);
			// The portfolio is preselected by its name; the token is set on the control directly
			// as well as shown as text in txtSymbol.
			pfa.cboPortfolio.SelectedItem = pname;
			pfa.txtSymbol.Text = PortfolioManagement.FrameScripToken(tok);
			pfa.token = tok;
			Init();
		}
		
		public FrmPFAlert(Alert a, bool IsEdit)
		{
			// Auto Generated Code
			InitializeComponent();
			
			// Custom Code
			// Form Title
			pfa = new PFAlert(a);
			pfa.IsEdit = IsEdit;
			if(IsEdit)
			{
				this.Text = Strings.Strings.Get("StrEAlert") + "- " + Symbols.Symbols.MarketName(a.Token) + " : " + Symbols.Symbols.Name(a.Token);
				pfa.cboPortfolio.Enabled = false;
				pfa.txtSymbol.Enabled = false;
				pfa.btnChooseSymbol.Enabled = false;
				pfa.cboType.Enabled = false;
			}
			else
				this.Text = Strings.Strings.Get("MnuPFAlert") + "- " + Symbols.Symbols.MarketName(a.Token) + " : " + Symbols.Symbols.Name(a.Token);
			Init();
		}
		#endregion Constructors
		
		#region Private Methods
		/// <summary>
		/// Must run after pfa is assigned, since it docks and adds that control; the fixed 530x235
		/// size replaces the designer's client size.
		/// </summary>
		private void Init()
		{
			pfa.Dock = DockStyle.Fill;
			this.Width = 530;
			this.Height = 235;
			this.Controls.Add(pfa);
		}
		#endregion Private Methods

		#region Public Methods
		/// <summary>
		/// Always accepts, so nothing here blocks the form from closing.
		/// </summary>
		public override bool Accept(object args)
        {
        	// Add your own form closing code.
            return true;
        }
		#endregion Public Methods
    }
}
