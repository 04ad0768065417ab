/*
 * Command WORKSPACE_STANDARD&TRADES loads the system workspace with the same key when
 * FeatureMaster accepts it; the ampersand is simply part of the key.
 */
using System.Windows.Forms;

using Core;
using Prog.WorkSpaces;

namespace Commands.ToolBar
{
    internal sealed class StandardAndTrades : Command
    {  
        public StandardAndTrades() { }

        public override string ID { get { return "WORKSPACE_STANDARD&TRADES"; } }
        
        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted("WORKSPACE_STANDARD&TRADES"))
            {              
                WorkSpaceManager.LoadSystemWS("WORKSPACE_STANDARD&TRADES");
            }
        }
    }
}
