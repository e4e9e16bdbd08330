/*
 * Edits one mode's slice of the shared app list held by the Global helper. Depending on State
 * (auto-installation, auto-run or auto-permission), the page shows only apps carrying the matching
 * flag and lets the user add, edit, delete and reorder them. State must be set before the control
 * loads, because UserControl_Loaded filters by it when filling InstallList. SaveData then strips
 * each app with the current mode's flag from the shared content and appends the list's items in
 * their on-screen order. Select turns the highlighted app into the mode's own model object, and
 * deletes and overwrites go through confirm dialogs on the named DialogHost.
 */
using MaterialDesignThemes.Wpf;
using MobileDeployment.Helper;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.Include;
using MobileDeployment.Model;
using System;
using System.Windows;
using System.Windows.Controls;

namespace MobileDeployment.Control
{
    /// <summary>
    /// InstallationPage.xaml 的互動邏輯
    /// </summary>
    public partial class InstallationPage : UserControl
    {
        /// <summary>
        /// Global helper instance
        /// </summary>
        readonly Global MDSHelper = Global.getInstance();
        /// <summary>
        /// Chosen mode. It drives filtering on load, the flag set on new apps, which apps are
        /// removed on save and which type Select returns; until State is assigned it holds the
        /// enum's default value.
        /// </summary>
        private ProcessState CurrentState;
        /// <summary>
        /// Builds a new model object from the selected app on every read. Returns null when nothing
        /// is selected or when the mode is none of the three handled cases.
        /// </summary>
        public object Select
        {
            get
            {
                ADCApp item = (ADCApp)InstallList.SelectedItem;
                if (item != null)
                {
                    switch (CurrentState)
                    {
                        case ProcessState.Only_AutoInstallation:
                            return new Installation
                            {
                                Filename = item.Name,
                                FilePath = item.DeviceLocation,
                                LocalPath = item.PCLocation,
                                PackageName = item.PackageName,
                                Version = item.Version
                            };
                        case ProcessState.Only_AutoRun:
                            // The package name doubles as the target path for startActivity.
                            // AutoRunContion 0 maps to "Now" and any other value, such as 1, maps
                            // to "Reboot".
                            return new Operation
                            {
                                Filename = item.Name,
                                FilePath = item.PackageName,
                                RunType = "startActivity",
                                RunOnce = item.AutoRunOnce,
                                RunContion = item.AutoRunContion == 0 ? "Now" : "Reboot",
                            };
                        case ProcessState.Only_AutoPermission:
                            return new PermissionSetting
                            {
                                Name = item.Name,
                                PackageName = item.PackageName,
                                AllPermissions = item.AllPermissions,
                                DeviceAdmin = item.DeviceAdmin,
                                InstallUnknown = item.InstallUnknown,
                                ClassName = item.ClassName,
                                DeviceOwner = item.DeviceOwner,
                                Accessibility = item.Accessibility,
                                DNDAccess = item.DNDAccess,
                            };
                    }
                }

                return null;
            }
        }
        public ProcessState State
        {
            get
            {
                return CurrentState;
            }
            // Setting State after the control has loaded only changes later saves and reads; the
            // list already shown is not refiltered.
            set
            {

                CurrentState = value;
            }
        }
        /// <summary>
        /// Identifier passed to DialogHost.Show, so it must match the Identifier of a DialogHost in
        /// the visual tree for the confirm dialogs to appear.
        /// </summary>
        string HostIdentifier = "InstallDialogHost";
        public InstallationPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns false only when an exception is caught and logged. If the app module data is
        /// missing or not an ADCContent, nothing is written and true is still returned.
        /// </summary>
        public bool SaveData()
        {
            try
            {
                ADCContent content = MDSHelper.GetApplicationData(ADCModuleID.Apps) as ADCContent;

                if (content != null)
                {
                    // Walks backwards so that removing an entry does not shift the indexes still
                    // to be visited. An app flagged for several modes is removed whenever it
                    // carries the current mode's flag, and is added again only if it is still in
                    // InstallList.
                    for (int i = content.AppList.Count - 1; i >= 0; --i)
                    {
                        ADCApp app = content.AppList[i];
                        switch (CurrentState)
                        {
                            case ProcessState.Only_AutoInstallation:
                                if (app.Installation)
                                    content.AppList.Remove(app);
                                break;
                            case ProcessState.Only_AutoRun:
                                if (app.Run)
                                    content.AppList.Remove(app);
                                break;
                            case ProcessState.Only_AutoPermission:
                                if (app.Permission)
                                    content.AppList.Remove(app);
                                break;
                        }
                    }

                    // Appends the page's items after the apps of other modes, so this mode's apps
                    // end up at the tail of the shared list in display order.
                    foreach (ADCApp item in InstallList.Items)
                    {
                        content.AppList.Add(item);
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
        /// Turns on or off every button that needs a selection; the add button is not among them.
        /// </summary>
        private void ControlButton(bool flag)
        {
            btn_del.IsEnabled = btn_delall.IsEnabled = btn_edit.IsEnabled = btn_down.IsEnabled = btn_up.IsEnabled = flag;
        }

        /// <summary>
        /// Asks for confirmation, then removes the selected app and selects a neighbouring row so
        /// the buttons stay usable.
        /// </summary>
        private async void Btn_del_Click(object sender, RoutedEventArgs e)
        {
            if (InstallList.SelectedIndex != -1)
            {
                var dialog = new Dialogs.ConfirmDialog(new ADCDialogModel { Title = (string)Application.Current.FindResource("STR_Delete"), Message = (string)Application.Current.FindResource("STR_DeleteSummary") });
                // Only an explicit true result from the dialog deletes; closing it any other way
                // cancels.
                var result = await DialogHost.Show(dialog, HostIdentifier);

                if (Equals(result, true))
                {
                    int index = InstallList.SelectedIndex;
                    ADCApp item = InstallList.SelectedItem as ADCApp;
                    if (item != null)
                        InstallList.Items.Remove(item);

                    // Selects the row that slid into the deleted row's place, or else the new last
                    // row. Deleting index 2 of 3 items leaves 2, and since 2 > 1 the selection
                    // moves to index 1. With no items left, the buttons are disabled.
                    if (InstallList.Items.Count == 0)
                    {
                        ControlButton(false);
                    }
                    else if (index <= InstallList.Items.Count - 1)
                    {
                        InstallList.SelectedIndex = index;
                    }
                    else if (index > InstallList.Items.Count - 1)
                    {
                        InstallList.SelectedIndex = InstallList.Items.Count - 1;
                    }
                    else
                    {
                        InstallList.SelectedIndex = 0;
                    }
                }
            }


        }

        /// <summary>
        /// Clears the whole list after confirmation; the shared content is untouched until SaveData
        /// runs.
        /// </summary>
        private async void Btn_delall_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new Dialogs.ConfirmDialog(new ADCDialogModel { Title = (string)Application.Current.FindResource("STR_DeleteAll"), Message = (string)Application.Current.FindResource("STR_DeleteSummary") });
            var result = await DialogHost.Show(dialog, HostIdentifier);
            if (Equals(result, true))
            {
                InstallList.Items.Clear();
                ControlButton(false);
            }
        }

        /// <summary>
        /// Moves the selected app one row up by removing and reinserting it, so index 3 becomes 2
        /// and the selection follows. The top row and no selection (-1) both fail the index &gt; 0
        /// test.
        /// </summary>
        private void Btn_up_Click(object sender, RoutedEventArgs e)
        {
            int index = InstallList.SelectedIndex;
            if (index > 0)
            {
                object selected = InstallList.Items[index];
                InstallList.Items.RemoveAt(index);
                InstallList.Items.Insert(index - 1, selected);
                InstallList.SelectedIndex = index - 1;
                InstallList.Items.Refresh();
            }
        }

        /// <summary>
        /// Mirror of Btn_up_Click: with 4 items, index 1 moves to 2, and index 3 stays because 4 is
        /// not below the count.
        /// </summary>
        private void Btn_down_Click(object sender, RoutedEventArgs e)
        {
            int index = InstallList.SelectedIndex;
            // The bottom row, or no selection (-1), cannot move down.
            if (index >= 0 && index + 1 < InstallList.Items.Count)
            {
                object selected = InstallList.Items[index];
                InstallList.Items.RemoveAt(index);
                InstallList.Items.Insert(index + 1, selected);
                InstallList.SelectedIndex = index + 1;
                InstallList.Items.Refresh();
            }
        }

        /// <summary>
        /// Only enables the buttons; losing the selection leaves them in their last state until a
        /// delete disables them.
        /// </summary>
        private void InstallList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (((ListView)sender).SelectedIndex != -1)
            {
                ControlButton(true);
            }
        }

        /// <summary>
        /// Fills InstallList with the very ADCApp objects held in the shared content, keeping only
        /// those flagged for CurrentState, so in-place edits on this page change those objects
        /// directly. An exception is logged and can leave the list partly filled.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                ADCContent content = MDSHelper.GetApplicationData(ADCModuleID.Apps) as ADCContent;
                if (content != null)
                {
                    foreach (ADCApp item in content.AppList)
                    {
                        switch (CurrentState)
                        {
                            case ProcessState.Only_AutoInstallation:
                                if (item.Installation)
                                    InstallList.Items.Add(item);
                                break;
                            case ProcessState.Only_AutoRun:
                                if (item.Run)
                                    InstallList.Items.Add(item);
                                break;
                            case ProcessState.Only_AutoPermission:
                                if (item.Permission)
                                    InstallList.Items.Add(item);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex);
            }
        }

        /// <summary>
        /// Opens the edit window on a new app pre-flagged for the current mode. When the result's
        /// package name matches one already listed, no second entry is added: after confirmation
        /// the existing record takes the new values, and on refusal nothing changes. An empty
        /// package name skips the check, and the app is always appended.
        /// </summary>
        private async void Btn_add_Click(object sender, RoutedEventArgs e)
        {
            ADCApp new_app = new ADCApp();

            switch (CurrentState)
            {
                case ProcessState.Only_AutoInstallation:
                    new_app.Installation = true;
                    break;
                case ProcessState.Only_AutoRun:
                    new_app.Run = true;
                    break;
                case ProcessState.Only_AutoPermission:
                    new_app.Permission = true;
                    break;
            }

            var window = new AppsEditWindow { LockControl = true, Data = new_app, Title = (string)Application.Current.FindResource("STR_New") };
            if (window.ShowDialog() == true)
            {
                bool find = false;
                var data = window.Data;

                if (!string.IsNullOrEmpty(data.PackageName))
                {
                    foreach (ADCApp record in InstallList.Items)
                    {
                        //已存在的項目,用新增的蓋過去
                        if (string.Compare(record.PackageName, data.PackageName) == 0)
                        {
                            find = true;

                            var dialog = new Dialogs.ConfirmDialog(new ADCDialogModel { Title = (string)Application.Current.FindResource("STR_New"), Message = (string)Application.Current.FindResource("MSG_ConfirmOverwritePackageName") });
                            var result = await DialogHost.Show(dialog, HostIdentifier);

                            if (Equals(result, true))
                            {
                                // The run and permission fields are copied on overwrite as well.
                                record.Installation = data.Installation;
                                record.Run = data.Run;
                                record.Permission = data.Permission;
                                record.Name = data.Name;
                                record.PCLocation = data.PCLocation;
                                record.DeviceLocation = data.DeviceLocation;
                                record.FileSize = data.FileSize;
                                record.PackageName = data.PackageName;
                                record.AllPermissions = data.AllPermissions;
                                record.DeviceAdmin = data.DeviceAdmin;
                                record.InstallUnknown = data.InstallUnknown;
                                record.ClassName = data.ClassName;
                                record.Version = data.Version;
                                record.DeviceOwner = data.DeviceOwner;
                                record.Accessibility = data.Accessibility;
                                record.DNDAccess = data.DNDAccess;
                                record.AutoRunOnce = data.AutoRunOnce;
                                record.AutoRunContion = data.AutoRunContion;
                                record.Manual = data.Manual;
                            }

                            break;
                        }
                    }
                }

                if (!find)
                {
                    InstallList.Items.Add(data);
                    // Selecting the new row also enables the selection-dependent buttons through
                    // InstallList_SelectionChanged.
                    InstallList.SelectedIndex = InstallList.Items.Count - 1;
                }
            }
        }

        /// <summary>
        /// Hands the selected app itself to the edit window and copies the returned values back
        /// onto it. ClassName, Version, DeviceOwner, Accessibility and DNDAccess are not among the
        /// fields copied here.
        /// </summary>
        private void btn_edit_Click(object sender, RoutedEventArgs e)
        {
            ADCApp item = (ADCApp)InstallList.SelectedItem;
            if (item != null)
            {
                var window = new AppsEditWindow { LockControl = true, Data = item, Title = (string)Application.Current.FindResource("STR_Edit") };
                if (window.ShowDialog() == true)
                {
                    ADCApp result = window.Data;
                    if (result != null)
                    {
                        item.Installation = result.Installation;
                        item.Run = result.Run;
                        item.Permission = result.Permission;
                        item.Name = result.Name;
                        item.PCLocation = result.PCLocation;
                        item.DeviceLocation = result.DeviceLocation;
                        item.FileSize = result.FileSize;
                        item.PackageName = result.PackageName;
                        item.AllPermissions = result.AllPermissions;
                        item.DeviceAdmin = result.DeviceAdmin;
                        item.InstallUnknown = result.InstallUnknown;
                        item.AutoRunOnce = result.AutoRunOnce;
                        item.AutoRunContion = result.AutoRunContion;
                        item.Manual = result.Manual;
                    }
                }
            }
        }

        /// <summary>
        /// Reuses the edit handler, which does nothing when no row is selected.
        /// </summary>
        private void InstallList_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            btn_edit_Click(this, new RoutedEventArgs());
        }
    }
}
