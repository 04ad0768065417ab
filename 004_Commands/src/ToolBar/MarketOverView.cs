/*
 * Command WORKSPACE_MARKET_OVERVIEW loads the system workspace of the same name via
 * WorkSpaceManager, but only when FeatureMaster accepts that ID; otherwise nothing happens.
 */
using System.Windows.Forms;

using Core;
using Prog.WorkSpaces;

namespace Commands.ToolBar
{
    internal sealed class MarketOverView : Command
    {  
        public MarketOverView() { }

        public override string ID { get { return "WORKSPACE_MARKET_OVERVIEW"; } }
        
        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted("WORKSPACE_MARKET_OVERVIEW"))
            {              
                WorkSpaceManager.LoadSystemWS("WORKSPACE_MARKET_OVERVIEW");       
            }
        }
    }
}
