/*
 * Lets the user review and change what each button of a device does, for one key profile. The
 * caller first sets Type, which builds a fresh table of button names with their default key codes
 * and labels, then sets CurrentProfile, which keeps only the profile's buttons found in that table
 * and lists those table entries. Double-clicking a row opens a detail panel where a key code, a
 * device application or an intent can be chosen, and Apply writes the choice back into that same
 * KeyInfo object; Restore resets every row. Reading CurrentProfile rebuilds a Profile from the
 * rows, and Save closes the window with DialogResult true.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Data;
using MobileDeployment.Helper.Include;
using MobileDeployment.Helper.Inner;

namespace MobileDeployment
{
    /// <summary>
    /// ButtonDetailEditWindow.xaml 的互動邏輯
    /// </summary>
    public partial class ButtonDetailEditWindow : Window
    {
        /// <summary>
        /// Helper object from Global.getInstance(). This window uses it for the device model, the
        /// full list of file records, the Android version string and the project name shown in the
        /// restore prompt.
        /// </summary>
        private Global MDSHelper = Global.getInstance();
        /// <summary>
        /// Device model, read once in the constructor. CheckWakeup and the function-key category
        /// both branch on it, so a model change made after the window is built is not seen here.
        /// </summary>
        private DeviceModel Model;

        /// <summary>
        /// Builds the controls from the XAML and caches the device model. Neither Type nor
        /// CurrentProfile is set here, so CurrentKeyBase stays null until Type is assigned.
        /// </summary>
        public ButtonDetailEditWindow()
        {
            this.InitializeComponent();
            this.Model = MDSHelper.GetModelID();
        }
       
        #region Choice of ComboBox

        /// <summary>
        /// The choice lists in this region are static. The type initializer builds them once,
        /// before the first window is constructed, and every instance shares them. Each Text taken
        /// from Application.Current.FindResource is fixed at that moment. A missing resource key
        /// makes the type initializer throw, and the class is then unusable for the rest of the
        /// process. NoChoice holds one entry whose Value "none" tells Btn_apply_Click to leave the
        /// key code unchanged.
        /// </summary>
        private static ComboBoxStringItem[] NoChoice = new ComboBoxStringItem[]
        {
            new ComboBoxStringItem(){ Text = (String)Application.Current.FindResource("STR_None"), Value="none"},
        };

        /// <summary>
        /// Function-key list used when the device model is 9700A: F1 to F12 plus the green and red
        /// program keys. Text is what the combo box shows. Value is the key code string that Apply
        /// stores as CurrentValue.
        /// </summary>
        private static ComboBoxStringItem[] FunctionKeysChoice = new ComboBoxStringItem[]
        {
            // 功能鍵
            new ComboBoxStringItem(){ Text = "F1", Value="KEYCODE_F1"},
            new ComboBoxStringItem(){ Text = "F2", Value="KEYCODE_F2"},
            new ComboBoxStringItem(){ Text = "F3", Value="KEYCODE_F3"},
            new ComboBoxStringItem(){ Text = "F4", Value="KEYCODE_F4"},
            new ComboBoxStringItem(){ Text = "F5", Value="KEYCODE_F5"},
            new ComboBoxStringItem(){ Text = "F6", Value="KEYCODE_F6"},
            new ComboBoxStringItem(){ Text = "F7", Value="KEYCODE_F7"},
            new ComboBoxStringItem(){ Text = "F8", Value="KEYCODE_F8"},
            new ComboBoxStringItem(){ Text = "F9", Value="KEYCODE_F9"},
            new ComboBoxStringItem(){ Text = "F10", Value="KEYCODE_F10"},
            new ComboBoxStringItem(){ Text = "F11", Value="KEYCODE_F11"},
            new ComboBoxStringItem(){ Text = "F12", Value="KEYCODE_F12"},
            new ComboBoxStringItem(){ Text = (String)Application.Current.FindResource("STR_Key_prog_green"), Value="KEYCODE_PROG_GREEN"},
            new ComboBoxStringItem(){ Text = (String)Application.Current.FindResource("STR_Key_prog_red"), Value = "KEYCODE_PROG_RED"},
        };

        /// <summary>
        /// Function-key list used for any model that is neither 9700A nor RK95. It stops at F12 and
        /// has no program keys.
        /// </summary>
        private static ComboBoxStringItem[] RK25FunctionKeysChoice = new ComboBoxStringItem[]
        {
            // 功能鍵
            new ComboBoxStringItem(){ Text = "F1", Value="KEYCODE_F1"},
            new ComboBoxStringItem(){ Text = "F2", Value="KEYCODE_F2"},
            new ComboBoxStringItem(){ Text = "F3", Value="KEYCODE_F3"},
            new ComboBoxStringItem(){ Text = "F4", Value="KEYCODE_F4"},
            new ComboBoxStringItem(){ Text = "F5", Value="KEYCODE_F5"},
            new ComboBoxStringItem(){ Text = "F6", Value="KEYCODE_F6"},
            new ComboBoxStringItem(){ Text = "F7", Value="KEYCODE_F7"},
            new ComboBoxStringItem(){ Text = "F8", Value="KEYCODE_F8"},
            new ComboBoxStringItem(){ Text = "F9", Value="KEYCODE_F9"},
            new ComboBoxStringItem(){ Text = "F10", Value="KEYCODE_F10"},
            new ComboBoxStringItem(){ Text = "F11", Value="KEYCODE_F11"},
            new ComboBoxStringItem(){ Text = "F12", Value="KEYCODE_F12"},
        };

        /// <summary>
        /// Function-key list for the RK95 model. It has F1 to F12 followed by the two numbered
        /// program keys instead of the green and red ones.
        /// </summary>
        private static ComboBoxStringItem[] RK95FunctionKeysChoice = new ComboBoxStringItem[]
        {
            // 功能鍵
            new ComboBoxStringItem(){ Text = "F1", Value="KEYCODE_F1"},
            new ComboBoxStringItem(){ Text = "F2", Value="KEYCODE_F2"},
            new ComboBoxStringItem(){ Text = "F3", Value="KEYCODE_F3"},
            new ComboBoxStringItem(){ Text = "F4", Value="KEYCODE_F4"},
            new ComboBoxStringItem(){ Text = "F5", Value="KEYCODE_F5"},
            new ComboBoxStringItem(){ Text = "F6", Value="KEYCODE_F6"},
            new ComboBoxStringItem(){ Text = "F7", Value="KEYCODE_F7"},
            new ComboBoxStringItem(){ Text = "F8", Value="KEYCODE_F8"},
            new ComboBoxStringItem(){ Text = "F9", Value="KEYCODE_F9"},
            new ComboBoxStringItem(){ Text = "F10", Value="KEYCODE_F10"},
            new ComboBoxStringItem(){ Text = "F11", Value="KEYCODE_F11"},
            new ComboBoxStringItem(){ Text = "F12", Value="KEYCODE_F12"},
            new ComboBoxStringItem(){ Text = (String)Application.Current.FindResource("STR_Key_prog1"), Value="KEYCODE_PROG_1"},
            new ComboBoxStringItem(){ Text = (String)Application.Current.FindResource("STR_Key_prog2"), Value="KEYCODE_PROG_2"},
        };

        /// <summary>
        /// Action category, the fourth entry of the category combo box: left and right shift.
        /// </summary>
        private static ComboBoxStringItem[] ActionKeysChoice = new ComboBoxStringItem[]
        {
            // 動作鍵
            new ComboBoxStringItem(){ Text = (String)Application.Current.FindResource("STR_Key_left_shift"), Value="KEYCODE_SHIFT_LEFT"},
            new ComboBoxStringItem(){ Text = (String)Application.Current.FindResource("STR_Key_right_shift"), Value = "KEYCODE_SHIFT_RIGHT"},
        };

        /// <summary>
        /// Punctuation category, the seventh category entry. Apply copies Value, not Text, so the
        /// character shown beside each entry is only a label for the stored key code.
        /// </summary>
        private static ComboBoxStringItem[] PunctuationsChoice = new ComboBoxStringItem[]
        {
            // 標點符號
            new ComboBoxStringItem { Text = ".", Value="KEYCODE_PERIOD"},
            new ComboBoxStringItem { Text = ",", Value="KEYCODE_COMMA"},
            new ComboBoxStringItem { Text = ":", Value="KEYCODE_COLON"},
            new ComboBoxStringItem { Text = ";", Value="KEYCODE_SEMICOLON"},
            new ComboBoxStringItem { Text = "!", Value="KEYCODE_EXCLAMATION_MARK"},
            new ComboBoxStringItem { Text = "?", Value="KEYCODE_QUESTION_MARK"},
            new ComboBoxStringItem { Text = "'", Value="KEYCODE_APOSTROPHE"},
            new ComboBoxStringItem { Text = "\"", Value="KEYCODE_QUOTATION_MARKS"},
            new ComboBoxStringItem { Text = "\\", Value="KEYCODE_BACKSLASH"},
            new ComboBoxStringItem { Text = "+", Value="KEYCODE_PLUS"},
            new ComboBoxStringItem { Text = "-", Value="KEYCODE_MINUS"},
            new ComboBoxStringItem { Text = "*", Value="KEYCODE_STAR"},
            new ComboBoxStringItem { Text = "/", Value="KEYCODE_SLASH"},
            new ComboBoxStringItem { Text = "=", Value="KEYCODE_EQUALS"},
            new ComboBoxStringItem { Text = ">", Value="KEYCODE_LESS_THAN"},
            new ComboBoxStringItem { Text = "<", Value="KEYCODE_GREATER_THAN"},
            new ComboBoxStringItem { Text = "_", Value="KEYCODE_UNDERLINE"},
            new ComboBoxStringItem { Text = "#", Value="KEYCODE_POUND"},
            new ComboBoxStringItem { Text = "@", Value="KEYCODE_AT"},
            new ComboBoxStringItem { Text = "$", Value="KEYCODE_DOLLAR"},
            new ComboBoxStringItem { Text = "%", Value="KEYCODE_PERCENT"},
            new ComboBoxStringItem { Text = "^", Value="KEYCODE_CIRCUMFLEX"},
            new ComboBoxStringItem { Text = "&", Value="KEYCODE_AMPERSAND"},
            new ComboBoxStringItem { Text = "|", Value="KEYCODE_VERTICAL_BAR"},
            new ComboBoxStringItem { Text = "`", Value="KEYCODE_GRAVE"},
            new ComboBoxStringItem { Text = "~", Value="KEYCODE_TILDE"},
            new ComboBoxStringItem { Text = "(", Value="KEYCODE_NUMPAD_LEFT_PAREN"},
            new ComboBoxStringItem { Text = ")", Value="KEYCODE_NUMPAD_RIGHT_PAREN"},
            new ComboBoxStringItem { Text = "[", Value="KEYCODE_LEFT_BRACKET"},
            new ComboBoxStringItem { Text = "]", Value="KEYCODE_RIGHT_BRACKET"},
            new ComboBoxStringItem { Text = "{", Value="KEYCODE_LEFT_BRACES"},
            new ComboBoxStringItem { Text = "}", Value="KEYCODE_RIGHT_BRACES"},
        };

        /// <summary>
        /// Miscellaneous category, the eighth category entry. Neither Value here is a key code.
        /// KEY_DEAULT makes Apply restore the row's DefaultKeyCode, and KEY_USER_DEFINE unlocks
        /// txt_keycode so that a code can be typed. Both are constants, so this initializer may use
        /// them even though they are declared further down.
        /// </summary>
        private static ComboBoxStringItem[] MiscellaneousChoice = new ComboBoxStringItem[]
        {
            // 其它
            new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_Default"), Value = KEY_DEAULT},
            new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_Key_user_defined_mapping"), Value=KEY_USER_DEFINE},
        };

        /// <summary>
        /// Editing category, the second category entry: backspace (stored as KEYCODE_DEL), Enter
        /// and Tab.
        /// </summary>
        private static ComboBoxStringItem[] EditingKeysChoice = new ComboBoxStringItem[]
        {
            // 編輯
            new ComboBoxStringItem{ Text = (String)Application.Current.FindResource("STR_Key_backspace"), Value = "KEYCODE_DEL"},
            new ComboBoxStringItem{ Text = (String)Application.Current.FindResource("STR_Enter"), Value=  "KEYCODE_ENTER"},
            new ComboBoxStringItem{ Text = (String)Application.Current.FindResource("STR_Tab"), Value = "KEYCODE_TAB"},
        };
        /// <summary>
        /// Navigation category, the fifth category entry: home, end, the four direction-pad moves,
        /// page up, page down and escape.
        /// </summary>
        private static ComboBoxStringItem[] NavigationKeysChoice = new ComboBoxStringItem[]
        {
            // 導航
            new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_Key_move_home"), Value=  "KEYCODE_MOVE_HOME"},
            new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_Key_move_end"), Value = "KEYCODE_MOVE_END"},
            new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_Key_move_up"), Value = "KEYCODE_DPAD_UP"},
            new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_Key_move_down"), Value = "KEYCODE_DPAD_DOWN"},
            new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_Key_move_left"), Value = "KEYCODE_DPAD_LEFT"},
            new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_Key_move_right"), Value = "KEYCODE_DPAD_RIGHT"},
            new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_Key_page_up"), Value = "KEYCODE_PAGE_UP"},
            new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_Key_page_down"), Value = "KEYCODE_PAGE_DOWN"},
            new ComboBoxStringItem { Text = (String)Application.Current.FindResource("STR_Key_escape"), Value = "KEYCODE_ESCAPE"},
        };

        /// <summary>
        /// Number category, the sixth category entry: digits 0 to 9 as key codes.
        /// </summary>
        private static ComboBoxStringItem[] NumbersChoice = new ComboBoxStringItem[]
        {
            // 數字
            new ComboBoxStringItem { Text = "0", Value="KEYCODE_0"},
            new ComboBoxStringItem { Text = "1", Value="KEYCODE_1"},
            new ComboBoxStringItem { Text = "2", Value="KEYCODE_2"},
            new ComboBoxStringItem { Text = "3", Value="KEYCODE_3"},
            new ComboBoxStringItem { Text = "4", Value="KEYCODE_4"},
            new ComboBoxStringItem { Text = "5", Value="KEYCODE_5"},
            new ComboBoxStringItem { Text = "6", Value="KEYCODE_6"},
            new ComboBoxStringItem { Text = "7", Value="KEYCODE_7"},
            new ComboBoxStringItem { Text = "8", Value="KEYCODE_8"},
            new ComboBoxStringItem { Text = "9", Value="KEYCODE_9"},
        };
        #endregion

        /// <summary>
        /// Marker for "put the row back to its DefaultKeyCode". Btn_apply_Click compares the
        /// selected Value with it and stores the row's default code instead, so this string itself
        /// is not written as a key code by Apply.
        /// </summary>
        private const string KEY_DEAULT = "default";
        /// <summary>
        /// Marker for a typed key code. Cbo_physical_SelectionChanged unlocks txt_keycode only
        /// while this entry is selected. Btn_apply_Click stores the typed text in place of this
        /// value.
        /// </summary>
        private const string KEY_USER_DEFINE = "define";

        #region Cell mapping

        /// <summary>
        /// Button table for the 53-key 9700 keypad, chosen by KeypadType.FIFTY_THREE_KEYS. Each key
        /// is a button name as it appears in AndroidKey.name of a profile. Each KeyInfo carries the
        /// label shown in the list and the code the button sends by default. Labels for named keys
        /// are read from the application resources each time the method runs.
        /// </summary>
        private Dictionary<string, KeyInfo> Get9700_53keyTable()
        {
            // The collection initializer calls Add for each pair, so a repeated button name would
            // throw ArgumentException as soon as Type is set. Only names listed here survive
            // loading a profile. A profile key whose name is missing is left out of the list and
            // out of the Profile built later.
            Dictionary<string, KeyInfo> _keyMap = new Dictionary<string, KeyInfo>
            {
                { "Key1", new KeyInfo() { Display = "1", DefaultKeyCode = "KEYCODE_1" } },
                { "Key2", new KeyInfo() { Display = "2", DefaultKeyCode = "KEYCODE_2" } },
                { "Key3", new KeyInfo() { Display = "3", DefaultKeyCode = "KEYCODE_3" } },
                { "Key4", new KeyInfo() { Display = "4", DefaultKeyCode = "KEYCODE_4" } },
                { "Key5", new KeyInfo() { Display = "5", DefaultKeyCode = "KEYCODE_5" } },
                { "Key6", new KeyInfo() { Display = "6", DefaultKeyCode = "KEYCODE_6" } },
                { "Key7", new KeyInfo() { Display = "7", DefaultKeyCode = "KEYCODE_7" } },
                { "Key8", new KeyInfo() { Display = "8", DefaultKeyCode = "KEYCODE_8" } },
                { "Key9", new KeyInfo() { Display = "9", DefaultKeyCode = "KEYCODE_9" } },
                { "Key0", new KeyInfo() { Display = "0", DefaultKeyCode = "KEYCODE_0" } },
                { "Star", new KeyInfo() { Display = "*", DefaultKeyCode = "KEYCODE_STAR" } },
                { "Dpad Up", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_up"), DefaultKeyCode = "KEYCODE_DPAD_UP" } },
                { "Dpad Down", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_down"), DefaultKeyCode = "KEYCODE_DPAD_DOWN" } },
                { "Dpad Left", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_left"), DefaultKeyCode = "KEYCODE_DPAD_LEFT" } },
                { "Dpad Right", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_right"), DefaultKeyCode = "KEYCODE_DPAD_RIGHT" } },
                { "Enter", new KeyInfo() { Display =(String)Application.Current.FindResource("STR_Enter"), DefaultKeyCode = "KEYCODE_ENTER" } },
                { "Backspace", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_backspace"), DefaultKeyCode = "KEYCODE_DEL" } },
                { "ESC", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_escape"), DefaultKeyCode = "KEYCODE_ESCAPE" } },
                { "Period", new KeyInfo() { Display = ".", DefaultKeyCode = "KEYCODE_PERIOD" } },
                { "Comma", new KeyInfo() { Display = ",", DefaultKeyCode = "KEYCODE_COMMA" } },
                { "Space", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Space"), DefaultKeyCode = "KEYCODE_SPACE" } },
                { "Prog Green", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_prog_green"), DefaultKeyCode = "KEYCODE_PROG_GREEN" } },
                { "Prog Red", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_prog_red"), DefaultKeyCode = "KEYCODE_PROG_RED" } },

                { "KeyA", new KeyInfo() { Display = "A", DefaultKeyCode = "KEYCODE_A" } },
                { "KeyB", new KeyInfo() { Display = "B", DefaultKeyCode = "KEYCODE_B" } },
                { "KeyC", new KeyInfo() { Display = "C", DefaultKeyCode = "KEYCODE_C" } },
                { "KeyD", new KeyInfo() { Display = "D", DefaultKeyCode = "KEYCODE_D" } },
                { "KeyE", new KeyInfo() { Display = "E", DefaultKeyCode = "KEYCODE_E" } },
                { "KeyF", new KeyInfo() { Display = "F", DefaultKeyCode = "KEYCODE_F" } },
                { "KeyG", new KeyInfo() { Display = "G", DefaultKeyCode = "KEYCODE_G" } },
                { "KeyH", new KeyInfo() { Display = "H", DefaultKeyCode = "KEYCODE_H" } },
                { "KeyI", new KeyInfo() { Display = "I", DefaultKeyCode = "KEYCODE_I" } },
                { "KeyJ", new KeyInfo() { Display = "J", DefaultKeyCode = "KEYCODE_J" } },
                { "KeyK", new KeyInfo() { Display = "K", DefaultKeyCode = "KEYCODE_K" } },
                { "KeyL", new KeyInfo() { Display = "L", DefaultKeyCode = "KEYCODE_L" } },
                { "KeyM", new KeyInfo() { Display = "M", DefaultKeyCode = "KEYCODE_M" } },
                { "KeyN", new KeyInfo() { Display = "N", DefaultKeyCode = "KEYCODE_N" } },
                { "KeyO", new KeyInfo() { Display = "O", DefaultKeyCode = "KEYCODE_O" } },
                { "KeyP", new KeyInfo() { Display = "P", DefaultKeyCode = "KEYCODE_P" } },
                { "KeyQ", new KeyInfo() { Display = "Q", DefaultKeyCode = "KEYCODE_Q" } },
                { "KeyR", new KeyInfo() { Display = "R", DefaultKeyCode = "KEYCODE_R" } },
                { "KeyS", new KeyInfo() { Display = "S", DefaultKeyCode = "KEYCODE_S" } },
                { "KeyT", new KeyInfo() { Display = "T", DefaultKeyCode = "KEYCODE_T" } },
                { "KeyU", new KeyInfo() { Display = "U", DefaultKeyCode = "KEYCODE_U" } },
                { "KeyV", new KeyInfo() { Display = "V", DefaultKeyCode = "KEYCODE_V" } },
                { "KeyW", new KeyInfo() { Display = "W", DefaultKeyCode = "KEYCODE_W" } },
                { "KeyX", new KeyInfo() { Display = "X", DefaultKeyCode = "KEYCODE_X" } },
                { "KeyY", new KeyInfo() { Display = "Y", DefaultKeyCode = "KEYCODE_Y" } },
                { "KeyZ", new KeyInfo() { Display = "Z", DefaultKeyCode = "KEYCODE_Z" } },

                { "F1", new KeyInfo() { Display = "F1", DefaultKeyCode = "KEYCODE_F1" } },
                { "F2", new KeyInfo() { Display = "F2", DefaultKeyCode = "KEYCODE_F2" } },
                { "F3", new KeyInfo() { Display = "F3", DefaultKeyCode = "KEYCODE_F3" } },
                { "F4", new KeyInfo() { Display = "F4", DefaultKeyCode = "KEYCODE_F4" } },
                { "F5", new KeyInfo() { Display = "F5", DefaultKeyCode = "KEYCODE_F5" } },
                { "F6", new KeyInfo() { Display = "F6", DefaultKeyCode = "KEYCODE_F6" } },
                { "F7", new KeyInfo() { Display = "F7", DefaultKeyCode = "KEYCODE_F7" } },
                { "F8", new KeyInfo() { Display = "F8", DefaultKeyCode = "KEYCODE_F8" } },
                { "F9", new KeyInfo() { Display = "F9", DefaultKeyCode = "KEYCODE_F9" } },
                { "F10", new KeyInfo() { Display = "F10", DefaultKeyCode = "KEYCODE_F10" } },

                { "Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_scan"), DefaultKeyCode = "KEYCODE_SCAN" } },
                { "Left Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_left_scan"), DefaultKeyCode = "KEYCODE_SCAN_LEFT" } },
                { "Right Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_right_scan"), DefaultKeyCode = "KEYCODE_SCAN_RIGHT" } }, { "Shift_Backspace", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_key_shift_backspace"), DefaultKeyCode = "KEYCODE_KEYPAD_LOCK" } }
            };
            // Every call returns a new dictionary with new KeyInfo objects, so edits made through
            // one table do not appear in a table built by a later call.
            return _keyMap;
        }

        /// <summary>
        /// Table for the 38-key 9700 keypad. Next to the plain keys it lists Fn_ combinations whose
        /// defaults differ from the base key. Fn_F1 to Fn_F4 send F11 to F14, the Fn direction keys
        /// send page and home/end codes, and Fn_F6, Fn_F7, Fn_F9 and Fn_F10 send brightness and
        /// volume codes. There are no letter keys, and there are no Fn_F5 or Fn_F8 entries.
        /// </summary>
        private Dictionary<string, KeyInfo> Get9700_38keyTable()
        {
            Dictionary<string, KeyInfo> _keyMap = new Dictionary<string, KeyInfo>
            {
                { "Key1", new KeyInfo() { Display = "1", DefaultKeyCode = "KEYCODE_1" } },
                { "Key2", new KeyInfo() { Display = "2", DefaultKeyCode = "KEYCODE_2" } },
                { "Key3", new KeyInfo() { Display = "3", DefaultKeyCode = "KEYCODE_3" } },
                { "Key4", new KeyInfo() { Display = "4", DefaultKeyCode = "KEYCODE_4" } },
                { "Key5", new KeyInfo() { Display = "5", DefaultKeyCode = "KEYCODE_5" } },
                { "Key6", new KeyInfo() { Display = "6", DefaultKeyCode = "KEYCODE_6" } },
                { "Key7", new KeyInfo() { Display = "7", DefaultKeyCode = "KEYCODE_7" } },
                { "Key8", new KeyInfo() { Display = "8", DefaultKeyCode = "KEYCODE_8" } },
                { "Key9", new KeyInfo() { Display = "9", DefaultKeyCode = "KEYCODE_9" } },
                { "Key0", new KeyInfo() { Display = "0", DefaultKeyCode = "KEYCODE_0" } },

                { "Dpad Up", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_up"), DefaultKeyCode = "KEYCODE_DPAD_UP" } },
                { "Dpad Down", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_down"), DefaultKeyCode = "KEYCODE_DPAD_DOWN" } },
                { "Dpad Left", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_left"), DefaultKeyCode = "KEYCODE_DPAD_LEFT" } },
                { "Dpad Right", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_right"), DefaultKeyCode = "KEYCODE_DPAD_RIGHT" } },
                { "Enter", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Enter"), DefaultKeyCode = "KEYCODE_ENTER" } },
                { "Backspace", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_backspace"), DefaultKeyCode = "KEYCODE_DEL" } },
                { "ESC", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_escape"), DefaultKeyCode = "KEYCODE_ESCAPE" } },
                { "Period", new KeyInfo() { Display = ".", DefaultKeyCode = "KEYCODE_PERIOD" } },
                { "Comma", new KeyInfo() { Display = ",", DefaultKeyCode = "KEYCODE_COMMA" } },
                { "Space", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Space"), DefaultKeyCode = "KEYCODE_SPACE" } },
                { "Prog Green", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_prog_green"), DefaultKeyCode = "KEYCODE_PROG_GREEN" } },
                { "Prog Red", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_prog_red"), DefaultKeyCode = "KEYCODE_PROG_RED" } },

                { "F1", new KeyInfo() { Display = "F1", DefaultKeyCode = "KEYCODE_F1" } },
                { "F2", new KeyInfo() { Display = "F2", DefaultKeyCode = "KEYCODE_F2" } },
                { "F3", new KeyInfo() { Display = "F3", DefaultKeyCode = "KEYCODE_F3" } },
                { "F4", new KeyInfo() { Display = "F4", DefaultKeyCode = "KEYCODE_F4" } },
                { "F5", new KeyInfo() { Display = "F5", DefaultKeyCode = "KEYCODE_F5" } },
                { "F6", new KeyInfo() { Display = "F6", DefaultKeyCode = "KEYCODE_F6" } },
                { "F7", new KeyInfo() { Display = "F7", DefaultKeyCode = "KEYCODE_F7" } },
                { "F8", new KeyInfo() { Display = "F8", DefaultKeyCode = "KEYCODE_F8" } },
                { "F9", new KeyInfo() { Display = "F9", DefaultKeyCode = "KEYCODE_F9" } },
                { "F10", new KeyInfo() { Display = "F10", DefaultKeyCode = "KEYCODE_F10" } },

                { "Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_scan"), DefaultKeyCode = "KEYCODE_SCAN" } },
                { "Left Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_left_scan"), DefaultKeyCode = "KEYCODE_SCAN_LEFT" } },
                { "Right Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_right_scan"), DefaultKeyCode = "KEYCODE_SCAN_RIGHT" } },

                { "Fn_Dpad Up", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_up"), DefaultKeyCode = "KEYCODE_PAGE_UP" } },
                { "Fn_Dpad Down", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_down"), DefaultKeyCode = "KEYCODE_PAGE_DOWN" } },
                { "Fn_Dpad Left", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_left"), DefaultKeyCode = "KEYCODE_HOME" } },
                { "Fn_Dpad Right", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_right"), DefaultKeyCode = "KEYCODE_MOVE_END" } },
                { "Fn_Enter", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_enter"), DefaultKeyCode = "KEYCODE_ENTER" } },
                { "Fn_ESC", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_escape"), DefaultKeyCode = "KEYCODE_ESCAPE" } },
                { "Fn_Space", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_space"), DefaultKeyCode = "KEYCODE_WINDOW" } },
                { "Fn_Prog Green", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_prog_green"), DefaultKeyCode = "KEYCODE_PROG_GREEN" } },
                { "Fn_Prog Red", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_prog_red"), DefaultKeyCode = "KEYCODE_PROG_RED" } },
                { "Fn_F1", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_1"), DefaultKeyCode = "KEYCODE_F11" } },
                { "Fn_F2", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_2"), DefaultKeyCode = "KEYCODE_F12" } },
                { "Fn_F3", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_3"), DefaultKeyCode = "KEYCODE_F13" } },
                { "Fn_F4", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_4"), DefaultKeyCode = "KEYCODE_F14" } },
                { "Fn_F6", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_6"), DefaultKeyCode = "KEYCODE_BRIGHTNESS_UP" } },
                { "Fn_F7", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_7"), DefaultKeyCode = "KEYCODE_VOLUME_UP" } },
                { "Fn_F9", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_9"), DefaultKeyCode = "KEYCODE_BRIGHTNESS_DOWN" } },
                { "Fn_F10", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_f10"), DefaultKeyCode = "KEYCODE_VOLUME_DOWN" } },
                { "Fn_Backspace", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_backspace"), DefaultKeyCode = "KEYCODE_KEYPAD_LOCK" } },
            };
            return _keyMap;
        }

        /// <summary>
        /// Table for the 30-key 9700 keypad, which has only F1 to F4. Fn with digits 1 to 9 gives
        /// F9 to F12, brightness, volume and minus. Fn with F1 to F4 gives F5 to F8. Comma is
        /// absent, so a profile entry named Comma is dropped for this keypad.
        /// </summary>
        private Dictionary<string, KeyInfo> Get9700_30keyTable()
        {
            Dictionary<string, KeyInfo> _keyMap = new Dictionary<string, KeyInfo>
            {
                { "Key1", new KeyInfo() { Display = "1", DefaultKeyCode = "KEYCODE_1" } },
                { "Key2", new KeyInfo() { Display = "2", DefaultKeyCode = "KEYCODE_2" } },
                { "Key3", new KeyInfo() { Display = "3", DefaultKeyCode = "KEYCODE_3" } },
                { "Key4", new KeyInfo() { Display = "4", DefaultKeyCode = "KEYCODE_4" } },
                { "Key5", new KeyInfo() { Display = "5", DefaultKeyCode = "KEYCODE_5" } },
                { "Key6", new KeyInfo() { Display = "6", DefaultKeyCode = "KEYCODE_6" } },
                { "Key7", new KeyInfo() { Display = "7", DefaultKeyCode = "KEYCODE_7" } },
                { "Key8", new KeyInfo() { Display = "8", DefaultKeyCode = "KEYCODE_8" } },
                { "Key9", new KeyInfo() { Display = "9", DefaultKeyCode = "KEYCODE_9" } },
                { "Key0", new KeyInfo() { Display = "0", DefaultKeyCode = "KEYCODE_0" } },

                { "Dpad Up", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_up"), DefaultKeyCode = "KEYCODE_DPAD_UP" } },
                { "Dpad Down", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_down"), DefaultKeyCode = "KEYCODE_DPAD_DOWN" } },
                { "Dpad Left", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_left"), DefaultKeyCode = "KEYCODE_DPAD_LEFT" } },
                { "Dpad Right", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_right"), DefaultKeyCode = "KEYCODE_DPAD_RIGHT" } },
                { "Enter", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Enter"), DefaultKeyCode = "KEYCODE_ENTER" } },
                { "Backspace", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_backspace"), DefaultKeyCode = "KEYCODE_DEL" } },
                { "ESC", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_escape"), DefaultKeyCode = "KEYCODE_ESCAPE" } },
                { "Period", new KeyInfo() { Display = ".", DefaultKeyCode = "KEYCODE_PERIOD" } },
                { "Space", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Space"), DefaultKeyCode = "KEYCODE_SPACE" } },
                { "Prog Green", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_prog_green"), DefaultKeyCode = "KEYCODE_PROG_GREEN" } },
                { "Prog Red", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_prog_red"), DefaultKeyCode = "KEYCODE_PROG_RED" } },

                { "F1", new KeyInfo() { Display = "F1", DefaultKeyCode = "KEYCODE_F1" } },
                { "F2", new KeyInfo() { Display = "F2", DefaultKeyCode = "KEYCODE_F2" } },
                { "F3", new KeyInfo() { Display = "F3", DefaultKeyCode = "KEYCODE_F3" } },
                { "F4", new KeyInfo() { Display = "F4", DefaultKeyCode = "KEYCODE_F4" } },

                { "Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_scan"), DefaultKeyCode = "KEYCODE_SCAN" } },
                { "Left Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_left_scan"), DefaultKeyCode = "KEYCODE_SCAN_LEFT" } },
                { "Right Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_right_scan"), DefaultKeyCode = "KEYCODE_SCAN_RIGHT" } },

                { "Fn_Key1", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_1"), DefaultKeyCode = "KEYCODE_F9" } },
                { "Fn_Key2", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_2"), DefaultKeyCode = "KEYCODE_F10" } },
                { "Fn_Key3", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_3"), DefaultKeyCode = "KEYCODE_F11" } },
                { "Fn_Key4", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_4"), DefaultKeyCode = "KEYCODE_F12" } },
                { "Fn_Key5", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_5"), DefaultKeyCode = "KEYCODE_BRIGHTNESS_UP" } },
                { "Fn_Key6", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_6"), DefaultKeyCode = "KEYCODE_VOLUME_UP" } },
                { "Fn_Key7", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_7"), DefaultKeyCode = "KEYCODE_MINUS" } },
                { "Fn_Key8", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_8"), DefaultKeyCode = "KEYCODE_BRIGHTNESS_DOWN" } },
                { "Fn_Key9", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_9"), DefaultKeyCode = "KEYCODE_VOLUME_DOWN" } },
                { "Fn_Dpad Up", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_up"), DefaultKeyCode = "KEYCODE_PAGE_UP" } },
                { "Fn_Dpad Down", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_down"), DefaultKeyCode = "KEYCODE_PAGE_DOWN" } },
                { "Fn_Dpad Left", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_left"), DefaultKeyCode = "KEYCODE_HOME" } },
                { "Fn_Dpad Right", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_right"), DefaultKeyCode = "KEYCODE_MOVE_END" } },
                { "Fn_Enter", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_enter"), DefaultKeyCode = "KEYCODE_ENTER" } },
                { "Fn_Backspace", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_backspace"), DefaultKeyCode = "KEYCODE_KEYPAD_LOCK" } },
                { "Fn_ESC", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_escape"), DefaultKeyCode = "KEYCODE_ESCAPE" } },
                { "Fn_Space", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_space"), DefaultKeyCode = "KEYCODE_WINDOW" } },
                { "Fn_Prog Green", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_prog_green"), DefaultKeyCode = "KEYCODE_PROG_GREEN" } },
                { "Fn_Prog Red", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_prog_red"), DefaultKeyCode = "KEYCODE_PROG_RED" } },
                { "Fn_F1", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_f1"), DefaultKeyCode = "KEYCODE_F5" } },
                { "Fn_F2", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_f2"), DefaultKeyCode = "KEYCODE_F6" } },
                { "Fn_F3", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_f3"), DefaultKeyCode = "KEYCODE_F7" } },
                { "Fn_F4", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_f4"), DefaultKeyCode = "KEYCODE_F8" } },
            };
            return _keyMap;
        }

        /// <summary>
        /// Table for the 25-key RK25 keypad, chosen by KeypadType.RK25_CHINA_KEYS. It has no F keys
        /// of its own. Fn with digits 1 to 9 defaults to F1 to F9. Fn_Key0, Fn_Minus, Fn_Period,
        /// Fn_Back, Fn_Enter, Fn_Prog1, Fn_Prog2 and Fn_Backspace default to the same code as the
        /// key without Fn. It also lists the pistol trigger, the volume keys and the three soft
        /// navigation keys.
        /// </summary>
        private Dictionary<string, KeyInfo> GetRK25_25keyTable()
        {
            Dictionary<string, KeyInfo> _keyMap = new Dictionary<string, KeyInfo>
            {
                { "Key1", new KeyInfo() { Display = "1", DefaultKeyCode = "KEYCODE_1" } },
                { "Key2", new KeyInfo() { Display = "2", DefaultKeyCode = "KEYCODE_2" } },
                { "Key3", new KeyInfo() { Display = "3", DefaultKeyCode = "KEYCODE_3" } },
                { "Key4", new KeyInfo() { Display = "4", DefaultKeyCode = "KEYCODE_4" } },
                { "Key5", new KeyInfo() { Display = "5", DefaultKeyCode = "KEYCODE_5" } },
                { "Key6", new KeyInfo() { Display = "6", DefaultKeyCode = "KEYCODE_6" } },
                { "Key7", new KeyInfo() { Display = "7", DefaultKeyCode = "KEYCODE_7" } },
                { "Key8", new KeyInfo() { Display = "8", DefaultKeyCode = "KEYCODE_8" } },
                { "Key9", new KeyInfo() { Display = "9", DefaultKeyCode = "KEYCODE_9" } },
                { "Key0", new KeyInfo() { Display = "0", DefaultKeyCode = "KEYCODE_0" } },

                { "Minus", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_hyphen"), DefaultKeyCode = "KEYCODE_MINUS" } },
                { "Period", new KeyInfo() { Display = ".", DefaultKeyCode = "KEYCODE_PERIOD" } },
                { "Back", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_back"), DefaultKeyCode = "KEYCODE_BACK" } },
                { "Enter", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Enter"), DefaultKeyCode = "KEYCODE_ENTER" } },
                { "Prog1", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_prog1"), DefaultKeyCode = "KEYCODE_PROG_1" } },
                { "Prog2", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_prog2"), DefaultKeyCode = "KEYCODE_PROG_2" } },
                { "Backspace", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_backspace"), DefaultKeyCode = "KEYCODE_DEL" } },

                { "Dpad Up", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_up"), DefaultKeyCode = "KEYCODE_DPAD_UP" } },
                { "Dpad Down", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_down"), DefaultKeyCode = "KEYCODE_DPAD_DOWN" } },
                { "Dpad Left", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_left"), DefaultKeyCode = "KEYCODE_DPAD_LEFT" } },
                { "Dpad Right", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_right"), DefaultKeyCode = "KEYCODE_DPAD_RIGHT" } },

                { "Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_scan"), DefaultKeyCode = "KEYCODE_SCAN" } },
                { "Left Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_left_scan"), DefaultKeyCode = "KEYCODE_SCAN_LEFT" } },
                { "Right Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_right_scan"), DefaultKeyCode = "KEYCODE_SCAN_RIGHT" } },
                { "Pistol Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_pistol_scan"), DefaultKeyCode = "KEYCODE_SCAN_PISTOL" } },
                { "Volume Up", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_volume_up"), DefaultKeyCode = "KEYCODE_VOLUME_UP" } },
                { "Volume Down", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_volume_down"), DefaultKeyCode = "KEYCODE_VOLUME_DOWN" } },

                { "Fn_Key1", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_1"), DefaultKeyCode = "KEYCODE_F1" } },
                { "Fn_Key2", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_2"), DefaultKeyCode = "KEYCODE_F2" } },
                { "Fn_Key3", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_3"), DefaultKeyCode = "KEYCODE_F3" } },
                { "Fn_Key4", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_4"), DefaultKeyCode = "KEYCODE_F4" } },
                { "Fn_Key5", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_5"), DefaultKeyCode = "KEYCODE_F5" } },
                { "Fn_Key6", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_6"), DefaultKeyCode = "KEYCODE_F6" } },
                { "Fn_Key7", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_7"), DefaultKeyCode = "KEYCODE_F7" } },
                { "Fn_Key8", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_8"), DefaultKeyCode = "KEYCODE_F8" } },
                { "Fn_Key9", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_9"), DefaultKeyCode = "KEYCODE_F9" } },
                { "Fn_Key0", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_0"), DefaultKeyCode = "KEYCODE_0" } },
                { "Fn_Minus", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_hyphen"), DefaultKeyCode = "KEYCODE_MINUS" } },
                { "Fn_Period", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_period"), DefaultKeyCode = "KEYCODE_PERIOD" } },
                { "Fn_Back", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_back"), DefaultKeyCode = "KEYCODE_BACK" } },
                { "Fn_Enter", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_enter"), DefaultKeyCode = "KEYCODE_ENTER" } },
                { "Fn_Prog1", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_prog1"), DefaultKeyCode = "KEYCODE_PROG_1" } },
                { "Fn_Prog2", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_prog2"), DefaultKeyCode = "KEYCODE_PROG_2" } },
                { "Fn_Backspace", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_backspace"), DefaultKeyCode = "KEYCODE_DEL" } },

                { "Fn_Dpad Up", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_up"), DefaultKeyCode = "KEYCODE_PAGE_UP" } },
                { "Fn_Dpad Down", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_down"), DefaultKeyCode = "KEYCODE_PAGE_DOWN" } },
                { "Fn_Dpad Left", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_left"), DefaultKeyCode = "KEYCODE_MOVE_HOME" } },
                { "Fn_Dpad Right", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_right"), DefaultKeyCode = "KEYCODE_MOVE_END" } },

                { "Shift_Backspace", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_key_shift_backspace"), DefaultKeyCode = "KEYCODE_KEYPAD_LOCK" } },
                { "Soft_Back", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_soft_back"), DefaultKeyCode = "KEYCODE_BACK" } },
                { "Soft_Home", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_soft_home"), DefaultKeyCode = "KEYCODE_HOME" } },
                { "Soft_App Switch", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_soft_switch"), DefaultKeyCode = "KEYCODE_APP_SWITCH" } }
            };
            return _keyMap;
        }

        /// <summary>
        /// Table for the 28-key RK25 keypad, chosen by KeypadType.RK25_EU_KEYS. It has F1 to F8 as
        /// separate keys, plus a Tab key and a Home key. It has no Fn_ entries, so any Fn_ name in
        /// a profile is dropped for this keypad.
        /// </summary>
        private Dictionary<string, KeyInfo> GetRK25_28keyTable()
        {
            Dictionary<string, KeyInfo> _keyMap = new Dictionary<string, KeyInfo>
            {
                { "Key1", new KeyInfo() { Display = "1", DefaultKeyCode = "KEYCODE_1" } },
                { "Key2", new KeyInfo() { Display = "2", DefaultKeyCode = "KEYCODE_2" } },
                { "Key3", new KeyInfo() { Display = "3", DefaultKeyCode = "KEYCODE_3" } },
                { "Key4", new KeyInfo() { Display = "4", DefaultKeyCode = "KEYCODE_4" } },
                { "Key5", new KeyInfo() { Display = "5", DefaultKeyCode = "KEYCODE_5" } },
                { "Key6", new KeyInfo() { Display = "6", DefaultKeyCode = "KEYCODE_6" } },
                { "Key7", new KeyInfo() { Display = "7", DefaultKeyCode = "KEYCODE_7" } },
                { "Key8", new KeyInfo() { Display = "8", DefaultKeyCode = "KEYCODE_8" } },
                { "Key9", new KeyInfo() { Display = "9", DefaultKeyCode = "KEYCODE_9" } },
                { "Key0", new KeyInfo() { Display = "0", DefaultKeyCode = "KEYCODE_0" } },

                { "Comma", new KeyInfo() { Display = ",", DefaultKeyCode = "KEYCODE_COMMA" } },
                { "Period", new KeyInfo() { Display = ".", DefaultKeyCode = "KEYCODE_PERIOD" } },
                { "Home", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_home"), DefaultKeyCode = "KEYCODE_HOME" } },
                { "Back", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_back"), DefaultKeyCode = "KEYCODE_BACK" } },
                { "Backspace", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_backspace"), DefaultKeyCode = "KEYCODE_DEL" } },
                { "TAB", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Tab"), DefaultKeyCode = "KEYCODE_TAB" } },
                { "Enter", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Enter"), DefaultKeyCode = "KEYCODE_ENTER" } },
                { "F1", new KeyInfo() { Display = (String)"F1", DefaultKeyCode = "KEYCODE_F1" } },
                { "F2", new KeyInfo() { Display = "F2", DefaultKeyCode = "KEYCODE_F2" } },
                { "F3", new KeyInfo() { Display = "F3", DefaultKeyCode = "KEYCODE_F3" } },
                { "F4", new KeyInfo() { Display = "F4", DefaultKeyCode = "KEYCODE_F4" } },

                { "Dpad Up", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_up"), DefaultKeyCode = "KEYCODE_DPAD_UP" } },
                { "Dpad Down", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_down"), DefaultKeyCode = "KEYCODE_DPAD_DOWN" } },
                { "Dpad Left", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_left"), DefaultKeyCode = "KEYCODE_DPAD_LEFT" } },
                { "Dpad Right", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_right"), DefaultKeyCode = "KEYCODE_DPAD_RIGHT" } },

                { "Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_scan"), DefaultKeyCode = "KEYCODE_SCAN" } },
                { "Left Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_left_scan"), DefaultKeyCode = "KEYCODE_SCAN_LEFT" } },
                { "Right Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_right_scan"), DefaultKeyCode = "KEYCODE_SCAN_RIGHT" } },
                { "Pistol Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_pistol_scan"), DefaultKeyCode = "KEYCODE_SCAN_PISTOL" } },
                { "Volume Up", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_volume_up"), DefaultKeyCode = "KEYCODE_VOLUME_UP" } },
                { "Volume Down", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_volume_down"), DefaultKeyCode = "KEYCODE_VOLUME_DOWN" } },

                { "Shift_Backspace", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_key_shift_backspace"), DefaultKeyCode = "KEYCODE_KEYPAD_LOCK" } },
                { "Soft_Back", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_soft_back"), DefaultKeyCode = "KEYCODE_BACK" } },
                { "Soft_Home", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_soft_home"), DefaultKeyCode = "KEYCODE_HOME" } },
                { "Soft_App Switch", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_soft_switch"), DefaultKeyCode = "KEYCODE_APP_SWITCH" } },
                { "F5", new KeyInfo() { Display = "F5", DefaultKeyCode = "KEYCODE_F5" } },
                { "F6", new KeyInfo() { Display = "F6", DefaultKeyCode = "KEYCODE_F6" } },
                { "F7", new KeyInfo() { Display = "F7", DefaultKeyCode = "KEYCODE_F7" } },
                { "F8", new KeyInfo() { Display = "F8", DefaultKeyCode = "KEYCODE_F8" } }
            };
            return _keyMap;
        }

        /// <summary>
        /// Table for the 38-key RK95 keypad with F1 to F10. Its Fn layer follows the 38-key 9700
        /// table, except that Prog1 and Prog2 take the place of the green and red program keys.
        /// </summary>
        private Dictionary<string, KeyInfo> GetRK95_38KeyDefine()
        {
            Dictionary<string, KeyInfo> _keyMap = new Dictionary<string, KeyInfo>
            {
                { "Key1", new KeyInfo() { Display = "1", DefaultKeyCode = "KEYCODE_1" } },
                { "Key2", new KeyInfo() { Display = "2", DefaultKeyCode = "KEYCODE_2" } },
                { "Key3", new KeyInfo() { Display = "3", DefaultKeyCode = "KEYCODE_3" } },
                { "Key4", new KeyInfo() { Display = "4", DefaultKeyCode = "KEYCODE_4" } },
                { "Key5", new KeyInfo() { Display = "5", DefaultKeyCode = "KEYCODE_5" } },
                { "Key6", new KeyInfo() { Display = "6", DefaultKeyCode = "KEYCODE_6" } },
                { "Key7", new KeyInfo() { Display = "7", DefaultKeyCode = "KEYCODE_7" } },
                { "Key8", new KeyInfo() { Display = "8", DefaultKeyCode = "KEYCODE_8" } },
                { "Key9", new KeyInfo() { Display = "9", DefaultKeyCode = "KEYCODE_9" } },
                { "Key0", new KeyInfo() { Display = "0", DefaultKeyCode = "KEYCODE_0" } },

                { "Dpad Up", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_up"), DefaultKeyCode = "KEYCODE_DPAD_UP" } },
                { "Dpad Down", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_down"), DefaultKeyCode = "KEYCODE_DPAD_DOWN" } },
                { "Dpad Left", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_left"), DefaultKeyCode = "KEYCODE_DPAD_LEFT" } },
                { "Dpad Right", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_right"), DefaultKeyCode = "KEYCODE_DPAD_RIGHT" } },
                { "Enter", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Enter"), DefaultKeyCode = "KEYCODE_ENTER" } },
                { "Backspace", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_backspace"), DefaultKeyCode = "KEYCODE_DEL" } },
                { "ESC", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_escape"), DefaultKeyCode = "KEYCODE_ESCAPE" } },
                { "Period", new KeyInfo() { Display = ".", DefaultKeyCode = "KEYCODE_PERIOD" } },
                { "Comma", new KeyInfo() { Display = ",", DefaultKeyCode = "KEYCODE_COMMA" } },
                { "Space", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Space"), DefaultKeyCode = "KEYCODE_SPACE" } },
                { "Prog1", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_prog1"), DefaultKeyCode = "KEYCODE_PROG_1" } },
                { "Prog2", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_prog2"), DefaultKeyCode = "KEYCODE_PROG_2" } },

                { "F1", new KeyInfo() { Display = "F1", DefaultKeyCode = "KEYCODE_F1" } },
                { "F2", new KeyInfo() { Display = "F2", DefaultKeyCode = "KEYCODE_F2" } },
                { "F3", new KeyInfo() { Display = "F3", DefaultKeyCode = "KEYCODE_F3" } },
                { "F4", new KeyInfo() { Display = "F4", DefaultKeyCode = "KEYCODE_F4" } },
                { "F5", new KeyInfo() { Display = "F5", DefaultKeyCode = "KEYCODE_F5" } },
                { "F6", new KeyInfo() { Display = "F6", DefaultKeyCode = "KEYCODE_F6" } },
                { "F7", new KeyInfo() { Display = "F7", DefaultKeyCode = "KEYCODE_F7" } },
                { "F8", new KeyInfo() { Display = "F8", DefaultKeyCode = "KEYCODE_F8" } },
                { "F9", new KeyInfo() { Display = "F9", DefaultKeyCode = "KEYCODE_F9" } },
                { "F10", new KeyInfo() { Display = "F10", DefaultKeyCode = "KEYCODE_F10" } },

                { "Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_scan"), DefaultKeyCode = "KEYCODE_SCAN" } },
                { "Left Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_left_scan"), DefaultKeyCode = "KEYCODE_SCAN_LEFT" } },
                { "Right Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_right_scan"), DefaultKeyCode = "KEYCODE_SCAN_RIGHT" } },
                { "Pistol Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_pistol_scan"), DefaultKeyCode = "KEYCODE_SCAN_PISTOL" } },

                { "Fn_Dpad Up", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_up"), DefaultKeyCode = "KEYCODE_PAGE_UP" } },
                { "Fn_Dpad Down", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_down"), DefaultKeyCode = "KEYCODE_PAGE_DOWN" } },
                { "Fn_Dpad Left", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_left"), DefaultKeyCode = "KEYCODE_HOME" } },
                { "Fn_Dpad Right", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_right"), DefaultKeyCode = "KEYCODE_MOVE_END" } },
                { "Fn_Enter", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_enter"), DefaultKeyCode = "KEYCODE_ENTER" } },
                { "Fn_Backspace", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_backspace"), DefaultKeyCode = "KEYCODE_ENTER" } },
                { "Fn_ESC", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_escape"), DefaultKeyCode = "KEYCODE_ESCAPE" } },
                { "Fn_Space", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_space"), DefaultKeyCode = "KEYCODE_WINDOW" } },
                { "Fn_Prog1", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_prog1"), DefaultKeyCode = "KEYCODE_PROG_1" } },
                { "Fn_Prog2", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_prog2"), DefaultKeyCode = "KEYCODE_PROG_2" } },
                { "Fn_F1", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_f1"), DefaultKeyCode = "KEYCODE_F11" } },
                { "Fn_F2", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_f2"), DefaultKeyCode = "KEYCODE_F12" } },
                { "Fn_F3", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_f3"), DefaultKeyCode = "KEYCODE_F13" } },
                { "Fn_F4", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_f4"), DefaultKeyCode = "KEYCODE_F14" } },
                { "Fn_F6", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_f6"), DefaultKeyCode = "KEYCODE_BRIGHTNESS_UP" } },
                { "Fn_F7", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_f7"), DefaultKeyCode = "KEYCODE_VOLUME_UP" } },
                { "Fn_F9", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_f9"), DefaultKeyCode = "KEYCODE_BRIGHTNESS_DOWN" } },
                { "Fn_F10", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_f10"), DefaultKeyCode = "KEYCODE_VOLUME_DOWN" } },

                { "Soft_Back", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_soft_back"), DefaultKeyCode = "KEYCODE_BACK" } },
                { "Soft_Home", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_soft_home"), DefaultKeyCode = "KEYCODE_HOME" } },
                { "Soft_App Switch", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_soft_switch"), DefaultKeyCode = "KEYCODE_APP_SWITCH" } },
            };
            return _keyMap;
        }

        /// <summary>
        /// Table for the 38-key RK95 keypad with twelve function keys, chosen by
        /// KeypadType.RK95_THIRTY_EIGHT_KEYS_12FN. F1 to F12 are plain keys. Most Fn_F entries
        /// default to the same F code, but Fn_F8, Fn_F9, Fn_F11 and Fn_F12 default to brightness
        /// and volume codes. This table has no program keys.
        /// </summary>
        private Dictionary<string, KeyInfo> GetRK95_38Key2Define()
        {
            Dictionary<string, KeyInfo> _keyMap = new Dictionary<string, KeyInfo>
            {
                { "Key1", new KeyInfo() { Display = "1", DefaultKeyCode = "KEYCODE_1" } },
                { "Key2", new KeyInfo() { Display = "2", DefaultKeyCode = "KEYCODE_2" } },
                { "Key3", new KeyInfo() { Display = "3", DefaultKeyCode = "KEYCODE_3" } },
                { "Key4", new KeyInfo() { Display = "4", DefaultKeyCode = "KEYCODE_4" } },
                { "Key5", new KeyInfo() { Display = "5", DefaultKeyCode = "KEYCODE_5" } },
                { "Key6", new KeyInfo() { Display = "6", DefaultKeyCode = "KEYCODE_6" } },
                { "Key7", new KeyInfo() { Display = "7", DefaultKeyCode = "KEYCODE_7" } },
                { "Key8", new KeyInfo() { Display = "8", DefaultKeyCode = "KEYCODE_8" } },
                { "Key9", new KeyInfo() { Display = "9", DefaultKeyCode = "KEYCODE_9" } },
                { "Key0", new KeyInfo() { Display = "0", DefaultKeyCode = "KEYCODE_0" } },

                { "Dpad Up", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_up"), DefaultKeyCode = "KEYCODE_DPAD_UP" } },
                { "Dpad Down", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_down"), DefaultKeyCode = "KEYCODE_DPAD_DOWN" } },
                { "Dpad Left", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_left"), DefaultKeyCode = "KEYCODE_DPAD_LEFT" } },
                { "Dpad Right", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_right"), DefaultKeyCode = "KEYCODE_DPAD_RIGHT" } },
                { "Enter", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Enter"), DefaultKeyCode = "KEYCODE_ENTER" } },
                { "Backspace", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_backspace"), DefaultKeyCode = "KEYCODE_DEL" } },
                { "ESC", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_escape"), DefaultKeyCode = "KEYCODE_ESCAPE" } },
                { "Period", new KeyInfo() { Display = ".", DefaultKeyCode = "KEYCODE_PERIOD" } },
                { "Comma", new KeyInfo() { Display = ",", DefaultKeyCode = "KEYCODE_COMMA" } },
                { "Space", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Space"), DefaultKeyCode = "KEYCODE_SPACE" } },

                { "F1", new KeyInfo() { Display = "F1", DefaultKeyCode = "KEYCODE_F1" } },
                { "F2", new KeyInfo() { Display = "F2", DefaultKeyCode = "KEYCODE_F2" } },
                { "F3", new KeyInfo() { Display = "F3", DefaultKeyCode = "KEYCODE_F3" } },
                { "F4", new KeyInfo() { Display = "F4", DefaultKeyCode = "KEYCODE_F4" } },
                { "F5", new KeyInfo() { Display = "F5", DefaultKeyCode = "KEYCODE_F5" } },
                { "F6", new KeyInfo() { Display = "F6", DefaultKeyCode = "KEYCODE_F6" } },
                { "F7", new KeyInfo() { Display = "F7", DefaultKeyCode = "KEYCODE_F7" } },
                { "F8", new KeyInfo() { Display = "F8", DefaultKeyCode = "KEYCODE_F8" } },
                { "F9", new KeyInfo() { Display = "F9", DefaultKeyCode = "KEYCODE_F9" } },
                { "F10", new KeyInfo() { Display = "F10", DefaultKeyCode = "KEYCODE_F10" } },
                { "F11", new KeyInfo() { Display= "F11", DefaultKeyCode="KEYCODE_F11"} },
                { "F12", new KeyInfo() { Display="F12", DefaultKeyCode="KEYCODE_F12" } },

                { "Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_scan"), DefaultKeyCode = "KEYCODE_SCAN" } },
                { "Left Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_left_scan"), DefaultKeyCode = "KEYCODE_SCAN_LEFT" } },
                { "Right Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_right_scan"), DefaultKeyCode = "KEYCODE_SCAN_RIGHT" } },
                { "Pistol Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_pistol_scan"), DefaultKeyCode = "KEYCODE_SCAN_PISTOL" } },

                { "Fn_Dpad Up", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_up"), DefaultKeyCode = "KEYCODE_PAGE_UP" } },
                { "Fn_Dpad Down", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_down"), DefaultKeyCode = "KEYCODE_PAGE_DOWN" } },
                { "Fn_Dpad Left", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_left"), DefaultKeyCode = "KEYCODE_HOME" } },
                { "Fn_Dpad Right", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_right"), DefaultKeyCode = "KEYCODE_MOVE_END" } },
                { "Fn_Enter", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_enter"), DefaultKeyCode = "KEYCODE_ENTER" } },
                { "Fn_Backspace", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_key_shift_backspace"), DefaultKeyCode = "KEYCODE_ENTER" } },
                { "Fn_ESC", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_escape"), DefaultKeyCode = "KEYCODE_ESCAPE" } },
                { "Fn_Space", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_space"), DefaultKeyCode = "KEYCODE_WINDOW" } },
                { "Fn_F1", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_f1"), DefaultKeyCode = "KEYCODE_F1" } },
                { "Fn_F2", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_f2"), DefaultKeyCode = "KEYCODE_F2" } },
                { "Fn_F3", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_f3"), DefaultKeyCode = "KEYCODE_F3" } },
                { "Fn_F4", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_f4"), DefaultKeyCode = "KEYCODE_F4" } },
                { "Fn_F5", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_f5"), DefaultKeyCode = "KEYCODE_F5" } },
                { "Fn_F6", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_f6"), DefaultKeyCode = "KEYCODE_F6" } },
                { "Fn_F7", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_f7"), DefaultKeyCode = "KEYCODE_F7" } },
                { "Fn_F8", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_f8"), DefaultKeyCode = "KEYCODE_BRIGHTNESS_UP" } },
                { "Fn_F9", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_f9"), DefaultKeyCode = "KEYCODE_VOLUME_UP" } },
                { "Fn_F10", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_f10"), DefaultKeyCode = "KEYCODE_F10" } },
                { "Fn_F11", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_f11"), DefaultKeyCode = "KEYCODE_BRIGHTNESS_DOWN" } },
                { "Fn_F12", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_f12"),DefaultKeyCode = "KEYCODE_VOLUME_DOWN" } },

                { "Soft_Back", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_soft_back"), DefaultKeyCode = "KEYCODE_BACK" } },
                { "Soft_Home", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_soft_home"), DefaultKeyCode = "KEYCODE_HOME" } },
                { "Soft_App Switch", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_soft_switch"), DefaultKeyCode = "KEYCODE_APP_SWITCH" } },
            };
            return _keyMap;
        }

        /// <summary>
        /// Table for the 52-key RK95 keypad: letters A to Z and a star key, but no F keys and no
        /// Fn_ entries. Here the buttons named Prog1 and Prog2 default to escape and tab, and their
        /// list labels are the escape and tab texts rather than the program-key texts.
        /// </summary>
        private Dictionary<string, KeyInfo> GetRK95_52KeyDefine()
        {
            Dictionary<string, KeyInfo> _keyMap = new Dictionary<string, KeyInfo>
            {
                { "Key1", new KeyInfo() { Display = "1", DefaultKeyCode = "KEYCODE_1" } },
                { "Key2", new KeyInfo() { Display = "2", DefaultKeyCode = "KEYCODE_2" } },
                { "Key3", new KeyInfo() { Display = "3", DefaultKeyCode = "KEYCODE_3" } },
                { "Key4", new KeyInfo() { Display = "4", DefaultKeyCode = "KEYCODE_4" } },
                { "Key5", new KeyInfo() { Display = "5", DefaultKeyCode = "KEYCODE_5" } },
                { "Key6", new KeyInfo() { Display = "6", DefaultKeyCode = "KEYCODE_6" } },
                { "Key7", new KeyInfo() { Display = "7", DefaultKeyCode = "KEYCODE_7" } },
                { "Key8", new KeyInfo() { Display = "8", DefaultKeyCode = "KEYCODE_8" } },
                { "Key9", new KeyInfo() { Display = "9", DefaultKeyCode = "KEYCODE_9" } },
                { "Key0", new KeyInfo() { Display = "0", DefaultKeyCode = "KEYCODE_0" } },
                { "Star", new KeyInfo() { Display = "*", DefaultKeyCode = "KEYCODE_STAR" } },

                { "Dpad Up", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_up"), DefaultKeyCode = "KEYCODE_DPAD_UP" } },
                { "Dpad Down", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_down"), DefaultKeyCode = "KEYCODE_DPAD_DOWN" } },
                { "Dpad Left", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_left"), DefaultKeyCode = "KEYCODE_DPAD_LEFT" } },
                { "Dpad Right", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_right"), DefaultKeyCode = "KEYCODE_DPAD_RIGHT" } },
                { "Enter", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Enter"), DefaultKeyCode = "KEYCODE_ENTER" } },
                { "Backspace", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_backspace"), DefaultKeyCode = "KEYCODE_DEL" } },
                { "Period", new KeyInfo() { Display = ".", DefaultKeyCode = "KEYCODE_PERIOD" } },
                { "Comma", new KeyInfo() { Display = ",", DefaultKeyCode = "KEYCODE_COMMA" } },
                { "Space", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Space"), DefaultKeyCode = "KEYCODE_SPACE" } },
                { "Prog1", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_escape"), DefaultKeyCode = "KEYCODE_ESCAPE" } },
                { "Prog2", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Tab"), DefaultKeyCode = "KEYCODE_TAB" } },

                { "KeyA", new KeyInfo() { Display = "A", DefaultKeyCode = "KEYCODE_A" } },
                { "KeyB", new KeyInfo() { Display = "B", DefaultKeyCode = "KEYCODE_B" } },
                { "KeyC", new KeyInfo() { Display = "C", DefaultKeyCode = "KEYCODE_C" } },
                { "KeyD", new KeyInfo() { Display = "D", DefaultKeyCode = "KEYCODE_D" } },
                { "KeyE", new KeyInfo() { Display = "E", DefaultKeyCode = "KEYCODE_E" } },
                { "KeyF", new KeyInfo() { Display = "F", DefaultKeyCode = "KEYCODE_F" } },
                { "KeyG", new KeyInfo() { Display = "G", DefaultKeyCode = "KEYCODE_G" } },
                { "KeyH", new KeyInfo() { Display = "H", DefaultKeyCode = "KEYCODE_H" } },
                { "KeyI", new KeyInfo() { Display = "I", DefaultKeyCode = "KEYCODE_I" } },
                { "KeyJ", new KeyInfo() { Display = "J", DefaultKeyCode = "KEYCODE_J" } },
                { "KeyK", new KeyInfo() { Display = "K", DefaultKeyCode = "KEYCODE_K" } },
                { "KeyL", new KeyInfo() { Display = "L", DefaultKeyCode = "KEYCODE_L" } },
                { "KeyM", new KeyInfo() { Display = "M", DefaultKeyCode = "KEYCODE_M" } },
                { "KeyN", new KeyInfo() { Display = "N", DefaultKeyCode = "KEYCODE_N" } },
                { "KeyO", new KeyInfo() { Display = "O", DefaultKeyCode = "KEYCODE_O" } },
                { "KeyP", new KeyInfo() { Display = "P", DefaultKeyCode = "KEYCODE_P" } },
                { "KeyQ", new KeyInfo() { Display = "Q", DefaultKeyCode = "KEYCODE_Q" } },
                { "KeyR", new KeyInfo() { Display = "R", DefaultKeyCode = "KEYCODE_R" } },
                { "KeyS", new KeyInfo() { Display = "S", DefaultKeyCode = "KEYCODE_S" } },
                { "KeyT", new KeyInfo() { Display = "T", DefaultKeyCode = "KEYCODE_T" } },
                { "KeyU", new KeyInfo() { Display = "U", DefaultKeyCode = "KEYCODE_U" } },
                { "KeyV", new KeyInfo() { Display = "V", DefaultKeyCode = "KEYCODE_V" } },
                { "KeyW", new KeyInfo() { Display = "W", DefaultKeyCode = "KEYCODE_W" } },
                { "KeyX", new KeyInfo() { Display = "X", DefaultKeyCode = "KEYCODE_X" } },
                { "KeyY", new KeyInfo() { Display = "Y", DefaultKeyCode = "KEYCODE_Y" } },
                { "KeyZ", new KeyInfo() { Display = "Z", DefaultKeyCode = "KEYCODE_Z" } },

                { "Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_scan"), DefaultKeyCode = "KEYCODE_SCAN" } },
                { "Left Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_left_scan"), DefaultKeyCode = "KEYCODE_SCAN_LEFT" } },
                { "Right Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_right_scan"), DefaultKeyCode = "KEYCODE_SCAN_RIGHT" } },
                { "Pistol Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_pistol_scan"), DefaultKeyCode = "KEYCODE_SCAN_PISTOL" } },

                { "Soft_Back", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_soft_back"), DefaultKeyCode = "KEYCODE_BACK" } },
                { "Soft_Home", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_soft_home"), DefaultKeyCode = "KEYCODE_HOME" } },
                { "Soft_App Switch", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_soft_switch"), DefaultKeyCode = "KEYCODE_APP_SWITCH" } },
                { "Shift_Backspace", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_key_shift_backspace"), DefaultKeyCode = "KEYCODE_KEYPAD_LOCK" } },
            };
            return _keyMap;
        }

        /// <summary>
        /// Table for the 28-key RK95 keypad. Its Fn digit layer has no Fn_Key2 and maps Fn_Key3 to
        /// the keypad lock code. Fn_Prog2 defaults to space, and Fn_F1 to Fn_F4 default to F5 to
        /// F8.
        /// </summary>
        private Dictionary<string, KeyInfo> GetRK95_28keyTable()
        {
            Dictionary<string, KeyInfo> _keyMap = new Dictionary<string, KeyInfo>
            {
                { "Key1", new KeyInfo() { Display = "1", DefaultKeyCode = "KEYCODE_1" } },
                { "Key2", new KeyInfo() { Display = "2", DefaultKeyCode = "KEYCODE_2" } },
                { "Key3", new KeyInfo() { Display = "3", DefaultKeyCode = "KEYCODE_3" } },
                { "Key4", new KeyInfo() { Display = "4", DefaultKeyCode = "KEYCODE_4" } },
                { "Key5", new KeyInfo() { Display = "5", DefaultKeyCode = "KEYCODE_5" } },
                { "Key6", new KeyInfo() { Display = "6", DefaultKeyCode = "KEYCODE_6" } },
                { "Key7", new KeyInfo() { Display = "7", DefaultKeyCode = "KEYCODE_7" } },
                { "Key8", new KeyInfo() { Display = "8", DefaultKeyCode = "KEYCODE_8" } },
                { "Key9", new KeyInfo() { Display = "9", DefaultKeyCode = "KEYCODE_9" } },
                { "Key0", new KeyInfo() { Display = "0", DefaultKeyCode = "KEYCODE_0" } },

                { "Dpad Up", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_up"), DefaultKeyCode = "KEYCODE_DPAD_UP" } },
                { "Dpad Down", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_down"), DefaultKeyCode = "KEYCODE_DPAD_DOWN" } },
                { "Dpad Left", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_left"), DefaultKeyCode = "KEYCODE_DPAD_LEFT" } },
                { "Dpad Right", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_move_right"), DefaultKeyCode = "KEYCODE_DPAD_RIGHT" } },
                { "Enter", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Enter"), DefaultKeyCode = "KEYCODE_ENTER" } },
                { "Backspace", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_backspace"), DefaultKeyCode = "KEYCODE_DEL" } },
                { "ESC", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_escape"), DefaultKeyCode = "KEYCODE_ESCAPE" } },
                { "Period", new KeyInfo() { Display = ".", DefaultKeyCode = "KEYCODE_PERIOD" } },
                { "Prog1", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_prog1"), DefaultKeyCode = "KEYCODE_PROG_1" } },
                { "Prog2", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_prog2"), DefaultKeyCode = "KEYCODE_PROG_2" } },

                { "F1", new KeyInfo() { Display = "F1", DefaultKeyCode = "KEYCODE_F1" } },
                { "F2", new KeyInfo() { Display = "F2", DefaultKeyCode = "KEYCODE_F2" } },
                { "F3", new KeyInfo() { Display = "F3", DefaultKeyCode = "KEYCODE_F3" } },
                { "F4", new KeyInfo() { Display = "F4", DefaultKeyCode = "KEYCODE_F4" } },

                { "Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_scan"), DefaultKeyCode = "KEYCODE_SCAN" } },
                { "Left Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_left_scan"), DefaultKeyCode = "KEYCODE_SCAN_LEFT" } },
                { "Right Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_right_scan"), DefaultKeyCode = "KEYCODE_SCAN_RIGHT" } },
                { "Pistol Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_pistol_scan"), DefaultKeyCode = "KEYCODE_SCAN_PISTOL" } },

                { "Fn_Key1", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_1"), DefaultKeyCode = "KEYCODE_F9" } },
                { "Fn_Key3", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_3"), DefaultKeyCode = "KEYCODE_KEYPAD_LOCK" } },
                { "Fn_Key4", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_4"), DefaultKeyCode = "KEYCODE_F10" } },
                { "Fn_Key5", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_5"), DefaultKeyCode = "KEYCODE_BRIGHTNESS_UP" } },
                { "Fn_Key6", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_6"), DefaultKeyCode = "KEYCODE_VOLUME_UP" } },
                { "Fn_Key7", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_7"), DefaultKeyCode = "KEYCODE_MINUS" } },
                { "Fn_Key8", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_8"), DefaultKeyCode = "KEYCODE_BRIGHTNESS_DOWN" } },
                { "Fn_Key9", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_9"), DefaultKeyCode = "KEYCODE_VOLUME_DOWN" } },
                { "Fn_Key0", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_0"), DefaultKeyCode = "KEYCODE_0" } },

                { "Fn_Dpad Up", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_up"), DefaultKeyCode = "KEYCODE_PAGE_UP" } },
                { "Fn_Dpad Down", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_down"), DefaultKeyCode = "KEYCODE_PAGE_DOWN" } },
                { "Fn_Dpad Left", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_left"), DefaultKeyCode = "KEYCODE_HOME" } },
                { "Fn_Dpad Right", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_right"), DefaultKeyCode = "KEYCODE_MOVE_END" } },
                { "Fn_Enter", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_enter"), DefaultKeyCode = "KEYCODE_ENTER" } },
                { "Fn_Backspace", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_backspace"), DefaultKeyCode = "KEYCODE_DEL" } },
                { "Fn_ESC", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_escape"), DefaultKeyCode = "KEYCODE_ESCAPE" } },
                { "Fn_Period", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_period"), DefaultKeyCode = "KEYCODE_PERIOD" } },
                { "Fn_Prog2", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_prog2"), DefaultKeyCode = "KEYCODE_SPACE" } },

                { "Fn_F1", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_f1"), DefaultKeyCode = "KEYCODE_F5" } },
                { "Fn_F2", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_f2"), DefaultKeyCode = "KEYCODE_F6" } },
                { "Fn_F3", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_f3"), DefaultKeyCode = "KEYCODE_F7" } },
                { "Fn_F4", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_fn_f4"), DefaultKeyCode = "KEYCODE_F8" } },

                { "Soft_Back", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_soft_back"), DefaultKeyCode = "KEYCODE_BACK" } },
                { "Soft_Home", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_soft_home"), DefaultKeyCode = "KEYCODE_HOME" } },
                { "Soft_App Switch", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_soft_switch"), DefaultKeyCode = "KEYCODE_APP_SWITCH" } }
            };
            return _keyMap;
        }

        /// <summary>
        /// Table chosen by KeypadType.RS35_NONE_KEYPAD. It lists side buttons only: a function
        /// button labelled with the literal text FN, the two volume keys and three scan triggers.
        /// When the device model is RS35, CheckWakeup shows the wake-up box for every one of these
        /// rows.
        /// </summary>
        private Dictionary<string, KeyInfo> GetRS35_Define()
        {
            Dictionary<string, KeyInfo> _keyMap = new Dictionary<string, KeyInfo>
            {
                { "Function1", new KeyInfo() { Display = "FN", DefaultKeyCode = "KEYCODE_FUNCTION1" } },
                { "Volume Up", new KeyInfo() { Display =  (String)Application.Current.FindResource("STR_Key_volume_up"), DefaultKeyCode = "KEYCODE_VOLUME_UP" } },
                { "Volume Down", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_volume_down"), DefaultKeyCode = "KEYCODE_VOLUME_DOWN" } },
                { "Left Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_left_scan"), DefaultKeyCode = "KEYCODE_SCAN_LEFT" } },
                { "Right Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_right_scan"), DefaultKeyCode = "KEYCODE_SCAN_RIGHT" } },
                { "Pistol Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_pistol_scan"), DefaultKeyCode = "KEYCODE_SCAN_PISTOL" } }
            };
            return _keyMap;
        }

        /// <summary>
        /// Table chosen by KeypadType.RS51_NONE_KEYPAD: right scan and pistol scan, the volume
        /// keys, and four soft keys including search. There is no Scan or Left Scan entry, so those
        /// names are dropped from a profile loaded with this type.
        /// </summary>
        private Dictionary<string, KeyInfo> GetRS51_Define()
        {
            Dictionary<string, KeyInfo> _keyMap = new Dictionary<string, KeyInfo>
            {
                { "Right Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_right_scan"), DefaultKeyCode = "KEYCODE_SCAN_RIGHT" } },
                { "Pistol Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_pistol_scan"), DefaultKeyCode = "KEYCODE_SCAN_PISTOL" } },
                { "Volume Up", new KeyInfo() { Display =  (String)Application.Current.FindResource("STR_Key_volume_up"), DefaultKeyCode = "KEYCODE_VOLUME_UP" } },
                { "Volume Down", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_volume_down"), DefaultKeyCode = "KEYCODE_VOLUME_DOWN" } },
                { "Soft_Back", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_soft_back"), DefaultKeyCode = "KEYCODE_BACK" } },
                { "Soft_Home", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_soft_home"), DefaultKeyCode = "KEYCODE_HOME" } },
                { "Soft_App Switch", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_soft_switch"), DefaultKeyCode = "KEYCODE_APP_SWITCH" } },
                { "Soft_Search", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_soft_search"), DefaultKeyCode = "KEYCODE_SEARCH" } },
            };
            return _keyMap;
        }

        /// <summary>
        /// Table chosen by KeypadType.HERA51_NONE_KEYPAD: the RS51 list without the pistol scan
        /// button.
        /// </summary>
        private Dictionary<string, KeyInfo> GetHERA51_Define()
        {
            Dictionary<string, KeyInfo> _keyMap = new Dictionary<string, KeyInfo>
            {
                { "Right Scan", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_right_scan"), DefaultKeyCode = "KEYCODE_SCAN_RIGHT" } },
                { "Volume Up", new KeyInfo() { Display =  (String)Application.Current.FindResource("STR_Key_volume_up"), DefaultKeyCode = "KEYCODE_VOLUME_UP" } },
                { "Volume Down", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_volume_down"), DefaultKeyCode = "KEYCODE_VOLUME_DOWN" } },
                { "Soft_Back", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_soft_back"), DefaultKeyCode = "KEYCODE_BACK" } },
                { "Soft_Home", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_soft_home"), DefaultKeyCode = "KEYCODE_HOME" } },
                { "Soft_App Switch", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_soft_switch"), DefaultKeyCode = "KEYCODE_APP_SWITCH" } },
                { "Soft_Search", new KeyInfo() { Display = (String)Application.Current.FindResource("STR_Key_soft_search"), DefaultKeyCode = "KEYCODE_SEARCH" } },
            };
            return _keyMap;
        }

        #endregion

        /// <summary>
        /// Table picked by the Type setter. The CurrentProfile setter looks names up in it and puts
        /// its KeyInfo objects into ButtonList, so the list rows and these entries are the same
        /// objects. It is null until Type has been set.
        /// </summary>
        private Dictionary<string, KeyInfo> CurrentKeyBase;

        /// <summary>
        /// Write-only selector of the keypad layout. It must be set before CurrentProfile, because
        /// the profile setter reads CurrentKeyBase. Each assignment builds a fresh table, so a
        /// later CurrentProfile assignment works on new, unedited KeyInfo objects.
        /// </summary>
        public KeypadType Type
        {
            set
            {
                // Each listed KeypadType builds its own table. A value not listed leaves
                // CurrentKeyBase as it was. If that happens on the first assignment, the field is
                // still null and the next CurrentProfile assignment throws NullReferenceException.
                switch (value)
                {
                    case KeypadType.THIRTY_KEYS:
                        CurrentKeyBase = Get9700_30keyTable();
                        break;
                    case KeypadType.THIRTY_EIGHT_KEYS:
                        CurrentKeyBase = Get9700_38keyTable();
                        break;
                    case KeypadType.FIFTY_THREE_KEYS:
                        CurrentKeyBase = Get9700_53keyTable();
                        break;
                    case KeypadType.RK25_CHINA_KEYS:
                        CurrentKeyBase = GetRK25_25keyTable();
                        break;
                    case KeypadType.RK25_EU_KEYS:
                        CurrentKeyBase = GetRK25_28keyTable();
                        break;
                    case KeypadType.RK95_THIRTY_EIGHT_KEYS:
                        CurrentKeyBase = GetRK95_38KeyDefine();
                        break;
                    case KeypadType.RK95_THIRTY_EIGHT_KEYS_12FN:
                        CurrentKeyBase = GetRK95_38Key2Define();
                        break;
                    case KeypadType.RK95_FIFTY_TWO_KEYS:
                        CurrentKeyBase = GetRK95_52KeyDefine();
                        break;
                    case KeypadType.RK95_TWENTY_EIGHT_KEYS:
                        CurrentKeyBase = GetRK95_28keyTable();
                        break;
                    case KeypadType.RS35_NONE_KEYPAD:
                        CurrentKeyBase = GetRS35_Define();
                        break;
                    case KeypadType.RS51_NONE_KEYPAD:
                        CurrentKeyBase = GetRS51_Define();
                        break;
                    case KeypadType.HERA51_NONE_KEYPAD:
                        CurrentKeyBase = GetHERA51_Define();
                        break;
                }
            }
        }

        /// <summary>
        /// Write-only switch for the widths of the first two list columns, which add up to 300 in
        /// both states. With barcode mode on, column one is 50 wide and column two 250. With it
        /// off, column one is reduced to zero width and column two takes all 300.
        /// </summary>
        public bool BarcodeMode
        {
            set
            {
                if (value)
                {
                    colOne.Width = 50;
                    colTwo.Width = 250;
                }
                else
                {
                    colOne.Width = 0;
                    colTwo.Width = 300;
                }
            }
        }

        /// <summary>
        /// The profile being edited. Setting it fills the list from a Profile. Getting it builds a
        /// new Profile from the rows as they stand, so edits show up in the result only once Apply
        /// or Restore has written them into the rows.
        /// </summary>
        public Profile CurrentProfile
        {
            get
            {
                // Only mKeys is filled here. The name used for the window title is not copied
                // back, so the returned Profile keeps whatever name its constructor gives.
                Profile profile = new Profile();
                // Rows come out in list order, which is the loaded profile's key order with
                // unknown names removed. Each row's Original is written back as the key name, so
                // the names match those of the profile that was loaded.
                foreach (KeyInfo item in ButtonList.Items)
                {
                    // Copies each row's state into the stored form. code becomes CurrentValue,
                    // which is a plain key code, an "INTENT ..." string or an application path.
                    // wakeup is the text "0" or "1" written by Apply or Restore, or the text
                    // loaded with the profile.
                    var Key = new AndroidKey
                    {
                        Generator = item.Generator,
                        name = item.Original,
                        imageId = item.ImageId,
                        enabled = item.Enabled,
                        code = item.CurrentValue,
                        wakeup = item.Wakeup
                    };
                    profile.mKeys.Add(Key);
                }
                return profile;
            }
            // Fills the list from a profile, so Type must already be set. The rows are the KeyInfo
            // objects held by CurrentKeyBase. Assigning a second profile without setting Type
            // again therefore reuses and overwrites those same objects.
            set
            {
                // Runs first because the loop below matches application paths against the entries
                // of cbo_application. With a stale or empty combo box, application codes would
                // keep their table label.
                LoadDeviceProgramList();

                this.ButtonList.Items.Clear();
                // The window title shows the profile name. This is the only use of mName in this
                // class.
                this.Title = value.mName;
                foreach (AndroidKey item in value.mKeys)
                {
                    // Keys whose name is not in the chosen table are skipped, so they disappear
                    // from the list and from the Profile that the getter later builds. For
                    // example, loading a profile that contains Comma with the 30-key 9700 table
                    // drops that key.
                    if (CurrentKeyBase.ContainsKey(item.name))
                    {
                        // The table's own object is changed and shown, not a copy. Display keeps
                        // the table label unless the code below replaces it.
                        KeyInfo one = CurrentKeyBase[item.name];
                        one.Original = item.name;
                        one.ImageId = item.imageId;
                        one.Enabled = item.enabled;
                        one.CurrentValue = item.code;
                        one.Wakeup = item.wakeup;
                        one.Generator = item.Generator;
                        // A code equal to the default keeps the table label, and any other code
                        // gets a label built from the stored code. A null code does not match the
                        // default, so it reaches Split and throws.
                        if (String.Compare(one.DefaultKeyCode, item.code) != 0)
                        {
                            char[] delemiter = { ' ' };
                            // Splitting on single spaces separates a prefix word from its
                            // argument. For example, "INTENT abc.START" gives two parts and
                            // "KEYCODE_F5" gives one. Two spaces in a row produce an empty part,
                            // so "INTENT  x" splits into "INTENT", "" and "x" and shows an empty
                            // argument.
                            String[] substring = item.code.Split(delemiter);

                            // 包含前置字串
                            if (substring.Length >= 2)
                            {
                                // Only the second part is shown after the intent label. For
                                // "INTENT a b" the list shows the label followed by a alone, while
                                // CurrentValue still holds the whole string.
                                if (String.Compare(substring[0], "INTENT") == 0)
                                {
                                    one.Display = String.Format("{0} {1}", (String)Application.Current.FindResource("STR_Intent"), substring[1]);
                                }
                                else
                                {
                                    // Any other code containing a space is treated as an
                                    // application path and matched against the full code. If no
                                    // device record has that LocalPath, the loop ends with no
                                    // change, and the row keeps its table label even though
                                    // CurrentValue holds the path.
                                    foreach (AdcFileRecord record in cbo_application.Items)
                                    {
                                        if (String.Compare(record.LocalPath, item.code) == 0)
                                        {
                                            one.Display = String.Format("{0} {1}", (String)Application.Current.FindResource("STR_Launch"), record.Filename);
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A single-word code that differs from the default gets its label
                                // from KeyNameDisplay, using the button name and the code.
                                one.Display = KeyNameDisplay.GetString(one.Original, one.CurrentValue);
                            }
                        }
                        // Rows are added in the order of value.mKeys.
                        ButtonList.Items.Add(one);
                    }  
                }
            }
        }

        /// <summary>
        /// Enables Apply whenever the sending combo box changes. The chosen value is read only when
        /// Apply is clicked.
        /// </summary>
        private void ComboKeyAssignment_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox item = sender as ComboBox;
            if (item != null)
            {
                btn_apply.IsEnabled = true;
            }
        }

        /// <summary>
        /// Any text change enables Apply. The text is checked only in Btn_apply_Click, which
        /// rejects an empty box.
        /// </summary>
        private void TxtUserDefine_TextChanged(object sender, TextChangedEventArgs e)
        {
            btn_apply.IsEnabled = true;
        }
       
        /// <summary>
        /// Refills the application combo box with the records whose CurrentID is FROM_DEVICE, taken
        /// from the helper's full record list. It runs on every CurrentProfile assignment, so the
        /// list reflects the records at that moment.
        /// </summary>
        private void LoadDeviceProgramList()
        {
            cbo_application.Items.Clear();
            // FindAll returns a new list in the helper's order, so the entries' positions in the
            // combo box follow that order.
            List<AdcFileRecord> records = MDSHelper.GetTotalRecord().FindAll((e) =>
            {
                return e.CurrentID == RecordSourceId.FROM_DEVICE;
            });

            // With no device records, a single placeholder carrying only a Filename is shown, and
            // the application radio button is disabled so that application mode cannot be picked
            // by hand.
            if (records.Count == 0)
            {
                AdcFileRecord emptyRecord = new AdcFileRecord { Filename = (String)Application.Current.FindResource("STR_None") };
                cbo_application.Items.Add(emptyRecord);
                rdo_application.IsEnabled = false;
            }
            else
            {
                foreach (AdcFileRecord record in records)
                {
                    cbo_application.Items.Add(record);
                }
                rdo_application.IsEnabled = true;
            }
            // Index 0 is the placeholder when there are no records, and otherwise the first device
            // record. AssignNormalItem falls back to this index whenever it finds no match.
            cbo_application.SelectedIndex = 0;
        }

        /// <summary>
        /// Loads one row into the detail panel before it is shown. It checks the radio button that
        /// matches the form of CurrentValue, fills the intent text or selects the matching
        /// application, resets the category, and shows or hides the wake-up box. The radio and
        /// selection changes made here raise handlers that enable Apply, so the caller disables
        /// Apply afterwards.
        /// </summary>
        private void AssignNormalItem(KeyInfo info)
        {
            grid_mapping.DataContext = info;
            // The typed key code box starts empty and locked. It becomes editable only when the
            // user-defined entry is picked in cbo_physical.
            txt_keycode.IsEnabled = false;
            txt_keycode.Text = string.Empty;

            char[] delemiter = { ' ' };
            // Uses the same space split as the CurrentProfile setter, so the panel and the list
            // label agree on what kind of code a row holds. CurrentValue must not be null here.
            String[] substring = info.CurrentValue.Split(delemiter);
            if (substring.Length >= 2)
            {
                // For "INTENT abc.START" the intent radio button is checked and txt_intent
                // receives "abc.START". Any words after the second part are not put into the text
                // box.
                if (String.Compare(substring[0], "INTENT") == 0)
                {
                    // 包含前置字串
                    cbo_application.SelectedIndex = 0;
                    rdo_intent.IsChecked = true;
                    txt_intent.Text = substring[1];
                }
                else
                {
                    // 為應用程式
                    int index = 0;
                    // Linear search over the combo box entries. index counts the entries passed
                    // before the match, so on a match it equals that entry's position.
                    bool isFind = false;
                    rdo_application.IsChecked = true;
                    foreach (AdcFileRecord record in cbo_application.Items)
                    {
                        if (String.Compare(record.LocalPath, info.CurrentValue) == 0)
                        {
                            isFind = true;
                            break;
                        }
                        index++;
                    }
                    // Without a match, index has run past the last entry, so the first entry is
                    // selected instead. Applying without changing it would store that entry's path
                    // rather than the row's current one.
                    if (isFind)
                    {
                        cbo_application.SelectedIndex = index;
                    }
                    else
                    {
                        cbo_application.SelectedIndex = 0;
                    }
                    rdo_application.IsChecked = true;
                    
                }
                // The category returns to its first entry in both intent and application mode.
                // When this changes the selection, Cbo_category_SelectionChanged swaps
                // cbo_physical back to the single none entry.
                cbo_category.SelectedIndex = 0;
            }
            else
            {
                // A single-word code opens in key mode with the intent box cleared and no category
                // picked, so the current key is not preselected. Applying with the none entry
                // keeps the current code.
                txt_intent.Text = string.Empty;
                cbo_category.SelectedIndex = 0;
                cbo_application.SelectedIndex = 0;
                rdo_key.IsChecked = true;
            }

            // The wake-up box appears only for buttons that CheckWakeup accepts for the current
            // model.
            if (CheckWakeup(info.Original))
            {
                chk_wakeup.Visibility = Visibility.Visible;
                // Wakeup is stored as text. int.Parse throws on null or non-numeric text, and any
                // number other than 1, such as 0 or 2, leaves the box unchecked.
                if (int.Parse(info.Wakeup) == 1)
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
                chk_wakeup.Visibility = Visibility.Hidden;
            }

        }

        /// <summary>
        /// Decides whether a button may carry a wake-up setting. The decision uses the device
        /// model, and for two models also the Android version reported by the helper. The version
        /// must equal "11.0" exactly; any other string, such as "11", sends RS51 and Hera51 to the
        /// last branch.
        /// </summary>
        private Boolean CheckWakeup(String str)
        {
            // On 9700A the wake-up box never appears, whatever the button.
            if (Model == DeviceModel.Device_9700A)
            {
                return false;
            }
            else if (Model == DeviceModel.Device_RS35)
            {
                // On RS35 it appears for every button.
                return true;
            }
            else if (Model == DeviceModel.Device_RS51 && MDSHelper.GetAndroidVersion() == "11.0")
            {
                // RS51 on 11.0: right scan, pistol scan and the two volume keys.
                if (str == "Right Scan" || str == "Pistol Scan"
                         ||
                        str == "Volume Up" || str == "Volume Down")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (Model == DeviceModel.Device_Hera51 && MDSHelper.GetAndroidVersion() == "11.0")
            {
                // Hera51 on 11.0: the same set without pistol scan, which matches the buttons in
                // its table.
                if (str == "Right Scan" || str == "Volume Up" || str == "Volume Down")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Every other case, including RS51 or Hera51 on another version, allows only the
                // four scan buttons. For example, RS51 on "10.0" gives true for Pistol Scan and
                // false for Volume Up.
                if (str == "Scan" || str == "Left Scan" || str == "Right Scan" || str == "Pistol Scan")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Reacts to a new key choice. The sender is cast directly, so it must be a ComboBox or the
        /// cast throws. A selection index of -1 is ignored.
        /// </summary>
        private void Cbo_physical_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox item = (ComboBox)sender;
            if (item.SelectedIndex != -1)
            {
                btn_apply.IsEnabled = true;
                ComboBoxStringItem cbsi = item.SelectedItem as ComboBoxStringItem;
                if (cbsi != null)
                {
                    // Only the user-defined entry makes the key code box editable; every other
                    // entry, including default and none, locks it. An item that is not a
                    // ComboBoxStringItem leaves the box's state as it was.
                    if (String.Compare(cbsi.Value, KEY_USER_DEFINE) == 0)
                    {
                        txt_keycode.IsEnabled = true;
                    }
                    else
                    {
                        // 唯讀狀態
                        txt_keycode.IsEnabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Key mode: the category combo box is usable, and the key list is usable only once a
        /// category other than the first (none) is selected. The application and intent inputs are
        /// locked.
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
            txt_intent.IsEnabled = false;
        }

        /// <summary>
        /// Application mode locks both key combo boxes and the intent box. When there are no device
        /// records, LoadDeviceProgramList has already disabled this radio button.
        /// </summary>
        private void Rdo_application_Checked(object sender, RoutedEventArgs e)
        {
            btn_apply.IsEnabled = true;
            cbo_category.IsEnabled = cbo_physical.IsEnabled = false;
            cbo_application.IsEnabled = true;
            txt_intent.IsEnabled = false;
        }

        /// <summary>
        /// Intent mode leaves only the intent text box editable.
        /// </summary>
        private void Rdo_intent_Checked(object sender, RoutedEventArgs e)
        {
            btn_apply.IsEnabled = true;
            cbo_category.IsEnabled = cbo_physical.IsEnabled = false;
            cbo_application.IsEnabled = false;
            txt_intent.IsEnabled = true;
        }

        /// <summary>
        /// Opens the detail panel for the double-clicked row. The sender is cast with as and then
        /// used without a null check, so this handler has to stay attached to a ListView.
        /// </summary>
        private void ButtonList_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ListView list = sender as ListView;
            // Both conditions must hold, so a double click with no selected row does nothing.
            if (list.SelectedIndex >= 0 && list.Items.Count > 0)
            {
                KeyInfo one = list.SelectedItem as KeyInfo;
                this.AssignNormalItem(one);
                // Apply is disabled after AssignNormalItem rather than before it, because the
                // changes made there raise handlers that enable it. The panel thus opens with
                // nothing to apply until the user changes something.
                btn_apply.IsEnabled = false;
                ShowDetail();
            }
        }

        /// <summary>
        /// Fills cbo_physical with the choice list for the selected category. The case numbers are
        /// the positions of the category entries defined in the XAML, so reordering those entries
        /// requires changing this switch.
        /// </summary>
        private void Cbo_category_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox item = (ComboBox)sender;
            if (item.SelectedIndex != -1)
            {
                switch (item.SelectedIndex)
                {
                    // Index 0 means no category. The key list shows only the none entry and is
                    // locked, and so is the key code box.
                    case 0: // for none
                        txt_keycode.IsEnabled = false;
                        cbo_physical.IsEnabled = false;
                        cbo_physical.ItemsSource = NoChoice;
                        break;
                    case 1: // 編輯
                       cbo_physical.ItemsSource = EditingKeysChoice;
                        cbo_physical.IsEnabled = true;
                        break;
                    case 2: // 功能
                        // The function-key list depends on the device model. 9700A gets F1 to F12
                        // with the green and red program keys, RK95 gets F1 to F12 with Prog1 and
                        // Prog2, and every other model gets F1 to F12 alone.
                        if (Model == DeviceModel.Device_9700A)
                        {
                            cbo_physical.ItemsSource = FunctionKeysChoice;
                        }
                        else if (Model == DeviceModel.Device_RK95)
                        {
                            cbo_physical.ItemsSource = RK95FunctionKeysChoice;
                        }
                        else
                        {
                            cbo_physical.ItemsSource = RK25FunctionKeysChoice;
                        }
                        cbo_physical.IsEnabled = true;
                        break;
                    case 3: // 動作鍵
                        cbo_physical.ItemsSource = ActionKeysChoice;
                        cbo_physical.IsEnabled = true;
                        break;
                    // Index 4 is the navigation list.
                    case 4:
                        cbo_physical.ItemsSource = NavigationKeysChoice;
                        cbo_physical.IsEnabled = true;
                        break;
                    case 5: // 數字
                        cbo_physical.ItemsSource = NumbersChoice;
                        cbo_physical.IsEnabled = true;
                        break;
                    case 6: // 標點符號
                        cbo_physical.ItemsSource = PunctuationsChoice;
                        cbo_physical.IsEnabled = true;
                        break;
                    case 7: // 其它
                        cbo_physical.ItemsSource = MiscellaneousChoice;
                        cbo_physical.IsEnabled = true;
                        break;
                    // An index above 7 keeps the current list and its enabled state. After the
                    // switch, the first entry is selected in every case, even for index -1. That
                    // raises Cbo_physical_SelectionChanged, so for the miscellaneous list the
                    // default entry is selected and the key code box stays locked until the
                    // user-defined entry is picked.
                    default:
                        break;
                }
            }
            // 直接選擇第一個
            cbo_physical.SelectedIndex = 0;
        }

        /// <summary>
        /// Writes the panel's choice into the selected row, then the wake-up flag, then enables
        /// Save and closes the panel. It returns early and leaves the panel open when no row is
        /// selected, when no key entry is selected, or when a required text box is empty.
        /// </summary>
        private void Btn_apply_Click(object sender, RoutedEventArgs e)
        {
            KeyInfo one = (KeyInfo)ButtonList.SelectedItem;
            if (one == null)
            {
                return;
            }

            // Key mode: the Value of the selected entry decides the result.
            if (rdo_key.IsChecked == true)
            {
                ComboBoxStringItem cbsi = (ComboBoxStringItem)cbo_physical.SelectedItem;
                // With the none entry, CurrentValue and Display stay as they are, but execution
                // still goes on to write Wakeup, enable Save and close the panel.
                if (cbsi == null)
                {
                    return;
                }

                // 無指配
                if (String.Compare(cbsi.Value, "none") != 0)
                {
                    // 預設值
                    if (String.Compare(cbsi.Value, KEY_DEAULT) == 0)
                    {
                        // The default entry returns the row to its table code and rebuilds its
                        // label. For example, Key5 goes back to KEYCODE_5.
                        one.CurrentValue = one.DefaultKeyCode;
                        one.Display = KeyNameDisplay.GetString(one.Original, one.CurrentValue);
                    }
                    // 使用者自訂
                    else if (String.Compare(cbsi.Value, KEY_USER_DEFINE) == 0)
                    {
                        // An empty typed code is rejected. The box gets the ADCTextStyle2 style
                        // and the focus, and the panel stays open with nothing written.
                        if (String.IsNullOrEmpty(txt_keycode.Text))
                        {
                            txt_keycode.Style = this.FindResource("ADCTextStyle2") as Style;
                            txt_keycode.Focus();
                            return;
                        }

                        // The typed text is stored as it is, with no check that it is a known key
                        // code. If it contains a space, the next load reads it as an intent or an
                        // application path. For example, "KEYCODE_F9" stays a key code, while "A
                        // B" is later treated as an application path.
                        one.CurrentValue = Convert.ToString(txt_keycode.Text);
                        one.Display = KeyNameDisplay.GetString(one.Original, one.CurrentValue);
                    }
                    else
                    {
                        // 表格單項目
                        one.CurrentValue = Convert.ToString(cbsi.Value);
                        // For any entry from a category list, the entry's Value is stored, and
                        // KeyNameDisplay builds the label from the button name and that code.
                        one.Display = KeyNameDisplay.GetString(one.Original, one.CurrentValue);
                    }
                }
            }
            else if (rdo_application.IsChecked == true)
            {
                // SelectedItem is cast directly. LoadDeviceProgramList always adds at least one
                // entry and selects index 0, so an item is present unless the selection was
                // cleared.
                AdcFileRecord record = (AdcFileRecord)cbo_application.SelectedItem;
                // The record's LocalPath is stored as the code. On the next load it is recognized
                // as an application only if it splits into two or more words on spaces and the
                // first word is not "INTENT". The None placeholder has no path, so the current
                // code is kept.
                if (!String.IsNullOrEmpty(record.LocalPath))
                {
                    one.CurrentValue = record.LocalPath;
                    one.Display = String.Format("{0} {1}", (String)Application.Current.FindResource("STR_Launch"), record.Filename);
                }
            }
            else if (rdo_intent.IsChecked == true)
            {
                // An empty intent is rejected in the same way as an empty typed key code.
                if (txt_intent.Text.Length == 0)
                {
                    txt_intent.Style = this.FindResource("ADCTextStyle2") as Style;
                    txt_intent.Focus();
                    return;
                }
                // The INTENT prefix is stored so that the CurrentProfile setter and
                // AssignNormalItem recognise the code later. For example, "abc.START" becomes
                // "INTENT abc.START". Text containing spaces is stored whole, but only its first
                // word comes back as the label and as the text box value.
                one.CurrentValue = String.Format("INTENT {0}", txt_intent.Text);
                one.Display = String.Format("{0} {1}", (String)Application.Current.FindResource("STR_Intent"), txt_intent.Text);
            }

            // Wakeup is written as "1" or "0" in every mode, even when the box is hidden for this
            // button. AssignNormalItem reads it back with int.Parse.
            if (chk_wakeup.IsChecked == true)
            {
                one.Wakeup = "1";
            }
            else
            {
                one.Wakeup = "0";
            }
            // Save is enabled once a row has been applied.
            this.btn_save.IsEnabled = true;
            this.HideDetail();
        }

        /// <summary>
        /// Closes the panel without touching the row. Values left in the panel are overwritten by
        /// the next AssignNormalItem.
        /// </summary>
        private void Btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            this.HideDetail();
        }

        /// <summary>
        /// Gives the intent box the ADCTextStyle2 style while it is empty and ADCTextStyle1 once it
        /// has text, which undoes the error style set by Apply. It also enables Apply.
        /// </summary>
        private void Txt_intent_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox edit = sender as TextBox;
            if (edit != null)
            {
                if (edit.Text.Length == 0)
                    edit.Style = this.FindResource("ADCTextStyle2") as Style;
                else
                    edit.Style = this.FindResource("ADCTextStyle1") as Style;
                this.btn_apply.IsEnabled = true;
            }
        }

        /// <summary>
        /// Any selection change in the sending combo box enables Apply.
        /// </summary>
        private void Cbo_key_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox combobox = sender as ComboBox;
            if (combobox != null)
            {
                this.btn_apply.IsEnabled = true;
            }
        }

        /// <summary>
        /// Hides the row list, shows the detail panel, and disables EditPanel1 while the panel is
        /// up.
        /// </summary>
        private void ShowDetail()
        {
            EditPanel1.IsEnabled = false;
            ButtonList.Visibility = Visibility.Hidden;
            btnSettingPanel1.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Reverses ShowDetail and returns focus to the list. Both Apply and Cancel call it.
        /// </summary>
        private void HideDetail()
        {
            EditPanel1.IsEnabled = true;
            ButtonList.Visibility = Visibility.Visible;
            btnSettingPanel1.Visibility = Visibility.Hidden;
            ButtonList.Focus();
        }

        /// <summary>
        /// Accepts the dialog. CurrentProfile is built from the rows whenever it is read, so it
        /// reflects the rows as they are at that time.
        /// </summary>
        private void Btn_save_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult is allowed only on a window opened with ShowDialog; otherwise
            // WPF throws InvalidOperationException.
            this.DialogResult = true;
            this.Close();
        }

        private void Btn_restore_Click(object sender, RoutedEventArgs e)
        {
            // Asks for confirmation, naming the project from the helper. Yes is the default
            // button, and any other answer leaves the rows untouched.
            MessageBoxResult result = MessageBox.Show(this, String.Format((String)Application.Current.FindResource("MSG_Button_Reset"), MDSHelper.GetProjectName()), (String)Application.Current.FindResource("STR_AppName"), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }
                
            // Resets every row in the list, not only the selected one. Each row gets its default
            // code, a label rebuilt from that code, and Enabled set to true.
            foreach (KeyInfo item in this.ButtonList.Items)
            {
                item.CurrentValue = item.DefaultKeyCode;
                item.Display = KeyNameDisplay.GetString(item.Original, item.CurrentValue);
                item.Enabled = true;

                string original = item.Original;

                // Wake-up after a restore follows a fixed rule: on for the four scan buttons, off
                // for all others. The rule does not look at the device model, so it can differ
                // from CheckWakeup. For example, on RS35 Volume Up is reset to "0" even though its
                // wake-up box is shown.
                if (original == "Scan" || original == "Left Scan" || original == "Right Scan" || original =="Pistol Scan")
                {
                    item.Wakeup = "1";
                }
                else
                {
                    item.Wakeup = "0";
                }
                
            }
            // Save is enabled so that the restored values can be kept. Nothing is saved until Save
            // is clicked.
            btn_save.IsEnabled = true;
        }

        /// <summary>
        /// Changing a check box in the list only makes Save available.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            btn_save.IsEnabled = true;
        }

        /// <summary>
        /// Toggling the wake-up box in the detail panel enables Apply. The value reaches the row
        /// only through Apply.
        /// </summary>
        private void CheckBox_Wakeup_Checked(object sender, RoutedEventArgs e)
        {
            btn_apply.IsEnabled = true;
        }
    }
}
