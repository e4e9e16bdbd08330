/*
 * Dialog for creating or editing one data formatting action: the user picks an action type from a
 * combo box and enters up to two parameters, either typed or chosen as a single symbol from a
 * picker window. The caller sets Display, then Type, Arg1 and Arg2 before showing the window;
 * these setters only stash values, and Window_Loaded later selects the matching combo entry and
 * refills the boxes. Each selection change runs Cbo_type_SelectionChanged, which clears both
 * boxes, configures the parameter rows through ControlPart1 and ControlPart2, and drops the stored
 * bytes. For picker-based types the chosen symbols live in ASCIIbytes and ASCIIbytes2 and leave
 * through Arg1 and Arg2 as "0x"-prefixed hex strings, while other types pass the box text through
 * unchanged. Most of the logic switches on the combo index, so it depends on the order of
 * TypeChoice.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MobileDeployment.Dialogs;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Model;

namespace MobileDeployment.UI.Reader
{
    /// <summary>
    /// Interaction logic for EditActionWindow.xaml
    /// </summary>
    public partial class EditActionWindow : Window
    {
        /// <summary>
        /// Input mode for one parameter row: INPUT_NONE collapses the row, INPUT_CHAR makes the box
        /// read-only and shows the picker button, INPUT_INT and INPUT_STRING give a plain editable
        /// box, and INPUT_STRING2 is editable with a hex sample shown as the assist hint. Only
        /// ControlPart1 and ControlPart2 read it.
        /// </summary>
        private enum OperationType
        {
            INPUT_NONE = 0,
            INPUT_CHAR,
            INPUT_INT,
            INPUT_STRING,
            INPUT_STRING2,
        }

        /// <summary>
        /// Combo entries in display order. The position of each entry, not its Value, is what
        /// SelectionChanged, Arg1, Arg2, the apply check and the picker titles switch on, so index
        /// 0 is SD_SP, 7 FORWARD, 11 REPLACE, 13 REMOVE, 14 SEND_KEYCODE and 15 LOAD_KEYCODE;
        /// reordering or inserting an entry shifts every one of those cases. Texts are looked up
        /// from application resources each time a window instance is created.
        /// </summary>
        public ComboBoxIntegerItem[] TypeChoice =
        {
            new ComboBoxIntegerItem{Text = Application.Current.FindResource("STR_SendBarocdeItem1") as string , Value = (int)Helper.Include.DataFormattingAction.SD_SP},
            new ComboBoxIntegerItem{Text = Application.Current.FindResource("STR_SendBarocdeItem2") as string , Value = (int)Helper.Include.DataFormattingAction.SD_BP},
            new ComboBoxIntegerItem{Text = Application.Current.FindResource("STR_SendBarocdeItem3") as string , Value = (int)Helper.Include.DataFormattingAction.ST_SP},
            new ComboBoxIntegerItem{Text = Application.Current.FindResource("STR_SendBarocdeItem4") as string , Value = (int)Helper.Include.DataFormattingAction.ED_SP},
            new ComboBoxIntegerItem{Text = Application.Current.FindResource("STR_SendBarocdeItem5") as string , Value = (int)Helper.Include.DataFormattingAction.ED_BP},
            new ComboBoxIntegerItem{Text = Application.Current.FindResource("STR_MoveCursorItem1") as string , Value = (int)Helper.Include.DataFormattingAction.LEFT},
            new ComboBoxIntegerItem{Text = Application.Current.FindResource("STR_MoveCursorItem2") as string , Value = (int)Helper.Include.DataFormattingAction.RIGHT},
            new ComboBoxIntegerItem{Text = Application.Current.FindResource("STR_MoveCursorItem3") as string , Value = (int)Helper.Include.DataFormattingAction.FORWARD},
            new ComboBoxIntegerItem{Text = Application.Current.FindResource("STR_MoveCursorItem4") as string , Value = (int)Helper.Include.DataFormattingAction.BACKWARD},
            new ComboBoxIntegerItem{Text = Application.Current.FindResource("STR_MoveCursorItem5") as string , Value = (int)Helper.Include.DataFormattingAction.MOVE},
            new ComboBoxIntegerItem{Text = Application.Current.FindResource("STR_ReplaceDataItem1") as string , Value = (int)Helper.Include.DataFormattingAction.REPLACE_ALL},
            new ComboBoxIntegerItem{Text = Application.Current.FindResource("STR_ReplaceDataItem2") as string , Value = (int)Helper.Include.DataFormattingAction.REPLACE},
            new ComboBoxIntegerItem{Text = Application.Current.FindResource("STR_RemoveDataItem1") as string , Value = (int)Helper.Include.DataFormattingAction.REMOVE_STRING},
            new ComboBoxIntegerItem{Text = Application.Current.FindResource("STR_RemoveDataItem2") as string , Value = (int)Helper.Include.DataFormattingAction.REMOVE},
            new ComboBoxIntegerItem{Text = Application.Current.FindResource("STR_SendCharacters") as string , Value = (int)Helper.Include.DataFormattingAction.SEND_KEYCODE},
            new ComboBoxIntegerItem{Text = Application.Current.FindResource("STR_SendKeyEvent") as string , Value = (int)Helper.Include.DataFormattingAction.LOAD_KEYCODE}
        };

        /// <summary>
        /// Shared symbol table that turns picked bytes into the text shown in the read-only
        /// parameter boxes.
        /// </summary>
        private SymbolTable table = SymbolTable.getInstance();

        /// <summary>
        /// Raw bytes behind parameter 1 for picker-based types (indices 0, 7, 13, 14); set by the
        /// picker or by Window_Loaded from keep1, reset to null on every type change, and
        /// hex-encoded by Arg1.
        /// </summary>
        private byte[] ASCIIbytes;
        /// <summary>
        /// Same role for parameter 2, read by Arg2 and filled by the second picker or from keep2
        /// for picker-based types.
        /// </summary>
        private byte[] ASCIIbytes2;

        /// <summary>
        /// 설정 타입
        /// </summary>
        private int Selected;
        /// <summary>
        /// 설정 Arg 1
        /// </summary>
        private String keep1;
        /// <summary>
        /// 설정 Arg 2
        /// </summary>
        private String keep2;

        /// <summary>
        /// EditActionWindow Param1 TextBox visibility
        /// </summary>
        ADCMessageOption HideOption = new ADCMessageOption();

        /// <summary>
        /// EditActionWindow Param2 TextBox visibility
        /// </summary>
        ADCMessageOption HideOption2 = new ADCMessageOption();

        /// <summary>
        /// Contructor
        /// </summary>
        public EditActionWindow()
        {
            // InitializeComponent must run first so that Panel1 and Panel2 exist.
            InitializeComponent();

            // Each parameter panel binds to its own option object; ControlPart1 and ControlPart2
            // change only the assist text on these to show or clear the input sample.
            Panel1.DataContext = HideOption;
            Panel2.DataContext = HideOption2;
        }

        /// <summary>
        /// 형태
        /// 0 : 신규
        /// 1 : 편집
        /// </summary>
        public int Display
        {
            // Only 0 and 1 are handled; any other value leaves the title and the stashed values
            // untouched.
            set
            {
                switch (value)
                {
                    // New mode wipes the stashed type and arguments, so Display must be set before
                    // Type, Arg1 and Arg2 or they are lost. Selected 0 is then looked up in
                    // Window_Loaded, which falls back to the first entry if no entry has that
                    // value.
                    case 0:// new   
                        Selected = 0;
                        keep1 = string.Empty;
                        keep2 = string.Empty;

                        this.Title = Application.Current.FindResource("STR_NewAction") as String;
                        break;
                    // Edit mode keeps whatever Type, Arg1 and Arg2 supplied.
                    case 1:// modify
                        this.Title = Application.Current.FindResource("STR_EditAction") as String;
                        break;
                }
            }
        }

        public Helper.Include.DataFormattingAction Type
        {
            // Reads the live combo selection, so after loading it reflects the user's choice
            // rather than the value given to the setter; with no selection it yields None.
            get
            {
                ComboBoxIntegerItem item = (ComboBoxIntegerItem)cbo_type.SelectedItem;
                if (item != null) return (Helper.Include.DataFormattingAction)item.Value;
                return Helper.Include.DataFormattingAction.None;
            }
            // Only stashes the value; it takes effect when Window_Loaded searches TypeChoice for
            // an entry with this Value.
            set
            {
                Selected = (int)value;
            }
        }
        public string Arg1
        {
            // For picker-based types the result is the hex encoding of ASCIIbytes, e.g. bytes
            // {0x41} give "0x41", or an empty string if nothing was picked; every other type
            // returns the box text as typed, such as "0x30" for a replace key code.
            get
            {
                switch (cbo_type.SelectedIndex)
                {
                    case 0:// send barcode
                    case 7:// move cursor
                    case 13:// remove data
                    case 14:// send characters
                        return this.ByteArrayToString(ASCIIbytes);
                    default:
                        return txt_parameter1.Text;
                }
            }
            // Stashes the raw argument for Window_Loaded; for picker-based types it must be in the
            // "0x" hex form that the getter produces, since loading cuts the first two characters
            // before decoding.
            set
            {
                keep1 = value;
            }
        }

        public string Arg2
        {
            // Same rule as Arg1, applied to ASCIIbytes2 and the second box.
            get
            {
                switch (cbo_type.SelectedIndex)
                {
                    case 0:// send barcode
                    case 7:// move cursor
                    case 13:// remove data
                    case 14:// send characters
                        return this.ByteArrayToString(ASCIIbytes2);
                    default:
                        return txt_parameter2.Text;
                }

            }
            // Stashed like Arg1 and applied in Window_Loaded.
            set
            {
                keep2 = value;
            }
        }

        /// <summary>
        /// byte[] 를 String(hex) 형태로 변환
        /// </summary>
        /// <param name="ba">ascii byte[]</param>
        /// <returns>hex String</returns>
        public string ByteArrayToString(byte[] ba)
        {
            // A null array gives an empty string rather than "0x"; an empty array gives just "0x".
            if (ba == null)
                return string.Empty;

            try
            {
                // Two lowercase hex digits per byte follow the prefix, so {0x41, 0x0D} becomes
                // "0x410d"; the capacity leaves out the prefix and the builder grows as needed.
                StringBuilder hex = new StringBuilder(ba.Length * 2);
                hex.Append("0x");
                foreach (byte b in ba)
                    hex.AppendFormat("{0:x2}", b);
                return hex.ToString();
            }
            catch (Exception e)
            {
                LoggerManager.Print(e);
                return string.Empty;
            }
        }

        /// <summary>
        /// String(hex) 형태를 byte[] 로 변환
        /// </summary>
        /// <param name="hexString">hex String</param>
        /// <returns>byte[]</returns>
        public byte[] HexToByte(string hexString)
        {
            // Expects the digits without the "0x" prefix, which callers strip first, and the
            // argument must not be null because its length is read before the try. Each pair of
            // characters becomes one byte, so "410d" gives {0x41, 0x0D}.
            byte[] retString = new byte[hexString.Length / 2];
            try
            {
                // With an odd length the last Substring runs past the end and throws, and a
                // non-hex pair throws a format error; both land in the catch and return null
                // rather than a partial array, so "410" yields null.
                for (int i = 0; i < hexString.Length; i += 2)
                    retString[i / 2] = Convert.ToByte(hexString.Substring(i, 2), 16);
                return retString;
            }
            catch (Exception e)
            {
                LoggerManager.Print(e);
                return null;
            }
        }



        /// <summary>
        /// 입력 확인 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_apply_Click(object sender, RoutedEventArgs e)
        {
            // Index 11 is REPLACE: both boxes must hold a key code in hex form such as "0x30". The
            // first two characters are dropped without checking what they are and the rest must
            // parse as base 16 into an int, so text shorter than two characters, non-hex digits or
            // more than eight digits are rejected.
            if (cbo_type.SelectedIndex == 11)
            {
                try
                {
                    // The parsed value is discarded; the call serves only as a format check.
                    Convert.ToInt32(txt_parameter1.Text.Substring(2), 16);
                }
                catch
                {
                    // On failure the box gets the error style and focus, a message appears in the
                    // ActionDialogHost dialog host, and returning here leaves the window open
                    // without setting DialogResult.
                    txt_parameter1.Style = this.FindResource("ADCTextStyle2") as Style;
                    txt_parameter1.Focus();

                    DialogAgent.ShowErrorMessage((String)Application.Current.FindResource("STR_IllegalKeycode"), "ActionDialogHost");

                    return;
                }

                // Parameter 2 is checked only after parameter 1 passed, so at most one error is
                // reported per click.
                try
                {
                    Convert.ToInt32(txt_parameter2.Text.Substring(2), 16);
                }
                catch
                {
                    txt_parameter2.Style = this.FindResource("ADCTextStyle2") as Style;
                    txt_parameter2.Focus();

                    DialogAgent.ShowErrorMessage((String)Application.Current.FindResource("STR_IllegalKeycode"), "ActionDialogHost");

                    return;
                }
            }
            else if (cbo_type.SelectedIndex == 15)
            {
                // Index 15 is LOAD_KEYCODE, which has only parameter 1, checked with the same hex
                // rule.
                try
                {
                    Convert.ToInt32(txt_parameter1.Text.Substring(2), 16);
                }
                catch
                {
                    txt_parameter1.Style = this.FindResource("ADCTextStyle2") as Style;
                    txt_parameter1.Focus();

                    DialogAgent.ShowErrorMessage((String)Application.Current.FindResource("STR_IllegalKeycode"), "ActionDialogHost");

                    return;
                }
            }

            // Other types get no format check here and rely on the OK button state set by the
            // layout and the TextChanged handlers. A true DialogResult lets the caller read Type,
            // Arg1 and Arg2 afterwards.
            DialogResult = true;
            Close();
        }

        /// <summary>
        /// Parameter Display Controll 1
        /// </summary>
        /// <param name="type"></param>
        private void ControlPart1(OperationType type)
        {
            // Rows item_1 and item_2 hold parameter 1; height 0 hides them and 40 shows them.
            switch (type)
            {
                // Hiding leaves IsReadOnly, the button and the hint as the previous type set them;
                // they stay invisible while the rows have zero height.
                case OperationType.INPUT_NONE:
                    item_1.Height = new GridLength(0);
                    item_2.Height = new GridLength(0);
                    break;
                // Character mode makes the box read-only so its value can come only from the
                // picker button, which keeps ASCIIbytes and the displayed text in step.
                case OperationType.INPUT_CHAR:
                    item_1.Height = new GridLength(40);
                    item_2.Height = new GridLength(40);

                    txt_parameter1.IsReadOnly = true;
                    btn_parameter1.Visibility = Visibility.Visible;
                    if (HideOption != null)
                        HideOption.assist = string.Empty;

                    break;
                case OperationType.INPUT_INT:
                    item_1.Height = new GridLength(40);
                    item_2.Height = new GridLength(40);

                    txt_parameter1.IsReadOnly = false;
                    btn_parameter1.Visibility = Visibility.Collapsed;
                    if (HideOption != null)
                        HideOption.assist = string.Empty;
                    break;
                case OperationType.INPUT_STRING:
                    item_1.Height = new GridLength(40);
                    item_2.Height = new GridLength(40);

                    txt_parameter1.IsReadOnly = false;
                    btn_parameter1.Visibility = Visibility.Collapsed;
                    if (HideOption != null)
                        HideOption.assist = string.Empty;
                    break;
                // Key-code mode shows the sample "EX : 0x30" through the bound HideOption,
                // matching the hex form Btn_apply_Click checks.
                case OperationType.INPUT_STRING2:
                    item_1.Height = new GridLength(40);
                    item_2.Height = new GridLength(40);

                    txt_parameter1.IsReadOnly = false;
                    btn_parameter1.Visibility = Visibility.Collapsed;
                    if (HideOption != null)
                        HideOption.assist = "EX : 0x30";
                    break;
            }
        }

        /// <summary>
        /// Parameter Display Controll 2
        /// </summary>
        /// <param name="type"></param>
        private void ControlPart2(OperationType type)
        {
            // Mirror of ControlPart1 for rows item_3 and item_4, the second box, its picker button
            // and HideOption2.
            switch (type)
            {
                case OperationType.INPUT_NONE:
                    item_3.Height = new GridLength(0);
                    item_4.Height = new GridLength(0);
                    break;
                case OperationType.INPUT_CHAR:
                    item_3.Height = new GridLength(40);
                    item_4.Height = new GridLength(40);

                    txt_parameter2.IsReadOnly = true;
                    btn_parameter2.Visibility = Visibility.Visible;
                    if (HideOption2 != null)
                        HideOption2.assist = string.Empty;
                    break;

                case OperationType.INPUT_INT:
                    item_3.Height = new GridLength(40);
                    item_4.Height = new GridLength(40);

                    txt_parameter2.IsReadOnly = false;
                    btn_parameter2.Visibility = Visibility.Collapsed;
                    if (HideOption2 != null)
                        HideOption2.assist = string.Empty;
                    break;
                case OperationType.INPUT_STRING:
                    item_3.Height = new GridLength(40);
                    item_4.Height = new GridLength(40);

                    txt_parameter2.IsReadOnly = false;
                    btn_parameter2.Visibility = Visibility.Collapsed;
                    if (HideOption2 != null)
                        HideOption2.assist = string.Empty;
                    break;
                // The sample here, "EX : 0x41", appears beside the second key-code box.
                case OperationType.INPUT_STRING2:
                    item_3.Height = new GridLength(40);
                    item_4.Height = new GridLength(40);

                    txt_parameter2.IsReadOnly = false;
                    btn_parameter2.Visibility = Visibility.Collapsed;
                    if (HideOption2 != null)
                        HideOption2.assist = "EX : 0x41";
                    break;
            }
        }

        /// <summary>
        /// 콤보박스 선택시 이벤트 발생
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cbo_type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cbo;

            // Runs on every selection change, including the one Window_Loaded causes, so
            // Window_Loaded must restore keep1 and keep2 after selecting the index or this handler
            // would wipe them.
            if ((cbo = sender as ComboBox) != null)
            {
                // Clearing the fields raises TextChanged, which disables OK, so it runs before the
                // layout switch sets OK for the new action type.
                txt_parameter1.Text = string.Empty;
                txt_parameter2.Text = string.Empty;
                switch (cbo.SelectedIndex)
                {
                    // Indices 3, 5 and 6 (ED_SP, LEFT, RIGHT) take no parameters, so both rows
                    // collapse and OK is enabled at once.
                    case 3:
                    case 5:
                    case 6:// cursor right
                        ControlPart1(OperationType.INPUT_NONE);
                        ControlPart2(OperationType.INPUT_NONE);
                        btn_apply.IsEnabled = true;
                        break;
                    // Indices 0 and 7 take one picked symbol; OK stays off until the picker fills
                    // the box and TextChanged enables it.
                    case 0:
                    case 7:// move cursor
                        lbl_describe1.Text = (string)Application.Current.FindResource("STR_EnterCharacter");
                        ControlPart1(OperationType.INPUT_CHAR);
                        ControlPart2(OperationType.INPUT_NONE);
                        btn_apply.IsEnabled = false;
                        break;
                    // Indices 1, 4 and 8 take a typed number, filtered to digit keys by
                    // Txt_parameter1_PreviewKeyDown.
                    case 1:
                    case 4:
                    case 8:
                        lbl_describe1.Text = (string)Application.Current.FindResource("STR_EnterInteger");
                        ControlPart1(OperationType.INPUT_INT);
                        ControlPart2(OperationType.INPUT_NONE);
                        btn_apply.IsEnabled = false;
                        break;
                    // Indices 2 and 9 take one free-text string.
                    case 2:
                    case 9:
                        lbl_describe1.Text = (string)Application.Current.FindResource("STR_EnterString");
                        ControlPart1(OperationType.INPUT_STRING);
                        ControlPart2(OperationType.INPUT_NONE);
                        btn_apply.IsEnabled = false;
                        break;
                    // Index 10 needs two strings, the text to find and its replacement.
                    case 10:// replace
                        lbl_describe1.Text = (string)Application.Current.FindResource("STR_EnterSpecificString");
                        ControlPart1(OperationType.INPUT_STRING);
                        lbl_describe2.Text = (string)Application.Current.FindResource("STR_EnterReplaceString");
                        ControlPart2(OperationType.INPUT_STRING);
                        btn_apply.IsEnabled = false;
                        break;
                    // Index 11 needs two hex key codes, validated in Btn_apply_Click.
                    case 11:
                        lbl_describe1.Text = (string)Application.Current.FindResource("STR_EnterSpecificCharacter");
                        ControlPart1(OperationType.INPUT_STRING2);
                        lbl_describe2.Text = (string)Application.Current.FindResource("STR_EnterReplaceCharacter");
                        ControlPart2(OperationType.INPUT_STRING2);
                        btn_apply.IsEnabled = false;
                        break;
                    // Index 12 takes one typed string to remove.
                    case 12:
                        lbl_describe1.Text = (string)Application.Current.FindResource("STR_RemoveString");
                        ControlPart1(OperationType.INPUT_STRING);
                        ControlPart2(OperationType.INPUT_NONE);
                        btn_apply.IsEnabled = false;
                        break;
                    // Indices 13 and 14 take one picked symbol, like 0 and 7.
                    case 13:
                        lbl_describe1.Text = (string)Application.Current.FindResource("STR_RemoveCharacter");
                        ControlPart1(OperationType.INPUT_CHAR);
                        ControlPart2(OperationType.INPUT_NONE);
                        btn_apply.IsEnabled = false;
                        break;
                    case 14:
                        lbl_describe1.Text = (string)Application.Current.FindResource("STR_SelectCharacter");
                        ControlPart1(OperationType.INPUT_CHAR);
                        ControlPart2(OperationType.INPUT_NONE);
                        btn_apply.IsEnabled = false;
                        break;
                    // Index 15 takes one hex key code; only this type and 11 get the hex sample
                    // hint.
                    case 15:
                        lbl_describe1.Text = (string)Application.Current.FindResource("STR_EnterKeyCode");
                        ControlPart1(OperationType.INPUT_STRING2);
                        ControlPart2(OperationType.INPUT_NONE);
                        btn_apply.IsEnabled = false;
                        break;
                }

                // Picked bytes belong to the previous type, so they are dropped; Arg1 and Arg2
                // then return an empty string for picker types until a new symbol is picked.
                ASCIIbytes = null;
                ASCIIbytes2 = null;
            }
        }

        #region Input Check

        /// <summary>
        /// Param1 TextChange
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Txt_parameter1_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox tb;

            if ((tb = sender as TextBox) != null)
            {
                // An empty box disables OK and shows the error style, while any text enables OK
                // and restores the normal style. Only this box is looked at, so for two-parameter
                // types the OK state follows the box that changed last.
                if (tb.Text.Length == 0)
                {
                    btn_apply.IsEnabled = false;
                    tb.Style = this.FindResource("ADCTextStyle2") as Style;
                }
                else
                {
                    btn_apply.IsEnabled = true;
                    tb.Style = this.FindResource("ADCTextStyle1") as Style;
                }
            }
        }

        /// <summary>
        /// Param2 TextChange
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Txt_parameter2_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox tb;

            if ((tb = sender as TextBox) != null)
            {
                // Same rule for parameter 2, judged on this box alone.
                if (tb.Text.Length == 0)
                {
                    btn_apply.IsEnabled = false;
                    tb.Style = this.FindResource("ADCTextStyle2") as Style;
                }
                else
                {
                    btn_apply.IsEnabled = true;
                    tb.Style = this.FindResource("ADCTextStyle1") as Style;
                }
            }
        }

        #endregion

        #region Special Char

        /// <summary>
        /// 창 로딩시 이벤트 발생
        /// - DataContext 처리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Items are bound here, after the caller's setters have run, so the stashed Selected,
            // keep1 and keep2 are applied in one place.
            cbo_type.ItemsSource = TypeChoice;

            // Finds the entry whose Value equals the stashed type, choosing the first entry if
            // none matches. Setting SelectedIndex fires SelectionChanged, which lays out the rows
            // and clears both boxes and byte arrays before the restore below.
            int fIndex = Array.FindIndex(TypeChoice, delegate(ComboBoxIntegerItem item) { return item.Value == Selected; });
            cbo_type.SelectedIndex = fIndex >= 0 ? fIndex : 0;

            // An empty keep1, as in new mode, leaves the cleared box and the OK state as the
            // layout set them.
            if (!string.IsNullOrEmpty(keep1))
            {
                try
                {

                    switch (cbo_type.SelectedIndex)
                    {
                        case 0:// send barocde
                        case 7:// move cursor
                        case 13:// remove data
                        case 14:// send character
                            // Picker types store "0x"-prefixed hex, so the prefix is cut before
                            // decoding; e.g. keep1 "0x41" becomes bytes {0x41}, shown through the
                            // symbol table. Setting the text raises TextChanged, which updates OK.
                            ASCIIbytes = HexToByte(keep1.Substring(2));
                            txt_parameter1.Text = table.ConvertToDisplayString(ASCIIbytes);
                            break;
                        default:
                            // Other types show the stored text as is.
                            txt_parameter1.Text = keep1;
                            ASCIIbytes = Encoding.ASCII.GetBytes(keep1);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, such as keep1 shorter than two characters, is logged and the
                    // remaining setup still runs.
                    LoggerManager.Print(ex);
                }

            }

            // Parameter 2 is restored the same way from keep2, into ASCIIbytes2 for picker types.
            if (!string.IsNullOrEmpty(keep2))
            {
                try
                {

                    switch (cbo_type.SelectedIndex)
                    {
                        case 0:// send barocde
                        case 7:// move cursor
                        case 13:// remove data
                        case 14:// send character
                            ASCIIbytes2 = HexToByte(keep2.Substring(2));
                            txt_parameter2.Text = table.ConvertToDisplayString(ASCIIbytes2);
                            break;
                        default:
                            txt_parameter2.Text = keep2;
                            ASCIIbytes = Encoding.ASCII.GetBytes(keep2);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    LoggerManager.Print(ex);
                }
            }
        }

        /// <summary>
        /// 파라미터1(형태) 버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_parameter1_Click(object sender, RoutedEventArgs e)
        {
            String windowTitle = string.Empty;

            // Chooses the picker title from the current type; types without a case of their own
            // reuse the send-barcode title.
            switch (cbo_type.SelectedIndex)
            {
                case 0:
                    windowTitle = (string)Application.Current.FindResource("STR_SendBarocdeItem1");
                    break;
                case 7:
                    windowTitle = (string)Application.Current.FindResource("STR_MoveCursorItem3");
                    break;
                case 11:
                    windowTitle = (string)Application.Current.FindResource("STR_ReplaceDataItem2");
                    break;
                case 13:
                    windowTitle = (string)Application.Current.FindResource("STR_RemoveDataItem2");
                    break;
                case 14:
                    windowTitle = (string)Application.Current.FindResource("STR_SendCharacters");
                    break;
                default:
                    windowTitle = (string)Application.Current.FindResource("STR_SendBarocdeItem1");
                    break;
            }

            // The picker is limited to one symbol with special characters allowed, and starts from
            // the current bytes when there are any.
            SymbolWindow sw = new SymbolWindow { WindowTitle = windowTitle, SpecialChar = true, LimitLength = 1 };
            if (ASCIIbytes != null) sw.EditData = ASCIIbytes;
            bool? flag = sw.ShowDialog();
            // Cancelling or closing the picker keeps the old bytes and text; on OK the returned
            // bytes replace ASCIIbytes and the box shows them, which fires TextChanged and updates
            // OK.
            if (flag.HasValue && flag.Value)
            {
                ASCIIbytes = sw.EditData;
                txt_parameter1.Text = table.ConvertToDisplayString(ASCIIbytes);
            }
        }

        /// <summary>
        /// 파라미터2(변수) 버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_parameter2_Click(object sender, RoutedEventArgs e)
        {
            String windowTitle = string.Empty;

            // Same flow as Btn_parameter1_Click, for parameter 2 and ASCIIbytes2.
            switch (cbo_type.SelectedIndex)
            {
                case 0:
                    windowTitle = (string)Application.Current.FindResource("STR_SendBarocdeItem1");
                    break;
                case 7:
                    windowTitle = (string)Application.Current.FindResource("STR_MoveCursorItem3");
                    break;
                case 11:
                    windowTitle = (string)Application.Current.FindResource("STR_ReplaceDataItem2");
                    break;
                case 13:
                    windowTitle = (string)Application.Current.FindResource("STR_RemoveDataItem2");
                    break;
                case 14:
                    windowTitle = (string)Application.Current.FindResource("STR_SendCharacters");
                    break;
                default:
                    windowTitle = (string)Application.Current.FindResource("STR_SendBarocdeItem1");
                    break;
            }

            SymbolWindow sw = new SymbolWindow { WindowTitle = windowTitle, SpecialChar = true, LimitLength = 1 };
            if (ASCIIbytes2 != null) sw.EditData = ASCIIbytes2;
            bool? flag = sw.ShowDialog();
            if (flag.HasValue && flag.Value)
            {
                ASCIIbytes2 = sw.EditData;
                txt_parameter2.Text = table.ConvertToDisplayString(ASCIIbytes2);
            }
        }

        #endregion

        private void Txt_parameter1_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Only the integer types 1, 4 and 8 filter keys; other types accept any key.
            switch (cbo_type.SelectedIndex)
            {
                case 1:
                case 4:
                case 8:
                    Updown_PreviewNumberKeyDown(sender, e);
                    break;

            }
        }

        private void Updown_PreviewNumberKeyDown(object sender, KeyEventArgs e)
        {
            // Lets digit keys from the main row and the keypad, plus Backspace, Delete and the
            // arrow keys, reach the box. Marking any other key as handled, such as the minus sign,
            // stops it in the preview stage so it never reaches the text box.
            switch (e.Key)
            {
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

                case Key.Back:
                case Key.Delete:
                case Key.Right:
                case Key.Left:
                case Key.Up:
                case Key.Down:
                    e.Handled = false;
                    break;
                default:
                    e.Handled = true;
                    break;
            }
        }
    }
}
