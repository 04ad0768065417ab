/*
 * Command WINDOW_CASCADE arranges the MDI child windows of AppFrame.AppForm in a cascade using the
 * standard Windows Forms layout call.
 */
using System.Windows.Forms;

using Core;
using Controls;
using Prog.WorkSpaces;

using System;

namespace Commands.Menus
{
    public class WindowsCascade : Command
    {
        public WindowsCascade() { }

        public override string ID { get { return "WINDOW_CASCADE"; } }

        public override void Action(object obj)
        {
            AppFrame.AppForm.LayoutMdi(MdiLayout.Cascade);
        }
    }
}
