/*
 * A WPF user control that shows reader preferences and edits them. The preference passed to the
 * constructor is applied to the controls when the control loads. SaveData reads the controls back
 * into a new ReaderPreference. ResetData fills the controls with defaults built for the project's
 * reader type. Trigger mode and usage time are stored as codes and milliseconds but shown as combo
 * box indexes. SaveData and SetControlValue each hold one direction of that mapping, so the two
 * must be changed together.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;

namespace MobileDeployment.Control
{
    /// <summary>
    /// PreferenceEX25Page.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class PreferenceEX25Page : UserControl
    {
        /// <summary>
        /// A shared instance that is used only by ResetData, to look up the project's reader type.
        /// </summary>
        private Global MDSHelper = Global.getInstance();

        /// <summary>
        /// Applied to the controls in the Loaded handler, not in the constructor, and never written
        /// back, because SaveData always returns a new object.
        /// </summary>
        private ReaderPreference current;

        public PreferenceEX25Page(ReaderPreference preference)
        {
            current = preference;
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            SetControlValue(current);
        }

        /// <summary>
        /// When a combo box index matches no case, for example -1 with nothing selected, that field
        /// keeps the value set by ReaderPreference's parameterless constructor. An exception is
        /// logged, and the object filled up to that point is still returned.
        /// </summary>
        public ReaderPreference SaveData()
        {
            ReaderPreference preference = new ReaderPreference();
            try
            {
                int key = cbo_mode.SelectedIndex;
                // This index-to-code table is the reverse of the switch in SetControlValue. For
                // example, index 2 saves 80, and 80 loads back as index 2.
                switch (key)
                {
                    case 0:  // 연속
                        preference.triggerMode = 0;
                        break;
                    case 1:  // 자동
                        preference.triggerMode = 7;
                        break;
                    case 2:  // 단일
                        preference.triggerMode = 80;
                        break;
                    case 3:  // HHP 단일
                        preference.triggerMode = 81;
                        break;
                    default:
                        break;
                }

                key = cbo_usage_time.SelectedIndex;
                // Each index is stored as milliseconds. For example, index 2 gives 300000 ms,
                // which is 5 minutes. SetControlValue divides by 60000 to find the index again.
                switch (key)
                {
                    case 0:
                        preference.timeoutPresentationMode = 60000;
                        break;
                    case 1:
                        preference.timeoutPresentationMode = 120000;
                        break;
                    case 2:
                        preference.timeoutPresentationMode = 300000;
                        break;
                    case 3:
                        preference.timeoutPresentationMode = 600000;
                        break;
                    case 4:
                        preference.timeoutPresentationMode = 900000;
                        break;
                    default:
                        break;
                }
                // Convert.ToBoolean turns a null IsChecked into false, so an indeterminate
                // checkbox is saved as off.
                preference.decodingIllumination = Convert.ToBoolean(chk_illumination.IsChecked);
                // The combo index is stored as it is, so the order of the items in cbo_aimmode is
                // the stored value.
                preference.aimerMode = cbo_aimmode.SelectedIndex;
                preference.centerDecoding = Convert.ToBoolean(chk_centerdecoding.IsChecked);
                // Convert.ToInt32 rounds a double to the nearest even integer on ties, so 12.5 is
                // saved as 12.
                preference.centerDecodingTolerance = Convert.ToInt32(slider_tolerancey.Value);
                // Only an explicit true gives 1. Both false and null give 0.
                if (chk_aim.IsChecked == true)
                {
                    preference.transmitCodeIdChar = 1;  // 항상 전송
                }
                else
                {
                    preference.transmitCodeIdChar = 0;  // 전송하지 않음
                }
                preference.GeneratorTriggerMode         = Convert.ToBoolean(chk_output_mode.IsChecked);
                preference.GeneratorIllumination        = Convert.ToBoolean(chk_output_illumination.IsChecked);
                preference.GeneratorAimerMode           = Convert.ToBoolean(chk_output_aimer.IsChecked);
                preference.GeneratorCenterDecoding      = Convert.ToBoolean(chk_output_centerdecoding.IsChecked);
                preference.GeneratorDecodingTolerance   = Convert.ToBoolean(chk_output_tolerance.IsChecked);
                preference.GeneratorTransmitCodeId      = Convert.ToBoolean(chk_output_aim.IsChecked);
            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex);
            }
            return preference;
        }

        /// <summary>
        /// The source argument is only written to the log and does not change the defaults.
        /// </summary>
        public void ResetData(string source = "ResetControlModule")
        {
            Serilog.Log.Information("<PreferenceEX25> ResetData = " + source);

            int iProjectType = MDSHelper.GetProjectInfo(ProjectInfo.Reader);

            // The defaults come from the ReaderPreference constructor, keyed by the reader type
            // stored in the global project info.
            var xdoc = new ReaderPreference(iProjectType);

            SetControlValue(xdoc);
        }

        private void SetControlValue(ReaderPreference definition)
        {
            try
            {
                int key;
                // Any code other than 7, 80 or 81 falls through to index 0, the same as code 0.
                switch (definition.triggerMode)
                {
                    case 7:
                        cbo_mode.SelectedIndex = 1;
                        break;
                    case 80:
                        cbo_mode.SelectedIndex = 2;
                        break;
                    case 81:
                        cbo_mode.SelectedIndex = 3;
                        break;
                    case 0:
                    default:
                        cbo_mode.SelectedIndex = 0;
                        break;
                }

                // Integer division maps milliseconds to whole minutes. For example, 90000 gives 1
                // and then index 0, and 0 also gives index 0. A value such as 180000 gives 3,
                // which hits the default and leaves the current selection unchanged.
                key = definition.timeoutPresentationMode / 60000;
                switch (key)
                {
                    case 0:
                    case 1:
                        cbo_usage_time.SelectedIndex = 0;
                        break;
                    case 2:
                        cbo_usage_time.SelectedIndex = 1;
                        break;
                    case 5:
                        cbo_usage_time.SelectedIndex = 2;
                        break;
                    case 10:
                        cbo_usage_time.SelectedIndex = 3;
                        break;
                    case 15:
                        cbo_usage_time.SelectedIndex = 4;
                        break;
                    default:
                        break;
                }
                chk_illumination.IsChecked = definition.decodingIllumination;
                cbo_aimmode.SelectedIndex = definition.aimerMode;
                chk_centerdecoding.IsChecked = definition.centerDecoding;
                // The value is clamped to the range 0 to 100 before it is given to the slider.
                if (definition.centerDecodingTolerance < 0)
                {
                    slider_tolerancey.Value = 0;
                }
                else if (definition.centerDecodingTolerance > 100)
                {
                    slider_tolerancey.Value = 100;
                }
                else
                {
                    slider_tolerancey.Value = definition.centerDecodingTolerance;
                }
                // The ValueChanged handler updates the label only when the slider value actually
                // changes. A tolerance of 0, which may equal the slider's current value, therefore
                // sets the label directly.
                if (definition.centerDecodingTolerance == 0)
                {
                    lbl_value.Content = "(" + Convert.ToString(definition.centerDecodingTolerance) + ")";
                }
                if (definition.transmitCodeIdChar == 1)
                {
                    chk_aim.IsChecked = true;
                }
                else
                {
                    chk_aim.IsChecked = false;
                }

                chk_output_mode.IsChecked           = definition.GeneratorTriggerMode;
                chk_output_illumination.IsChecked   = definition.GeneratorIllumination;
                chk_output_aimer.IsChecked          = definition.GeneratorAimerMode;
                chk_output_centerdecoding.IsChecked = definition.GeneratorCenterDecoding;
                chk_output_tolerance.IsChecked      = definition.GeneratorDecodingTolerance;
                chk_output_aim.IsChecked            = definition.GeneratorTransmitCodeId;
            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex);
            }
        }

        /// <summary>
        /// This handler also runs when SetControlValue sets cbo_mode.SelectedIndex, so loaded
        /// values enable or disable the usage-time combo. Index 0 disables it. An index of -1
        /// leaves its enabled state unchanged.
        /// </summary>
        private void Cbo_mode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ComboBox cbo)
            {
                switch (cbo.SelectedIndex)
                {
                    case 0:  // 연속
                        cbo_usage_time.IsEnabled = false;
                        break;
                    case 1:  // 자동
                    case 2:  // 단일
                    case 3:  // HHP 단일
                        cbo_usage_time.IsEnabled = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// True gives the column colOne a fixed 40-pixel width. False collapses it to zero width.
        /// </summary>
        public void SetBarcodeMode(bool flag)
        {
            if (flag) colOne.Width = new GridLength(40); else colOne.Width = new GridLength(0);
        }

        /// <summary>
        /// This unchecks only the six generator checkboxes. The other controls are left unchanged.
        /// </summary>
        public void ClearBarcodeState()
        {
            chk_output_mode.IsChecked = chk_output_aimer.IsChecked = chk_output_centerdecoding.IsChecked = chk_output_tolerance.IsChecked = chk_output_illumination.IsChecked = chk_output_aim.IsChecked = false;
        }

        /// <summary>
        /// The label shows the raw slider value. A value of 12.5 appears as "(12.5)", while
        /// SaveData stores 12.
        /// </summary>
        private void Slider_tolerancey_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                lbl_value.Content = "(" + Convert.ToString(slider.Value) + ")";
            }
        }
    }
}
