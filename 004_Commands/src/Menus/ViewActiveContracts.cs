/*
 * Command VIEW_ACTIVE_CONTRACTS, once FeatureMaster accepts the ID, creates the AcitiveContract
 * window with no argument and bounds from WindowsBound under the same key.
 */
using System.Windows.Forms;
using Core;
using Strings;

namespace Commands.Menus
{
    internal sealed class ViewActiveContracts : Command
    {
        public ViewActiveContracts() { }

        public override string ID { get { return "VIEW_ACTIVE_CONTRACTS"; } }

        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted("VIEW_ACTIVE_CONTRACTS"))
                WorkSpace.Manager.Create("AcitiveContract", null, WindowsBound.Get("AcitiveContract"));
        }
    }
}
