/*
 * Menu command gated by FeatureMaster.Accepted. When accepted, it opens a window and passes a
 * one-element object array holding 2, with bounds stored under the window's own key.
 */
using System;
using Core;

namespace Commands.Menus
{
    internal sealed class FNOATrendScanner : Command
    {
        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(6605); }
        }
        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted(SolutionStack.QuoteMenuItem(4813)))
            {
                WorkSpace.Manager.Create(SolutionStack.QuoteMenuItem(8337), (object)new object[] { 2 }, WindowsBound.Get(SolutionStack.QuoteMenuItem(8337)));
            }   
        }
    } 
}
