/*
 * Command VIEW_STATUS_BAR flips the status bar's visibility and records the new state in
 * AppFrame.IsStatPnl. It calls AppFrame.PanelDisplay only after both are updated.
 */
using System.Windows.Forms;
using Core;

namespace Commands.Menus
{
    public class ViewStatusBar : Command
    {
        public ViewStatusBar() { }

        public override string ID { get { return "VIEW_STATUS_BAR"; } }

        public override void Action(object obj)
        {
            StatusStrip status = AppFrame.StatusBar;
            bool vis = !AppFrame.StatusBar.Visible;
            AppFrame.IsStatPnl = vis;
            status.Visible = vis;

            AppFrame.PanelDisplay();
        }
    }
}
