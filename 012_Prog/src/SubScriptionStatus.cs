/*
 * Lists the exchanges in the logged-in user's subscription in a four-column table inside a
 * fixed-size dialog that closes on Escape. The constructor fills the status-code map and creates
 * the table on the panel. It then parses LoginManager.Exchanges into Market rows and sets the row
 * count to match. Each cell's text comes from tbl_PaintCell, which looks up that row's Market and
 * formats the column, decoding the expiry date and the status code on the way. The steps must run
 * in this order, because parsing sets the row count on the table created just before it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Core;
using Core.Table;
using AppLogs;

namespace Prog
{
    /// <summary>
    /// Shows the Exchange Subscription Status based on the login users subscription
    /// </summary>
    public class SubScriptionStatus : WSForm
    {
        /// <summary>
        /// Win32 message number for a key being released, so the Escape check acts on release
        /// rather than on press.
        /// </summary>
        const int WM_KEYUP = 0x101;
        /// <summary>
        /// Parsed rows in the order of LoginManager.Exchanges; a table row index is an index into
        /// this list.
        /// </summary>
        readonly List<Market> info = new List<Market>();
        /// <summary>
        /// Maps status codes from the subscription data to display text; codes not in the map paint
        /// as an empty cell.
        /// </summary>
        readonly Dictionary<string, string> status = new Dictionary<string, string>();
        /// <summary>
        /// Scratch reference reused by every paint call; it holds whichever row was painted last.
        /// </summary>
        Market m;

        /// <summary>
        /// Column IDs here are the strings tbl_PaintCell compares against, so renaming one means
        /// changing both.
        /// </summary>
        readonly TableColumn[] col = new TableColumn[]{ new TableColumn("Country", 100, 0, true, false),
                                               new TableColumn("Expiry_Date", 80, 1, true, false),
                                               new TableColumn("Status", 100, 2, true, false),
                                                new TableColumn("Derivative_Segments", 120, 3, true, false) };
        Table tbl;
        TableManager tm;

        private IContainer components;
        private CPanel panel1;

        /// <summary>
        /// Initializes a new instance of the <see cref="SubScriptionStatus"/> class.
        /// </summary>
        public SubScriptionStatus()
        {
            // Creates panel1, which InitTable needs before it can host the grid.
            InitializeComponent();
            AddDictionary();
            InitTable();
            // Runs last because it sets RowCount on the table that InitTable made.
            GetInformation();
        }

        /// <summary>
        /// Processes the message to close this form on ESC
        /// </summary>
        /// <param name="m">message object</param>
        /// <returns>bool</returns>
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            if (m.Msg == WM_KEYUP)
            {
                int key = m.WParam.ToInt32();
                // 27 is the Escape virtual-key code carried in WParam; the message is still passed
                // to the base handler after Close.
                if (key == 27) Close();
            }

            return base.ProcessKeyPreview(ref m);
        }

        /// <summary>
        /// Adds the dictionary.
        /// </summary>
        private void AddDictionary()
        {
            status.Add("0", "Inactive");
            status.Add("1", "Activated");
            status.Add("2", "Deactivated");
        }

        /// <summary>
        /// Initializes the table.
        /// </summary>
        private void InitTable()
        {
            // Table settings are looked up by the class name.
            tm = TableManagers.Get(GetType().Name);
            tbl = new Table(tm, col);
            panel1.Controls.Add(tbl.Grid);
            tbl.PaintCell += new Table.OnPaintCell(this.tbl_PaintCell);
        }

        private void tbl_PaintCell(PaintCellArgs e)
        {
            if (info == null || status == null) return;

            string value = "";
            // Row indexes stay within info because GetInformation sets RowCount to info.Count.
            m = info[e.Row];

            if (e.ID == "Country")
            {
                value = m.exchange;
            }

            else if (e.ID == "Expiry_Date")
            {
                // The stored expiry is eight characters of year, month and day, and it is shown as
                // day-month-year.
                DateTime dt = GetTime(m.expiryDate);
                value = dt.ToString("dd-MM-yyyy");
            }

            else if (e.ID == "Status")
            {
                // An unknown code, for example "5", gives an empty cell instead of a
                // KeyNotFoundException from the indexer.
                if (status.ContainsKey(m.status))
                {
                    value = status[m.status];
                }

                else
                {
                    value = "";
                }
            }

            else if (e.ID == "Derivative_Segments")
            {
                value = m.segment;
            }

            e.CellValue = value;
        }

        /// <summary>
        /// Gets the information for the form.
        /// </summary>
        private void GetInformation()
        {
            try
            {
                string[] exchanges = LoginManager.Exchanges;

                if (exchanges == null)
                    return;

                for (int i = 0; i < exchanges.Length; i++)
                {
                    // Each entry is comma-separated and needs at least six fields. Fields 1 to 3
                    // go to the Market constructor, and fields 4 onward hold segment flags.
                    string[] entries = exchanges[i].Split(',');

                    if (entries != null && entries.Length >= 6)
                    {
                        int pp;
                        int dr;
                        int cd;

                        // The seventh field is optional, and when it is absent its flag counts as
                        // 0. A field that fails TryParse also yields 0, which reads as off.
                        if (entries.Length > 6)
                        {
                            Int32.TryParse(entries[4].Trim(), out pp);
                            Int32.TryParse(entries[5].Trim(), out dr);
                            Int32.TryParse(entries[6].Trim(), out cd);
                        }

                        else
                        {
                            Int32.TryParse(entries[4].Trim(), out pp);
                            Int32.TryParse(entries[5].Trim(), out dr);
                            cd = 0;
                        }

                        string drSegs = "";

                        // Each flag equal to 1 appends a segment code in a fixed order; for
                        // example pp=1, dr=1, cd=0 gives "CD,FO".
                        if (pp == 1)
                        {
                            drSegs = "CD";
                        }

                        if (dr == 1)
                        {
                            drSegs = String.Concat(drSegs, ",", "FO");
                        }

                        if (cd == 1)
                        {
                            drSegs = String.Concat(drSegs, ",", "ID");
                        }

                        info.Add(new Market(entries[1], entries[2], entries[3], drSegs));
                    }
                }

                // Sizes the table to the parsed rows, so an empty list gives zero rows. A null
                // list returns before this line and leaves RowCount untouched.
                tbl.RowCount = info.Count;
            }
            catch (Exception ex)
            {
                // Failures are logged rather than raised, so the constructor still completes and
                // the form opens.
                Logs.Write(ex);
            }
        }

        /// <summary>
        /// Gets the time.
        /// </summary>
        /// <param name="sdate">The sdate.</param>
        /// <returns>date time</returns>
        private DateTime GetTime(string sdate)
        {
            // Expects at least eight characters laid out as a four-digit year, a two-digit month
            // and a two-digit day. A shorter string makes Substring throw, and a part that does
            // not parse becomes 0, which the DateTime constructor rejects.
            int yr;
            Int32.TryParse(sdate.Substring(0, 4), out yr);

            int mn;
            Int32.TryParse(sdate.Substring(4, 2), out mn);

            int day;
            Int32.TryParse(sdate.Substring(6, 2), out day);

            DateTime dt = new DateTime(yr, mn, day);
            return dt;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            panel1 = new CPanel();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(392, 58);
            panel1.TabIndex = 0;
            // 
            // SubScriptionStatus
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(392, 58);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SubScriptionStatus";
            Text = "Subscription Status";
            ResumeLayout(false);
        }
    }
}
