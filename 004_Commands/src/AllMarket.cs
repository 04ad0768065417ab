using System;
using System.Windows.Forms;
using Prog.WorkSpaces;
using Core;
using Commands;


namespace Commands
{
    /// <summary>
    /// Command that is registered for its identifier but performs no action.
    /// </summary>
    public class AllMarket : Core.Command
    {
        public AllMarket() { }
        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(1481); }
        }
        public override void Action(object obj)
        {
        }
    }
}
