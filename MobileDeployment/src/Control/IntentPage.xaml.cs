/*
 * Keeps a list of at most ten intent profiles. The list is filled from shared application data
 * slot 27 on Loaded, and SaveData writes the rows back into that slot in their display order. In
 * between, rows can be added, edited in a modal window, deleted after confirmation and moved up or
 * down. Each row's PropertyChanged is watched so that a change to its Generator flag reaches the
 * host through CountEventPost with id 11. Those subscriptions are tracked so Unloaded can detach
 * them. ProductPDF feeds every row whose Generator flag is set into a ToBarcode builder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using MaterialDesignThemes.Wpf;
using MobileDeployment.Dialogs;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Model;

namespace MobileDeployment.Control
{
    public partial class IntentPage : UserControl
    {
        /// <summary>
        /// The first argument is the row's new Generator value when the flag changes, and false
        /// when a row with the flag set is deleted in work mode 1; this page always passes 11 as
        /// the id.
        /// </summary>
        public delegate void PostCountHandler(bool add, int id);
        public event PostCountHandler CountEventPost;
        /// <summary>
        /// Shared Global instance that supplies the stored application data and the folder location
        /// used by FindBroadcastIntent.
        /// </summary>
        private Global MDSHelper = Global.getInstance();
        /// <summary>
        /// Name of the DialogHost that every dialog on this page opens in; the host can replace it
        /// through Identifier.
        /// </summary>
        private string HostIdentifier = "ConfigureDialogHost";
        /// <summary>
        /// Gives callers a copy made by Clone rather than the row object itself, or null when
        /// nothing is selected.
        /// </summary>
        public IntentDefinition Select => (IntentDefinition)(IntentList.SelectedItem as IntentDefinition)?.Clone();
        public string Identifier { set => HostIdentifier = value; }
        /// <summary>
        /// Every object that got Item_PropertyChanged attached, so Unloaded can detach all of them
        /// in one pass.
        /// </summary>
        private readonly List<INotifyPropertyChanged> _propertyChangedSubscriptions = new List<INotifyPropertyChanged>();
        public IntentPage()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Nothing is loaded when slot 27 is missing or is not an IntentList; the rows are
                // the stored objects themselves, added by reference.
                IntentList items = MDSHelper.GetApplicationData(27) as IntentList;
                if (items != null)
                {
                    foreach (IntentDefinition record in items)
                    {
                        IntentList.Items.Add(record);
                        record.PropertyChanged += Item_PropertyChanged;
                        _propertyChangedSubscriptions.Add(record);
                    }
                    // In work mode 1 every Generator flag starts cleared, so no row begins
                    // checked.
                    if (MobileDeployment.Properties.Settings.Default.WorkMode == 1)
                    {
                        ClearBarcodeState();
                    }
                }
            }
            catch (Exception ex)
            {
                // A load failure is only logged; rows added before the exception stay in the list.
                LoggerManager.Print(ex);
            }
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            foreach (var sub in _propertyChangedSubscriptions)
            {
                sub.PropertyChanged -= Item_PropertyChanged;
            }
            _propertyChangedSubscriptions.Clear();
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only Generator changes are forwarded, and only when the sender is an
            // IntentDefinition and the host has subscribed.
            if (e.PropertyName == "Generator")
            {
                IntentDefinition target = sender as IntentDefinition;
                if (target != null && CountEventPost != null)
                {
                    CountEventPost(target.Generator, 11);
                }
            }
        }

        private async void Btn_add_Click(object sender, RoutedEventArgs e)
        {
            // Adding is refused once ten rows exist; the check runs before any dialog is shown.
            if (IntentList.Items.Count >= 10)
            {
                DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_IntentLimit"), HostIdentifier);
                return;
            }

            ADCDialogModel model = new ADCDialogModel()
            {
                Title = (string)Application.Current.FindResource("STR_NewProfile"),
                Message = (string)Application.Current.FindResource("STR_CopySummary")
            };

            // DialogHost.Show returns the dialog's result object; only a boxed true continues, and
            // cancelling does nothing.
            if (await DialogHost.Show(new TextInputDialog(model), HostIdentifier) is bool result && result)
            {
                // Decides whether the editor opens for the new row after it is added.
                bool bAction = false;
                string pname = model.Text;
                // A name typed as "*#*#Scan" is treated as the lookup name "Scan": the duplicate
                // check and the Intent.bin lookup both use the text after the four prefix
                // characters.
                if (pname.StartsWith("*#*#", StringComparison.OrdinalIgnoreCase))
                {
                    string contact = pname.Substring(4, pname.Length - 4);
                    if (CheckNameDuplicate(contact))
                    {
                        DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_READER_DuplicateProfile"), HostIdentifier);
                        return;
                    }

                    // When Intent.bin holds a profile with that exact name, that profile is added
                    // as it is and no editor opens. Otherwise a new empty profile named with the
                    // full entered text is added and opened for editing.
                    IntentDefinition item = FindBroadcastIntent(contact);
                    if (item == null)
                    {
                        item = new IntentDefinition();
                        item.ProfileName = model.Text;
                        bAction = true;
                    }
                    IntentList.Items.Add(item);
                    item.PropertyChanged += Item_PropertyChanged;
                    _propertyChangedSubscriptions.Add(item);
                }
                else
                {
                    if (CheckNameDuplicate(model.Text))
                    {
                        DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_READER_DuplicateProfile"), HostIdentifier);
                        return;
                    }

                    IntentDefinition item = new IntentDefinition();
                    item.ProfileName = model.Text;
                    IntentList.Items.Add(item);
                    item.PropertyChanged += Item_PropertyChanged;
                    _propertyChangedSubscriptions.Add(item);
                    bAction = true;
                }
                // Selecting the new last row is what lets Btn_edit_Click find and edit it.
                IntentList.SelectedIndex = IntentList.Items.Count - 1;
                if (bAction)
                {
                    Btn_edit_Click(sender, new RoutedEventArgs());
                }
            }
        }

        private IntentDefinition FindBroadcastIntent(string profileName)
        {
            // Reads Intent.bin in folder id 1001 as a JSON list; when the result is null or not a
            // List<IntentDefinition>, null is returned and the caller creates a new profile.
            string jsonPath = System.IO.Path.Combine(MDSHelper.GetFolderLocation(1001, false), "Intent.bin");
            System.Collections.Generic.List<IntentDefinition> data = Helper.File.JSONSerializerHelper.OnlyDeserialize(typeof(List<IntentDefinition>), jsonPath) as System.Collections.Generic.List<IntentDefinition>;
            if (data == null)
            {
                return null;
            }

            foreach (var profile in data)
            {
                // Case-sensitive match; the first profile with that name wins.
                if (profile.ProfileName.Equals(profileName))
                {
                    return profile;
                }
            }
            return null;
        }

        private void Btn_edit_Click(object sender, RoutedEventArgs e)
        {
            // Without a selection the click does nothing.
            if (IntentList.SelectedIndex != -1)
            {
                IntentDefinition item = (IntentDefinition)IntentList.SelectedItem;
                if (item != null)
                {
                    UI.Intent.IntentDetailEditWindow dialog = new UI.Intent.IntentDetailEditWindow();
                    dialog.Record = item;
                    // ShowDialog blocks until the window closes; only a true result replaces the
                    // row, so cancelling leaves it untouched.
                    bool? result = dialog.ShowDialog();
                    if (result == true)
                    {
                        // Record builds a new object on every read, so it is read once; the row is
                        // swapped for it and it gets the Generator handler.
                        IntentDefinition record = dialog.Record;
                        int index = IntentList.SelectedIndex;
                        IntentList.Items.RemoveAt(index);
                        IntentList.Items.Insert(index, record);
                        record.PropertyChanged += Item_PropertyChanged;
                        _propertyChangedSubscriptions.Add(record);
                    }
                }
            }
        }

        private async void Btn_del_Click(object sender, RoutedEventArgs e)
        {
            if (IntentList.SelectedIndex != -1)
            {
                bool? result = await DialogHost.Show(new ConfirmDialog(new ADCDialogModel()
                {
                    Title = (string)Application.Current.FindResource("STR_Delete"),
                    Message = (string)Application.Current.FindResource("STR_DeleteSummary")
                }), HostIdentifier) as bool?;
                if (result == true)
                {
                    int pos = IntentList.SelectedIndex;
                    IntentDefinition oldtem = (IntentDefinition)IntentList.SelectedItem;
                    // Removing a row raises no Generator change, so in work mode 1 a deleted row
                    // with the flag set is reported here as false, 11 so the host's count can
                    // drop.
                    if (MobileDeployment.Properties.Settings.Default.WorkMode == 1 && oldtem.Generator && CountEventPost != null)
                    {
                        CountEventPost(false, 11);
                    }
                    IntentList.Items.Remove(oldtem);
                    int count = IntentList.Items.Count;
                    // Reselects a neighbour. Deleting index 2 of 3 rows leaves a count of 2; since
                    // 2 > 1, index 1 is selected. Deleting index 0 selects index 0, the row that
                    // moved up. An emptied list keeps no selection.
                    if (count != 0)
                    {
                        if (pos <= count - 1)
                        {
                            IntentList.SelectedIndex = pos;
                        }
                        else if (pos > count - 1)
                        {
                            IntentList.SelectedIndex = count - 1;
                        }
                        else
                        {
                            IntentList.SelectedIndex = 0;
                        }
                    }
                }
            }
        }

        private void Btn_up_Click(object sender, RoutedEventArgs e)
        {
            // The top row cannot move up; Refresh redraws the list after the remove-and-insert.
            int pos = IntentList.SelectedIndex;
            if (pos > 0)
            {
                Object item = IntentList.Items[pos];
                IntentList.Items.RemoveAt(pos);
                IntentList.Items.Insert(pos - 1, item);
                IntentList.SelectedIndex = pos - 1;
                IntentList.Items.Refresh();
            }
        }

        private void Btn_down_Click(object sender, RoutedEventArgs e)
        {
            int pos = IntentList.SelectedIndex;
            // The last row cannot move down, because pos + 1 would equal the count.
            if (pos + 1 < IntentList.Items.Count)
            {
                Object item = IntentList.Items[pos];
                IntentList.Items.RemoveAt(pos);
                IntentList.Items.Insert(pos + 1, item);
                IntentList.SelectedIndex = pos + 1;
                IntentList.Items.Refresh();
            }
        }

        /// <summary>
        /// Exact, case-sensitive comparison of ProfileName against the current rows, stopping at
        /// the first match.
        /// </summary>
        private bool CheckNameDuplicate(string name)
        {
            bool result = false;
            foreach (object data in IntentList.Items)
            {
                if (((IntentDefinition)data).ProfileName.Equals(name))
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        private void IntentList_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // A double-click runs the same edit path as the Edit button, on the selected row.
            Btn_edit_Click(this, new RoutedEventArgs());
        }

        private void IntentList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ListView chk)
            {
                // Edit, Delete, Up and Down are enabled only while a row is selected, which keeps
                // their handlers from running with index -1.
                if (chk.SelectedIndex != -1)
                {
                    btn_edit.IsEnabled = btn_del.IsEnabled = btn_up.IsEnabled = btn_down.IsEnabled = true;
                }
                else
                {
                    btn_edit.IsEnabled = btn_del.IsEnabled = btn_up.IsEnabled = btn_down.IsEnabled = false;
                }
            }
        }

        public void ResetData(string source = "ResetControlModule")
        {
            Serilog.Log.Information("<IntentPage> ResetData = " + source);
            // Clears only the displayed rows; slot 27 keeps its contents until SaveData runs.
            IntentList.Items.Clear();
        }

        public bool SaveData()
        {
            try
            {
                // Replaces the stored list's contents with the rows in display order, so
                // reordering is saved too. The method returns true even when slot 27 is missing
                // and false only after a logged exception.
                IntentList settings = MDSHelper.GetApplicationData(27) as IntentList;
                if (settings != null)
                {
                    int count = IntentList.Items.Count;
                    settings.Clear();
                    for (int i = 0; i < count; i++)
                    {
                        IntentDefinition item = (IntentDefinition)IntentList.Items[i];
                        settings.Add(item);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex);
            }
            return false;
        }

        public void SetBarcodeMode(bool flag)
        {
            if (flag)
            {
                // Width 50 shows the colOne column and width 0 hides it.
                colOne.Width = 50;
            }
            else
            {
                colOne.Width = 0;
            }
        }

        public int GetCheckedCount()
        {
            int result = 0;
            foreach (IntentDefinition item in IntentList.Items)
            {
                // Counts rows whose Generator flag is set, whatever the work mode.
                if (item.Generator) result++;
            }
            return result;
        }

        public void ClearBarcodeState()
        {
            foreach (IntentDefinition item in IntentList.Items)
            {
                // Unchecks every row currently in the list.
                item.Generator = false;
            }
        }

        public int ProductPDF(ref ADCtoBarcode.ToBarcode AdcB)
        {
            // total counts the rows written and is the return value; count is each row's position
            // in the whole list, unchecked rows included.
            int total = 0;
            int count = 0;
            try
            {
                foreach (IntentDefinition data in IntentList.Items)
                {
                    if (data.Generator)
                    {
                        // Each field key is a fixed base plus count. With rows [unchecked,
                        // checked], the checked row uses base + 1 while total ends at 1. Empty
                        // Package, Class and ActionName values are written as "", so every checked
                        // row gets all four text keys.
                        AdcB.AddItem(69524783360L + count, data.ProfileName);
                        if (!string.IsNullOrEmpty(data.Package))
                        {
                            AdcB.AddItem(69524783616L + count, data.Package);
                        }
                        else
                        {
                            AdcB.AddItem(69524783616L + count, "");
                        }
                        if (!string.IsNullOrEmpty(data.Class))
                        {
                            AdcB.AddItem(69524783872L + count, data.Class);
                        }
                        else
                        {
                            AdcB.AddItem(69524783872L + count, "");
                        }
                        if (!string.IsNullOrEmpty(data.ActionName))
                        {
                            AdcB.AddItem(69524784128L + count, data.ActionName);
                        }
                        else
                        {
                            AdcB.AddItem(69524784128L + count, "");
                        }
                        // The number of extras is always written, 0 when there are none. Each
                        // extra then writes its type, name and value under the same three keys for
                        // this row.
                        if (data.ActionList.Count == 0)
                        {
                            AdcB.AddItem(69525831680L + count, 0);
                        }
                        else
                        {
                            AdcB.AddItem(69525831680L + count, data.ActionList.Count);
                            foreach (ExtraDefinition extra in data.ActionList)
                            {
                                AdcB.AddItem(69525831936L + count, extra.ExtraType);
                                AdcB.AddItem(69525832192L + count, extra.ExtraName);
                                AdcB.AddItem(69525832448L + count, extra.ExtraValue);
                            }
                        }
                        total++;
                    }
                    count++;
                }
                // INTENT_NUM is added only when at least one row was written. After an exception
                // the rows written so far still count toward the returned total.
                if (total != 0)
                {
                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.INTENT_NUM, total);
                }
            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex);
            }
            if (total != 0)
            {
                Serilog.Log.Information(string.Format("IntentPage <barcode = {0}>", total));
            }
            return total;
        }
    }
}
