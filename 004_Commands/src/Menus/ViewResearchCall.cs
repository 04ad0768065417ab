/*
 * Command VIEW_RESEARCH_CALL, gated by FeatureMaster, opens RESEARCH_CALL and forwards obj as an
 * IEventSource, or null when it is not one.
 */
using System.Windows.Forms;
using Core;

namespace Commands.Menus
{
    internal sealed class ViewResearchCall : Command
    {
        public ViewResearchCall() { }

        public override string ID { get { return "VIEW_RESEARCH_CALL"; } }

        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted("VIEW_RESEARCH_CALL"))
                WorkSpace.Manager.Create("RESEARCH_CALL", obj as IEventSource, WindowsBound.Get("RESEARCH_CALL"));
        }
    }
}
