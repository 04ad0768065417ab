/*
 * A tool strip that paints its background as a vertical gradient of the theme colors. It tracks
 * theme changes through a named event that it subscribes to on construction and removes when the
 * handle is destroyed. A level of 1 uses the flat system control color instead of the gradient.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace Core
{
	public class CToolStrip : ToolStrip
	{
        /// <summary>
        /// Left at 0 by the parameterless constructor, which gives the theme gradient; only 1 is
        /// treated specially.
        /// </summary>
        readonly int _level;
        public CToolStrip()
		{
            ThemeChanged(null);
            EventManager.Add(UsefulTools.GetString(7092), ThemeChanged);
            this.SetStyle(ControlStyles.UserPaint |
            ControlStyles.AllPaintingInWmPaint |
            ControlStyles.OptimizedDoubleBuffer, true);
		}
        public CToolStrip(int i)
        {
            ThemeChanged(null);
            EventManager.Add(UsefulTools.GetString(7092), ThemeChanged);
            _level = i;
            this.SetStyle(ControlStyles.UserPaint |
            ControlStyles.AllPaintingInWmPaint |
            ControlStyles.OptimizedDoubleBuffer, true);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle rect = this.ClientRectangle;
            Color c1 = (_level == 1) ? SystemColors.Control : Core.Table.Themes.Color1;
            Color c2 = (_level == 1) ? SystemColors.Control : Core.Table.Themes.Color2;
            // With vertical mode the first color is at the top, so this runs from Color2 at the
            // top to Color1 at the bottom.
            System.Drawing.Drawing2D.LinearGradientBrush brTop = new System.Drawing.Drawing2D.LinearGradientBrush(rect, c2, c1, System.Drawing.Drawing2D.LinearGradientMode.Vertical);

            g.FillRectangle(brTop, rect);
            // A new brush is created on every paint, so it is disposed straight after the fill.
            brTop.Dispose();

            // The base call comes after the fill so the items are drawn over the gradient.
            base.OnPaint(e);
        }
        private void ThemeChanged(object obj)
        {
            this.ForeColor = Core.Table.TableDefaults.ItemsColor;
            this.BackColor = Core.Table.Themes.Color1;
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            EventManager.Remove(UsefulTools.GetString(7092), ThemeChanged);
        }
    }
}
