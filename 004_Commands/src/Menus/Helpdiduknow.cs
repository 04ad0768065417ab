/*
 * Command HELP_DID_YOU_KNOW shows a Dukbox entry only when Dukbox.isnewday returns true and
 * WorkSpace.isdidukn is set; errors are logged.
 */
using System.Windows.Forms;

using Core;
using Controls;
using Prog.WorkSpaces;
using Prog;

namespace Commands.Menus
{
    public class Helpdiduknow : Command
    {
        public Helpdiduknow() { }

        public override string ID { get { return "HELP_DID_YOU_KNOW"; } }

        public override void Action(object obj)
        {
            try
            {
                // Starts at -1 and is filled by isnewday through ref before Show2 uses it.
                int index = -1;

                if (Dukbox.isnewday(ref index, true))
                {
                    if (WorkSpace.isdidukn)
                        Dukbox.Show2(index, true);
                }         
            }
            catch (System.Exception ex)
            {
                AppLogs.Logs.Write(ex, "HELP_DID_YOU_KNOW");
            }
        }
    }
}
