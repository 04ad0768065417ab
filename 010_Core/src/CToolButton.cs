/*
 * A tool strip button whose text, tooltip and image come from string and image lookups keyed by
 * its id. Its click raises that id as a command through EventManager, passing the attached event
 * source. When built with an empty tooltip, it shows a hover panel on the application form
 * instead, with a title and a large picture; the panel follows the mouse and hides when the
 * pointer leaves. The hover fields are created only on that path, so the move and leave handlers
 * rely on InitToolTipImage having run first.
 */
using System.Windows.Forms;
using System.Drawing;
using Strings;
using Images;

namespace Core
{
    public class CToolButton : ToolStripButton
    {        
        /// <summary>
        /// Key for every lookup: the text, the "_Tooltip" title, the "_Big" picture and the command
        /// raised on click.
        /// </summary>
        readonly string _id;
        readonly string _toolTip;
        IEventSource _eventSrc;
        CPanel _pnlToolTip;
        CToolStrip _tsSnap;
        ToolStripLabel _tslblSnapTitle;
        /// <summary>
        /// Scratch point for the panel position; _mx and _my keep the last handled item
        /// coordinates, so repeated move events at the same spot are ignored.
        /// </summary>
        Point _spTt;
        int _mx;
        int _my;
        public CToolButton(string id, string icon, IEventSource es, bool istemp)
        {
            _id = id;
            Text = Strings.Strings.Get(_id);
            TextImageRelation = TextImageRelation.TextBeforeImage;
            _eventSrc = es;
            SetText();
            Image = Images.Images.Get(icon);
        }
        public CToolButton(string id, string icon, IEventSource es)
        {
            _id = id;
            _eventSrc = es;
            SetText();    
            Image = Images.Images.Get(icon);
        
        }

        /// <summary>
        /// A null or empty tooltip selects the hover picture panel; any other text becomes the
        /// plain tooltip.
        /// </summary>
        public CToolButton(string id, string icon, IEventSource es, string tooltip)
        {
            _id = id;
            _eventSrc = es;            
            Image = Images.Images.Get(icon);

            _toolTip = tooltip;
            if (string.IsNullOrEmpty(tooltip))
            {
                InitToolTipImage();
                MouseMove += new MouseEventHandler(CToolButton_MouseMove);
                MouseLeave += new System.EventHandler(CToolButton_MouseLeave);
            }
            else
            {
                SetText();
            }
        }
        private void InitToolTipImage()
        {
            _pnlToolTip = new CPanel();
            _pnlToolTip.BorderStyle = BorderStyle.FixedSingle;    
            _pnlToolTip.Size = new Size(323,164);        

            _tsSnap = new CToolStrip();

            _tsSnap.GripStyle = ToolStripGripStyle.Hidden;
            _tsSnap.Dock = DockStyle.Top;

            _tslblSnapTitle = new ToolStripLabel();

            _tsSnap.Items.Add(_tslblSnapTitle);

            PictureBox picSnap = new PictureBox();   
            picSnap.Image = Images.Images.Get(_id + "_Big");
            picSnap.Dock = DockStyle.Fill;
            picSnap.SizeMode = PictureBoxSizeMode.StretchImage;
            
            _pnlToolTip.Controls.Add(picSnap);            
            _pnlToolTip.Controls.Add(_tsSnap);

            _pnlToolTip.Visible = false;
            // The panel is placed on the main form rather than the strip, so it can extend beyond
            // the strip; AppFrame.AppForm must already exist when this button is built.
            AppFrame.AppForm.Controls.Add(_pnlToolTip);
        }       

        void CToolButton_MouseMove(object sender, MouseEventArgs e)
        {          
            _spTt = e.Location;
            if (_mx == _spTt.X && _my == _spTt.Y)
                return;

            _mx = _spTt.X;
            _my = _spTt.Y;

            _tslblSnapTitle.Text = Strings.Strings.Get(_id + "_Tooltip");
            
            _spTt = Control.MousePosition;
            int right = _spTt.X + _pnlToolTip.Width;
            Rectangle r = Screen.PrimaryScreen.WorkingArea;
            // Flips the panel to the left of the pointer when its right edge would come within 22
            // pixels of the working width. For example, pointer X 1800, width 323 and working
            // width 1920 give 2123 > 1898, so X becomes 1800 - 348 = 1452.
            if (right > r.Width - 22)
                _spTt.X = _spTt.X - (_pnlToolTip.Width + 25);
            
            _spTt = AppFrame.AppForm.PointToClient(_spTt);

            _spTt.Offset(0, 15);
            _pnlToolTip.Location = _spTt;
            _pnlToolTip.Visible = true;
            _pnlToolTip.BringToFront();
        }
        void CToolButton_MouseLeave(object sender, System.EventArgs e)
        {            
            _pnlToolTip.Visible = false;
        }

        protected override void OnRightToLeftChanged(System.EventArgs e)
        {
            base.OnRightToLeftChanged(e);
            SetText();
        }

        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);
            EventManager.Invoke(_id, _eventSrc);
        }

        public IEventSource EventSource
        {
            get
            {                
                return _eventSrc;
            }
            set
            {
                _eventSrc = value;
            }
        }

        void SetText()
        {
            ToolTipText = string.IsNullOrEmpty(_toolTip) ? Strings.Strings.Get(_id) : _toolTip;
        }                	
    }
}
