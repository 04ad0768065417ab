/*
 * Shows a FundamentalInfo control for one token. SetText stores the token from Args, and OnLoad
 * builds the docked control from that stored value, so the token has to be in place before load;
 * otherwise the control gets 0. Releasing Escape closes the form.
 */
using System;
using System.Drawing;
using Core.Table;
using Core;
using System.ComponentModel;
using System.Windows.Forms;
using Strings;

namespace Controls
{
    public class FrmFundamentalInfo : WSForm
    {
        FundamentalInfo ci;
        int token;
        const int WM_KEYUP = 0x0101;

        private System.ComponentModel.IContainer components;

        public FrmFundamentalInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Args must be null or a boxed int, because any other type makes the cast throw. When Args
        /// is null, token keeps its current value, which is 0 on a new form.
        /// </summary>
        protected override void SetText()
        {
            object o = Args;
            if (o != null)
                token = (int)o;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ci = new FundamentalInfo(token);
            ci.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Text = Strings.Strings.Get("Fundametal Summary");
            this.Controls.Add(ci);
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                if (m.WParam.ToInt32() == (int)Keys.Escape)
                {
                    this.Close();
                }
            }
            return base.ProcessKeyPreview(ref m);
        }

        public override bool Accept(object args)
        {
            return true;
        }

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Fundamental Info";
        }
    }
}
