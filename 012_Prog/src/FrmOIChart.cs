/*
 * Hosts an open-interest chart in a workspace window. SetText unpacks the window's Args into
 * fields, and OnLoad builds the caption and an OptChart from those fields, so SetText must run
 * before the form loads. Releasing Escape closes the window.
 */
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using Core;
using Strings;

namespace Prog
{
    public class FrmOIChart : WSForm
    {
        private const int WM_KEYUP = 0x0101;

        private string oname;
        private int optn;
        private int otok;
        private List<int> seltab;
        private bool isoichg;
        private string expdt;

        private System.ComponentModel.IContainer components = null;

        public FrmOIChart()
        {
        }

        protected override void SetText()
        {
            // Args must be an object[] holding at least five items: a token, an int, a name, a
            // List<int> of selections and an expiry string. If Args is null or has fewer items,
            // the fields keep their old values; an item of the wrong type throws
            // InvalidCastException.
            var arg = (object[])base.Args;

            if (arg == null)
            {
                return;
            }

            if (arg.Length < 5)
            {
                return;
            }


            otok = (int)arg[0];
            optn = (int)arg[1];
            oname = (string)arg[2];
            seltab = (List<int>)arg[3];
            expdt = (string)arg[4];
        }

        public override sealed string Text
        {
            get
            {
                return base.Text;
            }

            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// Any arguments are accepted.
        /// </summary>
        public override bool Accept(object args)
        {
            return true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The caption joins the expiry and the name, for example "Open Interest - <expiry> -
            // <name>".
            this.Text = "Open Interest - " + expdt + " - " + oname;
            var uv = new OptChart(otok, optn, oname, seltab, isoichg, expdt);
            uv.Dock = DockStyle.Fill;
            this.Controls.Add(uv);
            this.UpdateStyles();
        }

        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                IntPtr p = m.WParam;
                // wParam holds the virtual-key code of the released key, and 27 is Escape; after
                // Close the message still goes on to the base handler.
                int kc = (int)p;
                if (kc == 27) // escape key
                {
                    this.Close();
                }
            }

            return base.ProcessKeyPreview(ref m);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmOIChart";
        }
    }
}
