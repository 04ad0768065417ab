/*
 * Command WATCHLIST_DELETE opens a WIN window of kind DeleteWatchList with no feature check,
 * passing obj if it is an IEventSource.
 */
using System.Windows.Forms;

using Core;

namespace Commands.Menus
{
    public class WatchListDelete : Command
    {
        public WatchListDelete() { }

        public override string ID { get { return "WATCHLIST_DELETE"; } }

        public override void Action(object obj)
        {
            WorkSpace.Manager.Create("WIN", "DeleteWatchList", obj as IEventSource, WindowsBound.Get("DeleteWatchList"));
        }
    }
}
