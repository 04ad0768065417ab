/*
 * Keeps one process-wide list of alerts for the logged-in user, loaded from and saved to
 * Alerts.txt in the user's folder as XML. A five-second timer checks each active alert and, for
 * those that fire, raises OnAlertsRaised, then shows the alert through EventManager and plays a
 * sound once per day. Additions, removals and replacing the list raise AlertModified so that
 * listeners can refresh. Calling initAlerts, or touching any static member, runs the static
 * constructor, which loads the file and starts the timer.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Timers;
using System.Xml.Serialization;
using Core;
using AppLogs;
using Data;

#endregion

namespace Prog.Alertmanager
{
    internal sealed class AlertManager
    {
        public delegate void AlertRaisedHandler();

        public static event AlertRaisedHandler OnAlertsRaised;

        public static event AlertRaisedHandler AlertModified;

        private static List<Alert> _alerts = new List<Alert>();

		/// <summary>
		/// Holds the instance created by initAlerts; creating it forces the static constructor to
		/// run.
		/// </summary>
		private static AlertManager toCallDistructor;


		public static void initAlerts() {
			toCallDistructor = new AlertManager();
		}

        private static readonly Timer AlertTimer;
        private static readonly object Locker = new object();


        static AlertManager()
        {
            // If LoadAlerts throws, the exception is logged and the timer is never created or
            // started.
            try
            {
                LoadAlerts();
                // With the default AutoReset of System.Timers.Timer, Elapsed repeats every 5000 ms
                // on a thread-pool thread.
                AlertTimer = new Timer(5000);

                AlertTimer.Elapsed += alertTimer_Elapsed;
                AlertTimer.Enabled = true;
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
        }


        private static void alertTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // The query is lazy: CheckOccurance runs during the foreach, and only for alerts
                // whose Status is true.
                IEnumerable<Alert> alertsToTrigger = from t in Alerts
                                                     where t.Status
                                                     where t.CheckOccurance()
                                                     select t;
                foreach (Alert alert in alertsToTrigger)
                {
                    // Raised once for every firing alert, even when that alert has already been
                    // shown today.
                    if (OnAlertsRaised != null)
                        OnAlertsRaised();

                    // An alert is shown and the sound is played only the first time it fires, or
                    // again on a new day once LoadAlerts has cleared HasDisplayedToday.
                    if (!alert.HasDisplayed || !alert.HasDisplayedToday)
                    {
                        alert.HasDisplayed = true;
                        alert.HasDisplayedToday = true;

                        Core.EventManager.Invoke(Sys.ShowAlert, alert);
                        
                        bool a = Core.Sound.Play("Alerts");
                    }
                }
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
        }


        #region Check Alerts

        public static List<Alert> Alerts
        {
            get
            {
                lock (Locker)
                {
                    return _alerts;
                }
            }
            set
            {
                // Replacing the list raises AlertModified, so LoadAlerts also notifies any
                // existing listeners.
                _alerts = value;
                if (AlertModified != null)
                    AlertModified();
            }
        }

        public static void LoadAlerts()
        {
            // OpenOrCreate creates an empty file on first use; an empty file leaves the current
            // list unchanged.
            FileStream file = new FileStream(Core.LoginManager.UserPath + @"\Alerts.txt", FileMode.OpenOrCreate);
            if (file.Length == 0)
            {
                file.Close();
                return;
            }

            XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<Alert>));
            try
            {
                // If deserialization fails, the error is logged and the previous list is kept.
                Alerts = (List<Alert>)xmlSerializer.Deserialize(file);
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }

            file.Close();

            foreach (Alert t in _alerts)
            {
                // The flag is cleared whenever the last trigger fell on a different date.
                if (t.LastTriggeredDate.Date != DateTime.Now.Date)
                    {
                        t.HasDisplayedToday = false;
                    }

                // Expired alerts are loaded but made inactive, so the timer skips them.
                if (t.Expiry < DateTime.Now)
                    t.Status = false;

                // A recorded trigger value marks the alert as already shown, so reloading does not
                // notify it again on the day it last triggered.
                if (t.LastTriggeredValue > 0)
                {
                    t.HasDisplayed = true;
                    t.HasDisplayedToday = t.LastTriggeredDate.Date == DateTime.Now.Date;
                }
            }
        }

        public static void saveAlerts()
        {
            try
            {
                // FileMode.Create truncates the file, so the whole list is written again on each
                // save.
                var file = new FileStream(Core.LoginManager.UserPath + @"\Alerts.txt", FileMode.Create);
                var xmlSerializer = new XmlSerializer(typeof(List<Alert>));
                xmlSerializer.Serialize(file, Alerts);
                file.Close();
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
        }

        public static void AddAlerts(Alert newAlert)
        {
            try
            {
                Alerts.Add(newAlert);

                if (AlertModified != null)
                    AlertModified();
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
        }

        public static void RemoveAlerts(Alert alert)
        {
            try
            {
                // Remove returns false when the alert is not in the list, but AlertModified is
                // still raised.
                var returnValue = Alerts.Remove(alert);
                if (AlertModified != null)
                    AlertModified();
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
        }

        #endregion
    }
}
