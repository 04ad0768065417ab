/*
 * Menu command that asks WorkSpace.Manager to create a window with no argument object, using
 * bounds from WindowsBound under a key that differs from the window key.
 */
using System;
using AppLogs;
using Core;

namespace Commands.Menus
{
    internal sealed class FNOAFutures : Command
    {
        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(6856); }
        }
        public override void Action(object obj)
        {
		    WorkSpace.Manager.Create(SolutionStack.QuoteMenuItem(15889), (object)null, WindowsBound.Get(SolutionStack.QuoteMenuItem(15908)));   
        }
    }
}
