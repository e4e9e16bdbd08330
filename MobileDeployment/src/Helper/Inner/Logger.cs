/*
 * Appends one timestamped line per call to a log file, but only while the LogFile setting is on.
 * It creates the parent directory when needed and adds a ".log" extension when the path lacks one.
 * A static lock serializes every call in the process, so calls from a background worker and from
 * the UI thread do not open the same file at once.
 */
using System;
using System.IO;

namespace MobileDeployment.Helper.Inner
{
    public class Logger
    {
        /// <summary>
        /// Static, so every caller of WriteToLogFile waits on the same lock.
        /// </summary>
        private static readonly Object locker = new Object();

        private const string TAG = "ADC.Log";

        public static void WriteToLogFile(string path, string logMessage)
        {
            string totalpath;
            string msg;
            StreamWriter logger;

            lock (locker)
            {
                // The setting is read inside the lock, and when it is off nothing touches the file
                // system.
                if (!Properties.Settings.Default.LogFile)
                    return;

                // A null or empty path writes nothing and reports nothing.
                if (!String.IsNullOrEmpty(path))
                {
                    // A path with no directory part creates no directory, because GetDirectoryName then
                    // returns an empty string.
                    if (!String.IsNullOrEmpty(System.IO.Path.GetDirectoryName(path)) && !System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(path)))
                    {
                        System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
                    }

                    totalpath = System.IO.Path.GetExtension(path);
                    // The comparison ignores case: "app.LOG" is kept as is, "app.txt" becomes
                    // "app.txt.log" and "app" becomes "app.log".
                    if (String.Compare(totalpath, ".log", StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        path += ".log";
                    }

                    msg = String.Empty;
                    // The timestamp is day-month-year, then a slash, then 24-hour time with
                    // milliseconds, followed by ": " and the message.
                    msg = String.Format("{0}: {1}", System.DateTime.Now.ToString("dd-MM-yyyy/HH:mm:ss.fff"), logMessage);
                    try
                    {
                        // StreamWriter(path) creates the missing file. AppendText is used for an
                        // existing file so earlier lines are kept.
                        if (!System.IO.File.Exists(path))
                        {
                            logger = new StreamWriter(path);
                        }
                        else
                        {
                            logger = System.IO.File.AppendText(path);
                        }

                        logger.WriteLine(msg);
                        // Close flushes the line and releases the handle so the next call can
                        // reopen the file. The catch below discards errors from opening, writing
                        // or closing, but directory creation above sits outside it.
                        logger.Close();
                    }
                    catch { }
                }
            }
        }
    }
}
