/*
 * A flow layout panel that paints its own background as a vertical gradient between the two
 * current theme colours and follows theme changes. Both constructors apply the current theme at
 * once and then register ThemeChanged with EventManager under that method's name, so later theme
 * broadcasts reset BackColor. OnHandleDestroyed removes that registration by passing a new
 * delegate for the same method. Both constructors also turn on double-buffered user painting, so
 * OnPaint draws the whole client area itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Core.Table;
using Core.Res;
using System.Drawing.Drawing2D;
namespace Core
{
    public class CFlowLayoutPanel : FlowLayoutPanel
    {
        public CFlowLayoutPanel()
        {
            ThemeChanged(null);
            EventManager.Add(nameof(ThemeChanged), new EventManager.CommandEventHandler(ThemeChanged));

            this.Font = new Font("Microsoft Sans Serif", 8.25f);
            this.FlowDirection = FlowDirection.LeftToRight;
            this.Padding = new Padding(0);
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);  
        }
        public CFlowLayoutPanel(IContainer container)
        {
            ThemeChanged(null);
            EventManager.Add(nameof(ThemeChanged), new EventManager.CommandEventHandler(ThemeChanged));

            container.Add(this);
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            // Draw the background
            Rectangle bounds = this.ClientRectangle;
            Color color1 = Themes.Color1;
            Color color2 = Themes.Color2;

            // A LinearGradientBrush cannot be built from an empty rectangle, so a panel with zero
            // width or height skips the fill.
            if (bounds.Width > 0 && bounds.Height > 0)
            {
                // In vertical mode the first colour, Color2, sits at the top edge and Color1 at
                // the bottom.
                using (LinearGradientBrush brush = new LinearGradientBrush(bounds, color2, color1, LinearGradientMode.Vertical))
                {
                    g.FillRectangle(brush, bounds);
                }
            }
            // The base paint runs after the fill, so anything it draws lands on top of the
            // gradient.
            base.OnPaint(e);
        }

        void ThemeChanged(object obj)
        {
            this.BackColor = Themes.Color1;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            EventManager.Remove(nameof(ThemeChanged), new EventManager.CommandEventHandler(ThemeChanged));
        }

    }
}
