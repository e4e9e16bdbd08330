/*
 * Builds, for each keypad layout, a fixed table that maps a key identifier to a KeyInfo holding
 * the label shown in the UI and the key code assigned to that key by default. Four static tables
 * are filled once, when the class is first touched. Labels for keys that are not plain characters
 * (arrows, Enter, scan triggers and so on) are looked up in the running WPF application's
 * resources. GetData is the only way to reach the tables: it switches on a KeypadType and returns
 * one of the shared instances, not a copy. Because the resource lookups run during type
 * initialization, a live Application whose resources contain every STR_ key used below must exist
 * before anything calls GetData.
 */
using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.Include;
using System.Collections.Generic;
using System.Windows;

namespace MobileDeployment.UI.Assignment
{
    /// <summary>
    /// Every table is a static readonly field initializer, so all four are built in textual order
    /// (key53, key38, key41, key47) by the type initializer before the first member access
    /// completes. If Application.Current is null, a FindResource key is absent, or a resource is
    /// not a string, the exception surfaces as a TypeInitializationException and the class stays
    /// unusable for the rest of the process. Labels are read once, so resources swapped in later
    /// (for example a language change) do not change the Display strings already stored.
    /// </summary>
    public static class Device96Keys
    {
        /// <summary>
        /// Layout returned for RK96_FIFTY_THREE_KEYS: digits, Star, the four directions, Backspace,
        /// Period, Space, Prog1 and Prog2, the letters A to Z, and the four scan triggers. Star
        /// appears only in this table, and there is no Enter, ESC, Comma, TAB or function key
        /// entry. Keys are case-sensitive strings and may contain spaces, as "Left Scan" does, so
        /// callers must match them exactly. A duplicate key in any initializer makes Dictionary.Add
        /// throw while the type initializes, so each key must stay unique within its table.
        /// </summary>
        private static readonly Dictionary<string, KeyInfo> key53 = new Dictionary<string, KeyInfo>()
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
            { "Up", new KeyInfo() { Display = ((string)Application.Current.FindResource("STR_Key_move_up")), DefaultKeyCode = "KEYCODE_DPAD_UP" } },
            { "Down", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_move_down"), DefaultKeyCode = "KEYCODE_DPAD_DOWN" } },
            { "Left", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_move_left"), DefaultKeyCode = "KEYCODE_DPAD_LEFT" } },
            { "Right", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_move_right"), DefaultKeyCode = "KEYCODE_DPAD_RIGHT" } },
            { "Backspace", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_backspace"), DefaultKeyCode = "KEYCODE_DEL" } },
            { "Period", new KeyInfo() { Display = ".", DefaultKeyCode = "KEYCODE_PERIOD" } },
            { "Space", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Space"), DefaultKeyCode = "KEYCODE_SPACE" } },
            { "Prog1", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_prog1"), DefaultKeyCode = "KEYCODE_PROG_1" } },
            { "Prog2", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_prog2"), DefaultKeyCode = "KEYCODE_PROG_2" } },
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
            { "Scan", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_scan"), DefaultKeyCode = "KEYCODE_SCAN" } },
            { "Left Scan", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_left_scan"), DefaultKeyCode = "KEYCODE_SCAN_LEFT" } },
            { "Right Scan", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_right_scan"), DefaultKeyCode = "KEYCODE_SCAN_RIGHT" } },
            { "Pistol Scan",new KeyInfo(){ Display =  (string)Application.Current.FindResource("STR_Key_pistol_scan"),DefaultKeyCode="KEYCODE_SCAN_PISTOL" } },
        };

        /// <summary>
        /// Layout returned for RK96_THIRTY_EIGHT_KEYS and for any unmatched KeypadType: digits, the
        /// four directions, Enter, Backspace, ESC, Period, Comma, TAB, Prog1 and Prog2, F1 to F10,
        /// and the four scan triggers, with no letter keys and no Space. Unlike the other tables,
        /// Prog1 here defaults to KEYCODE_ESCAPE and Prog2 to KEYCODE_TAB. Each of those codes is
        /// therefore shared with another entry (ESC and TAB), so a lookup by DefaultKeyCode can
        /// find two keys.
        /// </summary>
        private static readonly Dictionary<string, KeyInfo> key38 = new Dictionary<string, KeyInfo>()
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
            { "Up", new KeyInfo() { Display = ((string)Application.Current.FindResource("STR_Key_move_up")), DefaultKeyCode = "KEYCODE_DPAD_UP" } },
            { "Down", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_move_down"), DefaultKeyCode = "KEYCODE_DPAD_DOWN" } },
            { "Left", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_move_left"), DefaultKeyCode = "KEYCODE_DPAD_LEFT" } },
            { "Right", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_move_right"), DefaultKeyCode = "KEYCODE_DPAD_RIGHT" } },
            { "Enter", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Enter"), DefaultKeyCode = "KEYCODE_ENTER" } },
            { "Backspace", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_backspace"), DefaultKeyCode = "KEYCODE_DEL" } },
            { "ESC", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_escape"), DefaultKeyCode = "KEYCODE_ESCAPE" } },
            { "Period", new KeyInfo() { Display = ".", DefaultKeyCode = "KEYCODE_PERIOD" } },
            { "Comma", new KeyInfo() { Display = ",", DefaultKeyCode = "KEYCODE_COMMA" } },
            { "TAB", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Tab"), DefaultKeyCode = "KEYCODE_TAB" } },
            { "Prog1", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_prog1"), DefaultKeyCode = "KEYCODE_ESCAPE" } },
            { "Prog2", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_prog2"), DefaultKeyCode = "KEYCODE_TAB" } },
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
            { "Scan", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_scan"), DefaultKeyCode = "KEYCODE_SCAN" } },
            { "Left Scan", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_left_scan"), DefaultKeyCode = "KEYCODE_SCAN_LEFT" } },
            { "Right Scan", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_right_scan"), DefaultKeyCode = "KEYCODE_SCAN_RIGHT" } },
            { "Pistol Scan",new KeyInfo(){ Display =  (string)Application.Current.FindResource("STR_Key_pistol_scan"),DefaultKeyCode="KEYCODE_SCAN_PISTOL" } },
        };

        /// <summary>
        /// Layout returned for RK96_FORTY_ONE_KEYS: the key38 set with Space in place of TAB, F11
        /// and F12 added, and Prog1 and Prog2 mapped to their own KEYCODE_PROG_1 and KEYCODE_PROG_2
        /// codes. Entries that appear in more than one table are separate KeyInfo instances, so
        /// editing one table's entry does not affect the same key in another table.
        /// </summary>
        private static readonly Dictionary<string, KeyInfo> key41 = new Dictionary<string, KeyInfo>()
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
            { "Up", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_move_up"), DefaultKeyCode = "KEYCODE_DPAD_UP" } },
            { "Down", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_move_down"), DefaultKeyCode = "KEYCODE_DPAD_DOWN" } },
            { "Left", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_move_left"), DefaultKeyCode = "KEYCODE_DPAD_LEFT" } },
            { "Right", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_move_right"), DefaultKeyCode = "KEYCODE_DPAD_RIGHT" } },
            { "Enter", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Enter"), DefaultKeyCode = "KEYCODE_ENTER" } },
            { "Backspace", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_backspace"), DefaultKeyCode = "KEYCODE_DEL" } },
            { "ESC", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_escape"), DefaultKeyCode = "KEYCODE_ESCAPE" } },
            { "Period", new KeyInfo() { Display = ".", DefaultKeyCode = "KEYCODE_PERIOD" } },
            { "Comma", new KeyInfo() { Display = ",", DefaultKeyCode = "KEYCODE_COMMA" } },
            { "Space", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Space"), DefaultKeyCode = "KEYCODE_SPACE" } },
            { "Prog1", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_prog1"), DefaultKeyCode = "KEYCODE_PROG_1" } },
            { "Prog2", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_prog2"), DefaultKeyCode = "KEYCODE_PROG_2" } },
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
            { "F11", new KeyInfo() { Display = "F11", DefaultKeyCode = "KEYCODE_F11" } },
            { "F12", new KeyInfo() { Display = "F12", DefaultKeyCode = "KEYCODE_F12" } },
            { "Scan", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_scan"), DefaultKeyCode = "KEYCODE_SCAN" } },
            { "Left Scan", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_left_scan"), DefaultKeyCode = "KEYCODE_SCAN_LEFT" } },
            { "Right Scan", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_right_scan"), DefaultKeyCode = "KEYCODE_SCAN_RIGHT" } },
            { "Pistol Scan", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_pistol_scan"), DefaultKeyCode = "KEYCODE_SCAN_PISTOL" } },
        };

        /// <summary>
        /// Layout returned for RK96_FORTY_SEVEN_KEYS: digits, Enter, Backspace, Period, Prog1 and
        /// Prog2, the letters A to Z, and the four scan triggers. It has no direction keys, ESC,
        /// Comma, Space or function keys, so code that expects "Up" or "Left" to exist in every
        /// table would fail its lookup here.
        /// </summary>
        private static readonly Dictionary<string, KeyInfo> key47 = new Dictionary<string, KeyInfo>()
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
            { "Enter", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Enter"), DefaultKeyCode = "KEYCODE_ENTER" } },
            { "Backspace", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_backspace"), DefaultKeyCode = "KEYCODE_DEL" } },
            { "Period", new KeyInfo() { Display = ".", DefaultKeyCode = "KEYCODE_PERIOD" } },
            { "Prog1",new KeyInfo(){ Display = (string)Application.Current.FindResource("STR_Key_prog1"),DefaultKeyCode="KEYCODE_PROG_1"}},
            { "Prog2",new KeyInfo(){ Display = (string)Application.Current.FindResource("STR_Key_prog2"),DefaultKeyCode="KEYCODE_PROG_2"}},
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
            { "Scan", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_scan"), DefaultKeyCode = "KEYCODE_SCAN" } },
            { "Left Scan", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_left_scan"), DefaultKeyCode = "KEYCODE_SCAN_LEFT" } },
            { "Right Scan", new KeyInfo() { Display = (string)Application.Current.FindResource("STR_Key_right_scan"), DefaultKeyCode = "KEYCODE_SCAN_RIGHT" } },
            { "Pistol Scan",new KeyInfo(){ Display =  (string)Application.Current.FindResource("STR_Key_pistol_scan"),DefaultKeyCode="KEYCODE_SCAN_PISTOL" } },
        };

        /// <summary>
        /// Returns the table for the given layout by reference. The field is readonly but the
        /// Dictionary it holds is not, so a caller that adds, removes or replaces entries changes
        /// the table for every later caller for the rest of the process. The result is never null,
        /// because the switch ends in a default that returns key38. Dictionary does not guarantee
        /// enumeration order by contract, so callers that lay keys out on screen should not rely on
        /// the order of the initializers.
        /// </summary>
        public static Dictionary<string, KeyInfo> GetData(KeypadType specify)
        {
            // The switch matches the enum value, so integer values cast to KeypadType that have no
            // named member still reach the default branch instead of throwing.
            switch (specify)
            {
                // A new layout needs its own case here as well as its own table. Without one, its
                // value silently falls to the default and gets the key38 layout.
                case KeypadType.RK96_FORTY_SEVEN_KEYS:
                    return key47;

                // Selects key53, the only table that contains Star.
                case KeypadType.RK96_FIFTY_THREE_KEYS:
                    return key53;

                // Selects key41, the only table with F11, F12 and both Space and direction keys.
                case KeypadType.RK96_FORTY_ONE_KEYS:
                    return key41;

                // The explicit RK96_THIRTY_EIGHT_KEYS label falls through into default, so that
                // layout and every unrecognized value share one branch. For example, a KeypadType
                // value outside the four named cases returns key38, and its caller sees F1 to F10
                // but no letter keys.
                case KeypadType.RK96_THIRTY_EIGHT_KEYS:
                default:
                    return key38;
            }
        }
    }
}
