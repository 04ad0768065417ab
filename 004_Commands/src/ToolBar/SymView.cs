/*
 * Command WORKSPACE_ALLDETAILS tracks the last token raised on EventManager.Token. When run, it
 * loads workspace WORKSPACE_ALLDETAILS33, then raises SelectedSymChange with that token.
 */
using System.Windows.Forms;

using Core;
using Prog.WorkSpaces;

namespace Commands.ToolBar
{
    internal sealed class SymView : Command
    {
        /// <summary>
        /// Holds the latest token; it stays 0 until an event arrives, and int.TryParse resets it to
        /// 0 on text that is not an integer.
        /// </summary>
        int tk;

        public SymView()
        {
            EventManager.Add(EventManager.Token, SymChanged);
        }

        private void SymChanged(object obj)
        {
            if (obj == null)
                return;

            int.TryParse(obj.ToString(), out tk);          
        }

        public override string ID { get { return "WORKSPACE_ALLDETAILS"; } }

        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted("WORKSPACE_ALLDETAILS"))
            {                
                WorkSpaceManager.LoadSystemWS("WORKSPACE_ALLDETAILS33");
                EventManager.Invoke(EventManager.SelectedSymChange, tk);
            }
        }
    }
}
