/*
 * Menu command that opens a window if FeatureMaster accepts a key that differs from its ID. It
 * passes obj as an IEventSource, or null when obj is not one, with bounds stored under the
 * window's key.
 */
using System;
using AppLogs;
using Core;

namespace Commands.Menus
{
    internal sealed class ViewFIIActivities : Command
    {
        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(5316); }
        }
        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted(SolutionStack.QuoteMenuItem(5293)))
            {
                WorkSpace.Manager.Create(SolutionStack.QuoteMenuItem(15968), (object)(obj as IEventSource), WindowsBound.Get(SolutionStack.QuoteMenuItem(15968)));
            }
        }
    }
}
