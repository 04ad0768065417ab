/*
 * Command TOOLS_CIRCUIT_BREAKER, if FeatureMaster accepts it, opens CIRCUIT_BREAKER; obj is passed
 * only when it is an IEventSource, otherwise null.
 */
using System.Windows.Forms;
using Core;

namespace Commands.Menus
{
    internal sealed class ToolsCircuitBreaker : Command
    {
        public ToolsCircuitBreaker() { }

        public override string ID { get { return "TOOLS_CIRCUIT_BREAKER"; } }

        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted("TOOLS_CIRCUIT_BREAKER"))
                WorkSpace.Manager.Create("CIRCUIT_BREAKER", obj as IEventSource, WindowsBound.Get("CIRCUIT_BREAKER"));
        }
    }
}
