/*
 * Toolbar command that, when FeatureMaster accepts its feature key, has WorkSpaceManager load the
 * system workspace of the same name. The key differs from the ID.
 */
using System;
using Core;
using Prog.WorkSpaces;

namespace Commands.ToolBar
{
    internal sealed class ScanTradesWithCharts : Command
    {
        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(5628); }
        }
        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted(SolutionStack.QuoteMenuItem(5587)))
            {
                WorkSpaceManager.LoadSystemWS(SolutionStack.QuoteMenuItem(5587));
            }
            
        }
    }
}
