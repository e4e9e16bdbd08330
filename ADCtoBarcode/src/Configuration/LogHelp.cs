/*
 * Sets up log4net's root logger so every level goes to a colored console and a date-rolled file,
 * and wraps one shared logger for info and error messages. Create builds both appenders and
 * attaches them to the root. onPause detaches and closes every root appender and keeps the file
 * paths in pausedFiles. onResume then calls Create once per kept path, so the two are meant to be
 * called in that order.
 */
using log4net.Appender;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using System.Reflection;
using LogImpl=log4net.Core.LogImpl;
using ILog=log4net.ILog;
using LogManager = log4net.LogManager;
using Level = log4net.Core.Level;
using BasicConfigurator = log4net.Config.BasicConfigurator;
using ColoredConsoleAppender = log4net.Appender.ColoredConsoleAppender;
namespace Configuration
{
    /// <summary>
    /// Log 輔助工具
    /// </summary>
    public static class LogHelp
    {
        /// <summary>
        /// Logger named after LogHelp itself; WriteInfo, WriteError and Dispose all go through it,
        /// so its entries reach whatever appenders the root holds.
        /// </summary>
        private static readonly ILog BarcodeLog = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 初始化Log Console並建立檔案
        /// </summary>
        /// <param name="path">檔案存放路徑</param>
        public static void Create(string path)
        {
            // A null or empty path leaves logging unconfigured rather than building a file
            // appender with no file.
            if (string.IsNullOrEmpty(path))
                return;
            Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();
            PatternLayout layout = new PatternLayout { ConversionPattern = "%date %level %message%newline" };
            layout.ActivateOptions();
            //console
            ColoredConsoleAppender defaultConsole = new ColoredConsoleAppender();
            defaultConsole.AddMapping(new ColoredConsoleAppender.LevelColors() { BackColor = ColoredConsoleAppender.Colors.Red, ForeColor = ColoredConsoleAppender.Colors.White, Level = log4net.Core.Level.Info });
            defaultConsole.Layout = layout;
            //File
            RollingFileAppender roller = new RollingFileAppender
            {
                File = path,
                AppendToFile = true,
                RollingStyle = RollingFileAppender.RollingMode.Date,
                DatePattern = "yyyyMMdd-HHmm",
                Layout = layout
            };
            //add
            hierarchy.Root.AddAppender(defaultConsole);
            // Each call adds a new pair to the root, so calling Create twice without onPause
            // writes every entry through both pairs.
            hierarchy.Root.AddAppender(roller);
            hierarchy.Root.Level = Level.All;
            hierarchy.Configured = true;
            BasicConfigurator.Configure(hierarchy);
        }

        private static readonly System.Collections.Generic.List<string> pausedFiles = new System.Collections.Generic.List<string>();

        /// <summary>
        /// Closes every appender of the root so the log files can be deleted; onResume creates them again.
        /// </summary>
        public static void onPause()
        {
            Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();
            // ToArray copies the list because the loop removes appenders from the live collection.
            foreach (IAppender appender in hierarchy.Root.Appenders.ToArray())
            {
                // The rolling appender from Create is a FileAppender, so its path is kept; the
                // console appender is dropped with no record.
                if (appender is FileAppender file)
                    pausedFiles.Add(file.File);
                hierarchy.Root.RemoveAppender(appender);
                appender.Close();
            }
        }

        public static void onResume()
        {
            // Each kept path gets a fresh console and file pair, so two kept paths bring back two
            // console appenders.
            foreach (string path in pausedFiles)
                Create(path);
            // Clearing stops a second onResume from adding the same files again.
            pausedFiles.Clear();
        }

        /// <summary>
        /// 釋放Log
        /// </summary>
        public static void Dispose() => BarcodeLog.Logger.Repository.Shutdown();

        /// <summary>
        /// 寫入訊息
        /// </summary>
        /// <param name="str"></param>
        public static void WriteInfo(string str) => BarcodeLog.Info(str);
        /// <summary>
        /// 寫入訊息
        /// </summary>
        /// <param name="str"></param>
        public static void WriteError(string str) => BarcodeLog.Error(str);
    }
}
