/*
 * Shows a SymCrossRSLevels control, built with true and with its toolbar hidden, filling a WSForm
 * window. The localized title is set in OnLoad, and an Escape key-up closes the window.
 */
using System;
using System.Windows.Forms;
using Core;

namespace Prog
{
    public class FrmSCRSLevels : WSForm
    {
        #region PreDefined
        private const int WM_KEYUP = 0x0101;
        #endregion

        #region Constructors
        public FrmSCRSLevels()
        {
        }
        #endregion

        #region Accept
        /// <summary>
        /// Returns true for any argument, null included.
        /// </summary>
        public override bool Accept(object args)
        {
            return true;
        }
        #endregion

        #region ProcessSwitchKey
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                IntPtr lPtr = m.WParam;
                // Close is called inside the preview, yet the message is still handed to the base
                // handler.
                if ((int)lPtr == (int)System.Windows.Forms.Keys.Escape)
                {
                    this.Close();
                }
            }
            return base.ProcessKeyPreview(ref m);
        }
        #endregion

        #region OnLoad
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.Text = Strings.Strings.Get("M_SYMCROSSRSLEVELS");
            SymCrossRSLevels SL = new SymCrossRSLevels(true);
            SL.Dock = DockStyle.Fill;
            SL.ToolBarVisible = false;
            this.Controls.Add(SL);
        }
        #endregion
    }
}
