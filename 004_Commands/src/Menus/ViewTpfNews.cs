/*
 * Command VIEW_TPF_NEWS, when FeatureMaster accepts it, first raises NewsViewCommand with an empty
 * string, then opens a Standard window of kind TPF_NEWS.
 */
using System.Windows.Forms;
using Core;

namespace Commands.Menus
{
   public class ViewTpfNews : Command
   {
      public ViewTpfNews() { }

      public override string ID { get { return "VIEW_TPF_NEWS"; } }       

      public override void Action(object obj)
      {
         if (FeatureMaster.Accepted("VIEW_TPF_NEWS"))
         {
            EventManager.Invoke(EventManager.NewsViewCommand, "");
            WorkSpace.Manager.Create("Standard", "TPF_NEWS", obj as IEventSource, WindowsBound.Get("TPF_NEWS"));
         }
      }
   }
}
