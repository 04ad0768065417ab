/*
 * A group box that repaints in the current theme colours: it takes them at construction and again
 * whenever DoInvalidateAll is broadcast, and unsubscribes when its handle is destroyed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Core.Table;
using System.Drawing;


namespace Core
{
    public class CGroupBox : GroupBox
    {
        public CGroupBox()
        {
            this.ForeColor = TableDefaults.ItemsColor;
            this.BackColor = Color.Transparent;
            ThemeChanged(null);
            // EventManager holds this delegate in a static table, which keeps the box reachable
            // until the handler is removed.
            EventManager.Add(MessageIds.DoInvalidateAll, new EventManager.CommandEventHandler(ThemeChanged));
            this.SetStyle( ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }
        private void ThemeChanged(object obj)
        {
            this.ForeColor = TableDefaults.ItemsColor;
            this.BackColor = Table.Themes.Color1;
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            EventManager.Remove(MessageIds.DoInvalidateAll, new EventManager.CommandEventHandler(ThemeChanged));
        }
    }
}
