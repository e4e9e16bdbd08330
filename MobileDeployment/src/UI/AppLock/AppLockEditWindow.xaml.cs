/*
 * Runs a modal WPF dialog that edits one app-lock entry, an ApplockItemModel set as DataContext.
 * The constructor copies the entry's sites into site_list, then picks which buttons, checkboxes,
 * tabs and grid rows to show from the target class name and the device model, and sets
 * Interference when the target package contains any rule string. Window_Loaded runs later and can
 * hide more options by operation type or model. Each closing button records its outcome in
 * StateMachine, which callers see through GetStatus. Sites are added, edited and deleted through
 * dialogs on the "ApplockDialogHost" host, and only Save writes the edited list back into the
 * model.
 */
using AdcProductLib;
using MaterialDesignThemes.Wpf;
using MobileDeployment.Dialogs;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Model;
using System;
using System.Windows;
using static AdcProductLib.ProductCoreHelper;

namespace MobileDeployment.UI.AppLock
{
    /// <summary>
    /// AppLockEditWindow.xaml 的互動邏輯
    /// </summary>
    public partial class AppLockEditWindow : Window
    {
        /// <summary>
        /// Serves both as the height of the reduced layout and as a marker: the constructor tests
        /// Height != MIN_HEIGHT to tell whether the shortcut branch has already shrunk the window.
        /// </summary>
        private const int MIN_HEIGHT = 380;

        private Global MDSHelper = Global.getInstance();
        public ADCWinState GetStatus
        {
            get { return StateMachine; }
        }

        /// <summary>
        /// Starts as STATUS_NONE; Save, Remove, the web shortcut button and Cancel each set it just
        /// before closing, so closing the window any other way leaves it at STATUS_NONE.
        /// </summary>
        private ADCWinState StateMachine = ADCWinState.STATUS_NONE;
        /// <summary>
        /// True when the target package contains one of the rule strings; while set,
        /// Btn_remove_Click shows an error and keeps the window open.
        /// </summary>
        private bool Interference;
        private DeviceModel Model;
        public AppLockEditWindow(ApplockItemModel viewModel)
        {
            InitializeComponent();

            // Read once here and used both by the constructor's layout switch and by
            // Window_Loaded.
            Model = MDSHelper.GetModelID();

            // Sites go into site_list.Items rather than being bound, so add, edit and delete only
            // touch this copy; the model's SiteList changes only when Save copies the items back,
            // and Cancel leaves it as it was.
            site_list.Items.Clear(); //清空舊的資料
            if( viewModel.SiteList != null )
            {
                foreach( var site in viewModel.SiteList )
                {
                    site_list.Items.Add(site);
                }
            }

            DataContext = viewModel;

            // string.Compare returns 0 only on an exact, case-sensitive match; a null TargetClass
            // matches neither name and reaches CheckShortcut, whose switch sends null to the
            // default branch.
            if( string.Compare(viewModel.TargetClass, "com.google.android.apps.chrome.Main") == 0 )
            {
                btn_shortcut.Visibility = Visibility.Visible;
                ControlTaskItem(viewModel.LockTask);
            }
            else if( string.Compare(viewModel.TargetClass, "com.android.browser.BrowserActivity") == 0 )
            {
                btn_shortcut.Visibility = Visibility.Collapsed;
                ControlTaskItem(viewModel.LockTask);
            }
            else if( CheckShortcut(viewModel.TargetClass) )
            {
                // Settings shortcuts take no launch options, so their checkboxes and the exit tab
                // are hidden and the lock tab is forced off whatever LockTask says.
                btn_shortcut.Visibility = Visibility.Collapsed;
                //若為捷徑, 無啟動參數
                chk_clear.Visibility = Visibility.Collapsed;
                chk_locktask.Visibility = Visibility.Collapsed;
                chk_auto_start.Visibility = Visibility.Collapsed;
                chk_whie_list.Visibility = Visibility.Collapsed;
                tab_exit.Visibility = Visibility.Collapsed;
                //若為捷徑, 不會有鎖定設定
                ControlTaskItem(false);
                //調整視窗高度
                Height = MIN_HEIGHT;
            }
            else
            {
                btn_shortcut.Visibility = Visibility.Collapsed;
                tab_exit.Visibility = Visibility.Collapsed;
                ControlTaskItem(viewModel.LockTask);
            }

            Interference = false;
            // Skipped for shortcuts because that branch set Height to MIN_HEIGHT. Contains is an
            // ordinal substring test: with the rule "launcher" and the package "com.x.launcher",
            // Interference becomes true and the loop stops at the first hit.
            if( Height != MIN_HEIGHT && viewModel.Rule_List != null )
            {
                foreach( var rule in viewModel.Rule_List )
                {
                    if( viewModel.TargetPackage.Contains(rule) )
                    {
                        Interference = true;
                        break;
                    }
                }
            }

            switch( Model )
            {
                case DeviceModel.Device_RK95:
                    // Setting a row height to 0 hides that grid row; RK95 loses the side, handle
                    // and combination rows.
                    item_side.Height = item_handle.Height = item_combination.Height = new GridLength(0);
                    cbo_handle_pos.Visibility = Visibility.Collapsed;
                    break;
                case DeviceModel.Device_RK96:
                    item_combination.Height = new GridLength(0);
                    // UnlockHandleEdge is 1-based and the combo index is 0-based, so edge 1
                    // selects item 0; Btn_save_Click adds 1 back.
                    cbo_handle_pos.SelectedIndex = viewModel.LockSetting.UnlockHandleEdge - 1;
                    break;
                default:
                    item_side.Height = item_handle.Height = new GridLength(0);
                    cbo_handle_pos.Visibility = Visibility.Collapsed;
                    break;
            }

        }

        /// <summary>
        /// Matches the exact class names of settings screens, dollar-sign nested names included;
        /// the match is case-sensitive, and any other value, null included, returns false.
        /// </summary>
        private bool CheckShortcut(string package_name)
        {
            switch( package_name )
            {
                case "com.android.settings.TetherSettings":
                case "com.android.settings.wifi.WifiSettings":
                case "com.android.settings.bluetooth.BluetoothSettings":
                case "com.android.settings.LanguageSettings":
                case "com.android.settings.Settings$EthernetSettingsActivity":
                case "com.android.settings.Settings$SimSettingsActivity":
                case "com.android.settings.Settings$VpnSettingsActivity":
                case "com.android.settings.Settings$LocationSettingsActivity":
                case "com.android.settings.Settings$DateTimeSettingsActivity":
                case "com.android.settings.Settings$LanguageSettingsActivity":
                case "com.android.settings.Settings$KeyboardSettingsActivity":
                case "com.android.settings.Settings$DisplaySettingsActivity":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Only tab_lock is affected; the checkboxes are hidden separately by the callers.
        /// </summary>
        private void ControlTaskItem(bool enable)
        {
            if( enable )
            {
                tab_lock.Visibility = Visibility.Visible;
            }
            else
            {
                tab_lock.Visibility = Visibility.Collapsed;
            }
        }

        private void Btn_save_Click(object sender, RoutedEventArgs e)
        {
            StateMachine = ADCWinState.STATUS_CHANGED;
            ApplockItemModel model = DataContext as ApplockItemModel;

            // Clearing and then copying keeps the model's order the same as the list's. This
            // relies on SiteList and LockSetting being non-null.
            model.SiteList.Clear(); //clear list
            foreach( string site in site_list.Items )
            {
                model.SiteList.Add(site);
            }

            // When no handle position is selected, SelectedIndex is -1, so 0 is written.
            model.LockSetting.UnlockHandleEdge = cbo_handle_pos.SelectedIndex + 1;

            DialogResult = true;
            Close();
        }

        private void Btn_remove_Click(object sender, RoutedEventArgs e)
        {
            // Removal is refused while Interference is set; the message opens on the window's own
            // dialog host and StateMachine is left unchanged.
            if( Interference )
            {
                // If this is a competitive situation, disallow the removal.
                DialogAgent.ShowErrorMessage(Application.Current.FindResource("MSG_RemoveProtection") as string, "ApplockDialogHost");
            }
            else
            {
                StateMachine = ADCWinState.STATUS_REMOVE;
                DialogResult = true;
                Close();
            }
        }

        private void Btn_chrome_shortcut_Click(object sender, RoutedEventArgs e)
        {
            // Closes with DialogResult true and STATUS_WEB_SHORTCUT; the button is visible only
            // for the Chrome main activity.
            StateMachine = ADCWinState.STATUS_WEB_SHORTCUT;
            DialogResult = true;
            Close();
        }

        private void Btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            StateMachine = ADCWinState.STATUS_NONE;

            // Returns false to the caller of ShowDialog; StateMachine is reset so GetStatus
            // reports nothing to apply.
            DialogResult = false;
            Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs after the constructor, so hiding here overrides whatever the constructor chose.
            // The LUCAS operation type returns early, which skips the model switch below.
            if( GetOperationType() == Company.LUCAS )
            {
                chk_auto_start.Visibility = Visibility.Collapsed;
                chk_whie_list.Visibility = Visibility.Collapsed;
                tab_exit.Visibility = Visibility.Collapsed;
                ControlTaskItem(false);
                //調整視窗高度
                Height = MIN_HEIGHT;
                return;
            }
            switch( Model )
            {
                // RS30 gets the same reduced layout as LUCAS; other models keep the constructor's
                // layout.
                case DeviceModel.Device_RS30:
                    chk_auto_start.Visibility = Visibility.Collapsed;
                    chk_whie_list.Visibility = Visibility.Collapsed;
                    tab_exit.Visibility = Visibility.Collapsed;
                    ControlTaskItem(false);
                    //調整視窗高度
                    Height = MIN_HEIGHT;
                    break;
            }
        }

        private async void Btn_add_Click(object sender, RoutedEventArgs e)
        {
            // At most 32 sites; at 32 the add is refused before any dialog opens.
            if( site_list.Items.Count >= 32 )
            {
                DialogAgent.ShowErrorMessage(Application.Current.FindResource("MSG_SiteLimitation") as string, "ApplockDialogHost");
                return;
            }

            ADCDialogModel viewModel = new ADCDialogModel();
            viewModel.Title = Application.Current.FindResource("STR_NewSite") as string;

            var SiteDialog = new Dialogs.SiteDialog(viewModel);
            // DialogHost.Show returns an object; the pattern acts only on a bool, so a dialog
            // closed without a bool result adds nothing. The text is added as entered, with no
            // duplicate check here.
            if( await DialogHost.Show(SiteDialog, "ApplockDialogHost") is bool result )
            {
                if( result )
                {
                    site_list.Items.Add(viewModel.Text);
                }
            }
        }

        private async void Btn_edit_Click(object sender, RoutedEventArgs e)
        {
            // The index is captured before the await and used afterwards to put the edited text
            // back at the same position.
            int index = site_list.SelectedIndex;
            if( index != -1 )
            {
                ADCDialogModel viewModel = new ADCDialogModel();
                viewModel.Title = Application.Current.FindResource("STR_EditSite") as string;
                viewModel.Text = site_list.SelectedItem as string;

                var SiteDialog = new Dialogs.SiteDialog(viewModel);
                if( await DialogHost.Show(SiteDialog, "ApplockDialogHost") is bool result )
                {
                    if( result )
                    {
                        //站點已存在, 進行覆蓋
                        string target = site_list.Items[index] as string;
                        // Removing and then inserting at the captured index puts the new text
                        // where the old entry was.
                        site_list.Items.Remove(target);
                        site_list.Items.Insert(index, viewModel.Text);
                    }
                }
            }
        }

        private async void Btn_del_Click(object sender, RoutedEventArgs e)
        {
            if( site_list.SelectedIndex != -1 )
            {
                var dialog = new ADCDialogModel()
                {
                    Title = Application.Current.FindResource("STR_Delete") as string,
                    Message = Application.Current.FindResource("STR_DeleteSummary") as string
                };

                var deleteDialog = new Dialogs.ConfirmDialog(dialog);
                if( await DialogHost.Show(deleteDialog, "ApplockDialogHost") is bool result )
                {
                    if( result )
                    {
                        // Reselects near the deleted row. With 3 items, deleting index 2 leaves
                        // count 2, and since 2 > 1, index 1 is selected; deleting index 0 selects
                        // the new first item. An emptied list keeps no selection.
                        int pre_index = site_list.SelectedIndex;
                        site_list.Items.Remove(site_list.SelectedItem); //delete selected index.
                        int count = site_list.Items.Count;
                        if( count != 0 )
                        {
                            if( pre_index <= count - 1 )
                                site_list.SelectedIndex = pre_index;
                            else if( pre_index > count - 1 )
                                site_list.SelectedIndex = count - 1;
                            else
                                site_list.SelectedIndex = 0;
                        }
                    }
                }
            }
        }

        private void SiteList_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if( sender is System.Windows.Controls.ListView listviewTool )
            {
                if( listviewTool.SelectedIndex != -1 )
                {
                    // Edit and delete need a selected row; SelectedIndex -1 disables both.
                    btn_edit.IsEnabled = btn_del.IsEnabled = true;
                }
                else
                {
                    btn_edit.IsEnabled = btn_del.IsEnabled = false;
                }
            }
        }

        private void Cbo_mode_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if( sender is System.Windows.Controls.ComboBox comboboxTool )
            {
                // Index 0 and no selection (-1) both disable adding sites; any later mode enables
                // it.
                if( comboboxTool.SelectedIndex >= 1 )
                {
                    btn_add.IsEnabled = true;
                }
                else
                {
                    btn_add.IsEnabled = false;
                }
            }
        }

        private void Chk_locktask_Checked(object sender, RoutedEventArgs e)
        {
            // Checking the box shows the lock tab only if CheckMinVer(9) returns true; unchecking
            // always hides it.
            ControlTaskItem(MDSHelper.CheckMinVer(9));
        }

        private void Chk_locktask_Unchecked(object sender, RoutedEventArgs e)
        {
            ControlTaskItem(false);
        }

        private void Txt_name_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            if( sender is System.Windows.Controls.TextBox textTool )
            {
                // An empty name disables the apply button and switches the field to the second
                // floating style; any text restores the first style.
                if( textTool.Text.Length == 0 )
                {
                    btn_apply.IsEnabled = false;
                    textTool.Style = this.FindResource("ADCTextFloatingStyle2") as Style;
                }
                else
                {
                    btn_apply.IsEnabled = true;
                    textTool.Style = this.FindResource("ADCTextFloatingStyle1") as Style;
                }
            }
        }
    }
}
