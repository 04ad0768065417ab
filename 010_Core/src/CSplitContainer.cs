using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Core;

namespace Core
{
    /// <summary>
    /// A SplitContainer that paints a theme gradient and reports right-clicks and drops through
    /// EventManager.
    /// </summary>
    public class CSplitContainer : SplitContainer
    {
        private Button btnCollapse;
        private ToolTip toolTip = new ToolTip();


        public CSplitContainer()
        {
            // The distance is set before the panels have a real size, so the framework may adjust
            // it later.
            this.SplitterDistance = 5;
            this.DoubleBuffered = true;
            this.Panel1.MouseClick += new MouseEventHandler(Panel1_MouseClick);
            this.Panel2.MouseClick += new MouseEventHandler(Panel2_MouseClick);
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

        }

        private bool _applyTheme = true;

        /// <summary>
        /// Lets the container and its panels take a transparent back colour.
        /// </summary>
        public bool AllowTransparent
        {
            get { return GetStyle(ControlStyles.SupportsTransparentBackColor); }
            set { SetStyle(ControlStyles.SupportsTransparentBackColor, value); }
        }

        /// <summary>
        /// A single-line border around the container.
        /// </summary>
        public bool BorderVisible
        {
            get { return BorderStyle != BorderStyle.None; }
            set { BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None; }
        }

        /// <summary>
        /// Paints the theme gradient behind the panels (on by default).
        /// </summary>
        public bool ApplyTheme
        {
            get { return _applyTheme; }
            set { _applyTheme = value; Invalidate(); }
        }

        /// <summary>
        /// The splitter's thickness in pixels.
        /// </summary>
        public int SplitterSize
        {
            get { return SplitterWidth; }
            set { SplitterWidth = value; }
        }

        private void Panel2_MouseClick(object sender, MouseEventArgs e)
        {
            // Tag records which panel was right-clicked (1 or 2) for the DockEvent handler to
            // read.
            if ((e.Button & System.Windows.Forms.MouseButtons.Right) == System.Windows.Forms.MouseButtons.Right)
            {
                this.Tag = 2;
                EventManager.Invoke("DockEvent", this);
            }
        }

        private void Panel1_MouseClick(object sender, MouseEventArgs e)
        {
            if ((e.Button & System.Windows.Forms.MouseButtons.Right) == System.Windows.Forms.MouseButtons.Right)
            {
                this.Tag = 1;
                EventManager.Invoke("DockEvent", this);
            }
        }

        /// <summary>
        /// Skips buttons so that adding btnCollapse does not re-enter and create another button.
        /// </summary>
        private void Panel1_ControlAdded(object sender, ControlEventArgs e)
        {
            if (e.Control is Button)
                return;
            btnCollapse = new Button();
            btnCollapse.Text = PageManager.Base64DecodeString("bmp6Yi8oeH54");
            btnCollapse.FlatStyle = FlatStyle.Flat;
            btnCollapse.FlatAppearance.BorderColor = Color.White;
            btnCollapse.Click += new EventHandler(btnCollapse_Click);
            btnCollapse.Visible = false;
            btnCollapse.Width = 8;
            btnCollapse.Height = 8;
            // The button docks along the edge facing the splitter for the current orientation.
            btnCollapse.Dock = (this.Orientation == Orientation.Vertical) ? DockStyle.Right : DockStyle.Bottom;
            toolTip.SetToolTip(btnCollapse, PageManager.Base64DecodeString("ekA0czVxZWcmZ29v"));
            this.Panel1.Controls.Add(btnCollapse);
        }

        /// <summary>
        /// Does nothing until the collapse button exists, so the panel cannot be collapsed with no
        /// way to restore it.
        /// </summary>
        private void CSplitContainer_DoubleClick(object sender, EventArgs e)
        {
            if (btnCollapse == null)
                return;
            this.Panel1Collapsed = true;
            btnCollapse.Visible = true;
        }

        private void btnCollapse_Click(object sender, EventArgs e)
        {
            btnCollapse.Visible = false;
            this.Panel1Collapsed = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!_applyTheme)
            {
                base.OnPaint(e);
                return;
            }
            Graphics g = e.Graphics;
                        
            Rectangle rect = this.ClientRectangle;
            // A LinearGradientBrush throws on an empty rectangle, so painting is skipped while
            // minimized or zero-sized.
            if (rect.Width == 0 || rect.Height == 0)
                return;

            using (LinearGradientBrush brush = new LinearGradientBrush(rect, Table.Themes.Color2, Table.Themes.Color1, (this.Orientation == Orientation.Vertical) ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal))
            {
                g.FillRectangle(brush, rect);
            }

        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {

            // Accepts whatever effect the source allows, so any drag may drop here.
            drgevent.Effect = drgevent.AllowedEffect;
            base.OnDragOver(drgevent);
        }
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            EventManager.Invoke("DockDrag", drgevent);
            base.OnDragDrop(drgevent);
        }
    }
}
