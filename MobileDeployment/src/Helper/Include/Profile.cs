/*
 * Holds one named, ordered list of key assignments and can reset it to a keypad's default list.
 * AssignAllKey asks GetDefaultKeys for a flat table chosen by keypad type, and for one type also
 * by the mapping number. It then walks that table two strings at a time and builds an AndroidKey
 * for each name/code pair. The tables are private static arrays shared by every profile. Each call
 * creates fresh AndroidKey objects, so later edits to mKeys leave the tables unchanged.
 */
using System.Collections.Generic;

namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// One key profile of a ProfileSet. The field names are the keys of ButtonAssignment.json.
    /// </summary>
    public class Profile
    {
        /// <summary>
        /// AssignAllKey sets this to "Default". The constructor leaves it null, so a profile
        /// created with new and never filled has no name.
        /// </summary>
        public string mName;
        /// <summary>
        /// AssignAllKey rebuilds this list in place with Clear and Add rather than replacing it, so
        /// any code holding the same list reference sees the new keys. It must not be null when
        /// AssignAllKey runs, because Clear is called on it directly.
        /// </summary>
        public List<AndroidKey> mKeys;

        /// <summary>
        /// Creates the empty key list so that AssignAllKey and callers can Clear and Add without a
        /// null check. A new profile starts with zero keys and a null name.
        /// </summary>
        public Profile()
        {
            mKeys = new List<AndroidKey>();
        }

        /// <summary>
        /// Fills the profile with every key of the keypad at its default key code, in the order of
        /// the key tables of ButtonDetailEditWindow. RK25_EU_KEYS with mapping 20 is the RK26
        /// 28-key layout. A type with no table leaves the profile empty.
        /// </summary>
        public void AssignAllKey(KeypadType type, int mapping)
        {
            // The name is set before the table lookup, so a keypad type with no table still ends
            // up named "Default", with an empty key list.
            mName = "Default";
            // Clearing first makes the method repeatable: calling it twice yields one copy of each
            // key, not two. It also drops any keys from an earlier call or load before the lookup
            // has a chance to return null.
            mKeys.Clear();
            // The returned array is the shared static table itself. It is only read here, and
            // never stored or changed.
            string[] table = GetDefaultKeys(type, mapping);
            if (table == null)
                return;
            // Walks the table in pairs: entry i is the key name and entry i + 1 is its code. For a
            // 4-string table, i = 0 adds (t[0], t[1]), i = 2 adds (t[2], t[3]), and i = 4 ends the
            // loop. The i + 1 < Length bound means an odd-length table drops its last lone name
            // instead of reading past the end. Every key gets wakeup "0", and a code that appears
            // under several names becomes several entries.
            for (int i = 0; i + 1 < table.Length; i += 2)
                mKeys.Add(new AndroidKey { name = table[i], code = table[i + 1], wakeup = "0" });
        }

        /// <summary>
        /// Maps a keypad type to its default name/code table. Only RK25_EU_KEYS reads mapping;
        /// every other case returns the same table for any mapping value. The result is one of the
        /// shared private arrays below, or null.
        /// </summary>
        private static string[] GetDefaultKeys(KeypadType type, int mapping)
        {
            switch (type)
            {
                case KeypadType.THIRTY_KEYS:
                    return Keys9700_30;
                case KeypadType.THIRTY_EIGHT_KEYS:
                    return Keys9700_38;
                case KeypadType.FIFTY_THREE_KEYS:
                    return Keys9700_53;
                case KeypadType.RK25_CHINA_KEYS:
                    return KeysRK25_25;
                case KeypadType.RK25_EU_KEYS:
                    // Any mapping other than 20, including 0 or a negative value, picks
                    // KeysRK25_28.
                    return mapping == 20 ? KeysRK26_28 : KeysRK25_28;
                case KeypadType.RS35_NONE_KEYPAD:
                    return KeysRS35;
                case KeypadType.RS51_NONE_KEYPAD:
                    return KeysRS51;
                case KeypadType.HERA51_NONE_KEYPAD:
                    return KeysHERA51;
                case KeypadType.RK95_TWENTY_EIGHT_KEYS:
                    return KeysRK95_28;
                case KeypadType.RK95_THIRTY_EIGHT_KEYS:
                    return KeysRK95_38;
                case KeypadType.RK95_THIRTY_EIGHT_KEYS_12FN:
                    return KeysRK95_38_12FN;
                case KeypadType.RK95_FORTY_ONE_KEYS:
                    return KeysRK95_41;
                case KeypadType.RK95_FIFTY_KEYS:
                    return KeysRK95_50;
                case KeypadType.RK95_FIFTY_TWO_KEYS:
                    return KeysRK95_52;
                case KeypadType.RK96_THIRTY_EIGHT_KEYS:
                    return KeysRK96_38;
                case KeypadType.RK96_FORTY_ONE_KEYS:
                    return KeysRK96_41;
                case KeypadType.RK96_FORTY_SEVEN_KEYS:
                    return KeysRK96_47;
                case KeypadType.RK96_FIFTY_THREE_KEYS:
                    return KeysRK96_53;
                // Any KeypadType value not listed above, including an integer cast to the enum,
                // lands here. The null result makes AssignAllKey stop right after clearing.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Used for THIRTY_KEYS, with 51 pairs: the base keys first, then an Fn_ layer. Fn_Key1 to
        /// Fn_Key4 send F9 to F12, and Fn_F1 to Fn_F4 send F5 to F8. Fn_Enter, Fn_ESC, Fn_Prog
        /// Green and Fn_Prog Red send the same code as their base key. Fn_Backspace carries the
        /// keypad lock code.
        /// </summary>
        private static readonly string[] Keys9700_30 = {
            "Key1", "KEYCODE_1", "Key2", "KEYCODE_2", "Key3", "KEYCODE_3", "Key4", "KEYCODE_4",
            "Key5", "KEYCODE_5", "Key6", "KEYCODE_6", "Key7", "KEYCODE_7", "Key8", "KEYCODE_8",
            "Key9", "KEYCODE_9", "Key0", "KEYCODE_0", "Dpad Up", "KEYCODE_DPAD_UP", "Dpad Down", "KEYCODE_DPAD_DOWN",
            "Dpad Left", "KEYCODE_DPAD_LEFT", "Dpad Right", "KEYCODE_DPAD_RIGHT", "Enter", "KEYCODE_ENTER", "Backspace", "KEYCODE_DEL",
            "ESC", "KEYCODE_ESCAPE", "Period", "KEYCODE_PERIOD", "Space", "KEYCODE_SPACE", "Prog Green", "KEYCODE_PROG_GREEN",
            "Prog Red", "KEYCODE_PROG_RED", "F1", "KEYCODE_F1", "F2", "KEYCODE_F2", "F3", "KEYCODE_F3",
            "F4", "KEYCODE_F4", "Scan", "KEYCODE_SCAN", "Left Scan", "KEYCODE_SCAN_LEFT", "Right Scan", "KEYCODE_SCAN_RIGHT",
            "Fn_Key1", "KEYCODE_F9", "Fn_Key2", "KEYCODE_F10", "Fn_Key3", "KEYCODE_F11", "Fn_Key4", "KEYCODE_F12",
            "Fn_Key5", "KEYCODE_BRIGHTNESS_UP", "Fn_Key6", "KEYCODE_VOLUME_UP", "Fn_Key7", "KEYCODE_MINUS", "Fn_Key8", "KEYCODE_BRIGHTNESS_DOWN",
            "Fn_Key9", "KEYCODE_VOLUME_DOWN", "Fn_Dpad Up", "KEYCODE_PAGE_UP", "Fn_Dpad Down", "KEYCODE_PAGE_DOWN", "Fn_Dpad Left", "KEYCODE_HOME",
            "Fn_Dpad Right", "KEYCODE_MOVE_END", "Fn_Enter", "KEYCODE_ENTER", "Fn_Backspace", "KEYCODE_KEYPAD_LOCK", "Fn_ESC", "KEYCODE_ESCAPE",
            "Fn_Space", "KEYCODE_WINDOW", "Fn_Prog Green", "KEYCODE_PROG_GREEN", "Fn_Prog Red", "KEYCODE_PROG_RED", "Fn_F1", "KEYCODE_F5",
            "Fn_F2", "KEYCODE_F6", "Fn_F3", "KEYCODE_F7", "Fn_F4", "KEYCODE_F8",
        };

        /// <summary>
        /// Used for THIRTY_EIGHT_KEYS, with 53 pairs. It adds Comma and F5 to F10 to the 30-key
        /// base set and has no numbered Fn_Key entries. Its Fn layer sends F11 to F14 from Fn_F1 to
        /// Fn_F4, and brightness and volume from Fn_F6, Fn_F7, Fn_F9 and Fn_F10. Fn_Backspace, the
        /// last pair, carries the keypad lock code.
        /// </summary>
        private static readonly string[] Keys9700_38 = {
            "Key1", "KEYCODE_1", "Key2", "KEYCODE_2", "Key3", "KEYCODE_3", "Key4", "KEYCODE_4",
            "Key5", "KEYCODE_5", "Key6", "KEYCODE_6", "Key7", "KEYCODE_7", "Key8", "KEYCODE_8",
            "Key9", "KEYCODE_9", "Key0", "KEYCODE_0", "Dpad Up", "KEYCODE_DPAD_UP", "Dpad Down", "KEYCODE_DPAD_DOWN",
            "Dpad Left", "KEYCODE_DPAD_LEFT", "Dpad Right", "KEYCODE_DPAD_RIGHT", "Enter", "KEYCODE_ENTER", "Backspace", "KEYCODE_DEL",
            "ESC", "KEYCODE_ESCAPE", "Period", "KEYCODE_PERIOD", "Comma", "KEYCODE_COMMA", "Space", "KEYCODE_SPACE",
            "Prog Green", "KEYCODE_PROG_GREEN", "Prog Red", "KEYCODE_PROG_RED", "F1", "KEYCODE_F1", "F2", "KEYCODE_F2",
            "F3", "KEYCODE_F3", "F4", "KEYCODE_F4", "F5", "KEYCODE_F5", "F6", "KEYCODE_F6",
            "F7", "KEYCODE_F7", "F8", "KEYCODE_F8", "F9", "KEYCODE_F9", "F10", "KEYCODE_F10",
            "Scan", "KEYCODE_SCAN", "Left Scan", "KEYCODE_SCAN_LEFT", "Right Scan", "KEYCODE_SCAN_RIGHT", "Fn_Dpad Up", "KEYCODE_PAGE_UP",
            "Fn_Dpad Down", "KEYCODE_PAGE_DOWN", "Fn_Dpad Left", "KEYCODE_HOME", "Fn_Dpad Right", "KEYCODE_MOVE_END", "Fn_Enter", "KEYCODE_ENTER",
            "Fn_ESC", "KEYCODE_ESCAPE", "Fn_Space", "KEYCODE_WINDOW", "Fn_Prog Green", "KEYCODE_PROG_GREEN", "Fn_Prog Red", "KEYCODE_PROG_RED",
            "Fn_F1", "KEYCODE_F11", "Fn_F2", "KEYCODE_F12", "Fn_F3", "KEYCODE_F13", "Fn_F4", "KEYCODE_F14",
            "Fn_F6", "KEYCODE_BRIGHTNESS_UP", "Fn_F7", "KEYCODE_VOLUME_UP", "Fn_F9", "KEYCODE_BRIGHTNESS_DOWN", "Fn_F10", "KEYCODE_VOLUME_DOWN",
            "Fn_Backspace", "KEYCODE_KEYPAD_LOCK",
        };

        /// <summary>
        /// Used for FIFTY_THREE_KEYS, with 63 pairs and no Fn_ layer. Star and the letters KeyA to
        /// KeyZ send their own codes. The only modifier entry is the final Shift_Backspace, which
        /// sends the keypad lock code.
        /// </summary>
        private static readonly string[] Keys9700_53 = {
            "Key1", "KEYCODE_1", "Key2", "KEYCODE_2", "Key3", "KEYCODE_3", "Key4", "KEYCODE_4",
            "Key5", "KEYCODE_5", "Key6", "KEYCODE_6", "Key7", "KEYCODE_7", "Key8", "KEYCODE_8",
            "Key9", "KEYCODE_9", "Key0", "KEYCODE_0", "Star", "KEYCODE_STAR", "Dpad Up", "KEYCODE_DPAD_UP",
            "Dpad Down", "KEYCODE_DPAD_DOWN", "Dpad Left", "KEYCODE_DPAD_LEFT", "Dpad Right", "KEYCODE_DPAD_RIGHT", "Enter", "KEYCODE_ENTER",
            "Backspace", "KEYCODE_DEL", "ESC", "KEYCODE_ESCAPE", "Period", "KEYCODE_PERIOD", "Comma", "KEYCODE_COMMA",
            "Space", "KEYCODE_SPACE", "Prog Green", "KEYCODE_PROG_GREEN", "Prog Red", "KEYCODE_PROG_RED", "KeyA", "KEYCODE_A",
            "KeyB", "KEYCODE_B", "KeyC", "KEYCODE_C", "KeyD", "KEYCODE_D", "KeyE", "KEYCODE_E",
            "KeyF", "KEYCODE_F", "KeyG", "KEYCODE_G", "KeyH", "KEYCODE_H", "KeyI", "KEYCODE_I",
            "KeyJ", "KEYCODE_J", "KeyK", "KEYCODE_K", "KeyL", "KEYCODE_L", "KeyM", "KEYCODE_M",
            "KeyN", "KEYCODE_N", "KeyO", "KEYCODE_O", "KeyP", "KEYCODE_P", "KeyQ", "KEYCODE_Q",
            "KeyR", "KEYCODE_R", "KeyS", "KEYCODE_S", "KeyT", "KEYCODE_T", "KeyU", "KEYCODE_U",
            "KeyV", "KEYCODE_V", "KeyW", "KEYCODE_W", "KeyX", "KEYCODE_X", "KeyY", "KEYCODE_Y",
            "KeyZ", "KEYCODE_Z", "F1", "KEYCODE_F1", "F2", "KEYCODE_F2", "F3", "KEYCODE_F3",
            "F4", "KEYCODE_F4", "F5", "KEYCODE_F5", "F6", "KEYCODE_F6", "F7", "KEYCODE_F7",
            "F8", "KEYCODE_F8", "F9", "KEYCODE_F9", "F10", "KEYCODE_F10", "Scan", "KEYCODE_SCAN",
            "Left Scan", "KEYCODE_SCAN_LEFT", "Right Scan", "KEYCODE_SCAN_RIGHT", "Shift_Backspace", "KEYCODE_KEYPAD_LOCK",
        };

        /// <summary>
        /// Used for RK25_CHINA_KEYS, with 52 pairs. Fn_Key1 to Fn_Key9 send F1 to F9, while
        /// Fn_Key0, Fn_Minus, Fn_Period, Fn_Back, Fn_Enter, Fn_Prog1, Fn_Prog2 and Fn_Backspace
        /// repeat their base key's code. Fn_Dpad Left sends KEYCODE_MOVE_HOME here, where every
        /// other Fn layer in this class uses KEYCODE_HOME. The list ends with Shift_Backspace and
        /// three Soft_ entries.
        /// </summary>
        private static readonly string[] KeysRK25_25 = {
            "Key1", "KEYCODE_1", "Key2", "KEYCODE_2", "Key3", "KEYCODE_3", "Key4", "KEYCODE_4",
            "Key5", "KEYCODE_5", "Key6", "KEYCODE_6", "Key7", "KEYCODE_7", "Key8", "KEYCODE_8",
            "Key9", "KEYCODE_9", "Key0", "KEYCODE_0", "Minus", "KEYCODE_MINUS", "Period", "KEYCODE_PERIOD",
            "Back", "KEYCODE_BACK", "Enter", "KEYCODE_ENTER", "Prog1", "KEYCODE_PROG_1", "Prog2", "KEYCODE_PROG_2",
            "Backspace", "KEYCODE_DEL", "Dpad Up", "KEYCODE_DPAD_UP", "Dpad Down", "KEYCODE_DPAD_DOWN", "Dpad Left", "KEYCODE_DPAD_LEFT",
            "Dpad Right", "KEYCODE_DPAD_RIGHT", "Scan", "KEYCODE_SCAN", "Left Scan", "KEYCODE_SCAN_LEFT", "Right Scan", "KEYCODE_SCAN_RIGHT",
            "Pistol Scan", "KEYCODE_SCAN_PISTOL", "Volume Up", "KEYCODE_VOLUME_UP", "Volume Down", "KEYCODE_VOLUME_DOWN", "Fn_Key1", "KEYCODE_F1",
            "Fn_Key2", "KEYCODE_F2", "Fn_Key3", "KEYCODE_F3", "Fn_Key4", "KEYCODE_F4", "Fn_Key5", "KEYCODE_F5",
            "Fn_Key6", "KEYCODE_F6", "Fn_Key7", "KEYCODE_F7", "Fn_Key8", "KEYCODE_F8", "Fn_Key9", "KEYCODE_F9",
            "Fn_Key0", "KEYCODE_0", "Fn_Minus", "KEYCODE_MINUS", "Fn_Period", "KEYCODE_PERIOD", "Fn_Back", "KEYCODE_BACK",
            "Fn_Enter", "KEYCODE_ENTER", "Fn_Prog1", "KEYCODE_PROG_1", "Fn_Prog2", "KEYCODE_PROG_2", "Fn_Backspace", "KEYCODE_DEL",
            "Fn_Dpad Up", "KEYCODE_PAGE_UP", "Fn_Dpad Down", "KEYCODE_PAGE_DOWN", "Fn_Dpad Left", "KEYCODE_MOVE_HOME", "Fn_Dpad Right", "KEYCODE_MOVE_END",
            "Shift_Backspace", "KEYCODE_KEYPAD_LOCK", "Soft_Back", "KEYCODE_BACK", "Soft_Home", "KEYCODE_HOME", "Soft_App Switch", "KEYCODE_APP_SWITCH",
        };

        /// <summary>
        /// Used for RK25_EU_KEYS unless mapping is 20. It has 39 pairs and no Fn_ layer. Home sits
        /// between Period and Back, and TAB sits between Backspace and Enter. F5 to F8 come after
        /// the Soft_ entries at the end.
        /// </summary>
        private static readonly string[] KeysRK25_28 = {
            "Key1", "KEYCODE_1", "Key2", "KEYCODE_2", "Key3", "KEYCODE_3", "Key4", "KEYCODE_4",
            "Key5", "KEYCODE_5", "Key6", "KEYCODE_6", "Key7", "KEYCODE_7", "Key8", "KEYCODE_8",
            "Key9", "KEYCODE_9", "Key0", "KEYCODE_0", "Comma", "KEYCODE_COMMA", "Period", "KEYCODE_PERIOD",
            "Home", "KEYCODE_HOME", "Back", "KEYCODE_BACK", "Backspace", "KEYCODE_DEL", "TAB", "KEYCODE_TAB",
            "Enter", "KEYCODE_ENTER", "F1", "KEYCODE_F1", "F2", "KEYCODE_F2", "F3", "KEYCODE_F3",
            "F4", "KEYCODE_F4", "Dpad Up", "KEYCODE_DPAD_UP", "Dpad Down", "KEYCODE_DPAD_DOWN", "Dpad Left", "KEYCODE_DPAD_LEFT",
            "Dpad Right", "KEYCODE_DPAD_RIGHT", "Scan", "KEYCODE_SCAN", "Left Scan", "KEYCODE_SCAN_LEFT", "Right Scan", "KEYCODE_SCAN_RIGHT",
            "Pistol Scan", "KEYCODE_SCAN_PISTOL", "Volume Up", "KEYCODE_VOLUME_UP", "Volume Down", "KEYCODE_VOLUME_DOWN", "Shift_Backspace", "KEYCODE_KEYPAD_LOCK",
            "Soft_Back", "KEYCODE_BACK", "Soft_Home", "KEYCODE_HOME", "Soft_App Switch", "KEYCODE_APP_SWITCH", "F5", "KEYCODE_F5",
            "F6", "KEYCODE_F6", "F7", "KEYCODE_F7", "F8", "KEYCODE_F8",
        };

        /// <summary>
        /// Used for RK25_EU_KEYS with mapping 20. It holds the same 39 pairs, in the same order, as
        /// KeysRK25_28 except for two slots: Prog1 (KEYCODE_PROG_1) replaces Home and Prog2
        /// (KEYCODE_PROG_2) replaces TAB. The shared entries are written out in both arrays, so
        /// editing one array does not change the other.
        /// </summary>
        private static readonly string[] KeysRK26_28 = {
            "Key1", "KEYCODE_1", "Key2", "KEYCODE_2", "Key3", "KEYCODE_3", "Key4", "KEYCODE_4",
            "Key5", "KEYCODE_5", "Key6", "KEYCODE_6", "Key7", "KEYCODE_7", "Key8", "KEYCODE_8",
            "Key9", "KEYCODE_9", "Key0", "KEYCODE_0", "Comma", "KEYCODE_COMMA", "Period", "KEYCODE_PERIOD",
            "Prog1", "KEYCODE_PROG_1", "Back", "KEYCODE_BACK", "Backspace", "KEYCODE_DEL", "Prog2", "KEYCODE_PROG_2",
            "Enter", "KEYCODE_ENTER", "F1", "KEYCODE_F1", "F2", "KEYCODE_F2", "F3", "KEYCODE_F3",
            "F4", "KEYCODE_F4", "Dpad Up", "KEYCODE_DPAD_UP", "Dpad Down", "KEYCODE_DPAD_DOWN", "Dpad Left", "KEYCODE_DPAD_LEFT",
            "Dpad Right", "KEYCODE_DPAD_RIGHT", "Scan", "KEYCODE_SCAN", "Left Scan", "KEYCODE_SCAN_LEFT", "Right Scan", "KEYCODE_SCAN_RIGHT",
            "Pistol Scan", "KEYCODE_SCAN_PISTOL", "Volume Up", "KEYCODE_VOLUME_UP", "Volume Down", "KEYCODE_VOLUME_DOWN", "Shift_Backspace", "KEYCODE_KEYPAD_LOCK",
            "Soft_Back", "KEYCODE_BACK", "Soft_Home", "KEYCODE_HOME", "Soft_App Switch", "KEYCODE_APP_SWITCH", "F5", "KEYCODE_F5",
            "F6", "KEYCODE_F6", "F7", "KEYCODE_F7", "F8", "KEYCODE_F8",
        };

        /// <summary>
        /// Used for RS35_NONE_KEYPAD: six pairs, starting with Function1 and followed by the volume
        /// and scan buttons. It has no digit, Fn_ or Soft_ entries.
        /// </summary>
        private static readonly string[] KeysRS35 = {
            "Function1", "KEYCODE_FUNCTION1", "Volume Up", "KEYCODE_VOLUME_UP", "Volume Down", "KEYCODE_VOLUME_DOWN", "Left Scan", "KEYCODE_SCAN_LEFT",
            "Right Scan", "KEYCODE_SCAN_RIGHT", "Pistol Scan", "KEYCODE_SCAN_PISTOL",
        };

        /// <summary>
        /// Used for RS51_NONE_KEYPAD: eight pairs, made up of two scan keys, volume up and down,
        /// and four Soft_ entries ending with Soft_Search.
        /// </summary>
        private static readonly string[] KeysRS51 = {
            "Right Scan", "KEYCODE_SCAN_RIGHT", "Pistol Scan", "KEYCODE_SCAN_PISTOL", "Volume Up", "KEYCODE_VOLUME_UP", "Volume Down", "KEYCODE_VOLUME_DOWN",
            "Soft_Back", "KEYCODE_BACK", "Soft_Home", "KEYCODE_HOME", "Soft_App Switch", "KEYCODE_APP_SWITCH", "Soft_Search", "KEYCODE_SEARCH",
        };

        /// <summary>
        /// Used for HERA51_NONE_KEYPAD: the KeysRS51 list in the same order without Pistol Scan,
        /// leaving seven pairs.
        /// </summary>
        private static readonly string[] KeysHERA51 = {
            "Right Scan", "KEYCODE_SCAN_RIGHT", "Volume Up", "KEYCODE_VOLUME_UP", "Volume Down", "KEYCODE_VOLUME_DOWN", "Soft_Back", "KEYCODE_BACK",
            "Soft_Home", "KEYCODE_HOME", "Soft_App Switch", "KEYCODE_APP_SWITCH", "Soft_Search", "KEYCODE_SEARCH",
        };

        /// <summary>
        /// Used for RK95_TWENTY_EIGHT_KEYS, with 53 pairs. Its Fn layer sends F9 from Fn_Key1, the
        /// keypad lock code from Fn_Key3 and F10 from Fn_Key4. Fn_Key5 to Fn_Key9 send brightness,
        /// volume and minus codes. Fn_Prog2 sends KEYCODE_SPACE, and Fn_F1 to Fn_F4 send F5 to F8.
        /// Three Soft_ entries close the list.
        /// </summary>
        private static readonly string[] KeysRK95_28 = {
            "Key1", "KEYCODE_1", "Key2", "KEYCODE_2", "Key3", "KEYCODE_3", "Key4", "KEYCODE_4",
            "Key5", "KEYCODE_5", "Key6", "KEYCODE_6", "Key7", "KEYCODE_7", "Key8", "KEYCODE_8",
            "Key9", "KEYCODE_9", "Key0", "KEYCODE_0", "Dpad Up", "KEYCODE_DPAD_UP", "Dpad Down", "KEYCODE_DPAD_DOWN",
            "Dpad Left", "KEYCODE_DPAD_LEFT", "Dpad Right", "KEYCODE_DPAD_RIGHT", "Enter", "KEYCODE_ENTER", "Backspace", "KEYCODE_DEL",
            "ESC", "KEYCODE_ESCAPE", "Period", "KEYCODE_PERIOD", "Prog1", "KEYCODE_PROG_1", "Prog2", "KEYCODE_PROG_2",
            "F1", "KEYCODE_F1", "F2", "KEYCODE_F2", "F3", "KEYCODE_F3", "F4", "KEYCODE_F4",
            "Scan", "KEYCODE_SCAN", "Left Scan", "KEYCODE_SCAN_LEFT", "Right Scan", "KEYCODE_SCAN_RIGHT", "Pistol Scan", "KEYCODE_SCAN_PISTOL",
            "Fn_Key1", "KEYCODE_F9", "Fn_Key3", "KEYCODE_KEYPAD_LOCK", "Fn_Key4", "KEYCODE_F10", "Fn_Key5", "KEYCODE_BRIGHTNESS_UP",
            "Fn_Key6", "KEYCODE_VOLUME_UP", "Fn_Key7", "KEYCODE_MINUS", "Fn_Key8", "KEYCODE_BRIGHTNESS_DOWN", "Fn_Key9", "KEYCODE_VOLUME_DOWN",
            "Fn_Key0", "KEYCODE_0", "Fn_Dpad Up", "KEYCODE_PAGE_UP", "Fn_Dpad Down", "KEYCODE_PAGE_DOWN", "Fn_Dpad Left", "KEYCODE_HOME",
            "Fn_Dpad Right", "KEYCODE_MOVE_END", "Fn_Enter", "KEYCODE_ENTER", "Fn_Backspace", "KEYCODE_DEL", "Fn_ESC", "KEYCODE_ESCAPE",
            "Fn_Period", "KEYCODE_PERIOD", "Fn_Prog2", "KEYCODE_SPACE", "Fn_F1", "KEYCODE_F5", "Fn_F2", "KEYCODE_F6",
            "Fn_F3", "KEYCODE_F7", "Fn_F4", "KEYCODE_F8", "Soft_Back", "KEYCODE_BACK", "Soft_Home", "KEYCODE_HOME",
            "Soft_App Switch", "KEYCODE_APP_SWITCH",
        };

        /// <summary>
        /// Used for RK95_THIRTY_EIGHT_KEYS. Prog1 and Prog2 default to KEYCODE_ESCAPE and
        /// KEYCODE_TAB, while Fn_Prog1 and Fn_Prog2 send KEYCODE_PROG_1 and KEYCODE_PROG_2. Fn_F1
        /// to Fn_F4 send F11 to F14, and Fn_F6, Fn_F7, Fn_F9 and Fn_F10 send brightness and volume
        /// as in Keys9700_38. Three Soft_ entries end the table.
        /// </summary>
        private static readonly string[] KeysRK95_38 = {
            "Key1", "KEYCODE_1", "Key2", "KEYCODE_2", "Key3", "KEYCODE_3", "Key4", "KEYCODE_4",
            "Key5", "KEYCODE_5", "Key6", "KEYCODE_6", "Key7", "KEYCODE_7", "Key8", "KEYCODE_8",
            "Key9", "KEYCODE_9", "Key0", "KEYCODE_0", "Dpad Up", "KEYCODE_DPAD_UP", "Dpad Down", "KEYCODE_DPAD_DOWN",
            "Dpad Left", "KEYCODE_DPAD_LEFT", "Dpad Right", "KEYCODE_DPAD_RIGHT", "Enter", "KEYCODE_ENTER", "Backspace", "KEYCODE_DEL",
            "ESC", "KEYCODE_ESCAPE", "Period", "KEYCODE_PERIOD", "Comma", "KEYCODE_COMMA", "Space", "KEYCODE_SPACE",
            "Prog1", "KEYCODE_ESCAPE", "Prog2", "KEYCODE_TAB", "F1", "KEYCODE_F1", "F2", "KEYCODE_F2",
            "F3", "KEYCODE_F3", "F4", "KEYCODE_F4", "F5", "KEYCODE_F5", "F6", "KEYCODE_F6",
            "F7", "KEYCODE_F7", "F8", "KEYCODE_F8", "F9", "KEYCODE_F9", "F10", "KEYCODE_F10",
            "Scan", "KEYCODE_SCAN", "Left Scan", "KEYCODE_SCAN_LEFT", "Right Scan", "KEYCODE_SCAN_RIGHT", "Pistol Scan", "KEYCODE_SCAN_PISTOL",
            "Fn_Dpad Up", "KEYCODE_PAGE_UP", "Fn_Dpad Down", "KEYCODE_PAGE_DOWN", "Fn_Dpad Left", "KEYCODE_HOME", "Fn_Dpad Right", "KEYCODE_MOVE_END",
            "Fn_Enter", "KEYCODE_ENTER", "Fn_Backspace", "KEYCODE_ENTER", "Fn_ESC", "KEYCODE_ESCAPE", "Fn_Space", "KEYCODE_WINDOW",
            "Fn_Prog1", "KEYCODE_PROG_1", "Fn_Prog2", "KEYCODE_PROG_2", "Fn_F1", "KEYCODE_F11", "Fn_F2", "KEYCODE_F12",
            "Fn_F3", "KEYCODE_F13", "Fn_F4", "KEYCODE_F14", "Fn_F6", "KEYCODE_BRIGHTNESS_UP", "Fn_F7", "KEYCODE_VOLUME_UP",
            "Fn_F9", "KEYCODE_BRIGHTNESS_DOWN", "Fn_F10", "KEYCODE_VOLUME_DOWN", "Soft_Back", "KEYCODE_BACK", "Soft_Home", "KEYCODE_HOME",
            "Soft_App Switch", "KEYCODE_APP_SWITCH",
        };

        /// <summary>
        /// Used for RK95_THIRTY_EIGHT_KEYS_12FN. Compared with KeysRK95_38, it has no Prog1, Prog2
        /// or Fn_Prog entries and adds F11 and F12. Its Fn layer runs from Fn_F1 to Fn_F12. Fn_F1
        /// to Fn_F7 and Fn_F10 repeat the plain F code. Fn_F8, Fn_F9, Fn_F11 and Fn_F12 send
        /// brightness up, volume up, brightness down and volume down.
        /// </summary>
        private static readonly string[] KeysRK95_38_12FN = {
            "Key1", "KEYCODE_1", "Key2", "KEYCODE_2", "Key3", "KEYCODE_3", "Key4", "KEYCODE_4",
            "Key5", "KEYCODE_5", "Key6", "KEYCODE_6", "Key7", "KEYCODE_7", "Key8", "KEYCODE_8",
            "Key9", "KEYCODE_9", "Key0", "KEYCODE_0", "Dpad Up", "KEYCODE_DPAD_UP", "Dpad Down", "KEYCODE_DPAD_DOWN",
            "Dpad Left", "KEYCODE_DPAD_LEFT", "Dpad Right", "KEYCODE_DPAD_RIGHT", "Enter", "KEYCODE_ENTER", "Backspace", "KEYCODE_DEL",
            "ESC", "KEYCODE_ESCAPE", "Period", "KEYCODE_PERIOD", "Comma", "KEYCODE_COMMA", "Space", "KEYCODE_SPACE",
            "F1", "KEYCODE_F1", "F2", "KEYCODE_F2", "F3", "KEYCODE_F3", "F4", "KEYCODE_F4",
            "F5", "KEYCODE_F5", "F6", "KEYCODE_F6", "F7", "KEYCODE_F7", "F8", "KEYCODE_F8",
            "F9", "KEYCODE_F9", "F10", "KEYCODE_F10", "F11", "KEYCODE_F11", "F12", "KEYCODE_F12",
            "Scan", "KEYCODE_SCAN", "Left Scan", "KEYCODE_SCAN_LEFT", "Right Scan", "KEYCODE_SCAN_RIGHT", "Pistol Scan", "KEYCODE_SCAN_PISTOL",
            "Fn_Dpad Up", "KEYCODE_PAGE_UP", "Fn_Dpad Down", "KEYCODE_PAGE_DOWN", "Fn_Dpad Left", "KEYCODE_HOME", "Fn_Dpad Right", "KEYCODE_MOVE_END",
            "Fn_Enter", "KEYCODE_ENTER", "Fn_Backspace", "KEYCODE_ENTER", "Fn_ESC", "KEYCODE_ESCAPE", "Fn_Space", "KEYCODE_WINDOW",
            "Fn_F1", "KEYCODE_F1", "Fn_F2", "KEYCODE_F2", "Fn_F3", "KEYCODE_F3", "Fn_F4", "KEYCODE_F4",
            "Fn_F5", "KEYCODE_F5", "Fn_F6", "KEYCODE_F6", "Fn_F7", "KEYCODE_F7", "Fn_F8", "KEYCODE_BRIGHTNESS_UP",
            "Fn_F9", "KEYCODE_VOLUME_UP", "Fn_F10", "KEYCODE_F10", "Fn_F11", "KEYCODE_BRIGHTNESS_DOWN", "Fn_F12", "KEYCODE_VOLUME_DOWN",
            "Soft_Back", "KEYCODE_BACK", "Soft_Home", "KEYCODE_HOME", "Soft_App Switch", "KEYCODE_APP_SWITCH",
        };

        /// <summary>
        /// Used for RK95_FORTY_ONE_KEYS. It has no Fn_ layer: the base set runs through F12 and the
        /// four scan keys. The only modifier entry is Alpha_Backspace, which sends the keypad lock
        /// code, followed by three Soft_ entries.
        /// </summary>
        private static readonly string[] KeysRK95_41 = {
            "Key1", "KEYCODE_1", "Key2", "KEYCODE_2", "Key3", "KEYCODE_3", "Key4", "KEYCODE_4",
            "Key5", "KEYCODE_5", "Key6", "KEYCODE_6", "Key7", "KEYCODE_7", "Key8", "KEYCODE_8",
            "Key9", "KEYCODE_9", "Key0", "KEYCODE_0", "Dpad Up", "KEYCODE_DPAD_UP", "Dpad Down", "KEYCODE_DPAD_DOWN",
            "Dpad Left", "KEYCODE_DPAD_LEFT", "Dpad Right", "KEYCODE_DPAD_RIGHT", "Enter", "KEYCODE_ENTER", "Backspace", "KEYCODE_DEL",
            "ESC", "KEYCODE_ESCAPE", "Period", "KEYCODE_PERIOD", "Comma", "KEYCODE_COMMA", "Space", "KEYCODE_SPACE",
            "Prog1", "KEYCODE_PROG_1", "Prog2", "KEYCODE_PROG_2", "F1", "KEYCODE_F1", "F2", "KEYCODE_F2",
            "F3", "KEYCODE_F3", "F4", "KEYCODE_F4", "F5", "KEYCODE_F5", "F6", "KEYCODE_F6",
            "F7", "KEYCODE_F7", "F8", "KEYCODE_F8", "F9", "KEYCODE_F9", "F10", "KEYCODE_F10",
            "F11", "KEYCODE_F11", "F12", "KEYCODE_F12", "Scan", "KEYCODE_SCAN", "Left Scan", "KEYCODE_SCAN_LEFT",
            "Right Scan", "KEYCODE_SCAN_RIGHT", "Pistol Scan", "KEYCODE_SCAN_PISTOL", "Alpha_Backspace", "KEYCODE_KEYPAD_LOCK", "Soft_Back", "KEYCODE_BACK",
            "Soft_Home", "KEYCODE_HOME", "Soft_App Switch", "KEYCODE_APP_SWITCH",
        };

        /// <summary>
        /// Used for RK95_FIFTY_KEYS. After the base keys and KeyA to KeyZ come a Shift_ layer on
        /// the digits and Period, and an Alpha_ layer on the letters. Alpha_KeyA to Alpha_KeyL send
        /// F1 to F12, and Alpha_KeyM to Alpha_KeyX send the KEYCODE_SHIFT_ code of the same letter.
        /// Alpha_KeyY and Alpha_KeyZ send volume down and volume up. Shift_Period sends
        /// KEYCODE_LESS_THAN.
        /// </summary>
        private static readonly string[] KeysRK95_50 = {
            "Key1", "KEYCODE_1", "Key2", "KEYCODE_2", "Key3", "KEYCODE_3", "Key4", "KEYCODE_4",
            "Key5", "KEYCODE_5", "Key6", "KEYCODE_6", "Key7", "KEYCODE_7", "Key8", "KEYCODE_8",
            "Key9", "KEYCODE_9", "Key0", "KEYCODE_0", "Dpad Up", "KEYCODE_DPAD_UP", "Dpad Down", "KEYCODE_DPAD_DOWN",
            "Dpad Left", "KEYCODE_DPAD_LEFT", "Dpad Right", "KEYCODE_DPAD_RIGHT", "Enter", "KEYCODE_ENTER", "Backspace", "KEYCODE_DEL",
            "Period", "KEYCODE_PERIOD", "Comma", "KEYCODE_COMMA", "Prog1", "KEYCODE_ESCAPE", "Prog2", "KEYCODE_TAB",
            "KeyA", "KEYCODE_A", "KeyB", "KEYCODE_B", "KeyC", "KEYCODE_C", "KeyD", "KEYCODE_D",
            "KeyE", "KEYCODE_E", "KeyF", "KEYCODE_F", "KeyG", "KEYCODE_G", "KeyH", "KEYCODE_H",
            "KeyI", "KEYCODE_I", "KeyJ", "KEYCODE_J", "KeyK", "KEYCODE_K", "KeyL", "KEYCODE_L",
            "KeyM", "KEYCODE_M", "KeyN", "KEYCODE_N", "KeyO", "KEYCODE_O", "KeyP", "KEYCODE_P",
            "KeyQ", "KEYCODE_Q", "KeyR", "KEYCODE_R", "KeyS", "KEYCODE_S", "KeyT", "KEYCODE_T",
            "KeyU", "KEYCODE_U", "KeyV", "KEYCODE_V", "KeyW", "KEYCODE_W", "KeyX", "KEYCODE_X",
            "KeyY", "KEYCODE_Y", "KeyZ", "KEYCODE_Z", "Scan", "KEYCODE_SCAN", "Left Scan", "KEYCODE_SCAN_LEFT",
            "Right Scan", "KEYCODE_SCAN_RIGHT", "Pistol Scan", "KEYCODE_SCAN_PISTOL", "Soft_Back", "KEYCODE_BACK", "Soft_Home", "KEYCODE_HOME",
            "Soft_App Switch", "KEYCODE_APP_SWITCH", "Shift_Backspace", "KEYCODE_KEYPAD_LOCK", "Shift_Key1", "KEYCODE_EXCLAMATION_MARK", "Shift_Key2", "KEYCODE_SHIFT_2",
            "Shift_Key3", "KEYCODE_SHIFT_3", "Shift_Key4", "KEYCODE_DOLLAR", "Shift_Key5", "KEYCODE_PERCENT", "Shift_Key6", "KEYCODE_CIRCUMFLEX",
            "Shift_Key7", "KEYCODE_AMPERSAND", "Shift_Key8", "KEYCODE_SHIFT_8", "Shift_Key9", "KEYCODE_SHIFT_9", "Shift_Key0", "KEYCODE_SHIFT_0",
            "Shift_Period", "KEYCODE_LESS_THAN", "Alpha_KeyA", "KEYCODE_F1", "Alpha_KeyB", "KEYCODE_F2", "Alpha_KeyC", "KEYCODE_F3",
            "Alpha_KeyD", "KEYCODE_F4", "Alpha_KeyE", "KEYCODE_F5", "Alpha_KeyF", "KEYCODE_F6", "Alpha_KeyG", "KEYCODE_F7",
            "Alpha_KeyH", "KEYCODE_F8", "Alpha_KeyI", "KEYCODE_F9", "Alpha_KeyJ", "KEYCODE_F10", "Alpha_KeyK", "KEYCODE_F11",
            "Alpha_KeyL", "KEYCODE_F12", "Alpha_KeyM", "KEYCODE_SHIFT_M", "Alpha_KeyN", "KEYCODE_SHIFT_N", "Alpha_KeyO", "KEYCODE_SHIFT_O",
            "Alpha_KeyP", "KEYCODE_SHIFT_P", "Alpha_KeyQ", "KEYCODE_SHIFT_Q", "Alpha_KeyR", "KEYCODE_SHIFT_R", "Alpha_KeyS", "KEYCODE_SHIFT_S",
            "Alpha_KeyT", "KEYCODE_SHIFT_T", "Alpha_KeyU", "KEYCODE_SHIFT_U", "Alpha_KeyV", "KEYCODE_SHIFT_V", "Alpha_KeyW", "KEYCODE_SHIFT_W",
            "Alpha_KeyX", "KEYCODE_SHIFT_X", "Alpha_KeyY", "KEYCODE_VOLUME_DOWN", "Alpha_KeyZ", "KEYCODE_VOLUME_UP",
        };

        /// <summary>
        /// Used for RK95_FIFTY_TWO_KEYS. Unlike KeysRK95_50, its base set has Star and Space but no
        /// Comma, and it adds Shift_Star. Its Alpha_ layer follows no letter order: punctuation,
        /// brackets, F11 to F15, numpad operators, and brightness and volume codes are spread over
        /// Alpha_KeyA to Alpha_KeyX. Only Alpha_KeyY and Alpha_KeyZ use KEYCODE_SHIFT_ codes.
        /// </summary>
        private static readonly string[] KeysRK95_52 = {
            "Key1", "KEYCODE_1", "Key2", "KEYCODE_2", "Key3", "KEYCODE_3", "Key4", "KEYCODE_4",
            "Key5", "KEYCODE_5", "Key6", "KEYCODE_6", "Key7", "KEYCODE_7", "Key8", "KEYCODE_8",
            "Key9", "KEYCODE_9", "Key0", "KEYCODE_0", "Star", "KEYCODE_STAR", "Dpad Up", "KEYCODE_DPAD_UP",
            "Dpad Down", "KEYCODE_DPAD_DOWN", "Dpad Left", "KEYCODE_DPAD_LEFT", "Dpad Right", "KEYCODE_DPAD_RIGHT", "Enter", "KEYCODE_ENTER",
            "Backspace", "KEYCODE_DEL", "Period", "KEYCODE_PERIOD", "Space", "KEYCODE_SPACE", "Prog1", "KEYCODE_ESCAPE",
            "Prog2", "KEYCODE_TAB", "KeyA", "KEYCODE_A", "KeyB", "KEYCODE_B", "KeyC", "KEYCODE_C",
            "KeyD", "KEYCODE_D", "KeyE", "KEYCODE_E", "KeyF", "KEYCODE_F", "KeyG", "KEYCODE_G",
            "KeyH", "KEYCODE_H", "KeyI", "KEYCODE_I", "KeyJ", "KEYCODE_J", "KeyK", "KEYCODE_K",
            "KeyL", "KEYCODE_L", "KeyM", "KEYCODE_M", "KeyN", "KEYCODE_N", "KeyO", "KEYCODE_O",
            "KeyP", "KEYCODE_P", "KeyQ", "KEYCODE_Q", "KeyR", "KEYCODE_R", "KeyS", "KEYCODE_S",
            "KeyT", "KEYCODE_T", "KeyU", "KEYCODE_U", "KeyV", "KEYCODE_V", "KeyW", "KEYCODE_W",
            "KeyX", "KEYCODE_X", "KeyY", "KEYCODE_Y", "KeyZ", "KEYCODE_Z", "Scan", "KEYCODE_SCAN",
            "Left Scan", "KEYCODE_SCAN_LEFT", "Right Scan", "KEYCODE_SCAN_RIGHT", "Pistol Scan", "KEYCODE_SCAN_PISTOL", "Soft_Back", "KEYCODE_BACK",
            "Soft_Home", "KEYCODE_HOME", "Soft_App Switch", "KEYCODE_APP_SWITCH", "Shift_Backspace", "KEYCODE_KEYPAD_LOCK", "Shift_Key1", "KEYCODE_EXCLAMATION_MARK",
            "Shift_Key2", "KEYCODE_SHIFT_2", "Shift_Key3", "KEYCODE_SHIFT_3", "Shift_Key4", "KEYCODE_DOLLAR", "Shift_Key5", "KEYCODE_PERCENT",
            "Shift_Key6", "KEYCODE_CIRCUMFLEX", "Shift_Key7", "KEYCODE_AMPERSAND", "Shift_Key8", "KEYCODE_SHIFT_8", "Shift_Key9", "KEYCODE_SHIFT_9",
            "Shift_Key0", "KEYCODE_SHIFT_0", "Shift_Star", "KEYCODE_SHIFT_STAR", "Shift_Period", "KEYCODE_LESS_THAN", "Alpha_KeyA", "KEYCODE_COMMA",
            "Alpha_KeyB", "KEYCODE_PERIOD", "Alpha_KeyC", "KEYCODE_APOSTROPHE", "Alpha_KeyD", "KEYCODE_BRIGHTNESS_UP", "Alpha_KeyE", "KEYCODE_LEFT_BRACKET",
            "Alpha_KeyF", "KEYCODE_RIGHT_BRACKET", "Alpha_KeyG", "KEYCODE_BACKSLASH", "Alpha_KeyH", "KEYCODE_VOLUME_UP", "Alpha_KeyI", "KEYCODE_BRIGHTNESS_DOWN",
            "Alpha_KeyJ", "KEYCODE_GRAVE", "Alpha_KeyK", "KEYCODE_F12", "Alpha_KeyL", "KEYCODE_F11", "Alpha_KeyM", "KEYCODE_VOLUME_DOWN",
            "Alpha_KeyN", "KEYCODE_MINUS", "Alpha_KeyO", "KEYCODE_F13", "Alpha_KeyP", "KEYCODE_F14", "Alpha_KeyQ", "KEYCODE_F15",
            "Alpha_KeyR", "KEYCODE_SEMICOLON", "Alpha_KeyS", "KEYCODE_NUMPAD_ADD", "Alpha_KeyT", "KEYCODE_NUMPAD_SUBTRACT", "Alpha_KeyU", "KEYCODE_NUMPAD_MULTIPLY",
            "Alpha_KeyV", "KEYCODE_NUMPAD_DIVIDE", "Alpha_KeyW", "KEYCODE_NUMPAD_EQUALS", "Alpha_KeyX", "KEYCODE_COLON", "Alpha_KeyY", "KEYCODE_SHIFT_Y",
            "Alpha_KeyZ", "KEYCODE_SHIFT_Z",
        };

        /// <summary>
        /// Used for RK96_THIRTY_EIGHT_KEYS. KeysRK96_38, KeysRK96_41 and KeysRK96_53 name the
        /// arrows Up, Down, Left and Right instead of Dpad Up and so on, so the same physical key
        /// has a different name than in the other tables. This table has TAB where others have
        /// Space, gives Prog1 and Prog2 the ESC and TAB codes, and has no Fn_ or Soft_ entries.
        /// </summary>
        private static readonly string[] KeysRK96_38 = {
            "Key1", "KEYCODE_1", "Key2", "KEYCODE_2", "Key3", "KEYCODE_3", "Key4", "KEYCODE_4",
            "Key5", "KEYCODE_5", "Key6", "KEYCODE_6", "Key7", "KEYCODE_7", "Key8", "KEYCODE_8",
            "Key9", "KEYCODE_9", "Key0", "KEYCODE_0", "Up", "KEYCODE_DPAD_UP", "Down", "KEYCODE_DPAD_DOWN",
            "Left", "KEYCODE_DPAD_LEFT", "Right", "KEYCODE_DPAD_RIGHT", "Enter", "KEYCODE_ENTER", "Backspace", "KEYCODE_DEL",
            "ESC", "KEYCODE_ESCAPE", "Period", "KEYCODE_PERIOD", "Comma", "KEYCODE_COMMA", "TAB", "KEYCODE_TAB",
            "Prog1", "KEYCODE_ESCAPE", "Prog2", "KEYCODE_TAB", "F1", "KEYCODE_F1", "F2", "KEYCODE_F2",
            "F3", "KEYCODE_F3", "F4", "KEYCODE_F4", "F5", "KEYCODE_F5", "F6", "KEYCODE_F6",
            "F7", "KEYCODE_F7", "F8", "KEYCODE_F8", "F9", "KEYCODE_F9", "F10", "KEYCODE_F10",
            "Scan", "KEYCODE_SCAN", "Left Scan", "KEYCODE_SCAN_LEFT", "Right Scan", "KEYCODE_SCAN_RIGHT", "Pistol Scan", "KEYCODE_SCAN_PISTOL",
        };

        /// <summary>
        /// Used for RK96_FORTY_ONE_KEYS. It matches KeysRK96_38 except that Space replaces TAB,
        /// Prog1 and Prog2 send KEYCODE_PROG_1 and KEYCODE_PROG_2, and F11 and F12 are added.
        /// </summary>
        private static readonly string[] KeysRK96_41 = {
            "Key1", "KEYCODE_1", "Key2", "KEYCODE_2", "Key3", "KEYCODE_3", "Key4", "KEYCODE_4",
            "Key5", "KEYCODE_5", "Key6", "KEYCODE_6", "Key7", "KEYCODE_7", "Key8", "KEYCODE_8",
            "Key9", "KEYCODE_9", "Key0", "KEYCODE_0", "Up", "KEYCODE_DPAD_UP", "Down", "KEYCODE_DPAD_DOWN",
            "Left", "KEYCODE_DPAD_LEFT", "Right", "KEYCODE_DPAD_RIGHT", "Enter", "KEYCODE_ENTER", "Backspace", "KEYCODE_DEL",
            "ESC", "KEYCODE_ESCAPE", "Period", "KEYCODE_PERIOD", "Comma", "KEYCODE_COMMA", "Space", "KEYCODE_SPACE",
            "Prog1", "KEYCODE_PROG_1", "Prog2", "KEYCODE_PROG_2", "F1", "KEYCODE_F1", "F2", "KEYCODE_F2",
            "F3", "KEYCODE_F3", "F4", "KEYCODE_F4", "F5", "KEYCODE_F5", "F6", "KEYCODE_F6",
            "F7", "KEYCODE_F7", "F8", "KEYCODE_F8", "F9", "KEYCODE_F9", "F10", "KEYCODE_F10",
            "F11", "KEYCODE_F11", "F12", "KEYCODE_F12", "Scan", "KEYCODE_SCAN", "Left Scan", "KEYCODE_SCAN_LEFT",
            "Right Scan", "KEYCODE_SCAN_RIGHT", "Pistol Scan", "KEYCODE_SCAN_PISTOL",
        };

        /// <summary>
        /// Used for RK96_FORTY_SEVEN_KEYS. It holds the digits, Enter, Backspace, Period, Prog1,
        /// Prog2, KeyA to KeyZ and the four scan keys. It has no arrow, F, Fn_ or Soft_ entries.
        /// </summary>
        private static readonly string[] KeysRK96_47 = {
            "Key1", "KEYCODE_1", "Key2", "KEYCODE_2", "Key3", "KEYCODE_3", "Key4", "KEYCODE_4",
            "Key5", "KEYCODE_5", "Key6", "KEYCODE_6", "Key7", "KEYCODE_7", "Key8", "KEYCODE_8",
            "Key9", "KEYCODE_9", "Key0", "KEYCODE_0", "Enter", "KEYCODE_ENTER", "Backspace", "KEYCODE_DEL",
            "Period", "KEYCODE_PERIOD", "Prog1", "KEYCODE_PROG_1", "Prog2", "KEYCODE_PROG_2", "KeyA", "KEYCODE_A",
            "KeyB", "KEYCODE_B", "KeyC", "KEYCODE_C", "KeyD", "KEYCODE_D", "KeyE", "KEYCODE_E",
            "KeyF", "KEYCODE_F", "KeyG", "KEYCODE_G", "KeyH", "KEYCODE_H", "KeyI", "KEYCODE_I",
            "KeyJ", "KEYCODE_J", "KeyK", "KEYCODE_K", "KeyL", "KEYCODE_L", "KeyM", "KEYCODE_M",
            "KeyN", "KEYCODE_N", "KeyO", "KEYCODE_O", "KeyP", "KEYCODE_P", "KeyQ", "KEYCODE_Q",
            "KeyR", "KEYCODE_R", "KeyS", "KEYCODE_S", "KeyT", "KEYCODE_T", "KeyU", "KEYCODE_U",
            "KeyV", "KEYCODE_V", "KeyW", "KEYCODE_W", "KeyX", "KEYCODE_X", "KeyY", "KEYCODE_Y",
            "KeyZ", "KEYCODE_Z", "Scan", "KEYCODE_SCAN", "Left Scan", "KEYCODE_SCAN_LEFT", "Right Scan", "KEYCODE_SCAN_RIGHT",
            "Pistol Scan", "KEYCODE_SCAN_PISTOL",
        };

        /// <summary>
        /// Used for RK96_FIFTY_THREE_KEYS. It holds the digits, Star, the four arrows, Backspace,
        /// Period, Space, Prog1, Prog2, KeyA to KeyZ and the four scan keys. Each key sends its own
        /// code, and there is no modifier layer.
        /// </summary>
        private static readonly string[] KeysRK96_53 = {
            "Key1", "KEYCODE_1", "Key2", "KEYCODE_2", "Key3", "KEYCODE_3", "Key4", "KEYCODE_4",
            "Key5", "KEYCODE_5", "Key6", "KEYCODE_6", "Key7", "KEYCODE_7", "Key8", "KEYCODE_8",
            "Key9", "KEYCODE_9", "Key0", "KEYCODE_0", "Star", "KEYCODE_STAR", "Up", "KEYCODE_DPAD_UP",
            "Down", "KEYCODE_DPAD_DOWN", "Left", "KEYCODE_DPAD_LEFT", "Right", "KEYCODE_DPAD_RIGHT", "Backspace", "KEYCODE_DEL",
            "Period", "KEYCODE_PERIOD", "Space", "KEYCODE_SPACE", "Prog1", "KEYCODE_PROG_1", "Prog2", "KEYCODE_PROG_2",
            "KeyA", "KEYCODE_A", "KeyB", "KEYCODE_B", "KeyC", "KEYCODE_C", "KeyD", "KEYCODE_D",
            "KeyE", "KEYCODE_E", "KeyF", "KEYCODE_F", "KeyG", "KEYCODE_G", "KeyH", "KEYCODE_H",
            "KeyI", "KEYCODE_I", "KeyJ", "KEYCODE_J", "KeyK", "KEYCODE_K", "KeyL", "KEYCODE_L",
            "KeyM", "KEYCODE_M", "KeyN", "KEYCODE_N", "KeyO", "KEYCODE_O", "KeyP", "KEYCODE_P",
            "KeyQ", "KEYCODE_Q", "KeyR", "KEYCODE_R", "KeyS", "KEYCODE_S", "KeyT", "KEYCODE_T",
            "KeyU", "KEYCODE_U", "KeyV", "KEYCODE_V", "KeyW", "KEYCODE_W", "KeyX", "KEYCODE_X",
            "KeyY", "KEYCODE_Y", "KeyZ", "KEYCODE_Z", "Scan", "KEYCODE_SCAN", "Left Scan", "KEYCODE_SCAN_LEFT",
            "Right Scan", "KEYCODE_SCAN_RIGHT", "Pistol Scan", "KEYCODE_SCAN_PISTOL",
        };
    }
}
