/*
 * Hosts a Volume worksheet control in a form. The control is created and docked to fill the form
 * when the form loads, and the title is taken from the string table at that point. The form
 * accepts every argument and event source, and closes itself when Escape is released.
 */
using Core;
using System;
using System.Windows.Forms;

namespace Prog
{
    public partial class FrmVolume : WSForm
    {
        private const int WM_KEYUP = 0x101;
        private Volume WORKSHEET;

        public FrmVolume()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // This is created in OnLoad rather than in the constructor, so it stays null until the
            // form is first loaded.
            this.WORKSHEET = new Volume();
            this.Text = Strings.Strings.Get("12971");
            WORKSHEET.Dock = DockStyle.Fill;
            this.Controls.Add(WORKSHEET);
        }

        public override bool Accept(object args)
        {
            return true;
        }

        public override bool Accept(IEventSource src)
        {
            return true;
        }

        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                IntPtr num = m.WParam;
                // 0x1b is the Escape virtual-key code; base key-preview processing still runs
                // after Close is requested.
                if (num.ToInt32() == 0x1b)
                    this.Close();
            }
            return base.ProcessKeyPreview(ref m);
        }
    }
}
