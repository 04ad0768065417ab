using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Core;

namespace Prog
{
    /// <summary>
    /// Hosts the moving averages view of a watch list filling the window; Args is the list's
    /// {token list, name}.
    /// </summary>
    public class FrmMovingAverage : WSForm
    {
        public FrmMovingAverage()
        {
            Text = "Moving Averages";
        }

        public override bool Accept(object args)
        {
            return true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            object[] args = Args as object[];
            MovingAverage view = args == null ? new MovingAverage() : new MovingAverage((List<int>)args[0], args[1] as string, false);
            view.Dock = DockStyle.Fill;
            Controls.Add(view);
        }
    }
}
