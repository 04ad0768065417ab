/*
 * Menu command with no feature check that calls the four-argument WorkSpace.Manager.Create. It
 * passes two looked-up strings, a null argument and the bounds stored under the second string.
 */
using System;
using AppLogs;
using Core;

namespace Commands.Menus
{
    internal sealed class FNOAMostBullBear : Command
    {
        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(6755); }
        }
        public override void Action(object obj)
        {
            WorkSpace.Manager.Create(SolutionStack.QuoteMenuItem(344), SolutionStack.QuoteMenuItem(16053), null, WindowsBound.Get(SolutionStack.QuoteMenuItem(16053)));                            
        }
    }
}
