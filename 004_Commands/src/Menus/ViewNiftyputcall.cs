/*
 * Menu command gated by the same key as its ID. When accepted, it calls the four-argument Create
 * with two looked-up strings, obj as an IEventSource and the bounds stored under the second
 * string. Its first string is the same one ToolsMktGalaxy uses.
 */
using System;
using AppLogs;
using Core;

namespace Commands.Menus
{
    internal sealed class ViewNiftyputcall : Command
    {
        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(3226); }
        }
        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted(SolutionStack.QuoteMenuItem(3226)))
            {
                WorkSpace.Manager.Create(SolutionStack.QuoteMenuItem(215), SolutionStack.QuoteMenuItem(3249), obj as IEventSource, WindowsBound.Get(SolutionStack.QuoteMenuItem(3249)));                
            }
        }
    }
}
