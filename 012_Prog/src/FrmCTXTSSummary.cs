using System;
using System.Windows.Forms;
using Core;

namespace Prog
{
    /// <summary>
    /// The window of the time-and-sales summary: it hosts a TSSummary for the token given as its
    /// Args, and the summary sets the window's caption through Settext when the symbol changes.
    /// </summary>
    public class FrmCTXTSSummary : WSForm
    {
        private int _token;

        public string Settext
        {
            get { return Text; }
            set { Text = value; }
        }

        protected override void SetText()
        {
            base.SetText();
            if (Args == null) return;
            // A non-numeric Args leaves _token at 0, and the summary stays empty.
            Int32.TryParse(Args.ToString(), out _token);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            TSSummary view = new TSSummary(_token, this);
            view.Dock = DockStyle.Fill;
            Controls.Add(view);
        }
    }
}
