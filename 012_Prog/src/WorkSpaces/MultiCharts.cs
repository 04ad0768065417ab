/*
 * Builds a workspace of two watch-list views and nine chart views inside nested split panels,
 * restoring their settings from Store when constructed and writing them back when the control's
 * handle is destroyed. The watch-list pair is kept under the key "MultiCharts", and the nine chart
 * tokens are kept as one LSST-joined string that LoadCharts reads back by position.
 */
using System;
using System.Windows.Forms;
using Core;
using AppLogs;
using Charting.Graph;
using Strings;

namespace Prog.WorkSpaces
{
	public partial class MultiCharts : UserControl
	{
		/// <summary>
		/// InitializeComponent has to run first because both loaders add their views into the
		/// panels it creates.
		/// </summary>
		public MultiCharts()
		{
            // This call is required by the designer.
            InitializeComponent();

            // Add any constructor code after InitializeComponent call.
            LoadComponenets();
			LoadCharts();
		}

		private void LoadComponenets()
		{
			try
			{
				string inStr = Store.Get("MultiCharts");
				// With no stored value, or with the default value, the pair of watch lists is
				// chosen by the broker's market type.
				if (string.IsNullOrEmpty(inStr) || (inStr == StringsFileIO.MultiCharts.WatchListsDefault))
				{
					if (AppSettings.MarketType(UC.BrokerMarket, UC.NSECASH))
					{
						_wp[0] = StringsFileIO.MultiCharts.TC_WLHC;
						_wp[1] = WatchLists.CELWP3;
					}
					else if (AppSettings.MarketType(UC.BrokerMarket, UC.NSEFUT))
					{
						_wp[0] = WatchLists.FUTWP;
						_wp[1] = WatchLists.OPTWP;
					}
					else
					{
						_wp[0] = WatchLists.CELWP1;
						_wp[1] = WatchLists.CELWP1;
					}
				}
				else
				{
					// If this split yields fewer than two parts, _wp[1] throws before either view
					// is added, and the empty catch leaves both watch panels blank.
					_wp = inStr.Split('|');
				}

				_am[0] = new FrmAllMarket("MultiCharts", _wp[0]) { Dock = DockStyle.Fill };
				_am[0].LoadFileInfo();
				_am[1] = new FrmAllMarket("MultiCharts", _wp[1], true) { Dock = DockStyle.Fill };
				_am[1].LoadFileInfo();

				pnlWatch1.Controls.Add(_am[0]);
				pnlWatch2.Controls.Add(_am[1]);
			}
			catch { }
		}

        private void LoadCharts()
        {
            string stores = Store.Get(StringsFileIO.Stores.Multi_charts_New);
            string[] tokens = stores.Split(new[] { CGlobals.LSST }, StringSplitOptions.None);
            string[] inToks = tokens;
            for (int i = 0; i < 9; i++)
            {
                // A slot with no stored segment keeps token 0. For example, three stored segments
                // leave charts 4 through 9 at 0.
                int pt = 0;
                if (inToks.Length > i)
                {
                    CHelper.ExtractToken(inToks[i], ref pt);
                }
                _painttoks[i] = new FrmCTXChart("MultiCharts", pt, 0, 0, ChartingStyle.SpeedGuide) { Dock = DockStyle.Fill };
                _painttoks[i].LoadFileInfo();
                // Slot i goes into pnlChart(i+1), which keeps the same order that
                // OnHandleDestroyed saves.
                switch (i)
                {
                    case 0: pnlChart1.Controls.Add(_painttoks[i]); break;
                    case 1: pnlChart2.Controls.Add(_painttoks[i]); break;
                    case 2: pnlChart3.Controls.Add(_painttoks[i]); break;
                    case 3: pnlChart4.Controls.Add(_painttoks[i]); break;
                    case 4: pnlChart5.Controls.Add(_painttoks[i]); break;
                    case 5: pnlChart6.Controls.Add(_painttoks[i]); break;
                    case 6: pnlChart7.Controls.Add(_painttoks[i]); break;
                    case 7: pnlChart8.Controls.Add(_painttoks[i]); break;
                    case 8: pnlChart9.Controls.Add(_painttoks[i]); break;
                }
            }
        }  

        /// <summary>
        /// The watch lists are saved only if both views were created during load.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // SAVE WATCH LISTS
            if (_am[0] != null && _am[1] != null)
                Store.Insert("MultiCharts", _am[0].typemid + CGlobals.AMST + _am[1].typemid);

            // SAVE MULTI-CHARTS SYMBOLS
            string s = StringsFileIO.Stores.Multi_charts_New;
            // Joined in slot order 0–8 so that index i in LoadCharts gets the same chart's token
            // back.
            string cm = string.Concat(
                _painttoks[0].Token, CGlobals.LSST, _painttoks[1].Token, CGlobals.LSST,
                _painttoks[2].Token, CGlobals.LSST, _painttoks[3].Token, CGlobals.LSST,
                _painttoks[4].Token, CGlobals.LSST, _painttoks[5].Token, CGlobals.LSST,
                _painttoks[6].Token, CGlobals.LSST, _painttoks[7].Token, CGlobals.LSST,
                _painttoks[8].Token);
            Store.Insert(s, cm);
        }
    }
}
