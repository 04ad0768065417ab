/*
 * Fixed-size window without minimize or maximize buttons that hosts a DwdResearchRpt control and
 * closes when Escape is released. The constructor sets the caption after InitializeComponent, so
 * it replaces the designer text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Core;

namespace Prog
{
    public class FrmDwdReseachRpt : WSForm
    {
        /// <summary>
        /// Windows message number for a key release (0x0101).
        /// </summary>
        const int WM_KEYUP = 257;

        public FrmDwdReseachRpt()
        {
            InitializeComponent();
            this.Text = "DW Research Report";
            DwdResearchRpt rpt = new DwdResearchRpt();
            this.Controls.Add(rpt);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmDwdReseachRpt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(175, 169);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDwdReseachRpt";
            this.Text = "FrmDwdReseachRpt";
            this.ResumeLayout(false);

        }

        #endregion

        IContainer components;

        /// <summary>
        /// Returns true for every argument.
        /// </summary>
        public override bool Accept(object args)
        {
            return true;
        }

        /// <summary>
        /// Key preview sees key messages meant for child controls, so Escape closes the window
        /// wherever focus is. The message is still passed on to the base class.
        /// </summary>
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == FrmDwdReseachRpt.WM_KEYUP)
            {
                IntPtr k = m.WParam;
                if (k.ToInt32() == (int)System.Windows.Forms.Keys.Escape)
                {
                    Close();
                }
            }
            return base.ProcessKeyPreview(ref m);
        }
    }
}
