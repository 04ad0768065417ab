/*
 * Opens the alerts manager layout when the feature check passes, binding it to the caller only if
 * that caller supplied an event source.
 */
using System;
using Core;
using Prog.Enums;

namespace Commands.Menus
{
    public class ViewAlertsManager : Command
    {
        public override string ID
        {
            get { return ResourcesTxt.ViewAlertsMgrTxt; }
        }

        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted(ResourcesTxt.ViewAlertsMgrTxt))
            {
                // The 'as' cast yields null for any obj that is not an IEventSource, so such calls
                // still open the window, just without a source.
                WorkSpace.Manager.Create(EventConstants.LayoutAlertsManager, (object)(obj as IEventSource), WindowsBound.Get(EventConstants.LayoutAlertsManager));
            }
        }
    }
}
