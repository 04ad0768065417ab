/*
 * Command ALL_DETAILS33 mirrors the WORKSPACE_ALLDETAILS command but loads the
 * WORKSPACE_ALLDETAILS workspace, then raises SelectedSymChange with the cached token.
 */
using System.Windows.Forms;

using Core;
using Prog.WorkSpaces;
namespace Commands.ToolBar
{
    internal sealed class SymbolView : Command
    {
        int tk;

        public SymbolView()
        {
            // Subscribing in the constructor keeps tk current from the moment the command exists;
            // a null payload leaves it unchanged.
            EventManager.Add(EventManager.Token, SymChanged);
        }

        private void SymChanged(object obj)
        {
            if (obj == null)
                return;

            int.TryParse(obj.ToString(), out tk);
        }

        public override string ID { get { return "ALL_DETAILS33"; } }

        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted("WORKSPACE_ALLDETAILS"))
            {
                WorkSpaceManager.LoadSystemWS("WORKSPACE_ALLDETAILS");
                EventManager.Invoke(EventManager.SelectedSymChange, tk);
            }
        }       
    }
}
