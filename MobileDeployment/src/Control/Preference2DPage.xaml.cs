/*
 * Fills a page of WPF controls from a barcode reader preference record and reads the controls back
 * into a new record. On load, the reader and model IDs come from the Global helper, and
 * SetControlValue fills the page. GetControlProfile picks which rows a reader shows,
 * ApplyControlProfile and the Item_ methods fill or collapse each row, and Item_ScanMode rebuilds
 * the trigger-mode lists. SaveData reads the same controls into a fresh ReaderPreference, writing
 * reader-specific fields only for the readers whose rows were filled. ResetData reloads defaults,
 * and SetBarcodeMode widens or hides the columns of generator checkboxes.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using Serilog;
using AdcProductLib;

namespace MobileDeployment.Control
{
    ///<summary>
    /// Interaction logic for Preference2DPage.xaml
    ///</summary>
    public partial class Preference2DPage : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Shared helper obtained through getInstance when the page is constructed;
        /// UserControl_Loaded reads the reader and model IDs from it.
        /// </summary>
        private Global MDSHelper
            = Global.getInstance();
        /// <summary>
        /// Reader type compared against PreferenceField_Type values throughout. It selects the
        /// control profile, the scan-mode lists and which fields SaveData writes. It is set on load
        /// and can be overwritten by SetBarcodeMode.
        /// </summary>
        private int ReaderID;
        /// <summary>
        /// Device model used together with ReaderID to decide whether the presentation-mode and
        /// between-symbol controls are populated and saved.
        /// </summary>
        private DeviceModel ModelID;
        /// <summary>
        /// Preference handed to the constructor. It is applied to the controls on each Loaded
        /// event, and SaveData never reads it back.
        /// </summary>
        private ReaderPreference current;
        /// <summary>
        /// Decode-timeout choices for the default profile, with values 500 to 9000. The chosen
        /// item's Value goes into laserOnTime. The texts are resolved with FindResource while the
        /// page is constructed, so a missing resource key throws before InitializeComponent runs.
        /// </summary>
        private ComboBoxIntegerItem[] TimeoutChoice1 = new ComboBoxIntegerItem[]{
            new ComboBoxIntegerItem(){ Text = (string)Application.Current.FindResource("STR_Second0_5"), Value = 500 },
            new ComboBoxIntegerItem(){ Text = (string)Application.Current.FindResource("STR_Second1"), Value = 1000 },
            new ComboBoxIntegerItem(){ Text = (string)Application.Current.FindResource("STR_Second2"), Value = 2000 },
            new ComboBoxIntegerItem(){ Text = (string)Application.Current.FindResource("STR_Second3"), Value = 3000 },
            new ComboBoxIntegerItem(){ Text = (string)Application.Current.FindResource("STR_Second4"), Value = 4000 },
            new ComboBoxIntegerItem(){ Text = (string)Application.Current.FindResource("STR_Second5"), Value = 5000 },
            new ComboBoxIntegerItem(){ Text = (string)Application.Current.FindResource("STR_Second6"), Value = 6000 },
            new ComboBoxIntegerItem(){ Text = (string)Application.Current.FindResource("STR_Second7"), Value = 7000 },
            new ComboBoxIntegerItem(){ Text = (string)Application.Current.FindResource("STR_Second8"), Value = 8000 },
            new ComboBoxIntegerItem(){ Text = (string)Application.Current.FindResource("STR_Second9"), Value = 9000 }
        };
        /// <summary>
        /// Decode-timeout choices for the profile that selects Choice2. They are the same as
        /// TimeoutChoice1 without the first 500 entry, so a stored 500 is not found and falls back
        /// to the first item (1000) in Item_LaserOnTime.
        /// </summary>
        private ComboBoxIntegerItem[] TimeoutChoice2 = new ComboBoxIntegerItem[]{
            new ComboBoxIntegerItem(){ Text = (string)Application.Current.FindResource("STR_Second1"), Value = 1000 },
            new ComboBoxIntegerItem(){ Text = (string)Application.Current.FindResource("STR_Second2"), Value = 2000 },
            new ComboBoxIntegerItem(){ Text = (string)Application.Current.FindResource("STR_Second3"), Value = 3000 },
            new ComboBoxIntegerItem(){ Text = (string)Application.Current.FindResource("STR_Second4"), Value = 4000 },
            new ComboBoxIntegerItem(){ Text = (string)Application.Current.FindResource("STR_Second5"), Value = 5000 },
            new ComboBoxIntegerItem(){ Text = (string)Application.Current.FindResource("STR_Second6"), Value = 6000 },
            new ComboBoxIntegerItem(){ Text = (string)Application.Current.FindResource("STR_Second7"), Value = 7000 },
            new ComboBoxIntegerItem(){ Text = (string)Application.Current.FindResource("STR_Second8"), Value = 8000 },
            new ComboBoxIntegerItem(){ Text = (string)Application.Current.FindResource("STR_Second9"), Value = 9000 }
        };

        /// <summary>
        /// Only stores the preference and builds the XAML tree. The controls are filled later in
        /// UserControl_Loaded, after ReaderID and ModelID are known.
        /// </summary>
        public Preference2DPage(ReaderPreference preference){
            current = preference;
            InitializeComponent();
        }

        /// <summary>
        /// ReaderID and ModelID must be read before SetControlValue, because the profile and
        /// scan-mode lists depend on both. WPF can raise Loaded again if the control is re-added to
        /// the visual tree, which reapplies the constructor's preference and discards unsaved
        /// edits.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e){
            ReaderID = MDSHelper.GetProjectInfo(ProjectInfo.Reader);
            ModelID = MDSHelper.GetModelID();
            SetControlValue(current);
        }

        private void Chk_picklist_Checked(object sender, RoutedEventArgs e){
            // Keeps the rule that a checked pick-list box implies a checked aiming-pattern box.
            // Chk_aimingpattern_Unchecked enforces the reverse direction.
            if (sender is CheckBox ctrl && ctrl.IsChecked == true && chk_aimingpattern.IsChecked == false)
                chk_aimingpattern.IsChecked = true;
        }

        /// <summary>
        /// Turns the usage-time combo index into the value stored in timeoutPresentationMode. It is
        /// the inverse of the timeout / 60000 mapping in Item_ScanMode: for example, index 2 gives
        /// 300000, and loading 300000 gives 300000 / 60000 = 5, which selects index 2 again.
        /// </summary>
        private int GetTimeoutPresentationMode()
        {
            switch (cbo_usage_time.SelectedIndex)
            {
                case 0: return 60000;
                case 1: return 120000;
                case 2: return 300000;
                case 3: return 600000;
                case 4: return 900000;
                // Any other index, including -1 when nothing is selected (as when the combo was
                // collapsed by Item_ScanMode), gives -1.
                default: return -1;
            }
        }

        /// <summary>
        /// Shared by several readers in SaveData; it reads the multi-decode group that
        /// Item_DecodeMode fills or collapses.
        /// </summary>
        private void ApplyMultiDecodeFields(ReaderPreference temp)
        {
            temp.multiDecodeMode = chk_mode.IsChecked ?? false;
            temp.multiDecodeFullRead = chk_full.IsChecked ?? false;
            // Convert.ToInt32 on a double rounds to the nearest even integer on a .5 tie, so a
            // slider value of 2.5 gives 2 and 3.5 gives 4.
            temp.multiDecodeNumber = Convert.ToInt32(slider_number.Value);
        }

        /// <summary>
        /// Call only when Item_ScanMode populated cbo_between_symbol for this reader and model.
        /// With no selection, SelectedValue is null and the unboxing cast throws, which SaveData's
        /// catch then logs.
        /// </summary>
        private void ApplyBetweenSymbolTimeout(ReaderPreference temp)
        {
            // The cast requires SelectedValue to hold a boxed int.
            temp.timeoutBetweenSameSymbol = (int)cbo_between_symbol.SelectedValue;
            temp.timeoutPresentationMode = GetTimeoutPresentationMode();
        }

        /// Return parameter for delegation function
        public ReaderPreference SaveData(){
            // Fields that no branch below writes keep whatever ReaderPreference's parameterless
            // constructor gives them.
            ReaderPreference temp = new ReaderPreference();

            // Any exception in the block is logged and the partly filled record is still returned.
            // Fields written before the failing line hold page values, and later ones hold
            // constructor defaults.
            try
            {
                // laserOnTime
                var item = cbo_decode_timeout.SelectedItem as ComboBoxIntegerItem;
                // The as-cast gives null when nothing is selected, and laserOnTime then keeps its
                // default. This happens for the profile that hides the row, where no ItemsSource
                // is assigned.
                if (item != null) { temp.laserOnTime = item.Value; }

                // redundancyLevel
                temp.redundancyLevel = cbo_redundancy.SelectedIndex + 1;

                // securityLevel
                temp.securityLevel = cbo_security.SelectedIndex;

                // triggerMode
                temp.triggerMode = (int)cbo_mode.SelectedValue;

                // backlight
                temp.decodingIllumination = chk_illumination.IsChecked ?? false;

                // PickListMode
                temp.pickListMode = chk_picklist.IsChecked ?? false;

                // displayMode
                temp.displayMode = chk_display.IsChecked ?? false;

                // AimPattern
                temp.decodingAimingPattern = chk_aimingpattern.IsChecked ?? false;

                // addonSecurityLevel
                temp.addonSecurityLevel = Convert.ToInt32(slider_redundancy.Value);

                // Aimer Identifier
                if (chk_aim.IsChecked == true) { temp.transmitCodeIdChar = 1; }
                else { temp.transmitCodeIdChar = 0; }                

                // Writes only the fields whose rows the profile shows for this reader, so hidden
                // or collapsed controls are not read. Keep the cases in step with
                // GetControlProfile and Item_ScanMode when adding a reader.
                switch (ReaderID)
                {
                    // This reader's profile shows the sensitivity row and hides the power, aimer,
                    // multi-decode and quiet-zone rows, so none of those are read here.
                    case (int)PreferenceField_Type.Qbit:
                        temp.sensitivityLevel = Convert.ToInt32(slider_sensitivity.Value);
                        // Same four models for which Item_ScanMode fills the presentation lists,
                        // so cbo_between_symbol has items to read.
                        if (ModelID == DeviceModel.Device_Qbit ||
                            ModelID == DeviceModel.Device_Qbit2 ||
                            ModelID == DeviceModel.Device_Qbit21 ||
                            ModelID == DeviceModel.Device_Qbit21j)
                        {
                            ApplyBetweenSymbolTimeout(temp);
                        }
                        break;
                    // Only the inverse setting is read; this reader's other specific fields keep
                    // their defaults.
                    case (int)PreferenceField_Type.LX3280:
                        temp.negativeBarcodes = cbo_inverse.SelectedIndex;
                        break;
                    // The only group that reads slider_aimer_power. It is the default profile, so
                    // every row except sensitivity and DPM is visible.
                    case (int)PreferenceField_Type.AT46123:
                    case (int)PreferenceField_Type.Newton:
                    case (int)PreferenceField_Type.Newton2:
                        if (ModelID == DeviceModel.Device_RS31_C ||
                            ModelID == DeviceModel.Device_RS50)
                        {
                            ApplyBetweenSymbolTimeout(temp);
                        }
                        // The aimer slider holds whole seconds, and the stored value is
                        // milliseconds: a slider value of 3 is saved as 3000. Item_TimeoutAimMode
                        // divides by 1000 on load.
                        temp.timeoutAimMode = Convert.ToInt32(slider_aimer_timeout.Value) * 1000;
                        temp.negativeBarcodes = cbo_inverse.SelectedIndex;
                        temp.decodingIlluminationPowerLevel = Convert.ToInt32(slider_power.Value);
                        temp.decodingAimingPowerLevel = Convert.ToInt32(slider_aimer_power.Value);
                        ApplyMultiDecodeFields(temp);
                        temp.quietZoneLevel1D = cbo_quitezone.SelectedIndex;
                        break;
                    // The profile hides the power, aimer power, multi-decode and quiet-zone rows
                    // for this reader, so only the aimer timeout and inverse values are read.
                    case (int)PreferenceField_Type.Zebra:
                        if (ModelID == DeviceModel.Device_RS31_C ||
                            ModelID == DeviceModel.Device_RS50)
                        {
                            ApplyBetweenSymbolTimeout(temp);
                        }
                        temp.timeoutAimMode = Convert.ToInt32(slider_aimer_timeout.Value) * 1000;
                        temp.negativeBarcodes = cbo_inverse.SelectedIndex;
                        break;
                    // timeoutPresentationMode is read even though Item_ScanMode collapses the
                    // usage-time combo for this reader. The result then depends on whatever index
                    // the combo holds, and is -1 if nothing is selected.
                    case (int)PreferenceField_Type.Unitech:
                        temp.timeoutPresentationMode = GetTimeoutPresentationMode();
                        temp.negativeBarcodes = cbo_inverse.SelectedIndex;
                        temp.decodingIlluminationPowerLevel = Convert.ToInt32(slider_power.Value);
                        temp.dpmMode = cbo_dpm_mode.SelectedIndex;
                        break;
                    // Like the first imager group but without aimer power, which this group's
                    // profile hides. timeoutPresentationMode is also written before the model
                    // check, so other models store the usage-time combo's current mapping.
                    case (int)PreferenceField_Type.Sunlux:
                    case (int)PreferenceField_Type.Imager:
                    case (int)PreferenceField_Type.Strike:
                    case (int)PreferenceField_Type.Revo_Y:
                        temp.timeoutPresentationMode = GetTimeoutPresentationMode();
                        if (ModelID == DeviceModel.Device_RS31_C ||
                            ModelID == DeviceModel.Device_RS50)
                        {
                            ApplyBetweenSymbolTimeout(temp);
                        }
                        temp.timeoutAimMode = Convert.ToInt32(slider_aimer_timeout.Value) * 1000;
                        temp.negativeBarcodes = cbo_inverse.SelectedIndex;
                        temp.decodingIlluminationPowerLevel = Convert.ToInt32(slider_power.Value);
                        ApplyMultiDecodeFields(temp);
                        temp.quietZoneLevel1D = cbo_quitezone.SelectedIndex;
                        break;
                    // Like the previous group but without the illumination power level, which the
                    // profile hides for these readers.
                    case (int)PreferenceField_Type.Newland:
                    case (int)PreferenceField_Type.MorovisionK4:
                        temp.timeoutPresentationMode = GetTimeoutPresentationMode();
                        if (ModelID == DeviceModel.Device_RS31_C ||
                            ModelID == DeviceModel.Device_RS50)
                        {
                            ApplyBetweenSymbolTimeout(temp);
                        }
                        temp.timeoutAimMode = Convert.ToInt32(slider_aimer_timeout.Value) * 1000;
                        temp.negativeBarcodes = cbo_inverse.SelectedIndex;
                        ApplyMultiDecodeFields(temp);
                        temp.quietZoneLevel1D = cbo_quitezone.SelectedIndex;
                        break;
                    // Reads the preview checkbox and flashlight combo that only this reader's
                    // profile shows. The flashlight index goes into decodingFlashlight.
                    case (int)PreferenceField_Type.Bridge3:
                        temp.negativeBarcodes = cbo_inverse.SelectedIndex;
                        temp.enablePreview = chk_preview.IsChecked ?? false;
                        temp.decodingFlashlight = cbo_flashlight.SelectedIndex;
                        ApplyMultiDecodeFields(temp);
                        break;
                    // Readers without a case here, using the default or a partly overridden
                    // profile, save inverse, illumination power and multi-decode.
                    default:
                        temp.negativeBarcodes = cbo_inverse.SelectedIndex;
                        temp.decodingIlluminationPowerLevel = Convert.ToInt32(slider_power.Value);
                        ApplyMultiDecodeFields(temp);
                        break;
                }
                // Under one operation type the gap size is not written at all and keeps the
                // constructor default.
                if (ProductCoreHelper.GetOperationType() != ProductCoreHelper.Company.Newland)
                {
                    // Inverse of Item_InterCharGapSize: index 0 stores 6 and index 1 stores 10.
                    // Any other index, including -1, leaves the field unwritten.
                    switch (cbo_gap.SelectedIndex)
                    {
                        case 0: { temp.interCharGapSize = 6; break; }
                        case 1: { temp.interCharGapSize = 10; break; }
                    }
                }

                // Generator Flag
                temp.GeneratorLaserOnTime = chk_output_timeout.IsChecked ?? false;
                // Generator flags are copied from the output checkboxes regardless of reader;
                // SetControlValue fills the same checkboxes in the same pairing.
                temp.GeneratorRedundancyLevel = chk_output_redundancy.IsChecked ?? false;
                temp.GeneratorSecurityLevel = chk_output_security.IsChecked ?? false;
                temp.GeneratorInterCharGapSize = chk_output_gap.IsChecked ?? false;
                temp.GeneratorTriggerMode = chk_output_mode.IsChecked ?? false;

                // Picks which visible output checkbox feeds the aiming-pattern and illumination
                // generator flags. This matches the switch in SetControlValue, so a value loaded
                // into a checkbox is saved back from that same checkbox.
                switch (ReaderID)
                {
                    case (int)PreferenceField_Type.Honeywell:
                    case (int)PreferenceField_Type.Datalogic:
                        {
                            temp.GeneratorAimingPattern = chk_output_picklist.IsChecked ?? false;
                            temp.GeneratorIllumination = chk_output_illumination.IsChecked ?? false;
                        }
                        break;
                    // This reader stores its flashlight output flag in GeneratorIllumination.
                    case (int)PreferenceField_Type.Bridge3:
                        {
                            temp.GeneratorAimingPattern = chk_output_picklist.IsChecked ?? false;
                            temp.GeneratorIllumination = chk_output_flashlight.IsChecked ?? false;
                        } break;
                    default:
                        {
                            temp.GeneratorAimingPattern = chk_output_aim_pattern.IsChecked ?? false;
                            temp.GeneratorIllumination = chk_output_illumination.IsChecked ?? false;
                        }
                        break;
                }
                // These flags are read for every reader, even where the matching rows are
                // collapsed, so their loaded values pass through unchanged.
                temp.GeneratorDisplayMode = chk_output_display.IsChecked ?? false;
                temp.GeneratorNegativeBarcodes = chk_output_inverse.IsChecked ?? false;
                temp.GeneratorAddonSecurityLevel = chk_output_addon.IsChecked ?? false;
                temp.GeneratorPowerLevel = chk_output_powerlevel.IsChecked ?? false;
                temp.GeneratorSensitivity = chk_output_sensitivity.IsChecked ?? false;
                temp.GeneratorTransmitCodeId = chk_output_aim.IsChecked ?? false;
                temp.GeneratorDPM = chk_output_dpm.IsChecked ?? false;
                temp.GeneratorAimingPowerLevel = chk_output_aim_powerlevel.IsChecked ?? false;
                temp.GeneratorAimingTimeout = chk_output_aim_timeout.IsChecked ?? false;
                temp.GeneratorMultiDecode = chk_output_decode_mode.IsChecked ?? false;

                temp.GeneratorQuietZone = chk_output_quitezone.IsChecked ?? false;
                temp.GeneratorEnablePreview = chk_output_preview.IsChecked ?? false;
            }
            catch (Exception ex){
                // The exception is only logged; the caller gets no signal that the record is
                // incomplete.
                LoggerManager.Print(ex);
            }
            // Never returns null; on failure the caller gets a partly filled record.
            return temp;
        }

        /// Trigger DISFunc(reset) to module from main window.
        public void ResetData(string source = "ResetControlModule"){
            // The source string defaults to the name used by the main-window reset path and is
            // only logged.
            Log.Information("<Preference2D> ResetData = " + source);
            // The defaults come from the ReaderPreference constructor that takes the current
            // ReaderID, so they follow the reader last set by load or SetBarcodeMode.
            ReaderPreference defaultPref = new ReaderPreference(ReaderID);
            // Goes through the same path as the first load, so lists are rebuilt and rows are
            // collapsed again for the current reader.
            SetControlValue(defaultPref);
        }

        /// 控制項顯示/排版設定（依 ReaderID）
        private ControlProfile GetControlProfile(int readerId)
        {
            // Starts from ControlProfile's field defaults, which are the layout used by any reader
            // without a case below.
            var p = new ControlProfile();
            // Each case overrides only the flags that differ from the defaults; flags not assigned
            // keep the ControlProfile initializers.
            switch (readerId)
            {
                // The only profile that turns the DPM row on.
                case (int)PreferenceField_Type.Unitech:
                    {
                        p.ShowDisplayMode = false;
                        p.ShowTimeoutAimMode = false;
                        p.ShowPowerAimMode = false;
                        p.ShowDpmMode = true;
                        p.ShowDecodeMode = false;
                        p.ShowQuietZoneLevel = false;
                    }
                    break;
                case (int)PreferenceField_Type.Sunlux:
                case (int)PreferenceField_Type.Imager:
                case (int)PreferenceField_Type.Strike:
                case (int)PreferenceField_Type.Revo_Y:
                    {
                        p.ShowPowerAimMode = false;
                    }
                    break;
                case (int)PreferenceField_Type.Zebra:
                    {
                        p.ShowPowerLevel = false;
                        p.ShowPowerAimMode = false;
                        p.ShowDecodeMode = false;
                        p.ShowQuietZoneLevel = false;
                    }
                    break;
                case (int)PreferenceField_Type.Opticon:
                    {
                        p.ShowTimeoutAimMode = false;
                        p.ShowPowerAimMode = false;
                        p.ShowDecodeMode = false;
                        p.ShowQuietZoneLevel = false;
                    }
                    break;
                // This profile turns sensitivity on, hides most rows and collapses the whole
                // illumination group.
                case (int)PreferenceField_Type.Qbit:
                    {
                        p.ShowSecurityLevel = false;
                        p.ShowInterCharGapSize = false;
                        p.ShowDecodingIllumination = false;
                        p.ShowNegativeBarcodes = false;
                        p.ShowPowerLevel = false;
                        p.ShowSensitivityLevel = true;
                        p.ShowTimeoutAimMode = false;
                        p.ShowPowerAimMode = false;
                        p.ShowDecodeMode = false;
                        p.ShowQuietZoneLevel = false;
                        p.IlluminationGroupVisibility = Visibility.Collapsed;
                    }
                    break;
                // TimeoutChoice None leaves cbo_decode_timeout without an ItemsSource, which is
                // consistent only because ShowLaserOnTime is false here too. Both the illumination
                // and aiming groups are collapsed.
                case (int)PreferenceField_Type.Datalogic:
                case (int)PreferenceField_Type.Honeywell:
                    {
                        p.TimeoutChoice = TimeoutChoiceSet.None;
                        p.ShowLaserOnTime = false;
                        p.ShowDecodingIllumination = false;
                        p.ShowDecodingAimingPattern = false;
                        p.ShowPickListMode = false;
                        p.ShowDisplayMode = false;
                        p.ShowPowerLevel = false;
                        p.ShowSensitivityLevel = false;
                        p.ShowTimeoutAimMode = false;
                        p.ShowPowerAimMode = false;
                        p.ShowDpmMode = false;
                        p.ShowQuietZoneLevel = false;
                        p.IlluminationGroupVisibility = Visibility.Collapsed;
                        p.AimingGroupVisibility = Visibility.Collapsed;
                    }
                    break;
                case (int)PreferenceField_Type.Mindeo:
                    {
                        p.ShowRedundancyLevel = false;
                        p.ShowSecurityLevel = false;
                        p.ShowInterCharGapSize = false;
                        p.ShowPickListMode = false;
                        p.ShowDisplayMode = false;
                        p.ShowNegativeBarcodes = false;
                        p.ShowPowerLevel = false;
                        p.ShowTimeoutAimMode = false;
                        p.ShowPowerAimMode = false;
                        p.ShowAddonSecurityLevel = false;
                        p.ShowDecodeMode = false;
                        p.ShowQuietZoneLevel = false;
                    }
                    break;
                case (int)PreferenceField_Type.Newland:
                case (int)PreferenceField_Type.MorovisionK4:
                    {
                        p.ShowPowerLevel = false;
                        p.ShowPowerAimMode = false;
                    }
                    break;
                // Uses TimeoutChoice2 and turns on the preview and flashlight rows. The
                // aiming-pattern row and group are hidden while pick-list stays shown, so checking
                // pick-list still sets the hidden aiming-pattern box through Chk_picklist_Checked.
                case (int)PreferenceField_Type.Bridge3:
                    {
                        p.TimeoutChoice = TimeoutChoiceSet.Choice2;
                        p.ShowDecodingIllumination = false;
                        p.ShowDecodingAimingPattern = false;
                        p.ShowPickListMode = true;
                        p.ShowDisplayMode = false;
                        p.ShowPowerLevel = false;
                        p.ShowTimeoutAimMode = false;
                        p.ShowPowerAimMode = false;
                        p.ShowQuietZoneLevel = false;
                        p.ShowPreviewCheckbox = true;
                        p.ShowFlashlight = true;
                        p.AimingGroupVisibility = Visibility.Collapsed;
                    }
                    break;
            }
            // For an unmatched readerId, p is returned with every default unchanged.
            return p;
        }

        /// <summary>
        /// Chooses which array ApplyControlProfile assigns to cbo_decode_timeout. None assigns
        /// nothing.
        /// </summary>
        private enum TimeoutChoiceSet
        {
            None = 0,
            Choice1 = 1,
            Choice2 = 2,
        }

        /// <summary>
        /// Per-reader layout flags. A false Show flag makes ApplyControlProfile pass -1, or view
        /// false, so the Item_ method collapses that row instead of filling it.
        /// </summary>
        private class ControlProfile
        {
            /// <summary>
            /// Default items for the decode-timeout combo unless a profile overrides it.
            /// </summary>
            public TimeoutChoiceSet TimeoutChoice = TimeoutChoiceSet.Choice1;
            public bool ShowLaserOnTime = true;
            public bool ShowRedundancyLevel = true;
            public bool ShowSecurityLevel = true;
            public bool ShowInterCharGapSize = true;
            public bool ShowDecodingIllumination = true;
            public bool ShowDecodingAimingPattern = true;
            public bool ShowPickListMode = true;
            public bool ShowDisplayMode = true;
            public bool ShowNegativeBarcodes = true;
            public bool ShowPowerLevel = true;
            /// <summary>
            /// Off by default; only one profile turns it on.
            /// </summary>
            public bool ShowSensitivityLevel = false;
            public bool ShowTimeoutAimMode = true;
            public bool ShowPowerAimMode = true;
            public bool ShowDpmMode = false;
            public bool ShowAddonSecurityLevel = true;
            public bool ShowDecodeMode = true;
            public bool ShowQuietZoneLevel = true;
            public bool ShowPreviewCheckbox = false;
            public bool ShowFlashlight = false;
            public Visibility IlluminationGroupVisibility = Visibility.Visible;
            public Visibility AimingGroupVisibility = Visibility.Visible;
        }

        /// <summary>
        /// The ItemsSource must be set before Item_LaserOnTime, because that method searches the
        /// combo's current items for the stored value. Int rows receive -1 as a hide signal, and
        /// bool rows receive a separate view flag.
        /// </summary>
        private void ApplyControlProfile(ControlProfile profile, ReaderPreference definition)
        {
            // timeout combo items
            switch (profile.TimeoutChoice)
            {
                // Reassigning ItemsSource on a reload replaces the items, so the lookup in
                // Item_LaserOnTime always searches the chosen set.
                case TimeoutChoiceSet.Choice1:
                    cbo_decode_timeout.ItemsSource = TimeoutChoice1;
                    break;
                case TimeoutChoiceSet.Choice2:
                    cbo_decode_timeout.ItemsSource = TimeoutChoice2;
                    break;
            }

            // A hidden row receives -1, never the stored value. The Item_ methods only ever set
            // row heights to zero, so a row collapsed here stays collapsed for the life of the
            // page.
            Item_LaserOnTime(profile.ShowLaserOnTime ? definition.laserOnTime : -1);
            Item_RedundancyLevel(profile.ShowRedundancyLevel ? definition.redundancyLevel : -1);
            Item_SecurityLevel(profile.ShowSecurityLevel ? definition.securityLevel : -1);
            Item_InterCharGapSize(profile.ShowInterCharGapSize ? definition.interCharGapSize : -1);
            // Aiming pattern is applied before pick-list, so when a preference loads with
            // pick-list on, Chk_picklist_Checked sees the stored aiming state and forces it on.
            Item_DecodingIllumination(definition.decodingIllumination, profile.ShowDecodingIllumination);
            Item_DecodingAimingPattern(definition.decodingAimingPattern, profile.ShowDecodingAimingPattern);
            Item_PickListMode(definition.pickListMode, profile.ShowPickListMode);
            Item_DisplayMode(definition.displayMode, profile.ShowDisplayMode);
            Item_NegativeBarcodes(profile.ShowNegativeBarcodes ? definition.negativeBarcodes : -1);
            Item_PowerLevel(profile.ShowPowerLevel ? definition.decodingIlluminationPowerLevel : -1);
            Item_SensitivityLevel(profile.ShowSensitivityLevel ? definition.sensitivityLevel : -1);
            Item_TimeoutAimMode(profile.ShowTimeoutAimMode ? definition.timeoutAimMode : -1);
            Item_PowerAimMode(profile.ShowPowerAimMode ? definition.decodingAimingPowerLevel : -1);
            Item_AddonSecurityLevel(profile.ShowAddonSecurityLevel ? definition.addonSecurityLevel : -1);
            Item_DpmMode(profile.ShowDpmMode ? definition.dpmMode : -1);
            // Hiding collapses the whole multi-decode group rather than a single row.
            Item_DecodeMode(definition.multiDecodeMode, definition.multiDecodeFullRead, definition.multiDecodeNumber, profile.ShowDecodeMode);
            Item_QuiteZoneLevel(profile.ShowQuietZoneLevel ? definition.quietZoneLevel1D : -1);
            // The preview and flashlight rows are shown independently: view controls the checkbox,
            // and a flashlight value of -1 collapses the flashlight row.
            Item_Preview(definition.enablePreview, profile.ShowPreviewCheckbox, profile.ShowFlashlight ? definition.decodingFlashlight : -1);

            // group visibility
            gup_illumination.Visibility = profile.IlluminationGroupVisibility;
            // Group visibility is assigned on every call, so it can switch back to Visible, unlike
            // the row heights set by the Item_ methods.
            gup_aiming.Visibility = profile.AimingGroupVisibility;
        }

        /// Trigger SetControlValueFunc(reset).
        private void SetControlValue(ReaderPreference definition){

            // Populate initial data
            ControlProfile profile = GetControlProfile(ReaderID);
            // Runs first so the rows are collapsed or filled before the scan-mode and generator
            // controls below.
            ApplyControlProfile(profile, definition);
            // Trigger-mode lists are rebuilt on every call. Selecting an item raises
            // Cbo_mode_SelectionChanged, which enables or disables the presentation and aimer
            // controls.
            Item_TransmitCodeIdChar(definition.transmitCodeIdChar);
            // Takes the trigger mode together with both presentation timeouts, because which of
            // them can be shown depends on the reader and model.
            Item_ScanMode(definition.triggerMode, definition.timeoutPresentationMode, definition.timeoutBetweenSameSymbol);

            // Set Generator flag for single value de/encoding
            chk_output_timeout.IsChecked = definition.GeneratorLaserOnTime;
            chk_output_redundancy.IsChecked = definition.GeneratorRedundancyLevel;
            chk_output_security.IsChecked = definition.GeneratorSecurityLevel;
            chk_output_gap.IsChecked = definition.GeneratorInterCharGapSize;
            chk_output_mode.IsChecked = definition.GeneratorTriggerMode;

            // Mirrors the generator switch in SaveData: these readers use the visible picklist
            // output box for the aiming flag, and one of them uses the flashlight box for
            // illumination.
            switch (ReaderID)
            {
                case (int)PreferenceField_Type.Honeywell:
                case (int)PreferenceField_Type.Datalogic:
                    {
                        chk_output_picklist.IsChecked = definition.GeneratorAimingPattern;
                        chk_output_picklist.Visibility = Visibility.Visible;
                        chk_output_illumination.IsChecked = definition.GeneratorIllumination;
                    } break;
                case (int)PreferenceField_Type.Bridge3:
                    {
                        chk_output_picklist.IsChecked = definition.GeneratorAimingPattern;
                        chk_output_picklist.Visibility = Visibility.Visible;
                        chk_output_flashlight.IsChecked = definition.GeneratorIllumination;
                    } break;
                default:
                    {
                        chk_output_aim_pattern.IsChecked = definition.GeneratorAimingPattern;
                        // Only this branch collapses chk_output_picklist. The other branches make
                        // it visible, so the right box shows even after a reader change followed
                        // by ResetData.
                        chk_output_picklist.Visibility = Visibility.Collapsed;
                        chk_output_illumination.IsChecked = definition.GeneratorIllumination;
                    } break;
            }
            chk_output_display.IsChecked = definition.GeneratorDisplayMode;
            chk_output_inverse.IsChecked = definition.GeneratorNegativeBarcodes;
            chk_output_addon.IsChecked = definition.GeneratorAddonSecurityLevel;
            chk_output_powerlevel.IsChecked = definition.GeneratorPowerLevel;
            chk_output_sensitivity.IsChecked = definition.GeneratorSensitivity;
            chk_output_aim.IsChecked = definition.GeneratorTransmitCodeId;
            chk_output_aim_powerlevel.IsChecked = definition.GeneratorAimingPowerLevel;
            chk_output_aim_timeout.IsChecked = definition.GeneratorAimingTimeout;
            chk_output_decode_mode.IsChecked = definition.GeneratorMultiDecode;

            chk_output_quitezone.IsChecked = definition.GeneratorQuietZone;
            chk_output_preview.IsChecked = definition.GeneratorEnablePreview;
        }

        /// <summary>
        /// Only 1 checks the box; 0, 2 or any other value leaves it unchecked, and SaveData writes
        /// back only 1 or 0.
        /// </summary>
        private void Item_TransmitCodeIdChar(int value)
        {
            if (value == 1) { chk_aim.IsChecked = true; }
            else { chk_aim.IsChecked = false; }
        }

        /// <summary>
        /// A negative value collapses the row; zero or more is shown on the slider.
        /// </summary>
        private void Item_PowerLevel(int value)
        {
            if(value < 0){
                item_power_level.Height = new GridLength(0);
            } else {
                slider_power.Value = value;
                // Zero is written to the label directly so it shows even when the slider already
                // held zero and raised no ValueChanged; other values rely on
                // Slider_power_ValueChanged.
                if (value == 0)
                {
                    lbl_power.Content = @"(" + value + ")";
                }
            }
        }

        private void Item_SensitivityLevel(int value)
        {
            if (value < 0)
            {
                item_sensitivity_level.Height = new GridLength(0);
            }
            else
            {
                slider_sensitivity.Value = value;
                if (value == 0)
                {
                    lbl_sensitivity.Content = @"(" + value + ")";
                }
            }
        }

        /// <summary>
        /// Only gap sizes 6 and 10 have combo entries. Any other value, including -1 from a hiding
        /// profile, collapses the row; for example, a stored 8 hides the row instead of showing it.
        /// </summary>
        private void Item_InterCharGapSize(int value)
        {
            switch (value)
            {
                case 6: { cbo_gap.SelectedIndex = 0; } break;
                case 10: { cbo_gap.SelectedIndex = 1; } break;
                default: { item_gap_size.Height = new GridLength(0); } break;
            }
        }

        /// <summary>
        /// Converts the stored milliseconds to whole seconds for the slider using integer division,
        /// so 2500 becomes 2, and SaveData later writes it back as 2000.
        /// </summary>
        private void Item_TimeoutAimMode(int value)
        {
            if (value < 0)
            {
                item_aimer_timeout.Height = new GridLength(0);
            }
            else
            {
                // Integer division truncates toward zero before the slider is set.
                slider_aimer_timeout.Value = value / 1000;
                if (value == 0)
                {
                    lbl_aimer_timeout_value.Content = @"(" + value + ")";
                }
            }
        }

        /// <summary>
        /// Values below 1 are raised to 1 before being shown, so a stored 0 is saved back as 1. The
        /// label is written every time here, not only for zero.
        /// </summary>
        private void Item_PowerAimMode(int value)
        {
            if (value < 0)
            {
                item_aimer_power.Height = new GridLength(0);
            }
            else
            {
                if (value < 1) { value = 1; }
                slider_aimer_power.Value = value;
                lbl_aimer_power_value.Content = @"(" + value + ")";
            }
        }

        /// <summary>
        /// Clamps the stored value into the slider's range before showing it, and SaveData saves it
        /// back as addonSecurityLevel. Example: a stored 1 shows as 2, and 40 shows as 30, or as 16
        /// for the reader in the first case.
        /// </summary>
        private void Item_AddonSecurityLevel(int value)
        {
            if (value < 0)
            {
                item_addon.Height = new GridLength(0);
            }
            else
            {
                // Only the first case changes slider_redundancy.Maximum; the default branch keeps
                // whatever maximum the slider already has.
                switch (ReaderID)
                {
                    case (int)PreferenceField_Type.Opticon:
                        {
                            slider_redundancy.Maximum = 16;
                            if (value < 2)
                            {
                                slider_redundancy.Value = 2;
                            }
                            else if (value > 16)
                            {
                                slider_redundancy.Value = 16;
                            }
                            else
                            {
                                slider_redundancy.Value = value;
                            }
                        }
                        break;
                    default:
                        {
                            if (value < 2)
                            {
                                slider_redundancy.Value = 2;
                            }
                            else if (value > 30)
                            {
                                slider_redundancy.Value = 30;
                            }
                            else
                            {
                                slider_redundancy.Value = value;
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// The stored value is used directly as the combo index, and SaveData writes the index back
        /// unchanged.
        /// </summary>
        private void Item_NegativeBarcodes(int value)
        {
            if (value < 0)
            {
                item_inverse.Height = new GridLength(0);
            }
            else
            {
                cbo_inverse.SelectedIndex = value;
            }
        }

        /// <summary>
        /// Searches the current ItemsSource for an item whose Value equals the stored value. With
        /// no match, the first item is selected: for example, 1500 selects 500 with the first set
        /// or 1000 with the second.
        /// </summary>
        private void Item_LaserOnTime(int value){
            if (value < 0)
            {
                item_timeout.Height = new GridLength(0);
            }
            else
            {
                // Cast requires every item to be a ComboBoxIntegerItem, which holds for both
                // timeout arrays.
                var items = cbo_decode_timeout.Items.Cast<ComboBoxIntegerItem>().ToList();
                int index = items.FindIndex(item => item.Value == value);
                cbo_decode_timeout.SelectedIndex = (index >= 0) ? index : 0;
            } 
        }

        /// <summary>
        /// The combo index is one less than the stored level: a level of 3 selects index 2, and
        /// SaveData adds 1 back. A stored 0 gives index -1, which clears the selection, and
        /// SaveData then writes 0.
        /// </summary>
        private void Item_RedundancyLevel(int value){
            if(value < 0){
                item_redundancy.Height = new GridLength(0);
            } else {
                cbo_redundancy.SelectedIndex = value - 1;     
            } 
        }

        /// <summary>
        /// Level and index are the same here, unlike redundancy, which is offset by one.
        /// </summary>
        private void Item_SecurityLevel(int value){
            if(value < 0){
                item_security.Height = new GridLength(0);
            } else {
                cbo_security.SelectedIndex = value;
            } 
        }
        
        /// <summary>
        /// For each bool row, view decides between showing the row with flag applied and collapsing
        /// the row without touching the checkbox.
        /// </summary>
        private void Item_DecodingIllumination(bool flag, bool view){
            if (view){
                chk_illumination.IsChecked = flag;
            } else {
                item_illumination.Height = new GridLength(0);
            }
        }

        private void Item_DecodingAimingPattern(bool flag, bool view){
            if (view){
                chk_aimingpattern.IsChecked = flag;
            } else {
                item_aiming_pattern.Height = new GridLength(0);
            }
        }

        private void Item_PickListMode(bool flag, bool view){
            if (view){
                chk_picklist.IsChecked = flag;
            } else {
                item_picklist.Height = new GridLength(0);
            }
        }

        private void Item_DisplayMode(bool flag, bool view){
            if (view){
                chk_display.IsChecked = flag;
            } else {
                item_display.Height = new GridLength(0);
            }
        }

        /// <summary>
        /// The stored DPM value is used directly as the combo index.
        /// </summary>
        private void Item_DpmMode(int value){
            if(value < 0){
                item_dpm_mode.Height = new GridLength(0);
            } else {
                cbo_dpm_mode.SelectedIndex = value;
            }
        }

        /// <summary>
        /// When shown, the mode, full-read and count controls are filled together; when hidden, the
        /// whole decode group is collapsed and the controls keep their previous values.
        /// </summary>
        private void Item_DecodeMode(bool enable, bool read, int value, bool view){
            if (view){
                chk_mode.IsChecked = enable;
                chk_full.IsChecked = read;
                slider_number.Value = value;
            } else {
                gup_decode.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// The stored 1D quiet-zone level is used directly as the combo index.
        /// </summary>
        private void Item_QuiteZoneLevel(int value){
            if(value < 0){
                item_quitezone_level.Height = new GridLength(0);
            } else {
                cbo_quitezone.SelectedIndex = value;
            }
        }

        /// <summary>
        /// Rebuilds the trigger-mode combo and the between-symbol combo for the current reader and
        /// model. It then selects the stored mode and, when presentation settings apply, the stored
        /// timeouts. Otherwise it collapses both presentation rows.
        /// </summary>
        private void Item_ScanMode(int mode, int timeout, int between){
            //  0: Level mode
            //  7: Presentation Mode
            // 50: Release Scan Mode
            // 51: Aimer Mode
            // 52: Levelaim Mode
            // 80: Presentation Trigger
            // 81: Pull On/Pull off
            bool Presentation = true;
            // Clearing first stops repeated loads from appending duplicates. Clearing also empties
            // the selection, which is why Cbo_mode_SelectionChanged checks for a null
            // SelectedValue.
            cbo_between_symbol.Items.Clear();
            cbo_mode.Items.Clear();
            // Level (0) is always the first item, so it is the fallback whenever the stored mode
            // is not in the list.
            cbo_mode.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_Level"), Value = 0 });
            // Only these reader groups, and only the models checked inside, get presentation modes
            // and between-symbol choices. SaveData reads cbo_between_symbol under the same reader
            // and model conditions.
            switch (ReaderID)
            {
                case (int)PreferenceField_Type.Newton:
                case (int)PreferenceField_Type.AT46123:
                case (int)PreferenceField_Type.Newton2:
                case (int)PreferenceField_Type.Zebra:
                case (int)PreferenceField_Type.Sunlux:
                case (int)PreferenceField_Type.Imager:
                case (int)PreferenceField_Type.Strike:
                case (int)PreferenceField_Type.Revo_Y:
                case (int)PreferenceField_Type.Newland:
                case (int)PreferenceField_Type.MorovisionK4:
                    {
                        // These two models get the full list of seven modes and one-to-nine-second
                        // between-symbol choices; other models of these readers get only Level
                        // plus the three aimer-related modes.
                        if (ModelID == DeviceModel.Device_RS31_C ||
                            ModelID == DeviceModel.Device_RS50)
                        {
                            cbo_mode.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_PresentationMode"), Value = 7 });
                            cbo_mode.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_PresentationTrigger"), Value = 80 });
                            cbo_mode.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_PullOnPullOff"), Value = 81 });
                            cbo_mode.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_READER_ReleaseScanMode"), Value = 50 });
                            cbo_mode.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_AimerMode"), Value = 51 });
                            cbo_mode.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_READER_LevelAimMode"), Value = 52 });
                            cbo_between_symbol.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_Second1"), Value = 1000 });
                            cbo_between_symbol.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_Second2"), Value = 2000 });
                            cbo_between_symbol.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_Second3"), Value = 3000 });
                            cbo_between_symbol.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_Second4"), Value = 4000 });
                            cbo_between_symbol.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_Second5"), Value = 5000 });
                            cbo_between_symbol.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_Second6"), Value = 6000 });
                            cbo_between_symbol.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_Second7"), Value = 7000 });
                            cbo_between_symbol.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_Second8"), Value = 8000 });
                            cbo_between_symbol.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_Second9"), Value = 9000 });
                        }
                        else
                        {
                            cbo_mode.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_READER_ReleaseScanMode"), Value = 50 });
                            cbo_mode.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_AimerMode"), Value = 51 });
                            cbo_mode.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_READER_LevelAimMode"), Value = 52 });
                            // Without presentation modes, the usage-time and between-symbol rows
                            // are collapsed below.
                            Presentation = false;
                        }
                    } break;
                case (int)PreferenceField_Type.Qbit:
                    {
                        // Same model check that SaveData uses before reading the between-symbol
                        // timeout for this reader.
                        if (ModelID == DeviceModel.Device_Qbit ||
                            ModelID == DeviceModel.Device_Qbit2 ||
                            ModelID == DeviceModel.Device_Qbit21 ||
                            ModelID == DeviceModel.Device_Qbit21j)
                        {
                            cbo_mode.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_PresentationMode"), Value = 7 });
                            cbo_mode.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_PresentationTrigger"), Value = 80 });
                            cbo_mode.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_PullOnPullOff"), Value = 81 });
                            // This reader's between-symbol list also offers sub-second values of
                            // 100 to 800, and its second steps skip 4.
                            cbo_between_symbol.Items.Add(new ComboBoxIntegerItem() { Text = "100 ms", Value = 100 });
                            cbo_between_symbol.Items.Add(new ComboBoxIntegerItem() { Text = "200 ms", Value = 200 });
                            cbo_between_symbol.Items.Add(new ComboBoxIntegerItem() { Text = "400 ms", Value = 400 });
                            cbo_between_symbol.Items.Add(new ComboBoxIntegerItem() { Text = "800 ms", Value = 800 });
                            cbo_between_symbol.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_Second1"), Value = 1000 });
                            cbo_between_symbol.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_Second2"), Value = 2000 });
                            cbo_between_symbol.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_Second3"), Value = 3000 });
                            cbo_between_symbol.Items.Add(new ComboBoxIntegerItem() { Text = (string)Application.Current.FindResource("STR_Second5"), Value = 5000 });
                        }
                        else { Presentation = false; }
                    } break;
                // Readers without a case get only Level in the mode list and no presentation rows.
                default: { Presentation = false; } break;
            }

            // Partially specific Mode, default set level.
            int index = cbo_mode.Items.Cast<ComboBoxIntegerItem>().ToList().FindIndex(item => item.Value == mode);
            // An unmatched mode falls back to index 0 (Level); for example, a stored 7 on a model
            // without presentation modes is shown, and later saved, as 0.
            cbo_mode.SelectedIndex = (index >= 0) ? index : 0;
            if (Presentation)
            {
                // The integer quotient maps the stored timeout to an index; for example, 900000 /
                // 60000 = 15 gives index 4. Anything under 120000, including negatives because the
                // quotient truncates to 0, selects index 0.
                switch (timeout / 60000)
                {
                    // A quotient with no case, such as 180000 / 60000 = 3, leaves the usage-time
                    // selection unchanged.
                    case 0:
                    case 1: { cbo_usage_time.SelectedIndex = 0; } break;
                    case 2: { cbo_usage_time.SelectedIndex = 1; } break;
                    case 5: { cbo_usage_time.SelectedIndex = 2; } break;
                    case 10: { cbo_usage_time.SelectedIndex = 3; } break;
                    case 15: { cbo_usage_time.SelectedIndex = 4; } break;
                }
                // An unmatched between-symbol value selects the first entry, for example 1000 in
                // the two-model list.
                index = cbo_between_symbol.Items.Cast<ComboBoxIntegerItem>().ToList().FindIndex(item => item.Value == between);
                cbo_between_symbol.SelectedIndex = (index >= 0) ? index : 0;
                cbo_usage_time.Visibility = Visibility.Visible;
                cbo_between_symbol.Visibility = Visibility.Visible;
            }
            else
            {
                // Both rows are collapsed at once, and the combos are also hidden. The rows are
                // never restored, so this collapse lasts for the life of the page.
                item_timeout_symbol.Height = item_timeout_presentation.Height = new GridLength(0);
                cbo_usage_time.Visibility = Visibility.Collapsed;
                cbo_between_symbol.Visibility = Visibility.Collapsed;
            }
        }
   
        /// <summary>
        /// The preview checkbox and flashlight combo are handled separately: view hides only the
        /// preview row, and a value of -1 hides only the flashlight row.
        /// </summary>
        private void Item_Preview(bool flag, bool view, int value)
        {
            if (view){
                chk_preview.IsChecked = flag;
            } else {
                item_preview.Height = new GridLength(0);
            }
            if (value == -1)
            {
                item_flashlight.Height = new GridLength(0);
            }
            else
            { 
                // The stored flashlight value is used directly as the combo index, and SaveData
                // writes the index back.
                cbo_flashlight.SelectedIndex = value;
            }
        }

        /// <summary>
        /// Also fires when SetControlValue and Item_ScanMode set the selection, so the enabled
        /// state of the presentation and aimer controls always follows the selected mode.
        /// </summary>
        private void Cbo_mode_SelectionChanged(object sender, SelectionChangedEventArgs e){
            // A cleared or empty combo gives a null SelectedValue, and the handler then skips the
            // unboxing cast.
            if (sender is ComboBox ctrl && ctrl.SelectedValue != null)
            {
                switch ((int)ctrl.SelectedValue){
                    case 7:  // Presentation Mode
                    case 80: // Presentation Trigger
                    // Presentation mode and both presentation-trigger modes enable the usage-time
                    // and between-symbol controls and disable the aimer timeout.
                    case 81: TurnOnPresentation(true); TurnOnAimer(false); break;
                    case 51: // Aimer Mode
                    case 52: // LevelAim Mode
                        // Modes 51 and 52 enable the aimer timeout slider and disable the
                        // presentation controls.
                        TurnOnPresentation(false); TurnOnAimer(true); break;
                    case 30: TurnOnPresentation(false); TurnOnAimer(false); break;
                    // Level (0), release scan (50) and any other value disable both groups.
                    default: TurnOnPresentation(false); TurnOnAimer(false); break;
                }
            }
        }   

        /// <summary>
        /// Enables or disables both presentation labels and combos together; visibility is handled
        /// separately by Item_ScanMode.
        /// </summary>
        private void TurnOnPresentation(bool enable)
        {
            lbl_timeout_symbol.IsEnabled = lbl_timeout_presentation.IsEnabled = cbo_usage_time.IsEnabled = cbo_between_symbol.IsEnabled = enable;
        }

        /// <summary>
        /// Enables or disables the aimer timeout label, value label and slider together.
        /// </summary>
        private void TurnOnAimer(bool enable){
            lbl_aimer_timeout.IsEnabled = lbl_aimer_timeout_value.IsEnabled = slider_aimer_timeout.IsEnabled = enable;
        }

        /// <summary>
        /// Keeps the value label in step with the slider; Item_PowerLevel writes the label itself
        /// only for zero.
        /// </summary>
        private void Slider_power_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e){
            if (sender is Slider ctrl){
                lbl_power.Content = "(" + Convert.ToString(ctrl.Value) + ")";
            }
        }

        private void Slider_sensitivity_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider ctrl)
            {
                lbl_sensitivity.Content = "(" + Convert.ToString(ctrl.Value) + ")";
            }
        }

        private void Slider_redundancy_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e){
            if (sender is Slider ctrl){
                lbl_redundancy.Content = "(" + Convert.ToString(ctrl.Value) + ")";
            }
        }

        private void Slider_aimer_timeout_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e){
            if (sender is Slider ctrl){
                lbl_aimer_timeout_value.Content = "(" + Convert.ToString(ctrl.Value) + ")";
            }
        }

        private void Slider_aimer_power_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e){
            if (sender is Slider ctrl){
                lbl_aimer_power_value.Content = "(" + Convert.ToString(ctrl.Value) + ")";
            }
        }
      
        /// Show or hide the generator flag columns
        public void SetBarcodeMode(bool flag, int current)
        {
            // Overwrites ReaderID with the caller's value before the link icons are chosen. Rows
            // already filled by SetControlValue are not rebuilt until ResetData or the next load.
            ReaderID = current;
            // When true, the generator checkbox columns are widened to 40 and the mode column to
            // 60; when false, they are narrowed to 0 and 15.
            if (flag)
            {
                col_mode.Width = new GridLength(60);
                col_aim.Width = col_illumination.Width = col_misc.Width = col_decode.Width = new GridLength(40);
                SetLinkVisible(Visibility.Visible);
            }
            else
            {
                col_mode.Width = new GridLength(15);
                col_aim.Width = col_illumination.Width = col_misc.Width = col_decode.Width = new GridLength(0);
                SetLinkVisible(Visibility.Collapsed);
            }
        }

        /// <summary>
        /// The first group of readers leaves icon_link1 and icon_link2 untouched, so those icons
        /// keep whatever visibility they had.
        /// </summary>
        private void SetLinkVisible(Visibility flag)
        {
            if (ReaderID == (int)PreferenceField_Type.Honeywell ||
                ReaderID == (int)PreferenceField_Type.Datalogic ||
                ReaderID == (int)PreferenceField_Type.Bridge3)
            {
                chk_output_mode.Visibility = icon_link3.Visibility = icon_link4.Visibility = icon_link5.Visibility = flag;
            }
            else
            {
                chk_output_mode.Visibility = icon_link1.Visibility = icon_link2.Visibility = icon_link3.Visibility 
                    = icon_link4.Visibility = icon_link5.Visibility = flag;
            }
        }

        /// <summary>
        /// Turning off the aiming pattern also turns off pick-list, which keeps the rule that
        /// pick-list implies aiming pattern.
        /// </summary>
        private void Chk_aimingpattern_Unchecked(object sender, RoutedEventArgs e){
            if (chk_picklist.IsChecked == true) { chk_picklist.IsChecked = false; }
        }

        /// <summary>
        /// Keeps the multi-decode count label in step with slider_number, which Item_DecodeMode
        /// sets and SaveData reads as multiDecodeNumber.
        /// </summary>
        private void Slider_number_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider ctrl)
            {
                lbl_number.Content = "(" + Convert.ToString(ctrl.Value) + ")";
            }
        }
    }
}
