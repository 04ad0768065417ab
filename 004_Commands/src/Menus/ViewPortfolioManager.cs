/*
 * Command VIEW_PORTFOLIO_MANAGER, when FeatureMaster accepts it, opens a WIN window of kind
 * PortfolioManager, passing obj if it is an IEventSource and null otherwise.
 */
using System;
using System.Windows.Forms;

using Core;
namespace Commands.Menus
{
    public class ViewPortfolioManager : Command
    {
        public ViewPortfolioManager() { }

        public override string ID { get { return "VIEW_PORTFOLIO_MANAGER"; } }
      

        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted("VIEW_PORTFOLIO_MANAGER"))
            {
                WorkSpace.Manager.Create("WIN", "PortfolioManager", obj as IEventSource, WindowsBound.Get("PortfolioManager"));
            }
        }
    }
}
