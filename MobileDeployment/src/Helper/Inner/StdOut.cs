using System.Diagnostics;

namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Shows results outside the program.
    /// </summary>
    public class StdOut
    {
        /// <summary>
        /// Opens the folder in the Windows file explorer.
        /// </summary>
        public static void OpenFolder(string path)
        {
            Process.Start(new ProcessStartInfo("explorer.exe", "\"" + path + "\"") { UseShellExecute = true });
        }
    }
}
