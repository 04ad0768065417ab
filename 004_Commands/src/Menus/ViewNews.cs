/*
 * Menu command gated by a feature key that differs from its ID. When accepted, it calls the
 * four-argument Create with two looked-up strings, obj as an IEventSource and the bounds stored
 * under the second string.
 */
using System;
using AppLogs;
using Core;

namespace Commands.Menus
{
    public class ViewNews : Command
    {
        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(5466); }
        }
        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted(SolutionStack.QuoteMenuItem(5453)))
            {
                WorkSpace.Manager.Create(SolutionStack.QuoteMenuItem(16084), SolutionStack.QuoteMenuItem(16097), obj as IEventSource, WindowsBound.Get(SolutionStack.QuoteMenuItem(16097)));                
            }
            
        }
    }
}
