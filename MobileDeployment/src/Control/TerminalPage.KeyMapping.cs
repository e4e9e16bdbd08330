/*
 * Validates the terminal settings form and runs the key-mapping editor for the terminal page.
 * PreCheck walks the settings fields in a fixed order and returns the first MDSErr it finds. It
 * also brings the offending page and expander into view. The mapping list is filled from cloned
 * draft arrays of each terminal type's key config. Editing a row splits its physical key code into
 * modifier checkboxes, a category and a physical key, then swaps the list for a detail panel.
 * Apply adds 1000 for Shift, 2000 for Ctrl and 4000 for Alt back onto the key, checks reserved
 * keys and duplicates, and returns to the list.
 */
using MobileDeployment.Helper;
using MobileDeployment.Helper.Inner;
using MobileDeployment.UI.TE;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MobileDeployment.Control
{
    /// <summary>
    /// TerminalPage.xaml 的互動邏輯
    /// </summary>
    public partial class TerminalPage : UserControl
    {
        #region Private method
        /// <summary>
        /// Checks run in a fixed order (domain, message alarm, error alarm, control reader, good
        /// feedback, error feedback), so only the first problem is reported and the caller gets
        /// MDSErr.NONE only when every check passes.
        /// </summary>
        public MDSErr PreCheck()
        {
            // An empty domain is marked only by the ADCTextStyle2 style, focus and a switch of
            // te_setting to index 0; unlike the later checks, no dialog is shown.
            if (string.IsNullOrEmpty(this.txt_domain.Text))
            {
                this.txt_domain.Style = (Style) this.FindResource((object) "ADCTextStyle2");
                this.txt_domain.Focus();
                if (te_setting.SelectedIndex != 0)
                    te_setting.SelectedIndex = 0;
                return MDSErr.TE_DOMAIN_NAME_EMPTY;
            }
            // Selection index 10 of a sound combo is the case that needs a path; any other index
            // skips the path check entirely.
            if (this.cbo_msg_sound.SelectedIndex == 10)
            {
                if (string.IsNullOrEmpty(this.txt_msg_path.Text))
                {
                    if (te_setting.SelectedIndex != 1)
                        te_setting.SelectedIndex = 1;
                    if (!exp_message.IsExpanded)
                        exp_message.IsExpanded = true;
                    Dialogs.DialogAgent.ShowErrorMessage(string.Format("{0}{1}{2}",
                       Application.Current.FindResource("STR_MessageAlarm"),
                       Environment.NewLine,
                       Application.Current.FindResource("MSG_InputPathEmpty")), Identifier);
                    return MDSErr.TE_MSG_ALARM_PATH_EMPTY;
                }
            }
            if (this.cbo_err_sound.SelectedIndex == 10)
            {
                if (string.IsNullOrEmpty(this.txt_err_path.Text))
                {
                    if (te_setting.SelectedIndex != 1)
                        te_setting.SelectedIndex = 1;
                    if (!exp_error.IsExpanded)
                        exp_error.IsExpanded = true;
                    Dialogs.DialogAgent.ShowErrorMessage(string.Format("{0}{1}{2}",
                       Application.Current.FindResource("STR_ErrorAlarm"),
                       Environment.NewLine,
                       Application.Current.FindResource("MSG_InputPathEmpty")), Identifier);
                    return MDSErr.TE_ERR_ALARM_PATH_EMPTY;
                }
            }
            // The control-reader path is required only when index 10 is chosen and chk_ctrl_reader
            // is checked; an unchecked or indeterminate box (IsChecked not true) skips the check.
            if (cbo_cmd_sound.SelectedIndex == 10 &&
                (chk_ctrl_reader.IsChecked == true && string.IsNullOrEmpty(this.txt_cmd_path.Text)))
            {
                if (te_setting.SelectedIndex != 1)
                    te_setting.SelectedIndex = 1;
                if (!exp_ctrl_reader.IsExpanded)
                    exp_ctrl_reader.IsExpanded = true;
                Dialogs.DialogAgent.ShowErrorMessage(string.Format("{0}{1}{2}",
                    Application.Current.FindResource("STR_ControlReader"),
                    Environment.NewLine,
                    Application.Current.FindResource("MSG_InputPathEmpty")), Identifier);
                return MDSErr.TE_CMD_PATH_EMPTY;
            }
            // Both feedback path checks depend on the same chk_ctrl_feedback box, and the
            // good-feedback check wins if both paths are empty.
            if (cbo_good_sound.SelectedIndex == 10)
            {
                if (chk_ctrl_feedback.IsChecked == true && string.IsNullOrEmpty(this.txt_good_feedback_path.Text))
                {
                    if (te_setting.SelectedIndex != 1)
                        te_setting.SelectedIndex = 1;
                    if (!exp_ctrl_feedback.IsExpanded)
                        exp_ctrl_feedback.IsExpanded = true;
                    Dialogs.DialogAgent.ShowErrorMessage(string.Format("{0}{1}{2}",
                       Application.Current.FindResource("STR_GoodFeedback"),
                       Environment.NewLine,
                       Application.Current.FindResource("MSG_InputPathEmpty")), Identifier);
                    return MDSErr.TE_GOOD_BEEPER_PATH_EMPTY;
                }
            }
            if (cbo_error_sound.SelectedIndex == 10)
            {
                if (chk_ctrl_feedback.IsChecked == true && string.IsNullOrEmpty(this.txt_err_feedback_path.Text))
                {
                    if (te_setting.SelectedIndex != 1)
                        te_setting.SelectedIndex = 1;
                    if (!exp_ctrl_feedback.IsExpanded)
                        exp_ctrl_feedback.IsExpanded = true;
                    Dialogs.DialogAgent.ShowErrorMessage(string.Format("{0}{1}{2}",
                      Application.Current.FindResource("STR_ErrorFeedback"),
                      Environment.NewLine,
                      Application.Current.FindResource("MSG_InputPathEmpty")), Identifier);
                    return MDSErr.TE_ERR_BEEPER_PATH_EMPTY;
                }
            }
            // Reached only when no earlier branch returned.
            return MDSErr.NONE;
        }

        /// <summary>
        /// Restyles any sender TextBox as the user types: ADCTextStyle2 (the same style PreCheck
        /// puts on an empty domain) while empty, ADCTextStyle1 otherwise, so the marker clears as
        /// soon as text is entered.
        /// </summary>
        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender is TextBox textBox)
            {
                if (textBox.Text.Length == 0)
                    textBox.Style = (Style)this.FindResource("ADCTextStyle2");
                else
                    textBox.Style = (Style)this.FindResource("ADCTextStyle1");
            }
        }

        /// <summary>
        /// Index 0 shows the command row (40 high) and hides the text box; index 1 does the
        /// reverse; any other index leaves both rows as they are. A sender that is not a ComboBox
        /// arrives as null and is ignored.
        /// </summary>
        private void ToggleFeedbackTypeRow(ComboBox combo, RowDefinition cmdRow, RowDefinition textRow,
            UIElement commandBox, UIElement textBox)
        {
            if (combo == null)
                return;
            // The collapsed row is also set to height 0, so the hidden control leaves no gap in
            // the grid.
            switch (combo.SelectedIndex)
            {
                case 0: // built-in sound
                    cmdRow.Height = new GridLength(40);
                    textRow.Height = new GridLength(0);
                    commandBox.Visibility = Visibility.Visible;
                    textBox.Visibility = Visibility.Collapsed;
                    break;

                case 1: // customized message
                    cmdRow.Height = new GridLength(0);
                    textRow.Height = new GridLength(40);
                    commandBox.Visibility = Visibility.Collapsed;
                    textBox.Visibility = Visibility.Visible;
                    break;
            }
        }

        private void Cbo_good_type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ToggleFeedbackTypeRow(sender as ComboBox, item_good_cmd, item_good_text,
                txt_good_command, txt_good_text);
        }

        private void Cbo_error_type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ToggleFeedbackTypeRow(sender as ComboBox, item_err_cmd, item_err_text,
                txt_error_command, txt_error_text);
        }

        /// <summary>
        /// Does the same as a double-click on a row; nothing happens when no Mapping is selected.
        /// </summary>
        private void Btn_edit_Click(object sender, RoutedEventArgs e)
        {
            if (this.MappingList.SelectedItem is Mapping info)
                AssignDisplayInfo(info);
        }

        /// <summary>
        /// Inverse of the encoding in Btn_apply_Click, where Shift adds 1000, Ctrl 2000 and Alt
        /// 4000, so each thousand band from 1001 to 7999 stands for one modifier combination and
        /// the remainder is the bare key.
        /// </summary>
        private static (bool alt, bool ctrl, bool shift, int value) DecodePhysicalKeyCode(int phyKeyCode)
        {
            // Example: 3045 fails the checks above 4000, falls in the 3000–4000 band and decodes
            // to Ctrl+Shift with key value 45.
            if (phyKeyCode > 7000)
                return (true, true, true, phyKeyCode - 7000);
            if (phyKeyCode > 6000 && phyKeyCode < 7000)
                return (true, true, false, phyKeyCode - 6000);
            if (phyKeyCode > 5000 && phyKeyCode < 6000)
                return (true, false, true, phyKeyCode - 5000);
            if (phyKeyCode > 4000 && phyKeyCode < 5000)
                return (true, false, false, phyKeyCode - 4000);
            if (phyKeyCode > 3000 && phyKeyCode < 4000)
                return (false, true, true, phyKeyCode - 3000);
            if (phyKeyCode > 2000 && phyKeyCode < 3000)
                return (false, true, false, phyKeyCode - 2000);
            if (phyKeyCode > 1000 && phyKeyCode < 2000)
                return (false, false, true, phyKeyCode - 1000);
            // Values up to 1000, and exact multiples such as 2000 or 5000, match no band and come
            // back unchanged with no modifiers.
            return (false, false, false, phyKeyCode);
        }

        //全部轉成高有效位
        private void AssignDisplayInfo(Mapping info)
        {
            //比較實體代碼值來設定類別
            var decode = DecodePhysicalKeyCode(info.PhyKeyCode);
            // Loads a row into the detail editor. The modifier checkboxes come from the decoded
            // code. The bare key then picks the category, which can fire
            // Cbo_category_SelectionChanged and reload cbo_physical. Last, the matching physical
            // item is searched for in that reloaded list, so the category must be set before the
            // search.
            this.chk_alt.IsChecked = decode.alt;
            this.chk_ctrl.IsChecked = decode.ctrl;
            this.chk_shift.IsChecked = decode.shift;
            int phyKeyCode = decode.value;

            // A bare value of 0 means no key is assigned, and it is shown under category 0.
            switch (phyKeyCode)
            {
                case 0: //no key
                    this.cbo_category.SelectedIndex = 0; //alaphbits
                    break;

                //Number
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                case 13:
                case 14:
                case 15:
                case 16:
                    this.cbo_category.SelectedIndex = 1;
                    break;

                //Alaphbits
                case 29:
                case 30:
                case 31:
                case 32:
                case 33:
                case 34:
                case 35:
                case 36:
                case 37:
                case 38:
                case 39:
                case 40:
                case 41:
                case 42:
                case 43:
                case 44:
                case 45:
                case 46:
                case 47:
                case 48:
                case 49:
                case 50:
                case 51:
                case 52:
                case 53:
                case 54:
                    this.cbo_category.SelectedIndex = 0;
                    break;

                //Editting
                case 61:
                case 62:
                case 66:
                case 67:
                case 112:
                case 124:
                    this.cbo_category.SelectedIndex = 5;
                    break;

                //Navigation
                case 19:
                case 20:
                case 21:
                case 22:
                case 92:
                case 93:
                case 111:
                case 122:
                case 123:
                    this.cbo_category.SelectedIndex = 4;
                    break;

                //Punctuation
                case 55:
                case 56:
                case 68:
                case 69:
                case 71:
                case 72:
                case 73:
                case 74:
                case 75:
                case 155:
                case 156:
                case 157:
                case 161:
                    this.cbo_category.SelectedIndex = 2;
                    break;

                //Function
                default:
                    // Any value not listed above, including codes the device lists may not
                    // contain, is treated as category 3.
                    this.cbo_category.SelectedIndex = 3;
                    break;
            }
            int i;
            // Linear search by ComboBoxIntegerItem.Value; the loop leaves i equal to Items.Count
            // when nothing matches.
            for (i = 0; i < this.cbo_physical.Items.Count; i++)
            {
                if (((ComboBoxIntegerItem)this.cbo_physical.Items[i]).Value == phyKeyCode)
                    break;
            }

            // A value missing from the current list falls back to the first item rather than
            // leaving the combo unselected.
            if (i == this.cbo_physical.Items.Count)
                this.cbo_physical.SelectedIndex = 0;
            else
                this.cbo_physical.SelectedIndex = i;

            this.cbo_physical.IsEnabled = true;
            // Changing the category and physical selections above fires handlers that enable
            // btn_apply, so it is turned off here after them; the editor opens with nothing to
            // apply until the user changes something.
            this.btn_apply.IsEnabled = false; //將初始設為False

            // Hides the list and disables clear, edit and default until Apply or Cancel calls
            // HideDetail.
            ShowDetail();
        }

        private void Btn_clear_Click(object sender, RoutedEventArgs e)
        {
            if (this.MappingList.SelectedItem is Mapping info)
            {
                // Setting the code to 0 unassigns the row (decoded value 0); clear stays disabled
                // until MappingList_SelectionChanged re-evaluates a row.
                info.PhyKeyCode = 0;
                this.btn_clear.IsEnabled = false;
            }
        }

        /// <summary>
        /// Populates the mapping list with default values, optionally applying a config lookup.
        /// </summary>
        private void PopulateMappingList(IEnumerable<Mapping> keyDefaults,
            bool hasConfig, Func<int, int> lookupPhyKeyCode)
        {
            // The Mapping objects are added to the list as they are, so edits made in the list
            // change these same instances.
            foreach (var defaultKey in keyDefaults)
            {
                // Without a config, each default keeps whatever PhyKeyCode, Session and
                // KeypadMapping it already had; with one, every row is overwritten, and a function
                // key absent from the config gets 0.
                if (hasConfig)
                {
                    defaultKey.PhyKeyCode = lookupPhyKeyCode(defaultKey.FunKeyVal);
                    defaultKey.Session = CurrentIndex;
                    defaultKey.KeypadMapping = KeypadMapping;
                }
                // Items are appended, so the caller is responsible for clearing the list first.
                this.MappingList.Items.Add(defaultKey);
            }
        }

        private void PopulateFromTN(IEnumerable<Mapping> keyDefaults, TNElem[] config)
        {
            // The lookup lambda captures config but is called only when hasConfig is true, so it
            // never iterates a null array.
            var hasConfig = config != null && config.Length > 0;
            PopulateMappingList(keyDefaults, hasConfig, funKeyVal =>
            {
                foreach (var tnConfig in config)
                    if (tnConfig.TNFunKeyVal == funKeyVal)
                        return tnConfig.TNPhyKeyCode;
                // The first entry with a matching function value wins; later duplicates are
                // ignored, and no match means 0 (unassigned).
                return 0;
            });
        }

        private void PopulateFromVT(IEnumerable<Mapping> keyDefaults, VTElem[] config)
        {
            var hasConfig = config != null && config.Length > 0;
            PopulateMappingList(keyDefaults, hasConfig, funKeyVal =>
            {
                foreach (var vtConfig in config)
                    if (vtConfig.VTFunKeyVal == funKeyVal)
                        return vtConfig.VTPhyKeyCode;
                return 0;
            });
        }

        private void PopulateMappingListForType(int typeIndex,
            TNElem[] tn5250Config, TNElem[] tn3270Config,
            VTElem[] vt100_102Config, VTElem[] vt220Config)
        {
            // Cleared first so switching types never mixes rows; a type index not handled below
            // leaves the list empty.
            this.MappingList.Items.Clear();
            // The 80- and 132-column VT variants share one key set and one config each.
            switch (typeIndex)
            {
                case (int)TermType.TN5250:
                    PopulateFromTN(KeyTN5250, tn5250Config);
                    break;
                case (int)TermType.TN3270:
                    PopulateFromTN(KeyTN3270, tn3270Config);
                    break;
                case (int)TermType.VT100:
                case (int)TermType.VT100_132:
                    PopulateFromVT(KeyVT100, vt100_102Config);
                    break;
                case (int)TermType.VT220:
                case (int)TermType.VT220_132:
                    PopulateFromVT(KeyVT220, vt220Config);
                    break;
            }
        }

        private void Btn_default_Click(object sender, RoutedEventArgs e)
        {
            // A fresh TE_setting loads the defaults for the current KeypadMapping and SDK level;
            // only the visible list is rebuilt, and the draft arrays from SaveDraftKeyMapping are
            // left untouched.
            var settings = new TE_setting();
            settings.LoadKeyMapping(KeypadMapping, MDSHelper.GetProjectInfo(ProjectInfo.SDK_Level));
            PopulateMappingListForType(cbo_type.SelectedIndex,
                settings.TN5250KeyConfig, settings.TN3270KeyConfig,
                settings.VT100_102KeyConfig, settings.VT220KeyConfig);
            // The rows may be the same Mapping instances as before with new codes, so the view is
            // refreshed to redraw them.
            this.MappingList.Items.Refresh();
        }

        private void MappingList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var lv = sender as ListView;
            // Both checks guard against a double-click that lands on an empty list or on no row.
            if (lv.SelectedIndex >= 0 && lv.Items.Count > 0)
            {
                if (lv.SelectedItem is Mapping info)
                    AssignDisplayInfo(info);
            }
        }

        private void MappingList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var lv = sender as ListView;
            if (lv.SelectedIndex >= 0 && lv.Items.Count > 0)
            {
                var info = lv.SelectedItem as Mapping;
                // Only the bare key matters here, so a code that carries modifier bits but decodes
                // to key 0 still counts as unassigned.
                var phyKeyCode = DecodePhysicalKeyCode(info.PhyKeyCode).value;
                // Edit stays available for an unassigned row so a key can be assigned; clear is
                // only offered when there is something to clear.
                if (phyKeyCode == 0)
                {
                    this.btn_clear.IsEnabled = false;
                    this.btn_edit.IsEnabled = true;
                }
                else
                {
                    this.btn_clear.IsEnabled = this.btn_edit.IsEnabled = true;
                }
            }
        }

        //全部轉成高有效位
        private void Btn_apply_Click(object sender, RoutedEventArgs e)
        {
            // Rebuilds the code from the editor and stores it on the selected row. An error dialog
            // or a No answer returns early, leaving the detail panel open; every other path ends
            // in HideDetail.
            int phyKeyCode = 0;
            var current = this.MappingList.SelectedItem as Mapping;
            var circumstance = this.cbo_physical.SelectedItem as ComboBoxIntegerItem;

            // With no physical item selected, the row is simply unassigned in the else branch
            // below.
            if (circumstance != null)
            {
                phyKeyCode = circumstance.Value;
                // Example: physical value 45 with Shift and Ctrl checked becomes 45 + 1000 + 2000
                // = 3045, which DecodePhysicalKeyCode reads back as Ctrl+Shift with key 45.
                if (this.chk_shift.IsChecked == true)
                    phyKeyCode += 1000;
                if (this.chk_ctrl.IsChecked == true)
                    phyKeyCode += 2000;
                if (this.chk_alt.IsChecked == true)
                    phyKeyCode += 4000;

                // The reserved-key checks run on the combined code, so 13 and 27 are caught only
                // when no modifier is added.
                switch (phyKeyCode)
                {
                    case 13: // Enter key
                        // Value 13 may be bound only to the row whose Text is exactly "Enter"; the
                        // comparison is case-sensitive.
                        if (0 == string.Compare("Enter", current.Text))
                        {
                            break;
                        }
                        else
                        {
                            Dialogs.DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_OSPathError"), Identifier);
                            return;
                        }

                    // Value 27 is accepted only for rows named "Escape" or "Reset"; any other row
                    // gets an error and the assignment is dropped.
                    case 27: // Escape key
                        if (0 == string.Compare("Escape", current.Text) ||
                            0 == string.Compare("Reset", current.Text))
                        {
                            break;
                        }
                        else
                        {
                            Dialogs.DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_ErrorEscKey"), Identifier);
                            return;
                        }

                    //無效組合
                    case 1027:
                    case 1038:
                    case 1040:
                    case 2037:
                    case 2038:
                    case 2039:
                    case 2040:
                    case 3075:
                    case 3076:
                    case 3083:
                        // These modifier combinations are rejected only under the VT100_HBM_9700A
                        // keypad mapping; under every other mapping they pass through unchanged.
                        if (KeypadMapping == (int)MobileDeployment.Helper.Inner.KeyPadMapping.KeyPadMapping_VT100_HBM_9700A)
                        {
                            Dialogs.DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_ErrorCombinationKey"), Identifier);
                            return;
                        }
                        break;

                    default:
                        break;
                }

                // Before storing, the list is scanned for another row (a different Text) that
                // already uses the same combined code.
                bool isSameKey = false;
                foreach (var info in this.MappingList.Items)
                {
                    // Only the first conflicting row is handled, because the loop breaks after the
                    // dialog.
                    if (((Mapping)info).PhyKeyCode == phyKeyCode && 0 != string.Compare(((Mapping)info).Text, current.Text))
                    {
                        var alert = string.Format((string)Application.Current.FindResource("MSG_ConfirmPhysicalKey"),
                            ((Mapping)info).Text, ((Mapping)info).Text);
                        switch (MessageBox.Show(alert,
                            (string)Application.Current.FindResource("STR_AppName"),
                            MessageBoxButton.YesNo, MessageBoxImage.Question,
                            MessageBoxResult.Yes))
                        {
                            // Yes moves the key: the other row is unassigned and the current row
                            // takes the code, and isSameKey stops the assignment from being
                            // repeated below.
                            case MessageBoxResult.Yes:
                                ((Mapping)info).PhyKeyCode = 0;
                                current.PhyKeyCode = phyKeyCode;
                                isSameKey = true;
                                break;

                            // No abandons the whole apply; neither row changes and the detail
                            // panel stays open.
                            case MessageBoxResult.No:
                                return;
                        }
                        // Stops after the first conflict whatever the answer, so any further rows
                        // with the same code are not looked at.
                        break;
                    }
                }
                if (!isSameKey)
                    current.PhyKeyCode = phyKeyCode;
            }
            else
            {
                // No physical selection means the row is unassigned.
                current.PhyKeyCode = 0;
            }
            // Reached after a successful assignment or unassignment.
            HideDetail();
        }

        private void Btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            HideDetail();
        }

        private void ShowDetail()
        {
            // Clear, edit and default are locked while the detail panel is shown, so the list
            // cannot be changed under an open edit.
            this.btn_clear.IsEnabled = this.btn_edit.IsEnabled = this.btn_default.IsEnabled = false;
            this.MappingDetail.Visibility = Visibility.Visible;
            this.MappingList.Visibility = Visibility.Hidden;
        }

        private void HideDetail()
        {
            // Clear is not re-enabled here; it comes back when MappingList_SelectionChanged runs
            // for a row with a key.
            this.btn_edit.IsEnabled = this.btn_default.IsEnabled = true;
            this.MappingDetail.Visibility = Visibility.Hidden;
            this.MappingList.Visibility = Visibility.Visible;
            this.MappingList.Focus();
        }

        private void Cbo_category_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var category = sender as ComboBox;
            // Index -1 occurs when the selection is cleared; it is ignored so no list is loaded
            // for it.
            if (category.SelectedIndex != -1)
            {
                LoadCategory(category.SelectedIndex);
                this.btn_apply.IsEnabled = true;
            }
        }

        private void LoadCategory(int index)
        {
            // The device model picks the key list for punctuation, function and navigation keys;
            // alphabet, number and editing lists are the same for every model.
            var model = MDSHelper.GetModelID();
            switch (index)
            {
                case (int)CategoryIndex.Alphabets:// Alphabets key
                    this.cbo_physical.ItemsSource = AlphabetsChoice;
                    break;

                case (int)CategoryIndex.Numbers:// Number keys
                    this.cbo_physical.ItemsSource = NumbersChoice;
                    break;

                case (int)CategoryIndex.Punctuations:// Punctuation key
                    // For RS51, Hera51 and any model not listed, cbo_physical keeps whatever
                    // ItemsSource it had before.
                    switch (model)
                    {
                        case DeviceModel.Device_RS51:
                        case DeviceModel.Device_Hera51:
                            break;
                        case DeviceModel.Device_RK25:
                            this.cbo_physical.ItemsSource = PunctuationsChoice;
                            break;
                        case DeviceModel.Device_RK95:
                        case DeviceModel.Device_RK96:
                        case DeviceModel.Device_9700A:
                            this.cbo_physical.ItemsSource = Punctuations2Choice;
                            break;
                    }
                    break;

                case (int)CategoryIndex.Functions:// Function key
                    // For 9700A, RK95 and RK96 the function list also depends on cbo_type: indices
                    // 0 and 1 each have their own list, and any other index uses the VT list.
                    switch (model)
                    {
                        case DeviceModel.Device_RS51:
                        case DeviceModel.Device_Hera51:
                            break;
                        case DeviceModel.Device_RK25:
                            this.cbo_physical.ItemsSource = FunctionRK25KeysChoice;
                            break;
                        //hera9700A 
                        case DeviceModel.Device_9700A:
                            // 依照目前模式建立不同的按鍵快捷鍵
                            if (cbo_type.SelectedIndex == 0)
                            {
                                //選擇TN5250
                                this.cbo_physical.ItemsSource = Function9700A_TN5250_KeysChoice;
                            }
                            else if (cbo_type.SelectedIndex == 1)
                            {
                                //選擇TN3270
                                this.cbo_physical.ItemsSource = Function9700A_TN3270_KeysChoice;
                            }
                            else
                            {
                                //選擇VT100/VT200
                                this.cbo_physical.ItemsSource = Function9700A_38KeysChoice;
                            }
                            break;
                        case DeviceModel.Device_RK95:
                        case DeviceModel.Device_RK96:
                            // 依照目前模式建立不同的按鍵快捷鍵
                            if (cbo_type.SelectedIndex == 0)
                            {
                                //選擇TN5250
                                this.cbo_physical.ItemsSource = FunctionRK95_TN5250_KeysChoice;
                            }
                            else if (cbo_type.SelectedIndex == 1)
                            {
                                //選擇TN3270
                                this.cbo_physical.ItemsSource = FunctionRK95_TN3270_KeysChoice;
                            }
                            else
                            {
                                //選擇VT100/VT200
                                // 小鍵盤應用程式模式 和 新一行模式
                                switch (KeypadMapping)
                                {
                                    // These three keypad mappings use the larger 52-key list;
                                    // every other mapping uses the 38-key list.
                                    case (int)KeyPadMapping.KeyPadMapping_VT100_HBM_RK95_AppKeypad:
                                    case (int)KeyPadMapping.KeyPadMapping_VT100_HBM_RK95_NewLine:
                                    case (int)KeyPadMapping.KeyPadMapping_VT100_HBM_9800AU:
                                        this.cbo_physical.ItemsSource = FunctionRK95_52KeysChoice;
                                        break;
                                    default:
                                        this.cbo_physical.ItemsSource = FunctionRK95_38KeysChoice;
                                        break;
                                }
                            }
                            break;
                    }
                    break;

                case (int)CategoryIndex.Navigations:// Navigation keys
                    switch (model)
                    {
                        case DeviceModel.Device_RS51:
                        case DeviceModel.Device_Hera51:
                            break;
                        case DeviceModel.Device_RK25:
                            this.cbo_physical.ItemsSource = NavigationKeysChoice;
                            break;
                        case DeviceModel.Device_RK95:
                        case DeviceModel.Device_RK96:
                        case DeviceModel.Device_9700A:
                            this.cbo_physical.ItemsSource = Navigation2KeysChoice;
                            break;
                    }
                    break;

                case (int)CategoryIndex.Editing:// Editing keys
                    this.cbo_physical.ItemsSource = EditingKeysChoice;
                    break;
            }
            // Modifiers are enabled here, but selecting index 0 below can fire
            // Cbo_physical_SelectionChanged, which disables them again.
            this.chk_ctrl.IsEnabled = this.cbo_physical.IsEnabled =
                this.chk_alt.IsEnabled = this.chk_shift.IsEnabled = true;
            // Always starts on the first item of the newly chosen list.
            this.cbo_physical.SelectedIndex = 0;
        }

        private void Cbo_physical_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var physical = sender as ComboBox;
            if (physical.SelectedIndex != -1)
            {
                // Item 0 takes no modifiers, so the checkboxes are disabled but not unchecked;
                // Btn_apply_Click still adds any ticks they already hold.
                if (physical.SelectedIndex == 0)
                    this.chk_alt.IsEnabled = this.chk_ctrl.IsEnabled = this.chk_shift.IsEnabled = false;
                else
                    this.chk_alt.IsEnabled = this.chk_ctrl.IsEnabled = this.chk_shift.IsEnabled = true;
                this.btn_apply.IsEnabled = true;
            }
        }

        private void Chk_Checked(object sender, RoutedEventArgs e)
        {
            // Any modifier change, on or off, marks the editor as having something to apply.
            this.btn_apply.IsEnabled = true;
        }

        private void Chk_Unchecked(object sender, RoutedEventArgs e)
        {
            this.btn_apply.IsEnabled = true;
        }

        private bool IsSupportKeyMapping()
        {
            // Listed models have no key mapping, and all other models, including ones not named
            // here, are treated as supported; this reads this.Model, while LoadCategory asks
            // MDSHelper.GetModelID().
            switch (this.Model)
            {
                case DeviceModel.Device_UnKnown:
                case DeviceModel.Device_RS50:
                case DeviceModel.Device_RS51:
                case DeviceModel.Device_RS35:
                case DeviceModel.Device_RS36:
                case DeviceModel.Device_RS38:
                case DeviceModel.Device_RS20:
                    return false;

                default:
                    return true;
            }
        }

        private void SaveDraftKeyMapping(ref TE_setting settings)
        {
            //array copy
            TN5250KeyTemp = null;
            // Array.Clone makes a shallow copy: the draft arrays are new, but if the elements are
            // reference types they are still shared with settings.
            TN5250KeyTemp = (TNElem[])settings.TN5250KeyConfig.Clone();
            TN3270KeyTemp = null;
            TN3270KeyTemp = (TNElem[])settings.TN3270KeyConfig.Clone();
            VT220KeyTemp = null;
            VT220KeyTemp = (VTElem[])settings.VT220KeyConfig.Clone();
            VT100_102KeyTemp = null;
            VT100_102KeyTemp = (VTElem[])settings.VT100_102KeyConfig.Clone();
        }

        private void LoadKeyMapping(int index)
        {
            // Reads from the draft arrays, not from settings, so the list shows edits kept since
            // SaveDraftKeyMapping.
            PopulateMappingListForType(index, TN5250KeyTemp, TN3270KeyTemp, VT100_102KeyTemp, VT220KeyTemp);
            if (this.MappingList.Items.Count > 0)
                this.MappingList.ScrollIntoView(this.MappingList.Items[0]);
        }

        private void Cbo_type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The MappingList null check covers the event firing before the named elements are
            // set, as can happen while the XAML is still loading.
            if (sender is ComboBox combo && null != this.MappingList)
            {
                // Unsupported models keep whatever the list held, but the host type is still
                // recorded on the next line.
                if (IsSupportKeyMapping())
                    LoadKeyMapping(combo.SelectedIndex);
                // The selected index is passed to MDSHelper for CurrentIndex whether or not the
                // key list was reloaded.
                MDSHelper.SetHostType(CurrentIndex, combo.SelectedIndex);

                //VT
                switch (combo.SelectedIndex)
                {
                    //TN model
                    case (int)TermType.TN5250:
                    // TN types hide the VT prompt and login rows and the SSH tab; VT types show
                    // them.
                    case (int)TermType.TN3270:
                        VTRelated(false);
                        this.tabSSH.Visibility = Visibility.Hidden;
                        break;

                    //VT mode
                    case (int)TermType.VT100:
                    case (int)TermType.VT100_132:
                    case (int)TermType.VT220:
                    case (int)TermType.VT220_132:
                        VTRelated(true);
                        this.tabSSH.Visibility = Visibility.Visible;
                        break;
                }
            }
        }

        private void VTRelated(bool enable)
        {
            if (enable)
            {
                // Rows use height 35 when shown and 0 when hidden, so hidden fields take no space
                // even though they are set to Hidden rather than Collapsed.
                this.item_name_prompt.Height = this.item_pwd_prompt.Height =
                    this.item_cmd_prompt.Height = this.item_cmd.Height =
                    this.item_term_log.Height = new GridLength(35);
                this.txt_login_prompt.Visibility =
                    this.txt_password_prompt.Visibility =
                    this.txt_command_prompt.Visibility =
                    this.txt_auto_command.Visibility =
                    this.cbo_term_login.Visibility = Visibility.Visible;
            }
            else
            {
                // Hidden rows get height 0, so the hidden controls leave no gap.
                this.item_name_prompt.Height = this.item_pwd_prompt.Height =
                    this.item_cmd_prompt.Height = this.item_cmd.Height =
                    this.item_term_log.Height = new GridLength(0);
                // Hiding also covers cbo_term_login, which the enable branch makes visible
                // again.
                this.txt_login_prompt.Visibility =
                    this.txt_password_prompt.Visibility =
                    this.txt_command_prompt.Visibility =
                    this.txt_auto_command.Visibility =
                    this.cbo_term_login.Visibility = Visibility.Hidden;
            }
        }

        private void Btn_advanced_Click(object sender, RoutedEventArgs e)
        {
            // The dialog starts from the current key path; KeyFullPath and the text box change
            // only when it returns true, so cancelling keeps the old key.
            var ssh = new UI.TE.SSHWindow();
            ssh.Filepath = KeyFullPath;
            // Only the file name is shown in txt_key_path while KeyFullPath keeps the full path.
            if (ssh.ShowDialog() == true)
            {
                KeyFullPath = ssh.Filepath;
                this.txt_key_path.Text = Path.GetFileName(KeyFullPath);
            }
        }

        private void Cbo_character_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ComboBox combo)
            {
                // The replacement row is 35 high only for UTF-8 and height 0 otherwise.
                if (combo.SelectedIndex == (int) TermCharacter.UTF8)
                    this.item_utf8_replace.Height = new GridLength(35);
                else
                    this.item_utf8_replace.Height = new GridLength(0);
            }
        }

        public void UpdateSSHKeyData()
        {
            // The key name is the file name of KeyFullPath without its extension; an empty or null
            // path gives an empty name, and nothing is cleared.
            var list = MDSHelper.GetSSHList();
            var name = Path.GetFileNameWithoutExtension(KeyFullPath);
            //若空白、不存在  則清空輸入欄位資訊
            if (list != null && !string.IsNullOrEmpty(name) && !list.TryGetValue(name, out KeyElem info))
            {
                // Runs only when the SSH list exists, a name was found and the list has no entry
                // for it; login name, password and key path are then all emptied together.
                this.txt_login_name.Text 
                    = this.txt_login_password.Password = this.txt_key_path.Text = string.Empty; //Invalid key file
            }
        }

        #endregion Private method

        private void ToggleSoundOptionRow(ComboBox combo, Action<GridLength> applyHeight)
        {
            if (combo == null)
                return;
            // Index 10 is the same selection whose path PreCheck requires; it opens a 40-high row,
            // and any other index collapses it to 0. The caller decides which row receives the
            // height.
            applyHeight(combo.SelectedIndex == 10 ? new GridLength(40) : new GridLength(0));
        }
    }
}
