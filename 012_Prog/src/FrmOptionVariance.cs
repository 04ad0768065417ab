/*
 * Shows an OptionVariance control that fills this form, and closes the form when Escape is
 * released. SetText unpacks Args into three fields, and OnLoad passes those fields to the
 * control's constructor. The control gets those values only if SetText has run before OnLoad;
 * otherwise it gets zero and nulls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Core;

namespace Prog
{
    public class FrmOptionVariance : Core.WSForm
    {
        /// <summary>
        /// Matching on key-up rather than key-down means the close happens when Escape is released.
        /// </summary>
        const int WM_KEYUP = 0x101;

        OptionVariance SSR;
        List<int> opt;
        int ulTok;
        string expdt;
        private System.ComponentModel.IContainer components;


        public FrmOptionVariance()
        {
            InitializeComponent();

            // Replaces the placeholder title set in InitializeComponent with a localized string.
            this.Text = Strings.Strings.Get("IDS_OptionVariance");

        }

        public sealed override string Text
        {
            set { base.Text = value; }
            get { return base.Text; }
        }


        public override bool Accept(object args)
        {
            return true;
        }



        /// Executes when a keypress is detected
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {

            if (m.Msg == WM_KEYUP)
            {
                IntPtr KeyPressed = m.WParam;

                // For key messages WParam holds the virtual-key code, and Keys.Escape is 27.
                if ((int)KeyPressed == ((char)System.Windows.Forms.Keys.Escape))
                {
                    this.Close();
                }
            }

            // Base handling still runs after Close.
            return base.ProcessKeyPreview(ref m);

        }
        protected override void SetText()
        {
            object[] objArr = (object[])Args;
            if (objArr == null)
                return;
            // Null or short Args leave the fields unchanged; elements of the wrong type throw
            // InvalidCastException in the casts below.
            if (objArr.Length < 3)
                return;

            ulTok = (int)objArr[0];
            opt = (List<int>)objArr[1];
            expdt = (string)objArr[2];
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            SSR = new OptionVariance(ulTok, opt, expdt);
            SSR.Dock = DockStyle.Fill;
            this.Controls.Add(SSR);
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
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FrmOptionVariance";
        }
    }
}
