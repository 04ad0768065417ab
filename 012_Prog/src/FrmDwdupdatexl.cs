using System.Windows.Forms;
using Core;

namespace Prog
{
    /// <summary>
    /// Hosts the Excel add-in update download view filling the window.
    /// </summary>
    public class FrmDwdupdatexl : WSForm
    {
        public FrmDwdupdatexl()
        {
            Text = "Download Excel Add-in";
            Controls.Add(new Dwdupdatexl { Dock = DockStyle.Fill });
        }

        public override bool Accept(object args)
        {
            return true;
        }
    }
}
