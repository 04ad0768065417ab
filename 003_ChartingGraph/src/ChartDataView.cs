/*
 * Shows an array of SymbolData bars in a six-column table and can export them to a file. The
 * constructor builds the columns, sets the table's row count to the array length and hooks
 * PaintCell, so GetData produces cell text on demand rather than storing it. A toolbar button runs
 * OnCopyExcel, which writes a header line and one line per bar to a file the user picks. The array
 * and the table share row indexes, so row r shows symd[r].
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Charting.ChartData;
using Core;
using Core.Table;

using Linq = System.Linq.Enumerable;
using Strings;

namespace Charting.Graph
{
    public class ChartDataView : WndFrame
    {
        private const bool disableItems = false;
        /// <summary>
        /// Bars shown by the table, one per row; null when the constructor received a null array.
        /// </summary>
        private readonly SymbolData[] symd;
        /// <summary>
        /// Decimal count appended to the numeric format in GetData.
        /// </summary>
        private readonly int scalePrec;
        private readonly TableColumn[] col;

        private readonly TableManager tm;
        private readonly Table tbl;

        public ChartDataView(SymbolData[] symd, int sp)
        {
            // col is assigned even when symd is null, because it comes before the early return.
            col = new[]
                      {
                          new TableColumn(ServerLoader.QuoteMenuItem(26386), 140, 0, true, false),
                          new TableColumn(ServerLoader.QuoteMenuItem(446), 65, 1, true, true),
                          new TableColumn(ServerLoader.QuoteMenuItem(517), 65, 2, true, true),
                          new TableColumn(ServerLoader.QuoteMenuItem(494), 65, 3, true, true),
                          new TableColumn(ServerLoader.QuoteMenuItem(26417), 65, 4, true, true),
                          new TableColumn(ServerLoader.QuoteMenuItem(26444), 65, 5, true, true)
                      };

            // With a null array the constructor stops here: no table, grid or toolbar is created,
            // and tm, tbl and symd stay null.
            if (symd == null) return;

            this.scalePrec = sp;

            tm = TableManagers.Get();
            tm.ItemsFont = new Font(ServerLoader.QuoteMenuItem(1), 10, FontStyle.Bold);
            tbl = new Table(tm, col);

            this.symd = symd;

            // The row count matches the array length, which keeps every row index passed to
            // GetData inside symd.
            tbl.RowCount = symd.Length;
            tbl.PaintCell += tbl_PaintCell;

            AddTableControl(tbl.Grid);

            AddToolBarItems(MkToolBar());
            ToolBarVisible = true;
        }

        private ToolStripItem[] MkToolBar()
        {
            var items = new List<ToolStripItem>();

            var cpy = new CToolButton(ServerLoader.QuoteMenuItem(26263), ServerLoader.QuoteMenuItem(26263), null);
            cpy.Click += OnCopyExcel;

            items.Add(cpy);

            return items.ToArray();
        }

        private void OnCopyExcel(object sender, EventArgs e)
        {
            // Export stops silently unless FeatureMaster accepts this feature key.
            if (!FeatureMaster.Accepted(ServerLoader.QuoteMenuItem(26263))) return;

            var file = new SaveFileDialog() { CheckFileExists = false, Filter = ServerLoader.QuoteMenuItem(26286) };

            if (file.ShowDialog() != DialogResult.OK) return;

            var dir = file.FileName;

            if (dir.Trim() == "") return;

            var hdr = "";
            var data = "";

            // Each column header is followed by the separator, so the header line ends with a
            // trailing separator before the row terminator added below.
            hdr = Linq.Aggregate(col, hdr, (current, t) => current + (Strings.Strings.Get(t.ID) + ServerLoader.QuoteMenuItem(948)));
            // Each bar becomes date, open, low, high, close and volume, joined by the same
            // separator and ended by the row terminator. The values use their default string
            // conversion, not the on-screen format. An empty array leaves only the header.
            data = Linq.Aggregate(symd, data,
                (current, t) =>
                current +
                (t.DateTime + ServerLoader.QuoteMenuItem(948) + t.Open + ServerLoader.QuoteMenuItem(948) + t.Low + ServerLoader.QuoteMenuItem(948) + t.High + ServerLoader.QuoteMenuItem(948) + t.Close + ServerLoader.QuoteMenuItem(948) +
                 t.Vol + ServerLoader.QuoteMenuItem(1994)));

            var sv = hdr + ServerLoader.QuoteMenuItem(1994) + data;

            try
            {
                // FileMode.Create overwrites an existing file. Any failure while opening or
                // writing is caught below and shown in a message box.
                var fs = new System.IO.FileStream(dir, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);

                // Text is written as UTF-16.
                using (var sw = new System.IO.StreamWriter(fs, System.Text.Encoding.Unicode))
                    sw.Write(sv);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private string GetData(int r, string c)
        {
            // r is not range-checked here; it relies on the table's row count matching
            // symd.Length.
            var s = symd[r];

            var d = "";

            // The format is the looked-up prefix followed by scalePrec, so a precision of 4
            // appends "4".
            var fmt = ServerLoader.QuoteMenuItem(26383) + scalePrec;

            // These keys match the first argument of each TableColumn built in the constructor,
            // and a key not listed yields an empty cell. Volume uses its own format, independent
            // of scalePrec.
            if (c == ServerLoader.QuoteMenuItem(26386))
                d = s.DateTime.ToString(ServerLoader.QuoteMenuItem(26469));
            else if (c == ServerLoader.QuoteMenuItem(446))
                d = s.Open.ToString(fmt);
            else if (c == ServerLoader.QuoteMenuItem(517))
                d = s.Low.ToString(fmt);
            else if (c == ServerLoader.QuoteMenuItem(494))
                d = s.High.ToString(fmt);
            else if (c == ServerLoader.QuoteMenuItem(26417))
                d = s.Close.ToString(fmt);
            else if (c == ServerLoader.QuoteMenuItem(26444))
                d = s.Vol.ToString(ServerLoader.QuoteMenuItem(26502));

            return d;
        }

        private void tbl_PaintCell(PaintCellArgs e)
        {
            // Skips paint requests when there are no rows.
            if (tbl.RowCount == 0) return;

            var r = e.Row;
            var c = e.ID;

            e.CellValue = GetData(r, c);
        }
    }
}
