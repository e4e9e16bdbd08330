using System;
using System.Runtime.CompilerServices;
using MobileDeployment.Helper.Inner;

namespace MobileDeployment.Common.Inner
{
    /// <summary>
    /// ex.Print() logs a caught exception through LoggerManager with the place it was caught.
    /// </summary>
    public static class ExceptionExtension
    {
        public static void Print(this Exception ex, [CallerMemberName] string member = "", [CallerFilePath] string file = "", [CallerLineNumber] int line = 0)
        {
            LoggerManager.Print(ex, member, file, line);
        }
    }
}
