using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace AppLogs
{
    /// <summary>
    /// The program's log. Each entry is appended, with its time and level, to a log file of the
    /// day in the user's folder; logging never throws to the caller. It also keeps a count of how
    /// often each feature was opened (WriteFeatureCount), saved beside the log and read back at
    /// start (ReadFeatureCount).
    /// </summary>
    public static class Logs
    {
        public enum Level
        {
            ERROR,
            WARNING,
            INFO,
            DEBUG
        }

        private const string FeatureCountFile = "FeatureCount.txt";
        private static readonly object Sync = new object();
        private static readonly Dictionary<string, int> FeatureCounts = new Dictionary<string, int>();

        private static string LogFile
        {
            get { return Path.Combine(Core.UserFolder.Path, "Log_" + DateTime.Now.ToString("yyyyMMdd") + ".txt"); }
        }

        private static string CountFile
        {
            get { return Path.Combine(Core.UserFolder.Path, FeatureCountFile); }
        }

        public static void Write(Exception ex)
        {
            Write(ex, Level.ERROR);
        }

        public static void Write(Exception ex, Level level)
        {
            Append(level, null, ex);
        }

        /// <summary>
        /// context names where the error happened (a URL, a step).
        /// </summary>
        public static void Write(Exception ex, string context)
        {
            Append(Level.ERROR, context, ex);
        }

        /// <summary>
        /// id is a message number the caller tags the error with.
        /// </summary>
        public static void Write(Exception ex, int id)
        {
            Append(Level.ERROR, id.ToString(), ex);
        }

        public static void Write(string message)
        {
            Append(Level.INFO, message, null);
        }

        private static void Append(Level level, string context, Exception ex)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                sb.Append('\t').Append(level);
                if (!string.IsNullOrEmpty(context))
                    sb.Append('\t').Append(context);
                if (ex != null)
                    sb.Append('\t').Append(ex);
                sb.AppendLine();
                lock (Sync)
                {
                    File.AppendAllText(LogFile, sb.ToString());
                }
            }
            catch
            {
                // Logging must never break the caller.
            }
        }

        /// <summary>
        /// Counts one more use of the feature and saves the counts.
        /// </summary>
        public static void WriteFeatureCount(string feature)
        {
            if (string.IsNullOrEmpty(feature)) return;
            lock (Sync)
            {
                int n;
                FeatureCounts.TryGetValue(feature, out n);
                FeatureCounts[feature] = n + 1;
                SaveFeatureCounts();
            }
        }

        /// <summary>
        /// A feature named by its number.
        /// </summary>
        public static void WriteFeatureCount(int feature)
        {
            WriteFeatureCount(feature.ToString());
        }

        /// <summary>
        /// Reads the saved counts back (at start), so the counting goes on from them. Counts
        /// written in this run before the read are added to the saved ones.
        /// </summary>
        public static void ReadFeatureCount()
        {
            lock (Sync)
            {
                try
                {
                    if (!File.Exists(CountFile)) return;
                    foreach (string line in File.ReadAllLines(CountFile))
                    {
                        string[] parts = line.Split('\t');
                        int n;
                        if (parts.Length < 2 || parts[0].Length == 0 || !int.TryParse(parts[1], out n))
                            continue;
                        int cur;
                        FeatureCounts.TryGetValue(parts[0], out cur);
                        FeatureCounts[parts[0]] = cur + n;
                    }
                }
                catch (Exception ex)
                {
                    Write(ex, FeatureCountFile);
                }
            }
        }

        /// <summary>
        /// Called on exit to hand the log over. No upload address is known to the program, so the
        /// feature counts are saved and the log stays in the user's folder.
        /// </summary>
        public static void UploadFile()
        {
            lock (Sync)
            {
                SaveFeatureCounts();
            }
        }

        private static void SaveFeatureCounts()
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, int> kv in FeatureCounts)
                    sb.Append(kv.Key).Append('\t').Append(kv.Value).AppendLine();
                File.WriteAllText(CountFile, sb.ToString());
            }
            catch (Exception ex)
            {
                Append(Level.ERROR, FeatureCountFile, ex);
            }
        }
    }
}
