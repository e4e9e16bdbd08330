/*
 * Edits the key assignments of one keypad profile in a WPF dialog. Each key of the device is
 * listed with its current assignment, and the user can remap it to a key code, a device
 * application, an intent or a custom function. Setting Type picks a table of key names, display
 * labels and default codes, and CurrentProfile must be set after it, because its setter looks each
 * profile key up in that table and fills ButtonList with the matching entries. Double-clicking a
 * row loads it into the detail panel through AssignNormalItem; radio buttons and combo boxes
 * choose the kind of assignment, and Apply writes an encoded code string back onto that same row
 * object. Loading and applying share one encoding: a single word is a key code, 'INTENT x' is an
 * intent, 'Customize ...' is a custom function, and any other value of two or more words is a
 * device application path. Save closes the dialog with a true result, and the CurrentProfile
 * getter rebuilds the profile keys from the list rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.Include;

namespace MobileDeployment.UI.Assignment
{
    /// <summary>
    /// Interaction logic for ButtonDetailEditWindow.xaml
    /// </summary>
    public partial class ButtonDetailEditWindow : Window
    {
        /// <summary>
        /// Single-entry list shown for category 0. Its value 'none' is the marker Btn_apply_Click
        /// checks to leave the key code unchanged, so applying in key mode with this entry only
        /// updates the wakeup flag. Like every array here, it is built by field initializers, which
        /// run before the constructor body. The (String) casts need each FindResource result to be
        /// a string resource that is already loaded in the application.
        /// </summary>
        private ComboBoxStringItem[] NoChoice = new ComboBoxStringItem[]
        {
            new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_None"), Value = "none" },
        };

        /// <summary>
        /// Choices for category 3. Each Value is a key code that Btn_apply_Click stores verbatim
        /// into KeyInfo.CurrentValue; the Text is only what the combo box shows.
        /// </summary>
        private ComboBoxStringItem[] ActionKeysChoice = new ComboBoxStringItem[]
        {
            new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_Key_left_shift"), Value = "KEYCODE_SHIFT_LEFT" },
            new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_Key_right_shift"), Value = "KEYCODE_SHIFT_RIGHT" },
        };

        /// <summary>
        /// Choices for category 6. Text is the literal character shown in the combo box and Value
        /// is the code that gets written; the Value strings, not the Text, are what end up in the
        /// profile.
        /// </summary>
        private ComboBoxStringItem[] PunctuationsChoice = new ComboBoxStringItem[]
        {
            new ComboBoxStringItem { Text = ".", Value = "KEYCODE_PERIOD" },
            new ComboBoxStringItem { Text = ",", Value = "KEYCODE_COMMA" },
            new ComboBoxStringItem { Text = ":", Value = "KEYCODE_COLON" },
            new ComboBoxStringItem { Text = ";", Value = "KEYCODE_SEMICOLON" },
            new ComboBoxStringItem { Text = "!", Value = "KEYCODE_EXCLAMATION_MARK" },
            new ComboBoxStringItem { Text = "?", Value = "KEYCODE_QUESTION_MARK" },
            new ComboBoxStringItem { Text = "'", Value = "KEYCODE_APOSTROPHE" },
            new ComboBoxStringItem { Text = "\"", Value = "KEYCODE_QUOTATION_MARKS" },
            new ComboBoxStringItem { Text = "\\", Value = "KEYCODE_BACKSLASH" },
            new ComboBoxStringItem { Text = "+", Value = "KEYCODE_PLUS" },
            new ComboBoxStringItem { Text = "-", Value = "KEYCODE_MINUS" },
            new ComboBoxStringItem { Text = "*", Value = "KEYCODE_STAR" },
            new ComboBoxStringItem { Text = "/", Value = "KEYCODE_SLASH" },
            new ComboBoxStringItem { Text = "=", Value = "KEYCODE_EQUALS" },
            new ComboBoxStringItem { Text = ">", Value = "KEYCODE_LESS_THAN" },
            new ComboBoxStringItem { Text = "<", Value = "KEYCODE_GREATER_THAN" },
            new ComboBoxStringItem { Text = "_", Value = "KEYCODE_UNDERLINE" },
            new ComboBoxStringItem { Text = "#", Value = "KEYCODE_POUND" },
            new ComboBoxStringItem { Text = "@", Value = "KEYCODE_AT" },
            new ComboBoxStringItem { Text = "$", Value = "KEYCODE_DOLLAR" },
            new ComboBoxStringItem { Text = "%", Value = "KEYCODE_PERCENT" },
            new ComboBoxStringItem { Text = "^", Value = "KEYCODE_CIRCUMFLEX" },
            new ComboBoxStringItem { Text = "&", Value = "KEYCODE_AMPERSAND" },
            new ComboBoxStringItem { Text = "|", Value = "KEYCODE_VERTICAL_BAR" },
            new ComboBoxStringItem { Text = "`", Value = "KEYCODE_GRAVE" },
            new ComboBoxStringItem { Text = "~", Value = "KEYCODE_TILDE" },
            new ComboBoxStringItem { Text = "(", Value = "KEYCODE_NUMPAD_LEFT_PAREN" },
            new ComboBoxStringItem { Text = ")", Value = "KEYCODE_NUMPAD_RIGHT_PAREN" },
            new ComboBoxStringItem { Text = "[", Value = "KEYCODE_LEFT_BRACKET" },
            new ComboBoxStringItem { Text = "]", Value = "KEYCODE_RIGHT_BRACKET" },
            new ComboBoxStringItem { Text = "{", Value = "KEYCODE_LEFT_BRACES" },
            new ComboBoxStringItem { Text = "}", Value = "KEYCODE_RIGHT_BRACES" },
        };

        /// <summary>
        /// Choices for category 7. Its two values are the markers compared against KEY_DEAULT and
        /// KEY_USER_DEFINE: 'default' restores the row's DefaultKeyCode, and 'define' takes the
        /// code typed into txt_keycode. Because Cbo_category_SelectionChanged always selects index
        /// 0, choosing this category first lands on 'default', which keeps txt_keycode disabled.
        /// </summary>
        private ComboBoxStringItem[] MiscellaneousChoice = new ComboBoxStringItem[]
        {
            new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_Default"), Value = "default" },
            new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_Key_user_defined_mapping"), Value = "define" },
        };

        /// <summary>
        /// Choices for category 1, one entry per editing key; the values are written as they are
        /// into CurrentValue.
        /// </summary>
        private ComboBoxStringItem[] EditingKeysChoice = new ComboBoxStringItem[]
        {
            new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_Key_backspace"), Value = "KEYCODE_DEL" },
            new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_Enter"), Value = "KEYCODE_ENTER" },
            new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_Tab"), Value = "KEYCODE_TAB" },
        };

        /// <summary>
        /// Choices for category 4. The arrow entries use the same DPAD codes as the Dpad entries of
        /// the key tables below, while Home and End use the MOVE_ codes.
        /// </summary>
        private ComboBoxStringItem[] NavigationKeysChoice = new ComboBoxStringItem[]
        {
            new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_Key_move_home"), Value = "KEYCODE_MOVE_HOME" },
            new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_Key_move_end"), Value = "KEYCODE_MOVE_END" },
            new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_Key_move_up"), Value = "KEYCODE_DPAD_UP" },
            new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_Key_move_down"), Value = "KEYCODE_DPAD_DOWN" },
            new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_Key_move_left"), Value = "KEYCODE_DPAD_LEFT" },
            new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_Key_move_right"), Value = "KEYCODE_DPAD_RIGHT" },
            new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_Key_page_up"), Value = "KEYCODE_PAGE_UP" },
            new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_Key_page_down"), Value = "KEYCODE_PAGE_DOWN" },
            new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_Key_escape"), Value = "KEYCODE_ESCAPE" },
        };

        /// <summary>
        /// Choices for category 5, digits 0 to 9 in order, so index n selects KEYCODE_n.
        /// </summary>
        private ComboBoxStringItem[] NumbersChoice = new ComboBoxStringItem[]
        {
            new ComboBoxStringItem { Text = "0", Value = "KEYCODE_0" },
            new ComboBoxStringItem { Text = "1", Value = "KEYCODE_1" },
            new ComboBoxStringItem { Text = "2", Value = "KEYCODE_2" },
            new ComboBoxStringItem { Text = "3", Value = "KEYCODE_3" },
            new ComboBoxStringItem { Text = "4", Value = "KEYCODE_4" },
            new ComboBoxStringItem { Text = "5", Value = "KEYCODE_5" },
            new ComboBoxStringItem { Text = "6", Value = "KEYCODE_6" },
            new ComboBoxStringItem { Text = "7", Value = "KEYCODE_7" },
            new ComboBoxStringItem { Text = "8", Value = "KEYCODE_8" },
            new ComboBoxStringItem { Text = "9", Value = "KEYCODE_9" }
        };

        /// <summary>
        /// Helper object obtained once per window. It supplies the device model, project info
        /// values, the keypad-unlock flag, the project name and the record list used for the
        /// application choices.
        /// </summary>
        private Global MDSHelper = Global.getInstance();

        /// <summary>
        /// Loads the XAML and caches the two device facts that later decisions read. Model and
        /// KeypadMapping are never refreshed afterwards, so a window reflects the project state at
        /// the moment it was created.
        /// </summary>
        public ButtonDetailEditWindow()
        {
            // Creates the named controls from the XAML; every handler and property below reaches
            // them directly and assumes they exist.
            this.InitializeComponent();
            // Read once. CreateFunctionList, CheckWakeup and AssignNormalItem all branch on this
            // cached value.
            Model = MDSHelper.GetModelID();
            // Read once and used only by the Type setter, where it decides between the two tables
            // that share KeypadType.RK25_EU_KEYS.
            KeypadMapping = MDSHelper.GetProjectInfo(ProjectInfo.KeyMapping);
        }

        /// <summary>
        /// Builds the category 2 list, whose contents depend on Model. Every model gets F1 to F12,
        /// and the switch then appends the rest. Worked counts: a 9700A ends with 14 entries (12
        /// plus two colored program keys), an RK95 or RK96 with 26 (F13 to F24 plus two numbered
        /// program keys), and any other model with 24.
        /// </summary>
        private List<ComboBoxStringItem> CreateFunctionList()
        {
            List<ComboBoxStringItem> list = new List<ComboBoxStringItem>();
            list.Add(new ComboBoxStringItem { Text = "F1", Value = "KEYCODE_F1" });
            list.Add(new ComboBoxStringItem { Text = "F2", Value = "KEYCODE_F2" });
            list.Add(new ComboBoxStringItem { Text = "F3", Value = "KEYCODE_F3" });
            list.Add(new ComboBoxStringItem { Text = "F4", Value = "KEYCODE_F4" });
            list.Add(new ComboBoxStringItem { Text = "F5", Value = "KEYCODE_F5" });
            list.Add(new ComboBoxStringItem { Text = "F6", Value = "KEYCODE_F6" });
            list.Add(new ComboBoxStringItem { Text = "F7", Value = "KEYCODE_F7" });
            list.Add(new ComboBoxStringItem { Text = "F8", Value = "KEYCODE_F8" });
            list.Add(new ComboBoxStringItem { Text = "F9", Value = "KEYCODE_F9" });
            list.Add(new ComboBoxStringItem { Text = "F10", Value = "KEYCODE_F10" });
            list.Add(new ComboBoxStringItem { Text = "F11", Value = "KEYCODE_F11" });
            list.Add(new ComboBoxStringItem { Text = "F12", Value = "KEYCODE_F12" });
            // Each call returns a new list object, so selecting category 2 again gives
            // cbo_physical a new ItemsSource with equal contents.
            switch (Model)
            {
                // The 9700A gets only the two colored program keys and no F13 to F24.
                case DeviceModel.Device_9700A:
                    list.Add(new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_Key_prog_green"), Value = "KEYCODE_PROG_GREEN" });
                    list.Add(new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_Key_prog_red"), Value = "KEYCODE_PROG_RED" });
                    break;

                // RK95 and RK96 share one branch: F13 to F24 followed by the two numbered program
                // keys.
                case DeviceModel.Device_RK95:
                case DeviceModel.Device_RK96:
                    list.Add(new ComboBoxStringItem { Text = "F13", Value = "KEYCODE_F13" });
                    list.Add(new ComboBoxStringItem { Text = "F14", Value = "KEYCODE_F14" });
                    list.Add(new ComboBoxStringItem { Text = "F15", Value = "KEYCODE_F15" });
                    list.Add(new ComboBoxStringItem { Text = "F16", Value = "KEYCODE_F16" });
                    list.Add(new ComboBoxStringItem { Text = "F17", Value = "KEYCODE_F17" });
                    list.Add(new ComboBoxStringItem { Text = "F18", Value = "KEYCODE_F18" });
                    list.Add(new ComboBoxStringItem { Text = "F19", Value = "KEYCODE_F19" });
                    list.Add(new ComboBoxStringItem { Text = "F20", Value = "KEYCODE_F20" });
                    list.Add(new ComboBoxStringItem { Text = "F21", Value = "KEYCODE_F21" });
                    list.Add(new ComboBoxStringItem { Text = "F22", Value = "KEYCODE_F22" });
                    list.Add(new ComboBoxStringItem { Text = "F23", Value = "KEYCODE_F23" });
                    list.Add(new ComboBoxStringItem { Text = "F24", Value = "KEYCODE_F24" });
                    list.Add(new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_Key_prog1"), Value = "KEYCODE_PROG_1" });
                    list.Add(new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_Key_prog2"), Value = "KEYCODE_PROG_2" });
                    break;

                // Any other model gets F13 to F24 but no program keys.
                default:
                    list.Add(new ComboBoxStringItem { Text = "F13", Value = "KEYCODE_F13" });
                    list.Add(new ComboBoxStringItem { Text = "F14", Value = "KEYCODE_F14" });
                    list.Add(new ComboBoxStringItem { Text = "F15", Value = "KEYCODE_F15" });
                    list.Add(new ComboBoxStringItem { Text = "F16", Value = "KEYCODE_F16" });
                    list.Add(new ComboBoxStringItem { Text = "F17", Value = "KEYCODE_F17" });
                    list.Add(new ComboBoxStringItem { Text = "F18", Value = "KEYCODE_F18" });
                    list.Add(new ComboBoxStringItem { Text = "F19", Value = "KEYCODE_F19" });
                    list.Add(new ComboBoxStringItem { Text = "F20", Value = "KEYCODE_F20" });
                    list.Add(new ComboBoxStringItem { Text = "F21", Value = "KEYCODE_F21" });
                    list.Add(new ComboBoxStringItem { Text = "F22", Value = "KEYCODE_F22" });
                    list.Add(new ComboBoxStringItem { Text = "F23", Value = "KEYCODE_F23" });
                    list.Add(new ComboBoxStringItem { Text = "F24", Value = "KEYCODE_F24" });
                    break;
            }

            // The order of this list is the order shown in the combo box, and
            // Cbo_category_SelectionChanged selects index 0, which is F1.
            return list;
        }

        #region Keys Base

        /* For 9700 */
        private Dictionary<string, KeyInfo> Get9700_53keyTable()
        {
            // Key table for the 53-key 9700 layout. The dictionary key is the name a profile uses
            // for the key (AndroidKey.name), Display is the label shown, and DefaultKeyCode is
            // what Btn_restore_Click and the 'default' choice write back. Each call builds new
            // KeyInfo objects. Dictionary.Add throws on a repeated name, so every name within one
            // table must be unique.
            Dictionary<string, KeyInfo> retval = new Dictionary<string, KeyInfo>();
            retval.Add("Key1", new KeyInfo { Display = "1", DefaultKeyCode = "KEYCODE_1" }); //1
            retval.Add("Key2", new KeyInfo { Display = "2", DefaultKeyCode = "KEYCODE_2" }); //2
            retval.Add("Key3", new KeyInfo { Display = "3", DefaultKeyCode = "KEYCODE_3" }); //3
            retval.Add("Key4", new KeyInfo { Display = "4", DefaultKeyCode = "KEYCODE_4" }); //4
            retval.Add("Key5", new KeyInfo { Display = "5", DefaultKeyCode = "KEYCODE_5" }); //5
            retval.Add("Key6", new KeyInfo { Display = "6", DefaultKeyCode = "KEYCODE_6" }); //6
            retval.Add("Key7", new KeyInfo { Display = "7", DefaultKeyCode = "KEYCODE_7" }); //7 
            retval.Add("Key8", new KeyInfo { Display = "8", DefaultKeyCode = "KEYCODE_8" }); //8
            retval.Add("Key9", new KeyInfo { Display = "9", DefaultKeyCode = "KEYCODE_9" }); //9
            retval.Add("Key0", new KeyInfo { Display = "0", DefaultKeyCode = "KEYCODE_0" }); //0
            // Among the 9700 tables only this one lists Star, so a Star entry in a profile loaded
            // with the 38-key or 30-key type finds no match and is skipped.
            retval.Add("Star", new KeyInfo { Display = "*", DefaultKeyCode = "KEYCODE_STAR" });
            retval.Add("Dpad Up", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_move_up"), DefaultKeyCode = "KEYCODE_DPAD_UP" });  //NavigationUp
            retval.Add("Dpad Down", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_move_down"), DefaultKeyCode = "KEYCODE_DPAD_DOWN" });  //NavigationDown
            retval.Add("Dpad Left", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_move_left"), DefaultKeyCode = "KEYCODE_DPAD_LEFT" });  //NavigationLeft
            retval.Add("Dpad Right", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_move_right"), DefaultKeyCode = "KEYCODE_DPAD_RIGHT" });//NavigationRight
            retval.Add("Enter", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Enter"), DefaultKeyCode = "KEYCODE_ENTER" });
            retval.Add("Backspace", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_backspace"), DefaultKeyCode = "KEYCODE_DEL" });
            retval.Add("ESC", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_escape"), DefaultKeyCode = "KEYCODE_ESCAPE" });
            retval.Add("Period", new KeyInfo { Display = ".", DefaultKeyCode = "KEYCODE_PERIOD" });
            retval.Add("Comma", new KeyInfo { Display = ",", DefaultKeyCode = "KEYCODE_COMMA" });
            retval.Add("Space", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Space"), DefaultKeyCode = "KEYCODE_SPACE" });
            // Prog Green and Prog Red default to the same codes that CreateFunctionList offers for
            // the 9700A, so the function category can reassign them back.
            retval.Add("Prog Green", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_prog_green"), DefaultKeyCode = "KEYCODE_PROG_GREEN" });
            retval.Add("Prog Red", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_prog_red"), DefaultKeyCode = "KEYCODE_PROG_RED" });
            retval.Add("KeyA", new KeyInfo { Display = "A", DefaultKeyCode = "KEYCODE_A" });  //A
            retval.Add("KeyB", new KeyInfo { Display = "B", DefaultKeyCode = "KEYCODE_B" });  //B
            retval.Add("KeyC", new KeyInfo { Display = "C", DefaultKeyCode = "KEYCODE_C" });  //C
            retval.Add("KeyD", new KeyInfo { Display = "D", DefaultKeyCode = "KEYCODE_D" });  //D
            retval.Add("KeyE", new KeyInfo { Display = "E", DefaultKeyCode = "KEYCODE_E" });  //E
            retval.Add("KeyF", new KeyInfo { Display = "F", DefaultKeyCode = "KEYCODE_F" });  //F
            retval.Add("KeyG", new KeyInfo { Display = "G", DefaultKeyCode = "KEYCODE_G" });  //G
            retval.Add("KeyH", new KeyInfo { Display = "H", DefaultKeyCode = "KEYCODE_H" });  //H
            retval.Add("KeyI", new KeyInfo { Display = "I", DefaultKeyCode = "KEYCODE_I" });  //I
            retval.Add("KeyJ", new KeyInfo { Display = "J", DefaultKeyCode = "KEYCODE_J" });  //J
            retval.Add("KeyK", new KeyInfo { Display = "K", DefaultKeyCode = "KEYCODE_K" });  //K
            retval.Add("KeyL", new KeyInfo { Display = "L", DefaultKeyCode = "KEYCODE_L" });  //L
            retval.Add("KeyM", new KeyInfo { Display = "M", DefaultKeyCode = "KEYCODE_M" });  //M
            retval.Add("KeyN", new KeyInfo { Display = "N", DefaultKeyCode = "KEYCODE_N" });  //N
            retval.Add("KeyO", new KeyInfo { Display = "O", DefaultKeyCode = "KEYCODE_O" });  //O
            retval.Add("KeyP", new KeyInfo { Display = "P", DefaultKeyCode = "KEYCODE_P" });  //P
            retval.Add("KeyQ", new KeyInfo { Display = "Q", DefaultKeyCode = "KEYCODE_Q" });  //Q
            retval.Add("KeyR", new KeyInfo { Display = "R", DefaultKeyCode = "KEYCODE_R" });  //R
            retval.Add("KeyS", new KeyInfo { Display = "S", DefaultKeyCode = "KEYCODE_S" });  //S
            retval.Add("KeyT", new KeyInfo { Display = "T", DefaultKeyCode = "KEYCODE_T" });  //T
            retval.Add("KeyU", new KeyInfo { Display = "U", DefaultKeyCode = "KEYCODE_U" });  //U
            retval.Add("KeyV", new KeyInfo { Display = "V", DefaultKeyCode = "KEYCODE_V" });  //V
            retval.Add("KeyW", new KeyInfo { Display = "W", DefaultKeyCode = "KEYCODE_W" });  //W
            retval.Add("KeyX", new KeyInfo { Display = "X", DefaultKeyCode = "KEYCODE_X" });  //X
            retval.Add("KeyY", new KeyInfo { Display = "Y", DefaultKeyCode = "KEYCODE_Y" });  //Y
            retval.Add("KeyZ", new KeyInfo { Display = "Z", DefaultKeyCode = "KEYCODE_Z" });  //Z            
            retval.Add("F1", new KeyInfo { Display = "F1", DefaultKeyCode = "KEYCODE_F1" });  //F1
            retval.Add("F2", new KeyInfo { Display = "F2", DefaultKeyCode = "KEYCODE_F2" });  //F2
            retval.Add("F3", new KeyInfo { Display = "F3", DefaultKeyCode = "KEYCODE_F3" });  //F3
            retval.Add("F4", new KeyInfo { Display = "F4", DefaultKeyCode = "KEYCODE_F4" });  //F4
            retval.Add("F5", new KeyInfo { Display = "F5", DefaultKeyCode = "KEYCODE_F5" });  //F5
            retval.Add("F6", new KeyInfo { Display = "F6", DefaultKeyCode = "KEYCODE_F6" });  //F6
            retval.Add("F7", new KeyInfo { Display = "F7", DefaultKeyCode = "KEYCODE_F7" });  //F7 
            retval.Add("F8", new KeyInfo { Display = "F8", DefaultKeyCode = "KEYCODE_F8" });  //F8
            retval.Add("F9", new KeyInfo { Display = "F9", DefaultKeyCode = "KEYCODE_F9" });  //F9
            retval.Add("F10", new KeyInfo { Display = "F10", DefaultKeyCode = "KEYCODE_F10" }); //F10
            retval.Add("Scan", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_scan"), DefaultKeyCode = "KEYCODE_SCAN" });
            retval.Add("Left Scan", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_left_scan"), DefaultKeyCode = "KEYCODE_SCAN_LEFT" });
            retval.Add("Right Scan", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_right_scan"), DefaultKeyCode = "KEYCODE_SCAN_RIGHT" });
            // Shift_Backspace defaults to the keypad-lock code, not a delete code; a reset
            // restores that lock code.
            retval.Add("Shift_Backspace", new KeyInfo { Display = (String)Application.Current.FindResource("STR_key_shift_backspace"), DefaultKeyCode = "KEYCODE_KEYPAD_LOCK" });
            return retval;
        }

        /// <summary>
        /// Key table for the 38-key 9700 layout. Besides the plain keys it lists Fn_ combinations,
        /// each a separate profile key with its own default. For example, Fn_F1 defaults to
        /// KEYCODE_F11 and Fn_Dpad Up to KEYCODE_PAGE_UP, so a reset gives these combinations codes
        /// that differ from their base keys.
        /// </summary>
        private Dictionary<string, KeyInfo> Get9700_38keyTable()
        {
            Dictionary<string, KeyInfo> retval = new Dictionary<string, KeyInfo>();
            retval.Add("Key1", new KeyInfo { Display = "1", DefaultKeyCode = "KEYCODE_1" }); //1
            retval.Add("Key2", new KeyInfo { Display = "2", DefaultKeyCode = "KEYCODE_2" }); //2
            retval.Add("Key3", new KeyInfo { Display = "3", DefaultKeyCode = "KEYCODE_3" }); //3
            retval.Add("Key4", new KeyInfo { Display = "4", DefaultKeyCode = "KEYCODE_4" }); //4
            retval.Add("Key5", new KeyInfo { Display = "5", DefaultKeyCode = "KEYCODE_5" }); //5
            retval.Add("Key6", new KeyInfo { Display = "6", DefaultKeyCode = "KEYCODE_6" }); //6
            retval.Add("Key7", new KeyInfo { Display = "7", DefaultKeyCode = "KEYCODE_7" }); //7 
            retval.Add("Key8", new KeyInfo { Display = "8", DefaultKeyCode = "KEYCODE_8" }); //8
            retval.Add("Key9", new KeyInfo { Display = "9", DefaultKeyCode = "KEYCODE_9" }); //9
            retval.Add("Key0", new KeyInfo { Display = "0", DefaultKeyCode = "KEYCODE_0" }); //0
            retval.Add("Dpad Up", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_move_up"), DefaultKeyCode = "KEYCODE_DPAD_UP" });  //NavigationUp
            retval.Add("Dpad Down", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_move_down"), DefaultKeyCode = "KEYCODE_DPAD_DOWN" });  //NavigationDown
            retval.Add("Dpad Left", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_move_left"), DefaultKeyCode = "KEYCODE_DPAD_LEFT" });  //NavigationLeft
            retval.Add("Dpad Right", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_move_right"), DefaultKeyCode = "KEYCODE_DPAD_RIGHT" });//NavigationRight
            retval.Add("Enter", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Enter"), DefaultKeyCode = "KEYCODE_ENTER" });
            retval.Add("Backspace", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_backspace"), DefaultKeyCode = "KEYCODE_DEL" });
            retval.Add("ESC", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_escape"), DefaultKeyCode = "KEYCODE_ESCAPE" });
            retval.Add("Period", new KeyInfo { Display = ".", DefaultKeyCode = "KEYCODE_PERIOD" });
            retval.Add("Comma", new KeyInfo { Display = ",", DefaultKeyCode = "KEYCODE_COMMA" });
            retval.Add("Space", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Space"), DefaultKeyCode = "KEYCODE_SPACE" });
            retval.Add("Prog Green", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_prog_green"), DefaultKeyCode = "KEYCODE_PROG_GREEN" });
            retval.Add("Prog Red", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_prog_red"), DefaultKeyCode = "KEYCODE_PROG_RED" });
            retval.Add("F1", new KeyInfo { Display = "F1", DefaultKeyCode = "KEYCODE_F1" });  //F1
            retval.Add("F2", new KeyInfo { Display = "F2", DefaultKeyCode = "KEYCODE_F2" });  //F2
            retval.Add("F3", new KeyInfo { Display = "F3", DefaultKeyCode = "KEYCODE_F3" });  //F3
            retval.Add("F4", new KeyInfo { Display = "F4", DefaultKeyCode = "KEYCODE_F4" });  //F4
            retval.Add("F5", new KeyInfo { Display = "F5", DefaultKeyCode = "KEYCODE_F5" });  //F5
            retval.Add("F6", new KeyInfo { Display = "F6", DefaultKeyCode = "KEYCODE_F6" });  //F6
            retval.Add("F7", new KeyInfo { Display = "F7", DefaultKeyCode = "KEYCODE_F7" });  //F7 
            retval.Add("F8", new KeyInfo { Display = "F8", DefaultKeyCode = "KEYCODE_F8" });  //F8
            retval.Add("F9", new KeyInfo { Display = "F9", DefaultKeyCode = "KEYCODE_F9" });  //F9
            retval.Add("F10", new KeyInfo { Display = "F10", DefaultKeyCode = "KEYCODE_F10" }); //F10
            retval.Add("Scan", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_scan"), DefaultKeyCode = "KEYCODE_SCAN" });
            retval.Add("Left Scan", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_left_scan"), DefaultKeyCode = "KEYCODE_SCAN_LEFT" });
            retval.Add("Right Scan", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_right_scan"), DefaultKeyCode = "KEYCODE_SCAN_RIGHT" });
            retval.Add("Fn_Dpad Up", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_up"), DefaultKeyCode = "KEYCODE_PAGE_UP" });
            retval.Add("Fn_Dpad Down", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_down"), DefaultKeyCode = "KEYCODE_PAGE_DOWN" });
            retval.Add("Fn_Dpad Left", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_left"), DefaultKeyCode = "KEYCODE_HOME" });
            retval.Add("Fn_Dpad Right", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_right"), DefaultKeyCode = "KEYCODE_MOVE_END" });
            // Fn_Enter, Fn_ESC and the two Fn program keys default to the same codes as their base
            // keys, but they are still separate rows and can be remapped on their own.
            retval.Add("Fn_Enter", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_enter"), DefaultKeyCode = "KEYCODE_ENTER" });
            retval.Add("Fn_ESC", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_escape"), DefaultKeyCode = "KEYCODE_ESCAPE" });
            retval.Add("Fn_Space", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_space"), DefaultKeyCode = "KEYCODE_WINDOW" });
            retval.Add("Fn_Prog Green", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_prog_green"), DefaultKeyCode = "KEYCODE_PROG_GREEN" });
            retval.Add("Fn_Prog Red", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_prog_red"), DefaultKeyCode = "KEYCODE_PROG_RED" });
            retval.Add("Fn_F1", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_1"), DefaultKeyCode = "KEYCODE_F11" });
            retval.Add("Fn_F2", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_2"), DefaultKeyCode = "KEYCODE_F12" });
            retval.Add("Fn_F3", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_3"), DefaultKeyCode = "KEYCODE_F13" });
            retval.Add("Fn_F4", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_4"), DefaultKeyCode = "KEYCODE_F14" });
            // The Fn entries go from Fn_F4 to Fn_F6 and from Fn_F7 to Fn_F9, so a profile key
            // named Fn_F5 or Fn_F8 finds no entry here and is not listed by the CurrentProfile
            // setter.
            retval.Add("Fn_F6", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_6"), DefaultKeyCode = "KEYCODE_BRIGHTNESS_UP" });
            retval.Add("Fn_F7", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_7"), DefaultKeyCode = "KEYCODE_VOLUME_UP" });
            retval.Add("Fn_F9", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_9"), DefaultKeyCode = "KEYCODE_BRIGHTNESS_DOWN" });
            retval.Add("Fn_F10", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_f10"), DefaultKeyCode = "KEYCODE_VOLUME_DOWN" });
            retval.Add("Fn_Backspace", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_backspace"), DefaultKeyCode = "KEYCODE_KEYPAD_LOCK" });
            return retval;
        }

        /// <summary>
        /// Key table for the 30-key 9700 layout. It has plain F1 to F4 only and places further
        /// codes on Fn combinations: Fn_Key1 to Fn_Key4 default to F9 to F12, and Fn_F1 to Fn_F4
        /// default to F5 to F8. In this layout's defaults, F5 to F12 are therefore reachable only
        /// through Fn combinations.
        /// </summary>
        private Dictionary<string, KeyInfo> Get9700_30keyTable()
        {
            Dictionary<string, KeyInfo> retval = new Dictionary<string, KeyInfo>();
            retval.Add("Key1", new KeyInfo { Display = "1", DefaultKeyCode = "KEYCODE_1" }); //1
            retval.Add("Key2", new KeyInfo { Display = "2", DefaultKeyCode = "KEYCODE_2" }); //2
            retval.Add("Key3", new KeyInfo { Display = "3", DefaultKeyCode = "KEYCODE_3" }); //3
            retval.Add("Key4", new KeyInfo { Display = "4", DefaultKeyCode = "KEYCODE_4" }); //4
            retval.Add("Key5", new KeyInfo { Display = "5", DefaultKeyCode = "KEYCODE_5" }); //5
            retval.Add("Key6", new KeyInfo { Display = "6", DefaultKeyCode = "KEYCODE_6" }); //6
            retval.Add("Key7", new KeyInfo { Display = "7", DefaultKeyCode = "KEYCODE_7" }); //7 
            retval.Add("Key8", new KeyInfo { Display = "8", DefaultKeyCode = "KEYCODE_8" }); //8
            retval.Add("Key9", new KeyInfo { Display = "9", DefaultKeyCode = "KEYCODE_9" }); //9
            retval.Add("Key0", new KeyInfo { Display = "0", DefaultKeyCode = "KEYCODE_0" }); //0
            retval.Add("Dpad Up", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_move_up"), DefaultKeyCode = "KEYCODE_DPAD_UP" });  //NavigationUp
            retval.Add("Dpad Down", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_move_down"), DefaultKeyCode = "KEYCODE_DPAD_DOWN" });  //NavigationDown
            retval.Add("Dpad Left", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_move_left"), DefaultKeyCode = "KEYCODE_DPAD_LEFT" });  //NavigationLeft
            retval.Add("Dpad Right", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_move_right"), DefaultKeyCode = "KEYCODE_DPAD_RIGHT" });//NavigationRight
            retval.Add("Enter", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Enter"), DefaultKeyCode = "KEYCODE_ENTER" });
            retval.Add("Backspace", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_backspace"), DefaultKeyCode = "KEYCODE_DEL" });
            retval.Add("ESC", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_escape"), DefaultKeyCode = "KEYCODE_ESCAPE" });
            retval.Add("Period", new KeyInfo { Display = ".", DefaultKeyCode = "KEYCODE_PERIOD" });
            retval.Add("Space", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Space"), DefaultKeyCode = "KEYCODE_SPACE" });
            retval.Add("Prog Green", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_prog_green"), DefaultKeyCode = "KEYCODE_PROG_GREEN" });
            retval.Add("Prog Red", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_prog_red"), DefaultKeyCode = "KEYCODE_PROG_RED" });
            retval.Add("F1", new KeyInfo { Display = "F1", DefaultKeyCode = "KEYCODE_F1" });  //F1
            retval.Add("F2", new KeyInfo { Display = "F2", DefaultKeyCode = "KEYCODE_F2" });  //F2
            retval.Add("F3", new KeyInfo { Display = "F3", DefaultKeyCode = "KEYCODE_F3" });  //F3
            retval.Add("F4", new KeyInfo { Display = "F4", DefaultKeyCode = "KEYCODE_F4" });  //F4
            retval.Add("Scan", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_scan"), DefaultKeyCode = "KEYCODE_SCAN" });
            retval.Add("Left Scan", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_left_scan"), DefaultKeyCode = "KEYCODE_SCAN_LEFT" });
            retval.Add("Right Scan", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_right_scan"), DefaultKeyCode = "KEYCODE_SCAN_RIGHT" });
            retval.Add("Fn_Key1", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_1"), DefaultKeyCode = "KEYCODE_F9" });
            retval.Add("Fn_Key2", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_2"), DefaultKeyCode = "KEYCODE_F10" });
            retval.Add("Fn_Key3", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_3"), DefaultKeyCode = "KEYCODE_F11" });
            retval.Add("Fn_Key4", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_4"), DefaultKeyCode = "KEYCODE_F12" });
            retval.Add("Fn_Key5", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_5"), DefaultKeyCode = "KEYCODE_BRIGHTNESS_UP" });
            retval.Add("Fn_Key6", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_6"), DefaultKeyCode = "KEYCODE_VOLUME_UP" });
            // Fn_Key7 defaults to the minus code, while its neighbors carry brightness and volume
            // codes.
            retval.Add("Fn_Key7", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_7"), DefaultKeyCode = "KEYCODE_MINUS" });
            retval.Add("Fn_Key8", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_8"), DefaultKeyCode = "KEYCODE_BRIGHTNESS_DOWN" });
            retval.Add("Fn_Key9", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_9"), DefaultKeyCode = "KEYCODE_VOLUME_DOWN" });
            retval.Add("Fn_Dpad Up", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_up"), DefaultKeyCode = "KEYCODE_PAGE_UP" });
            retval.Add("Fn_Dpad Down", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_down"), DefaultKeyCode = "KEYCODE_PAGE_DOWN" });
            retval.Add("Fn_Dpad Left", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_left"), DefaultKeyCode = "KEYCODE_HOME" });
            retval.Add("Fn_Dpad Right", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_right"), DefaultKeyCode = "KEYCODE_MOVE_END" });
            retval.Add("Fn_Enter", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_enter"), DefaultKeyCode = "KEYCODE_ENTER" });
            retval.Add("Fn_Backspace", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_backspace"), DefaultKeyCode = "KEYCODE_KEYPAD_LOCK" });
            retval.Add("Fn_ESC", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_escape"), DefaultKeyCode = "KEYCODE_ESCAPE" });
            retval.Add("Fn_Space", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_space"), DefaultKeyCode = "KEYCODE_WINDOW" });
            retval.Add("Fn_Prog Green", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_prog_green"), DefaultKeyCode = "KEYCODE_PROG_GREEN" });
            retval.Add("Fn_Prog Red", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_prog_red"), DefaultKeyCode = "KEYCODE_PROG_RED" });
            retval.Add("Fn_F1", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_f1"), DefaultKeyCode = "KEYCODE_F5" });
            retval.Add("Fn_F2", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_f2"), DefaultKeyCode = "KEYCODE_F6" });
            retval.Add("Fn_F3", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_f3"), DefaultKeyCode = "KEYCODE_F7" });
            retval.Add("Fn_F4", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_f4"), DefaultKeyCode = "KEYCODE_F8" });
            return retval;
        }

        /* For RK25 */
        private Dictionary<string, KeyInfo> GetRK25_25keyTable()
        {
            // Key table for KeypadType.RK25_CHINA_KEYS. It has no plain F keys; Fn_Key1 to Fn_Key9
            // default to F1 to F9. Fn_Key0, Fn_Minus, Fn_Period, Fn_Back, Fn_Enter, the Fn program
            // keys and Fn_Backspace default to the same code as their unshifted key.
            Dictionary<string, KeyInfo> retval = new Dictionary<string, KeyInfo>();
            retval.Add("Key1", new KeyInfo { Display = "1", DefaultKeyCode = "KEYCODE_1" }); //1
            retval.Add("Key2", new KeyInfo { Display = "2", DefaultKeyCode = "KEYCODE_2" }); //2
            retval.Add("Key3", new KeyInfo { Display = "3", DefaultKeyCode = "KEYCODE_3" }); //3
            retval.Add("Key4", new KeyInfo { Display = "4", DefaultKeyCode = "KEYCODE_4" }); //4
            retval.Add("Key5", new KeyInfo { Display = "5", DefaultKeyCode = "KEYCODE_5" }); //5
            retval.Add("Key6", new KeyInfo { Display = "6", DefaultKeyCode = "KEYCODE_6" }); //6
            retval.Add("Key7", new KeyInfo { Display = "7", DefaultKeyCode = "KEYCODE_7" }); //7 
            retval.Add("Key8", new KeyInfo { Display = "8", DefaultKeyCode = "KEYCODE_8" }); //8
            retval.Add("Key9", new KeyInfo { Display = "9", DefaultKeyCode = "KEYCODE_9" }); //9
            retval.Add("Key0", new KeyInfo { Display = "0", DefaultKeyCode = "KEYCODE_0" }); //0
            retval.Add("Minus", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_hyphen"), DefaultKeyCode = "KEYCODE_MINUS" });
            retval.Add("Period", new KeyInfo { Display = ".", DefaultKeyCode = "KEYCODE_PERIOD" });
            retval.Add("Back", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_back"), DefaultKeyCode = "KEYCODE_BACK" });  //Back
            retval.Add("Enter", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Enter"), DefaultKeyCode = "KEYCODE_ENTER" });
            retval.Add("Prog1", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_prog1"), DefaultKeyCode = "KEYCODE_PROG_1" });
            retval.Add("Prog2", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_prog2"), DefaultKeyCode = "KEYCODE_PROG_2" });
            retval.Add("Backspace", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_backspace"), DefaultKeyCode = "KEYCODE_DEL" });
            retval.Add("Dpad Up", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_move_up"), DefaultKeyCode = "KEYCODE_DPAD_UP" });  //NavigationUp
            retval.Add("Dpad Down", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_move_down"), DefaultKeyCode = "KEYCODE_DPAD_DOWN" });  //NavigationDown
            retval.Add("Dpad Left", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_move_left"), DefaultKeyCode = "KEYCODE_DPAD_LEFT" });  //NavigationLeft
            retval.Add("Dpad Right", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_move_right"), DefaultKeyCode = "KEYCODE_DPAD_RIGHT" });//NavigationRight
            retval.Add("Scan", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_scan"), DefaultKeyCode = "KEYCODE_SCAN" });
            retval.Add("Left Scan", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_left_scan"), DefaultKeyCode = "KEYCODE_SCAN_LEFT" });
            retval.Add("Right Scan", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_right_scan"), DefaultKeyCode = "KEYCODE_SCAN_RIGHT" });
            retval.Add("Pistol Scan", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_pistol_scan"), DefaultKeyCode = "KEYCODE_SCAN_PISTOL" });
            retval.Add("Volume Up", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_volume_up"), DefaultKeyCode = "KEYCODE_VOLUME_UP" });
            retval.Add("Volume Down", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_volume_down"), DefaultKeyCode = "KEYCODE_VOLUME_DOWN" });
            retval.Add("Fn_Key1", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_1"), DefaultKeyCode = "KEYCODE_F1" });  //function 1
            retval.Add("Fn_Key2", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_2"), DefaultKeyCode = "KEYCODE_F2" });  //function 2
            retval.Add("Fn_Key3", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_3"), DefaultKeyCode = "KEYCODE_F3" });  //function 3
            retval.Add("Fn_Key4", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_4"), DefaultKeyCode = "KEYCODE_F4" });  //function 4
            retval.Add("Fn_Key5", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_5"), DefaultKeyCode = "KEYCODE_F5" });  //function 5
            retval.Add("Fn_Key6", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_6"), DefaultKeyCode = "KEYCODE_F6" });  //function 6
            retval.Add("Fn_Key7", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_7"), DefaultKeyCode = "KEYCODE_F7" });  //function 7
            retval.Add("Fn_Key8", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_8"), DefaultKeyCode = "KEYCODE_F8" });  //function 8
            retval.Add("Fn_Key9", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_9"), DefaultKeyCode = "KEYCODE_F9" });  //function 9
            retval.Add("Fn_Key0", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_0"), DefaultKeyCode = "KEYCODE_0" });  //function 0
            retval.Add("Fn_Minus", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_hyphen"), DefaultKeyCode = "KEYCODE_MINUS" });  //function -
            retval.Add("Fn_Period", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_period"), DefaultKeyCode = "KEYCODE_PERIOD" });  //function .
            retval.Add("Fn_Back", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_back"), DefaultKeyCode = "KEYCODE_BACK" });  //function BACK
            retval.Add("Fn_Enter", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_enter"), DefaultKeyCode = "KEYCODE_ENTER" });  //function ENTER
            retval.Add("Fn_Prog1", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_prog1"), DefaultKeyCode = "KEYCODE_PROG_1" });  //FUNC_PROG_1
            retval.Add("Fn_Prog2", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_prog2"), DefaultKeyCode = "KEYCODE_PROG_2" });  //FUNC_PROG_2
            retval.Add("Fn_Backspace", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_backspace"), DefaultKeyCode = "KEYCODE_DEL" });  //function Backspace
            // The Fn arrows default to page and line-edge movement: up and down give PAGE_UP and
            // PAGE_DOWN, and left and right give MOVE_HOME and MOVE_END.
            retval.Add("Fn_Dpad Up", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_up"), DefaultKeyCode = "KEYCODE_PAGE_UP" });  //function NavigationUp
            retval.Add("Fn_Dpad Down", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_down"), DefaultKeyCode = "KEYCODE_PAGE_DOWN" });  //function NavigationDown
            retval.Add("Fn_Dpad Left", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_left"), DefaultKeyCode = "KEYCODE_MOVE_HOME" });  //function NavigationLeft
            retval.Add("Fn_Dpad Right", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_fn_right"), DefaultKeyCode = "KEYCODE_MOVE_END" });//function NavigationRight
            retval.Add("Shift_Backspace", new KeyInfo { Display = (String)Application.Current.FindResource("STR_key_shift_backspace"), DefaultKeyCode = "KEYCODE_KEYPAD_LOCK" });
            // Soft_Back defaults to the same KEYCODE_BACK as Back, and Soft_Home to KEYCODE_HOME,
            // but they are distinct names and therefore distinct rows.
            retval.Add("Soft_Back", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_soft_back"), DefaultKeyCode = "KEYCODE_BACK" });
            retval.Add("Soft_Home", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_soft_home"), DefaultKeyCode = "KEYCODE_HOME" });
            retval.Add("Soft_App Switch", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_soft_switch"), DefaultKeyCode = "KEYCODE_APP_SWITCH" });
            return retval;
        }

        /// <summary>
        /// Key table for the 28-key layout used by KeypadType.RK25_EU_KEYS whenever KeypadMapping
        /// does not select the RK26 table. It has plain F1 to F8 instead of Fn combinations, plus
        /// Home, TAB, and the scan, volume and Soft_ keys.
        /// </summary>
        private Dictionary<string, KeyInfo> GetRK25_28keyTable()
        {
            Dictionary<string, KeyInfo> retval = new Dictionary<string, KeyInfo>();
            retval.Add("Key1", new KeyInfo { Display = "1", DefaultKeyCode = "KEYCODE_1" }); //1
            retval.Add("Key2", new KeyInfo { Display = "2", DefaultKeyCode = "KEYCODE_2" }); //2
            retval.Add("Key3", new KeyInfo { Display = "3", DefaultKeyCode = "KEYCODE_3" }); //3
            retval.Add("Key4", new KeyInfo { Display = "4", DefaultKeyCode = "KEYCODE_4" }); //4
            retval.Add("Key5", new KeyInfo { Display = "5", DefaultKeyCode = "KEYCODE_5" }); //5
            retval.Add("Key6", new KeyInfo { Display = "6", DefaultKeyCode = "KEYCODE_6" }); //6
            retval.Add("Key7", new KeyInfo { Display = "7", DefaultKeyCode = "KEYCODE_7" }); //7 
            retval.Add("Key8", new KeyInfo { Display = "8", DefaultKeyCode = "KEYCODE_8" }); //8
            retval.Add("Key9", new KeyInfo { Display = "9", DefaultKeyCode = "KEYCODE_9" }); //9
            retval.Add("Key0", new KeyInfo { Display = "0", DefaultKeyCode = "KEYCODE_0" }); //0
            retval.Add("Comma", new KeyInfo { Display = ",", DefaultKeyCode = "KEYCODE_COMMA" });
            retval.Add("Period", new KeyInfo { Display = ".", DefaultKeyCode = "KEYCODE_PERIOD" });
            // Home defaults to KEYCODE_HOME, which no category list offers (the navigation list
            // has KEYCODE_MOVE_HOME), so only the 'default' choice, a reset or a typed code can
            // set it back.
            retval.Add("Home", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_move_home"), DefaultKeyCode = "KEYCODE_HOME" });
            retval.Add("Back", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_back"), DefaultKeyCode = "KEYCODE_BACK" });  //Back
            retval.Add("Backspace", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_backspace"), DefaultKeyCode = "KEYCODE_DEL" });
            retval.Add("TAB", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Tab"), DefaultKeyCode = "KEYCODE_TAB" });
            retval.Add("Enter", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Enter"), DefaultKeyCode = "KEYCODE_ENTER" });
            retval.Add("F1", new KeyInfo { Display = "F1", DefaultKeyCode = "KEYCODE_F1" });  //F1
            retval.Add("F2", new KeyInfo { Display = "F2", DefaultKeyCode = "KEYCODE_F2" });  //F2
            retval.Add("F3", new KeyInfo { Display = "F3", DefaultKeyCode = "KEYCODE_F3" });  //F3
            retval.Add("F4", new KeyInfo { Display = "F4", DefaultKeyCode = "KEYCODE_F4" });  //F4
            retval.Add("Dpad Up", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_move_up"), DefaultKeyCode = "KEYCODE_DPAD_UP" });  //NavigationUp
            retval.Add("Dpad Down", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_move_down"), DefaultKeyCode = "KEYCODE_DPAD_DOWN" });  //NavigationDown
            retval.Add("Dpad Left", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_move_left"), DefaultKeyCode = "KEYCODE_DPAD_LEFT" });  //NavigationLeft
            retval.Add("Dpad Right", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_move_right"), DefaultKeyCode = "KEYCODE_DPAD_RIGHT" });//NavigationRight
            retval.Add("Scan", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_scan"), DefaultKeyCode = "KEYCODE_SCAN" });
            retval.Add("Left Scan", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_left_scan"), DefaultKeyCode = "KEYCODE_SCAN_LEFT" });
            retval.Add("Right Scan", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_right_scan"), DefaultKeyCode = "KEYCODE_SCAN_RIGHT" });
            retval.Add("Pistol Scan", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_pistol_scan"), DefaultKeyCode = "KEYCODE_SCAN_PISTOL" });
            retval.Add("Volume Up", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_volume_up"), DefaultKeyCode = "KEYCODE_VOLUME_UP" });
            retval.Add("Volume Down", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_volume_down"), DefaultKeyCode = "KEYCODE_VOLUME_DOWN" });
            retval.Add("Shift_Backspace", new KeyInfo { Display = (String)Application.Current.FindResource("STR_key_shift_backspace"), DefaultKeyCode = "KEYCODE_KEYPAD_LOCK" });
            retval.Add("Soft_Back", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_soft_back"), DefaultKeyCode = "KEYCODE_BACK" });
            retval.Add("Soft_Home", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_soft_home"), DefaultKeyCode = "KEYCODE_HOME" });
            retval.Add("Soft_App Switch", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_soft_switch"), DefaultKeyCode = "KEYCODE_APP_SWITCH" });
            retval.Add("F5", new KeyInfo { Display = "F5", DefaultKeyCode = "KEYCODE_F5" });  //F5
            retval.Add("F6", new KeyInfo { Display = "F6", DefaultKeyCode = "KEYCODE_F6" });  //F6
            retval.Add("F7", new KeyInfo { Display = "F7", DefaultKeyCode = "KEYCODE_F7" });  //F7
            retval.Add("F8", new KeyInfo { Display = "F8", DefaultKeyCode = "KEYCODE_F8" });  //F8
            return retval;
        }

        /// <summary>
        /// Key table for the RK26 variant of the 28-key layout. It matches GetRK25_28keyTable
        /// except that Prog1 and Prog2 take the places of Home and TAB.
        /// </summary>
        private Dictionary<string, KeyInfo> GetRK26_28keyTable()
        {
            Dictionary<string, KeyInfo> retval = new Dictionary<string, KeyInfo>();
            retval.Add("Key1", new KeyInfo { Display = "1", DefaultKeyCode = "KEYCODE_1" }); //1
            retval.Add("Key2", new KeyInfo { Display = "2", DefaultKeyCode = "KEYCODE_2" }); //2
            retval.Add("Key3", new KeyInfo { Display = "3", DefaultKeyCode = "KEYCODE_3" }); //3
            retval.Add("Key4", new KeyInfo { Display = "4", DefaultKeyCode = "KEYCODE_4" }); //4
            retval.Add("Key5", new KeyInfo { Display = "5", DefaultKeyCode = "KEYCODE_5" }); //5
            retval.Add("Key6", new KeyInfo { Display = "6", DefaultKeyCode = "KEYCODE_6" }); //6
            retval.Add("Key7", new KeyInfo { Display = "7", DefaultKeyCode = "KEYCODE_7" }); //7 
            retval.Add("Key8", new KeyInfo { Display = "8", DefaultKeyCode = "KEYCODE_8" }); //8
            retval.Add("Key9", new KeyInfo { Display = "9", DefaultKeyCode = "KEYCODE_9" }); //9
            retval.Add("Key0", new KeyInfo { Display = "0", DefaultKeyCode = "KEYCODE_0" }); //0
            retval.Add("Comma", new KeyInfo { Display = ",", DefaultKeyCode = "KEYCODE_COMMA" });
            retval.Add("Period", new KeyInfo { Display = ".", DefaultKeyCode = "KEYCODE_PERIOD" });
            retval.Add("Prog1", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_prog1"), DefaultKeyCode = "KEYCODE_PROG_1" });
            retval.Add("Back", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_back"), DefaultKeyCode = "KEYCODE_BACK" });  //Back
            retval.Add("Backspace", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_backspace"), DefaultKeyCode = "KEYCODE_DEL" });
            retval.Add("Prog2", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_prog2"), DefaultKeyCode = "KEYCODE_PROG_2" });
            retval.Add("Enter", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Enter"), DefaultKeyCode = "KEYCODE_ENTER" });
            retval.Add("F1", new KeyInfo { Display = "F1", DefaultKeyCode = "KEYCODE_F1" });  //F1
            retval.Add("F2", new KeyInfo { Display = "F2", DefaultKeyCode = "KEYCODE_F2" });  //F2
            retval.Add("F3", new KeyInfo { Display = "F3", DefaultKeyCode = "KEYCODE_F3" });  //F3
            retval.Add("F4", new KeyInfo { Display = "F4", DefaultKeyCode = "KEYCODE_F4" });  //F4
            retval.Add("Dpad Up", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_move_up"), DefaultKeyCode = "KEYCODE_DPAD_UP" });  //NavigationUp
            retval.Add("Dpad Down", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_move_down"), DefaultKeyCode = "KEYCODE_DPAD_DOWN" });  //NavigationDown
            retval.Add("Dpad Left", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_move_left"), DefaultKeyCode = "KEYCODE_DPAD_LEFT" });  //NavigationLeft
            retval.Add("Dpad Right", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_move_right"), DefaultKeyCode = "KEYCODE_DPAD_RIGHT" });//NavigationRight
            retval.Add("Scan", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_scan"), DefaultKeyCode = "KEYCODE_SCAN" });
            retval.Add("Left Scan", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_left_scan"), DefaultKeyCode = "KEYCODE_SCAN_LEFT" });
            retval.Add("Right Scan", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_right_scan"), DefaultKeyCode = "KEYCODE_SCAN_RIGHT" });
            retval.Add("Pistol Scan", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_pistol_scan"), DefaultKeyCode = "KEYCODE_SCAN_PISTOL" });
            retval.Add("Volume Up", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_volume_up"), DefaultKeyCode = "KEYCODE_VOLUME_UP" });
            retval.Add("Volume Down", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_volume_down"), DefaultKeyCode = "KEYCODE_VOLUME_DOWN" });
            retval.Add("Shift_Backspace", new KeyInfo { Display = (String)Application.Current.FindResource("STR_key_shift_backspace"), DefaultKeyCode = "KEYCODE_KEYPAD_LOCK" });
            retval.Add("Soft_Back", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_soft_back"), DefaultKeyCode = "KEYCODE_BACK" });
            retval.Add("Soft_Home", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_soft_home"), DefaultKeyCode = "KEYCODE_HOME" });
            retval.Add("Soft_App Switch", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_soft_switch"), DefaultKeyCode = "KEYCODE_APP_SWITCH" });
            retval.Add("F5", new KeyInfo { Display = "F5", DefaultKeyCode = "KEYCODE_F5" });  //F5
            retval.Add("F6", new KeyInfo { Display = "F6", DefaultKeyCode = "KEYCODE_F6" });  //F6
            retval.Add("F7", new KeyInfo { Display = "F7", DefaultKeyCode = "KEYCODE_F7" });  //F7
            retval.Add("F8", new KeyInfo { Display = "F8", DefaultKeyCode = "KEYCODE_F8" });  //F8
            return retval;
        }

        /* For RS35 & RS51 & HERA51 define */
        private Dictionary<string, KeyInfo> GetRS35_Define()
        {
            // Table for RS35_NONE_KEYPAD. Only the few names listed here can be remapped, and any
            // other key name in the profile is left out of the list. Function1 is also the name
            // AssignNormalItem checks before showing the custom-function panel.
            Dictionary<string, KeyInfo> retval = new Dictionary<string, KeyInfo>();
            // Display is the literal 'FN' rather than a resource string, so this label is the same
            // in every language.
            retval.Add("Function1", new KeyInfo { Display = "FN", DefaultKeyCode = "KEYCODE_FUNCTION1" });
            retval.Add("Volume Up", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_volume_up"), DefaultKeyCode = "KEYCODE_VOLUME_UP" });
            retval.Add("Volume Down", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_volume_down"), DefaultKeyCode = "KEYCODE_VOLUME_DOWN" });
            retval.Add("Left Scan", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_left_scan"), DefaultKeyCode = "KEYCODE_SCAN_LEFT" });
            retval.Add("Right Scan", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_right_scan"), DefaultKeyCode = "KEYCODE_SCAN_RIGHT" });
            retval.Add("Pistol Scan", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_pistol_scan"), DefaultKeyCode = "KEYCODE_SCAN_PISTOL" });
            return retval;
        }

        private Dictionary<string, KeyInfo> GetRS51_Define()
        {
            // Table for RS51_NONE_KEYPAD: right and pistol scan, the two volume keys and four
            // Soft_ keys including Soft_Search; it has no Left Scan or Function1 entry.
            Dictionary<string, KeyInfo> retval = new Dictionary<string, KeyInfo>();
            retval.Add("Right Scan", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_right_scan"), DefaultKeyCode = "KEYCODE_SCAN_RIGHT" });
            retval.Add("Pistol Scan", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_pistol_scan"), DefaultKeyCode = "KEYCODE_SCAN_PISTOL" });
            retval.Add("Volume Up", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_volume_up"), DefaultKeyCode = "KEYCODE_VOLUME_UP" });
            retval.Add("Volume Down", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_volume_down"), DefaultKeyCode = "KEYCODE_VOLUME_DOWN" });
            retval.Add("Soft_Back", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_soft_back"), DefaultKeyCode = "KEYCODE_BACK" });
            retval.Add("Soft_Home", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_soft_home"), DefaultKeyCode = "KEYCODE_HOME" });
            retval.Add("Soft_App Switch", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_soft_switch"), DefaultKeyCode = "KEYCODE_APP_SWITCH" });
            retval.Add("Soft_Search", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_soft_search"), DefaultKeyCode = "KEYCODE_SEARCH" });
            return retval;
        }

        private Dictionary<string, KeyInfo> GetHERA51_Define()
        {
            // Table for HERA51_NONE_KEYPAD; it is the RS51 table without Pistol Scan.
            Dictionary<string, KeyInfo> retval = new Dictionary<string, KeyInfo>();
            retval.Add("Right Scan", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_right_scan"), DefaultKeyCode = "KEYCODE_SCAN_RIGHT" });
            retval.Add("Volume Up", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_volume_up"), DefaultKeyCode = "KEYCODE_VOLUME_UP" });
            retval.Add("Volume Down", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_volume_down"), DefaultKeyCode = "KEYCODE_VOLUME_DOWN" });
            retval.Add("Soft_Back", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_soft_back"), DefaultKeyCode = "KEYCODE_BACK" });
            retval.Add("Soft_Home", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_soft_home"), DefaultKeyCode = "KEYCODE_HOME" });
            retval.Add("Soft_App Switch", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_soft_switch"), DefaultKeyCode = "KEYCODE_APP_SWITCH" });
            retval.Add("Soft_Search", new KeyInfo { Display = (String)Application.Current.FindResource("STR_Key_soft_search"), DefaultKeyCode = "KEYCODE_SEARCH" });
            return retval;
        }

        #endregion Keys Base

        /// <summary>
        /// Write-only selector of the key table. It must be set before CurrentProfile, whose setter
        /// reads CurrentKeyBase. If it is never set, or is set to a KeypadType with no case below,
        /// CurrentKeyBase keeps its previous value, which starts out null.
        /// </summary>
        public KeypadType Type
        {
            set
            {
                // Each case replaces CurrentKeyBase with a newly built table, dropping any KeyInfo
                // objects that an earlier CurrentProfile load had changed.
                switch (value)
                {
                    case KeypadType.THIRTY_KEYS:
                        CurrentKeyBase = Get9700_30keyTable();
                        return;

                    case KeypadType.THIRTY_EIGHT_KEYS:
                        CurrentKeyBase = Get9700_38keyTable();
                        return;

                    case KeypadType.FIFTY_THREE_KEYS:
                        CurrentKeyBase = Get9700_53keyTable();
                        return;

                    case KeypadType.RK25_CHINA_KEYS:
                        CurrentKeyBase = GetRK25_25keyTable();
                        return;

                    case KeypadType.RK25_EU_KEYS:
                        // KeypadMapping was cached in the constructor from ProjectInfo.KeyMapping;
                        // any other value falls through to the RK25 28-key table.
                        if (KeypadMapping == 0x14) // RK26 (28 keys)
                        {
                            CurrentKeyBase = GetRK26_28keyTable();
                            return;
                        }
                        CurrentKeyBase = GetRK25_28keyTable();
                        return;

                    case KeypadType.RK95_THIRTY_EIGHT_KEYS:
                    case KeypadType.RK95_FIFTY_TWO_KEYS:
                    case KeypadType.RK95_TWENTY_EIGHT_KEYS:
                    case KeypadType.RK95_THIRTY_EIGHT_KEYS_12FN:
                    case KeypadType.RK95_FIFTY_KEYS:
                    case KeypadType.RK95_FORTY_ONE_KEYS:
                        // All RK95 layouts share one lookup keyed by the KeypadType value itself;
                        // the table comes from Device95Keys rather than from a method in this
                        // class.
                        CurrentKeyBase = Device95Keys.GetData(value);
                        return;

                    // Each of the three NONE_KEYPAD types gets its own short list of remappable
                    // keys.
                    case KeypadType.RS35_NONE_KEYPAD:
                        CurrentKeyBase = GetRS35_Define(); //Define custom keys
                        return;

                    case KeypadType.RS51_NONE_KEYPAD:
                        CurrentKeyBase = GetRS51_Define(); //Define custom keys
                        return;

                    case KeypadType.HERA51_NONE_KEYPAD:
                        CurrentKeyBase = GetHERA51_Define(); //Define custom keys
                        return;

                    case KeypadType.RK96_FORTY_SEVEN_KEYS:
                    case KeypadType.RK96_FIFTY_THREE_KEYS:
                    case KeypadType.RK96_THIRTY_EIGHT_KEYS:
                    case KeypadType.RK96_FORTY_ONE_KEYS:
                        // RK96 layouts, like RK95, are resolved by Device96Keys from the type
                        // value.
                        CurrentKeyBase = Device96Keys.GetData(value);
                        return;
                }
            }
        }

        /// <summary>
        /// Write-only switch between two column layouts. Both settings keep colOne plus colTwo at
        /// 280: 50 + 230 when true and 0 + 280 when false, so the first column is hidden at zero
        /// width and the total stays the same.
        /// </summary>
        public bool BarcodeMode
        {
            set
            {
                if (value)
                {
                    colOne.Width = 50;
                    colTwo.Width = 230;
                }
                else
                {
                    colOne.Width = 0;
                    colTwo.Width = 280;
                }
            }
        }

        /// <summary>
        /// The setter loads a profile into ButtonList and the getter rebuilds one from it. The
        /// setter needs Type to have been set, because it looks every AndroidKey up by name in
        /// CurrentKeyBase. Keys whose names are not in the table are skipped without notice, so
        /// they are also missing from what the getter later returns.
        /// </summary>
        public Profile CurrentProfile
        {
            set
            {
                // Fills cbo_application first, because the launch branch below matches application
                // paths against its items.
                LoadDeviceProgramList();
                // Clearing first means a repeated assignment replaces the rows instead of adding
                // to them.
                ButtonList.Items.Clear();
                // The window title shows the profile name; the getter does not copy it back.
                Title = value.mName;
                foreach (AndroidKey item in value.mKeys)
                {
                    KeyInfo data;
                    // TryGetValue keeps unknown names from throwing. The row order follows the
                    // profile's key order, not the table order.
                    if (CurrentKeyBase.TryGetValue(item.name, out data))
                    {
                        // KeyInfo is a reference type (C# does not allow Btn_restore_Click to
                        // assign members of its foreach variable otherwise), so share is the very
                        // object stored in CurrentKeyBase. The fields set here therefore also
                        // change the table entry. A profile that names the same key twice adds one
                        // object twice, and the later values win.
                        KeyInfo share = data;
                        share.Original = item.name;
                        share.ImageId = item.imageId;
                        share.Enabled = item.enabled;
                        share.CurrentValue = item.code;
                        share.Wakeup = item.wakeup;
                        share.Generator = item.Generator;
                        // The stored code is decoded by word count. One word, such as KEYCODE_A,
                        // is a key code; two or more words are an intent, a custom function or an
                        // application path. item.code must not be null here.
                        String[] array = item.code.Split(new Char[] { ' ' });
                        if (array.Length >= 2)
                        {
                            // String.Compare is case-sensitive here, so only the exact prefix
                            // 'INTENT' written by Btn_apply_Click counts as an intent; for
                            // example, 'INTENT com.x.y' shows the intent label followed by
                            // 'com.x.y'.
                            if (String.Compare(array[0], "INTENT") == 0) //Intent
                            {
                                share.Display = String.Format("{0} {1}", (String)Application.Current.FindResource("STR_Intent"), array[1]);
                            }
                            else if (String.Compare(array[0], "Customize") == 0) //Custom function
                            {
                                // The custom function is identified only by word count: four
                                // words, as in "Customize Tortaren TouchMode 111", means touch
                                // mode; three words, as in "Customize ZALTALIO RainMode", means rain
                                // mode. Changing either string written in Btn_apply_Click changes
                                // how it is read back here.
                                if (array.Length == 4)
                                {
                                    share.Display = (String)Application.Current.FindResource("STR_TouchMode");
                                }
                                else if (array.Length == 3)
                                {
                                    share.Display = (String)Application.Current.FindResource("STR_RainMode");
                                }
                            }
                            else //Launch
                            {
                                // Any other multi-word code is taken as an application path and
                                // compared whole against each LocalPath. If no device application
                                // matches, Display keeps the table's default label rather than the
                                // launch text.
                                foreach (AdcFileRecord app in cbo_application.Items)
                                {
                                    if (String.Compare(app.LocalPath, item.code) == 0)
                                    {
                                        share.Display = String.Format("{0} {1}", (String)Application.Current.FindResource("STR_Launch"), app.Filename);
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Single-word codes get their label from KeyNameDisplay, which
                            // receives both the key name and the current code.
                            share.Display = KeyNameDisplay.GetString(share.Original, share.CurrentValue);
                        }
                        // The row is the KeyInfo object itself, so later edits in Btn_apply_Click
                        // act on the list item directly.
                        ButtonList.Items.Add(share);
                    }
                }
            }
            get
            {
                // Each read builds a new Profile with one AndroidKey per row, in list order; this
                // getter does not copy anything else from the loaded profile, such as its name.
                Profile save = new Profile();
                foreach (KeyInfo item in ButtonList.Items)
                {
                    // The fields map one to one onto the AndroidKey fields the setter read, and
                    // Original restores the key name that was used for the table lookup.
                    AndroidKey keyValue = new AndroidKey { Generator = item.Generator, name = item.Original, imageId = item.ImageId, enabled = item.Enabled, code = item.CurrentValue, wakeup = item.Wakeup };
                    save.mKeys.Add(keyValue);
                }
                return save;
            }
        }

        #region ComboBox Selection

        /// <summary>
        /// Any selection change in this combo marks the detail form as having a change that has not
        /// been applied.
        /// </summary>
        private void ComboKeyAssignment_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ComboBox)
            {
                btn_apply.IsEnabled = true;
            }
        }

        /// <summary>
        /// Typing a user-defined code enables Apply; the text is read only when Apply runs with the
        /// 'define' choice.
        /// </summary>
        private void TxtUserDefine_TextChanged(object sender, TextChangedEventArgs e)
        {
            btn_apply.IsEnabled = true;
        }

        /// <summary>
        /// Refills cbo_application from the helper's records whose CurrentID is FROM_DEVICE. With
        /// no such record, a placeholder carrying only the 'None' label keeps the combo non-empty
        /// and the application radio button is disabled. In both cases index 0 is selected, which
        /// is either the placeholder or the first device record.
        /// </summary>
        private void LoadDeviceProgramList()
        {
            cbo_application.Items.Clear();
            // FindAll returns a new list, so the helper's own record list is not changed here.
            List<AdcFileRecord> list1 = MDSHelper.GetTotalRecord().FindAll(e => e.CurrentID == RecordSourceId.FROM_DEVICE);
            if (list1.Count == 0)
            {
                cbo_application.Items.Add(new AdcFileRecord { Filename = (String)Application.Current.FindResource("STR_None") });
                rdo_application.IsEnabled = false;
            }
            else
            {
                foreach (AdcFileRecord file in list1)
                {
                    cbo_application.Items.Add(file);
                }
                rdo_application.IsEnabled = true;
            }
            // Index 0 exists after either branch, so the combo is left with a selection.
            cbo_application.SelectedIndex = 0;
        }

        /// <summary>
        /// Loads one row into the detail panel. It binds grid_mapping to the row, decodes
        /// CurrentValue by the same rule the CurrentProfile setter uses to choose the matching
        /// radio button and selection, then sets wakeup and custom-panel visibility and the window
        /// height. Control changes made here can raise the change handlers that enable Apply, and
        /// ButtonList_MouseDoubleClick disables it again afterwards.
        /// </summary>
        private void AssignNormalItem(KeyInfo info)
        {
            // Controls inside grid_mapping bind to the row's properties through this DataContext.
            grid_mapping.DataContext = info;
            //Clean user-defined text box
            txt_keycode.IsEnabled = false;
            // The user-defined box starts disabled and empty on every load; only choosing 'define'
            // in cbo_physical enables it again.
            txt_keycode.Text = String.Empty;
            // Same word-count rule as the CurrentProfile setter: two or more words mean an intent,
            // a custom function or an application.
            String[] keyValue = info.CurrentValue.Split(new Char[] { ' ' });
            if (keyValue.Length >= 2)
            {
                if (String.Compare(keyValue[0], "INTENT") == 0) //Intent
                {
                    // For an intent the application combo returns to its first entry, so a choice
                    // left over from a previous row is not shown.
                    cbo_application.SelectedIndex = 0;
                    rdo_intent.IsChecked = true;
                    // Only the second word, keyValue[1], goes into the intent box.
                    txt_intent.Text = keyValue[1];
                }
                else if (String.Compare(keyValue[0], "Customize") == 0) //Custom function
                {
                    rdo_custom.IsChecked = true;
                    // Four words select cbo_function index 0 and three words select index 1, the
                    // same indexes Btn_apply_Click turns back into those strings; any other word
                    // count leaves the previous selection.
                    if (keyValue.Length == 4)
                    {
                        cbo_function.SelectedIndex = 0;
                    }
                    else if (keyValue.Length == 3)
                    {
                        cbo_function.SelectedIndex = 1;
                    }
                }
                else //Launch
                {
                    rdo_application.IsChecked = true;
                    // Compares the whole code with each record's LocalPath; when no device record
                    // matches, index 0 is selected.
                    Int32 foundIndex = (cbo_application.Items.Cast<AdcFileRecord>()).ToList().FindIndex(app => String.Compare(app.LocalPath, info.CurrentValue) == 0);
                    cbo_application.SelectedIndex = (foundIndex >= 0) ? foundIndex : 0;
                    rdo_application.IsChecked = true;
                }
                // The category returns to 0 for every multi-word code, which points cbo_physical
                // at the 'none' list whenever the selection actually changes.
                cbo_category.SelectedIndex = 0;
            }
            else
            {
                //Clean Intent text box
                txt_intent.Text = String.Empty;
                /* Original and Internal single key code */
                cbo_category.SelectedIndex = 0;
                // For a single key code every other selector returns to index 0 and the key radio
                // button is checked; the current code is not preselected in cbo_physical, so the
                // user picks a category to change it.
                cbo_application.SelectedIndex = 0;
                cbo_function.SelectedIndex = 0;
                rdo_key.IsChecked = true;
            }

            // The wakeup box is shown only for keys that CheckWakeup allows on this model.
            if(CheckWakeup(info.Original))
            {
                chk_wakeup.Visibility = Visibility.Visible;
                // Wakeup is stored as a string. Int32.Parse needs it to hold an integer, and only
                // 1 checks the box, so '0' or '2' leave it clear.
                if (Int32.Parse(info.Wakeup) == 1)
                {
                    chk_wakeup.IsChecked = true;
                }
                else
                {
                    chk_wakeup.IsChecked = false;
                }
            }
            else 
            {
                chk_wakeup.Visibility = Visibility.Hidden ;
            }
            
            // On RS36 and RS38 the custom-function panel appears only for the Function1 key, and
            // only when the helper reports the keypad as unlocked.
            if ((Model == DeviceModel.Device_RS36 || Model == DeviceModel.Device_RS38) && String.Compare(info.Original, "Function1") == 0)
            {
                if (MDSHelper.GetKeypadUnlock())
                {
                    grid_custom.Visibility = Visibility.Visible;
                    // The window grows from 560 to 600 to fit grid_custom. Every other path sets
                    // 560, so the height does not build up from row to row.
                    this.Height = 600;
                }
                else
                {
                    grid_custom.Visibility = Visibility.Hidden;
                    this.Height = 560;
                }
            }
            else
            {
                grid_custom.Visibility = Visibility.Hidden;
                this.Height = 560;
            }
        }

        /// <summary>
        /// Decides per model whether a key may carry the wakeup flag, comparing names
        /// case-sensitively. Example: on a PM67 whose project SDK_Level is 11, 'Volume Up' gives
        /// true and 'Scan' gives false; at any other SDK level every key gives false.
        /// </summary>
        private bool CheckWakeup(String str)
        {
            switch (Model)
            {
                // On the 9700A no key shows the wakeup option.
                case DeviceModel.Device_9700A:
                    return false;
                // These four models allow wakeup on every key, whatever its name.
                case DeviceModel.Device_RS35:
                case DeviceModel.Device_RS36:
                case DeviceModel.Device_RS38:
                case DeviceModel.Device_RS20:
                    return true;
                case DeviceModel.Device_PM67:
                case DeviceModel.Device_PM67D:
                    // SDK_Level is read from the helper on each call, unlike Model, which is
                    // cached.
                    if (MDSHelper.GetProjectInfo(ProjectInfo.SDK_Level) == 11 && (String.Compare(str, "Right Scan") == 0 || String.Compare(str, "Pistol Scan") == 0 || String.Compare(str, "Volume Up") == 0 || String.Compare(str, "Volume Down") == 0 ))
                    { return true; }
                    else
                    { return false; }

                default:
                    // All remaining models allow wakeup only on the four scan keys, which are the
                    // same names Btn_restore_Click resets to wakeup '1'.
                    if (String.Compare(str, "Scan") == 0 || String.Compare(str, "Left Scan") == 0 || String.Compare(str, "Right Scan") == 0 || String.Compare(str, "Pistol Scan") == 0 )
                    { return true; }
                    else
                    { return false; }
            }
        }

        /// <summary>
        /// Device model cached by the constructor; read by CreateFunctionList, AssignNormalItem and
        /// CheckWakeup.
        /// </summary>
        private DeviceModel Model;
        /// <summary>
        /// Key mapping value cached by the constructor; used only to choose between the two 28-key
        /// RK tables.
        /// </summary>
        private int KeypadMapping;
        /// <summary>
        /// Table for the current keypad, keyed by key name. It is null until Type is set, and once
        /// a profile is loaded its KeyInfo objects are also the rows of ButtonList.
        /// </summary>
        private Dictionary<string, KeyInfo> CurrentKeyBase;

        /// <summary>
        /// Marker value of the Miscellaneous 'default' choice; compared in Btn_apply_Click.
        /// </summary>
        private static readonly String KEY_DEAULT = "default";   // Default key mapping
        /// <summary>
        /// Marker value of the Miscellaneous 'define' choice; compared in
        /// Cbo_physical_SelectionChanged and Btn_apply_Click.
        /// </summary>
        private static readonly String KEY_USER_DEFINE = "define";   // User define key mapping

        /// <summary>
        /// Enables the user-defined code box exactly when the 'define' marker is selected and
        /// disables it for any other choice. An index of -1 (no selection) changes nothing.
        /// </summary>
        private void Cbo_physical_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox combo = sender as ComboBox;
            // sender is used through an 'as' cast, so this handler assumes it is attached to a
            // ComboBox.
            if (combo.SelectedIndex != -1)
            {
                btn_apply.IsEnabled = true;
                ComboBoxStringItem choice = combo.SelectedItem as ComboBoxStringItem;
                if (choice != null)
                {
                    if (String.Compare(choice.Value, KEY_USER_DEFINE) == 0)
                    {
                        txt_keycode.IsEnabled = true;
                    }
                    else
                    {
                        txt_keycode.IsEnabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Key mode makes the category combo usable, and the physical-key combo too unless category
        /// 0 is chosen, because category 0 holds only the 'none' entry. The inputs of the other
        /// modes are disabled so that only this mode's input can be edited.
        /// </summary>
        private void Rdo_key_Checked(object sender, RoutedEventArgs e)
        {
            btn_apply.IsEnabled = true;
            cbo_category.IsEnabled = true;
            if (cbo_category.SelectedIndex == 0)
            {
                cbo_physical.IsEnabled = false;
            }
            else
            {
                cbo_physical.IsEnabled = true;
            }
            cbo_application.IsEnabled = false;
            cbo_function.IsEnabled = false;
            txt_intent.IsEnabled = false;
        }

        /// <summary>
        /// Application mode leaves only cbo_application enabled; the chained assignment disables
        /// both the category and the physical-key combos.
        /// </summary>
        private void Rdo_application_Checked(object sender, RoutedEventArgs e)
        {
            btn_apply.IsEnabled = true;
            cbo_category.IsEnabled = cbo_physical.IsEnabled = false;
            cbo_application.IsEnabled = true;
            cbo_function.IsEnabled = false;
            txt_intent.IsEnabled = false;
        }

        /// <summary>
        /// Intent mode leaves only txt_intent enabled.
        /// </summary>
        private void Rdo_intent_Checked(object sender, RoutedEventArgs e)
        {
            btn_apply.IsEnabled = true;
            cbo_category.IsEnabled = cbo_physical.IsEnabled = false;
            cbo_application.IsEnabled = false;
            cbo_function.IsEnabled = false;
            txt_intent.IsEnabled = true;
        }

        /// <summary>
        /// Custom-function mode leaves only cbo_function enabled; Btn_apply_Click turns its two
        /// indexes into the touch-mode and rain-mode strings.
        /// </summary>
        private void Rdo_custom_Checked(object sender, RoutedEventArgs e)
        {
            btn_apply.IsEnabled = true;
            cbo_category.IsEnabled = cbo_physical.IsEnabled = false;
            cbo_application.IsEnabled = false;
            cbo_function.IsEnabled = true;
            txt_intent.IsEnabled = false;
        }
        #endregion ComboBox Selection

        /// <summary>
        /// Opens the detail panel for the row that was double-clicked, if a row is selected.
        /// </summary>
        private void ButtonList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ListView listview = sender as ListView;
            // SelectedIndex is -1 when no row is selected, and then nothing opens.
            if (listview.SelectedIndex >= 0 && listview.Items.Count > 0)
            {
                KeyInfo info = (KeyInfo)listview.SelectedItem;
                AssignNormalItem(info);
                // Cleared after AssignNormalItem so that the control changes made while loading do
                // not leave Apply enabled; the first user edit turns it back on.
                btn_apply.IsEnabled = false;
                // The list is hidden while editing, so ButtonList.SelectedItem stays on this row
                // until Apply or Cancel; Btn_apply_Click relies on it to find the row.
                ShowDetail();
            }
        }

        /// <summary>
        /// Points cbo_physical at the choice list for the selected category: 0 none, 1 editing, 2
        /// function, 3 action, 4 navigation, 5 numbers, 6 punctuation, 7 miscellaneous.
        /// </summary>
        private void Cbo_category_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox combo = sender as ComboBox;

            if (combo.SelectedIndex != -1)
            {
                switch (combo.SelectedIndex)
                {
                    // Category 0 also disables txt_keycode directly, because the 'none' list has
                    // no 'define' entry to do it.
                    case 0:
                        txt_keycode.IsEnabled = false;
                        cbo_physical.IsEnabled = false;
                        cbo_physical.ItemsSource = NoChoice;
                        break;

                    case 1:
                        cbo_physical.ItemsSource = EditingKeysChoice;
                        cbo_physical.IsEnabled = true;
                        break;

                    case 2:
                        // The function list is built for the current model each time this category
                        // is chosen; see CreateFunctionList.
                        cbo_physical.ItemsSource = CreateFunctionList();
                        cbo_physical.IsEnabled = true;
                        break;

                    case 3:
                        cbo_physical.ItemsSource = ActionKeysChoice;
                        cbo_physical.IsEnabled = true;
                        break;

                    case 4:
                        cbo_physical.ItemsSource = NavigationKeysChoice;
                        cbo_physical.IsEnabled = true;
                        break;

                    case 5:
                        cbo_physical.ItemsSource = NumbersChoice;
                        cbo_physical.IsEnabled = true;
                        break;

                    case 6:
                        cbo_physical.ItemsSource = PunctuationsChoice;
                        cbo_physical.IsEnabled = true;
                        break;

                    // Choosing this category first selects 'default', because index 0 is selected
                    // right after the switch.
                    case 7:
                        cbo_physical.ItemsSource = MiscellaneousChoice;
                        cbo_physical.IsEnabled = true;
                        break;
                }
            }
            // Runs even when the category index is -1, so the physical-key combo starts on its
            // first entry; for category 0 that entry is 'none', which makes Apply keep the current
            // code.
            cbo_physical.SelectedIndex = 0;
        }

        /// <summary>
        /// Writes the detail panel's choice back onto the row being edited. The checked radio
        /// button decides how CurrentValue is encoded: a key code, a device application path,
        /// 'INTENT ' followed by the text, or a fixed Customize string; Display is updated to
        /// match. If validation fails, the method returns early with the offending box restyled and
        /// focused, before wakeup or Save are touched.
        /// </summary>
        private void Btn_apply_Click(object sender, RoutedEventArgs e)
        {
            KeyInfo editItem = (KeyInfo)this.ButtonList.SelectedItem;
            // With no selected row there is nothing to edit, and the panel stays open.
            if (editItem == null)
                return;
            if (rdo_key.IsChecked == true) //Fix original and internal key code
            {
                ComboBoxStringItem cbochoice = (ComboBoxStringItem)cbo_physical.SelectedItem;
                // A null choice leaves both the row and the panel unchanged.
                if (cbochoice == null)
                    return;
                // 'none' skips the code change entirely, but execution still reaches the wakeup
                // update and closes the panel.
                if (String.Compare(cbochoice.Value, "none") != 0)
                {
                    if (String.Compare(cbochoice.Value, KEY_DEAULT) == 0) //Default
                    {
                        // DefaultKeyCode comes from the key table, so this undoes the remap of
                        // this one key only.
                        editItem.CurrentValue = editItem.DefaultKeyCode;
                        editItem.Display = KeyNameDisplay.GetString(editItem.Original, editItem.CurrentValue);
                    }
                    else if (String.Compare(cbochoice.Value, KEY_USER_DEFINE) == 0)
                    { //Define your mapping
                        // An empty code is refused: the box switches to the ADCTextStyle2 style
                        // and takes focus, and the method returns with the panel still open.
                        if (String.IsNullOrEmpty(txt_keycode.Text))
                        {
                            txt_keycode.Style = this.FindResource("ADCTextStyle2") as Style;
                            txt_keycode.Focus();
                            return;
                        }
                        // The typed text is stored as it is. A value containing a space is later
                        // read back as an intent, custom function or application by the word-count
                        // rule.
                        editItem.CurrentValue = Convert.ToString(txt_keycode.Text);
                        editItem.Display = KeyNameDisplay.GetString(editItem.Original, editItem.CurrentValue);
                    }
                    else
                    {
                        // Any other choice stores its Value; for example, picking F13 stores
                        // KEYCODE_F13.
                        editItem.CurrentValue = Convert.ToString(cbochoice.Value);
                        editItem.Display = KeyNameDisplay.GetString(editItem.Original, editItem.CurrentValue);
                    }
                }
            }
            else if (rdo_application.IsChecked == true) //Fix application program
            {
                // The cast assumes a record is selected, and LoadDeviceProgramList selects index
                // 0.
                AdcFileRecord choice = (AdcFileRecord)cbo_application.SelectedItem;
                // If no device apps exist, the only item is the None placeholder; it has no path,
                // so the current code is kept.
                if (!String.IsNullOrEmpty(choice.LocalPath))
                {
                    editItem.CurrentValue = choice.LocalPath;
                    editItem.Display = String.Format("{0} {1}", (String)Application.Current.FindResource("STR_Launch"), choice.Filename);
                }
            }
            else if (rdo_intent.IsChecked == true) //Fix intent value
            {
                // An empty intent is refused the same way as an empty user-defined code:
                // ADCTextStyle2, focus, return. Txt_intent_TextChanged restores ADCTextStyle1 once
                // text is typed.
                if (txt_intent.Text.Length == 0)
                {
                    txt_intent.Style = this.FindResource("ADCTextStyle2") as Style;
                    txt_intent.Focus();
                    return;
                }
                // The 'INTENT ' prefix is what the CurrentProfile setter and AssignNormalItem look
                // for; for the text 'a.b' the stored code is 'INTENT a.b'.
                editItem.CurrentValue = String.Format("INTENT {0}", txt_intent.Text);
                editItem.Display = String.Format("{0} {1}", (String)Application.Current.FindResource("STR_Intent"), txt_intent.Text);
            }
            else if (rdo_custom.IsChecked == true) //Fix function value
            {
                // Only indexes 0 and 1 change the code; any other selection leaves it as it is.
                if (cbo_function.SelectedIndex == 0)
                {
                    editItem.CurrentValue = "Customize Tortaren TouchMode 111";
                    editItem.Display = (String)Application.Current.FindResource("STR_TouchMode");
                }
                else if (cbo_function.SelectedIndex == 1)
                {
                    editItem.CurrentValue = "Customize ZALTALIO RainMode";
                    editItem.Display = (String)Application.Current.FindResource("STR_RainMode");
                }
            }

            // Wakeup is written on every apply that gets this far, taken from the box's state even
            // when AssignNormalItem hid it. The strings '1' and '0' are the form AssignNormalItem
            // parses back.
            if (chk_wakeup.IsChecked == true)
            {
                editItem.Wakeup = "1";
            }
            else
            {
                editItem.Wakeup = "0";
            }

            // Save becomes available once any row has been applied; the row itself has already
            // been changed in place.
            btn_save.IsEnabled = true;
            // Returns to the list. The edited row is the same object, so the change is already
            // part of what the CurrentProfile getter returns.
            HideDetail();
        }

        /// <summary>
        /// Cancel only closes the panel; edits made in the form are dropped because nothing has
        /// been written to the row yet.
        /// </summary>
        private void Btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            HideDetail();
        }

        /// <summary>
        /// Keeps the intent box's style in step with its content, using ADCTextStyle2 while it is
        /// empty and ADCTextStyle1 otherwise; this also clears the style Btn_apply_Click sets on an
        /// empty intent.
        /// </summary>
        private void Txt_intent_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox txt = sender as TextBox;
            if (txt != null)
            {
                if (txt.Text.Length == 0)
                {
                    txt.Style = this.FindResource("ADCTextStyle2") as Style;
                }
                else
                {
                    txt.Style = this.FindResource("ADCTextStyle1") as Style;
                }
                // Any edit, including clearing the text, enables Apply; the emptiness check
                // happens in Btn_apply_Click.
                btn_apply.IsEnabled = true;
            }
        }

        /// <summary>
        /// Selection changes in this combo enable Apply, as in ComboKeyAssignment_SelectionChanged.
        /// </summary>
        private void Cbo_key_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ComboBox)
            {
                btn_apply.IsEnabled = true;
            }
        }

        /// <summary>
        /// Switches to the edit view: the detail panel is shown, the list is collapsed, and
        /// EditPanel1 is disabled while a row is being edited.
        /// </summary>
        private void ShowDetail()
        {
            this.EditPanel1.IsEnabled = false;
            this.ButtonList.Visibility = Visibility.Collapsed;
            this.btnSettingPanel1.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Reverses ShowDetail and gives keyboard focus back to the list, so both Apply and Cancel
        /// leave the window in list mode.
        /// </summary>
        private void HideDetail()
        {
            this.EditPanel1.IsEnabled = true;
            this.ButtonList.Visibility = Visibility.Visible;
            this.btnSettingPanel1.Visibility = Visibility.Collapsed;
            this.ButtonList.Focus();
        }

        /// <summary>
        /// Setting DialogResult to true closes a window shown with ShowDialog and makes that call
        /// return true. The edits are held in the list rows, which the CurrentProfile getter turns
        /// back into a profile.
        /// </summary>
        private void Btn_save_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// Resets every listed key to its table default after a Yes/No confirmation whose message
        /// is MSG_Button_Reset formatted with the project name. Any answer other than Yes returns
        /// with nothing changed.
        /// </summary>
        private void Btn_restore_Click(object sender, RoutedEventArgs e)
        {
            // Yes is passed as the default result, so it is the default button of the message box.
            MessageBoxResult rusult = MessageBox.Show(this, String.Format((String)Application.Current.FindResource("MSG_Button_Reset"), MDSHelper.GetProjectName()), (String)Application.Current.FindResource("STR_AppName"), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes);
            if (rusult != MessageBoxResult.Yes)
                return;
            foreach (KeyInfo item in ButtonList.Items)
            {
                // Every row gets Generator false, its DefaultKeyCode, a new label from
                // KeyNameDisplay and Enabled true, whatever it held before.
                item.Generator = false;
                item.CurrentValue = item.DefaultKeyCode;
                item.Display = KeyNameDisplay.GetString(item.Original, item.CurrentValue);
                item.Enabled = true;
                // The wakeup reset goes by name only: the four scan keys get '1' and every other
                // key gets '0'. CheckWakeup is not consulted, so on a 9700A the scan keys also get
                // '1'.
                switch (item.Original)
                {
                    case "Scan":
                    case "Left Scan":
                    case "Right Scan":
                    case "Pistol Scan":
                        item.Wakeup = "1";
                        break;

                    default:
                        item.Wakeup = "0";
                        break;
                }
            }
            // The reset changes only the rows; Save is enabled so the user can commit it, and
            // nothing is saved before that.
            btn_save.IsEnabled = true;
        }

        /// <summary>
        /// Enables Save directly rather than Apply, without opening or using the detail panel.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            btn_save.IsEnabled = true;
        }

        /// <summary>
        /// Toggling the wakeup box counts as a change to the detail form that has not been applied.
        /// </summary>
        private void CheckBox_Wakeup_Checked(object sender, RoutedEventArgs e)
        {
            btn_apply.IsEnabled = true;
        }

        /// <summary>
        /// A new custom-function choice enables Apply; the selected index is read only in
        /// Btn_apply_Click.
        /// </summary>
        private void Cbo_function_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            btn_apply.IsEnabled = true;
        }
    }
}
