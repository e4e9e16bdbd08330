/*
 * Binds the software trigger settings (enable, size index, auto start) to the controls of this
 * page and moves them between the page, the profile data kept by Global, a device JSON file and
 * barcode output. UserControl_Loaded and SyncDeviceData fill the controls from a settings object,
 * and ResetData sets fixed defaults instead. SaveData writes the control values back into the
 * profile object in place. ProductPDF adds the values to a barcode builder only when the output
 * check box is ticked.
 */
using MobileDeployment.Helper.File;
using MobileDeployment.Helper;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.Include;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace MobileDeployment.Control
{
    /// <summary>
    /// SoftWareTriggerPage.xaml 的互動邏輯
    /// </summary>
    public partial class SoftWareTriggerPage : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Gives the page access to the profile data and file names.
        /// </summary>
        private Global MDSHelper = Global.getInstance();

        public SoftWareTriggerPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The defaults are set here on the controls and not taken from a settings object; the
        /// profile stays unchanged until SaveData runs.
        /// </summary>
        public void ResetData()
        {
            Serilog.Log.Information("SoftWareTriggerPage ResetData");
            this.chk_enable.IsChecked = false;
            // Selects the second entry of the size combo box as the default size.
            this.cbo_size.SelectedIndex = 1;
            this.chk_autostart.IsChecked = false;
        }

        public bool SaveData()
        {
            try
            {
                // The values are written into the returned object in place and nothing is passed
                // back to Global.
                SoftwareTriggerSetting Data = (SoftwareTriggerSetting)MDSHelper.GetApplicationData((int)ProfileType.SOFTWARE_TRIGGER);
                if (Data != null)
                {
                    // Casting a null IsChecked to bool throws, and the catch below then returns
                    // false.
                    Data.Enable = (bool)chk_enable.IsChecked;
                    Data.Size = cbo_size.SelectedIndex;
                    Data.AutoStart = (bool)chk_autostart.IsChecked;
                }

                // Also returns true when there is no settings object, even though nothing was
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
                SoftwareTriggerSetting Data = (SoftwareTriggerSetting)MDSHelper.GetApplicationData((int)ProfileType.SOFTWARE_TRIGGER);
                if (Data != null)
                {
                    this.chk_enable.IsChecked = Data.Enable;
                    this.cbo_size.SelectedIndex = Data.Size;
                    this.chk_autostart.IsChecked = Data.AutoStart;
                }
            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex);
            }
        }

        public MDSErr SyncDeviceData(string path)
        {
            string filePath = System.IO.Path.Combine(path, MDSHelper.GetFilename((int)ProfileType.SOFTWARE_TRIGGER));
            // A null result is taken to mean that the device file could not be read.
            SoftwareTriggerSetting Data = (SoftwareTriggerSetting)JSONSerializerHelper.OnlyDeserialize(typeof(SoftwareTriggerSetting), filePath);
            if (Data == null)
            {
                return MDSErr.SW_TRIGGER_NOT_FOUND;
            }
            // Invoke runs synchronously on the UI thread, so a worker thread can call this method
            // and only gets its result after the controls have been updated.
            this.Dispatcher.Invoke((Action)(() => {
                try {
                    this.chk_enable.IsChecked = Data.Enable;
                    this.cbo_size.SelectedIndex = Data.Size;
                    this.chk_autostart.IsChecked = Data.AutoStart;
                    Serilog.Log.Information("SoftWareTriggerPage update ok");
                }
                catch(Exception ex){
                    // A failure while setting the controls is only logged, and NONE is still
                    // returned.
                    LoggerManager.Print(ex);
                }
            }));
            
            return MDSErr.NONE;
        }

        public void SetBarcodeMode(bool flag)
        {
            if (flag == true)
            {
                // A column width of 40 shows the barcode output check box and 0 hides it.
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
            if (this.chk_output_trigger.IsChecked == true)
            {
                ret++;
            }

            return ret;
        }

        public void ClearBarcodeState()
        {
            this.chk_output_trigger.IsChecked = false;
        }

        public int ProductPDF(ref ADCtoBarcode.ToBarcode AdcB)
        {
            int ret = 0;
            try
            {
                if (this.chk_output_trigger.IsChecked == true)
                {
                    AdcB.AddItem((int)BarcodeID.SOFTWARE_TRIGGER_ENABLE, (bool)this.chk_enable.IsChecked);
                    AdcB.AddItem((int)BarcodeID.SOFTWARE_TRIGGER_SIZE_SELECTION, this.cbo_size.SelectedIndex);
                    AdcB.AddItem((int)BarcodeID.SOFTWARE_TRIGGER_AUTO_START, (bool)this.chk_autostart.IsChecked);
                    // Counted only when all three items are added; if AddItem throws partway, the
                    // items already added stay in AdcB and 0 is returned.
                    ret++;
                }
            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex);
            }
            
            Serilog.Log.Information(string.Format("SoftWareTriggerPage barcode={0}", ret));
            return ret;
        }
    }
}
