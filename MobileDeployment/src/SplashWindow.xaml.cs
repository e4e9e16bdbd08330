/*
 * Shows a translucent splash window that, once loaded, runs startup connection work on a
 * BackgroundWorker thread and sends step text such as "1 / 3" back to the UI. The worker gets the
 * shared ConnectManager instance, asks it to create its USB and SD events, and then has it search
 * for connected USB devices, pausing briefly between steps. When the worker finishes, the window
 * raises MyEvent and closes itself. On close, it unhooks the worker's handlers and disposes the
 * worker.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows;

namespace MobileDeployment
{
    /// <summary>
    /// SplashWindow.xaml 的互動邏輯
    /// </summary>
    public partial class SplashWindow : Window
    {
        /// <summary>
        /// Created in Window_Loaded and also used from the worker thread to report progress. It
        /// stays null if the window closes before it loads.
        /// </summary>
        private BackgroundWorker background = null;

        private const int SLEEP_DURATION = 50;

        public event EventHandler MyEvent;

        public SplashWindow()
        {
            this.InitializeComponent();
            this.AllowsTransparency = true;
            this.Opacity = 0.9f;
        }

        protected void OnMyEvent()
        {
            if (MyEvent != null)
                MyEvent(this, EventArgs.Empty);
        }

        #region User Interface

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            txt_info2.Text = (string)Application.Current.FindResource("STR_Version") + " " + App.GetProgramVersion();

            background = new BackgroundWorker();
            background.WorkerReportsProgress = true;
            background.WorkerSupportsCancellation = false;
            background.DoWork += new DoWorkEventHandler(Background_GetAutoRunFile);
            background.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Background_ProgressCompleted);
            background.ProgressChanged += new ProgressChangedEventHandler(Background_ProgressChanged);

            background.RunWorkerAsync();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            if (background != null)
            {
                background.DoWork -= Background_GetAutoRunFile;
                background.RunWorkerCompleted -= Background_ProgressCompleted;
                background.ProgressChanged -= Background_ProgressChanged;
                background.Dispose();
            }
            GC.Collect();
        }

        #endregion

        #region Background Thread

        /// <summary>
        /// Runs on a pool thread, so it touches no controls and passes step text through
        /// ReportProgress instead. The progress values go 33, then 66, then 66 again for the third
        /// step, then 100 with no text.
        /// </summary>
        private void Background_GetAutoRunFile(object sender, DoWorkEventArgs e)
        {
            int progress = 0;
            progress = progress + 33;
            background.ReportProgress(progress, "1 / 3");
            Thread.Sleep(SLEEP_DURATION);

            Helper.Inner.ConnectManager Instance = Helper.Inner.ConnectManager.getInstance();
            Instance.CreateEvent((int)Helper.Inner.ConnectEvent.USB);

            progress = progress + 33;
            background.ReportProgress(progress, "2 / 3");
            Thread.Sleep(SLEEP_DURATION);
            Instance.CreateEvent((int)Helper.Inner.ConnectEvent.SD);

            background.ReportProgress(progress, "3 / 3");
            Thread.Sleep(SLEEP_DURATION);
            Instance.SearchForConnectedUSB();

            // With no user state, this report leaves the label showing "3 / 3". The sleep keeps
            // that text on screen briefly before completion.
            background.ReportProgress(100);
            Thread.Sleep(300);
        }

        private void Background_ProgressChanged(object sender, ProgressChangedEventArgs args)
        {
            if (args.UserState != null)
            {
                txt_info1.Text = (string)args.UserState;
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends, even if it threw, because e.Error is not
        /// checked. MyEvent therefore fires before the splash closes in either case.
        /// </summary>
        private void Background_ProgressCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            OnMyEvent();
            this.Close();
        }

        #endregion
    }
}
