/*
 * Hosts an FrmAllMarket that fills the control, and keeps its typemid setting between sessions
 * under the store key "MarketWatch".
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Core;
using AppLogs;
using ExData;

namespace Prog.WorkSpaces
{
    public class Standard : UserControl
    {
        private readonly FrmAllMarket _all;
        private IContainer components;

        public Standard()
        {
            InitializeComponent();
            try
            {
                var recent = Store.Get("MarketWatch");
                // An empty or "0" stored value falls back to "2", so a first run starts with that
                // setting.
                if (recent == "" || recent == "0")
                {
                    recent = "2";
                }
                var fOP = new FrmAllMarket("MarketWatch", recent);
                fOP.Dock = DockStyle.Fill;
                _all = fOP;
                StylerSkinner.SetTheme(_all);
                Controls.Add(_all);
                Logs.WriteFeatureCount("MarketWatch");
            }
            catch (Exception ex)
            {
                // If construction fails, the error is logged and _all stays null, which leaves the
                // control empty.
                Logs.Write(ex, "MarketWatch");
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Saves the current setting for the next constructor to read; this is skipped when
            // construction failed.
            if (_all != null)
                Store.Insert("MarketWatch", _all.typemid);
            base.OnHandleDestroyed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "MarketWatch";
            Text = "Market Watch";
            ResumeLayout(false);
        }
    }
}
