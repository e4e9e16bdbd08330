/*
 * A WPF dialog for editing a heater profile. The CurrentSettings setter loads a HeaterProfile into
 * combo boxes, sliders and check boxes, and the getter builds a new HeaterProfile from their
 * current state. Several times are shown in minutes on the sliders but stored in seconds, so the
 * getter multiplies by 60 and the setter divides by 60. The ValueChanged handlers keep the
 * bracketed label beside each slider in step with its value. The heater-mode handler shows or
 * collapses a set of rows for standard or supplementary mode, and the save button ends the dialog
 * with DialogResult true.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using MobileDeployment.Helper.Include;

namespace MobileDeployment.UI.Enterprise
{
    /// <summary>
    /// Interaction logic for HeaterEditWindow.xaml
    /// </summary>
    public partial class HeaterEditWindow : Window
    {
        /// <summary>
        /// Holds IsActive from the last profile passed to the setter and hands it back unchanged
        /// from the getter, because no control shows or edits it.
        /// </summary>
        private bool mActive;

        /// <summary>
        /// Constructor
        /// </summary>
        public HeaterEditWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Property CurrentSettings
        /// </summary>
        public Helper.Include.HeaterProfile CurrentSettings
        {
            get
            {
                // Each read builds a fresh profile, so changing the returned object has no effect
                // on the window until it is assigned back through the setter.
                Helper.Include.HeaterProfile profile = new HeaterProfile();

                profile.ProfileName = this.Title;
                profile.IsActive = mActive;

                // The mode is stored as the raw combo index; the heater-mode handler treats 0 as
                // standard and any other index as supplementary.
                profile.HeatingMode = cbo_heater_mode.SelectedIndex;

                // Only index 1 means on. Any other index gives false, including -1 when nothing is
                // selected.
                if (cbo_heater_status.SelectedIndex == 1)
                {
                    profile.HeatingState = true;
                }
                else
                {
                    profile.HeatingState = false;
                }

                // Index 0 maps to 0.2; each index i from 1 to 10 maps to 0.5 × i, so index 4 gives
                // 2.0. An index outside 0..10, such as -1, matches no case, and Threshold keeps
                // whatever value the new HeaterProfile started with.
                int index = cbo_turn_on.SelectedIndex;
                switch (index)
                {
                    case 0:
                        profile.Threshold = 0.2F;
                        break;

                    case 1:
                        profile.Threshold = 0.5F;
                        break;

                    case 2:
                        profile.Threshold = 1.0F;
                        break;

                    case 3:
                        profile.Threshold = 1.5F;
                        break;

                    case 4:
                        profile.Threshold = 2.0F;
                        break;

                    case 5:
                        profile.Threshold = 2.5F;
                        break;

                    case 6:
                        profile.Threshold = 3.0F;
                        break;

                    case 7:
                        profile.Threshold = 3.5F;
                        break;

                    case 8:
                        profile.Threshold = 4.0F;
                        break;

                    case 9:
                        profile.Threshold = 4.5F;
                        break;

                    case 10:
                        profile.Threshold = 5.0F;
                        break;
                } // end of switch 

                // The slider is in minutes and the stored value is in seconds: 5 becomes 300.
                // Convert.ToInt32 rounds half to even before the multiplication, so 2.5 becomes 2
                // and is stored as 120.
                profile.Duration.Heater = Convert.ToInt32(slider_heater_duration.Value) * 60;
                // Scanner duration is already in seconds, matching the " s" label, so it is stored
                // without scaling.
                profile.Duration.Scanner = Convert.ToInt32(slider_scanner_duration.Value);

                profile.LowBattery = Convert.ToInt32(slider_low_battery.Value);

                profile.Temperature.Enable = Convert.ToInt32(slider_enable_heater.Value);
                profile.Temperature.Disable = Convert.ToInt32(slider_disable_heater.Value);

                // Chill time is converted from minutes to seconds in the same way as the heater
                // duration.
                profile.ChillTime = Convert.ToInt32(slider_chill.Value) * 60;

                // Stored as an integer flag: 1 when checked, 0 when unchecked.
                profile.Preemptive.Heating = (bool)chk_preemptive_heating.IsChecked ? 1 : 0;

                profile.Preemptive.DutyCycle = Convert.ToInt32(slider_duty_cycle.Value);
                // Delay time is in minutes on the slider and in seconds in the profile; the duty
                // cycle above it is a percentage and is stored unscaled.
                profile.Preemptive.DelayTime = Convert.ToInt32(slider_delay_time.Value) * 60;

                // The fast interval is in seconds and stored as is. The slow interval below is in
                // minutes and is stored in seconds.
                profile.Monitor.Fast = Convert.ToInt32(slider_fast.Value);
                profile.Monitor.Slow = Convert.ToInt32(slider_slow.Value) * 60;

                profile.PowerOnTime = Convert.ToInt32(slider_power_time.Value);

                // A check box in its third, null state counts as unchecked.
                profile.Blanking = chk_blanking.IsChecked ?? false;

                return profile;
            }

            set
            {
                // The profile name round-trips through the window title, which the getter reads
                // back.
                this.Title = value.ProfileName;
                mActive = value.IsActive;

                cbo_heater_mode.SelectedIndex = value.HeatingMode;

                // The reverse of the getter's mapping: true selects index 1 and false selects
                // index 0.
                if (value.HeatingState)
                {
                    cbo_heater_status.SelectedIndex = 1;
                }
                else
                {
                    cbo_heater_status.SelectedIndex = 0;
                }

                // The comparisons use exact float equality against the same literals the getter
                // writes, so values produced by the getter always match. A threshold that is not
                // one of these eleven values leaves the current selection of cbo_turn_on
                // unchanged.
                float threshold = value.Threshold;
                if (0.2F.Equals(threshold))
                {
                    cbo_turn_on.SelectedIndex = 0;
                }
                else if (0.5F.Equals(threshold))
                {
                    cbo_turn_on.SelectedIndex = 1;
                }
                else if (1.0F.Equals(threshold))
                {
                    cbo_turn_on.SelectedIndex = 2;
                }
                else if (1.5F.Equals(threshold))
                {
                    cbo_turn_on.SelectedIndex = 3;
                }
                else if (2.0F.Equals(threshold))
                {
                    cbo_turn_on.SelectedIndex = 4;
                }
                else if (2.5F.Equals(threshold))
                {
                    cbo_turn_on.SelectedIndex = 5;
                }
                else if (3.0F.Equals(threshold))
                {
                    cbo_turn_on.SelectedIndex = 6;
                }
                else if (3.5F.Equals(threshold))
                {
                    cbo_turn_on.SelectedIndex = 7;
                }
                else if (4.0F.Equals(threshold))
                {
                    cbo_turn_on.SelectedIndex = 8;
                }
                else if (4.5F.Equals(threshold))
                {
                    cbo_turn_on.SelectedIndex = 9;
                }
                else if (5.0F.Equals(threshold))
                {
                    cbo_turn_on.SelectedIndex = 10;
                }

                // Integer division drops any part of a minute: 150 seconds gives 2, and a later
                // read of the getter returns 120.
                slider_heater_duration.Value = value.Duration.Heater / 60;
                slider_scanner_duration.Value = value.Duration.Scanner;

                slider_low_battery.Value = (double)value.LowBattery;
                // Setting a slider to the value it already holds raises no value-change event. For
                // a value of 0 the label is therefore written here directly rather than left to an
                // event.
                if (value.LowBattery == 0)
                {
                    lbl_low_battery.Content = "(0 %)";
                }

                slider_enable_heater.Value = (double)value.Temperature.Enable;
                if (value.Temperature.Enable == 0)
                {
                    lbl_enable_heater.Content = "(0 ℃)";
                }

                slider_disable_heater.Value = (double)value.Temperature.Disable;

                // Seconds are truncated to whole minutes, as for the heater duration; a ChillTime
                // of 0 also writes its label directly.
                slider_chill.Value = value.ChillTime / 60;
                if (value.ChillTime == 0)
                {
                    lbl_chill_time.Content = "(0 minutes)";
                }

                // Only the value 1 checks the box; any other integer leaves it unchecked.
                if (value.Preemptive.Heating == 1)
                {
                    chk_preemptive_heating.IsChecked = true;
                }
                else
                {
                    chk_preemptive_heating.IsChecked = false;
                }
                slider_duty_cycle.Value = (double)value.Preemptive.DutyCycle;
                // Delay time is truncated from seconds to whole minutes: 90 seconds gives 1.
                slider_delay_time.Value = value.Preemptive.DelayTime / 60;
                if (value.Preemptive.DelayTime == 0)
                {
                    lbl_delay_time.Content = "(0 minutes)";
                }

                slider_fast.Value = value.Monitor.Fast;
                // The division is done in integers before the cast to double, so 90 seconds shows
                // as 1, not 1.5.
                slider_slow.Value = (double)(value.Monitor.Slow / 60);

                // Power-on time is in milliseconds and is shown unscaled; a value of 0 writes its
                // label directly, as for the other zero cases.
                slider_power_time.Value = (double)value.PowerOnTime;
                if (value.PowerOnTime == 0)
                {
                    lbl_power_time.Content = "(0 ms)";
                }

                chk_blanking.IsChecked = value.Blanking;
            }
        }

        /// <summary>
        /// Event handler of fast interval change
        /// </summary>
        /// <param name="sender">Slider</param>
        /// <param name="e">Additional information about the event</param>
        void Slider_fast_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            // The sender is cast with as. Anything that is not a Slider gives null and leaves the
            // label untouched. Convert.ToString(double) formats with the current culture, so 2.5
            // may show as "2,5".
            Slider slider = sender as Slider;
            if (slider != null)
            {
                lbl_fast_interval.Content = "(" + Convert.ToString(slider.Value) + " s)";
            }
        }

        /// <summary>
        /// Event handler of slow interval change
        /// </summary>
        /// <param name="sender">Slider</param>
        /// <param name="e">Additional information about the event</param>
        void Slider_slow_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            Slider slider = sender as Slider;
            if (slider != null)
            {
                // The unit text comes from the application resource STR_Minutes. FindResource
                // throws if that key is not found in any resource dictionary.
                lbl_slow_interval.Content = "(" + Convert.ToString(slider.Value) + (string)(Application.Current.FindResource("STR_Minutes")) + ")";;
            }
        }

        /// <summary>
        /// Event handler of power on time change
        /// </summary>
        /// <param name="sender">Slider</param>
        /// <param name="e">Additional information about the event</param>
        void Slider_power_time_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            Slider slider = sender as Slider;
            if (slider != null)
            {
                // Power-on time is shown in milliseconds, the same unit the profile stores.
                lbl_power_time.Content = "(" + Convert.ToString(slider.Value) + " ms)";
            }
        }
     
        /// <summary>
        /// Event handler of preemptive delay time change
        /// </summary>
        /// <param name="sender">Slider</param>
        /// <param name="e">Additional information about the event</param>
        void Slider_delay_time_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            Slider slider = sender as Slider;
            if (slider != null)
            {
                // Shows the slider value in minutes; the getter stores this value multiplied by
                // 60.
                lbl_delay_time.Content = "(" + Convert.ToString(slider.Value) + (string)(Application.Current.FindResource("STR_Minutes")) + ")";
            }
        }

        /// <summary>
        /// Event handler of scanner duration time change
        /// </summary>
        /// <param name="sender">Slider</param>
        /// <param name="e">Additional information about the event</param>
        void Slider_scanner_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            Slider slider = sender as Slider;
            if (slider != null)
            {
                // Scanner duration is shown in seconds, matching the unscaled value the getter
                // stores.
                lbl_scanner_duration.Content = "(" + Convert.ToString(slider.Value) + " s)";
            }
        }

        /// <summary>
        /// Event handler of Disable temperature change
        /// </summary>
        /// <param name="sender">Slider</param>
        /// <param name="e">Additional information about the event</param>
        void Slider_disable_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            Slider slider = sender as Slider;
            if (slider != null)
            {
                // Disable temperature is shown in degrees Celsius, with the same bracketed format
                // the setter uses for the enable temperature at 0.
                lbl_disable_heater.Content = "(" + Convert.ToString(slider.Value) + " ℃)";
            }
        }

        /// <summary>
        /// Event handler of Preemptive Duty cycle change
        /// </summary>
        /// <param name="sender">Slider</param>
        /// <param name="e">Additional information about the event</param>
        void Slider_duty_cycle_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            Slider slider = sender as Slider;
            if (slider != null)
            {
                // Duty cycle is shown as a percentage.
                lbl_duty_cycle.Content = "(" + Convert.ToString(slider.Value) + " %)";
            }
        }

        /// <summary>
        /// Event handler of Chill time change
        /// </summary>
        /// <param name="sender">Slider</param>
        /// <param name="e">Additional information about the event</param>
        void Slider_chill_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            Slider slider = sender as Slider;
            if (slider != null)
            {
                // Chill time is shown in minutes, with the unit text taken from the STR_Minutes
                // resource.
                lbl_chill_time.Content = "(" + Convert.ToString(slider.Value) + (string)(Application.Current.FindResource("STR_Minutes")) + ")";
            }
        }

        /// <summary>
        /// Event handler of Enable temperature change
        /// </summary>
        /// <param name="sender">Slider</param>
        /// <param name="e">Additional information about the event</param>
        void Slider_enable_heater_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            Slider slider = sender as Slider;
            if (slider != null)
            {
                // This label is also written directly by the setter when the enable temperature is
                // 0, since no event fires then.
                lbl_enable_heater.Content = "(" + Convert.ToString(slider.Value) + " ℃)";
            }
        }

        /// <summary>
        /// Event handler of Low battery change
        /// </summary>
        /// <param name="sender">Slider</param>
        /// <param name="e">Additional information about the event</param>
        void Slider_low_battery_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            Slider slider = sender as Slider;
            if (slider != null)
            {
                // This label is also written directly by the setter when LowBattery is 0.
                lbl_low_battery.Content = "(" + Convert.ToString(slider.Value) + " %)";
            }
        }

        /// <summary>
        /// Event handler of heater duration time change
        /// </summary>
        /// <param name="sender">Slider</param>
        /// <param name="e">Additional information about the event</param>
        void Slider_heater_duration_ValueChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<double> e)
        {
            Slider slider = sender as Slider;
            if (slider != null)
            {
                // Heater duration is shown in minutes; the profile holds it in seconds.
                lbl_heater_duration.Content = "(" + Convert.ToString(slider.Value) + (string)(Application.Current.FindResource("STR_Minutes")) + ")";
            }
        }
    
        /// <summary>
        /// Event handler of heater mode change
        /// </summary>
        /// <param name="sender">ComboBox</param>
        /// <param name="e">Additional information about the event</param>
        private void Cbo_heater_mode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            if (comboBox != null)
            {
                // When nothing is selected, SelectedIndex is -1, which falls into the
                // supplementary branch.
                int selected = comboBox.SelectedIndex;

                if (selected == 0) //Standard mode
                {
                    // Standard mode gives all nine rows a height of 35, locks the status combo,
                    // and forces it to index 0, which the getter reads as HeatingState false.
                    item_tune_on.Height = item_d_heater.Height = item_enable_temp.Height = item_chill.Height = item_heating.Height = item_duty_cycle.Height = item_delay_time.Height = item_fast.Height = item_disable_temp.Height = new GridLength(35);

                    cbo_heater_status.IsEnabled = false;
                    cbo_heater_status.SelectedIndex = 0;
                    cbo_turn_on.Visibility = Visibility.Visible;
                }
                else //Supplementary mode
                {
                    // Supplementary mode collapses the same nine rows to zero height. Their
                    // controls keep their values, so the getter still reads and stores them. The
                    // status combo becomes editable.
                    item_tune_on.Height = item_d_heater.Height = item_enable_temp.Height = item_chill.Height = item_heating.Height = item_duty_cycle.Height = item_delay_time.Height = item_fast.Height = item_disable_temp.Height = new GridLength(0);

                    cbo_heater_status.IsEnabled = true;
                    // Hidden, unlike Collapsed, still reserves the combo's layout space.
                    cbo_turn_on.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Event handler of heater enable change
        /// </summary>
        /// <param name="sender">CheckBox</param>
        /// <param name="e">Additional information about the event</param>
        private void Chk_heater_enable_Checked(object sender, RoutedEventArgs e)
        {
            // On check, the status combo is editable only when the mode index is exactly 1.
            if (cbo_heater_mode.SelectedIndex == 1)
            {
                cbo_heater_status.IsEnabled = true;
            }
            else
            {
                cbo_heater_status.IsEnabled = false;               
            }
        }

        /// <summary>
        /// Event handler of heater enable change
        /// </summary>
        /// <param name="sender">CheckBox</param>
        /// <param name="e">Additional information about the event</param>
        private void Chk_heater_enable_Unchecked(object sender, RoutedEventArgs e)
        {
            // Unchecking locks the status combo and resets it to index 0, which the getter reads
            // as HeatingState false.
            cbo_heater_status.IsEnabled = false;
            cbo_heater_status.SelectedIndex = 0;
        }

        /// <summary>
        /// Save button click event to confirm new adjusted settings
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">Additional information about the event</param>
        private void Btn_save_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult to true makes ShowDialog return true to the caller. This only
            // works on a window opened with ShowDialog, so a caller can tell a save apart from
            // other ways of closing the window.
            this.DialogResult = true;
            this.Close();
        }
    }
}
