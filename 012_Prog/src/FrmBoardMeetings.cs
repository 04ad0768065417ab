using System.Windows.Forms;
using Core;

namespace Prog
{
    /// <summary>
    /// Hosts the board meetings view filling the window.
    /// </summary>
    public class FrmBoardMeetings : WSForm
    {
        public FrmBoardMeetings()
        {
            Text = "Board Meetings";
            Controls.Add(new BoardMeetings { Dock = DockStyle.Fill });
        }

        public override bool Accept(object args)
        {
            return true;
        }
    }
}
