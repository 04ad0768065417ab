using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AppLogs;
using Core;
using Data;
using WL;

namespace Net
{
    /// <summary>
    /// The live feed. Every LoginManager.UpdateFrequency ms it asks the feed address for the
    /// updates of each active market (DataReq.MkReq, with the market's name from the login
    /// answer as the segment) and hands each answer to DataReq.ProcessData, which stores the
    /// values in Symbol, Index, Trades, MBP and MB and posts the update events.
    /// Transport: the MkReq text is the body of an HTTP POST to http://&lt;address&gt;/, and the
    /// answer's body is the tagged binary reply. A failed request moves to the other address
    /// (primary and secondary alternate) for the next round; FeedConnect false (File, Disconnect)
    /// pauses the requests and true reconnects from the first address. It stops when the program
    /// exits (DataReq.Proceed set false, or the application's exit) or on Stop.
    /// </summary>
    public class HTTPHandler
    {
        private const int RequestTimeout = 10000;
        private readonly object _sync = new object();
        private readonly AutoResetEvent _wake = new AutoResetEvent(false);
        private Thread _thread;
        // The poller that may run: each Start makes a new one, Stop clears it, so a poller that
        // outlives its Stop (a request still waiting) ends without a second one running on.
        private volatile object _run;
        private bool _exitHooked;

        /// <summary>
        /// Starts polling (a running poller is stopped first).
        /// </summary>
        /// <param name="cfsIps">the feed addresses (host:port) of the login answer, primary first</param>
        /// <param name="first">the index of the address to start with</param>
        /// <param name="hotlistOnly">who may restore a session (1 = hotlist users only): the
        /// restore commands reach Commands through IPC, so the feed itself has no use for it</param>
        public void Start(string[] cfsIps, int first, int hotlistOnly)
        {
            Stop();
            List<string> ips = new List<string>();
            if (cfsIps != null)
                foreach (string ip in cfsIps)
                    if (!string.IsNullOrEmpty(ip) && ip.Trim().Length > 0) ips.Add(ip.Trim());
            if (ips.Count == 0)
            {
                Logs.Write(new ArgumentException("cfsIps"), "Feed: no feed address");
                return;
            }
            if (first < 0 || first >= ips.Count) first = 0;

            lock (_sync)
            {
                if (!_exitHooked)
                {
                    Application.ApplicationExit += delegate { Stop(); };
                    _exitHooked = true;
                }
                object run = new object();
                _run = run;
                string[] a = ips.ToArray();
                _thread = new Thread(delegate() { Run(a, first, run); });
                _thread.IsBackground = true;
                _thread.Name = "Feed";
                _thread.Start();
            }
        }

        /// <summary>
        /// Ends the polling and waits a little for the request in progress.
        /// </summary>
        public void Stop()
        {
            Thread t;
            lock (_sync)
            {
                t = _thread;
                _thread = null;
                _run = null;
            }
            if (t == null) return;
            _wake.Set();
            if (t != Thread.CurrentThread) t.Join(2000);
        }

        private bool Running(object run)
        {
            return _run == run && DataReq.Proceed;
        }

        /// <summary>
        /// The segments asked for: the names of the active markets, each once.
        /// </summary>
        private static List<string> Segments()
        {
            List<string> segs = new List<string>();
            List<int> mids = UC.ActiveMarket;
            if (mids == null) return segs;
            foreach (int mid in mids.ToArray())
            {
                string n = UC.GetMarketName(mid);
                if (!string.IsNullOrEmpty(n) && !segs.Contains(n)) segs.Add(n);
            }
            return segs;
        }

        private void Run(string[] ips, int first, object run)
        {
            int cur = first;
            using (CWC wc = new CWC())
            {
                wc.RequestTimeout = RequestTimeout;
                wc.ReadWriteTimeout = true;
                while (Running(run))
                {
                    int began = Environment.TickCount;
                    if (NetStatus.TakeReconnect())
                    {
                        // A reconnect starts from the first address, and that server gets the
                        // token list again.
                        cur = first;
                        TList.isviewlist = true;
                    }
                    if (NetStatus.FeedConnect)
                    {
                        foreach (string seg in Segments())
                        {
                            if (!Running(run) || !NetStatus.FeedConnect) break;
                            if (!Poll(wc, ips, ref cur, seg)) break;
                        }
                    }
                    int wait = LoginManager.UpdateFrequency - (Environment.TickCount - began);
                    if (wait > 0 && Running(run))
                        WaitHandle.WaitAny(new WaitHandle[] { _wake, NetStatus.Changed }, wait);
                }
            }
        }

        /// <summary>
        /// One request and its answer. False when the address failed (the next round goes to the
        /// other address).
        /// </summary>
        private static bool Poll(CWC wc, string[] ips, ref int cur, string seg)
        {
            string req;
            try
            {
                req = DataReq.MkReq(seg);
            }
            catch (Exception ex)
            {
                Logs.Write(ex, "Feed: request of " + seg);
                return true;
            }
            if (string.IsNullOrEmpty(req)) return true;

            byte[] reply;
            try
            {
                reply = wc.UploadData("http://" + ips[cur] + "/", "POST", Encoding.UTF8.GetBytes(req));
            }
            catch (WebException ex)
            {
                Logs.Write(ex, "Feed: " + ips[cur]);
                NetStatus.Connected(false);
                // The token list was not delivered, or the next server has not had it.
                int next = (cur + 1) % ips.Length;
                if (req[0] == '0' || ips[next] != ips[cur]) TList.isviewlist = true;
                cur = next;
                return false;
            }
            NetStatus.Connected(true);

            if (reply != null && reply.Length > 0)
            {
                try
                {
                    DataReq.ProcessData(reply);
                }
                catch (Exception ex)
                {
                    Logs.Write(ex, "Feed: answer for " + seg);
                }
            }
            return true;
        }
    }
}
