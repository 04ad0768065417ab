using System;
using System.Windows.Forms;
using Core;

namespace Prog
{
    /// <summary>
    /// Hosts the index quote view of the index Args names, filling the window.
    /// </summary>
    public class FrmIndexDQ : WSForm
    {
        public FrmIndexDQ()
        {
            Text = "Index Quote";
        }

        public override bool Accept(object args)
        {
            return true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Text = Convert.ToString(Args);
            Controls.Add(new Controls.ucIndexDQ(Text) { Dock = DockStyle.Fill });
        }
    }
}
