/*
 * Shows one workspace in a popup window, selected by a string key. SetText stores the key from the
 * form's Args, and OnLoad later maps it to a workspace control and a localized title, then docks
 * that control inside the panel. If no key was stored, or the key matches no known workspace, an
 * empty placeholder control is shown and the title keeps its designer value. Releasing Escape
 * while the form or a child has focus closes the popup.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Core;
using Prog.WorkSpaces;
using Strings;
using WL;
namespace Prog
{
    public class FrmPopupWSpace : WSForm
    {
        #region ControlsInitialization

        /// <summary>
        /// Keys that OnLoad compares exactly, including case, so callers must pass these strings
        /// verbatim. Some key texts differ from the workspace classes they select, such as
        /// StndScanner creating StandardAndScanner.
        /// </summary>
        private static class Ws
        {
            public const string Standard = "STANDARD";
            public const string Smart = "SMART";
            public const string StndTrd = "STANDARD & TRADES";
            public const string LinkedChart = "LINKED CHART";
            public const string StndFo = "STANDARD & FO";
            public const string StndNews = "STANDARD & NEWS";
            public const string StndScanner = "STANDARD & MO";
            public const string ScanCat = "MO&CHART";
            public const string MarketOverview = "MARKET OVERVIEW";
            public const string TRADER = "TRADER";
            public const string MW2 = "MULTIWATCH2";
            public const string MW4 = "MULTIWATCH4";
            public const string Charting = "CHARTING";
            public const string Opportunity = "OPPORTUNITY";
            public const string FNO = "FNO";
            public const string MC4 = "MULTICHARTS4";
        }

        /// <summary>
        /// Win32 message id for a key release, checked in ProcessKeyPreview.
        /// </summary>
        private const int WM_KEYUP = 0x0101;
        /// <summary>
        /// Workspace key stays null until SetText receives a non-null string through Args.
        /// </summary>
        private string key;
        private System.ComponentModel.IContainer components;
        private CPanel pnlview;

        #endregion

        public FrmPopupWSpace()
        {
            InitializeComponent();
        }

        protected override void SetText()
        {
            // A null Args returns early and leaves any earlier key in place. An Args that is not a
            // string makes this cast throw.
            var key = (string)Args;
            if (key is null)
                return;

            this.key = key;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Placeholder kept when the key is null or unmatched, so the docking code below always
            // has a control to add.
            Control control = new Control();
            if (key != null)
            {
                // Matching is exact: "Standard" in lower case matches no case and falls through
                // with the placeholder and the default title.
                switch (key)
                {
                    case Ws.Standard:
                        control = new Standard();
                        Text = Strings.Strings.Get("LBL_WS_STANDARD");
                        break;
                    case Ws.Smart:
                        control = new Smart();
                        Text = Strings.Strings.Get("LBL_WS_SMART");
                        break;
                    case Ws.StndTrd:
                        control = new StandardAndTrades();
                        Text = Strings.Strings.Get("LBL_WS_STANDARD_AND_TRADES");
                        break;
                    case Ws.LinkedChart:
                        control = new LinkedChart();
                        Text = Strings.Strings.Get("LBL_WS_LINKED_CHART");
                        break;
                    case Ws.StndFo:
                        control = new StandardAndFO();
                        Text = Strings.Strings.Get("LBL_WS_STANDARD_AND_FO");
                        break;
                    case Ws.StndNews:
                        control = new StandardAndNews();
                        Text = Strings.Strings.Get("LBL_WS_STANDARD_AND_NEWS");
                        break;
                    case Ws.StndScanner:
                        control = new StandardAndScanner();
                        Text = Strings.Strings.Get("LBL_WS_STANDARD_AND_SCANNER");
                        break;
                    case Ws.ScanCat:
                        control = new ScanAndChart();
                        Text = Strings.Strings.Get("LBL_WS_SCAN_AND_CHART");
                        break;
                    case Ws.MarketOverview:
                        control = new Prog.WorkSpaces.MarketOverview();
                        Text = Strings.Strings.Get("LBL_WS_MARKET_OVERVIEW");
                        break;
                    case Ws.TRADER:
                        control = new Trader();
                        Text = Strings.Strings.Get("LBL_WS_TRADER");
                        break;
                    case Ws.MW2:
                        control = new MultiWatch2();
                        Text = Strings.Strings.Get("LBL_WS_MULTIWATCH2");
                        break;
                    case Ws.MW4:
                        control = new MultiWatch4();
                        Text = Strings.Strings.Get("LBL_WS_MULTIWATCH4");
                        break;
                    case Ws.Charting:
                        control = new Prog.WorkSpaces.Charting();
                        Text = Strings.Strings.Get("LBL_WS_CHARTING");
                        break;
                    case Ws.Opportunity:
                        control = new Opportunitywks();
                        Text = Strings.Strings.Get("LBL_WS_OPPORTUNITIES");
                        break;
                    case Ws.FNO:
                        control = new FOCorner();
                        Text = Strings.Strings.Get("LBL_WS_FO_CORNER");
                        break;
                    case Ws.MC4:
                        control = new MultiCharts4();
                        Text = Strings.Strings.Get("LBL_WS_MULTICHART4");
                        break;
                }
            }

            // Fill docking makes the workspace take the panel's whole area, which itself fills the
            // form.
            control.Dock = DockStyle.Fill;
            pnlview.Controls.Add(control);
            this.Controls.Add(pnlview);
        }

        #region Properties

        /// <summary>
        /// Accepts any argument, including null.
        /// </summary>
        public override bool Accept(object args)
        {
            return true;
        }

        #endregion

        /// <summary>
        /// Runs for key messages sent to child controls, so Escape closes the popup even while a
        /// workspace control has focus.
        /// </summary>
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                // For key messages, WParam carries the virtual key code, which maps straight onto
                // the Keys enum.
                var key = (System.Windows.Forms.Keys)(int)m.WParam;
                if (key is System.Windows.Forms.Keys.Escape)
                {
                    // The message still goes on to the base handler after Close is called.
                    Close();
                }
            }

            return base.ProcessKeyPreview(ref m);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null check lets disposal go ahead when no component container was created.
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a 284 by 262 client area with the panel docked to fill it. The
        /// workspace is added to this panel only in OnLoad.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlview = new CPanel();
            this.SuspendLayout();
            this.pnlview.Dock = DockStyle.Fill;
            this.pnlview.Location = new System.Drawing.Point(0, 0);
            this.pnlview.Name = "pnlview";
            this.pnlview.Size = new System.Drawing.Size(284, 262);
            this.pnlview.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.pnlview);
            this.Name = "FrmPopupWSpace";
            this.Text = "FrmPopupWSpace";
            this.ResumeLayout(false);
        }
    }
}
