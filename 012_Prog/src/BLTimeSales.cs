/*
 * Shows a live time-and-sales table that a background thread fills by polling an HTTP servlet
 * every three seconds. Each poll asks only for bytes past the offset already consumed. It decodes
 * complete 10-byte records into BltData entries, appends them to a shared list, and then sends a
 * row-count update to the UI thread. The table pulls cell text when it paints, newest record
 * first, under the same lock that guards appends. Polling stops once the control's handle is
 * destroyed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.Net.Cache;
using System.Threading;
using System.IO;
using Core;
using System.ComponentModel;
using System.Drawing;
using Core.Table;
using AppLogs;

namespace Prog
{
    public class BLTimeSales : UserControl
    {
        /// <summary>
        /// Byte offset already consumed from the servlet data, sent as the start of an HTTP Range
        /// so each poll returns only new bytes; TProcess advances it only by whole records.
        /// </summary>
        private int range;
        private Table tbl;
        private Thread threadBLT;
        private TableManager tm;
        /// <summary>
        /// Sent as the RID query parameter; it stays 0 with the parameterless constructor.
        /// </summary>
        public int token;
        private IContainer components;
        /// <summary>
        /// Decoded records in arrival order; the polling thread appends to it and the paint handler
        /// reads it, both under a lock on this list.
        /// </summary>
        private readonly List<BltData> fData = new List<BltData>();
        /// <summary>
        /// Date sent as DateID; proc replaces it with the first eight characters of
        /// LoginManager.LastTradeDate when that is set.
        /// </summary>
        private String ltd = "";
        /// <summary>
        /// Cleared in OnHandleDestroyed to end the polling loop.
        /// </summary>
        private bool proceed = true;
        private readonly TableColumn[] cols = new[]
                                                  {
                                                      new TableColumn("TIME", 80, 0, true, false),
                                                      new TableColumn("PRICE", 100, 1, true, true, TableDefaults.PriceLight, TableDefaults.PriceDark),
                                                      new TableColumn("QTY", 65, 2, true, true),
                                                  };

        public BLTimeSales()
        {
            InitializeComponent();
            Init();
        }

        public BLTimeSales(int t)
        {
            InitializeComponent();
            // Set before Init because Init starts the polling thread, whose first request reads
            // token.
            token = t;
            Init();
        }

        private void Init()
        {
            ltd = DateTime.Now.ToString("BLT");
            tm = TableManagers.Get(GetType().Name);
            tbl = new Table(tm, cols);
            tbl.PaintCell += tbl_PaintCell;
            tbl.Grid.Dock = DockStyle.Fill;
            Controls.Add(tbl.Grid);
            StartThread();
        }

        private void StartThread()
        {
            // A background thread, so it does not keep the process alive if the loop is still
            // running at exit.
            threadBLT = new Thread(proc) { IsBackground = true, Name = "BLT Thread" };
            threadBLT.Start();
        }

        private void proc()
        {
            try
            {
                if (LoginManager.LastTradeDate != null)
                {
                    ltd = LoginManager.LastTradeDate.Substring(0, 8);
                }
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
            // The sleep comes first, so the first request goes out about three seconds after
            // construction, and the loop checks proceed only between polls.
            while (proceed)
            {
                Thread.Sleep(3000);
                var data = GetData();
                // Fewer than 10 bytes hold no complete record; they are skipped without moving
                // range, so they are requested again on the next poll.
                if (data != null)
                    if (data.Length >= 10)
                        TProcess(data);
            }
        }

        /// <summary>
        /// Returns the response body sized exactly by ContentLength, or null on any exception, a
        /// negative or too-large length, or a stream that ends early; the request times out after
        /// 5000 ms and the response is closed in every case.
        /// </summary>
        private byte[] GetData()
        {
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            byte[] data = null;
            try
            {
                var url = String.Format("http://{0}/fs/servlet/TSMovementServlet?DateID={1}&RID={2}",
                    LoginManager.CFSIPs[0], ltd, token);
                request = WebRequest.Create(new Uri(url)) as HttpWebRequest;
                if (request == null) return null;
                request.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);
                request.Timeout = 5000;
                // Requests bytes from range to the end of the resource.
                request.AddRange(range);
                response = request.GetResponse() as HttpWebResponse;
                if (response == null || response.ContentLength < 0 || response.ContentLength > int.MaxValue)
                    return null;
                data = new byte[response.ContentLength];
                var sr = response.GetResponseStream();
                using (var br = new BinaryReader(sr))
                {
                    int bytesRead = 0;
                    while (bytesRead < data.Length)
                    {
                        var n = br.Read(data, bytesRead, data.Length - bytesRead);
                        if (n <= 0)
                            return null;
                        bytesRead += n;
                    }
                }
            }
            catch (Exception ex)
            {
                Logs.Write(ex, "Recv Timeout");
                return null;
            }
            finally
            {
                if (response != null)
                    response.Close();
            }
            return (data);
        }

        private void TProcess(byte[] data)
        {
            var cnt = 0;
            if (data == null || data.Length == 0)
                return;
            // Drops a trailing partial record: with 25 bytes, usable is 20, two records are
            // decoded and range grows by 20, so the last 5 bytes are fetched again together with
            // the rest of their record.
            var usable = data.Length - (data.Length % 10);
            range += usable;
            while (cnt + 10 <= usable)
            {
                // Each record is big-endian: 2 bytes of time, 4 bytes of price in hundredths, then
                // 4 bytes of quantity.
                var t = data[cnt++] << 8;
                t = t + data[cnt++];
                var time = DTConverter.TradeTime(t);

                var pr = data[cnt++] << 24;
                pr += data[cnt++] << 16;
                pr += data[cnt++] << 8;
                pr += data[cnt++];
                // Example: bytes 00 00 30 39 give 12345, which becomes 123.45.
                var price = pr / 100.0;

                var qty = data[cnt++] << 24;
                qty += data[cnt++] << 16;
                qty += data[cnt++] << 8;
                qty += data[cnt++];

                lock (fData)
                    fData.Add(new BltData(time, price, qty));
            }
            // Called once per batch rather than once per record.
            UpdateBLT();
        }

        private void UpdateBLT()
        {
            // TProcess runs on the polling thread, so the table is updated through Invoke; the two
            // caught exceptions arise when the control is disposed or has no handle, and that
            // update is then dropped.
            if (InvokeRequired)
            {
                try
                {
                    Invoke(new MethodInvoker(() =>
                                                 {
                                                     tbl.RowCount = fData.Count;
                                                     tbl.InvalidateTable();
                                                 }));
                }
                catch (ObjectDisposedException)
                {
                }
                catch (InvalidOperationException)
                {
                }
            }
            else
            {
                tbl.RowCount = fData.Count;
                tbl.InvalidateTable();
            }
        }

        private void tbl_PaintCell(PaintCellArgs e)
        {
            BltData dt;
            lock (fData)
            {
                if (fData.Count <= 0) return;
                // Row 0 maps to the last element, so the newest trade is on top: with 5 records,
                // row 0 reads index 4 and row 4 reads index 0.
                dt = fData[fData.Count - 1 - e.Row];
            }
            // Columns other than the three known IDs get empty text.
            string txt = "";
            if (e.ID == "TIME")
            {
                txt = dt.time;
            }
            else if (e.ID == "PRICE")
            {
                txt = dt.price;
            }
            else if (e.ID == "QTY")
            {
                txt = dt.qty;
            }
            e.CellValue = txt;
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // The loop ends after its current sleep and request finish.
            proceed = false;
            base.OnHandleDestroyed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
