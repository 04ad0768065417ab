/*
 * Command VIEW_BULK_BLOCK_DEALS, if FeatureMaster accepts it, opens the DEALS window, forwarding
 * obj only when it is an IEventSource and null otherwise.
 */
using System.Windows.Forms;
using Core;

namespace Commands.Menus
{
   public class ViewBulkBlockDeals : Command
   {
       public ViewBulkBlockDeals() { }

       public override string ID { get { return "VIEW_BULK_BLOCK_DEALS"; } }       

       public override void Action(object obj)
       {
           if (FeatureMaster.Accepted("VIEW_BULK_BLOCK_DEALS"))
           {
               WorkSpace.Manager.Create("DEALS", obj as IEventSource, WindowsBound.Get("DEALS"));
           }
       }
   }
}
