/*
 * Builds a market view from designer panels: a sector list and a chart on top, and two toggled
 * panels below. One panel switches between an indices map and a sector map, the other between RS
 * levels and index history. Each header button clears its panel, shows the other view and saves
 * the new flag to Core.Store, which LoadComponent reads back to restore the last view. The chart
 * only exists after OnLoad, so symbol events that arrive earlier are ignored. The event
 * subscriptions made during construction are removed when the handle is destroyed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Charting.Graph;

using CTable = Core.Table.Table;

namespace Prog.WorkSpaces
{
	public partial class MarketOverview : System.Windows.Forms.UserControl
	{
           
        #region Declarationn
        /// <summary>
        /// Last symbol sent to the chart; a repeat of the same symbol is skipped.
        /// </summary>
        private string oldidxname = "";
        /// <summary>
        /// Null until OnLoad runs; SymbolChanged checks for this.
        /// </summary>
        private Chart _chart;
        /// <summary>
        /// True while the sector map is in pnlTermsCond, false for the indices map; saved under
        /// "MarketOverview".
        /// </summary>
        private bool _ismap;
        /// <summary>
        /// True while index history is in pnlRSPerf, false for RS levels; saved under
        /// "Market_RSLevels".
        /// </summary>
        private bool _isrs;
        #endregion

        #region Constructor

        public MarketOverview()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Must come after InitializeComponent, because it adds controls to the designer
            // panels.
            LoadComponent();
            // Applies the current label colour before later theme events arrive.
            ThemeChanged(null);
            Core.EventManager.Add(Language.Strings.Get(800), ThemeChanged);
            AppLogs.Logs.WriteFeatureCount("MarketOverview");
        }
        #endregion

        private void ViewIdxMap()
        {
            var _idxmap = new Controls.IndicesMap(true) { Dock = DockStyle.Fill };
            _idxmap.SetStyle();
            pnlTermsCond.Controls.Add(_idxmap);
            lblname.Text = Language.Strings.Get(60923);
            _ismap = false;
        }

        private void ViewSecMap()
        {
            var _secmap = new Controls.SectorMap(false) { Dock = DockStyle.Fill };
            _secmap.SetStyle();
            pnlTermsCond.Controls.Add(_secmap);
            lblname.Text = Language.Strings.Get(60946);
            _ismap = true;
        }

        /// <summary>
        /// The flag still names the view being removed, so the branch picks the other one. For
        /// example, true (sector map) leads to ViewIdxMap, and "False" is stored.
        /// </summary>
        void OnImageClick(object sender, EventArgs e)
        {
            // Clearing first keeps only one map in the panel.
            pnlTermsCond.Controls.Clear();
            if (_ismap)
            {
                ViewIdxMap();
            }
            else
            {
                ViewSecMap();
            }
            Core.Store.Insert("MarketOverview", _ismap.ToString());
        }

        private void ViewRSLevels()
        {
            var _rsLevels = new SectorRSLevels(false) { Dock = DockStyle.Fill };
            _rsLevels.SetStyle();
            pnlRSPerf.Controls.Add(_rsLevels);
            lblname1.Text = "";
            _isrs = false;
        }
 

        private void ViewIdxPerf()
        {
            var _idxPerf = new Controls.IdxHis(true) { Dock = DockStyle.Fill };
            _idxPerf.SetStyle();
            pnlRSPerf.Controls.Add(_idxPerf);
            lblname1.Text = Strings.Strings.Get(6577);
            _isrs = true;

        }

        /// <summary>
        /// Puts a one-button toolstrip in the 25-pixel header cell; clicking it toggles the map
        /// panel.
        /// </summary>
        private void ViewChanges()
        {
            ToolStrip toolstrip = new ToolStrip();
            ToolStripButton btnImage;
            ToolStripButton button = new ToolStripButton(Images.Images.Get(421))
            {
                Name = Language.Strings.Get(6954)
            };
            btnImage = button;
            btnImage.Click += new EventHandler(OnImageClick);
            btnImage.Margin = new Padding(0);
            toolstrip.Items.Add(btnImage);
            toolstrip.BackColor = Color.Transparent;
            toolstrip.GripStyle = ToolStripGripStyle.Hidden;
            toolstrip.Renderer = new CustomToolStripRenderer();
            pnlicon.Controls.Add(toolstrip);
        }

        /// <summary>
        /// Same as ViewChanges, but the button toggles pnlRSPerf.
        /// </summary>
        private void ViewChangesRS()
        {
            ToolStrip toolstrip = new ToolStrip();
            ToolStripButton btnImage;
            ToolStripButton button = new ToolStripButton(Images.Images.Get(421))
            {
                Name = Language.Strings.Get(7041)
            };
            btnImage = button;
            btnImage.Click += new EventHandler(OnImageClickRS);
            btnImage.Margin = new Padding(0);
            toolstrip.Items.Add(btnImage);
            toolstrip.BackColor = Color.Transparent;
            toolstrip.GripStyle = ToolStripGripStyle.Hidden;
            toolstrip.Renderer = new CustomToolStripRenderer();
            pnlricon.Controls.Add(toolstrip);
        }

        void OnImageClickRS(object sender, EventArgs e)
        {
            // Clears the old view, then shows the opposite of the one the flag names, as in
            // OnImageClick.
            pnlRSPerf.Controls.Clear();
            if (_isrs)
            {
               ViewRSLevels();
            }
            else
            {
                ViewIdxPerf();
            }
            Core.Store.Insert("Market_RSLevels", _isrs.ToString());
        }

        /// <summary>
        /// Restores the view that matches the saved flag; the view method then sets the flag to the
        /// same value again.
        /// </summary>
        private void ShowPanel()
        {
            if (!_ismap)
            {
                ViewIdxMap();
                return;
            }
            ViewSecMap();
        }

        private void ShowPanelRS()
        {
            if (!_isrs)
            {
                ViewRSLevels();
                return;
            }
            ViewIdxPerf();
        }


        private void LoadComponent()
        {
            try
            {
               
               // TryParse yields false for a missing or unparseable value, so the defaults are the
               // indices map and RS levels.
               bool.TryParse(Core.Store.Get("MarketOverview"), out _ismap);
               bool.TryParse(Core.Store.Get("Market_RSLevels"), out _isrs);
               var _sectors = new FrmSectors(true, true) { Dock = DockStyle.Fill };
                _sectors.SetStyle();
                ViewChangesRS();
                ShowPanelRS();
                ViewChanges();
                ShowPanel();
                sptSectorChart1.Panel1.Controls.Add(_sectors);
                int entitlement = Core.LoginManager.Entitlement;
                int usergold = Core.FeatureMaster.UserGold;
                Core.EventManager.Add(Prog.Language.Strings.Get(13991), SymbolChanged);
            }
            catch (Exception ex)
            {
                // An exception skips the remaining steps; it is logged and not rethrown.
                AppLogs.Logs.Write(ex);
            }
        }

        /// <summary>
        /// Ignores null, non-string values, events before the chart exists, and repeats of the last
        /// symbol. Otherwise it reinitialises the chart, passing the symbol as both name arguments.
        /// </summary>
        private void SymbolChanged(object obj)
        {
            if (obj == null || _chart == null) return;
            string s = obj as string;
            if (s != null)
            {
                if(oldidxname == s) return ; 
                oldidxname = s;
                _chart.DoInitIntraIndex(0, oldidxname, oldidxname);
            }
        }

        private void ThemeChanged(object obj)
        {
            // Both header labels take the table text colour; obj is not used.
            lblname.ForeColor = lblname1.ForeColor = Core.Table.TableDefaults.WatchlistControlTextcolor;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                _chart = new Chart() { Dock = DockStyle.Fill };
                _chart.SetStyle();
                // Starts on a fixed symbol, while oldidxname stays empty, so the first non-empty
                // symbol event always reinitialises the chart.
                _chart.SetMarketSymbol(false, "NSE:NIFTY 50", "", 0);
                sptSectorChart1.Panel2.Controls.Add(_chart);
            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex, "ScanPerf.cs: On Load");
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Unsubscribes with the same keys and handlers used when subscribing.
            Core.EventManager.Remove(Prog.Language.Strings.Get(13991), SymbolChanged);
            Core.EventManager.Remove(Language.Strings.Get(800), ThemeChanged);
            base.OnHandleDestroyed(e);
        }

	}
}
