/*
 * Runs the base opening logic first, then calls SetText on each top-level item that is a
 * CMenuItem; items of other types are left alone.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Core.Table;

namespace Core
{
    public class CCMenu : ContextMenuStrip
    {
        public CCMenu() : base() { }
        protected override void OnOpening(CancelEventArgs e)
        {
            base.OnOpening(e);
            foreach (ToolStripItem tsi in this.Items)
            {
                CMenuItem ctsi = tsi as CMenuItem;
                if (ctsi != null)
                {
                    ctsi.SetText();
                }
            }
        }
    }
}
