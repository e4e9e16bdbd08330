/*
 * Edits the list of apps, settings screens and web shortcuts that are allowed on a device, and
 * writes that list back to the shared application data or into a barcode builder.
 * UserControl_Loaded or SyncDeviceData pass a ProgramContainer2 to SetControlValue, which rebuilds
 * two catalogs: App_List from device records and Shortcut_List from the model-specific settings
 * screens. It marks every catalog entry that appears in the allow list through its Generator flag
 * and fills Items, the collection bound to allow_list. The add buttons and the rule dialog change
 * those flags, and ReflashAllowList rebuilds Items from the three catalogs, with AliasDatabase
 * supplying custom labels. SaveData and ProductPDF read allow_list.Items together with the rule
 * list, site list, delay and lock settings that SetControlValue stored, so SetControlValue must
 * run before either of them and before ResetData.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.Include;
using MobileDeployment.UI.AppLock;
using MobileDeployment.Model;
using MobileDeployment.Dialogs;
using MaterialDesignThemes.Wpf;
using ADCtoBarcode;
using AdcProductLib;
using MobileDeployment.Helper;

using Serilog;

namespace MobileDeployment.Control
{
    /// <summary>
    /// AppLockViewPage.xaml 的互動邏輯
    /// </summary>
    public partial class AppLockViewPage : UserControl
    {
        /// <summary>
        /// Shared singleton used for the application data, the total record list, the model ID and
        /// folder locations; every page that uses it sees the same records.
        /// </summary>
        Global MDSHelper = Global.getInstance();
        /// <summary>
        /// Catalog of settings screens rebuilt by CreateShortcutList; its Generator flags mark
        /// which screens are currently in the allow list.
        /// </summary>
        List<ProgramInfo> Shortcut_List = new List<ProgramInfo>();
        /// <summary>
        /// Catalog of apps built from device records by CreateAppList, plus manual entries added by
        /// Btn_manual_Click; Generator marks membership in the allow list.
        /// </summary>
        List<ProgramInfo> App_List = new List<ProgramInfo>();
        /// <summary>
        /// Holds clones of web shortcut entries, which have the browser package and an empty
        /// sz_name, so that ReflashAllowList can put them back into Items.
        /// </summary>
        List<ProgramInfo> Other_List = new List<ProgramInfo>();
        /// <summary>
        /// Maps an entry's sz_name to the label shown for it when that label differs from the
        /// catalog label; ReflashAllowList and SetControlValue consult it, and the edit paths add,
        /// change or drop entries.
        /// </summary>
        Dictionary<string, string> AliasDatabase = new Dictionary<string, string>();//special chararter name remark
        /// <summary>
        /// Set by the add and rule buttons; Btn_change_Click reads it to decide which catalog is
        /// being confirmed.
        /// </summary>
        enum EditState { STATUS_NONE, STATUS_ADD_APP, STATUS_ADD_SHORTCUT, STATUS_PAGEAGE, STATUS_MANUAL };
        /// <summary>
        /// Last mode chosen by the buttons; it stays as is after the panel closes.
        /// </summary>
        private EditState CurrentState;
        /// <summary>
        /// Blacklist mode, copied from BlacklistSettings.Mode and written back by SaveData and
        /// ProductPDF.
        /// </summary>
        private int ActiveMode;
        /// <summary>
        /// Auto-start delay taken from SettingManager and changed only through updown_delay in
        /// Btn_change_Click.
        /// </summary>
        private int AutoStartDelay;
        /// <summary>
        /// Null until SetControlValue assigns it; SaveData, ResetData, ProductPDF and the rule
        /// dialog all dereference it.
        /// </summary>
        private List<string> PackageRule_List;
        /// <summary>
        /// Null until SetControlValue assigns it; edited in place by ShowAppDetail and cleared in
        /// place by ResetData.
        /// </summary>
        private List<string> Site_List;
        /// <summary>
        /// The ItemsSource of allow_list (bound in SetControlValue), so allow_list.Items reflects
        /// this collection in order; SaveData and ProductPDF enumerate it.
        /// </summary>
        ObservableCollection<ProgramInfo> Items = new ObservableCollection<ProgramInfo>();
        /// <summary>
        /// Working copy of the device-wide lock settings; dialogs get a clone and this field is
        /// replaced only when a dialog confirms a change.
        /// </summary>
        AppLockTask KeepData;
        /// <summary>
        /// Listeners receive true or false and the id 6 when the barcode checkbox is toggled.
        /// </summary>
        public delegate void PostCountHandler(bool add, int id);
        public event PostCountHandler CountEventPost;
        public AppLockViewPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the settings catalog first, because SetControlValue matches settings entries
        /// against it, then loads data slot 10; any exception is only logged.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                CreateShortcutList();
                // The as cast yields null when the slot holds nothing or another type, and in that
                // case the page keeps its empty state.
                var data = MDSHelper.GetApplicationData(10) as ProgramContainer2;
                if (data != null)
                {
                    SetControlValue(data);
                    // In work mode 1 the barcode checkbox starts unchecked after every load.
                    if (Properties.Settings.Default.WorkMode == 1) ClearBarcodeState();
                }
            }
            catch (System.Exception ex)
            {
                LoggerManager.Print(ex);
            }
        }
        /// <summary>
        /// Builds the settings catalog with a fixed head and tail and a model-dependent middle. For
        /// example, RS20 gets Ethernet but no SIM, RK95 and RK96 get neither, 9700A/RS51/RS35/RS36
        /// get SIM only, and any other model gets both.
        /// </summary>
        private void CreateShortcutList()
        {
            var model = MDSHelper.GetModelID();
            // Clearing first keeps repeated loads from duplicating entries, and it drops any
            // Generator flags set earlier.
            Shortcut_List.Clear();
            Shortcut_List.Add(new ProgramInfo() { sz_packageName = "com.android.settings", sz_label = (string)Application.Current.FindResource("STR_AppLock_WiFi"), sz_name = "com.android.settings.wifi.WifiSettings", AppIconPath = "wifi_128" });
            Shortcut_List.Add(new ProgramInfo() { sz_packageName = "com.android.settings", sz_label = (string)Application.Current.FindResource("STR_AppLock_Bluetooth"), sz_name = "com.android.settings.bluetooth.BluetoothSettings", AppIconPath = "bluetooth_128" });
            Shortcut_List.Add(new ProgramInfo() { sz_packageName = "com.android.settings", sz_label = (string)Application.Current.FindResource("STR_AppLock_Tethering"), sz_name = "com.android.settings.TetherSettings", AppIconPath = "ic_settings_tethering" });
            // The VPN entry reuses the Wi-Fi icon name, and SaveData maps its class to the same
            // icon.
            Shortcut_List.Add(new ProgramInfo() { sz_packageName = "com.android.settings", sz_label = (string)Application.Current.FindResource("STR_AppLock_VPN"), sz_name = "com.android.settings.Settings$VpnSettingsActivity", AppIconPath = "wifi_128" });

            switch (model)
            {
                case DeviceModel.Device_9700A:
                case DeviceModel.Device_RS51:
                case DeviceModel.Device_RS35:
                case DeviceModel.Device_RS36:
                    Shortcut_List.Add(new ProgramInfo() { sz_packageName = "com.android.settings", sz_label = (string)Application.Current.FindResource("STR_AppLock_SIM"), sz_name = "com.android.settings.Settings$SimSettingsActivity", AppIconPath = "ic_sim_sd" });
                    break;
                case DeviceModel.Device_RS20:
                    Shortcut_List.Add(new ProgramInfo() { sz_packageName = "com.android.settings", sz_label = (string)Application.Current.FindResource("STR_AppLock_Ethernet"), sz_name = "com.android.settings.Settings$EthernetSettingsActivity", AppIconPath = "ic_settings_ethernet" });
                    break;
                case DeviceModel.Device_RK95:
                case DeviceModel.Device_RK96:
                    break;
                default:
                    Shortcut_List.Add(new ProgramInfo() { sz_packageName = "com.android.settings", sz_label = (string)Application.Current.FindResource("STR_AppLock_SIM"), sz_name = "com.android.settings.Settings$SimSettingsActivity", AppIconPath = "ic_sim_sd" });
                    Shortcut_List.Add(new ProgramInfo() { sz_packageName = "com.android.settings", sz_label = (string)Application.Current.FindResource("STR_AppLock_Ethernet"), sz_name = "com.android.settings.Settings$EthernetSettingsActivity", AppIconPath = "ic_settings_ethernet" });
                    break;
            }
            Shortcut_List.Add(new ProgramInfo() { sz_packageName = "com.android.settings", sz_label = (string)Application.Current.FindResource("STR_AppLock_Display"), sz_name = "com.android.settings.Settings$DisplaySettingsActivity", AppIconPath = "ic_settings_display" });
            Shortcut_List.Add(new ProgramInfo() { sz_packageName = "com.android.settings", sz_label = (string)Application.Current.FindResource("STR_AppLock_Location"), sz_name = "com.android.settings.Settings$LocationSettingsActivity", AppIconPath = "ic_settings_location" });

            // Hera51 and RS38 use the LanguageSettingsActivity class plus a keyboard screen, and
            // all other models use the LanguageSettings class, so the two forms never appear
            // together.
            switch (model)
            {
                case DeviceModel.Device_Hera51:
                case DeviceModel.Device_RS38:
                    Shortcut_List.Add(new ProgramInfo() { sz_packageName = "com.android.settings", sz_label = (string)Application.Current.FindResource("STR_AppLock_Language2"), sz_name = "com.android.settings.Settings$LanguageSettingsActivity", AppIconPath = "ic_settings_language" });
                    Shortcut_List.Add(new ProgramInfo() { sz_packageName = "com.android.settings", sz_label = (string)Application.Current.FindResource("STR_KeyboardSettings"), sz_name = "com.android.settings.Settings$KeyboardSettingsActivity", AppIconPath = "ic_settings_keyboard" });
                    break;
                default:
                    Shortcut_List.Add(new ProgramInfo() { sz_packageName = "com.android.settings", sz_label = (string)Application.Current.FindResource("STR_AppLock_Language"), sz_name = "com.android.settings.LanguageSettings", AppIconPath = "ic_settings_language" });
                    break;
            }
            
            
            Shortcut_List.Add(new ProgramInfo() { sz_packageName = "com.android.settings", sz_label = (string)Application.Current.FindResource("STR_AppLock_DateTime"), sz_name = "com.android.settings.Settings$DateTimeSettingsActivity", AppIconPath = "ic_settings_date_time" });
        }

        /// <summary>
        /// Rebuilds the app catalog from records whose source is the device, leaving out the lock
        /// app itself (and, for the other operation type, the button-assignment app). It ends by
        /// updating the add and edit buttons.
        /// </summary>
        private void CreateAppList()
        {
            App_List.Clear();
            var records = MDSHelper.GetTotalRecord().FindAll(ee => ee.CurrentID == RecordSourceId.FROM_DEVICE);
            foreach (var record in records)
            {
                // With this operation type the whole LocalPath becomes the package name and the
                // file name serves as both label and class.
                if (ProductCoreHelper.GetOperationType() == ProductCoreHelper.Company.TYPE_RALRARIA)
                {
                    if (string.Compare(record.PackageName, "com.ralraria.applock") != 0)
                    {
                        var segments = record.LocalPath.Split(new char[] { ' ' });
                        if (segments != null)
                        {
                            ProgramInfo application = new ProgramInfo() { sz_packageName = record.LocalPath, sz_label = record.Filename, sz_name = record.Filename, AppIconPath = record.IconPath };
                            App_List.Add(application);
                        }
                    }
                }
                else//其他公司
                {
                    if (string.Compare(record.PackageName, "sw.programme.applock") != 0 && string.Compare(record.PackageName, "sw.programme.buttonassignment") != 0)
                    {
                        // LocalPath holds "activity package" separated by one space, which is the
                        // same format Btn_manual_Click and List_app_MouseDoubleClick write.
                        var segments = record.LocalPath.Split(new char[] { ' ' });
                        if (segments != null)
                        {
                            // Example: LocalPath "com.x.MainActivity com.x" gives sz_name
                            // "com.x.MainActivity" and sz_packageName "com.x".
                            ProgramInfo application = new ProgramInfo() { sz_packageName = segments[1], sz_label = record.Filename, sz_name = segments[0], AppIconPath = record.IconPath };
                            App_List.Add(application);
                        }
                    }
                }
            }
            CheckButtonStatus();
        }

        /// <summary>
        /// The add, rule and edit buttons are enabled together only when the app catalog has at
        /// least one entry; SetControlValue and ReflashAllowList later reset btn_edit from Items
        /// alone.
        /// </summary>
        private void CheckButtonStatus()
        {
            if (App_List.Count == 0)
                btn_add_app.IsEnabled = btn_add_package_rule.IsEnabled = btn_edit.IsEnabled = false;
            else
                btn_add_app.IsEnabled = btn_add_package_rule.IsEnabled = btn_edit.IsEnabled = true;
        }

        /// <summary>
        /// Dictionary.Add throws on a key that already exists; that exception is caught and logged
        /// here, so the first alias for a key stays.
        /// </summary>
        private void AddAlias(string key, string subject)
        {
            try
            {
                Log.Information(string.Format("[Add] key={0} ,subject={1}", key, subject));
                AliasDatabase.Add(key, subject);
            }
            catch (System.Exception ex)
            {
                LoggerManager.Print(ex);
            }
        }

        /// <summary>
        /// Removing a key that is absent just returns false, so callers need not check first,
        /// although they do.
        /// </summary>
        private void RemoveAlias(string key)
        {
            try
            {
                Log.Information("[Remove] key=" + key);
                AliasDatabase.Remove(key);
            }
            catch (System.Exception ex)
            {
                LoggerManager.Print(ex);
            }
        }

        /// <summary>
        /// Resets the page from a data container. It rebuilds App_List before the loop because app
        /// entries are matched against it, then adds every allowed entry to Items unchanged while
        /// marking the catalog entry whose sz_name matches. A differing label becomes an alias, and
        /// the scalar settings are copied last.
        /// </summary>
        private void SetControlValue(ProgramContainer2 info)
        {
            Other_List.Clear();//Other
            AliasDatabase.Clear();
            CreateAppList();
            Items.Clear();
            // Rebinding each time keeps allow_list on the same Items instance that SaveData and
            // ProductPDF read through allow_list.Items.
            allow_list.ItemsSource = Items;
            if (info.list_allowApp != null)
            {
                foreach (var allow_app in info.list_allowApp)
                {
                    // Settings entries are matched by class name only; the first catalog match is
                    // marked and the loop stops.
                    if (string.Compare(allow_app.sz_packageName, "com.android.settings") == 0)//settings
                    {
                        foreach (var settings_item in Shortcut_List)
                        {
                            if (string.Compare(settings_item.sz_name, allow_app.sz_name) == 0)
                            {
                                settings_item.Generator = true;
                                
                                // A missing icon is taken from the catalog entry, so stored
                                // entries without icons still display one.
                                if (string.IsNullOrEmpty(allow_app.AppIconPath)) allow_app.AppIconPath = settings_item.AppIconPath;
                                // When the labels are equal there is nothing to override;
                                // otherwise the stored label is kept as an alias for later
                                // rebuilds.
                                if (string.Compare(settings_item.sz_label, allow_app.sz_label) == 0) { break; }
                                AddAlias(allow_app.sz_name, allow_app.sz_label);
                                break;
                            }
                        }
                    }
                    else if (string.Compare(allow_app.sz_packageName, "com.android.chrome") == 0 && string.IsNullOrEmpty(allow_app.sz_name))//shortcut
                    {
                        ProgramInfo cloneObj = allow_app.Clone();
                        cloneObj.Generator = true;
                        Other_List.Add(cloneObj);
                    }
                    else
                    {
                        // Any other entry is matched against the app catalog by class name, and
                        // the stored label becomes an alias when it differs, as for settings
                        // entries.
                        foreach (var app_item in App_List)
                        {
                            if (string.Compare(app_item.sz_name, allow_app.sz_name) == 0)
                            {
                                app_item.Generator = true;
                                
                                if (string.IsNullOrEmpty(allow_app.AppIconPath)) allow_app.AppIconPath = app_item.AppIconPath;
                                if (string.Compare(app_item.sz_label, allow_app.sz_label) == 0) { break; }
                                AddAlias(allow_app.sz_name, allow_app.sz_label);
                                break;
                            }
                        }
                    }
                    Items.Add(allow_app);
                }
            }

            if (Items.Count == 0)
                btn_edit.IsEnabled = false;
            else
                btn_edit.IsEnabled = true;

            // Site_List and PackageRule_List are copies made with ToList, so edits on this page do
            // not reach the container until SaveData.
            ActiveMode = info.BlacklistSettings.Mode;
            Site_List = null;
            Site_List = info.BlacklistSettings.SiteList.ToList();
            PackageRule_List = null;
            PackageRule_List = info.list_allowPkgRule.ToList();
            AutoStartDelay = info.SettingManager.AutoStartDelay;
            // KeepData is a clone, so dialog edits to lock settings stay local until SaveData
            // writes a new clone back.
            KeepData = info.LockTaskSetting.Clone();
        }

        /// <summary>
        /// Writes the displayed entries, in their on-screen order, into data slot 10 together with
        /// the blacklist, rules, delay and lock settings. It returns true on success and false
        /// after logging any exception.
        /// </summary>
        public bool SaveData()
        {
            try
            {
                var data = MDSHelper.GetApplicationData(10) as ProgramContainer2;
                if (data != null)
                {
                    if (data.list_allowApp != null)
                        data.list_allowApp.Clear();
                    else
                        data.list_allowApp = new List<ProgramInfo>();

                    // The objects added are the ones held by Items, not copies, so their Generator
                    // flags are cleared here before storage.
                    foreach (ProgramInfo obj in allow_list.Items)
                    {
                        //settings補上資源
                        obj.Generator = false;
                        // Settings classes are mapped to their icon resource names, and every
                        // other entry gets an empty icon path. For example, the VPN class gets
                        // "wifi_128" and an app such as "com.x.MainActivity" gets "".
                        switch (obj.sz_name)
                        {
                            case "com.android.settings.wifi.WifiSettings":
                            case "com.android.settings.Settings$VpnSettingsActivity":
                                obj.sz_iconPath = "wifi_128";
                                break;
                            case "com.android.settings.bluetooth.BluetoothSettings":
                                obj.sz_iconPath = "bluetooth_128";
                                break;
                            case "com.android.settings.TetherSettings":
                                obj.sz_iconPath = "ic_settings_tethering";
                                break;
                            case "com.android.settings.Settings$SimSettingsActivity":
                                obj.sz_iconPath = "ic_sim_sd";
                                break;
                            case "com.android.settings.Settings$EthernetSettingsActivity":
                                obj.sz_iconPath = "ic_settings_ethernet";
                                break;
                            case "com.android.settings.Settings$DisplaySettingsActivity":
                                obj.sz_iconPath = "ic_settings_display";
                                break;
                            case "com.android.settings.Settings$LocationSettingsActivity":
                                obj.sz_iconPath = "ic_settings_location";
                                break;
                            case "com.android.settings.Settings$LanguageSettingsActivity":
                            case "com.android.settings.LanguageSettings":
                                obj.sz_iconPath = "ic_settings_language";
                                break;
                            case "com.android.settings.Settings$KeyboardSettingsActivity":
                                obj.sz_iconPath = "ic_settings_keyboard";
                                break;
                            case "com.android.settings.Settings$DateTimeSettingsActivity":
                                obj.sz_iconPath = "ic_settings_date_time";
                                break;
                            default:
                                obj.sz_iconPath = string.Empty;
                                break;
                        }
                        Log.Information(string.Format("name = {0} , iconPath = {1}", obj.sz_name, obj.sz_iconPath));
                        data.list_allowApp.Add(obj);
                    }

                    data.BlacklistSettings.Mode = ActiveMode;
                    // The stored site list is refilled in place rather than replaced.
                    data.BlacklistSettings.SiteList.Clear();
                    foreach (var site in Site_List) data.BlacklistSettings.SiteList.Add(site);

                    data.list_allowPkgRule = null;
                    // A fresh copy is stored, so later edits to PackageRule_List do not change the
                    // saved data.
                    data.list_allowPkgRule = PackageRule_List.ToList();
                    data.SettingManager.AutoStartDelay = AutoStartDelay;
                }
                // Lock settings are saved as a clone so the stored object and KeepData stay
                // independent.
                data.LockTaskSetting = KeepData.Clone();//entire device set
                return true;
            }
            catch (System.Exception ex)
            {
                LoggerManager.Print(ex);
                return false;
            }
        }

        /// <summary>
        /// Closes the detail panel only if it is open; the catalogs and Items stay as they are.
        /// </summary>
        private void RestoreDisplay()
        {
            if (panel_setting.Visibility == Visibility.Visible) HideDetail();
        }

        /// <summary>
        /// Returns the page to defaults. It deletes manual records from the shared record list,
        /// rebuilds and unmarks both catalogs, and seeds Items with the agent entry, plus a second
        /// built-in entry on RK96. The rules, sites, delay and lock settings are emptied.
        /// </summary>
        public void ResetData(string source = "ResetControlModule")
        {
            Log.Information("<AppLockView> ResetData = " + source);
            //remove manual record from total record
            var records = MDSHelper.GetTotalRecord();
            if (records != null)
            {
                // Walking backwards means a removal never shifts a record that has not been
                // visited yet.
                for (int index = records.Count - 1; index >= 0; index--)
                {
                    var record = records[index];
                    if (record.Manual)
                    {
                        Log.Information(string.Format("[AdcFileRecord -] {0}", record.PackageName));
                        records.Remove(record);
                    }
                }
            }
            // The catalog is rebuilt after manual records are gone, so manual apps disappear from
            // App_List too.
            CreateAppList();
            RestoreDisplay();
            ClearAppListProperty();
            ClearShortcutListProperty();
            Other_List.Clear();//Other
            AliasDatabase.Clear();
            Items.Clear();
            // Icons for the built-in entries are files named under folder location 1009.
            var folderPath = MDSHelper.GetFolderLocation(1009, false);
            var SpesifyItem = ProgramContainer2.GetWmdsAgent();
            SpesifyItem.AppIconPath = System.IO.Path.Combine(folderPath, "WMDSAgent.png");
            Items.Add(SpesifyItem);
            if (MDSHelper.GetModelID() == DeviceModel.Device_RK96)
            {
                ProgramInfo info_tag = ProgramContainer2.GetInkTag();
                info_tag.AppIconPath = System.IO.Path.Combine(folderPath, "InkTag.png");
                Items.Add(info_tag);
            }
            // Cleared in place, unlike SetControlValue, which replaces both lists.
            Site_List.Clear();
            PackageRule_List.Clear();
            AutoStartDelay = 0;
            btn_edit.IsEnabled = false;
            KeepData = new AppLockTask();
        }

        /// <summary>
        /// Dispatcher.Invoke runs the reload on the UI thread and waits for it, so callers on other
        /// threads may use it. The data comes from GetSyncData rather than GetApplicationData.
        /// </summary>
        public void SyncDeviceData()
        {
            Dispatcher.Invoke(() =>
            {
                RestoreDisplay();
                try
                {
                    //sync phone value
                    var data = MDSHelper.GetSyncData(10) as ProgramContainer2;
                    if (data != null)
                    {
                        SetControlValue(data);
                        Log.Information("AppLockViewPage update ok");
                    }
                }
                catch (System.Exception ex)
                {
                    LoggerManager.Print(ex);
                }
            });
        }

        /// <summary>
        /// Resets all five flags on every catalog app before a resync copies the current state back
        /// in.
        /// </summary>
        private void ClearAppListProperty()
        {
            foreach (var item in App_List)
            {
                item.Generator = item.is_AutoStart = item.is_Whitelist = item.is_LockTask = item.is_Hide = false;
            }
        }

        /// <summary>
        /// Copies the allow-list flags onto catalog apps with the same class name, using the first
        /// match, so a rebuilt Items keeps per-entry options such as auto-start and hide.
        /// </summary>
        private void SyncAppListProperty()
        {
            foreach (var item in App_List)
            {
                foreach (var allow_list_item in allow_list.Items)
                {
                    if (string.Compare(item.sz_name, ((ProgramInfo)allow_list_item).sz_name) == 0)
                    {
                        item.Generator = true;
                        item.is_AutoStart = ((ProgramInfo)allow_list_item).is_AutoStart;
                        item.is_Whitelist = ((ProgramInfo)allow_list_item).is_Whitelist;
                        item.is_LockTask = ((ProgramInfo)allow_list_item).is_LockTask;
                        item.is_Hide = ((ProgramInfo)allow_list_item).is_Hide;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Only Generator is reset here; is_Hide on settings entries is overwritten by the
        /// following sync.
        /// </summary>
        private void ClearShortcutListProperty()
        {
            foreach (var item in Shortcut_List)
            {
                item.Generator = false;
            }
        }

        /// <summary>
        /// Settings entries take only Generator and is_Hide from the allow list; the other flags
        /// are not carried.
        /// </summary>
        private void SyncShortcutListProperty()
        {
            foreach (var item in Shortcut_List)
            {
                foreach (var allow_list_item in allow_list.Items)
                {
                    if (string.Compare(item.sz_name, ((ProgramInfo)allow_list_item).sz_name) == 0)
                    {
                        //這邊的sz_label要拿來自定義項目使用 (shortcut pagegage 兩種)
                        item.Generator = true;
                        item.is_Hide = ((ProgramInfo)allow_list_item).is_Hide;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the app picker. Both catalogs are resynced from the current allow list so that
        /// confirming rebuilds Items without losing either kind of entry. ItemsSource is dropped
        /// and set again because a plain List does not notify the ListView of changes.
        /// </summary>
        private void Btn_add_Click(object sender, RoutedEventArgs e)
        {
            this.CurrentState = EditState.STATUS_ADD_APP;
            list_app.ItemsSource = null;//解除
            ClearAppListProperty();
            SyncAppListProperty();
            ClearShortcutListProperty();
            SyncShortcutListProperty();
            list_app.ItemsSource = App_List;
            updown_delay.Value = AutoStartDelay;
            // The delay row is shown only in app mode; the shortcut picker sets its height to 0.
            item_delay.Height = new GridLength(40);
            // The current rules are handed to MDSHelper for the app picker; the shortcut picker
            // passes null instead.
            MDSHelper.SetPackageRule(PackageRule_List);
            ShowDetail();
        }

        /// <summary>
        /// Opens the settings-screen picker; the resync order is reversed from Btn_add_Click, but
        /// both catalogs end up synced either way.
        /// </summary>
        private void Btn_shortcut_Click(object sender, RoutedEventArgs e)
        {
            this.CurrentState = EditState.STATUS_ADD_SHORTCUT;
            list_app.ItemsSource = null;//解除
            ClearShortcutListProperty();
            SyncShortcutListProperty();
            ClearAppListProperty();
            SyncAppListProperty();
            list_app.ItemsSource = Shortcut_List;
            item_delay.Height = new GridLength(0);
            MDSHelper.SetPackageRule(null);
            ShowDetail();
        }

        /// <summary>
        /// Edits the package rules in a dialog and turns them into marks on catalog apps by
        /// substring match. For example, rules ["com.a"] changed to ["com.b"] unmark "com.a.x" and
        /// drop its alias, then mark "com.b.y". An empty result unmarks every app matched by any
        /// old rule. Items is rebuilt only when the dialog returns true.
        /// </summary>
        private void Btn_package_Click(object sender, RoutedEventArgs e)
        {
            this.CurrentState = EditState.STATUS_PAGEAGE;
            // Syncing before the dialog copies current allow-list flags into the catalogs, so
            // ReflashAllowList keeps them afterwards.
            ClearShortcutListProperty();
            SyncShortcutListProperty();
            ClearAppListProperty();
            SyncAppListProperty();
            //update list
            RuleWindow wnd = new RuleWindow() { ListContent = PackageRule_List };
            var operationResult = wnd.ShowDialog();
            if (operationResult == true)
            {
                // A copy is taken, so clearing PackageRule_List below cannot empty the new rule
                // set.
                var differenceSet = wnd.ListContent.ToList();
                if (differenceSet.Count == 0)//清除
                {
                    foreach (var item in PackageRule_List)
                    {
                        foreach (var input in App_List)
                        {
                            // Contains is a substring test, so the rule "com.a" also matches a
                            // package such as "com.ab.x".
                            if (input.sz_packageName.Contains(item))
                            {
                                input.Generator = false;
                                string value;
                                if (AliasDatabase.TryGetValue(input.sz_name, out value))//顯示用，還原原始名稱供之後比對create Apps
                                    RemoveAlias(input.sz_name);
                            }
                        }
                    }
                }
                else//存在變動
                {
                    // Added rules need no separate pass, because every app matched by any current
                    // rule is marked in the loop below.
                    var add = differenceSet.Except(PackageRule_List).ToList();
                    var sub = PackageRule_List.Except(differenceSet).ToList();
                    if (sub.Count != 0)//刪除規則
                    {
                        foreach (var item in sub)
                        {
                            foreach (var input in App_List)
                            {
                                if (input.sz_packageName.Contains(item))
                                {
                                    input.Generator = false;
                                    string value;
                                    if (AliasDatabase.TryGetValue(input.sz_name, out value))//顯示用，還原原始名稱供之後比對create Apps
                                        RemoveAlias(input.sz_name);
                                }
                            }
                        }
                    }
                }
                //check 
                PackageRule_List.Clear();
                PackageRule_List = differenceSet.ToList();
                // Apps that were marked by hand and match no rule keep their mark.
                foreach (var item in PackageRule_List)
                {
                    foreach (var input in App_List)
                    {
                        if (input.sz_packageName.Contains(item))
                        {
                            input.Generator = true;
                        }
                    }
                }
                ReflashAllowList();
            }
        }

        /// <summary>
        /// Adds an app typed in by hand. The dialog result "Yes" triggers a check for a package
        /// name already present in any record; a new entry is added to both App_List and Items (the
        /// same object) and a record flagged Manual, so ResetData can remove it later.
        /// </summary>
        private async void Btn_manual_Click(object sender, RoutedEventArgs e)
        {
            this.CurrentState = EditState.STATUS_MANUAL;
            var model = new ApplockEditDialogModel { Title = (string)Application.Current.FindResource("STR_CreateAppLockItem") };
            var result = await DialogHost.Show(new ApplockManualEditDialog(model), "ConfigureDialogHost");
            if (((string)result).Equals("Yes"))
            {
                //check package name & activity name is existed or not. 
                var records = MDSHelper.GetTotalRecord();
                if (records != null)
                {
                    bool bDuplicate = false;
                    foreach (AdcFileRecord record in records)
                    {
                        // Only the package name is compared; the activity name is not part of the
                        // duplicate test.
                        if (string.Compare(model.PackageName, record.PackageName) == 0)
                        {
                            bDuplicate = true;
                            break;
                        }
                    }
                    if (bDuplicate)
                        DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_Run_DuplicatePackageName"), "ConfigureDialogHost");
                    else
                    {
                        // An empty icon path is what List_app_MouseDoubleClick later uses to treat
                        // the entry as editable.
                        ProgramInfo application = new ProgramInfo() { sz_packageName = model.PackageName, sz_label = model.AppName, sz_name = model.Activity, AppIconPath = string.Empty };
                        App_List.Add(application);
                        Items.Add(application);//直接加入list
                        allow_list.Focus();
                        Log.Information(string.Format("[AdcFileRecord +] {0}", model.PackageName));
                        // update database
                        var record_manual = new AdcFileRecord()
                        {
                            Filename = model.AppName,
                            IconPath = string.Empty,
                            LocalPath = string.Format("{0} {1}", model.Activity, model.PackageName),
                            PackageName = model.PackageName,
                            Selected = false,
                            CurrentID = RecordSourceId.FROM_DEVICE,
                            Manual = true
                        };
                        records.Add(record_manual);
                    }
                }
                // Runs whether or not the entry was added, because App_List may have gone from
                // empty to non-empty.
                CheckButtonStatus();
            }
        }

        /// <summary>
        /// Rebuilds Items from the marked entries of App_List, then Shortcut_List, then Other_List,
        /// using clones with alias labels applied. As a result the order becomes catalog order, and
        /// any earlier manual reordering is replaced. btn_edit follows whether anything is left.
        /// </summary>
        private void ReflashAllowList()
        {
            Items.Clear();
            foreach (var item in App_List)
            {
                if (item.Generator)
                {
                    var AppInfo = item.Clone();
                    string value;
                    // The alias replaces the label only on the clone, so the catalog keeps the
                    // original label for later matching.
                    if (AliasDatabase.TryGetValue(item.sz_name, out value))//顯示用，還原原始名稱供之後比對create Apps
                        AppInfo.sz_label = value;
                    Items.Add(AppInfo);
                }
            }
            foreach (var item in Shortcut_List)
            {
                if (item.Generator)
                {
                    var SettingInfo = item.Clone();
                    string value;
                    if (AliasDatabase.TryGetValue(item.sz_name, out value))//顯示用，還原原始名稱供之後比對create Apps
                        SettingInfo.sz_label = value;
                    Items.Add(SettingInfo);
                }
            }
            foreach (var item in Other_List)//Other
            {
                // Web shortcuts carry their own label and are never aliased.
                if (item.Generator) Items.Add(item.Clone());
            }
            if (Items.Count == 0)
                btn_edit.IsEnabled = false;
            else
                btn_edit.IsEnabled = true;
        }

        /// <summary>
        /// Confirms the picker. In app mode it also takes the delay from updown_delay. For
        /// whichever catalog was shown, it drops the aliases of unmarked entries, so an entry
        /// removed and re-added later shows its catalog label. Items is then rebuilt and the panel
        /// closed.
        /// </summary>
        private void Btn_change_Click(object sender, RoutedEventArgs e)
        {
            //更換時間
            if (this.CurrentState == EditState.STATUS_ADD_APP)
            {
                AutoStartDelay = Convert.ToInt32(updown_delay.Value);
                foreach (var item in App_List)
                {
                    string value;
                    if (!item.Generator && AliasDatabase.TryGetValue(item.sz_name, out value))//顯示用，還原原始名稱供之後比對create Apps
                        RemoveAlias(item.sz_name);
                }
            }
            //設定更換 清除使用狀態
            else if (this.CurrentState == EditState.STATUS_ADD_SHORTCUT)
            {
                foreach (var item in Shortcut_List)
                {
                    string value;
                    if (!item.Generator && AliasDatabase.TryGetValue(item.sz_name, out value))//顯示用，還原原始名稱供之後比對create Apps
                        RemoveAlias(item.sz_name);
                }
            }
            ReflashAllowList();
            HideDetail();
        }

        /// <summary>
        /// Catalog flags changed in the picker are left as they are; the next open clears and
        /// resyncs them from the allow list.
        /// </summary>
        private void Btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            HideDetail();
        }

        /// <summary>
        /// Opens the editor for the selected entry; with nothing selected the click does nothing.
        /// </summary>
        private void Btn_edit_Click(object sender, RoutedEventArgs e)
        {
            if ((allow_list.SelectedIndex >= 0) && (allow_list.Items.Count > 0))
            {
                ProgramInfo current = (ProgramInfo)allow_list.SelectedItem;
                ShowAppDetail(current);
            }
        }

        /// <summary>
        /// Runs when the fade-out finishes, so the settings panel collapses only once its opacity
        /// reaches 0 and the main list comes back.
        /// </summary>
        void ShowAnimation_Completed(object sender, EventArgs e)
        {
            panel_setting.Visibility = Visibility.Collapsed;
            panel_farther.Visibility = Visibility.Visible;
            allow_list.Visibility = Visibility.Visible;
            allow_list.Focus();
        }

        /// <summary>
        /// Disables the main panel while the picker is shown and fades the settings panel in over
        /// 250 ms.
        /// </summary>
        private void ShowDetail()
        {
            panel_main.IsEnabled = false;
            panel_setting.Visibility = Visibility.Visible;
            panel_farther.Visibility = Visibility.Collapsed;
            allow_list.Visibility = Visibility.Collapsed;
            DoubleAnimation animation = new DoubleAnimation(0.0, 1.0, TimeSpan.FromMilliseconds(250.0));
            panel_setting.BeginAnimation(OpacityProperty, animation);
        }

        /// <summary>
        /// The main panel is enabled at once, while the visibility swap waits for the 250 ms fade
        /// to complete.
        /// </summary>
        private void HideDetail()
        {
            panel_main.IsEnabled = true;
            DoubleAnimation animation = new DoubleAnimation(1.0, 0.0, TimeSpan.FromMilliseconds(250.0));
            animation.Completed += new EventHandler(ShowAnimation_Completed);
            panel_setting.BeginAnimation(OpacityProperty, animation);
        }

        public void SetBarcodeMode(bool flag)
        {
            if (flag) chk_output_view.Visibility = Visibility.Visible;
            else chk_output_view.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Returns 1 when this page's barcode output is checked and 0 otherwise.
        /// </summary>
        public int GetCheckedCount()
        {
            int count = 0;
            if (chk_output_view.IsChecked == true) { count++; }
            return count;
        }

        public void ClearBarcodeState()
        {
            this.chk_output_view.IsChecked = false;
        }

        /// <summary>
        /// Adds this page's settings to the barcode builder when the output box is checked;
        /// otherwise it adds nothing and returns 0. Each allow-list entry writes its fields under a
        /// per-field base key plus the entry index i. The return value is the number of entries
        /// written, and after an exception that is the count reached before it.
        /// </summary>
        public int ProductPDF(ref ToBarcode AdcB)
        {
            int i, count;
            if (chk_output_view.IsChecked == false) return 0;
            i = 0; count = 0;
            try
            {
                AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_LIST_NUM, allow_list.Items.Count);
                foreach (ProgramInfo obj in allow_list.Items)
                {
                    // Example: with three entries i runs 0, 1, 2, so each field base gets three
                    // consecutive keys.
                    AdcB.AddItem(38654705920L + i, obj.sz_packageName);
                    AdcB.AddItem(38654706176L + i, obj.sz_label);
                    AdcB.AddItem(38654706432L + i, obj.sz_name);
                    AdcB.AddItem(38654706688L + i, obj.is_AutoStart);
                    AdcB.AddItem(38654706944L + i, obj.is_Whitelist);
                    AdcB.AddItem(38654707200L + i, obj.is_LockTask);
                    AdcB.AddItem(38654707456L + i, obj.is_Hide);
                    // The intent key is written only for entries that carry an intent, so non-web
                    // entries leave that key unused.
                    if (!string.IsNullOrEmpty(obj.shortcut_Intent))
                        AdcB.AddItem(38654707712L + i, obj.shortcut_Intent);
                    AdcB.AddItem(38654707968L + i, obj.is_ClearCache);
                    count++;
                    i++;
                }

                // Rule keys count from 0 on their own, under the rule count.
                i = 0;
                AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_LIST_ALLOWPKGRULE_NUM, PackageRule_List.Count);
                foreach (string rule in PackageRule_List)
                {
                    AdcB.AddItem(38805700864L + i, rule);
                    i++;
                }
                // The site count is always written, but the mode and the sites are added only when
                // an allow-list entry has one of the two browser activity classes.
                AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_BLACKLIST_NUM, Site_List.Count);
                foreach (ProgramInfo obj in allow_list.Items)
                {
                    if (string.Compare(obj.sz_name, "com.google.android.apps.chrome.Main") == 0 || string.Compare(obj.sz_name, "com.android.browser.BrowserActivity") == 0)
                    {
                        AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_BLACKLIST_MODE, ActiveMode);
                        int ii = 0;
                        foreach (string site in Site_List)
                        {
                            // Site keys use their own counter ii starting at 0, offset from the
                            // site base key.
                            AdcB.AddItem(38788923904L + ii, site);
                            ii++;
                        }
                        break;
                    }
                }

                // The delay and the lock-setting flags from KeepData come last and are written for
                // every call that gets this far.
                AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_AUTOSTARTDELAY, AutoStartDelay);
                AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_HAS_STATUSBAR, KeepData.hasStstusBar);
                AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_HAS_NOTIFICATION, KeepData.hasNotification);
                AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_HAS_POWERMENU, KeepData.hasPowerMenu);
                AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_KEY_UNLOCK, KeepData.keyUnlock);
                AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_SIDE_SWIPE_UNLOCK, KeepData.SideSwipeUnlock);
                AdcB.AddItem(ADCUniqueIdentifier.APPLOCK_UNLOCK_HANDLE_EDGE, KeepData.UnlockHandleEdge);
            }
            catch (Exception except)
            {
                LoggerManager.Print(except);
            }
            if (count != 0) Log.Information(String.Format("AppLockViewPage <barcode = {0}>", count));
            return count;
        }

        /// <summary>
        /// Closes the detail panel whenever the page is hidden, so it never reappears half-open.
        /// </summary>
        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue == false) RestoreDisplay();
        }

        /// <summary>
        /// Opens the right editor for one allow-list entry. An entry with an intent uses the web
        /// shortcut window, and any other entry uses AppLockEditWindow, whose result may change,
        /// remove or add a web shortcut. Changes are written onto the entry held by Items, and the
        /// lock settings, sites and mode are taken from the dialog's model.
        /// </summary>
        private void ShowAppDetail(ProgramInfo currentObj)
        {
            if (!string.IsNullOrEmpty(currentObj.shortcut_Intent))//Web
            {
                // The Other_List copy is located before the dialog opens, because the label and
                // intent used for matching can change in it.
                int otherIndex = Other_List.FindIndex(o => o.shortcut_Intent == currentObj.shortcut_Intent && o.sz_label == currentObj.sz_label);
                var shortcut = new ShortcutModel
                {
                    AppLabel = currentObj.sz_label,
                    LockTask = currentObj.is_LockTask,
                    AutoStart = currentObj.is_AutoStart,
                    ClearCache = currentObj.is_ClearCache,
                    LockSetting = KeepData.Clone()
                };
                var wnd = new UI.AppLock.ChromeWindow(shortcut, currentObj.shortcut_Intent);
                var operationResult = wnd.ShowDialog();
                if (operationResult == true)
                {
                    if (wnd.GetStatus == ADCWinState.STATUS_CHANGED)
                    {
                        currentObj.shortcut_Intent = wnd.ShortcutIntent;
                        currentObj.sz_label = shortcut.AppLabel;
                        currentObj.is_LockTask = shortcut.LockTask;
                        currentObj.is_AutoStart = shortcut.AutoStart;
                        currentObj.is_ClearCache = shortcut.ClearCache;
                        // The dialog's lock settings replace KeepData only when the dialog reports
                        // a change.
                        KeepData = shortcut.LockSetting;
                        if (otherIndex >= 0)
                        {
                            // The copy is replaced with a fresh marked clone, so a later
                            // ReflashAllowList shows the edited values.
                            Other_List[otherIndex] = currentObj.Clone();
                            Other_List[otherIndex].Generator = true;
                        }
                    }
                    else if (wnd.GetStatus == ADCWinState.STATUS_REMOVE)
                    {
                        int CurrentIndex = allow_list.SelectedIndex;
                        Items.Remove(currentObj);
                        int count = allow_list.Items.Count;
                        if (count == 0) btn_edit.IsEnabled = false;
                        else
                        {
                            // Example: with five entries, removing index 4 leaves 4 entries, and 4
                            // > 3 selects index 3. Removing index 2 keeps index 2, which now holds
                            // the next entry.
                            if (CurrentIndex <= (count - 1)) allow_list.SelectedIndex = CurrentIndex;
                            else if (CurrentIndex > (count - 1)) allow_list.SelectedIndex = count - 1;
                            else allow_list.SelectedIndex = 0;
                        }

                        // Web shortcuts are kept in Other_List as well, as a separate copy that
                        // was located by intent and label before the dialog opened.
                        if (string.IsNullOrEmpty(currentObj.sz_name) && string.Compare(currentObj.sz_packageName, "com.android.chrome") == 0)
                        {
                            if (otherIndex >= 0) Other_List.RemoveAt(otherIndex);
                        }
                    }
                }
            }
            else
            {
                var application = new ApplockItemModel();
                // Settings classes get their localised name. LanguageSettingsActivity and the
                // keyboard class are not listed, so they fall to the default branch, which uses
                // the file name of the first record with the same package, or else the entry's
                // label.
                switch (currentObj.sz_name)
                {
                    case "com.android.settings.wifi.WifiSettings": application.AppName = (string)Application.Current.FindResource("STR_AppLock_WiFi"); break;
                    case "com.android.settings.bluetooth.BluetoothSettings": application.AppName = (string)Application.Current.FindResource("STR_AppLock_Bluetooth"); break;
                    case "com.android.settings.TetherSettings": application.AppName = (string)Application.Current.FindResource("STR_AppLock_Tethering"); break;
                    case "com.android.settings.Settings$VpnSettingsActivity": application.AppName = (string)Application.Current.FindResource("STR_AppLock_VPN"); break;
                    case "com.android.settings.Settings$SimSettingsActivity": application.AppName = (string)Application.Current.FindResource("STR_AppLock_SIM"); break;
                    case "com.android.settings.Settings$EthernetSettingsActivity": application.AppName = (string)Application.Current.FindResource("STR_AppLock_Ethernet"); break;
                    case "com.android.settings.Settings$DisplaySettingsActivity": application.AppName = (string)Application.Current.FindResource("STR_AppLock_Display"); break;
                    case "com.android.settings.Settings$LocationSettingsActivity": application.AppName = (string)Application.Current.FindResource("STR_AppLock_Location"); break;
                    case "com.android.settings.LanguageSettings": application.AppName = (string)Application.Current.FindResource("STR_AppLock_Language"); break;
                    case "com.android.settings.Settings$DateTimeSettingsActivity": application.AppName = (string)Application.Current.FindResource("STR_AppLock_DateTime"); break;
                    default:
                        var records = MDSHelper.GetTotalRecord().FindAll(ee => ee.PackageName == currentObj.sz_packageName);
                        if ((records != null) && (records.Count != 0)) application.AppName = records[0].Filename;
                        else application.AppName = currentObj.sz_label;
                        break;
                }
                application.TargetPackage = currentObj.sz_packageName;
                application.TargetClass = currentObj.sz_name;
                application.AppLabel = currentObj.sz_label;
                application.LockTask = currentObj.is_LockTask;
                application.AutoStart = currentObj.is_AutoStart;
                application.WhieList = currentObj.is_Whitelist;
                application.ClearCache = currentObj.is_ClearCache;
                application.ActiveMode = ActiveMode;
                application.HideIcon = currentObj.is_Hide;
                // The dialog gets a clone of the lock settings and copies of the site and rule
                // lists, so cancelling leaves the page state untouched; Rule_List is not read
                // back.
                application.LockSetting = KeepData.Clone();
                application.SiteList.AddRange(Site_List);
                application.Rule_List.AddRange(PackageRule_List);
                //詳細設定頁面
                var view = new UI.AppLock.AppLockEditWindow(application);
                var optResult = view.ShowDialog();
                if (optResult == true)
                {
                    if (view.GetStatus == ADCWinState.STATUS_CHANGED)
                    {
                        //check name changed or not
                        if (string.Compare(currentObj.sz_label, application.AppLabel) != 0)
                        {
                            try
                            {
                                //再次確認狀況
                                string value;
                                if (AliasDatabase.TryGetValue(currentObj.sz_name, out value))//顯示用，還原原始名稱供之後比對create Apps
                                {
                                    Log.Information("[Edit] " + currentObj.sz_name);
                                    AliasDatabase[currentObj.sz_name] = application.AppLabel;
                                }
                                else
                                {
                                    AddAlias(currentObj.sz_name, application.AppLabel);
                                }
                            }
                            catch (System.Exception ex)
                            {
                                LoggerManager.Print(ex);
                            }
                        }
                        //update information
                        currentObj.sz_label = application.AppLabel;
                        currentObj.is_Hide = application.HideIcon;
                        currentObj.is_ClearCache = application.ClearCache;
                        currentObj.is_LockTask = application.LockTask;
                        currentObj.is_AutoStart = application.AutoStart;
                        currentObj.is_Whitelist = application.WhieList;
                        KeepData = application.LockSetting;
                        // The site list is refilled in place from the dialog's copy.
                        Site_List.Clear();
                        Site_List.AddRange(application.SiteList);
                        ActiveMode = application.ActiveMode;
                    }
                    else if (view.GetStatus == ADCWinState.STATUS_REMOVE)
                    {
                        //check name changed or not
                        string value;
                        // Dropping the alias means the entry shows its catalog label if it is
                        // added again.
                        if (AliasDatabase.TryGetValue(currentObj.sz_name, out value))//顯示用，還原原始名稱供之後比對create Apps
                            RemoveAlias(currentObj.sz_name);
                        //remove record
                        int CurrentIndex = allow_list.SelectedIndex;
                        Items.Remove(currentObj);
                        int count = allow_list.Items.Count;
                        if (count == 0) btn_edit.IsEnabled = false;
                        else
                        {
                            if (CurrentIndex <= (count - 1)) allow_list.SelectedIndex = CurrentIndex;
                            else if (CurrentIndex > (count - 1)) allow_list.SelectedIndex = count - 1;
                            else allow_list.SelectedIndex = 0;
                        }
                        // The mode is taken from the dialog even when the entry is removed.
                        ActiveMode = application.ActiveMode;
                        //將Web Chrome項目一併 刪除
                        if (string.Compare(currentObj.sz_name, "com.google.android.apps.chrome.Main") == 0)
                        {
                            Other_List.Clear();//clear other
                            // count was measured after the browser entry was removed, so x starts
                            // at the last remaining entry.
                            for (int x = count - 1; x >= 0; x--)//消除other
                            {
                                var obj = (ProgramInfo)allow_list.Items.GetItemAt(x);
                                if (string.IsNullOrEmpty(obj.sz_name) && string.IsNullOrEmpty(obj.AppIconPath))
                                {
                                    Items.Remove(obj);
                                }
                            }
                        }
                    }
                    else if (view.GetStatus == ADCWinState.STATUS_WEB_SHORTCUT)
                    {
                        // A new web shortcut starts from a clone of the lock settings and an empty
                        // intent.
                        var shortcut = new ShortcutModel
                        {
                            LockSetting = KeepData.Clone()
                        };
                        var ChromeWnd = new UI.AppLock.ChromeWindow(shortcut, string.Empty);
                        optResult = ChromeWnd.ShowDialog();
                        if (optResult == true)
                        {
                            // The new entry is marked and also copied into Other_List, so
                            // ReflashAllowList keeps it.
                            ProgramInfo tmpObj = new ProgramInfo() { Generator = true, sz_packageName = "com.android.chrome", sz_label = shortcut.AppLabel, sz_name = string.Empty, AppIconPath = string.Empty, is_LockTask = shortcut.LockTask, is_AutoStart = shortcut.AutoStart, shortcut_Intent = ChromeWnd.ShortcutIntent, is_ClearCache = shortcut.ClearCache };
                            Items.Add(tmpObj);
                            Other_List.Add(tmpObj.Clone());//other
                            KeepData = shortcut.LockSetting;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same as the edit button, for a double-click on the allow list.
        /// </summary>
        private void Allow_list_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if ((allow_list.SelectedIndex >= 0) && (allow_list.Items.Count > 0))
            {
                ProgramInfo current = (ProgramInfo)allow_list.SelectedItem;
                ShowAppDetail(current);
            }
        }

        /// <summary>
        /// Rebuilds the app catalog on the UI thread and waits for it; the allow list itself is not
        /// rebuilt.
        /// </summary>
        public void UpdateApplictionList()
        {
            Dispatcher.Invoke(() =>
            {
                CreateAppList();
            });
        }

        /// <summary>
        /// Edits or deletes a hand-made catalog app, recognised by its empty icon path. "Yes"
        /// updates the package and activity on the entry and on the last device record whose file
        /// name equals the entry's label, rewriting LocalPath as "activity package". "Delete"
        /// removes the entry and that record. Any other result does nothing.
        /// </summary>
        private async void List_app_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if ((list_app.SelectedIndex >= 0) && (list_app.Items.Count > 0))
            {
                ProgramInfo currentObj = (ProgramInfo)list_app.SelectedItem;
                // Entries from device records normally carry an icon path, so only entries made in
                // Btn_manual_Click reach the dialog.
                if (string.IsNullOrEmpty(currentObj.AppIconPath))//修改
                {
                    var model = new ApplockEditDialogModel { Title = (string)Application.Current.FindResource("STR_EditAppLockItem"), AppName = currentObj.sz_label, PackageName = currentObj.sz_packageName, 
                        Activity = currentObj.sz_name, EditMode = true };
                    var result = await DialogHost.Show(new ApplockManualEditDialog(model), "ConfigureDialogHost");
                    switch (result)
                    {
                        case "Yes":
                            currentObj.sz_packageName = model.PackageName;
                            currentObj.sz_name = model.Activity;
                            var records = MDSHelper.GetTotalRecord();
                            if (records != null)
                            {
                                for (int x = records.Count - 1; x >= 0; x--)
                                {
                                    var record = records[x];
                                    // Records are matched by file name against the current label,
                                    // so the label is not changed in this path.
                                    if (record.CurrentID == RecordSourceId.FROM_DEVICE && record.Filename.Equals(currentObj.sz_label))
                                    {
                                        record.LocalPath = string.Format("{0} {1}", model.Activity, model.PackageName);
                                        record.PackageName = model.PackageName;
                                        break;
                                    }
                                }
                            }
                            break;
                        case "Delete":
                            // Rebinding forces the ListView to show the removal, since List does
                            // not notify.
                            list_app.ItemsSource = null;//解除
                            App_List.Remove(currentObj);
                            list_app.ItemsSource = App_List;
                            var records_del = MDSHelper.GetTotalRecord();
                            if (records_del != null)
                            {
                                for (int x = records_del.Count - 1; x >= 0; x--)
                                {
                                    var record = records_del[x];
                                    if (record.CurrentID == RecordSourceId.FROM_DEVICE && record.Filename.Equals(currentObj.sz_label))
                                    {
                                        records_del.Remove(record);
                                        break;
                                    }
                                }
                            }
                            break;
                    }
                }
            }
        }

        #region--ListBox View Drag And Drop--
        /// <summary>
        /// Screen point of the last left press, compared in lstView_MouseMove to detect a drag.
        /// </summary>
        private Point startPoint;
        /// <summary>
        /// Index of the dragged entry, or -1 when no drag is active; lstView_Drop resets it.
        /// </summary>
        private int startIndex = -1;

        private void lstView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            startPoint = e.GetPosition(null);
        }

        /// <summary>
        /// Walks up the visual tree from the hit element, including the element itself, and returns
        /// the first element of type T, or null at the root.
        /// </summary>
        private static T FindAnchestor<T>(DependencyObject current) where T : DependencyObject
        {
            do
            {
                if (current is T) { return (T)current; }
                current = VisualTreeHelper.GetParent(current);
            } while (current != null);
            return null;
        }

        /// <summary>
        /// Starts a drag only while the left button is held and the pointer has moved past the
        /// system minimum distance on either axis. The data carries the entry under the
        /// "ProgramInfo" format. The start index comes from SelectedIndex, not from the dragged
        /// item's position.
        /// </summary>
        private void lstView_MouseMove(object sender, MouseEventArgs e)
        {
            Point mousePos = e.GetPosition(null);
            Vector diff = startPoint - mousePos;
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                if (Math.Abs(diff.X) > SystemParameters.MinimumHorizontalDragDistance || Math.Abs(diff.Y) > SystemParameters.MinimumVerticalDragDistance)
                {
                    ListView lstview = sender as ListView;
                    ListViewItem lstitem = FindAnchestor<ListViewItem>((DependencyObject)e.OriginalSource);
                    if (lstitem == null) return;
                    if (lstview != null)
                    {
                        ProgramInfo obj = (ProgramInfo)lstview.ItemContainerGenerator.ItemFromContainer(lstitem);
                        if (obj == null) return;
                        startIndex = lstview.SelectedIndex;
                        DataObject dragData = new DataObject("ProgramInfo", obj);
                        // DragDrop.DoDragDrop blocks until the drop ends, so lstView_Drop runs
                        // before this call returns.
                        DragDrop.DoDragDrop(lstitem, dragData, DragDropEffects.Move | DragDropEffects.Copy);
                    }
                }
            }
        }

        /// <summary>
        /// Shows no drop effect for other data formats or for drags whose source is not this list.
        /// </summary>
        private void lstView_DragEnter(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent("ProgramInfo") || sender != e.Source)
                e.Effects = DragDropEffects.None;
        }

        /// <summary>
        /// Moves the dragged entry to the position of the entry it is dropped on. For example,
        /// dragging index 0 onto the entry at index 3 puts it at 3 and shifts entries 1 to 3 up by
        /// one. A drop outside any item only shows no effect.
        /// </summary>
        private void lstView_Drop(object sender, DragEventArgs e)
        {
            int index = -1;
            if (e.Data.GetDataPresent("ProgramInfo") && sender == e.Source)
            {
                ListView lstview = sender as ListView;
                if (lstview == null) return;
                ListViewItem lstitem = FindAnchestor<ListViewItem>((DependencyObject)e.OriginalSource);
                if (lstitem == null)
                {
                    e.Effects = DragDropEffects.None;
                    return;
                }
                ProgramInfo obj = (ProgramInfo)lstview.ItemContainerGenerator.ItemFromContainer(lstitem);
                e.Effects = DragDropEffects.Move;
                // The target position is looked up in Items because Move works on the bound
                // collection.
                index = Items.IndexOf(obj);
                if (startIndex >= 0 && index >= 0)
                {
                    Items.Move(startIndex, index);
                }
                startIndex = -1;
            }
        }
        #endregion

        /// <summary>
        /// Moves the single selected entry up one place; with zero or several selected, or at the
        /// top, nothing happens.
        /// </summary>
        private void Btn_up_Click(object sender, RoutedEventArgs e)
        {
            int index = -1;
            if (allow_list.SelectedItems.Count != 1) { return; }
            var obj = allow_list.SelectedItems[0] as ProgramInfo;
            if (obj != null)
            {
                index = Items.IndexOf(obj);
                if (index > 0)
                {
                    Items.Move(index, index - 1);
                }
            }
        }

        private void Btn_down_Click(object sender, RoutedEventArgs e)
        {
            int index = -1;
            if (allow_list.SelectedItems.Count != 1) { return; }
            var obj = allow_list.SelectedItems[0] as ProgramInfo;
            if (obj != null)
            {
                index = Items.IndexOf(obj);
                // The last entry stays where it is.
                if (index < (Items.Count - 1))
                {
                    Items.Move(index, index + 1);
                }
            }
        }

        /// <summary>
        /// Up and down are enabled whenever the list has entries, regardless of selection; the
        /// click handlers check the selection themselves.
        /// </summary>
        private void Allow_list_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var obj = sender as ListView;
            if (obj != null)
            {
                if (obj.Items.Count > 0)
                    btn_up.IsEnabled = btn_down.IsEnabled = true;
                else
                    btn_up.IsEnabled = btn_down.IsEnabled = false;
            }
        }

        /// <summary>
        /// Tells listeners this page adds one item to the barcode count, matching GetCheckedCount.
        /// </summary>
        private void Chk_output_Checked(object sender, RoutedEventArgs e)
        {
            if (CountEventPost != null)
                CountEventPost(true, 6);
        }

        /// <summary>
        /// Tells listeners this page no longer contributes to the barcode count.
        /// </summary>
        private void Chk_output_Unchecked(object sender, RoutedEventArgs e)
        {
            if (CountEventPost != null)
                CountEventPost(false, 6);
        }
    }
}
