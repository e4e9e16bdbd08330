/*
 * Supplies per-layout key tables that map a key name such as "Dpad Up" or "Alpha_KeyC" to a
 * KeyInfo holding the label shown for that key and a default key code string. Six private static
 * dictionaries hold the layouts, and GetData picks one by KeypadType, falling back to the key38
 * table for any value it does not list. Every table is built once, when the type initializes. Many
 * Display values are read from the running WPF application's resources at that moment, so the
 * application object and its string resources must exist before GetData is first called. Callers
 * receive the shared dictionary instances themselves, not copies.
 */
using System.Collections.Generic;

namespace MobileDeployment.UI.Assignment
{
    /// <summary>
    /// Holds no instance state; all six tables are static readonly fields filled by collection
    /// initializers. The class has no static constructor, so the runtime may run every one of those
    /// initializers together at any time before a static field is first read. The first GetData
    /// call therefore pays for all tables, including every FindResource lookup, even when only one
    /// layout is wanted. If any initializer throws, for example on a resource key that cannot be
    /// found or on a dictionary key written twice, the failure surfaces as a
    /// TypeInitializationException. The class then stays unusable for the life of the application
    /// domain.
    /// </summary>
    public static class Device95Keys
    {
        /// <summary>
        /// Table for RK95_TWENTY_EIGHT_KEYS. Besides the plain keys it carries an Fn_ layer whose
        /// codes can differ from the plain key of the same base name: Fn_Key5 gives
        /// KEYCODE_BRIGHTNESS_UP while Key5 gives KEYCODE_5, and Fn_F1 gives KEYCODE_F5. Default
        /// codes may repeat across entries. Key0 and Fn_Key0 both give KEYCODE_0, and Fn_Dpad Left
        /// and Soft_Home both give KEYCODE_HOME. Only the names are unique, so the table cannot be
        /// turned round into a code-to-name map without losing entries. Display is either a literal
        /// such as "1" or a localized string fetched by resource key.
        /// </summary>
        static readonly Dictionary<string, Helper.Inner.KeyInfo> key28 = new Dictionary<string, Helper.Inner.KeyInfo>{
           { "Key1", new Helper.Inner.KeyInfo() { Display = "1" , DefaultKeyCode ="KEYCODE_1"} },
           { "Key2", new Helper.Inner.KeyInfo() { Display = "2" , DefaultKeyCode ="KEYCODE_2"} },
           { "Key3", new Helper.Inner.KeyInfo() { Display = "3" , DefaultKeyCode ="KEYCODE_3"} },
           { "Key4", new Helper.Inner.KeyInfo() { Display = "4" , DefaultKeyCode ="KEYCODE_4"} },
           { "Key5", new Helper.Inner.KeyInfo() { Display = "5" , DefaultKeyCode ="KEYCODE_5"} },
           { "Key6", new Helper.Inner.KeyInfo() { Display = "6" , DefaultKeyCode ="KEYCODE_6"} },
           { "Key7", new Helper.Inner.KeyInfo() { Display = "7" , DefaultKeyCode ="KEYCODE_7"} },
           { "Key8", new Helper.Inner.KeyInfo() { Display = "8" , DefaultKeyCode ="KEYCODE_8"} },
           { "Key9", new Helper.Inner.KeyInfo() { Display = "9" , DefaultKeyCode ="KEYCODE_9"} },
           { "Key0", new Helper.Inner.KeyInfo() { Display = "0" , DefaultKeyCode ="KEYCODE_0"} },
           { "Dpad Up", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_move_up").ToString() , DefaultKeyCode ="KEYCODE_DPAD_UP"} },
           { "Dpad Down", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_move_down").ToString() , DefaultKeyCode ="KEYCODE_DPAD_DOWN"} },
           { "Dpad Left", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_move_left").ToString() , DefaultKeyCode ="KEYCODE_DPAD_LEFT"} },
           { "Dpad Right", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_move_right").ToString() , DefaultKeyCode ="KEYCODE_DPAD_RIGHT"} },
           { "Enter", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Enter").ToString() , DefaultKeyCode ="KEYCODE_ENTER"} },
           { "Backspace", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_backspace").ToString() , DefaultKeyCode ="KEYCODE_DEL"} },
           { "ESC", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_escape").ToString() , DefaultKeyCode ="KEYCODE_ESCAPE"} },
           { "Period", new Helper.Inner.KeyInfo() { Display = "." , DefaultKeyCode ="KEYCODE_PERIOD"} },
           { "Prog1", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_prog1").ToString() , DefaultKeyCode ="KEYCODE_PROG_1"} },
           { "Prog2", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_prog2").ToString() , DefaultKeyCode ="KEYCODE_PROG_2"} },
           { "F1", new Helper.Inner.KeyInfo() { Display = "F1" , DefaultKeyCode ="KEYCODE_F1"} },
           { "F2", new Helper.Inner.KeyInfo() { Display = "F2" , DefaultKeyCode ="KEYCODE_F2"} },
           { "F3", new Helper.Inner.KeyInfo() { Display = "F3" , DefaultKeyCode ="KEYCODE_F3"} },
           { "F4", new Helper.Inner.KeyInfo() { Display = "F4" , DefaultKeyCode ="KEYCODE_F4"} },
           { "Scan", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_scan").ToString() , DefaultKeyCode ="KEYCODE_SCAN"} },
           { "Left Scan", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_left_scan").ToString() , DefaultKeyCode ="KEYCODE_SCAN_LEFT"} },
           { "Right Scan", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_right_scan").ToString() , DefaultKeyCode ="KEYCODE_SCAN_RIGHT"} },
           { "Pistol Scan", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_pistol_scan").ToString() , DefaultKeyCode ="KEYCODE_SCAN_PISTOL"} },
           { "Fn_Key1", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_1").ToString() , DefaultKeyCode ="KEYCODE_F9"} },
           { "Fn_Key3", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_3").ToString() , DefaultKeyCode ="KEYCODE_KEYPAD_LOCK"} },
           { "Fn_Key4", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_4").ToString() , DefaultKeyCode ="KEYCODE_F10"} },
           { "Fn_Key5", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_5").ToString() , DefaultKeyCode ="KEYCODE_BRIGHTNESS_UP"} },
           { "Fn_Key6", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_6").ToString() , DefaultKeyCode ="KEYCODE_VOLUME_UP"} },
           { "Fn_Key7", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_7").ToString() , DefaultKeyCode ="KEYCODE_MINUS"} },
           { "Fn_Key8", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_8").ToString() , DefaultKeyCode ="KEYCODE_BRIGHTNESS_DOWN"} },
           { "Fn_Key9", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_9").ToString() , DefaultKeyCode ="KEYCODE_VOLUME_DOWN"} },
           { "Fn_Key0", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_0").ToString() , DefaultKeyCode ="KEYCODE_0"} },
           { "Fn_Dpad Up", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_up").ToString() , DefaultKeyCode ="KEYCODE_PAGE_UP"} },
           { "Fn_Dpad Down", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_down").ToString() , DefaultKeyCode ="KEYCODE_PAGE_DOWN"} },
           { "Fn_Dpad Left", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_left").ToString() , DefaultKeyCode ="KEYCODE_HOME"} },
           { "Fn_Dpad Right", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_right").ToString() , DefaultKeyCode ="KEYCODE_MOVE_END"} },
           { "Fn_Enter", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_enter").ToString() , DefaultKeyCode ="KEYCODE_ENTER"} },
           { "Fn_Backspace", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_backspace").ToString() , DefaultKeyCode ="KEYCODE_DEL"} },
           { "Fn_ESC", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_escape").ToString() , DefaultKeyCode ="KEYCODE_ESCAPE"} },
           { "Fn_Period", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_period").ToString() , DefaultKeyCode ="KEYCODE_PERIOD"} },
           { "Fn_Prog2", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_prog2").ToString() , DefaultKeyCode ="KEYCODE_SPACE"} },
           { "Fn_F1", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_f1").ToString() , DefaultKeyCode ="KEYCODE_F5"} },
           { "Fn_F2", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_f2").ToString() , DefaultKeyCode ="KEYCODE_F6"} },
           { "Fn_F3", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_f3").ToString() , DefaultKeyCode ="KEYCODE_F7"} },
           { "Fn_F4", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_f4").ToString() , DefaultKeyCode ="KEYCODE_F8"} },
           { "Soft_Back", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_soft_back").ToString() , DefaultKeyCode ="KEYCODE_BACK"} },
           { "Soft_Home", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_soft_home").ToString() , DefaultKeyCode ="KEYCODE_HOME"} },
           { "Soft_App Switch", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_soft_switch").ToString() , DefaultKeyCode ="KEYCODE_APP_SWITCH"} },
        };

        /// <summary>
        /// Table for RK95_THIRTY_EIGHT_KEYS, and also the one the default branch of GetData
        /// returns, so any layout value GetData does not list ends up here. Unlike key28 and key41,
        /// its Prog1 and Prog2 entries default to KEYCODE_ESCAPE and KEYCODE_TAB, while Fn_Prog1
        /// and Fn_Prog2 carry KEYCODE_PROG_1 and KEYCODE_PROG_2. A lookup therefore depends on the
        /// table. GetData(RK95_THIRTY_EIGHT_KEYS)["Prog1"].DefaultKeyCode is "KEYCODE_ESCAPE", but
        /// the same lookup on the twenty-eight-key layout gives "KEYCODE_PROG_1". Its Fn_F entries
        /// are Fn_F1 to Fn_F4, Fn_F6, Fn_F7, Fn_F9 and Fn_F10. For any other name the indexer
        /// throws KeyNotFoundException.
        /// </summary>
        static readonly Dictionary<string, Helper.Inner.KeyInfo> key38 = new Dictionary<string, Helper.Inner.KeyInfo>{
           { "Key1", new Helper.Inner.KeyInfo() { Display = "1" , DefaultKeyCode ="KEYCODE_1"} },
           { "Key2", new Helper.Inner.KeyInfo() { Display = "2" , DefaultKeyCode ="KEYCODE_2"} },
           { "Key3", new Helper.Inner.KeyInfo() { Display = "3" , DefaultKeyCode ="KEYCODE_3"} },
           { "Key4", new Helper.Inner.KeyInfo() { Display = "4" , DefaultKeyCode ="KEYCODE_4"} },
           { "Key5", new Helper.Inner.KeyInfo() { Display = "5" , DefaultKeyCode ="KEYCODE_5"} },
           { "Key6", new Helper.Inner.KeyInfo() { Display = "6" , DefaultKeyCode ="KEYCODE_6"} },
           { "Key7", new Helper.Inner.KeyInfo() { Display = "7" , DefaultKeyCode ="KEYCODE_7"} },
           { "Key8", new Helper.Inner.KeyInfo() { Display = "8" , DefaultKeyCode ="KEYCODE_8"} },
           { "Key9", new Helper.Inner.KeyInfo() { Display = "9" , DefaultKeyCode ="KEYCODE_9"} },
           { "Key0", new Helper.Inner.KeyInfo() { Display = "0" , DefaultKeyCode ="KEYCODE_0"} },
           { "Dpad Up", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_move_up").ToString() , DefaultKeyCode ="KEYCODE_DPAD_UP"} },
           { "Dpad Down", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_move_down").ToString() , DefaultKeyCode ="KEYCODE_DPAD_DOWN"} },
           { "Dpad Left", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_move_left").ToString() , DefaultKeyCode ="KEYCODE_DPAD_LEFT"} },
           { "Dpad Right", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_move_right").ToString() , DefaultKeyCode ="KEYCODE_DPAD_RIGHT"} },
           { "Enter", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Enter").ToString() , DefaultKeyCode ="KEYCODE_ENTER"} },
           { "Backspace", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_backspace").ToString() , DefaultKeyCode ="KEYCODE_DEL"} },
           { "ESC", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_escape").ToString() , DefaultKeyCode ="KEYCODE_ESCAPE"} },
           { "Period", new Helper.Inner.KeyInfo() { Display = "." , DefaultKeyCode ="KEYCODE_PERIOD"} },
           { "Comma", new Helper.Inner.KeyInfo() { Display = "," , DefaultKeyCode ="KEYCODE_COMMA"} },
           { "Space", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Space").ToString() , DefaultKeyCode ="KEYCODE_SPACE"} },
           { "Prog1", new Helper.Inner.KeyInfo() { Display =App.Current.FindResource("STR_Key_prog1").ToString() , DefaultKeyCode ="KEYCODE_ESCAPE"} },
           { "Prog2", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_prog2").ToString() , DefaultKeyCode ="KEYCODE_TAB"} },
           { "F1", new Helper.Inner.KeyInfo() { Display = "F1" , DefaultKeyCode ="KEYCODE_F1"} },
           { "F2", new Helper.Inner.KeyInfo() { Display = "F2" , DefaultKeyCode ="KEYCODE_F2"} },
           { "F3", new Helper.Inner.KeyInfo() { Display = "F3" , DefaultKeyCode ="KEYCODE_F3"} },
           { "F4", new Helper.Inner.KeyInfo() { Display = "F4" , DefaultKeyCode ="KEYCODE_F4"} },
           { "F5", new Helper.Inner.KeyInfo() { Display = "F5" , DefaultKeyCode ="KEYCODE_F5"} },
           { "F6", new Helper.Inner.KeyInfo() { Display = "F6" , DefaultKeyCode ="KEYCODE_F6"} },
           { "F7", new Helper.Inner.KeyInfo() { Display = "F7" , DefaultKeyCode ="KEYCODE_F7"} },
           { "F8", new Helper.Inner.KeyInfo() { Display = "F8" , DefaultKeyCode ="KEYCODE_F8"} },
           { "F9", new Helper.Inner.KeyInfo() { Display = "F9" , DefaultKeyCode ="KEYCODE_F9"} },
           { "F10", new Helper.Inner.KeyInfo() { Display = "F10" , DefaultKeyCode ="KEYCODE_F10"} },
           { "Scan", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_scan").ToString() , DefaultKeyCode ="KEYCODE_SCAN"} },
           { "Left Scan", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_left_scan").ToString() , DefaultKeyCode ="KEYCODE_SCAN_LEFT"} },
           { "Right Scan", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_right_scan").ToString() , DefaultKeyCode ="KEYCODE_SCAN_RIGHT"} },
           { "Pistol Scan", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_pistol_scan").ToString() , DefaultKeyCode ="KEYCODE_SCAN_PISTOL"} },
           { "Fn_Dpad Up", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_up").ToString() , DefaultKeyCode ="KEYCODE_PAGE_UP"} },
           { "Fn_Dpad Down", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_down").ToString() , DefaultKeyCode ="KEYCODE_PAGE_DOWN"} },
           { "Fn_Dpad Left", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_left").ToString() , DefaultKeyCode ="KEYCODE_HOME"} },
           { "Fn_Dpad Right", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_right").ToString() , DefaultKeyCode ="KEYCODE_MOVE_END"} },
           { "Fn_Enter", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_enter").ToString() , DefaultKeyCode ="KEYCODE_ENTER"} },
           { "Fn_Backspace", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_backspace").ToString() , DefaultKeyCode ="KEYCODE_ENTER"} },
           { "Fn_ESC", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_escape").ToString() , DefaultKeyCode ="KEYCODE_ESCAPE"} },
           { "Fn_Space", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_space").ToString() , DefaultKeyCode ="KEYCODE_WINDOW"} },
           { "Fn_Prog1", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_prog1").ToString() , DefaultKeyCode ="KEYCODE_PROG_1"} },
           { "Fn_Prog2", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_prog2").ToString() , DefaultKeyCode ="KEYCODE_PROG_2"} },
           { "Fn_F1", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_f1").ToString() , DefaultKeyCode ="KEYCODE_F11"} },
           { "Fn_F2", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_f2").ToString() , DefaultKeyCode ="KEYCODE_F12"} },
           { "Fn_F3", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_f3").ToString() , DefaultKeyCode ="KEYCODE_F13"} },
           { "Fn_F4", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_f4").ToString() , DefaultKeyCode ="KEYCODE_F14"} },
           { "Fn_F6", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_f6").ToString() , DefaultKeyCode ="KEYCODE_BRIGHTNESS_UP"} },
           { "Fn_F7", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_f7").ToString() , DefaultKeyCode ="KEYCODE_VOLUME_UP"} },
           { "Fn_F9", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_f9").ToString() , DefaultKeyCode ="KEYCODE_BRIGHTNESS_DOWN"} },
           { "Fn_F10", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_f10").ToString() , DefaultKeyCode ="KEYCODE_VOLUME_DOWN"} },
           { "Soft_Back", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_soft_back").ToString() , DefaultKeyCode ="KEYCODE_BACK"} },
           { "Soft_Home", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_soft_home").ToString() , DefaultKeyCode ="KEYCODE_HOME"} },
           { "Soft_App Switch", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_soft_switch").ToString() , DefaultKeyCode ="KEYCODE_APP_SWITCH"} },
        };

        /// <summary>
        /// Table for RK95_THIRTY_EIGHT_KEYS_12FN. It has F1 to F12 but no Prog1 or Prog2 entry.
        /// Fn_F1 through Fn_F7 default to the same codes as F1 through F7, as does Fn_F10 to
        /// KEYCODE_F10. Fn_F8, Fn_F9, Fn_F11 and Fn_F12 give brightness and volume codes instead.
        /// Its Fn_Backspace label comes from STR_key_shift_backspace, spelled with a lowercase k.
        /// WPF resource keys are compared exactly, so that name is a separate resource from the
        /// STR_Key_ family and must be defined on its own. As a result, the same key name can carry
        /// a different label here than in key38.
        /// </summary>
        static readonly Dictionary<string, Helper.Inner.KeyInfo> key38_2 = new Dictionary<string, Helper.Inner.KeyInfo>{
           { "Key1", new Helper.Inner.KeyInfo() { Display = "1" , DefaultKeyCode ="KEYCODE_1"} },
           { "Key2", new Helper.Inner.KeyInfo() { Display = "2" , DefaultKeyCode ="KEYCODE_2"} },
           { "Key3", new Helper.Inner.KeyInfo() { Display = "3" , DefaultKeyCode ="KEYCODE_3"} },
           { "Key4", new Helper.Inner.KeyInfo() { Display = "4" , DefaultKeyCode ="KEYCODE_4"} },
           { "Key5", new Helper.Inner.KeyInfo() { Display = "5" , DefaultKeyCode ="KEYCODE_5"} },
           { "Key6", new Helper.Inner.KeyInfo() { Display = "6" , DefaultKeyCode ="KEYCODE_6"} },
           { "Key7", new Helper.Inner.KeyInfo() { Display = "7" , DefaultKeyCode ="KEYCODE_7"} },
           { "Key8", new Helper.Inner.KeyInfo() { Display = "8" , DefaultKeyCode ="KEYCODE_8"} },
           { "Key9", new Helper.Inner.KeyInfo() { Display = "9" , DefaultKeyCode ="KEYCODE_9"} },
           { "Key0", new Helper.Inner.KeyInfo() { Display = "0" , DefaultKeyCode ="KEYCODE_0"} },
           { "Dpad Up", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_move_up").ToString() , DefaultKeyCode ="KEYCODE_DPAD_UP"} },
           { "Dpad Down", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_move_down").ToString() , DefaultKeyCode ="KEYCODE_DPAD_DOWN"} },
           { "Dpad Left", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_move_left").ToString() , DefaultKeyCode ="KEYCODE_DPAD_LEFT"} },
           { "Dpad Right", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_move_right").ToString() , DefaultKeyCode ="KEYCODE_DPAD_RIGHT"} },
           { "Enter", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Enter").ToString() , DefaultKeyCode ="KEYCODE_ENTER"} },
           { "Backspace", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_backspace").ToString() , DefaultKeyCode ="KEYCODE_DEL"} },
           { "ESC", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_escape").ToString() , DefaultKeyCode ="KEYCODE_ESCAPE"} },
           { "Period", new Helper.Inner.KeyInfo() { Display = "." , DefaultKeyCode ="KEYCODE_PERIOD"} },
           { "Comma", new Helper.Inner.KeyInfo() { Display = "," , DefaultKeyCode ="KEYCODE_COMMA"} },
           { "Space", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Space").ToString() , DefaultKeyCode ="KEYCODE_SPACE"} },
           { "F1", new Helper.Inner.KeyInfo() { Display = "F1" , DefaultKeyCode ="KEYCODE_F1"} },
           { "F2", new Helper.Inner.KeyInfo() { Display = "F2" , DefaultKeyCode ="KEYCODE_F2"} },
           { "F3", new Helper.Inner.KeyInfo() { Display = "F3" , DefaultKeyCode ="KEYCODE_F3"} },
           { "F4", new Helper.Inner.KeyInfo() { Display = "F4" , DefaultKeyCode ="KEYCODE_F4"} },
           { "F5", new Helper.Inner.KeyInfo() { Display = "F5" , DefaultKeyCode ="KEYCODE_F5"} },
           { "F6", new Helper.Inner.KeyInfo() { Display = "F6" , DefaultKeyCode ="KEYCODE_F6"} },
           { "F7", new Helper.Inner.KeyInfo() { Display = "F7" , DefaultKeyCode ="KEYCODE_F7"} },
           { "F8", new Helper.Inner.KeyInfo() { Display = "F8" , DefaultKeyCode ="KEYCODE_F8"} },
           { "F9", new Helper.Inner.KeyInfo() { Display = "F9" , DefaultKeyCode ="KEYCODE_F9"} },
           { "F10", new Helper.Inner.KeyInfo() { Display = "F10" , DefaultKeyCode ="KEYCODE_F10"} },
           { "F11", new Helper.Inner.KeyInfo() { Display = "F11" , DefaultKeyCode ="KEYCODE_F11"} },
           { "F12", new Helper.Inner.KeyInfo() { Display = "F12" , DefaultKeyCode ="KEYCODE_F12"} },
           { "Scan", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_scan").ToString() , DefaultKeyCode ="KEYCODE_SCAN"} },
           { "Left Scan", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_left_scan").ToString() , DefaultKeyCode ="KEYCODE_SCAN_LEFT"} },
           { "Right Scan", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_right_scan").ToString() , DefaultKeyCode ="KEYCODE_SCAN_RIGHT"} },
           { "Pistol Scan", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_pistol_scan").ToString() , DefaultKeyCode ="KEYCODE_SCAN_PISTOL"} },
           { "Fn_Dpad Up", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_up").ToString() , DefaultKeyCode ="KEYCODE_PAGE_UP"} },
           { "Fn_Dpad Down", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_down").ToString() , DefaultKeyCode ="KEYCODE_PAGE_DOWN"} },
           { "Fn_Dpad Left", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_left").ToString() , DefaultKeyCode ="KEYCODE_HOME"} },
           { "Fn_Dpad Right", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_right").ToString() , DefaultKeyCode ="KEYCODE_MOVE_END"} },
           { "Fn_Enter", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_enter").ToString() , DefaultKeyCode ="KEYCODE_ENTER"} },
           { "Fn_Backspace", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_key_shift_backspace").ToString() , DefaultKeyCode ="KEYCODE_ENTER"} },
           { "Fn_ESC", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_escape").ToString() , DefaultKeyCode ="KEYCODE_ESCAPE"} },
           { "Fn_Space", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_space").ToString() , DefaultKeyCode ="KEYCODE_WINDOW"} },
           { "Fn_F1", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_f1").ToString() , DefaultKeyCode ="KEYCODE_F1"} },
           { "Fn_F2", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_f2").ToString() , DefaultKeyCode ="KEYCODE_F2"} },
           { "Fn_F3", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_f3").ToString() , DefaultKeyCode ="KEYCODE_F3"} },
           { "Fn_F4", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_f4").ToString() , DefaultKeyCode ="KEYCODE_F4"} },
           { "Fn_F5", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_f5").ToString() , DefaultKeyCode ="KEYCODE_F5"} },
           { "Fn_F6", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_f6").ToString() , DefaultKeyCode ="KEYCODE_F6"} },
           { "Fn_F7", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_f7").ToString() , DefaultKeyCode ="KEYCODE_F7"} },
           { "Fn_F8", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_f8").ToString() , DefaultKeyCode ="KEYCODE_BRIGHTNESS_UP"} },
           { "Fn_F9", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_f9").ToString() , DefaultKeyCode ="KEYCODE_VOLUME_UP"} },
           { "Fn_F10", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_f10").ToString() , DefaultKeyCode ="KEYCODE_F10"} },
           { "Fn_F11", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_f11").ToString() , DefaultKeyCode ="KEYCODE_BRIGHTNESS_DOWN"} },
           { "Fn_F12", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_fn_f12").ToString() , DefaultKeyCode ="KEYCODE_VOLUME_DOWN"} },
           { "Soft_Back", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_soft_back").ToString() , DefaultKeyCode ="KEYCODE_BACK"} },
           { "Soft_Home", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_soft_home").ToString() , DefaultKeyCode ="KEYCODE_HOME"} },
           { "Soft_App Switch", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_soft_switch").ToString() , DefaultKeyCode ="KEYCODE_APP_SWITCH"} },
        };

        /// <summary>
        /// Table for RK95_FORTY_ONE_KEYS. It has no Fn_ entries; its only prefixed names are
        /// Alpha_Backspace and the three Soft_ entries. Prog1 and Prog2 default to KEYCODE_PROG_1
        /// and KEYCODE_PROG_2, matching key28 rather than key38. Alpha_Backspace uses the same
        /// label resource and the same code, KEYCODE_KEYPAD_LOCK, as Shift_Backspace in key50 and
        /// key52, but under a different name. Asking this table for "Shift_Backspace", or those
        /// tables for "Alpha_Backspace", gets KeyNotFoundException from the indexer and false from
        /// TryGetValue.
        /// </summary>
        static readonly Dictionary<string, Helper.Inner.KeyInfo> key41 = new Dictionary<string, Helper.Inner.KeyInfo>{
           { "Key1", new Helper.Inner.KeyInfo() { Display = "1" , DefaultKeyCode ="KEYCODE_1"} },
           { "Key2", new Helper.Inner.KeyInfo() { Display = "2" , DefaultKeyCode ="KEYCODE_2"} },
           { "Key3", new Helper.Inner.KeyInfo() { Display = "3" , DefaultKeyCode ="KEYCODE_3"} },
           { "Key4", new Helper.Inner.KeyInfo() { Display = "4" , DefaultKeyCode ="KEYCODE_4"} },
           { "Key5", new Helper.Inner.KeyInfo() { Display = "5" , DefaultKeyCode ="KEYCODE_5"} },
           { "Key6", new Helper.Inner.KeyInfo() { Display = "6" , DefaultKeyCode ="KEYCODE_6"} },
           { "Key7", new Helper.Inner.KeyInfo() { Display = "7" , DefaultKeyCode ="KEYCODE_7"} },
           { "Key8", new Helper.Inner.KeyInfo() { Display = "8" , DefaultKeyCode ="KEYCODE_8"} },
           { "Key9", new Helper.Inner.KeyInfo() { Display = "9" , DefaultKeyCode ="KEYCODE_9"} },
           { "Key0", new Helper.Inner.KeyInfo() { Display = "0" , DefaultKeyCode ="KEYCODE_0"} },
           { "Dpad Up", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_move_up").ToString() , DefaultKeyCode ="KEYCODE_DPAD_UP"} },
           { "Dpad Down", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_move_down").ToString() , DefaultKeyCode ="KEYCODE_DPAD_DOWN"} },
           { "Dpad Left", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_move_left").ToString() , DefaultKeyCode ="KEYCODE_DPAD_LEFT"} },
           { "Dpad Right", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_move_right").ToString() , DefaultKeyCode ="KEYCODE_DPAD_RIGHT"} },
           { "Enter", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Enter").ToString() , DefaultKeyCode ="KEYCODE_ENTER"} },
           { "Backspace", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_backspace").ToString() , DefaultKeyCode ="KEYCODE_DEL"} },
           { "ESC", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_escape").ToString() , DefaultKeyCode ="KEYCODE_ESCAPE"} },
           { "Period", new Helper.Inner.KeyInfo() { Display = "." , DefaultKeyCode ="KEYCODE_PERIOD"} },
           { "Comma", new Helper.Inner.KeyInfo() { Display = "," , DefaultKeyCode ="KEYCODE_COMMA"} },
           { "Space", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Space").ToString() , DefaultKeyCode ="KEYCODE_SPACE"} },
           { "Prog1", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_prog1").ToString() , DefaultKeyCode ="KEYCODE_PROG_1"} },
           { "Prog2", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_prog2").ToString() , DefaultKeyCode ="KEYCODE_PROG_2"} },
           { "F1", new Helper.Inner.KeyInfo() { Display = "F1" , DefaultKeyCode ="KEYCODE_F1"} },
           { "F2", new Helper.Inner.KeyInfo() { Display = "F2" , DefaultKeyCode ="KEYCODE_F2"} },
           { "F3", new Helper.Inner.KeyInfo() { Display = "F3" , DefaultKeyCode ="KEYCODE_F3"} },
           { "F4", new Helper.Inner.KeyInfo() { Display = "F4" , DefaultKeyCode ="KEYCODE_F4"} },
           { "F5", new Helper.Inner.KeyInfo() { Display = "F5" , DefaultKeyCode ="KEYCODE_F5"} },
           { "F6", new Helper.Inner.KeyInfo() { Display = "F6" , DefaultKeyCode ="KEYCODE_F6"} },
           { "F7", new Helper.Inner.KeyInfo() { Display = "F7" , DefaultKeyCode ="KEYCODE_F7"} },
           { "F8", new Helper.Inner.KeyInfo() { Display = "F8" , DefaultKeyCode ="KEYCODE_F8"} },
           { "F9", new Helper.Inner.KeyInfo() { Display = "F9" , DefaultKeyCode ="KEYCODE_F9"} },
           { "F10", new Helper.Inner.KeyInfo() { Display = "F10" , DefaultKeyCode ="KEYCODE_F10"} },
           { "F11", new Helper.Inner.KeyInfo() { Display = "F11" , DefaultKeyCode ="KEYCODE_F11"} },
           { "F12", new Helper.Inner.KeyInfo() { Display = "F12" , DefaultKeyCode ="KEYCODE_F12"} },
           { "Scan", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_scan").ToString() , DefaultKeyCode ="KEYCODE_SCAN"} },
           { "Left Scan", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_left_scan").ToString() , DefaultKeyCode ="KEYCODE_SCAN_LEFT"} },
           { "Right Scan", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_right_scan").ToString() , DefaultKeyCode ="KEYCODE_SCAN_RIGHT"} },
           { "Pistol Scan", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_pistol_scan").ToString() , DefaultKeyCode ="KEYCODE_SCAN_PISTOL"} },
           { "Alpha_Backspace", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_key_shift_backspace").ToString() , DefaultKeyCode ="KEYCODE_KEYPAD_LOCK"} },
           { "Soft_Back", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_soft_back").ToString() , DefaultKeyCode ="KEYCODE_BACK"} },
           { "Soft_Home", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_soft_home").ToString() , DefaultKeyCode ="KEYCODE_HOME"} },
           { "Soft_App Switch", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_soft_switch").ToString() , DefaultKeyCode ="KEYCODE_APP_SWITCH"} },
        };

        /// <summary>
        /// Table for RK95_FIFTY_KEYS. It adds the letter keys KeyA to KeyZ plus Shift_ and Alpha_
        /// layers, and has no ESC or Space entry. Prog1 and Prog2 here show the STR_Key_escape and
        /// STR_Tab labels and default to KEYCODE_ESCAPE and KEYCODE_TAB. The Alpha_ layer follows a
        /// pattern. Alpha_KeyA to Alpha_KeyL step through KEYCODE_F1 to KEYCODE_F12: A is F1, so L,
        /// the twelfth letter, is F12. Alpha_KeyM to Alpha_KeyX give KEYCODE_SHIFT_ followed by the
        /// same letter. Alpha_KeyY and Alpha_KeyZ give volume down and volume up. Code strings are
        /// stored exactly as written; nothing here checks them against a list.
        /// </summary>
        static readonly Dictionary<string, Helper.Inner.KeyInfo> key50 = new Dictionary<string, Helper.Inner.KeyInfo>{
           { "Key1", new Helper.Inner.KeyInfo() { Display = "1" , DefaultKeyCode ="KEYCODE_1"} },
           { "Key2", new Helper.Inner.KeyInfo() { Display = "2" , DefaultKeyCode ="KEYCODE_2"} },
           { "Key3", new Helper.Inner.KeyInfo() { Display = "3" , DefaultKeyCode ="KEYCODE_3"} },
           { "Key4", new Helper.Inner.KeyInfo() { Display = "4" , DefaultKeyCode ="KEYCODE_4"} },
           { "Key5", new Helper.Inner.KeyInfo() { Display = "5" , DefaultKeyCode ="KEYCODE_5"} },
           { "Key6", new Helper.Inner.KeyInfo() { Display = "6" , DefaultKeyCode ="KEYCODE_6"} },
           { "Key7", new Helper.Inner.KeyInfo() { Display = "7" , DefaultKeyCode ="KEYCODE_7"} },
           { "Key8", new Helper.Inner.KeyInfo() { Display = "8" , DefaultKeyCode ="KEYCODE_8"} },
           { "Key9", new Helper.Inner.KeyInfo() { Display = "9" , DefaultKeyCode ="KEYCODE_9"} },
           { "Key0", new Helper.Inner.KeyInfo() { Display = "0" , DefaultKeyCode ="KEYCODE_0"} },
           { "Dpad Up", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_move_up").ToString() , DefaultKeyCode ="KEYCODE_DPAD_UP"} },
           { "Dpad Down", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_move_down").ToString() , DefaultKeyCode ="KEYCODE_DPAD_DOWN"} },
           { "Dpad Left", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_move_left").ToString() , DefaultKeyCode ="KEYCODE_DPAD_LEFT"} },
           { "Dpad Right", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_move_right").ToString() , DefaultKeyCode ="KEYCODE_DPAD_RIGHT"} },
           { "Enter", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Enter").ToString() , DefaultKeyCode ="KEYCODE_ENTER"} },
           { "Backspace", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_backspace").ToString() , DefaultKeyCode ="KEYCODE_DEL"} },
           { "Period", new Helper.Inner.KeyInfo() { Display = "." , DefaultKeyCode ="KEYCODE_PERIOD"} },
           { "Comma", new Helper.Inner.KeyInfo() { Display = "," , DefaultKeyCode ="KEYCODE_COMMA"} },
           { "Prog1", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_escape").ToString() , DefaultKeyCode ="KEYCODE_ESCAPE"} },
           { "Prog2", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Tab").ToString() , DefaultKeyCode ="KEYCODE_TAB"} },
           { "KeyA", new Helper.Inner.KeyInfo() { Display = "A" , DefaultKeyCode ="KEYCODE_A"} },
           { "KeyB", new Helper.Inner.KeyInfo() { Display = "B" , DefaultKeyCode ="KEYCODE_B"} },
           { "KeyC", new Helper.Inner.KeyInfo() { Display = "C" , DefaultKeyCode ="KEYCODE_C"} },
           { "KeyD", new Helper.Inner.KeyInfo() { Display = "D" , DefaultKeyCode ="KEYCODE_D"} },
           { "KeyE", new Helper.Inner.KeyInfo() { Display = "E" , DefaultKeyCode ="KEYCODE_E"} },
           { "KeyF", new Helper.Inner.KeyInfo() { Display = "F" , DefaultKeyCode ="KEYCODE_F"} },
           { "KeyG", new Helper.Inner.KeyInfo() { Display = "G" , DefaultKeyCode ="KEYCODE_G"} },
           { "KeyH", new Helper.Inner.KeyInfo() { Display = "H" , DefaultKeyCode ="KEYCODE_H"} },
           { "KeyI", new Helper.Inner.KeyInfo() { Display = "I" , DefaultKeyCode ="KEYCODE_I"} },
           { "KeyJ", new Helper.Inner.KeyInfo() { Display = "J" , DefaultKeyCode ="KEYCODE_J"} },
           { "KeyK", new Helper.Inner.KeyInfo() { Display = "K" , DefaultKeyCode ="KEYCODE_K"} },
           { "KeyL", new Helper.Inner.KeyInfo() { Display = "L" , DefaultKeyCode ="KEYCODE_L"} },
           { "KeyM", new Helper.Inner.KeyInfo() { Display = "M" , DefaultKeyCode ="KEYCODE_M"} },
           { "KeyN", new Helper.Inner.KeyInfo() { Display = "N" , DefaultKeyCode ="KEYCODE_N"} },
           { "KeyO", new Helper.Inner.KeyInfo() { Display = "O" , DefaultKeyCode ="KEYCODE_O"} },
           { "KeyP", new Helper.Inner.KeyInfo() { Display = "P" , DefaultKeyCode ="KEYCODE_P"} },
           { "KeyQ", new Helper.Inner.KeyInfo() { Display = "Q" , DefaultKeyCode ="KEYCODE_Q"} },
           { "KeyR", new Helper.Inner.KeyInfo() { Display = "R" , DefaultKeyCode ="KEYCODE_R"} },
           { "KeyS", new Helper.Inner.KeyInfo() { Display = "S" , DefaultKeyCode ="KEYCODE_S"} },
           { "KeyT", new Helper.Inner.KeyInfo() { Display = "T" , DefaultKeyCode ="KEYCODE_T"} },
           { "KeyU", new Helper.Inner.KeyInfo() { Display = "U" , DefaultKeyCode ="KEYCODE_U"} },
           { "KeyV", new Helper.Inner.KeyInfo() { Display = "V" , DefaultKeyCode ="KEYCODE_V"} },
           { "KeyW", new Helper.Inner.KeyInfo() { Display = "W" , DefaultKeyCode ="KEYCODE_W"} },
           { "KeyX", new Helper.Inner.KeyInfo() { Display = "X" , DefaultKeyCode ="KEYCODE_X"} },
           { "KeyY", new Helper.Inner.KeyInfo() { Display = "Y" , DefaultKeyCode ="KEYCODE_Y"} },
           { "KeyZ", new Helper.Inner.KeyInfo() { Display = "Z" , DefaultKeyCode ="KEYCODE_Z"} },
           { "Scan", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_scan").ToString() , DefaultKeyCode ="KEYCODE_SCAN"} },
           { "Left Scan", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_left_scan").ToString() , DefaultKeyCode ="KEYCODE_SCAN_LEFT"} },
           { "Right Scan", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_right_scan").ToString() , DefaultKeyCode ="KEYCODE_SCAN_RIGHT"} },
           { "Pistol Scan", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_pistol_scan").ToString() , DefaultKeyCode ="KEYCODE_SCAN_PISTOL"} },
           { "Soft_Back", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_soft_back").ToString() , DefaultKeyCode ="KEYCODE_BACK"} },
           { "Soft_Home", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_soft_home").ToString() , DefaultKeyCode ="KEYCODE_HOME"} },
           { "Soft_App Switch", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_soft_switch").ToString() , DefaultKeyCode ="KEYCODE_APP_SWITCH"} },
           { "Shift_Backspace", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_key_shift_backspace").ToString(),DefaultKeyCode ="KEYCODE_KEYPAD_LOCK"} },
           { "Shift_Key1" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyShift_1").ToString(),DefaultKeyCode ="KEYCODE_EXCLAMATION_MARK"}},
           { "Shift_Key2" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyShift_2").ToString(),DefaultKeyCode ="KEYCODE_SHIFT_2"}},
           { "Shift_Key3" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyShift_3").ToString(),DefaultKeyCode ="KEYCODE_SHIFT_3"}},
           { "Shift_Key4" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyShift_4").ToString(),DefaultKeyCode ="KEYCODE_DOLLAR"}},
           { "Shift_Key5" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyShift_5").ToString(),DefaultKeyCode ="KEYCODE_PERCENT"}},
           { "Shift_Key6" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyShift_6").ToString(),DefaultKeyCode ="KEYCODE_CIRCUMFLEX"}},
           { "Shift_Key7" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyShift_7").ToString(),DefaultKeyCode ="KEYCODE_AMPERSAND"}},
           { "Shift_Key8" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyShift_8").ToString(),DefaultKeyCode ="KEYCODE_SHIFT_8"}},
           { "Shift_Key9" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyShift_9").ToString(),DefaultKeyCode ="KEYCODE_SHIFT_9"}},
           { "Shift_Key0" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyShift_0").ToString(),DefaultKeyCode ="KEYCODE_SHIFT_0"}},
           { "Shift_Period" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyShift_period").ToString(),DefaultKeyCode ="KEYCODE_LESS_THAN"}},
           { "Alpha_KeyA", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_a").ToString() , DefaultKeyCode ="KEYCODE_F1"} },
           { "Alpha_KeyB", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_b").ToString() , DefaultKeyCode ="KEYCODE_F2"} },
           { "Alpha_KeyC", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_c").ToString() , DefaultKeyCode ="KEYCODE_F3"} },
           { "Alpha_KeyD", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_d").ToString() , DefaultKeyCode ="KEYCODE_F4"} },
           { "Alpha_KeyE", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_e").ToString() , DefaultKeyCode ="KEYCODE_F5"} },
           { "Alpha_KeyF", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_f").ToString() , DefaultKeyCode ="KEYCODE_F6"} },
           { "Alpha_KeyG", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_g").ToString() , DefaultKeyCode ="KEYCODE_F7"} },
           { "Alpha_KeyH", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_h").ToString() , DefaultKeyCode ="KEYCODE_F8"} },
           { "Alpha_KeyI", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_i").ToString() , DefaultKeyCode ="KEYCODE_F9"} },
           { "Alpha_KeyJ", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_j").ToString() , DefaultKeyCode ="KEYCODE_F10"} },
           { "Alpha_KeyK", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_k").ToString() , DefaultKeyCode ="KEYCODE_F11"} },
           { "Alpha_KeyL", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_l").ToString() , DefaultKeyCode ="KEYCODE_F12"} },
           { "Alpha_KeyM", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_m").ToString() , DefaultKeyCode ="KEYCODE_SHIFT_M"} },
           { "Alpha_KeyN", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_n").ToString() , DefaultKeyCode ="KEYCODE_SHIFT_N"} },
           { "Alpha_KeyO", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_o").ToString() , DefaultKeyCode ="KEYCODE_SHIFT_O"} },
           { "Alpha_KeyP", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_p").ToString() , DefaultKeyCode ="KEYCODE_SHIFT_P"} },
           { "Alpha_KeyQ", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_q").ToString() , DefaultKeyCode ="KEYCODE_SHIFT_Q"} },
           { "Alpha_KeyR", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_r").ToString() , DefaultKeyCode ="KEYCODE_SHIFT_R"} },
           { "Alpha_KeyS", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_s").ToString() , DefaultKeyCode ="KEYCODE_SHIFT_S"} },
           { "Alpha_KeyT", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_t").ToString() , DefaultKeyCode ="KEYCODE_SHIFT_T"} },
           { "Alpha_KeyU", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_u").ToString() , DefaultKeyCode ="KEYCODE_SHIFT_U"} },
           { "Alpha_KeyV", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_v").ToString() , DefaultKeyCode ="KEYCODE_SHIFT_V"} },
           { "Alpha_KeyW", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_w").ToString() , DefaultKeyCode ="KEYCODE_SHIFT_W"} },
           { "Alpha_KeyX", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_x").ToString() , DefaultKeyCode ="KEYCODE_SHIFT_X"} },
           { "Alpha_KeyY", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_y").ToString() , DefaultKeyCode ="KEYCODE_VOLUME_DOWN"} },
           { "Alpha_KeyZ", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_z").ToString() , DefaultKeyCode ="KEYCODE_VOLUME_UP"} },
        };
        /// <summary>
        /// Returns the table for a keypad layout. The result is one of the shared static
        /// dictionaries, not a copy, so an Add, Remove or indexer assignment through it changes
        /// what every later caller sees for that layout. The readonly modifier only fixes which
        /// dictionary each field refers to, not its contents. Dictionary tolerates concurrent
        /// readers only while nothing writes to it. Repeated calls with the same layout return the
        /// same instance. Note that the default branch and RK95_THIRTY_EIGHT_KEYS return the same
        /// key38 instance, so two results being the same object does not by itself mean the same
        /// layout value was passed.
        /// </summary>
        public static Dictionary<string, Helper.Inner.KeyInfo> GetData(Helper.Include.KeypadType specify)
        {
            // Selection is by exact enum value; nothing derives a table from the key count in the
            // layout name, so every layout that needs its own table needs its own case label. No
            // branch throws for an unrecognized value. A KeypadType member without a case, or an
            // integer cast to KeypadType that matches no member, takes the default branch and
            // silently gets key38.
            switch (specify)
            {
                // RK95_TWENTY_EIGHT_KEYS selects key28. Its twenty-eight unprefixed names are the
                // ten digits, the four D-pad keys, Enter, Backspace, ESC, Period, Prog1, Prog2, F1
                // to F4 and the four scan keys; every other name in it carries an Fn_ or Soft_
                // prefix.
                case Helper.Include.KeypadType.RK95_TWENTY_EIGHT_KEYS:
                    // Example: GetData(RK95_TWENTY_EIGHT_KEYS)["Fn_Dpad Up"].DefaultKeyCode is
                    // "KEYCODE_PAGE_UP", while the unprefixed "Dpad Up" in the same table gives
                    // "KEYCODE_DPAD_UP".
                    return key28;
                // The default branch also returns key38, so this case and the fallback hand out
                // the same instance. If either is pointed at a different table, decide whether the
                // other should follow, or unlisted layouts and this one will start to differ.
                case Helper.Include.KeypadType.RK95_THIRTY_EIGHT_KEYS:
                    // Example: ["Fn_Space"].DefaultKeyCode here is "KEYCODE_WINDOW", while
                    // ["Space"] is "KEYCODE_SPACE". Key names are compared with the default
                    // case-sensitive string comparer, so "fn_space" or "Fn_space" finds nothing.
                    return key38;
                // The 12FN variant gets its own table, key38_2, rather than key38. The two share
                // their digit, D-pad, Enter, Backspace, ESC, Period, Comma, Space and scan entries
                // but differ in their F keys, their Prog keys and their Fn_ layer.
                case Helper.Include.KeypadType.RK95_THIRTY_EIGHT_KEYS_12FN:
                    // Example: ["Fn_F3"].DefaultKeyCode here is "KEYCODE_F3", whereas key38 maps
                    // "Fn_F3" to "KEYCODE_F13". Passing the plain thirty-eight-key value instead
                    // of the 12FN one therefore changes the default code without any error.
                    return key38_2;
                // RK95_FORTY_ONE_KEYS selects key41, the only table with an Alpha_Backspace entry
                // and the only one among the numeric layouts with F1 to F12 together with Prog1
                // and Prog2.
                case Helper.Include.KeypadType.RK95_FORTY_ONE_KEYS:
                    // Example: ["F12"].DefaultKeyCode is "KEYCODE_F12" and
                    // ["Alpha_Backspace"].DefaultKeyCode is "KEYCODE_KEYPAD_LOCK"; any "Fn_" name
                    // raises KeyNotFoundException through the indexer.
                    return key41;
                // RK95_FIFTY_KEYS selects key50, one of the two layouts with KeyA to KeyZ and with
                // Shift_ and Alpha_ layers; the other is key52.
                case Helper.Include.KeypadType.RK95_FIFTY_KEYS:
                    // Example: ["Alpha_KeyC"].DefaultKeyCode here is "KEYCODE_F3", C being the
                    // third letter and so the third step of the F1 to F12 run.
                    return key50;
                // RK95_FIFTY_TWO_KEYS selects key52, which is declared below this method. That
                // order is harmless, because all static field initializers complete before any of
                // the fields is read.
                case Helper.Include.KeypadType.RK95_FIFTY_TWO_KEYS:
                    // Example: ["Alpha_KeyC"].DefaultKeyCode here is "KEYCODE_APOSTROPHE", not the
                    // "KEYCODE_F3" that key50 gives, and ["Star"].DefaultKeyCode is
                    // "KEYCODE_STAR", a name no other table contains.
                    return key52;
                // Reached for every KeypadType value not matched above, including values outside
                // the enum's declared members. The caller gets a valid table rather than null or
                // an exception, so an unexpected layout is not reported here.
                default:
                    // Falls back to key38. A caller that then looks up a name key38 lacks, such as
                    // "KeyA" or "F12", gets KeyNotFoundException from the indexer. Use TryGetValue
                    // when the layout may not be one of the listed cases.
                    return key38;
            }
        }

        /// <summary>
        /// Table for RK95_FIFTY_TWO_KEYS. Compared with key50 it adds Star, Shift_Star and a Space
        /// entry and has no Comma entry. Its Shift_ entries match key50's name for name with the
        /// same codes, plus Shift_Star. Its Alpha_ layer does not follow letter order. It gives
        /// punctuation, numpad, function, volume and brightness codes: Alpha_KeyA is KEYCODE_COMMA,
        /// Alpha_KeyK is KEYCODE_F12 and Alpha_KeyL is KEYCODE_F11. Each Alpha_ code therefore has
        /// to be read from its own entry rather than worked out from the letter.
        /// </summary>
        static readonly Dictionary<string, Helper.Inner.KeyInfo> key52 = new Dictionary<string, Helper.Inner.KeyInfo>{
           { "Key1", new Helper.Inner.KeyInfo() { Display = "1" , DefaultKeyCode ="KEYCODE_1"} },
           { "Key2", new Helper.Inner.KeyInfo() { Display = "2" , DefaultKeyCode ="KEYCODE_2"} },
           { "Key3", new Helper.Inner.KeyInfo() { Display = "3" , DefaultKeyCode ="KEYCODE_3"} },
           { "Key4", new Helper.Inner.KeyInfo() { Display = "4" , DefaultKeyCode ="KEYCODE_4"} },
           { "Key5", new Helper.Inner.KeyInfo() { Display = "5" , DefaultKeyCode ="KEYCODE_5"} },
           { "Key6", new Helper.Inner.KeyInfo() { Display = "6" , DefaultKeyCode ="KEYCODE_6"} },
           { "Key7", new Helper.Inner.KeyInfo() { Display = "7" , DefaultKeyCode ="KEYCODE_7"} },
           { "Key8", new Helper.Inner.KeyInfo() { Display = "8" , DefaultKeyCode ="KEYCODE_8"} },
           { "Key9", new Helper.Inner.KeyInfo() { Display = "9" , DefaultKeyCode ="KEYCODE_9"} },
           { "Key0", new Helper.Inner.KeyInfo() { Display = "0" , DefaultKeyCode ="KEYCODE_0"} },
           { "Star", new Helper.Inner.KeyInfo() { Display = "*" , DefaultKeyCode ="KEYCODE_STAR"} },
           { "Dpad Up", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_move_up").ToString() , DefaultKeyCode ="KEYCODE_DPAD_UP"} },
           { "Dpad Down", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_move_down").ToString() , DefaultKeyCode ="KEYCODE_DPAD_DOWN"} },
           { "Dpad Left", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_move_left").ToString() , DefaultKeyCode ="KEYCODE_DPAD_LEFT"} },
           { "Dpad Right", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_move_right").ToString() , DefaultKeyCode ="KEYCODE_DPAD_RIGHT"} },
           { "Enter", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Enter").ToString() , DefaultKeyCode ="KEYCODE_ENTER"} },
           { "Backspace", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_backspace").ToString() , DefaultKeyCode ="KEYCODE_DEL"} },
           { "Period", new Helper.Inner.KeyInfo() { Display = "." , DefaultKeyCode ="KEYCODE_PERIOD"} },
           { "Space", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Space").ToString() , DefaultKeyCode ="KEYCODE_SPACE"} },
           { "Prog1", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_escape").ToString() , DefaultKeyCode ="KEYCODE_ESCAPE"} },
           { "Prog2", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Tab").ToString() , DefaultKeyCode ="KEYCODE_TAB"} },
           { "KeyA", new Helper.Inner.KeyInfo() { Display = "A" , DefaultKeyCode ="KEYCODE_A"} },
           { "KeyB", new Helper.Inner.KeyInfo() { Display = "B" , DefaultKeyCode ="KEYCODE_B"} },
           { "KeyC", new Helper.Inner.KeyInfo() { Display = "C" , DefaultKeyCode ="KEYCODE_C"} },
           { "KeyD", new Helper.Inner.KeyInfo() { Display = "D" , DefaultKeyCode ="KEYCODE_D"} },
           { "KeyE", new Helper.Inner.KeyInfo() { Display = "E" , DefaultKeyCode ="KEYCODE_E"} },
           { "KeyF", new Helper.Inner.KeyInfo() { Display = "F" , DefaultKeyCode ="KEYCODE_F"} },
           { "KeyG", new Helper.Inner.KeyInfo() { Display = "G" , DefaultKeyCode ="KEYCODE_G"} },
           { "KeyH", new Helper.Inner.KeyInfo() { Display = "H" , DefaultKeyCode ="KEYCODE_H"} },
           { "KeyI", new Helper.Inner.KeyInfo() { Display = "I" , DefaultKeyCode ="KEYCODE_I"} },
           { "KeyJ", new Helper.Inner.KeyInfo() { Display = "J" , DefaultKeyCode ="KEYCODE_J"} },
           { "KeyK", new Helper.Inner.KeyInfo() { Display = "K" , DefaultKeyCode ="KEYCODE_K"} },
           { "KeyL", new Helper.Inner.KeyInfo() { Display = "L" , DefaultKeyCode ="KEYCODE_L"} },
           { "KeyM", new Helper.Inner.KeyInfo() { Display = "M" , DefaultKeyCode ="KEYCODE_M"} },
           { "KeyN", new Helper.Inner.KeyInfo() { Display = "N" , DefaultKeyCode ="KEYCODE_N"} },
           { "KeyO", new Helper.Inner.KeyInfo() { Display = "O" , DefaultKeyCode ="KEYCODE_O"} },
           { "KeyP", new Helper.Inner.KeyInfo() { Display = "P" , DefaultKeyCode ="KEYCODE_P"} },
           { "KeyQ", new Helper.Inner.KeyInfo() { Display = "Q" , DefaultKeyCode ="KEYCODE_Q"} },
           { "KeyR", new Helper.Inner.KeyInfo() { Display = "R" , DefaultKeyCode ="KEYCODE_R"} },
           { "KeyS", new Helper.Inner.KeyInfo() { Display = "S" , DefaultKeyCode ="KEYCODE_S"} },
           { "KeyT", new Helper.Inner.KeyInfo() { Display = "T" , DefaultKeyCode ="KEYCODE_T"} },
           { "KeyU", new Helper.Inner.KeyInfo() { Display = "U" , DefaultKeyCode ="KEYCODE_U"} },
           { "KeyV", new Helper.Inner.KeyInfo() { Display = "V" , DefaultKeyCode ="KEYCODE_V"} },
           { "KeyW", new Helper.Inner.KeyInfo() { Display = "W" , DefaultKeyCode ="KEYCODE_W"} },
           { "KeyX", new Helper.Inner.KeyInfo() { Display = "X" , DefaultKeyCode ="KEYCODE_X"} },
           { "KeyY", new Helper.Inner.KeyInfo() { Display = "Y" , DefaultKeyCode ="KEYCODE_Y"} },
           { "KeyZ", new Helper.Inner.KeyInfo() { Display = "Z" , DefaultKeyCode ="KEYCODE_Z"} },
           { "Scan", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_scan").ToString() , DefaultKeyCode ="KEYCODE_SCAN"} },
           { "Left Scan", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_left_scan").ToString() , DefaultKeyCode ="KEYCODE_SCAN_LEFT"} },
           { "Right Scan", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_right_scan").ToString() , DefaultKeyCode ="KEYCODE_SCAN_RIGHT"} },
           { "Pistol Scan", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_pistol_scan").ToString() , DefaultKeyCode ="KEYCODE_SCAN_PISTOL"} },
           { "Soft_Back", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_soft_back").ToString() , DefaultKeyCode ="KEYCODE_BACK"} },
           { "Soft_Home", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_soft_home").ToString() , DefaultKeyCode ="KEYCODE_HOME"} },
           { "Soft_App Switch", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_Key_soft_switch").ToString() , DefaultKeyCode ="KEYCODE_APP_SWITCH"} },
           { "Shift_Backspace", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_key_shift_backspace").ToString(),DefaultKeyCode ="KEYCODE_KEYPAD_LOCK"} },
           { "Shift_Key1" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyShift_1").ToString(),DefaultKeyCode ="KEYCODE_EXCLAMATION_MARK"}},
           { "Shift_Key2" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyShift_2").ToString(),DefaultKeyCode ="KEYCODE_SHIFT_2"}},
           { "Shift_Key3" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyShift_3").ToString(),DefaultKeyCode ="KEYCODE_SHIFT_3"}},
           { "Shift_Key4" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyShift_4").ToString(),DefaultKeyCode ="KEYCODE_DOLLAR"}},
           { "Shift_Key5" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyShift_5").ToString(),DefaultKeyCode ="KEYCODE_PERCENT"}},
           { "Shift_Key6" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyShift_6").ToString(),DefaultKeyCode ="KEYCODE_CIRCUMFLEX"}},
           { "Shift_Key7" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyShift_7").ToString(),DefaultKeyCode ="KEYCODE_AMPERSAND"}},
           { "Shift_Key8" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyShift_8").ToString(),DefaultKeyCode ="KEYCODE_SHIFT_8"}},
           { "Shift_Key9" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyShift_9").ToString(),DefaultKeyCode ="KEYCODE_SHIFT_9"}},
           { "Shift_Key0" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyShift_0").ToString(),DefaultKeyCode ="KEYCODE_SHIFT_0"}},
           { "Shift_Star" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyShift_star").ToString(),DefaultKeyCode ="KEYCODE_SHIFT_STAR"}},
           { "Shift_Period" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyShift_period").ToString(),DefaultKeyCode ="KEYCODE_LESS_THAN"}},
           { "Alpha_KeyA", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_a").ToString() , DefaultKeyCode ="KEYCODE_COMMA"} },
           { "Alpha_KeyB", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_b").ToString() , DefaultKeyCode ="KEYCODE_PERIOD"} },
           { "Alpha_KeyC", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_c").ToString() , DefaultKeyCode ="KEYCODE_APOSTROPHE"} },
           { "Alpha_KeyD", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_d").ToString() , DefaultKeyCode ="KEYCODE_BRIGHTNESS_UP"} },
           { "Alpha_KeyE", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_e").ToString() , DefaultKeyCode ="KEYCODE_LEFT_BRACKET"} },
           { "Alpha_KeyF", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_f").ToString() , DefaultKeyCode ="KEYCODE_RIGHT_BRACKET"} },
           { "Alpha_KeyG", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_g").ToString() , DefaultKeyCode ="KEYCODE_BACKSLASH"} },
           { "Alpha_KeyH", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_h").ToString() , DefaultKeyCode ="KEYCODE_VOLUME_UP"} },
           { "Alpha_KeyI", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_i").ToString() , DefaultKeyCode ="KEYCODE_BRIGHTNESS_DOWN"} },
           { "Alpha_KeyJ", new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_j").ToString() , DefaultKeyCode ="KEYCODE_GRAVE"} },
           { "Alpha_KeyK" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_k").ToString(),DefaultKeyCode ="KEYCODE_F12"}},
           { "Alpha_KeyL" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_l").ToString(),DefaultKeyCode ="KEYCODE_F11"}},
           { "Alpha_KeyM" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_m").ToString(),DefaultKeyCode ="KEYCODE_VOLUME_DOWN"}},
           { "Alpha_KeyN" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_n").ToString(),DefaultKeyCode ="KEYCODE_MINUS"}},
           { "Alpha_KeyO" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_o").ToString(),DefaultKeyCode ="KEYCODE_F13"}},
           { "Alpha_KeyP" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_p").ToString(),DefaultKeyCode ="KEYCODE_F14"}},
           { "Alpha_KeyQ" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_q").ToString(),DefaultKeyCode ="KEYCODE_F15"}},
           { "Alpha_KeyR" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_r").ToString(),DefaultKeyCode ="KEYCODE_SEMICOLON"}},
           { "Alpha_KeyS" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_s").ToString(),DefaultKeyCode ="KEYCODE_NUMPAD_ADD"}},
           { "Alpha_KeyT" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_t").ToString(),DefaultKeyCode ="KEYCODE_NUMPAD_SUBTRACT"}},
           { "Alpha_KeyU" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_u").ToString(),DefaultKeyCode ="KEYCODE_NUMPAD_MULTIPLY"}},
           { "Alpha_KeyV" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_v").ToString(),DefaultKeyCode ="KEYCODE_NUMPAD_DIVIDE"}},
           { "Alpha_KeyW" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_w").ToString(),DefaultKeyCode ="KEYCODE_NUMPAD_EQUALS"}},
           { "Alpha_KeyX" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_x").ToString(),DefaultKeyCode ="KEYCODE_COLON"}},
           { "Alpha_KeyY" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_y").ToString(),DefaultKeyCode ="KEYCODE_SHIFT_Y"}},
           { "Alpha_KeyZ" , new Helper.Inner.KeyInfo() { Display = App.Current.FindResource("STR_KeyAlpha_z").ToString(),DefaultKeyCode ="KEYCODE_SHIFT_Z"}},
        };
    }
}
