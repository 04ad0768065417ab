/*
 * Embeds a FrmSectors control, docked to fill, in a WSForm window. The localized title replaces
 * the designer one right after InitializeComponent runs. The form overrides no key handling of its
 * own.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Charting;
using Core;

namespace Prog
{
    public class Frmsec: WSForm
    {
        #region PreDefined
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Variables
        private readonly FrmSectors SEC;
        #endregion

        #region Constructors
        public Frmsec()
        {
            InitializeComponent();
            this.Text = Strings.Strings.Get("M_MKTSECTOR");
            SEC = new FrmSectors();
            SEC.Dock = DockStyle.Fill;
            this.Controls.Add(SEC);
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer container, then lets the base dispose the form and the FrmSectors
        /// child held in its Controls.
        /// </summary>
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
            this.Text = "Frmsec";
        }
        #endregion

        #region Accept
        public override bool Accept(object args)
        {
            return true;
        }
        #endregion
    }
}
