/*
 * Command TOOLS_MOVING_AVERAGE, when FeatureMaster accepts it, opens MOVING_AVERAGE and passes obj
 * through unchanged, whatever its type, including null.
 */
using System.Windows.Forms;
using Core;

namespace Commands.Menus
{
    internal sealed class ToolsMovingAverages : Command
    {
        public ToolsMovingAverages() { }

        public override string ID { get { return "TOOLS_MOVING_AVERAGE"; } }

        public override void Action(object obj)
        {          
            if (FeatureMaster.Accepted("TOOLS_MOVING_AVERAGE")) 
                WorkSpace.Manager.Create("MOVING_AVERAGE", obj, WindowsBound.Get("MOVING_AVERAGE"));
        }
    }
}
