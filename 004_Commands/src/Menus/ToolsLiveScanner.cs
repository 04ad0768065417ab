/*
 * Command TOOLS_LIVE_SCANNER opens LIVE_SCANNER without a feature check, forwarding obj only if it
 * is an IEventSource, else null.
 */
using System;
using System.Windows.Forms;
using Core;

namespace Commands.Menus
{
    internal sealed class ToolsLiveScanner : Command
    {
        public ToolsLiveScanner() { }

        public override string ID { get { return "TOOLS_LIVE_SCANNER"; } }

        public override void Action(object obj)
        {
            WorkSpace.Manager.Create("LIVE_SCANNER", obj as IEventSource, WindowsBound.Get("LIVE_SCANNER"));
        }
    }
}
