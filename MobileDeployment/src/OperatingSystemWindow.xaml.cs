/*
 * Edits the project's operating-system update settings and can export them as a barcode PDF. On
 * load, controls are filled from the shared project description according to device model. Save
 * validates the package path or web address, writes the choices back to the description and marks
 * the project changed. The 1D and 2D buttons enter barcode mode. The PDF button packs the current
 * choices into a BarcodeInfo for a BackgroundWorker, which creates a time-named folder and
 * generates the PDF. The completion handler then restores the buttons and opens that folder.
 * CtrlType carries the chosen barcode type to the worker, and the static OpenFolder field carries
 * the output folder from the worker to the completion handler.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using MobileDeployment.Helper.Inner;

namespace MobileDeployment
{
    /// <summary>
    /// OperatingSystemWindow.xaml 的互動邏輯
    /// </summary>
    public partial class OperatingSystemWindow : Window
    {
        /// <summary>
        /// Argument handed to the worker, holding values read from the controls on the UI thread so
        /// the worker never touches controls. Path is the text of txt_os.
        /// </summary>
        public class BarcodeInfo
        {
            public bool SDUpdate { get; set; }
            public string Path { get; set; }
        }

        /// <summary>
        /// Source of the project description, device model, folder locations, log path and PDF
        /// settings used throughout the window.
        /// </summary>
        private Global MDSHelper = Global.getInstance();

        /// <summary>
        /// Used both as a pause in milliseconds and, in the worker's last report, as the progress
        /// value, which gives 100%.
        /// </summary>
        private const int SLEEP_DURATION = 100;

        /// <summary>
        /// Written by the worker and read by the completion handler. Because it is static, every
        /// instance of this window shares it.
        /// </summary>
        private static string OpenFolder = String.Empty;

        private BackgroundWorker background;
        /// <summary>
        /// Set by the 1D or 2D button before the worker starts, then read on the worker thread to
        /// pick the file suffix and the PDF settings.
        /// </summary>
        private ADCtoBarcode.BarcodeType CtrlType;

        public OperatingSystemWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets up controls per device model. Hera51 is fixed to SD update with an empty path and
        /// every choice disabled. Common preselects OTA update and disables the SD controls. Every
        /// other model restores the saved choices from the description.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Helper.Include.Description des = MDSHelper.GetDescribe();
            DeviceModel model = MDSHelper.GetModelID();

            switch (model)
            {
                case DeviceModel.Device_Hera51:
                    chk_active_os.IsChecked = false;
                    chk_active_os.IsEnabled = false;
                    rdo_sd_update.IsChecked = true;
                    rdo_sd_update.IsEnabled = false;
                    txt_os.Text = System.String.Empty;
                    cbo_sd_path.SelectedIndex = 0;
                    cbo_sd_path.IsEnabled = false;
                    btn_os.IsEnabled = false;
                    txt_os.IsEnabled = false;
                    rdo_ota_update.IsEnabled = false;
                    break;

                case DeviceModel.Device_Common:
                    chk_active_os.IsChecked = des.UpdateOS;
                    chk_active_os.IsEnabled = true;

                    rdo_ota_update.IsEnabled = true;
                    rdo_ota_update.IsChecked = true;

                    txt_os.Text = System.String.Empty;
                    cbo_sd_path.SelectedIndex = 0;
                    rdo_sd_update.IsEnabled = false;
                    cbo_sd_path.IsEnabled = false;
                    btn_os.IsEnabled = false;
                    break;

                default:
                    chk_active_os.IsChecked = des.UpdateOS;
                    chk_active_os.IsEnabled = true;
                    rdo_sd_update.IsEnabled = true;
                    cbo_sd_path.IsEnabled = true;
                    btn_os.IsEnabled = true;
                    txt_os.IsEnabled = true;

                    // SystemUpdate true selects OTA update; false or null selects SD update.
                    if (des.SystemUpdate == true)
                    {
                        rdo_ota_update.IsChecked = true;
                    }
                    else
                    {
                        rdo_sd_update.IsChecked = true;
                    }

                    if (!System.String.IsNullOrEmpty(des.OSPath))
                    {
                        txt_os.Text = des.OSPath;
                        // PathType is the combo index that Save validates: 0 means a local .zip
                        // file, 1 means a web address.
                        cbo_sd_path.SelectedIndex = des.PathType;
                    }
                    else
                    {
                        txt_os.Text = System.String.Empty;
                        cbo_sd_path.SelectedIndex = 0;
                    }
                    break;
            }
        }

        /// <summary>
        /// Validates only when both the OS update box and SD update are checked; in every other
        /// state the values are saved unchecked.
        /// </summary>
        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            string path;
            if (rdo_sd_update.IsChecked == true && chk_active_os.IsChecked == true)
            {
                path = txt_os.Text;
                switch (cbo_sd_path.SelectedIndex)
                {
                    case 0:
                        if (System.String.IsNullOrEmpty(path))
                        {
                            ShowErrorMessage(MDSErr.OS_UPDATE_PATH_EMPTY);
                            return;
                        }
                        else
                        {
                            if (!System.IO.File.Exists(path))
                            {
                                ShowErrorMessage(MDSErr.OS_UPDATE_PATH_INCORRECT);
                                return;
                            }

                            FileInfo info = new FileInfo(path);
                            // The extension comparison is exact and case-sensitive, so "pkg.zip"
                            // passes and "pkg.ZIP" is rejected.
                            if (info.Extension != ".zip")
                            {
                                ShowErrorMessage(MDSErr.OS_UPDATE_PATH_INCORRECT);
                                return;
                            }
                        }
                        break;

                    case 1:
                        // Index 1 only has to pass UtilityHelp.CheckIsURL; the text is not checked
                        // as a file.
                        if (!UtilityHelp.CheckIsURL(path))
                        {
                            ShowErrorMessage(MDSErr.OS_UPDATE_URL_INCORRECT);
                            return;
                        }
                        break;
                }
            }

            Helper.Include.Description des = MDSHelper.GetDescribe();
            des.UpdateOS = (bool)chk_active_os.IsChecked;
            des.SystemUpdate = (bool)rdo_ota_update.IsChecked;
            des.OSPath = txt_os.Text;
            des.PathType = cbo_sd_path.SelectedIndex;
            // OTA clears UpdateFromSD, and SD with non-empty text sets it. SD with empty text
            // leaves the previous value in place.
            if (des.SystemUpdate)
            {
                des.UpdateFromSD = false;
            }
            else
            {
                if (!System.String.IsNullOrEmpty(txt_os.Text))
                {
                    des.UpdateFromSD = true;
                }
            }

            // Flags the project as modified once the description holds the new values.
            MDSHelper.ProjectChanged = true;

            // A true DialogResult tells the ShowDialog caller that the settings were saved.
            DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// Enters 1D barcode mode: clears the output box, swaps the two type buttons for the PDF
        /// button and shows the option column.
        /// </summary>
        private void btn_option1_Click(object sender, RoutedEventArgs e)
        {
            this.ClearBarcodeState();

            btn_option1.Visibility = Visibility.Hidden;
            btn_option2.Visibility = Visibility.Hidden;
            BtnPdf.Visibility = Visibility.Visible;

            CtrlType = ADCtoBarcode.BarcodeType.Linear1D;
            this.SetBarcodeMode(true);
        }

        /// <summary>
        /// Same as the 1D button, but selects 2D barcodes.
        /// </summary>
        private void btn_option2_Click(object sender, RoutedEventArgs e)
        {
            this.ClearBarcodeState();

            btn_option1.Visibility = Visibility.Hidden;
            btn_option2.Visibility = Visibility.Hidden;
            BtnPdf.Visibility = Visibility.Visible;

            CtrlType = ADCtoBarcode.BarcodeType.TwoD;
            this.SetBarcodeMode(true);
        }

        /// <summary>
        /// Needs the system-update output box checked. A web-address target must pass the URL check
        /// before the worker is started.
        /// </summary>
        private void BtnPdf_Click(object sender, RoutedEventArgs e)
        {
            OperatingSystemWindow.BarcodeInfo barinfo;

            if (chk_output_system_update.IsChecked == false)
            {
                ShowErrorMessage(MDSErr.USER_TASK_EMPTY);
                return;
            }

            if (cbo_sd_path.SelectedIndex == 1 && rdo_sd_update.IsChecked == true)
            {
                if (!UtilityHelp.CheckIsURL(txt_os.Text))
                {
                    ShowErrorMessage(MDSErr.OS_UPDATE_URL_INCORRECT);
                    return;
                }
            }

            barinfo = new OperatingSystemWindow.BarcodeInfo();
            // True only for package plus web address.
            if (cbo_sd_path.SelectedIndex == 1 && rdo_sd_update.IsChecked == true)
                barinfo.SDUpdate = true;
            else
                barinfo.SDUpdate = false;
            barinfo.Path = txt_os.Text;

            // Disables and dims the settings before the worker starts so they cannot change during
            // generation.
            AppearProgressArea();

            background = null;
            // A new worker is created for each click, so its handlers are attached once, to that
            // instance only.
            background = new BackgroundWorker();
            background.WorkerReportsProgress = true;
            background.WorkerSupportsCancellation = true;
            background.DoWork += background_GetPdfFile;
            background.ProgressChanged += background_ProgressChanged;
            background.RunWorkerCompleted += background_pdfCompleted;
            background.RunWorkerAsync(barinfo);
        }

        /// <summary>
        /// When a password is set and ProtectedItem4 is on, the file browser opens only after
        /// SecurityWindow returns true. A cancelled or failed prompt leaves the text unchanged.
        /// </summary>
        private void btn_os_Click(object sender, RoutedEventArgs e)
        {
            if (Properties.Settings.Default.IsHasPassword && Properties.Settings.Default.ProtectedItem4)
            {
                SecurityWindow newsecurity = new SecurityWindow();
                newsecurity.Owner = this;
                bool? result = newsecurity.ShowDialog();
                if (!(result ?? false))
                    return;
            }

            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.AddExtension = true;
            dlg.CheckFileExists = true;
            dlg.FileName = txt_os.Text;
            dlg.Filter = "ZIP file|*.zip";
            bool? result2 = dlg.ShowDialog();
            // The text is replaced only when the user confirms a file; the dialog starts from the
            // current text.
            if (result2 == true)
            {
                txt_os.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// Accepts a file drop only if every dropped file exists and has the exact extension
        /// ".zip". Data that is not a file list leaves dataValid true, so the drop is allowed.
        /// </summary>
        private void txt_os_PreviewDragEnter(object sender, DragEventArgs e)
        {
            bool dataValid = true;

            if (e.Data.GetDataPresent(DataFormats.FileDrop, true))
            {
                string[] filenames = e.Data.GetData(DataFormats.FileDrop, true) as string[];
                foreach (string filename in filenames)
                {
                    if (!File.Exists(filename))
                    {
                        dataValid = false;
                        break;
                    }

                    FileInfo fi = new FileInfo(filename);
                    if (fi.Extension != ".zip")
                    {
                        dataValid = false;
                        break;
                    }
                }
            }

            if (dataValid)
            {
                e.Effects = DragDropEffects.All;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
            // Marking the event handled keeps the TextBox's own drag handling from overriding the
            // effect set here.
            e.Handled = true;
        }

        /// <summary>
        /// Only the first dropped file name is used. With a password set, txt_os, txt_partition and
        /// txt_splash are guarded by ProtectedItem4, 5 and 6; another box name with a password set
        /// gets no text. Without a password, any TextBox takes the name directly.
        /// </summary>
        private void txt_PreviewDrop(object sender, DragEventArgs e)
        {
            var data = e.Data.GetData(DataFormats.FileDrop);

            TextBox ctrl = sender as TextBox;
            if (ctrl != null && data is string[])
            {
                if (Properties.Settings.Default.IsHasPassword)
                {
                    if (String.Compare(ctrl.Name, "txt_os") == 0)
                    {
                        if (Properties.Settings.Default.ProtectedItem4)
                        {
                            SecurityWindow newsecurity = new SecurityWindow();
                            newsecurity.Owner = this;
                            bool? result = newsecurity.ShowDialog();
                            if (result ?? false)
                            {
                                ctrl.Text = String.Format("{0}", ((string[])data)[0]);
                            }
                        }
                        else
                        {
                            ctrl.Text = String.Format("{0}", ((string[])data)[0]);
                        }
                    }
                    else if (String.Compare(ctrl.Name, "txt_partition") == 0)
                    {
                        if (Properties.Settings.Default.ProtectedItem5)
                        {
                            SecurityWindow newsecurity = new SecurityWindow();
                            newsecurity.Owner = this;
                            bool? result = newsecurity.ShowDialog();
                            if (result ?? false)
                            {
                                ctrl.Text = String.Format("{0}", ((string[])data)[0]);
                            }
                        }
                        else
                        {
                            ctrl.Text = String.Format("{0}", ((string[])data)[0]);
                        }
                    }
                    else if (String.Compare(ctrl.Name, "txt_splash") == 0)
                    {
                        if (Properties.Settings.Default.ProtectedItem6)
                        {
                            SecurityWindow newsecurity = new SecurityWindow();
                            newsecurity.Owner = this;
                            bool? result = newsecurity.ShowDialog();
                            if (result ?? false)
                            {
                                ctrl.Text = String.Format("{0}", ((string[])data)[0]);
                            }
                        }
                        else
                        {
                            ctrl.Text = String.Format("{0}", ((string[])data)[0]);
                        }
                    }
                }
                else
                {
                    ctrl.Text = String.Format("{0}", ((string[])data)[0]);
                }
            }
        }

        /// <summary>
        /// SD update enables the path source, browse button and path box, then updates the output
        /// checkbox.
        /// </summary>
        private void rdo_sd_update_Checked(object sender, RoutedEventArgs e)
        {
            cbo_sd_path.IsEnabled = true;
            btn_os.IsEnabled = true;

            txt_os.IsEnabled = true;

            UpdateOutputButton();
        }

        /// <summary>
        /// OTA update disables the path controls, then updates the output checkbox.
        /// </summary>
        private void rdo_ota_update_Checked(object sender, RoutedEventArgs e)
        {
            cbo_sd_path.IsEnabled = false;
            btn_os.IsEnabled = false;

            txt_os.IsEnabled = false;

            UpdateOutputButton();
        }

        /// <summary>
        /// Index 0 (local file) shows the browse button, and index 1 (web address) hides it because
        /// the address is typed in. Any other index leaves the button's visibility unchanged.
        /// </summary>
        private void cbo_sd_path_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox ctrl = sender as ComboBox;
            if (ctrl != null)
            {
                switch (ctrl.SelectedIndex)
                {
                    case 0:
                        btn_os.Visibility = Visibility.Visible;
                        break;

                    case 1:
                        btn_os.Visibility = Visibility.Hidden;
                        break;
                }

                UpdateOutputButton();
            }
        }

        private void ClearBarcodeState()
        {
            chk_output_system_update.IsChecked = false;
        }

        /// <summary>
        /// The worker encodes either an OTA flag or a web address, so SD update from a local file
        /// has nothing to output. In that state the box is unchecked and disabled; in every other
        /// state it is enabled.
        /// </summary>
        private void UpdateOutputButton()
        {
            if (cbo_sd_path.SelectedIndex == 0 && rdo_sd_update.IsChecked == true)
            {
                chk_output_system_update.IsEnabled = false;
                chk_output_system_update.IsChecked = false;
            }
            else
                chk_output_system_update.IsEnabled = true;
        }

        /// <summary>
        /// true widens colOne to 40 and refreshes the output box's state; false collapses the
        /// column to zero width.
        /// </summary>
        private void SetBarcodeMode(bool flag)
        {
            if (flag)
            {
                colOne.Width = new GridLength(40);
                UpdateOutputButton();
            }
            else
            {
                colOne.Width = new GridLength(0);
            }
        }

        /// <summary>
        /// Runs on a worker thread. Progress starts at 0 with the generation message, and the short
        /// sleeps give the UI time to show each step.
        /// </summary>
        private void background_GetPdfFile(object sender, DoWorkEventArgs e)
        {
            int progress = 0;

            BarcodeInfo barinfo = (BarcodeInfo)e.Argument;

            background.ReportProgress(progress, (string)Application.Current.FindResource("STR_BarcodeGeneration"));
            System.Threading.Thread.Sleep(SLEEP_DURATION);

            // The folder name is the location plus a seconds-resolution timestamp, so two exports
            // in the same second share one folder.
            OpenFolder = System.String.Format("{0}\\{1}", MDSHelper.GetFolderLocation(2001, false), System.DateTime.Now.ToString("yyyyMMddHHmmss"));
            if (!System.IO.Directory.Exists(OpenFolder))
            {
                System.IO.Directory.CreateDirectory(OpenFolder);
            }

            string pdfname = MDSHelper.GetDescribe().ProjectName;
            string outputPath;
            // The file name is the project name plus a suffix; for example, project "Demo" in 2D
            // gives "Demo(2D).pdf".
            if (CtrlType == ADCtoBarcode.BarcodeType.Linear1D)
            {
                outputPath = Path.Combine(OpenFolder, (pdfname + "(1D).pdf"));
            }
            else
            {
                outputPath = Path.Combine(OpenFolder, (pdfname + "(2D).pdf"));
            }

            ADCtoBarcode.ToBarcode tobarCode = new ADCtoBarcode.ToBarcode(string.Empty);
            // Add text name.
            string title = System.String.Format("{0} : {1}", Application.Current.FindResource("STR_ProjectName") as string, pdfname);
            ADCtoBarcode.BarcodeAttr attr = MDSHelper.GetPdfInformation(CtrlType, false).Attributes;
            attr.TopOfPage = title;
            attr.Destination = outputPath;

            // The title is on the attributes, so Clear does not remove it.
            tobarCode.Clear();
            // Web-address SD update encodes OTA as false plus the URL. Every other case encodes
            // only OTA as true.
            if (barinfo.SDUpdate == true)
            {
                tobarCode.AddItem(ADCtoBarcode.ADCUniqueIdentifier.ADC_OTA_UPDATE, false);
                tobarCode.AddItem(ADCtoBarcode.ADCUniqueIdentifier.ADC_UPDATE_URL, barinfo.Path);
            }
            else
            {
                tobarCode.AddItem(ADCtoBarcode.ADCUniqueIdentifier.ADC_OTA_UPDATE, true);
            }

            // The generation result is written to the log together with the output path.
            ADCtoBarcode.ToBarERR PDFRusult = tobarCode.GenerateBarcode(attr);
            Logger.WriteToLogFile(MDSHelper.LogFile, System.String.Format("Create {0} = {1}", outputPath, PDFRusult));

            e.Result = MDSErr.NONE;

            Logger.WriteToLogFile(MDSHelper.LogFile, System.String.Format("[Get] PDF Error={0}", (int)(MDSErr)e.Result));

            // Last one... ;)
            background.ReportProgress(SLEEP_DURATION);

            System.Threading.Thread.Sleep(SLEEP_DURATION);
        }

        /// <summary>
        /// Runs on the UI thread. A report without a message, such as the final one, keeps the
        /// previous text.
        /// </summary>
        private void background_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.progressBar1.Value = (double)e.ProgressPercentage;
            this.txt_percentage.Content = String.Format("{0}%", e.ProgressPercentage);
            if (e.UserState != null)
            {
                this.txt_msg.Content = (string)e.UserState;
            }
        }

        /// <summary>
        /// On error, the progress area is hidden and the exception type and message are logged. A
        /// message box appears only for COMException or RAPIException, matched by type name, and
        /// barcode mode stays as it is. On success, the option buttons come back, barcode mode ends
        /// and Explorer opens the output folder; a failure to start Explorer is only logged.
        /// </summary>
        private void background_pdfCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.DisappearProgressArea();

                string errtype = e.Error.GetType().Name;
                Logger.WriteToLogFile(MDSHelper.LogFile, System.String.Format("[GetAll error type] {0}", errtype));
                Logger.WriteToLogFile(MDSHelper.LogFile, System.String.Format("[GetAll error message] {0}", e.Error.Message));

                if (string.Compare(errtype, "COMException") == 0 ||
                    string.Compare(errtype, "RAPIException") == 0)
                {
                    ShowErrorMessage(MDSErr.MICROSOFT_EXCEPTION);
                }
            }
            else
            {
                this.DisappearProgressArea();

                this.BtnPdf.Visibility = Visibility.Hidden;

                btn_option1.Visibility = Visibility.Visible;
                btn_option2.Visibility = Visibility.Visible;
                this.SetBarcodeMode(false);

                if ((System.IO.Directory.Exists(OpenFolder)))
                {
                    try
                    {
                        System.Diagnostics.Process.Start("C:\\Windows\\explorer.exe", OpenFolder);
                    }
                    catch (Exception ex)
                    {
                        Logger.WriteToLogFile(MDSHelper.LogFile, ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Disables the toolbar and settings, dims the settings to 25% opacity and resets the bar
        /// to 0 before showing the progress area.
        /// </summary>
        private void AppearProgressArea()
        {
            ConfigToolBar.IsEnabled = ConfigArea.IsEnabled = false;
            ConfigArea.Opacity = 0.25;

            this.progressBar1.Value = 0;
            this.ProgressArea.Visibility = Visibility.Visible;
            this.ProgressArea.Focus();
        }

        /// <summary>
        /// Undoes AppearProgressArea and clears the last progress message.
        /// </summary>
        private void DisappearProgressArea()
        {
            ConfigToolBar.IsEnabled = ConfigArea.IsEnabled = true;
            ConfigArea.Opacity = 1.0;

            this.ProgressArea.Visibility = Visibility.Hidden;
            this.txt_msg.Content = String.Empty;
        }

        /// <summary>
        /// Shows the error text from MDSErrMessage for the given code, titled with the STR_AppName
        /// resource.
        /// </summary>
        private void ShowErrorMessage(MDSErr ShowID)
        {
            string ss = MDSErrMessage.Get(ShowID);
            MessageBox.Show(ss, (string)Application.Current.FindResource("STR_AppName"), MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }
}
