/*
 * Builds a settings panel with two drop-down lists: the trigger key, and the image source used for
 * OCR. The constructor fills both lists from the model it is given. The device model decides which
 * key entries appear, and the source value decides which image-source entries appear and which one
 * starts selected. Entry captions come from application resources. The two read-only properties
 * hand back the stored value of the selected entry, and changing either list enables the positive
 * button.
 */
using MobileDeployment.Helper.Inner;
using MobileDeployment.Model;
using System.Windows;
using System.Windows.Controls;

namespace MobileDeployment.Dialogs
{
    /// <summary>
    /// OCRSettingDialog.xaml 的交互逻辑
    /// </summary>
    public partial class OCRSettingDialog : UserControl
    {
        public OCRSettingDialog(OCRDialogModel arg)
        {
            InitializeComponent();

            // Clearing first means each list holds only the entries added below.
            cbo_key.Items.Clear();
            cbo_img_source.Items.Clear();
            // The default case offers four keys with values 0 to 3. Device_9700A, Device_RK25 and
            // Device_RK95 add a fifth entry, the center key with value 4. Device_RS51 gets one
            // entry only.
            switch (arg.Model)
            {
                case DeviceModel.Device_9700A:
                case DeviceModel.Device_RK25:
                case DeviceModel.Device_RK95:
                    {
                        cbo_key.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_All"), Value = 0 });
                        cbo_key.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_Key_right_scan"), Value = 1 });
                        cbo_key.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_Key_left_scan"), Value = 2 });
                        cbo_key.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_BothScanKey"), Value = 3 });
                        cbo_key.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_CenterScanKey"), Value = 4 });
                        break;
                    }
                case DeviceModel.Device_RS51:
                    {
                        // On this model the right scan key is stored as 0, the same value that
                        // means all keys on the other models.
                        cbo_key.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_RightScanKey"), Value = 0 });
                        break;
                    }
                default:
                    {
                        cbo_key.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_All"), Value = 0 });
                        cbo_key.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_Key_right_scan"), Value = 1 });
                        cbo_key.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_Key_left_scan"), Value = 2 });
                        cbo_key.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_BothScanKey"), Value = 3 });
                        break;
                    }
            }

            // The key is used as a list index, not as an entry value. In the four- and five-entry
            // lists each index equals its value, so a key of 2 selects the left-scan entry, whose
            // value is 2.
            cbo_key.SelectedIndex = arg.Key;

            // A source of 1 or 2 gives the camera entry (value 1) and the reader entry (value 2),
            // and preselects the one that matches, at index 0 or 1. A source of 0 gives a single
            // camera entry that keeps the value 0.
            switch (arg.Source)
            {
                case 0:
                    {
                        cbo_img_source.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_Camera"), Value = 0 });
                        cbo_img_source.SelectedIndex = 0;
                        cbo_img_source.IsEnabled = true;
                        break;
                    }
                case 1:
                    {
                        cbo_img_source.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_Camera"), Value = 1 });
                        cbo_img_source.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_Reader"), Value = 2 });
                        cbo_img_source.SelectedIndex = 0;
                        cbo_img_source.IsEnabled = true;
                        break;
                    }
                case 2:
                    {
                        cbo_img_source.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_Camera"), Value = 1 });
                        cbo_img_source.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_Reader"), Value = 2 });
                        cbo_img_source.SelectedIndex = 1;
                        cbo_img_source.IsEnabled = true;
                        break;
                    }
                default:
                    {
                        // For any other source there is a single locked camera entry, so Source
                        // returns -1.
                        cbo_img_source.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_Camera"), Value = -1 });
                        cbo_img_source.SelectedIndex = 0;
                        cbo_img_source.IsEnabled = false;
                        break;
                    }
            }
        }

        /// <summary>
        /// 触发按键
        /// </summary>
        public int TriggerKey
        {
            get
            {
                // SelectedItem is null when no entry is selected, and the getter then falls back
                // to 0.
                ComboBoxIntegerItem item = (ComboBoxIntegerItem)cbo_key.SelectedItem;
                if (item != null)
                    return item.Value;
                return 0;
            }
        }

        /// <summary>
        /// 图像来源
        /// </summary>
        public int Source
        {
            get
            {
                ComboBoxIntegerItem item = (ComboBoxIntegerItem)cbo_img_source.SelectedItem;
                if (item != null)
                    return item.Value;
                // With no selected entry the getter falls back to 1, the camera value in the
                // two-entry list.
                return 1;
            }
        }

        private void Cbo_key_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A change in either list enables the positive button.
            btn_positive_btn.IsEnabled = true;
        }

        private void Cbo_img_source_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            btn_positive_btn.IsEnabled = true;
        }
    }
}
