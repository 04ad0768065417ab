using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Core
{
    /// <summary>
    /// Base view with a toolbar panel docked on top and a padded table area filling the rest.
    /// </summary>
    public class WndFrame : UserControl
    {
        protected readonly CPanel ToolBarContainer;
        protected CPanel tableContainer;
        
        protected CToolStrip ToolStrip;   //Tool strip to add standard and dynamic buttons

        private string _captionText = "";
        public WndFrame()
        {
            ToolBarContainer = new CPanel();
            ToolBarContainer.Dock = DockStyle.Top;
            // Two pixels taller than a normal toolbar.
            ToolBarContainer.Height = (int)ToolbarSize.NORMAL + 2;

            tableContainer = new CPanel();
            tableContainer.Dock = DockStyle.Fill;
            tableContainer.Padding = new Padding(2);

            ToolStrip = new CToolStrip();
            ToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            ToolStrip.Dock = DockStyle.Fill;
            ToolStrip.Padding = new Padding(0);
            ToolStrip.Paint += new PaintEventHandler(toolStrip_Paint);
            ToolStrip.Renderer = new ToolStripOverride();

            ToolBarContainer.Controls.Add(ToolStrip);

            // The Fill panel goes in before the Top panel. Docking handles the last-added control
            // first, so the toolbar claims its strip and the table fills what is left. Reversing
            // the order puts the table under the toolbar.
            this.Controls.Add(tableContainer);
            this.Controls.Add(ToolBarContainer);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
        }

        private void toolStrip_Paint(object sender, PaintEventArgs e)
        {
            CToolStrip toolStrip = (CToolStrip)sender;
            Rectangle destRect = toolStrip.ClientRectangle;
            // The caption gets the full width, or the space left of the last item when there is
            // more than one item.
            int padLeftWidth = destRect.Width;
            if (toolStrip.Items.Count > 1)
            {
                Rectangle myRect = toolStrip.Items[toolStrip.Items.Count - 1].Bounds;
                padLeftWidth = myRect.Left;
            }

            Graphics g = e.Graphics;
            Rectangle rect = new Rectangle(destRect.X, destRect.Y, padLeftWidth, destRect.Height);

            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Near;
            strFormat.LineAlignment = StringAlignment.Center;
            strFormat.FormatFlags = StringFormatFlags.NoWrap;
            strFormat.Trimming = StringTrimming.EllipsisCharacter;

            // Set only when it differs: a font change lays the strip out and paints it again.
            Font font = new Font(UID.FontName, 8.25f, FontStyle.Bold);
            if (!font.Equals(toolStrip.Font))
                toolStrip.Font = font;
            // The caption is drawn in the strip's own font, which was just set above.
            g.DrawString(_captionText, toolStrip.Font, new SolidBrush(Core.Table.TableDefaults.WatchlistControlTextcolor), rect, strFormat);
        }
        #region properties

        public bool ToolBarVisible 
        {
            get { return ToolBarContainer.Visible; }
            set { ToolBarContainer.Visible = (bool)value; }
        }

        public Color ToolBarBackcolor
        {
            get { return ToolBarContainer.BackColor; }
            set { ToolBarContainer.BackColor = value; }
        }
        protected string CaptionText
        {
            get
            {
                return _captionText;
            }
            set
            {
                _captionText = value;
                // Repaints the strip so toolStrip_Paint draws the new caption.
                ToolStrip.Invalidate();
            }
        }
        #endregion
        #region public fucntions

        /// <summary>
        /// A null control is ignored.
        /// </summary>
        protected void AddTableControl(Control tableControl)
        {
            if (tableControl != null)
            {
                tableContainer.Controls.Add(tableControl);
            }
        }
        /// <summary>
        /// Right-aligns every item. A null entry ends the method: items before it have already been
        /// realigned, but none are added.
        /// </summary>
        protected void AddToolBarItems(ToolStripItem[] items)
        {
            int i;
            for (i = 0; i < items.Length; i++)
            {
                if (items[i] == null)
                    return;
                items[i].Alignment = ToolStripItemAlignment.Right;
            }
            ToolStrip.Items.AddRange(items);
        }

        /// <summary>
        /// Same as above with a chosen alignment.
        /// </summary>
        protected void AddToolBarItems(ToolStripItem[] items, ToolStripItemAlignment direction)
        {
            int i;
            for (i = 0; i < items.Length; i++)
            {
                if (items[i] == null)
                    return;
                items[i].Alignment = direction;
            }
            ToolStrip.Items.AddRange(items);
        }

        #endregion

        #region workspace contract
        // The preset workspaces build their views, call these, then place them in their panels.

        /// <summary>
        /// Finishes a view for showing: its tool strip takes the theme's colours.
        /// </summary>
        public virtual void Exec()
        {
            ToolStrip.Exec();
            ToolStrip.Invalidate();
        }

        /// <summary>
        /// The style of a view placed as a pane of a workspace: the table area drops its padding,
        /// so the view sits edge to edge with the other panes, whose splitters and panels have
        /// none. The tool bar and caption stay as the view set them.
        /// </summary>
        public void SetStyle()
        {
            tableContainer.Padding = new Padding(0);
        }

        /// <summary>
        /// Creates the view's window now, so its Load runs before a workspace places it.
        /// </summary>
        public virtual void AfterLoad()
        {
            CreateControl();
        }

        /// <summary>
        /// Loads the view's saved template. A plain view keeps none; views that keep one
        /// override this.
        /// </summary>
        public virtual void LoadTemplet()
        {
        }

        /// <summary>
        /// Detaches the view's own closing handling when a workspace panel holds it. A plain view
        /// has none; views that close with their window override this.
        /// </summary>
        public virtual void RemoveClosingEvent()
        {
        }

        /// <summary>
        /// True when the view can no longer be painted or invoked on (disposed, being disposed,
        /// or without a window yet); live updates skip it then.
        /// </summary>
        public bool CheckAssembly()
        {
            return IsDisposed || Disposing || !IsHandleCreated;
        }
        #endregion
    }
}
