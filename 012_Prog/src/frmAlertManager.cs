/*
 * Hosts an alert-management control in a WSForm window. On load it builds a
 * Prog.Alertmanager.FrmAlertManager that fills the window, it closes when Escape is released, and
 * it localizes its caption and the hosted control's toolbar and menu labels through string keys.
 */
using System;
using System.Windows.Forms;
using Core;
using Prog.Alertmanager;

namespace Prog
{
    sealed class FrmAlertManager : WSForm
    {
        /// <summary>
        /// Windows message code for a key release, so Escape acts on release rather than on press.
        /// </summary>
        private const int WM_KEYUP = 0x101;
        private Prog.Alertmanager.FrmAlertManager mainCrtl;

        #region Methods

        #region Overrides

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            BuildControls();
        }
        public override bool Accept(object args)
        {
            return true;
        }
        /// <summary>
        /// After Close runs for Escape, the message still goes on to the base preview so its normal
        /// handling continues.
        /// </summary>
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                IntPtr wparam = m.WParam;
                switch (wparam.ToInt32())
                {
                    case (int)System.Windows.Forms.Keys.Escape:
                        Close();
                        break;
                }
            }
            return base.ProcessKeyPreview(ref m);
        }

        #endregion

        #region Private Methods

        private void BuildControls()
        {
            // The hosted control is created only here, during OnLoad, so mainCrtl stays null until
            // the form loads.
            mainCrtl = new Prog.Alertmanager.FrmAlertManager();
            mainCrtl.Dock = DockStyle.Fill;
            Controls.Add(mainCrtl);
        }

        #endregion

        #endregion

        #region Overidden Methods

        protected override void SetText()
        {
            base.SetText();
            this.Text = Strings.Strings.Get("TSC202");
            // SetText can run before OnLoad builds the hosted control, so the caption is still set
            // but the label updates are skipped while mainCrtl is null.
            if (mainCrtl == null)
                {
                    return;
                }
            // Each toolbar button and its matching menu item use the same key, so an action shows
            // the same text in both places.
            mainCrtl.toolStripSetAlert.Text = Strings.Strings.Get("TSC1765");
            mainCrtl.toolStripEdit.Text = Strings.Strings.Get("TSC1770");
            mainCrtl.toolStripDelete.Text = Strings.Strings.Get("TSC1775");
            mainCrtl.toolStripReactivate.Text = Strings.Strings.Get("TSC1780");
            mainCrtl.toolStripPurge.Text = Strings.Strings.Get("TSC1785");
            mainCrtl.setAlertToolStripMenuItem.Text = Strings.Strings.Get("TSC1765");
            mainCrtl.editAlertToolStripMenuItem.Text = Strings.Strings.Get("TSC1770");
            mainCrtl.deleteAlertToolStripMenuItem.Text = Strings.Strings.Get("TSC1775");
            mainCrtl.reactivateAlertToolStripMenuItem.Text = Strings.Strings.Get("TSC1780");
            mainCrtl.purgeAlertsToolStripMenuItem.Text = Strings.Strings.Get("TSC1785");

        }

        #endregion

        #region Inherited Methods
        /// <summary>
        /// Like the object overload, this accepts every event source unconditionally.
        /// </summary>
        public override bool Accept(IEventSource eventSrc)
        {
            return true;
        }
        #endregion
    }
}
