/*
 * Shows company information pages for one symbol token in an embedded browser, chosen from a
 * drop-down list. Init fills the list and derives the code appended to each page address; OnLoad
 * selects the first entry, and the selection handler then joins a ViewProvider prefix with that
 * code and navigates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Core;
using Symbols;

namespace Controls
{
    public class FundamentalInfo : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.WebBrowser webbwrCompInfo;
        private Core.CTableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ComboBox cboInfo;
        int token;
        string Code;

        public FundamentalInfo(int tok)
        {
            token = tok;
            InitializeComponent();
            Init();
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
            this.webbwrCompInfo = new System.Windows.Forms.WebBrowser();
            this.tableLayoutPanel1 = new Core.CTableLayoutPanel();
            this.cboInfo = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // webbwrCompInfo
            // 
            this.webbwrCompInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webbwrCompInfo.Location = new System.Drawing.Point(3, 30);
            this.webbwrCompInfo.MinimumSize = new System.Drawing.Size(20, 20);
            this.webbwrCompInfo.Name = "webbwrCompInfo";
            this.webbwrCompInfo.Size = new System.Drawing.Size(743, 348);
            this.webbwrCompInfo.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.webbwrCompInfo, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cboInfo, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(749, 381);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // cboInfo
            // 
            this.cboInfo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cboInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInfo.FormattingEnabled = true;
            this.cboInfo.Location = new System.Drawing.Point(561, 3);
            this.cboInfo.Name = "cboInfo";
            this.cboInfo.Size = new System.Drawing.Size(185, 21);
            this.cboInfo.TabIndex = 1;
            this.cboInfo.SelectedIndexChanged += new System.EventHandler(this.cboInfo_SelectedIndexChanged);
            // 
            // FundamentalInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FundamentalInfo";
            this.Size = new System.Drawing.Size(749, 381);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void Init()
        {
            cboInfo.Items.Clear();
            // Items are added in enum declaration order, so each list index equals the matching
            // FundInfoList value, which the switch in the selection handler relies on.
            for (int i = 0; i < Enum.GetNames(typeof(FundInfoList)).Length; i++)
            {
                // Parsing the numeric string i gives the member whose value is i; its name is the
                // key for the localized item text.
                string curreturn = Enum.Parse(typeof(FundInfoList), i.ToString()).ToString();
                cboInfo.Items.Add(Strings.Strings.Get(curreturn));
            }
            int marketId = Symbols.Symbols.MarketID(token);
            string ticker = Symbols.Symbols.Ticker(token);
            // Tokens of 500000 and above use the exchange scrip code looked up from market and
            // ticker; lower tokens use the ticker itself.
            if (token >= 500000)
            {
                Code = Symbols.Symbols.BSEScripCode(marketId, ticker);
            }
            else
            {
                Code = ticker;
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Moving from no selection to index 0 raises SelectedIndexChanged, which loads the
            // first page.
            cboInfo.SelectedIndex = 0;
            AppLogs.Logs.WriteFeatureCount(ViewProvider.QuoteMenuItem(3618));
        }

        private void cboInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Without a code no address is built and the browser keeps its current page.
            if (Code == null || Code == "") { return; }

            int index = cboInfo.SelectedIndex;
            string url = "";

            switch (index)
            {
                case (int)FundInfoList.KEYFINRATIO:
                    url = ViewProvider.QuoteMenuItem(24218) + Code;
                    break;
                case (int)FundInfoList.QUARTERRESULT:
                    url = ViewProvider.QuoteMenuItem(24394) + Code;
                    break;
                case (int)FundInfoList.BALANCESHEET5YR:
                    url = ViewProvider.QuoteMenuItem(24564) + Code;
                    break;
                case (int)FundInfoList.PLACC5YR:
                    url = ViewProvider.QuoteMenuItem(24726) + Code;
                    break;
                case (int)FundInfoList.COMPANYBACKGRD:
                    url = ViewProvider.QuoteMenuItem(24902) + Code;
                    break;
                case (int)FundInfoList.BOARDOFDIR:
                    url = ViewProvider.QuoteMenuItem(25074) + Code;
                    break;
                case (int)FundInfoList.SHAREPRIMONTHHLC:
                    url = ViewProvider.QuoteMenuItem(25246) + Code;
                    break;
                case (int)FundInfoList.GETQUOTES:
                    url = ViewProvider.QuoteMenuItem(25406) + Code;
                    break;
            }
            // An index of -1 or one with no case leaves the address empty, so nothing is loaded.
            if (url == "") { return; }
            this.webbwrCompInfo.Url = new System.Uri(url);
        }

        /// <summary>
        /// Adding a member also needs a switch case, or selecting it loads nothing.
        /// </summary>
        public enum FundInfoList
        {
            KEYFINRATIO,
            QUARTERRESULT,
            BALANCESHEET5YR,
            PLACC5YR,
            COMPANYBACKGRD,
            BOARDOFDIR,
            SHAREPRIMONTHHLC,
            GETQUOTES
        }
    }
}
