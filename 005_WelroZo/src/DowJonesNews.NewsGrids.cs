/*
 * Shows news items in ten tabbed grids and fetches the full text of an item when its link cell is
 * clicked. OnLoad and each timer1 tick call UpdateNews. UpdateNews reads the shared
 * DowJonesNewsReq.DowJonesAllNews list from the newscount position onward, so only lines added
 * since the last pass are handled. Each tab-separated line goes through LoadingData to the top of
 * the all-news grid and of every grid whose tag appears in its comma-separated tag field. Each
 * grid's click handler passes its grid, text box and link column name to ContentSelection, which
 * reads the stored news number and shows the text from DowJonesNewsReq.DetailedNews.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Net.Sockets;
using Images;
namespace WelroZo
{
    public partial class DowJonesNews : UserControl
    {
        /// <summary>
        /// Gives all ten loading placeholders the same animated image. LoadImg(true) then shows
        /// only the one for the selected tab, because LoadImg goes by tabControl1.SelectedIndex.
        /// </summary>
        private void InitImage()
        {
            imgLoadingAll.Image = Images.Images.Get("Reload.gif");
            imgLoadingCompNews.Image = Images.Images.Get("Reload.gif");
            imgloadingtechNews.Image = Images.Images.Get("Reload.gif");
            imgloadingheadlines.Image = Images.Images.Get("Reload.gif");
            imgloadingindianmarkettalk.Image = Images.Images.Get("Reload.gif");
            imgloadingindiamorning.Image = Images.Images.Get("Reload.gif");
            imgloadingtopeconomic.Image = Images.Images.Get("Reload.gif");
            imgloadingbse.Image = Images.Images.Get("Reload.gif");
            imgloadingindiaeconomic.Image = Images.Images.Get("Reload.gif");
            imgloadingclosingmarketcomments.Image = Images.Images.Get("Reload.gif");
            LoadImg(true);
        }
        /// <summary>
        /// Selects the first tab and loads the news already collected before the timer is enabled,
        /// so the grids fill at once instead of waiting for the first tick.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            tabControl1.SelectedTab = tabControl1.TabPages[0];
            UpdateNews();
            timer1.Enabled = true;
            AppLogs.Logs.WriteFeatureCount("DowJonesNews:Opened");
        }
        /// <summary>
        /// Each tick repeats the same incremental pass as OnLoad, picking up lines the background
        /// poller has appended since.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            UpdateNews();
        }
        /// <summary>
        /// Handles only lines from index newscount up to the list's end, then moves newscount to
        /// that end, so a line is not inserted again on later ticks. Lines with fewer than eight
        /// tab-separated fields are skipped but still count as handled. An exception is logged and
        /// leaves newscount unchanged.
        /// </summary>
        private void UpdateNews()
        {
            try
            {
                // The list is filled by the DowJonesNewsReq background thread, and news.Count is
                // read again at every loop test.
                List<string> news = DowJonesNewsReq.DowJonesAllNews;
                if (news == null || news.Count <= 0) return;
                int newscount_new = newscount;
                for (int i = newscount_new; i < news.Count; i++)
                {
                    string newstext = news[i];
                    string[] ndata = newstext.Split(new string[] { "\t" }, StringSplitOptions.None);
                    if (ndata.Length >= 8)
                    {
                        DateTime dt = new DateTime();
                        // Field 4 holds the item's date as eight digits. An empty field or any
                        // other length falls back to today's date.
                        if (ndata[4] != "")
                        {
                            if (ndata[4].Length == 8)
                            {
                                int day, month, year;
                                // The first four digits (held in day) go in as the year, the next
                                // two as the month and the last two (held in year) as the day,
                                // matching the DateTime(year, month, day) parameter order.
                                bool rday = Int32.TryParse(ndata[4].Substring(0, 4), out day);
                                bool rmonth = Int32.TryParse(ndata[4].Substring(4, 2), out month);
                                bool ryear = Int32.TryParse(ndata[4].Substring(6, 2), out year);
                                // Non-digit text falls back to today, like an empty or
                                // wrong-length field.
                                if (rday && rmonth && ryear) dt = new DateTime(day, month, year);
                                else dt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                            }
                            else dt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                        }
                        else dt = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                        // Field 7 is a comma-separated list of tags. Each tag that matches a case
                        // below adds the line to that tab's grid, and unknown tags are ignored, so
                        // a line with two matching tags appears in two grids.
                        string[] splitbuzz = ndata[7].Split(',');
                        // Every valid line goes into the all-news grid, whatever its tags.
                        LoadingData(dgvNews, ndata, dt, "ALLBSEENGLISHNEWS", imgLoadingAll);
                        for (int buzzcnt = 0; buzzcnt < splitbuzz.Length; buzzcnt++)
                        {
                            switch (splitbuzz[buzzcnt])
                            {
                                case "ALLBSEENGLISHNEWS":
                                    LoadingData(dgvcomNews, ndata, dt, "ALLBSEENGLISHNEWS", imgLoadingCompNews);
                                    continue;
                                case "ALLFINANCEMARKETEXCHTECHNICAL":
                                    LoadingData(dgvtechanalysis, ndata, dt, "ALLFINANCEMARKETEXCHTECHNICAL", imgloadingtechNews);
                                    continue;
                                case "FINANCEHEADLINESNEWS":
                                    LoadingData(dgvheadlines, ndata, dt, "FINANCEHEADLINESNEWS", imgloadingheadlines);
                                    continue;
                                case "FINANCEDECIDEINDIANMARKETTALK":
                                    LoadingData(dgvindianmarkettalk, ndata, dt, "FINANCEDECIDEINDIANMARKETTALK", imgloadingindianmarkettalk);
                                    continue;
                                case "ALLBSEINDIANMARKETTALKGLOBALCOMMENTSENG":
                                    LoadingData(dgvindiamorning, ndata, dt, "ALLBSEINDIANMARKETTALKGLOBALCOMMENTSENG", imgloadingindiamorning);
                                    continue;
                                case "FINANCEINDMARKETINDIAECONOMIC":
                                    LoadingData(dgvtopeconomic, ndata, dt, "FINANCEINDMARKETINDIAECONOMIC", imgloadingtopeconomic);
                                    continue;
                                case "BSEINSTITUTIONALCORPORATENEWS":
                                    LoadingData(dgvBSEpress, ndata, dt, "BSEINSTITUTIONALCORPORATENEWS", imgloadingbse);
                                    continue;
                                case "FINANCEINDMARKETINDIAECONOMICENG":
                                    LoadingData(dgvindiaeconomic, ndata, dt, "FINANCEINDMARKETINDIAECONOMICENG", imgloadingindiaeconomic);
                                    continue;
                                // Both closing-comment tags go to one grid whose link column is
                                // named FINANCEINDMARKETINDIAECONOMIC, the same name its click
                                // handler reads back.
                                case "FINANCEINDMARKETCLOSINGCOMMENTS":
                                case "FINANCEINDMARKETCLOSINGCOMMENTSENG":
                                    LoadingData(dgvclocingmarketcomments, ndata, dt, "FINANCEINDMARKETINDIAECONOMIC", imgloadingclosingmarketcomments);
                                    continue;
                                default:
                                    continue;
                            }
                        }
                    }
                }
                newscount = news.Count;
            }
            catch (Exception Ex)
            {
                AppLogs.Logs.Write(Ex, "DowJonesNews:Function:UpdateNews");
            }
        }
        /// <summary>
        /// Inserts the line as a new first row, so the newest item is always on top. The first cell
        /// gets the date as dd-MMM-yyyy, a newline and field 5, the second stays empty, and the
        /// third gets field 2 trimmed. Field 1 is then written into the column named by link, where
        /// ContentSelection later reads the number it passes to DowJonesNewsReq.DetailedNews. A
        /// link name that is not a column of dgv throws, and the exception is only logged.
        /// </summary>
        private void LoadingData(DataGridView dgv, String[] ndata, DateTime dt, String link, PictureBox img)
        {
            try
            {
                DataGridViewRowCollection dgvrows = dgv.Rows;
                int r = 0;
                dgvrows.Insert(r, String.Concat(dt.ToString("dd-MMM-yyyy"), "\n", ndata[5]), "", ndata[2].Trim());
                dgv.Rows[0].Cells[link].Value = ndata[1];
                DataGridViewCellStyle font = new DataGridViewCellStyle();
                font.Font = new Font("Arial", 7, FontStyle.Bold);
                font.Alignment = DataGridViewContentAlignment.BottomLeft;
                dgv.Rows[0].Cells[link].Style = font;
                // Once a grid holds a row, its loading image is hidden and the grid is shown.
                img.Visible = false;
                dgv.Visible = true;
                dgv.Focus();
            }
            catch (Exception Ex)
            {
                AppLogs.Logs.Write(Ex, "DowJonesNews:Function:LoadData");
            }
        }
        /// <summary>
        /// Shows or hides the loading image of the selected tab only, chosen by its index 0 to 9.
        /// Any other index changes nothing.
        /// </summary>
        public void LoadImg(bool img)
        {
            int curseg = tabControl1.SelectedIndex;
            switch (curseg)
            {
                case 0: imgLoadingAll.Visible = img; break;
                case 1: imgLoadingCompNews.Visible = img; break;
                case 2: imgloadingtechNews.Visible = img; break;
                case 3: imgloadingheadlines.Visible = img; break;
                case 4: imgloadingindianmarkettalk.Visible = img; break;
                case 5: imgloadingindiamorning.Visible = img; break;
                case 6: imgloadingtopeconomic.Visible = img; break;
                case 7: imgloadingbse.Visible = img; break;
                case 8: imgloadingindiaeconomic.Visible = img; break;
                case 9: imgloadingclosingmarketcomments.Visible = img; break;
            }
        }
        /// <summary>
        /// Stops the timer before the handle is destroyed, so no further tick calls UpdateNews on
        /// this control.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            timer1.Enabled = false;
            base.OnHandleDestroyed(e);
        }
        /// <summary>
        /// The click handlers differ only in the grid, detail text box, link column name and
        /// loading image they pass to ContentSelection.
        /// </summary>
        private void dgvNews_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            ContentSelection(e, dgvNews, txtDtlNewsAll, "ALLBSEENGLISHNEWS", imgLoadingAll);
        }
        private void dgvcomNews_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            ContentSelection(e, dgvcomNews, txtDtlNewsCompNews, "ALLBSEENGLISHNEWS", imgLoadingCompNews);
        }
        private void dgvtechanalysis_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            ContentSelection(e, dgvtechanalysis, txtDtlNewstechNews, "ALLFINANCEMARKETEXCHTECHNICAL", imgloadingtechNews);
        }
        private void dgvheadlines_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            ContentSelection(e, dgvheadlines, txtDtlNewsheadlines, "FINANCEHEADLINESNEWS", imgloadingheadlines);
        }
        private void dgvindianmarkettalk_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            ContentSelection(e, dgvindianmarkettalk, txtDtlNewsindianmarkettalk, "FINANCEDECIDEINDIANMARKETTALK", imgloadingindianmarkettalk);
        }
        private void dgvindiamorning_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            ContentSelection(e, dgvindiamorning, txtDtlNewsindiamorning, "ALLBSEINDIANMARKETTALKGLOBALCOMMENTSENG", imgloadingindiamorning);
        }
        private void dgvtopeconomic_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            ContentSelection(e, dgvtopeconomic, txtDtlNewstopeconomic, "FINANCEINDMARKETINDIAECONOMIC", imgloadingtopeconomic);
        }
        private void dgvBSEpress_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            ContentSelection(e, dgvBSEpress, txtDtlNewsbse, "BSEINSTITUTIONALCORPORATENEWS", imgloadingbse);
        }
        private void dgvindiaeconomic_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            ContentSelection(e, dgvindiaeconomic, txtDtlNewsindiaeconomic, "FINANCEINDMARKETINDIAECONOMICENG", imgloadingindiaeconomic);
        }
        private void dgvclocingmarketcomments_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            ContentSelection(e, dgvclocingmarketcomments, txtDtlNewsclosingmarketcomments, "FINANCEINDMARKETINDIAECONOMIC", imgloadingclosingmarketcomments);
        }
        /// <summary>
        /// Acts only on clicks in a link column and not on the header row (RowIndex -1). The grid
        /// is disabled and the text box hidden while the detail loads. The catch restores both, so
        /// a failed request does not leave the grid locked.
        /// </summary>
        private void ContentSelection(DataGridViewCellEventArgs e, DataGridView dg, TextBox txt, String col, PictureBox img)
        {
            try
            {
                if (dg.Columns[e.ColumnIndex] as DataGridViewLinkColumn != null)
                    if (e.RowIndex != -1)
                    {
                        // The column named col holds the news number that LoadingData wrote from
                        // field 1.
                        object l = dg.Rows[e.RowIndex].Cells[col].Value;
                        dg.Enabled = false;
                        txt.Visible = false;
                        this.Cursor = Cursors.WaitCursor;
                        LoadImg(true);
                        // Refresh paints the wait cursor and loading image now, because
                        // DetailedNews runs on this thread and may block on a download.
                        this.Refresh();
                        txt.Text = "";
                        // The third cell holds field 2 of the news line. When it is empty, the
                        // terms-of-use text is shown instead of fetching any detail.
                        String Link = dg.Rows[e.RowIndex].Cells[2].Value.ToString();
                        if (!Link.Equals(""))
                        {
                            String DetailedNews = DowJonesNewsReq.DetailedNews(l.ToString()).Trim();
                            // && binds tighter than ||, so this reads (not the refusal message and
                            // not empty) or empty. Because the text is already trimmed, any reply
                            // except the membership-refusal message is shown, and that message
                            // leaves the box blank.
                            if (!DetailedNews.Equals("You are not a Member of Dow Jones News") && !DetailedNews.Equals("") || DetailedNews.Trim().Equals("")) txt.Text = DetailedNews;
                        }
                        else
                        {
                            txt.Text = "Dow Jones Terms of Use\nBy accessing and/or using this web site, you acknowledge and agree to:\n1)Abide by all copyright notices, restrictions, limitations and other message in any text or graphics files which make up his Dow Jones service;\n2)Comply with all U.S. and other applicable laws and regulations pertaining to such Dow Jones information;\n3)Refrain from communicating any Dow Jones Information to any third party or third parties without the express written permission of your company;\n4)Rely upon your own judgement in making investment and other decisions that you make based in whole or in part on such Dow Jones information";
                        }
                        // Undoes the setup steps above, then moves the caret to the start so the
                        // text shows from its first line.
                        LoadImg(false);
                        this.Cursor = Cursors.Default;
                        dg.Enabled = true;
                        txt.Visible = true;
                        txt.Focus();
                        txt.Select(0, 0);
                    }
            }
            catch (Exception Exedit)
            {
                AppLogs.Logs.Write(Exedit, "DowJonesNews:Function:FormCellContentClick");
                LoadImg(false);
                this.Cursor = Cursors.Default;
                dg.Enabled = true;
                txt.Visible = true;
            }
        }
    }
}
