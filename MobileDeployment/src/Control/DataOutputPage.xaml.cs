/*
 * Edits the output settings of a ReaderOutput. The constructor stores a definition,
 * UserControl_Loaded binds the two choice arrays to their combo boxes and pushes that definition
 * into the controls through SetControlValue, and SaveData reads the controls back into a fresh
 * ReaderOutput. PreCheck validates the numeric and start-activity fields. SaveData does no range
 * checks of its own and stops filling fields at the first conversion failure. Prefix and suffix
 * are kept as byte arrays edited through SymbolWindow rather than as typed text. The
 * emulation-type combo box decides which option rows are shown by setting row heights to 35 or 0.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using MobileDeployment.Dialogs;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.Include;
using MobileDeployment.UI.Reader;
using Serilog;

namespace MobileDeployment.Control
{
    /// <summary>
    /// DataOutputPage.xaml 的互動邏輯
    /// </summary>
    public partial class DataOutputPage : UserControl
    {
        private Global MDSHelper = Global.getInstance();
        private SymbolTable table = SymbolTable.getInstance();

        /// <summary>
        /// Items for cbo_keyboard, with text taken from application resources when the control is
        /// constructed. Value is what SaveData stores in enableKeyboardEmulation and what
        /// Cbo_keyboard_SelectionChanged switches on. The values are not contiguous (0, 1, 2, 3,
        /// 6), so SetControlValue finds items by Value rather than using the value as an index.
        /// </summary>
        private ComboBoxIntegerItem[] EmulationTypeChoice = new ComboBoxIntegerItem[]
        {
            new ComboBoxIntegerItem { Text = Application.Current.FindResource("STR_Intent") as string,  Value = 0 },
            new ComboBoxIntegerItem { Text = Application.Current.FindResource("STR_InputMethod") as string,  Value = 1 },
            new ComboBoxIntegerItem { Text = Application.Current.FindResource("STR_KeyEvent") as string,  Value = 2 },
            new ComboBoxIntegerItem { Text = Application.Current.FindResource("STR_CopyPaste") as string,  Value = 3 },

            new ComboBoxIntegerItem { Text = Application.Current.FindResource("STR_Intent_KeyEvent") as string,  Value = 6 },
        };

        /// <summary>
        /// Items for cbo_charset, whose Value is saved as szCharsetName. The order here must match
        /// the hand-written chain in SetControlValue, which maps names to positions 0 to 12, so
        /// adding or reordering entries means updating both places.
        /// </summary>
        private ComboBoxStringItem[] CharsetChoice = new ComboBoxStringItem[]
        {
            new ComboBoxStringItem { Text = Application.Current.FindResource("STR_UTF8")       as string,  Value = "UTF-8"      },

            new ComboBoxStringItem { Text = Application.Current.FindResource("STR_CharsetItem1")  as string,  Value = "windows-1250"  },
            new ComboBoxStringItem { Text = Application.Current.FindResource("STR_CharsetItem2")  as string,  Value = "windows-1251"  },
            new ComboBoxStringItem { Text = Application.Current.FindResource("STR_CharsetItem3")  as string,  Value = "windows-1252"  },
            new ComboBoxStringItem { Text = Application.Current.FindResource("STR_CharsetItem4")  as string,  Value = "windows-1253"  },
            new ComboBoxStringItem { Text = Application.Current.FindResource("STR_CharsetItem5")  as string,  Value = "windows-1254"  },
            new ComboBoxStringItem { Text = Application.Current.FindResource("STR_CharsetItem6")  as string,  Value = "windows-1255"  },
            new ComboBoxStringItem { Text = Application.Current.FindResource("STR_CharsetItem7")  as string,  Value = "windows-1256"  },
            new ComboBoxStringItem { Text = Application.Current.FindResource("STR_CharsetItem8")  as string,  Value = "windows-1257"  },
            new ComboBoxStringItem { Text = Application.Current.FindResource("STR_CharsetItem9")  as string,  Value = "windows-1258"  },

            new ComboBoxStringItem { Text = Application.Current.FindResource("STR_CharsetItem10") as string,  Value = "Big5"         },
            new ComboBoxStringItem { Text = Application.Current.FindResource("STR_CharsetItem11") as string,  Value = "Shift_JIS"     },
            new ComboBoxStringItem { Text = Application.Current.FindResource("STR_CharsetItem12") as string,  Value = "GBK"           },
        };

        /// <summary>
        /// Raw prefix bytes as returned by SymbolWindow; null means no prefix and is saved as an
        /// empty string.
        /// </summary>
        byte[] strPrefix;
        /// <summary>
        /// Raw suffix bytes, with the same null rule as strPrefix.
        /// </summary>
        byte[] strSuffix;
        /// <summary>
        /// Definition handed to the constructor; it only reaches the controls when
        /// UserControl_Loaded runs, after InitializeComponent has created them.
        /// </summary>
        ReaderOutput current;

        public DataOutputPage(ReaderOutput output)
        {
            current = output;
            InitializeComponent();
        }

        /// <summary>
        /// Returns MDSErr.NONE, or READER_OUT_RANGE at the first failing field. An empty timeout or
        /// delay box only gets focus, while an out-of-range number also shows an error on
        /// ReaderDialogHost. Both numeric boxes are checked whatever emulation type is selected,
        /// even when their rows are collapsed.
        /// </summary>
        public MDSErr PreCheck()
        {
            try
            {
                if (string.IsNullOrEmpty(txt_input_timeout.Text))
                {
                    txt_input_timeout.Focus();
                    return MDSErr.READER_OUT_RANGE;
                }

                if (string.IsNullOrEmpty(txt_keyevent_delay.Text))
                {
                    txt_keyevent_delay.Focus();
                    return MDSErr.READER_OUT_RANGE;
                }

                // Convert.ToInt32 throws on text such as "12a" or on a number beyond int range;
                // the catch below turns that into READER_OUT_RANGE without a dialog.
                int timeout = Convert.ToInt32(txt_input_timeout.Text);
                // Accepted range is 0 to 3000 inclusive, so 3000 passes and 3001 fails.
                if (timeout < 0 || timeout > 3000)
                {
                    DialogAgent.ShowErrorMessage(Application.Current.FindResource("STR_EnterInputMethodTimeoutHit") as string, "ReaderDialogHost");
                    return MDSErr.READER_OUT_RANGE;
                }

                int delay = Convert.ToInt32(txt_keyevent_delay.Text);
                // Accepted range is 0 to 200 inclusive.
                if (delay < 0 || delay > 200)
                {
                    DialogAgent.ShowErrorMessage(Application.Current.FindResource("STR_EnterKeyEventDelayHit") as string, "ReaderDialogHost");
                    return MDSErr.READER_OUT_RANGE;
                }

                // Package and class names are required only when start-activity is checked. An
                // empty one gets ADCTextStyle2, the same look TextBox_TextChanged gives empty
                // boxes.
                if (chk_start_enable.IsChecked == true)
                {
                    if (string.IsNullOrEmpty(txt_package_name.Text))
                    {
                        txt_package_name.Style = this.FindResource("ADCTextStyle2") as Style;
                        txt_package_name.Focus();
                        return MDSErr.READER_OUT_RANGE;
                    }

                    if (string.IsNullOrEmpty(txt_class_name.Text))
                    {
                        txt_class_name.Style = this.FindResource("ADCTextStyle2") as Style;
                        txt_class_name.Focus();
                        return MDSErr.READER_OUT_RANGE;
                    }
                }
            }
            catch
            {
                return MDSErr.READER_OUT_RANGE;
            }

            return MDSErr.NONE;
        }

        /// <summary>
        /// Opens SymbolWindow to edit the prefix, with special characters allowed and LimitLength
        /// 20. The existing bytes are handed in so the user edits them rather than retyping. If the
        /// dialog is cancelled, strPrefix and txt_prefix stay as they were.
        /// </summary>
        private void Btn_prefix_Click(object sender, RoutedEventArgs e)
        {
            SymbolWindow popup = new SymbolWindow();
            popup.WindowTitle = Application.Current.FindResource("STR_Prefix") as string;
            popup.SpecialChar = true;
            popup.LimitLength = 20;

            if (strPrefix != null)
            {
                popup.EditData = strPrefix;
            }

            if (popup.ShowDialog() == true)
            {
                strPrefix = popup.EditData;
                // The box shows the table's display form of the bytes. SaveData reads strPrefix,
                // not txt_prefix.Text.
                txt_prefix.Text = table.ConvertToDisplayString(strPrefix);
            }
        }

        /// <summary>
        /// Same flow as Btn_prefix_Click, applied to strSuffix and txt_suffix.
        /// </summary>
        private void Btn_suffix_Click(object sender, RoutedEventArgs e)
        {
            SymbolWindow popup = new SymbolWindow();
            popup.WindowTitle = Application.Current.FindResource("STR_Suffix") as string;
            popup.SpecialChar = true;
            popup.LimitLength = 20;

            if (strSuffix != null)
            {
                popup.EditData = strSuffix;
            }

            if (popup.ShowDialog() == true)
            {
                strSuffix = popup.EditData;
                txt_suffix.Text = table.ConvertToDisplayString(strSuffix);
            }
        }

        /// <summary>
        /// Builds a new ReaderOutput from the controls. Any exception, such as Convert.ToInt32 on
        /// an empty timeout box, is logged and the partly filled object is still returned. Every
        /// field after the failing one keeps its ReaderOutput default, which a passing PreCheck
        /// rules out for the numeric boxes.
        /// </summary>
        public ReaderOutput SaveData()
        {
            ReaderOutput data = new ReaderOutput();

            try
            {
                if (strPrefix == null)
                {
                    data.szPrefixCode = string.Empty;
                }
                else
                {
                    // Bytes are decoded with Encoding.Default, the system's default code page.
                    data.szPrefixCode = System.Text.Encoding.Default.GetString(strPrefix);
                }

                if (strSuffix == null)
                {
                    data.szSuffixCode = string.Empty;
                }
                else
                {
                    data.szSuffixCode = System.Text.Encoding.Default.GetString(strSuffix);
                }

                ComboBoxIntegerItem type;
                // With no selection, enableKeyboardEmulation keeps the value set by the
                // ReaderOutput constructor.
                if ((type = cbo_keyboard.SelectedItem as ComboBoxIntegerItem) != null)
                {
                    data.enableKeyboardEmulation = type.Value;
                }

                data.timeoutBetweenInputMethod = Convert.ToInt32(txt_input_timeout.Text);

                // autoEnterWay, autoEnterChar and keyEventOptimizationMode are stored as raw list
                // positions and written back as SelectedIndex by SetControlValue, so the XAML item
                // order defines their meaning.
                data.autoEnterWay = cbo_enter.SelectedIndex;
                data.autoEnterChar = cbo_char.SelectedIndex;
                data.showCodeType = chk_type.IsChecked == true;
                data.showCodeLen = chk_length.IsChecked == true;

                data.szCustomIntentAction = txt_action.Text;
                data.szCustomIntentDecodeData = txt_data.Text;

                data.keyEventOptimizationMode = cbo_optimization.SelectedIndex;
                data.enableCopyOnly = chk_copy_only.IsChecked == true;

                // Maps list position to delimiter and mirrors the switch in SetControlValue: index
                // 2 gives ';', and ';' reads back as index 2. Index 0 stores '\0'. A position
                // outside 0 to 5, such as -1 with nothing selected, leaves useDelim at its
                // default.
                switch (cbo_delimiter.SelectedIndex)
                {
                    case 0: data.useDelim = '\0'; break;
                    case 1: data.useDelim = ','; break;
                    case 2: data.useDelim = ';'; break;
                    case 3: data.useDelim = '.'; break;
                    case 4: data.useDelim = '\n'; break;
                    case 5: data.useDelim = '\r'; break;
                }

                ComboBoxStringItem charset;
                // With no selection, szCharsetName keeps its default.
                if ((charset = cbo_charset.SelectedItem as ComboBoxStringItem) != null)
                {
                    data.szCharsetName = charset.Value;
                }

                data.clearPreviousData = chk_clear.IsChecked == true;

                data.keyEventCharDelay = Convert.ToInt32(txt_keyevent_delay.Text);

                data.enableIntentviaStartActivity = chk_start_enable.IsChecked == true;
                data.szStartActivityPackageName = txt_package_name.Text;
                data.szStartActivityClassName = txt_class_name.Text;

                data.enableSendControlCharactersasEvents = chk_gs.IsChecked == true;

                // Generator flags come from the chk_output_* boxes, which ClearBarcodeState can
                // uncheck all at once.
                data.GeneratorKeyboardEmulation = chk_output_keyboard.IsChecked == true;
                data.GeneratorEnterWay = chk_output_enter.IsChecked == true;
                data.GeneratorEnterChar = chk_output_char.IsChecked == true;
                data.GeneratorCodeType = chk_output_type.IsChecked == true;
                data.GeneratorCodeLen = chk_output_length.IsChecked == true;
                data.GeneratorPrefixCode = chk_output_prefix.IsChecked == true;
                data.GeneratorSuffixCode = chk_output_suffix.IsChecked == true;
                data.GeneratorDelim = chk_output_delimiter.IsChecked == true;
                data.GeneratorCharsetName = chk_output_charset.IsChecked == true;
                data.GeneratorPreviousData = chk_output_clear.IsChecked == true;
            }
            catch (Exception e)
            {
                LoggerManager.Print(e);
            }

            return data;
        }

        /// <summary>
        /// Loads a default-constructed ReaderOutput into the controls; source only labels the log
        /// entry. strPrefix and strSuffix are reset as well, because SetControlValue rewrites them.
        /// </summary>
        public void ResetData(string source = "ResetControlModule")
        {
            Log.Information("<DataOutput> ResetData = " + source);

            ReaderOutput data = new ReaderOutput();
            SetControlValue(data);
        }

        /// <summary>
        /// Copies every field of definition into the controls and into the prefix and suffix byte
        /// fields. Its lookups need the combo boxes' ItemsSource set first, which
        /// UserControl_Loaded does before calling it.
        /// </summary>
        private void SetControlValue(ReaderOutput definition)
        {
            // Finds the item by Value, so emulation type 6 selects the fifth entry (index 4). An
            // unknown value falls back to the first entry.
            int index = cbo_keyboard.Items.OfType<ComboBoxIntegerItem>().ToList().FindIndex(item => item.Value == definition.enableKeyboardEmulation);
            cbo_keyboard.SelectedIndex = index >= 0 ? index : 0;

            cbo_optimization.SelectedIndex = definition.keyEventOptimizationMode;

            cbo_enter.SelectedIndex = definition.autoEnterWay;
            // Values above 9 select the first entry; for example, 12 shows index 0, while 5 shows
            // index 5.
            if (definition.autoEnterChar > 9)
            {
                cbo_char.SelectedIndex = 0;
            }
            else
            {
                cbo_char.SelectedIndex = definition.autoEnterChar;
            }

            chk_type.IsChecked = definition.showCodeType;
            chk_length.IsChecked = definition.showCodeLen;
            txt_input_timeout.Text = definition.timeoutBetweenInputMethod.ToString();

            // Null or empty becomes null, and SaveData writes that back as an empty string.
            if (string.IsNullOrEmpty(definition.szPrefixCode))
            {
                strPrefix = null;
                txt_prefix.Text = string.Empty;
            }
            else
            {
                // Encoding.ASCII turns any character outside its range into '?' in the bytes.
                strPrefix = System.Text.Encoding.ASCII.GetBytes(definition.szPrefixCode);
                txt_prefix.Text = table.ConvertToDisplayString(strPrefix);
            }

            if (string.IsNullOrEmpty(definition.szSuffixCode))
            {
                strSuffix = null;
                txt_suffix.Text = string.Empty;
            }
            else
            {
                strSuffix = System.Text.Encoding.ASCII.GetBytes(definition.szSuffixCode);
                txt_suffix.Text = table.ConvertToDisplayString(strSuffix);
            }

            // Any character other than the five listed, '\0' included, selects index 0.
            switch (definition.useDelim)
            {
                case ',': cbo_delimiter.SelectedIndex = 1; break;
                case ';': cbo_delimiter.SelectedIndex = 2; break;
                case '.': cbo_delimiter.SelectedIndex = 3; break;
                case '\n': cbo_delimiter.SelectedIndex = 4; break;
                case '\r': cbo_delimiter.SelectedIndex = 5; break;
                default: cbo_delimiter.SelectedIndex = 0; break;
            }

            // Case-insensitive match against the same names and order as CharsetChoice, so "utf-8"
            // selects index 0 and "big5" selects index 10. A name that matches none leaves the
            // current selection unchanged.
            if (string.Compare("UTF-8", definition.szCharsetName, StringComparison.OrdinalIgnoreCase) == 0) { cbo_charset.SelectedIndex = 0; }
            else if (string.Compare("windows-1250", definition.szCharsetName, StringComparison.OrdinalIgnoreCase) == 0) { cbo_charset.SelectedIndex = 1; }
            else if (string.Compare("windows-1251", definition.szCharsetName, StringComparison.OrdinalIgnoreCase) == 0) { cbo_charset.SelectedIndex = 2; }
            else if (string.Compare("windows-1252", definition.szCharsetName, StringComparison.OrdinalIgnoreCase) == 0) { cbo_charset.SelectedIndex = 3; }
            else if (string.Compare("windows-1253", definition.szCharsetName, StringComparison.OrdinalIgnoreCase) == 0) { cbo_charset.SelectedIndex = 4; }
            else if (string.Compare("windows-1254", definition.szCharsetName, StringComparison.OrdinalIgnoreCase) == 0) { cbo_charset.SelectedIndex = 5; }
            else if (string.Compare("windows-1255", definition.szCharsetName, StringComparison.OrdinalIgnoreCase) == 0) { cbo_charset.SelectedIndex = 6; }
            else if (string.Compare("windows-1256", definition.szCharsetName, StringComparison.OrdinalIgnoreCase) == 0) { cbo_charset.SelectedIndex = 7; }
            else if (string.Compare("windows-1257", definition.szCharsetName, StringComparison.OrdinalIgnoreCase) == 0) { cbo_charset.SelectedIndex = 8; }
            else if (string.Compare("windows-1258", definition.szCharsetName, StringComparison.OrdinalIgnoreCase) == 0) { cbo_charset.SelectedIndex = 9; }
            else if (string.Compare("Big5", definition.szCharsetName, StringComparison.OrdinalIgnoreCase) == 0) { cbo_charset.SelectedIndex = 10; }
            else if (string.Compare("Shift_JIS", definition.szCharsetName, StringComparison.OrdinalIgnoreCase) == 0) { cbo_charset.SelectedIndex = 11; }
            else if (string.Compare("GBK", definition.szCharsetName, StringComparison.OrdinalIgnoreCase) == 0) { cbo_charset.SelectedIndex = 12; }

            chk_clear.IsChecked = definition.clearPreviousData;
            txt_action.Text = definition.szCustomIntentAction;
            txt_data.Text = definition.szCustomIntentDecodeData;
            txt_keyevent_delay.Text = definition.keyEventCharDelay.ToString();
            chk_copy_only.IsChecked = definition.enableCopyOnly;
            chk_start_enable.IsChecked = definition.enableIntentviaStartActivity;
            txt_package_name.Text = definition.szStartActivityPackageName;
            txt_class_name.Text = definition.szStartActivityClassName;
            chk_gs.IsChecked = definition.enableSendControlCharactersasEvents;

            chk_output_keyboard.IsChecked = definition.GeneratorKeyboardEmulation;
            chk_output_enter.IsChecked = definition.GeneratorEnterWay;
            chk_output_char.IsChecked = definition.GeneratorEnterChar;
            chk_output_type.IsChecked = definition.GeneratorCodeType;
            chk_output_length.IsChecked = definition.GeneratorCodeLen;
            chk_output_prefix.IsChecked = definition.GeneratorPrefixCode;
            chk_output_suffix.IsChecked = definition.GeneratorSuffixCode;
            chk_output_delimiter.IsChecked = definition.GeneratorDelim;
            chk_output_charset.IsChecked = definition.GeneratorCharsetName;
            chk_output_clear.IsChecked = definition.GeneratorPreviousData;
        }

        /// <summary>
        /// ItemsSource is assigned before SetControlValue because its lookup by Value and its
        /// charset indexes need the items present. Errors are logged rather than thrown, leaving
        /// the controls filled only up to the failing step.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                cbo_keyboard.ItemsSource = EmulationTypeChoice;
                cbo_charset.ItemsSource = CharsetChoice;

                SetControlValue(current);
            }
            catch (Exception ex)
            {
                LoggerManager.Print(ex);
            }
        }

        /// <summary>
        /// Sets colOne and colTwo to 50 units wide when flag is true and to zero width otherwise.
        /// </summary>
        public void SetBarcodeMode(bool flag)
        {
            if (flag == true)
            {
                colOne.Width = colTwo.Width = new GridLength(50);
            }
            else
            {
                colOne.Width = colTwo.Width = new GridLength(0);
            }
        }

        /// <summary>
        /// Unchecks all ten Generator check boxes, so a following SaveData stores every Generator
        /// flag as false.
        /// </summary>
        public void ClearBarcodeState()
        {
            chk_output_keyboard.IsChecked = chk_output_enter.IsChecked =
                chk_output_char.IsChecked = chk_output_type.IsChecked =
                chk_output_length.IsChecked = chk_output_prefix.IsChecked =
                chk_output_suffix.IsChecked = chk_output_delimiter.IsChecked =
                chk_output_charset.IsChecked = chk_output_clear.IsChecked = false;
        }

        /// <summary>
        /// Each row helper below shows its row group at height 35 or hides it at 0, and also
        /// collapses the matching text boxes.
        /// </summary>
        private void InputMethodRelated(bool enable)
        {
            if (enable == true)
            {
                item_input_timeout.Height = new GridLength(35);
                txt_input_timeout.Visibility = Visibility.Visible;
            }
            else
            {
                item_input_timeout.Height = new GridLength(0);
                txt_input_timeout.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Moves the item_gs, optimization-mode and key-event-delay rows together.
        /// </summary>
        private void KeyEventRelated(bool enable)
        {
            if (enable == true)
            {
                item_gs.Height = item_optimization_mode.Height = item_keyevent_delay.Height = new GridLength(35);
                txt_keyevent_delay.Visibility = Visibility.Visible;
            }
            else
            {
                item_gs.Height = item_optimization_mode.Height = item_keyevent_delay.Height = new GridLength(0);
                txt_keyevent_delay.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Moves the two intent rows and the four start-activity rows together, along with the
        /// package and class boxes.
        /// </summary>
        private void IntentRelated(bool enable)
        {
            if (enable == true)
            {
                item_intent.Height = item_intent_data.Height = new GridLength(35);

                item_activity.Height =
                item_activity_enable.Height =
                item_activity_package.Height =
                item_activity_class.Height = new GridLength(35);

                txt_package_name.Visibility = txt_class_name.Visibility = Visibility.Visible;
            }
            else
            {
                item_intent.Height = item_intent_data.Height = new GridLength(0);

                item_activity.Height =
                item_activity_enable.Height =
                item_activity_package.Height =
                item_activity_class.Height = new GridLength(0);

                txt_package_name.Visibility = txt_class_name.Visibility = Visibility.Collapsed;
            }
        }

        private void CopyRelated(bool enable)
        {
            if (enable == true)
            {
                item_copy_only.Height = new GridLength(35);
            }
            else
            {
                item_copy_only.Height = new GridLength(0);
            }
        }

        /// <summary>
        /// Lays out option rows for the chosen emulation type. 1 shows the input-method timeout, 2
        /// the key-event rows, 3 the copy-only row, 6 both intent and key-event rows, and 0 or any
        /// other value the intent rows only. Every case sets all four groups, so no row from the
        /// previous choice stays visible.
        /// </summary>
        private void Cbo_keyboard_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cb;
            if ((cb = sender as ComboBox) != null)
            {
                ComboBoxIntegerItem type;
                if ((type = cb.SelectedItem as ComboBoxIntegerItem) != null)
                {
                    switch (type.Value)
                    {
                        case 1:
                            {
                                IntentRelated(false);
                                InputMethodRelated(true);
                                KeyEventRelated(false);
                                CopyRelated(false);
                            }
                            break;

                        case 2:
                            {
                                IntentRelated(false);
                                InputMethodRelated(false);
                                KeyEventRelated(true);
                                CopyRelated(false);
                            }
                            break;

                        case 3:
                            {
                                IntentRelated(false);
                                InputMethodRelated(false);
                                KeyEventRelated(false);
                                CopyRelated(true);
                            }
                            break;

                        case 6:
                            {
                                IntentRelated(true);
                                InputMethodRelated(false);
                                KeyEventRelated(true);
                                CopyRelated(false);
                            }
                            break;

                        default:
                            {
                                IntentRelated(true);
                                InputMethodRelated(false);
                                KeyEventRelated(false);
                                CopyRelated(false);
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Lets digits from the top row and the number pad, Back, Delete and the arrow keys
        /// through. Every other key is marked handled, so the box does not receive it.
        /// </summary>
        private void Updown_PreviewNumberKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            switch (e.Key)
            {
                case System.Windows.Input.Key.D0:
                case System.Windows.Input.Key.D1:
                case System.Windows.Input.Key.D2:
                case System.Windows.Input.Key.D3:
                case System.Windows.Input.Key.D4:
                case System.Windows.Input.Key.D5:
                case System.Windows.Input.Key.D6:
                case System.Windows.Input.Key.D7:
                case System.Windows.Input.Key.D8:
                case System.Windows.Input.Key.D9:
                case System.Windows.Input.Key.Back:
                case System.Windows.Input.Key.Left:
                case System.Windows.Input.Key.Up:
                case System.Windows.Input.Key.Right:
                case System.Windows.Input.Key.Down:
                case System.Windows.Input.Key.Delete:
                case System.Windows.Input.Key.NumPad0:
                case System.Windows.Input.Key.NumPad1:
                case System.Windows.Input.Key.NumPad2:
                case System.Windows.Input.Key.NumPad3:
                case System.Windows.Input.Key.NumPad4:
                case System.Windows.Input.Key.NumPad5:
                case System.Windows.Input.Key.NumPad6:
                case System.Windows.Input.Key.NumPad7:
                case System.Windows.Input.Key.NumPad8:
                case System.Windows.Input.Key.NumPad9:
                    e.Handled = false;
                    break;
                default:
                    e.Handled = true;
                    break;
            }
        }
        /// <summary>
        /// Empty text switches the box to ADCTextStyle2 and any text restores ADCTextStyle1. Once
        /// the user types, this also clears the mark PreCheck puts on an empty package or class
        /// name.
        /// </summary>
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox != null)
            {
                if (textBox.Text.Length == 0)
                {
                    textBox.Style = this.FindResource("ADCTextStyle2") as Style;
                }
                else
                {
                    textBox.Style = this.FindResource("ADCTextStyle1") as Style;
                }
            }
        }

        /// <summary>
        /// Only the first optimization mode leaves the key-event delay editable. Any other
        /// selection, including none (-1), disables the box, while PreCheck still checks its value.
        /// </summary>
        private void Cbo_optimization_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cb;
            if ((cb = sender as ComboBox) != null)
            {
                if (cb.SelectedIndex == 0)
                {
                    txt_keyevent_delay.IsEnabled = true;
                }
                else
                {
                    txt_keyevent_delay.IsEnabled = false;
                }
            }
        }
    }
}
