/*
 * Menu command FNO_OPENINTEREST asks WorkSpace.Manager to open a Quote window of kind
 * FNOAOpeninterest, with no argument and bounds from WindowsBound under that key.
 */
using System;
using System.Windows.Forms;

using Core;

using Strings;

namespace Commands.Menus
{
    internal sealed class FNOAOpeninterest : Command
    {
        public FNOAOpeninterest() { }

        public override string ID { get { return "FNO_OPENINTEREST"; } }

        public override void Action(object obj)
        {
            WorkSpace.Manager.Create("Quote", "FNOAOpeninterest", null, WindowsBound.Get("FNOAOpeninterest"));
        }
    }
}
