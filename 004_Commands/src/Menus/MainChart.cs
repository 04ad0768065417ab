/*
 * Command VIEW_MAIN_CHART, gated by FeatureMaster, opens MAIN_CHART for the passed selection. When
 * obj is null, it uses a ChartSelection built from LoginManager.LastTokenSelected.
 */
using System;
using System.Windows.Forms;
using Core;

namespace Commands.Menus
{
    public class MainChart : Command
    {
        public MainChart() { }

        public override string ID { get { return "VIEW_MAIN_CHART"; } }

        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted("VIEW_MAIN_CHART"))
                WorkSpace.Manager.Create("MAIN_CHART", obj ?? new Controls.ChartSelection(LoginManager.LastTokenSelected), WindowsBound.Get("MAIN_CHART"));
        }
    }
}
