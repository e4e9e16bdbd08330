/*
 * Backs a WPF settings page for a UHF RFID reader. It loads a UHFDefinition into combo boxes,
 * sliders and check boxes, checks the user's edits, and writes them back into the definition or
 * into a barcode builder. Loading runs through SetControlValue and its Update helpers; saving runs
 * through SaveData and its Save helpers, with PreCheck as the validation step. RF link, Gen2 and Q
 * settings are kept per work mode in the Keep lists, indexed by work mode value; the controls show
 * one mode at a time, so edits are flushed back with the Storage*Cahce methods on a mode change,
 * before saving and before ProductPDF. The module ID and region read at load decide which choice
 * lists, rows and checks apply.
 */
using ADCtoBarcode;
using MaterialDesignThemes.Wpf;
using MobileDeployment.Dialogs;
using MobileDeployment.Helper.File;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Properties;
using MobileDeployment.UI.Reader;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MobileDeployment.Control
{
    public partial class EZConfigPage : UserControl
    {
        /// <summary>
        /// Signature of CountEventPost: add is true when an output check box was checked and false
        /// when it was unchecked, and id is the number the raising handler passes.
        /// </summary>
        public delegate void PostCountHandler(bool add, int id);

        /// <summary>
        /// Identifier of the MaterialDesign DialogHost that shows this page's error messages and
        /// the fast mode dialog.
        /// </summary>
        private string HostIdentifier = "ConfigureDialogHost";

        /// <summary>
        /// Shared helper that supplies the stored definition in data slot 14, the RFID module ID,
        /// the country code and file names.
        /// </summary>
        private Global MDSHelper = Global.getInstance();

        /// <summary>
        /// Symbol table that turns raw prefix and suffix bytes into readable text for the two text
        /// boxes.
        /// </summary>
        private SymbolTable table = SymbolTable.getInstance();

        /// <summary>
        /// Work mode values. They match the Value fields of the WorkChoice lists, and the same
        /// numbers index the per-mode Keep lists.
        /// </summary>
        public const int ComprehensiveMode = 0;

        public const int MultiTagMode = 1;

        public const int SingleTagMode = 2;

        public const int UserDefine1 = 3;

        public const int UserDefine2 = 4;

        public const int UserDefine3 = 5;

        public const int UserDefine4 = 6;

        public const int UserDefine5 = 7;

        /// <summary>
        /// Gen2 settings per work mode, copied from the definition on load. Entry i belongs to work
        /// mode value i; AssignGen2 reads it into the session and status combos and
        /// StorageGen2Cahce writes them back.
        /// </summary>
        private List<RFIDGen> Gen2Keep = new List<RFIDGen>();

        /// <summary>
        /// RF link code per work mode, indexed by work mode value. Entries hold link choice Values,
        /// not combo positions.
        /// </summary>
        private List<int> RFLinkKeep = new List<int>();

        /// <summary>
        /// Q settings per work mode (dynamic flag, value, min, max), indexed by work mode value.
        /// </summary>
        private List<RFIDQValue> QValueKeep = new List<RFIDQValue>();

        /// <summary>
        /// Switch modes for the newer fast switching scheme. UpdateTriggerKey fills it and the fast
        /// mode dialog replaces it. Its count decides whether cbo_fast_mode is enabled and how
        /// ProductPDF formats the selection.
        /// </summary>
        private List<RFIDSwitchMode> SwitchModeKeep = new List<RFIDSwitchMode>();

        /// <summary>
        /// Raw prefix bytes edited through SymbolWindow; null means no prefix and is saved as an
        /// empty string.
        /// </summary>
        private byte[] strPrefix;

        /// <summary>
        /// Raw suffix bytes, handled the same way as strPrefix.
        /// </summary>
        private byte[] strSuffix;

        /// <summary>
        /// Country code in effect. The string "JP" switches choice lists, shows the channel group
        /// and turns on the channel check in PreCheck.
        /// </summary>
        private string CurrentRegion = string.Empty;

        /// <summary>
        /// Work mode value the controls currently show, so Cbo_mode_SelectionChanged knows which
        /// Keep entries to flush before it shows another mode. It is set to -1 before a new
        /// definition is loaded, meaning the controls hold nothing to flush.
        /// </summary>
        private int PrevIndex = 0;

        /// <summary>
        /// RFID module ID read from MDSHelper. The code treats 1 to 4 specially; any other value
        /// takes the default lists.
        /// </summary>
        private int RFID_ModuleID = 0;

        /// <summary>
        /// True when the loaded definition uses the older single-flag fast switching, that is no
        /// switch mode list or a negative trigger count. It decides how SaveScanSetting writes the
        /// fast switching fields. UpdateTriggerKey leaves it unchanged for module 3.
        /// </summary>
        private bool OldFastSwitch = false;

        /// <summary>
        /// Work mode choices for modules other than 2 to 4 outside JP. Value 2 is absent, so
        /// positions and Values differ from the third entry on. UpdateWorkMode therefore finds the
        /// item by Value; for example, WorkMode 3 is found at position 2.
        /// </summary>
        private ComboBoxIntegerItem[] WorkChoice_R2000 = new ComboBoxIntegerItem[]
        {
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_RFID_ComprehensiveMode"),
                Value = 0
            },
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_RFID_MultiTagMode"),
                Value = 1
            },
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_RFID_UserDefine1"),
                Value = 3
            },
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_RFID_UserDefine2"),
                Value = 4
            },
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_RFID_UserDefine3"),
                Value = 5
            },
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_RFID_UserDefine4"),
                Value = 6
            },
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_RFID_UserDefine5"),
                Value = 7
            }
        };

        /// <summary>
        /// JP variant of the work mode list, which also drops value 1. A stored WorkMode of 1 is
        /// not found, so UpdateWorkMode falls back to position 0.
        /// </summary>
        private ComboBoxIntegerItem[] WorkChoice_R2000_JP = new ComboBoxIntegerItem[]
        {
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_RFID_ComprehensiveMode"),
                Value = 0
            },
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_RFID_UserDefine1"),
                Value = 3
            },
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_RFID_UserDefine2"),
                Value = 4
            },
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_RFID_UserDefine3"),
                Value = 5
            },
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_RFID_UserDefine4"),
                Value = 6
            },
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_RFID_UserDefine5"),
                Value = 7
            }
        };

        /// <summary>
        /// Work mode choices for modules 2 to 4. The Values are the same as the default list's, but
        /// the labels differ from value 1 on.
        /// </summary>
        private ComboBoxIntegerItem[] WorkChoice_E710 = new ComboBoxIntegerItem[]
        {
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_RFID_ComprehensiveMode"),
                Value = 0
            },
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_FastestMode"),
                Value = 1
            },            
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_CycleCountMode"),
                Value = 3
            },
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_LongRangeMode"),
                Value = 4
            },
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_RFID_UserDefine1"),
                Value = 5
            },           
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_RFID_UserDefine2"),
                Value = 6
            },
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_RFID_UserDefine3"),
                Value = 7
            }
        };
        /// <summary>
        /// RF link choices for the default module path outside JP. Here Value equals position (0 to
        /// 3), which lets AssignRFLink use a stored code directly as the SelectedIndex for module
        /// 1.
        /// </summary>
        private ComboBoxIntegerItem[] LinkChoice_R2000 = new ComboBoxIntegerItem[]
        {
            new ComboBoxIntegerItem
            {
                Text = "DSB_ASK FM0 40 KHz",
                Value = 0
            },
            new ComboBoxIntegerItem
            {
                Text = "PR_ASK Miller4 250KHz",
                Value = 1
            },
            new ComboBoxIntegerItem
            {
                Text = "PR_ASK Miller4 300KHz",
                Value = 2
            },           
            new ComboBoxIntegerItem
            {
                Text = "DSB_ASK FM0 400KHz",
                Value = 3
            }
        };
        /// <summary>
        /// JP link choices for the default path. Values 1, 4 and 5 sit at positions 0, 1 and 2, the
        /// mapping AssignRFLink applies by hand for module 1 in JP.
        /// </summary>
        private ComboBoxIntegerItem[] LinkChoice_R2000_JP = new ComboBoxIntegerItem[]
        {
            new ComboBoxIntegerItem
            {
                Text = "PR_ASK Miller4 250KHz",
                Value = 1
            },
            new ComboBoxIntegerItem
            {
                Text = "PR_ASK Miller2 250KHz",
                Value = 4
            },
            new ComboBoxIntegerItem
            {
                Text = "PR_ASK FM0 250KHz",
                Value = 5
            }
        };
        /// <summary>
        /// Link choices for module 2. The Value is the code stored in RFLinkData; the bracketed
        /// text is only the label.
        /// </summary>
        private ComboBoxIntegerItem[] LinkChoice_E710 = new ComboBoxIntegerItem[]
        {
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=13] Miller8 160KHz",
                Value = 6
            },
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=5] Miller4 320KHz",
                Value = 8
            },
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=202] FM0 426KHz",
                Value = 9
            },
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=241] Miller4 320KHz",
                Value = 10
            },           
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=345] Miller4 640KHz",
                Value = 12
            },
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=103] FM0 640KHz",
                Value = 13
            },
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=120] Miller2 640KHz",
                Value = 14
            },
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=344] Miller4 640KHz",
                Value = 15
            },
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=223] Miller2 320KHz",
                Value = 16
            },            
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=222] Miller2 320KHz",
                Value = 17
            },
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=244] Miller4 250KHz",
                Value = 18
            },
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=285] Miller8 160KHz",
                Value = 19
            }
        };
        /// <summary>
        /// Link choices for module 4 outside JP; the Values are matched by lookup, not by position.
        /// </summary>
        private ComboBoxIntegerItem[] LinkChoice_E710_V2 = new ComboBoxIntegerItem[]
        {
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=241] Miller4 320KHz",
                Value = 10
            },
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=345] Miller4 640KHz",
                Value = 12
            },
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=103] FM0 640KHz",
                Value = 13
            },
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=120] Miller2 640KHz",
                Value = 14
            },           
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=223] Miller2 320KHz",
                Value = 16
            },            
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=222] Miller2 320KHz",
                Value = 17
            },
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=244] Miller4 250KHz",
                Value = 18
            },
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=285] Miller8 160KHz",
                Value = 19
            },
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=302] FM0 640KHz",
                Value = 20
            },
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=323] Miller2 640KHz",
                Value = 21
            }
        };
        /// <summary>
        /// Link choices for module 4 in JP, five entries whose Values also appear in the module 4
        /// list.
        /// </summary>
        private ComboBoxIntegerItem[] LinkChoice_E710_V2_JP = new ComboBoxIntegerItem[]
        {
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=241] Miller4 320KHz",
                Value = 10
            },            
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=223] Miller2 320KHz",
                Value = 16
            },            
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=222] Miller2 320KHz",
                Value = 17
            },
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=244] Miller4 250KHz",
                Value = 18
            },
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=285] Miller8 160KHz",
                Value = 19
            }
        };
        /// <summary>
        /// Link choices for module 3, used in every region.
        /// </summary>
        private ComboBoxIntegerItem[] LinkChoice_E310 = new ComboBoxIntegerItem[]
        {
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=241] Miller4 320KHz",
                Value = 10
            },
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=223] Miller2 320KHz",
                Value = 11
            },
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=222] Miller2 320KHz",
                Value = 17
            },
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=244] Miller4 250KHz",
                Value = 18
            },
            new ComboBoxIntegerItem
            {
                Text = "[Mode ID=285] Miller8 160KHz",
                Value = 19
            }
        };
        /// <summary>
        /// Click counts for the newer fast switching scheme. The Value is the count itself (3 to
        /// 5), so UpdateTriggerKey selects position count - 3; for example, a count of 4 gives
        /// position 1.
        /// </summary>
        private ComboBoxIntegerItem[] FastChoice_New = new ComboBoxIntegerItem[]
        {
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_ThreeClick"),
                Value = 3
            },
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_FourClick"),
                Value = 4
            },
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_FiveClick"),
                Value = 5
            }
        };
        /// <summary>
        /// Choices for the older scheme: Value 1 turns FastSwitchingMode on and 0 turns it off.
        /// </summary>
        private ComboBoxIntegerItem[] FastChoice_old = new ComboBoxIntegerItem[]
        {
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_None"),
                Value = 0
            },
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_ThreeClick"),
                Value = 1
            }
        };
        /// <summary>
        /// Trigger key choices for modules other than 3.
        /// </summary>
        private ComboBoxIntegerItem[] TriggerKeyChoice_1 = new ComboBoxIntegerItem[]
        {
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_RFID_Once"),
                Value = 0
            },
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_Continuous"),
                Value = 1
            },
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_RFID_Alternate"),
                Value = 2
            }
        };
        /// <summary>
        /// Trigger key choices for module 3. Value 1 is absent, so position 1 carries Value 2,
        /// which is why trigger selection on load is matched by Value.
        /// </summary>
        private ComboBoxIntegerItem[] TriggerKeyChoice_2 = new ComboBoxIntegerItem[]
        {
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_RFID_Once"),
                Value = 0
            },            
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_RFID_Alternate"),
                Value = 2
            }
        };
        /// <summary>
        /// Q mode choices: position 0 is a fixed Q and position 1 is dynamic Q, which shows the min
        /// and max sliders.
        /// </summary>
        private ComboBoxIntegerItem[] ModeChoice_1 = new ComboBoxIntegerItem[]
        {
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_None"),
                Value = 0
            },
            new ComboBoxIntegerItem
            {
                Text = (string)Application.Current.FindResource("STR_RFID_DynamicMode"),
                Value = 1
            }
        };

        /// <summary>
        /// Raised with (true, 7) or (false, 7) when a barcode output check box is checked or
        /// unchecked, so a listener can keep a running count.
        /// </summary>
        public event PostCountHandler CountEventPost;

        /// <summary>
        /// Only the XAML controls are created here; data is loaded in UserControl_Loaded.
        /// </summary>
        public EZConfigPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the page has loaded. It fills the session combo, then loads the stored
        /// definition into the controls. Any exception is logged and swallowed, which can leave the
        /// controls partly filled.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            cbo_session.Items.Clear();
            // Sessions 0 to 3; AssignGen2 uses a Gen2 Session value directly as the index into
            // these four items.
            for (int i = 0; i < 4; i++)
            {
                cbo_session.Items.Add($"{(string)Application.Current.FindResource("STR_Session")} {i}");
            }
            cbo_session.SelectedIndex = 0;
            try
            {
                // Slot 14 holds the UHF definition. If it is missing or of another type, only the
                // session combo is filled.
                if (MDSHelper.GetApplicationData(14) is UHFDefinition item)
                {
                    // Q mode gets its items before SetControlValue, whose work mode selection
                    // leads to AssignQValue setting this combo.
                    cbo_q_mode.ItemsSource = ModeChoice_1;
                    // -1 stops the first work mode selection from flushing the still-empty
                    // controls into the Keep lists.
                    PrevIndex = -1;
                    // Module and region are read before SetControlValue because every Update
                    // helper branches on them.
                    RFID_ModuleID = MDSHelper.GetRfidModule();
                    CurrentRegion = MDSHelper.GetRfidCountryCode();
                    SetControlValue(item);                    
                    // When the saved application setting WorkMode is 1, every barcode output check
                    // box is unchecked after loading.
                    if (Settings.Default.WorkMode == 1)
                    {
                        ClearBarcodeState();
                    }
                }
            }
            catch (Exception exp)
            {
                LoggerManager.Print(exp);
            }
        }

        /// <summary>
        /// Pushes a definition into every control and returns the last error found, or NONE. Order
        /// matters. Gen2 and Q Keep lists are filled before UpdateWorkMode selects a mode, because
        /// that selection raises Cbo_mode_SelectionChanged, which reads them. UpdateRFLink runs
        /// afterwards and sets the link combo from the definition itself. The slider Maximum comes
        /// from UHFTable before the stored power is compared against it.
        /// </summary>
        private MDSErr SetControlValue(UHFDefinition definition)
        {
            MDSErr result = MDSErr.NONE;
            UpdateNotification(ref definition);
            UpdatePower(ref definition);
            UpdateFilter(ref definition);
            // Module 3 hides the EPC scheme tab and does not load the scheme check boxes.
            if (RFID_ModuleID == 3)
            {
                tabItem5.Visibility = Visibility.Collapsed;
            }
            else
            {
                UpdateScheme(ref definition);
            }
            // FilterDuplicate 1 checks the box; any other value leaves it unchecked.
            if (definition.FilterDuplicate == 1)
            {
                chk_duplicate.IsChecked = true;
            }
            else
            {
                chk_duplicate.IsChecked = false;
            }
            // An empty switch mode list gives UHF_PARAMETER_ERROR; the check below can still
            // replace it.
            if (UpdateTriggerKey(ref definition))
            {
                result = MDSErr.UHF_PARAMETER_ERROR;
            }            
            bool rfError = UpdateGen2(ref definition);
            bool qError = UpdateQValue(ref definition);
            UpdateWorkMode(ref definition);
            bool linkError = UpdateRFLink(ref definition);
            // UHF_NO_PISTOL is set only when Gen2, Q and link data are all empty, and it replaces
            // any earlier result.
            if (rfError && qError && linkError)
            {
                result = MDSErr.UHF_NO_PISTOL;
            }
            
            var table = UHFTable.getInstance();
            // Example: with a Maximum of 30, a stored TxPower of 33 shows as 30 and 20 shows as
            // 20. SaveScanSetting writes the shown value back.
            slider_power_level.Maximum = table.GetMax(RFID_ModuleID, CurrentRegion);
            if (definition.TxPower < slider_power_level.Maximum)
            {
                slider_power_level.Value = definition.TxPower;
            }
            else
            {
                slider_power_level.Value = slider_power_level.Maximum;
            }
            UpdateDataOutput(ref definition);
            // The JP channel group is shown only in JP and not for module 3.
            if (string.Compare(CurrentRegion, "JP") == 0 && RFID_ModuleID != 3)
            {
                group_channel.Visibility = Visibility.Visible;
                UpdateChannel(ref definition);
            }
            else
            {
                group_channel.Visibility = Visibility.Collapsed;
            }
            return result;
        }

        /// <summary>
        /// Copies the beeper setting and the three notification flags; ReaderBeep is used directly
        /// as the combo index.
        /// </summary>
        private void UpdateNotification(ref UHFDefinition definition)
        {
            cbo_beeper.SelectedIndex = definition.ReaderBeep;
            chk_led.IsChecked = definition.BatteryLED;
            chk_battery.IsChecked = definition.BatteryBeep;
            chk_temperature.IsChecked = definition.ModuleTemperature;
        }

        /// <summary>
        /// Loads prefix, suffix and keyboard output settings. Stored prefix and suffix strings
        /// become bytes through ASCII for editing and display; SaveDataOutput turns the bytes back
        /// into strings with Encoding.Default.
        /// </summary>
        private void UpdateDataOutput(ref UHFDefinition definition)
        {
            // A null or empty stored string becomes null bytes, the state that SaveDataOutput and
            // ProductPDF send as an empty string.
            if (string.IsNullOrEmpty(definition.szPrefixCode))
            {
                strPrefix = null;
                txt_prefix.Text = string.Empty;
            }
            else
            {
                strPrefix = Encoding.ASCII.GetBytes(definition.szPrefixCode);
                txt_prefix.Text = table.ConvertToDisplayString(strPrefix);
            }
            if (string.IsNullOrEmpty(definition.szSuffixCode))
            {
                strSuffix = null;
                txt_suffix.Text = string.Empty;
            }
            else
            {
                strSuffix = Encoding.ASCII.GetBytes(definition.szSuffixCode);
                txt_suffix.Text = table.ConvertToDisplayString(strSuffix);
            }
            chk_emulation.IsChecked = definition.KeyEventOutput;
            chk_copy.IsChecked = definition.CopyPasteOutput;
            slider_char_delay.Value = definition.InterCharDelay;
            // The label is set by hand for zero because the slider may already be 0. In that case
            // ValueChanged does not fire and Slider_char_delay_ValueChanged never updates the
            // label.
            if (definition.InterCharDelay == 0)
            {
                lbl_delay_value.Content = "(" + definition.InterCharDelay + ")";
            }
            // Modules 1, 2 and 3 hide the XPC row and clear the box, so SaveDataOutput writes XPC
            // as false for them.
            if (RFID_ModuleID == 3 || RFID_ModuleID == 2 || RFID_ModuleID == 1)
            {
                chk_xpc.IsChecked = false;
                item_xpc.Height = new GridLength(0.0);
            }
            else
            {
                chk_xpc.IsChecked = definition.XPC;
            }
        }

        /// <summary>
        /// Loads power mode and protect temperature. Temperatures 40, 45, up to 70 map to positions
        /// 0 to 6 (value = 40 + 5 × position); any other value, such as 42, falls back to position
        /// 0. Module 3 hides both rows and returns early, leaving both combos as they were.
        /// </summary>
        private void UpdatePower(ref UHFDefinition definition)
        {
            if (RFID_ModuleID == 3)
            {
                item_power_mode.Height = (item_temperature_protect.Height = new GridLength(0.0));
                return;
            }
            cbo_power_mode.SelectedIndex = definition.PowerMode;
            cbo_temperature.IsEnabled = true;
            switch (definition.ProtectTemperature)
            {
                case 40:
                    cbo_temperature.SelectedIndex = 0;
                    return;
                case 45:
                    cbo_temperature.SelectedIndex = 1;
                    return;
                case 50:
                    cbo_temperature.SelectedIndex = 2;
                    return;
                case 55:
                    cbo_temperature.SelectedIndex = 3;
                    return;
                case 60:
                    cbo_temperature.SelectedIndex = 4;
                    return;
                case 65:
                    cbo_temperature.SelectedIndex = 5;
                    return;
                case 70:
                    cbo_temperature.SelectedIndex = 6;
                    return;
            }
            cbo_temperature.SelectedIndex = 0;
        }

        /// <summary>
        /// Loads the six JP channel flags from the definition.
        /// </summary>
        private void UpdateChannel(ref UHFDefinition definition)
        {
            chk_9168.IsChecked = definition.jp_channel.JP_916_8Mhz;
            chk_9180.IsChecked = definition.jp_channel.JP_918_0Mhz;
            chk_9192.IsChecked = definition.jp_channel.JP_919_2Mhz;
            chk_9204.IsChecked = definition.jp_channel.JP_920_4Mhz;
            chk_9206.IsChecked = definition.jp_channel.JP_920_6Mhz;
            chk_9208.IsChecked = definition.jp_channel.JP_920_8Mhz;
            // Modules 2, 3 and 4 hide the 920.6 and 920.8 MHz rows and lock the other four boxes,
            // so those channels are shown but cannot be changed.
            if (RFID_ModuleID == 3 || RFID_ModuleID == 2 || RFID_ModuleID == 4)
            {
                item_9206.Height = (item_9208.Height = new GridLength(0.0));
                chk_9168.IsEnabled = (chk_9180.IsEnabled = (chk_9192.IsEnabled = (chk_9204.IsEnabled = false)));
            }
        }

        /// <summary>
        /// Sets up the trigger and fast switching controls. It returns true only when the newer
        /// scheme is in use but its switch mode list is empty. Module 3 gets the short trigger list
        /// and has both switch rows hidden. For other modules a null list or a negative count
        /// selects the older scheme, and anything else selects the newer one.
        /// </summary>
        private bool UpdateTriggerKey(ref UHFDefinition definition)
        {
            bool result = false;
            if (RFID_ModuleID == 3)
            {
                cbo_trigger.ItemsSource = TriggerKeyChoice_2;
                item_switch_selection.Height = (item_switch_fast.Height = new GridLength(0.0));
            }
            else
            {
                cbo_trigger.ItemsSource = TriggerKeyChoice_1;
                if (definition.SwitchModeArrayList == null || definition.SwitchModeTriggerCount < 0)
                {
                    OldFastSwitch = true;
                    Serilog.Log.Information("OldFastSwitch = true");
                    item_switch_selection.Height = new GridLength(0.0);
                    cbo_fast_mode.ItemsSource = FastChoice_old;
                    if (definition.FastSwitchingMode)
                    {
                        cbo_fast_mode.SelectedIndex = 1;
                    }
                    else
                    {
                        cbo_fast_mode.SelectedIndex = 0;
                    }
                }
                else
                {
                    Serilog.Log.Information("OldFastSwitch = false");
                    OldFastSwitch = false;
                    SwitchModeKeep.Clear();
                    cbo_fast_mode.ItemsSource = FastChoice_New;
                    if (definition.SwitchModeArrayList.Count != 0)
                    {
                        definition.SwitchModeArrayList.ForEach(delegate (RFIDSwitchMode i)
                        {
                            SwitchModeKeep.Add(i);
                        });
                        // The click count combo is disabled when exactly one switch mode is kept;
                        // Btn_selection_Click applies the same rule after the dialog.
                        if (SwitchModeKeep.Count == 1)
                        {
                            cbo_fast_mode.IsEnabled = false;
                        }
                        else
                        {
                            cbo_fast_mode.IsEnabled = true;
                        }
                        // Counts 3, 4 and 5 map to positions 0, 1 and 2; a count below 3 selects
                        // position 0.
                        if (definition.SwitchModeTriggerCount >= 3)
                        {
                            cbo_fast_mode.SelectedIndex = definition.SwitchModeTriggerCount - 3;
                        }
                        else
                        {
                            cbo_fast_mode.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        // A non-null but empty list is reported to SetControlValue as a parameter
                        // error, and the click count combo keeps its previous selection.
                        result = true;
                    }
                }
            }
            // The trigger is matched by Value, not position. Example: TriggerMode 2 with
            // TriggerKeyChoice_2 lands on position 1, while TriggerMode 1 is not in that list and
            // falls back to position 0.
            int triggerMode = definition.TriggerMode;
            int index = cbo_trigger.Items.OfType<ComboBoxIntegerItem>().ToList().FindIndex(delegate (ComboBoxIntegerItem item)
            {
                return item.Value == triggerMode;
            });
            cbo_trigger.SelectedIndex = ((index >= 0) ? index : 0);
            return result;
        }

        /// <summary>
        /// Picks the work mode list for the module and region, then selects the stored mode by
        /// Value. That selection raises Cbo_mode_SelectionChanged, which shows the mode's Keep
        /// entries.
        /// </summary>
        private void UpdateWorkMode(ref UHFDefinition definition)
        {
            int module = RFID_ModuleID;
            // The unsigned cast tests 2 <= module <= 4 in one step. For module 0, module - 2 is
            // -2, which becomes a very large uint and fails the test; modules 2, 3 and 4 give 0, 1
            // and 2.
            if (module != 1 && (uint)(module - 2) <= 2u)
            {
                cbo_work_mode.ItemsSource = WorkChoice_E710;
            }
            else if (string.Compare(CurrentRegion, "JP") == 0)
            {
                cbo_work_mode.ItemsSource = WorkChoice_R2000_JP;
            }
            else
            {
                cbo_work_mode.ItemsSource = WorkChoice_R2000;
            }
            int workMode = definition.WorkMode;
            int index = cbo_work_mode.Items.OfType<ComboBoxIntegerItem>().ToList().FindIndex(delegate (ComboBoxIntegerItem item)
            {
                return item.Value == workMode;
            });
            cbo_work_mode.SelectedIndex = ((index >= 0) ? index : 0);
        }

        /// <summary>
        /// Picks the link list for the module and region, copies RFLinkData into RFLinkKeep and
        /// selects the entry for the stored work mode. It returns true when RFLinkData is empty; it
        /// then selects position 0 and leaves RFLinkKeep as it was.
        /// </summary>
        private bool UpdateRFLink(ref UHFDefinition definition)
        {
            switch (RFID_ModuleID)
            {
                case 2:
                    cbo_link.ItemsSource = LinkChoice_E710;
                    break;
                case 3:
                    cbo_link.ItemsSource = LinkChoice_E310;
                    break;
                case 4:
                    if (string.Compare(CurrentRegion, "JP") == 0)
                    {
                        cbo_link.ItemsSource = LinkChoice_E710_V2_JP;
                    }
                    else
                    {
                        cbo_link.ItemsSource = LinkChoice_E710_V2;
                    }
                    break;
                default:
                    if (string.Compare(CurrentRegion, "JP") == 0)
                    {
                        cbo_link.ItemsSource = LinkChoice_R2000_JP;
                    }
                    else
                    {
                        cbo_link.ItemsSource = LinkChoice_R2000;
                    }
                    break;
            }
            bool result = false;
            Serilog.Log.Information(string.Format("RFLinkData count={0}", definition.RFLinkData.Count));
            if (definition.RFLinkData.Count == 0)
            {
                result = true;
                cbo_link.SelectedIndex = 0;
            }
            else
            {
                RFLinkKeep.Clear();
                definition.RFLinkData.ForEach(delegate (int i)
                {
                    RFLinkKeep.Add(i);
                });
                // RFLinkData is indexed by work mode value. With WorkMode 4, the code in
                // RFLinkData[4] is looked up among the Values of the chosen list, and an unknown
                // code selects position 0.
                int linkValue = definition.RFLinkData[definition.WorkMode];
                int index = cbo_link.Items.OfType<ComboBoxIntegerItem>().ToList().FindIndex(delegate (ComboBoxIntegerItem item)
                {
                    return item.Value == linkValue;
                });
                cbo_link.SelectedIndex = ((index >= 0) ? index : 0);
            }
            return result;
        }

        /// <summary>
        /// Copies Gen2Data into Gen2Keep. An empty list returns true and keeps the previous
        /// Gen2Keep contents.
        /// </summary>
        private bool UpdateGen2(ref UHFDefinition definition)
        {
            bool result = false;
            Serilog.Log.Information(string.Format("Gen2Data count={0}", definition.Gen2Data.Count));
            if (definition.Gen2Data.Count == 0)
            {
                result = true;
            }
            else
            {
                Gen2Keep.Clear();
                definition.Gen2Data.ForEach(delegate (RFIDGen i)
                {
                    Gen2Keep.Add(i);
                });
            }
            return result;
        }

        /// <summary>
        /// Works like UpdateGen2 for Q data; a null or an empty list both count as missing.
        /// </summary>
        private bool UpdateQValue(ref UHFDefinition definition)
        {
            bool result = false;
            Serilog.Log.Information(string.Format("QValueData count={0}", definition.QValueData.Count));
            if (definition.QValueData == null || definition.QValueData.Count == 0)
            {
                result = true;
            }
            else
            {
                QValueKeep.Clear();
                definition.QValueData.ForEach(delegate (RFIDQValue i)
                {
                    QValueKeep.Add(i);
                });
            }
            return result;
        }

        /// <summary>
        /// Loads the EPC filter, one filter at a time. Include takes priority: Exclude is used only
        /// when Include.Enable is neither 1 nor 2. Enable 1 means one pattern (scope 0) and 2 means
        /// two patterns (scope 1). Any other combination leaves the filter controls unchanged.
        /// </summary>
        private void UpdateFilter(ref UHFDefinition definition)
        {
            if (definition.Include.Enable == 0 && definition.Exclude.Enable == 0)
            {
                cbo_type.SelectedIndex = 0;
                cbo_scope.SelectedIndex = 0;
                slider_offset.Value = 0.0;
                slider_length.Value = 0.0;
                txt_pattern1.Text = string.Empty;
                txt_pattern2.Text = string.Empty;
                txt_pattern2.Visibility = Visibility.Collapsed;
            }
            else if (definition.Include.Enable == 1)
            {
                cbo_type.SelectedIndex = 1;
                cbo_scope.SelectedIndex = 0;
                // Start bit and length are stored in bits as two bytes and shown in bytes.
                // Example: MSB 0 and LSB 32 give 32 bits, shown as 4; MSB 1 and LSB 0 give 256
                // bits, shown as 32. Integer division drops any part of a byte.
                slider_offset.Value = (double)(((definition.Include.Startbit_MSB << 8) + definition.Include.Startbit_LSB) / 8);
                slider_length.Value = (double)(((definition.Include.PatternLength_MSB << 8) + definition.Include.PatternLength_LSB) / 8);
                txt_pattern1.Text = definition.Include.EPCPattern1;
                txt_pattern2.Text = string.Empty;
                txt_pattern2.Visibility = Visibility.Collapsed;
            }
            else if (definition.Include.Enable == 2)
            {
                cbo_type.SelectedIndex = 1;
                cbo_scope.SelectedIndex = 1;
                slider_offset.Value = (double)(((definition.Include.Startbit_MSB << 8) + definition.Include.Startbit_LSB) / 8);
                slider_length.Value = (double)(((definition.Include.PatternLength_MSB << 8) + definition.Include.PatternLength_LSB) / 8);
                txt_pattern1.Text = definition.Include.EPCPattern1;
                txt_pattern2.Text = definition.Include.EPCPattern2;
            }
            else if (definition.Exclude.Enable == 1)
            {
                cbo_type.SelectedIndex = 2;
                cbo_scope.SelectedIndex = 0;
                slider_offset.Value = (double)(((definition.Exclude.Startbit_MSB << 8) + definition.Exclude.Startbit_LSB) / 8);
                slider_length.Value = (double)(((definition.Exclude.PatternLength_MSB << 8) + definition.Exclude.PatternLength_LSB) / 8);
                txt_pattern1.Text = definition.Exclude.EPCPattern1;
                txt_pattern2.Text = string.Empty;
                txt_pattern2.Visibility = Visibility.Collapsed;
            }
            else if (definition.Exclude.Enable == 2)
            {
                cbo_type.SelectedIndex = 2;
                cbo_scope.SelectedIndex = 1;
                slider_offset.Value = (double)(((definition.Exclude.Startbit_MSB << 8) + definition.Exclude.Startbit_LSB) / 8);
                slider_length.Value = (double)(((definition.Exclude.PatternLength_MSB << 8) + definition.Exclude.PatternLength_LSB) / 8);
                txt_pattern1.Text = definition.Exclude.EPCPattern1;
                txt_pattern2.Text = definition.Exclude.EPCPattern2;
            }
            // Zero labels are written by hand because setting a slider to the value it already has
            // raises no ValueChanged.
            if (slider_offset.Value == 0.0)
            {
                lbl_offset_value.Content = "(0)";
            }
            if (slider_length.Value == 0.0)
            {
                lbl_length_value.Content = "(0)";
            }
        }

        /// <summary>
        /// Copies the twenty EPC scheme flags into their check boxes; SaveScheme writes them back
        /// from the same boxes.
        /// </summary>
        private void UpdateScheme(ref UHFDefinition definition)
        {
            chk_gdti96.IsChecked = definition.Scheme.GDTI96;
            chk_gsrn96.IsChecked = definition.Scheme.GSRN96;
            chk_gsrnp.IsChecked = definition.Scheme.GSRNP;
            chk_dod96.IsChecked = definition.Scheme.USDoD96;
            chk_sgtin96.IsChecked = definition.Scheme.SGTIN96;
            chk_sscc96.IsChecked = definition.Scheme.SSCC96;
            chk_sgln96.IsChecked = definition.Scheme.SGLN96;
            chk_grai96.IsChecked = definition.Scheme.GRAI96;
            chk_giai96.IsChecked = definition.Scheme.GIAI96;
            chk_gid96.IsChecked = definition.Scheme.GID96;
            chk_sgtin198.IsChecked = definition.Scheme.SGTIN198;
            chk_grai170.IsChecked = definition.Scheme.GRAI170;
            chk_giai202.IsChecked = definition.Scheme.GIAI202;
            chk_sgln195.IsChecked = definition.Scheme.SGLN195;
            chk_gdti113.IsChecked = definition.Scheme.GDTI113;
            chk_adi.IsChecked = definition.Scheme.ADI;
            chk_cpi96.IsChecked = definition.Scheme.CPI96;
            chk_cpi.IsChecked = definition.Scheme.CPI;
            chk_gdti174.IsChecked = definition.Scheme.GDTI174;
            chk_sgcn96.IsChecked = definition.Scheme.SGCN96;
        }

        /// <summary>
        /// Reads the definition file from the given folder and loads it into the controls. Control
        /// access goes through Dispatcher.Invoke, which blocks until the UI thread has run the
        /// delegate, so result holds the outcome of SetControlValue when it is returned. When
        /// deserialization yields null, UHF_DEFINE_NOT_FOUND is returned; an exception inside the
        /// delegate is logged and leaves result at NONE.
        /// </summary>
        public MDSErr SyncDeviceData(string path)
        {
            MDSErr result = MDSErr.NONE;
            string fullFilePath = System.IO.Path.Combine(path, MDSHelper.GetFilename(14));
            UHFDefinition definition = (UHFDefinition)JSONSerializerHelper.OnlyDeserialize(typeof(UHFDefinition), fullFilePath);
            if (definition == null)
            {
                Serilog.Log.Information("EZConfigPage not found");
                return MDSErr.UHF_DEFINE_NOT_FOUND;
            }
            Dispatcher.Invoke(delegate
            {
                try
                {
                    if (definition != null)
                    {
                        // Region comes from the file, not from MDSHelper. The work mode selection
                        // is cleared so that the selection made in UpdateWorkMode counts as a
                        // change; with PrevIndex at -1, it loads the new Keep entries without
                        // flushing the old controls into them.
                        PrevIndex = -1;
                        CurrentRegion = definition.Region;
                        cbo_work_mode.SelectedIndex = -1;
                        result = SetControlValue(definition);
                        if (result == MDSErr.NONE)
                        {
                            Serilog.Log.Information("EZConfigPage update ok");
                        }
                        else
                        {
                            Serilog.Log.Information("EZConfigPage update fail");
                        }
                    }
                }
                catch (Exception exception)
                {
                    LoggerManager.Print(exception);
                }
            });
            return result;
        }

        /// <summary>
        /// [UI] Reset control state
        /// </summary>
        /// <param name="source">caller name</param>
        public void ResetData(string source = "ResetControlModule")
        {
            Serilog.Log.Information($"<EZConfig> ResetData = {source}");
            // Same reset as SyncDeviceData, so the defaults reach the Keep lists instead of being
            // overwritten by the current controls.
            PrevIndex = -1;
            cbo_work_mode.SelectedIndex = -1;
            UHFDefinition _definition = new UHFDefinition
            {
            };
            // InitialParameter fills the defaults for the current module and region before they
            // are shown.
            _definition.InitialParameter(RFID_ModuleID, CurrentRegion);
            SetControlValue(_definition);
        }

        /// <summary>
        /// Validates the edits and returns the first problem found, or NONE if all pass. Pattern
        /// text errors give the box the ADCTextStyle2 style and focus it; range errors show a
        /// message on this page's DialogHost. Checks run in this order: filter patterns, Q range,
        /// JP channels.
        /// </summary>
        public MDSErr PreCheck()
        {
            MDSErr result = MDSErr.NONE;
            // Filter checks apply only when an include (1) or exclude (2) filter is chosen.
            if (cbo_type.SelectedIndex == 1 || cbo_type.SelectedIndex == 2)
            {
                if (cbo_scope.SelectedIndex == 0)
                {
                    if (string.IsNullOrEmpty(txt_pattern1.Text))
                    {
                        txt_pattern1.Style = FindResource("ADCTextStyle2") as Style;
                        txt_pattern1.Focus();
                        return MDSErr.UHF_WRONG_PATTERN1;
                    }
                    // Offset plus length, in bytes, must not exceed 32, and each pattern must hold
                    // exactly two hex characters per byte. Example: offset 28 with length 4
                    // passes; offset 30 with length 4 fails; length 4 needs an 8-character
                    // pattern.
                    int tempStart = Convert.ToInt32(slider_offset.Value);
                    int tempLength = Convert.ToInt32(slider_length.Value);
                    if (tempStart + tempLength > 32)
                    {
                        DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_Sum_Error"), HostIdentifier);
                        return MDSErr.UHF_WRONG_PATTERN1;
                    }
                    if (txt_pattern1.Text.Length != tempLength * 2)
                    {
                        txt_pattern1.Style = FindResource("ADCTextStyle2") as Style;
                        txt_pattern1.Focus();
                        return MDSErr.UHF_WRONG_PATTERN1;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(txt_pattern1.Text))
                    {
                        txt_pattern1.Style = FindResource("ADCTextStyle2") as Style;
                        txt_pattern1.Focus();
                        return MDSErr.UHF_WRONG_PATTERN1;
                    }
                    if (string.IsNullOrEmpty(txt_pattern2.Text))
                    {
                        txt_pattern2.Style = FindResource("ADCTextStyle2") as Style;
                        txt_pattern2.Focus();
                        return MDSErr.UHF_WRONG_PATTERN2;
                    }
                    int tempStart2 = Convert.ToInt32(slider_offset.Value);
                    int tempLength2 = Convert.ToInt32(slider_length.Value);
                    if (tempStart2 + tempLength2 > 32)
                    {
                        DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_Sum_Error"), HostIdentifier);
                        return MDSErr.UHF_WRONG_PATTERN1;
                    }
                    if (txt_pattern1.Text.Length != tempLength2 * 2)
                    {
                        txt_pattern1.Style = FindResource("ADCTextStyle2") as Style;
                        txt_pattern1.Focus();
                        return MDSErr.UHF_WRONG_PATTERN1;
                    }
                    if (txt_pattern2.Text.Length != tempLength2 * 2)
                    {
                        txt_pattern2.Style = FindResource("ADCTextStyle2") as Style;
                        txt_pattern2.Focus();
                        return MDSErr.UHF_WRONG_PATTERN2;
                    }
                }
            }
            if (result == MDSErr.NONE)
            {
                int current = Convert.ToInt32(slider_q_value.Value);
                int minimum = Convert.ToInt32(slider_q_min.Value);
                int maximum = Convert.ToInt32(slider_q_max.Value);
                // The Q range is checked only in dynamic mode, requiring min <= current <= max.
                // Example: with min 2 and max 10, a current value of 1 gives the minimum error and
                // 12 gives the maximum error.
                if (cbo_q_mode.SelectedIndex != 0)
                {
                    if (current < minimum)
                    {
                        DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_RFID_MinimumError"), HostIdentifier);
                        return MDSErr.UHF_SETTING_MINIMUM_ERROR;
                    }
                    if (current > maximum)
                    {
                        DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_RFID_MaximumError"), HostIdentifier);
                        return MDSErr.UHF_SETTING_MAXIMUM_ERROR;
                    }
                }
                // Module 1 in JP needs at least one channel; the nested tests reach the error only
                // when all six boxes are unchecked. A box whose IsChecked is null does not count
                // as unchecked.
                if (RFID_ModuleID == 1 && string.Compare(CurrentRegion, "JP") == 0)
                {
                    if (chk_9168.IsChecked == false)
                    {
                        if (chk_9180.IsChecked == false)
                        {
                            if (chk_9192.IsChecked == false)
                            {
                                if (chk_9204.IsChecked == false)
                                {
                                    if (chk_9206.IsChecked == false)
                                    {
                                        if (chk_9208.IsChecked == false)
                                        {
                                            DialogAgent.ShowErrorMessage((string)Application.Current.FindResource("MSG_RFID_ChannelError"), HostIdentifier);
                                            return MDSErr.UHF_JP_CHANNEL_ERROR;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Writes the notification controls back; a null check box state is saved as false.
        /// </summary>
        private void SaveNotification(ref UHFDefinition definition)
        {
            definition.ReaderBeep = cbo_beeper.SelectedIndex;
            definition.BatteryLED = (chk_led.IsChecked ?? false);
            definition.BatteryBeep = (chk_battery.IsChecked ?? false);
            definition.ModuleTemperature = (chk_temperature.IsChecked ?? false);
        }

        /// <summary>
        /// Writes trigger, power, work mode, the per-mode lists and fast switching. Before each
        /// list is copied, the current mode's controls are flushed into its Keep entry, because
        /// edits since the last mode change live only in the controls. Each definition list is
        /// replaced by a new list built from the Keep list; an empty Keep list leaves the
        /// definition's list untouched.
        /// </summary>
        private void SaveScanSetting(ref UHFDefinition definition)
        {
            definition.Region = CurrentRegion;
            if (cbo_trigger.SelectedItem is ComboBoxIntegerItem comboBoxIntegerItem)
            {
                definition.TriggerMode = comboBoxIntegerItem.Value;
            }
            definition.TxPower = Convert.ToInt32(slider_power_level.Value);
            if (cbo_work_mode.SelectedItem is ComboBoxIntegerItem comboBoxIntegerItem2)
            {
                definition.WorkMode = comboBoxIntegerItem2.Value;
            }
            // Example: with work mode 3 selected, the Q controls are written into QValueKeep[3],
            // and the whole list, covering every mode, then replaces QValueData.
            if (QValueKeep != null && QValueKeep.Count != 0)
            {
                StorageQValueCahce(definition.WorkMode);
                definition.QValueData.Clear();
                definition.QValueData = new List<RFIDQValue>(QValueKeep.ToArray());
            }
            if (RFLinkKeep != null && RFLinkKeep.Count != 0)
            {
                StorageRFLinkCahce(definition.WorkMode);
                definition.RFLinkData.Clear();
                definition.RFLinkData = new List<int>(RFLinkKeep.ToArray());
            }
            if (Gen2Keep != null && Gen2Keep.Count != 0)
            {
                StorageGen2Cahce(definition.WorkMode);
                definition.Gen2Data.Clear();
                definition.Gen2Data = new List<RFIDGen>(Gen2Keep.ToArray());
            }
            // Older scheme: selection Value 1 turns FastSwitchingMode on and any other value turns
            // it off. Count -1 and a null list make the next load take the older path in
            // UpdateTriggerKey again. Nothing is written when no fast mode item is selected.
            if (OldFastSwitch)
            {
                if (cbo_fast_mode.SelectedItem is ComboBoxIntegerItem comboBoxIntegerItem3)
                {
                    if (comboBoxIntegerItem3.Value == 1)
                    {
                        definition.FastSwitchingMode = true;
                    }
                    else
                    {
                        definition.FastSwitchingMode = false;
                    }
                    definition.SwitchModeTriggerCount = -1;
                    definition.SwitchModeArrayList = null;
                    definition.FirmwareVersion = "1.4";
                }
            }
            else
            {
                // Newer scheme: the click count Value (3 to 5) becomes SwitchModeTriggerCount and
                // FirmwareVersion is cleared. An empty SwitchModeKeep leaves the definition's list
                // as it was.
                if (cbo_fast_mode.SelectedItem is ComboBoxIntegerItem comboBoxIntegerItem4)
                {
                    definition.SwitchModeTriggerCount = comboBoxIntegerItem4.Value;
                }
                if (SwitchModeKeep != null && SwitchModeKeep.Count != 0)
                {
                    definition.SwitchModeArrayList = new List<RFIDSwitchMode>(SwitchModeKeep.ToArray());
                }
                definition.FirmwareVersion = string.Empty;
            }
        }

        /// <summary>
        /// Writes the twenty scheme check boxes back; null states become false.
        /// </summary>
        private void SaveScheme(ref UHFDefinition definition)
        {
            definition.Scheme.GDTI96 = (chk_gdti96.IsChecked ?? false);
            definition.Scheme.GSRN96 = (chk_gsrn96.IsChecked ?? false);
            definition.Scheme.GSRNP = (chk_gsrnp.IsChecked ?? false);
            definition.Scheme.USDoD96 = (chk_dod96.IsChecked ?? false);
            definition.Scheme.SGTIN96 = (chk_sgtin96.IsChecked ?? false);
            definition.Scheme.SSCC96 = (chk_sscc96.IsChecked ?? false);
            definition.Scheme.SGLN96 = (chk_sgln96.IsChecked ?? false);
            definition.Scheme.GRAI96 = (chk_grai96.IsChecked ?? false);
            definition.Scheme.GIAI96 = (chk_giai96.IsChecked ?? false);
            definition.Scheme.GID96 = (chk_gid96.IsChecked ?? false);
            definition.Scheme.SGTIN198 = (chk_sgtin198.IsChecked ?? false);
            definition.Scheme.GRAI170 = (chk_grai170.IsChecked ?? false);
            definition.Scheme.GIAI202 = (chk_giai202.IsChecked ?? false);
            definition.Scheme.SGLN195 = (chk_sgln195.IsChecked ?? false);
            definition.Scheme.GDTI113 = (chk_gdti113.IsChecked ?? false);
            definition.Scheme.ADI = (chk_adi.IsChecked ?? false);
            definition.Scheme.CPI96 = (chk_cpi96.IsChecked ?? false);
            definition.Scheme.CPI = (chk_cpi.IsChecked ?? false);
            definition.Scheme.GDTI174 = (chk_gdti174.IsChecked ?? false);
            definition.Scheme.SGCN96 = (chk_sgcn96.IsChecked ?? false);
        }

        /// <summary>
        /// Rebuilds both filters from scratch, so the one not chosen keeps its freshly constructed
        /// state. Slider values are in bytes and are multiplied by 8 before being passed on; for
        /// example, offset 4 and length 2 become start bit 32 and length 16. Type 0 (no filter)
        /// leaves both new filters as constructed.
        /// </summary>
        private void SaveFilter(ref UHFDefinition definition)
        {
            definition.Include = null;
            definition.Exclude = null;
            definition.Include = new RfidEpcFilter();
            definition.Exclude = new RfidEpcFilter();
            int startbit = Convert.ToInt32(slider_offset.Value);
            startbit *= 8;
            int patternLength = Convert.ToInt32(slider_length.Value);
            patternLength *= 8;
            switch (cbo_type.SelectedIndex)
            {
                case 1:
                    if (cbo_scope.SelectedIndex == 0)
                    {
                        definition.Include.Enable = 1;
                        definition.Include.EPCPattern1 = txt_pattern1.Text;
                        definition.Include.EPCPattern2 = null;
                    }
                    else
                    {
                        definition.Include.Enable = 2;
                        definition.Include.EPCPattern1 = txt_pattern1.Text;
                        definition.Include.EPCPattern2 = txt_pattern2.Text;
                    }
                    definition.Include.SetUpStartbit(startbit);
                    definition.Include.SetUpPatternLength(patternLength);
                    break;
                case 2:
                    if (cbo_scope.SelectedIndex == 0)
                    {
                        definition.Exclude.Enable = 1;
                        definition.Exclude.EPCPattern1 = txt_pattern1.Text;
                        definition.Exclude.EPCPattern2 = txt_pattern2.Text;
                    }
                    else
                    {
                        definition.Exclude.Enable = 2;
                        definition.Exclude.EPCPattern1 = txt_pattern1.Text;
                        definition.Exclude.EPCPattern2 = txt_pattern2.Text;
                    }
                    definition.Exclude.SetUpStartbit(startbit);
                    definition.Exclude.SetUpPatternLength(patternLength);
                    break;
            }
        }

        /// <summary>
        /// Writes the six JP channel flags; SaveData calls this only when the region is JP.
        /// </summary>
        private void SaveChannel(ref UHFDefinition definition)
        {
            definition.jp_channel.JP_916_8Mhz = (chk_9168.IsChecked ?? false);
            definition.jp_channel.JP_918_0Mhz = (chk_9180.IsChecked ?? false);
            definition.jp_channel.JP_919_2Mhz = (chk_9192.IsChecked ?? false);
            definition.jp_channel.JP_920_4Mhz = (chk_9204.IsChecked ?? false);
            definition.jp_channel.JP_920_6Mhz = (chk_9206.IsChecked ?? false);
            definition.jp_channel.JP_920_8Mhz = (chk_9208.IsChecked ?? false);
        }

        /// <summary>
        /// Prefix and suffix bytes become strings through Encoding.Default; null bytes are saved as
        /// empty strings.
        /// </summary>
        private void SaveDataOutput(ref UHFDefinition definition)
        {
            if (strPrefix == null)
            {
                definition.szPrefixCode = string.Empty;
            }
            else
            {
                definition.szPrefixCode = Encoding.Default.GetString(strPrefix);
            }
            if (strSuffix == null)
            {
                definition.szSuffixCode = string.Empty;
            }
            else
            {
                definition.szSuffixCode = Encoding.Default.GetString(strSuffix);
            }
            definition.KeyEventOutput = (chk_emulation.IsChecked ?? false);
            definition.CopyPasteOutput = (chk_copy.IsChecked ?? false);
            // Convert.ToInt32 rounds the slider's double to the nearest integer, sending halves to
            // the even number.
            definition.InterCharDelay = Convert.ToInt32(slider_char_delay.Value);
            definition.XPC = (chk_xpc.IsChecked ?? false);
        }

        /// <summary>
        /// An empty text box gets the ADCTextStyle2 style and a filled one gets ADCTextStyle1, so
        /// typing clears the mark that PreCheck sets.
        /// </summary>
        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender is TextBox textBox)
            {
                if (textBox.Text.Length == 0)
                {
                    textBox.Style = FindResource("ADCTextStyle2") as Style;
                }
                else
                {
                    textBox.Style = FindResource("ADCTextStyle1") as Style;
                }
            }
        }

        /// <summary>
        /// [UHF] EZConfig = Save all data to memory
        /// </summary>
        /// <returns></returns>
        public bool SaveData()
        {
            bool result;
            try
            {
                // Edits are applied to the definition returned for slot 14. If the slot holds no
                // UHFDefinition, nothing is written and the method still returns true; it returns
                // false only when an exception is thrown.
                if (MDSHelper.GetApplicationData(14) is UHFDefinition definition)
                {
                    // A region changed on this page is also passed to the helper's country code
                    // before the definition is written.
                    if (string.Compare(definition.Region, CurrentRegion) != 0)
                    {
                        MDSHelper.SetRfidCountryCode(CurrentRegion);
                    }
                    SaveNotification(ref definition);
                    SaveScanSetting(ref definition);
                    SaveDataOutput(ref definition);
                    SaveScheme(ref definition);
                    SaveFilter(ref definition);
                    if (string.Compare(CurrentRegion, "JP") == 0)
                    {
                        SaveChannel(ref definition);
                    }
                    definition.PowerMode = cbo_power_mode.SelectedIndex;
                    if (chk_duplicate.IsChecked == true)
                    {
                        definition.FilterDuplicate = 1;
                    }
                    else
                    {
                        definition.FilterDuplicate = 0;
                    }
                    // Inverse of the table in UpdatePower: position p gives 40 + 5p degrees, so 3
                    // gives 55. With no selection (-1), ProtectTemperature keeps its value.
                    switch (cbo_temperature.SelectedIndex)
                    {
                        case 0:
                            definition.ProtectTemperature = 40;
                            break;
                        case 1:
                            definition.ProtectTemperature = 45;
                            break;
                        case 2:
                            definition.ProtectTemperature = 50;
                            break;
                        case 3:
                            definition.ProtectTemperature = 55;
                            break;
                        case 4:
                            definition.ProtectTemperature = 60;
                            break;
                        case 5:
                            definition.ProtectTemperature = 65;
                            break;
                        case 6:
                            definition.ProtectTemperature = 70;
                            break;
                    }
                }
                result = true;
            }
            catch (Exception exception)
            {
                LoggerManager.Print(exception);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Lets only hex digit keys (A to F and 0 to 9 on either keyboard), the arrow keys, Delete
        /// and Backspace through; any other key is marked handled and dropped.
        /// </summary>
        private void Updown_PreviewNumberKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.A:
                case Key.B:
                case Key.C:
                case Key.D:
                case Key.E:
                case Key.F:
                case Key.D0:
                case Key.D1:
                case Key.D2:
                case Key.D3:
                case Key.D4:
                case Key.D5:
                case Key.D6:
                case Key.D7:
                case Key.D8:
                case Key.D9:
                case Key.Left:
                case Key.Up:
                case Key.Right:
                case Key.Down:
                case Key.Delete:
                case Key.Back:
                case Key.NumPad0:
                case Key.NumPad1:
                case Key.NumPad2:
                case Key.NumPad3:
                case Key.NumPad4:
                case Key.NumPad5:
                case Key.NumPad6:
                case Key.NumPad7:
                case Key.NumPad8:
                case Key.NumPad9:
                    e.Handled = false;
                    break;
                default:
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Runs when the work mode changes. It first writes the controls into the previous mode's
        /// Keep entries, unless PrevIndex is -1, then shows the new mode's link, Q and Gen2 values
        /// and records the new mode. Example: going from mode 0 to mode 3 writes the controls into
        /// entry 0 and loads entry 3. A SelectedIndex of -1, as set before a reload, is ignored.
        /// </summary>
        private void Cbo_mode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ComboBox comboBox && comboBox.SelectedIndex >= 0)
            {
                if (PrevIndex != -1)
                {
                    StorageQValueCahce(PrevIndex);
                    StorageRFLinkCahce(PrevIndex);
                    StorageGen2Cahce(PrevIndex);
                }
                if (comboBox.SelectedItem is ComboBoxIntegerItem comboBoxIntegerItem)
                {
                    // For module 1 in JP, the link combo is locked while work mode value 1 is
                    // selected.
                    if (RFID_ModuleID == 1 && string.Compare(CurrentRegion, "JP") == 0)
                    {
                        int value = comboBoxIntegerItem.Value;
                        if (value == 1)
                        {
                            cbo_link.IsEnabled = false;
                        }
                        else
                        {
                            cbo_link.IsEnabled = true;
                        }
                    }
                    AssignRFLink(comboBoxIntegerItem.Value);
                    AssignQValue(comboBoxIntegerItem.Value);
                    AssignGen2(comboBoxIntegerItem.Value);
                    PrevIndex = comboBoxIntegerItem.Value;
                }
            }
        }

        /// <summary>
        /// A selected value of 0 (fixed Q) hides the min and max rows; any other value shows them.
        /// </summary>
        private void Cbo_q_mode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ComboBox comboBox)
            {
                int index = (int)comboBox.SelectedValue;
                if (index == 0)
                {
                    CtrlDynamicMode(enable: false);
                }
                else
                {
                    CtrlDynamicMode(enable: true);
                }
            }
        }

        /// <summary>
        /// Loads the Q controls from QValueKeep[index], where index is a work mode value.
        /// CtrlDynamicMode is called directly as well, because setting the same SelectedIndex again
        /// raises no SelectionChanged.
        /// </summary>
        private void AssignQValue(int index)
        {
            if (QValueKeep == null || QValueKeep.Count == 0)
            {
                Serilog.Log.Error("QValueKeep is empty");
                return;
            }
            RFIDQValue _q = QValueKeep[index];
            if (_q.Dynamic)
            {
                cbo_q_mode.SelectedIndex = 1;
                CtrlDynamicMode(enable: true);
            }
            else
            {
                cbo_q_mode.SelectedIndex = 0;
                CtrlDynamicMode(enable: false);
            }
            slider_q_value.Value = _q.Value;
            slider_q_min.Value = _q.Min;
            slider_q_max.Value = _q.Max;
        }

        /// <summary>
        /// Selects the link for a work mode from RFLinkKeep, in one of three ways. For module 1 in
        /// JP, codes 1, 4 and 5 map to positions 0, 1 and 2, and other codes map to 0. For module 1
        /// elsewhere, the code is used as the position, which matches LinkChoice_R2000. Other
        /// modules look the code up by Value and fall back to 0.
        /// </summary>
        private void AssignRFLink(int index)
        {
            if (RFLinkKeep == null || RFLinkKeep.Count == 0)
            {
                cbo_link.SelectedIndex = 0;
                Serilog.Log.Error("RFLinkKeep is empty");
                return;
            }
            if (string.Compare(CurrentRegion, "JP") == 0 && RFID_ModuleID == 1)
            {
                switch (RFLinkKeep[index])
                {
                    default:
                        cbo_link.SelectedIndex = 0;
                        break;
                    case 1:
                        cbo_link.SelectedIndex = 0;
                        break;
                    case 4:
                        cbo_link.SelectedIndex = 1;
                        break;
                    case 5:
                        cbo_link.SelectedIndex = 2;
                        break;
                    case 2:
                    case 3:
                        cbo_link.SelectedIndex = 0;
                        break;
                }
            }
            else if (RFID_ModuleID == 1)
            {
                cbo_link.SelectedIndex = RFLinkKeep[index];
            }
            else
            {
                int linkValue = RFLinkKeep[index];
                int ix = cbo_link.Items.OfType<ComboBoxIntegerItem>().ToList().FindIndex(delegate (ComboBoxIntegerItem item)
                {
                    return item.Value == linkValue;
                });
                cbo_link.SelectedIndex = ((ix >= 0) ? ix : 0);
            }
        }

        /// <summary>
        /// Loads session and inventory status for a work mode; Session is used as the session index
        /// (0 to 3). Action codes 0, 4 and 3 map to positions 0, 1 and 2; any other code leaves the
        /// status combo unchanged.
        /// </summary>
        private void AssignGen2(int index)
        {
            if (Gen2Keep == null || Gen2Keep.Count == 0)
            {
                cbo_status.SelectedIndex = 0;
                cbo_session.SelectedIndex = 0;
                Serilog.Log.Error("Gen2Keep is empty");
                return;
            }
            RFIDGen _gen = Gen2Keep[index];
            cbo_session.SelectedIndex = _gen.Session;
            switch (_gen.InventoryStatus_Action)
            {
                case 0:
                    cbo_status.SelectedIndex = 0;
                    break;
                case 4:
                    cbo_status.SelectedIndex = 1;
                    break;
                case 3:
                    cbo_status.SelectedIndex = 2;
                    break;
            }
        }

        /// <summary>
        /// Shows (flag true) or hides the barcode output check box columns and link icons. It reads
        /// the module ID itself, so the column choice does not depend on an earlier load. Column
        /// eight is shown only for modules other than 2, 3 and 4.
        /// </summary>
        public void SetBarcodeMode(bool flag)
        {
            RFID_ModuleID = MDSHelper.GetRfidModule();
            if (flag)
            {
                colLed.Width = (colBeep.Width = (colTwo.Width = (colFour.Width = (colSix.Width = (colSeven.Width = (colFive.Width = (colTen.Width = new GridLength(50.0))))))));
                if (RFID_ModuleID != 3 && RFID_ModuleID != 2 && RFID_ModuleID != 4)
                {
                    colEight.Width = new GridLength(50.0);
                }
                SetLinkVisible(Visibility.Visible);
            }
            else
            {
                colLed.Width = (colBeep.Width = (colTwo.Width = (colFour.Width = (colSix.Width = (colSeven.Width = (colEight.Width = (colFive.Width = (colTen.Width = new GridLength(0.0)))))))));
                SetLinkVisible(Visibility.Collapsed);
            }
        }

        /// <summary>
        /// Shows or hides the scheme output box together with the four link icons.
        /// </summary>
        private void SetLinkVisible(Visibility flag)
        {
            chk_output_scheme.Visibility = (icon_link1.Visibility = (icon_link2.Visibility = (icon_link3.Visibility = (icon_link4.Visibility = flag))));
        }

        /// <summary>
        /// [Barcode] Get checked count
        /// </summary>
        /// <returns></returns>
        public int GetCheckedCount()
        {
            // Counts the eighteen barcode output boxes that are checked; a null state does not
            // count.
            int count = 0;
            if (chk_output_led.IsChecked == true)
            {
                count++;
            }
            if (chk_output_beep.IsChecked == true)
            {
                count++;
            }
            if (chk_output_lowbattery.IsChecked == true)
            {
                count++;
            }
            if (chk_output_temperature.IsChecked == true)
            {
                count++;
            }
            if (chk_output_power.IsChecked == true)
            {
                count++;
            }
            if (chk_output_key.IsChecked == true)
            {
                count++;
            }
            if (chk_output_fast.IsChecked == true)
            {
                count++;
            }
            if (chk_output_mode_selection.IsChecked == true)
            {
                count++;
            }
            if (chk_output_mode.IsChecked == true)
            {
                count++;
            }
            if (chk_output_filter.IsChecked == true)
            {
                count++;
            }
            if (chk_output_powermode.IsChecked == true)
            {
                count++;
            }
            if (chk_output_scheme.IsChecked == true)
            {
                count++;
            }
            if (chk_output_freq.IsChecked == true)
            {
                count++;
            }
            if (chk_output_prefix.IsChecked == true)
            {
                count++;
            }
            if (chk_output_suffix.IsChecked == true)
            {
                count++;
            }
            if (chk_output_xpc.IsChecked == true)
            {
                count++;
            }
            if (chk_output_protect.IsChecked == true)
            {
                count++;
            }
            if (chk_output_repeated.IsChecked == true)
            {
                count++;
            }
            return count;
        }

        /// <summary>
        /// Returns true when any character's low byte is zero. The (byte) cast keeps only the low 8
        /// bits, so '\0' matches, and so does a character such as U+0100. Null or empty input
        /// returns false.
        /// </summary>
        private bool CheckCondition(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }
            string text = str;
            for (int i = 0; i < text.Length; i++)
            {
                if ((byte)text[i] == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// [Barcode] Check LegalCharacters or not
        /// </summary>
        /// <returns></returns>
        public bool CheckLegalCharacters()
        {
            // Returns true when a checked prefix or suffix output holds a character that
            // CheckCondition flags; unchecked outputs and null byte arrays are skipped.
            bool ret_prefix = false;
            bool ret_suffix = false;
            if (chk_output_prefix.IsChecked == true && strPrefix != null)
            {
                ret_prefix = CheckCondition(Encoding.Default.GetString(strPrefix));
            }
            if (chk_output_suffix.IsChecked == true && strSuffix != null)
            {
                ret_suffix = CheckCondition(Encoding.Default.GetString(strSuffix));
            }
            if (ret_prefix || ret_suffix)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unchecks the same eighteen barcode output boxes that GetCheckedCount counts.
        /// </summary>
        public void ClearBarcodeState()
        {
            bool? defaultValue = false;
            chk_output_led.IsChecked = defaultValue;
            chk_output_beep.IsChecked = defaultValue;
            chk_output_lowbattery.IsChecked = defaultValue;
            chk_output_temperature.IsChecked = defaultValue;
            chk_output_power.IsChecked = defaultValue;
            chk_output_key.IsChecked = defaultValue;
            chk_output_fast.IsChecked = defaultValue;
            chk_output_mode_selection.IsChecked = defaultValue;
            chk_output_mode.IsChecked = defaultValue;
            chk_output_filter.IsChecked = defaultValue;
            chk_output_powermode.IsChecked = defaultValue;
            chk_output_freq.IsChecked = defaultValue;
            chk_output_prefix.IsChecked = defaultValue;
            chk_output_suffix.IsChecked = defaultValue;
            chk_output_xpc.IsChecked = defaultValue;
            chk_output_scheme.IsChecked = defaultValue;
            chk_output_protect.IsChecked = defaultValue;
            chk_output_repeated.IsChecked = defaultValue;
        }

        /// <summary>
        /// Writes the Q controls into QValueKeep[index], where index is a work mode value inside
        /// the list. The dynamic flag is true only when q mode position 1 is selected.
        /// </summary>
        private void StorageQValueCahce(int index)
        {
            RFIDQValue _q = QValueKeep[index];
            _q.Dynamic = (cbo_q_mode.SelectedIndex == 1);
            _q.Value = Convert.ToInt32(slider_q_value.Value);
            _q.Min = Convert.ToInt32(slider_q_min.Value);
            _q.Max = Convert.ToInt32(slider_q_max.Value);
        }

        /// <summary>
        /// Stores the selected link Value for a work mode; with no selection, the entry is left as
        /// it is.
        /// </summary>
        private void StorageRFLinkCahce(int index)
        {
            if (cbo_link.SelectedItem is ComboBoxIntegerItem comboBoxIntegerItem)
            {
                RFLinkKeep[index] = comboBoxIntegerItem.Value;
            }
        }

        /// <summary>
        /// Writes session and status back for a work mode, reversing AssignGen2: status positions
        /// 0, 1 and 2 become action codes 0, 4 and 3. With no status selection the action is left
        /// unchanged.
        /// </summary>
        private void StorageGen2Cahce(int index)
        {
            RFIDGen _gen = Gen2Keep[index];
            _gen.Session = cbo_session.SelectedIndex;
            switch (cbo_status.SelectedIndex)
            {
                case 0:
                    _gen.InventoryStatus_Action = 0;
                    break;
                case 1:
                    _gen.InventoryStatus_Action = 4;
                    break;
                case 2:
                    _gen.InventoryStatus_Action = 3;
                    break;
            }
        }

        /// <summary>
        /// Adds the checked settings to the barcode builder and returns the number of setting
        /// groups added. Each output check box controls one group. Values come from the controls,
        /// not from the saved definition, so unsaved edits are included.
        /// </summary>
        public int ProductPDF(ref ToBarcode AdcB)
        {
            int result = 0;
            if (chk_output_led.IsChecked == true)
            {
                AdcB.AddItem(ADCUniqueIdentifier.UHF_BATTERY_LED, chk_led.IsChecked ?? false);
                result += 1;
            }
            if (chk_output_beep.IsChecked == true)
            {
                AdcB.AddItem(ADCUniqueIdentifier.UHF_READER_BEEP, cbo_beeper.SelectedIndex);
                result += 1;
            }
            if (chk_output_lowbattery.IsChecked == true)
            {
                AdcB.AddItem(ADCUniqueIdentifier.UHF_BATTERY_BEEP, chk_battery.IsChecked ?? false);
                result += 1;
            }
            if (chk_output_temperature.IsChecked == true)
            {
                AdcB.AddItem(ADCUniqueIdentifier.UHF_MODUL_ETEMPERATURE, chk_temperature.IsChecked ?? false);
                result += 1;
            }
            if (chk_output_power.IsChecked == true)
            {
                AdcB.AddItem(ADCUniqueIdentifier.UHF_TXPOWER, Convert.ToInt32(slider_power_level.Value));
                result += 1;
            }
            if (chk_output_key.IsChecked == true)
            {
                // The item value is sent, not the combo index, since TriggerKeyChoice_2 skips
                // value 1.
                AdcB.AddItem(ADCUniqueIdentifier.UHF_TRIGGERMODE, (cbo_trigger.SelectedItem as ComboBoxIntegerItem)?.Value ?? cbo_trigger.SelectedIndex);
                // Keyboard output settings are added only when the first trigger choice is
                // selected, the same case in which Cbo_key_SelectionChanged enables those
                // controls.
                if (cbo_trigger.SelectedIndex == 0)
                {
                    AdcB.AddItem(ADCUniqueIdentifier.UHF_OUTPUT_KEYEVENT_OUTPUT, chk_emulation.IsChecked ?? false);
                    AdcB.AddItem(ADCUniqueIdentifier.UHF_OUTPUT_INTER_CHAR_DELAY, Convert.ToInt32(slider_char_delay.Value));
                    AdcB.AddItem(ADCUniqueIdentifier.UHF_OUTPUT_COPYPASTE_OUTPUT, chk_copy.IsChecked ?? false);
                }
                result += 1;
            }
            if (chk_output_fast.IsChecked == true)
            {
                // The item value is sent: click count 3..5 with FastChoice_New, or 0 and 1 with
                // FastChoice_old.
                AdcB.AddItem(ADCUniqueIdentifier.UHF_FAST_SWITCHING_MODE, (cbo_fast_mode.SelectedItem as ComboBoxIntegerItem)?.Value ?? cbo_fast_mode.SelectedIndex + 3);
                result += 1;
            }
            if (chk_output_mode_selection.IsChecked == true)
            {
                // A single switch mode is added as it is; otherwise entries are joined with
                // commas, so modes A and B give "A,B". Counts other than one and two take the
                // three-entry branch, which reads entries 0 to 2.
                if (SwitchModeKeep.Count == 1)
                {
                    AdcB.AddItem(ADCUniqueIdentifier.UHF_FAST_SWITCHING_SELECTION, SwitchModeKeep[0]);
                }
                else
                {
                    StringBuilder builder = new StringBuilder();
                    if (SwitchModeKeep.Count == 2)
                    {
                        builder.Append(SwitchModeKeep[0]).Append(",").Append(SwitchModeKeep[1]);
                    }
                    else
                    {
                        builder.Append(SwitchModeKeep[0]).Append(",").Append(SwitchModeKeep[1]).Append(",")
                            .Append(SwitchModeKeep[2]);
                    }
                    AdcB.AddItem(ADCUniqueIdentifier.UHF_FAST_SWITCHING_SELECTION, builder);
                }
                result += 1;
            }
            // The current controls are first flushed into the Keep entries of the selected mode,
            // so the per-mode entries sent include unsaved edits. Each loop reads indices 0 to 7,
            // so every Keep list must hold at least eight entries.
            if (chk_output_mode.IsChecked == true && cbo_work_mode.SelectedItem is ComboBoxIntegerItem comboBoxIntegerItem)
            {
                StorageQValueCahce(comboBoxIntegerItem.Value);
                StorageRFLinkCahce(comboBoxIntegerItem.Value);
                StorageGen2Cahce(comboBoxIntegerItem.Value);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_WORKMODE, comboBoxIntegerItem.Value);
                // Identifiers for per-mode values are a base constant plus the mode index, with
                // one base per field.
                for (int i = 0; i < 8; i++)
                {
                    AdcB.AddItem(0xD01000500L + i, RFLinkKeep[i]);
                }
                for (int i = 0; i < 8; i++)
                {
                    RFIDGen rFIDGen = Gen2Keep[i];
                    AdcB.AddItem(0xD05000100L + i, rFIDGen.Session);
                    AdcB.AddItem(0xD05000200L + i, rFIDGen.InventoryStatus_Action);
                    RFIDQValue rFIDQValue = QValueKeep[i];
                    AdcB.AddItem(0xD04000100L + i, rFIDQValue.Dynamic);
                    AdcB.AddItem(0xD04000200L + i, rFIDQValue.Value);
                    AdcB.AddItem(0xD04000300L + i, rFIDQValue.Min);
                    AdcB.AddItem(0xD04000400L + i, rFIDQValue.Max);
                }
                result += 1;
            }
            // All six JP channel flags are sent whenever this box is checked, in any region.
            if (chk_output_freq.IsChecked == true)
            {
                AdcB.AddItem(ADCUniqueIdentifier.UHF_JP_916_8MHZ, chk_9168.IsChecked ?? false);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_JP_918_0MHZ, chk_9180.IsChecked ?? false);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_JP_919_2MHZ, chk_9192.IsChecked ?? false);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_JP_920_4MHZ, chk_9204.IsChecked ?? false);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_JP_920_6MHZ, chk_9206.IsChecked ?? false);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_JP_920_8MHZ, chk_9208.IsChecked ?? false);
                result += 1;
            }
            // Prefix and suffix are sent as strings decoded with Encoding.Default, or as empty
            // strings when no bytes are held.
            if (chk_output_prefix.IsChecked == true)
            {
                if (strPrefix == null)
                {
                    AdcB.AddItem(ADCUniqueIdentifier.UHF_OUTPUT_SZPREFIXCODE, string.Empty);
                }
                else
                {
                    AdcB.AddItem(ADCUniqueIdentifier.UHF_OUTPUT_SZPREFIXCODE, Encoding.Default.GetString(strPrefix));
                }
                result += 1;
            }
            if (chk_output_suffix.IsChecked == true)
            {
                if (strSuffix == null)
                {
                    AdcB.AddItem(ADCUniqueIdentifier.UHF_OUTPUT_SZSUFFIXCODE, string.Empty);
                }
                else
                {
                    AdcB.AddItem(ADCUniqueIdentifier.UHF_OUTPUT_SZSUFFIXCODE, Encoding.Default.GetString(strSuffix));
                }
                result += 1;
            }
            if (chk_output_xpc.IsChecked == true)
            {
                AdcB.AddItem(ADCUniqueIdentifier.UHF_OUTPUT_XPC, chk_xpc.IsChecked ?? false);
            }
            // Builds include and exclude filters the same way SaveFilter does, but into local
            // objects, so the definition is not changed. Both filters are sent, the unused one in
            // its constructed state, and null or empty patterns are sent as empty strings.
            if (chk_output_filter.IsChecked == true)
            {
                RfidEpcFilter include = new RfidEpcFilter();
                RfidEpcFilter exclude = new RfidEpcFilter();
                int startbit = Convert.ToInt32(slider_offset.Value);
                startbit *= 8;
                int patternLength = Convert.ToInt32(slider_length.Value);
                patternLength *= 8;
                switch (cbo_type.SelectedIndex)
                {
                    case 1:
                        if (cbo_scope.SelectedIndex == 0)
                        {
                            include.Enable = 1;
                            include.EPCPattern1 = txt_pattern1.Text;
                            include.EPCPattern2 = null;
                        }
                        else
                        {
                            include.Enable = 2;
                            include.EPCPattern1 = txt_pattern1.Text;
                            include.EPCPattern2 = txt_pattern2.Text;
                        }
                        include.SetUpStartbit(startbit);
                        include.SetUpPatternLength(patternLength);
                        break;
                    case 2:
                        if (cbo_scope.SelectedIndex == 0)
                        {
                            exclude.Enable = 1;
                            exclude.EPCPattern1 = txt_pattern1.Text;
                            exclude.EPCPattern2 = txt_pattern2.Text;
                        }
                        else
                        {
                            exclude.Enable = 2;
                            exclude.EPCPattern1 = txt_pattern1.Text;
                            exclude.EPCPattern2 = txt_pattern2.Text;
                        }
                        exclude.SetUpStartbit(startbit);
                        exclude.SetUpPatternLength(patternLength);
                        break;
                }
                AdcB.AddItem(ADCUniqueIdentifier.UHF_INCLUDE_ENABLE, include.Enable);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_INCLUDE_STARTBIT_MSB, include.Startbit_MSB);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_INCLUDE_STARTBIT_LSB, include.Startbit_LSB);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_INCLUDE_PATTERNLENGTH_MSB, include.PatternLength_MSB);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_INCLUDE_PATTERNLENGTH_LSB, include.PatternLength_LSB);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_INCLUDE_SCHEME, include.Scheme);
                if (string.IsNullOrEmpty(include.EPCPattern1))
                {
                    AdcB.AddItem(ADCUniqueIdentifier.UHF_INCLUDE_EPCPATTERN1, string.Empty);
                }
                else
                {
                    AdcB.AddItem(ADCUniqueIdentifier.UHF_INCLUDE_EPCPATTERN1, include.EPCPattern1);
                }
                if (string.IsNullOrEmpty(include.EPCPattern2))
                {
                    AdcB.AddItem(ADCUniqueIdentifier.UHF_INCLUDE_EPCPATTERN2, string.Empty);
                }
                else
                {
                    AdcB.AddItem(ADCUniqueIdentifier.UHF_INCLUDE_EPCPATTERN2, include.EPCPattern2);
                }
                AdcB.AddItem(ADCUniqueIdentifier.UHF_EXCLUDE_ENABLE, exclude.Enable);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_EXCLUDE_STARTBIT_MSB, exclude.Startbit_MSB);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_EXCLUDE_STARTBIT_LSB, exclude.Startbit_LSB);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_EXCLUDE_PATTERNLENGTH_MSB, exclude.PatternLength_MSB);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_EXCLUDE_PATTERNLENGTH_LSB, exclude.PatternLength_LSB);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_EXCLUDE_SCHEME, exclude.Scheme);
                if (string.IsNullOrEmpty(exclude.EPCPattern1))
                {
                    AdcB.AddItem(ADCUniqueIdentifier.UHF_EXCLUDE_EPCPATTERN1, string.Empty);
                }
                else
                {
                    AdcB.AddItem(ADCUniqueIdentifier.UHF_EXCLUDE_EPCPATTERN1, exclude.EPCPattern1);
                }
                if (string.IsNullOrEmpty(exclude.EPCPattern2))
                {
                    AdcB.AddItem(ADCUniqueIdentifier.UHF_EXCLUDE_EPCPATTERN2, string.Empty);
                }
                else
                {
                    AdcB.AddItem(ADCUniqueIdentifier.UHF_EXCLUDE_EPCPATTERN2, exclude.EPCPattern2);
                }
                result += 1;
            }
            if (chk_output_scheme.IsChecked == true)
            {
                AdcB.AddItem(ADCUniqueIdentifier.UHF_GDTI96, chk_gdti96.IsChecked ?? false);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_GSRN96, chk_gsrn96.IsChecked ?? false);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_GSRNP, chk_gsrnp.IsChecked ?? false);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_DOD96, chk_dod96.IsChecked ?? false);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_SGTIN96, chk_sgtin96.IsChecked ?? false);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_SSCC96, chk_sscc96.IsChecked ?? false);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_SGLN96, chk_sgln96.IsChecked ?? false);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_GRAI96, chk_grai96.IsChecked ?? false);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_GIAI96, chk_giai96.IsChecked ?? false);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_GID96, chk_gid96.IsChecked ?? false);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_SGTIN198, chk_sgtin198.IsChecked ?? false);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_GRAI170, chk_grai170.IsChecked ?? false);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_GIAI202, chk_giai202.IsChecked ?? false);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_SGLN195, chk_sgln195.IsChecked ?? false);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_GDTI113, chk_gdti113.IsChecked ?? false);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_ADI, chk_adi.IsChecked ?? false);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_CPI96, chk_cpi96.IsChecked ?? false);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_CPI, chk_cpi.IsChecked ?? false);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_GDTI174, chk_gdti174.IsChecked ?? false);
                AdcB.AddItem(ADCUniqueIdentifier.UHF_SGCN96, chk_sgcn96.IsChecked ?? false);
                result += 1;
            }
            if (chk_output_powermode.IsChecked == true)
            {
                AdcB.AddItem(ADCUniqueIdentifier.UHF_POWERMODE, cbo_power_mode.SelectedIndex);
                result += 1;
            }
            if (chk_output_protect.IsChecked == true)
            {
                // Position p is sent as 40 + 5p degrees (2 gives 50), the same mapping SaveData
                // uses.
                AdcB.AddItem(ADCUniqueIdentifier.UHF_PROTECT_TEMPERATURE, 40 + cbo_temperature.SelectedIndex * 5);
                result += 1;
            }
            if (chk_output_repeated.IsChecked == true)
            {
                // Duplicate filtering is sent as 1 or 0, the same encoding SaveData stores in
                // FilterDuplicate.
                if (chk_duplicate.IsChecked == true)
                {
                    AdcB.AddItem(ADCUniqueIdentifier.UHF_FILTER_DUPLICATE, 1);
                }
                else
                {
                    AdcB.AddItem(ADCUniqueIdentifier.UHF_FILTER_DUPLICATE, 0);
                }
                result += 1;
            }
            return result;
        }

        /// <summary>
        /// Sets the Q min and max rows to height 50 or collapses them to 0.
        /// </summary>
        private void CtrlDynamicMode(bool enable)
        {
            if (enable)
            {
                item_max.Height = (item_min.Height = new GridLength(50.0));
            }
            else
            {
                item_max.Height = (item_min.Height = new GridLength(0.0));
            }
        }

        /// <summary>
        /// Copies the slider value into its label in parentheses; the slider handlers below do the
        /// same for their own labels.
        /// </summary>
        private void Slider_power_level_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                lbl_power.Content = "(" + Convert.ToString(slider.Value) + ")";
            }
        }

        private void Slider_value_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                lbl_current.Content = "(" + Convert.ToString(slider.Value) + ")";
            }
        }

        private void Slider_min_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                lbl_min.Content = "(" + Convert.ToString(slider.Value) + ")";
            }
        }

        private void Slider_max_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                lbl_max.Content = "(" + Convert.ToString(slider.Value) + ")";
            }
        }

        /// <summary>
        /// A change to zero reaches this handler only when the previous value was not zero;
        /// UpdateDataOutput covers the case where the slider is already zero.
        /// </summary>
        private void Slider_char_delay_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                lbl_delay_value.Content = "(" + Convert.ToString(slider.Value) + ")";
            }
        }

        /// <summary>
        /// Opens the symbol editor for the prefix with LimitLength 20, preloaded with the current
        /// bytes. Only a true dialog result replaces strPrefix and its display text; cancelling
        /// leaves both unchanged.
        /// </summary>
        private void Btn_prefix_Click(object sender, RoutedEventArgs e)
        {
            SymbolWindow symwin = new SymbolWindow
            {
                WindowTitle = (string)Application.Current.FindResource("STR_Prefix"),
                LimitLength = 20
            };
            if (strPrefix != null)
            {
                symwin.EditData = strPrefix;
            }
            bool? result = symwin.ShowDialog();
            if (result.HasValue && result.Value)
            {
                strPrefix = symwin.EditData;
                txt_prefix.Text = table.ConvertToDisplayString(strPrefix);
            }
        }

        /// <summary>
        /// Same flow as Btn_prefix_Click, applied to the suffix.
        /// </summary>
        private void Btn_suffix_Click(object sender, RoutedEventArgs e)
        {
            SymbolWindow symwin = new SymbolWindow
            {
                WindowTitle = (string)Application.Current.FindResource("STR_Suffix"),
                LimitLength = 20
            };
            if (strSuffix != null)
            {
                symwin.EditData = strSuffix;
            }
            bool? result = symwin.ShowDialog();
            if (result.HasValue && result.Value)
            {
                strSuffix = symwin.EditData;
                txt_suffix.Text = table.ConvertToDisplayString(strSuffix);
            }
        }

        /// <summary>
        /// Shows the fast mode dialog on this page's DialogHost with the current switch modes. Only
        /// a result of exactly true replaces SwitchModeKeep with the dialog's list; false, null or
        /// a non-bool result keeps the old list. The click count combo is then disabled for a
        /// single mode, as UpdateTriggerKey does.
        /// </summary>
        private async void Btn_selection_Click(object sender, RoutedEventArgs e)
        {
            FastModeDialog dialog = new FastModeDialog(SwitchModeKeep);
            bool? result = await MaterialDesignThemes.Wpf.DialogHost.Show(dialog, HostIdentifier) as bool?;
            if (object.Equals(true, result))
            {
                SwitchModeKeep = null;
                SwitchModeKeep = dialog.Result;
                if (SwitchModeKeep.Count == 1)
                {
                    cbo_fast_mode.IsEnabled = false;
                }
                else
                {
                    cbo_fast_mode.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Enables the keyboard output controls only for the first trigger choice, matching the
        /// case in which ProductPDF sends them.
        /// </summary>
        private void Cbo_key_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ComboBox comboBox)
            {
                int selectedIndex = comboBox.SelectedIndex;
                if (selectedIndex == 0)
                {
                    CtrlComponent(enable: true);
                }
                else
                {
                    CtrlComponent(enable: false);
                }
            }
        }

        /// <summary>
        /// Enables or disables the five controls for key emulation, copy-paste and the
        /// inter-character delay together.
        /// </summary>
        private void CtrlComponent(bool enable)
        {
            chk_emulation.IsEnabled = (chk_copy.IsEnabled = (lbl_delay_title.IsEnabled = (lbl_delay_value.IsEnabled = (slider_char_delay.IsEnabled = enable))));
        }

        private void Slider_offset_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                lbl_offset_value.Content = "(" + Convert.ToString(slider.Value) + ")";
            }
        }

        /// <summary>
        /// Updates the length label and limits both pattern boxes to two hex characters per byte,
        /// so length 6 allows 12 characters. The slider value is truncated to int. With
        /// single-pattern scope, the second pattern box stays hidden.
        /// </summary>
        private void Slider_length_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender is Slider slider)
            {
                int value = (int)slider.Value;
                lbl_length_value.Content = "(" + Convert.ToString(value) + ")";
                txt_pattern1.MaxLength = value * 2;
                txt_pattern2.MaxLength = value * 2;
                if (cbo_scope.SelectedIndex == 0)
                {
                    txt_pattern2.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Scope 0 (one pattern) collapses the second pattern row and box; scope 1 shows them at
        /// height 50.
        /// </summary>
        private void Cbo_scope_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ComboBox comboBox)
            {
                if (comboBox.SelectedIndex == 0)
                {
                    item_patterm2.Height = new GridLength(0.0);
                    txt_pattern2.Visibility = Visibility.Collapsed;
                }
                else
                {
                    item_patterm2.Height = new GridLength(50.0);
                    txt_pattern2.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Type 0 (no filter) disables every filter control; types 1 and 2 enable them.
        /// </summary>
        private void Cbo_type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ComboBox comboBox)
            {
                if (comboBox.SelectedIndex == 0)
                {
                    cbo_scope.IsEnabled = (slider_offset.IsEnabled = (slider_length.IsEnabled = (txt_pattern1.IsEnabled = (txt_pattern2.IsEnabled = false))));
                    if (cbo_scope.SelectedIndex == 0)
                    {
                        txt_pattern2.Visibility = Visibility.Collapsed;
                    }
                    return;
                }
                cbo_scope.IsEnabled = (slider_offset.IsEnabled = (slider_length.IsEnabled = (txt_pattern1.IsEnabled = (txt_pattern2.IsEnabled = true))));
                if (cbo_scope.SelectedIndex == 0)
                {
                    txt_pattern2.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Checks every scheme box.
        /// </summary>
        private void Btn_select_all_Click(object sender, RoutedEventArgs e)
        {
            Ctrl_SchemeSelection(enable: true);
        }

        /// <summary>
        /// Unchecks every scheme box.
        /// </summary>
        private void Btn_clear_all_Click(object sender, RoutedEventArgs e)
        {
            Ctrl_SchemeSelection(enable: false);
        }

        /// <summary>
        /// Sets all twenty scheme boxes to one state; the list matches UpdateScheme and SaveScheme.
        /// </summary>
        private void Ctrl_SchemeSelection(bool enable)
        {
            chk_gdti96.IsChecked = enable;
            chk_gsrn96.IsChecked = enable;
            chk_gsrnp.IsChecked = enable;
            chk_dod96.IsChecked = enable;
            chk_sgtin96.IsChecked = enable;
            chk_sscc96.IsChecked = enable;
            chk_sgln96.IsChecked = enable;
            chk_grai96.IsChecked = enable;
            chk_giai96.IsChecked = enable;
            chk_gid96.IsChecked = enable;
            chk_sgtin198.IsChecked = enable;
            chk_grai170.IsChecked = enable;
            chk_giai202.IsChecked = enable;
            chk_sgln195.IsChecked = enable;
            chk_gdti113.IsChecked = enable;
            chk_adi.IsChecked = enable;
            chk_cpi96.IsChecked = enable;
            chk_cpi.IsChecked = enable;
            chk_gdti174.IsChecked = enable;
            chk_sgcn96.IsChecked = enable;
        }

        /// <summary>
        /// Reports a checked output box to CountEventPost with id 7. The local copy of the event
        /// means a handler removed between the test and the call does not cause a null call.
        /// </summary>
        private void Chk_output_Checked(object sender, RoutedEventArgs e)
        {
            PostCountHandler countEventPost = this.CountEventPost;
            if (countEventPost != null)
            {
                countEventPost?.Invoke(true, 7);
            }
        }

        /// <summary>
        /// Reports an unchecked output box the same way, with add set to false.
        /// </summary>
        private void Chk_output_Unchecked(object sender, RoutedEventArgs e)
        {
            PostCountHandler countEventPost = this.CountEventPost;
            if (countEventPost != null)
            {
                countEventPost?.Invoke(false, 7);
            }
        }
    }
}
