/*
 * Shows the user's favourite tools in a grid with an icon column and a name column, and opens the
 * matching window when a row is clicked. The constructor builds the columns, then InitTable
 * creates the table, hooks its paint, click and mouse events, and calls GetSelectList.
 * GetSelectList loads the saved list, or builds and stores a default one, before RefreshTable
 * sizes the grid. The list and the table are static, so every handler and any caller of
 * GetSelectList works on the table of the most recently built instance. The Edit toolbar button
 * opens a SelFavTools window.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

using Core;
using Core.Table;
using static Core.WorkSpace;

namespace Prog
{
    public class FavTools : WndFrame
    {
        /// <summary>
        /// Static, so all instances share it. GetSelectList and RefreshTable use it directly, so an
        /// instance must have run InitTable before either is called.
        /// </summary>
        private static Table _tbl;
        private TableManager _tm;
        private readonly TableColumn[] _col;
        private System.ComponentModel.IContainer components;

        public FavTools()
        {
            // Must be set before InitTable, which passes these columns to the Table constructor.
            // The ids "ÿ" and "Name" are the values tbl_PaintCell switches on. The Name column
            // sits at index 1, which the mouse handlers test for.
            _col = new[]
                {
                    new TableColumn("ÿ", 30, 0, true, false), // icon or favorite icon
				    new TableColumn("Name", 50, (int) System.Web.UI.WebControls.HorizontalAlign.Left, true, false)
			    };

            InitializeComponent();
            InitTable();
            AddToolBarItems(MkToolBarRight());
            CaptionText = "Tools";
        }

        /// <summary>
        /// Favourite names in display order: row i of the table shows entry i.
        /// </summary>
        private static List<string> _toolsList = new List<string>();
        private static readonly string[] Defaultlist = {"Chart", "News", "Calendar", "Company", "Stock Alert", "City Round"};

        private void InitTable()
        {
            _tm = TableManagers.Get();

            // The item font keeps the manager's font family and style but fixes the size at 8.2
            // points.
            _tbl = new Table(_tm, _col)
                       {
                           ItemsFont = new System.Drawing.Font(_tm.ItemsFont.FontFamily, 8.2f, _tm.ItemsFont.Style), 
                           HeaderVisible = false,
                           RowHeight = 20
                       };
            _tbl.PaintCell += tbl_PaintCell;
            _tbl.CellClick += tbl_CellClick;
            _tbl.MouseEntered += tbl_MouseEntered;
            _tbl.MouseLeaved += tbl_MouseLeaved;

            _tbl.AllowRowSelect = true;


            AddTableControl(_tbl.Grid);
            // Runs last, so the events are hooked and the grid is added before the rows are
            // counted and the table is invalidated.
            GetSelectList();
        }

        /// <summary>
        /// A null result from FavouriteList means no list is saved. A default is then built from
        /// the Defaultlist entries that FeatureMaster.AcceptedSilent accepts, plus "Calendar" when
        /// "CalendarSetting" is accepted. It is stored under "Tools" as names each followed by "|";
        /// for example, accepting Chart and News gives "Chart|News|". The table is refreshed in
        /// both cases.
        /// </summary>
        public static void GetSelectList()
        {
            _toolsList = FavouriteList.GetFavToolsList();
            if (_toolsList == null)
            {
                // mk default favTools list
                _toolsList = new List<string>();
                foreach (var t in Defaultlist.Where(FeatureMaster.AcceptedSilent))
                {
                    _toolsList.Add(t);
                }
                if (FeatureMaster.AcceptedSilent("CalendarSetting"))
                    _toolsList.Add("Calendar");
				string tools = _toolsList.Aggregate("", (current, k) => current + k + "|");
                Store.Insert("Tools", tools);
            }
            RefreshTable();
        }

        private static void RefreshTable()
        {
            // When a list exists, at least six rows are shown, so a short list is padded with
            // blank rows. For example, 3 favourites give 6 rows with rows 3 to 5 empty, while 8
            // favourites give 8 rows.
            int rowCnt;
            if (_toolsList == null)
                rowCnt = 0;
            else
                rowCnt = _toolsList.Count >= 6 ? _toolsList.Count : 6;

            _tbl.RowCount = rowCnt;

            _tbl.InvalidateTable();
        }

        private static ToolStripItem[] MkToolBarRight()
        {
            var item = new CToolButton("Edit", "Edit", NullEventSource.Source);
            // Each click creates and shows a new SelFavTools window.
            item.Click += PopupWindow;

            return new ToolStripItem[] { item };
        }

        private static void PopupWindow(object sender, EventArgs e)
        {
            var popUp = new SelFavTools();
            popUp.Show();
        }

        private static void tbl_PaintCell(PaintCellArgs e)
        {
            // Returns on padding rows past the end of the list, which leaves those cells blank.
            if (_toolsList == null || _toolsList.Count <= 0 || _toolsList.Count <= e.Row) return;

            var key = _toolsList[e.Row];
            switch (e.ID)
            {
                // The icon cell gets the favourite name as its menu image key and is flagged to
                // draw the favourite image.
                case "ÿ":
                    e.DrawMenuImage = key;
                    e.DrawFavoriteImage = true;
                    break;
                case "Name":
                    // The stored name is used as the lookup key for the displayed text.
                    e.CellValue = Strings.Strings.Get(key);
                    break;
            }
        }

        private static void tbl_MouseEntered(int rowIndex, int colIndex)
        {
            if (_toolsList == null || _toolsList.Count <= 0 || _toolsList.Count <= rowIndex) return;

            // Shows a hand cursor over the Name column (index 1) and the default cursor elsewhere.
            // Padding rows leave the cursor unchanged.
            _tbl.Grid.Cursor = colIndex == 1 ? Cursors.Hand : Cursors.Default;
        }

        private static void tbl_MouseLeaved(int rowIndex, int colIndex)
        {
            if (_toolsList == null || _toolsList.Count <= 0 || _toolsList.Count <= rowIndex) return;

            // Applies the same cursor rule as on entry, using the indices of the cell being left.
            _tbl.Grid.Cursor = colIndex == 1 ? Cursors.Hand : Cursors.Default;
        }

        /// <summary>
        /// Clicks on padding rows past the list are ignored. The switch keys are the stored
        /// favourite names, which can differ from the feature names checked and the window names
        /// created, e.g. "Hot News" checks "HotNews" and opens "WelroZo".
        /// </summary>
        private static void tbl_CellClick(int rowIndex, int columnIndex, string columnId)
        {
            if (_toolsList == null || _toolsList.Count <= 0 || _toolsList.Count <= rowIndex) return;

            var t = _toolsList[rowIndex];
            // Five names open their windows without a FeatureMaster.Accepted check: Future/Forex,
            // Chart, News, Stock Alert and City Round. "Indicators" and any name not listed here
            // do nothing.
            switch (t)
            {
                case "Future/Forex":
                    // This call passes "Menu" plus a second name, as Suggestion, Stock Alert,
                    // Trade and About also do. In each of these the WindowsBound lookup uses that
                    // second name.
                    Manager.Create("Menu", "Future/Forex", null, WindowsBound.Get("Future/Forex"));
                    break;
                case "US Mini":
                    if (FeatureMaster.Accepted("US Mini"))
                        Manager.Create("USMini", null, WindowsBound.Get("USMini"));
                    break;
                case "Gold/Type2":
                    if (FeatureMaster.Accepted("Gold/Type2"))
                    {
                        // An entitlement above FeatureMaster.UserGold opens GoldFuture2, while an
                        // equal or lower one opens GoldFuture.
                        if (LoginManager.Entitlement > FeatureMaster.UserGold)
                            Manager.Create("GoldFuture2", null, WindowsBound.Get("GoldFuture2"));
                        else
                            Manager.Create("GoldFuture", null, WindowsBound.Get("GoldFuture"));
                    }
                    break;
                case "Bond/Interest":
                    if (FeatureMaster.Accepted("Bond/Interest"))
                        Manager.Create("BondFuture", null, WindowsBound.Get("BondFuture"));
                    break;
                case "World Stock":
                    if (FeatureMaster.Accepted("World Stock"))
                        Manager.Create("WorldIndex", null, WindowsBound.Get("WorldIndex"));
                    break;
                case "CN50 Futures":
                    if (FeatureMaster.Accepted("CN50 Futures"))
                        Manager.Create("CN50_Future", null, WindowsBound.Get("CN50_Future"));
                    break;
                case "Chart":
                    Manager.Create("ChartMenu", null, WindowsBound.Get("ChartMenu"));
                    break;
                case "News":
                    Manager.Create("NewsMenu", null, WindowsBound.Get("NewsMenu"));
                    break;
                case "Calendar":
                    if (FeatureMaster.Accepted("CalendarSetting"))
                        Manager.Create("WeekCalendar", null, WindowsBound.Get("WeekCalendar"));
                    break;
                case "Suggestion":
                    if (FeatureMaster.Accepted("Suggestion"))
                        Manager.Create("Menu", "Suggestion", null, WindowsBound.Get("Suggestion"));
                    break;
                case "Hot News":
                    if (FeatureMaster.Accepted("HotNews"))
                        Manager.Create("WelroZo", null, WindowsBound.Get("WelroZo"));
                    break;
                case "Event Alert":
                    if (FeatureMaster.Accepted("Event Alert"))
                        Manager.Create("UpcomingEvents", null, WindowsBound.Get("UpcomingEvents"));
                    break;
                case "In/Ex-Central Banks":
                    if (FeatureMaster.Accepted("AllActivities"))
                        Manager.Create("CentralBankInterventions", null, WindowsBound.Get("CentralBankInterventions"));
                    break;
                case "Company":
                    if (FeatureMaster.Accepted("Company"))
                        Manager.Create("ProductListMenu", null, WindowsBound.Get("ProductListMenu"));
                    break;
                case "Stock Alert":
                    Manager.Create("Menu", "StockAlert", null, WindowsBound.Get("StockAlert"));
                    break;
                case "City Round":
                    // Also uses two names, with the bounds looked up by the second name.
                    Manager.Create("InitTempCity", "WCityTMenu", null, WindowsBound.Get("WCityTMenu"));
                    break;
                case "Indicators":
                    break;
                case "Trade":
                    if (FeatureMaster.Accepted("Trade"))
                        Manager.Create("Menu", "Trade", null, WindowsBound.Get("Trade"));
                    break;
                case "About":
                    if (FeatureMaster.Accepted("About"))
                        Manager.Create("Menu", "SystemInfo", null, WindowsBound.Get("SystemInfo"));
                    break;
            }
        }

        /// <summary>
        /// Disposes the container created in InitializeComponent only when disposing is true, then
        /// lets the base class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose releases and sets font-based auto scaling. The
        /// constructor calls it before the table is built.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
