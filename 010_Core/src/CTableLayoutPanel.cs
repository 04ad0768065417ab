/*
 * A TableLayoutPanel whose background follows the current theme. Each constructor applies
 * Table.Themes.Color1 at once and subscribes ThemeChanged through EventManager, and the
 * subscription is removed when the window handle is destroyed. Both constructors also turn on user
 * painting with double buffering.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Core
{
    public class CTableLayoutPanel : TableLayoutPanel
    {
        private System.ComponentModel.IContainer components;

        public CTableLayoutPanel()
        {
            InitializeComponent();
            // Called directly with null so the panel has the theme colour before any theme event
            // fires.
            ThemeChanged(null);

            EventManager.Add(Table.Themes.ThemeChanged, ThemeChanged);
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                                                   ControlStyles.OptimizedDoubleBuffer, true);
        }

        public CTableLayoutPanel(IContainer container)
        {
            // Registers the panel with the supplied container so it is disposed along with it.
            container.Add(this);
            InitializeComponent();
            ThemeChanged(null);

            EventManager.Add(Table.Themes.ThemeChanged, ThemeChanged);
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                                                   ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void Dispose(bool disposing)
        {        
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        void ThemeChanged(object obj)
        {
            this.BackColor = Table.Themes.Color1;
        }

        /// <summary>
        /// Unsubscribes so the event manager stops calling into this panel once its handle is gone.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            EventManager.Remove(Table.Themes.ThemeChanged, ThemeChanged);
        }
    }
}
