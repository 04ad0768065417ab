/*
 * A menu item whose caption is looked up by its ID in the string table, and whose click raises the
 * event of that same ID through EventManager with an optional event source.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Core
{
	public class CMenuItem : ToolStripMenuItem
	{
		readonly string id;
		readonly IEventSource eventSrc;

		public CMenuItem(string ID)
		{
			this.id = ID;
            SetText();
		}
        public CMenuItem(string ID, Shortcut key)
        {
            // Shortcut values are Keys combinations, so the cast keeps the modifier bits.
            this.ShortcutKeys = (Keys)key;
            this.id = ID;
            SetText();
        }
        public CMenuItem(string ID, IEventSource es)
            : this(ID)
        {
            this.eventSrc = es;
        }
        public CMenuItem(string ID, String icon, IEventSource es)
            : this(ID, es)
        {
            this.Image = Images.Images.Get(icon);
        }

		protected override void OnClick(System.EventArgs e)
		{
			// eventSrc is null when one of the first two constructors is used.
			EventManager.Invoke(this.id, this.eventSrc);
			base.OnClick(e);
		}

		/// <summary>
		/// Public so the caption can be looked up again after construction.
		/// </summary>
		public void SetText()
		{
			this.Text = Strings.Strings.Get(this.id);
		}
	}
}
