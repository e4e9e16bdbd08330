/*
 * Turns a key token string into a display label for WPF bindings. Numeric tokens go through a
 * fixed table. Some entries are literal characters, others are localized strings from application
 * resources, and several depend on the keypad type that Global reports when the conversion runs. A
 * numeric token with no label for the current keypad falls back to a user-defined-mapping label
 * followed by the token itself. Non-numeric tokens are matched against a few Shift combinations,
 * and anything else becomes an empty string. Conversion runs in one direction only.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;

namespace MobileDeployment.Helper.Inner
{
    /// <summary>
    /// Holds no state, so every result depends only on the token and the current keypad type.
    /// </summary>
    public class Key97NameConverter : IValueConverter
    {
        /// <summary>
        /// Every path returns a string. The target type, parameter and culture are ignored, so
        /// labels follow the application resources rather than the binding culture.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A value that is not a string makes this cast throw. A null value passes the cast,
            // fails the parse, and ends in the Shift branch as an empty string.
            string strToken = (string)value;
            int convertValue;
            // TryParse with its default style accepts surrounding whitespace and a leading sign,
            // so " 7 " gives "0" and "-5" falls to the user-defined label with "-5". A number too
            // large for an int fails the parse and ends as an empty string.
            if (Int32.TryParse(strToken, out convertValue))
            {
                // Fetched once per call. Each keypad-dependent case asks it for the current type,
                // so a label reflects the keypad selected when the binding last evaluated. It does
                // not change by itself when the type changes later.
                Global global = Global.getInstance();
                // A case that breaks out of this switch instead of returning drops to the
                // user-defined-mapping fallback below. Unknown tokens and keys that a keypad type
                // lacks are handled alike this way.
                switch (convertValue)
                {
                    // Token 3 has a label only on DataPoint50key and PistoleGrip52key. On
                    // CT30P20key or an unrecognized type it breaks, so it shows as the
                    // user-defined label followed by " 3".
                    case 3:
                        switch (global.GetCurrentKeypadType())
                        {
                            case (int)KeyPadType.DataPoint50key:
                            case (int)KeyPadType.PistoleGrip52key:
                                // FindResource throws when the key is missing from the application
                                // resources, so every resource key used here must exist. The cast
                                // also requires the resource to be a string.
                                return (string)Application.Current.FindResource("STR_Key_fn_left");
                            case (int)KeyPadType.CT30P20key:
                            default:
                                break;
                        }
                        break;
                    // Tokens 5 and 6 map to call labels on every keypad type.
                    case 5:
                        return (string)Application.Current.FindResource("STR_Key_call");
                    case 6:
                        return (string)Application.Current.FindResource("STR_Key_end_call");
                    // Tokens 7 to 16 map in order to the digits 0 to 9. Token 7 gives "0", token
                    // 12 gives "5" and token 16 gives "9".
                    case 7:
                        return "0";
                    case 8:
                        return "1";
                    case 9:
                        return "2";
                    case 10:
                        return "3";
                    case 11:
                        return "4";
                    case 12:
                        return "5";
                    case 13:
                        return "6";
                    case 14:
                        return "7";
                    case 15:
                        return "8";
                    case 16:
                        return "9";
                    // Tokens 17 and 18 give star and hash as literal text, not resources, so they
                    // read the same in every language.
                    case 17:
                        return "*";
                    case 18:
                        return "#";
                    // Tokens 19 to 22 give the four direction labels, regardless of keypad type.
                    case 19:
                        return (string)Application.Current.FindResource("STR_Key_move_up");
                    case 20:
                        return (string)Application.Current.FindResource("STR_Key_move_down");
                    case 21:
                        return (string)Application.Current.FindResource("STR_Key_move_left");
                    case 22:
                        return (string)Application.Current.FindResource("STR_Key_move_right");
                    // Tokens 24 and 25 have labels only on DataPoint50key and PistoleGrip52key,
                    // with a different resource for each. CT30P20key falls through to the
                    // user-defined label.
                    case 24:
                        switch (global.GetCurrentKeypadType())
                        {
                            case (int)KeyPadType.DataPoint50key:
                                return (string)Application.Current.FindResource("STR_Key_fn_6");
                            case (int)KeyPadType.PistoleGrip52key:
                                return (string)Application.Current.FindResource("STR_Key_fn_f7");
                            case (int)KeyPadType.CT30P20key:
                            default:
                                break;
                        }
                        break;
                    case 25:
                        switch (global.GetCurrentKeypadType())
                        {
                            case (int)KeyPadType.DataPoint50key:
                                return (string)Application.Current.FindResource("STR_Key_fn_9");
                            case (int)KeyPadType.PistoleGrip52key:
                                return (string)Application.Current.FindResource("STR_Key_fn_f10");
                            case (int)KeyPadType.CT30P20key:
                            default:
                                break;
                        }
                        break;
                    // Tokens 29 to 54 map in order to the letters A to Z, counting the token minus
                    // 29 from A. Token 29 gives "A", token 41 gives "M" and token 54 gives "Z".
                    case 29:
                        return "A";
                    case 30:
                        return "B";
                    case 31:
                        return "C";
                    case 32:
                        return "D";
                    case 33:
                        return "E";
                    case 34:
                        return "F";
                    case 35:
                        return "G";
                    case 36:
                        return "H";
                    case 37:
                        return "I";
                    case 38:
                        return "J";
                    case 39:
                        return "K";
                    case 40:
                        return "L";
                    case 41:
                        return "M";
                    case 42:
                        return "N";
                    case 43:
                        return "O";
                    case 44:
                        return "P";
                    case 45:
                        return "Q";
                    case 46:
                        return "R";
                    case 47:
                        return "S";
                    case 48:
                        return "T";
                    case 49:
                        return "U";
                    case 50:
                        return "V";
                    case 51:
                        return "W";
                    case 52:
                        return "X";
                    case 53:
                        return "Y";
                    case 54:
                        return "Z";
                    // Tokens 55 and 56 give comma and period. Tokens 57 and 58 have no case and
                    // fall to the user-defined label.
                    case 55:
                        return ",";
                    case 56:
                        return ".";
                    // Tokens 59 to 62, 66 and 67 give shift, tab, space, enter and backspace
                    // labels from resources on every keypad. Tokens 63 to 65 have no case.
                    case 59:
                        return (string)Application.Current.FindResource("STR_Key_left_shift");
                    case 60:
                        return (string)Application.Current.FindResource("STR_Key_right_shift");
                    case 61:
                        return (string)Application.Current.FindResource("STR_Tab");
                    case 62:
                        return (string)Application.Current.FindResource("STR_Space");
                    case 66:
                        return (string)Application.Current.FindResource("STR_Enter");
                    case 67:
                        return (string)Application.Current.FindResource("STR_Key_backspace");
                    // Token 69 is a function label on DataPoint50key but a literal hyphen on the
                    // other two keypad types. Only an unrecognized keypad type reaches the
                    // user-defined fallback.
                    case 69:
                        switch (global.GetCurrentKeypadType())
                        {
                            case (int)KeyPadType.DataPoint50key:
                                return (string)Application.Current.FindResource("STR_Key_fn_7");
                            case (int)KeyPadType.PistoleGrip52key:
                            case (int)KeyPadType.CT30P20key:
                                return "-";
                            default:
                                break;
                        }
                        break;
                    // Token 77 gives a literal at sign on every keypad.
                    case 77:
                        return "@";
                    // Tokens 92 and 93 share a pattern. DataPoint50key and PistoleGrip52key label
                    // them as function up and down, while CT30P20key labels them as page up and
                    // page down.
                    case 92:
                        switch (global.GetCurrentKeypadType())
                        {
                            case (int)KeyPadType.DataPoint50key:
                            case (int)KeyPadType.PistoleGrip52key:
                                return (string)Application.Current.FindResource("STR_Key_fn_up");
                            case (int)KeyPadType.CT30P20key:
                                return (string)Application.Current.FindResource("STR_Key_page_up");
                            default:
                                break;
                        }
                        break;
                    case 93:
                        switch (global.GetCurrentKeypadType())
                        {
                            case (int)KeyPadType.DataPoint50key:
                            case (int)KeyPadType.PistoleGrip52key:
                                return (string)Application.Current.FindResource("STR_Key_fn_down");
                            case (int)KeyPadType.CT30P20key:
                                return (string)Application.Current.FindResource("STR_Key_page_down");
                            default:
                                break;
                        }
                        break;
                    // Tokens 108, 109, 111 and 122 give resource labels that do not depend on the
                    // keypad. Token 110 has no case.
                    case 108:
                        return (string)Application.Current.FindResource("STR_Key_start");
                    case 109:
                        return (string)Application.Current.FindResource("STR_OK");
                    case 111:
                        return (string)Application.Current.FindResource("STR_Key_escape");
                    case 122:
                        return (string)Application.Current.FindResource("STR_Key_move_home");
                    // Token 123 is a function label on DataPoint50key and PistoleGrip52key but the
                    // end label on CT30P20key.
                    case 123:
                        switch (global.GetCurrentKeypadType())
                        {
                            case (int)KeyPadType.DataPoint50key:
                            case (int)KeyPadType.PistoleGrip52key:
                                return (string)Application.Current.FindResource("STR_Key_fn_right");
                            case (int)KeyPadType.CT30P20key:
                                return (string)Application.Current.FindResource("STR_Key_move_end");
                            default:
                                break;
                        }
                        break;
                    // Tokens 131 to 134 give the first four plain function-key labels on every
                    // keypad type.
                    case 131:
                        return (string)Application.Current.FindResource("STR_Key_f1");
                    case 132:
                        return (string)Application.Current.FindResource("STR_Key_f2");
                    case 133:
                        return (string)Application.Current.FindResource("STR_Key_f3");
                    case 134:
                        return (string)Application.Current.FindResource("STR_Key_f4");
                    // For tokens 135 to 142 the default arm returns a label instead of breaking.
                    // An unrecognized keypad type therefore gets the plain F5 to F12 labels, and
                    // these tokens never reach the user-defined fallback.
                    case 135:
                        switch (global.GetCurrentKeypadType())
                        {
                            case (int)KeyPadType.DataPoint50key:
                                return (string)Application.Current.FindResource("STR_Key_fn_f1");
                            case (int)KeyPadType.PistoleGrip52key:
                            case (int)KeyPadType.CT30P20key:
                            default:
                                return (string)Application.Current.FindResource("STR_Key_f5");
                        }
                    case 136:
                        switch (global.GetCurrentKeypadType())
                        {
                            case (int)KeyPadType.DataPoint50key:
                                return (string)Application.Current.FindResource("STR_Key_fn_f2");
                            case (int)KeyPadType.PistoleGrip52key:
                            case (int)KeyPadType.CT30P20key:
                            default:
                                return (string)Application.Current.FindResource("STR_Key_f6");
                        }
                    case 137:
                        switch (global.GetCurrentKeypadType())
                        {
                            case (int)KeyPadType.DataPoint50key:
                                return (string)Application.Current.FindResource("STR_Key_fn_f3");
                            case (int)KeyPadType.PistoleGrip52key:
                            case (int)KeyPadType.CT30P20key:
                            default:
                                return (string)Application.Current.FindResource("STR_Key_f7");
                        }
                    case 138:
                        switch (global.GetCurrentKeypadType())
                        {
                            case (int)KeyPadType.DataPoint50key:
                                return (string)Application.Current.FindResource("STR_Key_fn_f4");
                            case (int)KeyPadType.PistoleGrip52key:
                            case (int)KeyPadType.CT30P20key:
                            default:
                                return (string)Application.Current.FindResource("STR_Key_f8");
                        }
                    // On DataPoint50key, tokens 139 to 142 give the numbered function resources
                    // fn_1 to fn_4. The rest of that series comes from tokens 221, 24, 69, 220 and
                    // 25.
                    case 139:
                        switch (global.GetCurrentKeypadType())
                        {
                            case (int)KeyPadType.DataPoint50key:
                                return (string)Application.Current.FindResource("STR_Key_fn_1");
                            case (int)KeyPadType.PistoleGrip52key:
                            case (int)KeyPadType.CT30P20key:
                            default:
                                return (string)Application.Current.FindResource("STR_Key_f9");
                        }
                    case 140:
                        switch (global.GetCurrentKeypadType())
                        {
                            case (int)KeyPadType.DataPoint50key:
                                return (string)Application.Current.FindResource("STR_Key_fn_2");
                            case (int)KeyPadType.PistoleGrip52key:
                            case (int)KeyPadType.CT30P20key:
                            default:
                                return (string)Application.Current.FindResource("STR_Key_f10");
                        }
                    // On PistoleGrip52key, tokens 141 and 142 give function F labels rather than
                    // plain ones. Token 135 on DataPoint50key and token 141 on PistoleGrip52key
                    // both return the STR_Key_fn_f1 resource.
                    case 141:
                        switch (global.GetCurrentKeypadType())
                        {
                            case (int)KeyPadType.DataPoint50key:
                                return (string)Application.Current.FindResource("STR_Key_fn_3");
                            case (int)KeyPadType.PistoleGrip52key:
                                return (string)Application.Current.FindResource("STR_Key_fn_f1");
                            case (int)KeyPadType.CT30P20key:
                            default:
                                return (string)Application.Current.FindResource("STR_Key_f11");
                        }
                    case 142:
                        switch (global.GetCurrentKeypadType())
                        {
                            case (int)KeyPadType.DataPoint50key:
                                return (string)Application.Current.FindResource("STR_Key_fn_4");
                            case (int)KeyPadType.PistoleGrip52key:
                                return (string)Application.Current.FindResource("STR_Key_fn_f2");
                            case (int)KeyPadType.CT30P20key:
                            default:
                                return (string)Application.Current.FindResource("STR_Key_f12");
                        }
                    // Tokens 162 and 163 give literal parentheses, and token 171 gives a
                    // function-space resource, on every keypad.
                    case 162:
                        return "(";
                    case 163:
                        return ")";
                    case 171:
                        return (string)Application.Current.FindResource("STR_Key_fn_space");
                    // Tokens 220 and 221 have labels only on DataPoint50key and PistoleGrip52key.
                    // CT30P20key shows them as user-defined mappings.
                    case 220:
                        switch (global.GetCurrentKeypadType())
                        {
                            case (int)KeyPadType.DataPoint50key:
                                return (string)Application.Current.FindResource("STR_Key_fn_8");
                            case (int)KeyPadType.PistoleGrip52key:
                                return (string)Application.Current.FindResource("STR_Key_fn_f9");
                            case (int)KeyPadType.CT30P20key:
                            default:
                                break;
                        }
                        break;
                    case 221:
                        switch (global.GetCurrentKeypadType())
                        {
                            case (int)KeyPadType.DataPoint50key:
                                return (string)Application.Current.FindResource("STR_Key_fn_5");
                            case (int)KeyPadType.PistoleGrip52key:
                                return (string)Application.Current.FindResource("STR_Key_fn_f6");
                            case (int)KeyPadType.CT30P20key:
                            default:
                                break;
                        }
                        break;
                    // Tokens 280 and 281 are labelled only on PistoleGrip52key. Every other keypad
                    // type, DataPoint50key included, gets the user-defined label.
                    case 280:
                        switch (global.GetCurrentKeypadType())
                        {
                            case (int)KeyPadType.PistoleGrip52key:
                                return (string)Application.Current.FindResource("STR_Key_fn_backspace");
                            case (int)KeyPadType.DataPoint50key:
                            case (int)KeyPadType.CT30P20key:
                            default:
                                break;
                        }
                        break;
                    case 281:
                        switch (global.GetCurrentKeypadType())
                        {
                            case (int)KeyPadType.PistoleGrip52key:
                                return (string)Application.Current.FindResource("STR_Key_fn_f3");
                            case (int)KeyPadType.DataPoint50key:
                            case (int)KeyPadType.CT30P20key:
                            default:
                                break;
                        }
                        break;
                    // Tokens 300, 301, 305, 307 and 308 give resource labels that do not depend on
                    // the keypad.
                    case 300:
                        return (string)Application.Current.FindResource("STR_Key_prog_green");
                    case 301:
                        return (string)Application.Current.FindResource("STR_Key_prog_red");
                    case 305:
                        return (string)Application.Current.FindResource("STR_Key_scan");
                    case 307:
                        return (string)Application.Current.FindResource("STR_Key_left_scan");
                    case 308:
                        return (string)Application.Current.FindResource("STR_Key_right_scan");
                    // Tokens 302, 303, 304 and 306 are grouped with the default, so they show as
                    // user-defined mappings like any unlisted number.
                    case 302:
                    case 303:
                    case 304:
                    case 306:
                    default:
                        break;
                }
                // Fallback for every numeric token that did not return above. It gives the
                // localized user-defined label, a space, then the token exactly as received, so
                // token 302 becomes the label followed by " 302".
                return (string)Application.Current.FindResource("STR_Key_user_defined_mapping") + " " + strToken.ToString();
            }
            else
            {
                // Only five exact Shift combinations have symbols. The comparison is
                // case-sensitive and uses the current culture, so "shift+8", "Shift+9" and
                // "Shift+10" give an empty string like any other unmatched text.
                if (String.Compare(strToken, "Shift+8") == 0)
                    return "!";
                else if (String.Compare(strToken, "Shift+11") == 0)
                    return "$";
                else if (String.Compare(strToken, "Shift+12") == 0)
                    return "%";
                else if (String.Compare(strToken, "Shift+13") == 0)
                    return "^";
                else if (String.Compare(strToken, "Shift+14") == 0)
                    return "&";
                else
                    return "";
            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Labels cannot be turned back into tokens. A binding that writes back through this
            // converter throws, with a localized message.
            throw new NotImplementedException((string)Application.Current.FindResource("MSG_NoImplemented"));
        }
    }
}
