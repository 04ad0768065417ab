/*
 * Shows board meetings for one broker market in three tabs: meetings today, tomorrow and later.
 * Choosing an exchange or pressing Refresh creates a CWC, hooks its completion event and calls
 * DownloadProcess. That handler hands the UTF-8 text to ProcessData, which parses the records into
 * three row lists and three token lists and sets each table's row count. The tables then pull cell
 * text through the PaintCell handlers by row index. Clicks, sorting, row selection and the
 * watch-list button all read those same lists, so a list's order must always match its table's row
 * order.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using AppLogs;
using Core.Table;
using Core;
using Controls;
using Symbols;
#endregion
namespace Prog
{
    public partial class BoardMeetings : UserControl
    {
        /// <summary>
        /// One parsed meeting record. It is built in ProcessData from fields 0 to 4 of a
        /// '~'-separated item, plus the market name and the symbol token resolved for the ticker.
        /// </summary>
        public class BoardMeetingData
        {
            /// <summary>
            /// Symbol token from Symbols.Symbols.Token; it can be zero or negative, and such values
            /// are kept on the row but never added to the token lists.
            /// </summary>
            public readonly int Token;
            public readonly string BmLink = "";
            public readonly string HeadLine = "";
            /// <summary>
            /// Meeting date as a yyyyMMdd string; GetTime turns it into a DateTime for sorting and
            /// display.
            /// </summary>
            public readonly string MeetingDate = "";
            public string SeqNo = "0";
            public readonly string Ticker = "";
            public readonly string Xchg = "";

            public BoardMeetingData(string exchange, string seq, string tick, string headLine, string bmlink, string mdate
                , int token)
            {
                Xchg = exchange;
                SeqNo = seq;
                Ticker = tick;
                HeadLine = headLine;
                BmLink = bmlink;
                MeetingDate = mdate;
                Token = token;
            }
        } ;

        /// <summary>
        /// Row lists for the three tabs. Index i in each list is row i of its table, so sorting one
        /// list rearranges what that table shows.
        /// </summary>
        readonly List<BoardMeetingData> _bmForthComingdata;

        readonly List<BoardMeetingData> _bmtodaydata;

        readonly List<BoardMeetingData> _bmtomorrowdata;

        /// <summary>
        /// Distinct positive tokens per tab, filled alongside the row lists and used by
        /// btnAToWatchList_Click. ProcessData clears these, but cmbExchange_SelectedIndexChanged
        /// does not.
        /// </summary>
        readonly List<int> _bmtodaytoks;

        readonly List<int> _bmtomorrowtoks;

        readonly List<int> _bmForthCometoks;

        /// <summary>
        /// One symbol menu shared by all three tables. Each table gets its own menu strip from
        /// MkMenu, but selectedToken on this object holds the last selection from whichever table.
        /// </summary>
        readonly SymCMenu _cMenuSym = new SymCMenu();

        /// <summary>
        /// Market ID of the latest request, set in DownloadProcess and read in ProcessData for the
        /// market name and the token lookups.
        /// </summary>
        int _mid;
        static readonly string Url = "http://" + LoginManager.DataServerIP + "/PSCNA.dll?BoardMeetingsAresult";

        Table _tbl1, _tbl2, _tbl3;

        TableManager _tm;
        CWC _wc;

        /// <summary>
        /// InitTable must run before the default exchange is chosen below, because selecting an
        /// index fires cmbExchange_SelectedIndexChanged, which uses the tables and starts a
        /// download.
        /// </summary>
        public BoardMeetings()
        {
            InitializeComponent();

            _bmtodaydata = new List<BoardMeetingData>();
            _bmtomorrowdata = new List<BoardMeetingData>();
            _bmForthComingdata = new List<BoardMeetingData>();

            _bmtodaytoks = new List<int>();
            _bmtomorrowtoks = new List<int>();
            _bmForthCometoks = new List<int>();

            InitTable();

            cmbExchange.Items.Clear();

            int x;
            // Combo item x is the name of broker market x, so SelectedIndex can be passed straight
            // back to UC.GetBrokerMktID.
            for (x = 0; x < UC.GetBrokerMktCount(); x++)
                cmbExchange.Items.Add(UC.GetMarketName(UC.GetBrokerMktID(x)));

            // Only selects the default when that index exists in the combo; otherwise nothing is
            // selected and no download starts here.
            if (cmbExchange.Items.Count > LoginManager.SetDefaultExchangeID)
                cmbExchange.SelectedIndex = LoginManager.SetDefaultExchangeID;
        }

        /// <summary>
        ///     Asynchronously called when the download completes
        /// </summary>
        void wc_DownloadDataCompleted(object sender, DownloadDataCompletedEventArgs e)
        {
            // On error the tables stay as they were when the request began. The bool from
            // ProcessData is not used, so a parse failure is only logged.
            if (e.Error == null)
            {
                var results = e.Result;
                var tempstr = System.Text.Encoding.UTF8.GetString(results);
                var test = ProcessData(tempstr);
            }
            else
            {
                Logs.Write(e.Error);
            }
        }

        /// <summary>
        /// Builds the request URL from the selected market and starts an asynchronous download on
        /// _wc. The caller must create _wc and attach wc_DownloadDataCompleted first. Errors thrown
        /// while starting the request are logged; a WebException is logged only when its status is
        /// ProtocolError.
        /// </summary>
        void DownloadProcess()
        {
            _mid = UC.GetBrokerMktID(cmbExchange.SelectedIndex);

            var filepath = string.Concat(Url, "&market=", _mid, "&market=", _mid, "&bmpages");

            try
            {
                var uri = new Uri(filepath);

                _wc.DownloadDataAsync(uri);
            }
            catch (WebException x)
            {
                if (x.Status == WebExceptionStatus.ProtocolError)
                {
                    Logs.Write(x);
                }
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
            finally //release resources and memory
            {
                // Runs as soon as the request has been started, not when it finishes. Each request
                // therefore needs a new CWC, which both callers create.
                _wc = null;
            }
        }

        #region Data Process

        /// <summary>
        /// Rebuilds all three tabs from the response. Only the first line is read. It is split on a
        /// single-character record separator, and each record is split on '~' into sequence,
        /// ticker, headline, link and date. Returns false on empty input or on any exception. After
        /// an exception, the lists keep the rows added before it was thrown.
        /// </summary>
        bool ProcessData(string d)
        {
            if (string.IsNullOrEmpty(d))
                return false;

            var marketName = UC.GetMarketName(_mid);

            _bmtodaydata.Clear();
            _bmtomorrowdata.Clear();
            _bmForthComingdata.Clear();
            _bmtodaytoks.Clear();
            _bmtomorrowtoks.Clear();
            _bmForthCometoks.Clear();
            // Resetting the row counts first means no table reports rows that the cleared lists no
            // longer hold.
            _tbl1.RowCount = _bmtodaydata.Count;
            _tbl2.RowCount = _bmtomorrowdata.Count;
            _tbl3.RowCount = _bmForthComingdata.Count;

            var test = true;

            var dateTime = LoginManager.CurrentDate;
            var tomorrow = dateTime.AddDays(1);

            // These use the same yyyyMMdd layout as field 4, so an exact string match picks today
            // or tomorrow.
            var tod = dateTime.ToString("yyyyMMdd");
            var tomor = tomorrow.ToString("yyyyMMdd");
            try
            {
                var reader = new StringReader(d);
                try
                {
                    var line = reader.ReadLine();
                    if (line != null)
                    {
                        // split the string based on a delimiter.
                        var items = line.Split(new[] { "\u00d2" }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (var item in items)
                        {
                            var tdy = item.Split(new[] { "~" }, StringSplitOptions.RemoveEmptyEntries);
                            // A record with fewer than five non-empty fields throws
                            // IndexOutOfRange at one of these indexes, which ends the whole parse
                            // through the outer catch.
                            var token = Symbols.Symbols.Token(_mid, tdy[1].Trim(), "");

                            var condition = string.Compare(tdy[4], tod) == 0;
                            if (condition)
                            {
                                _bmtodaydata.Add(new BoardMeetingData(marketName, tdy[0].Trim(), tdy[1].Trim(), tdy[2].Trim(), tdy[3].Trim(), tdy[4].Trim(), token));
                                if (token > 0)
                                    if (!_bmtodaytoks.Contains(token))
                                        _bmtodaytoks.Add(token);
                                // Row count and redraw are updated for each added record, not once
                                // at the end.
                                _tbl1.RowCount = _bmtodaydata.Count;
                                _tbl1.InvalidateTable();
                            }
                            else if (string.Compare(tdy[4], tomor) == 0)
                            {
                                _bmtomorrowdata.Add(new BoardMeetingData(marketName, tdy[0].Trim(), tdy[1].Trim(), tdy[2].Trim(), tdy[3].Trim(), tdy[4].Trim(),
                                                                          token));
                                if (token > 0)
                                    if (!_bmtomorrowtoks.Contains(token))
                                        _bmtomorrowtoks.Add(token);
                                _tbl2.RowCount = _bmtomorrowdata.Count;
                                _tbl2.InvalidateTable();
                            }

                            // Forthcoming means neither today nor tomorrow, and sorting after
                            // today as a string. Dates before today match none of the three
                            // branches and are dropped. Because yyyyMMdd strings of digits sort
                            // the same way as the dates, the string order matches date order.
                            if (string.Compare(tdy[4], tod) != 0)
                                if (string.Compare(tdy[4], tomor) != 0)
                                    if (string.Compare(tdy[4], tod) > 0)
                                    {
                                        _bmForthComingdata.Add(new BoardMeetingData(marketName, tdy[0].Trim(), tdy[1].Trim(), tdy[2].Trim(), tdy[3].Trim(),
                                                                                     tdy[4].Trim(), token));
                                        if (token > 0)
                                            if (!_bmForthCometoks.Contains(token))
                                                _bmForthCometoks.Add(token);
                                        _tbl3.RowCount = _bmForthComingdata.Count;
                                        // Re-sorts the whole forthcoming list by date after every
                                        // added record, so the tab always shows earliest meetings
                                        // first.
                                        Tbl3Defaultsort();
                                    }
                        }
                    }
                }
                finally
                {
                    if (reader != null)
                        reader.Close();
                }
            }
            catch (Exception er)
            {
                test = false;
                Logs.Write(er);
            }

            return test;
        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Uses _tbl1 before the null check below; InitTable in the constructor has already set
            // it.
            _tbl1.RowCount = _bmtodaydata.Count;

            if (_tbl1 != null)
                _tbl1.InvalidateTable();
            Logs.WriteFeatureCount("BoardMeetingsList");
        }

        /// <summary>
        /// Parses yyyyMMdd. Strings shorter than eight characters return Assistant.GetMaxDate(). A
        /// non-numeric part parses to 0, and the DateTime constructor throws for year, month or day
        /// 0.
        /// </summary>
        static DateTime GetTime(string val)
        {
            if (val.Length < 8) return Assistant.GetMaxDate();
            int year;
            int.TryParse(val.Substring(0, 4), out year);
            int month;
            int.TryParse(val.Substring(4, 2), out month);
            int date;
            int.TryParse(val.Substring(6, 2), out date);
            return new DateTime(year, month, date);
        }

        #region Table

        /// <summary>
        /// All three tables share one TableManager and one column array. The column IDs must match
        /// the strings in SortNumber, the sort handlers and PaintValue. Column index 3 is HeadLine,
        /// which the mouse and click handlers treat as the link column.
        /// </summary>
        void InitTable()
        {
            var cols = new[]
                           {new TableColumn("Exchange", 15, 0, true, false), 
                         new TableColumn("Ticker", 95, 1, true, false),
                         new TableColumn("Meeting Date", 100, 2, true, false),
                         new TableColumn("HeadLine", 150, 3, true, false)};

            _tm = TableManagers.Get(GetType().Name);

            _tbl1 = new Table(_tm, cols);
            _tbl2 = new Table(_tm, cols);
            _tbl3 = new Table(_tm, cols);

            _tbl1.ItemsFont = new Font(_tm.ItemsFont.FontFamily, 8.25f);
            _tbl2.ItemsFont = new Font(_tm.ItemsFont.FontFamily, 8.25f);
            _tbl3.ItemsFont = new Font(_tm.ItemsFont.FontFamily, 8.25f);
            _tbl1.PaintCell += tbl1_PaintCell;
            _tbl2.PaintCell += tbl2_PaintCell;
            _tbl3.PaintCell += tbl3_PaintCell;

            _tbl1.AllowRowSelect = true;
            _tbl2.AllowRowSelect = true;
            _tbl3.AllowRowSelect = true;
            tpToday.Controls.Add(_tbl1.Grid);
            tpTomorrow.Controls.Add(_tbl2.Grid);
            tpForthComing.Controls.Add(_tbl3.Grid);

            _tbl1.DoubleClick += tbl1_DoubleClick;
            _tbl2.DoubleClick += tbl2_DoubleClick;
            _tbl3.DoubleClick += tbl3_DoubleClick;
            _tbl1.SortColumn += tbl1_SortColumn;
            _tbl2.SortColumn += tbl2_SortColumn;
            _tbl3.SortColumn += tbl3_SortColumn;

            _tbl1.MouseEntered += tbl1_MouseEntered;
            _tbl2.MouseEntered += tbl2_MouseEntered;
            _tbl3.MouseEntered += tbl3_MouseEntered;

            _tbl1.MouseLeaved += tbl1_MouseLeaved;
            _tbl2.MouseLeaved += tbl2_MouseLeaved;
            _tbl3.MouseLeaved += tbl3_MouseLeaved;
            _tbl1.CellClick += tbl1_CellClick;
            _tbl2.CellClick += tbl2_CellClick;
            _tbl3.CellClick += tbl3_CellClick;

            _tbl1.RowSelectionChanged += tbl1_RowSelectionChanged;

            _tbl1.ContextMenuStripRow = _cMenuSym.MkMenu();

            _tbl2.RowSelectionChanged += tbl2_RowSelectionChanged;
            _tbl2.ContextMenuStripRow = _cMenuSym.MkMenu();

            _tbl3.RowSelectionChanged += tbl3_RowSelectionChanged;
            _tbl3.ContextMenuStripRow = _cMenuSym.MkMenu();
        }

        /// <summary>
        /// Shows a hand cursor over column 3, the column whose click opens the meeting link; other
        /// columns get the default cursor.
        /// </summary>
        void tbl1_MouseEntered(int rowIndex, int colIndex)
        {
            var tableGrid = _tbl1.Grid;
            Cursor cur;
            switch (colIndex)
            {
                case 3:
                    cur = Cursors.Hand;
                    break;
                default:
                    cur = Cursors.Default;
                    break;
            }
            tableGrid.Cursor = cur;
        }

        void tbl2_MouseEntered(int rowIndex, int colIndex)
        {
            var tableGrid = _tbl2.Grid;
            Cursor cur;
            switch (colIndex)
            {
                case 3:
                    cur = Cursors.Hand;
                    break;
                default:
                    cur = Cursors.Default;
                    break;
            }
            tableGrid.Cursor = cur;
        }

        void tbl3_MouseEntered(int rowIndex, int colIndex)
        {
            var tableGrid = _tbl3.Grid;
            Cursor cur;
            switch (colIndex)
            {
                case 3:
                    cur = Cursors.Hand;
                    break;
                default:
                    cur = Cursors.Default;
                    break;
            }
            tableGrid.Cursor = cur;
        }

        /// <summary>
        /// Uses the same rule as the entered handler, so leaving a cell sets the cursor for the
        /// column index passed in.
        /// </summary>
        void tbl1_MouseLeaved(int rowIndex, int colIndex)
        {
            var tableGrid = _tbl1.Grid;
            Cursor cur;
            switch (colIndex)
            {
                case 3:
                    cur = Cursors.Hand;
                    break;
                default:
                    cur = Cursors.Default;
                    break;
            }
            tableGrid.Cursor = cur;
        }

        void tbl2_MouseLeaved(int rowIndex, int colIndex)
        {
            var tableGrid = _tbl2.Grid;
            Cursor cur;
            switch (colIndex)
            {
                case 3:
                    cur = Cursors.Hand;
                    break;
                default:
                    cur = Cursors.Default;
                    break;
            }
            tableGrid.Cursor = cur;
        }

        void tbl3_MouseLeaved(int rowIndex, int colIndex)
        {
            var tableGrid = _tbl3.Grid;
            Cursor cur;
            switch (colIndex)
            {
                case 3:
                    cur = Cursors.Hand;
                    break;
                default:
                    cur = Cursors.Default;
                    break;
            }
            tableGrid.Cursor = cur;
        }

        /// <summary>
        /// A click in column 3 opens that row's link. rowIndex is used directly on the list, so it
        /// must be below the list's count.
        /// </summary>
        void tbl1_CellClick(int rowIndex, int columnIndex, string columnId)
        {
            if (columnIndex != 3)
                return;
            if (rowIndex < 0)
                return;

            var obj = _bmtodaydata[rowIndex];
            CallUrl(obj);
        }

        void tbl2_CellClick(int rowIndex, int columnIndex, string columnId)
        {
            if (columnIndex != 3)
                return;
            if (rowIndex < 0)
                return;

            var obj = _bmtomorrowdata[rowIndex];
            CallUrl(obj);
        }

        void tbl3_CellClick(int rowIndex, int columnIndex, string columnId)
        {
            if (columnIndex != 3)
                return;
            if (rowIndex < 0)
                return;

            var obj = _bmForthComingdata[rowIndex];
            CallUrl(obj);
        }

        /// <summary>
        /// Opens the link in iexplore only when it parses as an absolute http or https URI. Any
        /// other scheme returns silently. An empty or malformed link makes the Uri constructor
        /// throw, which is logged.
        /// </summary>
        static void CallUrl(BoardMeetingData obj)
        {
            var url = obj.BmLink;
            try
            {
                var uri = new Uri(url);
                if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps)
                    return;
                Process.Start("iexplore", uri.AbsoluteUri);
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
        }

        /// <summary>
        /// Passes the row's token, even zero or negative, to the shared menu's double-click action.
        /// </summary>
        void tbl1_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0) return;

            var nd = _bmtodaydata[rowIndex];
            _cMenuSym.DoubleClickEvent(nd.Token);
        }

        void tbl2_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0) return;

            var nd = _bmtomorrowdata[rowIndex];
            _cMenuSym.DoubleClickEvent(nd.Token);
        }

        void tbl3_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0) return;

            var nd = _bmForthComingdata[rowIndex];
            _cMenuSym.DoubleClickEvent(nd.Token);
        }

        /// <summary>
        /// Sorts the backing list in place and redraws. The Exchange column is ignored because
        /// every row has the same market.
        /// </summary>
        void tbl1_SortColumn()
        {
            var sc = _tbl1.SortColumnId;
            if (sc == null) return;

            var so = _tbl1.SortOrderColumn;

            if (sc == "Ticker" || sc == "Meeting Date" || sc == "HeadLine")
            {
                _bmtodaydata.Sort((a, b) => (SortNumber(sc, so, a, b)));
                _tbl1.InvalidateTable();
            }
        }

        void tbl2_SortColumn()
        {
            var sc = _tbl2.SortColumnId;
            if (sc == null) return;

            var so = _tbl2.SortOrderColumn;

            if (sc == "Ticker" || sc == "Meeting Date" || sc == "HeadLine")
            {
                _bmtomorrowdata.Sort((a, b) => (SortNumber(sc, so, a, b)));
                _tbl2.InvalidateTable();
            }
        }

        void tbl3_SortColumn()
        {
            var sc = _tbl3.SortColumnId;
            if (sc == null) return;

            var so = _tbl3.SortOrderColumn;

            if (sc == "Ticker" || sc == "Meeting Date" || sc == "HeadLine")
            {
                _bmForthComingdata.Sort((a, b) => (SortNumber(sc, so, a, b)));
                _tbl3.InvalidateTable();
            }
        }

        /// <summary>
        /// A direction of -1 takes SortNumber's a-before-b branch, which is ascending by meeting
        /// date.
        /// </summary>
        void Tbl3Defaultsort()
        {
            _bmForthComingdata.Sort((a, b) => (SortNumber("Meeting Date", -1, a, b)));
            _tbl3.InvalidateTable();
        }

        /// <summary>
        /// A negative so compares a to b, giving ascending order; any other value swaps the
        /// operands for descending. Unknown column IDs fall back to descending by ticker. Dates
        /// compare through GetTime, so a short date string gets GetTime's fallback value.
        /// </summary>
        int SortNumber(string sc, int so, BoardMeetingData a, BoardMeetingData b)
        {
            switch (sc)
            {
                case "Ticker":
                    if (so < 0)
                        return string.Compare(a.Ticker, b.Ticker);
                    return string.Compare(b.Ticker, a.Ticker);
                case "Meeting Date":
                    if (so < 0)
                        return DateTime.Compare(GetTime(a.MeetingDate), GetTime(b.MeetingDate));
                    return DateTime.Compare(GetTime(b.MeetingDate), GetTime(a.MeetingDate));
                case "HeadLine":
                    if (so < 0)
                        return string.Compare(a.HeadLine, b.HeadLine);
                    return string.Compare(b.HeadLine, a.HeadLine);
            }

            return string.Compare(b.Ticker, a.Ticker);
        }

        /// <summary>
        /// Publishes the selected row's token to the menu, the table, LoginManager and the
        /// "SelectionChanged" event, so other views can follow the selection.
        /// </summary>
        void tbl1_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0) return;

            var token = _bmtodaydata[rowIndex].Token;
            _cMenuSym.selectedToken = token;
            _tbl1.selectedToken = token;
            LoginManager.LastTokenSelected = token;
            EventManager.Invoke("SelectionChanged", token);
        }

        void tbl2_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0) return;

            var token = _bmtomorrowdata[rowIndex].Token;
            _cMenuSym.selectedToken = token;
            _tbl2.selectedToken = token;
            LoginManager.LastTokenSelected = token;
            EventManager.Invoke("SelectionChanged", token);
        }

        void tbl3_RowSelectionChanged(int rowIndex)
        {
            if (rowIndex < 0) return;

            var token = _bmForthComingdata[rowIndex].Token;
            _cMenuSym.selectedToken = token;
            _tbl3.selectedToken = token;
            LoginManager.LastTokenSelected = token;
            EventManager.Invoke("SelectionChanged", token);
        }

        /// <summary>
        /// The bounds check covers paint requests for rows that are out of range for the list at
        /// that moment. It returns without setting a value.
        /// </summary>
        void tbl1_PaintCell(PaintCellArgs e)
        {
            if (_bmtodaydata == null) return;

            if (_bmtodaydata.Count == 0 || e.Row >= _bmtodaydata.Count || e.Row < 0) return;

            PaintValue(e, _bmtodaydata[e.Row]);
        }

        void tbl2_PaintCell(PaintCellArgs e)
        {
            if (_bmtomorrowdata == null) return;

            if (_bmtomorrowdata.Count == 0 || e.Row >= _bmtomorrowdata.Count || e.Row < 0) return;

            PaintValue(e, _bmtomorrowdata[e.Row]);
        }

        void tbl3_PaintCell(PaintCellArgs e)
        {
            if (_bmForthComingdata == null) return;

            if (_bmForthComingdata.Count == 0 || e.Row >= _bmForthComingdata.Count || e.Row < 0) return;

            PaintValue(e, _bmForthComingdata[e.Row]);
        }

        /// <summary>
        /// Maps a column ID to the row's text. The date is reformatted from yyyyMMdd to yyyy/MM/dd
        /// through GetTime. An ID with no case leaves the cell empty.
        /// </summary>
        void PaintValue(PaintCellArgs e, BoardMeetingData boardMeetingData)
        {
            var val = "";
            switch (e.ID)
            {
                case "Ticker":
                    val = boardMeetingData.Ticker;
                    break;
                case "Exchange":
                    val = boardMeetingData.Xchg;
                    break;
                case "HeadLine":
                    val = boardMeetingData.HeadLine;
                    break;
                case "BMlink":
                    val = boardMeetingData.BmLink;
                    break;
                case "Meeting Date":
                    val = GetTime(boardMeetingData.MeetingDate).ToString("yyyy/MM/dd");
                    break;
            }
            e.CellValue = val;
        }
        #endregion

        /// <summary>
        /// An inactive market only shows a message. Otherwise a new download starts, and Refresh
        /// stays disabled until timer1 fires 120000 ms (two minutes) later.
        /// </summary>
        void btnrefresh_Click(object sender, EventArgs e)
        {
            var spos = cmbExchange.SelectedIndex;

            var mrk = UC.GetBrokerMktID(spos);
            if (!UC.IsActiveMarket(mrk))
            {
                var mname = UC.GetMarketName(mrk);
                ConfirmBox.Show((Strings.Strings.Get("market") + " " + mname + " " + Strings.Strings.Get("NotActive")));
                return;
            }

            _wc = new CWC();

            _wc.DownloadDataCompleted += wc_DownloadDataCompleted;

            DownloadProcess();

            timer1.Interval = 120000;
            btnrefresh.Enabled = false;
            timer1.Enabled = true;
        }

        /// <summary>
        /// One-shot: re-enables Refresh and stops the timer until the next click.
        /// </summary>
        void timer1_Tick(object sender, EventArgs e)
        {
            btnrefresh.Enabled = true;
            timer1.Enabled = false;
        }

        /// <summary>
        /// Empties the three tables at once, before the market check, so rows from the previous
        /// exchange do not stay on screen while the new data loads or when the new market is
        /// inactive.
        /// </summary>
        void cmbExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            _bmtodaydata.Clear();
            _bmtomorrowdata.Clear();
            _bmForthComingdata.Clear();
            _tbl1.RowCount = _bmtodaydata.Count;
            _tbl2.RowCount = _bmtomorrowdata.Count;
            _tbl3.RowCount = _bmForthComingdata.Count;

            var spos = cmbExchange.SelectedIndex;

            var mrk = UC.GetBrokerMktID(spos);
            if (!UC.IsActiveMarket(mrk))
            {
                var mname = UC.GetMarketName(mrk);
                ConfirmBox.Show((Strings.Strings.Get("market") + " " + mname + " " + Strings.Strings.Get("NotActive")));
                return;
            }

            _wc = new CWC();

            _wc.DownloadDataCompleted += wc_DownloadDataCompleted;

            DownloadProcess();
        }

        /// <summary>
        /// Tab index 0 picks today's tokens, 1 picks tomorrow's, and any other index picks
        /// forthcoming. An empty list shows a message. Otherwise the user picks a watch list, and a
        /// non-empty name opens SymbolsSelection with that token list.
        /// </summary>
        void btnAToWatchList_Click(object sender, EventArgs e)
        {
            var selectedTokList = tabControl1.SelectedIndex == 0 ? _bmtodaytoks : tabControl1.SelectedIndex == 1 ? _bmtomorrowtoks : _bmForthCometoks;

            if (selectedTokList.Count <= 0)
            {
                var res = ConfirmBox.Show((Strings.Strings.Get("NoSymbol")));
                return;
            }

            var wdialog = new SelectWatchListDialog(true);
            if (wdialog.ShowDialog() != DialogResult.OK)
                return;

            var swl = wdialog.SelectedWLName;
            if (swl == "")
                return;

            var objToWatch = new SymbolsSelection(selectedTokList, swl);
            var dret = objToWatch.ShowDialog();
        }
    }
}
