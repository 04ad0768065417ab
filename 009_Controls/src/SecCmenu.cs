using System;
using System.Windows.Forms;
using AppLogs;
using Core;

namespace Controls
{
    /// <summary>
    /// Context menu of the index rows (index strips, sector and scanner tables). The sibling of
    /// SymCMenu for an index: selectedToken is the index position and idxname its name. It also
    /// answers whether a symbol trades unusual volume, which the tables use to colour the row.
    /// </summary>
    public class SecCmenu
    {
        /// <summary>
        /// The index name last chosen in any index menu; the chart window reads it.
        /// </summary>
        private static string _idxName = "";
        /// <summary>
        /// The index position the menu and its handlers act on. Set it before the menu opens.
        /// </summary>
        private int _seltok;
        private string _idxname = "";
        private string _fiivalues = "";

        Core.CCMenu _menu;

        public SecCmenu()
        {

        }
        #region Propeties

        public static string IdxName
        {
            get { return _idxName; }
            set { _idxName = value; }
        }

        public int selectedToken
        {
            get { return _seltok; }
            set { _seltok = value; }
        }

        /// <summary>
        /// Name of the index the menu acts on.
        /// </summary>
        public string idxname
        {
            get { return _idxname; }
            set { _idxname = value; }
        }

        /// <summary>
        /// The FII investment lines shown with the index: rows separated by CR LF, fields by ';'.
        /// </summary>
        public string Fiivalues
        {
            get { return _fiivalues; }
            set { _fiivalues = value; }
        }
        #endregion

        /// <summary>
        /// Builds a new menu on every call. The chart item is built only when its feature is
        /// accepted; the index quote item is always there.
        /// </summary>
        public ContextMenuStrip MkMenu()
        {
            _menu = new CCMenu();
            ToolStripMenuItem menuItem;

            if (FeatureMaster.AcceptedSilent(SymCMenu.Symbol_Charts))
            {
                menuItem = new ToolStripMenuItem(Strings.Strings.Get(SymCMenu.Symbol_Charts));
                menuItem.Name = SymCMenu.Symbol_Charts;
                menuItem.Click += IndexChart;
                _menu.Items.Add(menuItem);
            }

            menuItem = new ToolStripMenuItem(Strings.Strings.Get(ViewCommands.IndexQuote));
            menuItem.Name = ViewCommands.IndexQuote;
            menuItem.Click += IndexQuote;
            _menu.Items.Add(menuItem);

            return _menu;
        }

        private void IndexChart(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_idxname)) return;
            _idxName = _idxname;
            if (FeatureMaster.Accepted(SymCMenu.Symbol_Charts))
                EventManager.Invoke(SymCMenu.Symbol_Charts, new ChartSelection(_idxname));
        }

        private void IndexQuote(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_idxname)) return;
            WorkSpace.Manager.Create(ViewCommands.IndexQuote, _idxname, WindowsBound.Get(ViewCommands.IndexQuote));
        }

        /// <summary>
        /// A symbol trades unusual volume when today's volume is above 1.5 times its 5-day average
        /// daily volume (the same rule as the market galaxy's unusual volume list). With no average
        /// it is never unusual.
        /// </summary>
        public bool isunusual(int token)
        {
            try
            {
                float avg;
                float.TryParse(ExData.LiveScannerData.GetAvgDailyVol5(token).ToString(), out avg);
                if (avg <= 0) return false;
                long vol;
                long.TryParse(Data.Symbol.Value(token, "VOLUME"), out vol);
                return vol > avg * 1.5f;
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
                return false;
            }
        }
    }
}
