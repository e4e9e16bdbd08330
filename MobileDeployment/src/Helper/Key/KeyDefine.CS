using System.Collections.Generic;
using System.Windows;
using System.Xml.Serialization;

namespace MobileDeployment.Helper.Key
{
    public class CustomKbdAttr
    {
        public string KeyLabel { get; set; }

        public string KeyCode { get; set; }

        public string KeyImage { get; set; }
    }

    public class CustomKbdLayout
    {
        public int Type;
        public string Name;
        public List<CustomKbdAttr> List;
        public CustomKbdLayout()
        {
            List = new List<CustomKbdAttr>();
        }

        public override string ToString()
        {
            return Name;
        }

    }

    public class CustomKbdList
    {
        public List<CustomKbdLayout> Collection;

        public string Version;
        public CustomKbdList()
        {
            Version = string.Empty;
            Collection = new List<CustomKbdLayout>();
        }

    }

    public class TEKeyNameDisplay
    {
        private static bool CheckTerminalType(int mapping)
        {
            if (mapping == (int)KeyboardMapping.WYSE_CE30 || mapping == (int)KeyboardMapping.WYSE_CE20 ||
                mapping == (int)KeyboardMapping.WYSE_CE)
                return true;
            return false;
        }
        public static string GetString(int Index, int session, int mapping)
        {
            int keyindex = 0;
            if (Index > 7000)
                keyindex = Index - 7000;
            else if (Index > 6000 && Index < 7000)
                keyindex = Index - 6000;
            else if (Index > 5000 && Index < 6000)
                keyindex = Index - 5000;
            else if (Index > 4000 && Index < 5000)
                keyindex = Index - 4000;
            else if (Index > 3000 && Index < 4000)
                keyindex = Index - 3000;
            else if (Index > 2000 && Index < 3000)
                keyindex = Index - 2000;
            else if (Index > 1000 && Index < 2000)
                keyindex = Index - 1000;
            else
                keyindex = Index;


            switch (keyindex)
            {
                case (int)ATTN_KeyCode.T_UNDEF:
                    return (System.Windows.Application.Current.FindResource("STR_Undefined")).ToString(); 
                case (int)ATTN_KeyCode.KEY_0:
                    return "0";
                case (int)ATTN_KeyCode.KEY_1:
                    return "1";
                case (int)ATTN_KeyCode.KEY_2:
                    return "2";
                case (int)ATTN_KeyCode.KEY_3:
                    return "3";
                case (int)ATTN_KeyCode.KEY_4:
                    return "4";
                case (int)ATTN_KeyCode.KEY_5:
                    return "5";
                case (int)ATTN_KeyCode.KEY_6:
                    return "6";
                case (int)ATTN_KeyCode.KEY_7:
                    return "7";
                case (int)ATTN_KeyCode.KEY_8:
                    return "8";
                case (int)ATTN_KeyCode.KEY_9:
                    return "9";
                case (int)ATTN_KeyCode.KEY_A:
                    return "A";
                case (int)ATTN_KeyCode.KEY_B:
                    return "B";
                case (int)ATTN_KeyCode.KEY_C:
                    return "C";
                case (int)ATTN_KeyCode.KEY_D:
                    return "D";
                case (int)ATTN_KeyCode.KEY_E:
                    return "E";
                case (int)ATTN_KeyCode.KEY_F:
                    return "F";
                case (int)ATTN_KeyCode.KEY_G:
                    return "G";
                case (int)ATTN_KeyCode.KEY_H:
                    return "H";
                case (int)ATTN_KeyCode.KEY_I:
                    return "I";
                case (int)ATTN_KeyCode.KEY_J:
                    return "J";
                case (int)ATTN_KeyCode.KEY_K:
                    return "K";
                case (int)ATTN_KeyCode.KEY_L:
                    return "L";
                case (int)ATTN_KeyCode.KEY_M:
                    return "M";
                case (int)ATTN_KeyCode.KEY_N:
                    return "N";
                case (int)ATTN_KeyCode.KEY_O:
                    return "O";
                case (int)ATTN_KeyCode.KEY_P:
                    return "P";
                case (int)ATTN_KeyCode.KEY_Q:
                    return "Q";
                case (int)ATTN_KeyCode.KEY_R:
                    return "R";
                case (int)ATTN_KeyCode.KEY_S:
                    return "S";
                case (int)ATTN_KeyCode.KEY_T:
                    return "T";
                case (int)ATTN_KeyCode.KEY_U:
                    return "U";
                case (int)ATTN_KeyCode.KEY_V:
                    return "V";
                case (int)ATTN_KeyCode.KEY_W:
                    return "W";
                case (int)ATTN_KeyCode.KEY_X:
                    return "X";
                case (int)ATTN_KeyCode.KEY_Y:
                    return "Y";
                case (int)ATTN_KeyCode.KEY_Z:
                    return "Z";
                case (int)ATTN_KeyCode.TAB:
                    if (mapping == (int)KeyboardMapping.WYSE50)
                        return "[TAB or <B> SPACE]";
                    else
                        return "TAB";
                case (int)ATTN_KeyCode.SPACE:
                    return "SPACE";
                case (int)ATTN_KeyCode.ENTER:
                    return "ENTER";
                case (int)ATTN_KeyCode.DEL:
                    return "DEL";
                case (int)ATTN_KeyCode.FORWARD_DEL:
                    return "FORWARD_DEL";
                case (int)ATTN_KeyCode.INSERT:
                    return "INSERT";
                case (int)ATTN_KeyCode.DPAD_UP:
                    return "DPAD_UP";
                case (int)ATTN_KeyCode.DPAD_DOWN:
                    return "DPAD_DOWN";
                case (int)ATTN_KeyCode.DPAD_LEFT:
                    return "DPAD_LEFT";
                case (int)ATTN_KeyCode.DPAD_RIGHT:
                    return "DPAD_RIGHT";
                case (int)ATTN_KeyCode.PAGE_UP:
                    if (mapping == (int)KeyboardMapping.WYSE70 || mapping == (int)KeyboardMapping.WYSE75)
                        return "PAGE_UP";
                    else
                        return "[PAGE_UP or <B> SPACE]";
                case (int)ATTN_KeyCode.PAGE_DOWN:
                    if (mapping == (int)KeyboardMapping.WYSE50)
                        return "[PAGE_DOWN or <B> STAR]";
                    else
                        return "PAGE_DOWN";
                case (int)ATTN_KeyCode.ESCAPE:
                    return "ESCAPE";
                case (int)ATTN_KeyCode.MOVE_HOME:
                    return "MOVE HOME";
                case (int)ATTN_KeyCode.MOVE_END:
                    if (mapping == (int)KeyboardMapping.WYSE70 || mapping == (int)KeyboardMapping.WYSE75)
                        return "MOVE_END";
                    else
                        return "[MOVE_END or <B> DEL]";
                case (int)ATTN_KeyCode.COMMA:
                    if (mapping == (int)KeyboardMapping.WYSE50)
                        return "[COMMA or <B> A]";
                    else
                        return "COMMA";
                case (int)ATTN_KeyCode.PERIOD:
                    if (mapping == (int)KeyboardMapping.WYSE50)
                        return "[PERIOD or <B> B]";
                    else
                        return "PERIOD";
                case (int)ATTN_KeyCode.GRAVE:
                    return "GRAVE";
                case (int)ATTN_KeyCode.MINUS:
                    return "MINUS";
                case (int)ATTN_KeyCode.LEFT_BRACKET:
                    if (mapping == (int)KeyboardMapping.WYSE50)
                        return "[LEFT_BRACKET or <B> E]";
                    else
                        return "LEFT_BRACKET";
                case (int)ATTN_KeyCode.RIGHT_BRACKET:
                    if (mapping == (int)KeyboardMapping.WYSE50)
                        return "[RIGHT_BRACKET or <B> F]";
                    else
                        return "RIGHT_BRACKET";
                case (int)ATTN_KeyCode.BACKSLASH:
                    return "BACKSLASH";
                case (int)ATTN_KeyCode.SEMICOLON:
                    return "SEMICOLON";
                case (int)ATTN_KeyCode.APOSTROPHE:
                    if (mapping == (int)KeyboardMapping.WYSE50)
                        return "[APOSTROPHE or <B> C]";
                    else
                        return "APOSTROPHE";
                case (int)ATTN_KeyCode.NUMPAD_MULTIPLY:
                    if (mapping == (int)KeyboardMapping.WYSE70 || mapping == (int)KeyboardMapping.WYSE75)
                        return "NUMPAD_MULTIPLY";
                    else
                        return "[NUMPAD_MULTIPLY or <B> U]";
                case (int)ATTN_KeyCode.NUMPAD_SUBTRACT:
                    if (mapping == (int)KeyboardMapping.WYSE70 || mapping == (int)KeyboardMapping.WYSE75)
                        return "NUMPAD_SUBTRACT";
                    else
                        return "[NUMPAD_SUBTRACT or <B> T]";
                case (int)ATTN_KeyCode.NUMPAD_ADD:
                    if (mapping == (int)KeyboardMapping.WYSE70 || mapping == (int)KeyboardMapping.WYSE75)
                        return "NUMPAD_ADD";
                    else
                        return "[NUMPAD_ADD or <B> S]";
                case (int)ATTN_KeyCode.NUMPAD_EQUALS:
                    if (mapping == (int)KeyboardMapping.WYSE70 || mapping == (int)KeyboardMapping.WYSE75)
                        return "NUMPAD_EQUALS";
                    else
                        return "[NUMPAD_EQUALS or <B> W]";
                case (int)ATTN_KeyCode.F1:
                    if(!CheckTerminalType(mapping))
                        return "F1";
                    else
                        return "[F1 or <B> 1]";
                case (int)ATTN_KeyCode.F2:
                    if (!CheckTerminalType(mapping))
                        return "F2";
                    else
                        return "[F2 or <B> 2]";
                case (int)ATTN_KeyCode.F3:
                    if (!CheckTerminalType(mapping))
                        return "F3";
                    else
                        return "[F3 or <B> 3]";
                case (int)ATTN_KeyCode.F4:
                    if (!CheckTerminalType(mapping))
                        return "F4";
                    else
                        return "[F4 or <B> 4]";
                case (int)ATTN_KeyCode.F5:
                    if (!CheckTerminalType(mapping))
                        return "F5";
                    else
                        return "[F5 or <B> 5]";
                case (int)ATTN_KeyCode.F6:
                    if (!CheckTerminalType(mapping))
                        return "F6";
                    else
                        return "[F6 or <B> 6]";
                case (int)ATTN_KeyCode.F7:
                    if (!CheckTerminalType(mapping))
                        return "F7";
                    else
                        return "[F7 or <B> 7]";
                case (int)ATTN_KeyCode.F8:
                    if (!CheckTerminalType(mapping))
                        return "F8";
                    else
                        return "[F8 or <B> 8]";
                case (int)ATTN_KeyCode.F9:
                    if (!CheckTerminalType(mapping))
                        return "F9";
                    else
                        return "[F9 or <B> 9]";
                case (int)ATTN_KeyCode.F10:
                    if (!CheckTerminalType(mapping))
                        return "F10";
                    else
                        return "[F10 or <B> 0]";
                case (int)ATTN_KeyCode.F11:
                    return "F11";
                case (int)ATTN_KeyCode.F12:
                    return "F12";
                case (int)OEM_KeyCode.OEM_1:
                    return "[281 or <B> O]";
                case (int)OEM_KeyCode.OEM_2:
                    return "[300 or <B> P]";
                case (int)OEM_KeyCode.OEM_3:
                    return "[301 or <B> Q]";
                case (int)OEM_KeyCode.OEM_KEY_1:
                case (int)OEM_KeyCode.OEM_KEY_1_1:
                    return "[INS or <B> R]";
                case (int)OEM_KeyCode.OEM_KEY_2:
                case (int)OEM_KeyCode.OEM_KEY_2_2:
                    if(MobileDeployment.Helper.Inner.Global.getInstance().GetHostType(session) == 0)
                        return "[HOME or <B>A]";
                    else
                        return "[HOME or <B>STAR]";
                case (int)OEM_KeyCode.OEM_KEY_3:
                case (int)OEM_KeyCode.OEM_KEY_3_3:
                    return "[RSET or <B> PERIOD]";
                case (int)OEM_KeyCode.OEM_KEY_4:
                case (int)OEM_KeyCode.OEM_KEY_4_4:
                    return "[PA1 or <B> A]";
                case (int)OEM_KeyCode.OEM_KEY_5:
                case (int)OEM_KeyCode.OEM_KEY_5_5:
                    return "[PA2 or <B> B]";
                case (int)OEM_KeyCode.OEM_KEY_6:
                case (int)OEM_KeyCode.OEM_KEY_6_6:
                    return "[PA3 or <B> C]";
                case (int)OEM_KeyCode.OEM_KEY_7:
                case (int)OEM_KeyCode.OEM_KEY_7_7:
                    return "[ER INP or <B> E]";
                case (int)OEM_KeyCode.OEM_KEY_8:
                case (int)OEM_KeyCode.OEM_KEY_8_8:
                    return "[FLD MRK or <B> F]";
                case (int)OEM_KeyCode.OEM_KEY_9:
                case (int)OEM_KeyCode.OEM_KEY_9_9:
                    return "[ATTN or <B> G]";
                case (int)OEM_KeyCode.OEM_KEY_A:
                case (int)OEM_KeyCode.OEM_KEY_A_A:
                    return "[BCK TAB or <B> J]";
                case (int)OEM_KeyCode.OEM_KEY_B:
                case (int)OEM_KeyCode.OEM_KEY_B_B:
                    if (MobileDeployment.Helper.Inner.Global.getInstance().GetHostType(session) == 0)
                        return "[CLR EOF or <B> F]";
                    else
                        return "[CLR EOF or <B> K]";
                case (int)OEM_KeyCode.OEM_KEY_C:
                case (int)OEM_KeyCode.OEM_KEY_C_C:
                    if (MobileDeployment.Helper.Inner.Global.getInstance().GetHostType(session) == 0)
                        return "[SYS RQ or <B> K]";
                    else
                        return "[SYS RQ or <B> L]";
                case (int)OEM_KeyCode.OEM_KEY_D:
                case (int)OEM_KeyCode.OEM_KEY_DD:
                    return "[DUP or <B> N]";
                case (int)OEM_KeyCode.OEM_KEY_E:
                case (int)OEM_KeyCode.OEM_KEY_E_E:
                    return "[FLD- or <B> STAR]";
                case (int)OEM_KeyCode.OEM_KEY_G:
                case (int)OEM_KeyCode.OEM_KEY_G_G:
                    return "[PRNT or <B> B]";
                case (int)OEM_KeyCode.OEM_KEY_H:
                case (int)OEM_KeyCode.OEM_KEY_H_H:
                    return "[HELP or <B> C]";
                case (int)OEM_KeyCode.OEM_KEY_I:
                case (int)OEM_KeyCode.OEM_KEY_I_I:
                    return "[RL UP or <B> J]";
                case (int)OEM_KeyCode.OEM_KEY_J:
                case (int)OEM_KeyCode.OEM_KEY_J_J:
                    return "[RL DN or <B> L]";
                case (int)OEM_KeyCode.OEM_KEY_K:
                    return "P1";
                case (int)OEM_KeyCode.OEM_KEY_L:
                    return "P2";
                case (int)OEM_KeyCode.OEM_KEY_M:
                    if (!CheckTerminalType(mapping))
                        return "F13";
                    else
                        return "[601 or <B> O]";
                case (int)OEM_KeyCode.OEM_KEY_N:
                    if (!CheckTerminalType(mapping))
                        return "F14";
                    else
                        return "[602 or <B> P]";
                case (int)OEM_KeyCode.OEM_KEY_O:
                    if (!CheckTerminalType(mapping))
                        return "F15";
                    else
                        return "[603 or <B> Q]";
                case (int)OEM_KeyCode.OEM_KEY_P:
                    return "F16";
                case (int)OEM_KeyCode.OEM_KEY_Q:
                    return "F17";
                case (int)OEM_KeyCode.OEM_KEY_R:
                    return "F18";
                case (int)OEM_KeyCode.OEM_KEY_S:
                    return "F19";
                case (int)OEM_KeyCode.OEM_KEY_T:
                    return "F20";     
                default:
                    return string.Empty;                   
            }
        }
    };


}
