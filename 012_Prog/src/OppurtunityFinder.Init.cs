/*
 * Sets up a window that scans market data: it labels the controls, fills the exchange, criteria
 * and sort lists, and adds an Excel export button. It then builds a grid over `col` and wires its
 * double-click, selection and paint events. Last, it defines typed columns on `_dtSymbolData` and
 * passes that table to `Conn.GetSecurityInfo`. Row selection copies the chosen row into detail
 * labels and shares its token with the context menu, the grid, `LoginManager` and `EventManager`.
 * Export writes `_allrow` as comma-separated UTF-16 text.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AppLogs;
using Core;
using Core.Table;
using DradeVel;

namespace Prog
{
    public partial class OppurtunityFinder : WndFrame
    {
        /// <summary>
        /// The order matters: `InitializeComponent` must run first because every later step touches
        /// its controls. `GetInitialMarketData` runs last, so the grid and its handlers already
        /// exist when the data request is made.
        /// </summary>
        private void Init()
        {
            InitializeComponent();

            InitCaptions();
            PopulateExchange();
            InitComboBoxTexts();
            LoadXl();

            // The table manager is looked up by the runtime type name, so a subclass gets its own
            // entry.
            tm = TableManagers.Get(GetType().Name);
            tbl = new Table(tm, col) { IsDragDropEnable = true };

            pnlTable.Controls.Add(tbl.Grid);
            // The grid starts with no rows.
            tbl.RowCount = 0;
            tbl.FillLastColumn = false;

            CaptionText = Strings.Strings.Get(2174);
            tbl.DoubleClick += tbl_DoubleClick;
            tbl.RowSelectionChanged += tbl_RowSelectionChanged;
            tbl.PaintCell += tbl_PaintCell;

            tbl.ContextMenuStripRow = _cMenuSym.MkMenu();

            GetInitialMarketData();
        }

        private void InitCaptions()
        {
            Text = Strings.Strings.Get(2174);
            lblFrom.Text = Strings.Strings.Get(38748);
            lblTo.Text = Strings.Strings.Get(38757);
            btnScan.Text = Strings.Strings.Get(38762);

            rboAnd.Text = Strings.Strings.Get(38466);
            rboOr.Text = Strings.Strings.Get(38448);

            rboAnd1.Text = Strings.Strings.Get(38466);
            rboOr1.Text = Strings.Strings.Get(38448);

            lblSymbol.Text = Strings.Strings.Get(38777);
            lblOpen.Text = Strings.Strings.Get(38790);
            lblHigh.Text = Strings.Strings.Get(38799);
            lblLow.Text = Strings.Strings.Get(38808);
            lblClose.Text = Strings.Strings.Get(37713);
        }

        private void PopulateExchange()
        {
            cboExchange.Items.Clear();
            cboExchange.Enabled = false;

            // Only entitlements above `UserDiamond` list broker markets and enable the box. For
            // any other user the box stays disabled and holds only the entry added below.
            if (LoginManager.Entitlement > FeatureMaster.UserDiamond)
            {
                // Item i is the name for `GetBrokerMktID(i)`, so list order follows the broker
                // market index.
                for (var i = 0; i < UC.GetBrokerMktCount(); i++)
                    cboExchange.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(i)));
                cboExchange.Enabled = true;
            }

            // This entry is always appended last. With three broker markets it sits at index 3;
            // for a lower entitlement it is at index 0.
            int id = cboExchange.Items.Add(Strings.Strings.Get(1992));
        }

        private void InitComboBoxTexts()
        {
            cboR1.Items.Clear();
            cboR2.Items.Clear();
            cboR3.Items.Clear();
            cboOrderByValue.Items.Clear();

            // All three criteria boxes get the same list, so one index means the same item in
            // each.
            foreach (var element in _comboitems)
            {
                cboR1.Items.Add(Strings.Strings.Get(element));
                cboR2.Items.Add(Strings.Strings.Get(element));
                cboR3.Items.Add(Strings.Strings.Get(element));
            }

            foreach (var element in _comboitems1)
            {
                int id = cboOrderByValue.Items.Add(Strings.Strings.Get(element));
            }

            cboOrderByType.Items.Clear();

            int id1 = cboOrderByType.Items.Add("Ascending");
            int id2 = cboOrderByType.Items.Add("Descending");

            // These defaults need at least six entries in `_comboitems`, and the line below needs
            // three in `_comboitems1`. With fewer entries, setting `SelectedIndex` throws
            // `ArgumentOutOfRangeException`.
            cboR1.SelectedIndex = 2;
            cboR2.SelectedIndex = 3;
            cboR3.SelectedIndex = 5;
            cboOrderByValue.SelectedIndex = 2;
            // Index 0 is "Ascending", the first item added above.
            cboOrderByType.SelectedIndex = 0;
        }

        private void LoadXl()
        {
            // Builds a hidden-grip toolbar with one button that runs `OnCopyExcel` and places it
            // in `pnlImage`.
            var barRMButtons = new ToolStrip();
            var btnExcel = new ToolStripButton(Images.Images.Get("EXCEL"))
            {
                Text = Strings.Strings.Get("EXCEL")
            };

            btnExcel.Click += OnCopyExcel;

            barRMButtons.Items.Add(btnExcel);
            barRMButtons.GripStyle = ToolStripGripStyle.Hidden;
            barRMButtons.BackColor = System.Drawing.Color.Gainsboro;

            pnlImage.Controls.Add(barRMButtons);
        }

        private void OnCopyExcel(object sender, EventArgs e)
        {
            // Export stops silently when the EXCEL feature is not accepted. No dialog is shown in
            // that case.
            if (FeatureMaster.Accepted("EXCEL") == false)
                return;

            var saveFileDialog1 = new SaveFileDialog { CheckPathExists = true, Filter = Strings.Strings.Get(24818) };
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                return;

            var fileName = saveFileDialog1.FileName;
            if (!string.IsNullOrWhiteSpace(fileName))
            {
                var recBuilder = new StringBuilder();
                // The fold starts from an empty string and adds a comma after each caption, like
                // the data lines, e.g. columns A and B give "A,B,".
                var header = col.Aggregate("", (x, y) => x + y.Caption + ",");

                // With no rows the method returns before any file is opened, so picking a file
                // creates nothing.
                if (_allrow == null || _allrow.Length == 0)
                {
                    return;
                }

                for (var row = 0; row < _allrow.Length; row++)
                {
                    for (var column = 0; column < col.Length; column++)
                    {
                        var t = col[column].ID;
                        // Only columns whose ID matches one of these strings are re-formatted as
                        // numbers. Every other column is written through its default string
                        // conversion.
                        if (t == Strings.Strings.Get(8837) || t == Strings.Strings.Get(9378) ||
                            t == Strings.Strings.Get(8869) || t == Strings.Strings.Get(28337) ||
                            t == Strings.Strings.Get(28414) || t == Strings.Strings.Get(28385) ||
                            t == Strings.Strings.Get(28658) || t == Strings.Strings.Get(9103) ||
                            t == Strings.Strings.Get(9174) || t == Strings.Strings.Get(28535) ||
                            t == Strings.Strings.Get(8991) || t == Strings.Strings.Get(8686) ||
                            t == Strings.Strings.Get(38822) || t == Strings.Strings.Get(38853) ||
                            t == Strings.Strings.Get(38870) || t == Strings.Strings.Get(38899) ||
                            t == Strings.Strings.Get(38914))
                        {
                            var series = 0.0;
                            // When parsing fails, `TryParse` leaves `series` at 0, so the cell is
                            // written as 0 in the format below.
                            var parsed = double.TryParse(_allrow[row][col[column].ID].ToString(), out series);
                            // The number is formatted with a format string from the string table,
                            // then every occurrence of another string-table text is removed before
                            // the separating comma.
                            recBuilder.Append(series.ToString(Strings.Strings.Get(7016))
                                                    .Replace(Strings.Strings.Get(15834), "") + ",");
                        }
                        else
                        {
                            recBuilder.Append(_allrow[row][col[column].ID] + ",");
                        }
                    }
                    // Each data line ends with a trailing comma and a newline, matching the
                    // header.
                    recBuilder.Append(Environment.NewLine);
                }
                var final = string.Concat(header, Environment.NewLine, recBuilder);
                try
                {
                    // `FileMode.Create` overwrites an existing file. `Encoding.Unicode` writes
                    // UTF-16 little-endian with a byte-order mark.
                    using (var fs = File.Open(fileName, FileMode.Create, FileAccess.ReadWrite))
                    {
                        using (var sw = new StreamWriter(fs, Encoding.Unicode))
                        {
                            sw.Write(final);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures are only logged; the user gets no message, and a partly written
                    // file may remain.
                    Logs.Write(ex, "Exception in OnCopyExcel");
                }
            }
        }

        #region Data retrieval

        /// <summary>
        /// The columns must exist before the table is handed to `Conn.GetSecurityInfo`.
        /// </summary>
        private void GetInitialMarketData()
        {
            // create column for data
            CreateTableStruct();

            Conn.GetSecurityInfo(_dtSymbolData);
        }

        /// <summary>
        /// Untyped columns default to string; the others are typed `float`, `double` or `int`.
        /// Column names come from the string table, and adding an existing name throws
        /// `DuplicateNameException`, so this can run only once per table.
        /// </summary>
        private void CreateTableStruct()
        {
            var columnSCRIP        = _dtSymbolData.Columns.Add(Strings.Strings.Get(39010));
            var columnPriceType    = _dtSymbolData.Columns.Add(Strings.Strings.Get(8753));
            var columnExchange     = _dtSymbolData.Columns.Add(Strings.Strings.Get(39021));
            var columnToken        = _dtSymbolData.Columns.Add(Strings.Strings.Get(7514));
            var columnLast         = _dtSymbolData.Columns.Add(Strings.Strings.Get(8837), typeof(float));
            var columnNetChange    = _dtSymbolData.Columns.Add(Strings.Strings.Get(9378), typeof(float));
            var columnPerChange    = _dtSymbolData.Columns.Add(Strings.Strings.Get(8869), typeof(float));
            var columnOpen         = _dtSymbolData.Columns.Add(Strings.Strings.Get(22707), typeof(float));
            var columnHigh         = _dtSymbolData.Columns.Add(Strings.Strings.Get(22746), typeof(float));
            var columnLow          = _dtSymbolData.Columns.Add(Strings.Strings.Get(22869), typeof(float));
            var columnClose        = _dtSymbolData.Columns.Add(Strings.Strings.Get(37557), typeof(float));
            var columnTurnover     = _dtSymbolData.Columns.Add(Strings.Strings.Get(39040), typeof(double));
            var columnChartHigh    = _dtSymbolData.Columns.Add(Strings.Strings.Get(28414), typeof(double));
            var columnChartLow     = _dtSymbolData.Columns.Add(Strings.Strings.Get(28337), typeof(double));
            var columnChartClose   = _dtSymbolData.Columns.Add(Strings.Strings.Get(28385), typeof(double));
            var columnVWAPrice     = _dtSymbolData.Columns.Add(Strings.Strings.Get(9103), typeof(float));
            var columnVWAChange    = _dtSymbolData.Columns.Add(Strings.Strings.Get(9174), typeof(double));
            var columnClosePrice   = _dtSymbolData.Columns.Add(Strings.Strings.Get(28658), typeof(double));
            var columnPriceChanged = _dtSymbolData.Columns.Add(Strings.Strings.Get(28535), typeof(double));
            var columnPriceChangedV= _dtSymbolData.Columns.Add(Strings.Strings.Get(39071), typeof(double));
            var columnVolume       = _dtSymbolData.Columns.Add(Strings.Strings.Get(9649), typeof(int));
            var columnBuyPrice     = _dtSymbolData.Columns.Add(Strings.Strings.Get(38822), typeof(float));
            var columnBuyPriceS    = _dtSymbolData.Columns.Add(Strings.Strings.Get(38853));
            var columnMarketType   = _dtSymbolData.Columns.Add(Strings.Strings.Get(38870), typeof(float));
            var columnLot          = _dtSymbolData.Columns.Add(Strings.Strings.Get(38899));
            var columnLTT          = _dtSymbolData.Columns.Add(Strings.Strings.Get(38914), typeof(double));
        }

        #endregion //Data retrieval

        #region Events

        private void tbl_DoubleClick(int rowIndex)
        {
            // Ignores indexes outside `_allrow`, such as a negative index or a stale one after the
            // rows change.
            if (rowIndex < 0 || _allrow == null || _allrow.Length <= rowIndex)
                return;

            int token;
            // If the "TOKEN" field does not parse, `token` is 0, and 0 is still passed to the
            // menu.
            var exist = int.TryParse(_allrow[rowIndex]["TOKEN"].ToString(), out token);
            _cMenuSym.DoubleClickEvent(token);
        }

        private void tbl_RowSelectionChanged(int rowIndex)
        {
            // Nothing updates until an exchange is selected and the index falls within `_allrow`.
            if (cboExchange.SelectedItem == null || rowIndex < 0 || _allrow == null ||
                _allrow.Length < 1 || _allrow.Length <= rowIndex)
                return;
            // These field names are fixed literals, unlike most lookups here, which go through the
            // string table.
            lblSymbolD.Text = Convert.ToString(_allrow[rowIndex]["Security ID"]);
            lblOpenD.Text = Convert.ToString(_allrow[rowIndex]["Open"]);
            lblHighD.Text = Convert.ToString(_allrow[rowIndex]["High"]);
            lblLowD.Text = Convert.ToString(_allrow[rowIndex]["Low"]);
            lblCloseD.Text = Convert.ToString(_allrow[rowIndex]["Close"]);

            int token;
            // The token is read from the column named by string 9649. A failed parse gives 0, and
            // 0 is still shared.
            var exist = int.TryParse(_allrow[rowIndex][Strings.Strings.Get(9649)].ToString(), out token);
            // The same token is stored in the menu, the grid and `LoginManager`, so all three
            // refer to the selected row.
            _cMenuSym.selectedToken = token;
            tbl.selectedToken = token;

            LoginManager.LastTokenSelected = token;
            // The workspace channel is notified only when `workspace` is not an empty string.
            if (workspace != "")
                EventManager.Invoke(workspace, token);

            // The second event, named by string 7548, is raised on every valid selection.
            EventManager.Invoke(Strings.Strings.Get(7548), token);
        }

        #endregion //Events
    }
}
