/*
 * A drop-down that paints its own background, either a vertical gradient from the theme colors or
 * a flat WhiteSmoke fill at level 1. It subscribes to "ThemeChanged" on construction to refresh
 * its back color, and it unsubscribes when its handle is destroyed.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Core.Table;

namespace Core
{
    public class CToolStripDropDown : ToolStripDropDown
    {
        /// <summary>
        /// Only the value 1 changes the painting; the parameterless constructor leaves it at 0,
        /// which gives the themed gradient.
        /// </summary>
        readonly int _level;
        public CToolStripDropDown()
        {
            ThemeChanged(null);
            EventManager.Add("ThemeChanged", new EventManager.CommandEventHandler(ThemeChanged));
            SetStyle(ControlStyles.UserPaint 
                | ControlStyles.AllPaintingInWmPaint 
                | ControlStyles.OptimizedDoubleBuffer, true);            
        }
        public CToolStripDropDown(int i)
        {
            ThemeChanged(null);
            EventManager.Add("ThemeChanged", new EventManager.CommandEventHandler(ThemeChanged));
            _level = i;       
            SetStyle(ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);   
        }
        private void ThemeChanged(object obj)
        {
            this.BackColor = Core.Table.Themes.Color1;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle r = this.ClientRectangle;
            Color c1 = _level == 1 ? Color.WhiteSmoke : Core.Table.Themes.Color1;
            Color c2 = _level == 1 ? Color.WhiteSmoke : Core.Table.Themes.Color2;            
            // Color2 is the top edge and Color1 the bottom; the brush is disposed before base
            // painting draws the items over the fill.
            LinearGradientBrush lgb = new LinearGradientBrush(r, c2, c1, LinearGradientMode.Vertical);
            g.FillRectangle(lgb, r);
            lgb.Dispose();
            base.OnPaint(e);
        }

        protected override void OnHandleDestroyed(System.EventArgs e)
        {
            EventManager.Remove("ThemeChanged", new EventManager.CommandEventHandler(ThemeChanged));
        }
    }
}
