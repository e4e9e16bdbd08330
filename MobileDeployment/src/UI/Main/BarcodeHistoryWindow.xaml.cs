/*
 * Lists stored barcode batches from ADCSQL and lets the user delete one or rebuild its PDF under a
 * new file name. Window_Loaded wires a single BackgroundWorker, and Window_Closed unhooks and
 * disposes it. Regenerating asks for a file name in a dialog and keeps it in OutputName, then
 * hands the selected batch to the worker as its argument. The worker reads the batch's encoded
 * data, writes the PDF into OutputFolder and stores a result code. The completion handler then
 * either opens that folder or shows an error box. While the worker runs, ProgressArea is shown and
 * the toolbar and config area are disabled.
 */
using Serilog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Input;
using ADCtoBarcode;
using MobileDeployment.Dialogs;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.Setting;
using MobileDeployment.Model;
using MaterialDesignThemes.Wpf;

namespace MobileDeployment.UI.Main
{
    /// <summary>
    /// BarcodeHistoryWindow.xaml 的互動邏輯
    /// </summary>
    public partial class BarcodeHistoryWindow : Window
    {
        /// <summary>
        /// Pause in milliseconds after each progress step on the worker thread, so each message
        /// stays on screen; one full regeneration sleeps three times, about 600 ms in all.
        /// </summary>
        private const int SLEEP_DURATION = 200;
        private Global MDSHelper = Global.getInstance();
        /// <summary>
        /// Created once per window in Window_Loaded and reused for every regeneration; progress
        /// reporting is on and cancellation is off.
        /// </summary>
        private BackgroundWorker RegenerateWorker;
        /// <summary>
        /// Written by the worker and read by the completion handler to open the folder, so it holds
        /// the folder of the most recent run.
        /// </summary>
        private string OutputFolder = string.Empty;
        /// <summary>
        /// File name without extension, typed by the user; it is set on the UI thread before
        /// RunWorkerAsync and read by the worker when it builds the destination path.
        /// </summary>
        private string OutputName = string.Empty;

        public BarcodeHistoryWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            RegenerateWorker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = false };
            RegenerateWorker.DoWork += new DoWorkEventHandler(Background_Regenerate);
            RegenerateWorker.ProgressChanged += new ProgressChangedEventHandler(Background_RegenerateChanged);
            RegenerateWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Background_RegenerateCompleted);

            LoadBatches();
        }

        private void LoadBatches()
        {
            // Rebuilt from the database on each call, such as after a delete, so a removed batch
            // disappears from the list.
            list_batch.Items.Clear();
            foreach (BarcodeBatchInfo batch in ADCSQL.getInstance().GetBarcodeBatches())
            {
                list_batch.Items.Add(batch);
            }
            // Clearing the items leaves nothing selected, so both actions stay disabled until
            // SelectionChanged enables them again.
            btn_regenerate.IsEnabled = btn_clear.IsEnabled = false;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // Removing with new delegate instances works because delegate equality compares target
            // and method, so each -= removes the handler added in Window_Loaded.
            RegenerateWorker.DoWork -= new DoWorkEventHandler(Background_Regenerate);
            RegenerateWorker.ProgressChanged -= new ProgressChangedEventHandler(Background_RegenerateChanged);
            RegenerateWorker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(Background_RegenerateCompleted);
            RegenerateWorker.Dispose();
        }

        private void List_batch_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            btn_regenerate.IsEnabled = btn_clear.IsEnabled = (list_batch.SelectedIndex != -1);
        }

        private void List_batch_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-click runs the same flow as the Regenerate button, but only when a batch is
            // selected.
            if (list_batch.SelectedIndex != -1)
            {
                Btn_regenerate_Click(sender, e);
            }
        }

        private async void Btn_regenerate_Click(object sender, RoutedEventArgs e)
        {
            if (list_batch.SelectedItem is BarcodeBatchInfo info)
            {
                ADCDialogModel viewModel = new ADCDialogModel
                {
                    Title = (string)System.Windows.Application.Current.FindResource("STR_PdfGenerator"),
                    Message = (string)System.Windows.Application.Current.FindResource("STR_Filename"),
                    Text = string.Empty
                };
                var result = await DialogHost.Show(new TextInputDialog(viewModel), "HistoryDialogHost");
                // The dialog result is an object, and as bool? gives null for anything that isn't
                // a bool, so only an explicit true goes ahead and any other close counts as
                // cancel.
                if (Equals(true, result as bool?))
                {
                    // OutputName must be set before RunWorkerAsync because the worker reads this
                    // field; only the batch itself travels as the worker argument.
                    OutputName = viewModel.Text;
                    // The progress area is shown before starting so the toolbar is disabled while
                    // the worker is busy; RunWorkerAsync throws if it is called again before the
                    // worker completes.
                    AppearProgressArea();
                    RegenerateWorker.RunWorkerAsync(info);
                }
            }
        }

        private async void Btn_clear_Click(object sender, RoutedEventArgs e)
        {
            if (!(list_batch.SelectedItem is BarcodeBatchInfo info))
            {
                return;
            }
            var result = await DialogHost.Show(new ConfirmDialog(new ADCDialogModel
            {
                Title = (string)System.Windows.Application.Current.FindResource("STR_PdfHistoryDel"),
                Message = (string)System.Windows.Application.Current.FindResource("MSG_ConfirmDelHistory")
            }), "HistoryDialogHost");
            if (Equals(true, result as bool?))
            {
                // Deletes by BatchId, then reloads so the list and button states match the store.
                ADCSQL.getInstance().DeleteBarcodeBatch(info.BatchId);
                LoadBatches();
            }
        }

        /// <summary>
        /// Runs on the worker thread. Two early exits store ToBarERR_INVALID_HANDLE: an argument
        /// that isn't a BarcodeBatchInfo, and a batch with no encoded data. An exception thrown
        /// here reaches the completion handler as e.Error instead of a result.
        /// </summary>
        private void Background_Regenerate(object sender, DoWorkEventArgs e)
        {
            int percent = 0;
            if (!(e.Argument is BarcodeBatchInfo batchInfo))
            {
                e.Result = ToBarERR.ToBarERR_INVALID_HANDLE;
                return;
            }

            // Progress is reported at 0 and then at 40 with the same message; the bar stays at 40
            // until completion hides the area.
            RegenerateWorker.ReportProgress(percent, (string)System.Windows.Application.Current.FindResource("STR_BarcodeGeneration"));
            System.Threading.Thread.Sleep(SLEEP_DURATION);

            List<string> dataList = ADCSQL.getInstance().GetBarcodeEncodedData(batchInfo.BatchId);
            if (dataList.Count == 0)
            {
                e.Result = ToBarERR.ToBarERR_INVALID_HANDLE;
                return;
            }

            // The path is recomputed on every run, and the folder is created if missing so the PDF
            // has somewhere to go.
            OutputFolder = MDSHelper.GetFolderLocation(2009, false);
            if (!Directory.Exists(OutputFolder))
            {
                Directory.CreateDirectory(OutputFolder);
            }
            // Comment, font and top-of-page settings are reused from the stored batch, and only
            // the destination is new; for example, OutputName "batch7" gives
            // OutputFolder\batch7.pdf.
            BarcodeAttr attr = new BarcodeAttr
            {
                Comment = batchInfo.Comment,
                FontSize = batchInfo.FontSize,
                FontType = batchInfo.FontType,
                FontColor = batchInfo.FontColor,
                FontFamily = batchInfo.FontFamily,
                TopOfPage = batchInfo.TopOfPage,
                Destination = Path.Combine(OutputFolder, string.Format("{0}.pdf", OutputName))
            };

            RegenerateWorker.ReportProgress(40, (string)System.Windows.Application.Current.FindResource("STR_BarcodeGeneration"));
            System.Threading.Thread.Sleep(SLEEP_DURATION);

            ToBarcode bc = new ToBarcode(string.Empty);
            // The result code is both logged and passed back through e.Result for the completion
            // handler.
            var result = bc.RegenerateBarcode(dataList, batchInfo.BarcodeType, attr);
            bc.Dispose();
            Log.Information(string.Format("[Barcode History] Regenerate BatchId={0} Result={1}", batchInfo.BatchId, result));

            System.Threading.Thread.Sleep(SLEEP_DURATION);
            e.Result = result;
        }

        private void Background_RegenerateChanged(object sender, ProgressChangedEventArgs e)
        {
            // BackgroundWorker raises ProgressChanged on the synchronization context that started
            // it, here the UI thread, so controls can be set directly.
            progressBar1.Value = e.ProgressPercentage;
            // The label changes only when the user state is a string; a report with a percent
            // alone keeps the last message.
            if (e.UserState != null && e.UserState is string state)
            {
                txt_msg.Content = state;
            }
        }

        private void Background_RegenerateCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The progress area is hidden first so the window is usable again whatever the
            // outcome.
            DisappearProgressArea();
            // e.Error is checked before e.Result because reading Result after DoWork threw raises
            // an exception.
            if (e.Error != null)
            {
                Log.Error(string.Format("[Barcode History] error={0}", e.Error.Message));
                System.Windows.MessageBox.Show(
                    this, (string)System.Windows.Application.Current.FindResource("MSG_RegenerateBarcodeFail"), (string)System.Windows.Application.Current.FindResource("STR_AppName"),
                    MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Early exits in the worker store ToBarERR_INVALID_HANDLE and land in the failure
            // branch; only ToBarERR_OK opens the output folder.
            if ((ToBarERR)e.Result == ToBarERR.ToBarERR_OK)
            {
                StdOut.OpenFolder(OutputFolder);
            }
            else
            {
                System.Windows.MessageBox.Show(
                    this, (string)System.Windows.Application.Current.FindResource("MSG_RegenerateBarcodeFail"), (string)System.Windows.Application.Current.FindResource("STR_AppName"),
                    MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void AppearProgressArea()
        {
            // Disables the toolbar and config area and dims the config area to 25 percent opacity
            // while the worker runs, then moves focus to the progress area.
            this.ToolBar.IsEnabled = this.ConfigArea.IsEnabled = false;
            this.ConfigArea.Opacity = 0.25;
            this.ProgressArea.Visibility = Visibility.Visible;
            this.ProgressArea.Focus();
        }

        private void DisappearProgressArea()
        {
            // Reverses AppearProgressArea and clears the status text so the next run starts with
            // an empty message.
            this.ToolBar.IsEnabled = this.ConfigArea.IsEnabled = true;
            this.ConfigArea.Opacity = 1;
            this.ProgressArea.Visibility = Visibility.Hidden;
            this.txt_msg.Content = string.Empty;
        }
    }
}
