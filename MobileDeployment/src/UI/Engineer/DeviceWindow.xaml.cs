/*
 * Shows an engineer the details of a connected Android device and lets them send it input or pull
 * files from it. Window_Loaded locks the tool area, shows a progress panel and starts a
 * BackgroundWorker that fills one PhoneStatus through ConnectManager queries, reporting progress
 * after each step. When the worker ends, Background_ProgressCompleted hides the panel and either
 * logs the error or copies the PhoneStatus into the labels. Whether the launch button is enabled
 * depends on Global.GetDescribe() being non-null, and launching also needs the shown model to
 * match the describe's DeviceName. The remaining click handlers pass key codes, capture, record
 * and log requests to the shared ConnectManager instance.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MobileDeployment.Model;
using MobileDeployment.Helper.Inner;
using Serilog;
using System.Windows.Threading;
using AndroidKeyEvent = MobileDeployment.Helper.Include.SystemKeyCode;

namespace MobileDeployment.UI.Engineer
{
    /// <summary>
    /// DeviceWindow.xaml 的互動邏輯
    /// </summary>
    public partial class DeviceWindow : Window
    {
        /// <summary>
        /// Process-wide instances obtained through getInstance, so settings and the device
        /// connection are shared with the rest of the application.
        /// </summary>
        private readonly Global MDSHelper = Global.getInstance();
        private readonly ConnectManager Mgr = ConnectManager.getInstance();
        /// <summary>
        /// Pause in milliseconds inserted after each progress report and before each device query
        /// in Background_GetStatus.
        /// </summary>
        private const int SLEEP_DURATION = 50;
        /// <summary>
        /// Created and wired in Window_Loaded, then unwired and set to null in Window_Closed;
        /// Background_GetStatus reaches it through this field to report progress.
        /// </summary>
        private BackgroundWorker background;
        /// <summary>
        /// Created on the UI thread, then passed to the worker as its argument; the worker fills it
        /// and hands it back as the result.
        /// </summary>
        private PhoneStatus status;

        public DeviceWindow()
        {
            this.InitializeComponent();
            // Index 0 maps to the value 15 in Btn_record_Click, so that is the default recording
            // length.
            this.cbo_record.SelectedIndex = 0;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Check Describe data is valid
            if(MDSHelper.GetDescribe() == null)
            {
                // DisappearProgressArea checks the describe again after the worker finishes and
                // sets this button from that result.
                this.btn_launch.IsEnabled = false;
            }

            // Prepare data
            this.status = new PhoneStatus();
            // Runs before RunWorkerAsync, so the toolbar and buttons are already disabled when the
            // first progress event comes in.
            this.AppearProgressArea();

            this.background = new BackgroundWorker()
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = false // not allow cancel
            };
            background.DoWork += new DoWorkEventHandler(Background_GetStatus);
            background.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Background_ProgressCompleted);
            background.ProgressChanged += new ProgressChangedEventHandler(Background_ProgressChanged);
            // The status object goes in as DoWorkEventArgs.Argument and comes back as
            // RunWorkerCompletedEventArgs.Result.
            background.RunWorkerAsync(status);
        }

        /// <summary>
        /// Detaches the three handlers that Window_Loaded attached.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            background.DoWork -= new DoWorkEventHandler(Background_GetStatus);
            background.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(Background_ProgressCompleted);
            background.ProgressChanged -= new ProgressChangedEventHandler(Background_ProgressChanged);
            this.background = null;
        }

        /// <summary>
        /// Runs on a worker thread, so it writes only to the PhoneStatus and passes UI changes
        /// through ReportProgress, which raises ProgressChanged on the UI thread. The nine queries
        /// run in a fixed order and each is preceded by a progress step.
        /// </summary>
        private void Background_GetStatus(object sender, DoWorkEventArgs e)
        {
            double tmp = 0.00;
            // 100 divided by the nine query steps. Convert.ToInt32 rounds each running total, so
            // the bar shows 11, 22, 33, 44, 56, 67, 78, 89 and finally 100.
            double increment = 11.11111111111111;
            PhoneStatus data = (PhoneStatus)e.Argument;
            // The same message is used for every query step. Only the first report uses a
            // different message.
            string temp = (string)Application.Current.FindResource("MSG_GetInfo"); // Get device information

            // Waiting for service response
            this.background.ReportProgress(0, (string)Application.Current.FindResource("STR_SendRequest"));
            // One-second wait after showing the request message and before the first query.
            Thread.Sleep(1000);

            // Get device model
            tmp += increment;
            this.background.ReportProgress(Convert.ToInt32(tmp), temp);
            Thread.Sleep(DeviceWindow.SLEEP_DURATION);
            data.Model = this.Mgr.GetDeviceInfo(ConnectManager.ADB_Command.COMMAND_DEVICE_MODEL);

            // Get Android version
            tmp += increment;
            this.background.ReportProgress(Convert.ToInt32(tmp), temp);
            Thread.Sleep(DeviceWindow.SLEEP_DURATION);
            data.Version = this.Mgr.GetDeviceInfo(ConnectManager.ADB_Command.COMMAND_ANDROID_VER);

            // Get build version
            tmp += increment;
            this.background.ReportProgress(Convert.ToInt32(tmp), temp);
            Thread.Sleep(DeviceWindow.SLEEP_DURATION);
            data.BuildNumber = this.Mgr.GetDeviceInfo(ConnectManager.ADB_Command.COMMAND_CUSTOM_VER);

            // Get factory
            tmp += increment;
            this.background.ReportProgress(Convert.ToInt32(tmp), temp);
            Thread.Sleep(DeviceWindow.SLEEP_DURATION);
            data.Manufacturer = this.Mgr.GetDeviceInfo(ConnectManager.ADB_Command.COMMAND_MANUFACTURER);

            // Get Serial Number
            tmp += increment;
            this.background.ReportProgress(Convert.ToInt32(tmp), temp);
            Thread.Sleep(DeviceWindow.SLEEP_DURATION);
            data.SerialNumber = this.Mgr.GetDeviceInfo(ConnectManager.ADB_Command.COMMAND_SERIAL_NO);

            // Get Device ID
            tmp += increment;
            this.background.ReportProgress(Convert.ToInt32(tmp), temp);
            Thread.Sleep(DeviceWindow.SLEEP_DURATION);
            data.DeviceID = this.Mgr.GetDeviceInfo(ConnectManager.ADB_Command.COMMAND_SYS_ID);

            // Get Battery status
            tmp += increment;
            this.background.ReportProgress(Convert.ToInt32(tmp), temp);
            Thread.Sleep(DeviceWindow.SLEEP_DURATION);
            // If GetBattery returns null, data.Battery is not assigned here and keeps whatever
            // value PhoneStatus already has.
            BatteryStatus bat_data = this.Mgr.GetBattery();
            if(bat_data != null)
            {
                // An empty or null level is shown as "N/A". Otherwise the percent sign is added,
                // so a level of "85" becomes "85%".
                if(String.IsNullOrEmpty(bat_data.Level))
                {
                    data.Battery = "N/A";
                }
                else
                {
                    data.Battery = bat_data.Level + "%";
                }
            }

            // Get RFID status
            tmp += increment;
            this.background.ReportProgress(Convert.ToInt32(tmp), temp);
            Thread.Sleep(DeviceWindow.SLEEP_DURATION);
            data.RFID = this.Mgr.GetDeviceInfo(ConnectManager.ADB_Command.COMMAND_RFID_MODULE);

            // Get SD Card status
            tmp += increment;
            // Unlike the other steps, the SD card check runs before this step's progress report.
            string folder = this.Mgr.DetectExternalSDCard();
            this.background.ReportProgress(Convert.ToInt32(tmp), temp);
            Thread.Sleep(DeviceWindow.SLEEP_DURATION);
            // An empty or null folder gives "Not Found". A folder such as "X" gives "Inserted
            // (X)".
            data.SDCard = String.IsNullOrEmpty(folder) ? "Not Found" : String.Format("Inserted ({0})", folder);

            // Complete
            e.Result = data;
            // This report has no message, so txt_msg keeps the text of the last step.
            this.background.ReportProgress(100);
            // Half-second hold so 100% stays visible before the completed handler hides the panel.
            Thread.Sleep(500);
        }

        /// <summary>
        /// Runs on the UI thread. A null UserState updates only the bar and the percentage and
        /// leaves the message as it was.
        /// </summary>
        private void Background_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.progressBar1.Value = e.ProgressPercentage;
            txt_percentage.Content = String.Format("{0}%", e.ProgressPercentage);
            if(e.UserState != null)
            {
                this.txt_msg.Content = (string)e.UserState;
            }
        }

        /// <summary>
        /// Runs on the UI thread. The progress panel is hidden first, on both the error path and
        /// the success path.
        /// </summary>
        private void Background_ProgressCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.DisappearProgressArea();

            // When the worker throws, the exception type and message are logged. A dialog appears
            // only when the type name is exactly COMException or RAPIException; any other
            // exception is only logged, and the labels keep their earlier content.
            if(e.Error != null) // 發生例外
            {
                // 異常分析
                string exceptionType = e.Error.GetType().Name;
                Log.Error(String.Format("[Barcode error type] {0}", exceptionType));
                Log.Error(String.Format("[Barcode error message] {0}", e.Error.Message));

                // (左右括弧中的部分為exception type)
                if((String.Compare(exceptionType, "COMException") == 0) ||
                    (String.Compare(exceptionType, "RAPIException") == 0)) // MS exception(859/800)
                {
                    // 抓不到Device info表示USB連線有問題, 要重新再連線
                    MessageBox.Show(MDSErrMessage.Get(MDSErr.MICROSOFT_EXCEPTION),
                                    (string)Application.Current.FindResource("STR_AppName"),
                                    MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            else // 正常結束
            {
                // The "as" cast yields null if Result is not a PhoneStatus. Reading its members
                // then throws inside the try below.
                PhoneStatus info = e.Result as PhoneStatus;
                // This handler already runs on the dispatcher's thread, so Invoke runs the
                // delegate right away and in step with the handler.
                this.Dispatcher.Invoke((Action)(() =>
                {
                    try
                    {
                        // Show device status
                        this.lbl_model.Content = info.Model;
                        this.lbl_manufacturer.Content = info.Manufacturer;
                        this.lbl_ver.Content = info.Version;
                        this.lbl_build.Content = info.BuildNumber;
                        this.lbl_serial.Content = info.SerialNumber;
                        this.lbl_battery.Content = info.Battery;
                        this.lbl_device.Content = info.DeviceID;
                        this.lbl_rfid.Content = info.RFID;
                        this.lbl_sdcard.Content = info.SDCard;
                    }
                    catch(Exception ex)
                    {
                        // Logs the file line and method of the exception's top stack frame. The
                        // line number is 0 when no debug symbols are available.
                        int i = new StackTrace(ex, true).GetFrame(0).GetFileLineNumber();
                        string name = new StackTrace(ex, true).GetFrame(0).GetMethod().Name;
                        Log.Error(String.Format("DeviceWindow error ,line={0}, method={1}", i, name));
                    }
                }));
            }
        }

        /// <summary>
        /// Puts the window into its busy state. It dims and disables the configuration area,
        /// disables the capture, log and launch buttons, resets the bar and focuses the progress
        /// panel.
        /// </summary>
        private void AppearProgressArea()
        {
            this.ConfigToolBar.IsEnabled = this.ConfigArea.IsEnabled = false;
            this.ConfigArea.Opacity = 0.25;
            this.btn_capture.IsEnabled = this.btn_log.IsEnabled = this.btn_launch.IsEnabled = false;
            this.progressBar1.Value = 0;

            // ** 這行一定要放在 MainPanel的設定值之後, 不然畫面會產生閃爍 **
            this.ProgressArea.Visibility = Visibility.Visible;
            this.ProgressArea.Focus();
        }

        /// <summary>
        /// Undoes AppearProgressArea. Capture and log are always enabled again, and launch is
        /// enabled only when a transfer describe is set.
        /// </summary>
        private void DisappearProgressArea()
        {
            this.ConfigToolBar.IsEnabled = this.ConfigArea.IsEnabled = true;
            this.ConfigArea.Opacity = 1;
            

            // ** 這行一定要放在 MainPanel的設定值之後, 不然畫面會產生閃爍 **
            this.ProgressArea.Visibility = Visibility.Collapsed;
            this.txt_msg.Content = String.Empty;

            this.btn_capture.IsEnabled = this.btn_log.IsEnabled = true;

            // Check transfer describe is set or not
            if (this.MDSHelper.GetDescribe() == null)
            {
                this.btn_launch.IsEnabled = false;
            }
            else
            {
                this.btn_launch.IsEnabled = true;
            }
        }

        /// <summary>
        /// The capture call runs on the UI thread, so the window stays blocked and shows the wait
        /// cursor until it returns. The folder comes from GetFolderLocation with the arguments 2007
        /// and false.
        /// </summary>
        private void Btn_capture_Click(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            this.Mgr.ScreenCatpure(this.MDSHelper.GetFolderLocation(2007, false));
            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// Converts the combo box index into the length passed to ScreenRecord: index 0 gives 15, 1
        /// gives 30, 2 gives 45, 3 gives 60, 4 gives 90 and 5 gives 120. Any other index, including
        /// -1 when nothing is selected, falls back to 15.
        /// </summary>
        private void Btn_record_Click(object sender, RoutedEventArgs e)
        {
            int rec_value = 0;
            switch(this.cbo_record.SelectedIndex)
            {
                case 0: rec_value = 15; break;
                case 1: rec_value = 30; break;
                case 2: rec_value = 45; break;
                case 3: rec_value = 60; break;
                case 4: rec_value = 90; break;
                case 5: rec_value = 120; break;
                default: rec_value = 15; break;
            }
            Mouse.OverrideCursor = Cursors.Wait;
            // Saves to the same folder location as the screen capture.
            this.Mgr.ScreenRecord(this.MDSHelper.GetFolderLocation(2007, false), rec_value);
            Mouse.OverrideCursor = null;
        }

        private void Btn_log_Click(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            // GetClientLog reports whether a log was found. It uses a different folder argument
            // than the capture and record handlers.
            bool found = this.Mgr.GetClientLog(this.MDSHelper.GetFolderLocation(2001, false));
            Mouse.OverrideCursor = null;

            if(!found)
            {
                MessageBox.Show("Log file not found!", (string)Application.Current.FindResource("STR_AppName"),
                                        MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Opens LaunchAppWindow as a modal dialog only when the model label text equals the
        /// describe's DeviceName, using a case-sensitive comparison. If the worker failed, the
        /// label still holds its starting content, so the comparison uses that.
        /// </summary>
        private void Btn_launch_Click(object sender, RoutedEventArgs e)
        {
            // GetDescribe() is expected to be non-null here, because DisappearProgressArea enables
            // this button only in that case.
            if(String.Compare(this.lbl_model.Content.ToString(),
                                this.MDSHelper.GetDescribe().DeviceName) == 0)
            {
                LaunchAppWindow app = new LaunchAppWindow();
                app.ShowDialog();
            }
            else
            {
                MessageBox.Show((string)Application.Current.FindResource("MSG_Inconsistent"),
                                (string)Application.Current.FindResource("STR_AppName"),
                                MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Shared handler for the keypad buttons that chooses the key code from the button's text.
        /// Digits, the lowercase letters a to z and "ESC" each send one key.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Button clickBtn = sender as Button;

            // If the sender is not a Button, or its Content is not a string, the switch value is
            // null and falls to the default case, which does nothing. Uppercase letters also fall
            // to the default.
            switch( clickBtn?.Content as string)
            {
                case "0":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_0);
                    break;
                case "1":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_1);
                    break;
                case "2":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_2);
                    break;
                case "3":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_3);
                    break;
                case "4":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_4);
                    break;
                case "5":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_5);
                    break;
                case "6":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_6);
                    break;
                case "7":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_7);
                    break;
                case "8":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_8);
                    break;
                case "9":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_9);
                    break;
                case "a":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_A);
                    break;
                case "b":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_B);
                    break;
                case "c":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_C);
                    break;
                case "d":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_D);
                    break;
                case "e":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_E);
                    break;
                case "f":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_F);
                    break;
                case "g":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_G);
                    break;
                case "h":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_H);
                    break;
                case "i":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_I);
                    break;
                case "j":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_J);
                    break;
                case "k":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_K);
                    break;
                case "l":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_L);
                    break;
                case "m":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_M);
                    break;
                case "n":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_N);
                    break;
                case "o":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_O);
                    break;
                case "p":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_P);
                    break;
                case "q":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_Q);
                    break;
                case "r":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_R);
                    break;
                case "s":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_S);
                    break;
                case "t":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_T);
                    break;
                case "u":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_U);
                    break;
                case "v":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_V);
                    break;
                case "w":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_W);
                    break;
                case "x":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_X);
                    break;
                case "y":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_Y);
                    break;
                case "z":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_Z);
                    break;
                case "ESC":
                    Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_ESCAPE);
                    break;
                default:
                    break;
            }
        }

        #region Button click action
        /// <summary>
        /// Each handler in this region sends one fixed key code to the device, and the scan button
        /// uses its own SendScanKey call instead.
        /// </summary>
        private void Button_backspace_Click(object sender, RoutedEventArgs e)
        {
            Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_DEL);
        }

        private void Button_space_Click(object sender, RoutedEventArgs e)
        {
            Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_SPACE);
        }

        private void Button_enter_Click(object sender, RoutedEventArgs e)
        {
            Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_ENTER);
        }

        private void Button_left_Click(object sender, RoutedEventArgs e)
        {
            Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_DPAD_LEFT);
        }

        private void Button_right_Click(object sender, RoutedEventArgs e)
        {
            Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_DPAD_RIGHT);
        }

        private void Button_up_Click(object sender, RoutedEventArgs e)
        {
            Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_DPAD_UP);
        }

        private void Button_down_Click(object sender, RoutedEventArgs e)
        {
            Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_DPAD_DOWN);
        }

        private void Button_f1_Click(object sender, RoutedEventArgs e)
        {
            Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_F1);
        }

        private void Button_f2_Click(object sender, RoutedEventArgs e)
        {
            Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_F2);
        }

        private void Button_f3_Click(object sender, RoutedEventArgs e)
        {
            Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_F3);
        }

        private void Button_f4_Click(object sender, RoutedEventArgs e)
        {
            Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_F4);
        }

        private void Button_f10_Click(object sender, RoutedEventArgs e)
        {
            Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_F10);
        }

        private void Button_switch_Click(object sender, RoutedEventArgs e)
        {
            Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_APP_SWITCH);
        }

        private void Button_home_Click(object sender, RoutedEventArgs e)
        {
            Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_HOME);
        }

        private void Button_back_Click(object sender, RoutedEventArgs e)
        {
            Mgr.SendKey((int)AndroidKeyEvent.KEYCODE_BACK);
        }

        private void Button_scan_Click(object sender, RoutedEventArgs e)
        {
            // Sends the scan through a separate ConnectManager call rather than through SendKey
            // with a key code.
            Mgr.SendScanKey();
        }
        #endregion   
    }
}
