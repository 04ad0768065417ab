/*
 * Menu command registered under its ID whose Action has an empty body, so running it has no
 * effect.
 */
using System;
using AppLogs;
using Core;

namespace Commands.Menus
{
    internal sealed class ReportsOrderReport : Command
    {
        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(15832); }
        }
        public override void Action(object obj)
        {
        }
    }
}
