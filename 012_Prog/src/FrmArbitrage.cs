/*
 * Hosts a FutSpread control that fills the whole window, with its toolbar hidden. When the form's
 * Args is an object array, its first item is the token list and its second a name shown in the
 * title. Otherwise a default FutSpread is built and the title is the plain spreads string.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Prog
{
    using Strings = global::Strings.Strings;

    public partial class FrmArbitrage : Core.WSForm
    {
        const int WM_KEYUP = 0x0101;

        public FrmArbitrage() : base()
        {
            InitializeComponent();
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            FutSpread fs;
            var args = Args as object[];
            if (args != null)
            {
                fs = new FutSpread((List<int>)args[0], args[1] as string);
                Text = string.Format(Strings.ViewSpreadsContextMenu, args[1], 
                    Strings.Spreads);
            }
            else
            {
                fs = new FutSpread(true);
                Text = Strings.Spreads;
            }
            fs.ToolBarVisible = false;
            fs.Dock = DockStyle.Fill;
            Controls.Add(fs);
        }

        public override bool Accept(object args)
        {
            return true;
        }

        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                var m1 = m.WParam;
                // Closes the form on key-up when wParam is 27, and the message is still passed on
                // to the base handler afterwards.
                if ((int)m1 == 27)
                    Close();
            }
            return base.ProcessKeyPreview(ref m);
        }
    }
}
