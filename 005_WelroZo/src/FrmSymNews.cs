/*
 * Hosts a news control for one symbol token in a window. The token comes from the form's Args and
 * is parsed in SetText. OnLoad relies on that token already being set. It then builds the title
 * and fills the form with a SymNews control for that token.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Core;

namespace WelroZo
{
    public class FrmSymNews : WSForm
    {
        private const int WM_KEYUP = 0x0101;

        private IContainer components;

        private SymNews sn;
        private int tok;

        public FrmSymNews()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "DJ News";
        }
        protected override bool ProcessKeyPreview(ref Message m)
        {
            // Escape closes the window on key release, and the message is still passed on to the
            // base handler afterwards.
            if (m.Msg == WM_KEYUP)
            {
                if ((int)m.WParam == (int)Keys.Escape)
                {
                    CloseWindow();
                }
            }
            return base.ProcessKeyPreview(ref m);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // A zero, negative or unparsed token leaves the form without a news control.
            if (tok <= 0)
            {
                return;
            }

            sn = new SymNews(tok);
            string text = Strings.Strings.Get("str_news") + "  " +
            Symbols.Symbols.MarketName(tok) + "  " +
            "( " + Symbols.Symbols.Name(tok);

            this.Text = text;
            sn.Dock = DockStyle.Fill;
            this.Controls.Add(sn);
        }

        public override bool Accept(object args)
        {
            return true;
        }

        protected override void SetText()
        {
            if (base.Args != null)
            {
                // If Args cannot be parsed, TryParse sets tok to zero, so OnLoad adds nothing.
                int.TryParse(base.Args.ToString(), out tok);
            }
            base.SetText();
        }
    }
}
