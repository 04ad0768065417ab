/*
 * Builds the All Market workspace: a market list, an RSI view, an OHLC chart, and announcement and
 * news panels, each placed into the designer's split panes. The value stored under
 * "StandardAndNews" picks the data file for the market list and both news panels. When the handle
 * is destroyed, the market list's typemid is written back under that same key, so the next load
 * reads it as the file name.
 */
using System;
using System.Windows.Forms;
using Anns;
using AppLogs;
using Charting.Graph;
using Controls;
using Core;

namespace Prog.WorkSpaces
{
    public partial class StandardAndNews : UserControl
    {
        private FrmAllMarket _al;
        private Ann _announce;
        private TPFnews _tpf;

        public StandardAndNews()
        {
            InitializeComponent();
            LoadComponent();
            Logs.WriteFeatureCount("All Market");
        }

        private void LoadComponent()
        {
            try
            {
                string fileName = Store.Get("StandardAndNews");

                // An empty value or the NIFTY file falls back to the SENSEX file, so NIFTY is
                // never reopened from the store.
                if (fileName == "" || fileName == Constants.FILE_NIFTY)
                    fileName = Constants.FILE_SENSEX;

                this._al = new FrmAllMarket("StandardAndNews", fileName);
                this._al.Dock = DockStyle.Fill;
                this._al.Show();

                var rsi = new RSI("StandardAndNews");
                rsi.Dock = DockStyle.Fill;
                rsi.Show();

                FrmCTXChart chart;

                // The chart has its own catch, so a chart failure is logged and the other panels
                // still load.
                try
                {
                    chart = new FrmCTXChart("StandardAndNews", 0, 1, ChartingStyle.OHLC);
                    chart.Dock = DockStyle.Fill;
                    chart.Show();

                    this.sptMBPRS.Panel2.Controls.Add(chart);
                }
                catch (Exception ex)
                {
                    Logs.Write(ex, "StandardAndNews: chart could not be loaded");
                }


                this._announce = new Ann(true, fileName, "StandardAndNewsAnn");
                this._announce.Dock = DockStyle.Fill;
                this._announce.Show();

                this._tpf = new TPFnews(true, fileName, "StandardAndNewsTPF");
                this._tpf.Dock = DockStyle.Fill;
                this._tpf.Show();

                // These panels are added only after every one is built. An exception above skips
                // all of them and goes to the outer catch.
                this.sptTop.Panel1.Controls.Add(this._al);
                this.sptMBPRS.Panel1.Controls.Add(rsi);
                this.sptANNSTPF.Panel1.Controls.Add(this._announce);
                this.sptANNSTPF.Panel2.Controls.Add(this._tpf);
            }
            catch (Exception ex)
            {
                Logs.Write(ex, "StandardAndNews: components could not be loaded");
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // _al stays null if its construction failed, and then nothing is saved.
            if (_al != null)
                Store.Insert("StandardAndNews", _al.typemid);
            base.OnHandleDestroyed(e);
        }

    }
}
