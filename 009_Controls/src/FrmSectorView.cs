/*
 * Hosts a SectorView control inside a WSForm. The control is created only when the form loads and
 * is docked to fill the form. The fixed title set in InitializeComponent is then replaced by a
 * localized string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Core;

namespace Controls
{
    public class FrmSectorView : WSForm
    {
        private System.ComponentModel.IContainer components;
        string mmval;
        SectorView sv;

        public FrmSectorView()
        {
            InitializeComponent();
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
            this.Text = "Sector View";
        }

        protected override void SetText()
        {
            // Args must be null or a string array. Null leaves mmval unchanged, and an empty array
            // throws at val[0].
            string[] val = (string[])Args;
            if (val == null) return;
            mmval = val[0];

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Creating the view here rather than in the constructor means it exists only once the
            // form is actually loading.
            sv = new SectorView();
            this.Text = Strings.Strings.Get("Mktgalaxystyle");

            sv.Dock = DockStyle.Fill;
            this.Controls.Add(sv);
        }

        public override bool Accept(IEventSource eventSrc)
        {
            return true;
        }
    }
}
