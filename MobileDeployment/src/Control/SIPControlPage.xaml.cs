/*
 * Binds the soft input panel (SIP) settings to the controls of this page and moves them between
 * the page, the profile data kept by Global, a device JSON file and barcode output.
 * UserControl_Loaded, ResetData and SyncDeviceData all fill the controls through SetControlValue,
 * and SaveData writes the control values back into the profile object in place. TempKeyboardList
 * is the one keyboard list that both keyboard combo boxes show, and SaveData copies it back into
 * the profile. ProductPDF adds the same values to a barcode builder, but only when the output
 * check box is ticked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using MobileDeployment.Helper;
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.Include;
using Serilog;

namespace MobileDeployment.Control
{
    /// <summary>
    /// SIPControlPage.xaml 的互動邏輯
    /// </summary>
    public partial class SIPControlPage : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Holds the object returned by Global.getInstance(), which gives this page its model,
        /// project info, file names and profile data.
        /// </summary>
        private Global MDSHelper = Global.getInstance();
        /// <summary>
        /// Read once in the constructor, so ResetData uses the model that was current when the page
        /// was created.
        /// </summary>
        private DeviceModel Model;
        /// <summary>
        /// Both keyboard combo boxes use this list as their ItemsSource, so a keyboard picked in
        /// either combo box is an entry of this list.
        /// </summary>
        private List<SystemKeyboard> TempKeyboardList = new List<SystemKeyboard>();

        public SIPControlPage()
        {
            InitializeComponent();
            Model = MDSHelper.GetModelID();
        }

        public void ResetData()
        {
            Log.Information("SIPControlPage ResetData");
            // Builds default values from the model and SDK level instead of from the stored
            // profile, and only changes the controls; SaveData must run before the defaults reach
            // the profile.
            SipDefinition Data = new SipDefinition();
            Data.InitialParameter(Model, MDSHelper.GetProjectInfo(ProjectInfo.SDK_Level));
            SetControlValue(Data);
        }

        public bool SaveData()
        {
            try
            {
                // The changes are written into the returned object in place and nothing is passed
                // back, so they only take effect if that object is the one Global keeps.
                SipDefinition Data = (SipDefinition)MDSHelper.GetApplicationData((int)ProfileType.SIP_CONTROL);
                if (Data != null)
                {
                    // Casting a null IsChecked to bool throws, and the catch below then returns
                    // false with the profile only partly updated.
                    Data.Enable = (bool)chk_enable.IsChecked;
                    Data.Size = cbo_size.SelectedIndex;
                    Data.AutoStart = (bool)chk_autostart.IsChecked;
                    Data.Force = (bool)chk_force.IsChecked;
                    
                    // An index of -1 means no keyboard is selected, so the stored Keyboard1 stays
                    // as it was.
                    if (cbo_keyboard1.SelectedIndex != -1)
                    {
                        SystemKeyboard sk = this.cbo_keyboard1.SelectedItem as SystemKeyboard;
                        Data.Keyboard1 = sk.PackageName;
                    }
                    
                    if (cbo_keyboard2.SelectedIndex != -1)
                    {
                        SystemKeyboard sk = this.cbo_keyboard2.SelectedItem as SystemKeyboard;
                        Data.Keyboard2 = sk.PackageName;
                    }
                    
                    // The profile's list is replaced with the page's working copy, not merged with
                    // it.
                    Data.KeyboardLists.Clear();
                    TempKeyboardList.ForEach(i => Data.KeyboardLists.Add(i));
                }

                // Also returns true when there is no profile object, even though nothing was
                // saved.
                return true;
            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex);
            }

            return false;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                SipDefinition Data = (SipDefinition)MDSHelper.GetApplicationData((int)ProfileType.SIP_CONTROL);
                if (Data != null)
                {
                    SetControlValue(Data);
                }
            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex);
            }
        }

        private void SetControlValue(SipDefinition data)
        {
            this.chk_enable.IsChecked = data.Enable;
            this.cbo_size.SelectedIndex = data.Size;
            this.chk_autostart.IsChecked = data.AutoStart;
            this.chk_force.IsChecked = data.Force;
            
            // Refilled in place instead of replaced, because both combo boxes already hold this
            // same list as their ItemsSource.
            this.TempKeyboardList.Clear();
            data.KeyboardLists.ForEach(keyboard => this.TempKeyboardList.Add(keyboard));

            this.cbo_keyboard1.ItemsSource = this.TempKeyboardList;
            this.cbo_keyboard2.ItemsSource = this.TempKeyboardList;
            // List<T> raises no change notifications, so Refresh makes each combo box read the
            // cleared and refilled list again.
            this.cbo_keyboard1.Items.Refresh();
            this.cbo_keyboard2.Items.Refresh();
            
            bool matched = false;
            int i = 0;
            // Finds the index of the first keyboard whose PackageName equals Keyboard1 by
            // culture-aware, case-sensitive comparison; for example, with packages [a, b, c] and
            // Keyboard1 "b", i ends at 1.
            foreach (SystemKeyboard bean in this.TempKeyboardList)
            {
                if (String.Compare(bean.PackageName, data.Keyboard1) == 0)
                {
                    matched = true;
                    break;
                }
                i++;
            }
            
            if (matched)
            {
                this.cbo_keyboard1.SelectedIndex = i;
            }
            else
            {
                // When no package name matches, the first keyboard is selected instead.
                this.cbo_keyboard1.SelectedIndex = 0;
            }
            
            // Keyboard2 is looked up the same way, with its own match flag and index.
            matched = false;
            i = 0;
            foreach (SystemKeyboard bean in this.TempKeyboardList)
            {
                if (String.Compare(bean.PackageName, data.Keyboard2) == 0)
                {
                    matched = true;
                    break;
                }
                i++;
            }
            
            if (matched)
            {
                this.cbo_keyboard2.SelectedIndex = i;
            }
            else
            {
                this.cbo_keyboard2.SelectedIndex = 0;
            }
        }

        public MDSErr SyncDeviceData(string path)
        {
            string filePath = System.IO.Path.Combine(path, MDSHelper.GetFilename((int)ProfileType.SIP_CONTROL));
            
            // A null result is taken to mean that the device file could not be read.
            SipDefinition Data = (SipDefinition)JSONSerializerHelper.OnlyDeserialize(typeof(SipDefinition), filePath);
            if (Data == null)
            {
                return MDSErr.SIP_CONTROL_NOT_FOUND;
            }
            
            // Invoke runs synchronously on the UI thread, so this method can be called from a
            // worker thread and still returns only after the controls are set.
            this.Dispatcher.Invoke((Action)(() => {
                try {
                    SetControlValue(Data);
                    Log.Information("SIPControlPage update ok");
                }
                catch (Exception exx){
                    // A failure while setting the controls is only logged, and the method still
                    // returns NONE.
                    LoggerManager.Print(exx);
                }
            }));
            
            return MDSErr.NONE;
        }

        public void SetBarcodeMode(bool flag)
        {
            // A column width of 40 shows the barcode output check box and 0 hides it.
            if (flag == true)
            {
                this.colOne.Width = new GridLength(40);
            }
            else
            {
                this.colOne.Width = new GridLength(0);
            }
        }

        /// <summary>
        /// Returns 0 or 1, because this page adds at most one barcode group.
        /// </summary>
        public int GetCheckedCount()
        {
            int ret = 0;
            if (this.chk_output_sip.IsChecked == true)
            {
                ret++;
            }

            return ret;
        }

        public void ClearBarcodeState()
        {
            this.chk_output_sip.IsChecked = false;
        }

        public int ProductPDF(ref ADCtoBarcode.ToBarcode AdcB)
        {
            int ret = 0;
            try
            {
                // Nothing is added unless the output box is ticked.
                if (this.chk_output_sip.IsChecked == true)
                {
                    AdcB.AddItem((int)BarcodeID.SIP_CONTROL_ENABLE, (bool)this.chk_enable.IsChecked);
                    AdcB.AddItem((int)BarcodeID.SIP_CONTROL_SIZE_SELECTION, this.cbo_size.SelectedIndex);
                    AdcB.AddItem((int)BarcodeID.SIP_CONTROL_AUTO_START, (bool)this.chk_autostart.IsChecked);
                    AdcB.AddItem((int)BarcodeID.SIP_CONTROL_FORCE, (bool)this.chk_force.IsChecked);
                    
                    SystemKeyboard sk = this.cbo_keyboard1.SelectedItem as SystemKeyboard;
                    // A keyboard item is added only when that combo box has a selection.
                    if (sk != null)
                    {
                        AdcB.AddItem((int)BarcodeID.SIP_CONTROL_KEYBOARD1, sk.PackageName);
                    }
                    
                    sk = this.cbo_keyboard2.SelectedItem as SystemKeyboard;
                    if (sk != null)
                    {
                        AdcB.AddItem((int)BarcodeID.SIP_CONTROL_KEYBOARD2, sk.PackageName);
                    }
                    
                    // If AddItem throws partway, the items already added stay in AdcB but the
                    // method returns 0.
                    ret++;
                }
            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex);
            }
            
            Log.Information(string.Format("SIPControlPage barcode={0}", ret));
            return ret;
        }
    }
}
