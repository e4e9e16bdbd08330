using System;
using System.IO;
using System.Runtime.CompilerServices;
using Serilog;

namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Writes a caught exception to the Serilog log with the place it was caught.
    /// </summary>
    public static class LoggerManager
    {
        public static void Print(Exception ex, [CallerMemberName] string member = "", [CallerFilePath] string file = "", [CallerLineNumber] int line = 0)
        {
            Log.Error(ex, "{Member} ({File}:{Line})", member, Path.GetFileName(file), line);
        }
    }
}
