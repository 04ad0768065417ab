using System.Windows.Forms;
using AppLogs;

namespace Prog.WorkSpaces
{
    public class WorkSpaceEditor : WorkSpaceCreator
    {
        public WorkSpaceEditor()
        {
        }

        #region Methods

        /// <summary>
        /// Loads the named workspace into WorkSpaceManager, then opens a creator window, which
        /// works on whatever was just loaded.
        /// </summary>
        public static void EditCustomWorkSpace(string WSname)
        {
            WorkSpaceManager.LoadCustomWS(WSname);

            new WorkSpaceCreator();
        }

        #endregion
    }
}
