/*
 * Command EDIT_WORKSPACE shows a new FrmEditWorkSpace as a modal dialog, so the call returns only
 * after the user closes it.
 */
using System.Windows.Forms;
using Core;
using Prog;
using Prog.WorkSpaces;

namespace Commands.ToolBar
{
    internal sealed class EditWorkspace : Command
    {
        public EditWorkspace() { }

        public override string ID { get { return "EDIT_WORKSPACE"; } }

        public override void Action(object obj)
        {
            FrmEditWorkSpace formEdit = new FrmEditWorkSpace();
            DialogResult ds = formEdit.ShowDialog();
        }

    }
}
