/*
 * Lets the user pick a removable drive from a list that is rebuilt when the window loads and
 * whenever Windows reports a device change. A hook on the window's message loop watches for the
 * device-change message and refreshes the list for two specific event codes. The apply button is
 * enabled only while a drive is selected. Applying, or double-clicking a selected entry, sets
 * DialogResult to true so the caller can read the chosen drive through SelectItem.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;

namespace MobileDeployment
{
    /// <summary>
    /// USBWindow.xaml 的互動邏輯
    /// </summary>
    public partial class USBWindow : Window
    {
        public USBWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null when the list is empty or nothing is selected. Otherwise it is the selected entry,
        /// whose Text is the drive's root name, such as "E:\".
        /// </summary>
        public Helper.Inner.ComboBoxStringItem SelectItem
        {
            get
            {
                if (DiskList.Items.Count > 0)
                    return DiskList.SelectedItem as Helper.Inner.ComboBoxStringItem;
                else
                    return null;
            }
        }

        #region Event

        /// <summary>
        /// The window handle exists only from this point, so the message hook is installed here
        /// rather than in the constructor.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            HwndSource source = PresentationSource.FromVisual(this) as HwndSource;
            source.AddHook(new HwndSourceHook(WndProc));
        }

        /// <summary>
        /// Always returns zero and never sets handled, so every message, including device changes,
        /// still reaches normal processing. Exceptions from the refresh are logged and swallowed.
        /// </summary>
        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            try
            {
                if (msg == 0x0219)  //WM_DEVICECHANGE
                {
                    //http://msdn.microsoft.com/en-us/library/aa363480(VS.85).aspx
                    int wp = (int)wParam;
                    // Only these two wParam event codes trigger a refresh; other device-change
                    // notifications are ignored.
                    if (wp == 0x8000 || wp == 0x8004)
                    {
                        DeviceChange();
                    }
                }
            }
            catch (Exception ex)
            {
                Helper.Inner.LoggerManager.Print(ex);
            }
            return IntPtr.Zero;
        }

        private void DeviceChange()
        {
            DiskList.Items.Clear();
            DriveInfo[] drives = DriveInfo.GetDrives();

            foreach (DriveInfo drive in drives)
            {
                if (drive.DriveType == DriveType.Removable)
                {
                    Helper.Inner.ComboBoxStringItem item = new Helper.Inner.ComboBoxStringItem();
                    item.Text = drive.Name;
                    // Every entry gets the same fixed Value, so callers can tell drives apart only
                    // by Text.
                    item.Value = "hd";
                    this.DiskList.Items.Add(item);
                }
            }

            // Clearing the list also clears the selection, which disables the apply button until an
            // item is selected again.
            if (DiskList.Items.Count == 0)
            {
                btn_apply.IsEnabled = false;

                txt_title.Text = (string)Application.Current.FindResource("MSG_SDNotFound");
            }
            else
            {
                txt_title.Text = (string)Application.Current.FindResource("MSG_SelectSD");
            }
        }

        private void Btn_apply_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog and makes that call
            // return true. On a window that was not shown modally, WPF throws here.
            DialogResult = true;
            this.Close();
        }

        private void DiskList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ListBox item = sender as ListBox;
            if (item != null)
            {
                if (item.SelectedIndex != -1)
                {
                    // Reuses the apply path, so double-clicking a selected drive confirms it just
                    // as the button does.
                    Btn_apply_Click(sender, new RoutedEventArgs());
                }
            }
        }

        private void DiskList_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            ListBox item = sender as ListBox;
            if (item != null)
            {
                btn_apply.IsEnabled = item.SelectedIndex != -1;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            DeviceChange();
        }

        private void Help_Executed(object sender, ExecutedRoutedEventArgs args)
        {
            string url = "https://docs.example/docs/deploy-via-sd-card";
            var psi = new System.Diagnostics.ProcessStartInfo
            {
                FileName = url,
                UseShellExecute = true, // Use shell execution to open with default browser
            };
            System.Diagnostics.Process.Start(psi);
        }

        #endregion
    }
}
