/*
 * Shows the user's favourite workspaces as a headerless two-column grid and opens a workspace when
 * its row is clicked. The favourite keys come from FavouriteList into the static _wsList. When
 * nothing is stored, a default list is built from the accepted system workspace features and saved
 * under "WorkSpace". The paint handler draws each row from _wsList, and the click handler maps a
 * row's key to a system workspace feature or to a matching custom workspace name from _cws. The
 * toolbar button opens a SelectFavWspace window. The table, the list and the custom names are
 * static, so the static handlers and GetSelectWs work on whatever the most recently constructed
 * instance set up.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Core;
using Core.Table;
using Prog.WorkSpaces;
namespace Prog
{
    public class FavoriteWS : WndFrame
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Static so the static handlers and GetSelectWs can reach it; each new instance replaces
        /// it in InitTable.
        /// </summary>
        private static Table _tbl;
        private TableManager _tm;
        /// <summary>
        /// Custom workspace names, read once in InitTable; tbl_CellClick matches row keys against
        /// them.
        /// </summary>
        private static string[] _cws;
        /// <summary>
        /// "Name" holds the drawn workspace image and "Id" the localized workspace title, as filled
        /// in by tbl_PaintCell.
        /// </summary>
        private readonly TableColumn[] _col;
        public FavoriteWS()
        {
            // Must be built before InitTable, which passes these columns to the Table constructor.
            _col = new TableColumn[]
            {
                new TableColumn("Name",                            30, 0, true),
                new TableColumn("Id",                              50, 1, true, false)
            };
            InitializeComponent();
            // Creates the shared table, hooks its handlers, and loads the custom and favourite
            // lists, so the grid already has its rows when the toolbar and caption are set.
            InitTable();
            AddToolBarItems(MkToolBarRight());
            CaptionText = "Favorite Workspaces";
        }
        /// <summary>
        /// Favourite workspace keys in display order, one per grid row. After GetSelectWs it is
        /// never null, since a null from FavouriteList is replaced by the default list.
        /// </summary>
        private static List<string> _wsList = new List<string>();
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
            components = new System.ComponentModel.Container();
            AutoScaleMode = AutoScaleMode.Font;
        }
        private void InitTable()
        {
            // Items use the manager's font passed through AdjustFont with size 8.25, the rows are
            // 20 pixels high and the header is hidden.
            _tm = TableManagers.Get();
            _tbl = new Table(_tm, _col)
            {
                ItemsFont = TableManager.AdjustFont(_tm.ItemsFont, 8.25f, _tm.ItemsFont.FontFamily),
                HeaderVisible = false,
                RowHeight = 20
            };
            _tbl.PaintCell += tbl_PaintCell;
            _tbl.CellClick += tbl_CellClick;
            _tbl.MouseEntered += tbl_MouseEntered;
            _tbl.MouseLeaved += tbl_MouseLeaved;
            _tbl.AllowRowSelect = true;
            AddTableControl(_tbl.Grid);
            // Order matters here. GetSelectWs ends in RefreshTable, which dereferences _tbl, so
            // the table must exist first. _cws is loaded so that clicks can match custom
            // workspaces.
            GetCws();
            GetSelectWs();
        }
        private void GetCws()
        {
            _cws = WorkSpaceManager.GetCustomWorkSpaceList();
        }
        /// <summary>
        /// Reloads the favourite list and repaints the grid. It uses _tbl, so it must not run
        /// before some FavoriteWS instance has been constructed.
        /// </summary>
        public static void GetSelectWs()
        {
            _wsList = FavouriteList.GetFavWsList();
            // Only null means nothing is stored; an empty but non-null list is kept as it is and
            // shows five blank rows.
            if (_wsList == null)
            {
                _wsList = new List<string>();
                // Defaults include only workspaces whose feature is accepted, in this fixed order;
                // e.g. with only quotes and news accepted the list is QUOTES then NEWS.
                if (FeatureMaster.AcceptedSilent(FeatureMaster.QuotesWorkspace))
                {
                    _wsList.Add("FEID_WORKSPACE_QUOTES");
                }
                if (FeatureMaster.AcceptedSilent(FeatureMaster.PortfolioWorkspace))
                {
                    _wsList.Add("FEID_WORKSPACE_PORTFOLIO");
                }
                if (FeatureMaster.AcceptedSilent(FeatureMaster.WatchlistWorkspace))
                {
                    _wsList.Add("FEID_WORKSPACE_WATCHLIST");
                }
                if (FeatureMaster.AcceptedSilent(FeatureMaster.TradingWorkspace))
                {
                    _wsList.Add("FEID_WORKSPACE_TRADING");
                }
                if (FeatureMaster.AcceptedSilent(FeatureMaster.NewsWorkspace))
                {
                    _wsList.Add("FEID_WORKSPACE_NEWS");
                }
                // Keys are stored '|'-terminated under "WorkSpace", where FavouriteList reads
                // them, e.g. two keys give "FEID_WORKSPACE_QUOTES|FEID_WORKSPACE_NEWS|".
                var str = _wsList.Aggregate("", (current, k) => current + k + "|");
                Core.Store.Insert("WorkSpace", str);
            }
            RefreshTable();
        }
        private static void RefreshTable()
        {
            // At least five rows are shown. For example, 3 favourites give 5 rows, with the last
            // two left blank by tbl_PaintCell, while 7 favourites give 7 rows.
            _tbl.RowCount = _wsList == null ? 0 : (_wsList.Count >= 5 ? _wsList.Count : 5);
            _tbl.InvalidateTable();
        }
        private static ToolStripItem[] MkToolBarRight()
        {
            // The single right-hand toolbar button opens a SelectFavWspace window on click.
            var b = new CToolButton("FAV WS", "FAV WS", NullEventSource.Source);
            b.Click += PopupWindow;
            return new ToolStripItem[]
            {
                b
            };
        }
        private static void PopupWindow(object sender, EventArgs e)
        {
            var wnd = new SelectFavWspace();
            wnd.LaunchWindow();
        }
        /// <summary>
        /// Padding rows beyond the end of _wsList are left unpainted.
        /// </summary>
        private static void tbl_PaintCell(PaintCellArgs e)
        {
            if (_wsList == null || _wsList.Count <= 0 || _wsList.Count <= e.Row)
                return;
            string key = _wsList[e.Row];
            switch (e.ID)
            {
                // Shows the localized text for the key, falling back to the raw key when the
                // lookup returns an empty string.
                case "Id":
                    {
                        e.CellValue = Strings.Strings.Get(key);
                        if (e.CellValue == "") e.CellValue = key;
                        break;
                    }
                case "Name":
                    {
                        // These four keys draw their menu image under a different image key; e.g.
                        // FEID_WORKSPACE_NEWS draws the CO_FP_S_NWSPC image. Every other key is
                        // used as it is.
                        if (key == "FEID_WORKSPACE_WATCHLIST") { key = "FEID_WORKSPACE_WLIST_ALL"; }
                        if (key == "FEID_WORKSPACE_TRADING") { key = "FEID_WORKSPACE_ORDER_MANAGEMENT"; }
                        if (key == "FEID_WORKSPACE_NEWS") { key = "CO_FP_S_NWSPC"; }
                        if (key == "FEID_WORKSPACE_ANALYTICS") { key = "FEID_WSPACE_FPANALYTICS"; }
                        e.DrawMenuImage = key;
                        e.DrawFavoriteImage = true;
                        break;
                    }
            }
        }
        /// <summary>
        /// Over a favourite row the cursor becomes a hand on column index 1 and the default
        /// elsewhere; padding rows keep whatever cursor was set before.
        /// </summary>
        private static void tbl_MouseEntered(int rowIndex, int colIndex)
        {
            if (_wsList == null || _wsList.Count <= 0 || _wsList.Count <= rowIndex)
                return;
            _tbl.Grid.Cursor = colIndex == 1 ? Cursors.Hand : Cursors.Default;
        }
        /// <summary>
        /// Applies the same cursor rule as tbl_MouseEntered, with the same guard for padding rows.
        /// </summary>
        private static void tbl_MouseLeaved(int rowIndex, int colIndex)
        {
            if (_wsList == null || _wsList.Count <= 0 || _wsList.Count <= rowIndex)
                return;
            _tbl.Grid.Cursor = colIndex == 1 ? Cursors.Hand : Cursors.Default;
        }
        /// <summary>
        /// A listed system key loads its workspace only when FeatureMaster.Accepted passes for its
        /// feature. The default list is built with AcceptedSilent instead. Keys not listed in the
        /// switch load nothing there and reach only the custom-workspace match below.
        /// </summary>
        private static void tbl_CellClick(int rowIndex, int columnIndex, string columnId)
        {
            if (_wsList == null || _wsList.Count <= 0 || _wsList.Count <= rowIndex)
                return;
            string key = _wsList[rowIndex];
            switch (key)
            {
                case "FEID_WORKSPACE_QUOTES":
                    {
                        if (FeatureMaster.Accepted(FeatureMaster.QuotesWorkspace))
                        {
                            WorkSpaceManager.LoadSystemWS(FeatureMaster.QuotesWorkspace);
                            break;
                        }
                        break;
                    }
                case "FEID_EQ_EXCHANGES_ON_ALL":
                    {
                        if (FeatureMaster.Accepted(FeatureMaster.QuotesWorkspace_BrowserPanels))
                        {
                            WorkSpaceManager.LoadSystemWS(FeatureMaster.QuotesWorkspace_BrowserPanels);
                            break;
                        }
                        break;
                    }
                case "FEID_IRD_QUOTE":
                    {
                        if (FeatureMaster.Accepted(FeatureMaster.QuotesWorkspace_IndicesIrDs))
                        {
                            WorkSpaceManager.LoadSystemWS(FeatureMaster.QuotesWorkspace_IndicesIrDs);
                            break;
                        }
                        break;
                    }
                case "FEID_CFX_FED_BTN":
                    {
                        if (FeatureMaster.Accepted(FeatureMaster.QuotesWorkspace_OrdersAndNews))
                        {
                            WorkSpaceManager.LoadSystemWS(FeatureMaster.QuotesWorkspace_OrdersAndNews);
                            break;
                        }
                        break;
                    }
                case "FEID_GOVIES_MAIN":
                    {
                        if (FeatureMaster.Accepted(FeatureMaster.QuotesWorkspace_BondsIrSwaps))
                        {
                            WorkSpaceManager.LoadSystemWS(FeatureMaster.QuotesWorkspace_BondsIrSwaps);
                            break;
                        }
                        break;
                    }
                case "FEID_WKS_ECON_RELEASE_DATES":
                    {
                        if (FeatureMaster.Accepted(FeatureMaster.QuotesWorkspace_Calendar))
                        {
                            WorkSpaceManager.LoadSystemWS(FeatureMaster.QuotesWorkspace_Calendar);
                            break;
                        }
                        break;
                    }
                case "FEID_WORKSPACE_PORTFOLIO":
                    {
                        if (FeatureMaster.Accepted(FeatureMaster.PortfolioWorkspace))
                        {
                            WorkSpaceManager.LoadSystemWS(FeatureMaster.PortfolioWorkspace);
                            break;
                        }
                        break;
                    }
                case "FEID_FX_PORTFOLIO":
                    {
                        if (FeatureMaster.Accepted(FeatureMaster.PortfolioWorkspace_Ccy))
                        {
                            WorkSpaceManager.LoadSystemWS(FeatureMaster.PortfolioWorkspace_Ccy);
                            break;
                        }
                        break;
                    }
                case "FEID_WM_PORTFOLIO":
                    {
                        if (FeatureMaster.Accepted(FeatureMaster.PortfolioWorkspace_MM))
                        {
                            WorkSpaceManager.LoadSystemWS(FeatureMaster.PortfolioWorkspace_MM);
                            break;
                        }
                        break;
                    }
                case "FEID_WORKSPACE_WATCHLIST":
                    {
                        if (FeatureMaster.Accepted(FeatureMaster.WatchlistWorkspace))
                        {
                            WorkSpaceManager.LoadSystemWS(FeatureMaster.WatchlistWorkspace);
                            break;
                        }
                        break;
                    }
                case "FEID_WORKSPACE_TRADING":
                    {
                        if (FeatureMaster.Accepted(FeatureMaster.TradingWorkspace))
                        {
                            WorkSpaceManager.LoadSystemWS(FeatureMaster.TradingWorkspace);
                            break;
                        }
                        break;
                    }
                case "FEID_WORKSPACE_NEWS":
                    {
                        if (FeatureMaster.Accepted(FeatureMaster.NewsWorkspace))
                        {
                            WorkSpaceManager.LoadSystemWS(FeatureMaster.NewsWorkspace);
                            break;
                        }
                        break;
                    }
                case "FEID_WORKSPACE_ANALYTICS":
                    {
                        if (FeatureMaster.Accepted(FeatureMaster.AnalyticsWorkspace))
                        {
                            WorkSpaceManager.LoadSystemWS(FeatureMaster.AnalyticsWorkspace);
                            break;
                        }
                        break;
                    }
                case "FEID_WKS_EQ_SECTOR_BETA_OVERVIEW":
                    {
                        if (FeatureMaster.Accepted(FeatureMaster.AnalyticsWorkspace_Equity))
                        {
                            WorkSpaceManager.LoadSystemWS(FeatureMaster.AnalyticsWorkspace_Equity);
                            break;
                        }
                        break;
                    }
                case "FEID_FXKELNOR":
                    {
                        if (FeatureMaster.Accepted(FeatureMaster.AnalyticsWorkspace_FX))
                        {
                            WorkSpaceManager.LoadSystemWS(FeatureMaster.AnalyticsWorkspace_FX);
                            break;
                        }
                        break;
                    }
                case "FEID_WMMKTCAP":
                    {
                        if (FeatureMaster.Accepted(FeatureMaster.AnalyticsWorkspace_MM))
                        {
                            WorkSpaceManager.LoadSystemWS(FeatureMaster.AnalyticsWorkspace_MM);
                            break;
                        }
                        break;
                    }
                // This key is checked and loaded through the literal feature id
                // FEID_WSPACE_PH_CLIENT rather than a FeatureMaster member.
                case "FEID_WORKSPACE_PH_CLIENT":
                    {
                        if (FeatureMaster.Accepted("FEID_WSPACE_PH_CLIENT"))
                        {
                            WorkSpaceManager.LoadSystemWS("FEID_WSPACE_PH_CLIENT");
                            break;
                        }
                        break;
                    }
                case "FEID_CO_EON_CORP_ANNOUNCEMENTS":
                    {
                        if (FeatureMaster.Accepted(FeatureMaster.PhWorkspace_Head_Client))
                        {
                            WorkSpaceManager.LoadSystemWS(FeatureMaster.PhWorkspace_Head_Client);
                            break;
                        }
                        break;
                    }
                case "FEID_WORKSPACE_PH":
                    {
                        if (FeatureMaster.Accepted(FeatureMaster.PhWorkspace))
                        {
                            WorkSpaceManager.LoadSystemWS(FeatureMaster.PhWorkspace);
                        }
                        break;
                    }
            }
            // Runs for every clicked key, system or not. Each entry in _cws equal to the key
            // triggers LoadCustomWS, provided the custom workspace feature passes AcceptedSilent.
            // A key matching no custom name loads nothing here.
            if (_cws.Length >= 0)
            {
                foreach (string cw in _cws.Where(v => v == key).Where(v => FeatureMaster.AcceptedSilent("FEID_WSPACE_CUSTOM")))
                {
                    WorkSpaceManager.LoadCustomWS(key);
                }
            }
        }
    }
}
