/*
 * Command ADM_WORKSPACE_MARKET_OVERVIEW loads the system workspace of the same name without
 * consulting FeatureMaster, unlike the plain market overview command.
 */
using System.Windows.Forms;

using Core;
using Prog.WorkSpaces;

namespace Commands.ToolBar
{
    internal sealed class MarketOverViewADSM : Command
    {  
        public MarketOverViewADSM() { }

        public override string ID { get { return "ADM_WORKSPACE_MARKET_OVERVIEW"; } }
        
        public override void Action(object obj)
        {
            WorkSpaceManager.LoadSystemWS("ADM_WORKSPACE_MARKET_OVERVIEW"); 
        }
    }
}
