/*
 * Command TOOLS_TREND_SCANNER opens TREND_SCANNER with no feature check, passing obj when it is an
 * IEventSource and null otherwise.
 */
using System;
using System.Windows.Forms;
using Core;

namespace Commands.Menus
{
    internal sealed class ToolsTrendScanner : Command
    {
        public ToolsTrendScanner() { }

        public override string ID { get { return "TOOLS_TREND_SCANNER"; } }

        public override void Action(object obj)
        {
            WorkSpace.Manager.Create("TREND_SCANNER", obj as IEventSource, WindowsBound.Get("TREND_SCANNER"));
        }
    }
}
