/*
 * Collects setup-wizard choices (Wi-Fi network, deploy path, skip and USB-debug flags and, in
 * enrollment mode, MDM type, time zone, server address and system-app flag) and turns them into a
 * PDF of barcodes on a BackgroundWorker. Window_Loaded fills the SSID list and time zone from
 * application data and wires the worker. btn_pdf_Click validates the form, asks for a file name,
 * copies the controls into a SetupWizardInfo and starts the worker with it. The worker feeds items
 * to a ToBarcode tool, writes the PDF into the setup archive folder and records history. The
 * progress and completion handlers then update the bar, restore the form and open the folder that
 * the worker stored in the static OpenFolder.
 */
using MaterialDesignThemes.Wpf;
using Microsoft.Win32;
using MobileDeployment.Dialogs;
using MobileDeployment.Helper.Barcode;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.Setting;
using MobileDeployment.Model;
using MobileDeployment.Properties;
using MobileDeployment.UI.Flow;
using MaterialDesignThemes.Wpf.Transitions;
using MobileDeployment.Helper.Include;
using ADCtoBarcode;
using System;
using System.Windows;
using System.Windows.Input;
using System.ComponentModel;
using System.Windows.Controls;
using System.IO;
using System.Threading;

namespace MobileDeployment
{
    /// <summary>
    /// SetupWizardWindow.xaml 的互動邏輯
    /// </summary>
    public partial class SetupWizardWindow : Window
    {
        #region Class members
        /// <summary>
        /// Pause in milliseconds after each progress report; the final report also passes this
        /// value as the percentage, so the bar ends at 100.
        /// </summary>
        private const int SLEEP_DURATION = 100;
        /// <summary>
        /// Window heights with the enrollment section hidden (320) or shown (350);
        /// Cbo_type_SelectionChanged uses 430 when the extra enrollment rows are expanded.
        /// </summary>
        private const int HEIGHT_NARMAL = 320;
        private const int HEIGHT_EXTEND = 350;
        #endregion

        #region Class constructor

        public SetupWizardWindow()
        {
            InitializeComponent();
        }
        #endregion

        #region Class Event

        /// <summary>
        /// Form init handle
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Any exception during initialization is only logged, so the window stays open with
            // whatever was set up before the failure.
            try
            {
                // Create SSID list
                CreateList();

                // Clear setting flag
                changed = false;

                // Create background workder
                SetupWorker = null;
                // A new worker is created on each load; progress reporting must be enabled because
                // the DoWork handler calls ReportProgress.
                SetupWorker = new BackgroundWorker();
                SetupWorker.WorkerReportsProgress = true;
                SetupWorker.WorkerSupportsCancellation = true;

                // These handlers must be attached before btn_pdf_Click calls RunWorkerAsync;
                // Window_Closed removes the same three.
                this.SetupWorker.DoWork += new DoWorkEventHandler(background_GetPdfFile);
                this.SetupWorker.ProgressChanged += new ProgressChangedEventHandler(background_ProgressChanged);
                this.SetupWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(background_pdfCompleted);

                // Init time zone
                LoadTimeZone();
                // The Enrollment setting persists between runs (SpecialMode_Executed saves it), so
                // it decides at load whether grid_part2 is shown and which height is used.
                if (Settings.Default.Enrollment)
                {
                    grid_part2.Visibility = Visibility.Visible;
                    this.Height = HEIGHT_EXTEND;
                }
                else
                {
                    grid_part2.Visibility = Visibility.Collapsed;
                    this.Height = HEIGHT_NARMAL;
                }
            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex);
            }
        }

        /// <summary>
        /// Close form handle
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            // Removing with new delegate instances works because delegates compare equal by target
            // and method.
            this.SetupWorker.DoWork -= new DoWorkEventHandler(background_GetPdfFile);
            this.SetupWorker.ProgressChanged -= new ProgressChangedEventHandler(background_ProgressChanged);
            this.SetupWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(background_pdfCompleted);
        }
        #endregion

        #region Class method

        /// <summary>
        /// Rebuilds the SSID combo from the WiFiContent network list; if that application data is
        /// missing the combo is left as it was. An empty list disables the combo, otherwise the
        /// first SSID is selected.
        /// </summary>
        private void CreateList()
        {
            WiFiContent wifiContent = MDSHelper.GetApplicationData(MDSMessage.modelWiFi) as WiFiContent;
            if (wifiContent == null)
            {
                return;
            }

            // Clearing first keeps the reload after btn_edit_Click from duplicating entries.
            cbo_ssid.Items.Clear();
            foreach (var item in wifiContent.NetworkList)
            {
                cbo_ssid.Items.Add(item.SSID);
            }

            // Enabeld or disabled
            if (cbo_ssid.Items.Count == 0)
            {
                cbo_ssid.IsEnabled = false;
            }
            else
            {
                // Enable control
                cbo_ssid.IsEnabled = true;

                // Set default selected index
                cbo_ssid.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Copies the stored time zone id into the text box; does nothing when the system setting
        /// is missing. Also used to restore the default when enrollment mode is turned off.
        /// </summary>
        private void LoadTimeZone()
        {
            SystemSetting setting = MDSHelper.GetApplicationData(MDSMessage.modelSystem) as SystemSetting;
            if (setting == null)
            {
                return;
            }

            txt_timezone.Text = setting.DataTimeSetting.TimeZoneId;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure: a deploy path only when chk_url is
        /// checked, at least one SSID when Wi-Fi is checked, and an address in enrollment mode.
        /// Failing text boxes get ADCTextStyle2 and focus.
        /// </summary>
        private async void btn_pdf_Click(object sender, RoutedEventArgs e)
        {
            // Check pdf file path
            if (String.IsNullOrEmpty(txt_path.Text) && (chk_url.IsChecked == true))
            {
                txt_path.Style = FindResource("ADCTextStyle2") as Style;
                txt_path.Focus();
                return;
            }

            // Check wifi list count
            if (chk_wifi.IsChecked == true && cbo_ssid.Items.Count == 0)
            {
                DialogAgent.ShowErrorMessage(Application.Current.FindResource("MSG_SSIDRequired") as string, Helper.Inner.ChildCtrlDef.WizardDialogHost);
                return;
            }

            // Check address
            if (Properties.Settings.Default.Enrollment)
            {
                if (string.IsNullOrEmpty(txt_address.Text))
                {
                    txt_address.Style = FindResource("ADCTextStyle2") as Style;
                    txt_address.Focus();
                    return;
                }
            }

            // info arrives with preset values (default Filename, ModelInfo, ProjectName, PrintLog)
            // that the worker reads but this form does not set.
            SetupWizardInfo info = MDSHelper.GetSetupInformation();
            // Main dialog
            ADCDialogModel viewModel = new ADCDialogModel
            {
                Title = Application.Current.FindResource("STR_PdfGenerator") as string,
                Message = Application.Current.FindResource("STR_Filename") as string,
                Text = info.Filename
            };

            // Confim
            var result = await DialogHost.Show(new TextInputDialog(viewModel), ChildCtrlDef.WizardDialogHost) as bool?;
            // result is a bool?, so a dismissed dialog (null) and an explicit false are both
            // treated as cancel; only true continues.
            if (true.Equals(result))
            {      
                info.Skip = chk_skip.IsChecked ?? false;
                info.WiFi = chk_wifi.IsChecked ?? false;
                info.Deploy = chk_url.IsChecked ?? false;
                info.USB_Debug = chk_usb.IsChecked ?? false;
                info.Path = txt_path.Text;
                info.SSID = (string)cbo_ssid.SelectedItem;
               
                // The name comes from the dialog's edited text, so the user's entry replaces the
                // default file name.
                info.Filename = viewModel.Text;

                if (Properties.Settings.Default.Enrollment)
                {
                    info.Type = cbo_type.SelectedIndex;
                    info.Timezone = txt_timezone.Text;
                    info.Enrollment = txt_address.Text;
                    info.SystemApp = chk_enable_app.IsChecked ?? false;
                }
                else
                {
                    // Type 0 makes the worker skip all MDM items, so enrollment fields are ignored
                    // outside enrollment mode.
                    info.Type = 0;
                }

                // The form is disabled before starting so a second click cannot call
                // RunWorkerAsync while the worker is busy, which would throw
                // InvalidOperationException.
                AppearProgressArea();
                this.SetupWorker.RunWorkerAsync(info);
            }
        }

        private void btn_edit_Click(object sender, RoutedEventArgs e)
        {
            // The list is reloaded and changed is set only when the Wi-Fi window returns true.
            WiFiWindow dialog = new WiFiWindow(ProcessState.Only_Configuration);
            bool? result = dialog.ShowDialog();

            if ((result.HasValue == true) && result.Value == true)
            {
                CreateList();
                changed = true;
            }
        }

        /// <summary>
        /// Shared by text boxes: empty text switches to the warning style ADCTextStyle2, any text
        /// back to ADCTextStyle1.
        /// </summary>
        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox tp = sender as TextBox;
            if (null != tp)
            {
                if (tp.Text.Length == 0)
                {
                    tp.Style = FindResource("ADCTextStyle2") as Style;
                    return;
                }
                tp.Style = FindResource("ADCTextStyle1") as Style;
            }
        }

        /// <summary>
        /// Index 0 collapses the time zone, enrollment and default-app rows to height 0 and
        /// restores the mode's normal height; any other index shows each row at 35 and grows the
        /// window to 430.
        /// </summary>
        private void Cbo_type_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            var cbo = sender as ComboBox;
            if (null != cbo)
            {
                if (cbo.SelectedIndex == 0)
                {
                    item_timezone.Height = item_enrollment.Height = item_enable_default.Height = new GridLength(0);
                    this.Height = Settings.Default.Enrollment ? HEIGHT_EXTEND : HEIGHT_NARMAL;
                }
                else
                {
                    item_timezone.Height = item_enrollment.Height = item_enable_default.Height = new GridLength(35);
                    this.Height = 430;
                }
            }
        }
        /// <summary>
        /// The current zone is passed in so the window can preselect it; the text changes only when
        /// the window returns true.
        /// </summary>
        private void Btn_timezone_Click(object sender, RoutedEventArgs e)
        {
            TimeZoneWindow window = new TimeZoneWindow();
            window.Choose = txt_timezone.Text;

            if (window.ShowDialog() == true)
            {
                txt_timezone.Text = window.Choose;
            }
        }
        #endregion
        #region Background worder
        /// <summary>
        /// Background get pdf file
        /// </summary>
        private void background_GetPdfFile(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and reports 0, 40, 50, 80 and finally 100 percent, pausing
            // after each report.
            int percentComplete = 0;

            // Get data model
            SetupWizardInfo info = e.Argument as SetupWizardInfo;
            // A missing argument returns without generating anything; the completion handler still
            // runs with no error.
            if (info == null)
            {
                return;
            }

            // Start
            SetupWorker.ReportProgress(percentComplete, Application.Current.FindResource("STR_BarcodeGeneration") as string);
            Thread.Sleep(SLEEP_DURATION);

            // (1) Get open folder
            OpenFolder = MDSHelper.GetFolderLocation((int)MDSFolderId.ARCHIVE_SETUP, false);

            //Create folder
            if (!Directory.Exists(OpenFolder))
            {
                Directory.CreateDirectory(OpenFolder);
            }

            // The file name is combined as typed; no extension is added here.
            string pdfPath = System.IO.Path.Combine(OpenFolder, info.Filename);

            // (2) Initial object to create pdf
            string logPath;
            // Barcode_V1.log in the QR code folder is used only when PrintLog is set; otherwise an
            // empty path is passed to ToBarcode.
            if (info.PrintLog)
            {
                logPath = Path.Combine(MDSHelper.GetFolderLocation((int)MDSFolderId.QRCODE, false), "Barcode_V1.log");
            }
            else
            {
                logPath = string.Empty;
            }

            ToBarcode tool = new ToBarcode(logPath);
            //? Clear barcode DLL IMAGE_UPLOAD flag
            tool.Clear();
            //? TRANSFER_APK_VERSION
            tool.AddItem((int)ADCUniqueIdentifier.ADC_SW_VERSION, App.GetProgramVersion());
            //? TRANSFER_INFO_MODEL
            tool.AddItem((int)ADCUniqueIdentifier.ADC_PROJECT_MODEL, info.ModelInfo);

            //(5) Setting wifi barcode
            int index = 0;
            SetupWorker.ReportProgress(40, Application.Current.FindResource("STR_BarcodeGeneration") as string);
            Thread.Sleep(SLEEP_DURATION);

            // The network list is reread from application data; info holds only the selected SSID,
            // so the matching configuration must be looked up here.
            WiFiContent viewmodel = MDSHelper.GetApplicationData(MDSMessage.modelWiFi) as WiFiContent;
            if (null != viewmodel)
            {
                if (info.WiFi)
                {
                    // index counts entries before the match, e.g. a selected SSID that is third in
                    // the list passes index 2 to WifiProductBarcode.Process. Only the first
                    // matching SSID is encoded.
                    foreach (WiFiConfiguration item in viewmodel.NetworkList)
                    {
                        if (string.Compare(item.SSID, info.SSID) == 0)
                        {
                            // Barcode task
                            WifiProductBarcode.Process(ref tool, item, index);
                            break;
                        }
                        index++;
                    }
                }
            }

            // (6) URL info
            if (info.Deploy)
            {
                //? TRANSFER_URL
                tool.AddItem((int)ADCUniqueIdentifier.ADC_DEPLOY_ZIP_FILE, info.Path);
            }

            // (7) Configuration info
            //? MDS Soft Reset Flag, EQC profile setting
            tool.AddItem((int)ADCUniqueIdentifier.ADC_SKIP_SETUP, info.Skip);
            //? USB_Debug flag, EQC profile setting
            tool.AddItem((int)ADCUniqueIdentifier.ADC_ENABLE_DEBUG_MODE, info.USB_Debug);

            SetupWorker.ReportProgress(50, Application.Current.FindResource("STR_BarcodeGeneration") as string);
            Thread.Sleep(SLEEP_DURATION);

            // Project options
            if (info.Type != 0)
            {
                // Type 1 selects one MDM name and any other nonzero type the other. The time zone
                // is added only when non-empty; the enrollment address and system-app flag are
                // always added for a nonzero type.
                if (info.Type == 1)
                {
                    tool.AddItem((int)(ADCUniqueIdentifier.ADC_MDM_NAME), "ReMoCloud");
                }
                else
                {
                    tool.AddItem((int)(ADCUniqueIdentifier.ADC_MDM_NAME), "SOTI");
                }

                if (!string.IsNullOrEmpty(info.Timezone))
                {
                    //? TRANSFER_TIMEZONE
                    tool.AddItem((int)ADCUniqueIdentifier.SYSTEM_TIMEZONEID, info.Timezone);
                }

                //? TRANSFER_AGENTMODE
                tool.AddItem((int)ADCUniqueIdentifier.ADC_ENROLLMENT_SERVERADDRESS, info.Enrollment);
                //? TRANSFER_DEFAULT_LAUNCH
                tool.AddItem((int)ADCUniqueIdentifier.ADC_ENABLE_SYSTEM_APPS, info.SystemApp);
            }

            //(11) Create pdf
            SetupWorker.ReportProgress(80, Application.Current.FindResource("STR_BarcodeGeneration") as string);
            Thread.Sleep(SLEEP_DURATION);

            // Target :Setup wizard
            BarcodeAttr attr = new BarcodeAttr();
            // Marks the output as a setup-wizard PDF written to pdfPath, with history recorded in
            // the QR code folder under the source name "SetupWizard".
            attr.Target = BarcodeTarget.SW;

            // Type : Pdf file
            attr.BarcodType = BarcodeType.PDF;

            // Destination
            attr.Destination = pdfPath;

            //record database
            attr.DatabasePath = MDSHelper.GetFolderLocation((int)MDSFolderId.QRCODE, false);
            attr.Source = "SetupWizard";
            attr.History = TalvavelProduct.GetEnhanceOption().PdfHistory;

            //version information
            attr.TopOfPage = string.Format("{0} : {1}", Application.Current.FindResource("STR_ProjectName"), info.ProjectName);
            // An exception thrown here is caught by BackgroundWorker and arrives as e.Error in
            // background_pdfCompleted; after Dispose the tool is not used again.
            tool.GenerateBarcode(attr);
            tool.Dispose();

            //return result
            e.Result = MDSErr.NONE;

            //record database
            ADCSQL.getInstance().UpdateHistory("Barcode", "SetupWizard", (int)e.Result);
            // The result is set to MDSErr.NONE before logging, so only runs that reach this point
            // are recorded.
            Serilog.Log.Information(String.Format("[Get] PDF Error={0}", (int)e.Result));

            // 100 % complete
            SetupWorker.ReportProgress(SLEEP_DURATION);
            // Passing no UserState keeps the last message on screen while the bar shows 100%.
            Thread.Sleep(SLEEP_DURATION);
        }

        /// <summary>
        /// Progress bar changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void background_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Raised on the UI thread, so controls can be set directly; the label shows, e.g.,
            // "40%".
            progressBar1.Value = e.ProgressPercentage;
            txt_percentage.Content = String.Format("{0}%", e.ProgressPercentage);

            if (e.UserState != null)
            {
                txt_msg.Content = (string)e.UserState;
            }
        }

        /// <summary>
        /// Worker complete event
        /// </summary>
        private void background_pdfCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The form is restored first, in both the error and success paths.
            DisappearProgressArea();

            //Check error
            if (e.Error != null)
            {
                //Get error
                string err = e.Error.GetType().Name;

                Serilog.Log.Error(string.Format("[SetupWizardWindow error type] {0}", err));
                Serilog.Log.Error(string.Format("[SetupWizardWindow error message] {0}", e.Error.Message));

                // Only a COMException or RAPIException, matched by simple type name, gets an error
                // dialog; other errors are only logged.
                if ((0 == string.Compare(err, "COMException")) || (0 == string.Compare(err, "RAPIException")))
                {
                    //Show error message
                    DialogAgent.ShowErrorMessage(MDSErrMessage.Get(MDSErr.MICROSOFT_EXCEPTION), Helper.Inner.ChildCtrlDef.WizardDialogHost);
                }
            }
            else
            { 
                // With ClearSelection set, the check boxes go back to skip on and the rest off;
                // the output folder is then opened only on success.
                if (Properties.Settings.Default.ClearSelection) 
                {
                    Serilog.Log.Information("Clear barcode selection");
                    chk_skip.IsChecked = true;
                    chk_wifi.IsChecked = false;
                    chk_url.IsChecked = false;
                    chk_usb.IsChecked = false;
                }

                // Auto OPEN main dialog
                StdOut.OpenFolder(OpenFolder);
            }
        }
        #endregion

        #region Appear - Disappear
        /// <summary>
        /// Disables the toolbar and settings group, dims the settings to 25% opacity, resets the
        /// bar to 0 and shows and focuses the progress area; DisappearProgressArea undoes this.
        /// </summary>
        private void AppearProgressArea()
        {
            //Enable input
            ConfigToolBar.IsEnabled = grp_setting.IsEnabled = false;

            //To change the opcity feature
            grp_setting.Opacity = 0.25;

            //Init setting
            progressBar1.Value = 0;
            ProgressArea.Visibility = Visibility.Visible;
            ProgressArea.Focus();
        }

        /// <summary>
        /// The message is cleared so the next run starts with an empty label.
        /// </summary>
        private void DisappearProgressArea()
        {
            //Enable output
            ConfigToolBar.IsEnabled = grp_setting.IsEnabled = true;

            //To change the opcity feature
            grp_setting.Opacity = 1;

            ProgressArea.Visibility = Visibility.Collapsed;
            txt_msg.Content = string.Empty;
        }
        #endregion
        #region Button function

        /// <summary>
        /// The dialog result reports whether the Wi-Fi list was edited, even though no PDF is
        /// returned to the caller.
        /// </summary>
        private void Btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            //Call back result
            if (changed)
            {
                DialogResult = true;
            }
            else
            {
                DialogResult = false;
            }
            Close();
        }
        #endregion

        #region Special special mode

        /// <summary>
        /// Toggles enrollment mode and saves it at once. Turning it off resets type, address,
        /// system-app flag and time zone; setting cbo_type to 0 also fires
        /// Cbo_type_SelectionChanged, which collapses the extra rows.
        /// </summary>
        private void SpecialMode_Executed(object sender, ExecutedRoutedEventArgs args)
        {
            if (Settings.Default.Enrollment)
            {
                Settings.Default.Enrollment = false;
                Settings.Default.Save();
                grid_part2.Visibility = Visibility.Collapsed;

                //Re-initial all data
                cbo_type.SelectedIndex = 0;
                txt_address.Text = string.Empty;
                chk_enable_app.IsChecked = true;
                LoadTimeZone();

                //Change windows height
                this.Height = HEIGHT_NARMAL;
                Serilog.Log.Information("Enroll mode turn off");
            }
            else
            {
                Settings.Default.Enrollment = true;
                Settings.Default.Save();
                grid_part2.Visibility = Visibility.Visible;

                //Change windows height
                this.Height = HEIGHT_EXTEND;
                Serilog.Log.Information("Enroll mode turn on");
            }
        }
        #endregion

        #region Class property

        //Directory
        private static string OpenFolder = string.Empty;

        //Background worker
        private BackgroundWorker SetupWorker;

        //Setting change to flag
        private bool changed;

        /// <summary>
        /// Global class init
        /// </summary>
        Global MDSHelper = Global.getInstance();
        #endregion

        
    }
}
