/*
 * Command GENERATE_INTRODAY_DATA_01 only shows a message box saying the function does not apply,
 * and waits for it to close.
 */
using System.Windows.Forms;

using Core;


namespace Commands.Menus
{
    public class ToolsUpdateIntraHistory : Command
    {
        public ToolsUpdateIntraHistory() { }

        public override string ID { get { return "GENERATE_INTRODAY_DATA_01"; } }

        public override void Action(object obj)
        {
            DialogResult ds = MessageBox.Show("Functionality Not Applicable");
        }
    }
}
