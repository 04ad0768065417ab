using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Timers;
using System.Xml.Serialization;
using System.Windows.Forms;
using AppLogs;

namespace Controls
{
    /// <summary>
    /// PFAlerManagement manages alerts belonging to dual view portfolios. 
    /// This class offers (1) functions to create, read, update and delete alerts, (2) add or remove alerts,
    /// (3) store alerts in an XML file on the local client and retrieve it, and (4) trigger an event to notify others of alerts set off. 
    /// </summary>

    public class PFAlertManagement
    {
        /// <summary>
        /// Raised with no arguments; subscribers read Alerts to see what changed.
        /// </summary>
        public delegate void AlertRaisedHandler();

        // The alerts collection will be maintained in this class.
        private static string path = Core.LoginManager.UserPath;
        private static List<Alert> alerts = new List<Alert>();

        // Events
        public static event AlertRaisedHandler OnAlertsRaised;

        //event raised when any information in the alert is modified!
        public static event AlertRaisedHandler AlertModified;

        // Locker while modifying alerts.
        private static Object locker = new Object();

        //Singleton
        private static PFAlertManagement instance = null;
        //Timer
        private static System.Timers.Timer PFAlertTimer;


       //create the instance when in the main app
        public static void CreateInstance()
        {
            instance = new PFAlertManagement();
        }

        //load the alerts from file 
        static PFAlertManagement()
        {
            try
            {
                // If the separator is absent, LastIndexOf gives -1 and Substring throws. The catch
                // logs it, and no alerts load and no timer starts.
                path = path.Substring(0, path.LastIndexOf(ViewProvider.QuoteMenuItem(37870)));
                path = path + ViewProvider.QuoteMenuItem(37873);
                if (!Directory.Exists(path))
                {
                    DirectoryInfo di = Directory.CreateDirectory(path);
                }
                LoadAlerts();
                // 60000 ms gives a check every minute. System.Timers.Timer raises Elapsed on a
                // thread-pool thread, so alert handlers run off the UI thread.
                PFAlertTimer = new System.Timers.Timer(60000); // Timer  dual view trigger points.
                PFAlertTimer.Elapsed += new ElapsedEventHandler(PFAlertTimer_Elapsed);
                PFAlertTimer.Start();

            }
            catch (Exception e)
            {
                Logs.Write(e);
            }

        }

        //load from file
        private static void LoadAlerts()
        {
            FileStream sFile;

            // OpenOrCreate makes an empty file on first run, and a zero-length file returns early
            // instead of being deserialized.
            sFile = new FileStream(path + ViewProvider.QuoteMenuItem(49308), FileMode.OpenOrCreate);


            if (sFile.Length == 0)
            {
                sFile.Close();
                return;
            }


            XmlSerializer serializer = new XmlSerializer(typeof(List<Alert>));


            // If deserialization fails, the error is logged and the list stays as it was.
            try
            {
                Alerts = (List<Alert>)serializer.Deserialize(sFile);
            }
            catch (Exception e)
            {
                Logs.Write(e);
            }

            sFile.Close();
         }

        //Save alerts to file
        ~PFAlertManagement()
        {
            // Runs only when the garbage collector finalizes an instance, at a time it chooses.
            SaveAlerts();
        }


       //save the alerts to file
        public static void SaveAlerts()
        {
            try
            {
                // Nothing is written for a null list, so the file keeps its previous
                // contents.
                lock (locker)
                {
                if (Alerts != null)
                {
                    // FileMode.Create truncates an existing file before the list is written.
                    FileStream sFile = new FileStream(path + ViewProvider.QuoteMenuItem(49308), FileMode.Create);
                    XmlSerializer serializer = new XmlSerializer(typeof(List<Alert>));
                    serializer.Serialize(sFile, Alerts);
                    sFile.Close();
                }
                }
            }
            catch (Exception e)
            {
                Logs.Write(e);
            }
        }

        //check dual view alert triggers
        private static void  PFAlertTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Each alert fires once. HasDisplayed is set and saved before later ticks, so
                // those ticks skip it.
                List<Alert> snapshot;
                lock (locker)
                {
                    snapshot = new List<Alert>(alerts);
                }
                for (int i = 0; i < snapshot.Count; i++)
                {
                    if (snapshot[i].HasDisplayed == false)
                    {
                       
                            if (snapshot[i].CheckOccurance(snapshot[i].PortfolioName, snapshot[i].Token))
                            {
                                // Raised once for every alert that triggers on this tick.
                                if (OnAlertsRaised != null)
                                {
                                    OnAlertsRaised();                                  
                                }
                              if (!snapshot[i].HasDisplayed)
                                {
                                    snapshot[i].HasDisplayed = true;
                                    bool isPlay = Core.Sound.Play(ViewProvider.QuoteMenuItem(49335));
                                    Core.EventManager.Invoke(ViewProvider.QuoteMenuItem(49340), snapshot[i]);
                                    SaveAlerts();
                                }
                            }
                       
                    }
                }
            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }

        }
        #region properties
        //conatins a list of alerts
        public static List<Alert> Alerts
        {
            get
            {
                // Returns the shared list itself, so callers' Add and Remove change the stored
                // alerts directly.
                lock (locker) // enter lock before accessing.
                {
                    return alerts;
                }
            }
            set
            {
                // Replacing the list raises AlertModified; LoadAlerts goes through here too.
                alerts = value;
                if (AlertModified != null)
                {
                    AlertModified();
                }

             }
        }
        #endregion

        #region Methods

        //add an alert
        public static void addAlerts(Alert newAlert)
        {
            try
            {
                // Not saved here; the change reaches the file on the next SaveAlerts call.
                lock (locker)
                {
                    Alerts.Add(newAlert);
                }
                if (AlertModified != null)
                {
                    AlertModified();
                }

            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
        }

        //remove an alert
        public static void removeAlerts(Alert alert)
        {
            try
            {

                // AlertModified is raised even when no matching alert was removed.
                bool b;
                lock (locker)
                {
                    b = Alerts.Remove(alert);
                }

  
                if (AlertModified != null)
                {
                    AlertModified();
                }

            }
            catch (Exception ex)
            {
                Logs.Write(ex);
            }
        }
        #endregion
    }
}
