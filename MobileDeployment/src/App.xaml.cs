/*
 * Provides the WPF application entry point and a set of static helpers used across the program.
 * Main makes sure only one instance runs; later launches are redirected to
 * SignalExternalCommandLineArgs, which brings the existing window forward. On startup the storage
 * folder is created, user settings are migrated when the assembly version changes, the saved theme
 * is applied, and a dispatcher exception handler is installed that logs and reports errors.
 * GetStoredPath is the shared source of the storage folder for project scanning, error logging and
 * startup, and it lazily fills and saves the setting on first use.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows;
using Microsoft.Win32;
using AdcProductLib;
using System.Reflection;
using MaterialDesignThemes.Wpf;
using System.Linq;
using static AdcProductLib.ProductCoreHelper;
using System.Collections.Generic;
using System.Windows.Threading;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.File;

namespace MobileDeployment
{
    public partial class App : Application, Microsoft.Shell.ISingleInstanceApp
    {
        /// <summary>
        /// Key passed to the single-instance helper so that every launch of this application
        /// competes for the same instance slot.
        /// </summary>
        private const string Unique = "ADC_Application";

        /// <summary>
        /// Only used by GetIsWow64ProcessDelegate to get the kernel32 module handle before looking
        /// up a function in it.
        /// </summary>
        [DllImport("kernel32", SetLastError = true)]
        public static extern IntPtr LoadLibrary(string libraryName);

        /// <summary>
        /// The first argument receives the module handle returned by LoadLibrary; the result is
        /// zero when the named export is absent.
        /// </summary>
        [DllImport("kernel32", SetLastError = true)]
        public static extern IntPtr GetProcAddress(IntPtr hwnd, string procedureName);

        [STAThread]
        public static void Main()
        {
            // Returns false when another instance already holds the slot; this process then skips
            // creating the App and exits right away.
            if (Microsoft.Shell.SingleInstance<App>.InitializeAsFirstInstance(Unique))
            {
                var application = new App();
                application.InitializeComponent();
                application.Run();
                // Allow single instance code to perform cleanup operations
                Microsoft.Shell.SingleInstance<App>.Cleanup();
            }
        }

        /// <summary>
        /// Called when a later launch is redirected to this instance; the arguments are ignored,
        /// and the existing main window is restored from minimized and activated.
        /// </summary>
        public bool SignalExternalCommandLineArgs(IList<string> args)
        {
            if (this.MainWindow.WindowState == WindowState.Minimized)
            {
                this.MainWindow.WindowState = WindowState.Normal;
            }

            this.MainWindow.Activate();
            return true;
        }

        /// <summary>
        /// Scans each direct subfolder of the stored path and builds one entry per folder that
        /// holds a readable Description.json. Returns null, not an empty list, when the stored
        /// folder did not exist and had to be created. Folders without the file, with a file that
        /// deserializes to null, or that throw while reading are skipped; exceptions are logged.
        /// </summary>
        public static List<MobileDeployment.Helper.Inner.ADCFileInfo> FolderCollection()
        {
            List<MobileDeployment.Helper.Inner.ADCFileInfo> folders = new List<MobileDeployment.Helper.Inner.ADCFileInfo>();
            string storedPath = GetStoredPath();
            if (!Directory.Exists(storedPath))
            {
                Directory.CreateDirectory(storedPath);
                return null;
            }
            var dirInfo = Directory.GetDirectories(storedPath);
            foreach (var folder in dirInfo)
            {
                string filePath = Path.Combine(folder, "Description.json");
                FileInfo finfo = new FileInfo(filePath);
                if (finfo.Exists)
                {
                    try
                    {
                        var info = new MobileDeployment.Helper.Inner.ADCFileInfo();
                        info.PCLocation = folder;
                        info.ProjectName = Path.GetFileName(folder);
                        info.LastModified = finfo.LastWriteTime.ToString();
                        // Device name and version come from the JSON file, while the location,
                        // name and timestamp come from the file system.
                        var obj = JSONSerializerHelper.OnlyDeserialize(typeof(MobileDeployment.Helper.Include.Description), filePath) as MobileDeployment.Helper.Include.Description;
                        if (obj == null)
                        {
                            continue;
                        }
                        info.DeviceName = obj.DeviceName;
                        info.Android = obj.DeviceVer;
                        folders.Add(info);
                    }
                    catch (Exception e)
                    {
                        LoggerManager.Print(e);
                    }
                }
            }
            return folders;
        }

        /// <summary>
        /// Characters rejected in a single name; CheckIllegalString returns true as soon as one is
        /// found, so true means the name is not allowed.
        /// </summary>
        private static HashSet<char> badChars = new HashSet<char> { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };
        public static bool CheckIllegalString(string str)
        {
            bool bFlag = false;

            for (int i = 0; i < str.Length; i++)
            {
                if (badChars.Contains(str[i]))
                {
                    bFlag = true;
                    break;
                }
            }

            return bFlag;
        }

        /// <summary>
        /// Same set as badChars minus the backslash and colon, so a directory part such as
        /// "C:\data" passes while those characters are still rejected in the last segment.
        /// </summary>
        private static HashSet<char> badChars2 = new HashSet<char> { '/', '*', '?', '"', '<', '>', '|' };
        /// <summary>
        /// Returns true when the path is not acceptable. A path with no backslash is rejected
        /// outright. Otherwise the text before the last backslash is checked against badChars2 and
        /// the last segment against badChars. Example: "C:\data\a?b" splits into "C:\data", which
        /// passes, and "a?b", which fails on '?', so the result is true.
        /// </summary>
        public static bool CheckIllegalPath(string str)
        {
            bool bFlag = false;
            int nLastIndex = str.LastIndexOf("\\");
            if (nLastIndex < 0)
            {
                return true;
            }
            string szPath = str.Substring(0, nLastIndex);
            string szStr = str.Substring(nLastIndex + 1);
            for (int i = 0; i < szPath.Length; i++)
            {
                if (badChars2.Contains(szPath[i]))
                {
                    bFlag = true;
                    break;
                }
            }

            for (int i = 0; i < szStr.Length; i++)
            {
                if (badChars.Contains(szStr[i]))
                {
                    bFlag = true;
                    break;
                }
            }

            return bFlag;
        }

        /// <summary>
        /// A 64-bit process (pointer size 8) always means a 64-bit OS; a 32-bit process reports
        /// true only when IsWow64Process says it runs under WOW64.
        /// </summary>
        public static bool IsOS64Bit()
        {
            if (IntPtr.Size == 8 || (IntPtr.Size == 4 && Is32BitProcessOn64BitProcessor()))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Matches the IsWow64Process signature: the return value reports whether the call
        /// succeeded, and the out parameter carries the answer.
        /// </summary>
        private delegate bool IsWow64ProcessDelegate([In] IntPtr handle, [Out] out bool isWow64Process);

        /// <summary>
        /// Binds IsWow64Process at run time instead of with a direct import, so the method yields
        /// null rather than failing when kernel32 does not export that function.
        /// </summary>
        private static IsWow64ProcessDelegate GetIsWow64ProcessDelegate()
        {
            IntPtr handle = LoadLibrary("kernel32");

            if (handle != IntPtr.Zero)
            {
                IntPtr fnPtr = GetProcAddress(handle, "IsWow64Process");

                if (fnPtr != IntPtr.Zero)
                {
                    return (IsWow64ProcessDelegate)Marshal.GetDelegateForFunctionPointer(fnPtr, typeof(IsWow64ProcessDelegate));
                }
            }

            return null;
        }

        /// <summary>
        /// Returns false when the function cannot be found or the call fails, so IsOS64Bit falls
        /// back to treating the OS as 32-bit.
        /// </summary>
        private static bool Is32BitProcessOn64BitProcessor()
        {
            IsWow64ProcessDelegate fnDelegate = GetIsWow64ProcessDelegate();

            if (fnDelegate == null)
            {
                return false;
            }

            bool isWow64;
            bool retVal = fnDelegate.Invoke(System.Diagnostics.Process.GetCurrentProcess().Handle, out isWow64);

            if (retVal == false)
            {
                return false;
            }

            return isWow64;
        }

        public static string GetWdsPath()
        {
            // Registry.GetValue returns null when the key does not exist and the given default ""
            // when the value is missing; both cases end as an empty string here.
            string strPath = Microsoft.Win32.Registry.GetValue(ProductCoreHelper.GetWMDSRegistry(), "Path", "")?.ToString();
            return (strPath == null) ? "" : strPath.ToString();
        }

        public static string GetWdsName()
        {
            string strPath = Microsoft.Win32.Registry.GetValue(ProductCoreHelper.GetWMDSRegistry(), "Name", "")?.ToString();
            return (strPath == null) ? "" : strPath.ToString();
        }

        /// <summary>
        /// Starts from the current palette theme, sets the dark or light base, then picks a primary
        /// color by name. An unknown name leaves the existing primary color unchanged, and the
        /// change only takes effect once SetTheme is called at the end.
        /// </summary>
        public static void ChangeTheme(string name, bool isDark)
        {
            var palette = new PaletteHelper();

            if (palette != null)
            {
                Theme theme = null;
                theme = palette.GetTheme();
                if (isDark)
                {
                    theme.SetDarkTheme();
                }
                else
                {
                    theme.SetLightTheme();
                }

                switch (name)
                {
                    case "pink":
                        theme.SetPrimaryColor(System.Windows.Media.Color.FromRgb(233, 30, 99));
                        break;
                    case "purple":
                        theme.SetPrimaryColor(System.Windows.Media.Color.FromRgb(156, 39, 176));
                        break;
                    case "deeppurple":
                        theme.SetPrimaryColor(System.Windows.Media.Color.FromRgb(103, 58, 183));
                        break;
                    case "indigo":
                        theme.SetPrimaryColor(System.Windows.Media.Color.FromRgb(63, 81, 133));
                        break;
                    case "blue":
                        theme.SetPrimaryColor(System.Windows.Media.Color.FromRgb(33, 150, 243));
                        break;
                    case "lightblue":
                        theme.SetPrimaryColor(System.Windows.Media.Color.FromRgb(3, 169, 244));
                        break;
                    case "cyan":
                        theme.SetPrimaryColor(System.Windows.Media.Color.FromRgb(0, 188, 212));
                        break;
                    case "teal":
                        theme.SetPrimaryColor(System.Windows.Media.Color.FromRgb(0, 150, 136));
                        break;
                    case "green":
                        theme.SetPrimaryColor(System.Windows.Media.Color.FromRgb(76, 175, 80));
                        break;
                    case "lightgreen":
                        theme.SetPrimaryColor(System.Windows.Media.Color.FromRgb(139, 195, 74));
                        break;
                    case "lime":
                        theme.SetPrimaryColor(System.Windows.Media.Color.FromRgb(191, 255, 0));
                        break;
                    case "yellow":
                        theme.SetPrimaryColor(System.Windows.Media.Color.FromRgb(255, 235, 59));
                        break;
                    case "amber":
                        theme.SetPrimaryColor(System.Windows.Media.Color.FromRgb(255, 193, 112));
                        break;
                    case "orange":
                        theme.SetPrimaryColor(System.Windows.Media.Color.FromRgb(255, 152, 0));
                        break;
                    case "deeporange":
                        theme.SetPrimaryColor(System.Windows.Media.Color.FromRgb(255, 87, 34));
                        break;
                    case "brown":
                        theme.SetPrimaryColor(System.Windows.Media.Color.FromRgb(121, 85, 72));
                        break;
                    case "grey":
                        theme.SetPrimaryColor(System.Windows.Media.Color.FromRgb(158, 158, 158));
                        break;
                    case "bluegrey":
                        theme.SetPrimaryColor(System.Windows.Media.Color.FromRgb(96, 125, 139));
                        break;
                }
                palette.SetTheme(theme);
            }
        }

        /// <summary>
        /// Each handled operation type keeps its own settings entry. When that entry is empty it is
        /// filled from GetProjectPath and saved, so later calls return the stored value. Any other
        /// operation type gives an empty string.
        /// </summary>
        public static string GetStoredPath()
        {
            string path = "";
            switch (GetOperationType())
            {
                case AdcProductLib.ProductCoreHelper.Company.TalvaVel:
                    if (string.IsNullOrEmpty(MobileDeployment.Properties.Settings.Default.StoredPath))
                    {
                        MobileDeployment.Properties.Settings.Default.StoredPath = ProductCoreHelper.GetProjectPath();
                        MobileDeployment.Properties.Settings.Default.Save();
                    }
                    path = MobileDeployment.Properties.Settings.Default.StoredPath;
                    break;
                case AdcProductLib.ProductCoreHelper.Company.LANMEMEX:
                    if (string.IsNullOrEmpty(MobileDeployment.Properties.Settings.Default.StoredPath_mplus))
                    {
                        MobileDeployment.Properties.Settings.Default.StoredPath_mplus = ProductCoreHelper.GetProjectPath();
                        MobileDeployment.Properties.Settings.Default.Save();
                    }
                    path = MobileDeployment.Properties.Settings.Default.StoredPath_mplus;
                    break;
                default:
                    break;
            }
            return path;
           
        }

        /// <summary>
        /// Appends to one log file per day in the stored folder; each entry is a timestamped
        /// exception text followed by a "----" separator line. Because this runs inside the
        /// unhandled-exception handler, its own failures are only logged and never rethrown.
        /// </summary>
        private static void WriteErrorFile(Exception ex)
        {
            try
            {
                string storedPath = GetStoredPath();
                if (!Directory.Exists(storedPath))
                {
                    Directory.CreateDirectory(storedPath);
                }
                string filePath = Path.Combine(storedPath, string.Format("Error_{0}.log", DateTime.Now.ToString("yyyyMMdd")));
                string contents = string.Format("[{0}] {1}{2}----{2}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), ex.ToString(), Environment.NewLine);
                File.AppendAllText(filePath, contents);
            }
            catch (Exception e)
            {
                LoggerManager.Print(e);
            }

        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // Registered before the folder, settings and theme steps so that dispatcher exceptions
            // raised later are reported through the handler.
            Application.Current.DispatcherUnhandledException += AppDispatcherUnhandledException;

            string storedPath = GetStoredPath();
            if (!Directory.Exists(storedPath))
            {
                try
                {
                    Directory.CreateDirectory(storedPath);
                }
                catch (Exception ex)
                {
                    LoggerManager.Print(ex);
                }
            }
           
            string programVersion = GetProgramVersion();
            // A version mismatch means the settings were saved by another build; Upgrade pulls in
            // the previous user values before the new version is recorded, so this only runs once
            // per version.
            if (MobileDeployment.Properties.Settings.Default.ApplicationVersion != programVersion)
            {
                MobileDeployment.Properties.Settings.Default.Upgrade();
                MobileDeployment.Properties.Settings.Default.ApplicationVersion = programVersion;
                MobileDeployment.Properties.Settings.Default.Save();
            }

            // Applied after the upgrade so the theme uses the migrated palette and dark-mode
            // values.
            ChangeTheme(MobileDeployment.Properties.Settings.Default.Palette, MobileDeployment.Properties.Settings.Default.isDark);
        }

        /// <summary>
        /// Copies StoredPath and DefaultCulture into the ADC registry key; nothing is written when
        /// GetADCRegistry gives null or empty.
        /// </summary>
        public static void UpdateRegistry()
        {
            string registry = AdcProductLib.ProductCoreHelper.GetADCRegistry();
            if (!string.IsNullOrEmpty(registry))
            {
                Microsoft.Win32.Registry.SetValue(registry, "ADCFolder", MobileDeployment.Properties.Settings.Default.StoredPath);
                Microsoft.Win32.Registry.SetValue(registry, "ADCLanguage", MobileDeployment.Properties.Settings.Default.DefaultCulture);
            }
        }

        private void AppDispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            // Marking the exception handled keeps the application running unless the user chooses
            // to close it below.
            e.Handled = true;
            try
            {
                LoggerManager.Print(e.Exception);
                WriteErrorFile(e.Exception);

                string msg = Application.Current.FindResource("MSG_SendLogfile").ToString();
                string strTitle = Application.Current.FindResource("STR_ApplicationUnhandledError").ToString();
                // The first dialog only has OK. The second asks whether to close, and only Yes
                // shuts down; No or Cancel keep the app running.
                if (MessageBox.Show(msg, strTitle, MessageBoxButton.OK, MessageBoxImage.Error) == MessageBoxResult.OK)
                {
                    msg = Application.Current.FindResource("MSG_SystemWarning").ToString();
                    if (MessageBox.Show(msg, strTitle, MessageBoxButton.YesNoCancel, MessageBoxImage.Warning) == MessageBoxResult.Yes)
                    {
                        Application.Current.Shutdown();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex);
            }
        }

        public static string GetProgramVersion()
        {
            Assembly info = Assembly.GetExecutingAssembly();
            var ver = info.GetName().Version;
            return (ver == null) ? "Unknown" : ver.ToString();
        }
    }
}
