/*
 * Shows a MyPortfolio control filling the whole window, titled with a localized string followed by
 * Req.Action.
 */
using System;
using System.Windows.Forms;
using Core;
using Strings;
namespace Prog
{
    public class FrmMyPortfolio : WSForm
    {
        #region Data Members
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private readonly MyPortfolio p;
        #endregion
        
        #region Constructor
        public FrmMyPortfolio()
        {
            InitializeComponent();
            // Set after InitializeComponent so it replaces the designer's placeholder title.
            this.Text = Strings.Strings.Get(Sys.MyPortfolioMsg1) + Req.Action;
            p = new MyPortfolio();
            p.Dock = DockStyle.Fill;
            this.Controls.Add(p);
        }
        #endregion

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region User Methods
        #region WinForm generated
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "EODFrmPortfolio";
        }
        #endregion

        /// <summary>
        /// Accepts any argument, including null, without inspecting it.
        /// </summary>
        public override bool Accept(object args)
        {
            return true;
        }
        #endregion
    }
}
