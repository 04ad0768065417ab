/*
 * Menu command gated by the same key as its ID. When accepted, it calls the four-argument
 * WorkSpace.Manager.Create with two looked-up strings, a null argument and the bounds stored under
 * the second string.
 */
using System;
using AppLogs;
using Core;

namespace Commands.Menus
{
    internal sealed class ToolsMktGalaxy : Command
    {
        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(6478); }
        }
        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted(SolutionStack.QuoteMenuItem(6478)))
            {
                WorkSpace.Manager.Create(SolutionStack.QuoteMenuItem(215), SolutionStack.QuoteMenuItem(15807), null, WindowsBound.Get(SolutionStack.QuoteMenuItem(15807)));
            }
        }
    }
}
