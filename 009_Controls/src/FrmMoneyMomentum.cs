using System.Windows.Forms;
using Core;

namespace Controls
{
    /// <summary>
    /// Hosts the money momentum view filling the window.
    /// </summary>
    public class FrmMoneyMomentum : WSForm
    {
        public FrmMoneyMomentum()
        {
            Text = "Money Momentum";
            Controls.Add(new MoneyMomentum { Dock = DockStyle.Fill });
        }

        public override bool Accept(object args)
        {
            return true;
        }
    }
}
