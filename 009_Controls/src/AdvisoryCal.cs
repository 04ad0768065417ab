/*
 * Holds advisory performance figures in Growthval and hosts the advisory-call performance view in
 * FrmAdvisoryCal. Growthval's three constructors each fill a different subset of its public fields
 * and leave the rest at their defaults: one for a holding at entry, one for a month-end summary,
 * and one for a holding with its exit. On load the form reads Args as an integer id, builds an
 * AdvisoryCalls control from it, docks it to fill the form and retitles itself. Releasing Escape
 * closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AppLogs;
using Core;
using Core.Table;
using Strings;

namespace Controls
{
    public class Growthval
    {
        public int Token;
        public string Sector = "";
        public string Scrip = "";
        public string AddDate = "";
        public float Price;
        public float Weightage;
        public string ExitDate = "";
        public float ExitRate;
        public float Pricewithbrok;
        public float Portrtn;
        public float Bse100Rtn;
        public float Alphartn;
        public float Growthnetrtn;
        public float Portnav;
        public float Bse100Nav;
        public float Monthlyport;
        public string Perfmonthend="";
        public string status = "";
        public float Bse100Rtns;
        public string Bse100Level = "";
        public float Exitratewithbrok;

        /// <summary>
        /// Entry-time record. ExitDate, ExitRate, Exitratewithbrok and every return and NAV field
        /// stay at their defaults of empty string or 0.
        /// </summary>
        public Growthval(int tok, string sec, string scrip, string adddate, float price, float pricebrok, float weightage)
        {
            Token = tok;
            Sector = sec;
            Scrip = scrip;
            AddDate = adddate;
            Price = price;
            Pricewithbrok = pricebrok;
            Weightage = weightage;
        }
        /// <summary>
        /// Month-end summary record. Token, Scrip, prices and weightage stay unset, and no
        /// constructor fills Portrtn, Bse100Rtns or Bse100Level.
        /// </summary>
        public Growthval(string perf,string stats ,float growthnet, float bsertn, float alpha, float portnavval, float bsenav, float mnthlyrtn)
        {
            Perfmonthend = perf;
            status =stats ;
            Growthnetrtn = growthnet;
            Bse100Rtn = bsertn;
            Portnav = portnavval;
            Bse100Nav = bsenav;
            Monthlyport = mnthlyrtn;
            Alphartn = alpha;
        }
        /// <summary>
        /// Exit record. Unlike the first constructor it does not set Pricewithbrok, so that field
        /// stays 0.
        /// </summary>
        public Growthval(int tok, string sec, string scrip, string adddate, float price, float weightage, string exitdate, float exitrate, float exitratebrok)
        {
            Token = tok;
            Sector = sec;
            Scrip = scrip;
            AddDate = adddate;
            Price = price;
            Weightage = weightage;
            ExitDate = exitdate;
            ExitRate = exitrate;
            Exitratewithbrok = exitratebrok;
        }
    }

    public class FrmAdvisoryCal : WSForm
    {
        const int WM_KEYUP = 0x0101;

        private System.ComponentModel.IContainer components;

        public FrmAdvisoryCal()
        {
            InitializeComponent();
        }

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
            this.SuspendLayout();
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(292, 266);
            base.Name = "Advisory Calls";
            this.Text = "Advisory Calls";
            this.ResumeLayout(false);

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Args is turned into text and parsed. If Args is null or not an integer, pid stays 0
            // and AdvisoryCalls is still built with 0.
            object msg = Args;
            int pid;
            bool isid = Int32.TryParse(Convert.ToString(msg), out pid);
            AdvisoryCalls ai = new AdvisoryCalls(pid);
            ai.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Text = "Advisory Call Perfromance";
            this.Controls.Add(ai);
        }

        /// <summary>
        /// Closes the form when Escape is released, but still passes every message to the base so
        /// normal key handling goes on.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                if (m.WParam.ToInt32() == (int)Keys.Escape)
                {
                    this.Close();
                }
            }
            return base.ProcessKeyPreview(ref m);
        }

        public override bool Accept(IEventSource eventSrc)
        {
            return true;
        }

        public override bool Accept(object args)
        {
            return true;
        }
    }
}
