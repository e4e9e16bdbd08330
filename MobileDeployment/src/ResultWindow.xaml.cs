/*
 * Shows a text value, copies it to the clipboard, or turns it into a 1D or 2D barcode PDF on a
 * BackgroundWorker. Both option buttons set CtrlType, show the progress area and start a fresh
 * worker with the text as its argument. The worker creates a timestamped folder, builds the PDF
 * through ADCtoBarcode and reports staged progress to the UI. The completion handler hides the
 * progress area, then either logs and shows an error or opens the output folder. OpenFolder
 * carries the folder path from the worker to the completion handler.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.ComponentModel;
using System.Threading;
using System.Management;
using ADCtoBarcode;
using System.Reflection;
using MobileDeployment.Helper.Inner;
using static MobileDeployment.Dialogs.DialogAgent;
using Serilog;

namespace MobileDeployment
{
    /// <summary>
    /// ResultWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class ResultWindow : Window
    {
        /// <summary>
        /// Static, so every ResultWindow instance shares it. The worker writes it and
        /// background_pdfCompleted opens it afterwards.
        /// </summary>
        private static string OpenFolder = string.Empty;

        private Global MDSHelper = Global.getInstance();
        private BackgroundWorker background;
        /// <summary>
        /// Set by the option button before the worker starts. The worker reads it to pick both the
        /// file suffix and the barcode type.
        /// </summary>
        private BarcodeType CtrlType;

        /// <summary>
        /// Applied after every progress report. The four reports add about two seconds in all, and
        /// each stage stays visible for a moment.
        /// </summary>
        private const int SLEEP_DURATION = 500;//ms

        /// <summary>
        /// The text shown here is what the clipboard button copies and what the option buttons
        /// encode.
        /// </summary>
        public ResultWindow(string str)
        {
            InitializeComponent();
            txt_name.Text = str;
        }
        /// <summary>
        /// Tool Barの非活性化 ＋ Progress Barの表示 ⇒ 遷移前準備
        /// </summary>
        private void AppearProgressArea()
        {
            // The tool bar stays disabled until DisappearProgressArea re-enables it in the
            // completion handler.
            ConfigToolBar.IsEnabled = false;
            progressBar1.Value = 0;
            ProgressArea.Visibility = Visibility.Visible;
            ProgressArea.Focus();
        }

        /// <summary>
        /// Tool Barの活性化 ＋ Progress Barの隠蔽
        /// </summary>
        private void DisappearProgressArea()
        {
            ConfigToolBar.IsEnabled = true;
            ProgressArea.Visibility = Visibility.Collapsed;
            // Clearing the message keeps a stale stage text from appearing at the start of the
            // next run.
            txt_msg.Content = string.Empty;
        }

        private void btn_save_Click(object sender, RoutedEventArgs e)
        {
            // The caller sees true from ShowDialog only through this button.
            this.DialogResult = true;
            this.Close();
        }

        private void btn_clipboard_Click(object sender, RoutedEventArgs e)
        {
            var txt = txt_name.Text;
            // When the text is empty, nothing is copied and no message box appears.
            if (!string.IsNullOrEmpty(txt))
            {
                Clipboard.SetDataObject(txt);
                MessageBox.Show((string)Application.Current.FindResource("STR_Done"), (string)Application.Current.FindResource("STR_AppName"), MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }

        private void btn_option1_Click(object sender, RoutedEventArgs e)
        {
            // The 1D and 2D handlers are the same except for this value.
            CtrlType = ADCtoBarcode.BarcodeType.BarcType1D;

            AppearProgressArea();

            // A new worker is built on each click, so handlers are never attached twice to one
            // worker.
            background = null;
            background = new BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };

            // Instanciate a background thread
            background.DoWork += new DoWorkEventHandler(background_GetPdfFile);
            background.ProgressChanged += new ProgressChangedEventHandler(background_ProgressChanged);
            background.RunWorkerCompleted += new RunWorkerCompletedEventHandler(background_pdfCompleted);

            // The text arrives in background_GetPdfFile as e.Argument.
            background.RunWorkerAsync(txt_name.Text);

        }

        private void btn_option2_Click(object sender, RoutedEventArgs e)
        {
            CtrlType = ADCtoBarcode.BarcodeType.BarcType2D;

            AppearProgressArea();

            background = null;
            background = new BackgroundWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };

            // Instanciate a background thread
            background.DoWork += new DoWorkEventHandler(background_GetPdfFile);
            background.ProgressChanged += new ProgressChangedEventHandler(background_ProgressChanged);
            background.RunWorkerCompleted += new RunWorkerCompletedEventHandler(background_pdfCompleted);

            background.RunWorkerAsync(txt_name.Text);

        }
        /// <summary>
        /// Runs on the worker thread and reports progress at 0, 30, 60 and 100 percent.
        /// </summary>
        private void background_GetPdfFile(object sender, DoWorkEventArgs e)
        {
            int percentage = 0;
            string strData = e.Argument as string;

            var msg = (string)Application.Current.FindResource("STR_BarcodeGeneration");
            background.ReportProgress(percentage, (string)Application.Current.FindResource("STR_Preparing"));
            Thread.Sleep(SLEEP_DURATION);


            var folderLocation = MDSHelper.GetFolderLocation(2001, false);
            // The timestamp has one-second resolution, so two runs within the same second write
            // into the same folder.
            OpenFolder = string.Format("{0}\\{1}", folderLocation, DateTime.Now.ToString("yyyyMMddHHmmss"));
            if (!Directory.Exists(OpenFolder))
            {
                Directory.CreateDirectory(OpenFolder);
            }

            var prjName = MDSHelper.GetProjectName();

            string destination;
            // For a project named Demo, this gives Download_Demo(1D).pdf, and the else branch
            // gives Download_Demo(2D).pdf.
            if (CtrlType == ADCtoBarcode.BarcodeType.BarcType1D)
            {
                destination = Path.Combine(OpenFolder, "Download_" + prjName + "(1D).pdf");
            }
            else
            {
                destination = Path.Combine(OpenFolder, "Download_" + prjName + "(2D).pdf");
            }

            //////ADCtoBarcode 

            var Barcode = new ADCtoBarcode.ToBarcode(folderLocation);

            // Emptying the item list first means the barcode holds only the two items added below.
            Barcode.Clear();

            background.ReportProgress(30, msg);
            Thread.Sleep(SLEEP_DURATION);

            Assembly was = Assembly.GetExecutingAssembly();
            // The value is the version of the executing assembly, written as text.
            Barcode.AddItem(ADCUniqueIdentifier.ADC_SW_VERSION, was.GetName().Version.ToString());

            Barcode.AddItem(ADCUniqueIdentifier.ADC_DEPLOY_ZIP_FILE, strData);

            background.ReportProgress(60, msg);
            Thread.Sleep(SLEEP_DURATION);

            var BarcodAttr = new BarcodeAttr
            {
                BarcodType = CtrlType,
                Destination = destination,
                TopOfPage = string.Format("{0} : {1}", (string)Application.Current.FindResource("STR_ProjectName"), prjName)
            };
            // The return value is only logged.
            var iRet = Barcode.GenerateBarcode(BarcodAttr);
            Log.Information($"Create {destination} = {iRet}");
            // An exception thrown earlier in this method never reaches this line. It reaches the
            // completion handler as e.Error instead.
            e.Result = MDSErr.NONE;
            Log.Information($"[Get] PDF Error={(int)e.Result}");

            // No message is passed here, so txt_msg keeps the previous stage text.
            background.ReportProgress(100);
            Thread.Sleep(SLEEP_DURATION);
        }

        private void background_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // This function fires on the UI thread so it's safe to edit
            // the UI control directly, no funny business with Control.Invoke :)
            // Update the progressBar with the integer supplied to us from the
            // ReportProgress() function.  
            progressBar1.Value = e.ProgressPercentage;
            txt_percentage.Content = $"{e.ProgressPercentage}%";
            // A null UserState leaves the existing message unchanged.
            if (e.UserState != null)
            {
                txt_msg.Content = (string)e.UserState;
            }

        }

        /// <summary>
        /// Runs after DoWork finishes, whether it succeeded or threw.
        /// </summary>
        private void background_pdfCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            DisappearProgressArea();

            if (e.Error != null)
            {
                var type = e.Error.GetType().Name;
                string dbg_msg1 = $"[ResultWindow error type] {type}";
                Log.Error(dbg_msg1);

                string dbg_msg2 = $"[ResultWindow error message] {e.Error.Message}";
                Log.Error(dbg_msg2);
                // Only these two type names produce a dialog. Other errors are logged only, and
                // the folder is not opened.
                if (string.Compare(type, "COMException") == 0 || string.Compare(type, "RAPIException") == 0)
                {
                    //デバイス未接続
                    ShowErrorMessage(MDSErrMessage.Get(MDSErr.MICROSOFT_EXCEPTION), "ResultDialogHost");
                    return;
                }
            }
            else
            {
                // Reached only when DoWork finished without an exception.
                StdOut.OpenFolder(OpenFolder);
            }
        }

    }
}
