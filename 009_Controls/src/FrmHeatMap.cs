using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Core;

namespace Controls
{
    /// <summary>
    /// Hosts the heat map filling the window: for the market, or, when Args is a watch list's
    /// {token list, name}, for that list.
    /// </summary>
    public class FrmHeatMap : WSForm
    {
        public FrmHeatMap()
        {
            Text = "Heat Map";
        }

        public override bool Accept(object args)
        {
            return true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            object[] args = Args as object[];
            HeatMap view = args == null ? new HeatMap() : new HeatMap((List<int>)args[0], args[1] as string);
            view.Dock = DockStyle.Fill;
            Controls.Add(view);
        }
    }
}
