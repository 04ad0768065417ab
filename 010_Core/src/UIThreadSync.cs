using System;
using System.Windows.Forms;

namespace Core
{
    /// <summary>
    /// Runs EventManager events on the UI thread for code that runs on other threads (feed,
    /// downloads). Init is called once on the UI thread; before that, events run on the
    /// caller's thread.
    /// </summary>
    public static class UIThreadSync
    {
        private static Control _sync;

        /// <summary>
        /// Binds to the calling thread, which must be the UI thread.
        /// </summary>
        public static void Init()
        {
            Control c = new Control();
            IntPtr h = c.Handle; // makes the window, so Invoke can reach this thread
            _sync = c;
        }

        /// <summary>
        /// Raises the event on the UI thread and waits for its handlers.
        /// </summary>
        public static void Invoke(string id, object arg)
        {
            Control c = _sync;
            if (c == null || c.IsDisposed || !c.InvokeRequired)
            {
                EventManager.Invoke(id, arg);
                return;
            }
            c.Invoke(new MethodInvoker(() => EventManager.Invoke(id, arg)));
        }

        /// <summary>
        /// Queues the action on the UI thread without waiting; runs it at once when there is no
        /// UI thread to queue on, or when already on it. False when the queueing failed.
        /// </summary>
        internal static bool Post(Action action)
        {
            Control c = _sync;
            if (c == null || c.IsDisposed || !c.InvokeRequired)
            {
                action();
                return true;
            }
            try
            {
                c.BeginInvoke(action);
                return true;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }
    }
}
