/*
 * Shows a SymbolView for one integer taken from the form's Args, filling the form, and closes the
 * form when Escape is released. SetText stores the integer and OnLoad builds the view from it, so
 * the value must arrive before the form loads; otherwise the view is built with 0.
 */
using System;
using System.Windows.Forms;
using Core;
namespace Prog
{

    public class Frmpeervw : Core.WSForm
    {

        private const int WM_KEYUP = 0x0101;
       
        private System.ComponentModel.IContainer components;
        private Prog.WorkSpaces.SymbolView DDA;
   
        private int token;
        public Frmpeervw()
        {
            
            InitializeComponent();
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
            this.Text = "Frmpeervw";
        }


        public override bool Accept(object args)
        {

            return true;
        }
        protected override void SetText()
        {
            object result = this.Args;
            // Args must hold a boxed int here; any other type makes the unboxing cast throw
            // InvalidCastException.
            if (result != null)
                token = (int)result;

        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // Replaces the title set in InitializeComponent.
            this.Text = Strings.Strings.Get(23120);
            DDA = new Prog.WorkSpaces.SymbolView(token);
            DDA.Dock = DockStyle.Fill;
            this.Controls.Add(DDA);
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



    }
}
