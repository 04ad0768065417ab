using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Core;

namespace Prog
{
    /// <summary>
    /// Hosts the only-buyers/only-sellers view filling the window: for the market, or, when Args is
    /// a watch list's {token list, name}, for that list.
    /// </summary>
    public class FrmOnlyBuyerandSeller : WSForm
    {
        public FrmOnlyBuyerandSeller()
        {
            Text = "Only Buyers / Sellers";
        }

        public override bool Accept(object args)
        {
            return true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            object[] args = Args as object[];
            OnlyBuyerandSeller view = args == null ? new OnlyBuyerandSeller() : new OnlyBuyerandSeller((List<int>)args[0], args[1] as string);
            view.Dock = DockStyle.Fill;
            Controls.Add(view);
        }
    }
}
