/*
 * Hosts a CTXContractInfo control for one numeric token in a form that closes when Escape is
 * released. SetText parses the token from Args, and OnLoad passes it to the control, so _token
 * stays 0 unless Args was parsed before load. Accept reports whether this form already shows the
 * requested token. Once the detail-quote count reaches its total, it instead shows a warning and
 * answers true.
 */
using Core;
using System;
using System.Windows.Forms;


namespace Prog
{
    public class FrmCTXContractInfo : WSForm
    {
        /// <summary>
        /// 257 is the Windows key-up message, the same value FrmCTXDetailedView writes as 0x0101.
        /// </summary>
        private const int WM_KEYUP = 257;
        private System.ComponentModel.IContainer components;
        private int _token;

        public FrmCTXContractInfo()
        {
            InitializeComponent();
        }
        #region Private Methods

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
            this.Text = "FrmCTXContractInfo";
        }
        #endregion

        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                if (m.WParam.ToInt32() == ((int)System.Windows.Forms.Keys.Escape))
                {
                    this.Close();
                }
            }
            return base.ProcessKeyPreview(ref m);
        }

        protected override void SetText()
        {
            base.SetText();

            if (Args == null) return;
            // TryParse writes 0 when the text of Args is not an integer, so the control then gets
            // token 0.
            Int32.TryParse(Args.ToString(), out _token);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            CTXContractInfo view = new CTXContractInfo(_token, this);
            view.Dock = DockStyle.Fill;
            Controls.Add(view);

        }

        private void SetCaption()
        {
            string caption = Strings.Strings.Get("detailedView") + ": ";
            caption = caption + Symbols.Symbols.MarketName(_token) + ":";

            caption = caption + Symbols.Symbols.Name(_token);

            this.Text = caption;
        }

        public override bool Accept(object args)
        {
            if (FeatureMaster.DQCount >= FeatureMaster.TotalDetailQuote)
            {
                DialogResult result = ConfirmBox.Show("detailViewWarning");
                return true;
            }
            if (args == null) return false;
            // args is unboxed as Int32, so it must be a boxed int or the cast throws.
            return _token == (Int32)args;
        }
    }
}
