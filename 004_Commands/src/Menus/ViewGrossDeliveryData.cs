/*
 * Command VIEW_GROSS_DELIVERY_DATA, if FeatureMaster accepts it, creates the DELIVERY window,
 * passing obj as an IEventSource, or null when the cast fails.
 */
using System.Windows.Forms;
using Core;

namespace Commands.Menus
{
    public class ViewGrossDeliveryData : Command
    {
        public ViewGrossDeliveryData() { }

        public override string ID { get { return "VIEW_GROSS_DELIVERY_DATA"; } }

        public override void Action(object obj)
        {            
            if (FeatureMaster.Accepted("VIEW_GROSS_DELIVERY_DATA"))
                WorkSpace.Manager.Create("DELIVERY", obj as IEventSource, WindowsBound.Get("DELIVERY"));          
        }
    }
}
