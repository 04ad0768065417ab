/*
 * Menu command gated by the same key as its ID. When accepted, it opens a window with no argument
 * object and with bounds stored under the window's own key.
 */
using System;

using AppLogs;
using Core;

namespace Commands.Menus
{
    internal sealed class ViewWorldMarket : Command
    {
        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(5430); }
        }
        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted(SolutionStack.QuoteMenuItem(5430)))
            {
                WorkSpace.Manager.Create(SolutionStack.QuoteMenuItem(15939), (object)null, WindowsBound.Get(SolutionStack.QuoteMenuItem(15939)));                
            }     
        }
    }
}
