/*
 * Hosts a LiveScanSymList control in a WSForm window. The constructor only applies designer
 * defaults, and OnLoad builds the list, docks it to fill the window and sets a localized title. A
 * key-up of Escape closes the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Core;

namespace Prog
{
    public class FrmLiveScanSymList: WSForm
    {
        #region PreDefined
        /// <summary>
        /// Windows key-up message code, compared against each previewed message.
        /// </summary>
        private const int WM_KEYUP = 0x0101;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructors
        public FrmLiveScanSymList()
        {
            InitializeComponent();
        }
        #endregion

        #region OnLoad
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LiveScanSymList LSSL = new LiveScanSymList();
            LSSL.Dock = DockStyle.Fill;
            // Overwrites the designer title set in InitializeComponent, so this localized text is
            // the title shown.
            this.Text = Strings.Strings.Get("M_LIVESCANSYMLIST");
            this.Controls.Add(LSSL);
        }
        #endregion

        #region ProcessSwitchKey
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                IntPtr lPtr = m.WParam;
                // WParam carries the virtual-key code, so Escape is matched by comparing it to the
                // Keys value; the message still goes on to the base handler afterwards.
                if ((int)lPtr == (int)System.Windows.Forms.Keys.Escape)
                {
                    this.Close();
                }
            }
            return base.ProcessKeyPreview(ref m);
        }
        #endregion

        #region Accept
        public override bool Accept(object args)
        {
            return true;
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component_Designer
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmSectors";
        }
        #endregion
    }
}
