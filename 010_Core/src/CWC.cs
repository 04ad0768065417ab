using System;
using System.ComponentModel;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Core
{
    /// <summary>
    /// The program's web client. Every request goes through the proxy set in the connection
    /// settings (LoginManager.ProxyServer and ProxyCredential, loaded from DDAT2) when the proxy
    /// is on, and waits at most RequestTimeout milliseconds for the server; with
    /// ReadWriteTimeout set, every read of the answer is bounded by the same time. Stacking
    /// cancels an asynchronous transfer that has received nothing for that long.
    /// </summary>
    public class CWC : WebClient
    {
        private DateTime _lastProgress = DateTime.Now;

        public CWC()
        {
            RequestTimeout = 100000;
            Encoding = Encoding.UTF8;
        }

        /// <summary>Milliseconds a request may wait for the server.</summary>
        public int RequestTimeout { get; set; }

        /// <summary>When set, reads of the answer are bounded by RequestTimeout as well.</summary>
        public bool ReadWriteTimeout { get; set; }

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            if (request == null) return null;
            if (RequestTimeout > 0)
                request.Timeout = RequestTimeout;
            HttpWebRequest http = request as HttpWebRequest;
            if (http != null && ReadWriteTimeout && RequestTimeout > 0)
                http.ReadWriteTimeout = RequestTimeout;
            if (LoginManager.IsProxyUsed && LoginManager.ProxyServer != null)
            {
                IWebProxy proxy = LoginManager.ProxyServer;
                if (LoginManager.ProxyCredential != null)
                    proxy.Credentials = LoginManager.ProxyCredential;
                request.Proxy = proxy;
            }
            _lastProgress = DateTime.Now;
            return request;
        }

        protected override void OnDownloadProgressChanged(DownloadProgressChangedEventArgs e)
        {
            if (e.BytesReceived > 0)
                _lastProgress = DateTime.Now;
            base.OnDownloadProgressChanged(e);
        }

        /// <summary>
        /// Called while a transfer reports no progress: once nothing has come for RequestTimeout,
        /// the transfer is cancelled and completes with its error.
        /// </summary>
        public void Stacking()
        {
            if (IsBusy && RequestTimeout > 0 && (DateTime.Now - _lastProgress).TotalMilliseconds >= RequestTimeout)
                CancelAsync();
        }

        /// <summary>
        /// A request text with no address (the login's version check and password renewal) goes
        /// to the server its "ip" field names; any other address is fetched as given.
        /// </summary>
        public new string DownloadString(string address)
        {
            Uri uri;
            if (string.IsNullOrEmpty(BaseAddress) && !Uri.TryCreate(address, UriKind.Absolute, out uri))
            {
                Match ip = Regex.Match(Uri.UnescapeDataString(address), "\\bip\"?[=:]\"?([^\"&,]+)");
                if (ip.Success)
                    address = "http://" + ip.Groups[1].Value + "/" + address;
            }
            return base.DownloadString(address);
        }

        public string DownString(string url)
        {
            return DownloadString(url);
        }

        public byte[] DownLoadBytes(string url)
        {
            return DownloadData(url);
        }

        /// <summary>
        /// The bytes at the address (relative addresses go from BaseAddress).
        /// </summary>
        public byte[] Download(string address)
        {
            return DownloadData(address);
        }

        /// <summary>
        /// Asks the data host for the bytes at the URL.
        /// </summary>
        public byte[] RequestHostServer(string url)
        {
            return DownloadData(url);
        }
    }
}
