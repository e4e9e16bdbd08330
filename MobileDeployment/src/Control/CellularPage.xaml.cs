/*
 * Hosts an editor for a list of cellular APN entries shown in the ListView wanlist, backed by the
 * shared application data entry that Global returns for key 6. On load the entries are copied into
 * the list and each one's PropertyChanged is hooked; SaveData later writes the list back in
 * display order. Add and edit set NewItem, fill the detail form through AssginItem and fade the
 * form in; Btn_change then validates the form and either appends a new Cellular or updates the
 * selected one. Changes to an entry's Generator flag are forwarded through CountEventPost, and
 * ProductPDF writes every flagged entry into a ToBarcode.
 */
using MaterialDesignThemes.Wpf;
using MobileDeployment.Dialogs;
using MobileDeployment.Helper.Include;
using MobileDeployment.Model;
using MobileDeployment.Properties;
using Serilog;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

using ADCtoBarcode;

using MobileDeployment.Helper.Inner;
using System.ComponentModel;

namespace MobileDeployment.Control
{
    /// <summary>
    /// CellularPage.xaml 的互動邏輯
    /// </summary>
    public partial class CellularPage : UserControl
    {
        /// <summary>
        /// Signature for CountEventPost: add is true when an entry became flagged for barcode
        /// output and false when it was cleared or removed; id identifies the sender, and this page
        /// always passes 4.
        /// </summary>
        public delegate void PostCountHandler(bool add, int id);
        /// <summary>
        /// Raised from Item_PropertyChanged when an entry's Generator changes, and from
        /// Btn_del_Click when a flagged entry is deleted in work mode 1.
        /// </summary>
        public event PostCountHandler CountEventPost;

        /// <summary>
        /// Set by the add and edit handlers before the detail form opens; Btn_change_Click reads it
        /// to decide between creating a new entry and overwriting the selected one.
        /// </summary>
        private bool NewItem;
        private Global MDSHelper = Global.getInstance();

        /// <summary>
        /// Every entry this page has hooked Item_PropertyChanged onto, so UserControl_Unloaded can
        /// detach them all.
        /// </summary>
        private readonly List<INotifyPropertyChanged> _propertyChangedSubscriptions = new List<INotifyPropertyChanged>();

        public CellularPage()
        {
            InitializeComponent();
        }

        private void AssginItem(Cellular item)
        {
            // For a new entry the text fields are blanked, but the protocol combos and APN
            // checkboxes below are still set from the passed item.
            if (NewItem)
            {
                txt_entry.Text = txt_user.Text = password_user.Password = txt_accesspoint.Text = string.Empty;
            }
            else
            {
                txt_entry.Text = item.EntryName;
                txt_user.Text = item.UserName;
                password_user.Password = item.Password;
                txt_accesspoint.Text = item.AccessPoint;
            }

            // A null or unrecognised protocol falls to the default label and selects index 0
            // (IPV4); this mapping is the inverse of GetProtocolString.
            switch (item.Protocol)
            {
                default:
                case "IPV4":
                    cbo_protocol.SelectedIndex = 0;
                    break;

                case "IPV6":
                    cbo_protocol.SelectedIndex = 1;
                    break;

                case "IPV4V6":
                    cbo_protocol.SelectedIndex = 2;
                    break;
            }

            switch (item.RoamingProtocol)
            {
                default:
                case "IPV4":
                    cbo_roaming.SelectedIndex = 0;
                    break;

                case "IPV6":
                    cbo_roaming.SelectedIndex = 1;
                    break;

                case "IPV4V6":
                    cbo_roaming.SelectedIndex = 2;
                    break;
            }

            // Checkboxes are reset first so only the types listed in item.Type stay ticked.
            ClearApnOption();
            if (!string.IsNullOrEmpty(item.Type))
            {
                // Tokens must match exactly and are case-sensitive with no trimming, so "default,
                // mms" ticks default but ignores " mms"; unknown tokens are skipped by the default
                // branch.
                string[] types = item.Type.Split(',');
                for (int i = 0; i < types.Length; i++)
                {
                    System.Console.WriteLine("Index {0}: <{1}>", i, types[i]);
                    switch (types[i])
                    {
                        default: continue;

                        case "default":
                            chk_default.IsChecked = true;
                            continue;

                        case "mms":
                            chk_mms.IsChecked = true;
                            continue;

                        case "supl":
                            chk_supl.IsChecked = true;
                            continue;

                        case "dun":
                            chk_dun.IsChecked = true;
                            continue;

                        case "hipri":
                            chk_hipri.IsChecked = true;
                            continue;

                        case "fota":
                            chk_fota.IsChecked = true;
                            continue;

                        case "ims":
                            chk_ims.IsChecked = true;
                            continue;

                        case "cbs":
                            chk_cbs.IsChecked = true;
                            continue;

                        case "ia":
                            chk_ia.IsChecked = true;
                            continue;

                        case "emergency":
                            chk_emergency.IsChecked = true;
                            continue;

                        case "mcx":
                            chk_mcx.IsChecked = true;
                            continue;

                        case "xcap":
                            chk_xcap.IsChecked = true;
                            continue;

                        case "vsim":
                            chk_vsim.IsChecked = true;
                            continue;

                        case "bip":
                            chk_bip.IsChecked = true;
                            continue;

                        case "enterprise":
                            chk_enterprise.IsChecked = true;
                            continue;
                    }
                }
                // The scroll reset happens only when Type is non-empty.
                scr_apn.ScrollToTop();
            }
        }

        private void ClearApnOption()
        {
            chk_default.IsChecked = chk_mms.IsChecked = chk_supl.IsChecked = chk_dun.IsChecked = chk_hipri.IsChecked =
            chk_fota.IsChecked = chk_ims.IsChecked = chk_cbs.IsChecked = chk_ia.IsChecked = chk_emergency.IsChecked =
            chk_mcx.IsChecked = chk_xcap.IsChecked = chk_vsim.IsChecked = chk_bip.IsChecked = chk_enterprise.IsChecked = false;
        }

        private void Btn_add_Click(object sender, RoutedEventArgs e)
        {
            // A fresh Cellular supplies the protocol values for the form, so its unset protocols
            // resolve to IPV4 in AssginItem.
            NewItem = true;
            AssginItem(new Cellular());
            ShowDetail();
        }

        private void Btn_edit_Click(object sender, RoutedEventArgs e)
        {
            // The edit, delete, up and down buttons are enabled only while something is selected
            // (see Wanlist_SelectionChanged), and this check also covers the double-click route.
            if (wanlist.SelectedIndex != -1)
            {
                NewItem = false;
                var source = wanlist.SelectedItem as Cellular;
                // If the selection is not a Cellular the form keeps whatever values it last held,
                // yet the detail panel still opens.
                if (source != null)
                {
                    AssginItem(source);
                }
                ShowDetail();
            }
        }

        private async void Btn_del_Click(object sender, RoutedEventArgs e)
        {
            if (wanlist.SelectedIndex != -1)
            {
                var result = await DialogHost.Show(new ConfirmDialog(new ADCDialogModel()
                {
                    Title = (string)Application.Current.FindResource("STR_Delete"),
                    Message = (string)Application.Current.FindResource("STR_DeleteSummary")
                }), "ConfigureDialogHost");

                // DialogHost.Show returns an object, so Equals guards against a null or non-bool
                // result; only an explicit true deletes.
                if (Equals(true, result))
                {
                    var currentindex = wanlist.SelectedIndex;

                    var source = wanlist.SelectedItem as Cellular;
                    // In work mode 1 a flagged entry being removed is reported as a decrement, and
                    // its handler is detached so later changes to the removed object are no longer
                    // forwarded.
                    if (Settings.Default.WorkMode == 1 && source.Generator)
                    {
                        CountEventPost?.Invoke(false, 4);
                        source.PropertyChanged -= Item_PropertyChanged;
                    }

                    wanlist.Items.Remove(source);
                    var count = wanlist.Items.Count;
                    // Keeps a selection after deletion: the same index if it still exists, else
                    // the new last row. Example: with three rows, deleting index 2 leaves count 2,
                    // so 2 > 1 selects index 1.
                    if (count != 0)
                    {
                        if (currentindex <= count - 1)
                        {
                            wanlist.SelectedIndex = currentindex;
                        }
                        else if (currentindex > count - 1)
                        {
                            wanlist.SelectedIndex = count - 1;
                        }
                        else
                        {
                            wanlist.SelectedIndex = 0;
                        }
                    }
                }
            }
        }

        private void Wanlist_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ListView list)
            {
                if (list.SelectedIndex != -1)
                {
                    btn_edit.IsEnabled = btn_del.IsEnabled = btn_up.IsEnabled = btn_down.IsEnabled = true;
                }
                else
                {
                    btn_edit.IsEnabled = btn_del.IsEnabled = btn_up.IsEnabled = btn_down.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Only empties the visible list; the shared data is untouched until SaveData runs.
        /// </summary>
        public void ResetData(string source = "ResetControlModule")
        {
            Log.Information("<Cellular> ResetData = " + source);
            wanlist.Items.Clear();
        }

        /// <summary>
        /// Returns true even when the shared entry is not a CellularList, so false means only that
        /// an exception was caught and logged.
        /// </summary>
        public bool SaveData()
        {
            try
            {
                if (MDSHelper.GetApplicationData(6) is CellularList ApplicationData)
                {
                    var count = wanlist.Items.Count;
                    // The shared list is cleared and refilled so its order matches the on-screen
                    // order, including any up/down moves.
                    ApplicationData.Clear();
                    for (int i = 0; i < count; i++)
                    {
                        ApplicationData.Add(wanlist.Items[i] as Cellular);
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

        private void Btn_up_Click(object sender, RoutedEventArgs e)
        {
            var index = wanlist.SelectedIndex;
            // Swaps the selected row with the one above by removing and reinserting it, then
            // reselects it at its new index.
            if (index > 0)
            {
                var source = wanlist.Items[index];
                wanlist.Items.RemoveAt(index);
                wanlist.Items.Insert(index - 1, source);
                wanlist.SelectedIndex = index - 1;
                wanlist.Items.Refresh();
            }
        }

        private void Btn_down_Click(object sender, RoutedEventArgs e)
        {
            var index = wanlist.SelectedIndex;
            // Same move as Btn_up_Click in the other direction; the last row cannot move down
            // because index + 1 would equal the count.
            if (index + 1 < wanlist.Items.Count)
            {
                var source = wanlist.Items[index];
                wanlist.Items.RemoveAt(index);
                wanlist.Items.Insert(index + 1, source);
                wanlist.SelectedIndex = index + 1;
                wanlist.Items.Refresh();
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (MDSHelper.GetApplicationData(6) is CellularList mgr)
                {
                    // The list is rebuilt from the shared data each time the control loads, so
                    // unsaved edits from an earlier visit are replaced.
                    wanlist.Items.Clear();
                    foreach (var item in mgr)
                    {
                        // Handlers are attached before ClearBarcodeState runs, so any Generator
                        // change notification raised by that reset is already forwarded through
                        // CountEventPost.
                        item.PropertyChanged += Item_PropertyChanged;
                        _propertyChangedSubscriptions.Add(item);
                        wanlist.Items.Add(item);
                    }

                    if (Settings.Default.WorkMode == 1)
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

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Detaching here stops the shared Cellular objects from keeping this control alive and
            // from invoking CountEventPost after it leaves the view.
            foreach (var item in _propertyChangedSubscriptions)
            {
                item.PropertyChanged -= Item_PropertyChanged;
            }
            _propertyChangedSubscriptions.Clear();
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only the Generator property matters; its new value becomes the add flag, so true
            // counts up and false counts down.
            if (e.PropertyName == "Generator")
            {
                if (sender is Cellular cellular)
                {
                    CountEventPost?.Invoke(cellular.Generator, 4);
                }
            }
        }

        private string GetApnTypeString()
        {
            // Builds a comma-separated list in the fixed checkbox order, not the order of the
            // loaded Type string. Example: default and ims ticked gives "default,ims," which
            // TrimEnd turns into "default,ims"; nothing ticked gives an empty string.
            string result = string.Empty;
            if (chk_default.IsChecked == true)
            {
                result += "default,";
            }
            if (chk_mms.IsChecked == true)
            {
                result += "mms,";
            }
            if (chk_supl.IsChecked == true)
            {
                result += "supl,";
            }
            if (chk_dun.IsChecked == true)
            {
                result += "dun,";
            }
            if (chk_hipri.IsChecked == true)
            {
                result += "hipri,";
            }
            if (chk_fota.IsChecked == true)
            {
                result += "fota,";
            }
            if (chk_ims.IsChecked == true)
            {
                result += "ims,";
            }
            if (chk_cbs.IsChecked == true)
            {
                result += "cbs,";
            }
            if (chk_ia.IsChecked == true)
            {
                result += "ia,";
            }
            if (chk_emergency.IsChecked == true)
            {
                result += "emergency,";
            }
            if (chk_mcx.IsChecked == true)
            {
                result += "mcx,";
            }
            if (chk_xcap.IsChecked == true)
            {
                result += "xcap,";
            }
            if (chk_vsim.IsChecked == true)
            {
                result += "vsim,";
            }
            if (chk_bip.IsChecked == true)
            {
                result += "bip,";
            }
            if (chk_enterprise.IsChecked == true)
            {
                result += "enterprise";
            }
            return result.TrimEnd(',');
        }

        private void Btn_change_Click(object sender, RoutedEventArgs e)
        {
            // An empty entry name switches the box to the highlighted style, focuses it and keeps
            // the form open.
            if (string.IsNullOrEmpty(txt_entry.Text))
            {
                txt_entry.Style = FindResource("ADCTextStyle2") as Style;
                txt_entry.Focus();
                return;
            }

            var typeString = GetApnTypeString();
            // At least one APN type must be ticked; otherwise an error dialog is shown in the same
            // host and the form stays open.
            if (string.IsNullOrEmpty(typeString))
            {
                DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_APN_TypeError"), "ConfigureDialogHost");
                return;
            }

            if (NewItem)
            {
                var item = new Cellular()
                {
                    EntryName = txt_entry.Text,
                    UserName = txt_user.Text,
                    Password = password_user.Password,
                    AccessPoint = txt_accesspoint.Text,
                    Protocol = GetProtocolString(cbo_protocol.SelectedIndex),
                    RoamingProtocol = GetProtocolString(cbo_roaming.SelectedIndex),
                    Type = typeString,
                };

                // New entries are hooked and recorded just like loaded ones so their Generator
                // changes are reported and later detached.
                item.PropertyChanged += Item_PropertyChanged;
                _propertyChangedSubscriptions.Add(item);

                wanlist.Items.Add(item);
                // The new row is selected, which also enables the edit, delete and move buttons.
                wanlist.SelectedIndex = wanlist.Items.Count - 1;
            }
            else
            {
                // Edits write straight into the selected object, which is the same instance
                // SaveData copies back into the shared list.
                if (wanlist.SelectedItem is Cellular cellular)
                {
                    cellular.EntryName = txt_entry.Text;
                    cellular.UserName = txt_user.Text;
                    cellular.Password = password_user.Password;
                    cellular.AccessPoint = txt_accesspoint.Text;
                    cellular.Protocol = GetProtocolString(cbo_protocol.SelectedIndex);
                    cellular.RoamingProtocol = GetProtocolString(cbo_roaming.SelectedIndex);
                    cellular.Type = typeString;
                }
            }
            HideDetail();
        }

        private string GetProtocolString(int select)
        {
            // Any index outside 0 to 2, such as -1 when nothing is selected, maps to "IPV4".
            switch (select)
            {
                default:
                case 0:
                    return "IPV4";

                case 1:
                    return "IPV6";

                case 2:
                    return "IPV4V6";
            }
        }

        private void Btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            HideDetail();
        }

        /// <summary>
        /// Attached only to the fade-out in HideDetail; the panel is collapsed once it is fully
        /// transparent and the list is shown and focused again.
        /// </summary>
        private void ShowAnimation_Completed(object sender, EventArgs e)
        {
            panel_setting.Visibility = Visibility.Collapsed;
            panel_farther.Visibility = Visibility.Visible;
            wanlist.Visibility = Visibility.Visible;
            wanlist.Focus();
        }

        private void ShowDetail()
        {
            // The main panel is disabled while the form is open so the list cannot be changed
            // underneath it; the opacity then fades from 0 to 1 over 250 ms.
            panel_main.IsEnabled = false;
            panel_setting.Visibility = Visibility.Visible;
            panel_farther.Visibility = Visibility.Collapsed;
            wanlist.Visibility = Visibility.Collapsed;
            DoubleAnimation showAnimation = new DoubleAnimation(0, 1, TimeSpan.FromMilliseconds(250));
            panel_setting.BeginAnimation(OpacityProperty, showAnimation);
        }

        private void HideDetail()
        {
            // The main panel is re-enabled at once, but the form is collapsed and the list
            // restored only when the 250 ms fade-out completes.
            panel_main.IsEnabled = true;
            DoubleAnimation hideAnimation = new DoubleAnimation(1, 0, TimeSpan.FromMilliseconds(250));
            // A new animation object is built on each call, so the Completed handler is attached
            // once per hide.
            hideAnimation.Completed += this.ShowAnimation_Completed;
            panel_setting.BeginAnimation(OpacityProperty, hideAnimation);
        }

        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender is TextBox textbox)
            {
                // An empty box gets the highlighted style and a non-empty one the normal style;
                // any edit enables the save button.
                if (textbox.Text.Length == 0)
                {
                    textbox.Style = FindResource("ADCTextStyle2") as Style;
                }
                else
                {
                    textbox.Style = FindResource("ADCTextStyle1") as Style;
                }
                btn_change.IsEnabled = true;
            }
        }

        private void Password_PasswordChanged(object sender, RoutedEventArgs e)
        {
            if (sender is PasswordBox textbox)
            {
                // Mirrors Txt_TextChanged for the password box, using the password styles.
                if (textbox.Password.Length == 0)
                {
                    textbox.Style = FindResource("ADCPasswordStyle2") as Style;
                }
                else
                {
                    textbox.Style = FindResource("ADCPasswordStyle1") as Style;
                }
                btn_change.IsEnabled = true;
            }
        }

        public void RestoreDisplay()
        {
            // Closes the detail form only if it is currently open, so calling this on a closed
            // form does nothing.
            if (panel_setting.Visibility == Visibility.Visible)
            {
                HideDetail();
            }
        }

        public void SetBarcodeMode(bool flag)
        {
            // Width 50 shows the barcode selection column and 0 hides it.
            if (flag)
            {
                colOne.Width = 50;
            }
            else
            {
                colOne.Width = 0;
            }
        }

        public int GetCheckedCount()
        {
            var result = 0;
            // Counts the entries whose Generator flag is set.
            foreach (var item in wanlist.Items)
            {
                if ((item as Cellular).Generator)
                {
                    result++;
                }
            }
            return result;
        }

        public void ClearBarcodeState()
        {
            // Clears every entry's Generator flag.
            foreach (var item in wanlist.Items)
            {
                (item as Cellular).Generator = false;
            }
        }

        public int ProductPDF(ref ToBarcode EvvetiaB)
        {
            var count = 0;
            var ListCount = 0;
            try
            {
                // Each field's ID is its base ID plus the entry's position in the whole list,
                // unflagged rows included. Example: with row 0 unflagged and row 1 flagged, row
                // 1's name goes under CellularEntryName + 1 and its APN under CellularApn + 1, and
                // count ends at 1.
                var ProductID = (long)Product.ID.CellularEntryName;
                foreach (Cellular item in wanlist.Items)
                {
                    if (item.Generator)
                    {
                        EvvetiaB.AddItem((long)((Product.ID)ProductID + ListCount), item.EntryName);

                        // Null fields are skipped, so a flagged entry may contribute fewer IDs
                        // than others.
                        if (item.AccessPoint != null)
                            EvvetiaB.AddItem((long)Product.ID.CellularApn + ListCount, item.AccessPoint);

                        if (item.UserName != null)
                            EvvetiaB.AddItem((long)Product.ID.CellularUserName + ListCount, item.UserName);

                        if (item.Password != null)
                            EvvetiaB.AddItem((long)Product.ID.CellularPassword + ListCount, item.Password);

                        if (item.Protocol != null)
                            EvvetiaB.AddItem((long)Product.ID.CellularProtocol + ListCount, item.Protocol);

                        if (item.RoamingProtocol != null)
                            EvvetiaB.AddItem((long)Product.ID.CellularRoamingProtocol + ListCount, item.RoamingProtocol);

                        if (item.Type != null)
                            EvvetiaB.AddItem((long)Product.ID.CellularType + ListCount, item.Type);

                        count++;
                    }
                    ListCount++;
                }

                // The total is added only when at least one entry was written.
                if (count > 0)
                    EvvetiaB.AddItem((long)Product.ID.CellularCount, count);
            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex);
            }

            // If an exception stops the loop, items already added stay in EvvetiaB and the
            // returned count covers only the entries written before it.
            if (count != 0)
            {
                Log.Information($"Cellular <barcode = {count}>");
            }

            return count;
        }

        private void Wanlist_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-clicking a row opens it for editing through the edit button's handler.
            Btn_edit_Click(this, new RoutedEventArgs());
        }
    }
}
