/*
 * Edits one app entry in a modal dialog. Window_Loaded copies the fields of Data into the
 * controls, and creates an empty entry if none was given. The OK handler writes the controls back
 * into that same object and closes with DialogResult true. Cancel closes with false and leaves
 * Data untouched, so a caller can throw edits away just by checking the result. The browse button
 * fills the PC path and name from a picked APK.
 */
using System.IO;
using System.Windows;
using Microsoft.Win32;
using MobileDeployment.Model;

namespace MobileDeployment
{
    /// <summary>
    /// Edits one app entry. The fields of Data are shown when the window loads and written back
    /// into the same Data only when OK is pressed. LockControl keeps the install, run and
    /// permission roles as the caller set them.
    /// </summary>
    public partial class AppsEditWindow : Window
    {
        public ADCApp Data { get; set; }

        public bool LockControl { get; set; }

        public AppsEditWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // A null Data is replaced here so the OK handler has an object to write into, and the
            // caller then reads the new entry from Data.
            if (Data == null)
                Data = new ADCApp();
            txt_name.Text = Data.Name;
            txt_pc.Text = Data.PCLocation;
            txt_device.Text = Data.DeviceLocation;
            txt_package.Text = Data.PackageName;
            txt_class.Text = Data.ClassName;
            txt_version.Text = Data.Version;
            chk_manual.IsChecked = Data.Manual;
            chk_install.IsChecked = Data.Installation;
            chk_run.IsChecked = Data.Run;
            chk_run_once.IsChecked = Data.AutoRunOnce;
            // The run condition is kept as the combo box index, so the order of the box's items
            // must match the stored numbers.
            cbo_run_condition.SelectedIndex = Data.AutoRunContion;
            chk_permission.IsChecked = Data.Permission;
            chk_all_permissions.IsChecked = Data.AllPermissions;
            chk_device_admin.IsChecked = Data.DeviceAdmin;
            chk_install_unknown.IsChecked = Data.InstallUnknown;
            chk_device_owner.IsChecked = Data.DeviceOwner;
            chk_accessibility.IsChecked = Data.Accessibility;
            chk_dnd_access.IsChecked = Data.DNDAccess;
            // Only the install, run and permission boxes are locked; the finer permission boxes
            // stay editable either way.
            chk_install.IsEnabled = chk_run.IsEnabled = chk_permission.IsEnabled = !LockControl;
        }

        private void Btn_browse_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog { Filter = "APK (*.apk)|*.apk|All files (*.*)|*.*" };
            if (dlg.ShowDialog() == true)
            {
                txt_pc.Text = dlg.FileName;
                // The name takes the file name with its extension; for example, C:\apps\scan.apk
                // gives scan.apk.
                txt_name.Text = Path.GetFileName(dlg.FileName);
            }
        }

        private void Btn_ok_Click(object sender, RoutedEventArgs e)
        {
            Data.Name = txt_name.Text;
            Data.PCLocation = txt_pc.Text;
            Data.DeviceLocation = txt_device.Text;
            Data.PackageName = txt_package.Text;
            Data.ClassName = txt_class.Text;
            Data.Version = txt_version.Text;
            // FileSize changes only when the PC path names an existing file; otherwise the earlier
            // size stays as it was.
            if (File.Exists(txt_pc.Text))
                Data.FileSize = new FileInfo(txt_pc.Text).Length;
            // Unchecked and indeterminate check boxes both store false.
            Data.Manual = chk_manual.IsChecked == true;
            Data.Installation = chk_install.IsChecked == true;
            Data.Run = chk_run.IsChecked == true;
            Data.AutoRunOnce = chk_run_once.IsChecked == true;
            Data.AutoRunContion = cbo_run_condition.SelectedIndex;
            Data.Permission = chk_permission.IsChecked == true;
            Data.AllPermissions = chk_all_permissions.IsChecked == true;
            Data.DeviceAdmin = chk_device_admin.IsChecked == true;
            Data.InstallUnknown = chk_install_unknown.IsChecked == true;
            Data.DeviceOwner = chk_device_owner.IsChecked == true;
            Data.Accessibility = chk_accessibility.IsChecked == true;
            Data.DNDAccess = chk_dnd_access.IsChecked == true;
            DialogResult = true;
            Close();
        }

        private void Btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
    }
}
