/*
 * Builds and holds the single main window and its chrome as static state: four edge tool strip
 * panels, ticker and control panels, navigation and work host panels, and a status bar with
 * progress, announcement, user and network labels. The form is created lazily by MkForm on first
 * access to AppForm, AddMenuBar or AddToolBar, and later calls reuse the same instance. The static
 * constructor subscribes handlers to EventManager command IDs so other modules can drive the
 * status bar and open windows. Those handlers reach the labels through the shared fields, so they
 * depend on the form being built first.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Core.Res;

namespace Core
{
    using Core.Table;
    using Core.Properties;
    using static Core.Constants;

    public class AppFrame
    {
        /// <summary>
        /// The one form instance; MkForm uses a non-null value here as the sign that the whole
        /// frame is already built.
        /// </summary>
        static Form _form = null;

        static ToolStripPanel _tspTop;
        static ToolStripPanel _tspBottom;
        static ToolStripPanel _tspLeft;
        static ToolStripPanel _tspRight;
        static CPanel _controlPanel;
        static StatusStrip _statusBar;
        static HostPanel _wsPanel;
        static HostPanel _navPanel;
        static CPanel _tickerPanel;
        static ToolStripStatusLabel _tslblStatus;
        static ToolStripStatusLabel _tslblProgress;
        static ToolStripStatusLabel _tslblUserName;
        static ToolStripStatusLabel _tslblNetStatus;

        /// <summary>
        /// Panel visibility flags, all starting true; in this class they are only read by
        /// PanelDisplay, which persists them.
        /// </summary>
        static bool _isticpnl = true;
        static bool _isstatpnl = true;
        static bool _isnavpnl = true;
        static bool _isctrlpnl = true;

        static bool _isSearchPnl = true;

        static string _titleText;
        /// <summary>
        /// Set by DoMarketCheck; once true it stays true, because no code here sets it back to
        /// false.
        /// </summary>
        public static bool isDisplayMsg = false;
        public static string msg = "";

        #region set Properities
        /// <summary>
        /// Reading this property builds the whole frame on first use, so any access (including from
        /// Invoke calls in the event handlers) can trigger construction.
        /// </summary>
        public static Form AppForm
        {
            get
            {
                return MkForm();
            }
        }

        /// <summary>
        /// Read only once, when MkForm creates the form; changing it afterwards does not change
        /// IsMdiContainer on an existing form.
        /// </summary>
        public static bool IsMDI { get; set; }
        public static ToolStripPanel ToolStripPanelDockTop
        {
            get
            {
                return _tspTop;
            }
        }

        public static ToolStripPanel ToolStripPanelDockBottom
        {
            get
            {
                return _tspBottom;
            }
        }

        public static ToolStripPanel ToolStripPanelDockLeft
        {
            get
            {
                return _tspLeft;
            }
        }

        public static ToolStripPanel ToolStripPanelDockRight
        {
            get
            {
                return _tspRight;
            }
        }

        public static Panel ControlPanel
        {
            get
            {
                return _controlPanel;
            }
        }

        public static Panel WorkPanel
        {
            get
            {
                return _wsPanel;
            }
        }
        public static Panel NavigationPanel
        {
            get
            {
                return _navPanel;
            }
        }
        public static Panel TickerPanel
        {
            get
            {
                return _tickerPanel;
            }
        }

        public static StatusStrip StatusBar
        {
            get
            {
                return _statusBar;
            }
        }

        public static bool IsTicPnl
        {
            get
            {
                return _isticpnl;
            }
            set
            {
                _isticpnl = value;
            }
        }


        public static bool IsStatPnl
        {
            get
            {
                return _isstatpnl;
            }
            set
            {
                _isstatpnl = value;
            }
        }
        public static bool IsNavPnl
        {
            get
            {
                return _isnavpnl;
            }
            set
            {
                _isnavpnl = value;
            }
        }

        public static bool IsCtrlPnl
        {
            get
            {
                return _isctrlpnl;
            }
            set
            {
                _isctrlpnl = value;
            }
        }

        public static bool IsCtrlPnlFUT { get; set; }
        public static bool IsCtrlPnlRRSearchPanel
        {
            get
            {
                return _isSearchPnl;
            }
            set
            {
                _isSearchPnl = value;
            }
        }

        /// <summary>
        /// Setting the title before the form exists only stores the text, and MkForm does not read
        /// it, so such a value reaches the window only when the property is set again.
        /// </summary>
        public static string TitleText
        {
            get
            {
                return AppFrame._titleText;
            }
            set
            {
                AppFrame._titleText = value;
                if (_form != null)
                {
                    // Tries the value as a resource key; an empty result means no match, so the
                    // raw value is shown, e.g. an unknown "X" gives "<trading board text> - X".
                    string text = Strings.Strings.Get(value);
                    _form.Text = Core.Res.Strings.Get(Resources.BASE_TradingBoard) + " - " + (text == "" ? value : text);
                    // When an order session is valid and the trade assembly is loaded, the client
                    // entity name is appended between two resource strings.
                    if ((LoginManager.IsOMSValid == true) && (LoginManager.LoadTradeassembly != null))
                    {
                        _form.Text = _form.Text + Resources.BASE_TradingBoard + LoginManager.ClientEntityName + Resources.Order_TradingBoard_Title;
                    }
                }
            }
        }

        public static MenuStrip MainMenu { get; set; }
        #endregion

        #region static
        /// <summary>
        /// Wires command IDs to the handlers below; the handlers run whenever EventManager.Invoke
        /// is raised with these IDs, possibly from non-UI threads.
        /// </summary>
        static AppFrame()
        {
            EventManager.Add(ALL.TOOLBAR_SHOW_STATUS, new EventManager.CommandEventHandler(ShowStatus));
            EventManager.Add(ALL.TOOLBAR_HIDE_STATUS, new EventManager.CommandEventHandler(HideStatus));
            EventManager.Add(ALL.TOOLBAR_SHOW_ANN, new EventManager.CommandEventHandler(ShowAnnocunement));
            EventManager.Add(ALL.TOOLBAR_HIDE_ANN, new EventManager.CommandEventHandler(HideAnnouncement));
            EventManager.Add(ALL.NET_MESSAGE_INVOKE, new EventManager.CommandEventHandler(NetStatusChanged));
            EventManager.Add(ALL.MENU_ANN_INVOKE, new EventManager.CommandEventHandler(DisplayAnn));
            EventManager.Add(ALL.MENU_TPFNEWS_INVOKE, new EventManager.CommandEventHandler(DisplayTPFnews));
            EventManager.Add(ALL.THEME_STATUSLBL_INVOKED, new EventManager.CommandEventHandler(Themechanged));
        }
        /// <summary>
        /// Null or empty payloads are ignored; the NET_CONNECTED value shows the connected image
        /// and text, and any other non-empty string is treated as a disconnect and also shows a
        /// modal OK box.
        /// </summary>
        private static void NetStatusChanged(object obj)
        {

            if (obj != null)
            {
                if (((string)obj) != "")
                {
                    if (((string)obj) == ALL.NET_CONNECTED)
                    {
                        System.Drawing.Image netconimg = Images.Images.Get(Image.IMG_NET_CONNECT);
                        _tslblNetStatus.Image = netconimg;
                        _tslblNetStatus.Text = "Connected";
                    }

                    else
                    {
                        System.Drawing.Image netconimg = Images.Images.Get(Image.IMG_NET_DISCONNECT);
                        _tslblNetStatus.Image = netconimg;
                        _tslblNetStatus.Text = "Disconnected";
                        DialogResult dr = ConfirmBox.Show("Network connection failed.", ConfirmBox.Buttons.OK, ConfirmBox.Icons.Exclamation);
                    }
                }
            }
        }

        /// <summary>
        /// Marshals to the form's thread and shows the payload in the spring status label; null or
        /// empty payloads leave the current text unchanged.
        /// </summary>
        private static void ShowAnnocunement(object obj)
        {
            AppForm.Invoke(new MethodInvoker(delegate()
           {
            if (obj != null)
            {
                if (((string)obj) != "")
                {
                    _tslblStatus.Text = ((string)obj);
                }
            }
        }));


        }

        /// <summary>
        /// Only when the announcement feature is accepted: clears the status label through the
        /// TOOLBAR_HIDE_ANN event (handled by HideAnnouncement) and then opens the announcement
        /// window with its stored bounds.
        /// </summary>
        private static void DisplayAnn(object obj)
        {
            if (FeatureMaster.Accepted(FeatureCode.Announcement))
            {
                EventManager.Invoke(ALL.TOOLBAR_HIDE_ANN, "");
                WorkSpace.Manager.Create(Window.ANNOUNCEMENT_WINDOW, (object)null, WindowsBound.Get(Window.ANNOUNCEMENT_WINDOW));
            }
        }


        /// <summary>
        /// Same flow as DisplayAnn, but opens the news window for the news topic ID and looks its
        /// bounds up by that topic ID.
        /// </summary>
        private static void DisplayTPFnews(object obj)
        {
            if (FeatureMaster.Accepted(FeatureCode.TPFNews))
            {
                EventManager.Invoke(ALL.TOOLBAR_HIDE_ANN, "");
                WorkSpace.Manager.Create(Window.TPFNEWS_WINDOW, Window.TPF_NEWS_TOPIC_ID, (IEventSource)null, WindowsBound.Get(Window.TPF_NEWS_TOPIC_ID));
            }
        }

        /// <summary>
        /// Writes the label directly without Invoke, so it assumes it runs on the UI thread and
        /// after MkForm has created the label.
        /// </summary>
        private static void HideAnnouncement(object obj)
        {
            _tslblStatus.Text = "";
        }

        /// <summary>
        /// Runs its work only when called from a thread other than the form's; on the UI thread it
        /// returns without showing the progress label.
        /// </summary>
        private static void ShowStatus(object obj)
        {
            if (AppForm.InvokeRequired)
            {

                    AppForm.Invoke(new MethodInvoker(delegate()
                   {
                           _tslblProgress.Visible = true;
                           // Refresh repaints the status bar at once, so the progress label
                           // appears before the caller's work continues.
                           _statusBar.Refresh();
                    if (obj != null)
                    {
                        if (((string)obj) != "")
                        {
                            _tslblProgress.Text = ((string)obj);
                        }
                    }
                   }));
                
            }
        }
        /// <summary>
        /// Same thread rule as ShowStatus: the progress label is hidden only when called from
        /// another thread.
        /// </summary>
        private static void HideStatus(object obj)
        {
            if (AppForm.InvokeRequired)
            {
                
                AppForm.Invoke(new MethodInvoker(delegate()
               {
               _tslblProgress.Visible = false;

            }));
            }
        }

        /// <summary>
        /// Copies the theme's watchlist text colour onto the status, network and user labels; the
        /// progress label keeps its red colour.
        /// </summary>
        private static void Themechanged(object obj)
        {
            _tslblStatus.ForeColor = _tslblNetStatus.ForeColor = _tslblUserName.ForeColor = Core.Table.TableDefaults.WatchlistControlTextcolor;
        }

        /// <summary>
        /// Rebuilds msg from its prefix on every call and sets isDisplayMsg only when the service
        /// expires in 0 to 5 whole days. Example: 3 days left gives "&lt;Your Market Data Service
        /// Will Expire in 3 day(s),Please Renew the service&gt;"; 0 days appends "today"; negative
        /// or over 5 leaves the flag as it was.
        /// </summary>
        static bool DoMarketCheck()
        {
            msg = "<Your Market Data Service Will Expire in ";
            TimeSpan datediff = LoginManager.ExpiryDate - LoginManager.CurrentDate;
            if ((datediff.Days <= 5) && (datediff.Days >= 0))
            {
                isDisplayMsg = true;
                if (datediff.Days == 0)
                {
                    msg = msg + "today";
                }
                else
                {
                    msg = msg + (string)(datediff.Days + " day(s)") + ",Please Renew the service>";   
                }
            }

            return isDisplayMsg;
        }

        /// <summary>
        /// Reads the first eight characters as four-digit year, two-digit month and two-digit day;
        /// input shorter than eight characters yields the current time instead.
        /// </summary>
        static DateTime GetTime(string val)
        {
            if (val.Length < 8)
                return System.DateTime.Now;
            else
            {
                int iYear;
                bool boolYear = int.TryParse(val.Substring(0, 4), out iYear);
                int iMonth;
                bool boolMonth = int.TryParse(val.Substring(4, 2), out iMonth);
                int iDay;
                bool boolDay = int.TryParse(val.Substring(6, 2), out iDay);
                return new DateTime(iYear, iMonth, iDay);
            }
        }
        #endregion


        #region public function


        /// <summary>
        /// Returns the existing form if there is one; otherwise creates every panel and label,
        /// fills the status bar, docks everything, applies the theme and returns the new form.
        /// </summary>
        static Form MkForm()
        {
            if (_form != null) return _form;

            _form = new WSForm(true);

            _form.PreviewKeyDown+=new PreviewKeyDownEventHandler(form_PreviewKeyDown);

            _tspTop = new ToolStripPanel { Dock = DockStyle.Top };
            _tspBottom = new ToolStripPanel { Dock = DockStyle.Bottom };
            _tspLeft = new ToolStripPanel { Dock = DockStyle.Left };
            _tspRight = new ToolStripPanel { Dock = DockStyle.Right };

            _controlPanel = new CPanel { Dock = DockStyle.Top, AutoSize = true };
            _tickerPanel = new CPanel { Dock = DockStyle.Top, AutoSize = true };
            _statusBar = new StatusStrip();
            _statusBar.Paint += new PaintEventHandler(statusBar_Paint);
            _statusBar.Dock = DockStyle.Bottom;

            // Progress label starts hidden; ShowStatus and HideStatus toggle it and ShowStatus may
            // replace its text.
            System.Drawing.Image processimg = Images.Images.Get(Image.IMG_PROCESS_LABEL);
            _tslblProgress = new ToolStripStatusLabel(Resources.BASE_Status, processimg)
            {
                ImageScaling = ToolStripItemImageScaling.SizeToFit,
                Font = new Font(Core.Table.TableDefaults.DefaultFontName, 8.0f, FontStyle.Bold),
                ForeColor = Color.Red,
                TextImageRelation = TextImageRelation.ImageBeforeText,
                Alignment = ToolStripItemAlignment.Left,
                Visible = false,
                Width = 70
            };
            _statusBar.Items.Add(_tslblProgress);

            // Spring makes this label take all status bar width left over by the others, so the
            // user and network labels stay at the right.
            _tslblStatus = new ToolStripStatusLabel
            {
                Spring = true,
                ForeColor = Color.Red,
                Font = new Font(Core.Table.TableDefaults.DefaultFontName, 8.0f, FontStyle.Bold | FontStyle.Underline),
                Text = ""
            };

            // Click and hover handlers treat this label as a link to the announcement window
            // whenever it has text.
            _tslblStatus.Click += new EventHandler(tslblStatus_Click);
            _tslblStatus.MouseEnter += new EventHandler(tslblStatus_MouseEnter);
            _tslblStatus.MouseLeave += new EventHandler(tslblStatus_MouseLeave);
            _statusBar.Items.Add(_tslblStatus);

            _tslblUserName = new ToolStripStatusLabel
            {
                ForeColor = Core.Table.TableDefaults.WatchlistControlTextcolor,
                Font = new Font(Core.Table.TableDefaults.DefaultFontName, 8.0f, FontStyle.Bold)
            };

            // The user label shows the expiry warning and error image only when DoMarketCheck
            // raised the flag; its text names the client entity when an order session is valid and
            // the trade assembly is loaded, and the user name otherwise.
            bool isRese = DoMarketCheck();
            if (isDisplayMsg)
            {                
                _tslblUserName.ForeColor = Images.Images.Get(Image.IMG_ERR) != null ? _tslblUserName.ForeColor : _tslblUserName.ForeColor;
                _tslblUserName.Image = Images.Images.Get(Image.IMG_ERR);
                _tslblUserName.TextAlign = ContentAlignment.MiddleLeft;
                if ((LoginManager.IsOMSValid == true) && (LoginManager.LoadTradeassembly != null))
                {
                    _tslblUserName.Text = Resources.BASE_Client + LoginManager.ClientEntityID + " - " + LoginManager.ClientEntityName + " - " + msg + "  ";
                }
                else
                {
                    _tslblUserName.Text = Resources.BASE_Client + LoginManager.UserName + " - " + msg + " ";
                }
            }
            else
            {
                if ((LoginManager.IsOMSValid == true) && (LoginManager.LoadTradeassembly != null))
                {
                    _tslblUserName.Text = Resources.BASE_Client + LoginManager.ClientEntityID + " - " + LoginManager.ClientEntityName + " ";
                }
                else
                {
                    _tslblUserName.Text = Resources.BASE_Client + LoginManager.UserName;
                }
            }
            // Item order gives the status bar layout left to right: progress, announcement text,
            // user, separator, network state.
            _statusBar.Items.Add(_tslblUserName);
            _statusBar.Items.Add(new ToolStripSeparator());

            System.Drawing.Image netconimg = Images.Images.Get(Image.IMG_NET_CONNECT);
            _tslblNetStatus = new ToolStripStatusLabel(Resources.BASE_Connected, netconimg)
            {
                TextImageRelation = TextImageRelation.ImageBeforeText,
                ForeColor = Core.Table.TableDefaults.ItemsColor,
                Font = new Font(Core.Table.TableDefaults.DefaultFontName, 8.0f, FontStyle.Regular)
            };
            _statusBar.Items.Add(_tslblNetStatus);

            _wsPanel = new HostPanel();
            _navPanel = new HostPanel { AutoSize = true, Padding = new Padding(0), Dock = DockStyle.Bottom };

            _form.Location = new Point(0, 0);

            // The size is taken from the working area (screen minus taskbar), then the window is
            // maximised.
            Rectangle rect = SystemInformation.WorkingArea;

            _form.Size = rect.Size;
            _form.WindowState = FormWindowState.Maximized;
            _form.KeyPreview = true;

            // WinForms lays docked controls out from the last added to the first, so later
            // controls claim the edges first: the status bar is the outermost bottom item, the top
            // tool strip panel sits above the ticker panel, which sits above the control panel.
            _form.Controls.Add(_wsPanel);
            _form.Controls.Add(_navPanel);
            _form.Controls.Add(_controlPanel);
            _form.Controls.Add(_tickerPanel);
            _form.Controls.Add(_tspLeft);
            _form.Controls.Add(_tspRight);
            _form.Controls.Add(_tspBottom);
            _form.Controls.Add(_tspTop);
            _form.Controls.Add(_statusBar);

            _form.IsMdiContainer = IsMDI;
            // Theme IDs above 2 are reset to 1 before loading, e.g. a stored 3 is saved back as 1
            // and theme 1 is loaded.
            if (LoginManager.ThemeId > 2) LoginManager.ThemeId = 1;
            Core.Table.Themes.LoadTheme(LoginManager.ThemeId);
            // Sets the renderer for all tool strips in the application, not only those on this
            // form.
            ToolStripManager.Renderer = new Core.TSRenderer.Office2007Renderer();

            return _form;
        }
        #endregion


        #region Ev

        static void form_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
        }

        /// <summary>
        /// Ignores clicks while the label is empty; otherwise follows the same steps as DisplayAnn.
        /// </summary>
        static void tslblStatus_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_tslblStatus.Text)) return;
            if (FeatureMaster.Accepted(FeatureCode.Announcement))
            {
                EventManager.Invoke(ALL.TOOLBAR_HIDE_ANN, "");
                WorkSpace.Manager.Create(Window.ANNOUNCEMENT_WINDOW, (object)null, WindowsBound.Get(Window.ANNOUNCEMENT_WINDOW));
            }
        }

        static void tslblStatus_MouseLeave(object sender, EventArgs e)
        {
            _statusBar.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Shows the hand cursor only when there is announcement text to click; MouseLeave always
        /// restores the default.
        /// </summary>
        static void tslblStatus_MouseEnter(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_tslblStatus.Text)) return;
            _statusBar.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Fills the whole client area with a vertical gradient from the theme's Color2 at the top
        /// to Color1 at the bottom.
        /// </summary>
        static void statusBar_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            System.Drawing.Rectangle rect = ((Control)sender).ClientRectangle;
            LinearGradientBrush brush = new LinearGradientBrush(rect, Core.Table.Themes.Color2,
                                                            Core.Table.Themes.Color1,
                                                            LinearGradientMode.Vertical);

            g.FillRectangle(brush, rect);
        }
        #endregion

        /// <summary>
        /// Builds the form if needed so the top tool strip panel exists, then docks the menu there
        /// and registers it as the form's main menu.
        /// </summary>
        public static void AddMenuBar(MenuStrip ms)
        {
            if (_form == null)
            {
                MkForm();
            }
            _tspTop.Controls.Add(ms);

            if (_form != null)
            {
                _form.MainMenuStrip = ms;
            }
        }

        /// <summary>
        /// Paints the same vertical theme gradient as statusBar_Paint.
        /// </summary>
        static void ms_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            System.Drawing.Rectangle rect = ((Control)sender).ClientRectangle;
            LinearGradientBrush brush = new LinearGradientBrush(rect, Core.Table.Themes.Color2,
                                                            Core.Table.Themes.Color1,
                                                            System.Drawing.Drawing2D.LinearGradientMode.Vertical);

            g.FillRectangle(brush, rect);
        }

        /// <summary>
        /// pos must be one of the upper-case characters 'T', 'L', 'B' or 'R'; any other character
        /// adds the tool strip nowhere.
        /// </summary>
        public static void AddToolBar(ToolStrip ts, char pos)
        {
            if (_form == null)
            {
                Form form = MkForm();
            }
            if (pos == 'T')
            {
                _tspTop.Controls.Add(ts);
            }
            if (pos == 'L')
            {
                _tspLeft.Controls.Add(ts);
            }
            if (pos == 'B')
            {
                _tspBottom.Controls.Add(ts);
            }
            if (pos == 'R')
            {
                _tspRight.Controls.Add(ts);
            }
        }

        /// <summary>
        /// Paints the same vertical theme gradient as statusBar_Paint.
        /// </summary>
        static void ts_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            System.Drawing.Rectangle rect = ((Control)sender).ClientRectangle;
            LinearGradientBrush brush = new LinearGradientBrush(rect, Core.Table.Themes.Color2,
                                                            Core.Table.Themes.Color1,
                                                            System.Drawing.Drawing2D.LinearGradientMode.Vertical);

            g.FillRectangle(brush, rect);
        }



        /// <summary>
        /// Stores the six flags as one comma-separated string in Boolean.ToString form; the
        /// defaults give "True,True,True,True,False,True".
        /// </summary>
        public static void PanelDisplay()
        {
            string key = Resources.BASE_panelsts;
            string val = IsTicPnl + "," + IsStatPnl + "," + IsNavPnl + "," +  IsCtrlPnl + "," + IsCtrlPnlFUT + "," + IsCtrlPnlRRSearchPanel;
            Store.Insert(key, val);
        }
    }
}
