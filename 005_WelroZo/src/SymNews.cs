using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Core.Table;
using Res = Strings;
using Core;

namespace WelroZo
{
    public class SymNews : UserControl
    {
        #region Data of the class

        private int token;

        private IContainer components;

        private TableManager tm;
        private Table tbl;

        private List<NewsInfo> NewsData;
        private List<string> News;
        private List<string> NewsRecords;

        private System.Windows.Forms.TextBox txtDetailedNews;
        private System.Windows.Forms.PictureBox imgLoading;
        private System.Windows.Forms.SplitContainer splitContainer1;

        private TableColumn[] col =
        {
            new TableColumn("str_date", 100, 0, true, false),
            new TableColumn("str_ticker", 65, 1, true, false),
            new TableColumn("str_source", 65, 2, true, false),
            new TableColumn("str_headline", 200, 3, true, false),            
        };

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tok">Token of the SYMB</param>
        public SymNews(int tok)
        {
            InitializeComponent();

            // The form that creates this control passes the token it was opened for.
            token = tok;
            imgLoading.Image = Images.Images.Get("img_loading_sym");
            TableCreation();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtDetailedNews = new System.Windows.Forms.TextBox();
            this.imgLoading = new System.Windows.Forms.PictureBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();

            ((System.ComponentModel.ISupportInitialize)(this.imgLoading)).BeginInit();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDetailedNews
            // 
            this.txtDetailedNews.AcceptsReturn = true;
            this.txtDetailedNews.BackColor = System.Drawing.SystemColors.Window;
            this.txtDetailedNews.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtDetailedNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDetailedNews.Font = new System.Drawing.Font("Main", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDetailedNews.Location = new System.Drawing.Point(0, 0);
            this.txtDetailedNews.Multiline = true;
            this.txtDetailedNews.Name = "txtDetailedNews";
            this.txtDetailedNews.ReadOnly = true;
            this.txtDetailedNews.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDetailedNews.Size = new System.Drawing.Size(578, 208);
            this.txtDetailedNews.TabIndex = 0;
            this.txtDetailedNews.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDetailedNews.Visible = false;            
            // 
            // imgLoading
            // 
            this.imgLoading.Location = new System.Drawing.Point(350, 50);
            this.imgLoading.Name = "imgLoading";
            this.imgLoading.Size = new System.Drawing.Size(100, 50);
            this.imgLoading.TabIndex = 1;
            this.imgLoading.TabStop = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel2.Controls.Add(this.txtDetailedNews);
            this.splitContainer1.Panel2.Controls.Add(this.imgLoading);
            
            this.splitContainer1.Size = new System.Drawing.Size(578, 283);
            this.splitContainer1.SplitterDistance = 71;
            this.splitContainer1.TabIndex = 1;
            // 
            // SymNews
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);            
            this.Name = "SymNews";
            this.Size = new System.Drawing.Size(578, 283);

            ((System.ComponentModel.ISupportInitialize)(this.imgLoading)).EndInit();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);

            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Creates the table for displaying the News.
        /// </summary>
        private void TableCreation()
        {
            tm = TableManagers.Get();
            tbl = new Table(tm, col);
            tbl.ItemsFont = FontProvider.Font.GetFont("Main", 8.25f);


            tbl.PaintCell += new Table.OnPaintCell(tbl_PaintCell);
            tbl.RowSelectionChanged += new Table.OnRowSelectionChanged(tbl_RowSelectionChanged);
            splitContainer1.Panel1.Controls.Add(tbl.Grid);

            Core.EventManager.Add("UpdateDJSymNews", new Core.EventManager.CommandEventHandler(OnUpdateDJSymNews));
        }

        /// <summary>
        /// Callback - To Update every second
        /// </summary>
        /// <param name="obj">object</param>
        private void OnUpdateDJSymNews(object obj)
        {
            // Runs on whatever thread raises "UpdateDJSymNews", so the token is stored first and
            // Process is marshalled to the UI thread. When the payload does not parse as an
            // integer, the token becomes 0 and Process does nothing.
            bool result = Int32.TryParse(obj.ToString(), out token);
            if (this.InvokeRequired)
            {
                object o = this.Invoke(new MethodInvoker(delegate() { Process(); }));
                return;
            }
            else
            {
                Process();
            }
        }

        /// <summary>
        /// Callback
        /// When a new row is selected in the table the corresponding news for that is downloaded
        /// and displaced.
        /// </summary>
        /// <param name="rowIndex">Selected row index</param>
        private void tbl_RowSelectionChanged(int rowIndex)
        {
            txtDetailedNews.Text = "";
            txtDetailedNews.Visible = false;
            imgLoading.Visible = true;
            // Guards an empty list and the -1 index a cleared selection can pass. Process always
            // calls this with 0, even when no rows were parsed.
            if (rowIndex >= 0 && null != News && News.Count > 0)
            {
                // Invoke runs DetailedProcess synchronously, so the loading image is hidden again
                // only after the story text has been set.
                this.Invoke(new DisplayDetailNews(DetailedProcess), new object[] { rowIndex });
            }
            imgLoading.Visible = false;
        }

        /// <summary>
        /// Display the News - Headline + News
        /// </summary>
        /// <param name="row">Row of the table</param>
        public void DetailedProcess(int row)
        {
            try
            {
                // Indexes the parsed records, which line up one to one with the NewsData rows.
                string info = NewsRecords[row];
                string[] info_division = info.Split(new string[] { "\t" }, StringSplitOptions.None);
                // An entry needs at least eight tab-separated (as DowJonesNewsReq stores them) fields. Shorter ones leave both the
                // text and the loading state unchanged.
                if (info_division.Length < 8)
                {
                    return;
                }

                string hasMrk = info_division[2].Trim();
                // "N\A" in field 2 marks an entry with no story, so nothing is requested and a
                // placeholder is shown.
                if (!string.Equals(hasMrk, "N\\A"))
                {
                    // Field 1 is passed as the story identifier.
                    string newsInfo = DowJonesNewsReq.DetailedNews(info_division[1].Trim());

                    // BGC06JA003CFO06JA003CFO06JA003SJ3G4DJON1.2
                    // Only the 'ID' is requested.
                    // Request will not return if we ask only for ID, 'BG','06JA003' 'SJ3G'
                    // Hence for those cases skip the impression.

                    if ((!newsInfo.Contains("BG"))
                        || string.Equals(newsInfo.Trim(), "N\\A"))
                    {
                        txtDetailedNews.Text = newsInfo;
                    }
                }
                else
                {
                    txtDetailedNews.Text = "*** No News found ***";
                }

                // Reached on both paths, so the text box shows again even when the returned text
                // was not copied into it.
                txtDetailedNews.Visible = true;
            }
            catch (Exception e)
            {
                AppLogs.Logs.Write(e, "tbl_RowSelectionChanged : ");
            }
        }

        /// <summary>
        /// Callback - Cell Painting
        /// </summary>
        /// <param name="e">PaintCellArgs</param>
        private void tbl_PaintCell(PaintCellArgs e)
        {
            // Paint can run before Process has filled NewsData, or after RowCount has gone stale,
            // so out-of-range rows stay blank.
            if (NewsData == null || NewsData.Count == 0 || e.Row >= NewsData.Count)
            {
                return;
            }

            PaintValue(e, NewsData[e.Row]);
        }

        /// <summary>
        /// Paints the cell values.
        /// </summary>
        /// <param name="e">Containing information of cell location/Value</param>
        /// <param name="d">News Info</param>
        private static void PaintValue(PaintCellArgs e, NewsInfo d)
        {
            string displayItem = "";
            // This test stands alone rather than sitting in the else-if chain. It still works
            // because each ID matches only one branch.
            if (e.ID == "str_date")
            {
                displayItem = d.Date;
            }

            if (e.ID == "str_ticker")
            {
                displayItem = d.Ticker;
            }
            else if (e.ID == "str_source")
            {
                displayItem = d.Source;
            }
            else if (e.ID == "str_headline")
            {
                displayItem = d.HeadLine;
            }

            e.CellValue = displayItem;
        }

        /// <summary>
        /// To raise WFControlOnLoad.
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnLoad(EventArgs e)
	    {
		    base.OnLoad(e);
		    AppLogs.Logs.WriteFeatureCount("ENG_WELROZO");
		    Process();
	    }

        /// <summary>
        /// Downloads the News is the News does not exist already.
        /// </summary>
        private void Process()
        {
            // A token of 0 or below means no security has been chosen yet, or the event payload
            // failed to parse.
            if (token <= 0)
            {
                return;
            }

            try
            {
                // Parent must already be set. If it is null, this throws, and the catch below logs
                // and skips the whole refresh.
                this.Parent.Text = Strings.Strings.Get("str_news") + "  " +
                   Symbols.Symbols.MarketName(token) + "  " +
                   "( " + Symbols.Symbols.Name(token);

                string ticker = Symbols.Symbols.Ticker(token);
                int exg = Symbols.Symbols.MarketID(token);
                string scripCode = Symbols.Symbols.BSEScripCode(exg, ticker);

                int nseSymToken;
                // If the scrip code does not parse, the request is made with 0.
                Int32.TryParse(scripCode, out nseSymToken);
                News = DowJonesNewsReq.DowJonesScripCode(nseSymToken);
                NewsData = new List<NewsInfo>();
                NewsRecords = new List<string>();

                for (int i = 0; i < News.Count; i++)
                {
                    // One response entry may hold several CRLF-separated records. Each is parsed
                    // on its own.
                    string[] news_strings = News[i].Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string newsDetails in news_strings)
                    {
                        string[] divisions = newsDetails.Split(new string[] { "\t" }, StringSplitOptions.None);
                        if (divisions.Length >= 8)
                        {
                            DateTime da;
                            // Field 4 is read as yyyyMMdd. For example, "20240315" splits into
                            // 2024, 03 and 15, and these are passed as year, month and day despite
                            // the variable names. Non-digit text falls back to today; an
                            // out-of-range value throws from the DateTime constructor.
                            if (!String.IsNullOrEmpty(divisions[4]) && divisions[4].Length == 8)
                            {
                                int date, mon, year;
                                bool r1 = Int32.TryParse(divisions[4].Substring(0, 4), out date);
                                bool r2 = Int32.TryParse(divisions[4].Substring(4, 2), out mon);
                                bool r3 = Int32.TryParse(divisions[4].Substring(6, 2), out year);

                                da = (r1 && r2 && r3) ? new DateTime(date, mon, year) : DateTime.Today;
                            }
                            else
                            {
                                // When the date field is missing or malformed, today's date is
                                // used, with the time dropped.
                                DateTime now = DateTime.Now;
                                int d = now.Day;
                                int m = now.Month;
                                int y = now.Year;

                                da = new DateTime(y, m, d);
                            }

                            // Field 5 is appended after the formatted date, field 2 becomes the
                            // headline, and the source is always "DJ".
                            NewsData.Add(new NewsInfo(da.ToString("dd-MMM-yyyy") + " " + divisions[5], ticker, "DJ", divisions[2].Trim()));
                            NewsRecords.Add(newsDetails);
                        }
                    }
                }

                // RowCount must match NewsData before invalidating, because paint calls index
                // NewsData by row.
                tbl.RowCount = NewsData.Count;
                tbl.InvalidateTable();
                tbl_RowSelectionChanged(0);
            }
            catch (System.Exception e)
            {
                AppLogs.Logs.Write(e, "WelroZo Process : ");
            }
        }

        /// <summary>
        /// To raise Handled destroyed event.
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
	        // Unsubscribing here stops the event manager from calling back into a control whose
	        // handle is gone.
	        Core.EventManager.Remove("UpdateDJSymNews", new Core.EventManager.CommandEventHandler (OnUpdateDJSymNews));
	        base.OnHandleDestroyed(e);
        }

        private delegate void DisplayDetailNews(int row);
    }
}
