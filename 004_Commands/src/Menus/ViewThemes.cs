/*
 * Command bound to VIEW_THEMES whose Action is empty; invoking it does nothing.
 */
using System.Windows.Forms;
using Core;

namespace Commands.Menus
{
    public class ViewThemes : Command
    {
        public ViewThemes() { }

        public override string ID { get { return "VIEW_THEMES"; } }

        public override void Action(object obj)
        {
        }
    }
}
