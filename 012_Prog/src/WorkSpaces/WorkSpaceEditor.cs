using System.Windows.Forms;
using AppLogs;
using Core;

namespace Prog.WorkSpaces
{
    public class WorkSpaceEditor : WorkSpaceCreator
    {
        public WorkSpaceEditor()
        {
        }

        public WorkSpaceEditor(WorkspacePanel layout) : base(layout)
        {
        }

        #region Methods

        /// <summary>
        /// Loads the named workspace, then opens the designer on the panel just loaded. Unlike a
        /// plain creator, the editor is disposed when another workspace is shown, and the panel
        /// then writes the edited layout back to the workspace's file.
        /// </summary>
        public static void EditCustomWorkSpace(string WSname)
        {
            WorkSpaceManager.LoadCustomWS(WSname);

            // Without its file nothing was loaded.
            WorkspacePanel layout = AppFrame.WorkPanel.Controls.Count > 0 ? AppFrame.WorkPanel.Controls[0] as WorkspacePanel : null;
            if (layout == null || !WSname.Equals(layout.Tag))
                return;
            WorkSpaceManager.LoadControl(new WorkSpaceEditor(layout));
        }

        #endregion
    }
}
