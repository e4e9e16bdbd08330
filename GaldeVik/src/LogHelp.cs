/*
 * Wraps a single log4net logger that is switched on at runtime. Create builds a colored console
 * appender and a date-rolling file appender for the given path and attaches both to the root
 * logger at level All. The static LogFlag then gates WriteInfo and WriteError, which do nothing
 * before Create succeeds or after Dispose. Dispose shuts the repository down and clears the flag,
 * so a later Create runs its setup again.
 */
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using System.Reflection;

namespace GaldeVik
{
    internal static class LogHelp
    {
        private static readonly ILog BarcodeLog = LogManager.GetLogger(typeof(MethodBase));
        /// <summary>
        /// Shared by every method; true only between a completed Create and the next Dispose.
        /// </summary>
        private static bool LogFlag = false;
        public static void Create(string path)
        {
            // A null or empty path leaves logging off, so later writes are silently dropped.
            if (string.IsNullOrEmpty(path))
            {
                return;
            }
            // A second Create while logging is on returns early, so the appenders are not attached
            // twice.
            if(LogFlag == true)
            {
                return;
            }
            Hierarchy h = (Hierarchy)LogManager.GetRepository();
            PatternLayout pattern = new PatternLayout { ConversionPattern = "%date %level %message%newline" };
            pattern.ActivateOptions();
            ColoredConsoleAppender appender1 = new ColoredConsoleAppender();
            appender1.AddMapping(new ColoredConsoleAppender.LevelColors { Level = Level.Info, BackColor = ColoredConsoleAppender.Colors.Red, ForeColor = ColoredConsoleAppender.Colors.White });
            appender1.Layout = pattern;
            RollingFileAppender appender2 = new RollingFileAppender();
            appender2.File = path;
            appender2.AppendToFile = true;
            appender2.RollingStyle = RollingFileAppender.RollingMode.Date;
            // The file rolls when the formatted date changes, so at most once per minute with this
            // pattern.
            appender2.DatePattern = "yyyyMMdd-HHmm";
            appender2.Layout = pattern;
            h.Root.AddAppender(appender1);
            h.Root.AddAppender(appender2);
            h.Root.Level = Level.All;
            h.Configured = true;
            BasicConfigurator.Configure(h);
            LogFlag = true;
        }
        public static void Dispose()
        {
            if (LogFlag == true)
            {
                BarcodeLog.Logger.Repository.Shutdown();
            }
            LogFlag = false;
        }
        public static void WriteInfo(string str)
        {
            if (LogFlag == true)
            {
                BarcodeLog.Info(str);
            }
        }
        public static void WriteError(string str)
        {
            if (LogFlag == true)
            {
                BarcodeLog.Error(str);
            }
        }
    }
}
