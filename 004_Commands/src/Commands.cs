/*
 * Builds the main window's chrome at startup: a bar of index futures, a bar of indices, a search
 * panel, the main toolbar and the menu bar. It then keeps them current through registered events
 * and a one-second timer. Init is the only public entry point, and its steps run in a fixed order
 * because later steps index controls and use objects that earlier steps create. Both index bars
 * follow one pattern: the Paint handler lays out each entry and records its rectangle in a static
 * array, and the mouse handlers hit-test that array to chart or select the entry under the cursor.
 * The bar selections are read from a per-user file, seeded from an embedded resource, and written
 * back whenever they change.
 */
using Data;                     // Market Data
using System.Drawing;           // Rectangle Point SolidBrush TextureBrush Colors etc.
using Core;
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using Controls;
using System.Drawing.Drawing2D;
using C = Prog.Constants;
using L = Prog.Literals;
using W = Prog.Windows;
using Literals = Prog.Literals;
using WL;
using Symbols;
using System.Linq;
using AppLogs;

namespace Commands
{
    #region Class Commands
    /// <summary>
    /// Every member is static, so the bars, menus and selections built here exist once per process
    /// and are reached through the fields below rather than through an instance.
    /// </summary>
    public class Commands
    {
        #region Fields

        private const bool ShowOutofScopeOmsItems = false;

        /// <summary>
        /// Assigned in MkMenuBar. Init needs it to exist before it becomes the timer's
        /// synchronizing object. ms_Paint, ThemeChanged, UpdateMarketState, UpdateLtDateTime and
        /// the timer all repaint through it.
        /// </summary>
        private static MenuStrip _ms;               // The main menu
        private static CToolStrip _ts;              // The toolbar that appears below the menu
        /// <summary>
        /// Added to the control panel in Init. tsIndices_Paint fills _rp from the entries it draws
        /// on this bar.
        /// </summary>
        private static CToolStrip _tsIndices;       // The indices
        /// <summary>
        /// Added to the control panel first in Init. tsFUTIndices_Paint fills _rpFut from the
        /// entries it draws on this bar.
        /// </summary>
        private static CToolStrip _tsFutIndices;    // The Fut indices
        private static System.Timers.Timer _serverTimeUpdater;
        private static SearchPanelUC _searchuc;
        private static CMenu menu;
        /// <summary>
        /// Holds the last array returned by Symbols.SIMap.Indices() in the futures handlers. Each
        /// entry of _indFut is a position in this array, so _idxpFut[_indFut[i]] is the index name
        /// behind slot i.
        /// </summary>
        private static string[] _idxpFut;
        /// <summary>
        /// One hit rectangle per entry of _indFut, rebuilt on every paint of the futures bar.
        /// Entries skipped while painting stay Rectangle.Empty, which Contains never matches
        /// because its width is zero. It is null until the first paint, so the mouse handlers
        /// return early before then.
        /// </summary>
        private static Rectangle[] _rpFut;
        /// <summary>
        /// The slot under the mouse, or -1, shared by both bars. Each mouse handler resets it
        /// before hit-testing, and the click handlers pass it to OnChartClick or OnFutChartClick
        /// through this field rather than as an argument.
        /// </summary>
        private static int _ip;
        /// <summary>
        /// Same role as _idxpFut, but for the cash indices bar: _idxp[_ind[i]] is the index name
        /// behind slot i.
        /// </summary>
        private static string[] _idxp;
        /// <summary>
        /// Hit rectangles for the cash indices bar, aligned with _ind and rebuilt by
        /// tsIndices_Paint; null until that bar is first painted.
        /// </summary>
        private static Rectangle[] _rp;

        #endregion

        /// <summary>
        /// Initializes everything.
        /// </summary>
        public static void Init()
        {
            Events.Init();

            WorkSpace.SetWorkSpaceManager(new Prog.MDIWorkSpace());
            MkFutToolBar(); // Must have the toolbar created before we add it to the control panel
            // The order of these Add calls fixes the control indexes used below: the futures bar
            // becomes Controls[0], the indices bar Controls[1] and the search panel Controls[2],
            // provided the control panel starts empty.
            AppFrame.ControlPanel.Controls.Add(_tsFutIndices);
            MkIndicesBar(); // Must have the toolbar created before we add it to the control panel
            AppFrame.ControlPanel.Controls.Add(_tsIndices);
            #region 'Search'
            // The search panel is docked to the bottom of the control panel and takes focus
            // straight away. SetScripFocus is also registered near the end of Init, so later
            // SetScrip events refocus it.
            _searchuc = SearchPanelUC.Instance;
            _searchuc.Dock = DockStyle.Bottom;
            AppFrame.ControlPanel.Controls.Add(_searchuc);
            SetScripFocus(_searchuc);
            #endregion
            #region Read IsPanel Keys
            // The stored value is a comma list of six booleans in a fixed order: ticker, status
            // bar, navigation panel, cash indices bar, futures bar and search panel. For example
            // "True,False,True,True,False,True" hides the status bar and the futures bar. Fewer
            // than six entries leaves every panel as it is, and any entry that bool.Parse cannot
            // read throws out of Init.
            string cPanel = Store.Get(Prog.Keys.ExchangeStatus);
            if (cPanel != "")
            {
                var s = cPanel.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                #region Loop
                if (s.Length >= 6)
                {
                    AppFrame.IsTicPnl = bool.Parse(s[0]);//Ticker Panel                        
                    AppFrame.IsStatPnl = bool.Parse(s[1]);//Status Bar                        
                    AppFrame.IsNavPnl = bool.Parse(s[2]);//Index Pannel(Navigation Panel)                      
                    AppFrame.IsCtrlPnl = bool.Parse(s[3]);//Control Panel(Cash) 
                    AppFrame.IsCtrlPnlFUT = bool.Parse(s[4]);//Control Panel (FUT)
                    AppFrame.IsCtrlPnlRRSearchPanel = bool.Parse(s[5]);//Search Panel
                    AppFrame.TickerPanel.Controls[0].Visible = AppFrame.IsTicPnl;
                    AppFrame.StatusBar.Visible = AppFrame.IsStatPnl;
                    AppFrame.NavigationPanel.Visible = AppFrame.IsNavPnl;
                    if (AppFrame.ControlPanel.Controls.Count >= 3)
                    {
                        AppFrame.ControlPanel.Controls[1].Visible = AppFrame.IsCtrlPnl;
                    }
                    AppFrame.ControlPanel.Controls[0].Visible = AppFrame.IsCtrlPnlFUT;
                    AppFrame.ControlPanel.Controls[2].Visible = AppFrame.IsCtrlPnlRRSearchPanel;
                }
                #endregion
            }
            else
            {
                // With no stored value the futures bar starts hidden and the other panels keep
                // their defaults.
                AppFrame.ControlPanel.Controls[0].Visible = false;
            }
            #region MCX only
            // When LoginManager.MCXonlySubscribe is set, both index bars are hidden whatever the
            // stored flags say, because this runs after those flags are applied.
            if (LoginManager.MCXonlySubscribe)
            {
                bool boolMarket = false;
                AppFrame.ControlPanel.Controls[1].Visible = boolMarket;
                AppFrame.ControlPanel.Controls[0].Visible = boolMarket;
            }
            #endregion
            #endregion
            #region MKToolbar
            MkToolBar();  // TS must be created before we can call AppFrame.AddToolBar()
            AppFrame.AddToolBar(_ts, 'L'); // Main toolbar below the menu
            #endregion
            // MkMenuBar must run before the timer below is created, because it assigns _ms, which
            // becomes the timer's synchronizing object. The View menu built here also reads the
            // AppFrame panel flags set above for its check marks, so those flags must already be
            // loaded.
            AppFrame.AddMenuBar(MkMenuBar()); // Main menu
            // These handlers only repaint, refocus or save. Each receives the event payload as an
            // object and casts or converts it itself.
            EventManager.Add(Literals.OmsMarketState, UpdateMarketState);
            EventManager.Add(Literals.UpdateLTD, UpdateLtDateTime);
            EventManager.Add(Literals.SaveUserData, SaveUserData);
            // SetScrip events refocus the search panel through SetScripFocus.
            EventManager.Add(Prog.Literals.CORE.SetScrip, SetScripFocus);

            // Keep the server time ticking between updates from the server
            _serverTimeUpdater = new System.Timers.Timer();
            // System.Timers.Timer raises Elapsed on a thread-pool thread unless a synchronizing
            // object is set, so the menu bar marshals this handler onto the UI thread.
            _serverTimeUpdater.SynchronizingObject = _ms;
            _serverTimeUpdater.Elapsed += serverTimeUpdater_Elapsed;
            // Each 1000 ms tick adds one second to each stored server time. A delayed tick is not
            // made up, so the clock then falls behind rather than catching up.
            _serverTimeUpdater.Interval = 1000;
            _serverTimeUpdater.Start();
        }
        private static void SetScripFocus(object obj)
        {
            // The event payload is ignored; every call passes true to SetFocus on the search
            // panel.
            _searchuc.SetFocus(true);
        }

        /// <summary>
        /// Advances the server time by one second on every tick and repaints the menu bar.
        /// </summary>
        private static void serverTimeUpdater_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Advances every entry of LoginManager.ServerDateTime in place. An empty array leaves
            // nothing to advance, but the menu bar is still repainted.
            for (int i = 0; i < LoginManager.ServerDateTime.Length; i++) LoginManager.ServerDateTime[i] = LoginManager.ServerDateTime[i].AddSeconds(1);
            _ms.Invalidate(); // redraw the menu bar
        }

        private static void MkFutToolBar()
        {
            var ts = new CToolStrip(); // Toolbar with the futures of the selected indices
            #region Build FutToolBar
            ts.GripStyle = ToolStripGripStyle.Hidden;

            ts.ShowItemToolTips = true;
            ts.CanOverflow = false;

            ts.ImageScalingSize = new Size(24, 24);
            #endregion
            _tsFutIndices = ts;
            // With a client height of 40, the paint handler's center is 20. That gives two rows of
            // 20 pixels: names and change percentages on top, prices and point changes below.
            _tsFutIndices.Size = new Size(_tsFutIndices.Width, 40);
            _tsFutIndices.Paint += tsFUTIndices_Paint;

            _tsFutIndices.MouseMove += tsFUTIndices_MouseMove;
            _tsFutIndices.MouseLeave += tsFUTIndices_MouseLeave;
            _tsFutIndices.MouseClick += tsFUTIndices_MouseClick;

            // The Select button is the only real item on the bar; everything else is painted
            // directly by tsFUTIndices_Paint. Its 10 by 10 size and disabled image scaling keep it
            // small at the left edge, before the painted entries that start at x = 35.
            CToolButton el = new CToolButton(Literals.Select, Prog.Literals.Shared.OpenFileToolbarToolTip, null);
            el.ImageScaling = ToolStripItemImageScaling.None;
            el.Size = new Size(10, 10);
            el.Click += OnSelectFutIndices;
            _tsFutIndices.Items.Add(el);

            // tsFUTIndices_MouseMove sets selectedToken on this same CMenuSym instance, so the
            // token it holds belongs to the future last hovered.
            _tsFutIndices.ContextMenuStrip = CMenuSym.MkMenu();
        }

        private static void OnSelectFutIndices(object sender, EventArgs e)
        {
            // The dialog receives the current positions and returns a new array, or null, in which
            // case the old selection stays. The bar is repainted and the file rewritten either
            // way, and both bar selections are saved together.
            var indices = Prog.SelectIndicesDialog.Show(_indFut);
            if (indices != null) _indFut = indices;
            _tsFutIndices.Invalidate();
            WriteIndexPanelList();
        }

        /// <summary>
        /// Opens the chart of the future under the mouse.
        /// </summary>
        private static void tsFUTIndices_MouseClick(object sender, MouseEventArgs e)
        {
            // Until the first paint there are no rectangles to test.
            if (_rpFut == null) return;
            System.Drawing.Point loc = e.Location;
            _ip = -1;
            // Every rectangle is tested and the last match wins, so where two rectangles overlap
            // the later slot is chosen.
            for (int i = 0; i < _rpFut.Length; i++)
            {
                if (_rpFut[i].Contains(loc)) _ip = i;
            }
            // A hit charts that future. A miss leaves _ip at -1 and does nothing.
            if (_ip > -1) OnFutChartClick();
        }

        private static void OnFutChartClick()
        {
            // Returns early, with no chart, when FeatureMaster.Accepted is false for the chart
            // feature.
            if (!FeatureMaster.Accepted(Prog.Literals.CORE.Chart)) return;
            // The index name is found in two steps: _ip picks the slot, and _indFut[_ip] gives the
            // position in the SIMap list whose entry is the name. For example, _ip 1 with _indFut
            // {4, 9} reads the name at position 9.
            _idxpFut = Symbols.SIMap.Indices(); // get the order we are in.
            string indexName = "";
            if (_idxpFut != null)
                indexName = _idxpFut[_indFut[_ip]]; // now get the index name for the index in that position.
            // The name becomes an index token, and FuUtil.GetCashFUT(iToken, 1) turns that into
            // the token of the future that is charted. A result of zero or less means there is no
            // such future, so no chart event is raised.
            int iToken = ExData.IndexTokenList.GetIdxToken(indexName);
            int cashToken = FuUtil.GetCashFUT(iToken, 1);
            if (cashToken <= 0)
            {
                return;
            }
            // The chart is requested by token here, while OnChartClick for the cash bar requests
            // it by index name.
            EventManager.Invoke(Prog.Literals.CORE.Chart, new ChartSelection(cashToken));
        }

        /// <summary>
        /// Restores the default cursor when the mouse leaves the toolbar.
        /// </summary>
        private static void tsFUTIndices_MouseLeave(object sender, EventArgs e)
        {
            _tsFutIndices.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Handles  the the moues Move  event  of the  tsFUTIndices control.
        /// </summary>
        private static void tsFUTIndices_MouseMove(object sender, MouseEventArgs e)
        {
            // Hovering repeats the click hit-test and then publishes the future under the cursor.
            // CMenuSym.selectedToken is updated for the context menu, and a FuturesPanelScrip
            // event carries the token to any listener.
            if (_rpFut == null) return;
            System.Drawing.Point loc = e.Location;
            _ip = -1;
            for (int t = 0; t < _rpFut.Length; t++)
            {
                if (_rpFut[t].Contains(loc))
                    _ip = t;
            }
            if (_ip > -1)
            {
                _idxpFut = Symbols.SIMap.Indices();
                string indexName = "";
                // The name is read only when the list exists and _ip is a valid slot of _indFut;
                // otherwise an empty name goes to GetIdxToken.
                if (_idxpFut != null && _indFut.Length > _ip)
                    indexName = _idxpFut[_indFut[_ip]];
                int iToken = ExData.IndexTokenList.GetIdxToken(indexName); // translate the index name into its token value
                int cashTokenFut = FuUtil.GetCashFUT(iToken, 1);
                // With no future for the index, the handler returns before the cursor is changed,
                // so the cursor keeps its previous shape.
                if (cashTokenFut <= 0) return;

                CMenuSym.selectedToken = cashTokenFut;
                EventManager.Invoke(Prog.Literals.CommandEventsReceived.FuturesPanelScrip, cashTokenFut);
            }
            // Also reached when nothing matched, so anywhere on a painted bar the cursor becomes a
            // hand.
            _tsFutIndices.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Handles  the the  Paint  event  of the  tsFutIndices  control; draws the index futures
        /// </summary>
        private static void tsFUTIndices_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is drawn until a futures selection has been loaded or chosen, and _rpFut
            // keeps its previous value in that case.
            if (_indFut == null || _indFut.Length == 0) return;
            var ts = sender as CToolStrip;
            if (ts == null) return;

            Rectangle tr = ts.ClientRectangle;
            Graphics g = e.Graphics;
            // Three bold fonts cover the three kinds of text: names, larger prices and smaller
            // change figures. The brushes take their colours from the table defaults on each
            // paint, so a theme change shows on the next repaint.
            Font otfItemFonts = new Font(Prog.Literals.Shared.OpenTypeFont, 9.25F, FontStyle.Bold);
            Font otfPriceFont = new Font(Prog.Literals.Shared.OpenTypeFont, 13F, FontStyle.Bold);
            Font otfChangeFont = new Font(Prog.Literals.Shared.OpenTypeFont, 8.75F, FontStyle.Bold);
            Brush nameBrush = new SolidBrush(Core.Table.TableDefaults.IndexPanelName);
            Brush priceBrush = new SolidBrush(Core.Table.TableDefaults.IndexPanelPrice);
            Brush changeBrush = new SolidBrush(Core.Table.TableDefaults.IndexPanelChange);
            // Each entry has two rows: the top half holds the name and the change percentage, and
            // the bottom half holds the price and the point change.
            int center = tr.Height / 2;
            int x = 35; // Offset
            StringFormat strFmt = new StringFormat(); // .NET instruction for how to print the string
            strFmt.LineAlignment = StringAlignment.Center;
            strFmt.Alignment = StringAlignment.Center;
            var indNames = Symbols.SIMap.Indices();
            // Replaced with one slot per selected entry on every paint, keeping its indexes
            // aligned with _indFut for the mouse handlers.
            _rpFut = new Rectangle[_indFut.Length];
            for (int i = 0; i < _indFut.Length; i++)
            {

                // A missing SIMap list, or a position past its end, skips the entry without
                // advancing x.
                if (indNames != null && indNames.Length > _indFut[i])
                {
                    string iname = indNames[_indFut[i]];
                    int iToken = ExData.IndexTokenList.GetIdxToken(iname); // translate the index name into its token value
                    int cashTokenFut = FuUtil.GetCashFUT(iToken, 1);
                    // Skipped entries leave their rectangle empty and draw no divider, so the next
                    // entry is drawn where this one would have been.
                    if (cashTokenFut <= 0) continue;
                    string name = Symbols.Symbols.Name(cashTokenFut);
                    string px = Data.Symbol.Value(cashTokenFut, Literals.LTPRaw);
                    var nsz = g.MeasureString(name, otfItemFonts);
                    var psz = g.MeasureString(px, otfPriceFont);
                    // The name column is as wide as the wider of name and price, plus one pixel.
                    // For example, a name 60.4 wide and a price 72.8 wide give a column 73 wide
                    // starting at x.
                    if (psz.Width > nsz.Width)
                        nsz = psz;
                    Rectangle rn = new Rectangle(x, 0, (int)nsz.Width + 1, center);
                    g.DrawString(name, otfItemFonts, nameBrush, rn, strFmt);

                    Rectangle rl = new Rectangle(x, rn.Bottom, rn.Width, center);
                    g.DrawString(px, otfPriceFont, priceBrush, rl, strFmt);
                    string chg = Data.Symbol.Value(cashTokenFut, Literals.FutChangePC),
                           pxchg = Data.Symbol.Value(cashTokenFut, Literals.FutPointChange);
                    float tmp;
                    // A price that does not parse leaves tmp at 0. It is then treated like a
                    // missing price, and both change strings become Literals.NoChange.
                    float.TryParse(px, out tmp);
                    if (tmp <= 0f)
                    {
                        // No price yet, so there is no change to show either
                        chg = Literals.NoChange;
                        pxchg = Literals.NoChange;
                    }
                    var csz = g.MeasureString(chg, otfChangeFont);
                    var pcsz = g.MeasureString(pxchg + Literals.ChangeSuffix, otfChangeFont);
                    if (pcsz.Width > csz.Width)
                        csz = pcsz;

                    // The change colour follows the sign of the percentage: red below zero and
                    // ChangeUpColor above zero. At exactly zero the brush is not replaced.
                    if (chg != "" && float.Parse(chg) < 0f)
                        changeBrush = new SolidBrush(Color.Red);
                    else if (chg != "" && float.Parse(chg) > 0f)
                        changeBrush = new SolidBrush(Core.Table.TableDefaults.ChangeUpColor);

                    // The change column starts two pixels right of the name column and is as wide
                    // as the wider change string, plus one pixel.
                    Rectangle rc = new Rectangle(rn.Right + 2, 0, (int)csz.Width + 1, center);
                    g.DrawString(chg, otfChangeFont, changeBrush, rc, strFmt);

                    Rectangle rlc = new Rectangle(rc.Left, rc.Bottom, rc.Width, center);
                    g.DrawString(pxchg + Literals.ChangeSuffix, otfChangeFont, changeBrush, rlc, strFmt);

                    // The hit rectangle starts at the name column and spans twice its width over
                    // both rows. This is the rectangle the mouse handlers test.
                    Rectangle rect = new Rectangle(rn.X, rn.Y, rn.Width + rl.Width, rlc.Bottom);
                    _rpFut[i] = rect;
                    if (i != _indFut.Length - 1)
                    {
                        // Between entries, a one-pixel gray divider is drawn four pixels after the
                        // change column, three pixels short of the top and bottom; the next entry
                        // starts four pixels after it. With a 40-pixel bar, a name column 73 wide
                        // at x = 35 and a change column 39 wide, the change column spans 110 to
                        // 149, the divider sits at 153 from y = 3 with height 34, and the next x
                        // is 158.
                        Rectangle divider = new Rectangle(rlc.Right + 4, center - (tr.Height - 6) / 2, 1, tr.Height - 6);
                        g.FillRectangle(Brushes.Gray, divider);
                        x = divider.Right + 4;
                    }
                }
            }
            nameBrush.Dispose();
            changeBrush.Dispose();
            strFmt.Dispose();
        }
        #region Indices 
        /// <summary>
        /// Make the toolbar that lists the indices
        /// </summary>
        private static void MkIndicesBar()
        {
            var thingy = new CToolStrip();
            #region Thingy
            thingy.GripStyle = ToolStripGripStyle.Hidden;
            thingy.ShowItemToolTips = true;
            thingy.CanOverflow = false;
            // we need to set the image size small to create room.
            thingy.ImageScalingSize = new Size(24, 24);
            #endregion
            _tsIndices = thingy;
            _tsIndices.Size = new Size(_tsIndices.Width, 40); // We need to know how much space
            _tsIndices.Paint += tsIndices_Paint;

            _tsIndices.MouseMove += tsIndices_MouseMove;
            _tsIndices.MouseLeave += tsIndices_MouseLeave;
            _tsIndices.MouseClick += tsIndices_MouseClick;
            // As on the futures bar, the Select button is the only item. The entries are painted
            // from x = 40 onward by tsIndices_Paint.
            CToolButton elSelectNewIndices = new CToolButton(Literals.Select, Prog.Literals.Shared.OpenFileToolbarToolTip, null);
            elSelectNewIndices.ImageScaling = ToolStripItemImageScaling.None;
            elSelectNewIndices.Size = new Size(16, 16);
            elSelectNewIndices.Click += OnSelectIndices;
            _tsIndices.Items.Add(elSelectNewIndices);

            // tsIndices_MouseMove sets selectedToken and idxname on this CMenuInd instance for the
            // entry under the cursor.
            _tsIndices.ContextMenuStrip = CMenuInd.MkMenu();
            #region Indices
            string userpath = LoginManager.UserPath;
            // The selection file lives under the user's folder. If it is absent, a default is
            // written from the embedded resource. If that also fails there is nothing to load and
            // the method returns, which also skips the UpdateIndex and ThemeChanged registrations
            // at its end.
            string path = userpath + Literals.IdxListFile;
            if (!System.IO.File.Exists(path))
            {
                GetEmbeddedResource(path);
                if (!System.IO.File.Exists(path))
                {
                    return;
                }
            }
            using (var reader = new StreamReader(path))
            {
                var indicesList = reader.ReadToEnd();
                // An empty file also returns here, with the same registrations skipped.
                if (string.IsNullOrEmpty(indicesList)) return;
                // The file holds up to two sections split by ListSeparator, each a comma list of
                // positions into the SIMap index list: the first for the cash bar, the second for
                // the futures bar. Sections after the second are ignored.
                var indices = indicesList.Split(new string[] { Prog.Literals.CORE.ListSeparator }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < indices.Length; i++)
                {
                    var idcs = indices[i].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    switch (i)
                    {
                        case 0:
                            {
                                // _indFut is sized here too, and is filled from this same section
                                // when the file has only one; a second section replaces it below.
                                // For example, "3,5,7" alone gives both bars {3, 5, 7}, while
                                // "3,5,7" followed by "1,2" gives the futures bar {1, 2}.
                                _ind = new int[idcs.Length];
                                _indFut = new int[idcs.Length];
                                for (int t = 0; t < idcs.Length; t++)
                                {
                                    // A value that int.Parse rejects is skipped and its slot stays
                                    // 0, which selects the first name in the SIMap list.
                                    try
                                    {
                                        _ind[t] = int.Parse(idcs[t]);
                                        if (indices.Length == 1)
                                            _indFut[t] = int.Parse(idcs[t]);
                                    }
                                    catch { }
                                }
                                break;
                            }
                        case 1:
                            {
                                _indFut = new int[idcs.Length];
                                for (int t = 0; t < idcs.Length; t++)
                                {
                                    try
                                    {
                                        _indFut[t] = int.Parse(idcs[t]);
                                    }
                                    catch { }
                                }
                                break;
                            }
                    }
                }
                // Both bars are repainted so the loaded selections appear and their hit rectangles
                // are rebuilt.
                _tsIndices.Invalidate();
                _tsFutIndices.Invalidate();
            }
            #endregion

            // From here on, index updates and theme changes repaint the bars.
            EventManager.Add(Literals.UpdateIndex, UpdateIndex);
            EventManager.Add(Prog.Literals.CORE.ThemeChanged, ThemeChanged);
        }
        private static void OnIndicesMap(object sender, EventArgs e)
        {
            _tsIndices.ContextMenuStrip = CMenuInd.MkMenu();
        }
        /// <summary>
        /// Redraw the background of the CToolStrips when the color theme changes
        /// </summary>
        private static void ThemeChanged(object obj)
        {
            // Only repaints are needed, because every paint handler reads its colours from the
            // theme and table defaults as it draws.
            _ms.Invalidate();
            _tsIndices.Invalidate();
            _tsFutIndices.Invalidate();
        }
        /// <summary>
        /// Positions into the SIMap index list for the cash bar and the futures bar. They start
        /// empty so the paint handlers draw nothing before MkIndicesBar loads them. They are
        /// replaced as whole arrays when the user picks a new selection.
        /// </summary>
        private static int[] _ind = new int[0], _indFut = new int[0];
        /// <summary>
        /// Created once and shared by all handlers. CMenuInd and CMenuSym are the context menus of
        /// the two bars and carry the hovered entry.
        /// </summary>
        private static readonly FunctionsUtil FuUtil = new FunctionsUtil();
        private static readonly SecCmenu CMenuInd = new SecCmenu();
        private static readonly SymCMenu CMenuSym = new SymCMenu();

        private static void tsIndices_MouseClick(object sender, MouseEventArgs e)
        {
            // Same hit-test as the futures bar, against _rp; a hit opens the chart for that index
            // through OnChartClick.
            if (_rp == null) return;
            System.Drawing.Point loc = e.Location;
            _ip = -1;
            for (int i = 0; i < _rp.Length; i++)
            {
                if (_rp[i].Contains(loc)) _ip = i;
            }
            if (_ip > -1) OnChartClick();
        }
        private static void tsIndices_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (_rp == null) return;
            System.Drawing.Point tm2 = e.Location;
            _ip = -1;
            for (int i = 0; i < _rp.Length; i++)
                if (_rp[i].Contains(tm2)) _ip = i;
            if (_ip > -1)
            {
                string sym = Data.Index.Value(_ip, Literals.ID);
                if (sym == "") return;
                WorkSpace.Manager.Create(Literals.WL, Prog.Literals.CORE.ScripBar, sym, WindowsBound.Get(Prog.Literals.CORE.ScripBar));
            }
        }
        private static void tsIndices_MouseLeave(object sender, EventArgs e)
        {
            _tsIndices.Cursor = Cursors.Default;
        }

        private static void tsIndices_MouseMove(object sender, MouseEventArgs e)
        {
            // Hovering stores the hovered index for the context menu: idxname gets the name and
            // selectedToken its position from Data.Index.IndexPosition. Unlike the futures bar, no
            // event is raised.
            if (_rp == null) return;
            System.Drawing.Point loc = e.Location;
            _ip = -1;
            for (int t = 0; t < _rp.Length; t++)
            {
                if (_rp[t].Contains(loc))
                    _ip = t;
            }
            if (_ip > -1)
            {
                _idxp = Symbols.SIMap.Indices();
                string name = "";
                // An empty name is stored when the list is missing or _ip is outside _ind.
                if (_idxp != null && _ind.Length > _ip)
                    name = _idxp[_ind[_ip]];
                CMenuInd.selectedToken = Data.Index.IndexPosition(name);
                CMenuInd.idxname = name;
            }
            _tsIndices.Cursor = Cursors.Hand;
        }
        private static void OnChartClick()
        {
            // Same feature check as the futures path, but the trimmed index name, not a token,
            // goes into ChartSelection.
            if (!FeatureMaster.Accepted(Prog.Literals.CORE.Chart)) return;
            _idxp = Symbols.SIMap.Indices();
            string iSeg = "";
            if (_idxp != null)
                iSeg = _idxp[_ind[_ip]];
            EventManager.Invoke(Prog.Literals.CORE.Chart, new ChartSelection(iSeg.Trim()));
        }

        /// <summary>
        /// Writes the default indices list from the embedded resource to the given path.
        /// </summary>
        /// <param name="fpath">Fpath.</param>
        private static void GetEmbeddedResource(string fpath)
        {
            try
            {
                // GetManifestResourceStream with a type looks the name up in that type's
                // namespace, so the resource must be embedded as IndicesList.ini beside this
                // class. A null stream means it is not, and no file is written.
                Type t = typeof(Commands);
                Stream stream = t.Assembly.GetManifestResourceStream(t, "IndicesList.ini");
                if (stream == null)
                    return;

                using (StreamReader reader = new StreamReader(stream))
                {
                    string sIndiceList = reader.ReadToEnd();
                    // The file receives the resource text, a newline and the text again;
                    // MkIndicesBar then splits what it reads on ListSeparator.
                    string str = sIndiceList;
                    str += Environment.NewLine;
                    str += sIndiceList;
                    File.WriteAllText(fpath, str);
                }
            }
            catch (Exception x)
            {
                // Any failure, such as an unwritable user folder, is logged and leaves the file
                // absent, which MkIndicesBar checks right after this call.
                Logs.Write(x, Prog.Literals.Logger.errorGetEmbeddedResourceCommands);
            }
        }
        private static void UpdateIndex(object obj)
        {
            // Raised on index data updates. Both bars repaint and read fresh values from
            // Data.Index and Data.Symbol.
            _tsIndices.Invalidate();
            _tsFutIndices.Invalidate();
        }
        private static void tsIndices_Paint(object sender, PaintEventArgs e)
        {
            // The cash bar mirrors tsFUTIndices_Paint with three differences: entries start at x =
            // 40, values come from Data.Index at the position IndexPosition returns for the name,
            // and a positive change uses IndexPanelChange rather than ChangeUpColor.
            if (_ind == null || _ind.Length == 0) return;
            var ts = sender as CToolStrip;
            if (ts == null) return;

            Rectangle tr = ts.ClientRectangle;
            Graphics g = e.Graphics;
            Font otfItemFonts = new Font(Prog.Literals.Shared.OpenTypeFont, 9.25F, FontStyle.Bold);
            Font otfPriceFont = new Font(Prog.Literals.Shared.OpenTypeFont, 13F, FontStyle.Bold);
            Font otfChangeFont = new Font(Prog.Literals.Shared.OpenTypeFont, 8.75F, FontStyle.Bold);
            Brush nameBrush = new SolidBrush(Core.Table.TableDefaults.IndexPanelName);
            Brush priceBrush = new SolidBrush(Core.Table.TableDefaults.IndexPanelPrice);
            Brush changeBrush = new SolidBrush(Core.Table.TableDefaults.IndexPanelChange);
            var bgColor = new SolidBrush(Core.Table.TableDefaults.IndexPanelColor);
            int center = tr.Height / 2;
            int x = 40; // Offset
            StringFormat strFmt = new StringFormat(); // .NET instruction for how to print the string
            strFmt.LineAlignment = StringAlignment.Center;
            strFmt.Alignment = StringAlignment.Center;
            var indNames = Symbols.SIMap.Indices();
            _rp = new Rectangle[_ind.Length];
            for (int i = 0; i < _ind.Length; i++)
            {

                if (indNames != null && indNames.Length > _ind[i])
                {
                    string iname = indNames[_ind[i]];
                    int indexPosition = Data.Index.IndexPosition(iname);
                    string px = Data.Index.Value(indexPosition, Literals.LTP);
                    var nsz = g.MeasureString(iname, otfItemFonts);
                    var psz = g.MeasureString(px, otfPriceFont);
                    if (psz.Width > nsz.Width)
                        nsz = psz;
                    Rectangle rn = new Rectangle(x, 0, (int)nsz.Width + 1, center);
                    g.DrawString(iname, otfItemFonts, nameBrush, rn, strFmt);

                    Rectangle rl = new Rectangle(x, rn.Bottom, rn.Width, center);
                    g.DrawString(px, otfPriceFont, priceBrush, rl, strFmt);
                    string chg = Data.Index.Value(indexPosition, Literals.ChangePC),
                        pxchg = Data.Index.Value(indexPosition, Literals.PointChange);
                    float tmp;
                    float.TryParse(px, out tmp);
                    if (tmp <= 0f)
                    {
                        // No price yet, so there is no change to show either
                        chg = Literals.NoChange;
                        pxchg = Literals.NoChange;
                    }
                    var csz = g.MeasureString(chg, otfChangeFont);
                    var pcsz = g.MeasureString(pxchg + Literals.ChangeSuffix, otfChangeFont);
                    if (pcsz.Width > csz.Width)
                        csz = pcsz;

                    if (chg != "" && float.Parse(chg) < 0f)
                        changeBrush = new SolidBrush(Color.Red);
                    else if (chg != "" && float.Parse(chg) > 0f)
                        changeBrush = new SolidBrush(Core.Table.TableDefaults.IndexPanelChange);

                    Rectangle rc = new Rectangle(rn.Right + 2, 0, (int)csz.Width + 1, center);
                    g.DrawString(chg, otfChangeFont, changeBrush, rc, strFmt);

                    Rectangle rlc = new Rectangle(rc.Left, rc.Bottom, rc.Width, center);
                    g.DrawString(pxchg + Literals.ChangeSuffix, otfChangeFont, changeBrush, rlc, strFmt);

                    Rectangle rect = new Rectangle(rn.X, rn.Y, rn.Width + rl.Width, rlc.Bottom);
                    // Stored at the same slot as _ind, so the mouse handlers map a hit straight
                    // back to the selection.
                    _rp[i] = rect;
                    if (i != _ind.Length - 1)
                    {
                        var divider = new Rectangle(rlc.Right + 4, center - (tr.Height - 6) / 2, 1, tr.Height - 6);
                        g.FillRectangle(Brushes.Gray, divider);
                        x = divider.Right + 4;
                    }
                }
            }
            nameBrush.Dispose();
            changeBrush.Dispose();
            strFmt.Dispose();
        }

        private static void OnSelectIndices(object sender, EventArgs e)
        {
            // A null result keeps the current selection. Only the cash bar is repainted, but the
            // file is rewritten with both lists.
            var indices = Prog.SelectIndicesDialog.Show(_ind);
            if (indices != null) _ind = indices;
            _tsIndices.Invalidate();
            WriteIndexPanelList();
        }
        private static void WriteIndexPanelList()
        {
            string userpath = LoginManager.UserPath;
            string path = userpath + Literals.IdxListFile;
            // The file is overwritten with both selections in the format MkIndicesBar reads: cash
            // positions, then ListSeparator, then futures positions, each list comma separated.
            StreamWriter writer = new StreamWriter(path);
            try
            {
                int[] inds = _ind;
                // Aggregate appends each position followed by a comma. The comma left before the
                // separator is dropped as an empty entry when the file is read. For example, {3,
                // 5} and {1} give "3,5,", the separator, then "1" once the last comma is trimmed.
                string content = inds.Aggregate("", (current, t) => current + t + ",");
                content = content + Prog.Literals.CORE.ListSeparator;
                content = _indFut.Aggregate(content, (current, t) => current + t + ",");
                // If one list is empty, the file holds only one non-empty section. On the next
                // start MkIndicesBar reads it as the single list and gives both bars the same
                // selection.
                writer.Write(content.TrimEnd(new char[] { ',' }));
            }
            finally
            {
                if (writer != null)
                    writer.Dispose();
            }
        }
        #endregion
        #region Menu MarketStates (Cash-FnO)

        /// <summary>
        /// Handle the Inquiry market state change
        /// </summary>
        /// <param name="obj">The object</param>
        private static void UpdateMarketState(object obj)
        {
            // The payload must be a boxed int. A null payload is ignored, and any other type makes
            // the cast throw.
            if (obj == null)
                return;
            // The menu bar is repainted only when the state actually changes.
            if (_mstate == (int)obj)
                return;
            _mstate = (int)obj;
            _ms.Invalidate();
        }


        /// <summary>
        /// Handle the last trade date time update
        /// </summary>
        /// <param name="obj">The object.</param>
        private static void UpdateLtDateTime(object obj)
        {
            // The payload is an int passed to DTConverter.DateTimeFromJulian. The string it
            // returns is read by fixed positions: characters 0-3 year, 4-5 month, 6-7 day, 9-10
            // hour, 12-13 minute and 15-16 second, with characters 8, 11 and 14 skipped.
            if (obj == null)
                return;
            try
            {
                String dtJulian = DTConverter.DateTimeFromJulian((int)obj);
                DateTime tmpServerDateTime;
                int year = int.Parse(dtJulian.Substring(0, 4));
                int month = int.Parse(dtJulian.Substring(4, 2));
                int day = int.Parse(dtJulian.Substring(6, 2));
                int hour = int.Parse(dtJulian.Substring(9, 2));
                int minute = int.Parse(dtJulian.Substring(12, 2));
                int second = int.Parse(dtJulian.Substring(15, 2));
                // A string shorter than 17 characters, a non-numeric field or an impossible date
                // throws. The catch logs it, and _ltd keeps its previous text.
                tmpServerDateTime = new DateTime(year, month, day, hour, minute, second);
                // _ltd is reformatted with CommandFormat and drawn by ms_Paint after the repaint
                // below.
                _ltd = tmpServerDateTime.ToString(Prog.Literals.CORE.CommandFormat);
                _ms.Invalidate();
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }

        }
        private static void SaveUserData(object obj)
        {
            if (obj == null)
                return;
            try
            {
                // Only a save request naming IndicesList.ini, the same name as the embedded
                // default, rewrites the selection file; other names are ignored here.
                string filename = obj.ToString();
                if (filename == "IndicesList.ini")
                    WriteIndexPanelList();
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }

        }
        /// <summary>
        /// Starting at -1 makes the first market state other than -1 trigger a repaint. _ltd starts
        /// empty, so ms_Paint shows only the Literals.LTD prefix until the first update.
        /// </summary>
        static int _mstate = -1;
        static string _ltd = "";
        #endregion
        #region ms Cash-Fno   Paint DrawImage
        private static void DrawImage(Graphics g, Rectangle rect, Image img)
        {
            // A null graphics or image, or an empty rectangle, draws nothing.
            if (g is Graphics && rect != Rectangle.Empty && img is Image)
            {
                Rectangle place = rect;
                // The image keeps its own size and is centred in rect. For a 100 by 30 rectangle
                // at the origin and a 40 by 20 image, it is drawn at (30, 5). An image larger than
                // rect gets a negative offset and spills over evenly on both sides.
                place.X = rect.Left + (rect.Width - img.Width) / 2;
                place.Y = rect.Top + (rect.Height - img.Height) / 2;
                place.Width = img.Width;
                place.Height = img.Height;
                g.DrawImage(img, place);
            }
        }
        #endregion
        #region Menubar/Toolbar Cash
        private static void MkToolBar()
        {
            // Each button is added only when FeatureMaster.AcceptedSilent accepts its feature, and
            // some also require LoginManager.IsSafeMode to be false, so the bar's contents vary
            // per login. Items appear in the order they are added.
            var ts = new CToolStrip(); // Toolbar with the custom mnemonic buttons
            ts.ImageScalingSize = new Size(18, 18);
            ts.ShowItemToolTips = true;
            ts.AllowMerge = false; // True if this toolbar will be appended to the one above.
            _ts = ts;
            CToolButton elMbarCash = null;

            // elMbarCash is reused for every button and only the Add call matters, so one feature
            // test and its button can be moved or removed without touching the others.
            if (FeatureMaster.AcceptedSilent(C.EDIT))
            {
                elMbarCash = new CToolButton(L.STK, L.STK, Prog.NullEventSource.Source, "");
                _ts.Items.Add(elMbarCash);
            }

            if (FeatureMaster.AcceptedSilent(C.SHEET))
            {
                elMbarCash = new CToolButton(L.DESC, L.DESC, Prog.NullEventSource.Source, "");
                _ts.Items.Add(elMbarCash);
            }

            if (FeatureMaster.AcceptedSilent(C.SNAP))
            {
                elMbarCash = new CToolButton(L.LTP, L.LTP, Prog.NullEventSource.Source, "");
                _ts.Items.Add(elMbarCash);
            }

            if (FeatureMaster.AcceptedSilent(C.LODES))
            {
                if (!(LoginManager.IsSafeMode))
                {
                    elMbarCash = new CToolButton(L.ML, L.ML, Prog.NullEventSource.Source, "");
                    _ts.Items.Add(elMbarCash);
                }
            }

            if (FeatureMaster.AcceptedSilent(C.CO))
            {
                elMbarCash = new CToolButton("OIJO", "OIJO", Prog.NullEventSource.Source, "");
                _ts.Items.Add(elMbarCash);
            }

            if (FeatureMaster.AcceptedSilent(C.DOC))
            {
                elMbarCash = new CToolButton(L.TOK, L.TOK, Prog.NullEventSource.Source, "");
                _ts.Items.Add(elMbarCash);
            }

            if (FeatureMaster.AcceptedSilent(C.MULT))
            {
                elMbarCash = new CToolButton(W.Intrd, W.Intrd, Prog.NullEventSource.Source, "");
                _ts.Items.Add(elMbarCash);
            }

            if (FeatureMaster.AcceptedSilent(C.APPF))
            {
                elMbarCash = new CToolButton(W.USY_LG, W.USY_LG, Prog.NullEventSource.Source, "");
                _ts.Items.Add(elMbarCash);
            }

            if (FeatureMaster.AcceptedSilent(C.USL))
            {
                elMbarCash = new CToolButton(W.TP_REV, W.TP_REV, Prog.NullEventSource.Source, "");
                _ts.Items.Add(elMbarCash);
            }

            if (FeatureMaster.AcceptedSilent(C.POST))
            {
                elMbarCash = new CToolButton(W.B_Dr, W.B_Dr, Prog.NullEventSource.Source, "");
                _ts.Items.Add(elMbarCash);
            }

            if (FeatureMaster.AcceptedSilent(C.RTSS))
            {
                elMbarCash = new CToolButton(W.V_Adif, W.V_Adif, Prog.NullEventSource.Source, "");
                _ts.Items.Add(elMbarCash);
            }

            if (FeatureMaster.AcceptedSilent(C.DOST))
            {
                elMbarCash = new CToolButton(W.Au_diagrmsd, W.Au_diagrmsd, Prog.NullEventSource.Source, "");
                _ts.Items.Add(elMbarCash);
            }

            // These separators are added whatever features are enabled, splitting the buttons into
            // three groups; they stay even when a group ends up empty.
            _ts.Items.Add(new ToolStripSeparator());

            if (FeatureMaster.AcceptedSilent("UTCH"))
            {
                elMbarCash = new CToolButton("UTCH", "UTCH", Prog.NullEventSource.Source);
                _ts.Items.Add(elMbarCash);
            }

            if (FeatureMaster.AcceptedSilent(W.IFr_mt))
            {
                elMbarCash = new CToolButton(W.IFr_mt, W.IFr_mt, Prog.NullEventSource.Source);
                _ts.Items.Add(elMbarCash);
            }

            if (FeatureMaster.AcceptedSilent("USOA"))
            {
                elMbarCash = new CToolButton("USOA", "USOA", Prog.NullEventSource.Source);
                _ts.Items.Add(elMbarCash);
            }

            if (FeatureMaster.AcceptedSilent(W.Eb_fr))
            {
                elMbarCash = new CToolButton(W.Eb_fr, W.Eb_fr, Prog.NullEventSource.Source);
                _ts.Items.Add(elMbarCash);
            }

            if (FeatureMaster.AcceptedSilent(W.hTbC_spi))
            {
                elMbarCash = new CToolButton(W.hTbC_spi, W.hTbC_spi, Prog.NullEventSource.Source);
                _ts.Items.Add(elMbarCash);
            }

            if (FeatureMaster.AcceptedSilent(W.PGNT))
            {
                elMbarCash = new CToolButton(W.PGNT, W.PGNT, Prog.NullEventSource.Source);
                _ts.Items.Add(elMbarCash);
            }

            if (FeatureMaster.AcceptedSilent(C.RENU))
            {
                elMbarCash = new CToolButton("UMRU", "UMRU", Prog.NullEventSource.Source);
                _ts.Items.Add(elMbarCash);
            }

            if (FeatureMaster.AcceptedSilent(C.BCU))
            {
                elMbarCash = new CToolButton("UBCU", "UBCU", Prog.NullEventSource.Source);
                _ts.Items.Add(elMbarCash);
            }

            if (FeatureMaster.AcceptedSilent("UMLR"))
            {
                elMbarCash = new CToolButton("UMLR", "UMLR", Prog.NullEventSource.Source);
                _ts.Items.Add(elMbarCash);
            }

            _ts.Items.Add(new ToolStripSeparator());

            if (FeatureMaster.AcceptedSilent("UEST"))
            {
                elMbarCash = new CToolButton("UEST", "UEST", Prog.NullEventSource.Source);
                _ts.Items.Add(elMbarCash);
            }

            // Here the feature tested ("UTCT") and the button key ("UVIE") differ, as they do for
            // C.RENU and C.BCU above, so changing one does not change the other.
            if (FeatureMaster.AcceptedSilent("UTCT"))
            {
                if (!(LoginManager.IsSafeMode))
                {
                    elMbarCash = new CToolButton("UVIE", "UVIE", Prog.NullEventSource.Source);
                    _ts.Items.Add(elMbarCash);
                }
            }

            if (FeatureMaster.AcceptedSilent("UPFN"))
            {
                if (!(LoginManager.IsSafeMode))
                {
                    elMbarCash = new CToolButton("UPFN", "UPFN", Prog.NullEventSource.Source);
                    _ts.Items.Add(elMbarCash);
                }
            }

            if (FeatureMaster.AcceptedSilent(L.USW))
            {
                if (!(LoginManager.IsSafeMode))
                {
                    elMbarCash = new CToolButton(L.USW, L.USW, Prog.NullEventSource.Source);
                    _ts.Items.Add(elMbarCash);
                }
            }
        }

        private static MenuStrip MkMenuBar()
        {
            // The order of the Add calls fixes the indexes used below. Seven menus always exist at
            // 0 to 6, and the three added when LoginManager.IsOMSValid is true take 7 to 9.
            _ms = new MenuStrip(); // The Menu bar at the top of the main form

            List<CMenu> menus = new List<CMenu>();
            menus.Add(new CMenu(Literals._File));
            menus.Add(new CMenu(Literals._View));
            menus.Add(new CMenu(Literals._Workspace));
            menus.Add(new CMenu(Literals._Watch));
            menus.Add(new CMenu(Literals._Tools));
            menus.Add(new CMenu(Literals._FNO));
            menus.Add(new CMenu(Literals._Help));
            if (LoginManager.IsOMSValid)
            {
                menus.Add(new CMenu(Literals._Trades));
                menus.Add(new CMenu(Literals._Limit));
                menus.Add(new CMenu(Literals._Reports));

            }
            // The menus are added to the strip first and filled afterwards; each MkXMenu call adds
            // items to the CMenu it receives.
            _ms.Items.AddRange(menus.ToArray());
            MkFileMenu(menus[0]);
            MkViewMenu(menus[1]);
            MkWorkSpaceMenu(menus[2]);
            MkWatchListMenu(menus[3]);
            MkToolsMenu(menus[4]);
            MkFnoMenu(menus[5]);
            MkHelpMenu(menus[6]);
            if (LoginManager.IsOMSValid)
            {
                MkTradeMenu(menus[7]);
                MkLimitMenu(menus[8]);
                MkReportMenu(menus[9]);
            }
            // ms_Paint draws over the strip on each repaint triggered by the clock, the market
            // state, the last trade time or the theme.
            _ms.Paint += ms_Paint;
            return _ms;
        }
        private static void ms_Paint(object sender, PaintEventArgs e)
        {
            var g = e.Graphics;

            var rd = _ms.ClientRectangle;
            // A vertical gradient between the two theme colours covers the whole strip. The logo
            // and the last trade time are then drawn from the right edge leftwards.
            var br = new LinearGradientBrush(rd, Core.Table.Themes.Color2, Core.Table.Themes.Color1, LinearGradientMode.Vertical);
            g.FillRectangle(br, rd);

            var of = new Font(_ms.Font.FontFamily, _ms.Font.Size, FontStyle.Bold);

            // txtrect starts at the strip's right edge, so every position below is computed by
            // subtracting widths from rd.Right.
            var txtrect = new Rectangle(rd.Right, rd.Top, rd.Width, rd.Height);
            g.DrawRectangle(new Pen(Color.Gray), txtrect);
            RectangleF rflt = txtrect;

            Brush brush = new SolidBrush(Core.Table.TableDefaults.ItemsColor);
            var pimg = Core.Res.Images.Get(Literals.LogoR);

            // With a logo, the box is moved left by the logo width. Without one, the box keeps x =
            // rd.Right and the text ends at the right edge.
            if (pimg != null)
            {
                rflt = new RectangleF(rflt.X - pimg.Width, txtrect.Top, pimg.Width, txtrect.Height); // So we leave enough room for the logo
            }
            var imgRect = new Rectangle((int)rflt.X, 0, (int)rflt.Width, (int)rflt.Height);
            DrawImage(g, imgRect, pimg);

            // Draw the last trade date time to the left of the logo
            string ltdText = Literals.LTD + _ltd;
            var strSize = g.MeasureString(ltdText, of);
            // The text box ends where the logo box starts and is centred vertically. For a strip
            // 1200 wide and 24 high, an 80-pixel logo and text 150 wide, the logo box starts at
            // 1120 and the text at 970.
            rflt = new RectangleF(rflt.X - strSize.Width, txtrect.Height / 2 - strSize.Height / 2f, strSize.Width, strSize.Height);
            g.DrawString(ltdText, of, brush, rflt);

            brush.Dispose();
        }
        private static void MkViewMenu(CMenu menu)
        {
            // Check items mirror the AppFrame panel flags set in Init, and CheckOnClick flips the
            // mark on each click. The two items for the index bars are left out when
            // LoginManager.MCXonlySubscribe is set, matching Init hiding those bars.
            CMenuItem mnuViewOption;
            if (FeatureMaster.AcceptedSilent(C.REW))
            {
                mnuViewOption = new CMenuItem(C.REW, Prog.NullEventSource.Source);
                mnuViewOption.Checked = AppFrame.IsTicPnl;
                mnuViewOption.CheckOnClick = true; // the checkmark be toggled regardless of inside or outside
                menu.DropDownItems.Add(mnuViewOption);
            }
            if (FeatureMaster.AcceptedSilent(C.EXP))
            {
                mnuViewOption = new CMenuItem(C.EXP, Prog.NullEventSource.Source);
                mnuViewOption.Checked = AppFrame.IsStatPnl;
                mnuViewOption.CheckOnClick = true; // the checkmark be toggled regardless of inside or outside
                menu.DropDownItems.Add(mnuViewOption);
            }
            // The feature tested is C.EMP while the item key is C.DAD; the gate and the key are
            // independent.
            if (FeatureMaster.AcceptedSilent(C.EMP))
            {
                mnuViewOption = new CMenuItem(C.DAD, Prog.NullEventSource.Source);
                mnuViewOption.Checked = AppFrame.IsNavPnl;
                mnuViewOption.CheckOnClick = true; // the checkmark be toggled regardless of inside or outside
                menu.DropDownItems.Add(mnuViewOption);
            }
            if (FeatureMaster.AcceptedSilent(C.EXPEND))
            {
                if (!(LoginManager.MCXonlySubscribe))
                {
                    mnuViewOption = new CMenuItem(C.ODL, Prog.NullEventSource.Source);
                    mnuViewOption.Checked = AppFrame.IsCtrlPnl;
                    mnuViewOption.CheckOnClick = true; // the checkmark be toggled regardless of inside or outside
                    menu.DropDownItems.Add(mnuViewOption);
                }
            }
            if (FeatureMaster.AcceptedSilent(C.EVENT))
            {
                if (!(LoginManager.MCXonlySubscribe))
                {
                    mnuViewOption = new CMenuItem(C.RAP, Prog.NullEventSource.Source);
                    mnuViewOption.Checked = AppFrame.IsCtrlPnlFUT;
                    mnuViewOption.CheckOnClick = true; // the checkmark be toggled regardless of inside or outside
                    menu.DropDownItems.Add(mnuViewOption);
                }
            }
            // The search panel item is added for every user, with no feature check.
            mnuViewOption = new CMenuItem(C.LEAD, Prog.NullEventSource.Source);
            mnuViewOption.Checked = AppFrame.IsCtrlPnlRRSearchPanel;
            mnuViewOption.CheckOnClick = true; // the checkmark be toggled regardless of inside or outside
            menu.DropDownItems.Add(mnuViewOption);
            menu.DropDownItems.Add(new ToolStripSeparator());
            if (FeatureMaster.AcceptedSilent(C.LOD))
            {
                mnuViewOption = new CMenuItem(C.FORECAST, C.FORECAST, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuViewOption);
            }
            if (!LoginManager.IsSafeMode)
            {
                mnuViewOption = new CMenuItem(L.SPLY, L.SPLY, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuViewOption);
            }
            if (FeatureMaster.AcceptedSilent(C.NEW))
            {
                mnuViewOption = new CMenuItem(C.DEF, C.DEF, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuViewOption);
            }
            if (FeatureMaster.AcceptedSilent(C.SESSION))
            {
                mnuViewOption = new CMenuItem(C.SESSION, C.SESSION, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuViewOption);
            }
            if (FeatureMaster.AcceptedSilent(C.USER))
            {
                mnuViewOption = new CMenuItem(C.UL, C.UL, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuViewOption);
            }
            if (FeatureMaster.AcceptedSilent(C.PWD))
            {
                mnuViewOption = new CMenuItem(C.PWD, C.PWD, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuViewOption);
            }
            if (FeatureMaster.AcceptedSilent(C.DEM))
            {
                mnuViewOption = new CMenuItem(C.STUF, C.STUFKEY, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuViewOption);
            }
            // Two submenus come ready-made from Controls.Indices.MakeMenu and
            // Controls.Sectors.MakeMenu and are added as returned.
            if (FeatureMaster.AcceptedSilent(C.SS))
            {
                menu.DropDownItems.Add(Controls.Indices.MakeMenu(L.SS));
            }
            if (FeatureMaster.AcceptedSilent(C.WWKKKK))
            {
                menu.DropDownItems.Add(Controls.Sectors.MakeMenu(L.WWKKKK));
            }
            menu.DropDownItems.Add(new ToolStripSeparator());
            if (FeatureMaster.AcceptedSilent(W.tcrb_Bn))
            {
                if (!(LoginManager.IsSafeMode))
                {
                    mnuViewOption = new CMenuItem(W.tcrb_Bn, W.tcrb_Bn, Prog.NullEventSource.Source);
                    menu.DropDownItems.Add(mnuViewOption);
                }
            }
            menu.DropDownItems.Add(new ToolStripSeparator());
            if (FeatureMaster.AcceptedSilent(C.GUI))
            {
                mnuViewOption = new CMenuItem(C.GUI, C.GUI, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuViewOption);
            }
            menu.DropDownItems.Add(new ToolStripSeparator());
            // This tail repeats several toolbar entries, with the same feature tests and safe-mode
            // conditions as MkToolBar.
            if (FeatureMaster.AcceptedSilent("UEST"))
            {
                mnuViewOption = new CMenuItem("UEST", "UEST", Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuViewOption);
            }
            if (FeatureMaster.AcceptedSilent("UTCT"))
            {
                if (!(LoginManager.IsSafeMode))
                {
                    mnuViewOption = new CMenuItem("UVIE", "UVIE", Prog.NullEventSource.Source);
                    menu.DropDownItems.Add(mnuViewOption);
                }
            }
            if (FeatureMaster.AcceptedSilent(L.USW))
            {
                if (!(LoginManager.IsSafeMode))
                {
                    mnuViewOption = new CMenuItem(L.USW, L.USW, Prog.NullEventSource.Source);
                    menu.DropDownItems.Add(mnuViewOption);
                }
            }
            if (FeatureMaster.AcceptedSilent("UPFN"))
            {
                if (!(LoginManager.IsSafeMode))
                {
                    mnuViewOption = new CMenuItem("UPFN", "UPFN", Prog.NullEventSource.Source);
                    menu.DropDownItems.Add(mnuViewOption);
                }
            }
            if (FeatureMaster.AcceptedSilent(C.TUT))
            {
                if (!(LoginManager.IsSafeMode))
                {
                    mnuViewOption = new CMenuItem("UTUT", "UTUT", Prog.NullEventSource.Source);
                    menu.DropDownItems.Add(mnuViewOption);
                }
            }
        }

        private static void MkFileMenu(CMenu menu)
        {
            // Only two items and the configuration submenu depend on features. The rest, including
            // the backup, restore and clean-up submenus, are always present.
            CMenuItem mnuFileOption;
            if (FeatureMaster.AcceptedSilent(L.TYPE))
            {
                mnuFileOption = new CMenuItem(L.TYPE, L.TYPE, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuFileOption);
            }
            if (FeatureMaster.AcceptedSilent(C.IN))
            {
                mnuFileOption = new CMenuItem(C.IN, C.IN, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuFileOption);
            }
            mnuFileOption = new CMenuItem(W.Trk, W.Trk, Prog.NullEventSource.Source);
            menu.DropDownItems.Add(mnuFileOption);
            menu.DropDownItems.Add(new ToolStripSeparator()); // Separator
            mnuFileOption = new CMenuItem(C.OPT, C.OPT, Prog.NullEventSource.Source);
            menu.DropDownItems.Add(mnuFileOption);
            mnuFileOption = new CMenuItem(L.PROFILE, L.PROFILE, Prog.NullEventSource.Source);
            menu.DropDownItems.Add(mnuFileOption);
            mnuFileOption = new CMenuItem(W.Ln_Ldo, W.Ln_Ldo, Prog.NullEventSource.Source);
            menu.DropDownItems.Add(mnuFileOption);
            menu.DropDownItems.Add(new ToolStripSeparator());
            mnuFileOption = new CMenuItem(W.Lhf_bd, W.Lhf_bd, Prog.NullEventSource.Source);
            menu.DropDownItems.Add(mnuFileOption);
            menu.DropDownItems.Add(new ToolStripSeparator());
            if (FeatureMaster.AcceptedSilent(W.Cfg_Ldo))
            {
                menu.DropDownItems.Add(Controls.Configuration.MakeMenu(W.Cfg_Ldo));
            }
            menu.DropDownItems.Add(new ToolStripSeparator());
            menu.DropDownItems.Add(Controls.BackupData.MakeMenu(W.Dak));
            menu.DropDownItems.Add(Controls.RestoreData.MakeMenu(W.Drrk));
            menu.DropDownItems.Add(Controls.CleanUpData.MakeMenu(W.Clrk));
            menu.DropDownItems.Add(new ToolStripSeparator());
            mnuFileOption = new CMenuItem(L.ORERSUMMARY, L.ORERSUMMARY, Prog.NullEventSource.Source);
            menu.DropDownItems.Add(mnuFileOption);
        }

        private static void MkWorkSpaceMenu(CMenu menu)
        {

            // The first item is always present. The rest are gated by features, often the same
            // ones that gate the toolbar buttons.
            CMenuItem mnuWindowOption = new CMenuItem(C.CONFIG, C.LO, Prog.NullEventSource.Source);
            menu.DropDownItems.Add(mnuWindowOption);
            if (FeatureMaster.AcceptedSilent(C.EDIT))
            {
                mnuWindowOption = new CMenuItem(L.STK, L.STK, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuWindowOption);
            }
            if (FeatureMaster.AcceptedSilent(C.HIGH))
            {
                mnuWindowOption = new CMenuItem(C.DESIGNER, C.DESIGNER, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuWindowOption);
            }
            if (FeatureMaster.AcceptedSilent(C.SHEET))
            {
                mnuWindowOption = new CMenuItem(L.DESC, L.DESC, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuWindowOption);
            }
            if (FeatureMaster.AcceptedSilent(C.SNAP))
            {
                mnuWindowOption = new CMenuItem(L.LTP, L.LTP, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuWindowOption);
            }
            if (FeatureMaster.AcceptedSilent(C.GR))
            {
                mnuWindowOption = new CMenuItem(C.SIR, C.SIR, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuWindowOption);
            }
            if (FeatureMaster.AcceptedSilent(C.LODES))
            {
                if (!(LoginManager.IsSafeMode))
                {
                    mnuWindowOption = new CMenuItem(L.ML, L.ML, Prog.NullEventSource.Source);
                    menu.DropDownItems.Add(mnuWindowOption);
                }
            }
            if (FeatureMaster.AcceptedSilent(C.CO))
            {
                mnuWindowOption = new CMenuItem("OIJO", "OIJO", Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuWindowOption);
            }
            if (FeatureMaster.AcceptedSilent(C.DOC))
            {
                mnuWindowOption = new CMenuItem(L.TOK, L.TOK, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuWindowOption);
            }
            if (FeatureMaster.AcceptedSilent(Literals.startmessagewin))
            {
                mnuWindowOption = new CMenuItem(Literals.StartMessagewinArgs, Literals.Startmessage, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuWindowOption);
            }
            if (FeatureMaster.AcceptedSilent(C.MULT))
            {
                mnuWindowOption = new CMenuItem(W.Intrd, W.Intrd, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuWindowOption);
            }
            if (FeatureMaster.AcceptedSilent(C.CLIENT))
            {
                mnuWindowOption = new CMenuItem(C.CLIENTMGMT, C.CLIENTMGMT, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuWindowOption);
            }
            if (FeatureMaster.AcceptedSilent(C.APPF))
            {
                mnuWindowOption = new CMenuItem(W.USY_LG, W.USY_LG, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuWindowOption);
            }
            if (FeatureMaster.AcceptedSilent(C.USL))
            {
                mnuWindowOption = new CMenuItem(W.TP_REV, W.TP_REV, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuWindowOption);
            }
            if (FeatureMaster.AcceptedSilent(W.V_Sin))
            {
                mnuWindowOption = new CMenuItem(W.SI_Ldo, W.Dph_bs, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuWindowOption);
            }
            if (FeatureMaster.AcceptedSilent(W.Wsp_Ldo))
            {
                mnuWindowOption = new CMenuItem(W.It_Ldo, W.CML, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuWindowOption);
            }
            if (FeatureMaster.AcceptedSilent(W.PbC))
            {
                mnuWindowOption = new CMenuItem(C.NEWS, C.UM, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuWindowOption);
            }
            if (FeatureMaster.AcceptedSilent(C.HO))
            {
                mnuWindowOption = new CMenuItem(C.DESIGN, C.TNEWS, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuWindowOption);
            }
            if (FeatureMaster.AcceptedSilent(C.POST))
            {
                mnuWindowOption = new CMenuItem(W.B_Dr, W.B_Dr, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuWindowOption);
            }
            if (FeatureMaster.AcceptedSilent(C.RTSS))
            {
                mnuWindowOption = new CMenuItem(W.V_Adif, W.V_Adif, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuWindowOption);
            }
            if (FeatureMaster.AcceptedSilent(C.DOST))
            {
                mnuWindowOption = new CMenuItem(W.Au_diagrmsd, W.Au_diagrmsd, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuWindowOption);
            }
            if (FeatureMaster.AcceptedSilent(W.pay_Ldo))
            {
                mnuWindowOption = new CMenuItem(W.pay_Ldo, W.pay_Ldo, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuWindowOption);
            }
            if (FeatureMaster.AcceptedSilent(W.Itol))
            {
                mnuWindowOption = new CMenuItem(W.Itol, W.Itol, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuWindowOption);
            }
            if (FeatureMaster.AcceptedSilent(W.CustomWorkSpace))
            {
                // Custom workspaces come as a submenu built by WorkSpaceManager.
                menu.DropDownItems.Add(Prog.WorkSpaces.WorkSpaceManager.MkCustomWorkSpaceMenu(W.CustomWorkSpace));
            }
            menu.DropDownItems.Add(new ToolStripSeparator());
            mnuWindowOption = new CMenuItem(W.SetAsPref, Prog.NullEventSource.Source);
            // This item has a Click handler of its own, SetDefaultWorkSpace, in addition to its
            // event source.
            mnuWindowOption.Click += SetDefaultWorkSpace;
            menu.DropDownItems.Add(mnuWindowOption);
            menu.DropDownItems.Add(new ToolStripSeparator());
            if (FeatureMaster.AcceptedSilent(C.INV))
            {
                mnuWindowOption = new CMenuItem(W.inv_dry, W.inv_dry, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuWindowOption);
            }
        }
        private static void SetDefaultWorkSpace(object sender, EventArgs e)
        {
            // Delegates to WorkSpaceManager; the sender and event arguments are not used.
            Prog.WorkSpaces.WorkSpaceManager.SetDefaultWorkspace();
        }
        private static void MkWatchListMenu(CMenu menu)
        {
            // Exchange watch lists need both the feature and an entitlement above
            // FeatureMaster.UserDiamond. One submenu is added per loop step, built by
            // MakeWL.MakeExgWL from the value UC.GetMarketName gives for that step.
            if (FeatureMaster.AcceptedSilent("USAGES"))
            {
                if (LoginManager.Entitlement > FeatureMaster.UserDiamond)
                {
                    for (int i = 0; i < UC.GetActiveMktCount(); i++)
                    {
                        var se = UC.GetMarketName(UC.GetAciveMktID(i));
                        var mi = MakeWL.MakeExgWL(se);
                        menu.DropDownItems.Add(mi);
                    }
                }
            }
            if (FeatureMaster.AcceptedSilent(L.MYWL))
            {
                menu.DropDownItems.Add(MakeWL.MakeMYWL(L.MYWL));
                // The broker watch list submenu appears only when GetBkrWL returns at least one
                // entry and the entitlement test passes.
                var bWatchWL = WL.WList.GetBkrWL();
                if ((LoginManager.Entitlement > Core.FeatureMaster.UserDiamond) && bWatchWL.Length > 0)
                {
                    CMenu brokerMenu = MakeWL.MakeBrokerWatchList(Literals.BKRWL);
                    menu.DropDownItems.Add(brokerMenu);
                }
            }
            menu.DropDownItems.Add(new ToolStripSeparator());
            CMenuItem mnuWLOption;
            if (FeatureMaster.AcceptedSilent(C.ML))
            {
                mnuWLOption = new CMenuItem(L.MNEWWL, Literals.NewWL, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuWLOption);
                // F4 is a real shortcut key bound to this item, unlike the display-only strings in
                // the Trade menu.
                mnuWLOption.ShortcutKeys = System.Windows.Forms.Keys.F4;
            }
            if (FeatureMaster.AcceptedSilent(C.EML))
            {
                mnuWLOption = new CMenuItem(L.EML, L.EML, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuWLOption);

            }

        }
        private static void MkToolsMenu(CMenu menu)
        {
            // Items are added in display order, each behind its own feature test. Three
            // unconditional separators split the menu into four groups.
            CMenuItem mnuToolsOption;
            if (FeatureMaster.AcceptedSilent(W.IFr_mt))
            {
                mnuToolsOption = new CMenuItem(W.IFr_mt, W.IFr_mt, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuToolsOption);
            }
            if (FeatureMaster.AcceptedSilent("USOA"))
            {
                mnuToolsOption = new CMenuItem("USOA", "USOA", Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuToolsOption);
            }
            if (FeatureMaster.AcceptedSilent(W.s_fiff))
            {
                mnuToolsOption = new CMenuItem(W.s_fiff, W.s_fiff, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuToolsOption);
            }
            if (FeatureMaster.AcceptedSilent(W.Eb_fr))
            {
                mnuToolsOption = new CMenuItem(W.Eb_fr, W.Eb_fr, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuToolsOption);
            }
            if (FeatureMaster.AcceptedSilent(C.OFDS))
            {
                mnuToolsOption = new CMenuItem(C.OFDS, C.OFDS, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuToolsOption);
            }
            if (FeatureMaster.AcceptedSilent("UMIND"))
            {
                if (!(LoginManager.MCXonlySubscribe))
                {
                    mnuToolsOption = new CMenuItem("UMIND", "UMIND", Prog.NullEventSource.Source);
                    menu.DropDownItems.Add(mnuToolsOption);
                }
            }
            // This item appears when any one of three features is accepted.
            if (FeatureMaster.AcceptedSilent(W.hTbC_spi) || FeatureMaster.AcceptedSilent(W.dro_bd) || FeatureMaster.AcceptedSilent(W.Hon_ldo))
            {
                mnuToolsOption = new CMenuItem(W.hTbC_spi, W.hTbC_spi, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuToolsOption);
            }
            if (FeatureMaster.AcceptedSilent(W.PGNT))
            {
                mnuToolsOption = new CMenuItem(W.PGNT, W.PGNT, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuToolsOption);
            }
            if (FeatureMaster.AcceptedSilent(C.RENU))
            {
                mnuToolsOption = new CMenuItem("UMRU", "UMRU", Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuToolsOption);
            }
            if (FeatureMaster.AcceptedSilent("UBMD"))
            {
                mnuToolsOption = new CMenuItem("UBMD", "UBMD", Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuToolsOption);
            }
            if (FeatureMaster.AcceptedSilent(C.MAR))
            {
                mnuToolsOption = new CMenuItem("UMAR", "UMAR", Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuToolsOption);
            }
            if (FeatureMaster.AcceptedSilent(C.BCU))
            {
                mnuToolsOption = new CMenuItem("UBCU", "UBCU", Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuToolsOption);
            }
            if (FeatureMaster.AcceptedSilent("UMLR"))
            {
                mnuToolsOption = new CMenuItem("UMLR", "UMLR", Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuToolsOption);
            }
            if (FeatureMaster.AcceptedSilent(C.TNEWS))
            {
                mnuToolsOption = new CMenuItem(C.TNEWS, C.TNEWS, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuToolsOption);
            }
            if (FeatureMaster.AcceptedSilent("UTCH"))
            {
                // TopStocks here, and AdClSubMenu, DwdHistbacklog and TechnicalRpt below, supply
                // ready-made submenus.
                menu.DropDownItems.Add(Controls.TopStocks.MakeMenu("UTCH"));
            }
            menu.DropDownItems.Add(new ToolStripSeparator());
            if (FeatureMaster.AcceptedSilent("UREP"))
            {
                mnuToolsOption = new CMenuItem("UREP", "UREP", Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuToolsOption);
            }
            if (FeatureMaster.AcceptedSilent("UCAG"))
            {
                menu.DropDownItems.Add(Controls.AdClSubMenu.MakeMenu(L.CAG));
            }
            if (FeatureMaster.AcceptedSilent(W._href))
            {
                mnuToolsOption = new CMenuItem(W._href, W._href, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuToolsOption);
            }
            menu.DropDownItems.Add(new ToolStripSeparator());
            if (FeatureMaster.AcceptedSilent("BKUP"))
            {
                if (!(LoginManager.IsSafeMode))
                {
                    menu.DropDownItems.Add(Prog.DwdHistbacklog.MakeMenu("BKUP"));
                }
            }
            // The gate W.CHP and the item key C.REC differ, as do "UINR" and "UPLA" below.
            if (FeatureMaster.AcceptedSilent(W.CHP))
            {
                mnuToolsOption = new CMenuItem(C.REC, C.REC, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuToolsOption);
            }
            if (FeatureMaster.AcceptedSilent("UINR"))
            {
                mnuToolsOption = new CMenuItem("UPLA", "UPLA", Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuToolsOption);
            }
            menu.DropDownItems.Add(new ToolStripSeparator());
            if (FeatureMaster.AcceptedSilent("UTET"))
            {
                mnuToolsOption = new CMenuItem("UTET", "UTET", Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuToolsOption);
            }
            if (FeatureMaster.AcceptedSilent("UTRISK"))
            {
                menu.DropDownItems.Add(Controls.TechnicalRpt.MakeMenu("UTRISK"));
            }
        }

        private static void MkFnoMenu(CMenu menu)
        {
            // Three items also require UC.IsActiveSegment(1). Most items pass two different keys
            // to CMenuItem.
            CMenuItem mnuFnOOption;
            if (UC.IsActiveSegment(1))
            {
                if (FeatureMaster.AcceptedSilent(C.DOST))
                {
                    mnuFnOOption = new CMenuItem(W.Ntl_Dr, W.Au_diagrmsd, Prog.NullEventSource.Source);
                    menu.DropDownItems.Add(mnuFnOOption);
                }
            }
            if (FeatureMaster.AcceptedSilent(C.GR))
            {
                mnuFnOOption = new CMenuItem(W.OP_Ldo, C.SIR, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuFnOOption);
            }
            if (FeatureMaster.AcceptedSilent(W.C_Dr))
            {
                mnuFnOOption = new CMenuItem(W.C_Dr, W.C_Dr, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuFnOOption);
            }
            if (FeatureMaster.AcceptedSilent(W.RLG_Ldo))
            {
                mnuFnOOption = new CMenuItem(W.RLG_Ldo, W.RLG_Ldo, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuFnOOption);
            }
            if (FeatureMaster.AcceptedSilent(W.Frm_SDK_Basics))
            {
                mnuFnOOption = new CMenuItem(W.BLP, W.hTbC_spi, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuFnOOption);
            }
            if (FeatureMaster.AcceptedSilent(W.MHORT))
            {
                mnuFnOOption = new CMenuItem(W.IJy_FMHLH, W.PGNT, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuFnOOption);
            }
            if (FeatureMaster.AcceptedSilent(W.MLHT_INL))
            {
                mnuFnOOption = new CMenuItem(W.Lrb_Cn1, W.Tbdh_Bn, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuFnOOption);
            }
            if (UC.IsActiveSegment(1))
            {
                if (FeatureMaster.AcceptedSilent(W.Syb_Adif))
                {
                    mnuFnOOption = new CMenuItem(W.HJYBd, W.Syb_Adif, Prog.NullEventSource.Source);
                    menu.DropDownItems.Add(mnuFnOOption);
                }
            }
            if (FeatureMaster.AcceptedSilent(W.Veb_Adif))
            {
                mnuFnOOption = new CMenuItem(W.HJITw, W.HJITw, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuFnOOption);
            }
            if (FeatureMaster.AcceptedSilent(W.Syg_Adif))
            {
                mnuFnOOption = new CMenuItem(W.Syg_Adif, W.Syg_Adif, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuFnOOption);
            }
            if (FeatureMaster.AcceptedSilent(W.XLRB))
            {
                mnuFnOOption = new CMenuItem(W.XLRB, W.XLRB, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuFnOOption);
            }
            if (UC.IsActiveSegment(1))
            {
                if (FeatureMaster.AcceptedSilent(W.Vgdt_Bns))
                {
                    mnuFnOOption = new CMenuItem(W.gdt_Bns, W.Vgdt_Bns, Prog.NullEventSource.Source);
                    menu.DropDownItems.Add(mnuFnOOption);
                }
            }
            if (FeatureMaster.AcceptedSilent(W.RLT_Bs))
            {
                mnuFnOOption = new CMenuItem(W.rT_Bs, W.RLT_Bs, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuFnOOption);
            }
            if (FeatureMaster.AcceptedSilent(W.tRbh_Bs))
            {
                mnuFnOOption = new CMenuItem(W.Lk_Ldos, W.tRbh_Bs, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuFnOOption);
            }
            if (FeatureMaster.AcceptedSilent(W.BLSH))
            {
                mnuFnOOption = new CMenuItem(W.gLI_Ldos, W.BLSH, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuFnOOption);
            }
            if (FeatureMaster.AcceptedSilent(W.MHT_INL))
            {
                mnuFnOOption = new CMenuItem(W.TOP_Ldos, W.MHT_INL, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuFnOOption);
            }
        }

        private static void MkHelpMenu(CMenu menu)
        {
            // Four items are always present. The last two are added only when
            // LoginManager.IsOMSValid is true, the same condition that adds the last three menus
            // in MkMenuBar.
            CMenuItem mnuHelpOption;
            mnuHelpOption = new CMenuItem(W.Cld_blh, W.Cld_blh, Prog.NullEventSource.Source);
            menu.DropDownItems.Add(mnuHelpOption);
            mnuHelpOption = new CMenuItem(L.HELP, L.HELP, Prog.NullEventSource.Source);
            menu.DropDownItems.Add(mnuHelpOption);
            mnuHelpOption = new CMenuItem(L.ABOUT, L.ABOUT, Prog.NullEventSource.Source);
            menu.DropDownItems.Add(mnuHelpOption);
            // This item reuses L.ABOUT as its second argument, paired with a different first key.
            mnuHelpOption = new CMenuItem(W.LLHBm, L.ABOUT, Prog.NullEventSource.Source);
            menu.DropDownItems.Add(mnuHelpOption);
            if (!(LoginManager.IsOMSValid))
            {
                return;
            }
            mnuHelpOption = new CMenuItem(W.UGAIN_Ldos, W.UGAIN_Ldos, Prog.NullEventSource.Source);
            menu.DropDownItems.Add(mnuHelpOption);
            if (!(LoginManager.IsOMSValid))
            {
                return;
            }
            mnuHelpOption = new CMenuItem(W.Wn_Ldo, W.Wn_Ldo, Prog.NullEventSource.Source);
            menu.DropDownItems.Add(mnuHelpOption);
        }

        private static void MkTradeMenu(CMenu menu)
        {
            CMenuItem mnuTradeOption;
            mnuTradeOption = new CMenuItem(L.OO, L.OO, Prog.NullEventSource.Source);
            menu.DropDownItems.Add(mnuTradeOption);
            // ShortcutKeyDisplayString only sets the text shown beside the item; it binds no key.
            mnuTradeOption.ShortcutKeyDisplayString = Literals.OOKey;
            mnuTradeOption = new CMenuItem(W.fcr_dry, W.fcr_dry, Prog.NullEventSource.Source);
            menu.DropDownItems.Add(mnuTradeOption);
            mnuTradeOption.ShortcutKeyDisplayString = Literals.FcrKey;
            mnuTradeOption = new CMenuItem(W.BSO, W.BSO, Prog.NullEventSource.Source);
            mnuTradeOption.ShortcutKeyDisplayString = Literals.BSOKey;
            menu.DropDownItems.Add(mnuTradeOption);
            mnuTradeOption = new CMenuItem(L.BST, L.BST, Prog.NullEventSource.Source);
            mnuTradeOption.ShortcutKeyDisplayString = Literals.BSTKey;
            menu.DropDownItems.Add(mnuTradeOption);
            mnuTradeOption = new CMenuItem(W.sac_Tk, W.sac_Tk, Prog.NullEventSource.Source);
            mnuTradeOption.ShortcutKeyDisplayString = Literals.TradeBookKey;
            menu.DropDownItems.Add(mnuTradeOption);
            mnuTradeOption = new CMenuItem(W.h_g, W.h_g, Prog.NullEventSource.Source);
            menu.DropDownItems.Add(mnuTradeOption);
            // The offline order submenu comes ready-made from Controls.OfflineOrder.
            menu.DropDownItems.Add(Controls.OfflineOrder.MakeMenu(W.EHWOG));
        }
        private static void MkLimitMenu(CMenu menu)
        {
            CMenuItem mnuLimitOption;
            mnuLimitOption = new CMenuItem(W.He_Cn, W.He_Cn, Prog.NullEventSource.Source);
            menu.DropDownItems.Add(mnuLimitOption);
            // The middle item appears only when LoginManager.UserTypeID equals W.T_Ant exactly.
            // string.Equals compares ordinally, and a null UserTypeID fails the test.
            if (string.Equals(LoginManager.UserTypeID, W.T_Ant))
            {
                mnuLimitOption = new CMenuItem(W.Wynl_Ldo, W.Wynl_Ldo, Prog.NullEventSource.Source);
                menu.DropDownItems.Add(mnuLimitOption);
            }
            mnuLimitOption = new CMenuItem(W.gl_Ldo, W.gl_Ldo, Prog.NullEventSource.Source);
            menu.DropDownItems.Add(mnuLimitOption);
        }
        private static void MkReportMenu(CMenu menu)
        {
            CMenuItem mnuReportOption;
            mnuReportOption = new CMenuItem(W.Rwp_bds, W.Rwp_bds, Prog.NullEventSource.Source);
            menu.DropDownItems.Add(mnuReportOption);
            // Same pattern with W.T_AntR; this item also shows a shortcut text taken from
            // Literals.BrokerageKey.
            if (string.Equals(LoginManager.UserTypeID, W.T_AntR))
            {
                mnuReportOption = new CMenuItem(W.Ggpb_Ldo, W.Ggpb_Ldo, Prog.NullEventSource.Source);
                mnuReportOption.ShortcutKeyDisplayString = Literals.BrokerageKey;
                menu.DropDownItems.Add(mnuReportOption);
            }
            mnuReportOption = new CMenuItem(W.int_dry, W.int_dry, Prog.NullEventSource.Source);
            menu.DropDownItems.Add(mnuReportOption);
        }
        #endregion
    }
    #endregion
}
