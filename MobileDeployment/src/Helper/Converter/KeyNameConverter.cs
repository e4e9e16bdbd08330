/*
 * Turns a key identifier string from a binding into display text. Identifiers the switch knows map
 * either to fixed text (letters, digits, punctuation, function keys) or to a string looked up in
 * the application's resources, so those labels follow whichever resource dictionary is loaded.
 * Anything else falls to the default branch. There, a space-separated "intent" entry becomes an
 * intent label, and other text with a space is looked up among the device records held by Global.
 * The conversion runs one way only, because ConvertBack throws.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using MobileDeployment.Helper.Inner;

namespace MobileDeployment.Helper.Converter
{
    /// <summary>
    /// Holds no fields, and every call reads Application.Current and Global afresh, so one instance
    /// can serve any number of bindings.
    /// </summary>
    public class KeyNameConverter : IValueConverter
    {
        /// <summary>
        /// Every branch returns one of these: fixed text, a resource string, an intent label, a
        /// record's Filename, or an empty string.
        /// </summary>
        public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            // The cast accepts a string or null; a boxed non-string value such as an int throws
            // InvalidCastException instead of reaching the empty result.
            var InStr = (string)value;
            // Null and empty both give an empty label, so an unset key shows blank rather than
            // failing in Trim.
            if (string.IsNullOrEmpty(InStr))
                return string.Empty;

            // Only the switch sees the trimmed text: " KEYCODE_BACK " matches the back case, while
            // the default branch still splits and compares the untrimmed InStr.
            string strKeyCode = InStr.Trim();
            switch (strKeyCode)
            {
                // FindResource throws when the key is in none of the application's dictionaries,
                // and the cast needs that resource to be a string, so adding a case like this
                // means adding a matching string resource.
                case "KEYCODE_BACK":
                    return (string)Application.Current.FindResource("STR_Key_back");
                // KEYCODE_HOME and KEYCODE_MOVE_HOME further down share STR_Key_move_home, so
                // editing that resource relabels both keys.
                case "KEYCODE_HOME":
                    return (string)Application.Current.FindResource("STR_Key_move_home");
                case "KEYCODE_VOLUME_UP":
                    return (string)Application.Current.FindResource("STR_Key_volume_up");
                case "KEYCODE_VOLUME_DOWN":
                    return (string)Application.Current.FindResource("STR_Key_volume_down");
                // The bare SCAN_ names here and the KEYCODE_SCAN_ forms below map to the same
                // three resources, so either spelling yields the same label.
                case "SCAN_RIGHT":
                    return (string)Application.Current.FindResource("STR_Key_right_scan");
                case "SCAN_LEFT":
                    return (string)Application.Current.FindResource("STR_Key_left_scan");
                case "SCAN_PISTOL":
                    return (string)Application.Current.FindResource("STR_Key_pistol_scan");
                case "KEYCODE_SEARCH":
                    return (string)Application.Current.FindResource("STR_Key_soft_search");
                // Printable keys return fixed text that is never localized; for example, KEYCODE_7
                // gives "7" and KEYCODE_STAR gives "*".
                case "KEYCODE_0":
                    return "0";
                case "KEYCODE_1":
                    return "1";
                case "KEYCODE_2":
                    return "2";
                case "KEYCODE_3":
                    return "3";
                case "KEYCODE_4":
                    return "4";
                case "KEYCODE_5":
                    return "5";
                case "KEYCODE_6":
                    return "6";
                case "KEYCODE_7":
                    return "7";
                case "KEYCODE_8":
                    return "8";
                case "KEYCODE_9":
                    return "9";
                case "KEYCODE_STAR":
                    return "*";
                case "KEYCODE_POUND":
                    return "#";
                case "KEYCODE_DPAD_UP":
                    return (string)System.Windows.Application.Current.FindResource("STR_Key_move_up");
                case "KEYCODE_DPAD_DOWN":
                    return (string)System.Windows.Application.Current.FindResource("STR_Key_move_down");
                case "KEYCODE_DPAD_LEFT":
                    return (string)System.Windows.Application.Current.FindResource("STR_Key_move_left");
                case "KEYCODE_DPAD_RIGHT":
                    return (string)System.Windows.Application.Current.FindResource("STR_Key_move_right");
                case "KEYCODE_A":
                    return "A";
                case "KEYCODE_B":
                    return "B";
                case "KEYCODE_C":
                    return "C";
                case "KEYCODE_D":
                    return "D";
                case "KEYCODE_E":
                    return "E";
                case "KEYCODE_F":
                    return "F";
                case "KEYCODE_G":
                    return "G";
                case "KEYCODE_H":
                    return "H";
                case "KEYCODE_I":
                    return "I";
                case "KEYCODE_J":
                    return "J";
                case "KEYCODE_K":
                    return "K";
                case "KEYCODE_L":
                    return "L";
                case "KEYCODE_M":
                    return "M";
                case "KEYCODE_N":
                    return "N";
                case "KEYCODE_O":
                    return "O";
                case "KEYCODE_P":
                    return "P";
                case "KEYCODE_Q":
                    return "Q";
                case "KEYCODE_R":
                    return "R";
                case "KEYCODE_S":
                    return "S";
                case "KEYCODE_T":
                    return "T";
                case "KEYCODE_U":
                    return "U";
                case "KEYCODE_V":
                    return "V";
                case "KEYCODE_W":
                    return "W";
                case "KEYCODE_X":
                    return "X";
                case "KEYCODE_Y":
                    return "Y";
                case "KEYCODE_Z":
                    return "Z";
                case "KEYCODE_COMMA":
                    return ",";
                case "KEYCODE_PERIOD":
                    return ".";
                // Modifier and editing keys go through resources so their names can be translated,
                // unlike the printable keys around them.
                case "KEYCODE_SHIFT_LEFT":
                    return (string)System.Windows.Application.Current.FindResource("STR_Key_left_shift");
                case "KEYCODE_SHIFT_RIGHT":
                    return (string)System.Windows.Application.Current.FindResource("STR_Key_right_shift");
                case "KEYCODE_TAB":
                    return (string)System.Windows.Application.Current.FindResource("STR_Tab");
                case "KEYCODE_SPACE":
                    return (string)System.Windows.Application.Current.FindResource("STR_Space");
                case "KEYCODE_ENTER":
                    return (string)System.Windows.Application.Current.FindResource("STR_Enter");
                case "KEYCODE_DEL":
                    return (string)System.Windows.Application.Current.FindResource("STR_Key_backspace");
                case "KEYCODE_GRAVE":
                    return "`";
                case "KEYCODE_MINUS":
                    return "-";
                case "KEYCODE_EQUALS":
                    return "=";
                case "KEYCODE_LEFT_BRACKET":
                    return "[";
                case "KEYCODE_RIGHT_BRACKET":
                    return "]";
                case "KEYCODE_BACKSLASH":
                    // The escaped literal is a single backslash character.
                    return "\\";
                case "KEYCODE_SEMICOLON":
                    return ";";
                case "KEYCODE_APOSTROPHE":
                    return "'";
                case "KEYCODE_SLASH":
                    return "/";
                case "KEYCODE_AT":
                    return "@";
                case "KEYCODE_PLUS":
                    return "+";
                case "KEYCODE_PAGE_UP":
                    return (string)System.Windows.Application.Current.FindResource("STR_Key_page_up");
                case "KEYCODE_PAGE_DOWN":
                    return (string)System.Windows.Application.Current.FindResource("STR_Key_page_down");
                case "KEYCODE_ESCAPE":
                    return (string)System.Windows.Application.Current.FindResource("STR_Key_escape");
                case "KEYCODE_MOVE_HOME":
                    return (string)System.Windows.Application.Current.FindResource("STR_Key_move_home");
                case "KEYCODE_MOVE_END":
                    return (string)System.Windows.Application.Current.FindResource("STR_Key_move_end");
                // Function keys keep their suffix as the label; for example, KEYCODE_F10 becomes
                // "F10".
                case "KEYCODE_F1":
                    return "F1";
                case "KEYCODE_F2":
                    return "F2";
                case "KEYCODE_F3":
                    return "F3";
                case "KEYCODE_F4":
                    return "F4";
                case "KEYCODE_F5":
                    return "F5";
                case "KEYCODE_F6":
                    return "F6";
                case "KEYCODE_F7":
                    return "F7";
                case "KEYCODE_F8":
                    return "F8";
                case "KEYCODE_F9":
                    return "F9";
                case "KEYCODE_F10":
                    return "F10";
                case "KEYCODE_F11":
                    return "F11";
                case "KEYCODE_F12":
                    return "F12";
                // The numpad parenthesis codes get the plain "(" and ")" labels, with no numpad
                // marker.
                case "KEYCODE_NUMPAD_LEFT_PAREN":
                    return "(";
                case "KEYCODE_NUMPAD_RIGHT_PAREN":
                    return ")";
                case "KEYCODE_WINDOW":
                    return (string)System.Windows.Application.Current.FindResource("STR_Key_fn_space");
                case "KEYCODE_APP_SWITCH":
                    return (string)System.Windows.Application.Current.FindResource("STR_Key_soft_switch");
                case "KEYCODE_KEYPAD_LOCK":
                    return (string)System.Windows.Application.Current.FindResource("STR_key_shift_backspace");
                case "KEYCODE_PROG_GREEN":
                    return (string)System.Windows.Application.Current.FindResource("STR_Key_prog_green");
                case "KEYCODE_PROG_RED":
                    return (string)System.Windows.Application.Current.FindResource("STR_Key_prog_red");
                case "KEYCODE_SCAN":
                    return (string)System.Windows.Application.Current.FindResource("STR_Key_scan");
                case "KEYCODE_SCAN_LEFT":
                    return (string)System.Windows.Application.Current.FindResource("STR_Key_left_scan");
                case "KEYCODE_SCAN_RIGHT":
                    return (string)System.Windows.Application.Current.FindResource("STR_Key_right_scan");
                case "KEYCODE_SCAN_PISTOL":
                    return (string)System.Windows.Application.Current.FindResource("STR_Key_pistol_scan");
                case "KEYCODE_COLON":
                    return ":";
                case "KEYCODE_EXCLAMATION_MARK":
                    return "!";
                case "KEYCODE_QUESTION_MARK":
                    return "?";
                case "KEYCODE_QUOTATION_MARKS":
                    // The escaped literal is one double-quote character.
                    return "\"";
                case "KEYCODE_LESS_THAN":
                    return "<";
                case "KEYCODE_GREATER_THAN":
                    return ">";
                case "KEYCODE_DOLLAR":
                    return "$";
                case "KEYCODE_TILDE":
                    return "~";
                case "KEYCODE_VERTICAL_BAR":
                    return "|";
                case "KEYCODE_PERCENT":
                    return "%";
                case "KEYCODE_CIRCUMFLEX":
                    return "^";
                case "KEYCODE_AMPERSAND":
                    return "&";
                case "KEYCODE_LEFT_BRACES":
                    return "{";
                case "KEYCODE_RIGHT_BRACES":
                    return "}";
                // Matching is exact and case-sensitive, so "keycode_back" or an unlisted code such
                // as "KEYCODE_F13" lands here.
                default:
                    // Splitting on single spaces means input with no space gives one element and
                    // goes straight to the empty result. Runs of spaces produce empty elements, so
                    // "intent  x" has an empty second element and yields "Intent ".
                    string[] subs = InStr.Split(' ');
                    if (subs.Length >= 2)
                    {
                        // The first word is checked case-insensitively and only the second word is
                        // kept; for example, "INTENT com.a.b extra" gives "Intent com.a.b".
                        if (string.Compare(subs[0], "intent", true) == 0)
                        {
                            return string.Format("Intent {0}", subs[1]);
                        }
                        else
                        {
                            // Any other text containing a space is treated as a device file path.
                            // The records from Global are filtered to those with CurrentID
                            // FROM_DEVICE, and the whole untrimmed input is compared with each
                            // LocalPath.
                            List<AdcFileRecord> files = Global.getInstance().GetTotalRecord().FindAll(e => e.CurrentID == RecordSourceId.FROM_DEVICE);
                            // With no device records there is no name to show, which gives the
                            // same result as no match.
                            if (files.Count == 0)
                                return string.Empty;
                            foreach (var f in files)
                            {
                                // This string.Compare is case-sensitive. The first record whose
                                // LocalPath equals the input supplies the label, so any later
                                // record with the same path is never shown.
                                if (string.Compare(f.LocalPath, InStr) == 0)
                                    return f.Filename;
                            }
                            return string.Empty;
                        }
                    }
                    // Reached by unknown single-word codes, which therefore show blank rather than
                    // the raw code.
                    return string.Empty;
            }
        }


        /// <summary>
        /// A TwoWay or OneWayToSource binding that writes back through this converter throws
        /// NotImplementedException.
        /// </summary>
        public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
        {
            throw new System.NotImplementedException("No Implemented");
        }
    }
}
