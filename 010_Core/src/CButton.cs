/*
 * A button whose text color follows the shared item color from table defaults, and which paints
 * itself double-buffered. It subscribes to a named theme event on construction and unsubscribes
 * when its window handle is destroyed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Core
{
	public class CButton:Button
	{
        public CButton()
		{
            // Called once directly so the color is correct before any theme event fires.
            ThemeChanged(null);
            EventManager.Add(UsefulTools.GetString(7092), ThemeChanged);
            this.SetStyle(ControlStyles.UserPaint |
            ControlStyles.AllPaintingInWmPaint |
            ControlStyles.OptimizedDoubleBuffer, true);
		}
        private void ThemeChanged(object obj)
        {
            this.ForeColor = Core.Table.TableDefaults.ItemsColor;
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            EventManager.Remove(UsefulTools.GetString(7092), ThemeChanged);
            base.OnHandleDestroyed(e);
        }
	}
}
