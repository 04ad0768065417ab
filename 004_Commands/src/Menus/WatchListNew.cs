/*
 * Command WATCHLIST_NEW hands straight to CreateWL.CreateNew and opens no window through
 * WorkSpace.Manager itself.
 */
using System.Windows.Forms;

using Core;
using Controls;

namespace Commands.Menus
{
    public class WatchListNew : Command
    {
        public WatchListNew() { }

        public override string ID { get { return "WATCHLIST_NEW"; } }

        public override void Action(object obj)
        {
            CreateWL.CreateNew();
        }
    }
}
