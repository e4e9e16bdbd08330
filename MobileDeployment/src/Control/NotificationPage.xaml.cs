/*
 * Shows and collects notification settings: LED duration, vibration count, beeper choices and four
 * output check boxes. The constructor keeps the given notification, and UserControl_Loaded pushes
 * it into the controls through SetControlValue. ResetData does the same with defaults built from
 * the project's reader module. SaveData reads the controls back into a new TalvaVelNotification,
 * and the remaining methods let other code show or hide the output columns, count checked outputs
 * and clear them.
 */
using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.Include;
using System;
using System.Windows;
using System.Windows.Controls;

namespace MobileDeployment.Control
{
    /// <summary>
    /// NotificationPage.xaml 的互動邏輯
    /// </summary>
    public partial class NotificationPage : UserControl
    {
        /// <summary>
        /// Global helper instance
        /// </summary>
        readonly Global MDSHelper = Global.getInstance();
        /// <summary>
        /// Settings applied when the control loads; SaveData returns a new object and never writes
        /// back to this one.
        /// </summary>
        TalvaVelNotification current;
        public NotificationPage(TalvaVelNotification notification)
        {
            current = notification;
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            SetControlValue(current);
        }
        /// <summary>
        /// Maps combo indexes to values, so LED index 2 gives ledDuration 1000. Vibrator index 0
        /// turns vibration off, and 1 to 10 turn it on with that many counts; any other index, such
        /// as -1 for no selection, leaves the new object's default vibration values.
        /// </summary>
        public TalvaVelNotification SaveData()
        {

            TalvaVelNotification notification = new TalvaVelNotification();

            try
            {
                notification.ledDuration = 500 * cbo_led.SelectedIndex;
                switch (cbo_vibrator.SelectedIndex)
                {
                    case 0:
                        notification.enableVibrator = false;
                        notification.vibrationCounter = 0;
                        break;
                    case 1:
                        notification.enableVibrator = true;
                        notification.vibrationCounter = 1;
                        break;
                    case 2:
                        notification.enableVibrator = true;
                        notification.vibrationCounter = 2;
                        break;
                    case 3:
                        notification.enableVibrator = true;
                        notification.vibrationCounter = 3;
                        break;
                    case 4:
                        notification.enableVibrator = true;
                        notification.vibrationCounter = 4;
                        break;
                    case 5:
                        notification.enableVibrator = true;
                        notification.vibrationCounter = 5;
                        break;
                    case 6:
                        notification.enableVibrator = true;
                        notification.vibrationCounter = 6;
                        break;
                    case 7:
                        notification.enableVibrator = true;
                        notification.vibrationCounter = 7;
                        break;
                    case 8:
                        notification.enableVibrator = true;
                        notification.vibrationCounter = 8;
                        break;
                    case 9:
                        notification.enableVibrator = true;
                        notification.vibrationCounter = 9;
                        break;
                    case 10:
                        notification.enableVibrator = true;
                        notification.vibrationCounter = 10;
                        break;
                }
                notification.ReaderBeep = cbo_beeper.SelectedIndex;
                notification.TimeoutBeep = cbo_beeper_timeout.SelectedIndex;
                // IsChecked.Value throws when a box is indeterminate; the exception is logged and
                // the partly filled object is still returned.
                notification.GeneratorLED = chk_output_led.IsChecked.Value;
                notification.GeneratorVibrator = chk_output_vibrator.IsChecked.Value;
                notification.GeneratorBeep = chk_output_beeper.IsChecked.Value;
                notification.GeneratorBeepTimeout = chk_output_beeper_timeout.IsChecked.Value;

            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex);
            }

            return notification;
        }

        /// <summary>
        /// The source text only labels the log entry; the controls are reset from defaults for the
        /// project's reader module.
        /// </summary>
        public void ResetData(string source = "ResetControlModule")
        {
            Serilog.Log.Information("<Notification> ResetData = " + source);
            SetControlValue(new TalvaVelNotification(MDSHelper.GetProjectInfo(ProjectInfo.Reader)));
        }

        /// <summary>
        /// Inverse of SaveData's index mapping, plus hiding of the timeout option for reader
        /// modules that lack it.
        /// </summary>
        private void SetControlValue(TalvaVelNotification notification)
        {
            // A duration of 10 selects the same entry as 500, index 1. Other values are divided by
            // 500 with truncation, so 1500 gives 3 and 700 gives 1.
            if (notification.ledDuration == 10)
            {
                cbo_led.SelectedIndex = 1;
            }
            else
            {
                cbo_led.SelectedIndex = notification.ledDuration / 500;
            }

            if (!notification.enableVibrator)
            {
                cbo_vibrator.SelectedIndex = 0;
            }
            else
            {
                cbo_vibrator.SelectedIndex = notification.vibrationCounter;
            }

            cbo_beeper.SelectedIndex = notification.ReaderBeep;
            cbo_beeper_timeout.SelectedIndex = notification.TimeoutBeep;
            chk_output_led.IsChecked = notification.GeneratorLED;
            chk_output_vibrator.IsChecked = notification.GeneratorVibrator;
            chk_output_beeper.IsChecked = notification.GeneratorBeep;

            // Only the listed reader modules get the timeout output. For any other module, the
            // timeout row collapses to height zero and its check box keeps its current state.
            switch (MDSHelper.GetProjectInfo(ProjectInfo.Reader))
            {
                case ReaderModule.RMD2030_USBHID:
                case ReaderModule.RMD9100_USBHID:
                case ReaderModule.RMD9100_USBHID_WithHFCardSlot:
                case ReaderModule.RMD5100_USBHID:
                case ReaderModule.RMD5040_RS232:
                case ReaderModule.RMD7060_USBHID:
                case ReaderModule.RMD2010_USBHID:
                case ReaderModule.RMD2070_USBHID:
                case ReaderModule.RMD2030_USBCDC:
                case ReaderModule.RMD2010_USBCDC:
                case ReaderModule.RMD3090_USBHID:
                case ReaderModule.RMD3060_USBHID:
                case ReaderModule.RMD3090_USBHID_WithHF:
                    chk_output_beeper_timeout.IsChecked = notification.GeneratorBeepTimeout;
                    break;
                default:
                    item_timeout.Height = new GridLength(0);
                    break;
            }
        }
        /// <summary>
        /// True shows the three columns at 40 units wide, and false collapses them to zero.
        /// </summary>
        public void SetBarcodeMode(bool flag)
        {
            GridLength width;
            if (flag)
            {
                colThree.Width = colTwo.Width = colOne.Width = width = new GridLength(40);
            }
            else
            {
                colThree.Width = colTwo.Width = colOne.Width = width = new GridLength(0);
            }
        }
        /// <summary>
        /// Counts outputs checked true, from 0 to 4; an indeterminate box is not counted.
        /// </summary>
        public int GetCheckedCount()
        {
            int count = 0;

            if (chk_output_led.IsChecked == true)
                count++;
            if (chk_output_vibrator.IsChecked == true)
                count++;
            if (chk_output_beeper.IsChecked == true)
                count++;
            if (chk_output_beeper_timeout.IsChecked == true)
                count++;

            return count;
        }
        /// <summary>
        /// Unchecks all four outputs, including the timeout one even when its row is hidden.
        /// </summary>
        public void ClearBarcodeState()
        {
            chk_output_led.IsChecked = chk_output_vibrator.IsChecked = chk_output_beeper.IsChecked = chk_output_beeper_timeout.IsChecked = false;
        }
    }
}
