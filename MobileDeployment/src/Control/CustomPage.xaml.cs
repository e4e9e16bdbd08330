/*
 * Edits a shared custom-definition record: a device-dependent network type or battery-sensor flag,
 * a list of package names to uninstall, a list of paths to delete, and verbose-logging and
 * clipboard options. The constructor picks the network choices from the device model. On Loaded
 * the record is read from the Global singleton, and only the tabs that suit the model and the
 * ProcessState are shown and filled. SaveData writes back only from visible tabs. State must
 * therefore be set before the control loads. In barcode mode, output checkboxes pick which
 * settings ProductPDF adds to a ToBarcode builder, and toggling them raises CountEventPost.
 */
using MobileDeployment.Dialogs;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Model;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MobileDeployment.Control
{
    /// <summary>
    /// CustomPage.xaml 的互動邏輯
    /// </summary>
    public partial class CustomPage : UserControl
    {
        /// <summary>
        /// Read once in the constructor; it drives the combo's item source and the model switches
        /// in UserControl_Loaded and SaveData.
        /// </summary>
        private DeviceModel ModelID;
        /// <summary>
        /// Starts at the enum's default value. Only_Uninstall and Only_Delete narrow the page to a
        /// single list; any other value shows the full page.
        /// </summary>
        private ProcessState CurrentState;
        public ProcessState State
        {
            get { return CurrentState; }
            set { CurrentState = value; }
        }

        /// <summary>
        /// Returns the selected entry of the list that matches the current state. Any other state,
        /// or no selection, yields string.Empty.
        /// </summary>
        public string Select
        {
            get
            {
                string Item = null;

                switch (CurrentState)
                {
                    case ProcessState.Only_Uninstall:
                        Item = uninstall_list.SelectedItem as string;
                        break;
                    case ProcessState.Only_Delete:
                        Item = delete_list.SelectedItem as string;
                        break;
                }

                // Null becomes string.Empty, so callers never receive null. A non-null selection
                // is returned as a new string instance with the same text.
                return Item != null ? new string(Item.ToCharArray()) : string.Empty;
            }
        }

        /// <summary>
        /// Shared singleton supplying the device model and the application data record that this
        /// page reads and mutates.
        /// </summary>
        private Global MDSHelper = Global.getInstance();
        /// <summary>
        /// Target DialogHost for every popup on this page; UserControl_Loaded switches it to
        /// "DeleteDialogHost" for the single-list states.
        /// </summary>
        private string HostIdentifier = "ConfigureDialogHost";

        /// <summary>
        /// Value is what gets stored in NetworksType. Code maps between items and values by Value,
        /// not by index, because the two arrays place the same values at different indices.
        /// </summary>
        public static ComboBoxIntegerItem[] NetworkChoice1 =
        {
            new ComboBoxIntegerItem() { Text = "2G", Value = 0 },       //0 = 2G
            new ComboBoxIntegerItem() { Text = "3G Only", Value = 1 },  //1 = 3G Only
            new ComboBoxIntegerItem() { Text = "2G / 3G", Value = 2 },  //2 = 2G / 3G
            new ComboBoxIntegerItem() { Text = "4G", Value = 3 }        //3 = 4G (Do not delete - even not used)
        };

        /// <summary>
        /// Omits "3G Only", so index 1 holds Value 2. A stored NetworksType of 2 is found at index
        /// 1 by the FindIndex in UserControl_Loaded.
        /// </summary>
        public static ComboBoxIntegerItem[] NetworkChoice2 =
        {
            new ComboBoxIntegerItem() { Text = "2G", Value = 0 },       //0 = 2G
            new ComboBoxIntegerItem() { Text = "2G / 3G", Value = 2 },  //2 = 2G / 3G
            new ComboBoxIntegerItem() { Text = "4G", Value = 3 }        //3 = 4G (Do not delete - even not used)
        };

        public CustomPage()
        {
            InitializeComponent();
            // The model must be known before ItemsSource is set, because Device_RS31_C gets the
            // reduced NetworkChoice2.
            ModelID = MDSHelper.GetModelID();

            switch (ModelID)
            {
                case DeviceModel.Device_RS31_C:
                    cbo_network.ItemsSource = NetworkChoice2;
                    break;
                default:
                    cbo_network.ItemsSource = NetworkChoice1;
                    break;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // If the stored object is missing or not a CustomDefinition, nothing is loaded and
                // the controls keep their XAML defaults.
                if (MDSHelper.GetApplicationData((int)CustomDataList.Custom) is CustomDefinition Data)
                {
                    // Network/Sensor
                    switch (ModelID)
                    {
                        // These models use the battery-sensor option; the network row is hidden by
                        // giving it zero height.
                        case DeviceModel.Device_RK25:
                        case DeviceModel.Device_RK95:
                        case DeviceModel.Device_RK26:
                            chk_sensor.IsChecked = Data.BatterySensor;
                            item_network.Height = new GridLength(0);
                            break;
                        case DeviceModel.Device_RS31_C:
                            item_sensor.Height = new GridLength(0);
                            // Finds the combo position holding the stored NetworksType. With
                            // NetworkChoice2, a stored 3 gives index 2. An unknown value gives -1,
                            // which falls back to the first item.
                            int index = (from item in cbo_network.Items.Cast<ComboBoxIntegerItem>() select item).ToList().FindIndex(item => Data.NetworksType == item.Value);
                            cbo_network.SelectedIndex = (index >= 0) ? index : 0;
                            break;
                        default:
                            // Models without options hide tab 1 and select tab 2, so a collapsed
                            // tab is not left selected.
                            tab_option1.Visibility = Visibility.Collapsed;
                            tab_option2.IsSelected = true;
                            break;
                    }

                    // TAB (Custom Definition)
                    switch (CurrentState)
                    {
                        // This switch runs after the model switch, so the single-list states
                        // override its tab visibility and leave only one list tab shown.
                        case ProcessState.Only_Uninstall:
                            tab_option1.Visibility = Visibility.Collapsed;
                            tab_option2.Visibility = Visibility.Visible;
                            tab_option3.Visibility = Visibility.Collapsed;
                            tab_option4.Visibility = Visibility.Collapsed;
                            tab_option2.IsSelected = true;
                            HostIdentifier = "DeleteDialogHost";
                            break;
                        case ProcessState.Only_Delete:
                            tab_option1.Visibility = Visibility.Collapsed;
                            tab_option2.Visibility = Visibility.Collapsed;
                            tab_option3.Visibility = Visibility.Visible;
                            tab_option4.Visibility = Visibility.Collapsed;
                            tab_option3.IsSelected = true;
                            HostIdentifier = "DeleteDialogHost";
                            break;
                        // Shows both list tabs; tabs 1 and 4 keep whatever the XAML and the model
                        // switch set.
                        default:
                            tab_option2.Visibility = Visibility.Visible;
                            tab_option3.Visibility = Visibility.Visible;
                            HostIdentifier = "ConfigureDialogHost";
                            break;
                    }

                    // Lists are filled only for visible tabs. Each list is cleared first, so a
                    // repeated Loaded event does not duplicate entries.
                    if (tab_option2.Visibility == Visibility.Visible)
                    {
                        uninstall_list.Items.Clear();
                        foreach (string item in Data.UninstallList)
                            uninstall_list.Items.Add(item);
                    }

                    if (tab_option3.Visibility == Visibility.Visible)
                    {
                        delete_list.Items.Clear();
                        foreach (string item in Data.DeleteList)
                            delete_list.Items.Add(item);
                    }

                    // Tab 4 is collapsed in the single-list states, so its checkboxes are filled
                    // only on the full page.
                    if (tab_option4.Visibility == Visibility.Visible)
                    {
                        chk_verbose.IsChecked = Data.Options.VerboseLogging;
                        chk_clipboard_access.IsChecked = Data.Options.ClipboardAccess;
                    }

                    // In ADC2 barcode work mode, every output checkbox is unchecked on each load.
                    if (Properties.Settings.Default.WorkMode == (int)ADC2BarcodeMode.Enable)
                        ClearBarcodeState();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, which can leave the page partly filled.
                LoggerManager.Print(ex);
            }
        }

        /// <summary>
        /// Copies the UI back into the same CustomDefinition object held by Global, changing it in
        /// place. Sections for hidden tabs are left untouched, so data the page did not show
        /// survives. Returns true even when no record exists, and false only when an exception is
        /// caught.
        /// </summary>
        public bool SaveData()
        {
            try
            {
                if (MDSHelper.GetApplicationData((int)CustomDataList.Custom) is CustomDefinition Data)
                {
                    if (tab_option1.Visibility == Visibility.Visible)
                    {
                        // Network/Sensor
                        switch (ModelID)
                        {
                            case DeviceModel.Device_RK25:
                            case DeviceModel.Device_RK95:
                            case DeviceModel.Device_RK26:
                                // An indeterminate checkbox is saved as false here.
                                Data.BatterySensor = chk_sensor.IsChecked ?? false;
                                break;
                            case DeviceModel.Device_RS31_C:
                                // With no selection, NetworksType keeps its previous value.
                                if (cbo_network.SelectedItem is ComboBoxIntegerItem SelectedItem)
                                    Data.NetworksType = SelectedItem.Value;
                                break;
                        }
                    }

                    if (tab_option2.Visibility == Visibility.Visible)
                    {
                        // Each list is replaced wholesale, in the ListView's current order.
                        Data.UninstallList.Clear();
                        foreach (string item in uninstall_list.Items)
                            Data.UninstallList.Add(item);
                    }

                    if (tab_option3.Visibility == Visibility.Visible)
                    {
                        Data.DeleteList.Clear();
                        foreach (string item in delete_list.Items)
                            Data.DeleteList.Add(item);
                    }

                    if (tab_option4.Visibility == Visibility.Visible)
                    {
                        // These nullable-to-bool casts throw when IsChecked is null; the catch
                        // below then makes SaveData return false.
                        Data.Options.VerboseLogging = (bool)chk_verbose.IsChecked;
                        Data.Options.ClipboardAccess = (bool)chk_clipboard_access.IsChecked;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex);
                return false;
            }
        }

        /// <summary>
        /// Logs the caller label, checks the sensor box and empties both lists. The stored record
        /// is unchanged until SaveData runs, and the network, verbose and clipboard controls are
        /// not reset.
        /// </summary>
        public void ResetData(string source = "ResetControlModule")
        {
            Serilog.Log.Information($"<Custom> ResetData = {source}");

            // TAB1
            chk_sensor.IsChecked = true;

            // CLEAR ALL
            uninstall_list.Items.Clear();
            delete_list.Items.Clear();
        }

        #region Uninstall List

        private async void Btn_new_uninstall_Click(object sender, RoutedEventArgs e)
        {
            ADCDialogModel viewModel = new ADCDialogModel()
            {
                Title = (string)Application.Current.FindResource("STR_New"),
                Message = (string)Application.Current.FindResource("STR_UninstallPrompt"),
                AssistHint = "com.android.app"
            };

            // Show returns the dialog's close parameter. Only an explicit true adds the entry;
            // cancel or any other result leaves the list as it was.
            if (await MaterialDesignThemes.Wpf.DialogHost.Show(new TextInputDialog(viewModel), HostIdentifier) is bool Choice && Choice == true)
            {
                uninstall_list.Items.Add(viewModel.Text);
                // Selecting the new entry raises SelectionChanged, which enables the edit and
                // delete buttons.
                uninstall_list.SelectedIndex = uninstall_list.Items.Count - 1;
            }

            uninstall_list.Focus();
        }

        private async void Btn_edit_uninstall_Click(object sender, RoutedEventArgs e)
        {
            if (uninstall_list.SelectedItem is string TempItem)
            {
                ADCDialogModel viewModel = new ADCDialogModel()
                {
                    Title = (string)Application.Current.FindResource("STR_Edit"),
                    Message = (string)Application.Current.FindResource("STR_UninstallPrompt"),
                    AssistHint = "com.android.app",
                    Text = TempItem
                };

                if (await MaterialDesignThemes.Wpf.DialogHost.Show(new TextInputDialog(viewModel), HostIdentifier) is bool Choice && Choice == true)
                {
                    // Remove then Add moves the edited entry to the end of the list. Remove drops
                    // the first equal string, so with duplicates the earliest copy is the one
                    // replaced.
                    uninstall_list.Items.Remove(TempItem);
                    uninstall_list.Items.Add(viewModel.Text);
                }
            }

            uninstall_list.Focus();
        }

        private async void Btn_clear_uninstall_Click(object sender, RoutedEventArgs e)
        {
            if (uninstall_list.SelectedItem is string TempItem)
            {
                ADCDialogModel viewModel = new ADCDialogModel()
                {
                    Title = (string)Application.Current.FindResource("STR_Delete"),
                    Message = (string)Application.Current.FindResource("STR_DeleteSummary")
                };

                if (await MaterialDesignThemes.Wpf.DialogHost.Show(new ConfirmDialog(viewModel), HostIdentifier) is bool Choice && Choice == true)
                {
                    // The index is captured before removal so the selection can stay near the
                    // removed row.
                    int previous = uninstall_list.SelectedIndex;
                    uninstall_list.Items.Remove(TempItem);

                    if (uninstall_list.Items.Count > 0)
                    {
                        // With 3 items, removing index 2 leaves Count 2; previous 2 exceeds 1, so
                        // index 1 is selected. Removing index 0 selects the new index 0.
                        if (previous <= (uninstall_list.Items.Count - 1))
                            uninstall_list.SelectedIndex = previous;
                        else if (previous > (uninstall_list.Items.Count - 1))
                            uninstall_list.SelectedIndex = uninstall_list.Items.Count - 1;
                        else
                            uninstall_list.SelectedIndex = 0;
                    }
                }
            }

            uninstall_list.Focus();
        }

        #endregion Uninstall List

        #region Delete List

        private async void Btn_new_del_Click(object sender, RoutedEventArgs e)
        {
            ADCDialogModel viewModel = new ADCDialogModel()
            {
                Title = (string)Application.Current.FindResource("STR_New"),
                Message = (string)Application.Current.FindResource("STR_DeletePrompt"),
                AssistHint = "/Download/Demo.jpg"
            };

            // The path is read from the dialog's DestinationPath, not from viewModel.Text.
            PathInputDialog dialog = new PathInputDialog(viewModel);
            if (await MaterialDesignThemes.Wpf.DialogHost.Show(dialog, HostIdentifier) is bool Choice && Choice == true)
            {
                delete_list.Items.Add(dialog.DestinationPath);
                delete_list.SelectedIndex = delete_list.Items.Count - 1;
            }

            delete_list.Focus();
        }

        private async void Btn_edit_del_Click(object sender, RoutedEventArgs e)
        {
            if (delete_list.SelectedItem is string TempItem)
            {
                ADCDialogModel viewModel = new ADCDialogModel()
                {
                    Title = (string)Application.Current.FindResource("STR_Edit"),
                    Message = (string)Application.Current.FindResource("STR_DeletePrompt"),
                    AssistHint = "/Download/Demo.jpg",
                    Text = TempItem
                };

                PathInputDialog dialog = new PathInputDialog(viewModel);
                if (await MaterialDesignThemes.Wpf.DialogHost.Show(dialog, HostIdentifier) is bool Choice && Choice == true)
                {
                    // Same remove-then-append pattern as the uninstall edit: the edited path moves
                    // to the end.
                    delete_list.Items.Remove(TempItem);
                    delete_list.Items.Add(dialog.DestinationPath);
                }
            }

            delete_list.Focus();
        }

        private async void Btn_clear_del_Click(object sender, RoutedEventArgs e)
        {
            if (delete_list.SelectedItem is string TempItem)
            {
                ADCDialogModel viewModel = new ADCDialogModel()
                {
                    Title = (string)Application.Current.FindResource("STR_Delete"),
                    Message = (string)Application.Current.FindResource("STR_DeleteSummary")
                };

                if (await MaterialDesignThemes.Wpf.DialogHost.Show(new ConfirmDialog(viewModel), HostIdentifier) is bool Choice && Choice == true)
                {
                    // Same selection-restoring steps as Btn_clear_uninstall_Click.
                    int previous = delete_list.SelectedIndex;
                    delete_list.Items.Remove(TempItem);

                    if (delete_list.Items.Count > 0)
                    {
                        if (previous <= (delete_list.Items.Count - 1))
                            delete_list.SelectedIndex = previous;
                        else if (previous > (delete_list.Items.Count - 1))
                            delete_list.SelectedIndex = delete_list.Items.Count - 1;
                        else
                            delete_list.SelectedIndex = 0;
                    }
                }
            }

            delete_list.Focus();
        }

        #endregion Delete List

        #region Barcode Print

        // 計算這個 page 新增了多少 barcode 內容
        public int GetCheckedCount()
        {
            // Counts checked output boxes, giving 0 to 6. Each box counts once regardless of list
            // length, which matches the value ProductPDF returns.
            int count = 0;

            if (chk_output_sensor.IsChecked == true)
                count++;

            if (chk_output_network.IsChecked == true)
                count++;

            if (chk_output_uninstall.IsChecked == true)
                count++;

            if (chk_output_delete.IsChecked == true)
                count++;

            if (chk_output_verbose.IsChecked == true)
                count++;

            if (chk_output_clipboard.IsChecked == true)
                count++;

            return count;
        }

        public void SetBarcodeMode(bool flag)
        {
            // Shows (50 px columns) or hides (0 px) the output checkbox columns and the two list
            // checkboxes. Checked states are left as they are; ClearBarcodeState resets them.
            if (flag == true)
            {
                colOne.Width = colTwo.Width = new GridLength(50);

                chk_output_uninstall.Visibility = chk_output_delete.Visibility = Visibility.Visible;
            }
            else
            {
                colOne.Width = colTwo.Width = new GridLength(0);

                chk_output_uninstall.Visibility = chk_output_delete.Visibility = Visibility.Collapsed;
            }
        }

        public void ClearBarcodeState()
        {
            chk_output_sensor.IsChecked = chk_output_network.IsChecked = chk_output_uninstall.IsChecked = chk_output_delete.IsChecked = false;

            chk_output_verbose.IsChecked = chk_output_clipboard.IsChecked = false;
        }

        /// <summary>
        /// Appends items to AdcB for each checked output box and returns the number of checked
        /// groups, not items. An uninstall list of 3 entries adds 4 items (3 entries plus the
        /// total) but counts as 1.
        /// </summary>
        public int ProductPDF(ref ADCtoBarcode.ToBarcode AdcB)
        {
            int RealBarcode = 0;

            // custom definition barcode
            if (chk_output_sensor.IsChecked == true)
            {
                // Product :: 1  {268435457} custom enable BATTERY_SENSOR
                AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.CUSTOM_BATTERYSENSOR, chk_sensor.IsChecked ?? true);
                RealBarcode++;
            }

            // Emits the selected item's Value. With no selection, it falls back to SelectedIndex,
            // which is -1.
            if (chk_output_network.IsChecked == true)
            {
                // Product :: 2  {268435458} custom NETWORKS_TYPE
                AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.CUSTOM_NETWORKS_TYPE, cbo_network.SelectedItem is ComboBoxIntegerItem NetworkItem ? NetworkItem.Value : cbo_network.SelectedIndex);
                RealBarcode++;
            }

            if (chk_output_uninstall.IsChecked == true)
            {
                // Product :: 3  {68719477504~68719477514} custom UNINSTALL_LIST
                for (int num = 0; num < uninstall_list.Items.Count; num++)
                {
                    // Entries get consecutive keys from the base, so the third entry (num 2) uses
                    // 68719477506.
                    AdcB.AddItem(68719477504L + num, uninstall_list.Items[num]);
                }

                // Product :: 3-1  {268435461} custom UNINSTALL_LIST_TOTAL
                AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.CUSTOM_UNINSTALL_NUM, uninstall_list.Items.Count);
                RealBarcode++;
            }

            if (chk_output_delete.IsChecked == true)
            {
                // Product :: 4  {68719477760~68719477770} custom DELETE_LIST
                for (int num = 0; num < delete_list.Items.Count; num++)
                    AdcB.AddItem(68719477760L + num, delete_list.Items[num]);

                // Product :: 4-1  {268435462} custom DELETE_LIST_TOTAL
                AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.CUSTOM_DELETE_NUM, delete_list.Items.Count);
                RealBarcode++;
            }

            // These casts throw when IsChecked is null; unlike in SaveData, nothing here catches
            // the exception, so it reaches the caller.
            if (chk_output_verbose.IsChecked == true)
            {
                // Product :: 5  {268435463} custom VERBOSE_LOGGING
                AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.CUSTOM_VERBOSE_LOGGING, (bool)chk_verbose.IsChecked);
                RealBarcode++;
            }

            if (chk_output_clipboard.IsChecked == true)
            {
                // Product :: 6  {268435464} custom DEVELOPER_OPTIONS_CLIPBOARD_ACCESS
                AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.CUSTOM_CLIPBOARD_ACCESS, (bool)chk_clipboard_access.IsChecked);
                RealBarcode++;
            }

            // Logs only when at least one group was added.
            if (RealBarcode > 0)
                Serilog.Log.Information($"CustomPage <barcode = {RealBarcode}>");

            return RealBarcode;
        }

        #endregion Barcode Print

        #region ListView MouseDoubleClick & SelectionChanged & UI Event

        // Double click event is for the list of uninstallation
        private void Uninstall_list_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Edit and delete stay enabled only while a row is selected.
            if (sender is ListView listview)
            {
                if (listview.SelectedIndex != -1)
                    btn_edit_uninstall.IsEnabled = btn_clear_uninstall.IsEnabled = true;
                else
                    btn_edit_uninstall.IsEnabled = btn_clear_uninstall.IsEnabled = false;
            }
        }

        /// <summary>
        /// Double-click reuses the edit handler, which does nothing unless a string entry is
        /// selected.
        /// </summary>
        private void Uninstall_list_MouseDoubleClick(object sender, MouseButtonEventArgs e)
            => Btn_edit_uninstall_Click(this, new RoutedEventArgs());

        // Double click event is for the list of deletion
        private void Delete_list_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ListView listview)
            {
                if (listview.SelectedIndex != -1)
                    btn_edit_del.IsEnabled = btn_clear_del.IsEnabled = true;
                else
                    btn_edit_del.IsEnabled = btn_clear_del.IsEnabled = false;
            }
        }

        private void Delete_list_MouseDoubleClick(object sender, MouseButtonEventArgs e)
            => Btn_edit_del_Click(this, new RoutedEventArgs());

        /// <summary>
        /// The add flag tells whether a box was checked or unchecked. This page always passes 10 as
        /// the id.
        /// </summary>
        public delegate void PostCountHandler(bool add, int id);

        public event PostCountHandler CountEventPost;

        //Checkbox Check/Unchecked
        private void Chk_output_Checked(object sender, RoutedEventArgs e)
        {
            // Each check raises (true, 10) and each uncheck raises (false, 10), so a subscriber
            // can keep a running count. With no subscribers nothing is raised.
            if (CountEventPost != null)
                CountEventPost?.Invoke(true, 10);
        }

        private void Chk_output_Unchecked(object sender, RoutedEventArgs e)
        {
            if (CountEventPost != null)
                CountEventPost?.Invoke(false, 10);
        }

        #endregion ListView MouseDoubleClick & SelectionChanged & UI Event
    }
}
