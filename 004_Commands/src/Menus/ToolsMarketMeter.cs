/*
 * Menu command that opens a window when FeatureMaster accepts the same key used for its ID. It
 * passes obj as an IEventSource, or null if obj is not one, with bounds stored under the window's
 * key.
 */
using Core;
using AppLogs;

namespace Commands.Menus
{
    public class ToolsMarketMeter : Command
    {
        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(4773); }
        }
        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted(SolutionStack.QuoteMenuItem(4773)))
            {
                WorkSpace.Manager.Create(SolutionStack.QuoteMenuItem(16001), (object)(obj as IEventSource), WindowsBound.Get(SolutionStack.QuoteMenuItem(16001)));                
            }     
        }
    }     
}
