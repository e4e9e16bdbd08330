/*
 * A WPF user control edits one option set stored as a ProgramContainer2 inside the shared Global
 * helper, and can turn chosen options into barcode items. SetControlValue spreads each section of
 * the container (notification, wallpaper, logo, clock, home screen, user menu, security, USB,
 * assist app, URL forwarding) across the controls, and it runs on load, on reset and on device
 * sync. SaveData writes the controls back into the same container, and PreCheck is the validation
 * step that can block a save. The password, the text color and the four image source paths have no
 * control of their own, so private fields carry them between loading, the dialogs, saving and
 * output. A second set of "output" checkboxes decides what ProductPDF writes into a ToBarcode
 * builder and which image transfers it queues; SetBarcodeMode, ClearBarcodeState and
 * GetCheckedCount manage those checkboxes.
 */
using ADCtoBarcode;
using Serilog;
using MaterialDesignThemes.Wpf;
using MobileDeployment.Dialogs;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Model;
using MobileDeployment.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media;

namespace MobileDeployment.Control
{
    /// <summary>
    /// AppLockOptionPage.xaml 的互動邏輯
    /// </summary>
    public partial class AppLockOptionPage : UserControl
    {
        /// <summary>
        /// Signature for CountEventPost: add is true when an output checkbox was checked and false
        /// when it was unchecked, and id identifies the sender.
        /// </summary>
        public delegate void PostCountHandler(bool add, int id);
        /// <summary>
        /// Raised only from Chk_output_Checked and Chk_output_Unchecked, and always with the id 6.
        /// </summary>
        public event PostCountHandler CountEventPost;

        /// <summary>
        /// Shared singleton from getInstance. It supplies the stored and synced containers, the
        /// file records for the assist and browser lists, the folder locations and the barcode
        /// transfer list.
        /// </summary>
        private Helper.Inner.Global MDSHelper = Helper.Inner.Global.getInstance();
        /// <summary>
        /// Held outside any control. Only SetSecurity (on load, reset or sync) and an accepted
        /// password dialog change it, and both SaveData and ProductPDF read it from here.
        /// </summary>
        private string mEditPassword = string.Empty;
        /// <summary>
        /// Home screen text color as an int. UpdateColorDisplay reads it as an 8-digit hex ARGB
        /// value, and only SetColor and the color dialog change it.
        /// </summary>
        private int mColor;
        /// <summary>
        /// The four *_Path fields hold the source path of each image, as set by the file picker,
        /// while the matching text boxes hold the destination path. SaveData stores them as the
        /// pc_path fields, and ProductPDF uses them as the transfer LocalPath.
        /// </summary>
        private string Wallpaper_Portrait_Path = string.Empty;
        private string Wallpaper_Landscape_Path = string.Empty;
        private string Logo_Portrait_Path = string.Empty;
        private string Logo_Landscape_Path = string.Empty;

        public AppLockOptionPage()
        {
            this.InitializeComponent();

            // A new ExpanderOption is created per page, so expander state bound through Client is
            // not shared with other instances.
            ExpanderOption data = new ExpanderOption();
            this.Client.DataContext = data;
        }

        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {

            // On the RS30 model, row 3 of the notification grid drops to zero height and the
            // assistant group collapses, so those settings cannot be seen or edited there.
            if (MDSHelper.GetModelID() == DeviceModel.Device_RS30)
            {
                grid_notification.RowDefinitions[3].Height = new System.Windows.GridLength(0);

                grp_assistant.Visibility = System.Windows.Visibility.Collapsed;
            }
            try
            {
                // A type pattern is used, so a null result or any other type loads nothing and the
                // controls keep their XAML defaults. Any exception from loading is only logged.
                if (MDSHelper.GetApplicationData(10) is ProgramContainer2 appPkgInfo)
                {
                    SetControlValue(appPkgInfo);

                    // In work mode 1, every output checkbox is reset to unchecked after each load.
                    if (Settings.Default.WorkMode == 1)
                    {
                        this.ClearBarcodeState();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex);
            }
        }
        /// <summary>
        /// Each Set* call touches a separate group of controls, so their order does not matter. The
        /// same method also serves ResetData and SyncDeviceData.
        /// </summary>
        private void SetControlValue(ProgramContainer2 info)
        {
            //Notification
            SetNotification(info.NotificationBar);

            //Wallpaper
            SetWallpaper(info.WallPaper);

            //Logo
            SetLogo(info.LogoView);

            //Clock widget
            SetClock(info.ClockWidget);

            //HomeScreen Text color
            SetColor(info.HomeScreen);

            //WIFI、藍牙、飛航
            SetUserMenu(info.UserMenu);

            //Security、USB setting
            SetSecurity(info.Security, info.UsbSetting);

            //Assist app
            SetAssistApp(info.AssistApp);

            //Url Forwarding
            SetUrlForwarding(info.UrlForwarding);
        }

        private void SetNotification(AppLockNotification notification)
        {
            chk_show_bar.IsChecked = notification.is_showBar;
            chk_enable_bar.IsChecked = notification.is_enableBar;
            chk_notification.IsChecked = notification.is_headsup;
            chk_filter_notification.IsChecked = notification.is_filterNotification;
        }

        /// <summary>
        /// The check sets whether the system wallpaper is used. Each source path goes into a field
        /// and each destination path into a text box, and the pickers, SaveData and ProductPDF all
        /// expect that pairing.
        /// </summary>
        private void SetWallpaper(AppLockWallPaper wallPaper)
        {
            chk_wallpaper.IsChecked = wallPaper.is_useSystemWallPaper;
            Wallpaper_Portrait_Path = wallPaper.sz_portrait_pc_path;
            txt_portrait_wallpaper.Text = wallPaper.sz_portrait_wallPPPath;
            Wallpaper_Landscape_Path = wallPaper.sz_landscape_pc_path;
            txt_landscape_wallpaper.Text = wallPaper.sz_landscape_wallPPPath;
        }

        private void SetLogo(AppLockLogoView logo)
        {
            chk_logo.IsChecked = logo.is_showLogo;
            Logo_Portrait_Path = logo.sz_portrait_pc_path;
            txt_portrait_logo.Text = logo.sz_portrait_imagePath;
            Logo_Landscape_Path = logo.sz_landscape_pc_path;
            txt_landscape_logo.Text = logo.sz_landscape_imagePath;

            // Keeps the height spinner within 1..270. A stored height of 0 shows as 1, 300 shows
            // as 270, and 120 shows as 120.
            if (logo.n_imageHeight < 1)
            {
                this.updown_height.Value = 1;
            }
            else if (logo.n_imageHeight > 270)
            {
                this.updown_height.Value = 270;
            }
            else
            {
                this.updown_height.Value = logo.n_imageHeight;
            }
        }
        private void SetClock(AppLockClock widget)
        {
            chk_clock_enable.IsChecked = widget.clockWidgetEnable;
            slider_size.Value = widget.clockTextSize;
            chk_show_date.IsChecked = widget.showDate;
            chk_show_24h.IsChecked = widget.enable24h;
        }
        /// <summary>
        /// Stores the color, refreshes the preview swatch, then turns the stored column count and
        /// title option into combo box indexes.
        /// </summary>
        private void SetColor(AppLockFontColor screen)
        {
            //Text Color
            mColor = screen.textColor;

            //Set ColorZone background
            UpdateColorDisplay();

            //Icon number
            switch (screen.columnNum)
            {
                // Column count to index: 3→1, 4→2, 5→3, and any other value, including the 0 that
                // SaveData writes for index 0, →0. A stored 6 would therefore show as index 0 and
                // be saved back as 0.
                case 3:
                    cbo_column_num.SelectedIndex = 1;
                    break;
                case 4:
                    cbo_column_num.SelectedIndex = 2;
                    break;
                case 5:
                    cbo_column_num.SelectedIndex = 3;
                    break;
                default:
                    cbo_column_num.SelectedIndex = 0;
                    break;
            }

            //Home title
            switch (screen.homeTitleOption)
            {
                // Title option strings must match the strings SaveData and ProductPDF write for
                // each index exactly. An unknown string falls back to index 0, "AppLock".
                case "AppLock":
                    cbo_title.SelectedIndex = 0;
                    break;
                case "Serial number":
                    cbo_title.SelectedIndex = 1;
                    break;
                case "WIFI IP":
                    cbo_title.SelectedIndex = 2;
                    break;
                case "WIFI MAC":
                    cbo_title.SelectedIndex = 3;
                    break;
                case "WIFI SSID":
                    cbo_title.SelectedIndex = 4;
                    break;
                case "Hostname":
                    cbo_title.SelectedIndex = 5;
                    break;
                case "Device name":
                    cbo_title.SelectedIndex = 6;
                    break;
                case "Date(Month/day)":
                    cbo_title.SelectedIndex = 7;
                    break;
                case "Custom title":
                    cbo_title.SelectedIndex = 8;
                    break;
                default:
                    cbo_title.SelectedIndex = 0;
                    break;
            }
            // The custom title text is loaded whatever the option is. Cbo_title_SelectionChanged
            // decides whether it can be edited.
            txt_custom.Text = screen.homeTitle;

        }
        private void SetUserMenu(AppLockUserMenu value)
        {
            chk_wifi.IsChecked = value.wifiSwitch;
            chk_bluetooth.IsChecked = value.btSwitch;
            chk_airplane.IsChecked = value.airplaneModeSwitch;
        }
        private void SetSecurity(AppLockSecurity security, AppLockUsb usb)
        {
            //Security
            mEditPassword = security.sz_password;
            chk_show_password.IsChecked = security.is_showPassword;
            // When CheckMinVer(10) is true, the monitor-install row collapses and the
            // admin-timeout row shows at 35 high; otherwise the reverse. Only one of the two rows
            // is visible, but SaveData stores both values either way.
            if (MDSHelper.CheckMinVer(10))
            {
                item_monitor_app.Height = new System.Windows.GridLength(0);
                item_timeout.Height = new System.Windows.GridLength(35);
                updown_timeout.Value = security.adminTimeout;
            }
            else
            {
                item_monitor_app.Height = new System.Windows.GridLength(35);
                item_timeout.Height = new System.Windows.GridLength(0);
                chk_monitor.IsChecked = security.is_monitorInstall;
            }

            //USB setting
            chk_usb_allow.IsChecked = usb.is_UsbAllowed;
            chk_usb_debug.IsChecked = usb.is_UsbDebug;
            chk_usb_user_mode.IsChecked = usb.is_UserModeUsbDebug;
        }
        /// <summary>
        /// Rebuilds the assist list from scratch on every load so that repeated loads do not stack
        /// duplicate entries.
        /// </summary>
        private void SetAssistApp(AppLockAssistApp assist)
        {
            cbo_assist.Items.Clear();

            // Only records from the assist source that are not marked Selected are offered.
            List<AdcFileRecord> dataList = MDSHelper.GetTotalRecord().FindAll(e => (e.Selected == false) && (e.CurrentID == RecordSourceId.FROM_ASSIST));
            // With no candidates, a single placeholder record with the localized "None" label and
            // package name "None" is added and selected. SaveData turns that package name into an
            // empty string.
            if (dataList == null || dataList.Count == 0)
            {
                AdcFileRecord recorode = new AdcFileRecord
                {
                    Filename = (string)System.Windows.Application.Current.FindResource("STR_None"),
                    PackageName = "None"
                };

                cbo_assist.Items.Add(recorode);
                cbo_assist.SelectedIndex = 0;
                return;
            }

            // count advances only for records that do not match, so at a match it equals that
            // record's position. Example: for [A, B, None] with no stored package, A makes count
            // 1, B makes it 2, and None sets index to 2.
            int index = -1;
            int count = 0;
            // An empty stored package means no assist app, so the record named "None" is the one
            // searched for.
            if (String.IsNullOrEmpty(assist.appPackageName))//default
            {
                foreach (var data in dataList)
                {
                    cbo_assist.Items.Add(data);
                    if (String.Compare(data.PackageName, "None") == 0)
                        index = count;
                    else
                        count++;
                }  
            }
            else//special case
            {
                foreach (var data in dataList)
                {
                    cbo_assist.Items.Add(data);
                    if (String.Compare(data.PackageName, assist.appPackageName) == 0)
                        index = count;
                    else
                        count++;
                }
            }

            // If nothing matched, the first entry is selected, so the combo box never shows an
            // empty selection.
            if (index == -1)
                cbo_assist.SelectedIndex = 0;
            else
                cbo_assist.SelectedIndex = index;
        }
        /// <summary>
        /// Loads the forwarding state first, then rebuilds the browser list and selects the stored
        /// browser package.
        /// </summary>
        private void SetUrlForwarding(AppLockForwarding data)
        {
            chk_forward_enable.IsChecked = data.ForwardingEnable;
            // The enable and disable handlers are called directly because WPF raises Checked or
            // Unchecked only when IsChecked actually changes. A reload that keeps the same value
            // would otherwise leave the enabled state of the dependent combo boxes stale.
            if (data.ForwardingEnable)
                Chk_forward_enable_Checked(this, new System.Windows.RoutedEventArgs());
            else
                Chk_forward_enable_Unchecked(this, new System.Windows.RoutedEventArgs());

            // The stored launch mode value is used directly as the combo box index.
            cbo_launch_mode.SelectedIndex = data.ForwardingChromeMode;

            //Browser data
            cbo_launch_browser.Items.Clear();
            // Browsers are the records with AppType 1. They are added in list order, and that
            // order fixes which one is index 0.
            List<AdcFileRecord> dataList = MDSHelper.GetTotalRecord().FindAll(ee => ee.AppType == 1);
            foreach (var browser in dataList)
            {
                cbo_launch_browser.Items.Add(browser);
            }

            //set selected
            int count = cbo_launch_browser.Items.Count;
            if (count == 0)
            {
                // With no browser records, a built-in Chrome record is added and selected. Its
                // LocalPath holds an activity name followed by the package name.
                AdcFileRecord recorode = new AdcFileRecord
                {
                    Filename = "Chrome",
                    PackageName = "com.android.chrome",
                    LocalPath = "com.google.android.apps.chrome.Main com.android.chrome",
                    AppType = 1
                };

                cbo_launch_browser.Items.Add(recorode);
                cbo_launch_browser.SelectedIndex = 0;
                return;
            }

            //workaround
            if (String.IsNullOrEmpty(data.ForwardingLaunchPkg))
            {
                // An empty stored package selects the first browser.
                cbo_launch_browser.SelectedIndex = 0;
                return;
            }
            try
            {
                // Selects the first entry whose package name matches the stored package exactly.
                // The cast assumes every item is an AdcFileRecord, and a failed cast falls to the
                // catch, which selects index 0.
                for (int i = 0; i < count; i++)
                {
                    var browser = (AdcFileRecord)cbo_launch_browser.Items[i];
                    if (String.Compare(data.ForwardingLaunchPkg, browser.PackageName) == 0)
                    {
                        cbo_launch_browser.SelectedIndex = i;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                cbo_launch_browser.SelectedIndex = 0;
                LoggerManager.Print(ex);
            }
        }

        /// <summary>
        /// Writes every control back into the container held by MDSHelper, changing that object in
        /// place. Returns false only when an exception is thrown.
        /// </summary>
        public bool SaveData()
        {
            bool result = false;
            try
            {
                // A direct cast is used here, unlike the pattern match in UserControl_Loaded. A
                // value of another type throws InvalidCastException, which the catch logs, and the
                // method returns false.
                ProgramContainer2 appPkgInfo = (ProgramContainer2)MDSHelper.GetApplicationData(10);
                if (appPkgInfo != null)
                {
                    //Notification
                    appPkgInfo.NotificationBar.is_showBar = chk_show_bar.IsChecked ?? false;
                    appPkgInfo.NotificationBar.is_enableBar = chk_enable_bar.IsChecked ?? false;
                    appPkgInfo.NotificationBar.is_headsup = chk_notification.IsChecked ?? false;
                    appPkgInfo.NotificationBar.is_filterNotification = chk_filter_notification.IsChecked ?? false;

                    //Wallpaper
                    appPkgInfo.WallPaper.is_useSystemWallPaper = chk_wallpaper.IsChecked ?? false;
                    // The source paths come from the fields and the destination paths from the
                    // text boxes, which keeps the pairing SetWallpaper and SetLogo set up.
                    appPkgInfo.WallPaper.sz_portrait_pc_path = Wallpaper_Portrait_Path;
                    appPkgInfo.WallPaper.sz_portrait_wallPPPath = txt_portrait_wallpaper.Text;
                    appPkgInfo.WallPaper.sz_landscape_pc_path = Wallpaper_Landscape_Path;
                    appPkgInfo.WallPaper.sz_landscape_wallPPPath = txt_landscape_wallpaper.Text;

                    //LOGO
                    appPkgInfo.LogoView.is_showLogo = chk_logo.IsChecked ?? false;
                    appPkgInfo.LogoView.sz_portrait_pc_path = Logo_Portrait_Path;
                    appPkgInfo.LogoView.sz_portrait_imagePath = txt_portrait_logo.Text;
                    appPkgInfo.LogoView.sz_landscape_pc_path = Logo_Landscape_Path;
                    appPkgInfo.LogoView.sz_landscape_imagePath = txt_landscape_logo.Text;
                    appPkgInfo.LogoView.n_imageHeight = System.Convert.ToInt32(updown_height.Value);

                    //HomeScreen
                    appPkgInfo.HomeScreen.textColor = mColor;
                    // Reverse of the mapping in SetColor. An index outside 0..3, such as -1 with
                    // nothing selected, leaves the stored column count unchanged.
                    switch (cbo_column_num.SelectedIndex)
                    {
                        case 1:
                            appPkgInfo.HomeScreen.columnNum = 3;
                            break;
                        case 2:
                            appPkgInfo.HomeScreen.columnNum = 4;
                            break;
                        case 3:
                            appPkgInfo.HomeScreen.columnNum = 5;
                            break;
                        case 0:
                            appPkgInfo.HomeScreen.columnNum = 0; //auto
                            break;
                    }
                    // Reverse of the title mapping in SetColor. Any index outside 1..8, including
                    // 0 and -1, saves "AppLock".
                    switch (cbo_title.SelectedIndex)
                    {
                        case 1:
                            appPkgInfo.HomeScreen.homeTitleOption = "Serial number";
                            break;
                        case 2:
                            appPkgInfo.HomeScreen.homeTitleOption = "WIFI IP";
                            break;
                        case 3:
                            appPkgInfo.HomeScreen.homeTitleOption = "WIFI MAC";
                            break;
                        case 4:
                            appPkgInfo.HomeScreen.homeTitleOption = "WIFI SSID";
                            break;
                        case 5:
                            appPkgInfo.HomeScreen.homeTitleOption = "Hostname";
                            break;
                        case 6:
                            appPkgInfo.HomeScreen.homeTitleOption = "Device name";
                            break;
                        case 7:
                            appPkgInfo.HomeScreen.homeTitleOption = "Date(Month/day)";
                            break;
                        case 8:
                            appPkgInfo.HomeScreen.homeTitleOption = "Custom title";
                            break;
                        default:
                            appPkgInfo.HomeScreen.homeTitleOption = "AppLock";
                            break;
                    }
                    // The custom text is saved even when another title option is chosen.
                    appPkgInfo.HomeScreen.homeTitle = txt_custom.Text;

                    //UserMenu
                    appPkgInfo.UserMenu.wifiSwitch = chk_wifi.IsChecked ?? false;
                    appPkgInfo.UserMenu.btSwitch = chk_bluetooth.IsChecked ?? false;
                    appPkgInfo.UserMenu.airplaneModeSwitch = chk_airplane.IsChecked ?? false;

                    //Security
                    appPkgInfo.Security.sz_password = mEditPassword;
                    appPkgInfo.Security.is_showPassword = chk_show_password.IsChecked ?? false;
                    // Both the monitor flag and the timeout are saved, whichever of their rows
                    // SetSecurity left visible.
                    appPkgInfo.Security.is_monitorInstall = chk_monitor.IsChecked ?? false;
                    appPkgInfo.Security.adminTimeout = Convert.ToInt32(updown_timeout.Value);

                    //Assist App
                    if ((cbo_assist.SelectedItem is AdcFileRecord data))
                    {
                        if (String.Compare(data.PackageName, "None") == 0)
                        {
                            appPkgInfo.AssistApp.appPackageName = "";
                        }
                        else
                        {
                            appPkgInfo.AssistApp.appPackageName = data.PackageName;
                        }
                    }

                    //USB setting
                    appPkgInfo.UsbSetting.is_UsbAllowed = chk_usb_allow.IsChecked ?? false;
                    appPkgInfo.UsbSetting.is_UsbDebug = chk_usb_debug.IsChecked ?? false;
                    appPkgInfo.UsbSetting.is_UserModeUsbDebug = chk_usb_user_mode.IsChecked ?? false;

                    //Url Forwarding
                    appPkgInfo.UrlForwarding.ForwardingEnable = chk_forward_enable.IsChecked ?? false;
                    // Stored as the raw combo box index, the same way SetUrlForwarding reads it.
                    appPkgInfo.UrlForwarding.ForwardingChromeMode = cbo_launch_mode.SelectedIndex;

                    // With no browser selected, the stored launch package keeps its earlier value.
                    if (cbo_launch_browser.SelectedItem is AdcFileRecord item)
                    {
                        appPkgInfo.UrlForwarding.ForwardingLaunchPkg = item.PackageName;
                    }

                    //clock widget
                    appPkgInfo.ClockWidget.clockWidgetEnable = chk_clock_enable.IsChecked ?? false;
                    appPkgInfo.ClockWidget.clockTextSize = Convert.ToInt32(slider_size.Value);
                    appPkgInfo.ClockWidget.showDate = chk_show_date.IsChecked ?? false;
                    appPkgInfo.ClockWidget.enable24h = chk_show_24h.IsChecked ?? false;
                }
                // Set once the block finishes, so a null container also counts as success even
                // though nothing was written.
                result = true;
            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex);
            }
            return result;
        }
        /// <summary>
        /// Sends a newly constructed ProgramContainer2 through SetControlValue, so the controls
        /// show that type's defaults. The container held by MDSHelper is not changed until SaveData
        /// runs. source is only logged.
        /// </summary>
        public void ResetData(string source = "ResetControlModule")
        {
            Log.Information("<AppLockOption> ResetData = " + source);
            this.SetControlValue(new ProgramContainer2());
        }
        /// <summary>
        /// Example: mColor = unchecked((int)0xFF336699) formats as "ff336699", which gives
        /// r=0x33=51, g=0x66=102 and b=0x99=153. A value with fewer than 8 hex digits makes
        /// Substring throw. The exception is only logged, and the previous swatch stays.
        /// </summary>
        public void UpdateColorDisplay()
        {
            try
            {
                var hex = Convert.ToString(mColor, 16);
                var r = Convert.ToInt32(hex.Substring(2, 2), 16);
                var g = Convert.ToInt32(hex.Substring(4, 2), 16);
                var b = Convert.ToInt32(hex.Substring(6, 2), 16);
                color_display.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb((byte)r, (byte)g, (byte)b));

            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex);
            }
        }
        private void Btn_portrait_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The picker opens with the current source and destination paths, so cancelling
            // changes nothing.
            var picker = new FileSourceWindow(FileSourceWindow.FilePicker.Wallpaper)
            {
                SourcePath = Wallpaper_Portrait_Path,
                DestinationPath = txt_portrait_wallpaper.Text
            };
            var result = picker.ShowDialog();
            if (result == true)
            {
                // On OK, the source path goes into the field and the destination path into the
                // text box, the same split SaveData and ProductPDF rely on.
                Wallpaper_Portrait_Path = picker.SourcePath;
                txt_portrait_wallpaper.Text = picker.DestinationPath;

                // Re-checks the new source paths so the portrait and landscape output checkboxes
                // are enabled only for paths that pass CheckIsURL.
                CheckWallpaperFormat();
            }
        }

        private void Btn_landscape_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Same flow as the portrait picker, but for the landscape wallpaper pair.
            var picker = new FileSourceWindow(FileSourceWindow.FilePicker.Wallpaper)
            {
                SourcePath = Wallpaper_Landscape_Path,
                DestinationPath = txt_landscape_wallpaper.Text
            };
            var result = picker.ShowDialog();
            if (result == true)
            {
                Wallpaper_Landscape_Path = picker.SourcePath;
                txt_landscape_wallpaper.Text = picker.DestinationPath;

                CheckWallpaperFormat();
            }
        }

        /// <summary>
        /// Dispatcher.Invoke runs the body synchronously on the UI thread, so a background thread
        /// can call this and controls are still only touched on their own thread.
        /// </summary>
        public void SyncDeviceData()
        {
            this.Dispatcher.Invoke(() =>
            {
                try
                {
                    // Only a ProgramContainer2 returned by GetSyncData(10) is applied; anything
                    // else leaves the controls as they are. Applying it does not save it, so
                    // SaveData is still needed to change the stored container.
                    if (MDSHelper.GetSyncData(10) is ProgramContainer2 info)
                    {
                        this.SetControlValue(info);
                        Log.Information("AppLockOptionPage update ok");
                    }

                }
                catch (Exception ex)
                {
                    LoggerManager.Print(ex);
                }
            });
        }

        private void Chk_wallpaper_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // With the system wallpaper chosen, both path boxes and both picker buttons are
            // disabled. PreCheck likewise requires the paths only when this box is unchecked.
            txt_portrait_wallpaper.IsEnabled = txt_landscape_wallpaper.IsEnabled =
                btn_portrait.IsEnabled = btn_landscape.IsEnabled = false;
        }

        private void Chk_wallpaper_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Re-enables the four wallpaper path inputs when the system wallpaper is no longer
            // used.
            txt_portrait_wallpaper.IsEnabled = txt_landscape_wallpaper.IsEnabled =
                btn_portrait.IsEnabled = btn_landscape.IsEnabled = true;
        }

        /// <summary>
        /// Checks the option content before it is saved
        /// </summary>
        /// <returns>MDSErr.NONE - content ok, otherwise the content error</returns>
        public MDSErr PreCheck()
        {
            //wallpaper
            if (chk_wallpaper.IsChecked == false)
            {
                // Checks run in a fixed order and stop at the first failure: portrait wallpaper,
                // landscape wallpaper, portrait logo, landscape logo, then custom title. IsChecked
                // == false does not match an indeterminate (null) box, so the wallpaper checks are
                // skipped in that state.
                if (String.IsNullOrEmpty(txt_portrait_wallpaper.Text))
                {
                    // The expander is opened first so the empty field is visible behind the error
                    // dialog shown in ConfigureDialogHost.
                    if (!exp_wallpaper.IsExpanded) exp_wallpaper.IsExpanded = true;

                    string descr = String.Format("[{0}] {1}",
                        (string)System.Windows.Application.Current.FindResource("STR_PortraitWallpaper"), (string)System.Windows.Application.Current.FindResource("MSG_InputPathEmpty"));
                    DialogAgent.ShowErrorMessage(descr, "ConfigureDialogHost");
                    return MDSErr.APPLOCK_PORTRAIT_WALLPAPER_EMPTY;
                }
                else if (String.IsNullOrEmpty(txt_landscape_wallpaper.Text))
                {
                    if (!exp_wallpaper.IsExpanded) exp_wallpaper.IsExpanded = true;

                    string descr = String.Format("[{0}] {1}",
                        (string)System.Windows.Application.Current.FindResource("STR_LandscapeWallpaper"), (string)System.Windows.Application.Current.FindResource("MSG_InputPathEmpty"));
                    DialogAgent.ShowErrorMessage(descr, "ConfigureDialogHost");
                    return MDSErr.APPLOCK_LANDSCAPE_WALLPAPER_EMPTY;
                }
            }

            //Logo setting
            if (chk_logo.IsChecked == true)
            {
                // Logo paths are required only when the logo is turned on.
                if (String.IsNullOrEmpty(txt_portrait_logo.Text))
                {
                    if (!exp_logo.IsExpanded) exp_logo.IsExpanded = true;

                    string descr = String.Format("[{0}] {1}",
                        (string)System.Windows.Application.Current.FindResource("STR_PortraitLogo"), (string)System.Windows.Application.Current.FindResource("MSG_InputPathEmpty"));
                    DialogAgent.ShowErrorMessage(descr, "ConfigureDialogHost");
                    return MDSErr.APPLOCK_PORTRAIT_LOGO_EMPTY;
                }
                else if (String.IsNullOrEmpty(txt_landscape_logo.Text))
                {
                    if (!exp_logo.IsExpanded) exp_logo.IsExpanded = true;

                    string descr = String.Format("[{0}] {1}",
                        (string)System.Windows.Application.Current.FindResource("STR_LandscapeLogo"), (string)System.Windows.Application.Current.FindResource("MSG_InputPathEmpty"));
                    DialogAgent.ShowErrorMessage(descr, "ConfigureDialogHost");
                    return MDSErr.APPLOCK_LANDSCAPE_LOGO_EMPTY;
                }
            }

            //TitleScreen
            if (cbo_title.SelectedIndex == (cbo_title.Items.Count - 1) && String.IsNullOrEmpty(txt_custom.Text))
            {
                // Treats the last title item as "Custom title". SaveData and ProductPDF use index
                // 8 for it, so these checks agree only while that entry stays last.
                if (!exp_home_title.IsExpanded) exp_home_title.IsExpanded = true;

                // No dialog here. The box gets the ADCTextStyle2 style and focus, and
                // Txt_TextChanged switches it back to ADCTextStyle1 once text is typed.
                this.txt_custom.Style = this.FindResource("ADCTextStyle2") as System.Windows.Style;
                this.txt_custom.Focus();
                return MDSErr.APPLOCK_CUSTOM_TILTE_EMPTY;
            }
            return MDSErr.NONE;
        }

        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Any TextBox wired to this handler shows ADCTextStyle2 while empty and ADCTextStyle1
            // otherwise.
            if (sender is System.Windows.Controls.TextBox item)
            {
                if (item.Text.Length == 0)
                    item.Style = this.FindResource("ADCTextStyle2") as System.Windows.Style;
                else
                    item.Style = this.FindResource("ADCTextStyle1") as System.Windows.Style;
            }
        }

        private async void Btn_change_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The dialog starts with the current password and the current show-password choice.
            // The result is applied in PasswordDialogClosing, not after the await.
            var NewApplockPassword = new ApplockDialogModel()
            {
                Title = (string)System.Windows.Application.Current.FindResource("STR_ConfigurePassword"),
                Display = this.mEditPassword,
                Visible = this.chk_show_password.IsChecked ?? false
            };

            // The handler passed here decides whether the dialog may close, so stat is not needed
            // afterwards.
            var stat = await DialogHost.Show(new ApplockPasswordDialog(NewApplockPassword)
            , "ConfigureDialogHost"
            , new DialogClosingEventHandler(PasswordDialogClosing));
        }
        private void PasswordDialogClosing(object sender, DialogClosingEventArgs e)
        {
            // Convert.ToBoolean(null) gives false, so a close with no parameter or a false
            // parameter ends the dialog without changing the password.
            if (Convert.ToBoolean(e.Parameter) == true)
            {
                if (e.Session.Content is ApplockPasswordDialog item)
                {
                    // An accepted dialog copies NewValue into mEditPassword. When the dialog
                    // reports Result false, the close is cancelled and the dialog stays open.
                    if (item.Result == true)
                    {
                        this.mEditPassword = item.NewValue;
                    }
                    else
                    {
                        e.Cancel();
                    }
                }
            }
            return;
        }

        public void SetBarcodeMode(bool flag)
        {
            // Barcode mode widens each output checkbox column to 50 and shows the link icons;
            // leaving it sets the columns to 0 and collapses the icons. Output checkbox states are
            // kept either way.
            if (flag == true)
            {
                col_notification.Width = col_wallpaper.Width = col_title.Width = col_logo.Width =
                col_color.Width = col_user.Width = col_security.Width = col_assist.Width =
                col_forward.Width = col_clock.Width = new System.Windows.GridLength(50);

                // Run on entry because the source paths may have changed while the output columns
                // were hidden.
                this.CheckWallpaperFormat();
                this.CheckLogoFormat();

                this.SetLinkVisible(System.Windows.Visibility.Visible);
            }
            else
            {
                col_notification.Width = col_wallpaper.Width = col_title.Width = col_logo.Width =
                col_color.Width = col_user.Width = col_security.Width = col_assist.Width =
                col_forward.Width = col_clock.Width = new System.Windows.GridLength(0);

                this.SetLinkVisible(System.Windows.Visibility.Collapsed);
            }
        }

        private void SetLinkVisible(System.Windows.Visibility flag)
        {
            // The four link icons always share one visibility.
            icon_link1.Visibility = icon_link2.Visibility =
            icon_link3.Visibility = icon_link4.Visibility = flag;
        }

        private void CheckWallpaperFormat()
        {
            // The portrait and landscape wallpaper output boxes are enabled only when their source
            // path passes CheckIsURL. Disabling a box does not uncheck it.
            if (UtilityHelp.CheckIsURL(Wallpaper_Portrait_Path))
            {
                chk_output_portait.IsEnabled = true;
            }
            else
            {
                chk_output_portait.IsEnabled = false;
            }

            if (UtilityHelp.CheckIsURL(Wallpaper_Landscape_Path))
            {
                chk_output_landscape.IsEnabled = true;
            }
            else
            {
                chk_output_landscape.IsEnabled = false;
            }
        }
        private void CheckLogoFormat()
        {
            // Same rule as CheckWallpaperFormat, applied to the two logo source paths.
            if (UtilityHelp.CheckIsURL(Logo_Portrait_Path))
            {
                chk_output_logo_portait.IsEnabled = true;
            }
            else
            {
                chk_output_logo_portait.IsEnabled = false;
            }

            if (UtilityHelp.CheckIsURL(Logo_Landscape_Path))
            {
                chk_output_logo_landscape.IsEnabled = true;
            }
            else
            {
                chk_output_logo_landscape.IsEnabled = false;
            }
        }

        public int GetCheckedCount()
        {
            // Counts checked output boxes, up to 30. This is a count of checkboxes, not of
            // ProductPDF groups. Example: with only the portrait logo box checked, this returns 1
            // while ProductPDF returns 2, because the image height adds its own group.
            int count = 0;

            if (chk_output_show.IsChecked == true) count++;
            if (chk_output_enable.IsChecked == true) count++;
            if (chk_output_headup.IsChecked == true) count++;
            if (chk_output_filter.IsChecked == true) count++;

            if (chk_output_wallpaper.IsChecked == true) count++;
            if (chk_output_portait.IsChecked == true) count++;
            if (chk_output_landscape.IsChecked == true) count++;

            if (chk_output_logo.IsChecked == true) count++;
            if (chk_output_logo_portait.IsChecked == true) count++;
            if (chk_output_logo_landscape.IsChecked == true) count++;

            if (chk_output_password.IsChecked == true) count++;
            if (chk_output_show_pw.IsChecked == true) count++;
            if (chk_output_timeout.IsChecked == true) count++;
            if (chk_output_monitor.IsChecked == true) count++;
            if (chk_output_assist.IsChecked == true) count++;
            if (chk_output_usb_allow.IsChecked == true) count++;
            if (chk_output_usb_debug.IsChecked == true) count++;

            if (chk_output_color.IsChecked == true) count++;
            if (chk_output_column.IsChecked == true) count++;

            if (chk_output_title.IsChecked == true) count++;

            if (chk_output_wifi.IsChecked == true) count++;
            if (chk_output_bt.IsChecked == true) count++;
            if (chk_output_airplane.IsChecked == true) count++;

            if (chk_output_clock_enable.IsChecked == true) count++;
            if (chk_output_clock_text.IsChecked == true) count++;
            if (chk_output_clock_date.IsChecked == true) count++;
            if (chk_output_clock_hour.IsChecked == true) count++;

            if (chk_output_forward.IsChecked == true) count++;
            if (chk_output_launch_browser.IsChecked == true) count++;
            if (chk_output_lanuch_mode.IsChecked == true) count++;

            return count;
        }

        public void ClearBarcodeState()
        {
            //Notification
            chk_output_show.IsChecked = chk_output_enable.IsChecked =
            chk_output_headup.IsChecked = chk_output_filter.IsChecked =

            //Wallpaper
            chk_output_wallpaper.IsChecked = chk_output_portait.IsChecked = chk_output_landscape.IsChecked =

            //LOGO
            chk_output_logo.IsChecked = chk_output_logo_portait.IsChecked = chk_output_logo_landscape.IsChecked = false;

            //Security and assist
            chk_output_password.IsChecked = chk_output_show_pw.IsChecked = chk_output_timeout.IsChecked = chk_output_monitor.IsChecked =
            chk_output_usb_allow.IsChecked = chk_output_usb_debug.IsChecked =

            chk_output_assist.IsChecked =

            //HomeScreen
            chk_output_color.IsChecked = chk_output_column.IsChecked =
            chk_output_title.IsChecked =

            //UserMenu
            chk_output_wifi.IsChecked = chk_output_bt.IsChecked = chk_output_airplane.IsChecked =

            //Clock widget
            chk_output_clock_enable.IsChecked = chk_output_clock_text.IsChecked = chk_output_clock_date.IsChecked = chk_output_clock_hour.IsChecked =

            //Url Forwarding
            chk_output_forward.IsChecked = chk_output_launch_browser.IsChecked = chk_output_lanuch_mode.IsChecked = false;
        }
        /// <summary>
        /// Adds an item to AdcB for each checked output box, reading the live control values rather
        /// than the saved container, and returns the number of groups written.
        /// </summary>
        public int ProductPDF(ref ToBarcode AdcB)
        {
            // n counts groups, not items. Pairs such as a destination path plus a source path, or
            // USB debug plus user mode, add 1 each.
            var n = 0;
            try
            {
                //Notification
                if (chk_output_show.IsChecked == true)
                {
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_IS_SHOWBAR, chk_show_bar.IsChecked ?? false);
                    ++n;
                }
                if (chk_output_enable.IsChecked == true)
                {
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_IS_ENABLEBAR, chk_enable_bar.IsChecked ?? false);
                    ++n;
                }
                if (chk_output_filter.IsChecked == true)
                {
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_IS_FILTERNOTIFICATION, chk_filter_notification.IsChecked ?? false);
                    ++n;
                }
                if (chk_output_headup.IsChecked == true)
                {
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_IS_HEADSUP, chk_notification.IsChecked ?? false);
                    ++n;
                }

                //Wallpaper
                if (chk_output_wallpaper.IsChecked == true)
                {
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_IS_USESYSTEMWALLPAPER, chk_wallpaper.IsChecked ?? false);
                    ++n;
                }
                if (chk_output_portait.IsChecked == true)
                {
                    // An image output adds two items, the destination and the source path. It also
                    // queues a Transfer on the shared barcode file list, and each call queues it
                    // again.
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_SZ_PORTRAIT_WALLPPPATH, txt_portrait_wallpaper.Text);
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_SZ_PORTRAIT_PC_PATH, Wallpaper_Portrait_Path);
                    ++n;

                    // The file name and directory are split from the destination path. LocalPath
                    // is the source path, and Status tells the four image kinds apart (2002–2005).
                    Transfer transfer = new Transfer
                    {
                        Filename = System.IO.Path.GetFileName(txt_portrait_wallpaper.Text),
                        SourcePath = MDSHelper.GetFolderLocation(3003, false),
                        DestinationPath = UtilityHelp.GetDirectoryName(txt_portrait_wallpaper.Text),
                        LocalPath = Wallpaper_Portrait_Path,
                        Status = 2002
                    };
                    MDSHelper.GetBarcodeFileList().Add(transfer);
                }
                if (chk_output_landscape.IsChecked == true)
                {
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_SZ_LANDSCAPE_WALLPPPATH, txt_landscape_wallpaper.Text);
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_SZ_LANDSCAPE_PC_PATH, Wallpaper_Landscape_Path);
                    ++n;

                    Transfer transfer = new Transfer
                    {
                        Filename = System.IO.Path.GetFileName(txt_landscape_wallpaper.Text),
                        SourcePath = MDSHelper.GetFolderLocation(3003, false),
                        DestinationPath = UtilityHelp.GetDirectoryName(txt_landscape_wallpaper.Text),
                        LocalPath = Wallpaper_Landscape_Path,
                        Status = 2003
                    };
                    MDSHelper.GetBarcodeFileList().Add(transfer);
                }

                //LOGO
                if (chk_output_logo.IsChecked == true)
                {
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_IS_SHOWLOGO, chk_logo.IsChecked ?? false);
                    ++n;
                }
                if (chk_output_logo_portait.IsChecked == true)
                {
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_SZ_PORTRAIT_IMAGEPATH, txt_portrait_logo.Text);
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_SZ_PORTRAIT_LOGO_PC_PATH, Logo_Portrait_Path);
                    ++n;

                    Transfer transfer = new Transfer
                    {
                        Filename = System.IO.Path.GetFileName(txt_portrait_logo.Text),
                        SourcePath = MDSHelper.GetFolderLocation(3003, false),
                        DestinationPath = UtilityHelp.GetDirectoryName(txt_portrait_logo.Text),
                        LocalPath = Logo_Portrait_Path,
                        Status = 2004
                    };
                    MDSHelper.GetBarcodeFileList().Add(transfer);
                }
                if (chk_output_logo_landscape.IsChecked == true)
                {
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_SZ_LANDSCAPE_IMAGEPATH, txt_landscape_logo.Text);
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_SZ_LANDSCAPE_LOGO_PC_PATH, Logo_Landscape_Path);
                    ++n;

                    Transfer transfer = new Transfer
                    {
                        Filename = System.IO.Path.GetFileName(txt_landscape_logo.Text),
                        SourcePath = MDSHelper.GetFolderLocation(3003, false),
                        DestinationPath = UtilityHelp.GetDirectoryName(txt_landscape_logo.Text),
                        LocalPath = Logo_Landscape_Path,
                        Status = 2005
                    };
                    MDSHelper.GetBarcodeFileList().Add(transfer);
                }
                // One height item is added when either logo path is output, and it counts as its
                // own group.
                if (chk_output_logo_portait.IsChecked == true || chk_output_logo_landscape.IsChecked == true)
                {
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_N_IMAGEHEIGHT, Convert.ToInt32(updown_height.Value));
                    ++n;
                }

                //Security
                if (chk_output_password.IsChecked == true)
                {
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_SZ_PASSWORD, mEditPassword);
                    ++n;
                }
                if (chk_output_show_pw.IsChecked == true)
                {
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_IS_SHOWPASSWORD, chk_show_password.IsChecked ?? false);
                    ++n;
                }
                if (chk_output_timeout.IsChecked == true)
                {
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_ADMIN_TIMEOUT, Convert.ToInt32(updown_timeout.Value));
                    ++n;
                }
                if (chk_output_monitor.IsChecked == true)
                {
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_IS_MONITORINSTALL, chk_monitor.IsChecked ?? false);
                    ++n;
                }
                if (chk_output_assist.IsChecked == true)
                {
                    // Sends PackageName as it is, so the placeholder record sends "None" rather
                    // than the empty string SaveData would store. Nothing is added and n does not
                    // change when no record is selected.
                    if (cbo_assist.SelectedItem is AdcFileRecord data)
                    {
                        AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_APPPACKAGENAME, data.PackageName);
                        ++n;
                    }
                }
                if (chk_output_usb_allow.IsChecked == true)
                {
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_USB_ALLOWED, chk_usb_allow.IsChecked ?? false);
                    ++n;
                }

                if (chk_output_usb_debug.IsChecked == true)
                {
                    // The debug flag and the user-mode flag always go out together and count as
                    // one group.
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_USB_DEBUG, chk_usb_debug.IsChecked ?? false);
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_USB_DEBUG_USERMODE, chk_usb_user_mode.IsChecked ?? false);
                    ++n;
                }

                //HomeScreen
                if (chk_output_color.IsChecked == true)
                {
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_TEXT_COLOR, mColor);
                    ++n;
                }
                if (chk_output_column.IsChecked == true)
                {
                    // Same index to column mapping as SaveData. n still increases when the index
                    // is outside 0..3, even though no item is added.
                    switch (cbo_column_num.SelectedIndex)
                    {
                        case 1:
                            AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_COLUMN_NUM, 3);
                            break;
                        case 2:
                            AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_COLUMN_NUM, 4);
                            break;
                        case 3:
                            AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_COLUMN_NUM, 5);
                            break;
                        case 0:
                            AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_COLUMN_NUM, 0);
                            break;
                    }
                    ++n;
                }
                if (chk_output_title.IsChecked == true)
                {
                    // Each case sends the option string and a title. The title is the literal
                    // "none" except for "Custom title", which sends the custom text.
                    switch (cbo_title.SelectedIndex)
                    {
                        case 1:
                            AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_HOME_TITLE_OPTION, "Serial number");
                            AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_HOME_TITLE, "none");
                            break;
                        case 2:
                            AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_HOME_TITLE_OPTION, "WIFI IP");
                            AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_HOME_TITLE, "none");
                            break;
                        case 3:
                            AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_HOME_TITLE_OPTION, "WIFI MAC");
                            AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_HOME_TITLE, "none");
                            break;
                        case 4:
                            AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_HOME_TITLE_OPTION, "WIFI SSID");
                            AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_HOME_TITLE, "none");
                            break;
                        case 5:
                            AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_HOME_TITLE_OPTION, "Hostname");
                            AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_HOME_TITLE, "none");
                            break;
                        case 6:
                            AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_HOME_TITLE_OPTION, "Device name");
                            AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_HOME_TITLE, "none");
                            break;
                        case 7:
                            AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_HOME_TITLE_OPTION, "Date(Month/day)");
                            AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_HOME_TITLE, "none");
                            break;
                        case 8:
                            AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_HOME_TITLE_OPTION, "Custom title");
                            AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_HOME_TITLE, this.txt_custom.Text);
                            break;
                        default:
                            AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_HOME_TITLE_OPTION, "AppLock");
                            AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_HOME_TITLE, "none");
                            break;
                    }
                    ++n;
                }

                //user_menu
                if (chk_output_wifi.IsChecked == true)
                {
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_WIFI_SWITCH, chk_wifi.IsChecked ?? false);
                    ++n;
                }
                if (chk_output_bt.IsChecked == true)
                {
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_BT_SWITCH, chk_bluetooth.IsChecked ?? false);
                    ++n;
                }
                if (chk_output_airplane.IsChecked == true)
                {
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_AIRPLANEMODE_SWITCH, chk_airplane.IsChecked ?? false);
                    ++n;
                }

                //Clock
                if (chk_output_clock_enable.IsChecked == true)
                {
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_CLOCK_WIDGET_ENABLE, chk_clock_enable.IsChecked ?? false);
                    ++n;
                }
                if (chk_output_clock_text.IsChecked == true)
                {
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_CLOCK_TEXT_SIZE, Convert.ToInt32(slider_size.Value));
                    ++n;
                }
                if (chk_output_clock_date.IsChecked == true)
                {
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_SHOW_DATE, chk_show_date.IsChecked ?? false);
                    ++n;
                }
                if (chk_output_clock_hour.IsChecked == true)
                {
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_ENABLE_24H, chk_show_24h.IsChecked ?? false);
                    ++n;
                }

                //Url Forwarding
                if (chk_output_forward.IsChecked == true)
                {
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_FORWARDING_ENABLE, chk_forward_enable.IsChecked ?? false);
                    ++n;
                }

                if (chk_output_launch_browser.IsChecked == true)
                {
                    // The launch package is sent and counted only when a browser record is
                    // selected.
                    if (cbo_launch_browser.SelectedItem is AdcFileRecord item)
                    {
                        AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_FORWARDING_LAUNCHPKG, item.PackageName);
                        ++n;
                    }
                }
                if (chk_output_lanuch_mode.IsChecked == true)
                {
                    AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_FORWARDING_CHROMEMODE, cbo_launch_mode.SelectedIndex);
                    ++n;
                }
            }
            catch (Exception ex)
            {
                // Items added before an exception stay in AdcB, and the partial count is returned.
                LoggerManager.Print(ex);
            }

            if (n != 0)
            {
                // Logs only when at least one group was produced.
                Log.Information($"Applock option <barcode = {n}>");
            }
            return n;
        }

        private void Btn_logo_portrait_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Same flow as the wallpaper pickers, but with the logo picker mode and the portrait
            // logo pair.
            var picker = new FileSourceWindow(FileSourceWindow.FilePicker.Logo)
            {
                SourcePath = Logo_Portrait_Path,
                DestinationPath = txt_portrait_logo.Text
            };
            var result = picker.ShowDialog();
            if (result == true)
            {
                Logo_Portrait_Path = picker.SourcePath;
                txt_portrait_logo.Text = picker.DestinationPath;

                CheckLogoFormat();
            }
        }

        private void Btn_logo_landscape_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Landscape counterpart of the portrait logo picker.
            var picker = new FileSourceWindow(FileSourceWindow.FilePicker.Logo)
            {
                SourcePath = Logo_Landscape_Path,
                DestinationPath = txt_landscape_logo.Text
            };
            var result = picker.ShowDialog();
            if (result == true)
            {
                Logo_Landscape_Path = picker.SourcePath;
                txt_landscape_logo.Text = picker.DestinationPath;

                CheckLogoFormat();
            }
        }

        private void Chk_enable_bar_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // While the enable-bar box is checked, the filter checkbox cannot be changed. Its
            // checked state is kept and is still saved.
            chk_filter_notification.IsEnabled = false;
        }

        private void Chk_enable_bar_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Unchecking enable-bar makes the filter checkbox editable again.
            chk_filter_notification.IsEnabled = true;
        }

        private async void Btn_color_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The dialog starts from the current color. mColor changes only when the dialog
            // returns true.
            var dialog = new ApplockColorDialog(mColor);
            // The as bool? cast turns any other result into null, and object.Equals(true, null) is
            // false, so that case leaves the color unchanged.
            var result = await DialogHost.Show(dialog, "ConfigureDialogHost") as bool?;
            if (object.Equals(true, result))
            {
                mColor = dialog.NewColor;
                UpdateColorDisplay();
            }
        }

        private void Cbo_title_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ComboBox item)
            {
                // The custom title box can be edited only while the last item ("Custom title") is
                // selected.
                if (item.SelectedIndex == item.Items.Count - 1)
                    txt_custom.IsEnabled = true;
                else
                    txt_custom.IsEnabled = false;
            }
        }

        private void Slider_size_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is System.Windows.Controls.Slider item)
            {
                // Shows the raw slider value in parentheses. ProductPDF and SaveData convert the
                // same value with Convert.ToInt32.
                lbl_size_value.Content = "(" + Convert.ToString(item.Value) + ")";
            }
        }

        private void Cbo_launch_browser_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ComboBox item)
            {
                // Launch mode can be edited only when forwarding is on and the first browser is
                // selected.
                if ((item.SelectedIndex == 0) && chk_forward_enable.IsChecked == true)
                    cbo_launch_mode.IsEnabled = true;
                else
                    cbo_launch_mode.IsEnabled = false;
            }
        }

        private void Chk_forward_enable_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Turning forwarding on re-enables the browser list. Launch mode follows the same
            // first-browser rule as Cbo_launch_browser_SelectionChanged.
            cbo_launch_browser.IsEnabled = true;
            if (cbo_launch_browser.SelectedIndex == 0)
                cbo_launch_mode.IsEnabled = true;
            else
                cbo_launch_mode.IsEnabled = false;
        }

        private void Chk_forward_enable_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Turning forwarding off disables both dependent combo boxes but keeps their
            // selections.
            cbo_launch_browser.IsEnabled = false;
            cbo_launch_mode.IsEnabled = false;
        }

        private void Chk_usb_debug_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Turning off USB debug also clears the user-mode debug flag, so user-mode debug is
            // never saved on without debug.
            chk_usb_user_mode.IsChecked = false;
        }

        private void Chk_output_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Each output checkbox toggle is reported to subscribers, with add true on check and
            // false on uncheck.
            if (CountEventPost != null)
                CountEventPost?.Invoke(true, 6);
        }

        private void Chk_output_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (CountEventPost != null)
                CountEventPost?.Invoke(false, 6);
        }
    }
}
