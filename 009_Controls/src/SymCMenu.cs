/*
 * Builds and drives a right-click menu for one symbol, identified by the integer token in
 * selectedToken, which the owner must assign before the menu opens. MkMenu creates a fresh CCMenu
 * each call and adds items, most of them only when FeatureMaster.AcceptedSilent accepts the
 * feature. Each item's Name is set to a command key that menu_Opening later looks up. Before each
 * display, menu_Opening enables or disables items based on the current token's product, market id
 * and lookups. Click handlers recheck the feature with FeatureMaster.Accepted and then open a
 * workspace view, raise an EventManager event or start an external browser for that token, while
 * two public double-click helpers use a static flag to pick chart or quote.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using AppLogs;
using Anns;
using Core;
using Data;
using WelroZo;
using Symbols;
using Images;
using Strings;
using SDlg;

namespace Controls
{
    public partial class SymCMenu
    {
        /// <summary>
        /// Static, so one value is shared by every SymCMenu instance; it can only be written
        /// through IsReuters and is read by NewsFromReuters to choose between opening the page and
        /// showing a warning.
        /// </summary>
        private static bool _isReuters;
        /// <summary>
        /// Static flag shared by all instances, read by both double-click helpers to choose between
        /// a chart and a quote view.
        /// </summary>
        private static bool _isChart;
        /// <summary>
        /// Token of the symbol the menu acts on; menu_Opening and every click handler read it at
        /// the moment they run, so it must be assigned before the menu is shown.
        /// </summary>
        private int _seltok;

        /// <summary>
        /// Menu built by the latest MkMenu call; each call replaces it with a new instance.
        /// </summary>
        Core.CCMenu _menu;

        public SymCMenu()
        {

        }
        #region Propeties

        /// <summary>
        /// Setter-only; because the backing field is static, assigning it on any instance changes
        /// the behaviour of NewsFromReuters for all instances.
        /// </summary>
        public static bool IsReuters
        {
            set{_isReuters = value;}
        }

    public int selectedToken
    {
        get { return _seltok; }
        set { _seltok = value; }
    }

    /// <summary>
    /// When true, DoubleClickEvent and DoubleClickEventIndex raise a chart event; when false they
    /// open a detail or index quote view.
    /// </summary>
    public static bool IsDoubleClickChart
        {
            get { return _isChart; }
            set { _isChart = value; }
        }
        #endregion

        /// <summary>
        /// Builds a new menu on every call. Items are added in a fixed order, and the gated ones
        /// are left out completely when their feature is not accepted. Each item's Name is a
        /// command key that menu_Opening finds with ContainsKey, so changing a Name here silently
        /// stops its enable/disable handling.
        /// </summary>
        public ContextMenuStrip MkMenu()
        {

            // Create 'Context Menu Strip'
            _menu = new CCMenu();
            ToolStripMenuItem menuItem;

            // Always added, with no feature gate and no state change in menu_Opening.
            menuItem = new ToolStripMenuItem(Strings.Strings.Get(LBL.MW_AddToFavourites));
            menuItem.Name = ViewCommands.AddToFavourites;
            menuItem.Click += OnAddToFavourites;
            _menu.Items.Add(menuItem);

            // Included only when the watchlist command is accepted; its click opens a watchlist
            // picker rather than a view.
            if (FeatureMaster.AcceptedSilent(CommandStrings.Symbol_AddToWatchlist))
            {
                menuItem = new ToolStripMenuItem(Strings.Strings.Get(CommandStrings.Symbol_AddToWatchlist));
                menuItem.Name =CommandStrings.Symbol_AddToWatchlist;
                menuItem.Click += OnAddToWatchlist;
                _menu.Items.Add(menuItem);
            }

            if (FeatureMaster.AcceptedSilent(UNDERLYING_FUT))
            {
                menuItem = new ToolStripMenuItem(Strings.Strings.Get(LBL.MW_Underlying_Fut));
                menuItem.Name = UNDERLYING_FUT;
                menuItem.Click += OnUnderlyingFut;
                _menu.Items.Add(menuItem);
            }
            #region derivatives
            if (FeatureMaster.AcceptedSilent(UNDERLYING_OPT))
            {
                menuItem = new ToolStripMenuItem(Strings.Strings.Get(LBL.MW_Underlying_Opt));
                menuItem.Name = UNDERLYING_OPT;
                menuItem.Click += OnUnderlyingOpt;
                _menu.Items.Add(menuItem);
            }
            menuItem = new ToolStripMenuItem(Strings.Strings.Get(LBL.MW_AddDerivaties));
            menuItem.Name = ViewCommands.AddDerivaties;
            menuItem.Click += OnAddDerivaties;
            _menu.Items.Add(menuItem);

            // Separators are added regardless of which gated items around them were included.
            _menu.Items.Add(new ToolStripSeparator());

            if (FeatureMaster.AcceptedSilent(OPTION_CALCULATOR))
            {
                menuItem = new ToolStripMenuItem(Strings.Strings.Get(OPTION_CALCULATOR));
                menuItem.Name = OPTION_CALCULATOR;
                menuItem.Click += OptionCalculator;
                _menu.Items.Add(menuItem);
            }
            #endregion
            _menu.Items.Add(new ToolStripSeparator());

            // Always added; whether it is clickable is decided each time in menu_Opening from
            // product and market id.
            menuItem = new ToolStripMenuItem(Strings.Strings.Get(Feature.CONTRACT_INFO), Images.Images.Get(Img.Profile));
            menuItem.Name = Feature.CONTRACT_INFO;
            menuItem.Click += ContractInfo;
            _menu.Items.Add(menuItem);

            if (FeatureMaster.AcceptedSilent(Symbol_DetailQuote))
            {
                menuItem = new ToolStripMenuItem(Strings.Strings.Get(CommandStrings.Symbol_DetailQuote),
                    Images.Images.Get(Img.DeatilQuote));
                menuItem.Name = CommandStrings.Symbol_DetailQuote;
                menuItem.Click += Detailquote;
                _menu.Items.Add(menuItem);
            }
            if (FeatureMaster.AcceptedSilent(Symbol_ResultSummary))
            {
                menuItem = new ToolStripMenuItem(Strings.Strings.Get(Symbol_ResultSummary),
                    Images.Images.Get(Img.Result_Summary));
                menuItem.Name = Symbol_ResultSummary;
                menuItem.Click += SymRS;
                _menu.Items.Add(menuItem);
            }
            if (FeatureMaster.AcceptedSilent(Symbol_MBP))
            {
                // The item is added first and then F6 is assigned as its shortcut key, which is
                // also displayed beside the item.
                menuItem = new ToolStripMenuItem(Strings.Strings.Get(Symbol_MBP), Images.Images.Get(Symbol_MBP));
                menuItem.Name = Symbol_MBP;
                menuItem.Click += SymMBP;
                _menu.Items.Add(menuItem); ;
                menuItem.ShortcutKeys = Keys.F6;
            }
            if (FeatureMaster.AcceptedSilent(Symbol_TV))
            {
                menuItem = new ToolStripMenuItem(Strings.Strings.Get(Symbol_TV), Images.Images.Get(Symbol_TV));
                menuItem.Name = Symbol_TV;
                menuItem.Click += SymTS;
                _menu.Items.Add(menuItem);
            }
            if (FeatureMaster.AcceptedSilent(Symbol_TV_Loaded))
            {
                menuItem = new ToolStripMenuItem(Strings.Strings.Get(Symbol_TV_Loaded), Images.Images.Get(Symbol_TV_Loaded));
                menuItem.Name = Symbol_TV_Loaded;
                menuItem.Click += SymTSFilter;
                _menu.Items.Add(menuItem);
            }
            if (FeatureMaster.AcceptedSilent(Symbol_TV_Summary))
            {
                menuItem = new ToolStripMenuItem(Strings.Strings.Get(Symbol_TV_Summary), Images.Images.Get(Symbol_TV_Summary));
                menuItem.Name = Symbol_TV_Summary;
                menuItem.Click += SymTSSummary;
                _menu.Items.Add(menuItem);
            }
            if (FeatureMaster.AcceptedSilent(Symbol_TV_Movement))
            {
                menuItem = new ToolStripMenuItem(Strings.Strings.Get(Symbol_TV_Movement), Images.Images.Get(Symbol_TV_Movement));
                menuItem.Name = Symbol_TV_Movement;
                menuItem.Click += SymMovement;
                _menu.Items.Add(menuItem);
            }
            if (FeatureMaster.AcceptedSilent(Symbol_OrderBookCalculator))
            {
                menuItem = new ToolStripMenuItem(Strings.Strings.Get(Symbol_OrderBookCalculator), Images.Images.Get(Symbol_OrderBookCalculator));
                menuItem.Name = Symbol_OrderBookCalculator;
                menuItem.Click += SymOrderCalc;
                _menu.Items.Add(menuItem);
            }
            if (FeatureMaster.AcceptedSilent(Symbol_Charts))
            {
                menuItem = new ToolStripMenuItem(Strings.Strings.Get(Symbol_Charts), Images.Images.Get(Symbol_Charts));
                menuItem.Name = Symbol_Charts;
                menuItem.Click += SymCharts;
                _menu.Items.Add(menuItem);
            }

            if (FeatureMaster.AcceptedSilent(Symbol_Alert))
            {
                // The item's Name is LBL.ProductAlert rather than the Symbol_Alert feature key,
                // and menu_Opening looks it up by that Name.
                menuItem = new ToolStripMenuItem(Strings.Strings.Get(LBL.ProductAlert), Images.Images.Get(LBL.ProductAlert));
                menuItem.Name = LBL.ProductAlert;
                menuItem.Click += SymAlert;
                _menu.Items.Add(menuItem);
            }
            if (FeatureMaster.AcceptedSilent(Symbol_SendTo))
            {
                menuItem = new ToolStripMenuItem(Strings.Strings.Get(LBL.YMSG_LBL), Images.Images.Get(Img.Announcements));
                menuItem.Name = LBL.YMSG_LBL;
                menuItem.Click += Yrtap;
                _menu.Items.Add(menuItem);
            }


            _menu.Items.Add(new ToolStripSeparator());


            // Requires both the accepted feature and a session that is not in
            // LoginManager.IsSafeMode; in safe mode the item is omitted rather than disabled.
            if (FeatureMaster.AcceptedSilent(Symbol_Sview))
            {
                if (!LoginManager.IsSafeMode)
                {
                    menuItem = new ToolStripMenuItem(Strings.Strings.Get(LBL.MWCM_Sview), Images.Images.Get(LBL.MWCM_Sview_ImagePath));
                    menuItem.Name = ViewCommands.Sview;
                    menuItem.Click += Sview;
                    _menu.Items.Add(menuItem);
                }
            }
            if (FeatureMaster.AcceptedSilent(Symbol_PeerView))
            {
                if (!LoginManager.IsSafeMode)
                {
                    menuItem = new ToolStripMenuItem(Strings.Strings.Get(LBL.MWCM_Peerview), Images.Images.Get(Img.Peerview));
                    // Named with Img.Peerview, which is the key menu_Opening uses to enable it.
                    menuItem.Name = Img.Peerview;
                    menuItem.Click += Peerview;
                    _menu.Items.Add(menuItem);
                }
            }
            _menu.Items.Add(new ToolStripSeparator());

            // Also omitted in safe mode; when present, its Enabled value is recomputed from
            // Announcements.IsAnnouncement every time the menu opens.
            if (FeatureMaster.AcceptedSilent(Symbol_Announcement))
            {
                if (!LoginManager.IsSafeMode)
                {
                    menuItem = new ToolStripMenuItem(Strings.Strings.Get(LBL.MWCM_Announcement));
                    menuItem.Name = Symbol_Announcement;
                    menuItem.Click += OnAnnouncement;
                    _menu.Items.Add(menuItem);
                }
            }

            // This item and the next two (corporate-action history and the search-news item) are
            // added unconditionally, and their handlers open external web pages built from the
            // token.
            menuItem = new ToolStripMenuItem(Strings.Strings.Get(LBL.MWCM_AnnouncementArchive));
            menuItem.Name = LBL.MWCM_AnnouncementArchive;
            menuItem.Click += OnAnnouncementArchive;
            _menu.Items.Add(menuItem);

            menuItem = new ToolStripMenuItem(Strings.Strings.Get(LBL.MWCM_CA_History));

            menuItem.Name = LBL.MWCM_CA_History;
            menuItem.Click += OnCAHistory;
            _menu.Items.Add(menuItem);



            menuItem = new ToolStripMenuItem(Strings.Strings.Get(LBL.NewsFromGoogleFeed));
            menuItem.Name = LBL.NewsFromGoogleFeed;
            menuItem.Click += NewsFromGoogle;
            _menu.Items.Add(menuItem);


            // Added when the feature is accepted; whether a click actually opens the page is
            // decided later by the static _isReuters flag.
            if (FeatureMaster.AcceptedSilent(Symbol_FetchReutersNews))
            {
                menuItem = new ToolStripMenuItem(Strings.Strings.Get(Feature.Symbol_FetchReutersNews));
                menuItem.Name = Symbol_FetchReutersNews;
                menuItem.Click += NewsFromReuters;
                _menu.Items.Add(menuItem);
            }

            if (FeatureMaster.AcceptedSilent(Symbol_CompanyInfo))
            {
                menuItem = new ToolStripMenuItem(Strings.Strings.Get(Symbol_CompanyInfo));
                menuItem.Name = Symbol_CompanyInfo;
                menuItem.Click += CompanyInfo;
                _menu.Items.Add(menuItem);
            }

            // Needs both the feature and non-safe mode to be added, while menu_Opening checks only
            // the feature before enabling this item.
            if (FeatureMaster.AcceptedSilent(Symbol_FetchDowJonesNews))
            {
                if (!LoginManager.IsSafeMode)
                {
                    menuItem = new ToolStripMenuItem(Strings.Strings.Get(LBL.MWCM_NewsDowJones));
                    menuItem.Name = LBL.MWCM_NewsDowJones;
                    menuItem.Click += NewsFromDowJones;
                    _menu.Items.Add(menuItem);
                }
            }


            // Subscribed here so that item states follow whatever selectedToken holds just before
            // each display.
            _menu.Opening += menu_Opening;
            return _menu;
        }

        /// <summary>
        /// Runs before the menu is displayed. It resolves product, ticker, market id and scrip code
        /// for selectedToken and then sets Enabled on the items found by Name. An item keeps its
        /// Enabled value from the previous opening unless a branch below sets it again, so a
        /// derivative token leaves untouched the items that only the non-derivative branch sets.
        /// </summary>
        void menu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                var product = Symbol.Value(selectedToken, Field.PRODUCT);
                string ticker = Symbols.Symbols.Ticker(selectedToken);
                int mrktID = Symbols.Symbols.MarketID(selectedToken);
                // The scrip code lookup needs both the market id and the ticker resolved on the
                // lines above.
                string scripCode = Symbols.Symbols.BSEScripCode(mrktID,ticker);
                int _scrip;
                // On failure TryParse leaves _scrip at 0; for example "123" gives 123, while an
                // empty or non-numeric code gives 0. Only _scrip is used later and the converted
                // flag is not read.
                bool converted = Int32.TryParse(scripCode, out _scrip);

                // Casts sender to CCMenu, which always holds because MkMenu attaches this handler
                // only to a CCMenu.
                ToolStripItemCollection items = ((Core.CCMenu)sender).Items;

                // Derivative products get option tools. Adding derivatives is disabled and the
                // option calculator is enabled.
                if (product == LBL.PROD_DERIVATIVE)
                {
                    if (items.ContainsKey(LBL.MWCM_AddDerivaties)) items[LBL.MWCM_AddDerivaties].Enabled = false;
                    if (items.ContainsKey(OPTION_CALCULATOR)) items[OPTION_CALCULATOR].Enabled = true;
                    // For a derivative, contract info is enabled only when the market id is 3. For
                    // example, a derivative in market 3 has contract info and the option
                    // calculator enabled, and one in market 1 has only the option calculator
                    // enabled.
                    if (mrktID == 3)
                    {
                        if (items.ContainsKey(Feature.CONTRACT_INFO)) items[Feature.CONTRACT_INFO].Enabled = true;
                    }
                    else if (items.ContainsKey(Feature.CONTRACT_INFO)) items[Feature.CONTRACT_INFO].Enabled = false;
                }
                    
                else
                {
                    
                    // For any other product, contract info and the option calculator are disabled
                    // and every other listed item is explicitly enabled, which undoes any
                    // disabling left from an earlier opening for a different token.
                    if (items.ContainsKey(Feature.CONTRACT_INFO)) items[Feature.CONTRACT_INFO].Enabled = false;
                    if (items.ContainsKey(UNDERLYING_FUT)) items[UNDERLYING_FUT].Enabled = true;
                    if (items.ContainsKey(Img.Peerview)) items[Img.Peerview].Enabled = true;
                    if (items.ContainsKey(LBL.MWCM_AddDerivaties)) items[LBL.MWCM_AddDerivaties].Enabled = true;
                    if (items.ContainsKey(UNDERLYING_OPT)) items[UNDERLYING_OPT].Enabled = true;
                    if (items.ContainsKey(OPTION_CALCULATOR)) items[OPTION_CALCULATOR].Enabled = false;
                    if (items.ContainsKey(LBL.ProductAlert)) items[LBL.ProductAlert].Enabled = true;

                    if (items.ContainsKey(Symbol_Charts)) items[Symbol_Charts].Enabled = true;
                    if (items.ContainsKey(Symbol_SnapQuote)) items[Symbol_SnapQuote].Enabled = true;
                    if (items.ContainsKey(Symbol_OrderBookCalculator)) items[Symbol_OrderBookCalculator].Enabled = true;
                    if (items.ContainsKey(Symbol_TV_Movement)) items[Symbol_TV_Movement].Enabled = true;
                    if (items.ContainsKey(Symbol_TV_Summary)) items[Symbol_TV_Summary].Enabled = true;
                    if (items.ContainsKey(Symbol_TV_Loaded)) items[Symbol_TV_Loaded].Enabled = true;
                    if (items.ContainsKey(Symbol_TV)) items[Symbol_TV].Enabled = true;
                    if (items.ContainsKey(Symbol_MBP)) items[Symbol_MBP].Enabled = true;
                    if (items.ContainsKey(Symbol_ResultSummary)) items[Symbol_ResultSummary].Enabled = true;
                    if (items.ContainsKey(LBL.YMSG_LBL)) items[LBL.YMSG_LBL].Enabled = true;
                }

                // Applies to every product: the announcement item is clickable only when the
                // announcement lookup reports data for this token.
                if (items.ContainsKey(Symbol_Announcement))
                {
                    items[Symbol_Announcement].Enabled = Announcements.IsAnnouncement(selectedToken);
                }

                // Enables the news item only when the parsed scrip number is recognised, so an
                // unparseable scrip code is checked as 0.
                if (FeatureMaster.AcceptedSilent(Symbol_FetchDowJonesNews))
                {
                    ((CCMenu)sender).Items[LBL.MWCM_NewsDowJones].Enabled = DowJonesNewsReq.IsDowJonesScripCode(_scrip);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the lookups is logged and the opening is not cancelled, so
                // the menu still shows with the item states as they stood.
                AppLogs.Logs.Write(ex);
            }
        }


        /// <summary>
        /// Shows the watchlist picker and, on OK with a non-empty name, builds a SymbolsSelection
        /// from a one-token list, that name and true. Unlike OnAddDerivaties, no dialog is shown on
        /// the selection afterwards.
        /// </summary>
        private void OnAddToWatchlist(object sender, EventArgs e)
        {
            SelectWatchListDialog dd = new SelectWatchListDialog(true, true);
            if (dd.ShowDialog() == DialogResult.OK)
            {
                string selected_wl = dd.SelectedWLName;
                if (string.IsNullOrEmpty(selected_wl))
                {
                    return;
                }
                else
                {
                    var sel_toks = new List<int>{ selectedToken};
                    var ss = new SymbolsSelection(sel_toks, selected_wl, true);
                }
            }
        }


        /// <summary>
        /// Opens the favourites view, passing the token as a string and using the window bounds
        /// stored for the same command key.
        /// </summary>
        private void OnAddToFavourites(object sender, System.EventArgs e)
        {
            WorkSpace.Manager.Create(ViewCommands.AddToFavourites, selectedToken.ToString(), WindowsBound.Get(ViewCommands.AddToFavourites));
        }

        /// <summary>
        /// Lets the user pick a watchlist and then shows SymbolsSelection modally for the token and
        /// the chosen name. The name is passed without the empty check that OnAddToWatchlist makes.
        /// </summary>
        private void OnAddDerivaties(object sender, EventArgs e)
        {
            var d = new SelectWatchListDialog(true);
            if (d.ShowDialog() == DialogResult.OK)
            {
                var deriv = new SymbolsSelection(selectedToken, d.SelectedWLName);
                deriv.ShowDialog();
            }
        }


        /// <summary>
        /// handler of menu command to open company news
        /// </summary>
        private void OnAnnouncement(object sender, EventArgs e)
        {
            // The feature is rechecked at click time with Accepted, in addition to the
            // AcceptedSilent gate applied when the menu was built.
            if (FeatureMaster.Accepted(Symbol_Announcement))
            {
                // The view is created first and the announcement event for the token is raised
                // afterwards, so anything listening to the event can find the window already open.
                WorkSpace.Manager.Create(ViewCommands.Announcement, selectedToken, WindowsBound.Get(ViewCommands.Announcement));
                EventManager.Invoke(ViewCommands.Announcement, selectedToken);
            }

        }
        /// <summary>
        /// handler of menu command to open company information
        /// </summary>
        private void CompanyInfo(object sender, EventArgs e)
        {
            if (FeatureMaster.Accepted(Symbol_CompanyInfo))
            {
                // This overload takes both a command key and the FRM_COMPANYINFO form key, and the
                // bounds are looked up by that form key.
                WorkSpace.Manager.Create(ViewCommands.WsCompanyInfo, FRM_COMPANYINFO, selectedToken, WindowsBound.Get(FRM_COMPANYINFO));
            }
        }

        /// <summary>
        /// handler of menu command to open company news
        /// </summary>
        private void NewsFromDowJones(object sender, EventArgs e)
        {
            // Returns without action if the feature is not accepted. Otherwise it opens the news
            // form and then raises the news event for the token.
            if (!FeatureMaster.Accepted(Symbol_FetchDowJonesNews)) return;
            WorkSpace.Manager.Create(ViewCommands.FetchDowJonesNews, FRM_DWJNEWS, selectedToken, WindowsBound.Get(FRM_DWJNEWS));
            EventManager.Invoke(ViewCommands.NewsFromDowJones, selectedToken);
        }

        /// <summary>
        /// handler of menu command to open option calculator for a selected token
        /// </summary>
        private void OptionCalculator(object sender, EventArgs e)
        {
            // Opens the option calculator for the token; menu_Opening enables this item only for
            // derivative products.
            if (!FeatureMaster.Accepted(OPTION_CALCULATOR)) return;
            WorkSpace.Manager.Create(ViewCommands.OptionCalculator, selectedToken, WindowsBound.Get(ViewCommands.OptionCalculator));
        }

        /// <summary>
        /// handler of menu command to open option chain for an underlying
        /// </summary>
        private void OnUnderlyingFut(object sender, EventArgs e)
        {

            // Passes a three-string argument of token, PARAM_FUT and ticker; for example, token 42
            // with ticker "ABC" gives {"42", PARAM_FUT, "ABC"}.
            if (!FeatureMaster.Accepted(UNDERLYING_FUT)) return;
            var ticker = Symbols.Symbols.Ticker(selectedToken);
            WorkSpace.Manager.Create(ViewCommands.UnderlyingFut, new string[] { selectedToken.ToString(), PARAM_FUT, ticker }, WindowsBound.Get(ViewCommands.UnderlyingFut));
        }

        /// <summary>
        /// Same as OnUnderlyingFut but with PARAM_OPT, so the view is told to list options instead
        /// of futures.
        /// </summary>
        private void OnUnderlyingOpt(object sender, EventArgs e)
        {
            if (!FeatureMaster.Accepted(UNDERLYING_OPT)) return;
            var ticker = Symbols.Symbols.Ticker(selectedToken);
            WorkSpace.Manager.Create(ViewCommands.UnderlyingOpt, new string[] { selectedToken.ToString(), PARAM_OPT, ticker }, WindowsBound.Get(ViewCommands.UnderlyingOpt));
        }


        /// <summary>
        /// handler of menu command to open company news
        /// </summary>
        private void OnAnnouncementArchive(object sender, EventArgs e)
        {
            // Builds an external page address for the token. For market id 2 it uses the scrip
            // code and returns silently when that is empty; other markets use the ticker. A null
            // ticker becomes empty because Uri.EscapeDataString throws on null.
            var ticker = Symbols.Symbols.Ticker(selectedToken);
            string url;
            int mid= Symbols.Symbols.MarketID(selectedToken);
            if (mid == 2)
            {
                string str_scrip = Symbols.Symbols.BSEScripCode(mid,ticker);
                if (string.IsNullOrEmpty(str_scrip)) return;
                // Escaping keeps codes with reserved characters intact in the query, so for
                // example "A&B" becomes "A%26B".
                url = "http://www.moneycontrol.com/company-facts/" + Uri.EscapeDataString(str_scrip);
            }
            else
            {
                url = ("http://www.moneycontrol.com/stocks/company_info/stock_indices.php?sc_id=" + Uri.EscapeDataString(ticker ?? string.Empty));
            }
            try
            {
                // Starts the external browser process by executable name. If the start fails it
                // throws, the exception is logged below, and the feature-usage count is written
                // only after a successful start.
                var ie = Process.Start("iexplore", url);
                AppLogs.Logs.WriteFeatureCount(LBL.MWCM_AnnouncementArchive);
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);
            }

        }

        /// <summary>
        /// Follows the same pattern as OnAnnouncementArchive. Both branches target the same page
        /// and differ only in whether the scrip code (market 2, with an early return when empty) or
        /// the ticker supplies the id.
        /// </summary>
        private void OnCAHistory(object sender, EventArgs e)
        {
            var ticker = Symbols.Symbols.Ticker(selectedToken);
            string url;
            int mid = Symbols.Symbols.MarketID(selectedToken);
            if (mid == 2)
            {
                string str_scrip = Symbols.Symbols.BSEScripCode(mid,ticker);
                if (string.IsNullOrEmpty(str_scrip)) return;
                url = "http://www.moneycontrol.com/stocks/company_info/board_meetings.php?sc_id=" + Uri.EscapeDataString(str_scrip);
            }
            else
            {
                url = ("http://www.moneycontrol.com/stocks/company_info/board_meetings.php?sc_id=" + Uri.EscapeDataString(ticker ?? string.Empty));
            }
            try
            {
                var ie = Process.Start("iexplore", url);
                AppLogs.Logs.WriteFeatureCount(LBL.MWCM_CA_History);
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);
            }

        }

        /// <summary>
        /// Uses the scrip code for any market. When the code is empty it returns before starting a
        /// process and without writing a usage count.
        /// </summary>
        private void NewsFromGoogle(object sender, EventArgs e)
        {
            var ticker = Symbols.Symbols.Ticker(selectedToken);
            int mid = Symbols.Symbols.MarketID(selectedToken);
            string str_scrip = Symbols.Symbols.BSEScripCode(mid, ticker);

            if (string.IsNullOrEmpty(str_scrip)) return;

            string url = "http://in.news.moneycontrol.com/google-search.html?q=" + Uri.EscapeDataString(str_scrip);
            
            try
            {
                var ie = Process.Start("iexplore", url);
                AppLogs.Logs.WriteFeatureCount(LBL.NewsFromGoogleFeed);
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);
            }
        }

        /// <summary>
        /// handler of menu command to open company news
        /// </summary>
        private void NewsFromReuters(object sender, EventArgs e)
        {
            // Both market branches resolve the code with ReusterCode and build the same address,
            // and a null code is escaped as an empty string.
            string ocean;
            var ticker = Symbols.Symbols.Ticker(selectedToken);
            var mid = Symbols.Symbols.MarketID(selectedToken);
            string url;
            if (mid == 2)
            {
                ocean = Symbols.Symbols.ReusterCode(mid,ticker);
                url = "http://in.reuters.com/finance/stocks/" + Uri.EscapeDataString(ocean ?? string.Empty);
            }
            else
            {
                ocean = Symbols.Symbols.ReusterCode(mid, ticker);
                url = "http://in.reuters.com/finance/stocks/" + Uri.EscapeDataString(ocean ?? string.Empty);
            }
            try
            {
                // The static _isReuters flag decides the outcome: true opens the page, false shows
                // a warning box instead. The usage count is written in both cases unless an
                // exception is thrown first.
                if (_isReuters)
                {
                    var ie = Process.Start("iexplore", url);
                }
                else
                {
                    var d = ConfirmBox.Show("Selected symbol is not reuters news respective exchange", ConfirmBox.Buttons.OK, ConfirmBox.Icons.Warning);
                }
                AppLogs.Logs.WriteFeatureCount(LBL.MWCM_NewsReuters);
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);
            }
        }

        /// <summary>
        /// handler of menu command to open product alert
        /// </summary>
        private void SymAlert(object sender, EventArgs e)
        {
            // Opens the alert view under the Symalert command, using the bounds stored for
            // WsProductAlert.
            if (FeatureMaster.Accepted(Symbol_Alert))
                WorkSpace.Manager.Create(ViewCommands.Symalert, selectedToken, WindowsBound.Get(ViewCommands.WsProductAlert));
        }

        /// <summary>
        /// Copies the token before the feature check, then raises the chart event with a
        /// ChartSelection built from that token instead of creating a workspace view.
        /// </summary>
        private void SymCharts(object sender, EventArgs e)
        {
            var tk = selectedToken;
            if (FeatureMaster.Accepted(Symbol_Charts))
                EventManager.Invoke(Symbol_Charts, new ChartSelection(tk));
        }

        private void SymSnapQuote(object sender, EventArgs e)
        {
            if (FeatureMaster.Accepted(Symbol_SnapQuote))
                WorkSpace.Manager.Create(ViewCommands.Symbol_SnapQuote, selectedToken, WindowsBound.Get(ViewCommands.Symbol_SnapQuote));
        }

        /// <summary>
        /// This handler and the ones that follow share one pattern: recheck the feature with
        /// Accepted, then create the view keyed by the matching ViewCommands constant for
        /// selectedToken, with bounds from WindowsBound for the same key.
        /// </summary>
        private void SymOrderCalc(object sender, EventArgs e)
        {
            if (FeatureMaster.Accepted(Symbol_OrderBookCalculator))
                WorkSpace.Manager.Create(ViewCommands.Symbol_OrderBookCalculator, selectedToken, WindowsBound.Get(ViewCommands.Symbol_OrderBookCalculator));
        }

        private void SymMovement(object sender, EventArgs e)
        {
            if (FeatureMaster.Accepted(Symbol_TV_Movement))
                WorkSpace.Manager.Create(ViewCommands.Symbol_TV_Movement, selectedToken, WindowsBound.Get(ViewCommands.Symbol_TV_Movement));
        }

        private void SymTSSummary(object sender, EventArgs e)
        {
            if (FeatureMaster.Accepted(Symbol_TV_Summary))
                WorkSpace.Manager.Create(ViewCommands.Symbol_TV_Summary, selectedToken, WindowsBound.Get(ViewCommands.Symbol_TV_Summary));
        }

        private void SymTSFilter(object sender, EventArgs e)
        {
            if (FeatureMaster.Accepted(Symbol_TV_Loaded))
                WorkSpace.Manager.Create(ViewCommands.Symbol_TV_Loaded, selectedToken, WindowsBound.Get(ViewCommands.Symbol_TV_Loaded));
        }
        private void SymTS(object sender, EventArgs e)
        {
            if (FeatureMaster.Accepted(Symbol_TV))
                WorkSpace.Manager.Create(ViewCommands.Symbol_TV, selectedToken, WindowsBound.Get(ViewCommands.Symbol_TV));
        }
        /// <summary>
        /// The F6 item opens the Symbol_SnapQuote view command and its bounds.
        /// </summary>
        private void SymMBP(object sender, EventArgs e)
        {
            if (FeatureMaster.Accepted(Symbol_MBP))
                WorkSpace.Manager.Create(ViewCommands.Symbol_SnapQuote, selectedToken, WindowsBound.Get(ViewCommands.Symbol_SnapQuote));
        }

        private void Detailquote(object sender, EventArgs e)
        {
            if (FeatureMaster.Accepted(Symbol_DetailQuote))
                WorkSpace.Manager.Create(ViewCommands.DetailQuote, selectedToken, WindowsBound.Get(ViewCommands.DetailQuote));
        }


        /// <summary>
        /// Has no feature check, matching its unconditional addition in MkMenu. It opens the
        /// contract-info command using the bounds stored for DetailQuote.
        /// </summary>
        private void ContractInfo(object sender, System.EventArgs e)
        {
            WorkSpace.Manager.Create(CommandStrings.Symbol_ContractInfo, selectedToken, WindowsBound.Get(ViewCommands.DetailQuote));
        }

        private void SymRS(object sender, System.EventArgs e)
        {
            if (FeatureMaster.Accepted(CommandStrings.Symbol_ResultSummary))
            {
                WorkSpace.Manager.Create(ViewCommands.Symbol_ResultSummary, selectedToken, WindowsBound.Get(ViewCommands.Symbol_ResultSummary));
            }
        }
        /// <summary>
        /// Opens the profile view through the FRM_YAHOOSERVICE form key with a two-string argument
        /// of token and PARAM_QUOTE. Bounds come from the same form key.
        /// </summary>
        private void Yrtap(object sender, System.EventArgs e)
        {
            if (FeatureMaster.Accepted(Symbol_SendTo))
                WorkSpace.Manager.Create(ViewCommands.ViewProfile, FRM_YAHOOSERVICE, new string[] { selectedToken.ToString(),PARAM_QUOTE }, WindowsBound.Get(FRM_YAHOOSERVICE));
        }

        /// <summary>
        /// command handler for show profile menu command
        /// </summary>
        private void Sview(object sender, EventArgs e)
        {
            // Creates the view first and then raises the Peerview event with the token.
            if (!FeatureMaster.Accepted(Symbol_Sview)) return;
            WorkSpace.Manager.Create(ViewCommands.Sview, selectedToken, WindowsBound.Get(ViewCommands.Sview));
            EventManager.Invoke(ViewCommands.Peerview, selectedToken);

        }
        /// <summary>
        /// Creates the peer view and then raises its event, in the same order as Sview.
        /// </summary>
        private void Peerview(object sender, EventArgs e)
        {
            if (!FeatureMaster.Accepted(Symbol_PeerView)) return;
            WorkSpace.Manager.Create(ViewCommands.Peerview, selectedToken, WindowsBound.Get(ViewCommands.Peerview));
            EventManager.Invoke(ViewCommands.Peerview, selectedToken);

        }
        /// <summary>
        /// Acts on the tk argument rather than selectedToken, so it can be called without the menu.
        /// The static IsDoubleClickChart flag chooses a chart event or a detail quote view, and
        /// each path has its own feature check.
        /// </summary>
        public void DoubleClickEvent(int tk)
        {
            if (IsDoubleClickChart)
            {
                if (FeatureMaster.Accepted(Symbol_Charts))
                    EventManager.Invoke(Symbol_Charts, new ChartSelection(tk));
            }
            else
            {
                if (FeatureMaster.Accepted(Symbol_DetailQuote))
                    WorkSpace.Manager.Create(ViewCommands.DetailQuote, tk, WindowsBound.Get(ViewCommands.DetailQuote));
            }
        }
        /// <summary>
        /// Index counterpart of DoubleClickEvent: it passes the index name string to ChartSelection
        /// or to the IndexQuote view instead of a token.
        /// </summary>
        public void DoubleClickEventIndex(string idxname)
        {
            if (IsDoubleClickChart)
            {
                if (FeatureMaster.Accepted(Symbol_Charts))
                    EventManager.Invoke(Symbol_Charts, new ChartSelection(idxname));
            }
            else
            {
                if (FeatureMaster.Accepted(Symbol_DetailQuote))
                    WorkSpace.Manager.Create(ViewCommands.IndexQuote, idxname, WindowsBound.Get(ViewCommands.IndexQuote));
            }
        }
    }
}
