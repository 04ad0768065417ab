/*
 * Builds a home-page dashboard from nested split containers and fills each pane with a child view
 * when constructed. The constructor lays out the panels, then LoadControls adds the favourites,
 * top stocks, announcements, news and flash views. A toolbar button above the lower-left pane
 * switches it between an image browser and a market-breadth view. The last choice is saved in
 * Core.Store under EventList.HomePageImg and read back on the next load. Theme changes recolour
 * the header label; the handler is registered in the constructor and removed when the window
 * handle is destroyed.
 */
using Core;
using System;
using System.Drawing;
using System.Windows.Forms;

using Anns;
using Controls;

namespace Prog.WorkSpaces
{
    using Strings = global::Strings.Strings;
    using Images=global::Images.Images;

    public class HomePage : UserControl
    {
        private System.ComponentModel.IContainer components;
        private Core.CSplitContainer splitContainer1;
        private Core.CSplitContainer splitContainer2;
        private Core.CSplitContainer splitContainer3;
        private Core.CSplitContainer splitContainer7;
        private Core.CPanel pnlAnn;
        private Core.CPanel pnlNews;
        private Core.CSplitContainer splitContainer4;
        private Core.CPanel pnlImg;
        private Core.CPanel pnlFlash;
        private Core.CPanel pnlTermsCond;
        private Core.CSplitContainer cSplitContainer2;
        private Core.CSplitContainer cSplitContainer3;
        private Core.CPanel pnlFavWS;
        private Core.CPanel pnlFavTools;
        private Core.CPanel pnlFavScrips;
        private CTableLayoutPanel tableLayoutPanel1;
        private Core.CPanel pnlicon;
        private Core.CLabel lblname;
        private ToolStripButton _tb;
        /// <summary>
        /// True while the image browser fills pnlTermsCond and false while market breadth does;
        /// ViewImage and ViewMktBreadth keep it in step with the view they add.
        /// </summary>
        private bool _isImg;

        public HomePage()
        {
            // Must run first, because the label colour and LoadControls below use the panels
            // created here.
            InitializeComponent();
            lblname.ForeColor = Color.FromArgb(21, 66, 139);
            LoadControls();
            Core.EventManager.Add(EventList.ThemeChanged, new Core.EventManager.CommandEventHandler(ThemeChanged));
            // Counts one home-window use each time the page is constructed.
            AppLogs.Logs.WriteFeatureCount((int)Feature.HomeWindow);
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

        /// <summary>
        /// splitContainer1 splits left (splitContainer2) from right (splitContainer3). The left
        /// side holds a favourites column and a column of pnlImg above a table. The right side
        /// stacks announcements, news and flash. The table's first row holds the label and a
        /// 25-pixel icon column; the second row is pnlTermsCond, spanning both columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            splitContainer1 = new CSplitContainer();
            splitContainer2 = new CSplitContainer();
            cSplitContainer2 = new CSplitContainer();
            cSplitContainer3 = new CSplitContainer();
            pnlFavWS = new CPanel();
            pnlFavTools = new CPanel();
            pnlFavScrips = new CPanel();
            splitContainer7 = new CSplitContainer();
            pnlImg = new CPanel();
            tableLayoutPanel1 = new CTableLayoutPanel(components);
            pnlTermsCond = new CPanel();
            pnlicon = new CPanel();
            lblname = new CLabel();
            splitContainer3 = new CSplitContainer();
            splitContainer4 = new CSplitContainer();
            pnlAnn = new CPanel();
            pnlNews = new CPanel();
            pnlFlash = new CPanel();
            ((System.ComponentModel.ISupportInitialize)(splitContainer1)).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer2)).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cSplitContainer2)).BeginInit();
            cSplitContainer2.Panel1.SuspendLayout();
            cSplitContainer2.Panel2.SuspendLayout();
            cSplitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cSplitContainer3)).BeginInit();
            cSplitContainer3.Panel1.SuspendLayout();
            cSplitContainer3.Panel2.SuspendLayout();
            cSplitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer7)).BeginInit();
            splitContainer7.Panel1.SuspendLayout();
            splitContainer7.Panel2.SuspendLayout();
            splitContainer7.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer3)).BeginInit();
            splitContainer3.Panel1.SuspendLayout();
            splitContainer3.Panel2.SuspendLayout();
            splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer4)).BeginInit();
            splitContainer4.Panel1.SuspendLayout();
            splitContainer4.Panel2.SuspendLayout();
            splitContainer4.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.Location = new Point(0, 0);
            splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(splitContainer3);
            splitContainer1.Size = new Size(548, 401);
            splitContainer1.SplitterDistance = 290;
            splitContainer1.SplitterWidth = 2;
            splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer2.Location = new Point(0, 0);
            splitContainer2.Margin = new System.Windows.Forms.Padding(0);
            splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            splitContainer2.Panel1.Controls.Add(cSplitContainer2);
            // 
            // splitContainer2.Panel2
            // 
            splitContainer2.Panel2.Controls.Add(splitContainer7);
            splitContainer2.Size = new Size(290, 401);
            splitContainer2.SplitterDistance = 142;
            splitContainer2.SplitterWidth = 2;
            splitContainer2.TabIndex = 0;
            // 
            // cSplitContainer2
            // 
            cSplitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            cSplitContainer2.Location = new Point(0, 0);
            cSplitContainer2.Margin = new System.Windows.Forms.Padding(0);
            cSplitContainer2.Name = "cSplitContainer2";
            cSplitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // cSplitContainer2.Panel1
            // 
            cSplitContainer2.Panel1.Controls.Add(cSplitContainer3);
            // 
            // cSplitContainer2.Panel2
            // 
            cSplitContainer2.Panel2.Controls.Add(pnlFavScrips);
            cSplitContainer2.Size = new Size(142, 401);
            cSplitContainer2.SplitterDistance = 230;
            cSplitContainer2.SplitterWidth = 2;
            cSplitContainer2.TabIndex = 1;
            // 
            // cSplitContainer3
            // 
            cSplitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            cSplitContainer3.Location = new Point(0, 0);
            cSplitContainer3.Margin = new System.Windows.Forms.Padding(0);
            cSplitContainer3.Name = "cSplitContainer3";
            cSplitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // cSplitContainer3.Panel1
            // 
            cSplitContainer3.Panel1.Controls.Add(pnlFavWS);
            // 
            // cSplitContainer3.Panel2
            // 
            cSplitContainer3.Panel2.Controls.Add(pnlFavTools);
            cSplitContainer3.Size = new Size(142, 230);
            cSplitContainer3.SplitterDistance = 108;
            cSplitContainer3.SplitterWidth = 2;
            cSplitContainer3.TabIndex = 0;
            // 
            // pnlFavWS
            // 
            pnlFavWS.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlFavWS.Location = new Point(0, 0);
            pnlFavWS.Margin = new System.Windows.Forms.Padding(0);
            pnlFavWS.Name = "pnlFavWS";
            pnlFavWS.Size = new Size(142, 108);
            pnlFavWS.TabIndex = 0;
            // 
            // pnlFavTools
            // 
            pnlFavTools.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlFavTools.Location = new Point(0, 0);
            pnlFavTools.Margin = new System.Windows.Forms.Padding(0);
            pnlFavTools.Name = "pnlFavTools";
            pnlFavTools.Size = new Size(142, 120);
            pnlFavTools.TabIndex = 0;
            // 
            // pnlFavScrips
            // 
            pnlFavScrips.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlFavScrips.Location = new Point(0, 0);
            pnlFavScrips.Margin = new System.Windows.Forms.Padding(0);
            pnlFavScrips.Name = "pnlFavScrips";
            pnlFavScrips.Size = new Size(142, 169);
            pnlFavScrips.TabIndex = 0;
            // 
            // splitContainer7
            // 
            splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer7.Location = new Point(0, 0);
            splitContainer7.Margin = new System.Windows.Forms.Padding(0);
            splitContainer7.Name = "splitContainer7";
            splitContainer7.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer7.Panel1
            // 
            splitContainer7.Panel1.Controls.Add(pnlImg);
            // 
            // splitContainer7.Panel2
            // 
            splitContainer7.Panel2.Controls.Add(tableLayoutPanel1);
            splitContainer7.Size = new Size(146, 401);
            splitContainer7.SplitterDistance = 225;
            splitContainer7.SplitterWidth = 2;
            splitContainer7.TabIndex = 0;
            // 
            // pnlImg
            // 
            pnlImg.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlImg.Location = new Point(0, 0);
            pnlImg.Margin = new System.Windows.Forms.Padding(0);
            pnlImg.Name = "pnlImg";
            pnlImg.Size = new Size(146, 225);
            pnlImg.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            tableLayoutPanel1.Controls.Add(pnlTermsCond, 0, 1);
            tableLayoutPanel1.Controls.Add(pnlicon, 1, 0);
            tableLayoutPanel1.Controls.Add(lblname, 0, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(146, 174);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // pnlTermsCond
            // 
            pnlTermsCond.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tableLayoutPanel1.SetColumnSpan(pnlTermsCond, 2);
            pnlTermsCond.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlTermsCond.Location = new Point(0, 21);
            pnlTermsCond.Margin = new System.Windows.Forms.Padding(0);
            pnlTermsCond.Name = "pnlTermsCond";
            pnlTermsCond.Size = new Size(146, 153);
            pnlTermsCond.TabIndex = 0;
            // 
            // pnlicon
            // 
            pnlicon.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlicon.Location = new Point(121, 0);
            pnlicon.Margin = new System.Windows.Forms.Padding(0);
            pnlicon.Name = "pnlicon";
            pnlicon.Size = new Size(25, 21);
            pnlicon.TabIndex = 1;
            // 
            // lblname
            // 
            lblname.AutoSize = true;
            lblname.Font = new System.Drawing.Font(Strings.Get(8025), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblname.Location = new Point(0, 3);
            lblname.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            lblname.Name = "lblname";
            lblname.Size = new System.Drawing.Size(39, 14);
            lblname.TabIndex = 2;
            lblname.Text = Strings.Get(3260);
            // 
            // splitContainer3
            // 
            splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer3.Location = new Point(0, 0);
            splitContainer3.Margin = new System.Windows.Forms.Padding(0);
            splitContainer3.Name = "splitContainer3";
            splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            splitContainer3.Panel1.Controls.Add(splitContainer4);
            // 
            // splitContainer3.Panel2
            // 
            splitContainer3.Panel2.Controls.Add(pnlFlash);
            splitContainer3.Size = new Size(256, 401);
            splitContainer3.SplitterDistance = 230;
            splitContainer3.SplitterWidth = 2;
            splitContainer3.TabIndex = 0;
            // 
            // splitContainer4
            // 
            splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer4.Location = new Point(0, 0);
            splitContainer4.Margin = new System.Windows.Forms.Padding(0);
            splitContainer4.Name = "splitContainer4";
            splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            splitContainer4.Panel1.Controls.Add(pnlAnn);
            // 
            // splitContainer4.Panel2
            // 
            splitContainer4.Panel2.Controls.Add(pnlNews);
            splitContainer4.Size = new Size(256, 230);
            splitContainer4.SplitterDistance = 103;
            splitContainer4.SplitterWidth = 2;
            splitContainer4.TabIndex = 0;
            // 
            // pnlAnn
            // 
            pnlAnn.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlAnn.Location = new Point(0, 0);
            pnlAnn.Margin = new System.Windows.Forms.Padding(0);
            pnlAnn.Name = "pnlAnn";
            pnlAnn.Size = new Size(256, 103);
            pnlAnn.TabIndex = 0;
            // 
            // pnlNews
            // 
            pnlNews.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlNews.Location = new Point(0, 0);
            pnlNews.Margin = new System.Windows.Forms.Padding(0);
            pnlNews.Name = "pnlNews";
            pnlNews.Size = new Size(256, 125);
            pnlNews.TabIndex = 0;
            // 
            // pnlFlash
            // 
            pnlFlash.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlFlash.Location = new Point(0, 0);
            pnlFlash.Margin = new System.Windows.Forms.Padding(0);
            pnlFlash.Name = "pnlFlash";
            pnlFlash.Size = new Size(256, 169);
            pnlFlash.TabIndex = 0;
            // 
            // HomePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(splitContainer1);
            this.Font = new System.Drawing.Font(Strings.Get(8025), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "HomePage";
            this.Size = new Size(548, 401);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer1)).EndInit();
            splitContainer1.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer2)).EndInit();
            splitContainer2.ResumeLayout(false);
            cSplitContainer2.Panel1.ResumeLayout(false);
            cSplitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(cSplitContainer2)).EndInit();
            cSplitContainer2.ResumeLayout(false);
            cSplitContainer3.Panel1.ResumeLayout(false);
            cSplitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(cSplitContainer3)).EndInit();
            cSplitContainer3.ResumeLayout(false);
            splitContainer7.Panel1.ResumeLayout(false);
            splitContainer7.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer7)).EndInit();
            splitContainer7.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            splitContainer3.Panel1.ResumeLayout(false);
            splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer3)).EndInit();
            splitContainer3.ResumeLayout(false);
            splitContainer4.Panel1.ResumeLayout(false);
            splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer4)).EndInit();
            splitContainer4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region load favorites

        private void LoadControls()
        {
            try
            {
                // Keeps a failure in the favourites or toggle setup to a logged error, so
                // announcements, news and flash below still load.
                try
                {
                    #region
                    var favourites = Core.Store.Get(EventList.HomePageImg);
                    // A missing or unparseable stored value leaves _isImg false, so market breadth
                    // is shown.
                    bool.TryParse(favourites, out _isImg);

                    var favws = new FavoriteWS { Dock = DockStyle.Fill };
                    var ws = favws;

                    var favtools = new FavTools { Dock = DockStyle.Fill };
                    var tools1 = favtools;

                    var favscrip = new FavScrips { Dock = DockStyle.Fill };
                    var scrip = favscrip;

                    var topstk = new TopStksHomePage { Dock = DockStyle.Fill };
                    var topstkhome = topstk;

                    // Fills pnlTermsCond while it is still empty and sets the header text before
                    // the toggle button is built.
                    ShowPanel();
                    ViewChanges();

                    pnlFavTools.Controls.Add(tools1);
                    pnlFavWS.Controls.Add(ws);
                    pnlFavScrips.Controls.Add(scrip);
                    pnlImg.Controls.Add(topstkhome);
                    #endregion
                }
                catch (Exception ex)
                {
                    AppLogs.Logs.Write(ex, FileName.HomePage + Feature.HomeWindow);
                }

                #region
                var ann = new Ann(true, Strings.Get(2251))
                {
                    Dock = DockStyle.Fill,
                };
                var annouce = ann;

                var news =
                    new TPFnews(true, Strings.Get(1895))
                    {
                        Dock = DockStyle.Fill,
                    };

                var newsannounce = news;


                var newflash =
                    new NewFlash(true)
                    {
                        Dock = DockStyle.Fill,
                    };
                var newsflash = newflash;

                pnlAnn.Controls.Add(annouce);
                pnlNews.Controls.Add(newsannounce);
                pnlFlash.Controls.Add(newsflash);
                #endregion

            }
            catch (Exception ex)
            {
                AppLogs.Logs.Write(ex, FileName.HomePage + Feature.HomeWindow);
            }
        }

        #endregion
        /// <summary>
        /// For ThemeChanges
        /// </summary>
        /// <param name="obj"></param>
        private void ThemeChanged(object obj)
        {
            // Reapplies the theme's text colour in place of the fixed colour set in the
            // constructor.
            lblname.ForeColor = Core.Table.TableDefaults.WatchlistControlTextcolor;
        }

        private void ViewChanges()
        {
            var ts = new ToolStrip();

            // The button's tooltip stays the same whichever view is showing; only lblname changes.
            var tb = new ToolStripButton(Images.Get(19950)) { ToolTipText = Strings.Get(3260), };
            tb.Click += OnImageClick;
            tb.Padding = new System.Windows.Forms.Padding(0);
            _tb = tb;

            var index = ts.Items.Add(_tb);
            ts.Renderer = new ToolbarRenderer();
            ts.GripStyle = ToolStripGripStyle.Hidden;
            ts.SetForeColor();
            pnlicon.Controls.Add(ts);
        }
        /// <summary>
        /// On Window Destroy
        /// </summary>
        /// <param name="e"></param>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            Core.EventManager.Remove(EventList.ThemeChanged, new Core.EventManager.CommandEventHandler(ThemeChanged));
            base.OnHandleDestroyed(e);
        }
        private void OnImageClick(object sender, EventArgs e)
        {
            // Removes the current view so the pane holds only the one added next.
            pnlTermsCond.Controls.Clear();

            // Inverts the current view; for example, with the image showing (_isImg true) a click
            // adds market breadth and sets _isImg to false.
            if (_isImg) ViewMktBreadth(); else ViewImage();


            // Saves the flag after the switch ("False" in the example above), so the next load
            // opens the view just chosen.
            Core.Store.Insert(EventList.HomePageImg, _isImg.ToString());
        }

        /// <summary>
        /// Picks the initial view from the stored flag; unlike OnImageClick, it does not clear the
        /// pane first.
        /// </summary>
        private void ShowPanel()
        {
            if (_isImg) ViewImage();
            else ViewMktBreadth();
        }

        private void ViewImage()
        {
            var browse = new BrowseImg { Dock = DockStyle.Fill };
            pnlTermsCond.Controls.Add(browse);

            lblname.Text = Strings.Get(3261);
            _isImg = true;
        }

        private void ViewMktBreadth()
        {
            // Hides the breadth view's own toolbar, since this page supplies the toggle button.
            var breadth = new FrmMarketBreadth { Dock = DockStyle.Fill, ToolBarVisible = false };
            pnlTermsCond.Controls.Add(breadth);
            lblname.Text = Strings.Get(1747);
            _isImg = false;
        }

    }
}
