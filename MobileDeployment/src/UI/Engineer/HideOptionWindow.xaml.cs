/*
 * Lets an engineer edit hidden settings and produce a reset-barcode PDF. On load, the window
 * copies the stored decipher password, logger flag and enhance options from TalvavelProduct into
 * its controls, fills the day and device combo boxes, and wires a BackgroundWorker; closing
 * unhooks and drops that worker. Saving checks the password against a fixed value, writes every
 * setting back, calls UpdateAll and closes with DialogResult true. The PDF path asks for a
 * verification code, then runs the worker, which reads the combo selections on the UI thread,
 * builds the barcode off-thread and reports progress; when it finishes without error, the output
 * folder opens and the window closes.
 */
using MaterialDesignThemes.Wpf;
using MobileDeployment.Dialogs;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.Setting;
using MobileDeployment.Model;
using Serilog;
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace MobileDeployment.UI.Engineer
{
    /// <summary>
    /// HideOptionWindow.xaml 的互動邏輯
    /// </summary>
    public partial class HideOptionWindow : Window
    {
        #region [Variables    ]
        /// <summary>
        /// Shared instance used for the log folder location and to build the PdfInfo passed to the
        /// worker.
        /// </summary>
        private readonly Global MDSHelper = Global.getInstance();
        #endregion
        #region [Combobox item]
        /// <summary>
        /// Text is printed as the available device in the PDF comment, and Value is added as a
        /// barcode item; for example, choosing RK25 prints "RK25" and adds 25 under key 5.
        /// </summary>
        private ComboBoxIntegerItem[] DeviceChoice = new ComboBoxIntegerItem[]
        {
            new ComboBoxIntegerItem(){ Text = "RS20", Value = 20 },
            new ComboBoxIntegerItem(){ Text = "RK25", Value = 25 },
            new ComboBoxIntegerItem(){ Text = "RK26", Value = 26 },
            new ComboBoxIntegerItem(){ Text = "RS35", Value = 35 },
            new ComboBoxIntegerItem(){ Text = "RS36", Value = 36 },
            new ComboBoxIntegerItem(){ Text = "RS38", Value = 38 },
            new ComboBoxIntegerItem(){ Text = "RK95", Value = 95 },
            new ComboBoxIntegerItem(){ Text = "RK96", Value = 96 },
        };
        /// <summary>
        /// Value is the number of days added to the current date to form the validity window; for
        /// example, 5 Days gives an end date five days after today.
        /// </summary>
        private ComboBoxIntegerItem[] DayChoice = new ComboBoxIntegerItem[]
        {
            new ComboBoxIntegerItem(){ Text = "1 Day", Value = 1 },
            new ComboBoxIntegerItem(){ Text = "5 Days", Value = 5 },
            new ComboBoxIntegerItem(){ Text = "10 Days", Value = 10 },

            new ComboBoxIntegerItem(){ Text = "20 Days", Value = 20 },
            new ComboBoxIntegerItem(){ Text = "30 Days", Value = 30 },
        };
        #endregion
        /// <summary>
        /// Created in Window_Loaded and set to null in Window_Closed, so it exists only while the
        /// window is open.
        /// </summary>
        private BackgroundWorker PdfWorker;
        /// <summary>
        /// Pause in milliseconds after each progress report, so the bar visibly steps; the four
        /// pauses add about 400 ms to every run.
        /// </summary>
        private const int SLEEP_DURATION = 100;
        /// <summary>
        /// Static, so every instance of this window shares it. Btn_pdf_Click sets it to
        /// info.OpenFolder, the worker overwrites it with App.GetStoredPath() when a day is
        /// selected, and the completed handler opens whichever value was written last.
        /// </summary>
        static string PdfPath = string.Empty;
        public HideOptionWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // "none" is the stored marker for no password and is shown as an empty box;
            // Btn_save_Click maps an empty box back to "none".
            string pwd = TalvavelProduct.GetDecipher();
            if (string.Compare(pwd, "none") == 0)
            {
                pwd_decipher.Password = string.Empty;
            }
            else
            {
                pwd_decipher.Password = pwd;
            }
            // A stored value of 1 selects on; any other value selects off.
            if (TalvavelProduct.GetLogger() == 1)
            {
                rdo_log_on.IsChecked = true;
            }
            else
            {
                rdo_log_off.IsChecked = true;
            }
            ClEnhance info = TalvavelProduct.GetEnhanceOption();
            // Without enhance info, the three radio groups keep their markup defaults.
            if (info != null)
            {
                rdo_intent_on.IsChecked =  info.IntentAdvanced;
                rdo_history_on.IsChecked = info.PdfHistory;
                rdo_firmware_on.IsChecked = info.FirmwareUpdate;
            }
            // Index 0 is a reset option that leaves the time and device boxes disabled and for
            // which the PDF button does nothing.
            cbo_reset_option.SelectedIndex = 0;
            cbo_time.ItemsSource = DayChoice;
            cbo_time.SelectedIndex = 0;
            cbo_device.ItemsSource = DeviceChoice;
            cbo_device.SelectedIndex = 0;

            // Progress reporting is enabled so Background_ProgressChanged can drive the bar and
            // message label.
            PdfWorker = new BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };
            PdfWorker.DoWork += Background_GetPdfFile;
            PdfWorker.ProgressChanged += Background_ProgressChanged;
            PdfWorker.RunWorkerCompleted += Background_pdfCompleted;
        }
        private void Window_Closed(object sender, EventArgs e)
        {
            // The handlers are detached before the reference is dropped, so the worker holds no
            // delegates back to this window.
            PdfWorker.DoWork -= Background_GetPdfFile;
            PdfWorker.ProgressChanged -= Background_ProgressChanged;
            PdfWorker.RunWorkerCompleted -= Background_pdfCompleted;
            PdfWorker = null;
        }

        private void Btn_save_Click(object sender, RoutedEventArgs e)
        {
            // An empty box is accepted and saved as "none"; any other text must equal a fixed
            // value, otherwise a message shows in HideDialogHost and nothing is saved while the
            // window stays open.
            string pwd = pwd_decipher.Password;
            if (string.IsNullOrEmpty(pwd))
            {
                TalvavelProduct.SetDecipher("none");
            }
            else
            {
                if (string.Compare(pwd, "#2232") != 0)
                {
                    DialogAgent.ShowMessage((string)Application.Current.FindResource("MSG_PasswordIncorrect"), "HideDialogHost");
                    return;
                }
                else
                {
                    TalvavelProduct.SetDecipher(pwd);
                }
            }
            if (rdo_log_on.IsChecked.Value == true)
            {
                TalvavelProduct.SetLogger("NTSA1201");
            }
            else
            {
                TalvavelProduct.SetLogger("none");
            }
            {
                // Indices 0, 1 and 2 line up with IntentAdvanced, PdfHistory and FirmwareUpdate as
                // read in Window_Loaded.
                TalvavelProduct.SetEnhanceOption(0, rdo_intent_on.IsChecked.Value);
                TalvavelProduct.SetEnhanceOption(1, rdo_history_on.IsChecked.Value);
                TalvavelProduct.SetEnhanceOption(2, rdo_firmware_on.IsChecked.Value);
            }
            // Called once, after every setter has run and only if the password check passed.
            TalvavelProduct.UpdateAll();
            DialogResult = true;
            this.Close();
        }

        private void Cbo_reset_option_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            ComboBox cbo = sender as ComboBox;
            if (cbo != null)
            {
                // Indices 1 and 2 enable both boxes; any other index, including -1 for no
                // selection, disables them. The same two indices gate Btn_pdf_Click.
                int sel = cbo.SelectedIndex;
                switch (sel)
                {
                    case 1:
                    case 2:
                        cbo_time.IsEnabled = cbo_device.IsEnabled =
                            true;
                        break;
                    default:
                        cbo_time.IsEnabled = cbo_device.IsEnabled =
                            false;
                        break;
                }
            }
        }

        private void Background_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Raised on the UI thread, so controls can be set here directly.
            this.progressBar1.Value = e.ProgressPercentage;
            this.txt_percentage.Content = string.Format("{0}%", e.ProgressPercentage);
            // Only the first report carries a message; the 25, 50 and 100 reports leave the label
            // text unchanged.
            if (e.UserState != null)
            {
                this.txt_msg.Content = (string)e.UserState;
            }
        }

        private void Background_pdfCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On failure the progress area is hidden and the error type and message are logged,
            // but the window stays open so the user can try again.
            if (e.Error != null)
            {
                DisappearProgressArea();
                Serilog.Log.Error(string.Format("[PDF error] type={0} messamge={1}", e.Error.GetType().Name, e.Error.Message));
                return;
            }
            DisappearProgressArea();
            StdOut.OpenFolder(PdfPath);
            this.Close();
        }

        private void Background_GetPdfFile(object sender, DoWorkEventArgs e)
        {
            // The PdfInfo passed to RunWorkerAsync in Btn_pdf_Click.
            PdfInfo info = (PdfInfo)e.Argument;
            
            int statestep = 0;
            string title = (string)Application.Current.FindResource("STR_BarcodeGeneration");
            PdfWorker.ReportProgress(statestep, (string)Application.Current.FindResource("STR_Preparing"));
            Thread.Sleep(SLEEP_DURATION);
            
            string file;
            // A log file is passed to ToBarcode only when PrintLog is set; otherwise it receives
            // an empty string.
            if(info.PrintLog)
            {
                file = Path.Combine(MDSHelper.GetFolderLocation(2006, false), "Barcode_V1.log");
            }
            else
            {
                file = string.Empty;
            }
            ADCtoBarcode.ToBarcode AdcB = new ADCtoBarcode.ToBarcode(file);
            AdcB.Clear();
            PdfWorker.ReportProgress(25);
            Thread.Sleep(SLEEP_DURATION);
            AdcB.AddItem(3L, App.GetProgramVersion());
            // Combo boxes belong to the UI thread, so they are read through Dispatcher.Invoke,
            // which blocks the worker until the lambda returns. Exceptions inside are logged and
            // swallowed, so generation continues with whatever items were already added.
            this.Dispatcher.Invoke(() =>
            {
                try
                {
                    // The reset option is shifted down by one: option 1 is sent as 0, option 2 as
                    // 1.
                    AdcB.AddItem(7L, cbo_reset_option.SelectedIndex - 1);
                    string typeName = string.Empty;
                    ComboBoxIntegerItem device = cbo_device.SelectedItem as ComboBoxIntegerItem;
                    if (device != null)
                    {
                        typeName = device.Text;
                        AdcB.AddItem(5L, device.Value); //reader type
                        AdcB.AddItem(10L, true); //check reader
                    }
                    ComboBoxIntegerItem day = cbo_time.SelectedItem as ComboBoxIntegerItem;
                    if (day != null)
                    {
                        int value = day.Value;
                        DateTime start = DateTime.Now;
                        DateTime end = start.AddDays(value);
                        string timeStart = start.ToString("yyyy/MM/dd");
                        string timeEnd = end.ToString("yyyy/MM/dd");
                        // This replaces the folder set in Btn_pdf_Click, and the PDF is written as
                        // ResetBarcode.pdf under it.
                        PdfPath = App.GetStoredPath();
                        info.Attributes.Destination = PdfPath + "\\ResetBarcode.pdf";
                        info.Attributes.TopOfPage = "Factory reset barcode";
                        // For example, 5 Days and RK25 give one line with today and the date five
                        // days later, formatted yyyy/MM/dd, and a second line reading "Available
                        // device : RK25".
                        info.Attributes.Comment = string.Format("Available time : {0} ~ {1}{2}Available device : {3}", timeStart, timeEnd, Environment.NewLine, typeName);
                        AdcB.AddItem(11L, timeStart + "_" + timeEnd);
                    }
                }
                catch (Exception ex)
                {
                    LoggerManager.Print(ex);
                }
            });
            PdfWorker.ReportProgress(50);
            Thread.Sleep(SLEEP_DURATION);
            // Runs after every item is added; an exception here ends the worker and reaches
            // Background_pdfCompleted as e.Error.
            AdcB.GenerateBarcode(info.Attributes);
            AdcB.Dispose();
            // Reaching this line always yields NONE; failures surface only as exceptions.
            e.Result = MDSErr.NONE;
            Log.Information(string.Format("[Get] PDF Error={0}", (int)e.Result));
            PdfWorker.ReportProgress(100);
            Thread.Sleep(SLEEP_DURATION);
        }

        private void AppearProgressArea()
        {
            // Locks the tabs and every button while the worker runs, so no second RunWorkerAsync
            // call is made on a busy worker, which would throw.
            this.tab_main.IsEnabled = this.btn_cancel.IsEnabled 
                = this.btn_pdf.IsEnabled
                = this.btn_save.IsEnabled
                = false;
            this.tab_main.Opacity = 0.25;
            this.progressBar1.Value = 0;
            this.ProgressArea.Visibility = Visibility.Visible;
            this.ProgressArea.Focus();
        }

        private void DisappearProgressArea()
        {
            this.tab_main.IsEnabled = this.btn_cancel.IsEnabled
                = this.btn_pdf.IsEnabled
                = this.btn_save.IsEnabled
                = true;
            this.tab_main.Opacity = 1;
            this.ProgressArea.Visibility = Visibility.Collapsed;
            this.txt_msg.Content = string.Empty;
        }
        
        private async void Btn_pdf_Click(object sender, RoutedEventArgs e)
        {
            // Only reset options 1 and 2 produce a PDF; for any other option the click does
            // nothing.
            if(cbo_reset_option.SelectedIndex == 1 || cbo_reset_option.SelectedIndex == 2)
            {
                ADCDialogModel adcDialogModel = new ADCDialogModel()
                {
                    Title = "Please enter the verification code.",
                    Message = "Only authorized users can use this.",
                };
                var result = await DialogHost.Show(new TextInputDialog(adcDialogModel), "HideDialogHost");
                // Continues only when the dialog closes with true; otherwise nothing happens.
                if ((bool)result)
                {
                    string password = adcDialogModel.Text;
                    // The entered code must match one of a fixed set of values; any other input
                    // shows an error and no PDF is made.
                    switch (password)
                    {
                        case "07152232":
                        case "14872109":
                        case "14412250":
                        case "14382230":
                        case "13392292":
                        case "15182291":
                        case "12652257":
                            {
                                PdfInfo info = MDSHelper.GetPdfInformation(ADCtoBarcode.BarcodeType.TwoD, true);
                                PdfPath = info.OpenFolder;
                                AppearProgressArea();
                                PdfWorker.RunWorkerAsync(info);
                            }
                            break;
                        default:
                            DialogAgent.ShowErrorMessage("Unauthorized person!!", "HideDialogHost");
                            break;
                    }
                }
            }
        }

        private void Tab_main_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            TabControl tabControl = sender as TabControl;
            if (tabControl != null)
            {
                // Tab 0 enables only Save and tab 1 enables only PDF; any other index leaves both
                // buttons as they were.
                switch (tabControl.SelectedIndex)
                {
                    case 0:
                        btn_save.IsEnabled = true;
                        btn_pdf.IsEnabled = false;
                        break;
                    case 1:
                        btn_save.IsEnabled = false;
                        btn_pdf.IsEnabled = true;
                        break;
                }
            }
        }
    }
}
