using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;

namespace Tests
{
    /// <summary>
    /// A server of the test's own on this machine: it answers each request with what the test's
    /// function gives for its path and query, and keeps what was asked, until it is disposed.
    /// </summary>
    sealed class AnswerServer : IDisposable
    {
        readonly HttpListener _http = new HttpListener();
        public readonly int Port = FeedServerFixture.FreePort();
        public readonly List<string> Asked = new List<string>();

        public AnswerServer(Func<string, string> answer)
        {
            _http.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            _http.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext ctx = _http.GetContext();
                        string asked = ctx.Request.Url.PathAndQuery;
                        lock (Asked)
                            Asked.Add(asked);
                        byte[] b = Encoding.UTF8.GetBytes(answer(asked));
                        ctx.Response.OutputStream.Write(b, 0, b.Length);
                        ctx.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // closed at the end of the test; its asserts report what was not asked
                }
            }) { IsBackground = true }.Start();
        }

        public string Address { get { return "127.0.0.1:" + Port; } }

        public void Dispose()
        {
            _http.Close();
        }
    }
}
