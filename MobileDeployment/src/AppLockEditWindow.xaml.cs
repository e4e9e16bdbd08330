/*
 * Edits one app-lock entry whose AppItemModel is bound as DataContext, then reports through
 * GetStatus which button closed the window. The constructor copies the model's sites into the list
 * control and picks visible controls and window height from the target activity class. It also
 * records whether the target package matches a rule entry. Window_Loaded runs afterwards and can
 * shrink the layout further by operation type or device model. Site edits change only the list
 * control until save copies them back into the model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using MobileDeployment.Model;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Dialogs;
using AdcProductLib;

namespace MobileDeployment
{
    public partial class AppLockEditWindow : Window
    {
        /// <summary>
        /// Shared helper, used here for the device model and the Android version string.
        /// </summary>
        private Global MDSHelper = Global.getInstance();
        /// <summary>
        /// Compact height; ControlTaskItem only sets 560 or 450, so the constructor can use this
        /// value to detect that the settings-page branch was taken.
        /// </summary>
        private const int MIN_HEIGHT = 320;
        /// <summary>
        /// Set by each closing button handler; it keeps its default value if the window is closed
        /// any other way.
        /// </summary>
        private ADCWinState StateMachine;
        public ADCWinState GetStatus { get { return StateMachine; } }
        /// <summary>
        /// True when removal must be refused because the target package matches a rule entry.
        /// </summary>
        private bool Interference;

        public AppLockEditWindow(AppItemModel viewModel)
        {
            InitializeComponent();
            // The list is filled from a copy of the model's sites, so add, edit and delete do not
            // touch the model unless the user saves.
            site_list.Items.Clear();

            if (viewModel.SiteList != null)
            {
                foreach (string site in viewModel.SiteList)
                {
                    this.site_list.Items.Add(site);
                }
            }

            this.DataContext = viewModel;

            // Exact, case-sensitive match on the activity class; only the Chrome entry shows the
            // shortcut button, and browser entries keep the lock-task options driven by LockTask.
            if (string.Compare(viewModel.TargetClass, "com.google.android.apps.chrome.Main") == 0)
            {
                this.btn_shortcut.Visibility = Visibility.Visible;
                ControlTaskItem(viewModel.LockTask);
            }
            else if (string.Compare(viewModel.TargetClass, "com.android.browser.BrowserActivity") == 0)
            {
                this.btn_shortcut.Visibility = Visibility.Hidden;
                ControlTaskItem(viewModel.LockTask);
            }
            else if (string.Compare(viewModel.TargetClass, "com.android.settings.wifi.WifiSettings") == 0 ||
                     string.Compare(viewModel.TargetClass, "com.android.settings.bluetooth.BluetoothSettings") == 0 ||
                     string.Compare(viewModel.TargetClass, "com.android.settings.TetherSettings") == 0 ||
                     string.Compare(viewModel.TargetClass, "com.android.settings.Settings$VpnSettingsActivity") == 0 ||
                     string.Compare(viewModel.TargetClass, "com.android.settings.Settings$SimSettingsActivity") == 0 ||
                     string.Compare(viewModel.TargetClass, "com.android.settings.Settings$EthernetSettingsActivity") == 0 ||
                     string.Compare(viewModel.TargetClass, "com.android.settings.Settings$DisplaySettingsActivity") == 0 ||
                     string.Compare(viewModel.TargetClass, "com.android.settings.Settings$LocationSettingsActivity") == 0 ||
                     string.Compare(viewModel.TargetClass, "com.android.settings.LanguageSettings") == 0 ||
                     string.Compare(viewModel.TargetClass, "com.android.settings.Settings$DateTimeSettingsActivity") == 0)
            {
                // Settings pages get no lock-task, auto-start, white-list or second-tab controls.
                this.btn_shortcut.Visibility = Visibility.Hidden;
                this.chk_locktask.Visibility = Visibility.Hidden;
                this.chk_auto_start.Visibility = Visibility.Hidden;
                this.chk_whie_list.Visibility = Visibility.Hidden;
                this.tab2.Visibility = Visibility.Hidden;

                // ControlTaskItem(false) sets the height to 450, so the height must be set to
                // MIN_HEIGHT after it, not before.
                ControlTaskItem(false);
                this.Height = MIN_HEIGHT;
            }
            else
            {
                // Any other app keeps the lock-task controls but has no shortcut button and no
                // second tab.
                this.btn_shortcut.Visibility = Visibility.Hidden;
                this.tab2.Visibility = Visibility.Hidden;
                ControlTaskItem(viewModel.LockTask);
            }

            // Check Interference
            this.Interference = false;
            // Settings pages are skipped. The match is a substring test: a rule "abc" marks
            // package "com.abc.app" as interfering, and the first hit ends the loop.
            if (this.Height != MIN_HEIGHT && viewModel.Rule_List != null)
            {
                foreach (string item in viewModel.Rule_List)
                {
                    if (viewModel.TargetPackage.Contains(item))
                    {
                        this.Interference = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Shows or hides the four task sub-options and sets the height to 560 or 450; callers
        /// wanting the compact layout override Height afterwards.
        /// </summary>
        private void ControlTaskItem(bool enable)
        {
            if (enable)
            {
                this.lbl_title.Visibility = Visibility.Visible;
                this.chk_statusbar.Visibility = Visibility.Visible;
                this.chk_notifiaction.Visibility = Visibility.Visible;
                this.chk_power.Visibility = Visibility.Visible;

                this.Height = 560;
            }
            else
            {
                this.lbl_title.Visibility = Visibility.Hidden;
                this.chk_statusbar.Visibility = Visibility.Hidden;
                this.chk_notifiaction.Visibility = Visibility.Hidden;
                this.chk_power.Visibility = Visibility.Hidden;

                this.Height = 450;
            }
        }

        /// <summary>
        /// Ends the dialog as a change: the model's sites are replaced by the list contents in
        /// their displayed order.
        /// </summary>
        private void Btn_save_Click(object sender, RoutedEventArgs e)
        {
            StateMachine = ADCWinState.STATUS_CHANGED;

            AppItemModel viewModel = this.DataContext as AppItemModel;
            viewModel.SiteList.Clear();
            
            foreach(string site in this.site_list.Items)
            {
                viewModel.SiteList.Add(site);
            }

            DialogResult = true;
            this.Close();
        }

        private void Btn_remove_Click(object sender, RoutedEventArgs e)
        {
            // With interference the window stays open and only an error is shown in the
            // ApplockDialogHost host.
            if (this.Interference)
            {
                DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_RemoveProtection"), "ApplockDialogHost");
            }
            else
            {
                StateMachine = ADCWinState.STATUS_REMOVE;
                DialogResult = true;
                this.Close();
            }
        }

        /// <summary>
        /// Closing with this status leaves the web-shortcut action to the caller.
        /// </summary>
        private void Btn_chrome_shortcut_Click(object sender, RoutedEventArgs e)
        {
            StateMachine = ADCWinState.STATUS_WEB_SHORTCUT;
            DialogResult = true;
            this.Close();
        }

        private void Btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            // The only closing handler that sets DialogResult to false.
            StateMachine = ADCWinState.STATUS_NONE;
            DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// Runs after the constructor, so it overrides the constructor's layout; Interference is
        /// not recomputed here.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // EM operation type always gets the compact layout; otherwise only the RS30 model
            // does.
            if (ProductCoreHelper.GetOperationType() == ProductCoreHelper.Company.EM)
            {
                this.chk_auto_start.Visibility = Visibility.Hidden;
                this.chk_whie_list.Visibility = Visibility.Hidden;
                this.tab2.Visibility = Visibility.Hidden;

                this.ControlTaskItem(false);
                this.Height = MIN_HEIGHT;
            }
            else
            {
                DeviceModel model = MDSHelper.GetModelID();
                if (model == DeviceModel.Device_RS30)
                {
                    this.chk_auto_start.Visibility = Visibility.Hidden;
                    this.chk_whie_list.Visibility = Visibility.Hidden;
                    this.tab2.Visibility = Visibility.Hidden;

                    this.ControlTaskItem(false);
                    this.Height = MIN_HEIGHT;
                }
            }
        }

        #region User Site Controller

        async private void Btn_add_Click(object sender, RoutedEventArgs e)
        {
            // At most 32 sites: with 32 already listed the add is refused.
            if (site_list.Items.Count >= 32)
            {
                DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_SiteLimitation"), "ApplockDialogHost");
            }
            else
            {
                ADCDialogModel viewModel = new ADCDialogModel() { Title = (string)Application.Current.FindResource("STR_NewSite") };
                // Awaits the embedded dialog; SiteDialog fills viewModel.Text, which is added only
                // when the dialog returns true.
                var result = await MaterialDesignThemes.Wpf.DialogHost.Show(new SiteDialog(viewModel), "ApplockDialogHost");

                if ((bool)result == true)
                {
                    site_list.Items.Add(viewModel.Text);
                }
            }
        }

        async private void Btn_update_Click(object sender, RoutedEventArgs e)
        {
            // Index is captured before awaiting so the edit targets the item that was selected
            // when the button was pressed.
            int cur_index = site_list.SelectedIndex;
            if (cur_index != -1)
            {
                // The dialog is seeded with the current text so the user edits rather than retypes
                // it.
                ADCDialogModel viewModel = new ADCDialogModel() { Title = (string)Application.Current.FindResource("STR_EditSite"), Text = (string)site_list.SelectedItem };
                var result = await MaterialDesignThemes.Wpf.DialogHost.Show(new SiteDialog(viewModel), "ApplockDialogHost");

                if ((bool)result == true)
                {
                    string cur_item = (string)site_list.Items[cur_index];

                    // Removing and inserting at the captured index replaces the entry while
                    // keeping its position.
                    this.site_list.Items.Remove(cur_item);
                    this.site_list.Items.Insert(cur_index, viewModel.Text);
                }
            }
        }

        async private void Btn_del_Click(object sender, RoutedEventArgs e)
        {
            // Nothing happens without a selection; the confirmation dialog decides whether the
            // delete goes ahead.
            int index = site_list.SelectedIndex;
            if (index != -1)
            {
                ADCDialogModel viewModel = new ADCDialogModel() { Title = (string)Application.Current.FindResource("STR_Delete"), Message = (string)Application.Current.FindResource("STR_DeleteSummary") };
                var result = await MaterialDesignThemes.Wpf.DialogHost.Show(new ConfirmDialog(viewModel), "ApplockDialogHost");
                if ((bool)result == true)
                {
                    // Selection is read again after the await, just before removal.
                    int cur_index = site_list.SelectedIndex;
                    string value = (string)site_list.SelectedItem;

                    this.site_list.Items.Remove(value);

                    // Reselects a neighbour. With three items and index 2 deleted, count becomes 2
                    // and index 1 is selected; with index 0 deleted, index 0 now holds the next
                    // item. An empty list disables update and delete.
                    if (site_list.Items.Count == 0)
                    {
                        this.btn_update.IsEnabled = this.btn_del.IsEnabled = false;
                    }
                    else if (cur_index <= site_list.Items.Count - 1)
                    {
                        site_list.SelectedIndex = cur_index;
                    }
                    else if (cur_index > site_list.Items.Count - 1)
                    {
                        site_list.SelectedIndex = site_list.Items.Count - 1;
                    }
                    else
                    {
                        site_list.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// An empty name disables apply and switches the text box to the ADCTextStyle2 style; any
        /// text re-enables apply with ADCTextStyle1.
        /// </summary>
        private void Txt_name_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox txt_box = sender as TextBox;
            if (txt_box == null)
            {
                return;
            }

            if (txt_box.Text.Length == 0)
            {
                this.btn_apply.IsEnabled = false;
                txt_box.Style = this.FindResource("ADCTextStyle2") as Style;
            }
            else
            {
                this.btn_apply.IsEnabled = true;
                txt_box.Style = this.FindResource("ADCTextStyle1") as Style;
            }
        }

        /// <summary>
        /// Only enables update and delete; clearing them is left to the delete handler when the
        /// list empties.
        /// </summary>
        private void SiteList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListView listView = (ListView)sender;
            int index = listView.SelectedIndex;

            if (index != -1)
            {
                this.btn_update.IsEnabled = this.btn_del.IsEnabled = true;
            }
        }
        #endregion
        #region Global Site Controller

        /// <summary>
        /// The first mode disables adding sites; any later mode enables it.
        /// </summary>
        private void Cbo_mode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox combo = sender as ComboBox;
            if (combo == null)
            {
                return;
            }

            if (combo.SelectedIndex >= 1)
            {
                this.btn_add.IsEnabled = true;
            }
            else
            {
                this.btn_add.IsEnabled = false;
            }
        }
        #endregion
        /// <summary>
        /// Sub-options are shown only when the version string is exactly "9.0", "10.0" or "11.0";
        /// other versions keep them hidden at height 450.
        /// </summary>
        private void Chk_locktask_Checked(object sender, RoutedEventArgs e)
        {
            string and_ver = MDSHelper.GetAndroidVersion();
            if (and_ver == "9.0" || and_ver == "10.0" || and_ver == "11.0")
            {
                this.ControlTaskItem(true);
            }
            else
            {
                this.ControlTaskItem(false);
            }
        }

        /// <summary>
        /// Unchecking hides the sub-options and restores height 450.
        /// </summary>
        private void Chk_locktask_Unchecked(object sender, RoutedEventArgs e)
        {
            this.ControlTaskItem(false);
        }
    }
}
