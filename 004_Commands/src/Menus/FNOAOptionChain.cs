/*
 * Menu command with no feature check that opens a window with no argument object. Its bounds come
 * from WindowsBound under a key that differs from the window key.
 */
using System;
using AppLogs;
using Core;

namespace Commands.Menus
{
    internal sealed class FNOAOptionChain : Command
    {
        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(6888); }
        }
        public override void Action(object obj)
        {
            WorkSpace.Manager.Create(SolutionStack.QuoteMenuItem(15845), (object)null, WindowsBound.Get(SolutionStack.QuoteMenuItem(15864)));                   
        }
    }
}
