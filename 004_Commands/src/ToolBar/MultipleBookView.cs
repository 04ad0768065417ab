/*
 * Command MULTIPLE_BOOK_VIEW loads the WORKSPACE_MULTIBOOKVIEW system workspace; the feature check
 * uses that workspace key, not the command ID.
 */
using System.Windows.Forms;

using Core;
using Prog.WorkSpaces;

namespace Commands.ToolBar
{
    internal sealed class MultipleBookView : Command
    {
        public MultipleBookView() { }

        public override string ID { get { return "MULTIPLE_BOOK_VIEW"; } }

        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted("WORKSPACE_MULTIBOOKVIEW"))
            {
                WorkSpaceManager.LoadSystemWS("WORKSPACE_MULTIBOOKVIEW");
            }
        }            
    }
}
