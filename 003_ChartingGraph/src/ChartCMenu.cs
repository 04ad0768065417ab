/*
 * Builds the chart's right-click context menu and routes its commands back to the chart. MkMenu
 * creates a CCMenu and fills it with submenus from FileMenu, ViewMenu, ToolsBox, PriceStyle,
 * ChartType, Indicators and LineStudies, split into groups by separators, then adds popout, buy
 * and sell items. Every caption and name comes from ServerLoader.QuoteMenuItem by numeric key. The
 * chart passed in is stored in a field that the click handlers read later, so MkMenu must run
 * before any handler fires.
 */
using System;
using System.Windows.Forms;
using Core;
using Controls;

namespace Charting.Graph
{
    public class ChartCMenu
    {
        /// <summary>
        /// Both fields are set by MkMenu, and each call replaces them, so the handlers act on the
        /// chart from the latest call.
        /// </summary>
        CCMenu _menu;
        Chart _chart;

        public ChartCMenu()
        {
        }

        /// <summary>
        /// Each submenu builder gets the same chart, and items are added in display order, so
        /// moving an Add call moves the item in the menu.
        /// </summary>
        public ContextMenuStrip MkMenu(Chart chart)
        {
            _menu = new CCMenu();
            _chart = chart;

            int fileItems = _menu.Items.Add(new FileMenu().MakeMenu(ServerLoader.QuoteMenuItem(1038), _chart));
            int viewItems = _menu.Items.Add(new ViewMenu().MakeMenu(ServerLoader.QuoteMenuItem(1047), _chart));
            int toolItems = _menu.Items.Add(new ToolsBox().MakeMenu(ServerLoader.QuoteMenuItem(1056), _chart));

            int moveSpacerItems = _menu.Items.Add(new ToolStripSeparator());

            int priceItems = _menu.Items.Add(new PriceStyle().MakeMenu(ServerLoader.QuoteMenuItem(1067), _chart));
            int chartTypeItems = _menu.Items.Add(new ChartType().MakeMenu(ServerLoader.QuoteMenuItem(1094), _chart));

            int moveSpacerItems2 = _menu.Items.Add(new ToolStripSeparator());            
            int indicatorItems =  _menu.Items.Add(new Indicators().MakeMenu(ServerLoader.QuoteMenuItem(1113), _chart));
            int studyItems = _menu.Items.Add(new LineStudies().MakeMenu(ServerLoader.QuoteMenuItem(1140), _chart));
            
            int moveSpacerItems3 = _menu.Items.Add(new ToolStripSeparator());  

            ToolStripMenuItem popoutItem;
            {
                popoutItem = new ToolStripMenuItem(ServerLoader.QuoteMenuItem(1163));
                popoutItem.Name = ServerLoader.QuoteMenuItem(1176);
                int x = _menu.Items.Add(popoutItem);
                popoutItem.Click += new EventHandler(OnPopout);
                // Ctrl+P is an alternative to clicking the item.
                popoutItem.ShortcutKeys = Keys.P | Keys.Control;
            }

            ToolStripMenuItem buyOrderItem;
            {
                buyOrderItem = new ToolStripMenuItem(ServerLoader.QuoteMenuItem(1187));
                // The name reuses the caption's key, unlike the popout item, which uses separate
                // keys for its text and name.
                buyOrderItem.Name = ServerLoader.QuoteMenuItem(1187);
                int x = _menu.Items.Add(buyOrderItem);
                buyOrderItem.Click += new EventHandler(OnBuyOrder);
            }

            ToolStripMenuItem sellOrderItem;
            {
                sellOrderItem = new ToolStripMenuItem(ServerLoader.QuoteMenuItem(1206));
                sellOrderItem.Name = ServerLoader.QuoteMenuItem(1206);
                int x = _menu.Items.Add(sellOrderItem);
                sellOrderItem.Click += new EventHandler(OnSellOrder);
            }

            _menu.Opening += new System.ComponentModel.CancelEventHandler(menu_Opening);

            return _menu;
        }

        void OnPopout(object sender, EventArgs e)
        {   
            // Sector charts are identified by _name and others by _token. The selection is
            // published through EventManager rather than handled here.
            ChartSelection popexc;
            if (_chart._isSector == false)
                popexc = new ChartSelection(_chart._token);
            else
                popexc = new ChartSelection(_chart._name);

            EventManager.Invoke(ServerLoader.QuoteMenuItem(1227), popexc);
        }

        /// <summary>
        /// Buy and sell forward to the chart, which owns the order logic.
        /// </summary>
        void OnBuyOrder(object sender, EventArgs e)
        {
            _chart.OnBuyOrder();
        }

        void OnSellOrder(object sender, EventArgs e)
        {
            _chart.OnSellOrder();
        }

        private void menu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                var ccMenu = (CCMenu)sender;
                ToolStripItemCollection fastSymb = ccMenu.Items;
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex);
            }
        }
    }
}
