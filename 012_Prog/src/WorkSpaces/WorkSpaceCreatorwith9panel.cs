/*
 * A user control that lays out nine empty panels, three columns of three nested splitters, under a
 * toolstrip.
 */
using System.Windows.Forms;

namespace Prog.WorkSpaces
{
    public partial class WorkSpaceCreatorwith9panel : UserControl
    {
        public WorkSpaceCreatorwith9panel()
        {
            // Builds the toolstrip and splitters; the layout fields are null before this runs.
            InitializeComponent();
        }
    }
}
