/*
 * A radio button that takes the theme's item and background colours at construction and on each
 * DoInvalidateAll broadcast, and drops that subscription when its handle is destroyed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Core.Table;


namespace Core
{
    public sealed class CRadioButton : RadioButton
    {
        public CRadioButton()
        {
            this.ForeColor = TableDefaults.ItemsColor;
            ThemeChanged(null);
            EventManager.Add(MessageIds.DoInvalidateAll,new EventManager.CommandEventHandler(ThemeChanged));
            this.SetStyle( ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }
        private void ThemeChanged(object obj)
        {
            this.ForeColor = TableDefaults.ItemsColor;
            this.BackColor = Table.Themes.Color1;
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // A new delegate over the same method and instance compares equal, so this removes the
            // one added in the constructor.
            EventManager.Remove(MessageIds.DoInvalidateAll, new EventManager.CommandEventHandler(ThemeChanged));
        }
    }
}
