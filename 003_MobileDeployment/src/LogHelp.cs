using System.IO;
using Serilog;
using MobileDeployment.Properties;

namespace MobileDeployment
{
    /// <summary>
    /// Holds the Serilog logger. onPause closes the log files so they can be deleted; onResume
    /// opens them again, writing a daily file in the stored path when the LogFile setting is on.
    /// </summary>
    public static class LogHelp
    {
        public static void onPause()
        {
            Log.CloseAndFlush();
        }

        public static void onResume()
        {
            LoggerConfiguration configuration = new LoggerConfiguration().MinimumLevel.Debug();
            if (Settings.Default.LogFile)
            {
                configuration.WriteTo.File(Path.Combine(App.GetStoredPath(), "MobileDeployment_.log"), rollingInterval: RollingInterval.Day);
            }
            Log.Logger = configuration.CreateLogger();
        }
    }
}
