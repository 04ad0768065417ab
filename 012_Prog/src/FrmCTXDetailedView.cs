/*
 * Shows a CtxDetailedView for one numeric token in a form captioned with the market and symbol
 * names, and closes on an Escape key-up. SetText parses the token from Args. OnLoad builds the
 * view, sets the caption and docks the view to fill the form, so the token must be parsed before
 * load or both use 0. Accept reports whether this form shows the requested token. Once the
 * detail-quote count reaches its total, it shows a warning and answers true.
 */
using System;
using System.Windows.Forms;
using Core;

namespace Prog
{
    public class FrmCTXDetailedView : WSForm
    {
        private const int WM_KEYUP = 0x0101;
        private int token;
        private System.ComponentModel.IContainer components;
        public FrmCTXDetailedView()
        {
            InitializeComponent();
        }
       
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if(m.Msg == WM_KEYUP)
            {
                if(m.WParam.ToInt32()==((int)System.Windows.Forms.Keys.Escape))
                {
                    this.Close();
                }
            }
            // The key message still goes on to the base preview after Close is requested.
            return base.ProcessKeyPreview(ref m);
        }
        protected override void SetText()
        {
            base.SetText();
            if (Args == null) return;
            // On a failed parse the token becomes 0, and both the view and the caption use that.
            Int32.TryParse(Args.ToString(), out token);
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            CtxDetailedView view = new CtxDetailedView(token, this);
            view.Dock = DockStyle.Fill;
            SetCaption();
            
            Controls.Add(view);
        }

        private void SetCaption()
        {
            // The caption takes the form "<label>: <market>:<name>", with the label looked up
            // under the "detailedView" key.
            string caption = Strings.Strings.Get("detailedView") + ": ";
            caption = caption + Symbols.Symbols.MarketName(token) + ":";

            caption  = caption + Symbols.Symbols.Name(token);
            
            this.Text = caption;
        }

        public override bool Accept(object args)
        {
            if(FeatureMaster.DQCount >= FeatureMaster.TotalDetailQuote)
            {
                DialogResult result = ConfirmBox.Show("detailViewWarning");
                return true;
            }
            if (args == null) return false;
            // args is unboxed as Int32, so a value of any other type makes the cast throw.
            return token == (Int32)args;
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

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FrmCTXDetailedView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 360);
            this.Name = "FrmCTXDetailedView";
            this.Text = "FrmCTXDetailedView";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
