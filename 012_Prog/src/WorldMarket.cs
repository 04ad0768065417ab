/*
 * Shows four grids of market rows downloaded from a data server and refreshes them every two
 * minutes. OnLoad starts a background thread whose loop calls Process, and the Refresh button
 * calls it too; _processSync keeps the two from running at once. Process clears the four row
 * lists, downloads and decodes the response, and splits it into records, entries and comma fields,
 * building WorldIndices rows and the link label targets. The lists are shared with the grids'
 * PaintCell handlers under _sync. TblUpdate then posts the new row counts to the UI thread, and
 * PaintValue turns each requested cell into text and a color.
 */
#region NameSpaces
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using AppLogs;
using Core;
using Core.Table;

#endregion

#region Namespace Prog
namespace Prog
{
    public partial class WorldMarket : UserControl
    {
        #region Variables
        /// <summary>
        /// Rows for the second grid (tabPagecommodity); Process fills it from both record[1] and
        /// record[2], in that order.
        /// </summary>
        readonly List<WorldIndices> _com = new List<WorldIndices>();
        /// <summary>
        /// Built once when the field initializer runs, from two resource strings around
        /// LoginManager.DataServerIP.
        /// </summary>
        readonly string _path = R.S15143 + LoginManager.DataServerIP + R.S26695;
        readonly CWC _wcobj = new CWC();
        /// <summary>
        /// Worker thread started in OnLoad; it runs Start.
        /// </summary>
        Thread _t;
        /// <summary>
        /// Rows for the first grid (tabPageindex), parsed from record[0].
        /// </summary>
        readonly List<WorldIndices> _wi = new List<WorldIndices>();
        /// <summary>
        /// Rows for the third grid (tabAdr), parsed from record[4].
        /// </summary>
        readonly List<WorldIndices> _adr = new List<WorldIndices>();
        /// <summary>
        /// Rows for the grid inside pnlothers, parsed from record[5].
        /// </summary>
        readonly List<WorldIndices> _others = new List<WorldIndices>();
        private WorldIndices _i;
        /// <summary>
        /// Loop condition for Start; OnHandleDestroyed clears it.
        /// </summary>
        bool _proceed = true;
        /// <summary>
        /// Guards the four lists: Process clears and refills them under it and the paint handlers
        /// read them under it, so a cell is never painted from a half-built list.
        /// </summary>
        readonly object _sync = new object();
        /// <summary>
        /// Serializes whole runs of Process between the worker loop and btnRefresh_Click.
        /// </summary>
        readonly object _processSync = new object();
        private Table _tbl1;
        private Table _tbl2;
        private Table _tbl3;
        private Table _tbl4;
        /// <summary>
        /// Fetched by key in TableCreation and handed back under the same keys in
        /// OnHandleDestroyed.
        /// </summary>
        private TableManager _tm1;
        private TableManager _tm2;
        private TableManager _tm3;
        private TableManager _tm4;

        #endregion

        #region Framework Controls

        /// <summary>
        /// Each column has an ID and a width; PaintValue switches on these IDs, so an ID added here
        /// needs a matching case there or its cells stay empty.
        /// </summary>
        readonly TableColumn[] colcom = new[]
                                            {
                                                new TableColumn(R.S10732, 120), new TableColumn(R.S26186, 80), 
                                                new TableColumn(R.S26229, 70), new TableColumn(R.S22499, 70),
                                                new TableColumn(R.S26236, 50)
                                            };

        readonly TableColumn[] colind = new[]
                                            {
                                                new TableColumn(R.S14760, 80), new TableColumn(R.S26205, 80), 
                                                new TableColumn(R.S26229, 70), new TableColumn(R.S22499, 70),
                                                new TableColumn(R.S26236, 50)
                                            };
        readonly TableColumn[] coladr = new[]
                                            {
                                                new TableColumn(R.S7514, 75), new TableColumn(R.S26171, 75), 
                                                new TableColumn(R.S26229, 65), new TableColumn(R.S22499, 60),
                                                new TableColumn(R.S26236, 140)
                                            };

        /// <summary>
        /// Three columns: the first maps to the row name, the second to the value, and the third,
        /// R.S16007, to the local time.
        /// </summary>
        readonly TableColumn[] colOthers = new[]
                                           {
                                               new TableColumn(R.S7514, 150), new TableColumn(R.S26222, 130), 
                                               new TableColumn(R.S16007, 65)
                                           };

        #endregion

        /// <summary>
        /// Arguments passed to Process.Start when linklbl1 is clicked; set from record[5].
        /// </summary>
        string _link1 = "";
        string _link2 = "";
        public WorldMarket()
        {
            InitializeComponent();
            TableCreation();
            Logs.WriteFeatureCount(R.S30);
            linklbl1.LinkBehavior = LinkBehavior.NeverUnderline;
            linkLbl2.LinkBehavior = LinkBehavior.NeverUnderline;
        }
        /// <summary>
        /// Sets the second row of tableLayoutPanel1, which holds lblNote and btnRefresh, to zero
        /// height so that row takes no space.
        /// </summary>
        public WorldMarket(string wspace)
        {
            InitializeComponent();
            TableCreation();
            tableLayoutPanel1.RowStyles[1].Height = 0f;
            Logs.WriteFeatureCount(R.S30);
        }
        /// <summary>
        /// Pairs each manager with its column set and places the grid: colind on tabPageindex,
        /// colcom on tabPagecommodity, coladr on tabAdr, colOthers in pnlothers on the OTHERS tab.
        /// </summary>
        private void TableCreation()
        {
            _tm1 = TableManagers.Get(R.S25949);
            _tm2 = TableManagers.Get(R.S25972);
            _tm3 = TableManagers.Get(R.S25995);
            _tm4 = TableManagers.Get(R.S26018);

            _tbl1 = new Table(_tm1, colind);
            _tbl2 = new Table(_tm2, colcom);
            _tbl3 = new Table(_tm3, coladr);
            _tbl4 = new Table(_tm4, colOthers);

            // The grids ask for each cell through these handlers; how many rows they ask for is
            // set in TblUpdate.
            _tbl1.PaintCell += tbl1_PaintCell;
            _tbl2.PaintCell += tbl2_PaintCell;
            _tbl3.PaintCell += tbl3_Paintcell;
            _tbl4.PaintCell += tbl4_Paintcell;
            
            tabPageindex.Controls.Add(_tbl1.Grid);
            tabPagecommodity.Controls.Add(_tbl2.Grid);
            tabAdr.Controls.Add(_tbl3.Grid);
            pnlothers.Controls.Add(_tbl4.Grid);
            
        }

        /// <summary>
        /// The workspace-pane call that puts a view's tool strip in the theme (WndFrame.Exec).
        /// This view has no tool strip; its tables take the theme themselves, so it is only
        /// redrawn.
        /// </summary>
        public void Exec()
        {
            Invalidate(true);
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            var start = new ThreadStart(Start);
            // A background thread does not keep the application alive once the foreground threads
            // end.
            var thread = new Thread(start) {IsBackground = true, Name = R.S26045};
            this._t = thread;
            _t.Start();
        }
        private void Start()
        {
            // The first run happens at once, then one run every 120000 ms (two minutes); a cleared
            // _proceed is only seen after the current sleep ends.
            while (_proceed)
            {
                lock (_processSync) Process();
                Thread.Sleep(120000);
            }
        }
        private void Process()
        {
            lock (_sync)
            {
                // The lists are emptied before the download, so the early returns below leave them
                // empty.
                _wi.Clear();
                _com.Clear();
                _adr.Clear();
                _others.Clear();
            }

            byte[] bytestr;
            try
            {
                // Any download exception becomes null, which ends this run without logging.
                bytestr = _wcobj.Download(_path);

            }
            catch
            {
                bytestr = null;
            }

            if (bytestr == null) return;
            var response = G.DecodeUTF8String(bytestr);

            if (response == "") return;

            lock (_sync)
            {
            // The response splits into records on R.S17624, each record into entries on R.S15332
            // and each entry into fields on commas; empty records and entries are dropped.
            string[] split = { R.S15332 };

            string[] record = response.Split(new[] { R.S17624 }, StringSplitOptions.RemoveEmptyEntries);

            // Returning here leaves the lock block, which releases _sync.
            if (record.Length < 1) return;

            var ind = record[0].Split(split, StringSplitOptions.RemoveEmptyEntries);
            // Each record is parsed in its own try, so an out-of-range record index or a bad entry
            // is logged and stops only that section. Example: a response of three records fills
            // _wi and _com, then record[4] and record[5] each throw and are logged. Entries with
            // fewer than five fields are skipped.
            try
            {
                foreach (var data in ind)
                {
                    var datasplit = data.Split(',');
                    if (datasplit.Length >= 5)
                        _wi.Add(new WorldIndices(datasplit[0], datasplit[1],
                                                 datasplit[2], datasplit[3], datasplit[4]));
                }

            }

            catch (Exception exception)
            {
                Logs.Write(exception);
            }


            try
            {
                ind = record[1].Split(split, StringSplitOptions.RemoveEmptyEntries);
                foreach (var data in ind)
                {
                    var datasplit = data.Split(',');
                    if (datasplit.Length >= 5)
                        _com.Add(new WorldIndices(datasplit[0], datasplit[1], datasplit[2], datasplit[3], datasplit[4]));
                }

            }
            catch (Exception exception)
            {
                Logs.Write(exception);
            }
            try
            {
                ind = record[2].Split(split, StringSplitOptions.RemoveEmptyEntries);
                foreach (var data in ind)
                {
                    var datasplit = data.Split(',');
                    if (datasplit.Length >= 5)
                        _com.Add(new WorldIndices(datasplit[0], datasplit[1], datasplit[2], datasplit[3], datasplit[4]));
                }
            }
            catch (Exception exception)
            {
                Logs.Write(exception);
            }

            try
            {
                // Record 4 feeds _adr; its second field is parsed by G.ConvertToFloat and
                // formatted with ToStrD(R.S8864) before the row is built.
                ind = record[4].Split(split, StringSplitOptions.RemoveEmptyEntries);
                foreach (var data in ind)
                {
                    var datasplit = data.Split(',');
                    if (datasplit.Length >= 5)
                    {
                        var f = G.ConvertToFloat(datasplit[1]);
                        _adr.Add(new WorldIndices(datasplit[0], f.ToStrD(R.S8864), datasplit[2], datasplit[3],
                                                  datasplit[4]));
                    }

                }
            }
            catch (Exception exception)
            {
                Logs.Write(exception);
            }
            try
            {
                // Only entries with at most three fields are used. An entry whose first field is
                // R.S26086 is ignored, R.S26099 and R.S26136 set the two link labels and their
                // targets, and any other becomes an _others row with a reformatted value, two
                // empty fields and the third field last.
                ind = record[5].Split(split, StringSplitOptions.RemoveEmptyEntries);
                foreach (var data in ind)
                {
                    var datasplit = data.Split(',');
                    if (datasplit.Length <= 3)
                        if (datasplit[0] != R.S26086)
                            if (datasplit[0] == R.S26099)
                            {
                                // The text is copied into a local so the posted lambda captures
                                // it; BeginInvoke moves the label change onto the UI thread, since
                                // Process runs on the worker.
                                var text1 = datasplit[0];
                                BeginInvoke(new MethodInvoker(() => linklbl1.Text = text1));
                                _link1 = datasplit[1];
                            }
                            else
                            {
                                if (datasplit[0] == R.S26136)
                                {
                                    var text2 = datasplit[0];
                                    BeginInvoke(new MethodInvoker(() => linkLbl2.Text = text2));
                                    _link2 = datasplit[1];

                                }
                                else
                                {
                                    var f = G.ConvertToFloat(datasplit[1]);
                                    _others.Add(new WorldIndices(datasplit[0], f.ToStrD(R.S8864), "", "", datasplit[2]));
                                }

                            }
                }
            }

            catch (Exception exception)
            {
               Logs.Write(exception);
            }
            }
            // Called after _sync is released, so the UI-thread work it posts can paint without
            // waiting on this thread.
            TblUpdate();
        }
        /// <summary>
        /// For each grid that passes CheckInvoke, posts a lambda that sets RowCount from its list
        /// and invalidates the grid, which repaints through PaintCell. The counts are read when the
        /// lambda runs on the UI thread, not when it is posted. Exceptions are swallowed.
        /// </summary>
        private void TblUpdate()
        {
            try
            {
                if (_tbl1.Grid.CheckInvoke())
                    BeginInvoke(new MethodInvoker(() =>
                    {
                        _tbl1.RowCount = _wi.Count;
                        _tbl1.InvalidateTable();
                    }));

                if (_tbl2.Grid.CheckInvoke())
                    BeginInvoke(new MethodInvoker(() =>
                    {
                        _tbl2.RowCount = _com.Count;
                        _tbl2.InvalidateTable();
                    }));
                if (_tbl3.Grid.CheckInvoke())
                    BeginInvoke(new MethodInvoker(() =>
                    {
                        _tbl3.RowCount = _adr.Count;
                        _tbl3.InvalidateTable();
                    }));
                if (_tbl4.Grid.CheckInvoke())
                    BeginInvoke(new MethodInvoker(() =>
                    {
                        _tbl4.RowCount = _others.Count;
                        _tbl4.InvalidateTable();
                    }));

            }
            catch
            {
            }
        }
        /// <summary>
        /// The row check covers a grid whose RowCount is older than its list: with RowCount 10 and
        /// the list just cleared to 0, every call returns and nothing is painted.
        /// </summary>
        private void tbl1_PaintCell(PaintCellArgs e)
        {
            lock (_sync)
            {
                if (e.Row >= _wi.Count) return;
                _i = _wi[e.Row];
                PaintValue(e, _i);
            }
        }
        private void tbl2_PaintCell(PaintCellArgs e)
        {
            lock (_sync)
            {
                if (e.Row >= _com.Count) return;
                _i = _com[e.Row];
                PaintValue(e, _i);
            }
        }
        private void tbl3_Paintcell(PaintCellArgs e)
        {
            lock (_sync)
            {
                if (e.Row >= _adr.Count) return;
                _i = _adr[e.Row];
                PaintValue(e, _i);
            }
        }
        private void tbl4_Paintcell(PaintCellArgs e)
        {
            lock (_sync)
            {
                if (e.Row >= _others.Count) return;
                _i = _others[e.Row];
                PaintValue(e, _i);
            }
        }

        /// <summary>
        /// Maps a column ID to a field in two steps. Example: ID R.S26229 gives x = 7, so cval is
        /// change; "-1.25" parses below zero and gets ChangeDownColor, while "0.5" or "0" gets
        /// ChangeUpColor. An unknown ID leaves cval empty unless it is one of the two time columns.
        /// </summary>
        private static void PaintValue(PaintCellArgs e, WorldIndices i)
        {
            float chg; int x;var cval = "";
            switch (e.ID)
            {
                case R.S7514:
                    x = 0; break;
                case R.S10732:
                    x = 1; break;
                case R.S14760:
                    x = 2; break;
                case R.S26171:
                    x = 3; break;
                case R.S26186:
                    x = 4; break;
                case R.S26205:
                    x = 5; break;
                case R.S26222:
                    x = 6; break;
                case R.S26229:
                    x = 7; break;
                case R.S22499:
                    x = 8; break;
                default:
                    x = -1;
                    break;
            }

            switch (x)
            {
                case 0:
                case 1:
                case 2:
                    cval = i.name;
                    break;
                case 3:
                case 4:
                case 5:
                case 6:
                    cval = i.value;
                    break;
                case 7:
                    cval = i.change;
                    break;
                case 8:
                    cval = i.changeper;
                    break;
            }

            // These two IDs are not in the first switch, so x stays -1 for them and only this line
            // sets their text.
            if (e.ID == R.S26236 || e.ID == R.S16007)
                cval = i.localtime;


            switch (e.ID)
            {
                case R.S26229:
                    var cD = G.ConvertToFloat(cval, out chg);
                    e.TextColor = chg < 0 ? TableDefaults.ChangeDownColor : TableDefaults.ChangeUpColor;
                    break;

                // For change percent and R.S26222 (the value column of colOthers), R.S8683 gets
                // ChangeDownColor, R.S9405 or R.S9267 keep the default color, and anything else
                // gets ChangeUpColor.
                case R.S22499:
                case R.S26222:
                    if (cval == R.S8683) e.TextColor = TableDefaults.ChangeDownColor;
                    else
                        if (cval == R.S9405 | cval == R.S9267)
                        { break; }
                        else
                            e.TextColor = TableDefaults.ChangeUpColor;
                    break;
            }
            e.CellValue = cval;
        }
      
        /// <summary>
        /// The keys must match those used in TableCreation so the managers are returned where they
        /// were fetched.
        /// </summary>
        protected override void OnHandleDestroyed(System.EventArgs e)
        {
            TableManagers.Set(R.S25949, _tm1);
            TableManagers.Set(R.S25972, _tm2);
            TableManagers.Set(R.S25995, _tm3);
            TableManagers.Set(R.S26018, _tm4);
            _proceed = false;
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Runs on the UI thread; if the worker is inside Process, the click waits on _processSync
        /// until that run ends. The button is disabled meanwhile.
        /// </summary>
        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            btnRefresh.Enabled = false;
            lock (_processSync) Process();
            btnRefresh.Enabled = true;
        }

        private void linklbl1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
           // Starts R.S26255 with _link1 as its arguments; _link1 stays empty until record[5]
           // carries an R.S26099 entry.
           var process= System.Diagnostics.Process.Start(R.S26255, _link1);
             linklbl1.LinkVisited = true;
        } 
        private void linkLbl2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            linkLbl2.LinkVisited = true;
            // Same as linklbl1, with _link2, which is set by an R.S136 entry.
            var process = System.Diagnostics.Process.Start(R.S26255, _link2);
         
        }

        /// <summary>
        /// The designer's components container is disposed only when disposing is true, that is, on
        /// an explicit Dispose rather than from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
#endregion
