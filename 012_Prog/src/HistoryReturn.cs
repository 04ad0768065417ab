/*
 * Shows a grid of historical same-month returns for a caller's list of symbol tokens, with one row
 * per token found in the per-market return files. The list-and-name constructor starts a
 * BackgroundWorker that downloads each market's packed return file to disk, unless a shared
 * per-market flag says it was already fetched. When the worker completes, Loaddata reads every
 * market's stored file back and unpacks it, and FileReadProcess fills the token-to-values
 * dictionary and the row-order list. The grid is virtual: RowCount comes from _hrtoks, and
 * tbl_PaintCell maps each row to a token and each column title to a value. Sorting reorders
 * _hrtoks through SortNumber, and selection, double-click and the toolbar button all act on the
 * token at a row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Symbols;
using Core;
using Data;
using Core.Table;
using ExData;
using System.IO;
using System.Linq;
using AppLogs;
using Images;
using Controls;
using Strings;

namespace Prog
{
    /// <summary>
    /// The parameterless constructor only builds the grid. The list-and-name constructor also adds
    /// the toolbar, creates _hrtoks and starts loading.
    /// </summary>
    public class HistoryReturn : WndFrame
    {
        private IContainer components;
        private CPanel panel1;
        private TableManager _tm;
        private Table _tbl;
        private string _monthname;
        /// <summary>
        /// Maps a token to its parsed returns. Loaddata replaces it wholesale, and tb_Click,
        /// sorting and painting all index it by token.
        /// </summary>
        private Dictionary<int, HisReturnVal> _returnval = new Dictionary<int, HisReturnVal>();
        /// <summary>
        /// Row order of the grid: row i shows _hrtoks[i]. A token is appended only the first time
        /// it is parsed, and sorting permutes this list.
        /// </summary>
        private readonly List<int> _hrtoks;
        /// <summary>
        /// Sort order read from the table in tbl_SortColumn; SortNumber treats a negative value as
        /// ascending.
        /// </summary>
        private int _so;
        private readonly string _wlname;
        private readonly SymCMenu _cMenuSym = new SymCMenu();
        private CWC _webClient;
        /// <summary>
        /// Local folder for stored return files. Each market's file is this path, then the market
        /// id, a separator and RetVal.txt. Latestdownload writes it and Loaddata reads it.
        /// </summary>
        private readonly string _rtnFilePath = LoginManager.AllUsersPath + @"HistoricalMonthlyReturns\";
        /// <summary>
        /// Base of the download path; Latestdownload appends the market-specific parts.
        /// </summary>
        private readonly string _downpath = @"BseIndices/data/api/HisRet_" + LoginManager.DataServerIP;
        /// <summary>
        /// Scratch market id, set in turn by the download loop, Loaddata and each parsed record.
        /// After any of these calls it holds whatever the last market or line set.
        /// </summary>
        private int _mid = 1;
        /// <summary>
        /// Column id of the current sort, copied from the table in tbl_SortColumn and switched on
        /// in SortNumber.
        /// </summary>
        private string _sc = "";
        /// <summary>
        /// Feeds FillLastColumn and the fourth argument of every column from LTP onward.
        /// </summary>
        private const bool Filcol = true;
        private readonly BackgroundWorker _bw;
        private int _seltoken;
        /// <summary>
        /// Tokens the caller asked for; FileReadProcess drops records for any other token.
        /// </summary>
        private List<int> _ctok = new List<int>();
        /// <summary>
        /// Counts header-symbol events in kq so that only one event in sixteen repaints the table.
        /// </summary>
        private int _count;

        /// <summary>
        /// Column titles double as ids. tbl_PaintCell and SortNumber switch on these exact strings,
        /// so a title changed here must be copied into both switches character for character.
        /// </summary>
        private readonly TableColumn[] _col =
            {
                new TableColumn("Symbol"			,15, (int)ColId.Symbol, true, false),
                new TableColumn("Name"				,100, (int)ColId.NameCol, true, false),
                new TableColumn("LTP"				,50,	(int)ColId.LtpCol,Filcol, true),
                new TableColumn("LTD"				,50, (int)ColId.Ltd,Filcol, true),
                new TableColumn("Cur.1Month R‎eturn"			,60, (int)ColId.Cur1MthRtn,Filcol, true),
                new TableColumn("Yr1 Cur.Mth Return"			,50, (int)ColId.Yr1CurMthRtn,Filcol, true),
                new TableColumn("Yr2.Cur.Mth Return"			,50, (int)ColId.Yr2CurMthRtn,Filcol, true),
                new TableColumn("Yr3.Cur.Mth Return"			,50, (int)ColId.Yr3CurMthRtn,Filcol, true),
                new TableColumn("Yr4.Cur.Mth Return"			,50, (int)ColId.Yr4CurMthRtn,Filcol, true),
                new TableColumn("Yr5.Cur.Mth Return"			,50, (int)ColId.Yr5CurMthRtn,Filcol, true),
                new TableColumn("Yr6.Cur.Mth Return"			,50, (int)ColId.Yr6CurMthRtn,Filcol, true),
                new TableColumn("Yr7.Cur.Mth Return"			,50, (int)ColId.Yr7CurMthRtn,Filcol, true),
                new TableColumn("Yr8.Cur.Mth Return"			,50, (int)ColId.Yr8CurMthRtn,Filcol, true),
                new TableColumn("Yr9.Cur.Mth Return"			,50, (int)ColId.Yr9CurMthRtn,Filcol, true),
                new TableColumn("Yr10.Cur.Mth Return"			,50, (int)ColId.Yr10CurMthRtn,Filcol, true),
                new TableColumn("Yr11.Cur.Mth Return"			,50, (int)ColId.Yr11CurMthRtn,Filcol, true),
                new TableColumn("Yr12.Cur.Mth Return"			,50, (int)ColId.Yr12CurMthRtn,Filcol, true),
                new TableColumn("Yr13.Cur.Mth Return"			,50, (int)ColId.Yr13CurMthRtn,Filcol, true),
                new TableColumn("Yr14.Cur.Mth Return"			,50, (int)ColId.Yr14CurMthRtn,Filcol, true),
                new TableColumn("Yr15.Cur.Mth Return"			,50, (int)ColId.Yr15CurMthRtn,Filcol, true)
            };

        //Column Id
        internal enum ColId
        {
            Symbol,
            NameCol,
            LtpCol,
            Ltd,
            Cur1MthRtn,
            Yr1CurMthRtn,
            Yr2CurMthRtn,
            Yr3CurMthRtn,
            Yr4CurMthRtn,
            Yr5CurMthRtn,
            Yr6CurMthRtn,
            Yr7CurMthRtn,
            Yr8CurMthRtn,
            Yr9CurMthRtn,
            Yr10CurMthRtn,
            Yr11CurMthRtn,
            Yr12CurMthRtn,
            Yr13CurMthRtn,
            Yr14CurMthRtn,
            Yr15CurMthRtn
        } 

        public HistoryReturn()
        {
            InitializeComponent();
            TableCreation();    
        }
        /// <summary>
        /// t is the set of tokens to show and wl is the list name used in the caption.
        /// TableCreation must run after InitializeComponent because it adds the grid to panel1.
        /// </summary>
        public HistoryReturn(List<int> t,string wl)
        {
            _ctok = t;
            _wlname = wl;
            _hrtoks = new List<int>();
            InitializeComponent();
            TableCreation(); 
            AddToolBarItems(MkToolBar());
            // The download runs in bw_DoWork, and bw_RunWorkerCompleted then loads from disk and
            // sets the caption.
            _bw = new BackgroundWorker();
            _bw.DoWork += bw_DoWork;
            _bw.RunWorkerAsync();
            _bw.RunWorkerCompleted += bw_RunWorkerCompleted;
        }

        /// <summary>
        /// Serializes the Latestdownload calls made from bw_DoWork.
        /// </summary>
        private readonly object _lk = new object();

        #region MyRegion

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

        private void InitializeComponent()
        {
            panel1 = new CPanel();
            tableContainer.SuspendLayout();
            SuspendLayout();
            // 
            // ToolBarContainer
            // 
            ToolBarContainer.Size = new System.Drawing.Size(678, 24);
            // 
            // tableContainer
            // 
            tableContainer.Controls.Add(panel1);
            tableContainer.Size = new System.Drawing.Size(678, 323);
            // 
            // panel1
            // 
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(2, 2);
            panel1.Margin = new Padding(0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(674, 319);
            panel1.TabIndex = 0;
            // 
            // HistoryReturn
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BorderStyle = BorderStyle.FixedSingle;
            Size = new System.Drawing.Size(678, 347);
            Margin = new Padding(0);
            Name = @"HistoricalReturn";
            tableContainer.ResumeLayout(false);
            ResumeLayout(false);
        }


        #endregion
        
        /// <summary>
        /// Builds a single toolbar button whose click opens the monthly return window for the
        /// selected row.
        /// </summary>
        private ToolStripItem[] MkToolBar()
        {
            var tb = new ToolStripButton { Image = Images.Images.Get(Resources.ImgCloseFolder) };
            tb.ToolTipText = Strings.Strings.Get(Resources.ImgCloseFolder);
            tb.Click += tb_Click;
            return new ToolStripItem[] { tb };
        }

        private void tb_Click(object sender, EventArgs e)
        {
            // Nothing opens until a row has been selected and that token has parsed values;
            // _seltoken starts at 0.
            if (!_returnval.ContainsKey(_seltoken))
                return;
            // The new window receives the token as text, its HisReturnVal and the month name from
            // the last file header read.
            WorkSpace.Manager.Create(Resources.KMonthReturnVar, new object[] { _seltoken.ToString(), _returnval[_seltoken], _monthname }, WindowsBound.Get(Resources.KMonthReturnVar));
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Loaddata();
            // The caption is the list label, then _HR, the list name and _RB. When a month was
            // read, every _Hyp in it is replaced by the month name.
            string caption = Strings.Strings.Get(Resources.List) + Resources._HR +_wlname + Resources._RB;
            if (!string.IsNullOrEmpty(_monthname))
            {
                caption = caption.Replace(Resources._Hyp, _monthname);
            }
            CaptionText = caption;

            // Shows the month in brackets after leading spaces; if no header was read, only the
            // empty brackets appear.
            Parent.Text = @"     [" + _monthname + "]";
        }

        /// <summary>
        /// Runs on the UI thread after the worker finishes and rebuilds the dictionary from the
        /// files on disk, so a market whose download failed this time still shows its last stored
        /// file. If one market's file is missing, it is logged and the later markets still load.
        /// </summary>
        private void Loaddata()
        {
            // A fresh dictionary on every load. FileReadProcess fills it market by market, so for
            // a token seen in two markets the later market's values win.
            _returnval = new Dictionary<int, HisReturnVal>();
            for (var cnt = 0; cnt < UC.GetBrokerMktCount(); cnt++)
            {
                 _mid = UC.GetBrokerMktID(cnt);
                var file = _rtnFilePath + _mid + Resources.DirectorySeparatorChar + "RetVal.txt";

                if (!File.Exists(file))
                {
                    Logs.Write(Resources.errMsg + file);
                    continue;
                }
                var data = File.ReadAllBytes(file);
                var fileContent = UntarAndDecrptFiles(data);

                // Empty text means the stored bytes unpacked to nothing; the market id is logged
                // and that market is skipped.
                if (string.IsNullOrEmpty(fileContent))
                {
                    Logs.Write(_mid + Resources.errMsg1);
                }
                else
                {
                    FileReadProcess(fileContent);
                }
            }
        }

        /// <summary>
        /// The return file comes packed from the data server and is kept packed on disk: the text
        /// inside, or "" when the file holds no packed text.
        /// </summary>
        private static string UntarAndDecrptFiles(byte[] data)
        {
            return X.Pack.Compression.Decompress(data);
        }

        /// <summary>
        /// Runs on the worker thread and visits markets in broker order. A market whose entry in
        /// LoginManager.IsReturnHisDwld is already true was fetched earlier and is not downloaded
        /// again.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            {
                for (var cnt = 0; cnt < UC.GetBrokerMktCount(); cnt++)
                {
                    if (LoginManager.IsReturnHisDwld[cnt] == false)
                    {
                        _mid = UC.GetBrokerMktID(cnt);
                        lock (_lk)
                        {
                            Latestdownload(_mid, cnt);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the path from _downpath, the market id twice, CloseURL and the file name and type
        /// resources, joined by URL separators.
        /// </summary>
        private void Latestdownload(int mkid,int cnt)
        {
            try
            {
                var dwdPath = _downpath + Resources.URLSeparatorChar + mkid + Resources.URLSeparatorChar +
                              Resources.CloseURL + Resources.URLSeparatorChar + mkid + Resources.ReturnFileName +
                              Resources.RetType;

                var data = Downloaddata(dwdPath);
                // A failed download gives null. The stored file, if any, is kept and the flag is
                // left unchanged, so a later window tries again.
                if(data == null) return;
                // Uses _mid, which bw_DoWork set to the same market as mkid just before this call.
                WriteBytes(data, _mid + Resources.DirectorySeparatorChar + "RetVal.txt");
                // The flag is set only after the file has been written.
                LoginManager.IsReturnHisDwld[cnt] = true;

            }
            catch (Exception ex)
            {
                // A write failure clears the flag so that a later window downloads again.
                LoginManager.IsReturnHisDwld[cnt] = false;
                Logs.Write(ex);
            }
        }   
        private void WriteBytes(byte[] data, string fname)
        {
            File.WriteAllBytes(_rtnFilePath + fname, data);
        }

        /// <summary>
        /// Returns the downloaded bytes, or null when the download throws; the error is logged and
        /// not rethrown.
        /// </summary>
        private byte[] Downloaddata(string path)
        {
            byte[] fileData = null;
           
            try
            {
                _webClient = new CWC();
                 fileData = _webClient.DownloadData(path);
                _webClient.Dispose();
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }    
            return fileData;
        }

        /// <summary>
        /// Parses one market's unpacked text. The first line may carry the month header. Every
        /// other line is a record of at least 18 fields: the market id, the symbol name, then
        /// sixteen numeric fields.
        /// </summary>
        private void FileReadProcess(string fileContent)
        {
            try
            {
                var allLines = fileContent.Split(new[] { Resources.NewLine }, StringSplitOptions.None);

                // Only the first line is checked for the month. The marker text is removed and the
                // rest is kept as the month name.
                if (allLines[0].StartsWith(Resources.CmplAlert))
                {
                    _monthname = allLines[0].Trim().Replace(Resources.CmplAlert, "");
                }

                
                foreach (var line in allLines)
                {
                    // Header lines anywhere in the file are skipped as records.
                    if (line.StartsWith(Resources.CmplAlert))
                    {
                        continue;
                    }
                    var tk = line.Split(new[] { Resources.AMISeparator }, StringSplitOptions.None);

                    // Fields 0 to 17 are read below, so shorter lines are skipped rather than
                    // throwing. An empty line, such as the piece after a trailing newline, splits
                    // to a single field.
                    if (tk.Length < 18)
                        continue;

                     // The market id comes from each record. If it does not parse, TryParse sets
                     // _mid to 0 and that value goes to GetToken.
                     bool k = int.TryParse(tk[0], out _mid);
                     var tok = GetToken(tk[1],_mid);

                    if(tok == 0)
                        continue;

                    if(!_ctok.Contains(tok))
                        continue;

                    // The current 1-month return comes from live scanner data, not from the file,
                    // and is passed as the second argument.
                    var val = LiveScannerData.GetMonth1Return(tok);

                    if (!_returnval.ContainsKey(tok))
                    {
                        // The arguments are field 2, the live value, then fields 3 to 17, fifteen
                        // values for the fifteen year columns. Only the first sighting of a token
                        // appends it to _hrtoks; later sightings replace values, so rows neither
                        // move nor duplicate.
                        _returnval.Add(tok, new HisReturnVal(tk[2].DoubleTryParse(),val.DoubleTryParse(), tk[3].DoubleTryParse(), tk[4].DoubleTryParse(), tk[5].DoubleTryParse(), tk[6].DoubleTryParse(), tk[7].DoubleTryParse(), tk[8].DoubleTryParse(), tk[9].DoubleTryParse(), tk[10].DoubleTryParse(), tk[11].DoubleTryParse(), tk[12].DoubleTryParse(), tk[13].DoubleTryParse(), tk[14].DoubleTryParse(), tk[15].DoubleTryParse(), tk[16].DoubleTryParse(), tk[17].DoubleTryParse()));
                        _hrtoks.Add(tok);
                    }
                    else
                    {
                        _returnval[tok] = new HisReturnVal(tk[2].DoubleTryParse(), val.DoubleTryParse(), tk[3].DoubleTryParse(), tk[4].DoubleTryParse(), tk[5].DoubleTryParse(), tk[6].DoubleTryParse(), tk[7].DoubleTryParse(), tk[8].DoubleTryParse(), tk[9].DoubleTryParse(), tk[10].DoubleTryParse(), tk[11].DoubleTryParse(), tk[12].DoubleTryParse(), tk[13].DoubleTryParse(), tk[14].DoubleTryParse(), tk[15].DoubleTryParse(), tk[16].DoubleTryParse(), tk[17].DoubleTryParse());
                    }
            }
                // Runs after each market's file, so the row count grows as markets load.
                TableInvalidate();
            
            }
            catch (Exception ex)
            {
                // A parse error abandons the rest of this file only; Loaddata goes on to the next
                // market.
                Logs.Write(ex);
            }
            }


        private void TableInvalidate()
        {
            // With no data or no rows nothing changes, so an empty load leaves the grid as it was.
            if (_returnval == null || (_returnval.Count <= 0 || _hrtoks.Count <= 0)) return;
            _tbl.RowCount = _hrtoks.Count;
             _tbl.InvalidateTable();
        }

        /// <summary>
        /// An empty symbol field gives token 0, which FileReadProcess treats as no symbol.
        /// Otherwise the token is looked up for the equity instrument type in the given market.
        /// </summary>
        private int GetToken(string symName, int mkid)
        {
            if (symName == "")
                return 0;

            return Symbols.Symbols.Token(mkid, symName, Resources.EquityInstType);
        }

        /// <summary>
        /// The table's manager is fetched by this class's type name. The header-symbol subscription
        /// made here is removed in OnHandleDestroyed.
        /// </summary>
        private void TableCreation()
        {
            _tm = TableManagers.Get(GetType().Name);
            _tbl = new Table(_tm, _col) { FillLastColumn = Filcol, IsDragDropEnable = true };
            _tbl.PaintCell += tbl_PaintCell;
            _tbl.SortColumn += tbl_SortColumn;
            _tbl.DoubleClick += tbl_DoubleClick;
            _tbl.RowSelectionChanged += tbl_RowSelectionChanged;
            _tbl.ContextMenuStripRow = _cMenuSym.MkMenu();

            panel1.Controls.Add(_tbl.Grid);
            EventManager.Add(Resources.EventAllHeaderSymbolChanged, UpdateSymbol);
        }

        private void UpdateSymbol(object obj)
        {
            if (_tbl == null)
                return;

            // BeginInvoke queues kq on the thread that owns the control's handle, so the counter
            // and the table are touched there whatever thread raised the event.
            BeginInvoke(new MethodInvoker(kq));
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Unsubscribes so the event manager stops calling into this window once its handle is
            // gone.
            EventManager.Remove(Resources.EventAllHeaderSymbolChanged, UpdateSymbol);
            base.OnHandleDestroyed(e);
        }

        private void tbl_RowSelectionChanged(int rowIndex)
        {
            // The index is checked against _hrtoks, the row source, before lookup.
            if (rowIndex < 0 || _hrtoks == null || (_hrtoks.Count <= 0 || rowIndex >= _hrtoks.Count))
                return;

            var tok = _hrtoks[rowIndex];
            // The token goes to the context menu, the table, the global last-selected token and
            // the token-change event. tb_Click reads _seltoken.
            _cMenuSym.selectedToken = tok;
            _tbl.selectedToken = _seltoken = tok;
            LoginManager.LastTokenSelected = tok;
            EventManager.Invoke(Resources.EventUpdateTokenChange, tok);
        }

        private void tbl_DoubleClick(int rowIndex)
        {
            if (rowIndex < 0 || _hrtoks == null || (_hrtoks.Count <= 0 || rowIndex >= _hrtoks.Count))
                return;
            var tok = _hrtoks[rowIndex];
            _cMenuSym.DoubleClickEvent(tok);
        }

        private void tbl_SortColumn()
        {
            var sorter = new Sorter();
            // If the table reports no sort column, _hrtoks keeps its order.
            _sc = _tbl.SortColumnId;
            if (_sc == null)
                return;
            _so = _tbl.SortOrderColumn;
            // Rows are drawn from _hrtoks, so sorting this list is what reorders the grid.
            sorter.InsertionSort(_hrtoks, SortNumber);
        }

        /// <summary>
        /// Compares two tokens by the current sort column. A negative _so compares x to y;
        /// otherwise the operands swap. Text columns return at once, while numeric ones fall
        /// through to the final compare. An id with no case leaves both values at 0, so every pair
        /// compares equal. Example: for LTD values 10 and 12 with _so of -1, the result is -1, so
        /// the first token sorts first.
        /// </summary>
        private int SortNumber(int X, int Y)
        {
            double xDouble = 0, yDouble = 0;
            string xVal;
            string yVal;
            int id = X;
            int id1 = Y;

            switch (_sc)
            {
                case "Symbol":
                     xVal = Symbols.Symbols.Name(id);
                     yVal = Symbols.Symbols.Name(id1);
                    return _so < 0 ? string.CompareOrdinal(xVal, yVal) : string.CompareOrdinal(yVal, xVal);
                case "Name":
                     xVal = Symbols.Symbols.Ticker(id);
                     yVal = Symbols.Symbols.Ticker(id1);
                    return _so < 0
                        ? string.CompareOrdinal(xVal, yVal)
                        : string.CompareOrdinal(yVal, xVal);
                case "LTP":
                    // LTP sorts on the live ticker value parsed as a double, not on stored data.
                    xDouble = Data.Symbol.Value(id, Resources.LiveTickerValue).DoubleTryParse();
                    yDouble = Data.Symbol.Value(id1, Resources.LiveTickerValue).DoubleTryParse();
                    break;
                case "LTD":
                    xDouble = _returnval[id].LtdClose;
                    yDouble = _returnval[id1].LtdClose;
                    break;
                // This value is the one tbl_PaintCell last wrote back, so this sort follows the
                // figures last painted.
                case "Cur.1Month R‎eturn":
                    xDouble = _returnval[id].Cur1MthRtn;
                    yDouble = _returnval[id1].Cur1MthRtn;
                    break;
                case "Yr1 Cur.Mth Return":
                    xDouble = _returnval[id].Yr1CurMthRtn;
                    yDouble = _returnval[id1].Yr1CurMthRtn;
                    break;
                case "Yr2.Cur.Mth Return":
                    xDouble = _returnval[id].Yr2CurMthRtn;
                    yDouble = _returnval[id1].Yr2CurMthRtn;
                    break;
                case "Yr3.Cur.Mth Return":
                    xDouble = _returnval[id].Yr3CurMthRtn;
                    yDouble = _returnval[id1].Yr3CurMthRtn;
                    break;
                case "Yr4.Cur.Mth Return":
                    xDouble = _returnval[id].Yr4CurMthRtn;
                    yDouble = _returnval[id1].Yr4CurMthRtn;
                    break;
                case "Yr5.Cur.Mth Return":
                    xDouble = _returnval[id].Yr5CurMthRtn;
                    yDouble = _returnval[id1].Yr5CurMthRtn;
                    break;
                case "Yr6.Cur.Mth Return":
                    xDouble = _returnval[id].Yr6CurMthRtn;
                    yDouble = _returnval[id1].Yr6CurMthRtn;
                    break;
                case "Yr7.Cur.Mth Return":
                    xDouble = _returnval[id].Yr7CurMthRtn;
                    yDouble = _returnval[id1].Yr7CurMthRtn;
                    break;
                case "Yr8.Cur.Mth Return":
                    xDouble = _returnval[id].Yr8CurMthRtn;
                    yDouble = _returnval[id1].Yr8CurMthRtn;
                    break;
                case "Yr9.Cur.Mth Return":
                    xDouble = _returnval[id].Yr9CurMthRtn;
                    yDouble = _returnval[id1].Yr9CurMthRtn;
                    break;
                case "Yr10.Cur.Mth Return":
                    xDouble = _returnval[id].Yr10CurMthRtn;
                    yDouble = _returnval[id1].Yr10CurMthRtn;
                    break;
                case "Yr11.Cur.Mth Return":
                    xDouble = _returnval[id].Yr11CurMthRtn;
                    yDouble = _returnval[id1].Yr11CurMthRtn;
                    break;
                case "Yr12.Cur.Mth Return":
                    xDouble = _returnval[id].Yr12CurMthRtn;
                    yDouble = _returnval[id1].Yr12CurMthRtn;
                    break;
                case "Yr13.Cur.Mth Return":
                    xDouble = _returnval[id].Yr13CurMthRtn;
                    yDouble = _returnval[id1].Yr13CurMthRtn;
                    break;
                case "Yr14.Cur.Mth Return":
                    xDouble = _returnval[id].Yr14CurMthRtn;
                    yDouble = _returnval[id1].Yr14CurMthRtn;
                    break;
                case "Yr15.Cur.Mth Return":
                    xDouble = _returnval[id].Yr15CurMthRtn;
                    yDouble = _returnval[id1].Yr15CurMthRtn;
                    break;
            }
            return _so < 0 ? xDouble.CompareTo(yDouble) : yDouble.CompareTo(xDouble);
        }

        /// <summary>
        /// Supplies text and colour for one cell. e.Row picks the token from _hrtoks, and e.ID, the
        /// column title, picks the value. Symbol, Name, LTD and LTP come from live symbol data, the
        /// year columns from stored values, and the current-month column is recomputed at each
        /// paint.
        /// </summary>
        private void tbl_PaintCell(PaintCellArgs e)
        {
            if (_returnval == null || (_returnval.Count <= 0 || _hrtoks.Count <= 0 || e.Row >= _returnval.Count))
                return;

            var tok = _hrtoks[e.Row];
            string cellVal = "";
            switch (e.ID)
            {
                case "Symbol":
                    cellVal = Symbols.Symbols.MarketName(tok);
                    break;
                case "LTD":
                    cellVal = Data.Symbol.Value(tok, Resources.LiveClosingValue);
                    break;
                case "LTP":
                    cellVal = Data.Symbol.Value(tok, Resources.LiveTickerValue);
                    break;
                case "Name":
                    cellVal = Symbols.Symbols.Ticker(tok);
                    break;
                case "Cur.1Month R‎eturn":
                    // Recomputes the current-month return from the stored LtdClose and the live
                    // closing value, then writes it back so SortNumber uses the latest figure.
                    // Example: LtdClose 200 and a live value of 210 give (210 - 200) / 200 * 100 =
                    // 5.
                    var cur1MthRtn = GetCurMonthReturn(tok, _returnval[tok].LtdClose);
                    if (_returnval.ContainsKey(tok))
                        _returnval[tok].Cur1MthRtn = cur1MthRtn;
                    cellVal = cur1MthRtn.ToString(Resources.PP);
                    break;
                case "Yr1 Cur.Mth Return":
                    var yr1CurMthRtn = _returnval[tok].Yr1CurMthRtn;
                    cellVal = yr1CurMthRtn.ToString(Resources.PP);
                    break;
                case "Yr2.Cur.Mth Return":
                    var yr2CurMthRtn = _returnval[tok].Yr2CurMthRtn;
                    cellVal = yr2CurMthRtn.ToString(Resources.PP);
                    break;
                case "Yr3.Cur.Mth Return":
                    var yr3CurMthRtn = _returnval[tok].Yr3CurMthRtn;
                    cellVal = yr3CurMthRtn.ToString(Resources.PP);
                    break;
                case "Yr4.Cur.Mth Return":
                    var yr4CurMthRtn = _returnval[tok].Yr4CurMthRtn;
                    cellVal = yr4CurMthRtn.ToString(Resources.PP);
                    break;
                case "Yr5.Cur.Mth Return":
                    var yr5CurMthRtn = _returnval[tok].Yr5CurMthRtn;
                    cellVal = yr5CurMthRtn.ToString(Resources.PP);
                    break;
                case "Yr6.Cur.Mth Return":
                    var yr6CurMthRtn = _returnval[tok].Yr6CurMthRtn;
                    cellVal = yr6CurMthRtn.ToString(Resources.PP);
                    break;
                case "Yr7.Cur.Mth Return":
                    var yr7CurMthRtn = _returnval[tok].Yr7CurMthRtn;
                    cellVal = yr7CurMthRtn.ToString(Resources.PP);
                    break;
                case "Yr8.Cur.Mth Return":
                    var yr8CurMthRtn = _returnval[tok].Yr8CurMthRtn;
                    cellVal = yr8CurMthRtn.ToString(Resources.PP);
                    break;
                case "Yr9.Cur.Mth Return":
                    var yr9CurMthRtn = _returnval[tok].Yr9CurMthRtn;
                    cellVal = yr9CurMthRtn.ToString(Resources.PP);
                    break;
                case "Yr10.Cur.Mth Return":
                    var yr10CurMthRtn = _returnval[tok].Yr10CurMthRtn;
                    cellVal = yr10CurMthRtn.ToString(Resources.PP);
                    break;
                case "Yr11.Cur.Mth Return":
                    var yr11CurMthRtn = _returnval[tok].Yr11CurMthRtn;
                    cellVal = yr11CurMthRtn.ToString(Resources.PP);
                    break;
                case "Yr12.Cur.Mth Return":
                    var yr12CurMthRtn = _returnval[tok].Yr12CurMthRtn;
                    cellVal = yr12CurMthRtn.ToString(Resources.PP);
                    break;
                case "Yr13.Cur.Mth Return":
                    var yr13CurMthRtn = _returnval[tok].Yr13CurMthRtn;
                    cellVal = yr13CurMthRtn.ToString(Resources.PP);
                    break;
                case "Yr14.Cur.Mth Return":
                    var yr14CurMthRtn = _returnval[tok].Yr14CurMthRtn;
                    cellVal = yr14CurMthRtn.ToString(Resources.PP);
                    break;
                case "Yr15.Cur.Mth Return":
                    var yr15CurMthRtn = _returnval[tok].Yr15CurMthRtn;
                    cellVal = yr15CurMthRtn.ToString(Resources.PP);
                    break;
            }
                    // For columns whose id starts with the Ltp, MinusSym or Cur1RtnCol resource,
                    // text starting with MinusSym gets the down colour. Other text gets the up
                    // colour unless it starts with NullSym or ZeroIn, which leaves the colour
                    // unchanged.
                    if (e.ID.StartsWith(Resources.Ltp))
                    {
                        if (cellVal.StartsWith(Resources.MinusSym))
                        {
                            e.TextColor = TableDefaults.ChangeDownColor;
                        }
                        else if (!cellVal.StartsWith(Resources.NullSym))
                        {
                            if (!cellVal.StartsWith(Resources.ZeroIn))
                            {
                                e.TextColor = TableDefaults.ChangeUpColor;
                            }
                        }
                    }
                    if (e.ID.StartsWith(Resources.MinusSym))
                    {
                        if (cellVal.StartsWith(Resources.MinusSym))
                        {
                            e.TextColor = TableDefaults.ChangeDownColor;
                        }
                        else if (!cellVal.StartsWith(Resources.NullSym))
                        {
                            if (!cellVal.StartsWith(Resources.ZeroIn))
                            {
                                e.TextColor = TableDefaults.ChangeUpColor;
                            }
                        }
                    }
                    if (e.ID.StartsWith(Resources.Cur1RtnCol))
                    {
                        if (cellVal.StartsWith(Resources.MinusSym))
                        {
                            e.TextColor = TableDefaults.ChangeDownColor;
                        }
                        else if (!cellVal.StartsWith(Resources.NullSym))
                        {
                            if (!cellVal.StartsWith(Resources.ZeroIn))
                            {
                                e.TextColor = TableDefaults.ChangeUpColor;
                            }
                        }
                    }
                    // The text is set last, after the colour checks have read it.
                    e.CellValue = cellVal;
            }

        /// <summary>
        /// Returns the percentage change from pmthCls to the live closing value, relative to
        /// pmthCls. For example, pmthCls 200 and live 190 give (190 - 200) / 200 * 100 = -5. If
        /// either value is not positive, or the live value does not parse, the result is 0.
        /// </summary>
        private float GetCurMonthReturn(int tok,float pmthCls)
        {
            float pLtp1;
            float.TryParse(Data.Symbol.Value(tok, Resources.LiveClosingValue), out pLtp1);
             if(pLtp1 > 0){
            if (pmthCls > 0)
            {
                var result = (pLtp1 - pmthCls) / pmthCls * 100.0F;
                return result;
            }
            }
            return 0.0F;
        }

        /// <summary>
        /// Calls one to fifteen only raise _count. The sixteenth call finds 15, resets the count
        /// and repaints the table, so a burst of symbol changes costs one repaint per sixteen
        /// events.
        /// </summary>
        private void kq()
        {
            if (_count == 15)
            {
                _count = 0;
                _tbl.InvalidateTable();
                return;
            }
            _count++;
        }


        #endregion
    }
}
