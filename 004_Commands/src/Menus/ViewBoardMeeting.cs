/*
 * Command VIEW_BOARD_MEETING, gated by FeatureMaster, creates the BOARD_MEETING window with a null
 * argument and bounds from WindowsBound under that key.
 */
using System.Windows.Forms;
using Core;

namespace Commands.Menus
{
    internal sealed class ViewBoardMeeting : Command
    {
        public ViewBoardMeeting() { }

        public override string ID { get { return "VIEW_BOARD_MEETING"; } }

        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted("VIEW_BOARD_MEETING"))
                WorkSpace.Manager.Create("BOARD_MEETING", null, WindowsBound.Get("BOARD_MEETING"));           
        }
    }
}
