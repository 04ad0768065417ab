/*
 * Command HELP_ABOUT asks WorkSpace.Manager to create the About window, passing null as its
 * argument.
 */
using System;
using System.Windows.Forms;

using Core;
using Strings;

namespace Commands.Menus
{
    public class HelpAbout : Command
    {
        public HelpAbout() { }

        public override string ID { get { return "HELP_ABOUT"; } }

        public override void Action(object obj)
        {
            WorkSpace.Manager.Create("About", null);
        }
    }
}
