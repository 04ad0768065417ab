/*
 * Window that hosts a MarketDynamics control, which it builds in OnLoad rather than in the empty
 * constructor. The control fills the window, and the client width is set to 550. The caption comes
 * from the language pack, Escape released anywhere closes the window, and the control is disposed
 * when the form closes.
 */
using System;
using System.Security.Permissions;
using System.Windows.Forms;

using Core;

namespace Prog
{
    public class FrmMarketDynamics : WSForm
    {
        /// <summary>
        /// Windows message number for a key release (0x0101).
        /// </summary>
        const int WM_KEYUP = 257;
        
        MarketDynamics mainctrl;
        public FrmMarketDynamics()
        {            
        }

        protected override void SetText()
        {
            this.Text = Strings.Strings.Get(CynerelLangPackConstants.STR_REF1154);
        }

        /// <summary>
        /// Previews key messages from child controls, so Escape closes the window from any focused
        /// control. Every message still goes on to the base class.
        /// </summary>
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == FrmMarketDynamics.WM_KEYUP)
            {
                IntPtr k = m.WParam;
                if (k.ToInt32() == (int)System.Windows.Forms.Keys.Escape)
                {
                    Close();
                }
            }
            return base.ProcessKeyPreview(ref m);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);            
            BuildControls();
        }

        /// <summary>
        /// The control is docked to fill, so the width set here also sets the width of the control.
        /// </summary>
        void BuildControls()
        {
            mainctrl = new MarketDynamics();
            mainctrl.Dock = DockStyle.Fill;
            mainctrl.RightToLeft = RightToLeft.Inherit;
            // The height is kept as the base form and layout set it. Only the width of 550 is
            // fixed here.
            this.ClientSize = new System.Drawing.Size(550, this.ClientSize.Height);            
            this.Controls.Add(mainctrl);            
        }

        /// <summary>
        /// Returns true for every argument.
        /// </summary>
        public override bool Accept(object args)
        {
            return true;            
        }

        /// <summary>
        /// mainctrl is only assigned in BuildControls, which OnLoad calls before the form can
        /// close.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            mainctrl.Dispose();
            base.OnFormClosed(e);
        }

    }
}
