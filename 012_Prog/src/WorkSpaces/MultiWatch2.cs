/*
 * A user control that lays out a four-pane workspace: two FrmAllMarket watch lists stacked on the
 * left, a chart at top right, and RSI and time-and-sales views at bottom right. At construction it
 * reads the watch lists' settings from Core.Store under "wtid1x2", and it writes them back when
 * the handle is destroyed. The chart exists only after OnLoad. Symbol-change events tagged
 * "wtid1x2" then reload the chart with intraday data for the chosen token.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Prog.WorkSpaces
{
    public class MultiWatch2 : UserControl
    {
        #region Constructor, Destructor & Private Fields

        private System.ComponentModel.IContainer components;

        private Core.CSplitContainer sptWatch1;//for whole control
        private Core.CSplitContainer TopWatch;//top left
        private Core.CSplitContainer sptRight;//right side
        private Core.CSplitContainer sptBottomRight;//bottom right

        private global::Charting.Graph.Chart _chart;
        
        /// <summary>
        /// Holds the last token loaded into the chart so repeat events for the same symbol are
        /// skipped; starts at 0.
        /// </summary>
        private int _oldtok;

        private readonly FrmAllMarket[] _am = new FrmAllMarket[2];
        /// <summary>
        /// Holds one settings string per watch list; the array is replaced wholesale by the split
        /// of the stored value.
        /// </summary>
        private String[] _wp = new String[2];

        public MultiWatch2()
            : base()
        {
            this.InitializeComponent();
            LoadComponent();
            AppLogs.Logs.WriteFeatureCount("wtid1x2");
        }

        #endregion

        #region Override Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.sptWatch1 = new Core.CSplitContainer();
            this.TopWatch = new Core.CSplitContainer();
            this.sptRight = new Core.CSplitContainer();
            this.sptBottomRight = new Core.CSplitContainer();

            ((System.ComponentModel.ISupportInitialize)(this.sptWatch1)).BeginInit();
            this.sptWatch1.Panel1.SuspendLayout();
            this.sptWatch1.Panel2.SuspendLayout();
            this.sptWatch1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TopWatch)).BeginInit();
            this.TopWatch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sptRight)).BeginInit();
            this.sptRight.Panel2.SuspendLayout();
            this.sptRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sptBottomRight)).BeginInit();
            this.sptBottomRight.SuspendLayout();
            this.SuspendLayout();

            // sptWatch1
            // 
            this.sptWatch1.AllowDrop = true;
            this.sptWatch1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sptWatch1.Location = new System.Drawing.Point(0, 0);
            this.sptWatch1.Name = "sptWatch1";
            // 
            // sptWatch1.Panel1
            // 
            this.sptWatch1.Panel1.Controls.Add(this.TopWatch);
            // 
            // sptWatch1.Panel2
            // 
            this.sptWatch1.Panel2.Controls.Add(this.sptRight); // right container
            this.sptWatch1.Size = new System.Drawing.Size(543, 269);
            this.sptWatch1.SplitterDistance = 261;
            this.sptWatch1.SplitterWidth = 5;
            this.sptWatch1.TabIndex = 0;
            this.sptWatch1.Tag = "wtid1x2";
            //
            // TopWatch
            //
            this.TopWatch.AllowDrop = true;
            this.TopWatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TopWatch.Location = new System.Drawing.Point(0, 0);
            this.TopWatch.Name = "TopWatch";
            this.TopWatch.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.TopWatch.Size = new System.Drawing.Size(261, 269);
            this.TopWatch.SplitterDistance = 142;
            this.TopWatch.SplitterWidth = 5;
            this.TopWatch.TabIndex = 0;

            // sptRight
            // 
            this.sptRight.AllowDrop = true;
            this.sptRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sptRight.Location = new System.Drawing.Point(0, 0);
            this.sptRight.Name = "sptRight";
            this.sptRight.Orientation = System.Windows.Forms.Orientation.Horizontal;

            // sptRight.Panel2
            // 
            this.sptRight.Panel2.Controls.Add(this.sptBottomRight);// bottom right split continer
            this.sptRight.Size = new System.Drawing.Size(277, 269);
            this.sptRight.SplitterDistance = 199;
            this.sptRight.SplitterWidth = 5;
            this.sptRight.TabIndex = 0;

            // sptBottomRight
            // 
            this.sptBottomRight.AllowDrop = true;
            this.sptBottomRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sptBottomRight.Location = new System.Drawing.Point(0, 0);
            this.sptBottomRight.Name = "sptBottomRight";
            this.sptBottomRight.Size = new System.Drawing.Size(277, 65);
            this.sptBottomRight.SplitterDistance = 124;
            this.sptBottomRight.SplitterWidth = 5;
            this.sptBottomRight.TabIndex = 0;

            // wtid1x2 Control Definition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sptWatch1);
            this.Name = "wtid1x2";
            this.Size = new System.Drawing.Size(543, 269);
            this.Tag = "MultiWatch2";

            this.sptWatch1.Panel1.ResumeLayout(false);
            this.sptWatch1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sptWatch1)).EndInit();
            this.sptWatch1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TopWatch)).EndInit();
            this.TopWatch.ResumeLayout(false);
            this.sptRight.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sptRight)).EndInit();
            this.sptRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sptBottomRight)).EndInit();
            this.sptBottomRight.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
       
        #region Other Private Functions

        private void LoadComponent()
        {
            try
            {
                // A stored value of "" or "2" makes both lists fall back to "M,". Any other value
                // is split on '|', e.g. "A|B" gives "A" for the upper list and "B" for the lower.
                String s = Core.Store.Get("wtid1x2");
                if (!String.Equals(s, "") && !String.Equals(s, "2"))
                {
                    _wp = s.Split('|');
                }
                else
                {
                    _wp[0] = "M,"; _wp[1] = "M,";
                }

                _am[0] = new FrmAllMarket("wtid1x2", _wp[0]);
                _am[0].Dock = DockStyle.Fill;
                _am[0]._tbl.IsDragDropEnable = false;
                this._am[0].Show();

                _am[1] = new FrmAllMarket("wtid1x2", _wp[1], true);
                _am[1].Dock = DockStyle.Fill;
                _am[1]._tbl.IsDragDropEnable = false;
                this._am[1].Show();

                RSI t1 = new RSI("wtid1x2"); t1.Dock = DockStyle.Fill; t1.Show();

                FrmCTXTimeSales t2 = new FrmCTXTimeSales("wtid1x2") {Dock = DockStyle.Fill}; t2.Show();


                TopWatch.Panel1.Controls.Add(_am[0]);
                TopWatch.Panel2.Controls.Add(_am[1]);

                this.sptBottomRight.Panel1.Controls.Add(t1);
                this.sptBottomRight.Panel2.Controls.Add(t2);

                // Paired with the Remove in OnHandleDestroyed. That call builds a new delegate,
                // but it still matches because delegate equality compares target and method.
                Core.EventManager.Add("SYMBOL_VIEW_CHANGE", new Core.EventManager.CommandEventHandler(SymbolViewChanged));
 
            }
            catch (Exception e)
            {
                AppLogs.Logs.Write(e, "MultiWatch2.load()");
            }
        }
        
        private void SymbolViewChanged(Object obj)
        {
            SymbolChanged(obj);
        }
        
        /// <summary>
        /// Expects "token|tag". For example, "500|wtid1x2" reloads the chart for token 500 unless
        /// 500 is already _oldtok. Events arriving before OnLoad has created the chart are dropped.
        /// </summary>
        private void SymbolChanged(Object obj)
        {
            if (obj == null || this._chart == null)
            {
                return;
            }

            String view = obj as String;
            if (view == null)
            {
                return;
            }

            String[] gen = view.Split(new String[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
            if (gen.Length < 2)
            {
                return;
            }

            int tok;
            bool r = int.TryParse(gen[0], out tok);
            // A non-numeric token fails TryParse and leaves tok at 0, so this check also discards
            // it.
            if (tok <= 0)
            {
                return;
            }

            if (String.Equals(gen[1], "wtid1x2"))
            {
                if (_oldtok.Equals(tok))
                {
                    return;
                }
                _oldtok = tok;
                _chart.DoInitIntra(tok, Symbols.Symbols.Ticker(tok), Symbols.Symbols.Name(tok));
            }
        }

        #endregion
        
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                // Built here rather than in LoadComponent, so SymbolChanged ignores events until
                // the control has loaded.
                _chart = new global::Charting.Graph.Chart() {Dock = DockStyle.Fill};
                _chart.Show();
                _chart.SetMarketSymbol(false, "Infosys Ltd.", "", 0);
                sptRight.Panel1.Controls.Add(_chart);
            }
            catch (Exception err)
            {
                AppLogs.Logs.Write(err, "MultiWatch2.onload()");
            }
        }
       
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Saves each list's typemid joined by '|', the same format LoadComponent splits.
            // Nothing is saved if either list was never created.
            if (this._am[0] != null && this._am[1] != null)
            {
                Core.Store.Insert("wtid1x2", this._am[0].typemid + "|" + this._am[1].typemid);
            }
			Core.EventManager.Remove("SYMBOL_VIEW_CHANGE", new Core.EventManager.CommandEventHandler(SymbolViewChanged));
            base.OnHandleDestroyed(e);
        }
    }
}
