/*
 * Builds a reset barcode PDF for a scanner. The user picks all profiles, the default profile or
 * one named profile, and chooses a plain or SD reset through one of two buttons. Process gathers
 * the PDF settings, shows the progress area and starts a BackgroundWorker. Background_GetPdfFile
 * then adds the program version and the chosen reset item to a ToBarcode instance off the UI
 * thread and reports the outcome as an MDSErr. The completion handler hides the progress area and,
 * only on success, opens the output folder and closes with DialogResult true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows;
using ADCtoBarcode;
using MaterialDesignThemes.Wpf;
using MobileDeployment.Dialogs;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Model;
using Serilog;
using static ADCtoBarcode.ToBarcode;

namespace MobileDeployment.UI.Main
{
  public partial class BarcodeResetWindow : Window
  {
    /// <summary>
    /// Pairs a profile name with a package name; only ProfileName is read here, both to label combo
    /// entries and to name the profile to reset.
    /// </summary>
    public class RresetParameter
    {
      public string ProfileName { get; set; } = string.Empty;
      public string PackageName { get; set; } = string.Empty;
    }

    Global MDSHelper = Global.getInstance();
    /// <summary>
    /// Output folder of the current run, set by Process before the worker starts and opened by the
    /// completion handler on success.
    /// </summary>
    private static string PdfPath = string.Empty;
    private BackgroundWorker PdfWorker;
    /// <summary>
    /// Set by the button handlers just before Process, which passes it on to select the PDF
    /// information for a plain or SD reset.
    /// </summary>
    private BarcodeType CtrlType = BarcodeType.BT_Reset;
    /// <summary>
    /// Pause in milliseconds after each progress report; the four reports add about 800 ms to every
    /// run.
    /// </summary>
    private const int SLEEP_DURATION = 200;

    private List<RresetParameter> Parameter = null;

    public BarcodeResetWindow(List<RresetParameter> list)
    {
      InitializeComponent();
      Parameter = list;

      cbo_select.Items.Clear();
      cbo_select.Items.Add(
        new ComboBoxIntegerItem
        {
          Text = (string)Application.Current.FindResource("STR_All"),
          Value = 0,
        });
      cbo_select.Items.Add(
        new ComboBoxIntegerItem
        {
          Text = "Default",
          Value = 1,
        });

      if (list.Count != 0)
      {
        // Values 0 and 1 are the fixed entries, and each profile gets its list index plus 2, which
        // Background_GetPdfFile subtracts again: list[2] is added with Value 4, and selecting it
        // resets Parameter[4 - 2].
        int value = 2;
        for (int n = 0; n < list.Count; n++)
        {
          cbo_select.Items.Add(
            new ComboBoxIntegerItem
            {
              Text = list[n].ProfileName,
              Value = value++,
            });
        }
      }
      cbo_select.SelectedIndex = 0;
    }

    //
    // Event function of BackgroundWorker
    //  BackgroundWorker.DoWork
    //  BackgroundWorker.ProgressChanged
    //  BackgroundWorker.RunWorkerCompleted
    //
    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
      // Window_Closed and Process both use this instance, so they rely on the window having loaded
      // first.
      PdfWorker = new BackgroundWorker
      {
        WorkerReportsProgress = true,
        WorkerSupportsCancellation = true,
      };
      PdfWorker.DoWork += Background_GetPdfFile;
      PdfWorker.ProgressChanged += Background_ProgressChanged;
      PdfWorker.RunWorkerCompleted += Background_pdfCompleted;
    }

    private void Window_Closed(object sender, EventArgs e)
    {
      PdfWorker.DoWork -= Background_GetPdfFile;
      PdfWorker.ProgressChanged -= Background_ProgressChanged;
      PdfWorker.RunWorkerCompleted -= Background_pdfCompleted;
      PdfWorker.Dispose();
    }

    private void Background_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
    {
      progressBar1.Value = e.ProgressPercentage;
      txt_percentage.Content = string.Format("{0}%", e.ProgressPercentage);
      // Only the first report carries a message; later reports pass no state, so that text stays
      // until DisappearProgressArea clears it.
      if (e.UserState != null)
      {
        txt_msg.Content = (string)e.UserState;
      }
    }

    private void Background_pdfCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // An exception thrown in DoWork arrives here; it is logged, and the window stays open with
      // no folder opened.
      if (e.Error != null)
      {
        DisappearProgressArea();
        Log.Error(string.Format("[PDF error] type={0} messamge={1}", e.Error.GetType().Name, e.Error.Message));
        return;
      }

      DisappearProgressArea();
      // e.Result holds a boxed MDSErr, so Equals compares values; any code other than NONE, or no
      // result at all, leaves the window open.
      if (!MDSErr.NONE.Equals(e.Result))
        return;
      StdOut.OpenFolder(PdfPath);

      DialogResult = true;
      this.Close();
    }

    private void Background_GetPdfFile(object sender, DoWorkEventArgs e)
    {
      PdfInfo parameter = e.Argument as PdfInfo;
      // Without a PdfInfo argument the work ends with no Result, so the completion handler opens
      // nothing.
      if (parameter == null)
      {
        return;
      }

      int percentage = 0;
      string status = (string)Application.Current.FindResource("STR_BarcodeGeneration");

      PdfWorker.ReportProgress(percentage, (string)Application.Current.FindResource("STR_Preparing"));
      Thread.Sleep(SLEEP_DURATION);

      string logout;
      // With PrintLog set, the generator is given Barcode_V1.log in the PDF folder; otherwise it
      // gets an empty path.
      if (parameter.PrintLog)
      {
        logout = Path.Combine(MDSHelper.GetFolderLocation((int)FOLDER_INFO.PDF_FOLDER, false), "Barcode_V1.log");
      }
      else
      {
        logout = string.Empty;
      }

      ADCtoBarcode.ToBarcode AdcB = new ADCtoBarcode.ToBarcode(logout);
      AdcB.Clear();

      PdfWorker.ReportProgress(25);
      Thread.Sleep(SLEEP_DURATION);

      AdcB.AddItem((int)ADCUniqueIdentifier.ADC_SW_VERSION, App.GetProgramVersion());

      // The combo box belongs to the UI thread and this method runs on the worker thread, so the
      // selection is read through a synchronous dispatcher call. If that throws, the exception is
      // logged and generation goes on without a reset item.
      base.Dispatcher.Invoke(new Action(() =>
      {
        try
        {
          if (cbo_select.SelectedItem is ComboBoxIntegerItem cbo)
          {
            int index = cbo.Value;
            switch (index)
            {
              case 0: 
                AdcB.AddItem((int)ADCUniqueIdentifier.ADC_READER_PROFILE_RESET, "AllProfile");
                break;

              case 1: 
                AdcB.AddItem((int)ADCUniqueIdentifier.ADC_READER_PROFILE_RESET, "Default");
                break;

              default:
                index = cbo.Value - 2;
                AdcB.AddItem((int)ADCUniqueIdentifier.ADC_READER_PROFILE_RESET, Parameter[index].ProfileName);
                break;
            }
          }
        }
        catch (Exception ex)
        {
          LoggerManager.Print(ex);
        }
      }));

      PdfWorker.ReportProgress(50);
      Thread.Sleep(SLEEP_DURATION);

      // Writes the PDF with the destination, page header and comment held in Attributes; the
      // generator is disposed right after.
      ToBarERR pdfResult = AdcB.GenerateBarcode(parameter.Attributes);
      AdcB.Dispose();

      // Only ToBarERR_SUCCESS maps to NONE; every other code becomes FILE_WRITE_FAIL, which the
      // completion handler treats as failure.
      e.Result = pdfResult == ToBarERR.ToBarERR_SUCCESS ? MDSErr.NONE : MDSErr.FILE_WRITE_FAIL;
      Log.Information(string.Format("[Get] PDF Error={0}", (int)e.Result));

      PdfWorker.ReportProgress(100);
      Thread.Sleep(SLEEP_DURATION);
    }

    private void AppearProgressArea()
    {
      // The toolbar and settings stay disabled while the worker runs; DisappearProgressArea
      // restores both.
      ToolBar.IsEnabled = ConfigArea.IsEnabled = false;
      ConfigArea.Opacity = 0.25;

      progressBar1.Value = 0;
      ProgressArea.Visibility = Visibility.Visible;
      ProgressArea.Focus();
    }

    private void DisappearProgressArea()
    {
      ToolBar.IsEnabled = ConfigArea.IsEnabled = true;
      ConfigArea.Opacity = 1;
      ProgressArea.Visibility = Visibility.Collapsed;
      txt_msg.Content = string.Empty;
    }

    #region ButtonProcess
    private void Btn_option1_Click(object sender, RoutedEventArgs e)
    {
      CtrlType = BarcodeType.BT_Reset;
      Process();
    }

    private void Btn_option2_Click(object sender, RoutedEventArgs e)
    {
      CtrlType = BarcodeType.BT_ResetSD;
      Process();
    }

    private async void Process()
    {
      // Fetches the PDF settings for the reset type chosen by the clicked button.
      PdfInfo pdfInfo = MDSHelper.GetPdfInformation(CtrlType, true);
      // With the Customize setting, the user edits the filename, header and annotations in a
      // dialog on ResetDialogHost; otherwise only the header is set, from the project name label
      // and the filename.
      if (Properties.Settings.Default.Customize)
      {
        ADCDialogModel2 viewModel = new ADCDialogModel2
        {
          Title = (string)Application.Current.FindResource("STR_PdfGenerator"),
          Message1 = (string)Application.Current.FindResource("STR_Filename"),
          Message2 = (string)Application.Current.FindResource("STR_TopOfPage"),
          Message3 = (string)Application.Current.FindResource("STR_Annotations"),
          Text1 = pdfInfo.Filename,
          Text2 = string.Format("{0} : {1}", (string)Application.Current.FindResource("STR_ProjectName"), pdfInfo.Filename),
        };

        var input = await DialogHost.Show(new PdfInputDialog(viewModel), "ResetDialogHost");
        // If the dialog is cancelled, no destination is set, so the PDF is not written and the
        // folder is not opened.
        if (object.Equals(true, input))
        {
          // The file is named from the dialog's first text plus .pdf inside OpenFolder, so the
          // text "reset" gives reset.pdf there.
          pdfInfo.Attributes.Destination = Path.Combine(pdfInfo.OpenFolder, viewModel.Text1 + ".pdf");
          pdfInfo.Attributes.TopOfPage = viewModel.Text2;
          pdfInfo.Attributes.Comment = viewModel.Text3;
        }
      }
      else
      {
        pdfInfo.Attributes.TopOfPage = string.Format("{0} : {1}", (string)Application.Current.FindResource("STR_ProjectName"), pdfInfo.Filename);
      }

      PdfPath = pdfInfo.OpenFolder;
      AppearProgressArea();
      // Starts Background_GetPdfFile with pdfInfo as its argument; BackgroundWorker throws if a
      // previous run is still busy.
      PdfWorker.RunWorkerAsync(pdfInfo);
    }
    #endregion
  }
}
