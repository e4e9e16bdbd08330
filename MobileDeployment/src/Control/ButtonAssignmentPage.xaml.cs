/*
 * Shows the device's programmable buttons as rows in ButtonList, edits one row at a time in
 * panel_setting, writes the rows back into the shared ButtonSetting and turns ticked rows into
 * barcode items. UserControl_Loaded creates the view model and fills the rows through
 * SetControlValue, which ResetData and SyncDeviceData also call to rebuild them. A double-click or
 * the context menu runs AssignNormalItem and ShowDetail, and Btn_apply_Click writes the choice
 * into the selected Programmable before HideDetail returns to the list. For keypad projects, the
 * profile menu items work on a ProfileSet stored under the same data item instead of the rows.
 * SyncDeviceData calls ViewModelObj directly, so it expects Loaded to have run first.
 */
using ADCtoBarcode;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using MobileDeployment.Properties;
using System.IO;
using System.Diagnostics;
using System.Management;
using System.Windows.Threading;
using MobileDeployment.Helper;
using MobileDeployment.ViewModel;
using MobileDeployment.Model;

namespace MobileDeployment.Control
{
    /// <summary>
    /// ButtonAssignmentPage.xaml 的互動邏輯
    /// </summary>
    public partial class ButtonAssignmentPage : UserControl
    {
        /// <summary>
        /// Shared helper that supplies the stored application data, the device model, the file
        /// records and the data file names.
        /// </summary>
        Global MDSHelper = Global.getInstance();
        
        /// <summary>
        /// Read in UserControl_Loaded; Check_KeyStatus and SetControlValue use it to pick
        /// model-specific rules.
        /// </summary>
        private DeviceModel model;
        /// <summary>
        /// PreCheck reads it while the editor panel is open, and HideDetail resets it to false.
        /// </summary>
        bool InputError = false;
        /// <summary>
        /// Stays null until UserControl_Loaded builds it, which is why ResetData checks it before
        /// use.
        /// </summary>
        private ButtonAssignmentViewModel ViewModelObj;

        public ButtonAssignmentPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closes the editor if it is open, so the button list is showing again.
        /// </summary>
        public void RestoreDisplay()
        {
            if (panel_setting.Visibility == Visibility.Visible)
            {
                HideDetail();
            }

        }
        /// <summary>
        /// The source text only goes to the log. Before Loaded has built the view model this does
        /// nothing; otherwise the rows are rebuilt from the default list.
        /// </summary>
        public void ResetData(string source = "ResetControlModule")
        {
            if (ViewModelObj != null) 
            {
                Log.Information("<ButtonAssignment> ResetData = " + source);
                SetControlValue(ViewModelObj.GetDefaultProgrammableList());
            }
        }
        /// <summary>
        /// Rewrites the stored ButtonSetting from the rows in list order, keeping only name, key
        /// code and wakeup; Enable and IconPath are rebuilt from the key code on the next load.
        /// </summary>
        public bool SaveData()
        {
            try
            {
                ButtonSetting button_items = (ButtonSetting)MDSHelper.GetApplicationData((byte)DeviceDataItemID.BUTTON_ASSIGNMENT);     //取得按鍵列表物件

                if (button_items != null)
                {
                    // Cleared first so the stored list is replaced by the rows rather than
                    // appended to.
                    button_items.Clear();

                    foreach (Programmable item in ButtonList.Items)
                    {

                        ButtonInfo addnew = new ButtonInfo
                        {
                            KeyName = item.KeyName,
                            KeyCode = item.KeyCode,
                            Wakeup = item.Wakeup
                        };
                        button_items.Add(addnew);
                    }

                }
                // Also returns true when no ButtonSetting is stored; in that case nothing is
                // written.
                return true;
            }
            catch (Exception err)
            {
                // Any exception during the copy is logged and reported as false; items added
                // before the failure stay in the list.
                LoggerManager.Print(err);
                return false;
            }
        }
        /// <summary>
        /// Opens the editor for the selected row; the index check ignores double-clicks that leave
        /// nothing selected.
        /// </summary>
        private void NormalList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ListView view = sender as ListView;
            if (view.SelectedIndex >= 0 && view.Items.Count > 0)
            {
                Programmable item = view.SelectedItem as Programmable;
                AssignNormalItem(item);
                ShowDetail();
            }

        }
        /// <summary>
        /// Sets up the editor from the row's KeyCode split on spaces: one token is a plain key
        /// code, two or more mean an intent or an application path. For example, "INTENT com.a.b"
        /// checks the intent option and puts "com.a.b" in the box. Only the second token is shown,
        /// so the text "INTENT a b" shows just "a".
        /// </summary>
        private void AssignNormalItem(Programmable info)
        {
            // Reloads the application combo first so the lookup below searches the current device
            // records, with index 0 selected.
            LoadDeviceProgramList();
            lbl_name.Content = info.KeyName;

            char[] delimiters = { ' ' };
            string[] data = info.KeyCode.Split(delimiters);
            if (data.Length >= 2)
            {
                // Case-sensitive here, while SetControlValue matches "intent" without regard to
                // case.
                if (string.Compare(data[0], "INTENT") == 0)
                {
                    this.cbo_application.SelectedIndex = 0;
                    this.rdo_intent.IsChecked = true;
                    this.txt_intent.Text = data[1];
                }
                else
                {
                    this.rdo_application.IsChecked = true;

                    // Looks for the record whose LocalPath equals the whole KeyCode. When there is
                    // no match the first entry is shown instead, so Apply would then store that
                    // entry's path.
                    List<AdcFileRecord> ListApp= this.cbo_application.Items.Cast<AdcFileRecord>().ToList();
                    int AppIndex= ListApp.FindIndex(app => string.Compare(app.LocalPath, info.KeyCode) == 0);

                    this.cbo_application.SelectedIndex = (AppIndex>=0)?AppIndex:0;
                    this.rdo_application.IsChecked = true;
                }
                // Putting the category back to index 0 loads NoChoice into cbo_physical through
                // Cbo_category_SelectionChanged, provided the index actually changes.
                this.cbo_category.SelectedIndex = 0;
            }
            else
            {
                // A single-token code opens in key mode; the current key is not preselected and
                // the category starts at None.
                this.txt_intent.Text = string.Empty;
                this.rdo_key.IsChecked = true;
                this.cbo_category.SelectedIndex = 0;
                rdo_key.IsChecked = true;
            }
        }
        /// <summary>
        /// True for the soft navigation keys, whose rows are always shown disabled. "Soft Search"
        /// counts only on the RS50 and RS51 models. Names must match exactly, including case.
        /// </summary>
        private bool Check_KeyStatus(string str)
        {
            bool ok = false;
            if (string.Compare(str, "Soft Back") == 0)
            {
                ok = true;
            }
            else if (string.Compare(str, "Soft Home") == 0)
            {
                ok = true;
            }
            else if (string.Compare(str, "Soft App Switch") == 0)
            {
                ok = true;
            }
            else if (string.Compare(str, "Soft Search") == 0)
            {
                if (model == DeviceModel.Device_RS50||model==DeviceModel.Device_RS51)
                {
                    ok = true;
                }
            }
            return ok;
        }
        /// <summary>
        /// Writes the editor's choice into the selected row, from one of three sources: a key from
        /// the combos, a device application, or an intent. Leaving the editor open signals an input
        /// problem; every accepted choice ends in HideDetail.
        /// </summary>
        private void Btn_apply_Click(Object sender,RoutedEventArgs e)
        {
            Programmable select = (Programmable)(this.ButtonList.SelectedItem);
            if (select == null)
            {
                return;
            }

            // Key mode. The value "none" (from NoChoice) closes the editor without touching the
            // row. The value "default" restores the row's built-in code by name, and any other
            // value is stored as given.
            if (this.rdo_key.IsChecked == true)        //按鍵功能(物理按鍵)被選擇
            {
                ComboBoxStringItem item = (ComboBoxStringItem)this.cbo_physical.SelectedItem;
                if (item == null)
                {
                    return;
                }

                if (string.Compare(item.Value, "none") == 0)
                {
                    this.HideDetail();
                    return;
                }
                else if (string.Compare(item.Value, "default") == 0)
                {
                    // For example, the row "Volume Up" with Default becomes "KEYCODE_VOLUME_UP". A
                    // name missing from this switch keeps its current code.
                    switch (select.KeyName)
                    {
                        case "Volume Up":
                            select.KeyCode = "KEYCODE_VOLUME_UP";
                            break;
                        case "Volume Down":
                            select.KeyCode = "KEYCODE_VOLUME_DOWN";
                            break;
                        case "Left Function":
                            select.KeyCode = "SCAN_LEFT";
                            break;
                        case "Right Function":
                            select.KeyCode = "SCAN_RIGHT";
                            break;
                        case "Soft Back":
                            select.KeyCode = "KEYCODE_BACK";
                            break;
                        case "Soft Home":
                            select.KeyCode = "KEYCODE_HOME";
                            break;
                        case "Soft App Switch":
                            select.KeyCode = "KEYCODE_APP_SWITCH";
                            break;
                        case "Combine Key Function(Left + Right)":
                            select.KeyCode = "KEYCODE_NONE";
                            break;
                        case "Soft Search":
                            select.KeyCode = "KEYCODE_SEARCH";
                            break;
                        case "Pistol Function":
                            select.KeyCode = "SCAN_PISTOL";
                            break;
                    }
                }
                else
                {
                    select.KeyCode = Convert.ToString(item.Value);
                }
                // Only application rows show an icon. Enable is left as it was in this branch, so
                // a row that held an application stays disabled.
                select.IconPath = null;
            }
            else if (this.rdo_application.IsChecked == true)   //(應用程式)按鍵功能被選擇
            {
                // Application choice relies on LoadDeviceProgramList having selected index 0, so
                // SelectedItem is set; with no device programs it is the "None" placeholder, which
                // closes the editor without changing the row.
                AdcFileRecord AppInfo = (AdcFileRecord)this.cbo_application.SelectedItem;
                if (string.IsNullOrEmpty(AppInfo.LocalPath))
                {
                    this.HideDetail();
                    return;
                }
                // An application row stores the file's LocalPath as its code, is disabled, gets
                // wakeup "0" and shows the record's icon.
                select.KeyCode = AppInfo.LocalPath;
                select.Enable = false;
                select.Wakeup = "0";
                select.IconPath = AppInfo.IconPath;
            }

            else if (this.rdo_intent.IsChecked == true)
            {
                // An empty intent keeps the editor open, marks the box with the error style and
                // focuses it.
                if (this.txt_intent.Text.Length == 0)
                {
                    txt_intent.Style = this.FindResource("ADCTextStyle2") as Style;
                    txt_intent.Focus();
                    return;
                }
                else
                {
                    // Stored as "INTENT " plus the text, which is the form AssignNormalItem and
                    // SetControlValue split apart again.
                    select.KeyCode = string.Format("INTENT {0}", this.txt_intent.Text);
                    select.Enable = true;
                    select.IconPath = null;
                }
            }
            // Applied after every branch, so the soft keys stay disabled whatever was chosen,
            // matching what SetControlValue does on load.
            if (Check_KeyStatus(select.KeyName))
            {
                select.Enable = false;
            }
            this.btn_apply.IsEnabled = true;
            HideDetail();
        }
        private void Btn_cancel_Click(Object sender, RoutedEventArgs e)
        {
            this.HideDetail();

        }
        /// <summary>
        /// The list and the editor panel are swapped, never shown together; PreCheck and
        /// RestoreDisplay tell the editing state from panel_setting's visibility.
        /// </summary>
        private void ShowDetail()//顯示檔案資訊
        {
            this.ButtonList.Visibility = Visibility.Hidden;
            this.panel_setting.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Also clears InputError and gives the list keyboard focus again.
        /// </summary>
        private void HideDetail() //隱藏檔案資訊
        {
            InputError = false;
            ButtonList.Visibility = Visibility.Visible;
            panel_setting.Visibility = Visibility.Hidden;
            ButtonList.Focus();
        }

        /// <summary>
        /// WPF can raise Loaded again each time the control re-enters the visual tree; each time a
        /// new view model is made and the rows are rebuilt. The model is read outside the try block
        /// so it is set even if the view model fails.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            model = MDSHelper.GetModelID();

            try
            {
                ViewModelObj = new ButtonAssignmentViewModel(MDSHelper);
                SetControlValue(ViewModelObj.GetProgrammableList());
                // In work mode 1 the barcode ticks start cleared.
                if (Settings.Default.WorkMode == 1)
                    ClearBarcodeState();
            }
            catch (Exception err)
            {
                LoggerManager.Print(err);
            }

        }

        /// <summary>
        /// Rebuilds every row from a ButtonSetting, in its order, which SaveData and ProductPDF
        /// then keep as the row index. Enable comes from the key code. An intent is enabled. An
        /// application path is disabled and takes its icon from the matching record among all
        /// records. A single token is disabled only when it equals the model's "unset" code: "-1"
        /// on RS30 and "0" on other models. For example, "0" is enabled on an RS30 but disabled
        /// elsewhere.
        /// </summary>
        private void SetControlValue(ButtonSetting btnSetting)
        {
            char[] delim = { ' ' };
            AdcFileRecordList DeviceReocrdList = MDSHelper.GetTotalRecord();
            ButtonList.Items.Clear();
            
            foreach (ButtonInfo Info in btnSetting)
            {
                Programmable item = new Programmable()
                {
                    KeyCode = Info.KeyCode,
                    KeyName = Info.KeyName,
                    Wakeup = Info.Wakeup,
                };

                string[] data = Info.KeyCode.Split(delim);
                if (data.Length >= 2)  //CustomApp 設定
                {
                    // Case-insensitive, so "intent" and "INTENT" both count as intents.
                    if (string.Compare((string)data[0], "intent", true) == 0)
                    {
                        item.Enable = true;
                    }
                    else
                    {
                        item.Enable = false;
                        foreach (AdcFileRecord Record in DeviceReocrdList)
                        {
                            if (string.Compare(item.KeyCode, Record.LocalPath) == 0)
                            {
                                item.IconPath = Record.IconPath;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    if (model == DeviceModel.Device_RS30)
                    {
                        if (String.Compare(Info.KeyCode, "-1") == 0)
                            item.Enable = false;
                        else
                            item.Enable = true;
                    }
                    else
                    {
                        if (String.Compare(Info.KeyCode, "0") == 0)
                            item.Enable = false;
                        else
                            item.Enable = true;
                    }
                }

                // The soft keys are always disabled and their wakeup is forced to "0", whatever
                // the stored setting says.
                if (Check_KeyStatus(item.KeyName))
                {
                    item.Enable = false;
                    item.Wakeup = "0";
                }
                this.ButtonList.Items.Add(item);
            }
            // Selects the first row so Apply and the context menu have a row to work on.
            ButtonList.SelectedIndex = 0;
        }
        /// <summary>
        /// Builds the file path from the folder and the button data file name, then lets the view
        /// model load it. A full or partial load refreshes the page synchronously on the UI thread
        /// through Dispatcher.Invoke, so this can be called from a worker thread. Other codes
        /// return without touching the page. Errors during the refresh are only logged and do not
        /// change the returned code.
        /// </summary>
        public MDSErr SyncDeviceData(string path)
        {
            string KeyConfigPath = System.IO.Path.Combine(path, MDSHelper.GetFilename((byte)DeviceDataItemID.BUTTON_ASSIGNMENT));

            MDSErr ErrCode = ViewModelObj.LoadFile(KeyConfigPath);
            if (ErrCode == MDSErr.NONE || ErrCode == MDSErr.BUTTON_ASSIGNMENT_PARTIAL_UPDATE)
            {

                this.Dispatcher.Invoke(() =>
                {
                    try
                    {
                        // Closes the editor before the rows are replaced, so it does not stay open
                        // on a row object that is being thrown away.
                        if (panel_setting.Visibility == Visibility.Visible)
                        {
                            HideDetail();
                        }

                        //從檔案載入按鍵資訊(錯誤處理在這個函式裡)
                        ButtonSetting KeyConfig = ViewModelObj.GetProgrammableList();

                        if (KeyConfig != null)
                        {                            
                            SetControlValue(KeyConfig);
                            Log.Information("ButtonAssignmentPage update ok");
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerManager.Print(ex);
                    }
                }
                 );
            }
            return ErrCode;
        }
        /// <summary>
        /// Each option button enables only the inputs for its mode and turns Apply on. In key mode
        /// the key combo stays off while the category is at index 0 ("None").
        /// </summary>
        private void Rdo_key_Checked(object sender, RoutedEventArgs e)
        {
            btn_apply.IsEnabled = true;
            cbo_category.IsEnabled = true;
            if (cbo_category.SelectedIndex == 0)
                cbo_physical.IsEnabled = false;
            else
                cbo_physical.IsEnabled = true;
            cbo_application.IsEnabled = false;
            txt_intent.IsEnabled = false;
        }

        private void Rdo_application_Checked(object sender, RoutedEventArgs e)
        {
            btn_apply.IsEnabled = true;
            cbo_category.IsEnabled = cbo_physical.IsEnabled = false;
            cbo_application.IsEnabled = true;
            txt_intent.IsEnabled = false;
        }

        private void Rdo_intent_Checked(object sender, RoutedEventArgs e)
        {
            btn_apply.IsEnabled = true;
            cbo_category.IsEnabled = cbo_physical.IsEnabled = false;
            cbo_application.IsEnabled = false;
            txt_intent.IsEnabled = true;
        }

        /// <summary>
        /// Context-menu version of the double-click: loads the selected row into the editor and
        /// shows it.
        /// </summary>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            
            if (ButtonList.SelectedIndex >= 0 && ButtonList.Items.Count > 0)
            {
                Programmable item = ButtonList.SelectedItem as Programmable;
                AssignNormalItem(item);
                ShowDetail();
            }
     
        }

        /// <summary>
        /// Lists the keypad project's profiles under "Select profile", the selected one checked;
        /// clicking one makes it the profile the other profile items act on.
        /// </summary>
        private void ContextMenu_Opened(object sender, RoutedEventArgs e)
        {
            // Rebuilt on every opening so the check marks follow the current selection. For
            // projects without a ProfileSet the submenu stays empty.
            menu_profile.Items.Clear();
            if (MDSHelper.GetApplicationData((byte)DeviceDataItemID.BUTTON_ASSIGNMENT) is ProfileSet set)
            {
                for (int i = 0; i < set.profiles.Count; i++)
                {
                    // A copy of the loop variable is taken because a C# for loop shares one
                    // variable; capturing i directly would give every handler the final count.
                    int index = i;
                    MenuItem item = new MenuItem { Header = set.profiles[i].mName, IsChecked = i == set.select };
                    item.Click += (s, a) => set.select = index;
                    menu_profile.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Projects with a keypad mapping keep key profiles (a ProfileSet) in data 3 instead of
        /// this page's key list. The selected profile is edited in ButtonDetailEditWindow.
        /// </summary>
        private void MenuItem_Profile_Click(object sender, RoutedEventArgs e)
        {
            // The range check keeps select from pointing past the list, for example after the last
            // profile has been deleted.
            if (MDSHelper.GetApplicationData((byte)DeviceDataItemID.BUTTON_ASSIGNMENT) is ProfileSet set && set.select >= 0 && set.select < set.profiles.Count)
            {
                Profile current = set.profiles[set.select];
                // BarcodeMode is true when the work mode equals ADC2BarcodeMode.Enable, the same
                // setting UserControl_Loaded reads.
                var window = new UI.Assignment.ButtonDetailEditWindow { Type = set.keypadType, BarcodeMode = Settings.Default.WorkMode == (int)ADC2BarcodeMode.Enable, CurrentProfile = current };
                // The keys are taken from the window only when the dialog returns true; on cancel
                // the profile keeps its keys.
                if (window.ShowDialog() == true)
                    current.mKeys = window.CurrentProfile.mKeys;
            }
        }

        /// <summary>
        /// Adds a profile with the keypad's default keys under the name given in
        /// ButtonAssignmentEditWindow, makes it the selected one and opens it for editing.
        /// </summary>
        private void MenuItem_NewProfile_Click(object sender, RoutedEventArgs e)
        {
            if (MDSHelper.GetApplicationData((byte)DeviceDataItemID.BUTTON_ASSIGNMENT) is ProfileSet set)
            {
                var window = new ButtonAssignmentEditWindow { DisplayType = 0 };
                if (window.ShowDialog() == true)
                {
                    Profile profile = new Profile();
                    // The defaults come from the keypad type and the project's KeyMapping value.
                    profile.AssignAllKey(set.keypadType, MDSHelper.GetProjectInfo(ProjectInfo.KeyMapping));
                    profile.mName = window.EditName;
                    set.profiles.Add(profile);
                    // Selecting the new profile is what makes the call below open it. If that
                    // editor is cancelled, the profile stays with its default keys.
                    set.select = set.profiles.Count - 1;
                    MenuItem_Profile_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Copies (Tag 1), renames (2) or deletes (3) the selected profile through
        /// ButtonAssignmentEditWindow in that mode. A copy becomes the selected profile; after a
        /// delete the one before it is selected.
        /// </summary>
        private void MenuItem_ProfileMode_Click(object sender, RoutedEventArgs e)
        {
            if (MDSHelper.GetApplicationData((byte)DeviceDataItemID.BUTTON_ASSIGNMENT) is ProfileSet set && set.select >= 0 && set.select < set.profiles.Count)
            {
                // The mode comes from the menu item's Tag: 1 copy, 2 rename, 3 delete. The same
                // number is passed to the dialog as DisplayType.
                int mode = Convert.ToInt32(((MenuItem)sender).Tag);
                Profile current = set.profiles[set.select];
                var window = new ButtonAssignmentEditWindow { DisplayType = mode };
                if (window.ShowDialog() != true)
                    return;
                switch (mode)
                {
                    case 1:
                        // Each key is cloned so that edits to the copy do not change the source
                        // profile.
                        set.profiles.Add(new Profile { mName = window.EditName, mKeys = current.mKeys.Select(k => k.Clone()).ToList() });
                        set.select = set.profiles.Count - 1;
                        break;
                    case 2:
                        current.mName = window.EditName;
                        break;
                    case 3:
                        set.profiles.RemoveAt(set.select);
                        // For example, with three profiles, deleting index 2 selects 1, and
                        // deleting index 0 keeps 0. Deleting the only profile leaves select at 0
                        // with an empty list, which the range checks above then reject.
                        set.select = Math.Max(0, set.select - 1);
                        break;
                }
            }
        }

        /// <summary>
        /// Any selection change in a key combo turns Apply on again.
        /// </summary>
        private void Cbo_key_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox combo=sender as ComboBox;
            if (combo != null)
            {
                btn_apply.IsEnabled = true;
            }

        }


        /// <summary>
        /// Each array is one key category. Text is what cbo_physical shows, and Value is what
        /// Btn_apply_Click stores as the row's KeyCode. Localized texts below are looked up in
        /// application resources as the page is built, so a missing key makes construction throw.
        /// </summary>
        public ComboBoxStringItem[] FunctionKeysChoice = new ComboBoxStringItem[]
            {
                new ComboBoxStringItem(){Text="F1",Value="KEYCODE_F1"},
                new ComboBoxStringItem(){Text="F2",Value="KEYCODE_F2"},
                new ComboBoxStringItem(){Text="F3",Value="KEYCODE_F3"},
                new ComboBoxStringItem(){Text="F4",Value="KEYCODE_F4"},
                new ComboBoxStringItem(){Text="F5",Value="KEYCODE_F5"},
                new ComboBoxStringItem(){Text="F6",Value="KEYCODE_F6"},
                new ComboBoxStringItem(){Text="F7",Value="KEYCODE_F7"},
                new ComboBoxStringItem(){Text="F8",Value="KEYCODE_F8"},
                new ComboBoxStringItem(){Text="F9",Value="KEYCODE_F9"},
                new ComboBoxStringItem(){Text="F10",Value="KEYCODE_F10"},
                new ComboBoxStringItem(){Text="F11",Value="KEYCODE_F11"},
                new ComboBoxStringItem(){Text="F12",Value="KEYCODE_F12"},
            };
        /// <summary>
        /// Shown for category 0. Its value "none" makes Apply close the editor without changing the
        /// row.
        /// </summary>
        public ComboBoxStringItem[] NoChoice = new ComboBoxStringItem[]
            {
                new ComboBoxStringItem(){Text=(string)Application.Current.FindResource("STR_None"),Value="none"},
            };
        public ComboBoxStringItem[] ActionKeysChoice = new ComboBoxStringItem[]
            {
                new ComboBoxStringItem(){Text=(string)Application.Current.FindResource("STR_Key_left_shift"),Value="KEYCODE_SHIFT_LEFT"},
                new ComboBoxStringItem(){Text=(string)Application.Current.FindResource("STR_Key_right_shift"),Value="KEYCODE_SHIFT_RIGHT"},
            };
        public ComboBoxStringItem[] PunctuationsChoice = new ComboBoxStringItem[]
            {
                new ComboBoxStringItem(){Text=".",Value="KEYCODE_PERIOD"},
                new ComboBoxStringItem(){Text=",",Value="KEYCODE_COMMA"},
                new ComboBoxStringItem(){Text=";",Value="KEYCODE_SEMICOLON"},
                new ComboBoxStringItem(){Text="\'",Value="KEYCODE_APOSTROPHE"},
                new ComboBoxStringItem(){Text="\"",Value="KEYCODE_QUOTATION_MARKS"},
                new ComboBoxStringItem(){Text="\\",Value="KEYCODE_BACKSLASH"},
                new ComboBoxStringItem(){Text="+",Value="KEYCODE_PLUS"},
                new ComboBoxStringItem(){Text="-",Value="KEYCODE_MINUS"},
                new ComboBoxStringItem(){Text="*",Value="KEYCODE_STAR"},
                new ComboBoxStringItem(){Text="/",Value="KEYCODE_SLASH"},
                new ComboBoxStringItem(){Text="=",Value="KEYCODE_EQUALS"},
                new ComboBoxStringItem(){Text="#",Value="KEYCODE_POUND"},
                new ComboBoxStringItem(){Text="@",Value="KEYCODE_AT"},
                new ComboBoxStringItem(){Text="`",Value="KEYCODE_GRAVE"},
                new ComboBoxStringItem(){Text="(",Value="KEYCODE_NUMPAD_LEFT_PAREN"},
                new ComboBoxStringItem(){Text=")",Value="KEYCODE_NUMPAD_RIGHT_PAREN"},
                new ComboBoxStringItem(){Text="[",Value="KEYCODE_LEFT_BRACKET"},
                new ComboBoxStringItem(){Text="]",Value="KEYCODE_RIGHT_BRACKET"},
            
        };
        /// <summary>
        /// Its value "default" makes Apply restore the row's built-in code through the name switch
        /// in Btn_apply_Click.
        /// </summary>
        public ComboBoxStringItem[] MiscellaneousChoice = new ComboBoxStringItem[]
            {
                new ComboBoxStringItem(){Text=(string)Application.Current.FindResource("STR_Default"),Value="default"},
            };
        public ComboBoxStringItem[] EditingKeysChoice = new ComboBoxStringItem[]
            {
                new ComboBoxStringItem(){Text=(string)Application.Current.FindResource("STR_Key_backspace"),Value="KEYCODE_DEL"},
                new ComboBoxStringItem(){Text=(string)Application.Current.FindResource("STR_Enter"),Value="KEYCODE_ENTER"},
                new ComboBoxStringItem(){Text=(string)Application.Current.FindResource("STR_Tab"),Value="KEYCODE_TAB"},
            
            };
        public ComboBoxStringItem[] NavigationKeysChoice = new ComboBoxStringItem[]
            {
                new ComboBoxStringItem(){Text=(string)Application.Current.FindResource("STR_Key_move_home"),Value="KEYCODE_MOVE_HOME"},
                new ComboBoxStringItem(){Text=(string)Application.Current.FindResource("STR_Key_move_end"),Value="KEYCODE_MOVE_END"},
                new ComboBoxStringItem(){Text=(string)Application.Current.FindResource("STR_Key_move_up"),Value="KEYCODE_DPAD_UP"},
                new ComboBoxStringItem(){Text=(string)Application.Current.FindResource("STR_Key_move_down"),Value="KEYCODE_DPAD_DOWN"},
                new ComboBoxStringItem(){Text=(string)Application.Current.FindResource("STR_Key_move_left"),Value="KEYCODE_DPAD_LEFT"},
                new ComboBoxStringItem(){Text=(string)Application.Current.FindResource("STR_Key_move_right"),Value="KEYCODE_DPAD_RIGHT"},
                new ComboBoxStringItem(){Text=(string)Application.Current.FindResource("STR_Key_page_up"),Value="KEYCODE_PAGE_UP"},
                new ComboBoxStringItem(){Text=(string)Application.Current.FindResource("STR_Key_page_down"),Value="KEYCODE_PAGE_DOWN"},
                new ComboBoxStringItem(){Text=(string)Application.Current.FindResource("STR_Key_escape"),Value="KEYCODE_ESCAPE"},
                
            
            };
        public ComboBoxStringItem[] NumbersChoice = new ComboBoxStringItem[]
            {
                new ComboBoxStringItem(){Text="0",Value="KEYCODE_0"},
                new ComboBoxStringItem(){Text="1",Value="KEYCODE_1"},
                new ComboBoxStringItem(){Text="2",Value="KEYCODE_2"},
                new ComboBoxStringItem(){Text="3",Value="KEYCODE_3"},
                new ComboBoxStringItem(){Text="4",Value="KEYCODE_4"},
                new ComboBoxStringItem(){Text="5",Value="KEYCODE_5"},
                new ComboBoxStringItem(){Text="6",Value="KEYCODE_6"},
                new ComboBoxStringItem(){Text="7",Value="KEYCODE_7"},
                new ComboBoxStringItem(){Text="8",Value="KEYCODE_8"},
                new ComboBoxStringItem(){Text="9",Value="KEYCODE_9"},
            };

        /// <summary>
        /// Lists only the records that came from the device. When there are none, the single
        /// placeholder is listed and the application option is disabled. Index 0 is always selected
        /// afterwards, which Btn_apply_Click depends on.
        /// </summary>
        private void LoadDeviceProgramList()
        {
            cbo_application.Items.Clear();
            List<AdcFileRecord> ProgramFileList = MDSHelper.GetTotalRecord().FindAll(e => e.CurrentID == RecordSourceId.FROM_DEVICE);

            if (ProgramFileList.Count == 0)
            {
                AdcFileRecord None = new AdcFileRecord() { Filename = (string)Application.Current.FindResource("STR_None") };
                cbo_application.Items.Add(None);
                rdo_application.IsEnabled = false;
            }
            else
            {
                foreach (AdcFileRecord f in ProgramFileList)
                {
                    cbo_application.Items.Add(f);
                }
                rdo_application.IsEnabled = true;
            }

            this.cbo_application.SelectedIndex = 0;
        }

        #region <<當輸入錯誤時，送出佈署前會先呼叫這個函數進行檢查>>
        /// <summary>
        /// Reports an error only while the editor is still open: either InputError is set, or the
        /// intent box is empty. The box is checked whatever mode is selected, so an open editor in
        /// key mode with an empty intent box also returns APPLOCK_INPUT_ERROR and focuses that box.
        /// </summary>
        public MDSErr PreCheck()
        {
            MDSErr ErrCode = MDSErr.NONE;
            /*
             * 如果使用者專案不是使用Barcode功能，
             * 就會直接按下佈署按鍵，
             * 這時候佈署會打開一個視窗詢問,輸入密碼嗎
             * 
             * 如果使用者不輸入密碼，且直接關閉視窗,
             * 這個時候按鍵設定視窗會停在編輯(就是panel_setting)狀態。
             * 因此我們要偵測到這個狀態,必須有所動作。
             */
            if (panel_setting.Visibility == Visibility.Visible)//模式選取錯誤
            {
                if (InputError == true)
                {
                    ErrCode = MDSErr.APPLOCK_INPUT_ERROR;
                }
                else if (string.IsNullOrEmpty(txt_intent.Text))
                {
                    txt_intent.Style = this.FindResource("ADCTextStyle2") as Style;
                    txt_intent.Focus();
                    ErrCode = MDSErr.APPLOCK_INPUT_ERROR;
                }
            }
            return ErrCode;
        }
        #endregion
        /// <summary>
        /// An empty box gets ADCTextStyle2 and the focus, the same error look Btn_apply_Click and
        /// PreCheck use. Any text restores ADCTextStyle1. Every change turns Apply on.
        /// </summary>
        private void Txt_intent_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox text = sender as TextBox;
            if (text != null)
            {
                if (text.Text.Length == 0)
                {
                    txt_intent.Style = this.FindResource("ADCTextStyle2") as Style;
                    txt_intent.Focus();
                }
                else
                {
                    txt_intent.Style = this.FindResource("ADCTextStyle1") as Style;
                }
                btn_apply.IsEnabled = true;
            }         
        }

        /// <summary>
        /// Maps the category index to its choice array: 0 None, 1 editing, 2 function, 3 action, 4
        /// navigation, 5 numbers, 6 punctuation, 7 miscellaneous. Only index 0 disables the key
        /// combo. An index without a case keeps the previous list.
        /// </summary>
        private void Cbo_category_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox category = sender as ComboBox;

            if (category.SelectedIndex != -1)//combo type of value selected
            {
                switch (category.SelectedIndex)
                {
                    case 0://None
                        cbo_physical.ItemsSource = NoChoice;
                        cbo_physical.IsEnabled = false;
                        break;
                    case 1://Editing Keys
                        cbo_physical.ItemsSource = EditingKeysChoice;
                        cbo_physical.IsEnabled = true;
                        break;
                    case 2:
                        cbo_physical.ItemsSource = FunctionKeysChoice;
                        cbo_physical.IsEnabled = true;
                        break;
                    case 3:
                        cbo_physical.ItemsSource = ActionKeysChoice;
                        cbo_physical.IsEnabled = true;
                        break;
                    case 4:
                        cbo_physical.ItemsSource = NavigationKeysChoice;
                        cbo_physical.IsEnabled = true;
                        break;
                    case 5:
                        cbo_physical.ItemsSource = NumbersChoice;
                        cbo_physical.IsEnabled = true;
                        break;
                    case 6:
                        cbo_physical.ItemsSource = PunctuationsChoice;
                        cbo_physical.IsEnabled = true;
                        break;
                    case 7:
                        cbo_physical.ItemsSource = MiscellaneousChoice;
                        cbo_physical.IsEnabled = true;
                        break;
                }
                // Selecting the first key makes sure Apply always finds a SelectedItem.
                cbo_physical.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// A width of 50 shows the barcode tick column, and 0 hides it.
        /// </summary>
        public void SetBarcodeMode(bool flag)
        {
            if (flag)
            {
                colOne.Width = 50;
            }
            else
            {
                colOne.Width = 0;//hide column           
            }
        }
        /// <summary>
        /// Counts the ticked rows of the button list only; ticked keys inside keypad profiles are
        /// not included.
        /// </summary>
        public int GetCheckedCount()
        {
            int count = 0;

            foreach (Programmable item in ButtonList.Items)
            {
                if (item.Generator == true)
                    count++;
            }

            return count;
        }
        /// <summary>
        /// Removes every row's barcode tick; UserControl_Loaded calls it in work mode 1.
        /// </summary>
        public void ClearBarcodeState()
        {
            foreach (Programmable item in ButtonList.Items)
            {
                item.Generator = false;
            }
        }

        /// <summary>
        /// Adds three barcode items (code, name, wakeup) for each ticked row, identified by the
        /// suffix base plus the row's position. The position advances for every row, so ticks on
        /// rows 1 and 3 give suffix+1 and suffix+3 and a count of 2. Ticked profile keys are then
        /// added, each with its profile's position, counting whatever Process returns. On an
        /// exception the count so far is returned.
        /// </summary>
        public int ProductPDF(ref ToBarcode AdcB)
        {
            int index = 0, productCount = 0;
            try
            {
                foreach (Programmable item in ButtonList.Items)
                {
                    if (item.Generator == true)
                    {
                        AdcB.AddItem((long)BarcodeSuffix.ButtonKeyCodeItem + index, item.KeyCode);
                        AdcB.AddItem((long)BarcodeSuffix.ButtonKeyNameItem + index, item.KeyName);
                        AdcB.AddItem((long)BarcodeSuffix.ButtonWakeupItem + index, item.Wakeup);
                        productCount++;
                    }
                    index++;
                }
                // Keypad projects: the keys ticked in each profile, the profile's position as index.
                if (MDSHelper.GetApplicationData((byte)DeviceDataItemID.BUTTON_ASSIGNMENT) is ProfileSet set)
                {
                    int mapping = MDSHelper.GetProjectInfo(ProjectInfo.KeyMapping);
                    for (int i = 0; i < set.profiles.Count; i++)
                    {
                        foreach (AndroidKey key in set.profiles[i].mKeys)
                        {
                            if (key.Generator)
                                productCount += Helper.Barcode.ButtonProductBarcode.Process(ref AdcB, set.keypadType, mapping, i, key);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                LoggerManager.Print(err);
            }

            if (productCount != 0)
            {
                Log.Information(String.Format("ButtonAssignment <barcode = {0}>", productCount));
            }

            return productCount;
        }
    }
}
