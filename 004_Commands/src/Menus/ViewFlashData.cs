/*
 * Menu command that first passes the request to WorkSpace.Accepted with a looked-up key and the
 * caller as an IEventSource.
 */
using System;

using AppLogs;
using Core;
// User Defined.
using Prog;

namespace Commands.Menus
{
    internal sealed class ViewFlashData : Command
    {
        public override string ID
        {
            get { return SolutionStack.QuoteMenuItem(5203); }
        }
        public override void Action(object obj)
        {
            // A true result returns early. Each call that gets false creates and shows a new
            // FrmNewFlash instead of reusing an existing one.
            if (WorkSpace.Accepted(SolutionStack.QuoteMenuItem(16030), obj as IEventSource))
            {
                return;
            }            
            FrmNewFlash frmNewFlash = new FrmNewFlash();
            frmNewFlash.Show();         
        }        
    }    
}
