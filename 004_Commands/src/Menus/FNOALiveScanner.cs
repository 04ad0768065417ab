/*
 * Menu command that opens a window only when FeatureMaster accepts its feature key. It passes a
 * one-element object array holding 1 as the argument, with bounds stored under the window's own
 * key.
 */
using System;
using Core;

namespace Commands.Menus
{
    internal sealed class FNOALiveScanner : Command
    {
        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(6547); }
        }
        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted(SolutionStack.QuoteMenuItem(4790)))
            {
                WorkSpace.Manager.Create(SolutionStack.QuoteMenuItem(7425), (object)new object[] { 1 }, WindowsBound.Get(SolutionStack.QuoteMenuItem(7425)));
            }       
        }
    }      
}
