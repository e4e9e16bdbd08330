/*
 * Appends timestamped lines to a log file, creating the folder and file as needed and adding a
 * .log extension when it is missing. Writing happens only while the LogFile setting is on. A
 * static lock makes concurrent calls in this process write one at a time.
 */
using System;
using System.IO;

// Development Libraries.

namespace MobileDeployment
{
    /// <summary>
    /// Logger.
    /// </summary>
    public class Logger
    {
        private const string TAG = "ADC.Log";
        private static readonly object locker = new object();

        /// <summary>
        /// Logging.
        /// </summary>
        /// <param name="path">Path will be saved.</param>
        /// <param name="logMessage">Contents of logging message.</param>
        public static void WriteToLogFile(string path, string logMessage)
        {
            lock (locker)
            {
                // Checked per call inside the lock, so switching the setting at run time takes
                // effect on the next call.
                if (Properties.Settings.Default.LogFile == false)
                    return;

                if (!string.IsNullOrEmpty(path))
                {
                    // GetDirectoryName returns an empty string for a bare file name, which needs
                    // no directory.
                    if (!string.IsNullOrEmpty(Path.GetDirectoryName(path)) && !Directory.Exists(Path.GetDirectoryName(path)))
                        Directory.CreateDirectory(Path.GetDirectoryName(path));

                    string extension = Path.GetExtension(path);
                    // The comparison ignores case, so "app.LOG" stays as it is, "app.txt" becomes
                    // "app.txt.log" and "app" becomes "app.log".
                    if (!extension.Equals(".log", StringComparison.OrdinalIgnoreCase))
                        path += ".log";

                    string fileContents = string.Empty;
                    // The timestamp is day-month-year, a slash, then local 24-hour time with
                    // milliseconds.
                    fileContents = string.Format("{0}: {1}", DateTime.Now.ToString("dd-MM-yyyy/HH:mm:ss.fff"), logMessage);
                    // Failures to open or write the file are swallowed, so a failed log write is
                    // silent.
                    try
                    {
                        StreamWriter writer;
                        if (!File.Exists(path))
                        {
                            writer = new StreamWriter(path);
                        }
                        else
                        {
                            writer = File.AppendText(path);
                        }
                        writer.WriteLine(fileContents);
                        writer.Close();
                        writer.Dispose();
                    }
                    catch { }
                }
            }
        }
    }
}
