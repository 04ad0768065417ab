/*
 * Toolbar command that checks a feature key with FeatureMaster. When accepted, it has
 * WorkSpaceManager load the system workspace named by that same key, which differs from the
 * command's ID.
 */
using System;
using Core;
using Prog.WorkSpaces;

namespace Commands.ToolBar
{
    internal sealed class AdvChartWorkspace : Command
    {
        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(5710); }
        }
        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted(SolutionStack.QuoteMenuItem(5675)))
            {
                WorkSpaceManager.LoadSystemWS(SolutionStack.QuoteMenuItem(5675));                
            }            
        }
    }
}
