/*
 * Exports a user-chosen set of table rows and columns as tab-separated text, either live to a
 * spreadsheet through a DDE channel plus a gateway transfer, or to a text file picked in a save
 * dialog. Both methods first ask ItemsChooser for symbol ids and column indexes and stop if either
 * comes back null. Each then builds one header line of display names from Strings.Get and one line
 * per symbol. Cell values come from index or symbol data, scanner returns, end-of-day low and
 * high, ISIN and lot type, chosen by column id. Neither method keeps state between calls, and
 * errors in the final transfer or write are logged rather than thrown.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using AppLogs;
using Core;
using ExData;
using Charting.Graph;
using Charting.ChartData;
using Controls;

namespace Prog
{
    /// <summary>
    /// Holds no state; both methods are static, so no instance is needed to use them.
    /// </summary>
    public class ExcelProcess
    {
        public ExcelProcess()
        {
        }
        /// <summary>
        /// Each row gets one cell per chosen column except Sel, INATLimit, Symbol, Symb and LTP.
        /// The header row leaves out the same columns, and IVol when the feature is off, so its
        /// cells match the row cells.
        /// </summary>
        public static void LinkToExcel(Core.Table.Table tbl, RowVector rowVector, bool isSector)
        {
            // Only this overload of ItemsChooser.Show fills traded, which picks the channel prefix
            // below.
            int[] symbols, columns; bool traded;
            ItemsChooser.Show("Link To Excel", rowVector, tbl, isSector, out symbols, out columns, out traded);
            // A null array from the chooser ends the export early, so no DDE item is set, nothing
            // is transferred and no feature count is logged.
            if (symbols == null || columns == null) { return; }
            string headers = "";
            StringBuilder rows = new StringBuilder();
            // Each kept header name is followed by a tab, and the trailing tab is trimmed when the
            // final text is built.
            foreach (int col in columns.Where(t => tbl.ColumnsList[t].ID != "Sel" && tbl.ColumnsList[t].ID != "INATLimit"))
            {
                if (tbl.ColumnsList[col].ID == "Symbol" || tbl.ColumnsList[col].ID == "Symb" || tbl.ColumnsList[col].ID == "LTP") continue;
                if (tbl.ColumnsList[col].ID == "IVol" && !FeatureMaster.AcceptedSilent("IVol")) continue;
                headers = headers + Strings.Strings.Get(tbl.ColumnsList[col].ID) + "\t";
            }
            string channelName = traded ? "CarveOutput" : "CarvePriceWatch";
            // Example: traded on a sector table gives "CarveOutput: IndexData", while neither
            // gives "CarvePriceWatch:Data", because the sector text brings its own leading space.
            channelName = string.Format("{0}:{1}Data", channelName, isSector ? " Index" : "");
            if (symbols != null)
                for (int j = 0; j < symbols.Length; j++)
                {
                    // For sector tables the item is keyed by the chosen index's name, not by the
                    // symbol id. The row is offered under this item by the DDE server.
                    string item = isSector ? string.Format("{0}|{1}", channelName, Data.Index.IndexName(symbols[j]) ?? "") : string.Format("{0}|{1}", channelName, symbols[j].ToString());
                    // Builds the end-of-day lookup key from the ticker for exchange type ME and
                    // from the name otherwise, then a comma and the series; for example, ticker
                    // ABC with series EQ gives "ABC,EQ".
                    string scripname = "";
                    if (Symbols.Symbols.ExType(symbols[j]) == "ME")
                    {
                        scripname = Symbols.Symbols.Ticker(symbols[j]) + "," + Symbols.Symbols.Series(symbols[j]);
                    }
                    else
                    {
                        scripname = Symbols.Symbols.Name(symbols[j]) + "," + Symbols.Symbols.Series(symbols[j]);
                    }
                    // Fetched once per symbol and read only by the LowRange and HighRange cells.
                    var data = ExData.EODDatas.Get(Symbols.Symbols.MarketID(symbols[j]), scripname);
                    // All rows share one builder, so this offset marks where the current row's
                    // cells start for the DDE slice taken after the column loop.
                    int rowStart = rows.Length;
                    foreach (int col in columns)
                    {
                        string id = tbl.ColumnsList[col].ID;
                        string value = "";
                        if (id != "Sel" && id != "INATLimit")
                        {
                            if (id != "Symbol" && id != "Symb")
                            {
                                if (id != "LTP")
                                {
                                    // These price and volume columns are looked up by their raw
                                    // id, with no FrmAllMarket.Field mapping even for symbols.
                                    if (id == "OPEN" || id == "High" || id == "Low" || id == "Close" || id == "Volume" || id == "Val(Rs/ Lacs)" || id == "%Dif")
                                    {
                                        // For sector tables the index is looked up by the chosen
                                        // item in symbols.
                                        value = isSector ? Data.Index.Value(symbols[j], id) : Data.Symbol.Value(symbols[j], id);
                                        rows.Append(value); rows.Append('\t');
                                    }
                                    else if (id == "1d Return" || id == "5d Return" || id == "1m Return" || id == "YTD Return" || id == "LowRange" || id == "HighRange" || id == "ISIN" || id == "Lot Type")
                                    {
                                        // Every id that reaches this switch has a case, so value
                                        // is always set for this cell before it is appended.
                                        switch (id)
                                        {
                                            case "1d Return":
                                                value = ExData.LiveScannerData.GetOYReturn(symbols[j]);
                                                break;
                                            case "5d Return":
                                                value = ExData.LiveScannerData.GetD5Return(symbols[j]);
                                                break;
                                            case "1m Return":
                                                value = ExData.LiveScannerData.GetMonth1Return(symbols[j]);
                                                break;
                                            case "YTD Return":
                                                value = ExData.LiveScannerData.GetYTDReturn(symbols[j]);
                                                break;
                                            case "LowRange":
                                                // Low and high are formatted with the symbol's own
                                                // price format string, so decimal places can differ
                                                // from one symbol to the next.
                                                value = data.low.ToString(Symbols.Symbols.PriceFormatString(symbols[j]));
                                                break;
                                            case "HighRange":
                                                value = data.high.ToString(Symbols.Symbols.PriceFormatString(symbols[j]));
                                                break;
                                            case "ISIN":
                                                // ISIN is looked up by market id and ticker rather
                                                // than by symbol id.
                                                int marketID = Symbols.Symbols.MarketID(symbols[j]);
                                                string ticker = Symbols.Symbols.Ticker(symbols[j]);
                                                value = Symbols.Groups.GetIsinNumber(marketID, ticker);
                                                break;
                                            case "Lot Type":
                                                value = Symbols.Symbols.OPType(symbols[j]);
                                                break;
                                        }
                                        rows.Append(value); rows.Append('\t');
                                    }
                                    else
                                    {
                                        if (isSector) { if (id == "LTP") continue; }
                                        // With the IVol feature off, the cell is skipped to match
                                        // the header; with it on, IVol is read through the field
                                        // lookup below.
                                        if (!FeatureMaster.AcceptedSilent("IVol")) { if (id == "IVol") continue; }
                                        // For symbols, the column id is first passed through
                                        // FrmAllMarket.Field; sector tables use the id as it is.
                                        value = isSector ? Data.Index.Value(symbols[j], id) : Data.Symbol.Value(symbols[j], FrmAllMarket.Field(id));
                                        rows.Append(value); rows.Append('\t');
                                    }
                                }
                            }
                        }
                    }
                    // Publishes just this row's cells as the item's value, each cell ending in a
                    // tab but without the line break that is appended next.
                    DDEServer.DDE.Set(channelName, item, rows.ToString(rowStart, rows.Length - rowStart));
                    rows.Append("\r\n");
                }
            // Trim drops the header's trailing tab; each row line keeps its trailing tab and ends
            // with CRLF.
            string finalString = string.Concat(headers.Trim(), "\r\n", rows);
            try
            {
                // Setup runs before every transfer, and an exception from either call is only
                // logged.
                Core.ExcelGatewayManager.Setup();
                Core.ExcelGatewayManager.TransferFinalString(finalString);
            }
            catch (Exception ex) { AppLogs.Logs.Write(ex); }
            // Counted after the transfer attempt, whether it succeeded or not.
            AppLogs.Logs.WriteFeatureCount("Link To Excel");
        }
        /// <summary>
        /// Builds the same kind of tab-separated table but writes it to a file; no DDE items are
        /// set and no traded flag is asked for.
        /// </summary>
        public static void CopyToExcel(Core.Table.Table tbl, RowVector rowVector, bool isSector)
        {
            int[] symbols, columns;
            ItemsChooser.Show("Copy to excel", rowVector, tbl, isSector, out symbols, out columns);
            if (symbols == null || columns == null) { return; }
            var sd = new SaveFileDialog();
            // With AddExtension on, a name typed without an extension gets ".txt"; the dialog
            // opens with "Data" as the name.
            sd.AddExtension = true;
            sd.DefaultExt = "txt";
            sd.FileName = "Data";
            var sfdTab = sd;
            // Cancelling the dialog ends the method before any data is read.
            if (sfdTab.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;
            string fileName = sfdTab.FileName;
            // A file name of only spaces also stops the export.
            if(string.IsNullOrEmpty(fileName.Trim()))
                return;
            string headers = "";
            StringBuilder rows = new StringBuilder();
            // Reused across cells; every branch below assigns it before appending, so no earlier
            // value leaks into a cell.
            string cellValue = "";
            // Unlike the live export, the IVol header is kept whatever the feature state, because
            // a cell is always written for it below ("-" when the feature is off).
            for (int j = 0; j < columns.Length; j++)
            {
                // The header leaves out Symbol, Symb and LTP, as no row cells are written for
                // them, so later columns stay under their headers.
                if (tbl.ColumnsList[columns[j]].ID != "Sel" && tbl.ColumnsList[columns[j]].ID != "INATLimit" && tbl.ColumnsList[columns[j]].ID != "Symbol" && tbl.ColumnsList[columns[j]].ID != "Symb" && tbl.ColumnsList[columns[j]].ID != "LTP")
                {
                    headers = headers + Strings.Strings.Get(tbl.ColumnsList[columns[j]].ID) + "\t";
                }
            }
            for (int i = 0; i < symbols.Length; i++)
            {
                string scripname = "";
                if (Symbols.Symbols.ExType(symbols[i]) == "ME")
                {
                    scripname = Symbols.Symbols.Ticker(symbols[i]) + "," + Symbols.Symbols.Series(symbols[i]);
                }
                else
                {
                    scripname = Symbols.Symbols.Name(symbols[i]) + "," + Symbols.Symbols.Series(symbols[i]);
                }
                var data = ExData.EODDatas.Get(Symbols.Symbols.MarketID(symbols[i]), scripname);
                for (int j = 0; j < columns.Length; j++)
                {
                    string id = tbl.ColumnsList[columns[j]].ID;
                    if (id != "Sel" && id != "INATLimit")
                    {
                        if (id != "Symbol" && id != "Symb")
                        {
                            if (id != "LTP")
                            {
                                // Ids in this list are filled by the switch below, which has a
                                // case for each of them; any other id is read from index or symbol
                                // data.
                                if (id != "1d Return" && id != "5d Return" && id != "1m Return" && id != "YTD Return" && id != "LowRange" && id != "HighRange" && id != "ISIN" && id != "IVol" && id != "Lot Type")
                                {
                                    cellValue = isSector ? Data.Index.Value(symbols[i], id) : Data.Symbol.Value(symbols[i], FrmAllMarket.Field(id));
                                    rows.Append(cellValue); rows.Append('\t');
                                }
                                else
                                {
                                    switch (id)
                                    {
                                        case "1d Return":
                                            cellValue = ExData.LiveScannerData.GetOYReturn(symbols[i]);
                                            break;
                                        case "5d Return":
                                            cellValue = ExData.LiveScannerData.GetD5Return(symbols[i]);
                                            break;
                                        case "1m Return":
                                            cellValue = ExData.LiveScannerData.GetMonth1Return(symbols[i]);
                                            break;
                                        case "YTD Return":
                                            cellValue = ExData.LiveScannerData.GetYTDReturn(symbols[i]);
                                            break;
                                        case "LowRange":
                                            cellValue = data.low.ToString(Symbols.Symbols.PriceFormatString(symbols[i]));
                                            break;
                                        case "HighRange":
                                            cellValue = data.high.ToString(Symbols.Symbols.PriceFormatString(symbols[i]));
                                            break;
                                        case "ISIN":
                                            int marketID = Symbols.Symbols.MarketID(symbols[i]);
                                            string ticker = Symbols.Symbols.Ticker(symbols[i]);
                                            cellValue = Symbols.Groups.GetIsinNumber(marketID, ticker);
                                            break;
                                        case "Lot Type":
                                            cellValue = Symbols.Symbols.OPType(symbols[i]);
                                            break;
                                        case "IVol":
                                            // IVol is computed by GetIV and formatted to two
                                            // decimals, so 0.236 becomes "0.24"; with the feature
                                            // off, "-" still fills the column.
                                            if (FeatureMaster.AcceptedSilent("IVol"))
                                            {
                                                double iv = Controls.GetImpliedVol.GetIV(symbols[i]);
                                                cellValue = iv.ToString("0.00");
                                            }
                                            else
                                            {
                                                cellValue = "-";
                                            }
                                            break;
                                    }
                                    rows.Append(cellValue);
                                    rows.Append('\t');
                                }
                            }
                        }
                    }
                }
                rows.Append("\r\n");
            }
            string finalString = string.Concat(headers.Trim(), "\r\n", rows);
            try
            {
                // FileMode.Create replaces any existing file of that name.
                FileStream fileStreamWriteTextData = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
                // Encoding.Unicode writes UTF-16 little-endian text preceded by a byte order mark.
                StreamWriter streamWriteData = new StreamWriter(fileStreamWriteTextData, Encoding.Unicode);
                // Disposing the writer flushes the text and closes the underlying file stream.
                using (streamWriteData) streamWriteData.Write(finalString);
            }
            catch (Exception ex) { AppLogs.Logs.Write(ex); }
            // Logged whether the write succeeded or not.
            AppLogs.Logs.WriteFeatureCount("Copy to excel");
        }
    }
}
