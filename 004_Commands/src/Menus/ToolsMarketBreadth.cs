/*
 * Menu command that checks a feature key first. Once the key is accepted, it opens one of two
 * windows depending on the user's entitlement level, passing the caller's object as an
 * IEventSource.
 */
using System;

using AppLogs;
using Core;

namespace Commands.Menus
{
    internal sealed class ToolsMarketBreadth : Command
    {
        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(6126); }
        }
        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted(SolutionStack.QuoteMenuItem(6126)))
            {
                // An entitlement strictly above FeatureMaster.UserGold opens the first window, and
                // an equal or lower one opens the second. In both branches the as-cast gives null
                // when obj is not an IEventSource, and that null is passed on to Create.
                if (LoginManager.Entitlement > FeatureMaster.UserGold)
                {
                    WorkSpace.Manager.Create(SolutionStack.QuoteMenuItem(16112), (object)(obj as IEventSource), WindowsBound.Get(SolutionStack.QuoteMenuItem(16112)));                
                }
                else
                {
                    WorkSpace.Manager.Create(SolutionStack.QuoteMenuItem(16139), (object)(obj as IEventSource), WindowsBound.Get(SolutionStack.QuoteMenuItem(16139)));                
                }                    
            }            
        }
    }
}
