/*
 * Wraps a FrmMarketBreadth control, with its toolbar hidden and docked to fill, in a WSForm window
 * with a localized title. The parameterless constructor keeps the default placement unless Args is
 * already set. The string constructor pins a 380-wide window to the bottom-right of its screen.
 * Both close the window on an Escape key-up.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Core;

namespace Prog
{
    public class FrmMktBreadth : WSForm
    {
        #region PreDefined
        private const int WM_KEYUP = 0x0101;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Variables
        /// <summary>
        /// Created in both constructors and held in Controls, so the base dispose releases it along
        /// with the form.
        /// </summary>
        private readonly FrmMarketBreadth MKT;
        #endregion

        #region Constructors
        public FrmMktBreadth()
        {
            // Args is read before InitializeComponent runs; when it is non-null, the window is
            // placed manually at (250, 450).
            object[] args = (object[])this.Args;
            if (args != null)
            {
                this.StartPosition = FormStartPosition.Manual;
                this.Location = new Point(250, 450);
            }

            InitializeComponent();
            this.Text = Strings.Strings.Get("M_MARKETBREADTH");

            MKT = new FrmMarketBreadth();
            MKT.ToolBarVisible = false;
            MKT.Dock = DockStyle.Fill;
            this.Controls.Add(MKT);
        }

        public FrmMktBreadth(string navigationbar)
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.Manual;
            this.Width = 380;
            // Location uses the width of 380 and the height the form has before Height becomes
            // 240. On a 1920-wide screen, the left edge lands at 1920 - 380 = 1540.
            Rectangle screen = Screen.GetBounds(this);
            this.Location = new Point(screen.Width - (this.Size.Width), screen.Height - (this.Size.Height));
            this.Height = 240;
            this.Text = Strings.Strings.Get("M_MARKETBREADTH");
            MKT = new FrmMarketBreadth();
            MKT.ToolBarVisible = false;
            MKT.Dock = DockStyle.Fill;
            this.Controls.Add(MKT);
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
            this.Text = "FrmMktBreadth";
        }
        #endregion

        #region Accept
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
                if ((int)lPtr == (int)System.Windows.Forms.Keys.Escape)
                {
                    this.Close();
                }
            }
            return base.ProcessKeyPreview(ref m);
        }
        #endregion
    }
}
