/*
 * Shows a dialog for moving a project to a successor device model and choosing its target OS,
 * reader and keypad. The constructor picks the successor entries from viewModel.OriginModel and
 * looks the target up in the catalog by CodeName. FillTargetLists then fills the OS and reader
 * boxes, and ShowKeypad fills the keypad box. Each box preselects the entry that matches the
 * origin project's value and falls back to its first entry when there is no match. The Target
 * properties read back the current selections. The confirm button is enabled only while the name
 * text is non-empty.
 */
using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.Setting;
using MobileDeployment.Helper.Utility;
using MobileDeployment.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace MobileDeployment.Dialogs
{
    /// <summary>
    /// Interaction logic for ProjectTransferDialog.xaml
    /// </summary>
    public partial class ProjectTransferDialog : UserControl
    {
        /// <summary>
        /// This is filled once from TalvavelProduct.GetList(), and each target is looked up in it by
        /// CodeName.
        /// </summary>
        private List<ProjectContent> catalog;

        /// <summary>
        /// Returns the selected device item's Value, for example 26 for RK26. This is the same
        /// number the catalog is searched by as CodeName. It returns 0 when nothing is selected.
        /// </summary>
        public int TargetModel
        {
            get
            {
                ComboBoxIntegerItem target = cbo_device.SelectedItem as ComboBoxIntegerItem;
                if (null != target)
                {
                    return target.Value;
                }
                return 0;
            }
        }

        /// <summary>
        /// Returns 0 when nothing is selected. When no catalog target was found, the only reader
        /// item carries 99, so this returns 99.
        /// </summary>
        public int TargetReader
        {
            get
            {
                ComboBoxIntegerItem target = cbo_reader.SelectedItem as ComboBoxIntegerItem;
                if (null != target)
                {
                    return target.Value;
                }
                return 0;
            }
        }

        /// <summary>
        /// The "None" entry also has Value 0, so choosing "None" and having no selection both read
        /// as 0.
        /// </summary>
        public int TargetKeypad
        {
            get
            {
                ComboBoxIntegerItem target = cbo_keypad.SelectedItem as ComboBoxIntegerItem;
                if (null != target)
                {
                    return target.Value;
                }
                return 0;
            }
        }

        /// <summary>
        /// Returns string.Empty when nothing is selected, which includes the case where no catalog
        /// target was found and the OS box was never filled.
        /// </summary>
        public string TargetSDK
        {
            get
            {
                ComboBoxStringItem target = cbo_os.SelectedItem as ComboBoxStringItem;
                if (null != target)
                {
                    return target.Value;
                }
                return string.Empty;
            }
        }

        public ProjectTransferDialog(ADCDialogModel3 viewModel)
        {
            InitializeComponent();

            // The empty-name state is set here by hand because TextBox_TextChanged only runs when
            // the text changes, not for the initial bound value.
            if (string.IsNullOrEmpty(viewModel.Text))
            {
                btn_positive_btn.IsEnabled = false;
                txt_name.Style = this.FindResource("ADCTextStyle2") as Style;
            }

            catalog = TalvavelProduct.GetList();

            cbo_device.Items.Clear();
            cbo_keypad.Items.Clear();
            // This placeholder list is replaced by ShowKeypad whenever a target is found, and it
            // stays as the keypad list otherwise.
            cbo_keypad.Items.Add(new ComboBoxIntegerItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_None"), Value = 0 });

            ProjectContent target = null;

            // A local copy lets the RK95 case swap in a mapped ID without changing
            // viewModel.Keypad_ID.
            int originKeypadId = viewModel.Keypad_ID;

            // An origin model with no case here leaves target null and the device box empty, so
            // the else branch below runs.
            switch (viewModel.OriginModel)
            {
                case DeviceModel.Device_RK25:
                    cbo_device.Items.Add(new ComboBoxIntegerItem() { Text = "RK26", Value = 26 });
                    cbo_device.SelectedIndex = 0;
                    cbo_device.IsEnabled = false;
                    // Find returns null if the catalog has no entry with this CodeName, and the
                    // null check below handles that.
                    target = catalog.Find(c => c.CodeName == 26);
                    break;

                case DeviceModel.Device_RS35:
                    cbo_device.Items.Add(new ComboBoxIntegerItem() { Text = "RS36", Value = 36 });
                    cbo_device.Items.Add(new ComboBoxIntegerItem() { Text = "RS38", Value = 38 });
                    cbo_device.SelectedIndex = 0;
                    // RS35 has two successors. The lists below are filled for RS36 first and are
                    // rebuilt when the user switches the device.
                    cbo_device.IsEnabled = true;
                    target = catalog.Find(c => c.CodeName == 36);
                    // The handler captures viewModel and originKeypadId, so each switch between
                    // RS36 and RS38 preselects again from the origin project's values, not from
                    // the user's current picks. It is attached after SelectedIndex is set to 0, so
                    // the initial selection does not fire it; the FillTargetLists call below does
                    // the first fill.
                    cbo_device.SelectionChanged += (s, args) =>
                    {
                        ProjectContent chosen = catalog.Find(c => c.CodeName == TargetModel);
                        if (null != chosen)
                        {
                            FillTargetLists(chosen, viewModel, originKeypadId);
                        }
                    };
                    break;

                case DeviceModel.Device_RS36:
                    cbo_device.Items.Add(new ComboBoxIntegerItem() { Text = "RS38", Value = 38 });
                    cbo_device.SelectedIndex = 0;
                    cbo_device.IsEnabled = false;
                    target = catalog.Find(c => c.CodeName == 38);
                    break;

                case DeviceModel.Device_RK95:
                    cbo_device.Items.Add(new ComboBoxIntegerItem() { Text = "RK96", Value = 96 });
                    cbo_device.SelectedIndex = 0;
                    cbo_device.IsEnabled = false;
                    target = catalog.Find(c => c.CodeName == 96);
                    // RK95 keypad IDs differ from RK96 for several layouts
                    originKeypadId = MapRK95KeypadToRK96(viewModel.Keypad_ID);
                    break;
            }

            // Both the single-successor cases and the RS35 case fill the lists once here for the
            // first device entry.
            if (null != target)
            {
                FillTargetLists(target, viewModel, originKeypadId);
            }
            else
            {
                // The reader box gets one "None" item whose value is 99. The OS box is left
                // unfilled, and the keypad box keeps only its "None" item.
                cbo_reader.Items.Clear();
                cbo_reader.Items.Add(new ComboBoxIntegerItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_None"), Value = 99 });
                cbo_reader.SelectedIndex = 0;
            }

            // The view model is bound last, after every combo box is populated.
            this.DataContext = viewModel;
        }

        /// <summary>
        /// Fills the OS, reader and keypad boxes with what the target model supports.
        /// </summary>
        private void FillTargetLists(ProjectContent target, ADCDialogModel3 viewModel, int originKeypadId)
        {
            ComboBoxStringItem[] sdks = target.GetSupportSDKList();
            cbo_os.ItemsSource = sdks;
            // If the target does not support the origin's SDK_ID, FindIndex returns -1 and the
            // first SDK entry is selected instead.
            int sdkIndex = Array.FindIndex<ComboBoxStringItem>(sdks,
                item => item.Value == viewModel.SDK_ID);
            cbo_os.SelectedIndex = (sdkIndex >= 0) ? sdkIndex : 0;

            // The reader box follows the same rule: it keeps the origin's Reader_ID when the
            // target supports it and otherwise selects the first entry.
            ComboBoxIntegerItem[] readers = target.GetSupportReaderList();
            cbo_reader.ItemsSource = readers;
            int readerIndex = Array.FindIndex<ComboBoxIntegerItem>(readers,
                item => item.Value == viewModel.Reader_ID);
            cbo_reader.SelectedIndex = (readerIndex >= 0) ? readerIndex : 0;

            // The keypad list comes from the target's supported IDs, and the preselected ID is the
            // origin's, mapped first when the origin is RK95.
            ShowKeypad(target.Keypad_ID, originKeypadId);
        }

        // Maps RK95 keypad IDs to their RK96 equivalents; all other IDs pass through unchanged.
        private static int MapRK95KeypadToRK96(int rk95KeypadId)
        {
            // Several RK95 IDs collapse onto one RK96 ID, so the mapping cannot be reversed. For
            // example, 0x0B and 0x0C both give 0x15.
            switch (rk95KeypadId)
            {
                case 0x0B: return 0x15; // -> RK96 38-key
                case 0x0C: return 0x15; // -> RK96 38-key
                case 0x12: return 0x16; // -> RK96 41-key
                case 0x11: return 0x17; // -> RK96 47-key
                case 0x0D:
                case 0x0E:
                case 0x0F: return 0x18; // -> RK96 53-key
                // Other IDs are returned unchanged. If such an ID is not offered by the target,
                // ShowKeypad falls back to "None".
                default: return rk95KeypadId;
            }
        }

        private void ShowKeypad(List<int> data, int id)
        {
            // The box is rebuilt from scratch, with "None" always at index 0, so the fallback
            // selection below always lands on "None".
            cbo_keypad.Items.Clear();
            cbo_keypad.Items.Add(new ComboBoxIntegerItem() { Text = (string)System.Windows.Application.Current.FindResource("STR_None"), Value = 0 });

            // Only IDs that match a known pane case are added, in the order of data. Other IDs hit
            // the default branch and are not offered.
            for (int i = 0; i < data.Count; i++)
            {
                switch (data[i])
                {
                    case (int)DefinedPaneID.PANE_KEYBOARD_25:
                        cbo_keypad.Items.Add(new ComboBoxIntegerItem()
                        {
                            Text = (string)System.Windows.Application.Current.FindResource("STR_Keyboard_25"),
                            Value = (int)DefinedPaneID.PANE_KEYBOARD_25
                        });
                        continue;

                    case (int)DefinedPaneID.PANE_KEYBOARD_28_RK25:
                        cbo_keypad.Items.Add(new ComboBoxIntegerItem()
                        {
                            Text = (string)System.Windows.Application.Current.FindResource("STR_Keyboard_28_RK25"),
                            Value = (int)DefinedPaneID.PANE_KEYBOARD_28_RK25
                        });
                        continue;

                    case (int)DefinedPaneID.PANE_KEYBOARD_25_RK26:
                        cbo_keypad.Items.Add(new ComboBoxIntegerItem()
                        {
                            Text = (string)System.Windows.Application.Current.FindResource("STR_Keyboard_25_RK26"),
                            Value = (int)DefinedPaneID.PANE_KEYBOARD_25_RK26
                        });
                        continue;

                    case (int)DefinedPaneID.PANE_KEYBOARD_28_RK26:
                        cbo_keypad.Items.Add(new ComboBoxIntegerItem()
                        {
                            Text = (string)System.Windows.Application.Current.FindResource("STR_Keyboard_28_RK26"),
                            Value = (int)DefinedPaneID.PANE_KEYBOARD_28_RK26
                        });
                        continue;

                    case (int)DefinedPaneID.PANE_KEYBOARD_38_RK96:
                        cbo_keypad.Items.Add(new ComboBoxIntegerItem()
                        {
                            Text = (string)System.Windows.Application.Current.FindResource("STR_Keyboard_38_RK96"),
                            Value = (int)DefinedPaneID.PANE_KEYBOARD_38_RK96
                        });
                        continue;

                    case (int)DefinedPaneID.PANE_KEYBOARD_41_RK96:
                        cbo_keypad.Items.Add(new ComboBoxIntegerItem()
                        {
                            Text = (string)System.Windows.Application.Current.FindResource("STR_Keyboard_41_RK96"),
                            Value = (int)DefinedPaneID.PANE_KEYBOARD_41_RK96
                        });
                        continue;

                    case (int)DefinedPaneID.PANE_KEYBOARD_47_RK96:
                        cbo_keypad.Items.Add(new ComboBoxIntegerItem()
                        {
                            Text = (string)System.Windows.Application.Current.FindResource("STR_Keyboard_47_RK96"),
                            Value = (int)DefinedPaneID.PANE_KEYBOARD_47_RK96
                        });
                        continue;

                    case (int)DefinedPaneID.PANE_KEYBOARD_53_RK96:
                        cbo_keypad.Items.Add(new ComboBoxIntegerItem()
                        {
                            Text = (string)System.Windows.Application.Current.FindResource("STR_Keyboard_53_RK96"),
                            Value = (int)DefinedPaneID.PANE_KEYBOARD_53_RK96
                        });
                        continue;

                    default:
                        continue;
                }
            }

            // Every item added above is a ComboBoxIntegerItem, so the Cast succeeds. An id of 0
            // matches "None" at index 0.
            int index = cbo_keypad.Items.Cast<ComboBoxIntegerItem>().ToList()
                .FindIndex(item => item.Value == id);

            cbo_keypad.SelectedIndex = (index >= 0) ? index : 0;
        }

        /// <summary>
        /// Keeps the confirm button and the name box style in step with whether the text is empty.
        /// Only zero length counts as empty, so a single space enables the button.
        /// </summary>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (null != tb)
            {
                if (tb.Text.Length == 0)
                {
                    btn_positive_btn.IsEnabled = false;
                    // The same style resource is used as in the constructor's empty-name case, so
                    // both paths look the same.
                    tb.Style = this.FindResource("ADCTextStyle2") as Style;
                    return;
                }
                else
                {
                    btn_positive_btn.IsEnabled = true;
                    tb.Style = this.FindResource("ADCTextStyle1") as Style;
                }
            }
        }
    }
}
