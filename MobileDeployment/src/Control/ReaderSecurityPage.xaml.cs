/*
 * Edits a reader's security settings as a password typed twice plus thirteen lock checkboxes. On
 * load it reads the reader ID and the stored ReaderSetting from the shared Global helper and fills
 * the controls through SetControlValue. SyncDeviceData and ResetData call SetControlValue as well,
 * loading a JSON file from a device folder or a new ReaderSetting. SaveData writes the controls
 * back onto the stored setting with the password encrypted, and PreCheck separately rejects a
 * confirmation that differs from the new password. When the output checkbox is ticked, ProductPDF
 * adds the same values, with the password as typed, to a barcode builder, and each tick or untick
 * raises CountEventPost.
 */
namespace MobileDeployment.Control
{
    using MobileDeployment.Common.Inner;
    using MobileDeployment.Helper.File;
    using MobileDeployment.Helper.Include;
    using MobileDeployment.Helper.Inner;
    using Serilog;
    using System;
    using System.IO;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Shapes;

    /// <summary>
    /// SecurityPage.xaml 的互動邏輯
    /// </summary>
    public partial class SecurityPage : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Shared helper from Global.getInstance(), used to read the reader ID, the stored setting
        /// and its file name.
        /// </summary>
        private Global MDSHelper = Global.getInstance();
        /// <summary>
        /// Set only in UserControl_Loaded and read by SetControlValue, so a SyncDeviceData call
        /// before the page loads sees 0 and takes the default branch that also fills chk_item6.
        /// </summary>
        private int ReaderID;

        public SecurityPage()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The reader ID has to be read before SetControlValue runs below, because that
                // method branches on it.
                ReaderID = MDSHelper.GetProjectInfo(ProjectInfo.Reader);

                switch (ReaderID)
                {
                    case 1:
                    case 4:
                    case 8:
                    case 9:
                    case 12:
                    case 13:
                        // For these reader IDs, grid row 5 of part2 is collapsed to zero height,
                        // and SetControlValue leaves chk_item6 unchanged for the same IDs.
                        part2.RowDefinitions[5].Height = new GridLength(0);
                        break;
                    default:
                        // Do nothing                     
                        break;
                }

                ReaderSetting setting = MDSHelper.GetApplicationData(5) as ReaderSetting;

                if (setting != null)
                {
                    SetControlValue(setting);
                    // In work mode 1 the barcode output checkbox starts unticked even when a
                    // stored setting exists.
                    if (MobileDeployment.Properties.Settings.Default.WorkMode == 1)
                    {
                        ClearBarcodeState();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading is only printed, so the page stays with whatever
                // values were already set.
                ex.Print("UserControl_Loaded");
            }
        }

        /// <summary>
        /// Copies a ReaderSetting into the controls, decrypting the stored password into both
        /// password boxes so that PreCheck passes until the user edits one of them.
        /// </summary>
        private void SetControlValue(ReaderSetting setting)
        {
            string clearPawword = setting.Password.DecryptStringFromBytes_Aes();

            password_new.Password = password_confirm.Password = clearPawword;
            chk_item1.IsChecked = setting.LockPreference;
            chk_item2.IsChecked = setting.LockDataOutput;
            chk_item3.IsChecked = setting.LockEnable;
            chk_item4.IsChecked = setting.LockNotification;

            // Both branches fill chk_item5; only readers outside the listed IDs also get chk_item6
            // from Lock2DSymbology.
            switch (ReaderID)
            {
                case 1:
                case 4:
                case 8:
                case 9:
                case 12:
                case 13:
                    chk_item5.IsChecked = setting.Lock1DSymbology;
                    break;
                default:
                    chk_item5.IsChecked = setting.Lock1DSymbology;
                    chk_item6.IsChecked = setting.Lock2DSymbology;
                    break;
            }

            chk_item7.IsChecked = setting.LockImport;
            chk_item8.IsChecked = setting.LockExport;
            chk_item9.IsChecked = setting.LockReset;
            chk_item10.IsChecked = setting.LockNew;
            chk_item11.IsChecked = setting.LockCopy;
            chk_item12.IsChecked = setting.LockDelete;
            chk_item13.IsChecked = setting.LockDataFormatting;

            // The lock checkboxes can be edited only while a password is present, so an empty
            // decrypted password disables them and the confirmation box.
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
        }

        /// <summary>
        /// Changes only IsEnabled, never IsChecked, and covers all thirteen boxes, chk_item6
        /// included even when its row is hidden.
        /// </summary>
        private void ChangeAllCheckBox(bool flag)
        {
            chk_item1.IsEnabled = chk_item2.IsEnabled = chk_item3.IsEnabled =
                chk_item4.IsEnabled = chk_item5.IsEnabled = chk_item6.IsEnabled =
                chk_item7.IsEnabled = chk_item8.IsEnabled = chk_item9.IsEnabled =
                                      chk_item10.IsEnabled = chk_item11.IsEnabled = chk_item12.IsEnabled = chk_item13.IsEnabled = flag;
        }

        #region ControlFunc

        public void ResetData(string source = "ResetControlModule")
        {
            Log.Information("<ReaderSecurity> ResetData = " + source);

            // Passes a newly constructed ReaderSetting, so the page shows that type's default
            // password and lock values.
            SetControlValue(new ReaderSetting());
        }

        public MDSErr SyncDeviceData(string path)
        {
            // The file name comes from the helper and is joined to the folder passed in, then
            // deserialized from JSON.
            string configFilepath = System.IO.Path.Combine(path, MDSHelper.GetFilename(5));
            ReaderSetting Data = (ReaderSetting)JSONSerializerHelper.OnlyDeserialize(typeof(ReaderSetting), configFilepath);

            if (Data == null)
            {
                // A missing or unreadable file returns READER_SETTING_NOT_FOUND before any control
                // is touched.
                return MDSErr.READER_SETTING_NOT_FOUND;
            }

            // Dispatcher.Invoke runs the update on the UI thread and waits for it, because this
            // method may be called from another thread and WPF controls may only be changed on
            // their own thread.
            this.Dispatcher.Invoke(() =>
            {
                try
                {
                    if (Data != null)
                    {
                        SetControlValue(Data);
                        Log.Information("SecurityPage update ok");
                    }
                }
                catch (Exception e)
                {
                    // An error while applying the values is printed inside the delegate, so the
                    // method still returns NONE.
                    e.Print("SyncDeviceData");
                }
            });
            return MDSErr.NONE;
        }

        /// <summary>
        /// Writes the control values onto the setting object returned by GetApplicationData(5); if
        /// that returns null nothing is written, yet the method still returns true.
        /// </summary>
        public bool SaveData()
        {
            try
            {
                ReaderSetting setting = MDSHelper.GetApplicationData(5) as ReaderSetting;

                if (setting != null)
                {
                    if (!string.IsNullOrEmpty(password_new.Password))
                    {
                        // Only a non-empty password is encrypted; an empty box stores an empty
                        // string, which SetControlValue later reads as no password.
                        setting.Password = UtilityHelp.EncryptStringToBytes_Aes(password_new.Password);
                    }
                    else
                    {
                        setting.Password = string.Empty;
                    }

                    // An indeterminate checkbox (null IsChecked) is saved as false, that is, not
                    // locked.
                    setting.LockPreference = chk_item1.IsChecked ?? false;     // 默认 => Lock
                    setting.LockDataOutput = chk_item2.IsChecked ?? false;     // 資料輸出 => Lock
                    setting.LockEnable = chk_item3.IsChecked ?? false;         // 開啟讀取 => Lock
                    setting.LockNotification = chk_item4.IsChecked ?? false;   // 通知 => Lock
                    setting.Lock1DSymbology = chk_item5.IsChecked ?? false;    // 條碼(1D) => Lock
                    setting.Lock2DSymbology = chk_item6.IsChecked ?? false;    // 條碼(2D) => Lock
                    setting.LockImport = chk_item7.IsChecked ?? false;         // 匯入設定值 => Lock
                    setting.LockExport = chk_item8.IsChecked ?? false;         // 匯出設定值 => Lock
                    setting.LockReset = chk_item9.IsChecked ?? false;          // 重設 => Lock
                    setting.LockNew = chk_item10.IsChecked ?? false;           // 新增 => Lock
                    setting.LockCopy = chk_item11.IsChecked ?? false;          // 複製 => Lock
                    setting.LockDelete = chk_item12.IsChecked ?? false;        // 刪除 => Lock
                    setting.LockDataFormatting = chk_item13.IsChecked ?? false;   // 資料格式化 => Lock
                }

                return true;
            }
            catch (Exception e)
            {
                e.Print("SaveData");
                return false;
            }
        }

        public MDSErr PreCheck()
        {
            // string.Compare returns 0 only when the two passwords are equal, so two empty boxes
            // also pass.
            if (string.Compare(password_new.Password, password_confirm.Password) != 0)
            {
                // The confirmation box gets ADCPasswordStyle2 and focus, the same style it has
                // while empty.
                password_confirm.Style = this.FindResource("ADCPasswordStyle2") as Style;
                password_confirm.Focus();
                return MDSErr.READER_PASSWORD_NO_MATCH;
            }
            return MDSErr.NONE;
        }

        private void Password_new_PasswordChanged(object sender, RoutedEventArgs e)
        {
            PasswordBox box = (PasswordBox)sender;

            if (box != null)
            {
                // Clearing the new password also clears the confirmation and disables it and every
                // lock checkbox, matching the state SetControlValue sets up for an empty password.
                if (box.Password.Length == 0)
                {
                    password_confirm.Password = string.Empty;
                    password_confirm.IsEnabled = false;
                    ChangeAllCheckBox(false);
                }
                else
                {
                    password_confirm.IsEnabled = true;
                    ChangeAllCheckBox(true);
                }
            }
        }

        private void Password_confirm_PasswordChanged(object sender, RoutedEventArgs e)
        {
            PasswordBox box = (PasswordBox)sender;

            if (box != null)
            {
                if (box.Password.Length == 0)
                {
                    // ADCPasswordStyle2 marks an empty confirmation and ADCPasswordStyle1 a filled
                    // one; the two passwords are compared only in PreCheck.
                    box.Style = this.FindResource("ADCPasswordStyle2") as Style;
                }
                else
                {
                    box.Style = this.FindResource("ADCPasswordStyle1") as Style;
                }
            }
        }

        /// <summary>
        /// Shows the barcode selection column at 40 units wide or hides it at width 0.
        /// </summary>
        public void SetBarcodeMode(bool flag)
        {
            if (flag)
            {
                colOne.Width = new GridLength(40);
            }
            else
            {
                colOne.Width = new GridLength(0);
            }
        }

        /// <summary>
        /// Returns 1 when the output checkbox is ticked and 0 otherwise, the same count ProductPDF
        /// returns when it adds items.
        /// </summary>
        public int GetCheckedCount()
        {
            int count = 0;

            if (chk_output_all.IsChecked == true)
            {
                count++;
            }

            return count;
        }

        public void ClearBarcodeState()
        {
            chk_output_all.IsChecked = false;
        }

        /// <summary>
        /// For each ticked output checkbox, adds fourteen items to AdcB: the password as typed and
        /// thirteen lock flags, with unset checkboxes sent as false.
        /// </summary>
        public int ProductPDF(ref ADCtoBarcode.ToBarcode AdcB)
        {
            int count = 0;

            try
            {
                if (chk_output_all.IsChecked == true)
                {
                    string password;
                    if (!string.IsNullOrEmpty(password_new.Password))
                    {
                        password = password_new.Password;
                    }
                    else
                    {
                        password = string.Empty;
                    }

                    // The password is added as typed in the box, not encrypted as in SaveData; an
                    // empty box sends an empty string.
                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.READER_PASSWORD, password);
                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.READER_LOCKPREFERENCE, chk_item1.IsChecked ?? false);
                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.READER_LOCKDATAOUTPUT, chk_item2.IsChecked ?? false);
                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.READER_LOCKENABLE, chk_item3.IsChecked ?? false);
                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.READER_LOCKNOTIFICATION, chk_item4.IsChecked ?? false);
                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.READER_LOCK1DSYMBOLOGY, chk_item5.IsChecked ?? false);
                    // chk_item6 is added for every reader ID, including those whose row is hidden
                    // on load.
                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.READER_LOCK2DSYMBOLOGY, chk_item6.IsChecked ?? false);
                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.READER_LOCKIMPORT, chk_item7.IsChecked ?? false);
                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.READER_LOCKEXPORT, chk_item8.IsChecked ?? false);
                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.READER_LOCKRESET, chk_item9.IsChecked ?? false);
                    // The item ids run in sequence except that 67108880 (READER_LOCKAIM) is skipped
                    // between the reset and new locks, so each id here must stay paired with its checkbox
                    // rather than be computed from an index.
                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.READER_LOCKNEW, chk_item10.IsChecked ?? false);
                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.READER_LOCKCOPY, chk_item11.IsChecked ?? false);
                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.READER_LOCKDELETE, chk_item12.IsChecked ?? false);
                    AdcB.AddItem(ADCtoBarcode.ADCUniqueIdentifier.READER_LOCKDATAFORMATTING, chk_item13.IsChecked ?? false);
                    // The count rises only after every AddItem succeeds, so an exception partway
                    // leaves it at 0 even though some items may already be in AdcB.
                    count++;
                }
            }
            catch (Exception e)
            {
                e.Print("ProductPDF");
            }

            if (count != 0)
            {
                // The log line is written only when this page added items.
                Log.Information(string.Format("Reader security <barcode = {0}>", count));
            }

            return count;
        }

        /// <summary>
        /// Signature of CountEventPost: add is true for a tick and false for an untick, and id
        /// identifies the sending page.
        /// </summary>
        public delegate void PostCountHandler(bool add, int id);

        public event PostCountHandler CountEventPost;

        private void Chk_output_Checked(object sender, RoutedEventArgs e)
        {
            // This page always reports id 0; ticking adds one and unticking removes one.
            CountEventPost?.Invoke(true, 0);
        }

        private void Chk_output_Unchecked(object sender, RoutedEventArgs e)
        {
            // Raised with false, the opposite of the ticked handler, so a listener's count drops
            // by one.
            CountEventPost?.Invoke(false, 0);
        }

        #endregion
    }
}
