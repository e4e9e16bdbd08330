/*
 * Shows a connected Android device's details in a dialog that stays locked behind a progress area
 * while they load. Window_Loaded disables the controls and starts a BackgroundWorker. Its DoWork
 * queries ConnectManager for seven values in a fixed order, fills a PhoneStatus and reports
 * progress to the UI thread. The completed handler unlocks the controls and either copies the
 * result into labels or logs the error. The capture, log and launch buttons run synchronously on
 * the UI thread.
 */
using MobileDeployment.Helper.Inner;
using MobileDeployment.Model;
using Serilog;
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MobileDeployment
{
    /// <summary>
    /// DeviceWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class DeviceWindow : Window
    {
        private Global MDSHelper = Global.getInstance();

        /// <summary>
        /// Shared connection singleton used for every device query, screen capture and log pull.
        /// </summary>
        private ConnectManager Mgr = ConnectManager.getInstance();

        /// <summary>
        /// Pause before each device query, in milliseconds.
        /// </summary>
        private const int SLEEP_DURATION = 50;

        private BackgroundWorker background;

        private PhoneStatus status;

        public DeviceWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Launch needs a device description from Global; without one it stays disabled here
            // and again in DisappearProgressArea.
            if (MDSHelper.GetDescribe() == null) btn_launch.IsEnabled = false;
            status = new PhoneStatus();
            AppearProgressArea();

            // Cancellation is off, so once started the worker runs all seven queries.
            background = new BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = false,
            };

            background.DoWork += Background_GetStatus;
            background.RunWorkerCompleted += Background_ProgressCompleted;
            background.ProgressChanged += Background_ProgressChanged;

            // The PhoneStatus is passed to DoWork as its argument and comes back through e.Result.
            background.RunWorkerAsync(status);
        }

        /// <summary>
        /// Detaches the three handlers and drops the worker reference when the window closes.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            background.DoWork -= Background_GetStatus;
            background.RunWorkerCompleted -= Background_ProgressCompleted;
            background.ProgressChanged -= Background_ProgressChanged;
            background = null;
        }

        /// <summary>
        /// Runs on the worker thread and touches no controls; each ReportProgress call is raised as
        /// ProgressChanged on the UI thread. Progress grows by 100/7 per step and Convert.ToInt32
        /// rounds it, giving 14, 29, 43, 57, 71, 86 and 100. Any empty or null answer is stored as
        /// "N/A".
        /// </summary>
        private void Background_GetStatus(object sender, DoWorkEventArgs e)
        {
            double per = 0.0;
            double percentage = 100 / 7.0;
            PhoneStatus _status = (PhoneStatus)e.Argument;
            string msg = (string)System.Windows.Application.Current.FindResource("MSG_GetInfo");

            background.ReportProgress(0, (string)System.Windows.Application.Current.FindResource("STR_SendRequest"));
            // Two-second wait after the first message, before the first query.
            Thread.Sleep(2000);

            // Model 읽기
            per += percentage;
            background.ReportProgress(Convert.ToInt32(per), msg);

            Thread.Sleep(SLEEP_DURATION);

            string _str = Mgr.GetDeviceInfo(ConnectManager.ADB_Command.COMMAND_DEVICE_MODEL);
            if (string.IsNullOrEmpty(_str)) _status.Model = "N/A";
            else _status.Model = _str;

            // Version 읽기
            per += percentage;
            background.ReportProgress(Convert.ToInt32(per), msg);

            Thread.Sleep(SLEEP_DURATION);

            _str = Mgr.GetDeviceInfo(ConnectManager.ADB_Command.COMMAND_ANDROID_VER);
            if (string.IsNullOrEmpty(_str)) _status.Version = "N/A";
            else _status.Version = _str;

            // Build Number 읽기
            per += percentage;
            background.ReportProgress(Convert.ToInt32(per), msg);

            Thread.Sleep(SLEEP_DURATION);

            _str = Mgr.GetDeviceInfo(ConnectManager.ADB_Command.COMMAND_CUSTOM_VER);
            if (string.IsNullOrEmpty(_str)) _status.BuildNumber = "N/A";
            else _status.BuildNumber = _str;

            // Manufacturer 읽기
            per += percentage;
            background.ReportProgress(Convert.ToInt32(per), msg);

            Thread.Sleep(SLEEP_DURATION);

            _str = Mgr.GetDeviceInfo(ConnectManager.ADB_Command.COMMAND_MANUFACTURER);
            if (string.IsNullOrEmpty(_str)) _status.Manufacturer = "N/A";
            else _status.Manufacturer = _str;

            // Serial Number 읽기
            per += percentage;
            background.ReportProgress(Convert.ToInt32(per), msg);

            Thread.Sleep(SLEEP_DURATION);

            _str = Mgr.GetDeviceInfo(ConnectManager.ADB_Command.COMMAND_SERIAL_NO);
            if (string.IsNullOrEmpty(_str)) _status.SerialNumber = "N/A";
            else _status.SerialNumber = _str;

            // Device ID 읽기
            per += percentage;
            background.ReportProgress(Convert.ToInt32(per), msg);

            Thread.Sleep(SLEEP_DURATION);

            _str = Mgr.GetDeviceInfo(ConnectManager.ADB_Command.COMMAND_SYS_ID);
            if (string.IsNullOrEmpty(_str)) _status.DeviceID = "N/A";
            else _status.DeviceID = _str;

            // Battery 읽기
            per += percentage;
            background.ReportProgress(Convert.ToInt32(per), msg);

            Thread.Sleep(SLEEP_DURATION);
            BatteryStatus stt = Mgr.GetBattery();
            // If GetBattery returns null, Battery keeps whatever PhoneStatus sets. An empty level
            // becomes "N/A"; otherwise the level gets a percent sign.
            if (stt != null)
            {
                if (string.IsNullOrEmpty(stt.Level))
                {
                    _status.Battery = "N/A";
                }
                else
                {
                    _status.Battery = stt.Level + "%";
                }
            }

            e.Result = _status;
            // This final report carries no message, so ProgressChanged keeps the last text. The
            // half-second sleep keeps 100% on screen before completion hides the area.
            background.ReportProgress(100);
            Thread.Sleep(500);
        }

        private void Background_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;
            txt_percentage.Content = $"{e.ProgressPercentage}%";

            // Reports without a message update only the bar and the percentage.
            if (e.UserState != null)
            {
                txt_msg.Content = (string)e.UserState;
            }

        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends. Errors are logged by exception type name and
        /// message, and a message box appears only for types whose simple name is COMException or
        /// RAPIException. Otherwise the returned PhoneStatus fills the labels.
        /// </summary>
        private void Background_ProgressCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DisappearProgressArea();

            if (e.Error != null)
            {
                string strException = e.Error.GetType().Name;

                Log.Error($"[Barcode error type] {strException}");
                Log.Error($"[Barcode error message] {e.Error.Message}");

                if (string.Compare(strException, "COMException") == 0 || string.Compare(strException, "RAPIException") == 0)
                {
                    MessageBox.Show(MDSErrMessage.Get(MDSErr.MICROSOFT_EXCEPTION),
                                   (string)System.Windows.Application.Current.FindResource("STR_AppName"),
                                   MessageBoxButton.OK,
                                   MessageBoxImage.Error);
                }

            }
            else
            {
                PhoneStatus info = e.Result as PhoneStatus;

                // This handler already runs on the UI thread, so Invoke runs the delegate at once.
                this.Dispatcher.Invoke(new System.Action(() =>
                {
                    try
                    {
                        lbl_model.Content = info.Model;
                        lbl_manufacturer.Content = info.Manufacturer;
                        lbl_ver.Content = info.Version;
                        lbl_build.Content = info.BuildNumber;
                        lbl_serial.Content = info.SerialNumber;
                        lbl_battery.Content = info.Battery;
                        lbl_device.Content = info.DeviceID;
                    }
                    catch (Exception except)
                    {
                        // The line number comes from the first stack frame and is 0 when no debug
                        // symbols are available.
                        int lineNum = (new System.Diagnostics.StackTrace(except, true)).GetFrame(0).GetFileLineNumber();
                        string methodName = (new System.Diagnostics.StackTrace(except, true)).GetFrame(0).GetMethod().Name;
                        Log.Error($"DeviceWindow error ,line={lineNum}, method={methodName}");
                    }
                }));
            }
        }

        #region Progress Area control

        /// <summary>
        /// Greys out and disables the settings area and the three action buttons, then shows the
        /// progress panel starting from 0.
        /// </summary>
        private void AppearProgressArea()
        {
            ConfigToolBar.IsEnabled = ConfigArea.IsEnabled = false;
            ConfigArea.Opacity = 0.25;

            btn_capture.IsEnabled = btn_log.IsEnabled = btn_launch.IsEnabled = false;

            progressBar1.Value = 0.0;
            ProgressArea.Visibility = Visibility.Visible;
            ProgressArea.Focus();
        }

        private void DisappearProgressArea()
        {
            ConfigToolBar.IsEnabled = ConfigArea.IsEnabled = true;
            ConfigArea.Opacity = 1.0;
            ProgressArea.Visibility = Visibility.Collapsed;
            txt_msg.Content = String.Empty;
            btn_capture.IsEnabled = btn_log.IsEnabled = true;
            // Launch follows the same description rule as Window_Loaded.
            if (MDSHelper.GetDescribe() == null) btn_launch.IsEnabled = false;
            else btn_launch.IsEnabled = true;
        }
        #endregion

        private void Btn_capture_Click(object sender, RoutedEventArgs e)
        {
            // The wait cursor covers the synchronous capture into the project capture folder.
            Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;

            Mgr.ScreenCatpure(MDSHelper.GetFolderLocation(Helper.Route.ProjectRoute.PROJECT_CAPTURE, false));

            Mouse.OverrideCursor = null;
            
        }

        private void Btn_log_Click(object sender, RoutedEventArgs e)
        {
            String srcPath;
            String distPath;
            bool ret;
            Mouse.OverrideCursor = System.Windows.Input.Cursors.Wait;

            srcPath = MDSHelper.GetFolderLocation(Helper.Route.AndroidRoute.ANDROID_ROOT, false);
            distPath = MDSHelper.GetFolderLocation(Helper.Route.ProjectRoute.PROJECT_ROOT, false);
            // GetClientLog receives the project root path; a false return shows the not-found
            // message.
            ret = Mgr.GetClientLog(distPath);

            Mouse.OverrideCursor = null;

            if (ret == false)
            {
                MessageBox.Show("Log file not found!",
                             (string)System.Windows.Application.Current.FindResource("STR_AppName"),
                             MessageBoxButton.OK,
                             MessageBoxImage.Error);
            }
        }

        private void Btn_launch_Click(object sender, RoutedEventArgs e)
        {
            // Opens the launch window only when the model read from the device equals the
            // description's DeviceName, using a case-sensitive culture comparison; otherwise it
            // shows MSG_Inconsistent. The button is enabled only while a description exists.
            if (string.Compare(lbl_model.Content.ToString(), MDSHelper.GetDescribe().DeviceName) == 0)
            {
                UI.Engineer.LaunchAppWindow win = new UI.Engineer.LaunchAppWindow();
                win.ShowDialog();
            }
            else
            {
                MessageBox.Show((string)System.Windows.Application.Current.FindResource("MSG_Inconsistent"),
                               (string)System.Windows.Application.Current.FindResource("STR_AppName"),
                               MessageBoxButton.OK,
                               MessageBoxImage.Error);
            }
        }
    }


}
