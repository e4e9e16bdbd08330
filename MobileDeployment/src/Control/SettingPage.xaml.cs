/*
 * Backs a WPF page that shows one device's system settings, lets the user edit them, and turns
 * them into a saved settings object or into barcode items. On load, and whenever SyncDeviceData or
 * ResetData supplies a SystemSetting, SetControlValue hands the object to one Update* method per
 * section. Each of these picks item sources, slider ranges and hidden rows from the shared Model
 * and SDK fields. SaveData runs the matching Save* methods to write the controls back. PreCheck
 * returns an error code for the first bad wallpaper, PIN/password or NTP entry, and ProductPDF
 * exports only the values whose output checkboxes are ticked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Newtonsoft.Json;
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using System.Text.RegularExpressions;

namespace MobileDeployment.Control
{
    public partial class SettingPage : UserControl
    {
        #region enum structure

        /// <summary>
        /// Device model, read from the global helper in UserControl_Loaded and again in
        /// SetBarcodeMode. Almost every Update*, Save* and barcode branch switches on it, so it has
        /// to be set before any of them runs; until then it holds the enum's default value.
        /// </summary>
        DeviceModel Model;

        /// <summary>
        /// SDK level of the project, read once in UserControl_Loaded. Together with Model it
        /// chooses list sources, slider limits, visible sound streams and the time zone control;
        /// for example, levels 10 to 16 get the two-entry lock list.
        /// </summary>
        int SDK;

        /// <summary>
        /// Shared helper instance from getInstance. It supplies the stored SystemSetting, file and
        /// folder locations, the launcher list and the barcode file list that ProductPDF appends
        /// to.
        /// </summary>
        MobileDeployment.Helper.Inner.Global MDSHelper = global::MobileDeployment.Helper.Inner.Global.getInstance();

        public delegate void PostCountHandler(bool add, int id);

        /// <summary>
        /// Raised by Chk_output_Checked with true and by Chk_output_Unchecked with false, always
        /// with the fixed id 5, so a subscriber receives one call per tick or untick of an output
        /// checkbox.
        /// </summary>
        public event PostCountHandler CountEventPost;

        #endregion

        #region StackPanel

        /// <summary>
        /// Date/time sync choices for RS30, RS31_C/D, RS50, RS51 and Hera51. Value is what is
        /// stored in SyncType and exported; Value 2 is the entry that enables the date and time
        /// pickers and makes SaveTimeDate store a manual SyncValue.
        /// </summary>
        ComboBoxIntegerItem[] SyncChoice = new ComboBoxIntegerItem[] {
            new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_UseNetwork"), Value = 0 }
            , new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_UseGPS"), Value = 1 }
            , new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_Off"), Value = 2 }
        };
        /// <summary>
        /// Sync choices without the GPS entry, used by every other listed model. Lookups match
        /// Value, not position, so a stored SyncType of 2 selects index 1 here, and a stored 1
        /// finds no entry and falls back to index 0.
        /// </summary>
        ComboBoxIntegerItem[] SyncChoice2 = new ComboBoxIntegerItem[] {
            new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_UseNetwork"), Value = 0 }
            , new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_Off"), Value = 2 }
        };

        
        /// <summary>
        /// Lock-screen notification choices for SDK below 10. Each Value equals its position, which
        /// is why UpdateNotification and SaveNotification can use SelectedIndex while ProductPDF
        /// exports item.Value and both produce the same number.
        /// </summary>
        ComboBoxIntegerItem[] NotificationChoice1 = new ComboBoxIntegerItem[] {
            new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_LockScreenItem1"), Value = 0 }
            , new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_LockScreenItem2"), Value = 1 }
        };
        /// <summary>
        /// Lock-screen notification choices for SDK 10 and above. As in NotificationChoice1, the
        /// Values 0, 1 and 2 equal their positions.
        /// </summary>
        ComboBoxIntegerItem[] NotificationChoice2 = new ComboBoxIntegerItem[] {
            new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_LockScreenItem3"), Value = 0 }
            , new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_LockScreenItem4"), Value = 1 }
            , new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_LockScreenItem5"), Value = 2 }
        };
        /// <summary>
        /// Screen-lock choices that include PIN and password. The Values skip 2, so positions 2 and
        /// 3 hold Values 3 and 4. PreCheck, the password handlers and UpdateSecutityControl work on
        /// those positions, and ProductPDF converts index 2 to 3 and index 3 to 4.
        /// </summary>
        ComboBoxIntegerItem[] LockChoice1 = new ComboBoxIntegerItem[] {
            new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_None"), Value = 0 }
            , new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_Swipe"), Value = 1 }
            , new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_PIN"), Value = 3 }
            , new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_Password"), Value = 4 }
        };
        /// <summary>
        /// Screen-lock choices with only None and Swipe, used for SDK 10 to 16. With this source
        /// the selected index can only be 0 or 1, so the PIN/password rows, reminders and PreCheck
        /// rules never apply.
        /// </summary>
        ComboBoxIntegerItem[] LockChoice2 = new ComboBoxIntegerItem[] {
            new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_None"), Value = 0 }
            , new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_Swipe"), Value = 1 }
        };
        /// <summary>
        /// Touch-mode choices without the glove entry. Values are the stored TouchMode numbers (1
        /// and 3), not positions.
        /// </summary>
        ComboBoxIntegerItem[] TouchChoice1 = new ComboBoxIntegerItem[] {
            new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_Normal"), Value = 1 }
            , new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_WetFinger"), Value = 3 }
        };
        /// <summary>
        /// Touch-mode choices with the glove entry, assigned by UpdateDisplay for RS36, RK26, RS38
        /// and RK96. Entries are found by Value, so a stored TouchMode of 2 selects index 1 and a
        /// stored 3 selects index 2.
        /// </summary>
        ComboBoxIntegerItem[] TouchChoice2 = new ComboBoxIntegerItem[] {
            new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_Normal"), Value = 1 }
            , new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_Glove"), Value = 2 }
            , new ComboBoxIntegerItem{ Text = (string)Application.Current.FindResource("STR_WetFinger"), Value = 3 }
        };

        /// <summary>
        /// One entry of the language list read from the model's support JSON file. UpdateLanguage
        /// matches Locale against SystemSetting.LocaleID, and SaveLanguage and ProductPDF write
        /// Locale back out.
        /// </summary>
        public class ClLanguage
        {
            public string DisplayName { get; set; }
            public string Locale { get; set; }
        }
        /// <summary>
        /// Named list type, so the whole language file can be deserialized with one Type argument
        /// to JSONSerializerHelper.OnlyDeserialize.
        /// </summary>
        public class ClLanguageList : List<ClLanguage> { }
        #endregion

        /// <summary>
        /// Current state of the rotate checkbox. The cast assumes the box holds true or false; a
        /// null IsChecked would throw InvalidOperationException.
        /// </summary>
        public bool AutoRotate
        {
            get { return (bool)chk_rotate.IsChecked; }
        }

        #region setting init

        /// <summary>
        /// Notify slider value saved by AssignIcon when the ring level drops below zero on an
        /// interlocked model, so it can be put back when the ring level rises again. -1 means
        /// nothing is saved.
        /// </summary>
        int PreviousValue = -1;
        /// <summary>
        /// Set by UpdateSecurity. It is true only for SDK levels outside 8 to 16, the case where
        /// the unknown-sources checkbox is loaded. UpdateSecutityControl reads it to show or
        /// collapse security grid row 5.
        /// </summary>
        bool ShowUnknownSources;
        /// <summary>
        /// Battery-protection value as loaded. SaveData compares the edited combo against it and
        /// returns true when they differ.
        /// </summary>
        bool BatteryModeStatus;
        /// <summary>
        /// Set true by UpdateDisplay for the models that get a touch-mode list (RS36, RK26, RS38,
        /// RK96). It guards both the touch-mode lookup and the touch values written by SaveDisplay.
        /// </summary>
        bool TouchModeStatus;
        /// <summary>
        /// NTP interval combo index as loaded, or -1 when the model has no interval setting.
        /// SaveTimeDate reports a change when the current index differs from it, and SetLinkVisible
        /// shows link icons 8 and 9 only when it is above 0.
        /// </summary>
        int NTP_UpdateStatus;
        /// <summary>
        /// Wallpaper path on the PC side. No control holds it; only UpdateDisplay and the wallpaper
        /// picker dialog change it. SaveDisplay saves it and ProductPDF exports it next to the
        /// device path.
        /// </summary>
        string PC_Path = string.Empty;

        /// <summary>
        /// Creates the XAML controls before the ExpanderOption data context is attached to Client.
        /// No values are filled here; that is done in UserControl_Loaded.
        /// </summary>
        public SettingPage()
        {
            InitializeComponent();
            Client.DataContext = new ExpanderOption();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again if the control is added to a visual tree a second time, and
            // each run repeats the initial fill. Any exception, such as an unreadable SyncValue
            // date, is logged and leaves the page partly filled.
            try
            {
                // Uses the same index 12 that SyncDeviceData passes to GetFilename. If no stored
                // setting exists, nothing is filled and Model and SDK keep their previous values.
                SystemSetting Settings = MDSHelper.GetApplicationData(12) as SystemSetting;
               
                if (Settings != null)
                {
                    // Model and SDK have to be read before LoadTimeZone and SetControlValue,
                    // because both branch on them. initial is true, so language, launcher and
                    // choice lists are built on this pass.
                    SDK = MDSHelper.GetProjectInfo(ProjectInfo.SDK_Level);
                    Model = MDSHelper.GetModelID();
                    LoadTimeZone();
                    SetControlValue(Settings, true);
                   

                    // WorkMode 1 unticks every barcode output checkbox once the values are loaded.
                    if (Properties.Settings.Default.WorkMode == 1)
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
        /// Chooses how the time zone is entered. When EVVETIATimeZone.CheckCondition(SDK) is false,
        /// a combo of supported zones is shown; otherwise a text box plus a button that opens
        /// TimeZoneWindow. UpdateTimeDate, SaveTimeDate and ProductPDF test the same condition, so
        /// each reads whichever control is visible.
        /// </summary>
        private void LoadTimeZone()
        {
            if (!EVVETIATimeZone.CheckCondition(SDK))
            {
                cbo_timezone.Visibility = Visibility.Visible;
                txt_timezone.Visibility = btn_timezone.Visibility = Visibility.Collapsed;
                cbo_timezone.ItemsSource = EVVETIATimeZone.GetSupportList();
                // The sort is added to the default collection view, which Items also exposes.
                // SelectedIndex and the Items lookup in UpdateTimeDate therefore follow the
                // alphabetical order by Text, not the order of the supported list.
                CollectionViewSource.GetDefaultView(cbo_timezone.ItemsSource).SortDescriptions.Add(new System.ComponentModel.SortDescription("Text", System.ComponentModel.ListSortDirection.Ascending));
                // Placeholder selection; UpdateTimeDate then selects the stored zone if it is in
                // the list.
                cbo_timezone.SelectedIndex = 0;
            }
            else
            {
                cbo_timezone.Visibility = Visibility.Collapsed;
                txt_timezone.Visibility = btn_timezone.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Spreads one SystemSetting over the page, one section at a time. With initial true it
        /// also builds item sources (languages, launchers, sync and notification lists) and
        /// per-model ranges. With false it only reselects values in lists that already exist, which
        /// is how SyncDeviceData and ResetData reuse it. Lock, touch and sound setup run on every
        /// call either way.
        /// </summary>
        private void SetControlValue(SystemSetting Settings, bool initial)
        {
            UpdateLanguage(Settings, initial);
            UpdateDisplay(Settings.Display, initial);
            UpdateTimeDate(Settings.DataTimeSetting, initial);
            UpdateLocation(Settings.Location);
            UpdateSecurity(Settings.Security);
            UpdateBattery(Settings);
            UpdateNotification(Settings.Notification, initial);
            UpdateSound(Settings.Sound);
            UpdateGesture(Settings.QuicklyOpenCamera);
        }

        /// <summary>
        /// Loads a SystemSetting JSON from the given folder, using the file name from
        /// GetFilename(12), and pushes it onto the page. If deserialization gives null, it returns
        /// SYSTEM_SETTINGS_NOT_FOUND before any control is touched.
        /// </summary>
        public MDSErr SyncDeviceData(string path)
        {
            string source = System.IO.Path.Combine(path, MDSHelper.GetFilename(12));
            SystemSetting data = (SystemSetting)JSONSerializerHelper.OnlyDeserialize(typeof(SystemSetting), source);

            if (data == null)
            {
                return MDSErr.SYSTEM_SETTINGS_NOT_FOUND;
            }

            // Dispatcher.Invoke runs the update on the UI thread and blocks until it finishes, so
            // a caller on a worker thread sees the page already updated when this returns. An
            // exception inside is logged and NONE is still returned.
            this.Dispatcher.Invoke(new Action(() =>
            {
                try
                {
                    if (data != null)
                    {
                        // initial is false, so the current language, launcher and choice lists
                        // stay and only selections and values change.
                        SetControlValue(data, false);
                        Serilog.Log.Information("SettingPage update ok");
                    }
                }
                catch (Exception ex)
                {
                    LoggerManager.Print(ex);
                }
            }));

            return MDSErr.NONE;
        }

        #region internal control
        /// <summary>
        /// Fills the language section. On the initial pass the combo is loaded from a per-model
        /// support file in the Initial folder: RS30 and RS20 each have their own, and every other
        /// model uses support_a7.json. Then the stored LocaleID is looked up, and the spelling and
        /// virtual-keyboard flags are copied.
        /// </summary>
        private void UpdateLanguage(SystemSetting Settings, bool initial)
        {
            if (initial)
            {
                cbo_language.Items.Clear();
                var path1 = MDSHelper.GetFolderLocation((int)ApplicationFolder.Initial, false);
                string support;

                switch (Model)
                {
                    case DeviceModel.Device_RS30:
                        support = System.IO.Path.Combine(path1, "support_a6.json");
                        break;
                    case DeviceModel.Device_RS20:
                        support = System.IO.Path.Combine(path1, "support_a16.json");
                        break;
                    default:
                        support = System.IO.Path.Combine(path1, "support_a7.json");
                        break;
                }
                ClLanguageList language1 = (ClLanguageList)(JSONSerializerHelper.OnlyDeserialize(typeof(ClLanguageList), support));
                cbo_language.ItemsSource = language1;
            }

            // string.Compare returns 0 only for an exact, case-sensitive match. If LocaleID
            // matches the third entry's Locale, index 2 is selected; no match gives -1, and the
            // first language is shown instead.
            int index1 = System.Linq.Enumerable.ToList(cbo_language.Items.Cast<ClLanguage>()).FindIndex(item => string.Compare(item.Locale, Settings.LocaleID) == 0);
            cbo_language.SelectedIndex = (index1 >= 0) ? index1 : 0;

            chk_spell.IsChecked = Settings.SpellCheckerEnable;

            // RS20 collapses the virtual-keyboard row instead of loading the value. The checkbox
            // keeps its current state, and SaveLanguage still writes it.
            if (Model == DeviceModel.Device_RS20)
            {
                item_virtual_kbd.Height = new GridLength(0);
            }
            else
            {
                chk_virtual.IsChecked = Settings.VirtualKeyboardEnable;
            }
        }

        /// <summary>
        /// Fills the display section. The initial pass loads the launcher list and sets per-model
        /// font and display-size maxima and the brightness floor (30 for RS30, 10 for the other
        /// listed models); unlisted models keep the sliders' existing ranges. Every pass then
        /// reselects the home launcher, copies wallpaper, brightness, sleep and rotate values, and
        /// sets up touch mode.
        /// </summary>
        private void UpdateDisplay(SystemDisplay Display, bool initial)
        {
            if (initial)
            {
                var list = MDSHelper.GetLauncherList();
                // A null launcher list leaves the combo's current items in place. The lookup below
                // then falls back to index 0 if the stored launcher is not among them.
                if (list != null)
                {
                    cbo_home.Items.Clear();
                    foreach (ApplicationInfo item in list)
                    {
                        cbo_home.Items.Add(item);
                    }
                }

                switch (Model)
                {
                    case DeviceModel.Device_RS30:
                        SetDisplaySize(2, Display.DisplaySize);
                        SetFontSize(3, Display.FontDensity);
                        slider_brightness.Minimum = 30;
                        break;
                    case DeviceModel.Device_RK25:
                        SetFontSize(3, Display.FontDensity);
                        SetDisplaySize(1, Display.DisplaySize);
                        slider_brightness.Minimum = 10;
                        break;
                    case DeviceModel.Device_RK26:
                        // RK26 at SDK 14 allows font steps up to 6 instead of 3. SetFontSize
                        // clamps the stored FontDensity to whichever maximum applies.
                        if (SDK == 14)
                        {
                            SetFontSize(6, Display.FontDensity);
                        }
                        else
                        {
                            SetFontSize(3, Display.FontDensity);
                        }
                        SetDisplaySize(1, Display.DisplaySize);
                        slider_brightness.Minimum = 10;
                        break;
                    case DeviceModel.Device_RS36:
                        if (SDK == 14)
                        {
                            SetFontSize(6, Display.FontDensity);
                        }
                        else
                        {
                            SetFontSize(3, Display.FontDensity);
                        }
                        SetDisplaySize(2, Display.DisplaySize);
                        slider_brightness.Minimum = 10;
                        break;
                    case DeviceModel.Device_RS31_C:
                    case DeviceModel.Device_RS31_D:
                    case DeviceModel.Device_RS35:
                    case DeviceModel.Device_RS50:
                    case DeviceModel.Device_9700A:
                    case DeviceModel.Device_RS51:
                    case DeviceModel.Device_Hera51:
                    case DeviceModel.Device_RS38:
                    case DeviceModel.Device_RS20:
                    case DeviceModel.Device_Common:
                        SetFontSize(3, Display.FontDensity);
                        SetDisplaySize(2, Display.DisplaySize);
                        slider_brightness.Minimum = 10;
                        break;
                    case DeviceModel.Device_RK96:
                        SetFontSize(6, Display.FontDensity);
                        SetDisplaySize(1, Display.DisplaySize);
                        slider_brightness.Minimum = 10;
                        break;
                    case DeviceModel.Device_RK95:
                        // RK95 has three font ranges: up to 6 at SDK 14, up to 2 at SDK 12, and up
                        // to 3 otherwise.
                        if (SDK == 14)
                        {
                            SetFontSize(6, Display.FontDensity);
                        }
                        else if(SDK == 12)
                        {
                            SetFontSize(2, Display.FontDensity);
                        }
                        else
                        {
                            SetFontSize(3, Display.FontDensity);
                        }
                        SetDisplaySize(1, Display.DisplaySize);
                        slider_brightness.Minimum = 10;
                        break;
                }
            }

            // The home launcher is matched by exact package name. No match, for example when the
            // stored launcher is not installed, selects the first launcher.
            int index2 = System.Linq.Enumerable.ToList(cbo_home.Items.Cast<ApplicationInfo>()).FindIndex(item => string.Compare(item.PackageName, Display.HomeLauncher) == 0);
            cbo_home.SelectedIndex = (index2 >= 0) ? index2 : 0;

            // The checkbox shows the opposite of UpdateWallpaper: ticked means the wallpaper stays
            // unchanged. The same state disables the wallpaper controls, is inverted back in
            // SaveDisplay, and decides what PreCheck and ProductPDF do.
            chk_wallpaper.IsChecked = !Display.UpdateWallpaper;
            PC_Path = Display.PCWallpaperPath;
            txt_wallpaper.Text = Display.DeviceWallpaperPath;
            slider_brightness.Value = Display.BrightnessLevel;
            chk_adaptive.IsChecked = Display.AdaptiveBrightness;

            // Maps the stored sleep value to a combo position; SaveDisplay and ProductPDF use the
            // same table in reverse. For example, 300 selects index 5. Any value not in the table,
            // such as 45, falls back to index 0 and is saved back as 0.
            switch (Display.Sleep)
            {
                case 0: cbo_sleep.SelectedIndex = 0; break;
                case 15: cbo_sleep.SelectedIndex = 1; break;
                case 30: cbo_sleep.SelectedIndex = 2; break;
                case 60: cbo_sleep.SelectedIndex = 3; break;
                case 120: cbo_sleep.SelectedIndex = 4; break;
                case 300: cbo_sleep.SelectedIndex = 5; break;
                case 600: cbo_sleep.SelectedIndex = 6; break;
                case 1800: cbo_sleep.SelectedIndex = 7; break;
                default: cbo_sleep.SelectedIndex = 0; break;
            }

            chk_rotate.IsChecked = Display.AutoRotate;

            // RS36, RK26 and RS38 get the glove-capable touch list and hide the protector row.
            // RK96 gets the same list and shows the protector. Every other model hides both rows
            // and leaves TouchModeStatus as it was.
            switch (Model)
            {
                case DeviceModel.Device_RS36:
                case DeviceModel.Device_RK26:
                case DeviceModel.Device_RS38:
                    cbo_touch_mode.ItemsSource = TouchChoice2;
                    TouchModeStatus = true;
                    item_protector.Height = new GridLength(0);
                    break;
                case DeviceModel.Device_RK96:
                    cbo_touch_mode.ItemsSource = TouchChoice2;
                    TouchModeStatus = true;
                    chk_protector.IsChecked = Display.TouchProtector;
                    break;
                default:
                    System.Windows.Controls.RowDefinition row1 = item_touch;
                    System.Windows.Controls.RowDefinition row2 = item_protector;

                    row1.Height = new GridLength(0);
                    row2.Height = new GridLength(0);
                    break;
            }

            if (TouchModeStatus)
            {
                // Looked up by Value: a stored TouchMode of 3 in TouchChoice2 selects index 2. An
                // unmatched value selects the first entry.
                int index3 = System.Linq.Enumerable.ToList(cbo_touch_mode.Items.Cast<ComboBoxIntegerItem>()).FindIndex(item => item.Value == Display.TouchMode);
                cbo_touch_mode.SelectedIndex = (index3 >= 0) ? index3 : 0;
            }

        }

        /// <summary>
        /// Sets the font slider's maximum and clamps the stored density to it from above only. For
        /// example, max 3 with a stored 5 shows 3, and SaveDisplay then writes 3. Values below the
        /// slider's minimum are left to the slider's own coercion.
        /// </summary>
        private void SetFontSize(int max, int current)
        {
            slider_font.Maximum = max;
            int value = current;
            if (value >= max)
            {
                value = max;
            }
            slider_font.Value = value;
        }


        /// <summary>
        /// Sets the maximum, then maps the stored size name to position 0, 1 or 2. An unknown or
        /// null name returns early and keeps the previous position. If the name is Large but the
        /// maximum is 1, the slider coerces the value to 1, which SaveDisplay writes back as
        /// Default.
        /// </summary>
        private void SetDisplaySize(int max, string current)
        {
            slider_display.Maximum = max;

            switch (current)
            {
                case "Small": slider_display.Value = 0; break;
                case "Default": slider_display.Value = 1; break;
                case "Large": slider_display.Value = 2; break;
                default: return;
            }
        }


        /// <summary>
        /// Fills the date/time section. The initial pass picks the sync list per model, and for
        /// 9700A, RK95 and RK96 it also hides the time zone row and shows their time-zone output
        /// checkbox. Models in none of the three groups get no sync list. Every pass then selects
        /// the time zone, automatic flag, sync type, 24-hour flag, manual time, NTP server and,
        /// where allowed, the NTP interval.
        /// </summary>
        private void UpdateTimeDate(SystemDataTime DataTimeSetting, bool initial)
        {
            if (initial)
            {
                switch (Model)
                {
                    case DeviceModel.Device_RS30:
                    case DeviceModel.Device_RS31_D:
                    case DeviceModel.Device_RS31_C:
                    case DeviceModel.Device_RS50:
                    case DeviceModel.Device_RS51:
                    case DeviceModel.Device_Hera51:
                        cbo_datetime_type.ItemsSource = SyncChoice;
                        break;
                    case DeviceModel.Device_9700A:
                    case DeviceModel.Device_RK95:
                    case DeviceModel.Device_RK96:
                        item_time_zone.Height = new GridLength(0);
                        cbo_datetime_type.ItemsSource = SyncChoice2;
                        chk_output_timezone.Visibility = Visibility.Visible;
                        break;
                    case DeviceModel.Device_RK25:
                    case DeviceModel.Device_RS35:
                    case DeviceModel.Device_RS36:
                    case DeviceModel.Device_RK26:
                    case DeviceModel.Device_RS38:
                    case DeviceModel.Device_RS20:
                    case DeviceModel.Device_Common:
                        cbo_datetime_type.ItemsSource = SyncChoice2;
                        break;
                }
            }

            if (!EVVETIATimeZone.CheckCondition(SDK))
            {
                // Zones are matched by exact AndroidID. An unknown id selects the first entry of
                // the sorted list.
                int index4 = System.Linq.Enumerable.ToList(cbo_timezone.Items.Cast<TZone>()).FindIndex(item => string.Compare(item.AndroidID, DataTimeSetting.TimeZoneId) == 0);
                cbo_timezone.SelectedIndex = (index4 >= 0) ? index4 : 0;
            }
            else
            {
                txt_timezone.Text = DataTimeSetting.TimeZoneId;
            }

            // 9700A, RK95 and RK96 do not load the automatic time zone checkbox; SaveTimeDate
            // always stores false for them.
            switch (Model)
            {
                case DeviceModel.Device_9700A:
                case DeviceModel.Device_RK95:
                case DeviceModel.Device_RK96:
                    break;
                default:
                    chk_auto_timezone.IsChecked = DataTimeSetting.AutomaticTimeZone;
                    break;
            }
            
            // Looked up by Value, so the same stored SyncType can land on different positions in
            // SyncChoice and SyncChoice2.
            int index5 = System.Linq.Enumerable.ToList(cbo_datetime_type.Items.Cast<ComboBoxIntegerItem>()).FindIndex(item => item.Value == DataTimeSetting.SyncType);
            cbo_datetime_type.SelectedIndex = (index5 >= 0) ? index5 : 0;
            
            chk_24format.IsChecked = DataTimeSetting.HourFormat;

            DateTime date;
            // An empty SyncValue shows the current time. Otherwise Convert.ToDateTime parses the
            // text with the current culture, and text it cannot read throws to the caller's catch
            // block. Both pickers get the same DateTime.
            if (!string.IsNullOrEmpty(DataTimeSetting.SyncValue))
            {
                date = Convert.ToDateTime(DataTimeSetting.SyncValue);
            }
            else
            {
                date = DateTime.Now;
            }
            date_picker.SelectedDate = date;
            time_picker.SelectedTime = date;

            txt_ntp.Text = DataTimeSetting.NTPServer;

            if (CheckNTPIntervalPermission())
            {
                // The stored interval is in milliseconds and is turned into whole hours by integer
                // division by 3,600,000. 21,600,000 gives 6 and index 1. 12,600,000 (3.5 hours)
                // truncates to 3 and index 0. Any hour count not in 3, 6, 9, 12, 18, 24, such as
                // 4, lands on index 5.
                switch (DataTimeSetting.NTPInterval / (3600 * 1000))
                {
                    case 3:
                        cbo_ntp_interval.SelectedIndex = 0;
                        break;
                    case 6:
                        cbo_ntp_interval.SelectedIndex = 1;
                        break;
                    case 9:
                        cbo_ntp_interval.SelectedIndex = 2;
                        break;
                    case 12:
                        cbo_ntp_interval.SelectedIndex = 3;
                        break;
                    case 18:
                        cbo_ntp_interval.SelectedIndex = 4;
                        break;
                    case 24:
                    default:
                        cbo_ntp_interval.SelectedIndex = 5;
                        break;
                }

                // Keeps the loaded index, so SaveTimeDate can tell whether the user changed the
                // interval.
                NTP_UpdateStatus = cbo_ntp_interval.SelectedIndex;
            }
            else
            {
                // Models without the interval setting collapse the row and store -1. This makes
                // SaveTimeDate skip the interval and SetLinkVisible hide links 8 and 9.
                item_update_interval.Height = new GridLength(0);
                NTP_UpdateStatus = -1;
            }
               
        }


        /// <summary>
        /// Fills the location section. RK95, RK96 and RS20 hide the expander and leave the controls
        /// as they are. From SDK 10 the mode row is hidden and any non-zero Location.Mode just
        /// ticks the checkbox. Below 10, modes 1, 2 and 3 select positions 2, 1 and 0 (SaveLocation
        /// reverses this), and the mode combo is enabled only while location is on. A mode outside
        /// 0 to 3 changes neither control.
        /// </summary>
        private void UpdateLocation(SystemLocation Location)
        {
            switch (Model)
            {
                case DeviceModel.Device_RK95:
                case DeviceModel.Device_RK96:
                case DeviceModel.Device_RS20:
                    exd_location.Visibility = Visibility.Collapsed;
                    break;
                default:

                    if (SDK >= 10)
                    {
                        item_gps_mode.Height = new GridLength(0);

                        if (Location.Mode == 0)
                        {
                            chk_gps.IsChecked = false;
                        }
                        else
                        {
                            chk_gps.IsChecked = true;
                        }
                    }
                    else
                    {
                        item_gps_mode.Height = new GridLength(35);

                        switch (Location.Mode)
                        {
                            case 0:
                                chk_gps.IsChecked = false;
                                cbo_mode.IsEnabled = false;
                                cbo_mode.SelectedIndex = 0;
                                break;
                            case 1:
                                chk_gps.IsChecked = true;
                                cbo_mode.IsEnabled = true;
                                cbo_mode.SelectedIndex = 2;
                                break;
                            case 2:
                                chk_gps.IsChecked = true;
                                cbo_mode.IsEnabled = true;
                                cbo_mode.SelectedIndex = 1;
                                break;
                            case 3:
                                chk_gps.IsChecked = true;
                                cbo_mode.IsEnabled = true;
                                cbo_mode.SelectedIndex = 0;
                                break;
                        }
                    }
                    break;
            }
        }


        /// <summary>
        /// SDK 8 and 9, and any level outside 8 to 16, use the four-entry lock list; levels 10 to
        /// 16 use None/Swipe only. Only the last group loads the unknown-sources checkbox and sets
        /// ShowUnknownSources. This must happen before ShowReEnterPassword below, which reads the
        /// flag through UpdateSecutityControl.
        /// </summary>
        private void UpdateSecurity(SystemSecurity Security)
        {
            switch (SDK)
            {
                case 8:
                case 9:
                    cbo_lock.ItemsSource = LockChoice1;
                    ShowUnknownSources = false;
                    break;
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                    cbo_lock.ItemsSource = LockChoice2;
                    ShowUnknownSources = false;
                    break;
                default:
                    cbo_lock.ItemsSource = LockChoice1;
                    chk_unknown.IsChecked = Security.UnknownSource;
                    ShowUnknownSources = true;
                    break;
            }


            // Looked up by Value: a stored ScreenLockType of 4 selects index 3 in LockChoice1. In
            // LockChoice2, 4 is not present, so the same value falls back to index 0.
            int index6 = System.Linq.Enumerable.ToList(cbo_lock.Items.Cast<ComboBoxIntegerItem>()).FindIndex(item => item.Value == Security.ScreenLockType);
            cbo_lock.SelectedIndex = (index6 >= 0) ? index6 : 0;

            // Password
            if (!String.IsNullOrEmpty(Security.Password))
            {
                // The boxes are filled after the lock selection because a selection change can run
                // Cbo_lock_SelectionChanged, which empties both boxes for PIN and password. With a
                // stored password the page switches to the re-enter step: the existing value must
                // be typed into password_input and confirmed with Btn_check_Click before the
                // new-password rows appear.
                password_new.Password = Security.Password;
                password_confirm.Password = Security.Password;
                ShowReEnterPassword(true);
            }
            else
            {
                // No stored password: both boxes are emptied, the confirmation stays disabled
                // until something is typed in the new box, and the normal lock rows are shown
                // right away.
                password_new.Password = string.Empty;
                password_confirm.Password = string.Empty;
                password_confirm.IsEnabled = false;
                ShowReEnterPassword(false);
            }
        }

        /// <summary>
        /// Fills the battery section per model and records the loaded protection value that
        /// SaveData compares against.
        /// </summary>
        private void UpdateBattery(SystemSetting Settings)
        {
            switch (Model)
            {
                case DeviceModel.Device_Qbit:
                case DeviceModel.Device_Qbit2:
                    // Qbit models hide the whole battery expander. Their values are not loaded
                    // here, and SaveData does not write them.
                    exp_battery.Visibility = Visibility.Collapsed;
                    break;
                case DeviceModel.Device_RK95:
                case DeviceModel.Device_RS38:
                case DeviceModel.Device_RK96:
                case DeviceModel.Device_RS20:
                    // These models have no protection-mode row, so only the percentage checkbox is
                    // loaded and BatteryModeStatus keeps its previous value.
                    item_battery_mode.Height = new GridLength(0);
                    chk_percentage.IsChecked = Settings.BatteryPercentage;
                    break;
                default:
                    BatteryModeStatus = Settings.BatteryProtection;

                    // Protection true selects index 1. SaveData and ProductPDF treat index 1 as
                    // true and any other index as false.
                    if (Settings.BatteryProtection)
                    {
                        cbo_battery_mode.SelectedIndex = 1;
                    }
                    else
                    {
                        cbo_battery_mode.SelectedIndex = 0;
                    }
                    chk_percentage.IsChecked = Settings.BatteryPercentage;
                    break;
            }
            
        }

        /// <summary>
        /// On the initial pass RS30 collapses the notification expander and returns before any
        /// selection. Other models get the three-entry list from SDK 10 up and the two-entry list
        /// below. Lock is applied as a position, which gives the right entry because each list's
        /// Values equal their positions.
        /// </summary>
        private void UpdateNotification(SystemNotification notification, bool initial)
        {
            if (initial)
            {
                switch (Model)
                {
                    case DeviceModel.Device_RS30:
                        exp_notifications.Visibility = Visibility.Collapsed;
                        return;
                    default:
                        if (SDK >= 10)
                        {
                            cbo_lock_screen.ItemsSource = NotificationChoice2;
                        }
                        else
                        {
                            cbo_lock_screen.ItemsSource = NotificationChoice1;
                        }
                        break;
                }
            }

            cbo_lock_screen.SelectedIndex = notification.Lock;
        }

        /// <summary>
        /// Decides per model which volume sliders and ringtone rows are shown, and which stored
        /// stream feeds the ring slider. lbl_mark labels that slider as ring volume or notification
        /// volume. On RS20, RK96, and RK95 at SDK 14 the ring slider shows StreamNotify, and
        /// SaveSound and ProductPDF send that slider back as the notify stream for the same models.
        /// </summary>
        private void UpdateSound(SystemSound sound)
        {
            switch (Model)
            {
                case DeviceModel.Device_RS30:
                    exp_sound.Visibility = Visibility.Collapsed;
                    break;
                // RS51 and Hera51 hide the phone, notification and alarm ringtone rows; SaveSound
                // writes 0 for all three ringtones on these models.
                case DeviceModel.Device_RS51:
                case DeviceModel.Device_Hera51:
                    lbl_mark.Content = (string)Application.Current.FindResource("STR_RingVolume");
                    AssignMedia(sound.StreamMusic);
                    AssignAlarm(sound.StreamAlarm);
                    AssignRing(sound.StreamRing);
                    item_phone.Height = item_notification.Height = item_alarm.Height = new GridLength(0);
                    break;
                case DeviceModel.Device_RK95:
                    {
                        // RK95 hides the call, notify and phone rows. At SDK 14 the ring slider
                        // carries the notify stream; at other levels it carries the ring stream.
                        lbl_mark.Content = (string)Application.Current.FindResource("STR_NotifiactionVolume");
                        if (SDK == 14)
                        {
                            AssignMedia(sound.StreamMusic);
                            AssignAlarm(sound.StreamAlarm);
                            AssignRing(sound.StreamNotify);
                        }
                        else
                        {
                            AssignMedia(sound.StreamMusic);
                            AssignAlarm(sound.StreamAlarm);
                            AssignRing(sound.StreamRing);
                        }
                        item_call_vol.Height = item_noti_vol.Height = new GridLength(0);
                        item_phone.Height = new GridLength(0);
                        cbo_notification_rington.SelectedIndex = sound.DefaultNotificationSound;
                        cbo_alarm_rington.SelectedIndex = sound.DefaultAlarmSound;
                        break;
                    }
                case DeviceModel.Device_RK96:
                    lbl_mark.Content = (string)Application.Current.FindResource("STR_NotifiactionVolume");
                    AssignMedia(sound.StreamMusic);
                    AssignAlarm(sound.StreamAlarm);
                    AssignRing(sound.StreamNotify);
                    item_call_vol.Height = item_noti_vol.Height = new GridLength(0);
                    item_phone.Height = new GridLength(0);
                    cbo_notification_rington.SelectedIndex = sound.DefaultNotificationSound;
                    cbo_alarm_rington.SelectedIndex = sound.DefaultAlarmSound;
                    break;
                case DeviceModel.Device_RS36:
                case DeviceModel.Device_RK26:
                    {
                        // RS36 and RK26 show call and notify sliders from SDK 14, only the call
                        // slider at SDK 12 and 13 (notify row hidden), and neither is assigned
                        // below 12. SaveSound and ProductPDF use the same thresholds.
                        lbl_mark.Content = (string)Application.Current.FindResource("STR_RingVolume");

                        AssignMedia(sound.StreamMusic);
                        AssignAlarm(sound.StreamAlarm);
                        AssignRing(sound.StreamRing);

                        if(SDK >= 14)
                        {
                            AssignCall(sound.StreamCall);
                            AssignNotify(sound.StreamNotify);
                        }
                        else if (SDK >= 12)
                        {
                            AssignCall(sound.StreamCall);
                            item_noti_vol.Height = new GridLength(0);
                        }

                  

                        cbo_phone_rington.SelectedIndex = sound.PhoneRingtone;
                        cbo_notification_rington.SelectedIndex = sound.DefaultNotificationSound;
                        cbo_alarm_rington.SelectedIndex = sound.DefaultAlarmSound;
                        break;
                    }
                case DeviceModel.Device_RS38:
                    {
                        // RS38 shows the notify slider only from SDK 15 and always shows the call
                        // slider.
                        lbl_mark.Content = (string)Application.Current.FindResource("STR_RingVolume");

                        if (SDK >= 15)
                        {
                            AssignNotify(sound.StreamNotify);
                        }
                        else
                        {
                            item_noti_vol.Height = new GridLength(0);
                        }
                     

                        AssignMedia(sound.StreamMusic);
                        AssignAlarm(sound.StreamAlarm);
                        AssignRing(sound.StreamRing);
                        AssignCall(sound.StreamCall);

                        cbo_phone_rington.SelectedIndex = sound.PhoneRingtone;
                        cbo_notification_rington.SelectedIndex = sound.DefaultNotificationSound;
                        cbo_alarm_rington.SelectedIndex = sound.DefaultAlarmSound;
                        break;
                    }
                case DeviceModel.Device_RS20:
                    lbl_mark.Content = (string)Application.Current.FindResource("STR_NotifiactionVolume");

                    AssignMedia(sound.StreamMusic);
                    AssignAlarm(sound.StreamAlarm);
                    AssignRing(sound.StreamNotify);

                    item_call_vol.Height = item_noti_vol.Height = item_phone.Height = new GridLength(0);

                    cbo_notification_rington.SelectedIndex = sound.DefaultNotificationSound;
                    cbo_alarm_rington.SelectedIndex = sound.DefaultAlarmSound;
                    break;
                default:
                    // Every other model uses the ring stream on the ring slider and hides the call
                    // and notify rows, but keeps all three ringtone combos.
                    lbl_mark.Content = (string)Application.Current.FindResource("STR_RingVolume");

                    AssignMedia(sound.StreamMusic);
                    AssignAlarm(sound.StreamAlarm);
                    AssignRing(sound.StreamRing);
                    item_call_vol.Height = item_noti_vol.Height = new GridLength(0);
                    cbo_phone_rington.SelectedIndex = sound.PhoneRingtone;
                    cbo_notification_rington.SelectedIndex = sound.DefaultNotificationSound;
                    cbo_alarm_rington.SelectedIndex = sound.DefaultAlarmSound;
                    break;
            }
        }

        /// <summary>
        /// The quick-camera gesture is shown for RK25 and RS35, and for RS36 and RK26 unless SDK is
        /// exactly 14. In every hidden case the checkbox is forced to false, so SaveData stores
        /// false.
        /// </summary>
        private void UpdateGesture(bool enable)
        {
            switch (Model)
            {
                case DeviceModel.Device_RK25:
                case DeviceModel.Device_RS35:
                    exp_gesture.Visibility = Visibility.Visible;
                    chk_open_camera.IsChecked = enable;
                    break;
                case DeviceModel.Device_RS36:
                case DeviceModel.Device_RK26:
                    if (SDK == 14)
                    {
                        exp_gesture.Visibility = Visibility.Collapsed;
                        chk_open_camera.IsChecked = false;
                    }
                    else
                    {
                        exp_gesture.Visibility = Visibility.Visible;
                        chk_open_camera.IsChecked = enable;
                    }
                    break;
                default:
                    exp_gesture.Visibility = Visibility.Collapsed;
                    chk_open_camera.IsChecked = false;
                    break;
            }
            
        }
        #endregion
               

        /// <summary>
        /// Sets the media slider and, for the listed models, its maximum: 15 for most, and 13 for
        /// RK95 except at SDK 12. Unlisted models keep the existing maximum. The label is written
        /// directly only for 0, because the slider may already be at 0; then no ValueChanged is
        /// raised, and Slider_media_ValueChanged would not refresh the label.
        /// </summary>
        private void AssignMedia(int value)
        {
            slider_media.Value = value;
            if (value == 0)
            {
                lbl_media.Content = "(" + Convert.ToString(value) + ")";
            }

            switch (Model)
            {
                case DeviceModel.Device_RS31_C:
                case DeviceModel.Device_RS50:
                case DeviceModel.Device_9700A:
                case DeviceModel.Device_RK25:
                case DeviceModel.Device_RS35:
                case DeviceModel.Device_RS36:
                case DeviceModel.Device_RK26:
                case DeviceModel.Device_RS38:
                case DeviceModel.Device_RK96:
                case DeviceModel.Device_RS51:
                case DeviceModel.Device_Hera51:
                case DeviceModel.Device_RS20:
                    slider_media.Maximum = 15;
                    break;
                case DeviceModel.Device_RK95:
                    {
                        if (SDK == 12)
                        {
                            slider_media.Maximum = 15;
                        }
                        else
                        {
                            slider_media.Maximum = 13;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Sets the alarm slider with a maximum of 15 or 7 depending on the model. RK95 at SDK 12
        /// and RK96 raise the minimum to 1, so a stored 0 is coerced to 1 on the slider and saved
        /// back as 1. The 0 label is written directly for the same reason as in AssignMedia.
        /// </summary>
        private void AssignAlarm(int value)
        {
            
            slider_alarm.Value = value;
            if (value == 0)
            {
                lbl_alarm.Content = "(" + Convert.ToString(value) + ")";
            }

            switch (Model)
            {
                case DeviceModel.Device_RS31_C:
                case DeviceModel.Device_RS50:
                case DeviceModel.Device_9700A:
                case DeviceModel.Device_RS20:
                    slider_alarm.Maximum = 15;
                    break;
                case DeviceModel.Device_RK25:
                case DeviceModel.Device_RS35:
                case DeviceModel.Device_RS36:
                case DeviceModel.Device_RK26:
                case DeviceModel.Device_RS38:
                case DeviceModel.Device_RS51:
                case DeviceModel.Device_Hera51:
                    slider_alarm.Maximum = 7;
                    break;
                case DeviceModel.Device_RK95:
                    {
                        if (SDK == 12)
                        {
                            slider_alarm.Minimum = 1;
                        }
                        else
                        {
                            slider_alarm.Minimum = 0;
                        }
                        slider_alarm.Maximum = 7;
                        break;
                    }
                case DeviceModel.Device_RK96:
                    slider_alarm.Minimum = 1;
                    slider_alarm.Maximum = 7;
                    break;
            }
        }

        /// <summary>
        /// True for the three model/SDK pairs where the notify slider is tied to the ring level:
        /// RS38 at SDK 15, and RK26 or RS36 at SDK 14. AssignIcon uses it to zero and lock the
        /// notify slider while the ring level is below zero.
        /// </summary>
        private bool InterlockingConditions()
        {
            if (Model == DeviceModel.Device_RS38 && SDK == 15)
            {
                return true;
            }

            if (Model == DeviceModel.Device_RK26 && SDK == 14)
            {
                return true;
            }

            if (Model == DeviceModel.Device_RS36 && SDK == 14)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Updates the ring icon and label for a ring level and, on interlocked models, links the
        /// notify slider to it. A negative level shows BellSleep on RS20 and on RK95 at SDK 14,
        /// VolumeMinus elsewhere, and clears the label. Zero or more shows a bell icon and the
        /// level in parentheses, and re-enables the notify slider.
        /// </summary>
        private void AssignIcon(int level)
        {
            if (level < 0)
            {
                if (Model == DeviceModel.Device_RS20)
                {
                    pack_ring.Kind = MaterialDesignThemes.Wpf.PackIconKind.BellSleep;
                }
                else if (Model == DeviceModel.Device_RK95 && SDK == 14)
                {
                    pack_ring.Kind = MaterialDesignThemes.Wpf.PackIconKind.BellSleep;
                }
                else
                {
                    pack_ring.Kind = MaterialDesignThemes.Wpf.PackIconKind.VolumeMinus;
                }
                lbl_ring.Content = string.Empty;

                if (InterlockingConditions())
                {
                    slider_notify.IsEnabled = false;
                    // Example: with notify at 5 and the ring set to -1, PreviousValue becomes 5
                    // and notify is set to 0 and disabled. When the ring returns to 2, the branch
                    // below puts notify back to 5 and resets PreviousValue to -1.
                    PreviousValue = Convert.ToInt32(slider_notify.Value);
                    slider_notify.Value = 0;
                }
            }
            else
            {
                // From SDK 14, RS20, RK95 and RK96 use the outline bell and other models the
                // filled bell. Below SDK 14 every model uses the outline bell.
                if (SDK >= 14)
                {
                    if (Model == DeviceModel.Device_RS20 || Model == DeviceModel.Device_RK95 || Model == DeviceModel.Device_RK96)
                    {
                        pack_ring.Kind = MaterialDesignThemes.Wpf.PackIconKind.BellRingOutline;
                    }
                    else
                    {
                        pack_ring.Kind = MaterialDesignThemes.Wpf.PackIconKind.BellRing;
                    }
                }
                else
                {
                    pack_ring.Kind = MaterialDesignThemes.Wpf.PackIconKind.BellRingOutline;
                }
                lbl_ring.Content = string.Format("({0})", level);

                if (SDK >= 14)
                {
                    slider_notify.IsEnabled = true;

                    // The value is restored only if one was saved, so raising a ring level that
                    // never went negative leaves the notify slider alone.
                    if (InterlockingConditions() && PreviousValue != -1)
                    {
                        slider_notify.Value = PreviousValue;
                        PreviousValue = -1;
                    }
                }
                else
                {
                    slider_notify.IsEnabled = true;
                }
            }
            
        }

        /// <summary>
        /// Sets the ring slider, then runs AssignIcon so the icon, the label and the notify
        /// interlock follow the new level. After that it sets the maximum: 15 or 7 depending on the
        /// model, while unlisted models keep the current one.
        /// </summary>
        private void AssignRing(int value)
        {
            slider_ring.Value = value;

            AssignIcon(value);

            switch (Model)
            {
                case DeviceModel.Device_RS31_C:
                case DeviceModel.Device_RS50:
                case DeviceModel.Device_9700A:
                case DeviceModel.Device_RS20:
                    slider_ring.Maximum = 15;
                    break;
                case DeviceModel.Device_RK25:
                case DeviceModel.Device_RS51:
                case DeviceModel.Device_Hera51:
                case DeviceModel.Device_RK95:
                case DeviceModel.Device_RS35:
                case DeviceModel.Device_RS36:
                case DeviceModel.Device_RK26:
                case DeviceModel.Device_RS38:
                case DeviceModel.Device_RK96:
                    slider_ring.Maximum = 7;
                    break;
            }
        }

        /// <summary>
        /// Raises any call volume below 1 to 1 and fixes the range at 1 to 5, so a stored 0 or -1
        /// is shown and later saved as 1. A value above 5, such as 7, is coerced to 5 once the
        /// maximum is applied. The label is written directly at the floor because the slider may
        /// already be there and raise no ValueChanged.
        /// </summary>
        private void AssignCall(int value)
        {
            if (value < 1)
            {
                value = 1;
            }

            slider_call.Value = value;
            if (value <= 1)
            {
                lbl_call.Content = "(" + Convert.ToString(value) + ")";
            }
            slider_call.Minimum = 1;
            slider_call.Maximum = 5;
        }


        /// <summary>
        /// Sets the notify slider with a fixed range of 0 to 7. The 0 label is written directly for
        /// the same no-change reason as the other sliders.
        /// </summary>
        private void AssignNotify(int value)
        {
            slider_notify.Value = value;
            if (value == 0)
            {
                lbl_noti.Content = "(" + Convert.ToString(value) + ")";
            }
            slider_notify.Minimum = 0;
            slider_notify.Maximum = 7;
        }


        /// <summary>
        /// Writes the page into the SystemSetting object returned by GetApplicationData(12),
        /// editing it in place section by section. Returns true when SaveTimeDate reports a changed
        /// NTP interval, or when a model on the default battery branch has a protection choice
        /// different from the loaded one. If an exception occurs, it is logged, the sections
        /// written so far stay written, and the result reached so far is returned.
        /// </summary>
        public bool SaveData()
        {
            bool result = false;

            try
            {
                SystemSetting system =MDSHelper.GetApplicationData(12)as SystemSetting;

               if (system != null)
                {
                    SaveLanguage(ref system);
                    SaveDisplay(ref system);
                    result = SaveTimeDate(ref system);
                    SaveLocation(ref system);
                    SaveSecurity(ref system);
                    SaveNotification(ref system);
                    SaveSound(ref system);

                    // RK95 and RK96 store only the percentage. Qbit models store nothing from
                    // their hidden battery section. All other models store protection (index 1
                    // means true) and the percentage.
                    switch (Model)
                    {
                        case DeviceModel.Device_RK95:
                        case DeviceModel.Device_RK96:
                            system.BatteryPercentage = chk_percentage.IsChecked ?? false;
                            break;
                        case DeviceModel.Device_Qbit:
                        case DeviceModel.Device_Qbit2:
                            break;
                        default:

                            if (cbo_battery_mode.SelectedIndex == 1)
                            {
                                system.BatteryProtection = true;
                            }
                            else
                            {
                                system.BatteryProtection = false;
                            }

                            // A protection change is folded into the same result as the NTP
                            // interval change; the inner test can only turn false into true.
                            if(BatteryModeStatus != system.BatteryProtection)
                            {
                                if (result == false)
                                {
                                    result = true;
                                }
                            }
                            system.BatteryPercentage = chk_percentage.IsChecked ?? false;
                            break;
                    }

                    // Written for every model. UpdateGesture forces the box false where the
                    // gesture is hidden.
                    system.QuicklyOpenCamera = chk_open_camera.IsChecked ?? false;
                }
            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex);
            }
            return result;
        }


        /// <summary>
        /// LocaleID stays as it was when no language is selected. A null checkbox state counts as
        /// false.
        /// </summary>
        private void SaveLanguage(ref SystemSetting setting)
        {
            if (cbo_language.SelectedItem is ClLanguage language)
            {
                setting.LocaleID = language.Locale;
            }

            setting.SpellCheckerEnable = chk_spell.IsChecked ?? false;
            setting.VirtualKeyboardEnable = chk_virtual.IsChecked ?? false;
        }

        /// <summary>
        /// Copies the display section back into setting.Display. The home launcher stays as it was
        /// when nothing is selected. UpdateWallpaper is the inverse of the checkbox, and a null
        /// check state gives false.
        /// </summary>
        private void SaveDisplay(ref SystemSetting setting)
        {
            if (cbo_home.SelectedItem is ApplicationInfo app)
            {
                setting.Display.HomeLauncher = app.PackageName;
            }

            setting.Display.UpdateWallpaper = !chk_wallpaper.IsChecked ?? false;

            setting.Display.PCWallpaperPath = PC_Path;
            setting.Display.DeviceWallpaperPath = txt_wallpaper.Text;
            setting.Display.BrightnessLevel = Convert.ToInt32(slider_brightness.Value);
            setting.Display.AdaptiveBrightness = chk_adaptive.IsChecked ?? false;
            // Reverse of the table in UpdateDisplay: index 3 stores 60 and index 7 stores 1800. No
            // selection (-1) stores 0.
            switch (cbo_sleep.SelectedIndex)
            {
                case 0: setting.Display.Sleep = 0; break;
                case 1: setting.Display.Sleep = 15; break;
                case 2: setting.Display.Sleep = 30; break;
                case 3: setting.Display.Sleep = 60; break;
                case 4: setting.Display.Sleep = 120; break;
                case 5: setting.Display.Sleep = 300; break;
                case 6: setting.Display.Sleep = 600; break;
                case 7: setting.Display.Sleep = 1800; break;
                default: setting.Display.Sleep = 0; break;
            }

            setting.Display.FontDensity = Convert.ToInt32(slider_font.Value);
            int value = Convert.ToInt32(slider_display.Value);
            // ScreenDensity is always set to -1 whatever the slider shows, and DisplaySize is
            // written from the slider position. A position outside 0 to 2 leaves DisplaySize
            // unchanged.
            setting.Display.ScreenDensity = -1;

            switch (value)
            {
                case 0: setting.Display.DisplaySize = "Small"; break;
                case 1: setting.Display.DisplaySize = "Default"; break;
                case 2: setting.Display.DisplaySize = "Large"; break;
            }

            setting.Display.AutoRotate = chk_rotate.IsChecked ?? false;
            // Touch values are written only for models that got a touch list. TouchProtector comes
            // from the checkbox on RK96 and is false on the others.
            if (TouchModeStatus)
            {
                ComboBoxIntegerItem item = cbo_touch_mode.SelectedItem as ComboBoxIntegerItem;
                if (item != null)
                {
                    setting.Display.TouchMode = item.Value;
                }

                switch (Model)
                {
                    case DeviceModel.Device_RK96:
                        setting.Display.TouchProtector = chk_protector.IsChecked ?? false;
                        break;
                    default:
                        setting.Display.TouchProtector = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the date/time section and returns true only when the NTP interval combo no longer
        /// matches the index stored in NTP_UpdateStatus at load. Models without interval permission
        /// always return false.
        /// </summary>
        private bool SaveTimeDate(ref SystemSetting setting)
        {
     
            if (!EVVETIATimeZone.CheckCondition(SDK))
            {
                // With no zone selected in the combo, the stored TimeZoneId is kept. In the
                // text-box case the text is written even when empty.
                if (cbo_timezone.SelectedItem is TZone item && item != null)
                {
                    setting.DataTimeSetting.TimeZoneId = item.AndroidID;
                }
            }
            else
            {
                setting.DataTimeSetting.TimeZoneId = txt_timezone.Text;
            }

            if (cbo_datetime_type.SelectedItem is ComboBoxIntegerItem value)
            {
                setting.DataTimeSetting.SyncType = value.Value;
            }

            switch (Model)
            {
                case DeviceModel.Device_9700A:
                case DeviceModel.Device_RK95:
                case DeviceModel.Device_RK96:
                    setting.DataTimeSetting.AutomaticTimeZone = false;
                    break;
                default:
                    setting.DataTimeSetting.AutomaticTimeZone = chk_auto_timezone.IsChecked ?? false;
                    break;
            }

            setting.DataTimeSetting.HourFormat = chk_24format.IsChecked ?? false;

            // A manual time is stored only for sync type 2. The date comes from date_picker and
            // the hour and minute from time_picker, with seconds forced to 0; a picked time of
            // 14:37 ends the string in 14:37:00. An empty picker falls back to today at midnight.
            // In the format, '/' is replaced by the current culture's date separator.
            if (setting.DataTimeSetting.SyncType == 2)
            {
                DateTime date = date_picker.SelectedDate ?? DateTime.Today;
                DateTime time = time_picker.SelectedTime ?? DateTime.Today;
                setting.DataTimeSetting.SyncValue = new DateTime(date.Year, date.Month, date.Day, time.Hour, time.Minute, 0).ToString("yyyy/MM/dd HH:mm:ss");
            }
            else
            {
                setting.DataTimeSetting.SyncValue = string.Empty;
            }

            setting.DataTimeSetting.NTPServer = txt_ntp.Text;
            if (CheckNTPIntervalPermission())
            {
                // The index is turned back into milliseconds: index 2 gives 9 × 3,600,000 =
                // 32,400,000. Index -1 or any other value gives 24 hours (86,400,000), which still
                // fits in an int.
                switch (cbo_ntp_interval.SelectedIndex)
                {
                    case 0:
                        setting.DataTimeSetting.NTPInterval = 3 * 3600 * 1000;
                        break;
                    case 1:
                        setting.DataTimeSetting.NTPInterval = 6 * 3600 * 1000;
                        break;
                    case 2:
                        setting.DataTimeSetting.NTPInterval = 9 * 3600 * 1000;
                        break;
                    case 3:
                        setting.DataTimeSetting.NTPInterval = 12 * 3600 * 1000;
                        break;
                    case 4:
                        setting.DataTimeSetting.NTPInterval = 18 * 3600 * 1000;
                        break;
                    case 5:
                    default:
                        setting.DataTimeSetting.NTPInterval = 24 * 3600 * 1000;
                        break;
                }

                if (NTP_UpdateStatus != cbo_ntp_interval.SelectedIndex)
                {
                    return true;
                }
            }

            return false;
        }

      


        /// <summary>
        /// Only an explicit false switches location off; a null check state goes down the on
        /// branch. From SDK 10 "on" is always stored as 1. Below 10, positions 0, 1 and 2 store 3,
        /// 2 and 1, and no selection leaves Mode unchanged.
        /// </summary>
        private void SaveLocation(ref SystemSetting setting)
        {
            if (chk_gps.IsChecked == false)
            {
                setting.Location.Mode = 0;
            }
            else
            {
                if (SDK >= 10)
                {
                    setting.Location.Mode = 1;
                }
                else
                {
                    switch (cbo_mode.SelectedIndex)
                    {
                        case 0: setting.Location.Mode = 3; break;
                        case 1: setting.Location.Mode = 2; break;
                        case 2: setting.Location.Mode = 1; break;
                    }
                }
            }
        }

        private void SaveSecurity(ref SystemSetting setting)
        {
            // A null selection keeps the stored lock type.
            ComboBoxIntegerItem item = cbo_lock.SelectedItem as ComboBoxIntegerItem;
            if(item != null)
            {
                setting.Security.ScreenLockType = item.Value;
            }

            // A non-empty new password moves the stored one into PreviousPassword first, even if
            // the text is identical. An empty box clears Password but leaves PreviousPassword as
            // it was.
            if (!string.IsNullOrEmpty(password_new.Password))
            {
                setting.Security.PreviousPassword = setting.Security.Password;
                setting.Security.Password = password_new.Password;
            }
            else
            {
                setting.Security.Password = string.Empty;
            }

            // Written for every SDK level, including those where UpdateSecurity did not load the
            // checkbox.
            setting.Security.UnknownSource = chk_unknown.IsChecked ?? false;
        }

      

        /// <summary>
        /// Stores the selected position; this equals the item's Value in both notification lists.
        /// </summary>
        public void SaveNotification(ref SystemSetting setting)
        {
            setting.Notification.Lock = cbo_lock_screen.SelectedIndex;
        }

        /// <summary>
        /// Writes volumes and ringtones back into setting.Sound. Media and alarm always come from
        /// their sliders. The ring slider is stored as StreamRing or StreamNotify depending on the
        /// model, and streams the model does not use are written as -1.
        /// </summary>
        public void SaveSound(ref SystemSetting setting)
        {
            setting.Sound.StreamMusic = Convert.ToInt32(slider_media.Value);
            setting.Sound.StreamAlarm = Convert.ToInt32(slider_alarm.Value);

            switch (Model)
            {
                case DeviceModel.Device_RS36:
                case DeviceModel.Device_RK26:
                    setting.Sound.StreamRing = GetNotifyVolume();

                    // RS36 and RK26 store call and notify from SDK 14 and call only at SDK 12 and
                    // 13, with notify set to -1. Below 12 both fields keep their previous values.
                    if (SDK >= 14)
                    {
                        setting.Sound.StreamCall = Convert.ToInt32(slider_call.Value);
                        setting.Sound.StreamNotify = Convert.ToInt32(slider_notify.Value);
                    }
                    else if (SDK >= 12)
                    {
                        setting.Sound.StreamCall = Convert.ToInt32(slider_call.Value);
                        setting.Sound.StreamNotify = -1;
                    }
                    break;
                case DeviceModel.Device_RS38:
                    setting.Sound.StreamRing = GetNotifyVolume();
                    setting.Sound.StreamCall = Convert.ToInt32(slider_call.Value);
                    setting.Sound.StreamNotify = Convert.ToInt32(slider_notify.Value);
                    break;
                case DeviceModel.Device_RS20:
                    setting.Sound.StreamRing = -1;
                    setting.Sound.StreamCall = -1;
                    setting.Sound.StreamNotify = GetNotifyVolume();
                    break;
                case DeviceModel.Device_RK95:
                    if (SDK == 14)
                    {
                        setting.Sound.StreamRing = -1;
                        setting.Sound.StreamCall = -1;
                        setting.Sound.StreamNotify = GetNotifyVolume();
                    }
                    else
                    {
                        setting.Sound.StreamRing = GetNotifyVolume();
                        setting.Sound.StreamCall = -1;
                        setting.Sound.StreamNotify = -1;
                    }
                    break;
                case DeviceModel.Device_RK96:
                    setting.Sound.StreamRing = -1;
                    setting.Sound.StreamCall = -1;
                    setting.Sound.StreamNotify = GetNotifyVolume();
                    break;
                default:
                    setting.Sound.StreamRing = GetNotifyVolume();
                    setting.Sound.StreamCall = -1;
                    setting.Sound.StreamNotify = -1;
                    break;
            }


            // Ringtones are stored as combo positions. RS51 and Hera51 store 0 for all three, and
            // RK95, RK96 and RS20 store 0 for the phone ringtone, matching the rows that
            // UpdateSound hides.
            switch (Model)
            {
                case DeviceModel.Device_RS51:
                case DeviceModel.Device_Hera51:
                    setting.Sound.PhoneRingtone = 0;
                    setting.Sound.DefaultNotificationSound = 0;
                    setting.Sound.DefaultAlarmSound = 0;
                    break;
                case DeviceModel.Device_RK95:
                case DeviceModel.Device_RK96:
                case DeviceModel.Device_RS20:
                    setting.Sound.PhoneRingtone = 0;
                    setting.Sound.DefaultNotificationSound = cbo_notification_rington.SelectedIndex;
                    setting.Sound.DefaultAlarmSound = cbo_alarm_rington.SelectedIndex;
                    break;
                default:
                    setting.Sound.PhoneRingtone = cbo_phone_rington.SelectedIndex;
                    setting.Sound.DefaultNotificationSound = cbo_notification_rington.SelectedIndex;
                    setting.Sound.DefaultAlarmSound = cbo_alarm_rington.SelectedIndex;
                    break;
            }  
        }

        /// <summary>
        /// Reads the ring slider, which SaveSound and ProductPDF store as either the ring or the
        /// notify stream depending on the model. Convert.ToInt32 rounds a fractional value to the
        /// nearest integer, with halves going to the even number.
        /// </summary>
        private int GetNotifyVolume()
        {
            return Convert.ToInt32(slider_ring.Value);
        }
        #endregion

        #region Reset Function

        /// <summary>
        /// Builds a fresh SystemSetting from the current Model and SDK and applies it with initial
        /// false, so the lists built at load are kept. source only labels the log line. Unlike
        /// SyncDeviceData it has no catch block and no dispatcher call, so it has to run on the UI
        /// thread.
        /// </summary>
        public void ResetData(string source= "ResetControlModule")
        {
            Serilog.Log.Information("<SettingPage> ResetData = " + source);

            SetControlValue(new SystemSetting(Model,SDK),false);
        }

        #endregion

        #region PreCheck
        /// <summary>
        /// Checks the entries that cannot be saved as they are, highlighting and focusing the first
        /// bad control. Order: wallpaper path, then PIN or password, then the NTP server. Returns
        /// NONE when all pass.
        /// </summary>
        public MDSErr PreCheck()
        {
            MDSErr result = MDSErr.NONE;

            // Unticked means the wallpaper will be updated, so an empty device path is rejected.
            // The display expander is opened first so the highlighted box can be seen.
            if (chk_wallpaper.IsChecked == false && String.IsNullOrEmpty(txt_wallpaper.Text))
            {
                if (!exp_display.IsExpanded)
                {
                    exp_display.IsExpanded = true;
                }

                txt_wallpaper.Style = FindResource("ADCTextStyle2") as Style;
                txt_wallpaper.Focus();
                return MDSErr.SYSTEM_WALLPAPER_EMPTY;
            }

            // Positions 2 and 3 are PIN and password in LockChoice1. Both need a non-empty new
            // value, a non-empty confirmation, 4 to 16 characters and an exact match, checked in
            // that order. For example, a 3-digit PIN with a matching confirmation fails on length.
            switch (cbo_lock.SelectedIndex)
            {
                case 2:
                    if (String.IsNullOrEmpty(password_new.Password))
                    {
                        password_new.Style = FindResource("ADCPasswordStyle2") as Style;
                        password_new.Focus();
                        return MDSErr.TE_PASSWORD_NOT_MATCH;
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(password_new.Password) && String.IsNullOrEmpty(password_confirm.Password))
                        {
                            password_confirm.Style = FindResource("ADCPasswordStyle2") as Style;
                            password_confirm.Focus();
                            return MDSErr.TE_PASSWORD_NOT_MATCH;
                        }
                        else if (!String.IsNullOrEmpty(password_new.Password) && !String.IsNullOrEmpty(password_confirm.Password))
                        {
                            if (password_new.Password.Length < 4 || password_new.Password.Length > 16)
                            {
                                Style style = FindResource("ADCPasswordStyle2") as Style;
                                password_new.Style = style;
                                password_new.Focus();
                                password_confirm.Style = style;
                                return MDSErr.TE_PASSWORD_NOT_MATCH;
                            }
                            else if (String.Compare(password_new.Password, password_confirm.Password) != 0)
                            {
                                Style style = FindResource("ADCPasswordStyle2") as Style;
                                password_new.Style = style;
                                password_new.Focus();
                                password_confirm.Style = style;
                                return MDSErr.TE_PASSWORD_NOT_MATCH;
                            }
                        }
                        else if (String.Compare(password_new.Password, password_confirm.Password) != 0)
                        {
                            Style style = FindResource("ADCPasswordStyle2") as Style;
                            password_new.Style = style;
                            password_new.Focus();
                            password_confirm.Style = style;
                            return MDSErr.TE_PASSWORD_NOT_MATCH;
                        }
                    }
                    break;
                // Password adds one rule: an all-digit value is rejected. 123456 with a matching
                // confirmation fails, while abc123 passes.
                case 3:
                    if (String.IsNullOrEmpty(password_new.Password))
                    {
                        password_new.Style = FindResource("ADCPasswordStyle2") as Style;
                        password_new.Focus();
                        return MDSErr.TE_PASSWORD_NOT_MATCH;
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(password_new.Password) && String.IsNullOrEmpty(password_confirm.Password))
                        {
                            password_confirm.Style = FindResource("ADCPasswordStyle2") as Style;
                            password_confirm.Focus();
                            return MDSErr.TE_PASSWORD_NOT_MATCH;
                        }
                        else if (!String.IsNullOrEmpty(password_new.Password) && !String.IsNullOrEmpty(password_confirm.Password))
                        {
                            if (password_new.Password.Length < 4 || password_new.Password.Length > 16)
                            {
                                Style style = FindResource("ADCPasswordStyle2") as Style;
                                password_new.Style = style;
                                password_new.Focus();
                                password_confirm.Style = style;
                                return MDSErr.TE_PASSWORD_NOT_MATCH;
                            }
                            else if (String.Compare(password_new.Password, password_confirm.Password) != 0)
                            {
                                Style style = FindResource("ADCPasswordStyle2") as Style;
                                password_new.Style = style;
                                password_new.Focus();
                                password_confirm.Style = style;
                                return MDSErr.TE_PASSWORD_NOT_MATCH;
                            }
                            else if (password_new.Password.All(char.IsDigit))
                            {
                                Style style = FindResource("ADCPasswordStyle2") as Style;
                                password_new.Style = style;
                                password_new.Focus();
                                password_confirm.Style = style;
                                return MDSErr.TE_PASSWORD_NOT_MATCH;
                            }
                        }
                        else if (String.Compare(password_new.Password, password_confirm.Password) != 0)
                        {
                            Style style = FindResource("ADCPasswordStyle2") as Style;
                            password_new.Style = style;
                            password_confirm.Style = style;
                            password_confirm.Focus();
                            return MDSErr.TE_PASSWORD_NOT_MATCH;
                        }
                    }
                    break;
            }

            // The NTP server must not be empty. The date/time expander is opened before the box is
            // focused.
            if(String.IsNullOrEmpty(txt_ntp.Text))
            {
                if (!exp_datetime.IsExpanded)
                {
                    exp_datetime.IsExpanded = true;
                }
                txt_ntp.Focus();
                return MDSErr.SYSTEM_WALLPAPER_EMPTY;
            }
            return result;
        }

        #endregion


        #region General Control Event

        /// <summary>
        /// Only the sync entry with Value 2 enables manual date and time entry; this is the same
        /// value for which SaveTimeDate stores SyncValue.
        /// </summary>
        private void Cbo_datetime_type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if(sender  is ComboBox cbo)
            {
                if( cbo.SelectedItem is ComboBoxIntegerItem item)
                {
                    int value = item.Value;

                    switch (value)
                    {
                        case 2:
                            date_picker.IsEnabled = true;
                            time_picker.IsEnabled = true;
                            break;
                        default:
                            date_picker.IsEnabled = false;
                            time_picker.IsEnabled = false;
                            break;
                    }
                }
            }
        }

        private void Chk_auto_timezone_Checked(object sender, RoutedEventArgs e)
        {
            // With automatic time zone on, every manual time zone control is disabled, whichever
            // of combo or text box is visible.
            txt_timezone.IsEnabled = btn_timezone.IsEnabled = lbl_timezone.IsEnabled = cbo_timezone.IsEnabled = false;
        }

        private void Chk_auto_timezone_Unchecked(object sender, RoutedEventArgs e)
        {
            txt_timezone.IsEnabled = btn_timezone.IsEnabled = lbl_timezone.IsEnabled = cbo_timezone.IsEnabled = true;
        }

        private void Slider_media_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Shows the raw slider value in parentheses, for example 7 as "(7)". A fractional
            // value would appear with its decimals.
            if (sender is Slider control)
                lbl_media.Content = "(" + Convert.ToString(control.Value) + ")";
        }

        private void Slider_alarm_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider control)
                lbl_alarm.Content = "(" + Convert.ToString(control.Value) + ")"; ;
        }

        private void Slider_ring_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Moving the ring slider runs the same icon, label and notify-interlock logic as
            // AssignRing, using the value rounded to an int.
            if (sender is Slider control)
                AssignIcon(Convert.ToInt32(control.Value));
        }

        private void Slider_call_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider control)
                lbl_call.Content = "(" + Convert.ToString(control.Value) + ")";
        }

        private void Slider_notification_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider control)
                lbl_noti.Content = "(" + Convert.ToString(control.Value) + ")";
        }

        #endregion

        #region API

        /// <summary>
        /// Shows or hides the barcode output columns by giving all ten of them width 50 or 0, then
        /// toggles the link icons. Model is read here again, so SetLinkVisible uses the current
        /// model even if Loaded has not yet run.
        /// </summary>
        public void SetBarcodeMode(bool flag)
        {
            Model = MDSHelper.GetModelID();

            if (flag)
            {
                this.barcode_display.Width = this.barcode_battery.Width = this.barcode_notifications.Width = this.barocde_sound.Width =
                this.barcode_location.Width = this.barcode_security.Width = this.barcode_language.Width = this.barcode_gesture.Width =
                this.barcode_time.Width = this.barcode_home.Width = new GridLength(50);
                SetLinkVisible(Visibility.Visible);
            }
            else
            {
                this.barcode_display.Width = this.barcode_battery.Width = this.barcode_notifications.Width = this.barocde_sound.Width =
                this.barcode_location.Width = this.barcode_security.Width = this.barcode_language.Width = this.barcode_gesture.Width =
                this.barcode_time.Width = this.barcode_home.Width = new GridLength(0);
                SetLinkVisible(Visibility.Collapsed);
            }
        }

        /// <summary>
        /// Links 1 and 2 follow the flag only on RK96 and are left untouched elsewhere. Links 4 and
        /// 5 always follow it. Links 6 and 7 are collapsed on 9700A, RK95 and RK96. Links 8 and 9
        /// follow the flag only when NTP_UpdateStatus is above 0, so a loaded 3-hour interval
        /// (index 0) or a model without the setting (-1) keeps them hidden.
        /// </summary>
        private void SetLinkVisible(Visibility flag)
        {
            if(Model == DeviceModel.Device_RK96)
            {
                icon_link1.Visibility = icon_link2.Visibility = flag;
            }    

            icon_link4.Visibility = icon_link5.Visibility = flag;

            if(Model == DeviceModel.Device_9700A || Model == DeviceModel.Device_RK95 || Model == DeviceModel.Device_RK96)
            {
                icon_link7.Visibility = icon_link6.Visibility = Visibility.Collapsed;
            }
            else
            {
                icon_link6.Visibility = icon_link7.Visibility = flag;
            }
       
            if (NTP_UpdateStatus > 0)
            {
                icon_link8.Visibility = icon_link9.Visibility = flag;
            }
            else
            {
                icon_link9.Visibility = icon_link8.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// The wallpaper output checkbox is enabled only when UtilityHelp.CheckIsURL accepts
        /// PC_Path.
        /// </summary>
        private void CheckWallpaperFormat()
        {
            if (UtilityHelp.CheckIsURL(PC_Path))
            {
                chk_output_wallpaper.IsEnabled = true;
            }
            else
            {
                chk_output_wallpaper.IsEnabled = false;
            }
        }

        /// <summary>
        /// Counts the ticked output checkboxes: 32 are always checked, plus the time-zone one only
        /// for 9700A, RK95 and RK96. Each cast assumes a two-state checkbox, since a null IsChecked
        /// would throw. The result can be higher than ProductPDF's return for the same state.
        /// </summary>
        public int GetCheckedCount()
        {
            int count = 0;

            if ((bool)chk_output_brightnes.IsChecked)
            {
                ++count;
            }

            if ((bool)chk_output_adaptive.IsChecked)
            {
                ++count;
            }

            if ((bool)chk_output_wallpaper.IsChecked)
            {
                ++count;
            }

            if ((bool)chk_output_sleep.IsChecked)
            {
                ++count;
            }

            if ((bool)chk_output_fontsize.IsChecked)
            {
                ++count;
            }

            if ((bool)chk_output_displaysize.IsChecked)
            {
                ++count;
            }

            if ((bool)chk_output_rotate.IsChecked)
            {
                ++count;
            }

            if ((bool)chk_output_touch.IsChecked)
            {
                ++count;
            }

            if ((bool)chk_output_home.IsChecked)
            {
                ++count;
            }

            if ((bool)chk_output_battery.IsChecked)
            {
                ++count;
            }

            if ((bool)chk_output_percentage.IsChecked)
            {
                ++count;
            }

            if ((bool)chk_output_notifications.IsChecked)
            {
                ++count;
            }

            if ((bool)chk_output_sound_media.IsChecked)
            {
                ++count;
            }

            if ((bool)chk_output_sound_alarm.IsChecked)
            {
                ++count;
            }

            if ((bool)chk_output_sound_ring.IsChecked)
            {
                ++count;
            }

            if ((bool)chk_output_sound_call.IsChecked)
            {
                ++count;
            }

            if ((bool)chk_output_sound_notify.IsChecked)
            {
                ++count;
            }

            if ((bool)chk_output_phone.IsChecked)
            {
                ++count;
            }

            if ((bool)chk_output_notification.IsChecked)
            {
                ++count;
            }
            if ((bool)chk_output_alarm.IsChecked)
            {
                ++count;
            }

            if ((bool)chk_output_mode.IsChecked)
            {
                ++count;
            }

            if ((bool)chk_output_screenlock.IsChecked)
            {
                ++count;
            }

            if ((bool)chk_output_unknown.IsChecked)
            {
                ++count;
            }

            if ((bool)chk_output_language.IsChecked)
            {
                ++count;
            }

            if ((bool)chk_output_spell.IsChecked)
            {
                ++count;
            }

            if ((bool)chk_output_virtual.IsChecked)
            {
                ++count;
            }

            if ((bool)chk_output_type.IsChecked)
            {
                ++count;
            }

            if ((bool)chk_output_auto.IsChecked)
            {
                ++count;
            }

            if ((bool)chk_output_datatime.IsChecked)
            {
                ++count;
            }

            if ((bool)chk_output_format.IsChecked)
            {
                ++count;
            }

            if ((bool)chk_output_ntp.IsChecked)
            {
                ++count;
            }

            if ((bool)chk_output_open_camera.IsChecked)
            {
                ++count;
            }

            switch (Model)
            {
                case DeviceModel.Device_9700A:
                case DeviceModel.Device_RK95:
                case DeviceModel.Device_RK96:
                    if ((bool)chk_output_timezone.IsChecked)
                    {
                        ++count;
                    }
                    break;
            }
            return count;
        }

        /// <summary>
        /// Unticks every output checkbox, including the time-zone one that GetCheckedCount counts
        /// only for three models.
        /// </summary>
        public void ClearBarcodeState()
        {
            chk_output_brightnes.IsChecked =
            chk_output_adaptive.IsChecked =
            chk_output_wallpaper.IsChecked =
            chk_output_sleep.IsChecked =
            chk_output_fontsize.IsChecked =
            chk_output_displaysize.IsChecked =
            chk_output_rotate.IsChecked =
            chk_output_touch.IsChecked =
            chk_output_home.IsChecked =
            chk_output_battery.IsChecked =
            chk_output_percentage.IsChecked =
            chk_output_notifications.IsChecked =
            chk_output_sound_media.IsChecked =
            chk_output_sound_alarm.IsChecked =
            chk_output_sound_ring.IsChecked =
            chk_output_sound_call.IsChecked =
            chk_output_sound_notify.IsChecked =
            chk_output_phone.IsChecked =
            chk_output_notification.IsChecked =
            chk_output_alarm.IsChecked =
            chk_output_mode.IsChecked =
            chk_output_screenlock.IsChecked =
            chk_output_unknown.IsChecked =
            chk_output_language.IsChecked =
            chk_output_spell.IsChecked =
            chk_output_virtual.IsChecked =
            chk_output_type.IsChecked =
            chk_output_auto.IsChecked =
            chk_output_datatime.IsChecked =
            chk_output_format.IsChecked =
            chk_output_ntp.IsChecked =
            chk_output_open_camera.IsChecked = false;
            chk_output_timezone.IsChecked = false;
        }

        /// <summary>
        /// Adds one barcode item per ticked output checkbox from the current control values and
        /// returns how many it counted. Sound-stream, screen-lock and unknown-sources items are
        /// added without increasing the count. Touch, home, notification, language, sync type and
        /// time zone count only when something is selected. A wallpaper update also appends a copy
        /// Transfer to the helper's barcode file list.
        /// </summary>
        public int ProductPDF(ref ADCtoBarcode.ToBarcode AdcB)
        {
            int count = 0;

            if ((bool)chk_output_brightnes.IsChecked)
            {
                AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_BRIGHTNESS_LEVEL, slider_brightness.Value);
                ++count;
            }

            if ((bool)chk_output_adaptive.IsChecked)
            {
                AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_BRIGHTNESS_ADAPTIVE, chk_adaptive.IsChecked ?? false);
                ++count;
            }

            if ((bool)chk_output_sleep.IsChecked)
            {
                // Same table as SaveDisplay. With no selection nothing is added, but the item is
                // still counted.
                switch (cbo_sleep.SelectedIndex)
                {
                    case 0: AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SLEEP_TIME, 0); break;
                    case 1: AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SLEEP_TIME, 15); break;
                    case 2: AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SLEEP_TIME, 30); break;
                    case 3: AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SLEEP_TIME, 60); break;
                    case 4: AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SLEEP_TIME, 120); break;
                    case 5: AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SLEEP_TIME, 300); break;
                    case 6: AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SLEEP_TIME, 600); break;
                    case 7: AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SLEEP_TIME, 1800); break;
                }

                ++count;
            }

            if ((bool)chk_output_fontsize.IsChecked)
            {
                AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_FONTSIZE, Convert.ToInt32(slider_font.Value));
                ++count;
            }

            if((bool)chk_output_wallpaper.IsChecked)
            {
                // Unticked means update: the flag, both paths and a file transfer are exported.
                // Ticked exports only a false update flag.
                if ((bool)chk_wallpaper.IsChecked == false)
                {
                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_WALLPAPER_UPDATE, true);
                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_WALLPAPER_PATH, txt_wallpaper.Text);
                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_WALLPAPER_PC_PATH, PC_Path);

                    // The transfer copies the file named by the device path's last segment from
                    // the Image folder; a device path ending in a.png gives the file name a.png.
                    // PC_Path is kept as the local origin, and the status marks it as a copy.
                    Transfer transfer = new Transfer
                    {
                        Filename = System.IO.Path.GetFileName(txt_wallpaper.Text),
                        SourcePath = MDSHelper.GetFolderLocation((int)ApplicationFolder.Image, false),
                        DestinationPath = UtilityHelp.GetDirectoryName(txt_wallpaper.Text),
                        LocalPath = PC_Path,
                        Status = (int)BarcodeStatus.BR_COPY
                    };

                    var barcodefiles = MDSHelper.GetBarcodeFileList();
                    barcodefiles.Add(transfer);
                }
                else
                {
                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_WALLPAPER_UPDATE, false);
                }

                ++count;
            }

            if ((bool)chk_output_displaysize.IsChecked)
            {
                switch (Convert.ToInt32(slider_display.Value))
                {
                    case 0: AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_DISPLAYSIZE, "Small"); break;
                    case 1: AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_DISPLAYSIZE, "Default"); break;
                    case 2: AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_DISPLAYSIZE, "Large"); break;
                }
                ++count;
            }

            if ((bool)chk_output_rotate.IsChecked)
            {
                AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_AUTO_ROTATE, chk_rotate.IsChecked ?? false);
                ++count;
            }

            if ((bool)chk_output_touch.IsChecked)
            {
                ComboBoxIntegerItem item = cbo_touch_mode.SelectedItem as ComboBoxIntegerItem;
                if (item != null)
                {
                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_TOUCH_MODE, item.Value);
                    ++count;
                }

                // RK96 also exports the protector flag, without increasing the count.
                switch (Model)
                {
                    case DeviceModel.Device_RK96:
                        AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_TOUCH_MODE_PROTECTOR, chk_protector.IsChecked ?? false);
                        break;
                }
            }

            if ((bool)chk_output_home.IsChecked)
            {
                if (cbo_home.SelectedItem is ApplicationInfo item)
                {
                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_HOMELAUNCHER, item.PackageName);
                    ++count;
                }
            }

            if ((bool)chk_output_battery.IsChecked)
            {
                if (cbo_battery_mode.SelectedIndex == 1)
                {
                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_BATTERYPROTECTION, true);
                }
                else
                {
                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_BATTERYPROTECTION, false);
                }
                ++count;
            }

            if ((bool)chk_output_percentage.IsChecked)
            {
                AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_BATTERYPERCENTAGE, chk_percentage.IsChecked ?? false);
                ++count;
            }

            if ((bool)chk_output_notifications.IsChecked)
            {
                ComboBoxIntegerItem item = cbo_lock_screen.SelectedItem as ComboBoxIntegerItem;
                if (item != null)
                {
                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_NOTIFICATION_LOCK, item.Value);
                    ++count;
                }
            }

            if ((bool)chk_output_sound_media.IsChecked)
            {
                AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SOUND_STREAM_MUSIC, Convert.ToInt32(slider_media.Value));
                ++count;
            }

            if ((bool)chk_output_sound_alarm.IsChecked)
            {
                AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SOUND_STREAM_ALARM, Convert.ToInt32(slider_alarm.Value));
                ++count;
            }

            // Stream routing matches SaveSound for each model. RS20, RK96, and RK95 at SDK 14
            // export the ring slider as NOTIFY with RING and CALL set to -1. RS36 and RK26 export
            // -1 for notify at SDK 12 and 13, and no notify item below 12. None of these items
            // increase the count.
            switch (Model)
            {
                case DeviceModel.Device_RS36:
                case DeviceModel.Device_RK26:

                    if ((bool)chk_output_sound_ring.IsChecked)
                    {
                        AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SOUND_STREAM_RING, GetNotifyVolume());
                    }

                    if ((bool)chk_output_sound_call.IsChecked)
                    {
                        AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SOUND_STREAM_CALL, Convert.ToInt32(slider_call.Value));
                    }

                    if ((bool)chk_output_sound_notify.IsChecked)
                    {
                        if (SDK >= 14)
                        {
                            AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SOUND_STREAM_NOTIFY, Convert.ToInt32(slider_notify.Value));
                        }
                        else if (SDK >= 12)
                        {
                            AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SOUND_STREAM_NOTIFY, -1);
                        }
                    }
                    break;
                case DeviceModel.Device_RS38:
                    if ((bool)chk_output_sound_ring.IsChecked)
                    {
                        AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SOUND_STREAM_RING, GetNotifyVolume());
                    }

                    if ((bool)chk_output_sound_call.IsChecked)
                    {
                        AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SOUND_STREAM_CALL, Convert.ToInt32(slider_call.Value));
                    }

                    if ((bool)chk_output_sound_notify.IsChecked)
                    {
                        AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SOUND_STREAM_NOTIFY, Convert.ToInt32(slider_notify.Value));
                    }
                    break;
                case DeviceModel.Device_RS20:
                    if ((bool)chk_output_sound_ring.IsChecked)
                    {
                        AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SOUND_STREAM_NOTIFY, GetNotifyVolume());
                        AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SOUND_STREAM_RING, -1);
                        AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SOUND_STREAM_CALL, -1);
                    }
                    break;
                case DeviceModel.Device_RK95:
                    if ((bool)chk_output_sound_ring.IsChecked)
                    {
                        if (SDK == 14)
                        {
                            AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SOUND_STREAM_RING, -1);
                            AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SOUND_STREAM_NOTIFY, GetNotifyVolume());
                        }
                        else
                        {
                            AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SOUND_STREAM_RING, GetNotifyVolume());
                            AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SOUND_STREAM_NOTIFY, -1);
                        }
                        AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SOUND_STREAM_CALL, -1);
                    }
                    break;
                case DeviceModel.Device_RK96:
                    if ((bool)chk_output_sound_ring.IsChecked)
                    {
                        AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SOUND_STREAM_NOTIFY, GetNotifyVolume());
                        AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SOUND_STREAM_CALL, -1);
                        AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SOUND_STREAM_RING, -1);
                    }
                    break;
                default:

                    if ((bool)chk_output_sound_ring.IsChecked)
                    {
                        AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SOUND_STREAM_RING, GetNotifyVolume());
                        AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SOUND_STREAM_CALL, -1);
                        AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SOUND_STREAM_NOTIFY, -1);
                    }
                    break;
            }

            if ((bool)chk_output_phone.IsChecked)
            {
                AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_PHONE_RINGTONE, cbo_phone_rington.SelectedIndex);
                ++count;
            }

            if ((bool)chk_output_notification.IsChecked)
            {
                AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_DEFAULT_NOTIFICATIONSOUND, cbo_notification_rington.SelectedIndex);
                ++count;
            }

            if ((bool)chk_output_alarm.IsChecked)
            {
                AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_DEFAULT_ALARMSOUND, cbo_alarm_rington.SelectedIndex);
                ++count;
            }

            // Matches SaveLocation: only an explicit false exports 0, SDK 10 and up export 1, and
            // below 10 positions 0, 1 and 2 export 3, 2 and 1.
            if ((bool)chk_output_mode.IsChecked)
            {
                if (chk_gps.IsChecked == false)
                {
                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_LOCATION_MODE, 0);
                }  
                else
                {
                    if(SDK >= 10)
                    {
                        AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_LOCATION_MODE, 1);
                    }
                    else
                    {
                        switch (cbo_mode.SelectedIndex)
                        {
                            case 0:
                                AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_LOCATION_MODE, 3);
                                break;
                            case 1:
                                AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_LOCATION_MODE, 2);
                                break;
                            case 2:
                                AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_LOCATION_MODE, 1);
                                break;
                        }
                    }
                }
                ++count;
            }

            if ((bool)chk_output_screenlock.IsChecked)
            {
                // Converts the position to the LockChoice1 value (2 becomes 3, 3 becomes 4). For
                // PIN and password, the new password itself is added as a second item.
                switch (cbo_lock.SelectedIndex)
                {
                    case 0: AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SECURITY_SCREENLOCK, 0); break;
                    case 1: AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SECURITY_SCREENLOCK, 1); break;
                    case 2: AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SECURITY_SCREENLOCK, 3); break;
                    case 3: AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SECURITY_SCREENLOCK, 4); break;
                }

                switch (cbo_lock.SelectedIndex)
                {
                    case 2:
                    case 3:
                        AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SECURITY_PASSWORD, password_new.Password);
                        break;
                }
            }

            if ((bool)chk_output_unknown.IsChecked)
            {
                AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_UNKNOWNSOURCE, chk_unknown.IsChecked ?? false);
            }

            if ((bool)chk_output_language.IsChecked)
            {
                if (cbo_language.SelectedItem is ClLanguage item)
                {
                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_LOCALEID, item.Locale);
                    ++count;
                }
            }

            if ((bool)chk_output_spell.IsChecked)
            {
                AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SPELLCHECKER_ENABLE, chk_spell.IsChecked ?? false);
                ++count;
            }

            if ((bool)chk_output_virtual.IsChecked)
            {
                AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_VIRTUALKEYBOARD_ENABLE, chk_virtual.IsChecked ?? false);
                ++count;
            }

            if ((bool)chk_output_type.IsChecked)
            {
                if (cbo_datetime_type.SelectedItem is ComboBoxIntegerItem item)
                {
                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SYNCTYPE, item.Value);
                    ++count;
                }
            }

            // Follows the same CheckCondition split as LoadTimeZone. With the combo, 9700A exports
            // the zone through its time-zone checkbox, and the other models export the automatic
            // flag plus the selected zone when automatic is off. With the text box, RK95 and RK96
            // export the text directly, and the others export the flag plus the text when
            // automatic is off and the text is not empty.
            if (!EVVETIATimeZone.CheckCondition(SDK))
            {
                switch (Model)
                {
                    case DeviceModel.Device_9700A:
                        if ((bool)chk_output_timezone.IsChecked)
                        {
                            if (cbo_timezone.SelectedItem is TZone item)
                            {
                                AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_TIMEZONEID, item.AndroidID);
                                ++count;
                            }
                        }
                        break;
                    default:
                        if ((bool)chk_output_auto.IsChecked)
                        {
                            AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_TIMESYNC, chk_auto_timezone.IsChecked ?? false);
                            if (chk_auto_timezone.IsChecked == false)
                            {
                                if (cbo_timezone.SelectedItem is TZone item)
                                {
                                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_TIMEZONEID, item.AndroidID);
                                }
                            }
                            ++count;
                        }
                        break;
                }
            }
            else
            {
                switch (Model)
                {
                    case DeviceModel.Device_RK95:
                    case DeviceModel.Device_RK96:
                        if ((bool)chk_output_timezone.IsChecked)
                        {
                            AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_TIMEZONEID, txt_timezone.Text);
                            ++count;
                        }
                        break;
                    default:
                        if ((bool)chk_output_auto.IsChecked)
                        {
                            AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_TIMESYNC, chk_auto_timezone.IsChecked ?? false);
                            if (chk_auto_timezone.IsChecked == false)
                            {
                                if (!String.IsNullOrEmpty((txt_timezone.Text)))
                                {
                                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_TIMEZONEID, txt_timezone.Text);
                                }
                            }
                            ++count;
                        }
                        break;
                }
            }

            // Builds the same date and time string as SaveTimeDate, but exports it whatever sync
            // type is selected.
            if ((bool)chk_output_datatime.IsChecked)
            {
                DateTime date = date_picker.SelectedDate ?? DateTime.Today;
                DateTime time = time_picker.SelectedTime ?? DateTime.Today;
                string data = new DateTime(date.Year, date.Month, date.Day, time.Hour, time.Minute, 0).ToString("yyyy/MM/dd HH:mm:ss");
                AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_SYNCVALUE, data);
                ++count;
            }

            if ((bool)chk_output_format.IsChecked)
            {
                AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_HOURFORMAT, chk_24format.IsChecked ?? false);
                ++count;
            }

            // An empty server is exported as an empty string. The interval is added only for
            // models allowed to set it, using the same index-to-milliseconds table as
            // SaveTimeDate, and the NTP entry counts once either way.
            if ((bool)chk_output_ntp.IsChecked)
            {
                if (String.IsNullOrEmpty(txt_ntp.Text))
                {
                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_NTP_SERVER, string.Empty);
                }
                else
                {
                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_NTP_SERVER, txt_ntp.Text);
                }

                if (CheckNTPIntervalPermission())
                {
                    int value = 0;

                    switch (cbo_ntp_interval.SelectedIndex)
                    {
                        case 0:
                            value = 3 * 3600 * 1000;
                            break;
                        case 1:
                            value = 6 * 3600 * 1000;
                            break;
                        case 2:
                            value = 9 * 3600 * 1000;
                            break;
                        case 3:
                            value = 12 * 3600 * 1000;
                            break;
                        case 4:
                            value = 18 * 3600 * 1000;
                            break;
                        case 5:
                        default:
                            value = 24 * 3600 * 1000;
                            break;
                    }

                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_NTP_SERVER_UPDATE, value);
                }
                ++count;
            }

            if ((bool)chk_output_open_camera.IsChecked)
            {
                AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.SYSTEM_QUICKLY_OPEN_CAMERA, chk_open_camera.IsChecked ?? false);
                ++count;
            }

            // Logs only when at least one item was counted.
            if (count != 0)
            {
                Serilog.Log.Information(string.Format("SystemSetting <barcode = {0}>", count));
            }
            return count;
        }
        #endregion

        #region Wallpaper Event

        /// <summary>
        /// Opens the wallpaper picker seeded with both current paths. Both paths change together,
        /// and only when the dialog returns true; cancelling keeps the old values.
        /// </summary>
        private void Btn_wallpaper_Click(object sender, RoutedEventArgs e)
        {
            FileSourceWindow window = new FileSourceWindow(FileSourceWindow.FilePicker.Wallpaper);
            window.SourcePath = PC_Path;
            window.DestinationPath = txt_wallpaper.Text;
            bool? flag = window.ShowDialog();
            if (flag == true)
            {
                PC_Path = window.SourcePath;
                txt_wallpaper.Text = window.DestinationPath;
            }
        }

        /// <summary>
        /// Opens the time zone chooser seeded with the current text. The text changes only when the
        /// dialog returns true.
        /// </summary>
        private void Btn_timezone_Click(object sender, RoutedEventArgs e)
        {
            TimeZoneWindow dialog = new TimeZoneWindow();
            dialog.Choose = txt_timezone.Text;
            bool? flag = dialog.ShowDialog();
           
            if (flag == true)
            {
                txt_timezone.Text = dialog.Choose;
            }
        }

        private void Chk_wallpaper_Checked(object sender, RoutedEventArgs e)
        {
            // Ticked means the wallpaper is left unchanged, so the path box and browse button are
            // disabled.
            btn_wallpaper.IsEnabled = txt_wallpaper.IsEnabled = false;
        }

        private void Chk_wallpaper_Unchecked(object sender, RoutedEventArgs e)
        {
            btn_wallpaper.IsEnabled = txt_wallpaper.IsEnabled = true;
            // The box style is reset to the normal style when it becomes editable again; PreCheck
            // may have set the error style earlier.
            txt_wallpaper.Style = FindResource("ADCTextStyle1") as Style;
        }
        #endregion

        #region Security Event

        private void Cbo_lock_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A user change of lock type clears both password boxes for PIN and password, unlike
            // the path through ShowReEnterPassword, which keeps the loaded password.
            if(sender is ComboBox lock_type )
            {
                UpdateSecutityControl(lock_type.SelectedIndex, true);
            }
        }

        /// <summary>
        /// Keeps the confirmation box and reminder text in step with the new PIN or password. Empty
        /// disables and empties the confirmation. Otherwise the reminder depends on length and
        /// digits: a 2-digit PIN shows STR_PinStatus1, a 17-character PIN STR_PinStatus2, a 6-digit
        /// password STR_PasswordStatus1, and abcd1 an empty reminder.
        /// </summary>
        private void Password_new_PasswordChanged(object sender, RoutedEventArgs e)
        {
            PasswordBox pass_new = sender as PasswordBox;
            if (pass_new != null)
            {
                string pass = pass_new.Password;
                if (pass.Length == 0)
                {
                    password_confirm.Password = string.Empty;
                    password_confirm.IsEnabled = false;

                    switch (cbo_lock.SelectedIndex)
                    {
                        case 2:
                            txt_reminder.Text = (string)Application.Current.FindResource("STR_PinStatus1");
                            break;
                        case 3:
                            txt_reminder.Text = (string)Application.Current.FindResource("STR_PasswordStatus1") + " " + (string)Application.Current.FindResource("STR_PasswordStatus2");
                            break;
                    }
                }
                else
                {
                    password_confirm.IsEnabled = true;
                    // Under 4 characters in password mode, a value that contains a non-digit shows
                    // STR_PasswordStatus2, and an all-digit value shows both password hints.
                    if (pass.Length < 4)
                    {
                        switch (cbo_lock.SelectedIndex)
                        {
                            case 2:
                                txt_reminder.Text = (string)Application.Current.FindResource("STR_PinStatus1");
                                break;
                            case 3:
                                txt_reminder.Text = (string)Application.Current.FindResource("STR_PasswordStatus1");
                                if (!password_new.Password.All(char.IsDigit))
                                {
                                    txt_reminder.Text = (string)Application.Current.FindResource("STR_PasswordStatus2");
                                }
                                else
                                {
                                    txt_reminder.Text = (string)Application.Current.FindResource("STR_PasswordStatus1") + " " + (string)Application.Current.FindResource("STR_PasswordStatus2");
                                }
                                break;
                        }
                    }
                    else
                    {
                        if (pass.Length >= 4 && pass.Length <= 16)
                        {
                            switch (cbo_lock.SelectedIndex)
                            {
                                case 2:
                                    txt_reminder.Text = "";
                                    break;
                                case 3:
                                    if (password_new.Password.All(char.IsDigit))
                                    {
                                        txt_reminder.Text = (string)Application.Current.FindResource("STR_PasswordStatus1");
                                    }
                                    else
                                    {
                                        txt_reminder.Text = "";
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            switch (cbo_lock.SelectedIndex)
                            {
                                case 2:
                                    txt_reminder.Text = (string)Application.Current.FindResource("STR_PinStatus2");
                                    break;
                                case 3:
                                    txt_reminder.Text = (string)Application.Current.FindResource("STR_PasswordStatus3");
                                    break;
                            }
                        }
                    }
                }
            }
        }

        private void Password_confirm_PasswordChanged(object sender, RoutedEventArgs e)
        {
            PasswordBox pass = sender as PasswordBox;
            if(pass != null)
            {
                if(pass.Password.Length == 0)
                {
                    // An empty confirmation gets the error style, and any text switches it back to
                    // the normal style.
                    pass.Style = FindResource("ADCPasswordStyle2") as Style;
                }
                else
                {
                    pass.Style = FindResource("ADCPasswordStyle1") as Style;
                }
            }
           
        }

        private void Chk_gps_Checked(object sender, RoutedEventArgs e)
        {
            // Enabling location makes the mode combo selectable; the row itself is visible only
            // below SDK 10.
            cbo_mode.IsEnabled = true;
        }

        private void Chk_gps_Unchecked(object sender, RoutedEventArgs e)
        {
            cbo_mode.IsEnabled = false;
        }

        private void Slider_brightness_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider control)
                lbl_value.Content = "(" + Convert.ToString(control.Value) + ")";
        }

        private void Password_new_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Only in PIN mode is typed text filtered. A typed character that is not 0 to 9 does
            // not match, and marking the event handled discards it.
            switch (cbo_lock.SelectedIndex)
            {
                case 2:
                    Regex reg = new Regex("[0-9]+");
                    if (!reg.IsMatch(e.Text))
                    {
                        e.Handled = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Switches the security grid between the re-enter step and the normal lock rows. true
        /// shows only row 0 (the existing-password box) and collapses rows 1 to 4. false collapses
        /// row 0, shows row 1, and lets UpdateSecutityControl set rows 2 to 5 for the current lock
        /// type without clearing the boxes.
        /// </summary>
        private void ShowReEnterPassword(bool enable)
        {
            if (enable)
            {
                password_input.Visibility = Visibility.Visible;

                grid_secutity.RowDefinitions[0].Height = new GridLength(35);

                for (int i = 1; i < 5; i++)
                {
                    grid_secutity.RowDefinitions[i].Height = new GridLength(0);
                }
            }
            else
            {
                password_input.Visibility = Visibility.Collapsed;

                grid_secutity.RowDefinitions[0].Height = new GridLength(0);
                grid_secutity.RowDefinitions[1].Height = new GridLength(35);

                UpdateSecutityControl(cbo_lock.SelectedIndex, false);
            }
        }

        /// <summary>
        /// Sets rows 2 to 4 and the PIN/password labels for a lock position. Positions 0 and 1
        /// collapse the rows and hide both boxes. Positions 2 and 3 show them with PIN or password
        /// labels and the first reminder, and empty the boxes only when clear is true. Any other
        /// index leaves rows 2 to 4 as they were. Row 5 follows ShowUnknownSources in every case.
        /// </summary>
        private void UpdateSecutityControl(int index, bool clear)
        {
            switch(index)
            {
                case 0:
                case 1:
                    grid_secutity.RowDefinitions[2].Height = new GridLength(0);
                    grid_secutity.RowDefinitions[3].Height = new GridLength(0);
                    grid_secutity.RowDefinitions[4].Height = new GridLength(0);
                    password_new.Visibility = password_confirm.Visibility = Visibility.Collapsed;
                    
                    break;
                case 2:
                    grid_secutity.RowDefinitions[2].Height = new GridLength(35);
                    grid_secutity.RowDefinitions[3].Height = new GridLength(35);
                    grid_secutity.RowDefinitions[4].Height = new GridLength(35);
                    lbl_part1.Content = (string)Application.Current.FindResource("STR_PIN");
                    lbl_part2.Content = (string)Application.Current.FindResource("STR_ConfirmPin");

                    if(clear)
                    {
                        password_new.Password = string.Empty;
                        password_confirm.Password = string.Empty;
                    }

                    txt_reminder.Text = (string)Application.Current.FindResource("STR_PinStatus1");

                    password_new.Visibility = password_confirm.Visibility = Visibility.Visible;
                    break;
                case 3:
                    grid_secutity.RowDefinitions[2].Height = new GridLength(35);
                    grid_secutity.RowDefinitions[3].Height = new GridLength(35);
                    grid_secutity.RowDefinitions[4].Height = new GridLength(35);
                    lbl_part1.Content = (string)Application.Current.FindResource("STR_Password");
                    lbl_part2.Content = (string)Application.Current.FindResource("STR_ConfirmPassword");

                    password_new.Visibility = password_confirm.Visibility = Visibility.Visible;

                    if(clear)
                    {
                        password_new.Password = string.Empty;
                        password_confirm.Password = string.Empty;
                    }

                    txt_reminder.Text = (string)Application.Current.FindResource("STR_PasswordStatus1") + " "+ (string)Application.Current.FindResource("STR_PasswordStatus2");
                    break;
            }

            if (ShowUnknownSources)
            {
                grid_secutity.RowDefinitions[5].Height = new GridLength(35);
            }
            else
            {
                grid_secutity.RowDefinitions[5].Height = new GridLength(0);
            }
        }


        private void Btn_check_Click(object sender, RoutedEventArgs e)
        {
            // An empty entry gets the error style and focus. A match with the loaded password
            // opens the normal lock rows, and a mismatch keeps the re-enter step with the error
            // style.
            if (String.IsNullOrEmpty(password_input.Password))
            {
                password_input.Style = FindResource("ADCPasswordStyle2") as Style;
                password_input.Focus();
            }
            else
            {
                if (String.Compare(password_new.Password, password_input.Password) == 0)
                {
                    ShowReEnterPassword(false);
                }
                else
                {
                    password_input.Style = FindResource("ADCPasswordStyle2") as Style;
                    password_input.Focus();
                }
            }
        }

        private void Password_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // Applies the style and enables the check button as the existing-password box fills or
            // empties, so Btn_check_Click is reachable only with some text entered.
            PasswordBox pass = sender as PasswordBox;
            if (pass != null)
            {
                if (pass.Password.Length == 0)
                {
                    pass.Style = FindResource("ADCPasswordStyle2") as Style;
                    btn_check.IsEnabled = false;
                }
                else
                {
                    pass.Style = FindResource("ADCPasswordStyle1") as Style;
                    btn_check.IsEnabled = true;
                }
            }
        }

        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Shared handler for text boxes: an empty box gets the error style and any text the
            // normal one.
            if(sender is TextBox box)
            {
                if(box.Text.Length == 0)
                {
                    box.Style = FindResource("ADCTextStyle2") as Style;
                }
                else
                {
                    box.Style = FindResource("ADCTextStyle1") as Style;
                }
            }
        }

        /// <summary>
        /// Only RK26 at any SDK and RK25 at SDK 11 have an NTP update interval. This gate is used
        /// by UpdateTimeDate, SaveTimeDate and ProductPDF.
        /// </summary>
        private bool CheckNTPIntervalPermission()
        {
            switch (Model)
            {
                case DeviceModel.Device_RK25:
                    if(SDK == 11)
                    {
                        return true;
                    }

                    return false;
                case DeviceModel.Device_RK26:
                    return true;
                default:
                    return false;
            }
        }


        #endregion

        #region Event trigger main app

        private void Chk_output_Checked(object sender, RoutedEventArgs e)
        {
            // Every output checkbox reports with the same fixed id 5, and only whether one was
            // added or removed.
            if(CountEventPost != null)
            {
                CountEventPost?.Invoke(true, 5);
            }
        }

        private void Chk_output_Unchecked(object sender, RoutedEventArgs e)
        {
            if (CountEventPost != null)
            {
                CountEventPost?.Invoke(false, 5);
            }
        }

        #endregion

        private void Slider_font_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Shows the font step in parentheses, for example "(3)".
            if (sender is Slider control)
                lbl_font.Content = "(" + Convert.ToString(control.Value) + ")";
        }

        private void Slider_display_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
           // Shows the display-size position (0 to 2) in parentheses, not the size name.
           if(sender is Slider control)
                lbl_display.Content = "(" + Convert.ToString(control.Value) + ")";
        }
    }
}
