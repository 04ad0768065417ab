/*
 * Command WORKSPACE_POPOUT calls ShowPopout on the Prog.WorkSpaces class of the same name, fully
 * qualified because the bare name would mean this class.
 */
using Core;
using Prog.WorkSpaces;

namespace Commands.Menus
{
    internal sealed class WorkspacePopout : Command
    {
        public WorkspacePopout() { }

        public override string ID { get { return "WORKSPACE_POPOUT"; } }

        public override void Action(object obj)
        {
            Prog.WorkSpaces.WorkspacePopout.ShowPopout();
        }
    }
}
