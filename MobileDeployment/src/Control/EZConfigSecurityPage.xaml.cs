/*
 * Edits the EZConfig security settings (password, four lock options, maximum item count, timestamp
 * format) and turns them into barcode items. On load, and again in SyncDeviceData, a UHFSetting is
 * spread into the controls through SetControlValue. SaveData writes the controls back into the
 * UHFSetting held by the Global helper. The password boxes drive the rest of the UI: an empty new
 * password clears and disables the confirm box and all four lock checkboxes. A separate output
 * checkbox decides whether ProductPDF adds anything, and toggling it raises CountEventPost.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Inner;
using ADCtoBarcode;
using MobileDeployment.Helper.Include;
using Serilog;
using MessageBox = System.Windows.MessageBox;

namespace MobileDeployment.Control
{
    /// <summary>
    /// EZConfigSecurityPage.xaml 的互動邏輯
    /// </summary>
    public partial class EZConfigSecurityPage : UserControl
    {
        /// <summary>
        /// Subscribers receive add = true when the output checkbox is checked and false when it is
        /// cleared, together with this page's fixed id.
        /// </summary>
        public delegate void PostCountHandler(bool add, int id);

        public event PostCountHandler CountEventPost;

        /// <summary>
        /// Shared singleton that holds the UHFSetting read in UserControl_Loaded and written by
        /// SaveData.
        /// </summary>
        private Global MDSHelper = Global.getInstance();

        /// <summary>
        /// The order of these formats must match the index switch in SetControlValue, because
        /// SaveData stores the selected string while loading maps a string to an index.
        /// </summary>
        private List<string> FormatList = new List<string>();

        public EZConfigSecurityPage()
        {
            InitializeComponent();
        }


        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Cleared first so that loading the control again does not append the four formats
                // a second time.
                FormatList.Clear();
                FormatList.Add("yyyy/MM/dd HH:mm:ss:SSS");
                FormatList.Add("MM/dd/yyyy HH:mm:ss:SSS");
                FormatList.Add("dd/MM/yyyy HH:mm:ss:SSS");
                FormatList.Add("HH:mm:ss:SSS");
                cbo_format.ItemsSource = FormatList;

                if (MDSHelper.GetApplicationData(Module.EZCONFIG_SECURITY) is UHFSetting setting)
                {
                    SetControlValue(setting);

                    // 如果是在 Barcode 模式下要將狀態都清空
                    if (MobileDeployment.Properties.Settings.Default.WorkMode == 1)
                    {
                        // WorkMode 1 starts with the output checkbox unchecked, so nothing is
                        // counted for barcodes until the user opts in.
                        ClearBarcodeState();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex);
            }
        }

        private void SetControlValue(UHFSetting setting)
        {
            var strPwd = UtilityHelp.DecryptStringFromBytes_Aes(setting.Password);
            // Both boxes get the same decrypted text, so PreCheck passes for a stored password
            // that has not been edited.
            password_new.Password = password_confirm.Password = strPwd;
            this.chk_item1.IsChecked = setting.LockImport;
            this.chk_item2.IsChecked = setting.LockExport;
            this.chk_item3.IsChecked = setting.LockReset;
            this.chk_item4.IsChecked = setting.LockUpdate;

            // Applied after the checkboxes are set: disabling keeps their IsChecked values, so
            // SaveData still saves whatever state they hold.
            if (password_new.Password.Length == 0)
            {
                password_confirm.IsEnabled = false;
                ChangeAllCheckBox(false);
            }
            else
            {
                password_confirm.IsEnabled = true;
                ChangeAllCheckBox(true);
            }

            // 依系統要求轉換最大筆數
            var scanMax = setting.MaxItem;

            // Maps a stored count to a combo index, the reverse of SaveData's (index + 1) * 5000.
            // Any other value, for example 12000, falls back to index 0 (5000).
            switch (scanMax)
            {
                // 5000
                case 5000:
                    this.cbo_scan_max.SelectedIndex = 0;
                    break;

                // 10000
                case 10000:
                    this.cbo_scan_max.SelectedIndex = 1;
                    break;

                // 15000
                case 15000:
                    this.cbo_scan_max.SelectedIndex = 2;
                    break;

                // 20000
                case 20000:
                    this.cbo_scan_max.SelectedIndex = 3;
                    break;

                default:
                    this.cbo_scan_max.SelectedIndex = 0;
                    break;
            }

            // Timestamp Format
            switch (setting.TimestampFormat)
            {
                case "yyyy/MM/dd HH:mm:ss:SSS":
                    this.cbo_format.SelectedIndex = 0;
                    break;
                case "MM/dd/yyyy HH:mm:ss:SSS":
                    this.cbo_format.SelectedIndex = 1;
                    break;
                case "dd/MM/yyyy HH:mm:ss:SSS":
                    this.cbo_format.SelectedIndex = 2;
                    break;
                case "HH:mm:ss:SSS":
                    this.cbo_format.SelectedIndex = 3;
                    break;
                default:
                    this.cbo_format.SelectedIndex = 0;
                    break;
            }
        }

        private void ChangeAllCheckBox(bool flag)
        {
            this.chk_item3.IsEnabled = flag;
            this.chk_item4.IsEnabled = flag;
            this.chk_item2.IsEnabled = flag;
            this.chk_item1.IsEnabled = flag;
        }

        /// <summary>
        /// Fills the controls from a freshly constructed UHFSetting. The shared setting is left
        /// alone until SaveData runs.
        /// </summary>
        public void ResetData(string source = "ResetControlModule")
        {
            Log.Information("<EZConfigSecurity> ResetData = " + source);
            SetControlValue(new UHFSetting());
        }

        public MDSErr SyncDeviceData(string path)
        {
            // Reads the security module's JSON file from the given folder. A missing or unreadable
            // result ends with UHF_SETTING_NOT_FOUND before any control changes.
            var filePath = Path.Combine(path, MDSHelper.GetFilename(Module.EZCONFIG_SECURITY));
            var Data = (UHFSetting)JSONSerializerHelper.OnlyDeserialize(typeof(UHFSetting), filePath);
            if (Data == null)
            {
                return MDSErr.UHF_SETTING_NOT_FOUND;
            }

            // Dispatcher.Invoke runs the control update on the UI thread and waits for it, so this
            // method can be called from a worker thread and returns only after the controls are
            // filled.
            this.Dispatcher.Invoke(() =>
            {
                try
                {
                    if (Data != null)
                    {
                        this.SetControlValue(Data);
                        Log.Information("EZConfigSecurityPage update ok");
                    }
                }
                catch (Exception ex)
                {
                    LoggerManager.Print(ex);
                }
            });

            return MDSErr.NONE;
        }

        public bool SaveData()
        {
            try
            {
                // If no UHFSetting is held, nothing is written and the method still returns true.
                // Otherwise the returned object is changed in place.
                if (MDSHelper.GetApplicationData(Module.EZCONFIG_SECURITY) is UHFSetting setting)
                {
                    if (!string.IsNullOrEmpty(password_new.Password))
                    {
                        setting.Password = UtilityHelp.EncryptStringToBytes_Aes(password_new.Password);
                    }
                    else
                    {
                        setting.Password = string.Empty;
                    }

                    setting.LockImport = this.chk_item1.IsChecked ?? false;
                    setting.LockExport = this.chk_item2.IsChecked ?? false;
                    setting.LockReset = this.chk_item3.IsChecked ?? false;
                    setting.LockUpdate = this.chk_item4.IsChecked ?? false;

                    // 看選到到第幾項，1~4 依序為 5000、10000、15000、20000
                    setting.MaxItem = (this.cbo_scan_max.SelectedIndex + 1) * 5000;

                    // With nothing selected, SelectedItem is null and the previous TimestampFormat
                    // is kept.
                    var str = this.cbo_format.SelectedItem as String;
                    if (str != null)
                    {
                        setting.TimestampFormat = str;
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

        public MDSErr PreCheck()
        {
            // 檢查新密碼與確認密碼必須相同
            if (string.Compare(password_new.Password, password_confirm.Password) != 0)
            {
                // Marks the confirm box with the same style that its PasswordChanged handler uses
                // for an empty box, and moves focus there for correction.
                this.password_confirm.Style = this.FindResource("ADCPasswordStyle2") as Style;
                this.password_confirm.Focus();
                return MDSErr.READER_PASSWORD_NO_MATCH;
            }

            return MDSErr.NONE;
        }

        private void Password_new_PasswordChanged(object sender, RoutedEventArgs e)
        {
            PasswordBox password = (PasswordBox)sender;
            if (password != null)
            {
                // Mirrors the empty/non-empty rule in SetControlValue. Clearing the confirm box
                // here keeps the two boxes equal, so PreCheck passes when no password is set.
                if (password.Password.Length == 0)
                {
                    this.password_confirm.Password = string.Empty;
                    this.password_confirm.IsEnabled = false;
                    ChangeAllCheckBox(false);
                }
                else
                {
                    this.password_confirm.IsEnabled = true;
                    ChangeAllCheckBox(true);
                }
            }
        }

        private void Password_confirm_PasswordChanged(object sender, RoutedEventArgs e)
        {
            PasswordBox password = (PasswordBox)sender;
            if (password != null)
            {
                // Typing into the confirm box switches it back to ADCPasswordStyle1, which undoes
                // the style PreCheck sets on a mismatch.
                if (password.Password.Length == 0)
                {
                    password.Style = this.FindResource("ADCPasswordStyle2") as Style;
                }
                else
                {
                    password.Style = this.FindResource("ADCPasswordStyle1") as Style;
                }
            }
        }

        public void SetBarcodeMode(bool flag)
        {
            // colOne is 50 pixels wide in barcode mode and collapsed to zero width otherwise.
            if (flag == true)
            {
                this.colOne.Width = new GridLength(50, GridUnitType.Pixel);
            }
            else
            {
                this.colOne.Width = new GridLength(0, GridUnitType.Pixel);
            }
        }

        /// <summary>
        /// Returns 0 or 1, the number of item groups ProductPDF will add.
        /// </summary>
        public int GetCheckedCount()
        {
            int count = 0;
            if (this.chk_output_all.IsChecked == true)
            {
                count++;
            }

            return count;
        }

        public void ClearBarcodeState()
        {
            this.chk_output_all.IsChecked = false;
        }

        /// <summary>
        /// Adds the five security items only when the output checkbox is checked, and counts them
        /// as one group. The password is sent as the text in the box, not the encrypted form
        /// SaveData stores. Exceptions are logged, and the count reached so far is returned.
        /// </summary>
        public int ProductPDF(ref ToBarcode AdcB)
        {
            int count = 0;
            try
            {
                // 通用設定項目
                if (this.chk_output_all.IsChecked == true)
                {
                    string strPsw;
                    if (!string.IsNullOrEmpty(this.password_new.Password))
                    {
                        strPsw = this.password_new.Password;
                    }
                    else
                    {
                        // 若為空則要送回一個空值
                        strPsw = string.Empty;
                    }
                    AdcB.AddItem(ADCUniqueIdentifier.UHF_PASSWORD, strPsw);
                    AdcB.AddItem(ADCUniqueIdentifier.UHF_LOCKIMPORT, this.chk_item1.IsChecked ?? false);
                    AdcB.AddItem(ADCUniqueIdentifier.UHF_LOCKEXPORT, this.chk_item2.IsChecked ?? false);
                    AdcB.AddItem(ADCUniqueIdentifier.UHF_LOCKRESET, this.chk_item3.IsChecked ?? false);
                    AdcB.AddItem(ADCUniqueIdentifier.UHF_LOCKUPDATE, this.chk_item4.IsChecked ?? false);
                    count++;
                }
            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex);
            }

            if (count != 0)
            {
                Log.Information(String.Format("EZConfig security <barcode = {0}>", count));
            }

            return count;
        }

        private void Chk_output_Checked(object sender, RoutedEventArgs e)
        {
            // Subscribers learn that the output checkbox is now checked (add = true).
            if (CountEventPost != null)
            {
                CountEventPost?.Invoke(true, 7);
            }
        }

        private void Chk_output_Unchecked(object sender, RoutedEventArgs e)
        {
            // Sends add = false so subscribers can undo what the Checked handler reported.
            if (CountEventPost != null)
            {
                CountEventPost?.Invoke(false, 7);
            }
        }
    }
}
