/*
 * Command VIEW_SECTORS, if FeatureMaster accepts it, shows SectorsView through Views.Show, titled
 * by the VIEW_SECTORS text from Strings and placed by WindowsBound.
 */
using System.Windows.Forms;

using Core;

using Prog;

namespace Commands.Menus
{
    public class ViewSectors : Command
    {
        public ViewSectors() { }

        public override string ID { get { return "VIEW_SECTORS"; } }

        public override void Action(object obj)
        {
            if (FeatureMaster.Accepted("VIEW_SECTORS"))
                Views.Show("SectorsView", Strings.Strings.Get("VIEW_SECTORS"), WindowsBound.Get("SectorsView"),null);
        }
    }
}
