/*
 * Binds one enterprise-settings record to WPF controls and back, for the device model reported by
 * MDSHelper. On load, or when SyncDeviceData reads a device folder, the record goes through
 * SetControlValue and a set of per-model setters: each one either fills its control or hides the
 * row by setting its height to zero. Cold-chain heater controls are filled for RK95 from the
 * record's Options and for RK96 from a separate HeaterDefinition record. SaveData reads the
 * controls back into those records, PreCheck returns an error code for bad Standard-mode
 * temperature pairs, and ProductPDF emits the options chosen for output as barcode items. The
 * cached Model field and App_List, the list of apps found on the device, are state shared by most
 * methods, so Model must be set in Loaded or SetBarcodeMode before the setters run.
 */
using MobileDeployment.Dialogs;
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.Include;
using MobileDeployment.Model;
using MobileDeployment.Properties;
using MobileDeployment.UI.Enterprise;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MobileDeployment.Control
{
    /// <summary>
    /// EnterpriseSettingPage.xaml 的互動邏輯
    /// </summary>
    public partial class EnterpriseSettingPage : UserControl
    {
        /// <summary>
        /// Device model cached from MDSHelper. It is set in UserControl_Loaded and again in
        /// SetBarcodeMode when cold chain is on, and it is read by most setters, by SaveData and by
        /// GetCheckedCount.
        /// </summary>
        private DeviceModel Model;
        /// <summary>
        /// Handler signature for CountEventPost: add is true when an output checkbox is checked and
        /// false when it is unchecked; the handlers in this page always pass 9 as id.
        /// </summary>
        public delegate void PostCountHandler(bool add, int id);
        public event PostCountHandler CountEventPost;
        /// <summary>
        /// Write-only switch for the rotation tab. True shows tab3 and builds App_List if it is
        /// still empty; false collapses the tab. Tab visibility decides whether GetCheckedCount
        /// counts the rotate-list output box and whether SetBarcodeMode and Tab3_GotFocus show that
        /// box.
        /// </summary>
        public bool Rotate { set { if (value) { tab3.Visibility = Visibility.Visible; if (App_List.Count == 0) CreateAppList(); } else { tab3.Visibility = Visibility.Collapsed; } } }
        //----------
        private readonly Global MDSHelper = Global.getInstance();
        /// <summary>
        /// Apps found on the device, rebuilt by CreateAppList and bound to list_scope. Each entry's
        /// Generator flag marks it for landscape rotation; SaveData and ProductPDF read these flags
        /// to build the comma-separated package list.
        /// </summary>
        private List<ProgramInfo> App_List = new List<ProgramInfo>();
        /// <summary>
        /// Upper limit on RK96 heater profiles, checked by the New and Copy buttons only; profiles
        /// loaded from a record or file are added without this check.
        /// </summary>
        private const int MAX_ITEM = 5;
        /// <summary>
        /// Base key for the per-profile RK96 items in ProductPDF. Each field adds its own offset,
        /// in steps of 0x100, plus the profile index, so profile 2's HeatingState (offset 0x300)
        /// uses PROFILE_KEY + 0x302.
        /// </summary>
        private const long PROFILE_KEY = 0xE03000000;
        /// <summary>
        /// Identifier of the DialogHost that shows the RK96 profile dialogs and their error
        /// messages.
        /// </summary>
        private string HostIdentifier = "ConfigureDialogHost";
        //----------
        private ComboBoxIntegerItem[] Choice = new ComboBoxIntegerItem[]
        {
            new ComboBoxIntegerItem() { Text = "0 °C", Value = 0},
            new ComboBoxIntegerItem() { Text = "1 °C", Value = 1},
            new ComboBoxIntegerItem() { Text = "2 °C", Value = 2},
            new ComboBoxIntegerItem() { Text = "3 °C", Value = 3},
            new ComboBoxIntegerItem() { Text = "4 °C", Value = 4},
            new ComboBoxIntegerItem() { Text = "5 °C", Value = 5},
            new ComboBoxIntegerItem() { Text = "6 °C", Value = 6},
            new ComboBoxIntegerItem() { Text = "7 °C", Value = 7},
            new ComboBoxIntegerItem() { Text = "8 °C", Value = 8},
            new ComboBoxIntegerItem() { Text = "9 °C", Value = 9},
            new ComboBoxIntegerItem() { Text = "10 °C", Value = 10},
            new ComboBoxIntegerItem() { Text = "11 °C", Value = 11},
            new ComboBoxIntegerItem() { Text = "12 °C", Value = 12},
            new ComboBoxIntegerItem() { Text = "13 °C", Value = 13},
            new ComboBoxIntegerItem() { Text = "14 °C", Value = 14},
            new ComboBoxIntegerItem() { Text = "15 °C", Value = 15},
            new ComboBoxIntegerItem() { Text = "16 °C", Value = 16},
            new ComboBoxIntegerItem() { Text = "17 °C", Value = 17},
            new ComboBoxIntegerItem() { Text = "18 °C", Value = 18},
            new ComboBoxIntegerItem() { Text = "19 °C", Value = 19},
            new ComboBoxIntegerItem() { Text = "20 °C", Value = 20},
            new ComboBoxIntegerItem() { Text = "21 °C", Value = 21},
            new ComboBoxIntegerItem() { Text = "22 °C", Value = 22},
            new ComboBoxIntegerItem() { Text = "23 °C", Value = 23},
            new ComboBoxIntegerItem() { Text = "24 °C", Value = 24},
            new ComboBoxIntegerItem() { Text = "25 °C", Value = 25},
            new ComboBoxIntegerItem() { Text = "26 °C", Value = 26},
            new ComboBoxIntegerItem() { Text = "27 °C", Value = 27},
            new ComboBoxIntegerItem() { Text = "28 °C", Value = 28},
            new ComboBoxIntegerItem() { Text = "29 °C", Value = 29},
            new ComboBoxIntegerItem() { Text = "30 °C", Value = 30},

        };
        /// <summary>
        /// Text-keyboard time choices. SetTxtKeyboardTime selects an entry by matching Value, and
        /// SaveData and ProductPDF store the selected Value rather than the index, so entries here
        /// can be added or reordered without changing what is saved.
        /// </summary>
        private ComboBoxIntegerItem[] Time_Choice = new ComboBoxIntegerItem[]
        {
            new ComboBoxIntegerItem() { Text = "500 ms", Value = 500},
            new ComboBoxIntegerItem() { Text = "750 ms", Value = 750},
            new ComboBoxIntegerItem() { Text = "1000 ms", Value = 1000 },
            new ComboBoxIntegerItem() { Text = "1250 ms", Value = 1250},
            new ComboBoxIntegerItem() { Text = "1500 ms", Value = 1500},
            new ComboBoxIntegerItem() { Text = "2000 ms", Value = 2000},
        };
        #region ***Functional Area

        /// <summary>
        /// 初始化介面控制元件。
        /// </summary>
        /// <returns></returns>
        public EnterpriseSettingPage()
        {
            // All four heater temperature combo boxes share the Choice array, whose entries run
            // from 0 to 30 with each Value equal to its position. RK95ColdChain relies on this
            // when it sets SelectedIndex straight from a stored temperature, while
            // SaveRK95ColdChain reads Value back.
            InitializeComponent();
            //Timeout
            cbo_display_enable.ItemsSource = cbo_display_disable.ItemsSource
                 = cbo_scan_enable.ItemsSource = cbo_scan_disable.ItemsSource = Choice;
            // No item is selected here; SetTxtKeyboardTime picks one when data is loaded.
            cbo_alpha_time.ItemsSource = Time_Choice;
        }

        #endregion

        #region ***Events***
        /// <summary>
        /// Loaded event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Model has to be read before SetControlValue, because most setters switch on it;
            // until this line runs, Model holds the enum's default value.
            Model = MDSHelper.GetModelID();

            try
            {
                // The whole load is skipped when the stored data is not an EnterpriseDefinition,
                // which leaves the controls at their XAML defaults. Any exception in the steps
                // below is logged and swallowed, so the page still opens with whatever was filled
                // before the failure.
                if (MDSHelper.GetApplicationData((int)aFlags.MobileDeployment_Enterprise) is EnterpriseDefinition data)
                {
                    // CreateAppList must run before SetControlValue, because SetLandscapeDisplay
                    // marks entries of App_List as selected and would otherwise find an empty
                    // list.
                    CreateAppList();
                    // Preset to index 0 because SetLandscapeDisplay only changes the selection for
                    // 0, 90, 180 or 270 degrees; any other stored angle keeps this choice.
                    cbo_degree.SelectedIndex = 0;
                    SetControlValue(data);
                    // Heater panels are shown only when cold-chain support is reported. RK95 keeps
                    // its heater settings inside the enterprise record's Options, while RK96 reads
                    // a separate HeaterDefinition record; if that record is missing, the RK96
                    // profile list is left untouched.
                    if (MDSHelper.GetColdChain())
                    {
                        switch (Model)
                        {
                            case DeviceModel.Device_RK95:
                                rk95_heater.Visibility = Visibility.Visible;
                                rk96_heater.Visibility = Visibility.Collapsed;
                                RK95ColdChain(data.Options);
                                break;
                            case DeviceModel.Device_RK96:
                                rk95_heater.Visibility = Visibility.Collapsed;
                                rk96_heater.Visibility = Visibility.Visible;
                                if (MDSHelper.GetApplicationData((int)aFlags.MobileDeployment_Heater) is HeaterDefinition Heater)
                                {
                                    RK96ColdChain(Heater);
                                }
                                break;
                        }
                    }
                    else
                    {
                        // Without cold-chain support both heater panels stay hidden, whatever the
                        // model.
                        rk95_heater.Visibility = Visibility.Collapsed;
                        rk96_heater.Visibility = Visibility.Collapsed;
                    }
                    // When WorkMode is 1, every barcode output checkbox is reset on each load, so
                    // selections from a previous visit are not carried over.
                    if (Settings.Default.WorkMode == 1)
                    {
                        ClearBarcodeState();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex);
            }
        }

        

        /// <summary>
        /// 修改載入數值
        /// </summary>
        /// <param name="setting"></param>
        private void SetControlValue(EnterpriseDefinition setting)
        {
            // The SDK level is used only by SetDozeMode, which hides the doze option on RK95 when
            // the level equals 12.
            int SDK = MDSHelper.GetProjectInfo(ProjectInfo.SDK_Level);

            // Only RK25, RK26 and the common model show the three key options. SaveData repeats
            // the same pairing of chk_input_method with Bluekey and chk_bluekey with alphakey, so
            // a change to that mapping has to be made in both places.
            switch (Model)
            {
                case DeviceModel.Device_RK25:
                case DeviceModel.Device_RK26:
                case DeviceModel.Device_Common:
                    chk_input_method.IsChecked = setting.Bluekey;
                    chk_bluekey.IsChecked = setting.alphakey;
                    chk_keyevent.IsChecked = setting.SpecialKeyEvent;
                    break;

                default:
                    // For other models the boxes are forced to false and their rows collapsed to
                    // zero height, so SaveData writes false for these options rather than a
                    // leftover value.
                    chk_input_method.IsChecked = chk_bluekey.IsChecked = chk_keyevent.IsChecked = false;
                    item_special_keyevent.Height = item_enable_bluekey.Height = item_input_method.Height = new GridLength(0);
                    break;
            }
            // Each setter both fills its control and, for models without that option, collapses
            // its row. Their order does not matter, except that SetLandscapeDisplay needs App_List
            // to be filled already.
            SetKeyboardSound(setting.Ringtone);     //聲效
            SetNotify(setting.Statusbar, setting.batNotify);    //狀態列
            SetDozeMode(SDK, setting.DozeMode);     //休眠模式
            SetSafeMode(setting.saveMode);
            SetNullKeyborad(setting.showNullKeyboard);
            SetConvertAscii(setting.ConvertAscii);
            SetDimmingTimeout(setting.dimmingTimeout);
            SetSendKeyevent(setting.RDP);
            SetKeyboardOption(setting.KeyboardTimeout, setting.KeypadBacklight);
            SetTxtKeyboardTime(setting.alphatime);
            SetLandscapeDisplay(setting.LandoriDeg, setting.MulLandoriApp);
            SetRecordingIndicator(setting.CameraMicIndicator);
            SetAutoZoom(setting.CameraAutoZoom);
        }

        private void SetKeyboardSound(int ringtone)
        {
            switch (Model) //支援列表中的裝置
            {
                case DeviceModel.Device_9700A:
                case DeviceModel.Device_RK25:
                case DeviceModel.Device_RK95:
                case DeviceModel.Device_RK26:
                case DeviceModel.Device_RK96:                //暫時性
                case DeviceModel.Device_Common:
                    // A negative stored ringtone falls back to the first sound entry; any other
                    // value is used directly as the dropdown index.
                    if (ringtone < 0)
                    {
                        cbo_sound.SelectedIndex = 0;
                    }
                    else
                    {
                        cbo_sound.SelectedIndex = ringtone;
                    }
                    break;
                default:
                    // Unsupported models hide the row but still select index 0, so SaveData stores
                    // Ringtone 0 for them.
                    cbo_sound.SelectedIndex = 0;
                    item_sound.Height = new GridLength(0);
                    break;
            }
        }
        private void SetNotify(bool status, bool battery)
        {
            switch (Model)
            {
                // Status bar and battery notification options are offered only on RS20, RS38 and
                // the common model.
                case DeviceModel.Device_RS20:
                case DeviceModel.Device_RS38:
                case DeviceModel.Device_Common:
                    chk_statusbar.IsChecked = status;
                    chk_battery.IsChecked = battery;
                    break;
                default:
                    chk_statusbar.IsChecked = chk_battery.IsChecked = false;
                    item_statusbar.Height = item_battery.Height = new GridLength(0);
                    break;
            }
        }

        private void SetDozeMode(int sdk, bool enable)
        {
            switch (Model)
            {
                // These models never show doze mode; the check is cleared so that SaveData stores
                // false.
                case DeviceModel.Device_RS36:
                case DeviceModel.Device_RK26:
                case DeviceModel.Device_RS38:
                case DeviceModel.Device_RS20:       //multimodel
                case DeviceModel.Device_RS30:
                case DeviceModel.Device_RS31_C:
                case DeviceModel.Device_9700A:
                    chk_doze.IsChecked = false;
                    item_doze.Height = new GridLength(0);
                    break;
                case DeviceModel.Device_RK95:
                    // On RK95 the row is hidden when the SDK level is 12, but the checkbox keeps
                    // its previous state, and SaveData writes that state back as DozeMode.
                    if (sdk == 12)
                    {
                        item_doze.Height = new GridLength(0);
                    }
                    else
                    {
                        chk_doze.IsChecked = enable;
                    }
                    break;
                case DeviceModel.Device_RK96:
                    item_doze.Height = new GridLength(0);      //暫時隱藏
                    break;
                default:
                    chk_doze.IsChecked = enable;
                    break;
            }
        }
        /// <summary>
        /// 綠色模式，勾選之後會上鎖，操作，掃描.....等等
        /// </summary>
        /// <param name="enable"></param>
        private void SetSafeMode(bool enable)
        {
            // RS35 always shows the option. RK95 and RK96 always hide it without clearing the
            // check. Other models show it only when MDSHelper.CheckMinVer(10) returns true.
            switch (Model)
            {
                case DeviceModel.Device_RS35:
                    chk_save_mode.IsChecked = enable;
                    break;

                case DeviceModel.Device_RK95:        //暫時性之後要拿掉
                case DeviceModel.Device_RK96:        //暫時性之後要拿掉
                    item_save_mode.Height = new GridLength(0);
                    break;

                default:
                    bool state = MDSHelper.CheckMinVer(10);
                    if (state)
                        chk_save_mode.IsChecked = enable;
                    else
                        item_save_mode.Height = new GridLength(0);
                    break;
            }

        }
        /// <summary>
        /// 全新鍵盤類型
        /// </summary>
        /// <param name="enable"></param>
        private void SetNullKeyborad(bool enable)
        {
            // RS20 hides the row without clearing the check, and RS35 always shows it. All other
            // models, RK95 and RK96 included, show it only when CheckMinVer(12) returns true, so
            // the RK95/RK96 branch behaves the same as the default branch.
            switch (Model)
            {
                case DeviceModel.Device_RS20:
                    item_null.Height = new GridLength(0);
                    break;
                case DeviceModel.Device_RS35:
                    chk_null.IsChecked = enable;
                    break;
                case DeviceModel.Device_RK95:
                case DeviceModel.Device_RK96:       //暫時性之後要拿掉
                    if (MDSHelper.CheckMinVer(12))
                        chk_null.IsChecked = enable;
                    else
                        item_null.Height = new GridLength(0);
                    break;
                default:
                    if (MDSHelper.CheckMinVer(12))
                    {
                        chk_null.IsChecked = enable;
                    }
                    else
                    {
                        item_null.Height = new GridLength(0);
                    }
                    break;
            }
        }
        /// <summary>
        /// 是否轉換ASCII
        /// </summary>
        /// <param name="enable"></param>
        private void SetConvertAscii(bool enable)
        {
            // ConvertAscii is offered on the listed models; on the others the check is cleared and
            // the item_uhf row is collapsed.
            switch (Model)
            {
                case DeviceModel.Device_RK25:
                case DeviceModel.Device_RS35:
                case DeviceModel.Device_RS36:
                case DeviceModel.Device_RK26:
                case DeviceModel.Device_RS38:
                case DeviceModel.Device_RS20:
                case DeviceModel.Device_Common:
                    chk_convert.IsChecked = enable;
                    break;
                default:
                    chk_convert.IsChecked = false;
                    item_uhf.Height = new GridLength(0);
                    break;
            }
        }


        private void SetDimmingTimeout(int value)
        {
            switch (Model)
            {
                case DeviceModel.Device_RK25:
                case DeviceModel.Device_RS35:
                case DeviceModel.Device_RS36:
                case DeviceModel.Device_RK26:
                case DeviceModel.Device_RS38:
                case DeviceModel.Device_RK96:
                case DeviceModel.Device_RS20:      //multimodel
                case DeviceModel.Device_Common:
                case DeviceModel.Device_RK95:      //RK95平板(暫時性)
                    // Maps the stored value to a dropdown position using the steps 0, 5, 10, 15,
                    // 30, 60, 120, 180, 240 and 300. ConvertMinute reverses this on save, so 30
                    // becomes index 4 here and index 4 becomes 30 again.
                    switch (value)
                    {
                        case 0:
                            cbo_dimming_timeout.SelectedIndex = 0;
                            break;
                        case 5:
                            cbo_dimming_timeout.SelectedIndex = 1;
                            break;
                        case 10:
                            cbo_dimming_timeout.SelectedIndex = 2;
                            break;
                        case 15:
                            cbo_dimming_timeout.SelectedIndex = 3;
                            break;
                        case 30:
                            cbo_dimming_timeout.SelectedIndex = 4;
                            break;
                        case 60:
                            cbo_dimming_timeout.SelectedIndex = 5;
                            break;
                        case 120:
                            cbo_dimming_timeout.SelectedIndex = 6;
                            break;
                        case 180:
                            cbo_dimming_timeout.SelectedIndex = 7;
                            break;
                        case 240:
                            cbo_dimming_timeout.SelectedIndex = 8;
                            break;
                        case 300:
                            cbo_dimming_timeout.SelectedIndex = 9;
                            break;
                        // An unlisted value such as 45 falls back to index 0, which ConvertMinute
                        // then saves as 0.
                        default:
                            cbo_dimming_timeout.SelectedIndex = 0;
                            break;
                    }
                    break;
                // Models without the option hide the row and select index 0, so the saved
                // dimmingTimeout is 0.
                default:
                    cbo_dimming_timeout.SelectedIndex = 0;
                    item_dimming_timeout.Height = new GridLength(0);
                    break;
            }

        }


        /// <summary>
        /// RDP send key event
        /// </summary>
        /// <param name="enable"></param>
        private void SetSendKeyevent(bool enable)
        {
            switch (Model)
            {
                case DeviceModel.Device_RK25:
                case DeviceModel.Device_RK95:
                case DeviceModel.Device_RK26:
                case DeviceModel.Device_RK96:
                case DeviceModel.Device_Common:
                    chk_rdp.IsChecked = enable;
                    break;
                default:
                    chk_rdp.IsChecked = false;
                    item_rdp.Height = new GridLength(0);
                    break;
            }
        }
        private void SetKeyboardOption(int timeout, int backlight)
        {
            // Keyboard timeout and backlight level are shown only on RK95 and RK96; other models
            // reset both controls to zero and hide both rows.
            if (Model == DeviceModel.Device_RK95 || Model == DeviceModel.Device_RK96)     //暫時性
            {
                // Uses the same value-to-index table as SetDimmingTimeout, but with no default
                // branch: an unlisted timeout leaves the previous selection in place.
                switch (timeout)
                {
                    case 0:
                        cbo_timeout.SelectedIndex = 0;
                        break;
                    case 5:
                        cbo_timeout.SelectedIndex = 1;
                        break;
                    case 10:
                        cbo_timeout.SelectedIndex = 2;
                        break;
                    case 15:
                        cbo_timeout.SelectedIndex = 3;
                        break;
                    case 30:
                        cbo_timeout.SelectedIndex = 4;
                        break;
                    case 60:
                        cbo_timeout.SelectedIndex = 5;
                        break;
                    case 120:
                        cbo_timeout.SelectedIndex = 6;
                        break;
                    case 180:
                        cbo_timeout.SelectedIndex = 7;
                        break;
                    case 240:
                        cbo_timeout.SelectedIndex = 8;
                        break;
                    case 300:
                        cbo_timeout.SelectedIndex = 9;
                        break;
                }
                slider_level.Value = backlight;
                // Slider_level_ValueChanged refreshes lbl_level only when the value actually
                // changes. When the backlight is 0 and the slider may already be at 0, the label
                // is written here directly.
                if (backlight == 0)
                {
                    lbl_level.Content = "(" + Convert.ToString(backlight) + ")";
                }
            }
            else
            {
                cbo_timeout.SelectedIndex = 0;
                slider_level.Value = 0;
                item_timeout.Height = item_level.Height = new GridLength(0);
            }
        }
        private void SetTxtKeyboardTime(int time)
        {
            switch (Model)
            {
                case DeviceModel.Device_RK25:
                case DeviceModel.Device_RK26:
                    // Finds the Time_Choice entry whose Value equals the stored time, so 1250
                    // gives index 3. FindIndex returns -1 when nothing matches, and that falls
                    // back to the first entry, 500 ms.
                    int index = cbo_alpha_time.Items.OfType<ComboBoxIntegerItem>().ToList().FindIndex(item => (item).Value == time);
                    cbo_alpha_time.SelectedIndex = index >= 0 ? index : 0;
                    break;
                default:
                    cbo_alpha_time.SelectedIndex = 0;
                    item_txt_keyboard.Height = new GridLength(0);
                    break;
            }
        }


        private void SetLandscapeDisplay(int angle, string package_name)
        {
            // Each listed angle maps to index angle/90, and SaveData multiplies the index by 90
            // again; any other angle leaves the current selection.
            switch (angle)
            {
                case 0:
                    cbo_degree.SelectedIndex = 0;
                    break;
                case 90:
                    cbo_degree.SelectedIndex = 1;
                    break;
                case 180:
                    cbo_degree.SelectedIndex = 2;
                    break;
                case 270:
                    cbo_degree.SelectedIndex = 3;
                    break;
            }

            // A null or empty list clears the selection of every app.
            if (String.IsNullOrEmpty(package_name))
            {
                foreach (ProgramInfo info in App_List)
                {
                    info.Generator = false;
                }
            }
            else
            {
                foreach (ProgramInfo info in App_List)
                {
                    // Selection is a substring test against the whole stored list, which SaveData
                    // builds as package names joined by ", ". For example, "pkg.a, pkg.b" marks
                    // both pkg.a and pkg.b.
                    if (package_name.Contains(info.sz_packageName))
                        info.Generator = true;
                    else
                        info.Generator = false;
                }
            }
        }

        private void SetRecordingIndicator(bool enable)
        {
            // Unlike the other setters, this one also sets the row height back to 35 when the
            // option is supported, so the row reappears if it was collapsed earlier. SaveData
            // writes CameraMicIndicator only under the same CheckMinVer(12) condition.
            if (MDSHelper.CheckMinVer(12))
            {
                chk_green_dot.IsChecked = enable;
                item_green_dot.Height = new GridLength(35);
            }
            else
            {
                chk_green_dot.IsChecked = false;
                item_green_dot.Height = new GridLength(0);
            }
        }
        private void SetAutoZoom(bool enable)
        {
            // Camera auto zoom is offered only on RS36.
            switch (Model)
            {
                case DeviceModel.Device_RS36:
                    chk_auto_zoom.IsChecked = enable;
                    break;
                default:
                    chk_auto_zoom.IsChecked = false;
                    item_auto_zoom.Height = new GridLength(0);
                    break;
            }
        }
        private void RK95ColdChain(ColdChain Options)
        {
            //General
            chk_enable_cold.IsChecked = Options.Heater;
            // Maps the stored HeaterMode to a dropdown position: 1 selects Auto (0), 2 selects
            // Standard (1), and any other value selects Manual (2). SaveRK95ColdChain maps back
            // 0→1, 1→2 and 2→0, so a stored 0 round-trips as 0.
            switch (Options.HeaterMode)
            {
                //Auto           
                case 1:
                    cbo_switch_mode.SelectedIndex = 0;
                    break;
                //Standard          
                case 2:
                    cbo_switch_mode.SelectedIndex = 1;
                    break;
                //Manual
                default:
                    cbo_switch_mode.SelectedIndex = 2;
                    break;
            }
            //Auto Mode
            chk_auto_preheat.IsChecked = Options.Preheat;
            // Sensitivity is editable only while auto preheat is off; the Checked and Unchecked
            // handlers keep the two in step after this.
            cbo_sensitivity.IsEnabled = !(bool)chk_auto_preheat.IsChecked;
            cbo_sensitivity.SelectedIndex = Options.DefrostSensitivity;
            chk_window_defrost.IsChecked = Options.ScanWindowDefrost;
            slider_window.Value = Options.D_Duration;
            chk_lcm_defrost.IsChecked = Options.LCMDefrost;
            slider_lcm.Value = Options.L_Duration;
            //Standard Mode
            chk_display.IsChecked = Options.F_LCM;
            chk_scan_window.IsChecked = Options.F_ScanWindowHeater;
            // Stored temperatures are used directly as indexes. This works because each Choice
            // Value equals its position, so 12 selects "12 °C".
            cbo_display_enable.SelectedIndex = Options.T_en_LCMHeater;
            cbo_display_disable.SelectedIndex = Options.T_dis_LCMHeater;
            cbo_scan_enable.SelectedIndex = Options.T_en_ScanWindowHeater;
            cbo_scan_disable.SelectedIndex = Options.T_dis_ScanWindowHeater;
            //Manual Mode
            chk_display_manual.IsChecked = Options.LCMHeater;
            chk_scan_window_manual.IsChecked = Options.ScanWindowHeater;
        }

        private void RK96ColdChain(HeaterDefinition Options)
        {
            // The list is rebuilt from the record's profiles rather than merged into, so a reload
            // replaces any edits that were not saved.
            Profile_List.Items.Clear();
            foreach (HeaterProfile Session in Options.Profiles)
            {
                Profile_List.Items.Add(Session);
            }
            // The master switch is filled after the list; its Checked and Unchecked handlers
            // enable or disable the list and the Edit button.
            chk_enable.IsChecked = Options.MasterSwitch;
        }

        /// <summary>
        /// 重置控制元件及內部數值。
        /// </summary>
        public void ResetData(string source = "ResetControlModule")
        {
            // The source argument only labels the log line, naming the caller.
            Log.Information("<EnterpriseSetting> ResetData = " + source);
            //Load Default EnterpriseDefinition
            EnterpriseDefinition Data = new EnterpriseDefinition();
            // A freshly constructed EnterpriseDefinition supplies the default values. It goes
            // through the same setters used on load, so the per-model hiding rules still apply.
            SetControlValue(Data);
            // Model is not re-read here, so the value cached by the last load or by SetBarcodeMode
            // decides which heater panel is reset.
            if (MDSHelper.GetColdChain())
            {
                switch (Model)
                {
                    case DeviceModel.Device_RK95:
                        RK95ColdChain(Data.Options);
                        break;
                    case DeviceModel.Device_RK96:
                        // RK96 is reset to a single active profile named "Default". The master
                        // switch is enabled, but its checked state is left as it was.
                        Profile_List.Items.Clear();
                        HeaterProfile Session = new HeaterProfile();
                        Session.ProfileName = "Default";
                        Session.IsActive = true;
                        Profile_List.Items.Add(Session);
                        chk_enable.IsEnabled = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Validates Standard mode only (index 1): for both the display and the scan window, the
        /// disable temperature must be strictly above the enable temperature. For example, enable 5
        /// with disable 10 passes, while enable 10 with disable 10 returns the display error before
        /// the scan pair is checked.
        /// </summary>
        public MDSErr PreCheck()
        {
            if (cbo_switch_mode.SelectedIndex == 1)
            {
                int DisplayOpen = 0, DisplayClose = 0;
                // Each value stays 0 when its box has no selection, so two empty boxes compare 0 >
                // 0 and fail.
                if (cbo_display_enable.SelectedItem is ComboBoxIntegerItem selectedItem)
                {
                    DisplayOpen = selectedItem.Value;
                }
                if (cbo_display_disable.SelectedItem is ComboBoxIntegerItem selectedItem1)
                {
                    DisplayClose = selectedItem1.Value;
                }
                if (DisplayClose > DisplayOpen)
                {
                    // Both variables are cleared before being reused for the scan window pair, so
                    // an empty scan box reads as 0 rather than as a display value.
                    DisplayOpen = DisplayClose = 0;
                }
                else
                {
                    return MDSErr.ENTERPRISE_DISPLAY_TEMPERATURE_ERR;
                }
                if (cbo_scan_enable.SelectedItem is ComboBoxIntegerItem selectedItem2)
                {
                    DisplayOpen = selectedItem2.Value;
                }
                if (cbo_scan_disable.SelectedItem is ComboBoxIntegerItem selectedItem3)
                {
                    DisplayClose = selectedItem3.Value;
                }
                if (DisplayClose > DisplayOpen)
                {
                    //Data is OK
                    return MDSErr.NONE;
                }
                else
                {
                    return MDSErr.ENTERPRISE_SCAN_TEMPERATURE_ERR;  //ERR 回到頁面
                }
            }
            return MDSErr.NONE;
        }

        /// <summary>
        /// Turns a dropdown index back into the stored value for the keyboard timeout and the
        /// dimming timeout. Index 6 gives 120; index 0, -1 or anything above 9 gives 0.
        /// </summary>
        private int ConvertMinute(int select)
        {
            switch (select)
            {
                case 1:
                    return 5;
                case 2:
                    return 10;
                case 3:
                    return 15;
                case 4:
                    return 30;
                case 5:
                    return 60;
                case 6:
                    return 120;
                case 7:
                    return 180;
                case 8:
                    return 240;
                case 9:
                    return 300;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 取得並寫入使用者輸入的數值。
        /// </summary>
        public bool SaveData()
        {
            try
            {
                // Writes the control values into the EnterpriseDefinition returned by
                // GetApplicationData. If that data is not an EnterpriseDefinition, nothing is
                // written and true is still returned; false comes back only when an exception was
                // thrown and logged.
                if (MDSHelper.GetApplicationData((int)aFlags.MobileDeployment_Enterprise) is EnterpriseDefinition Data)
                {
                    // Each nullable IsChecked becomes a plain bool, with the indeterminate null
                    // state stored as false.
                    Data.SpecialKeyEvent = (chk_keyevent.IsChecked.HasValue) ? (bool)chk_keyevent.IsChecked : false;
                    Data.Bluekey = (chk_input_method.IsChecked.HasValue) ? (bool)chk_input_method.IsChecked : false;
                    Data.alphakey = (chk_bluekey.IsChecked.HasValue) ? (bool)chk_bluekey.IsChecked : false;
                    Data.DozeMode = (chk_doze.IsChecked.HasValue) ? (bool)chk_doze.IsChecked : false;
                    // Ringtone is stored as the selected position in cbo_sound, which
                    // SetKeyboardSound uses as the index again on load.
                    Data.Ringtone = cbo_sound.SelectedIndex;
                    Data.Statusbar = (chk_statusbar.IsChecked.HasValue) ? (bool)chk_statusbar.IsChecked : false;
                    Data.ConvertAscii = (chk_convert.IsChecked.HasValue) ? (bool)chk_convert.IsChecked : false;
                    Data.RDP = (chk_rdp.IsChecked.HasValue) ? (bool)chk_rdp.IsChecked : false;
                    Data.batNotify = (chk_battery.IsChecked.HasValue) ? (bool)chk_battery.IsChecked : false;
                    Data.showNullKeyboard = (chk_null.IsChecked.HasValue) ? (bool)chk_null.IsChecked : false;
                    Data.saveMode = (chk_save_mode.IsChecked.HasValue) ? (bool)chk_save_mode.IsChecked : false;
                    // ConvertMinute turns both timeout positions back into the stored values, e.g.
                    // index 4 becomes 30.
                    Data.KeyboardTimeout = ConvertMinute(cbo_timeout.SelectedIndex);        //取鍵盤背光時間
                    Data.KeypadBacklight = Convert.ToInt32(slider_level.Value);
                    Data.dimmingTimeout = ConvertMinute(cbo_dimming_timeout.SelectedIndex);        //取螢幕變暗時間
                    // alphatime changes only when an entry is selected; otherwise the stored value
                    // is kept.
                    if (cbo_alpha_time.SelectedItem is ComboBoxIntegerItem selectedItem)
                    {
                        Data.alphatime = selectedItem.Value;
                    }
                    // Index 0–3 becomes 0, 90, 180 or 270 degrees.
                    Data.LandoriDeg = cbo_degree.SelectedIndex * 90;
                    Data.MulLandoriApp = string.Empty;
                    // Builds the list of selected packages with ", " after each name, then cuts
                    // the trailing two characters, so "a, b, " becomes "a, b". With nothing
                    // selected the list stays empty.
                    foreach (ProgramInfo info in App_List)
                    {
                        if (info.Generator)
                        {
                            Data.MulLandoriApp += info.sz_packageName + ", ";
                        }
                    }
                    if (!string.IsNullOrEmpty(Data.MulLandoriApp))
                        Data.MulLandoriApp = Data.MulLandoriApp.Substring(0, Data.MulLandoriApp.Length - 2);
                    // When CheckMinVer(12) fails, CameraMicIndicator keeps its stored value,
                    // matching SetRecordingIndicator hiding the row.
                    if (MDSHelper.CheckMinVer(12))
                        Data.CameraMicIndicator = (chk_green_dot.IsChecked.HasValue) ? (bool)chk_green_dot.IsChecked : false;
                    Data.CameraAutoZoom = (chk_auto_zoom.IsChecked.HasValue) ? (bool)chk_auto_zoom.IsChecked : false;
                    // RK95 heater options live inside Data, while RK96 profiles go to the separate
                    // heater record.
                    if (MDSHelper.GetColdChain())
                    {
                        switch (Model)
                        {
                            case DeviceModel.Device_RK95:
                                SaveRK95ColdChain(ref Data);
                                break;
                            case DeviceModel.Device_RK96:
                                SaveRK96ColdChain();
                                break;
                        }
                    }
                }
                // Reached even when no EnterpriseDefinition was found.
                return true;
            }
            catch (Exception e)
            {
                LoggerManager.Print(e);
                return false;
            }
        }


        /// <summary>
        /// Copies the RK95 heater controls into Data.Options. An unknown mode index such as -1
        /// leaves HeaterMode unchanged, and each temperature box stores its selected Value, keeping
        /// the old value when nothing is selected.
        /// </summary>
        private void SaveRK95ColdChain(ref EnterpriseDefinition Data)
        {
            //General
            Data.Options.Heater = (chk_enable_cold.IsChecked.HasValue) ? (bool)chk_enable_cold.IsChecked : false;
            switch (cbo_switch_mode.SelectedIndex)
            {
                //Auto
                case 0:
                    Data.Options.HeaterMode = 1;
                    break;
                //Standard
                case 1:
                    Data.Options.HeaterMode = 2;
                    break;
                //Manual
                case 2:
                    Data.Options.HeaterMode = 0;
                    break;
            }
            //Auto Mode
            Data.Options.Preheat = (chk_auto_preheat.IsChecked.HasValue) ? (bool)chk_auto_preheat.IsChecked : false;
            // Sensitivity is saved even while auto preheat has disabled its combo box.
            Data.Options.DefrostSensitivity = cbo_sensitivity.SelectedIndex;
            Data.Options.ScanWindowDefrost = (chk_window_defrost.IsChecked.HasValue) ? (bool)chk_window_defrost.IsChecked : false;
            // Slider positions are rounded to int by Convert.ToInt32, which rounds halves to even:
            // 12.5 becomes 12 and 13.5 becomes 14.
            Data.Options.D_Duration = Convert.ToInt32(slider_window.Value);
            Data.Options.LCMDefrost = (chk_lcm_defrost.IsChecked.HasValue) ? (bool)chk_lcm_defrost.IsChecked : false;
            Data.Options.L_Duration = Convert.ToInt32(slider_lcm.Value);
            //Standard Mode
            Data.Options.F_LCM = (chk_display.IsChecked.HasValue) ? (bool)chk_display.IsChecked : false;
            Data.Options.F_ScanWindowHeater = (chk_scan_window.IsChecked.HasValue) ? (bool)chk_scan_window.IsChecked : false;
            if (cbo_display_enable.SelectedItem is ComboBoxIntegerItem dpenbl)
            {
                Data.Options.T_en_LCMHeater = dpenbl.Value;
            }
            if (cbo_display_disable.SelectedItem is ComboBoxIntegerItem dpdisbl)
            {
                Data.Options.T_dis_LCMHeater = dpdisbl.Value;
            }
            if (cbo_scan_enable.SelectedItem is ComboBoxIntegerItem scnenbl)
            {
                Data.Options.T_en_ScanWindowHeater = scnenbl.Value;
            }
            if (cbo_scan_disable.SelectedItem is ComboBoxIntegerItem scndisbl)
            {
                Data.Options.T_dis_ScanWindowHeater = scndisbl.Value;
            }
            //Manual Mode
            Data.Options.LCMHeater = (chk_display_manual.IsChecked.HasValue) ? (bool)chk_display_manual.IsChecked : false;
            Data.Options.ScanWindowHeater = (chk_scan_window_manual.IsChecked.HasValue) ? (bool)chk_scan_window_manual.IsChecked : false;
        }

        private void SaveRK96ColdChain()
        {
            // Replaces the heater record's profiles with the list box items in display order;
            // nothing happens if that record is missing.
            if (MDSHelper.GetApplicationData((int)aFlags.MobileDeployment_Heater) is HeaterDefinition Data)
            {
                Data.Profiles.Clear();
                foreach (HeaterProfile Session in Profile_List.Items)
                {
                    Data.Profiles.Add(Session);
                }
                Data.MasterSwitch = (Boolean)chk_enable.IsChecked;
            }
        }
        #endregion
        #region Other
        /// <summary>
        /// Loads the enterprise JSON file from the given folder and shows it on the page. The file
        /// is read on the calling thread, and the controls are then updated through
        /// Dispatcher.Invoke, which blocks until the UI thread has run the update. A missing file,
        /// or one that deserializes to null, returns ENTERPRISE_NOT_FOUND before any control
        /// changes.
        /// </summary>
        public MDSErr SyncDeviceData(string path)
        {
            //讀入實體檔案
            string CurrentPath = System.IO.Path.Combine(path, MDSHelper.GetFilename((int)aFlags.MobileDeployment_Enterprise));
            if (!System.IO.File.Exists(CurrentPath))
            {
                return MDSErr.ENTERPRISE_NOT_FOUND;
            }
            EnterpriseDefinition Data = (EnterpriseDefinition)JSONSerializerHelper.OnlyDeserialize(typeof(EnterpriseDefinition), CurrentPath);
            if (Data == null)
            {
                return MDSErr.ENTERPRISE_NOT_FOUND;
            }
            //取得介面資料
            Dispatcher.Invoke(() =>
            {
                try
                {
                    // Follows the same order as on load, filling the app list first so
                    // SetLandscapeDisplay can mark entries. Errors here are logged inside the UI
                    // callback, so the method still returns NONE.
                    CreateAppList();
                    SetControlValue(Data);
                    if (MDSHelper.GetColdChain())
                    {
                        switch (Model)
                        {

                            case DeviceModel.Device_RK95:
                                RK95ColdChain(Data.Options);
                                break;
                            case DeviceModel.Device_RK96:
                                // For RK96 the heater file is read from the same folder; if it
                                // deserializes to null, the profile list is left as it was.
                                CurrentPath = System.IO.Path.Combine(path, MDSHelper.GetFilename((int)aFlags.MobileDeployment_Heater));
                                HeaterDefinition Options = (HeaterDefinition)JSONSerializerHelper.OnlyDeserialize(typeof(HeaterDefinition), CurrentPath);
                                if (Options != null)
                                {
                                    RK96ColdChain(Options);
                                }
                                break;
                        }
                    }
                    Serilog.Log.Information("EnterpriseSettingPage update ok");
                }
                catch (Exception e)
                {
                    LoggerManager.Print(e);
                }
            });
            return MDSErr.NONE;
        }
        #endregion
        #region Event
        private void Slider_window_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                // Shows the slider value in brackets next to it, so 30 gives "(30)".
                lbl_window_duration.Content = "(" + Convert.ToString(slider.Value) + ")";
            }
        }
        private void Slider_lcm_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                lbl_lcm_duration.Content = "(" + Convert.ToString(slider.Value) + ")";
            }
        }
        /// <summary>
        /// Auto preheat and sensitivity exclude each other in the UI: a sensitivity can be chosen
        /// only while preheat is off.
        /// </summary>
        private void Chk_auto_preheat_Checked(object sender, RoutedEventArgs e)
        {
            cbo_sensitivity.IsEnabled = false;
        }

        private void Chk_auto_preheat_Unchecked(object sender, RoutedEventArgs e)
        {
            cbo_sensitivity.IsEnabled = true;
        }

        /// <summary>
        /// Marks every app for landscape rotation; Btn_clear_all_Click clears all of them the same
        /// way.
        /// </summary>
        private void Btn_select_all_Click(object sender, RoutedEventArgs e)
        {
            foreach (ProgramInfo info in App_List)
            {
                info.Generator = true;
            }
        }

        private void Btn_clear_all_Click(object sender, RoutedEventArgs e)
        {
            foreach (ProgramInfo info in App_List)
            {
                info.Generator = false;
            }
        }

        /// <summary>
        /// Rebuilds App_List from the records tagged FROM_DEVICE, skipping the packages named by
        /// CheckBlacklist.
        /// </summary>
        private void CreateAppList()
        {
            App_List.Clear();
            List<AdcFileRecord> Total = MDSHelper.GetTotalRecord().FindAll(ee => ee.CurrentID == RecordSourceId.FROM_DEVICE);
            foreach (AdcFileRecord Record in Total)
            {
                if (!CheckBlacklist(Record.PackageName))
                {
                    char[] delimiterChars = { ' ' };
                    // LocalPath is split on spaces: the first word becomes sz_name and the second
                    // sz_packageName, so "Name pkg.id" gives sz_name "Name" and sz_packageName
                    // "pkg.id".
                    string[] word = Record.LocalPath.Split(delimiterChars);
                    if (word != null)
                    {
                        ProgramInfo info = new ProgramInfo();
                        info.sz_packageName = word[1];
                        info.sz_label = Record.Filename;
                        info.sz_name = word[0];
                        info.AppIconPath = Record.IconPath;
                        App_List.Add(info);
                    }
                }
            }
            // ItemsSource is set to null first so the list view rebinds to the same List instance,
            // which raises no change notifications of its own.
            list_scope.ItemsSource = null;
            list_scope.ItemsSource = App_List;
            // The rotate-list output box and both select buttons are disabled when no apps were
            // found, and enabled again once some are.
            if (App_List.Count == 0)
            {
                chk_output_rotate_list.IsEnabled = btn_select_all.IsEnabled = btn_clear_all.IsEnabled = false;
            }
            else
            {
                chk_output_rotate_list.IsEnabled = btn_select_all.IsEnabled = btn_clear_all.IsEnabled = true;
            }
        }
        /// <summary>
        /// Returns true for three fixed package names that are never offered in the rotation list.
        /// </summary>
        private bool CheckBlacklist(string name)
        {
            if (name == "sw.programme.te" || name == "com.android.music" || name == "com.talvavel.barcodetosetting")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Switches the page between normal and barcode layout. With flag true the output columns
        /// are widened to 50; with false they collapse to width 0. The rotate-list output box is
        /// touched only while tab3 is visible.
        /// </summary>
        public void SetBarcodeMode(bool flag)
        {
            if (flag)   //Barcode
            {
                colOne.Width = colThree.Width = colFour.Width = colFive.Width = new GridLength(50);
                if (tab3.Visibility == Visibility.Visible)
                {
                    chk_output_rotate_list.Visibility = Visibility.Visible;
                }
            }
            else
            {
                colOne.Width = colThree.Width = colFour.Width = colFive.Width = new GridLength(0);
                if (tab3.Visibility == Visibility.Visible)
                {
                    chk_output_rotate_list.Visibility = Visibility.Collapsed;
                }
            }

            if (MDSHelper.GetColdChain())
            {
                // Model is read again here, so this method also refreshes the cached model used by
                // GetCheckedCount, ResetData and the setters.
                Model = MDSHelper.GetModelID();
                if (Model == DeviceModel.Device_RK95)
                {
                    if (flag)
                    {
                        col_rk95.Width = new GridLength(50);
                        chk_output_cold_95.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        col_rk95.Width = new GridLength(0);
                        chk_output_cold_95.Visibility = Visibility.Collapsed;
                    }
                }
                else if (Model == DeviceModel.Device_RK96)
                {
                    if (flag)
                    {
                        chk_output_cold_96.Visibility = Visibility.Visible;
                        // In barcode mode the RK96 master switch is moved right to make room for
                        // the output checkbox.
                        chk_enable.Margin = new Thickness(260, 3, 0, 0);
                    }
                    else
                    {
                        chk_output_cold_96.Visibility = Visibility.Collapsed;
                    }
                }
            }
            else
            {
                // Without cold-chain support both heater output boxes are hidden, whatever the
                // flag.
                chk_output_cold_95.Visibility = Visibility.Collapsed;
                chk_output_cold_96.Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Counts the checked barcode output boxes, adding one for each.
        /// </summary>
        public int GetCheckedCount()
        {
            int count = 0;      //+return value
            if (chk_output_lock.IsChecked == true) count++;
            if (chk_output_disable_keyevent.IsChecked == true) count++;
            if (chk_output_input_method.IsChecked == true) count++;
            if (chk_output_blue_key.IsChecked == true) count++;
            if (chk_output_sound.IsChecked == true) count++;
            if (chk_output_doze.IsChecked == true) count++;
            if (chk_output_convert_epc.IsChecked == true) count++;
            if (chk_output_send_keyevent.IsChecked == true) count++;
            if (chk_output_battery.IsChecked == true) count++;
            if (chk_output_backlight_timeout.IsChecked == true) count++;
            if (chk_output_backlight_level.IsChecked == true) count++;
            // Only the heater output box that belongs to the cached Model is counted.
            if (Model == DeviceModel.Device_RK95)
            {
                if (chk_output_cold_95.IsChecked == true) count++;
            }
            else if (Model == DeviceModel.Device_RK96)
            {
                if (chk_output_cold_96.IsChecked == true) count++;
            }
            if (chk_output_null_keyboard.IsChecked == true) count++;
            if (chk_output_save_mode.IsChecked == true) count++;
            if (chk_output_dimming_timeout.IsChecked == true) count++;
            if (chk_output_green_dot.IsChecked == true) count++;
            if (chk_output_auto_zoom.IsChecked == true) count++;
            if (chk_output_passcode.IsChecked == true) count++;
            if (chk_output_text_keyboard.IsChecked == true) count++;
            // The rotate-list box is counted only while tab3 is visible.
            if (tab3.Visibility == Visibility.Visible) if (chk_output_rotate_list.IsChecked == true) count++;
            return count;
        }
        public void ClearBarcodeState()
        {
            // Unchecks every output box, including both heater boxes and the rotate-list box.
            chk_output_rotate_list.IsChecked =
            chk_output_passcode.IsChecked =
            chk_output_auto_zoom.IsChecked =
            chk_output_green_dot.IsChecked =
            chk_output_text_keyboard.IsChecked =
            chk_output_dimming_timeout.IsChecked =
            chk_output_save_mode.IsChecked =
            chk_output_null_keyboard.IsChecked =
            chk_output_backlight_level.IsChecked =
            chk_output_backlight_timeout.IsChecked =
            chk_output_battery.IsChecked =
            chk_output_send_keyevent.IsChecked =
            chk_output_convert_epc.IsChecked =
            chk_output_doze.IsChecked =
            chk_output_sound.IsChecked =
            chk_output_blue_key.IsChecked =
            chk_output_input_method.IsChecked =
            chk_output_disable_keyevent.IsChecked =
            chk_output_lock.IsChecked =
            chk_output_cold_95.IsChecked =
            chk_output_cold_96.IsChecked = false;
        }

        /// <summary>
        /// Appends one group of barcode items to AdcB for each checked output box and returns the
        /// number of groups, not the number of items; the RK95 heater group adds up to sixteen
        /// items but counts as one. If adding an item throws, the error is logged and the count
        /// reached so far is returned.
        /// </summary>
        public int ProductPDF(ref ADCtoBarcode.ToBarcode AdcB)
        {
            int Counter = 0;
            try
            {
                // Each item pairs a key with the current value of the related setting control; for
                // the lock output that control is chk_statusbar.
                if (chk_output_lock.IsChecked == true) { AdcB.AddItem((int)BcImg.KEY, chk_statusbar.IsChecked == true); Counter++; }
                if (chk_output_disable_keyevent.IsChecked == true) { AdcB.AddItem((int)BcImg.DISABLE_KEYEVENT, chk_keyevent.IsChecked == true); Counter++; }
                if (chk_output_input_method.IsChecked == true) { AdcB.AddItem((int)BcImg.BLUETOOTH_KEY, chk_input_method.IsChecked == true); Counter++; }
                if (chk_output_blue_key.IsChecked == true) { AdcB.AddItem((int)BcImg.ALPHA_KEY, chk_bluekey.IsChecked == true); Counter++; }
                // A negative sound index, meaning nothing is selected, is sent as 0.
                if (chk_output_sound.IsChecked == true) { if (cbo_sound.SelectedIndex < 0) { AdcB.AddItem((int)BcImg.RINGTONE, 0); } else { AdcB.AddItem((int)BcImg.RINGTONE, cbo_sound.SelectedIndex); } Counter++; }     //0~8
                if (chk_output_doze.IsChecked == true) { AdcB.AddItem((int)BcImg.DOZE_MODE, chk_doze.IsChecked == true); Counter++; }
                if (chk_output_convert_epc.IsChecked == true) { AdcB.AddItem((int)BcImg.CONVERT_ASCII, chk_convert.IsChecked == true); Counter++; }
                if (chk_output_battery.IsChecked == true) { AdcB.AddItem((int)BcImg.BATTERY, chk_battery.IsChecked == true); Counter++; }
                if (chk_output_send_keyevent.IsChecked == true) { AdcB.AddItem((int)BcImg.SEND_KEYEVENT_RDP, chk_rdp.IsChecked == true); Counter++; }
                // Timeouts go through ConvertMinute, so the barcode carries the same value
                // SaveData would store; index 4 sends 30.
                if (chk_output_backlight_timeout.IsChecked == true) { int value = ConvertMinute(cbo_timeout.SelectedIndex); AdcB.AddItem((int)BcImg.TIMEOUT, value); Counter++; }
                if (chk_output_backlight_level.IsChecked == true) { AdcB.AddItem((int)BcImg.LEVEL, Convert.ToInt32(slider_level.Value)); Counter++; }
                if (chk_output_null_keyboard.IsChecked == true) { AdcB.AddItem((int)BcImg.KEYBOARD_TYPE, chk_null.IsChecked == true); Counter++; }
                if (chk_output_save_mode.IsChecked == true) { AdcB.AddItem((int)BcImg.SAVE_MODE, chk_save_mode.IsChecked == true); Counter++; }
                if (chk_output_dimming_timeout.IsChecked == true) { int value = ConvertMinute(cbo_dimming_timeout.SelectedIndex); AdcB.AddItem((int)BcImg.DIMMING_TIMEOUT, value); Counter++; }
                // The text-keyboard group is counted even when no entry is selected and no item
                // was added.
                if (chk_output_text_keyboard.IsChecked == true)
                {
                    if (cbo_alpha_time.SelectedItem is ComboBoxIntegerItem selectedItem)
                    {
                        AdcB.AddItem((int)BcImg.ALPHA_TIME, selectedItem.Value);
                    }
                    Counter++;
                }
                if (chk_output_green_dot.IsChecked == true) { AdcB.AddItem((int)BcImg.RECORDING_INDICATOR, chk_green_dot.IsChecked == true); Counter++; }
                if (chk_output_auto_zoom.IsChecked == true) { AdcB.AddItem((int)BcImg.CAMERA_AUTO_ZOOM, chk_auto_zoom.IsChecked == true); Counter++; }
                if (chk_output_cold_95.IsChecked == true)
                {
                    AdcB.AddItem((int)ColdChainController.RK95_Heater, chk_enable_cold.IsChecked == true);
                    // The mode is sent as an EnMode value chosen by dropdown position; no mode
                    // item is added for an index outside 0–2.
                    switch (cbo_switch_mode.SelectedIndex)
                    {
                        case 0:
                            AdcB.AddItem((int)ColdChainController.RK95_Mode, (int)EnMode.AUTO);
                            break;
                        case 1:
                            AdcB.AddItem((int)ColdChainController.RK95_Mode, (int)EnMode.STANDARD);
                            break;
                        case 2:
                            AdcB.AddItem((int)ColdChainController.RK95_Mode, (int)EnMode.MANUAL);
                            break;
                    }
                    AdcB.AddItem((int)ColdChainController.RK95_AP_Enable_Preheat, chk_auto_preheat.IsChecked == true);
                    AdcB.AddItem((int)ColdChainController.RK95_AP_Defrost_Sensitivity, cbo_sensitivity.SelectedIndex);
                    AdcB.AddItem((int)ColdChainController.RK95_AP_Enable_Pretreatment_Window, chk_window_defrost.IsChecked == true);
                    AdcB.AddItem((int)ColdChainController.RK95_AP_Duration_Windows_In_Sec, Convert.ToInt32(slider_window.Value));
                    AdcB.AddItem((int)ColdChainController.RK95_AP_Enable_Pretreatment_LCM, chk_lcm_defrost.IsChecked == true);
                    AdcB.AddItem((int)ColdChainController.RK95_AP_Duration_LCM_In_Sec, Convert.ToInt32(slider_lcm.Value));
                    AdcB.AddItem((int)ColdChainController.RK95_SP_Enable_LCM, chk_display.IsChecked == true);
                    AdcB.AddItem((int)ColdChainController.RK95_SP_Enable_Scan_Window, chk_scan_window.IsChecked == true);
                    if (cbo_display_enable.SelectedItem is ComboBoxIntegerItem dpenbl)
                    {
                        AdcB.AddItem((int)ColdChainController.RK95_SP_Enable_LCM_Temperature, dpenbl.Value);
                    }
                    if (cbo_display_disable.SelectedItem is ComboBoxIntegerItem dpdischl)
                    {
                        AdcB.AddItem((int)ColdChainController.RK95_SP_Disable_LCM_Temperature, dpdischl.Value);
                    }
                    if (cbo_scan_enable.SelectedItem is ComboBoxIntegerItem scnenbl)
                    {
                        AdcB.AddItem((int)ColdChainController.RK95_SP_Enable_Scan_Window_Temperature, scnenbl.Value);
                    }
                    if (cbo_scan_disable.SelectedItem is ComboBoxIntegerItem scndischl)
                    {
                        AdcB.AddItem((int)ColdChainController.RK95_SP_Disable_Scan_Window_Temperature, scndischl.Value);
                    }
                    AdcB.AddItem((int)ColdChainController.RK95_MP_Enable_LCM, chk_display_manual.IsChecked == true);
                    AdcB.AddItem((int)ColdChainController.RK95_MP_Enable_Scan_Window, chk_scan_window_manual.IsChecked == true);
                    Counter++;
                }
                if (chk_output_cold_96.IsChecked == true)
                {
                    AdcB.AddItem((int)MultiHeater.MASTER_SWITCH, chk_enable.IsChecked == true);
                    // The master switch and profile count are written first, then eighteen items
                    // per profile keyed PROFILE_KEY + offset + index, with one offset per field
                    // running from 0x000 to 0x1100 in steps of 0x100.
                    int ProfileCounter = Profile_List.Items.Count;       //寫入Profile個數
                    AdcB.AddItem((int)MultiHeater.PROFILE_COUNTER, ProfileCounter);
                    for (int i = 0; i < ProfileCounter; i++)
                    {
                        HeaterProfile Session = (HeaterProfile)Profile_List.Items[i];
                        // For profile index 1, the name goes to PROFILE_KEY + 0x001 and Threshold
                        // to PROFILE_KEY + 0x801. Fields never share a key as long as there are
                        // fewer than 256 profiles.
                        AdcB.AddItem(PROFILE_KEY + 0x000 + i, Session.ProfileName);
                        AdcB.AddItem(PROFILE_KEY + 0x100 + i, Session.IsActive);
                        AdcB.AddItem(PROFILE_KEY + 0x200 + i, Session.HeatingMode);
                        AdcB.AddItem(PROFILE_KEY + 0x300 + i, Session.HeatingState);
                        AdcB.AddItem(PROFILE_KEY + 0x800 + i, Session.Threshold);
                        AdcB.AddItem(PROFILE_KEY + 0x400 + i, Session.LowBattery);
                        AdcB.AddItem(PROFILE_KEY + 0x500 + i, Session.PowerOnTime);
                        AdcB.AddItem(PROFILE_KEY + 0x600 + i, Session.Blanking);
                        AdcB.AddItem(PROFILE_KEY + 0x700 + i, Session.ChillTime);
                        AdcB.AddItem(PROFILE_KEY + 0x900 + i, Session.Preemptive.Heating);
                        AdcB.AddItem(PROFILE_KEY + 0xA00 + i, Session.Preemptive.DutyCycle);
                        AdcB.AddItem(PROFILE_KEY + 0xB00 + i, Session.Preemptive.DelayTime);
                        AdcB.AddItem(PROFILE_KEY + 0xC00 + i, Session.Temperature.Enable);
                        AdcB.AddItem(PROFILE_KEY + 0xD00 + i, Session.Temperature.Disable);
                        AdcB.AddItem(PROFILE_KEY + 0xE00 + i, Session.Monitor.Fast);
                        AdcB.AddItem(PROFILE_KEY + 0xF00 + i, Session.Monitor.Slow);
                        AdcB.AddItem(PROFILE_KEY + 0x1000 + i, Session.Duration.Heater);
                        AdcB.AddItem(PROFILE_KEY + 0x1100 + i, Session.Duration.Scanner);
                    }
                    Counter++;
                }
                // The rotation degree and the joined package list are built the same way as in
                // SaveData, so index 2 sends 180 and two selected apps send "a, b".
                if (chk_output_rotate_list.IsChecked == true)
                {
                    AdcB.AddItem((int)BcImg.LANDOSCAPE_DEGREE, cbo_degree.SelectedIndex * 90);
                    String app = string.Empty;
                    foreach (ProgramInfo info in App_List)
                    {
                        if (info.Generator)
                        {
                            app += info.sz_packageName + ", ";
                        }
                    }
                    if (!string.IsNullOrEmpty(app))
                        app = app.Substring(0, app.Length - 2);
                    AdcB.AddItem((int)BcImg.MULTIPLE_LANDOSCAPE_APP, app);
                    Counter++;
                }
            }
            catch (Exception e)
            {
                LoggerManager.Print(e);
            }
            // The log line is written only when at least one group was produced.
            if (Counter != 0)
            {
                Log.Information(string.Format("EnterpriseSettingPage <barcode = {0}>", Counter));
            }
            return Counter;
        }


        /// <summary>
        ///completed : 變更顯示元件
        /// </summary>
        private void Cbo_switch_mode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ComboBox comboBox)
            {
                // Shows the settings grid for the chosen heater mode: Auto uses grid_type1,
                // Standard grid_type2 and Manual grid_type3. The same positions are used by
                // PreCheck and SaveRK95ColdChain.
                switch (comboBox.SelectedIndex)
                {
                    case 0:     //Auto
                        grid_type1.Visibility = Visibility.Visible;
                        grid_type2.Visibility = Visibility.Collapsed;
                        grid_type3.Visibility = Visibility.Collapsed;
                        break;
                    case 1:     //Standard
                        grid_type1.Visibility = Visibility.Collapsed;
                        grid_type2.Visibility = Visibility.Visible;
                        grid_type3.Visibility = Visibility.Collapsed;
                        break;
                    case 2:     //Manual
                        grid_type1.Visibility = Visibility.Collapsed;
                        grid_type2.Visibility = Visibility.Collapsed;
                        grid_type3.Visibility = Visibility.Visible;
                        break;
                }
            }
        }

        private void Slider_level_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                // Keeps the backlight label in step with the slider, e.g. "(3)".
                lbl_level.Content = "(" + Convert.ToString(slider.Value) + ")";
            }
        }

        private void Chk_enable_cold_Checked(object sender, RoutedEventArgs e)
        {
            // The heater enable box gates the mode selector and all three mode grids; the
            // Unchecked handler disables the same four controls.
            cbo_switch_mode.IsEnabled = grid_type1.IsEnabled = grid_type2.IsEnabled = grid_type3.IsEnabled = true;
        }

        private void Chk_enable_cold_Unchecked(object sender, RoutedEventArgs e)
        {
            cbo_switch_mode.IsEnabled = grid_type1.IsEnabled = grid_type2.IsEnabled = grid_type3.IsEnabled = false;
        }

        private void Tab3_GotFocus(object sender, RoutedEventArgs e)
        {
            // In WorkMode 1 the rotate-list output box is shown whenever the visible rotation tab
            // gets focus.
            if (tab3.Visibility == Visibility.Visible && Settings.Default.WorkMode == 1)
            {
                chk_output_rotate_list.Visibility = Visibility.Visible;
            }
        }

        private void Chk_output_Checked(object sender, RoutedEventArgs e)
        {
            // Notifies subscribers that an output box was checked, passing add true and the fixed
            // id 9. The Unchecked handler sends false with the same id, so listeners can keep a
            // running count.
            if (CountEventPost != null)
            {
                CountEventPost?.Invoke(true, 9);
            }
        }

        private void Chk_output_Unchecked(object sender, RoutedEventArgs e)
        {
            if (CountEventPost != null)
            {
                CountEventPost?.Invoke(false, 9);
            }
        }
        #endregion

        #region RK96
        //New
        private async void Btn_new_Click(object sender, RoutedEventArgs e)
        {
            //檢查數量是否達到上限
            if (Profile_List.Items.Count >= MAX_ITEM)
            {
                // New profiles are refused once the list holds MAX_ITEM (5) entries.
                DialogAgent.ShowErrorMessage((String)Application.Current.FindResource("MSG_TE_SessionLimit"), HostIdentifier);
                return;
            }
            //建立新的session
            ADCDialogModel viewModel = new ADCDialogModel
            {
                Title = (String)Application.Current.FindResource("STR_NewProfile"),
                Message = (String)Application.Current.FindResource("STR_CopySummary")
            };
            // The name comes from the text dialog, and the profile is added only when the dialog
            // returns true; all other fields keep their HeaterProfile defaults.
            if (await MaterialDesignThemes.Wpf.DialogHost.Show(new TextInputDialog(viewModel), HostIdentifier) is bool cb && cb == true)
            {
                HeaterProfile Session = new HeaterProfile();
                Session.ProfileName = viewModel.Text;
                Profile_List.Items.Add(Session);
            }
            Profile_List.Focus();
        }
        //Edit
        private void Btn_edit_Click(object sender, RoutedEventArgs e)
        {
            // Edits the selected profile in a modal HeaterEditWindow; with no selection nothing
            // happens.
            HeaterProfile TempSession = (HeaterProfile)Profile_List.SelectedItem;
            if (TempSession != null)
            {
                HeaterEditWindow OptionUI = new HeaterEditWindow();
                OptionUI.CurrentSettings = TempSession;
                if (OptionUI.ShowDialog() == true)
                {
                    int Index = Profile_List.SelectedIndex;
                    // On OK the entry at the same position is removed and the window's
                    // CurrentSettings is inserted there, so the list shows the edited profile in
                    // place.
                    Profile_List.Items.RemoveAt(Index);
                    Profile_List.Items.Insert(Index, OptionUI.CurrentSettings);
                }
            }
        }
        //Copy
        private async void Btn_copy_Click(object sender, RoutedEventArgs e)
        {
            // Copy shares the MAX_ITEM limit with New.
            if (Profile_List.Items.Count >= MAX_ITEM)
            {
                DialogAgent.ShowErrorMessage((String)Application.Current.FindResource("MSG_TE_SessionLimit"), HostIdentifier);
                return;
            }

            ADCDialogModel viewModel = new ADCDialogModel
            {
                Title = (String)Application.Current.FindResource("STR_CopyProfile"),
                Message = (String)Application.Current.FindResource("STR_CopySummary")
            };
            if (await MaterialDesignThemes.Wpf.DialogHost.Show(new TextInputDialog(viewModel), HostIdentifier) is bool cb && cb == true)
            {
                // The selected profile is read only after the dialog closes; with no selection,
                // the entered name is discarded and nothing is added.
                HeaterProfile OldSession = (HeaterProfile)Profile_List.SelectedItem;
                if (OldSession != null)
                {
                    HeaterProfile NewSession = OldSession.Clone();
                    NewSession.ProfileName = viewModel.Text;
                    // The copy always starts inactive, whatever the state of its source.
                    NewSession.IsActive = false;
                    Profile_List.Items.Add(NewSession);
                }
            }
            Profile_List.Focus();

        }
        //Delete
        private async void Btn_delete_Click(object sender, RoutedEventArgs e)
        {
            HeaterProfile TempSession = (HeaterProfile)Profile_List.SelectedItem;
            if (TempSession == null) return;
            // The active profile cannot be deleted; an error message is shown instead.
            if (TempSession.IsActive == true)
            {
                DialogAgent.ShowErrorMessage((String)Application.Current.FindResource("MSG_TE_DeleteWarring"), HostIdentifier);
                return;
            }
            ADCDialogModel viewModel1 = new ADCDialogModel
            {
                Title = (String)Application.Current.FindResource("STR_Delete"),
                Message = (String)Application.Current.FindResource("STR_DeleteSummary")
            };
            if (await MaterialDesignThemes.Wpf.DialogHost.Show(new ConfirmDialog(viewModel1), HostIdentifier) is bool cb && cb == true)
            {
                int Index = Profile_List.SelectedIndex;
                Profile_List.Items.Remove(TempSession);
                // After removal the same position is reselected if it still exists, otherwise the
                // new last entry. Deleting index 2 of three leaves two items and selects index 1;
                // deleting index 0 of three selects the new index 0.
                if (Index <= (Profile_List.Items.Count - 1))
                {
                    Profile_List.SelectedIndex = Index;
                }
                else if (Index > (Profile_List.Items.Count - 1))
                {
                    Profile_List.SelectedIndex = (Profile_List.Items.Count - 1);
                }
                else
                {
                    Profile_List.SelectedIndex = 0;
                }
            }
            Profile_List.Focus();
        }
        /// <summary>
        /// MouseDoubleClick event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Profile_List_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-clicking a row opens the same editor as the Edit button.
            Btn_edit_Click(this, new RoutedEventArgs());
        }

        /// <summary>
        /// SelectionChanged event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Profile_List_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ListBox row)
            {
                // Any selection at index 0 or above enables Edit; clearing the selection leaves
                // the button as it was.
                if (row.SelectedIndex > -1)
                {
                    if (row.SelectedIndex == 0)
                    {
                        btn_edit.IsEnabled = true;
                    }
                    else
                    {
                        btn_edit.IsEnabled = true;
                    }
                }
            }
        }

        private void Chk_enable_Checked(object sender, RoutedEventArgs e)
        {
            // Turning the master switch on re-enables the profile list and the Edit button.
            Profile_List.IsEnabled = true;
            if (Profile_List.SelectedIndex == 0)
            {
                btn_edit.IsEnabled = true;
            }
            else
            {
                btn_edit.IsEnabled = true;
            }
        }

        private void Chk_enable_Unchecked(object sender, RoutedEventArgs e)
        {
            // Turning the master switch off disables the list, which also stops double-click
            // editing, and disables the Edit button.
            Profile_List.IsEnabled = btn_edit.IsEnabled = false;
        }
        #endregion
    }
}
