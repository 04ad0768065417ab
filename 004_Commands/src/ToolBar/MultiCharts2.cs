/*
 * Command WORKSPACE_MULTICHARTS2 loads the system workspace of the same name through
 * WorkSpaceManager, but only if FeatureMaster first accepts that ID.
 */
using System;
using System.Windows.Forms;

using Core;
using Prog.WorkSpaces;

namespace Commands.ToolBar
{
    internal sealed class MultiCharts2 : Command
    {  
        public MultiCharts2() { }

        public override string ID { get { return "WORKSPACE_MULTICHARTS2"; } }
        
        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted("WORKSPACE_MULTICHARTS2"))
            {              
                WorkSpaceManager.LoadSystemWS("WORKSPACE_MULTICHARTS2");          
            }
        }
    }
}
