using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using AdcProductLib;
using MobileDeployment.Helper.Extern;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Properties;
using MobileDeployment.SubScreen;
using Serilog;

namespace MobileDeployment
{
    /// <summary>
    /// The main window: a navigation frame that starts on the project list (OpenPage).
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            StartLogging();

            Global MDSHelper = Global.getInstance();
            // The server root holds Properties.bin and the Languages and Font folders.
            string serverRoot = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + ProductCoreHelper.GetTemporary();
            Directory.CreateDirectory(serverRoot);
            MDSHelper.SetRootFolder(1001, serverRoot);
            MDSHelper.SetRootFolder(2001, App.GetStoredPath());

            // The strings must be loaded before any view looks one up.
            EZLocalize localize = EZLocalize.getInstance();
            localize.LanguagePath = MDSHelper.GetFolderLocation(1004, false);
            localize.ChangeLanguage(Settings.Default.DefaultCulture);

            InitializeComponent();

            // Registers the USB insert and remove events while the splash is shown.
            SplashWindow splash = new SplashWindow();
            splash.ShowDialog();

            MainFrame.Navigate(new OpenPage());
        }

        /// <summary>
        /// Serilog writes a daily file in the stored path when the LogFile setting is on.
        /// </summary>
        private static void StartLogging()
        {
            LoggerConfiguration configuration = new LoggerConfiguration().MinimumLevel.Debug();
            if (Settings.Default.LogFile)
            {
                configuration.WriteTo.File(Path.Combine(App.GetStoredPath(), "MobileDeployment_.log"), rollingInterval: RollingInterval.Day);
            }
            Log.Logger = configuration.CreateLogger();
        }

        /// <summary>
        /// The shortcuts InformationWindow lists: Shift + Alt + Ctrl with E (engine mode), J (JSON
        /// decoding), L (barcode content log) or U (unlock barcode).
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (Keyboard.Modifiers != (ModifierKeys.Shift | ModifierKeys.Alt | ModifierKeys.Control))
            {
                return;
            }

            Window window = null;
            switch (e.Key == Key.System ? e.SystemKey : e.Key)
            {
                case Key.E:
                    window = new UI.Engineer.DeviceWindow();
                    break;
                case Key.J:
                    window = new DecodeJsonWindow();
                    break;
                case Key.L:
                    window = new UI.Main.BarcodeHistoryWindow();
                    break;
                case Key.U:
                    window = new UI.Engineer.HideOptionWindow();
                    break;
            }

            if (window != null)
            {
                e.Handled = true;
                window.Owner = this;
                window.ShowDialog();
            }
        }
    }
}
