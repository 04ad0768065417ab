/*
 * Command WORKSPACE_TOP_STOCKS loads the system workspace of the same name through
 * WorkSpaceManager, with no feature check.
 */
using System.Windows.Forms;

using Core;
using Prog.WorkSpaces;

namespace Commands.ToolBar
{
    internal sealed class MktTopStocks : Command
    {  
        public MktTopStocks() { }

        public override string ID { get { return "WORKSPACE_TOP_STOCKS"; } }
        
        public override void Action(object obj)
        {
            WorkSpaceManager.LoadSystemWS("WORKSPACE_TOP_STOCKS");    
        }
    }
}
