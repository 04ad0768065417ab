/*
 * Shows a date-range history of futures close, volume and open-interest figures for one symbol in
 * a grid. OnLoad sets the date pickers and calls GetData, which runs LoadSymInfo on a background
 * task. LoadSymInfo downloads tab-separated records, derives percentage changes and stores them in
 * FnoHisDataList, plus one token per row in fstok. The continuation then returns to the UI thread
 * to set the row count, and FnOtbl_PaintCell formats each cell from that list. The token field is
 * shared by all of these: the symbol box, the selection dialog and the Go button change it before
 * the next fetch.
 */
#region NameSpaces
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using AppLogs;
using Core;
using Core.Table;
using global::Controls;
using Symbols;
#endregion

namespace Prog
{
    public class FnOWSHis : WndFrame
    {
        /// <summary>
        /// Its selectedToken is set on row selection, so the row context menu acts on the shown
        /// symbol.
        /// </summary>
        private readonly SymCMenu cMenuSym = new SymCMenu();
        /// <summary>
        /// Keyed by token; LoadSymInfo clears it before each parse, so it holds one key at most
        /// after a load.
        /// </summary>
        private Dictionary<int, List<FNOHisData>> fsdata;
        /// <summary>
        /// Rows the grid paints; after a load it is the same list object stored in fsdata for the
        /// current token.
        /// </summary>
        private List<FNOHisData> FnoHisDataList;
        private string txtsym = "";
        /// <summary>
        /// Holds one entry per parsed row, all equal to the token used for the fetch; row indexes
        /// map straight into it.
        /// </summary>
        private List<int> fstok;
        private Table FnOtbl;
        private DateTime ltdDate;
        private TableManager tm;

        /// <summary>
        /// Static, so it is shared by every instance; AutoFillSymbols replaces it with the
        /// symbol-to-token map used for lookup on focus loss.
        /// </summary>
        private static Dictionary<string, int> AllSymList =
           new Dictionary<string, int>();

        private int mid;
        private int token;
        private ToolStripStatusLabel tslblProgress;

        /// <summary>
        /// The string cases in FnOtbl_PaintCell use the same names as these FNOWSHisColumns
        /// members, so renaming one side leaves its cells blank.
        /// </summary>
        private readonly TableColumn[] col =
        {
            new TableColumn(Resources.Time, 80, (int) FNOWSHisColumns.slblDate, true, false),
            new TableColumn(Resources.NeaFutCls, 90, (int) FNOWSHisColumns.slblNrFutCls, true, true),
            new TableColumn(Resources.NeaFutPreCls, 70, (int) FNOWSHisColumns.slblNrFutPreCls, false, true),
            new TableColumn(Resources.ChpNeaFut, 90, (int) FNOWSHisColumns.slblChgFutCls, true, true),
            new TableColumn(Resources.Volume, 95, (int) FNOWSHisColumns.slblVolume, false, true,
               TableDefaults.VolumeLight, TableDefaults.VolumeDark),
            new TableColumn(Resources.SWKVol, 75, (int) FNOWSHisColumns.slblWkAvgvol, false, true),
            new TableColumn(Resources.ChperWkVol, 95, (int) FNOWSHisColumns.slblChgPerWkVol, true, true),
            new TableColumn(Resources.SavgVol, 75, (int) FNOWSHisColumns.slblMonAvgvol, false, true),
            new TableColumn(Resources.ChpermnVol, 90, (int) FNOWSHisColumns.slblChgPermnVol, true, true),
            new TableColumn(Resources.NeaOi, 75, (int) FNOWSHisColumns.slblNrOi, false, true),
            new TableColumn(Resources.CombAndNeaOi, 75, (int) FNOWSHisColumns.slblCombineOi, false, true),
            new TableColumn(Resources.ChpNeaOi, 90, (int) FNOWSHisColumns.slblChgPerNrOI, true, true),
            new TableColumn(Resources.CombAndNPreOi, 75, (int) FNOWSHisColumns.slblCombinePOi, false, true),
            new TableColumn(Resources.SNOI, 75, (int) FNOWSHisColumns.slblNrPOi, false, true),
            new TableColumn(Resources.ChpComOi, 90, (int) FNOWSHisColumns.slblChgPerComOI, true, true)
        };

        /// <summary>
        /// When true, LoadSymInfo downloads even if the date range has not changed.
        /// </summary>
        private bool issymchanged;

        /// <summary>
        /// The caption is set from the incoming token before Init builds the controls.
        /// </summary>
        public FnOWSHis(int t)
        {
            token = t;
            SetCaption();
            Init();
        }

        private void Init()
        {
            // Controls must exist before TableCreation adds the grid to panel2 and wires the text
            // box events.
            InitializeComponent();
            fsdata = new Dictionary<int, List<FNOHisData>>(); // init object
            fstok = new List<int>(); // init object
            issymchanged = true;

            TableCreation();
            SetCaption();
            AutoFillSymbols();
            Imageload();
            // The progress strip stays hidden until a fetch starts from the Go button.
            img.Visible = false;
        }

        private void Imageload()
        {
            var img1 = Images.Images.Get(ResourceStrings.Progress);
            tslblProgress = new ToolStripStatusLabel(Resources.EmptyStr, img1);
            tslblProgress.ImageScaling = ToolStripItemImageScaling.SizeToFit;
            tslblProgress.Font = new Font("Tahoma", 8f, FontStyle.Bold);
            tslblProgress.TextImageRelation = TextImageRelation.ImageBeforeText;
            tslblProgress.Alignment = ToolStripItemAlignment.Left;
            tslblProgress.Width = 70;
            img.Items.Add(tslblProgress);
        }

        #region Load Functions

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            tableContainer.Visible = false;
            // Pickers are filled first because LoadSymInfo reads their values to build the
            // request.
            Fillvalues();
            GetData();
        }


        private void LoadSymInfo()
        {
            var ticker = Symbols.Symbols.Ticker(token);
            var marketType = Symbols.Symbols.MarketName(token);
            mid = UC.GetMarketID(marketType);
            // Setting this here makes the check below pass on every call, so each call downloads
            // afresh.
            issymchanged = true;

            if ((dateTimePicker1.Value != startdt) ||
                (dateTimePicker2.Value > enddt) ||
                issymchanged)
            {
                // A raw '&' would start a new query parameter, so it is swapped for '^' before the
                // symbol goes into the request.
                var sym = ticker.Replace('&', '^');
                var url =
                   "http://" + LoginManager.DataServerIP + ":9090/WSPRExpiry.aspx?Mid=" + mid + "&Symbol=" + sym +
                   "&FromDt=" + dateTimePicker1.Value.ToString("dd-MM-yyyy") +
                   "&ToDt=" + dateTimePicker2.Value.ToString("dd-MM-yyyy");
                var fdata = new CWC();
                string result;
                try
                {
                    // Success clears the flag; on failure it stays set and the result is empty, so
                    // the early return below keeps the previous rows on screen.
                    result = fdata.DownloadString(url);
                    issymchanged = false;
                }
                catch (Exception ex)
                {
                    result = "";
                    issymchanged = true;
                    Logs.Write(ex, "Failed Get Data from Url");
                }


                if (result.Equals("")) return;

                fsdata.Clear();
                fstok.Clear();

                // fstok gets this token once per record below, so every row maps to a token in the
                // selection handler.
                startdt = dateTimePicker1.Value;
                enddt = dateTimePicker2.Value;

                // Records are separated by '~' and fields by tabs; empty records are dropped by
                // the split.
                var lines = result.Split(new[] {"~"}, StringSplitOptions.RemoveEmptyEntries);

                FnoHisDataList = new List<FNOHisData>();

                for (var i = 0; i < lines.Length; i++)
                {
                    var values = lines[i].Split('\t');
                    // Ten fields (indexes 0 to 9) are read below, so shorter records are skipped.
                    if (values.Length < 10) continue; //bad line...

                    var date = LoginManager.GetTime(values[0].Trim());
                    var dtstr = date.ToString("dd/MM/yyyy HH:mm:ss");
                    //bad line....
                    if (values.Length < 9) continue;
                    float nrfutcls, nrfutpcls, volume, wkavgvol, mnavgvol;
                    float chgperwkvol, chgpermnvol, noi, coi, noipre, coipre, chgandloi;

                    // A field that fails to parse leaves its value at 0 rather than skipping the
                    // record.
                    float.TryParse(values[1].Trim(), out nrfutcls);
                    float.TryParse(values[2].Trim(), out nrfutpcls);
                    float.TryParse(values[3].Trim(), out volume);
                    float.TryParse(values[4].Trim(), out wkavgvol);
                    float.TryParse(values[5].Trim(), out mnavgvol);
                    float.TryParse(values[6].Trim(), out noi);
                    float.TryParse(values[7].Trim(), out coi);
                    float.TryParse(values[8].Trim(), out noipre);
                    float.TryParse(values[9].Trim(), out coipre);

                    // Each change is a percentage of the earlier value, e.g. close 105 against
                    // previous 100 gives (105 - 100) / 100 * 100 = 5. A zero base gives an
                    // infinite or NaN float instead of an exception.
                    var chgperfut = (nrfutcls - nrfutpcls) / nrfutpcls * 100;
                    var chgpernoi = (noi - noipre) / noipre * 100;
                    chgperwkvol = (volume - wkavgvol) / wkavgvol * 100;
                    chgpermnvol = (volume - mnavgvol) / mnavgvol * 100;
                    chgandloi = (coi - coipre) / coipre * 100;

                    // All records go under the same token, so the first record creates the list
                    // and later ones append to it.
                    if (fsdata.ContainsKey(token))
                    {
                        FnoHisDataList = fsdata[token];
                        FnoHisDataList.Add(new FNOHisData(dtstr, nrfutcls, nrfutpcls, chgperfut, volume, wkavgvol,
                           chgperwkvol, mnavgvol, chgpermnvol, noi, coi, noipre, coipre, chgpernoi, chgandloi));
                    }
                    else
                    {
                        FnoHisDataList = new List<FNOHisData>();
                        FnoHisDataList.Add(new FNOHisData(dtstr, nrfutcls, nrfutpcls, chgperfut, volume, wkavgvol,
                           chgperwkvol, mnavgvol, chgpermnvol, noi, coi, noipre, coipre, chgpernoi, chgandloi));
                        fsdata[token] = FnoHisDataList;
                    }
                    fstok.Add(token);
                }
            }
        }

        #endregion

        #region Table Functions

        private void TableCreation()
        {
            panel2.Controls.Clear();
            // The manager is looked up by this class's type name.
            tm = TableManagers.Get(GetType().ToString());
            FnOtbl = new Table(tm, col);
            FnOtbl.PaintCell += FnOtbl_PaintCell;
            FnOtbl.RowSelectionChanged += fstbl_RowSelectionChanged;
            FnOtbl.ContextMenuStripRow = cMenuSym.MkMenu();
            txtsymbol.LostFocus += txtsymbol_LostFocus;
            txtsymbol.GotFocus += txtsymbol_GotFocus;
            panel2.Controls.Add(FnOtbl.Grid);
        }

        private void fstbl_RowSelectionChanged(int rowIndex)
        {
            // Ignores indexes outside fstok, which can happen while the grid still shows a row
            // count from before a reload.
            if (rowIndex < 0 || fstok == null || fstok.Count <= 0 ||
                rowIndex >= fstok.Count) return;

            var tok = fstok[rowIndex];
            // A zero token means no symbol, so the current selection is kept.
            if (tok <= 0) return;
            cMenuSym.selectedToken = tok;
            FnOtbl.selectedToken = tok;
        }

        private void FnOtbl_PaintCell(PaintCellArgs e)
        {
            // PaintCell can fire while a reload replaces the list, so rows beyond its count are
            // left unpainted.
            if (FnoHisDataList == null || FnoHisDataList.Count <= 0 || e.Row >= FnoHisDataList.Count) return;

            var ed = FnoHisDataList[e.Row];

            switch (e.ID)
            {
                case "slblDate":
                    e.CellValue = ed.Dt;
                    break;
                case "slblNrFutCls":
                    e.CellValue = ed.NrFutCls.ToString("0.00");
                    break;
                case "slblNrFutPreCls":
                    e.CellValue = ed.NrFutPCls.ToString("0.00");
                    break;
                case "slblChgFutCls":
                    e.CellValue = ed.chgpernrfut.ToString("0.00") + "%";
                    break;
                case "slblVolume":
                    e.CellValue = ed.Volume.ToString("0");
                    break;
                case "slblWkAvgvol":
                    e.CellValue = ed.WkAvgvol.ToString("0");
                    break;
                case "slblChgPerWkVol":
                    e.CellValue = ed.ChgPerWkVol.ToString("0.00") + "%";
                    break;
                case "slblMonAvgvol":
                    e.CellValue = ed.MonAvgvol.ToString("0");
                    break;
                case "slblChgPermnVol":
                    e.CellValue = ed.ChgPerMonVol.ToString("0.00") + "%";
                    break;
                case "slblNrOi":
                    e.CellValue = ed.NrOi.ToString("0");
                    break;
                case "slblCombinePOi":
                    e.CellValue = ed.CombinePOi.ToString("0");
                    break;
                case "slblCombineOi":
                    e.CellValue = ed.CombineOi.ToString("0");
                    break;
                case "slblNrPOi":
                    e.CellValue = ed.NrPOi.ToString("0");
                    break;
                case "slblChgPerNrOI":
                    e.CellValue = ed.ChgPerNrOI.ToString("0.00") + "%";
                    break;
                case "slblChgPerComOI":
                    e.CellValue = ed.ChgPerComOI.ToString("0.00") + "%";
                    break;
                default:
                    e.CellValue = "";
                    break;
            }


            #region set Style of the columns in table

            // Only the percentage columns are coloured. Text containing '-', such as "-2.50%",
            // gets the down colour; anything else gets the up colour.
            if (e.ID == "slblChgFutCls" ||
                e.ID == "slblChgPerWkVol" ||
                e.ID == "slblChgPermnVol" ||
                e.ID == "slblChgPerNrOI" ||
                e.ID == "slblChgPerComOI")
            {
                e.TextColor = e.CellValue.Contains("-")
                    ? TableDefaults.ChangeDownColor
                    : TableDefaults.ChangeUpColor;
            }

            #endregion
        }

        #endregion

        #region Symbols Section

        private void AutoFillSymbols()
        {
            try
            {
                // The map's keys become the text box suggestions; any failure is logged and leaves
                // the box without suggestions.
                AllSymList = Symbols.Symbols.ScripTokenList;
                var quotesymlist = new string[AllSymList.Count];

                var i = 0;
                foreach (var sym in AllSymList.Keys)
                {
                    quotesymlist[i] = sym;
                    i++;
                }
                txtsymbol.AutoCompleteCustomSource.AddRange(quotesymlist);
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
        }

        private void txtsymbol_GotFocus(object sender, EventArgs e)
        {
            // Selecting all lets a new symbol be typed straight over the old one.
            txtsymbol.SelectAll();
        }

        private void btnSelect_Click_1(object sender, EventArgs e)
        {
            var sd = SDlg.SymbolsSelectionDialog.Instance(true);
            if (sd.ShowDialog() != DialogResult.OK) return;

            token = sd.Token;
            var tseries = Symbols.Symbols.Series(token);
            var tmarketName = Symbols.Symbols.MarketName(token);


            // This text is replaced by SetSymText whenever the chosen token is positive.
            txtsymbol.Text = sd.TickerName + ":" + tseries + "-" + tmarketName;
            btnGo.Focus();

            if (token > 0) SetSymText();
        }


        /// <summary>
        /// Sets the text to the textboxes
        /// </summary>
        private void SetSymText()
        {
            // Index futures are shown as they are. For other series the text names the underlying
            // token; if its id does not parse as an int, the lookup uses token 0.
            var tseries = Symbols.Symbols.Series(token);
            if (tseries == "FUTIDX")
            {
                txtsymbol.Text = Symbols.Symbols.Name(token) + ":" + tseries + "-" +
                                 Symbols.Symbols.MarketName(token);
                return;
            }

            int ntoken;
            var id = Symbols.Symbols.UnderLyingToken(token);
            var FoundSymbol = int.TryParse(id, out ntoken);
            txtsymbol.Text = Symbols.Symbols.Name(ntoken) + ":" + Symbols.Symbols.Series(ntoken) + "-" +
                             Symbols.Symbols.MarketName(ntoken);
        }

        #endregion

        #region Data Management

        /// <summary>
        /// Filling startime endtimes with todays date.
        /// </summary>
        private void Fillvalues()
        {
            var dt = LoginManager.LTDatePart;
            // The trade date arrives as a dd-MM-yyyy string, and ParseExact throws if it is in any
            // other form.
            ltdDate = DateTime.ParseExact(dt, "dd-MM-yyyy", null);
            dateTimePicker2.Value = ltdDate;
            // The to-date may go no later than the day before the trade date, and the from-date no
            // later than one month before it.
            dateTimePicker2.MaxDate = ltdDate.AddDays(-1);
            dateTimePicker1.MaxDate = ltdDate.AddMonths(-1);
        }

        /// <summary>
        /// Called when Go button clicked. Sets the input vrbs for thread
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            img.Visible = true;
            // From-dates more than three calendar months before the trade date are rejected: the
            // grid is emptied and a message is shown with no fetch.
            var maxdate = ltdDate.AddMonths(-3);
            var fromdate = dateTimePicker1.Value;
            if (fromdate < maxdate)
            {
                img.Visible = false;
                FnOtbl.RowCount = 0;
                var dResult = ConfirmBox.Show(Resources.FromDateLimit);
                return;
            }
            GetData();
            // The parent's title is set at once from the current token, before the background
            // fetch ends.
            if (Parent != null)
                Parent.Text = "ZalneTia Charts : " + Symbols.Symbols.MarketName(token) + ":" +
                              Symbols.Symbols.Ticker(token);
        }

        private void txtsymbol_LostFocus(object sender, EventArgs e)
        {
            // The text is matched in upper case against the symbol map's keys; an unmatched entry
            // sets token to 0, while empty text keeps the old token.
            txtsym = txtsymbol.Text.Trim().ToUpper();
            if (string.IsNullOrEmpty(txtsym)) return;

            if (AllSymList != null)
                if (AllSymList.ContainsKey(txtsym))
                {
                    token = AllSymList[txtsym];
                    var gotover = btnGo.Focus();
                    return;
                }

            token = 0;
        }

        private void GetData()
        {
            // Only the download and parse run off the UI thread; the continuation runs even if
            // LoadSymInfo throws and uses Invoke to touch controls.
            var task = Task.Factory.StartNew(() =>
            {
                LoadSymInfo();
            }).ContinueWith(t => Invoke(new MethodInvoker(() =>
            {
                img.Visible = false;
                txtsymbol.Text = Symbols.Symbols.Name(token) + ":" +
                                 Symbols.Symbols.Series(token) + "-" +
                                 Symbols.Symbols.MarketName(token);
                // If the parts built from the token are all empty, the text is just ":-" (two
                // characters), so it is cleared.
                if (txtsymbol.Text.Length < 3)
                {
                    txtsymbol.Clear();
                }

                var donerev = txtsymbol.Focus();
                // Setting the row count before invalidating makes the grid repaint through
                // FnOtbl_PaintCell for the new rows.
                FnOtbl.RowCount = FnoHisDataList == null ? 0 : FnoHisDataList.Count;
                FnOtbl.InvalidateTable();
            })));
        }


        #endregion


        #region Set/Dispose Caption

        private void SetCaption()
        {
            // Built from the token's market and ticker, so calling it before a token is set gives
            // a caption with those parts from token 0.
            CaptionText = "ZalneTia Charts : " + Symbols.Symbols.MarketName(token) +
                          ":" + Symbols.Symbols.Ticker(token);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Releases designer components before the base class disposes the frame.
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


        #region Designer Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel2 = new CTableLayoutPanel();
            img = new StatusStrip();
            panel2 = new CPanel();
            tableLayoutPanel1 = new CTableLayoutPanel();
            btnSelect = new Button();
            label1 = new CLabel();
            label2 = new CLabel();
            txtsymbol = new TextBox();
            btnGo = new Button();
            dateTimePicker2 = new DateTimePicker();
            dateTimePicker1 = new DateTimePicker();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            //
            // ToolBar
            //
            ToolBarContainer.Size = new Size(681, 24);
            ToolBarContainer.Visible = false;
            //
            // tableContainer
            //
            tableContainer.Location = new Point(0, 50);
            tableContainer.Size = new Size(681, 319);
            tableContainer.Visible = false;
            //
            // tableLayoutPanel2
            //
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(img, 0, 1);
            tableLayoutPanel2.Controls.Add(panel2, 0, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(0, 50);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel2.Size = new Size(681, 319);
            tableLayoutPanel2.TabIndex = 1;
            //
            // img
            //
            img.Anchor = AnchorStyles.Left;
            tableLayoutPanel2.SetColumnSpan(img, 2);
            img.Dock = DockStyle.None;
            img.Location = new Point(0, 299);
            img.Name = "img";
            img.Size = new Size(202, 20);
            img.TabIndex = 9;
            img.Text = "statusStrip1";
            //
            // panel2
            //
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(3, 3);
            panel2.Name = "panel2";
            panel2.Size = new Size(675, 293);
            panel2.TabIndex = 4;
            //
            // tableLayoutPanel1
            //
            tableLayoutPanel1.ColumnCount = 9;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 37F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 108F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 27F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 106F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 199F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 29F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 59F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 91F));
            tableLayoutPanel1.Controls.Add(label1, 0, 0);
            tableLayoutPanel1.Controls.Add(dateTimePicker1, 1, 0);
            tableLayoutPanel1.Controls.Add(label2, 2, 0);
            tableLayoutPanel1.Controls.Add(dateTimePicker2, 3, 0);
            tableLayoutPanel1.Controls.Add(txtsymbol, 4, 0);
            tableLayoutPanel1.Controls.Add(btnSelect, 5, 0);
            tableLayoutPanel1.Controls.Add(btnGo, 6, 0);
            tableLayoutPanel1.Dock = DockStyle.Top;
            tableLayoutPanel1.Location = new Point(0, 24);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableLayoutPanel1.Size = new Size(681, 26);
            tableLayoutPanel1.TabIndex = 2;
            //
            // btnSelect
            //
            btnSelect.Anchor = AnchorStyles.Left;
            btnSelect.Location = new Point(480, 1);
            btnSelect.Margin = new Padding(3, 0, 0, 0);
            btnSelect.Name = "btnSelect";
            btnSelect.Size = new Size(26, 23);
            btnSelect.TabIndex = 7;
            btnSelect.Text = "...";
            btnSelect.UseVisualStyleBackColor = true;
            btnSelect.Click += btnSelect_Click_1;
            //
            // label1
            //
            label1.Anchor = AnchorStyles.Right;
            label1.AutoEllipsis = true;
            label1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            label1.Location = new Point(3, 6);
            label1.Name = "label1";
            label1.Size = new Size(31, 14);
            label1.TabIndex = 2;
            label1.Text = Resources.From;
            label1.TextAlign = ContentAlignment.MiddleRight;
            //
            // label2
            //
            label2.Anchor = AnchorStyles.Left;
            label2.AutoEllipsis = true;
            label2.Location = new Point(148, 6);
            label2.Name = "label2";
            label2.Size = new Size(20, 13);
            label2.TabIndex = 3;
            label2.Text = Resources.To;
            label2.TextAlign = ContentAlignment.MiddleRight;
            //
            // txtsymbol
            //
            txtsymbol.Anchor = AnchorStyles.Right;
            txtsymbol.AutoCompleteMode = AutoCompleteMode.Suggest;
            txtsymbol.AutoCompleteSource = AutoCompleteSource.CustomSource;
            txtsymbol.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            txtsymbol.Location = new Point(278, 3);
            txtsymbol.Margin = new Padding(0);
            txtsymbol.Name = "txtsymbol";
            txtsymbol.Size = new Size(199, 20);
            txtsymbol.TabIndex = 6;
            //
            // btnGo
            //
            btnGo.Anchor = AnchorStyles.Left;
            btnGo.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            btnGo.Location = new Point(509, 1);
            btnGo.Margin = new Padding(3, 0, 0, 0);
            btnGo.Name = "btnGo";
            btnGo.Size = new Size(37, 23);
            btnGo.TabIndex = 13;
            btnGo.Text = "&Go";
            btnGo.UseVisualStyleBackColor = true;
            btnGo.Click += btnGo_Click;
            //
            //dateTimePicker2
            //
            dateTimePicker2.CustomFormat = "dd-MMM-yy";
            dateTimePicker2.Format = DateTimePickerFormat.Custom;
            dateTimePicker2.Location = new Point(175, 3);
            dateTimePicker2.Name = "dateTimePicker2";
            dateTimePicker2.Size = new Size(99, 20);
            dateTimePicker2.TabIndex = 1;
            //
            //dateTimePicker1
            //
            dateTimePicker1.Format = DateTimePickerFormat.Custom;
            dateTimePicker1.CustomFormat = "dd-MMM-yy";
            dateTimePicker1.Location = new Point(40, 3);
            dateTimePicker1.Name = "dateTimePicker1";
            dateTimePicker1.Size = new Size(102, 20);
            dateTimePicker1.TabIndex = 0;
            //
            // FnOWSHis
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel2);
            Controls.Add(tableLayoutPanel1);
            Name = "FnOWSHis";
            ClientSize = new Size(681, 369);
            Controls.SetChildIndex(ToolBarContainer, 0);
            Controls.SetChildIndex(tableLayoutPanel1, 0);
            Controls.SetChildIndex(tableContainer, 0);
            Controls.SetChildIndex(tableLayoutPanel2, 0);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        #region Global Variable Declaration

        /// <summary>
        /// Record the range of the last successful parse; LoadSymInfo compares them with the
        /// pickers before fetching.
        /// </summary>
        private DateTime startdt;
        private DateTime enddt;

        private IContainer components;
        private CTableLayoutPanel tableLayoutPanel2;
        private StatusStrip img;
        private CPanel panel2;
        private CTableLayoutPanel tableLayoutPanel1;
        private Button btnSelect;
        private TextBox txtsymbol;
        private DateTimePicker dateTimePicker2;
        private DateTimePicker dateTimePicker1;
        private CLabel label1;
        private CLabel label2;
        private Button btnGo;

        #endregion

        #region Nested type FNOHisData

        /// <summary>
        /// Holds one parsed record: raw close, volume and open-interest values, plus the percentage
        /// changes LoadSymInfo derives from them.
        /// </summary>
        public class FNOHisData
        {
            public int RsLevel;
            public string Dt;
            public float NrFutCls;
            public float NrFutPCls;
            public float chgpernrfut;
            public float Volume;
            public float WkAvgvol;
            public float ChgPerWkVol;
            public float MonAvgvol;
            public float ChgPerMonVol;
            public float NrOi;
            public float NrPOi;
            public float ChgPerNrOI;
            public float CombineOi;
            public float CombinePOi;
            public float ChgPerComOI;

            /// <summary>
            /// The argument order differs from the grid's column order: nrpoi and PCoI take the
            /// previous near and combined open interest, and each change follows its pair of
            /// values.
            /// </summary>
            public FNOHisData(string date, float nrcls, float nrpcls, float chgperfut, float vol, float wkvol,
               float perwkvol, float mvol, float permnvol, float nOi, float coi, float nrpoi, float PCoI,
               float chgpernoi, float chgpercomoi)
            {
                this.Dt = date;
                this.Volume = vol;
                this.WkAvgvol = wkvol;
                this.MonAvgvol = mvol;
                this.NrOi = nOi;
                this.CombineOi = coi;
                this.NrPOi = nrpoi;
                this.CombinePOi = PCoI;
                this.NrFutCls = nrcls;
                this.NrFutPCls = nrpcls;
                this.chgpernrfut = chgperfut;
                this.ChgPerWkVol = perwkvol;
                this.ChgPerMonVol = permnvol;
                this.ChgPerNrOI = chgpernoi;
                this.ChgPerComOI = chgpercomoi;
            }
        }

        #endregion
    }
}
