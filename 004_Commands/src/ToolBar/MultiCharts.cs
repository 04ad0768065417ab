/*
 * Toolbar command that loads the system workspace named by its feature key through
 * WorkSpaceManager, only when FeatureMaster accepts that key. The key differs from the ID.
 */
using System;
using Core;
using Prog.WorkSpaces;

namespace Commands.ToolBar
{
    internal sealed class MultiCharts : Command
    {
        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(5855); }
        }
        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted(SolutionStack.QuoteMenuItem(5832)))
            {
                WorkSpaceManager.LoadSystemWS(SolutionStack.QuoteMenuItem(5832));                
            }            
        }
    }
}
