/*
 * Locks the application after a period without activity: a static WinForms timer counts down
 * LoginManager.WorkStationTimeoutTime milliseconds, and when it fires it minimizes the main form
 * and marks it locked. ResetLock restarts the countdown, and UnLock asks UnlockWorkStation for
 * approval, restoring the window on success or locking again on failure.
 */
using System;
using System.Windows.Forms;
using Core.Table;


namespace Core
{
    public class WorkStation
    {
        static Timer timerIdle;
        static WorkStation()
        {
            timerIdle = new Timer();
            timerIdle.Tick += new EventHandler(timerIdle_Tick);
            timerIdle.Enabled = false;
        }
        public WorkStation()
        {
        }

        private static void timerIdle_Tick(object sender, EventArgs e)
        {
            Lock();
        }
        public static void ResetLock()
        {
            // A timeout of zero or less turns locking off; it also keeps Interval from being set
            // below 1, which Timer rejects.
            if (LoginManager.WorkStationTimeoutTime <= 0)
            {
                timerIdle.Enabled = false;          //no timer
                return;
            }
            // Disabling before setting Interval restarts the countdown from its full length; with
            // 300000 the lock comes five minutes after the last reset.
            timerIdle.Enabled = false;
            timerIdle.Interval = LoginManager.WorkStationTimeoutTime;
            timerIdle.Enabled = true;

            IsLocked = false;
        }
        private static bool SetActive
        {
            set
            {
                if (value)
                {
                    if (LoginManager.WorkStationTimeoutTime > 0)
                    {
                        timerIdle.Enabled = false;
                        timerIdle.Interval = LoginManager.WorkStationTimeoutTime;
                        timerIdle.Enabled = value;
                        IsLocked = false;
                        return;
                    }
                }
                timerIdle.Enabled = false;
            }
        }
        public static bool IsLocked
        {
            set;
            get;
        }
        public static void Lock()
        {
            AppFrame.AppForm.WindowState = FormWindowState.Minimized;

            IsLocked = true;

            // Stopping the timer keeps Tick from locking again while already locked.
            timerIdle.Enabled = false;
        }
        public static void UnLock()
        {
            if (IsLocked==false)
                return;

            if (UnlockWorkStation.Instance.Unlock())
            {
                ResetLock();
                AppFrame.AppForm.WindowState = FormWindowState.Maximized;
            }
            else
                Lock();
        }
    }
}
