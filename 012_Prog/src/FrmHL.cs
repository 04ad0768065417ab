/*
 * Hosts a FrmHighLow control that fills the form, and closes the form when Escape is released.
 * SetText unpacks the form's Args into a name and a list of ints, and OnLoad passes both to the
 * new FrmHighLow. Args must therefore be unpacked before the form loads, or the control is built
 * with an empty name and a null list.
 */
using Core;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Prog
{
    public class FrmHL : Core.WSForm
    {

       

        /// <summary>
        /// Win32 message sent when a key is released; its WParam holds the virtual-key code.
        /// </summary>
        private const int WM_KEYUP = 0x0101;
        private FrmHighLow HL;
        private List<int> token;

        private System.ComponentModel.IContainer components;
        private string wlName = "";

        public FrmHL()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Accepts any argument, including null.
        /// </summary>
        public override bool Accept(object args)
        {
            return true;
        }

        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                int key = m.WParam.ToInt32();
                if (key == (int)System.Windows.Forms.Keys.Escape)
                {
                    this.Close();
                }
            }
            return base.ProcessKeyPreview(ref m);
        }
        protected override void SetText()
        {
            // If Args is not an object array, the defaults stay: an empty name and a null list.
            object[] args = this.Args as object[];
            if (args == null)
                return;
            
            // Convert.ToString turns a null second item into an empty string.
            wlName = Convert.ToString(args[1]);
            token = (List<int>)args[0];

        }
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            HL = new FrmHighLow(wlName, token,true );
            HL.ToolBarVisible = false;
            HL.Dock = DockStyle.Fill;
            this.Controls.Add(HL);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = Strings.Strings.Get(34617);
        }

    }
}
