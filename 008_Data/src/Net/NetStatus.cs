using System.Threading;
using Core;

namespace Net
{
    /// <summary>
    /// State of the connection to the live feed (the CFS address of the login answer). The File
    /// menu sets FeedConnect: false stops the feed requests (Disconnect), true resumes them and
    /// asks for a reconnect (Connect), starting again from the primary address. The feed handler
    /// reports what it sees through Connected, which raises ALL.NET_MESSAGE_INVOKE for the status
    /// bar when the connection comes up (ALL.NET_CONNECTED) or fails.
    /// </summary>
    public static class NetStatus
    {
        private static volatile bool _feedConnect = true;
        private static volatile bool _reconnect;
        private static bool? _connected;
        private static readonly object Sync = new object();

        /// <summary>
        /// Raised when FeedConnect changes, so that a waiting feed handler acts at once.
        /// </summary>
        internal static readonly AutoResetEvent Changed = new AutoResetEvent(false);

        /// <summary>
        /// Called once after login, before the feed handler starts: the feed is wanted and its
        /// state is not known yet.
        /// </summary>
        public static void Init()
        {
            lock (Sync)
            {
                _feedConnect = true;
                _reconnect = false;
                _connected = null;
            }
        }

        /// <summary>
        /// True while the user wants the feed. Setting true (File, Connect) also asks the handler
        /// to reconnect from the primary address.
        /// </summary>
        public static bool FeedConnect
        {
            get { return _feedConnect; }
            set
            {
                _feedConnect = value;
                if (value) _reconnect = true;
                Changed.Set();
            }
        }

        /// <summary>
        /// Takes the pending reconnect request, if any.
        /// </summary>
        internal static bool TakeReconnect()
        {
            bool r = _reconnect;
            _reconnect = false;
            return r;
        }

        /// <summary>
        /// What the last feed request showed. A change is reported to the frame's status bar
        /// (on a pool thread, as the frame's handler may show a modal box on the UI thread).
        /// </summary>
        internal static void Connected(bool up)
        {
            lock (Sync)
            {
                if (_connected == up) return;
                _connected = up;
            }
            string msg = up ? Constants.ALL.NET_CONNECTED : "NET_DISCONNECTED";
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    UIThreadSync.Invoke(Constants.ALL.NET_MESSAGE_INVOKE, msg);
                }
                catch (System.Exception ex)
                {
                    AppLogs.Logs.Write(ex, "NetStatus");
                }
            });
        }
    }
}
