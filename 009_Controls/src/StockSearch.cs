/*
 * Shows a web page in a docked browser control. The text given to the constructor is stored and,
 * when the control loads, turned into a scrip query against a chart page on the data server at
 * port 8090.
 */
namespace Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class StockSearch : UserControl
    {
        private IContainer components = null;
        private WebBrowser webBwrStockSearch;
        private string str;

        public StockSearch(string s)
        {
            this.str = s;
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.webBwrStockSearch = new WebBrowser();
            base.SuspendLayout();
            this.webBwrStockSearch.Dock = DockStyle.Fill;
            this.webBwrStockSearch.IsWebBrowserContextMenuEnabled = false;
            this.webBwrStockSearch.Location = new Point(0, 0);
            this.webBwrStockSearch.MinimumSize = new Size(20, 20);
            this.webBwrStockSearch.Name = "webBwrStockSearch";
            this.webBwrStockSearch.Size = new Size(0xdf, 0xc9);
            this.webBwrStockSearch.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.webBwrStockSearch);
            base.Name = "StockSearch";
            base.Size = new Size(0xdf, 0xc9);
            base.ResumeLayout(false);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.Process();
        }

        private void Process()
        {
            // An empty search text leaves the browser blank. Otherwise the text is escaped, so AB
            // C becomes AB%20C, and url is sent with no value.
            if (this.str != "")
            {
                string str = "http://" + Core.LoginManager.DataServerIP + ":8090";
                string s = str + "/ALVOTOProgressChart/RupeeSymbol.html" + "?scrip=" + Uri.EscapeDataString(this.str) + "&url=";
                webBwrStockSearch.Url = new System.Uri(s);
            }
        }
    }
}
