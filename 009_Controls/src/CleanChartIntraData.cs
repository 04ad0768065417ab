/*
 * Asks the user to confirm, then deletes two directory trees under LoginManager.AllUsersPath on a
 * background thread. CleanUp fills the shared static CleanPath array and starts the thread. Run
 * then reads that array, raises one EventManager event before deleting the folders through
 * CleanupProcess, and afterwards raises a second event and shows a message box. The ending of the
 * second path depends on FeatureMaster.Intradayfolder.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Core;

namespace Controls
{
    public static class CleanChartIntraData
    {
        /// <summary>
        /// Written by CleanUp on the calling thread and read by Run on the worker thread; each call
        /// overwrites both slots.
        /// </summary>
        private static readonly string[] CleanPath = new string[2];

        public static void CleanUp()
        {
            try
            {
                // Only a No answer returns early; any other result goes on to the cleanup.
                switch (ConfirmBox.Show(ViewProvider.QuoteMenuItem(41644), ConfirmBox.Buttons.YesNo, ConfirmBox.Icons.Question))
                {
                    case DialogResult.No:
                        {
                            return;
                        }
                }
                CleanPath[0] = LoginManager.AllUsersPath + ViewProvider.QuoteMenuItem(41767);
                // The last segment is chosen by comparing FeatureMaster.Intradayfolder with a
                // fixed text, so only one of the two intraday folder names is deleted.
                CleanPath[1] = LoginManager.AllUsersPath + ViewProvider.QuoteMenuItem(8876) + (FeatureMaster.Intradayfolder == ViewProvider.QuoteMenuItem(41784) ? ViewProvider.QuoteMenuItem(41804) : ViewProvider.QuoteMenuItem(41791));
                // IsBackground lets the process exit without waiting for the deletion to finish.
                Thread thread = new Thread(new ThreadStart(Run))
                {
                    Name = ViewProvider.QuoteMenuItem(41819),
                    IsBackground = true
                };
                thread.Start();
            }
            catch (Exception e)
            {
                AppLogs.Logs.Write(e);
            }
        }

        private static void CleanupProcess(string[] cleanPath)
        {
            for (int i = 0; i < cleanPath.Length; i++)
            {
                string dir = cleanPath[i];
                // Each directory has its own try, so a failure on the first is logged and the
                // second is still attempted.
                try
                {
                    if (Directory.Exists(dir))
                    {
                        // Passing true deletes all files and subfolders, not just an empty
                        // directory.
                        Directory.Delete(dir, true);
                    }
                }
                catch (Exception e)
                {
                    AppLogs.Logs.Write(e);
                    continue;
                }
            }
        }

        private static void Run()
        {
            // Pauses one second before raising the start event and deleting.
            Thread.Sleep(1000);
            try
            {
                EventManager.Invoke(ViewProvider.QuoteMenuItem(8320), ViewProvider.QuoteMenuItem(41858));
                CleanupProcess(CleanPath);
            }
            finally
            {
                // Inside finally, so the closing event and the message box follow even if the
                // first EventManager call throws.
                EventManager.Invoke(ViewProvider.QuoteMenuItem(8406), null);
                ConfirmBox.Show(ViewProvider.QuoteMenuItem(41931), ConfirmBox.Buttons.OK, ConfirmBox.Icons.Information);
            }
        }
    }
}
