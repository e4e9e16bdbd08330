/*
 * Keeps the Apps module's list of app records in a ListView and lets the user add, edit, delete
 * and reorder them. The records come from the ADCContent held by the Global singleton, and
 * SaveData writes the list and the delay back into that same object. Each record's Generator flag
 * marks it for barcode output. Changes to that flag are forwarded through CountEventPost, and
 * ProductPDF turns the flagged records into keyed items on a ToBarcode builder. Every record that
 * gets Item_PropertyChanged attached is tracked, so UserControl_Unloaded can detach the handlers
 * again.
 */
using MaterialDesignThemes.Wpf;
using Microsoft.Win32;
using MobileDeployment.Common.Inner;
using MobileDeployment.Dialogs;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Model;
using MobileDeployment.Properties;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MobileDeployment.Control
{
    public partial class AppsPage : UserControl
    {
        /// <summary>
        /// Shared Global instance; UserControl_Loaded, SaveData and ProductPDF all read project
        /// data through it, so the list loaded here is the one later saved back.
        /// </summary>
        private Global MDSHelper = Global.getInstance();
        /// <summary>
        /// Listeners get the record's new Generator value as add and the Apps module ID as id, so
        /// they can raise or lower a checked-item count.
        /// </summary>
        public delegate void PostCountHandler(bool add, int id);
        public event PostCountHandler CountEventPost;
        /// <summary>
        /// Each record that has Item_PropertyChanged attached is added here, so Unloaded can detach
        /// every handler before the page goes away.
        /// </summary>
        private readonly List<System.ComponentModel.INotifyPropertyChanged> _propertyChangedSubscriptions = new List<System.ComponentModel.INotifyPropertyChanged>();
        public AppsPage()
        {
            InitializeComponent();
        }
        
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            ADCContent adc = (ADCContent)MDSHelper.GetApplicationData(ADCModuleID.Apps);
            if (adc != null)
            {
                foreach (ADCApp data in adc.AppList)
                {
                    data.PropertyChanged += Item_PropertyChanged;
                    _propertyChangedSubscriptions.Add(data);
                    ApplicationList.Items.Add(data);
                }
                // The combo index stands for steps of 500, so a Delay of 1500 selects index 3 and
                // SaveData writes 3 * 500 back; a Delay of 1200 would load as index 2 and save as
                // 1000.
                this.cbo_delay.SelectedIndex = (adc.Delay / 500);

                if (Settings.Default.WorkMode == (int)ADC2BarcodeMode.Enable)
                {
                    // This runs after the handlers above are attached, so any change notification
                    // the reset raises is passed on through CountEventPost.
                    this.ClearBarcodeState();
                }
            }
        }
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Detach Event.
            foreach (System.ComponentModel.INotifyPropertyChanged item in _propertyChangedSubscriptions)
            {
                item.PropertyChanged -= Item_PropertyChanged;
            }
            _propertyChangedSubscriptions.Clear();
        }

        private void Item_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only Generator changes are forwarded; edits to any other property of a record raise
            // no count event.
            if (e.PropertyName == "Generator")
            {
                var obj = sender as ADCApp;
                CountEventPost?.Invoke(obj.Generator, (int)ADCModuleID.Apps);
            }
        }

        public bool SaveData()
        {
            try
            {
                ADCContent adc = (ADCContent)MDSHelper.GetApplicationData(ADCModuleID.Apps);

                if (adc != null)
                {
                    // The shared list is rebuilt from the ListView in display order, so moves made
                    // with the up and down buttons are kept; the items added are the same record
                    // objects shown in the list.
                    adc.AppList.Clear();
                    foreach (ADCApp item in this.ApplicationList.Items)
                    {
                        adc.AppList.Add(item);
                    }
                    adc.Delay = this.cbo_delay.SelectedIndex * 500;
                }

                // Also returns true when no ADCContent is registered, in which case nothing is
                // written; false only comes from an exception.
                return true;
            }
            catch (Exception ex)
            {
                ex.Print();
                return false;
            }
        }

        public void ResetData(string source = "ResetControlModule")
        {
            Log.Information($"<Apps> ResetData = {source}");
            this.ApplicationList.Items.Clear();
            this.cbo_delay.SelectedIndex = 0;
        }

        private async void Btn_add_Click(object sender, RoutedEventArgs e)
        {
            var appsEditWindow = new AppsEditWindow();
            appsEditWindow.Data = new ADCApp();
            appsEditWindow.Title = Application.Current.FindResource("STR_New") as String;
            if (appsEditWindow.ShowDialog() == true)
            {
                bool find = false;
                ADCApp new_app = appsEditWindow.Data;
                // A record with an empty package name skips the duplicate search and is always
                // appended as a new entry.
                if (!string.IsNullOrEmpty(new_app.PackageName))
                {
                    foreach (ADCApp record in ApplicationList.Items)
                    {
                        // Only the first record that matches is considered, because both the
                        // overwrite and the decline path break out of the loop.
                        if (ConditionCheck(record, new_app))
                        {
                            find = true;
                            var result = await DialogHost.Show(new ConfirmDialog(new ADCDialogModel()
                            {
                                Title = Application.Current.FindResource("STR_New") as String,
                                Message = Application.Current.FindResource("MSG_ConfirmOverwritePackageName") as String
                            }), "ConfigureDialogHost");

                            // Declining the overwrite leaves find set to true, so the new record
                            // is dropped and not appended.
                            if ((bool)result == false) break;
                            // Copies the fields onto the existing record, so that record keeps its
                            // list position, its check state and its event subscription.
                            record.Installation = new_app.Installation;
                            record.Run = new_app.Run;
                            record.Permission = new_app.Permission;
                            record.Name = new_app.Name;
                            record.PCLocation = new_app.PCLocation;
                            record.DeviceLocation = new_app.DeviceLocation;
                            record.FileSize = new_app.FileSize;
                            record.PackageName = new_app.PackageName;
                            record.AllPermissions = new_app.AllPermissions;
                            record.DeviceAdmin = new_app.DeviceAdmin;
                            record.InstallUnknown = new_app.InstallUnknown;
                            record.Accessibility = new_app.Accessibility;
                            record.DNDAccess = new_app.DNDAccess;
                            record.Manual = new_app.Manual;
                            record.ClassName = new_app.ClassName;
                            record.Version = new_app.Version;
                            record.AutoRunOnce = new_app.AutoRunOnce;
                            record.AutoRunContion = new_app.AutoRunContion;
                            record.DeviceOwner = new_app.DeviceOwner;
                            break;
                        }
                    }
                }
                // Reached with find false only when no existing record matched, and then the
                // record is subscribed, tracked and appended.
                if (!find)
                {
                    new_app.PropertyChanged += Item_PropertyChanged;
                    _propertyChangedSubscriptions.Add(new_app);
                    ApplicationList.Items.Add(new_app);
                    // Selects the newly appended record, which also enables the edit and move
                    // buttons through ApplicationList_SelectionChanged.
                    ApplicationList.SelectedIndex = ApplicationList.Items.Count - 1;
                }
            }
        }
        /// <summary>
        /// When the new record installs or sets permissions, a matching package name alone counts
        /// as a duplicate. Otherwise both package name and class name must match, so two launch
        /// entries for one package with different class names can coexist. string.Compare treats
        /// two null values as equal.
        /// </summary>
        private bool ConditionCheck(ADCApp exist, ADCApp subject)
        {
            if (subject.Installation || subject.Permission)
            {
                if (string.Compare(exist.PackageName, subject.PackageName) == 0)
                    return true;
                else
                    return false;
            }
            else
            {
                bool retP = false, retC = false;
                if (string.Compare(exist.PackageName, subject.PackageName) == 0) retP = true;
                if (string.Compare(exist.ClassName, subject.ClassName) == 0) retC = true;
                if (retP && retC)
                    return true;
                else
                    return false;
            }
        }
        private void Btn_edit_Click(object sender, RoutedEventArgs e)
        {
            var data = (ADCApp)ApplicationList.SelectedItem;
            if (data != null)
            {
                var appsEditWindow = new AppsEditWindow();
                appsEditWindow.Data = data;
                appsEditWindow.Title = Application.Current.FindResource("STR_Edit") as String;
                if (appsEditWindow.ShowDialog() == true)
                {
                    var update_data = appsEditWindow.Data;
                    // The index is read before Remove, since removing the selected item clears the
                    // selection and SelectedIndex would no longer point at it.
                    int index = ApplicationList.SelectedIndex;
                    ApplicationList.Items.Remove(data);
                    ApplicationList.Items.Insert(index, update_data);
                }
            }
        }
        private async void Btn_del_Click(object sender, RoutedEventArgs e)
        {
            if (ApplicationList.SelectedIndex != -1)
            {
                var result = await DialogHost.Show(new ConfirmDialog(new ADCDialogModel()
                {
                    Title = Application.Current.FindResource("STR_Delete") as string,
                    Message = Application.Current.FindResource("STR_DeleteSummary") as string
                }), "ConfigureDialogHost");

                if ((bool)result)
                {
                    int oriIndex = ApplicationList.SelectedIndex;
                    ADCApp del_app = (ADCApp)ApplicationList.SelectedItem;

                    // In barcode mode, deleting a checked record posts a decrement, because no
                    // Generator change will ever be raised for it after it leaves the list.
                    if (Settings.Default.WorkMode == (int)ADC2BarcodeMode.Enable && del_app.Generator == true)
                    {
                        CountEventPost?.Invoke(false, (int)ADCModuleID.Apps);
                        del_app.PropertyChanged -= Item_PropertyChanged;
                    }
                    
                    ApplicationList.Items.Remove(del_app);
                    int sum = ApplicationList.Items.Count;
                    // Keeps the selection near the deleted row: removing index 2 from three rows
                    // leaves two, so oriIndex 2 is past the end and the selection moves to the
                    // last row, index 1.
                    if (sum != 0)
                    {
                        if (oriIndex <= (sum - 1))
                            ApplicationList.SelectedIndex = oriIndex;
                        else if (oriIndex > (sum - 1))
                            ApplicationList.SelectedIndex = sum - 1;
                        else
                            ApplicationList.SelectedIndex = 0;
                    }
                }
            }
        }
        private void Btn_up_Click(object sender, RoutedEventArgs e)
        {
            int index = ApplicationList.SelectedIndex;

            // Index 0 cannot move up, and -1 means nothing is selected.
            if (index > 0)
            {
                var item = ApplicationList.Items[index];
                ApplicationList.Items.RemoveAt(index);
                ApplicationList.Items.Insert(index - 1, item);

                ApplicationList.SelectedIndex = index - 1;
                ApplicationList.Items.Refresh();
            }
        }
        
        private void Btn_down_Click(object sender, RoutedEventArgs e)
        {
            int index = ApplicationList.SelectedIndex;

            // The bottom row cannot move down, because index + 1 would equal Count.
            if ((index + 1) < ApplicationList.Items.Count)
            {
                var item = ApplicationList.Items[index];
                ApplicationList.Items.RemoveAt(index);
                ApplicationList.Items.Insert(index + 1, item);

                ApplicationList.SelectedIndex = index + 1;
                ApplicationList.Items.Refresh();
            }
        }
        /// <summary>
        /// Returns the file length in bytes, or -1 when FileInfo throws, for example on a malformed
        /// path or a missing file.
        /// </summary>
        private long GetFileSize(string path)
        {
            try
            {
                System.IO.FileInfo file = new System.IO.FileInfo(path);
                return file.Length;
            }
            catch
            {
                return -1;
            }
        }
        private void ApplicationList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListView _listView;
            if ((_listView = sender as ListView) != null)
            {
                // The move, delete and edit buttons are enabled only while a row is selected, so
                // their handlers normally run with a valid selection.
                if (_listView.SelectedIndex != -1)
                {
                    this.btn_up.IsEnabled = this.btn_down.IsEnabled = this.btn_del.IsEnabled = this.btn_edit.IsEnabled = true;
                }
                else
                {
                    this.btn_up.IsEnabled = this.btn_down.IsEnabled = this.btn_del.IsEnabled = this.btn_edit.IsEnabled = false;
                }
            }
        }
        private void ApplicationList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ListView _listView = sender as ListView;
            if (_listView.SelectedIndex >= 0 && _listView.Items.Count > 0)
            {
                // Reuses the edit handler; Btn_edit_Click ignores its sender and event arguments,
                // so passing null is fine.
                Btn_edit_Click(null, null);
            }
        }

        public void SetBarcodeMode(bool flag)
        {
            // A width of 0 hides the checkbox column outside barcode mode.
            if (flag) this.colOne.Width = 50;
            else this.colOne.Width = 0;
        }
        /// <summary>
        /// Counts the records whose Generator flag is set; items are cast to ADCApp, so the list is
        /// expected to hold only those.
        /// </summary>
        public int GetCheckedCount()
        {
            int checkCount = 0;
            foreach (ADCApp item in this.ApplicationList.Items)
            {
                if (item.Generator) checkCount++;
            }
            return checkCount;
        }
        public void ClearBarcodeState()
        {
            foreach (ADCApp item in this.ApplicationList.Items)
            {
                item.Generator = false;
            }

        }

        /// <summary>
        /// Makes three passes over the list, one each for install, run and permission entries, and
        /// only checked records take part. Each pass restarts index at 0 and raises it only on a
        /// match, so the nth matching record gets base key + n. The return value counts
        /// record-and-pass pairs: one record with both Installation and Run counts as 2.
        /// </summary>
        public int ProductPDF(ref ADCtoBarcode.ToBarcode AdcB)
        {
            int index = 0, countbarcode = 0;
            try
            {
                foreach (ADCApp item in ApplicationList.Items)
                {
                    if (item.Generator == true && item.Installation == true)
                    {
                        // For example, the second checked record with Installation set gets the
                        // keys 0x200000101, 0x200000201 and 0x200000301.
                        AdcB.AddItem(0x200000100L + index, item.Name);
                        AdcB.AddItem(0x200000200L + index, item.DeviceLocation);
                        AdcB.AddItem(0x200000300L + index, item.PCLocation);
                        countbarcode++;
                        index++;
                    }
                }
                index = 0;
                foreach (ADCApp item in ApplicationList.Items)
                {
                    if (item.Generator == true && item.Run == true)
                    {
                        AdcB.AddItem(0x300000100L + index, 0);
                        AdcB.AddItem(0x300000200L + index, item.Name);
                        AdcB.AddItem(0x300000300L + index, item.PackageName);
                        AdcB.AddItem(0x300000400L + index, "startActivity");
                        AdcB.AddItem(0x300000500L + index, item.AutoRunOnce);
                        // An AutoRunContion of 0 is written as "Now", and any other value as
                        // "Reboot".
                        AdcB.AddItem(0x300000600L + index, (item.AutoRunContion == 0) ? "Now" : "Reboot");
                        countbarcode++;
                        index++;
                    }
                }

                index = 0;
                // The SDK level is read once and decides which optional permission fields are
                // emitted below.
                int sdklevel = MDSHelper.GetProjectInfo(ProjectInfo.SDK_Level);
                foreach (ADCApp item in ApplicationList.Items)
                {
                    if (item.Generator == true && item.Permission == true)
                    {
                        AdcB.AddItem(0x1010000100L + index, item.Name);
                        AdcB.AddItem(0x1010000200L + index, item.PackageName);
                        AdcB.AddItem(0x1010000300L + index, item.AllPermissions);
                        AdcB.AddItem(0x1010000400L + index, item.DeviceAdmin);
                        // InstallUnknown is added only when the SDK level is 7 or higher, so lower
                        // levels get no item at that key.
                        if (sdklevel >= 7) AdcB.AddItem(0x1010000500L + index, item.InstallUnknown);
                        AdcB.AddItem(0x1010000600L + index, item.DeviceOwner);
                        AdcB.AddItem(0x1010000700L + index, item.ClassName);
                        {
                            // Accessibility and DNDAccess are written for SDK level 12 or higher,
                            // or on the Device_RS35 model at any level.
                            if (sdklevel >= 12 || MDSHelper.GetModelID() == DeviceModel.Device_RS35)
                            {
                                AdcB.AddItem(0x1010000800L + index, item.Accessibility);
                                AdcB.AddItem(0x1010000900L + index, item.DNDAccess);
                            }
                        }
                        countbarcode++;
                        index++;
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the items added so far stay in AdcB, and the count returned
                // covers only the passes that finished.
                ex.Print();
            }

            if (countbarcode != 0)
                Log.Information($"AppsPage <barcode = {countbarcode}>");

            return countbarcode;
        }
    }
}
