using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MobileDeployment.Helper;
using MobileDeployment.UI;
using MobileDeployment.Define;
// using MobileDeployment.View;
using MobileDeployment.Helper.Inner;
using AdcProductLib;
using System.Windows.Forms;

namespace MobileDeployment.Control
{
    public partial class TerminalPage
    {
        /// <summary>
        /// Builds every choice list and the terminal key tables, then creates the XAML controls,
        /// binds data and fills the font-size box. Every choice list except the vibration, sound
        /// and colour lists starts with an undefined entry whose Value is Key.NONE, so index 0
        /// there means no key. Each FindResource call goes through
        /// System.Windows.Application.Current, which must be non-null. A missing resource key makes
        /// FindResource throw ResourceReferenceKeyNotFoundException, and the page is not created.
        /// </summary>
        public TerminalPage()
        {
            //Global 是用來存放各種全域屬性的變數(包含Terminal Session 的相關資料)
            MDSHelper = Helper.Inner.Global.getInstance();

            // table is obtained through getInstance, as MDSHelper is. Both are set before
            // InitializeComponent and BindingData run, so anything those calls reach finds them
            // assigned.
            table = Helper.Inner.SymbolTable.getInstance();

            //============================================
            //      Initial Control Variables
            //============================================
            CurrentForeground = new int[3];
            // Like CurrentForeground, these arrays start as three zeroed ints, and each has
            // exactly three slots.
            CurrentBackground = new int[3];
            CurrentCursor = new int[3];
            //AlphabetsChoice
            ComboBoxIntegerItem AlphabetsChoice_Undefined = new ComboBoxIntegerItem()
            {
                //Key 0
                Text = System.Windows.Application.Current.FindResource("STR_Undefined").ToString(),
                Value = (int)MobileDeployment.Define.Key.NONE
            };
            // Text is only the shown label. Value is the Key code the entry stands for, and it is
            // the only part that identifies the choice. If two items in one list shared a Value, a
            // lookup by value could return only one of them.
            ComboBoxIntegerItem AlphabetsChoice_A = new ComboBoxIntegerItem()
            {
                //Key 29
                Text = "A",
                Value = (int)MobileDeployment.Define.Key.A_29
            };
            ComboBoxIntegerItem AlphabetsChoice_B = new ComboBoxIntegerItem()
            {
                //Key 30
                Text = "B",
                Value = (int)MobileDeployment.Define.Key.B_30
            };
            ComboBoxIntegerItem AlphabetsChoice_C = new ComboBoxIntegerItem()
            {
                //Key 31
                Text = "C",
                Value = (int)MobileDeployment.Define.Key.C_31
            };
            ComboBoxIntegerItem AlphabetsChoice_D = new ComboBoxIntegerItem()
            {
                //Key 32
                Text = "D",
                Value = (int)MobileDeployment.Define.Key.D_32
            };
            ComboBoxIntegerItem AlphabetsChoice_E = new ComboBoxIntegerItem()
            {
                //Key 33
                Text = "E",
                Value = (int)MobileDeployment.Define.Key.E_33
            };
            ComboBoxIntegerItem AlphabetsChoice_F = new ComboBoxIntegerItem()
            {
                //Key 34
                Text = "F",
                Value = (int)MobileDeployment.Define.Key.F_34
            };
            ComboBoxIntegerItem AlphabetsChoice_G = new ComboBoxIntegerItem()
            {
                //Key 35
                Text = "G",
                Value = (int)MobileDeployment.Define.Key.G_35
            };
            ComboBoxIntegerItem AlphabetsChoice_H = new ComboBoxIntegerItem()
            {
                //Key 36
                Text = "H",
                Value = (int)MobileDeployment.Define.Key.H_36
            };
            ComboBoxIntegerItem AlphabetsChoice_I = new ComboBoxIntegerItem()
            {
                //Key 37
                Text = "I",
                Value = (int)MobileDeployment.Define.Key.I_37
            };
            ComboBoxIntegerItem AlphabetsChoice_J = new ComboBoxIntegerItem()
            {
                //Key 38
                Text = "J",
                Value = (int)MobileDeployment.Define.Key.J_38
            };
            ComboBoxIntegerItem AlphabetsChoice_K = new ComboBoxIntegerItem()
            {
                //Key 39
                Text = "K",
                Value = (int)MobileDeployment.Define.Key.K_39
            };
            ComboBoxIntegerItem AlphabetsChoice_L = new ComboBoxIntegerItem()
            {
                //Key 40
                Text = "L",
                Value = (int)MobileDeployment.Define.Key.L_40
            };
            ComboBoxIntegerItem AlphabetsChoice_M = new ComboBoxIntegerItem()
            {
                //Key 41
                Text = "M",
                Value = (int)MobileDeployment.Define.Key.M_41
            };
            ComboBoxIntegerItem AlphabetsChoice_N = new ComboBoxIntegerItem()
            {
                //Key 42
                Text = "N",
                Value = (int)MobileDeployment.Define.Key.N_42
            };
            ComboBoxIntegerItem AlphabetsChoice_O = new ComboBoxIntegerItem()
            {
                //Key 43
                Text = "O",
                Value = (int)MobileDeployment.Define.Key.O_43
            };
            ComboBoxIntegerItem AlphabetsChoice_P = new ComboBoxIntegerItem()
            {
                //Key 44
                Text = "P",
                Value = (int)MobileDeployment.Define.Key.P_44
            };
            ComboBoxIntegerItem AlphabetsChoice_Q = new ComboBoxIntegerItem()
            {
                //Key 45
                Text = "Q",
                Value = (int)MobileDeployment.Define.Key.Q_45
            };
            ComboBoxIntegerItem AlphabetsChoice_R = new ComboBoxIntegerItem()
            {
                //Key 46
                Text = "R",
                Value = (int)MobileDeployment.Define.Key.R_46
            };
            ComboBoxIntegerItem AlphabetsChoice_S = new ComboBoxIntegerItem()
            {
                //Key 47
                Text = "S",
                Value = (int)MobileDeployment.Define.Key.S_47
            };
            ComboBoxIntegerItem AlphabetsChoice_T = new ComboBoxIntegerItem()
            {
                //Key 48
                Text = "T",
                Value = (int)MobileDeployment.Define.Key.T_48
            };
            ComboBoxIntegerItem AlphabetsChoice_U = new ComboBoxIntegerItem()
            {
                //Key 49
                Text = "U",
                Value = (int)MobileDeployment.Define.Key.U_49
            };
            ComboBoxIntegerItem AlphabetsChoice_V = new ComboBoxIntegerItem()
            {
                //Key 50
                Text = "V",
                Value = (int)MobileDeployment.Define.Key.V_50
            };
            ComboBoxIntegerItem AlphabetsChoice_W = new ComboBoxIntegerItem()
            {
                //Key 51
                Text = "W",
                Value = (int)MobileDeployment.Define.Key.W_51
            };
            ComboBoxIntegerItem AlphabetsChoice_X = new ComboBoxIntegerItem()
            {
                //Key 52
                Text = "X",
                Value = (int)MobileDeployment.Define.Key.X_52
            };
            ComboBoxIntegerItem AlphabetsChoice_Y = new ComboBoxIntegerItem()
            {
                //Key 53
                Text = "Y",
                Value = (int)MobileDeployment.Define.Key.Y_53
            };
            // Z at index 26 is the last valid index. A further letter would need the array length
            // raised as well.
            ComboBoxIntegerItem AlphabetsChoice_Z = new ComboBoxIntegerItem()
            {
                //Key 54
                Text = "Z",
                Value = (int)MobileDeployment.Define.Key.Z_54
            };
            // The explicit length 27 must equal the number of initializers, or the compiler
            // rejects the array. Index 0 is the undefined entry, so a letter's index equals its
            // alphabet position (A at 1, Z at 26).
            AlphabetsChoice = new ComboBoxIntegerItem[27]{
                AlphabetsChoice_Undefined,
                AlphabetsChoice_A,
                AlphabetsChoice_B,
                AlphabetsChoice_C,
                AlphabetsChoice_D,
                AlphabetsChoice_E,
                AlphabetsChoice_F,
                AlphabetsChoice_G,
                AlphabetsChoice_H,
                AlphabetsChoice_I,
                AlphabetsChoice_J,
                AlphabetsChoice_K,
                AlphabetsChoice_L,
                AlphabetsChoice_M,
                AlphabetsChoice_N,
                AlphabetsChoice_O,
                AlphabetsChoice_P,
                AlphabetsChoice_Q,
                AlphabetsChoice_R,
                AlphabetsChoice_S,
                AlphabetsChoice_T,
                AlphabetsChoice_U,
                AlphabetsChoice_V,
                AlphabetsChoice_W,
                AlphabetsChoice_X,
                AlphabetsChoice_Y,
                AlphabetsChoice_Z
            };

            //NumbersChoice
            ComboBoxIntegerItem NumbersChoice_Undefined = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Undefined").ToString(),
                Value = (int)MobileDeployment.Define.Key.NONE
            };
            // Digits run 0 to 9, so digit d sits at index d + 1 (for example "0" at 1 and "7" at
            // 8), not in keyboard-row order.
            ComboBoxIntegerItem NumbersChoice_0 = new ComboBoxIntegerItem()
            {
                Text = "0",
                Value = (int)MobileDeployment.Define.Key.D0_7
            };
            ComboBoxIntegerItem NumbersChoice_1 = new ComboBoxIntegerItem()
            {
                Text = "1",
                Value = (int)MobileDeployment.Define.Key.D1_8
            };
            ComboBoxIntegerItem NumbersChoice_2 = new ComboBoxIntegerItem()
            {
                Text = "2",
                Value = (int)MobileDeployment.Define.Key.D2_9
            };
            ComboBoxIntegerItem NumbersChoice_3 = new ComboBoxIntegerItem()
            {
                Text = "3",
                Value = (int)MobileDeployment.Define.Key.D3_10
            };
            ComboBoxIntegerItem NumbersChoice_4 = new ComboBoxIntegerItem()
            {
                Text = "4",
                Value = (int)MobileDeployment.Define.Key.D4_11
            };
            ComboBoxIntegerItem NumbersChoice_5 = new ComboBoxIntegerItem()
            {
                Text = "5",
                Value = (int)MobileDeployment.Define.Key.D5_12
            };
            ComboBoxIntegerItem NumbersChoice_6 = new ComboBoxIntegerItem()
            {
                Text = "6",
                Value = (int)MobileDeployment.Define.Key.D6_13
            };
            ComboBoxIntegerItem NumbersChoice_7 = new ComboBoxIntegerItem()
            {
                Text = "7",
                Value = (int)MobileDeployment.Define.Key.D7_14
            };
            ComboBoxIntegerItem NumbersChoice_8 = new ComboBoxIntegerItem()
            {
                Text = "8",
                Value = (int)MobileDeployment.Define.Key.D8_15
            };
            // "9" at index 10 is the last valid index of the 11-entry array.
            ComboBoxIntegerItem NumbersChoice_9 = new ComboBoxIntegerItem()
            {
                Text = "9",
                Value = (int)MobileDeployment.Define.Key.D9_16
            };
            // 11 entries: undefined, then the ten digits.
            NumbersChoice = new ComboBoxIntegerItem[11]{
                NumbersChoice_Undefined,
                NumbersChoice_0,
                NumbersChoice_1,
                NumbersChoice_2,
                NumbersChoice_3,
                NumbersChoice_4,
                NumbersChoice_5,
                NumbersChoice_6,
                NumbersChoice_7,
                NumbersChoice_8,
                NumbersChoice_9
            };

            //PunctuationsChoice
            ComboBoxIntegerItem PunctuationsChoice_Undefined = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Undefined").ToString(),
                Value = (int)MobileDeployment.Define.Key.NONE
            };
            // The NUMPAD_ADD, NUMPAD_SUBTRACT, NUMPAD_MULTIPLY and NUMPAD_EQUALS entries sit among
            // the punctuation keys. Every label here is the Key name, not the symbol.
            ComboBoxIntegerItem PunctuationsChoice_NUMPAD_ADD = new ComboBoxIntegerItem()
            {
                Text = "NUMPAD_ADD",
                Value = (int)MobileDeployment.Define.Key.NUMPAD_ADD_157
            };
            // The member names of the three numpad arithmetic entries end in 157, 156 and 155, so
            // this list is not sorted by those endings. The two punctuation lists share the index
            // order, not any member order.
            ComboBoxIntegerItem PunctuationsChoice_NUMPAD_SUBTRACT = new ComboBoxIntegerItem()
            {
                Text = "NUMPAD_SUBTRACT",
                Value = (int)MobileDeployment.Define.Key.NUMPAD_SUBTRACT_156
            };
            ComboBoxIntegerItem PunctuationsChoice_NUMPAD_MULTIPLY = new ComboBoxIntegerItem()
            {
                Text = "NUMPAD_MULTIPLY",
                Value = (int)MobileDeployment.Define.Key.NUMPAD_MULTIPLY_155
            };
            // BACKSLASH is index 4 and sits between the numpad entries. In the other punctuation
            // list, index 4 holds the same Value under the www-named variable.
            ComboBoxIntegerItem PunctuationsChoice_BACKSLASH = new ComboBoxIntegerItem()
            {
                Text = "BACKSLASH",
                Value = (int)MobileDeployment.Define.Key.BACKSLASH_73
            };
            // NUMPAD_EQUALS is index 5. The other list pairs it with "<B> W", and no list on this
            // page pairs any key with "<B> V".
            ComboBoxIntegerItem PunctuationsChoice_NUMPAD_EQUALS = new ComboBoxIntegerItem()
            {
                Text = "NUMPAD_EQUALS",
                Value = (int)MobileDeployment.Define.Key.NUMPAD_EQUALS_161
            };
            // From SEMICOLON at index 6 through GRAVE at index 13, the two punctuation lists agree
            // in Text as well as Value.
            ComboBoxIntegerItem PunctuationsChoice_SEMICOLON = new ComboBoxIntegerItem()
            {
                Text = "SEMICOLON",
                Value = (int)MobileDeployment.Define.Key.SEMICOLON_74
            };
            ComboBoxIntegerItem PunctuationsChoice_COMMA = new ComboBoxIntegerItem()
            {
                Text = "COMMA",
                Value = (int)MobileDeployment.Define.Key.COMMA_55
            };
            ComboBoxIntegerItem PunctuationsChoice_LEFT_BRACKET = new ComboBoxIntegerItem()
            {
                Text = "LEFT_BRACKET",
                Value = (int)MobileDeployment.Define.Key.LEFT_BRACKET_71
            };
            ComboBoxIntegerItem PunctuationsChoice_RIGHT_BRACKET = new ComboBoxIntegerItem()
            {
                Text = "RIGHT_BRACKET",
                Value = (int)MobileDeployment.Define.Key.RIGHT_BRACKET_72
            };
            ComboBoxIntegerItem PunctuationsChoice_MINUS = new ComboBoxIntegerItem()
            {
                Text = "MINUS",
                Value = (int)MobileDeployment.Define.Key.MINUS_69
            };
            ComboBoxIntegerItem PunctuationsChoice_PERIOD = new ComboBoxIntegerItem()
            {
                Text = "PERIOD",
                Value = (int)MobileDeployment.Define.Key.PERIOD_56
            };
            ComboBoxIntegerItem PunctuationsChoice_APOSTROPHE = new ComboBoxIntegerItem()
            {
                Text = "APOSTROPHE",
                Value = (int)MobileDeployment.Define.Key.APOSTROPHE_75
            };
            // GRAVE at index 13 is the last valid index of the 14-entry array.
            ComboBoxIntegerItem PunctuationsChoice_GRAVE = new ComboBoxIntegerItem()
            {
                Text = "GRAVE",
                Value = (int)MobileDeployment.Define.Key.GRAVE_68
            };
            // 14 entries whose Values and order match Punctuations2Choice one for one. An index
            // chosen in one list points at the same key in the other; only four labels differ.
            PunctuationsChoice = new ComboBoxIntegerItem[14]{
                PunctuationsChoice_Undefined,
                PunctuationsChoice_NUMPAD_ADD,
                PunctuationsChoice_NUMPAD_SUBTRACT,
                PunctuationsChoice_NUMPAD_MULTIPLY,
                PunctuationsChoice_BACKSLASH,
                PunctuationsChoice_NUMPAD_EQUALS,
                PunctuationsChoice_SEMICOLON,
                PunctuationsChoice_COMMA,
                PunctuationsChoice_LEFT_BRACKET,
                PunctuationsChoice_RIGHT_BRACKET,
                PunctuationsChoice_MINUS,
                PunctuationsChoice_PERIOD,
                PunctuationsChoice_APOSTROPHE,
                PunctuationsChoice_GRAVE
            };

            //Punctuations 2 Combobox
            ComboBoxIntegerItem Punctuations2Choice_Undefined = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Undefined").ToString(),
                Value = (int)MobileDeployment.Define.Key.NONE
            };
            // The variable is named File, but the entry holds NUMPAD_ADD_157, the same Value as
            // the plain NUMPAD_ADD entry in the other punctuation list. Only the label adds the
            // "<B> S" pairing.
            ComboBoxIntegerItem Punctuations2Choice_File = new ComboBoxIntegerItem()
            {
                Text = "[NUMPAD_ADD or <B> S]",
                Value = (int)MobileDeployment.Define.Key.NUMPAD_ADD_157
            };
            // The Edit-named entry holds NUMPAD_SUBTRACT_156 on "<B> T", the same Value as the
            // plain entry at index 2 of the other list.
            ComboBoxIntegerItem Punctuations2Choice_Edit = new ComboBoxIntegerItem()
            {
                Text = "[NUMPAD_SUBTRACT or <B> T]",
                Value = (int)MobileDeployment.Define.Key.NUMPAD_SUBTRACT_156
            };
            // The View-named entry holds NUMPAD_MULTIPLY_155 on "<B> U", at index 3.
            ComboBoxIntegerItem Punctuations2Choice_View = new ComboBoxIntegerItem()
            {
                Text = "[NUMPAD_MULTIPLY or <B> U]",
                Value = (int)MobileDeployment.Define.Key.NUMPAD_MULTIPLY_155
            };
            // The variable is named www, but the label and Value are BACKSLASH. Unlike its
            // neighbours, it has no "<B>" pairing.
            ComboBoxIntegerItem Punctuations2Choice_www = new ComboBoxIntegerItem()
            {
                //    73,    '\'
                Text = "BACKSLASH",
                Value = (int)MobileDeployment.Define.Key.BACKSLASH_73
            };
            // The Bookmark-named entry holds NUMPAD_EQUALS_161 on "<B> W", at index 5. The letters
            // run S, T, U and then W, because the BACKSLASH entry at index 4 takes no letter.
            ComboBoxIntegerItem Punctuations2Choice_Bookmark = new ComboBoxIntegerItem()
            {
                Text = "[NUMPAD_EQUALS or <B> W]",
                Value = (int)MobileDeployment.Define.Key.NUMPAD_EQUALS_161
            };
            ComboBoxIntegerItem Punctuations2Choice_SEMICOLON = new ComboBoxIntegerItem()
            {
                //    74,    ';'
                Text = "SEMICOLON",
                Value = (int)MobileDeployment.Define.Key.SEMICOLON_74
            };
            ComboBoxIntegerItem Punctuations2Choice_COMMA = new ComboBoxIntegerItem()
            {
                //    55,    ','
                Text = "COMMA",
                Value = (int)MobileDeployment.Define.Key.COMMA_55
            };
            ComboBoxIntegerItem Punctuations2Choice_LEFT_BRACKET = new ComboBoxIntegerItem()
            {
                //    71,    '['
                Text = "LEFT_BRACKET",
                Value = (int)MobileDeployment.Define.Key.LEFT_BRACKET_71
            };
            ComboBoxIntegerItem Punctuations2Choice_RIGHT_BRACKET = new ComboBoxIntegerItem()
            {
                //    72,    ']'
                Text = "RIGHT_BRACKET",
                Value = (int)MobileDeployment.Define.Key.RIGHT_BRACKET_72
            };
            ComboBoxIntegerItem Punctuations2Choice_MINUS = new ComboBoxIntegerItem()
            {
                //    69,   '-'
                Text = "MINUS",
                Value = (int)MobileDeployment.Define.Key.MINUS_69
            };
            ComboBoxIntegerItem Punctuations2Choice_PERIOD = new ComboBoxIntegerItem()
            {
                //    56,    '.'
                Text = "PERIOD",
                Value = (int)MobileDeployment.Define.Key.PERIOD_56
            };
            ComboBoxIntegerItem Punctuations2Choice_APOSTROPHE = new ComboBoxIntegerItem()
            {
                //    75,    '''
                Text = "APOSTROPHE",
                Value = (int)MobileDeployment.Define.Key.APOSTROPHE_75
            };
            ComboBoxIntegerItem Punctuations2Choice_GRAVE = new ComboBoxIntegerItem()
            {
                //    68,    '`'
                Text = "GRAVE",
                Value = (int)MobileDeployment.Define.Key.GRAVE_68
            };
            // The same 14 Values in the same order as PunctuationsChoice. The variable names File,
            // Edit, View, www and Bookmark do not describe the keys they hold; only Value and Text
            // matter.
            Punctuations2Choice = new ComboBoxIntegerItem[14]{
                Punctuations2Choice_Undefined,
                Punctuations2Choice_File,
                Punctuations2Choice_Edit,
                Punctuations2Choice_View,
                Punctuations2Choice_www,
                Punctuations2Choice_Bookmark,
                Punctuations2Choice_SEMICOLON,
                Punctuations2Choice_COMMA,
                Punctuations2Choice_LEFT_BRACKET,
                Punctuations2Choice_RIGHT_BRACKET,
                Punctuations2Choice_MINUS,
                Punctuations2Choice_PERIOD,
                Punctuations2Choice_APOSTROPHE,
                Punctuations2Choice_GRAVE
            };

            //FunctionRK25KeysChoice  :previous16DesignKeysChoice
            ComboBoxIntegerItem FunctionRK25KeysChoice_Undefined = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Undefined").ToString(),
                Value = (int)MobileDeployment.Define.Key.NONE
            };
            // F1 to F10 pair with "<B>" digits 1 to 9 and then 0 for F10. F11 and F12 carry no
            // pairing.
            ComboBoxIntegerItem FunctionRK25KeysChoice_F1 = new ComboBoxIntegerItem()
            {
                Text = "[F1 or <B> 1]",
                Value = (int)MobileDeployment.Define.Key.F1_131
            };
            ComboBoxIntegerItem FunctionRK25KeysChoice_F2 = new ComboBoxIntegerItem()
            {
                Text = "[F2 or <B> 2]",
                Value = (int)MobileDeployment.Define.Key.F2_132
            };
            ComboBoxIntegerItem FunctionRK25KeysChoice_F3 = new ComboBoxIntegerItem()
            {
                Text = "[F3 or <B> 3]",
                Value = (int)MobileDeployment.Define.Key.F3_133
            };
            ComboBoxIntegerItem FunctionRK25KeysChoice_F4 = new ComboBoxIntegerItem()
            {
                Text = "[F4 or <B> 4]",
                Value = (int)MobileDeployment.Define.Key.F4_134
            };
            ComboBoxIntegerItem FunctionRK25KeysChoice_F5 = new ComboBoxIntegerItem()
            {
                Text = "[F5 or <B> 5]",
                Value = (int)MobileDeployment.Define.Key.F5_135
            };
            ComboBoxIntegerItem FunctionRK25KeysChoice_F6 = new ComboBoxIntegerItem()
            {
                Text = "[F6 or <B> 6]",
                Value = (int)MobileDeployment.Define.Key.F6_136
            };
            ComboBoxIntegerItem FunctionRK25KeysChoice_F7 = new ComboBoxIntegerItem()
            {
                Text = "[F7 or <B> 7]",
                Value = (int)MobileDeployment.Define.Key.F7_137
            };
            ComboBoxIntegerItem FunctionRK25KeysChoice_F8 = new ComboBoxIntegerItem()
            {
                Text = "[F8 or <B> 8]",
                Value = (int)MobileDeployment.Define.Key.F8_138
            };
            ComboBoxIntegerItem FunctionRK25KeysChoice_F9 = new ComboBoxIntegerItem()
            {
                Text = "[F9 or <B> 9]",
                Value = (int)MobileDeployment.Define.Key.F9_139
            };
            ComboBoxIntegerItem FunctionRK25KeysChoice_F10 = new ComboBoxIntegerItem()
            {
                Text = "[F10 or <B> 0]",
                Value = (int)MobileDeployment.Define.Key.F10_140
            };
            // F11 and F12 at indexes 11 and 12 carry plain labels, so the bracketed "<B>" form
            // stops after F10.
            ComboBoxIntegerItem FunctionRK25KeysChoice_F11 = new ComboBoxIntegerItem()
            {
                Text = "F11",
                Value = (int)MobileDeployment.Define.Key.F11_141
            };
            ComboBoxIntegerItem FunctionRK25KeysChoice_F12 = new ComboBoxIntegerItem()
            {
                Text = "F12",
                Value = (int)MobileDeployment.Define.Key.F12_142
            };
            // P1 and P2 have no "<B>" pairing in any list on this page.
            ComboBoxIntegerItem FunctionRK25KeysChoice_P1 = new ComboBoxIntegerItem()
            {
                Text = "P1",
                Value = (int)MobileDeployment.Define.Key.P1_539
            };
            // P2 at index 14 is the last valid index of this 15-entry array.
            ComboBoxIntegerItem FunctionRK25KeysChoice_P2 = new ComboBoxIntegerItem()
            {
                Text = "P2",
                Value = (int)MobileDeployment.Define.Key.P2_540
            };
            // 15 entries: undefined, F1 to F12, P1, P2. Values and order match
            // Function9700A_38KeysChoice, so indexes carry across; only the F1 to F10 labels
            // differ.
            FunctionRK25KeysChoice = new ComboBoxIntegerItem[15]{
                FunctionRK25KeysChoice_Undefined,
                FunctionRK25KeysChoice_F1,
                FunctionRK25KeysChoice_F2,
                FunctionRK25KeysChoice_F3,
                FunctionRK25KeysChoice_F4,
                FunctionRK25KeysChoice_F5,
                FunctionRK25KeysChoice_F6,
                FunctionRK25KeysChoice_F7,
                FunctionRK25KeysChoice_F8,
                FunctionRK25KeysChoice_F9,
                FunctionRK25KeysChoice_F10,
                FunctionRK25KeysChoice_F11,
                FunctionRK25KeysChoice_F12,
                FunctionRK25KeysChoice_P1,
                FunctionRK25KeysChoice_P2
            };

            //Function 9700A_38KeysChoice
            ComboBoxIntegerItem Function9700A_38KeysChoice_Undefined = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Undefined").ToString(),
                Value = (int)MobileDeployment.Define.Key.NONE
            };
            // The labels here are plain, while the other fifteen-entry list shows "[F1 or <B> 1]"
            // for the same Value. A lookup by Text does not match across the two lists, but a
            // lookup by Value does.
            ComboBoxIntegerItem Function9700A_38KeysChoice_F1 = new ComboBoxIntegerItem()
            {
                Text = "F1",
                Value = (int)MobileDeployment.Define.Key.F1_131
            };
            ComboBoxIntegerItem Function9700A_38KeysChoice_F2 = new ComboBoxIntegerItem()
            {
                Text = "F2",
                Value = (int)MobileDeployment.Define.Key.F2_132
            };
            ComboBoxIntegerItem Function9700A_38KeysChoice_F3 = new ComboBoxIntegerItem()
            {
                Text = "F3",
                Value = (int)MobileDeployment.Define.Key.F3_133
            };
            ComboBoxIntegerItem Function9700A_38KeysChoice_F4 = new ComboBoxIntegerItem()
            {
                Text = "F4",
                Value = (int)MobileDeployment.Define.Key.F4_134
            };
            ComboBoxIntegerItem Function9700A_38KeysChoice_F5 = new ComboBoxIntegerItem()
            {
                Text = "F5",
                Value = (int)MobileDeployment.Define.Key.F5_135
            };
            ComboBoxIntegerItem Function9700A_38KeysChoice_F6 = new ComboBoxIntegerItem()
            {
                Text = "F6",
                Value = (int)MobileDeployment.Define.Key.F6_136
            };
            ComboBoxIntegerItem Function9700A_38KeysChoice_F7 = new ComboBoxIntegerItem()
            {
                Text = "F7",
                Value = (int)MobileDeployment.Define.Key.F7_137
            };
            ComboBoxIntegerItem Function9700A_38KeysChoice_F8 = new ComboBoxIntegerItem()
            {
                Text = "F8",
                Value = (int)MobileDeployment.Define.Key.F8_138
            };
            ComboBoxIntegerItem Function9700A_38KeysChoice_F9 = new ComboBoxIntegerItem()
            {
                Text = "F9",
                Value = (int)MobileDeployment.Define.Key.F9_139
            };
            ComboBoxIntegerItem Function9700A_38KeysChoice_F10 = new ComboBoxIntegerItem()
            {
                Text = "F10",
                Value = (int)MobileDeployment.Define.Key.F10_140
            };
            ComboBoxIntegerItem Function9700A_38KeysChoice_F11 = new ComboBoxIntegerItem()
            {
                Text = "F11",
                Value = (int)MobileDeployment.Define.Key.F11_141
            };
            ComboBoxIntegerItem Function9700A_38KeysChoice_F12 = new ComboBoxIntegerItem()
            {
                Text = "F12",
                Value = (int)MobileDeployment.Define.Key.F12_142
            };
            // P1 is index 13 and P2 is index 14, the last valid index.
            ComboBoxIntegerItem Function9700A_38KeysChoice_P1 = new ComboBoxIntegerItem()
            {
                Text = "P1",
                Value = (int)MobileDeployment.Define.Key.P1_539
            };
            ComboBoxIntegerItem Function9700A_38KeysChoice_P2 = new ComboBoxIntegerItem()
            {
                Text = "P2",
                Value = (int)MobileDeployment.Define.Key.P2_540
            };
            // The same 15 Values in the same order as FunctionRK25KeysChoice, with plain labels
            // only.
            Function9700A_38KeysChoice = new ComboBoxIntegerItem[15]{
                Function9700A_38KeysChoice_Undefined,
                Function9700A_38KeysChoice_F1,
                Function9700A_38KeysChoice_F2,
                Function9700A_38KeysChoice_F3,
                Function9700A_38KeysChoice_F4,
                Function9700A_38KeysChoice_F5,
                Function9700A_38KeysChoice_F6,
                Function9700A_38KeysChoice_F7,
                Function9700A_38KeysChoice_F8,
                Function9700A_38KeysChoice_F9,
                Function9700A_38KeysChoice_F10,
                Function9700A_38KeysChoice_F11,
                Function9700A_38KeysChoice_F12,
                Function9700A_38KeysChoice_P1,
                Function9700A_38KeysChoice_P2
            };

            //FunctionRK95_38KeysChoice
            ComboBoxIntegerItem FunctionRK95_38KeysChoice_Undefined = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Undefined").ToString(),
                Value = (int)MobileDeployment.Define.Key.NONE
            };
            // No entry in this list carries a "<B>" pairing, so the Text always equals the key
            // name.
            ComboBoxIntegerItem FunctionRK95_38KeysChoice_F1 = new ComboBoxIntegerItem()
            {
                Text = "F1",
                Value = (int)MobileDeployment.Define.Key.F1_131
            };
            ComboBoxIntegerItem FunctionRK95_38KeysChoice_F2 = new ComboBoxIntegerItem()
            {
                Text = "F2",
                Value = (int)MobileDeployment.Define.Key.F2_132
            };
            ComboBoxIntegerItem FunctionRK95_38KeysChoice_F3 = new ComboBoxIntegerItem()
            {
                Text = "F3",
                Value = (int)MobileDeployment.Define.Key.F3_133
            };
            ComboBoxIntegerItem FunctionRK95_38KeysChoice_F4 = new ComboBoxIntegerItem()
            {
                Text = "F4",
                Value = (int)MobileDeployment.Define.Key.F4_134
            };
            ComboBoxIntegerItem FunctionRK95_38KeysChoice_F5 = new ComboBoxIntegerItem()
            {
                Text = "F5",
                Value = (int)MobileDeployment.Define.Key.F5_135
            };
            ComboBoxIntegerItem FunctionRK95_38KeysChoice_F6 = new ComboBoxIntegerItem()
            {
                Text = "F6",
                Value = (int)MobileDeployment.Define.Key.F6_136
            };
            ComboBoxIntegerItem FunctionRK95_38KeysChoice_F7 = new ComboBoxIntegerItem()
            {
                Text = "F7",
                Value = (int)MobileDeployment.Define.Key.F7_137
            };
            ComboBoxIntegerItem FunctionRK95_38KeysChoice_F8 = new ComboBoxIntegerItem()
            {
                Text = "F8",
                Value = (int)MobileDeployment.Define.Key.F8_138
            };
            ComboBoxIntegerItem FunctionRK95_38KeysChoice_F9 = new ComboBoxIntegerItem()
            {
                Text = "F9",
                Value = (int)MobileDeployment.Define.Key.F9_139
            };
            ComboBoxIntegerItem FunctionRK95_38KeysChoice_F10 = new ComboBoxIntegerItem()
            {
                Text = "F10",
                Value = (int)MobileDeployment.Define.Key.F10_140
            };
            ComboBoxIntegerItem FunctionRK95_38KeysChoice_F11 = new ComboBoxIntegerItem()
            {
                Text = "F11",
                Value = (int)MobileDeployment.Define.Key.F11_141
            };
            ComboBoxIntegerItem FunctionRK95_38KeysChoice_F12 = new ComboBoxIntegerItem()
            {
                Text = "F12",
                Value = (int)MobileDeployment.Define.Key.F12_142
            };
            // F13 is index 13 here, but index 13 is P1 in both fifteen-entry function lists. An
            // index carried over from a fifteen-entry list therefore names a different key here.
            ComboBoxIntegerItem FunctionRK95_38KeysChoice_F13 = new ComboBoxIntegerItem()
            {
                Text = "F13",
                Value = (int)MobileDeployment.Define.Key.F13_601
            };
            ComboBoxIntegerItem FunctionRK95_38KeysChoice_F14 = new ComboBoxIntegerItem()
            {
                Text = "F14",
                Value = (int)MobileDeployment.Define.Key.F14_602
            };
            ComboBoxIntegerItem FunctionRK95_38KeysChoice_F15 = new ComboBoxIntegerItem()
            {
                Text = "F15",
                Value = (int)MobileDeployment.Define.Key.F15_603
            };
            ComboBoxIntegerItem FunctionRK95_38KeysChoice_F16 = new ComboBoxIntegerItem()
            {
                Text = "F16",
                Value = (int)MobileDeployment.Define.Key.F16_604
            };
            ComboBoxIntegerItem FunctionRK95_38KeysChoice_F17 = new ComboBoxIntegerItem()
            {
                Text = "F17",
                Value = (int)MobileDeployment.Define.Key.F17_605
            };
            ComboBoxIntegerItem FunctionRK95_38KeysChoice_F18 = new ComboBoxIntegerItem()
            {
                Text = "F18",
                Value = (int)MobileDeployment.Define.Key.F18_606
            };
            ComboBoxIntegerItem FunctionRK95_38KeysChoice_F19 = new ComboBoxIntegerItem()
            {
                Text = "F19",
                Value = (int)MobileDeployment.Define.Key.F19_607
            };
            ComboBoxIntegerItem FunctionRK95_38KeysChoice_F20 = new ComboBoxIntegerItem()
            {
                Text = "F20",
                Value = (int)MobileDeployment.Define.Key.F20_608
            };
            // P1 is index 21 here and P2 is index 22, the last valid index.
            ComboBoxIntegerItem FunctionRK95_38KeysChoice_P1 = new ComboBoxIntegerItem()
            {
                Text = "P1",
                Value = (int)MobileDeployment.Define.Key.P1_539
            };
            ComboBoxIntegerItem FunctionRK95_38KeysChoice_P2 = new ComboBoxIntegerItem()
            {
                Text = "P2",
                Value = (int)MobileDeployment.Define.Key.P2_540
            };
            // 23 entries: undefined, F1 to F20, P1, P2. P1 and P2 sit at indexes 21 and 22 here
            // but at 13 and 14 in the 15-entry function lists, so an index does not mean the same
            // key across those lists.
            FunctionRK95_38KeysChoice = new ComboBoxIntegerItem[23]{
                FunctionRK95_38KeysChoice_Undefined,
                FunctionRK95_38KeysChoice_F1,
                FunctionRK95_38KeysChoice_F2,
                FunctionRK95_38KeysChoice_F3,
                FunctionRK95_38KeysChoice_F4,
                FunctionRK95_38KeysChoice_F5,
                FunctionRK95_38KeysChoice_F6,
                FunctionRK95_38KeysChoice_F7,
                FunctionRK95_38KeysChoice_F8,
                FunctionRK95_38KeysChoice_F9,
                FunctionRK95_38KeysChoice_F10,
                FunctionRK95_38KeysChoice_F11,
                FunctionRK95_38KeysChoice_F12,
                FunctionRK95_38KeysChoice_F13,
                FunctionRK95_38KeysChoice_F14,
                FunctionRK95_38KeysChoice_F15,
                FunctionRK95_38KeysChoice_F16,
                FunctionRK95_38KeysChoice_F17,
                FunctionRK95_38KeysChoice_F18,
                FunctionRK95_38KeysChoice_F19,
                FunctionRK95_38KeysChoice_F20,
                FunctionRK95_38KeysChoice_P1,
                FunctionRK95_38KeysChoice_P2
            };

            //FunctionRK95_52KeysChoice
            ComboBoxIntegerItem FunctionRK95_52KeysChoice_Undefined = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Undefined").ToString(),
                Value = (int)MobileDeployment.Define.Key.NONE
            };
            // F1 to F10 use the same members as every other function list, so a code for these ten
            // keys matches in any of them.
            ComboBoxIntegerItem FunctionRK95_52KeysChoice_F1 = new ComboBoxIntegerItem()
            {
                Text = "F1",
                Value = (int)MobileDeployment.Define.Key.F1_131
            };
            ComboBoxIntegerItem FunctionRK95_52KeysChoice_F2 = new ComboBoxIntegerItem()
            {
                Text = "F2",
                Value = (int)MobileDeployment.Define.Key.F2_132
            };
            ComboBoxIntegerItem FunctionRK95_52KeysChoice_F3 = new ComboBoxIntegerItem()
            {
                Text = "F3",
                Value = (int)MobileDeployment.Define.Key.F3_133
            };
            ComboBoxIntegerItem FunctionRK95_52KeysChoice_F4 = new ComboBoxIntegerItem()
            {
                Text = "F4",
                Value = (int)MobileDeployment.Define.Key.F4_134
            };
            ComboBoxIntegerItem FunctionRK95_52KeysChoice_F5 = new ComboBoxIntegerItem()
            {
                Text = "F5",
                Value = (int)MobileDeployment.Define.Key.F5_135
            };
            ComboBoxIntegerItem FunctionRK95_52KeysChoice_F6 = new ComboBoxIntegerItem()
            {
                Text = "F6",
                Value = (int)MobileDeployment.Define.Key.F6_136
            };
            ComboBoxIntegerItem FunctionRK95_52KeysChoice_F7 = new ComboBoxIntegerItem()
            {
                Text = "F7",
                Value = (int)MobileDeployment.Define.Key.F7_137
            };
            ComboBoxIntegerItem FunctionRK95_52KeysChoice_F8 = new ComboBoxIntegerItem()
            {
                Text = "F8",
                Value = (int)MobileDeployment.Define.Key.F8_138
            };
            ComboBoxIntegerItem FunctionRK95_52KeysChoice_F9 = new ComboBoxIntegerItem()
            {
                Text = "F9",
                Value = (int)MobileDeployment.Define.Key.F9_139
            };
            ComboBoxIntegerItem FunctionRK95_52KeysChoice_F10 = new ComboBoxIntegerItem()
            {
                Text = "F10",
                Value = (int)MobileDeployment.Define.Key.F10_140
            };
            // From F11 on, this list stores literal numbers instead of Key members. The other
            // twenty-function list uses F11_141, F12_142 and F13_601 to F20_608 for the same
            // labels, so the two lists agree only for F1 to F10, P1 and P2. The literal is the
            // whole meaning of a selection here, and nothing in the Key enum checks or renames it.
            // Keep each literal unique within this list so that a stored code matches exactly one
            // entry.
            ComboBoxIntegerItem FunctionRK95_52KeysChoice_F11 = new ComboBoxIntegerItem()
            {
                Text = "F11",
                Value = 1008
            };
            // From F11 to F19 the literals climb by one, so in that range Fn holds 997 + n. For
            // example, F15 is 997 + 15 = 1012. F20 is the exception noted below.
            ComboBoxIntegerItem FunctionRK95_52KeysChoice_F12 = new ComboBoxIntegerItem()
            {
                Text = "F12",
                Value = 1009
            };
            // The value 1010 for F13 appears in no other list on this page. The other 23-entry
            // list stores F13_601 under the same label at the same index 13.
            ComboBoxIntegerItem FunctionRK95_52KeysChoice_F13 = new ComboBoxIntegerItem()
            {
                Text = "F13",
                Value = 1010
            };
            ComboBoxIntegerItem FunctionRK95_52KeysChoice_F14 = new ComboBoxIntegerItem()
            {
                Text = "F14",
                Value = 1011
            };
            ComboBoxIntegerItem FunctionRK95_52KeysChoice_F15 = new ComboBoxIntegerItem()
            {
                Text = "F15",
                Value = 1012
            };
            ComboBoxIntegerItem FunctionRK95_52KeysChoice_F16 = new ComboBoxIntegerItem()
            {
                Text = "F16",
                Value = 1013
            };
            ComboBoxIntegerItem FunctionRK95_52KeysChoice_F17 = new ComboBoxIntegerItem()
            {
                Text = "F17",
                Value = 1014
            };
            ComboBoxIntegerItem FunctionRK95_52KeysChoice_F18 = new ComboBoxIntegerItem()
            {
                Text = "F18",
                Value = 1015
            };
            ComboBoxIntegerItem FunctionRK95_52KeysChoice_F19 = new ComboBoxIntegerItem()
            {
                Text = "F19",
                Value = 1016
            };
            // F20 holds 1007, one below F11's 1008, not 1017 after F19's 1016. The F11 to F20
            // values here therefore cannot be produced by counting up from F11, and reordering
            // these entries does not change which number a label stands for.
            ComboBoxIntegerItem FunctionRK95_52KeysChoice_F20 = new ComboBoxIntegerItem()
            {
                Text = "F20",
                Value = 1007
            };
            // P1 and P2 return to Key members and match the other 23-entry list at indexes 21 and
            // 22.
            ComboBoxIntegerItem FunctionRK95_52KeysChoice_P1 = new ComboBoxIntegerItem()
            {
                Text = "P1",
                Value = (int)MobileDeployment.Define.Key.P1_539
            };
            ComboBoxIntegerItem FunctionRK95_52KeysChoice_P2 = new ComboBoxIntegerItem()
            {
                Text = "P2",
                Value = (int)MobileDeployment.Define.Key.P2_540
            };
            // The same order as FunctionRK95_38KeysChoice, so indexes line up, but F11 to F20 hold
            // different Values. A stored code from one list is not found in the other for those
            // ten keys.
            FunctionRK95_52KeysChoice = new ComboBoxIntegerItem[23]{
                FunctionRK95_52KeysChoice_Undefined,
                FunctionRK95_52KeysChoice_F1,
                FunctionRK95_52KeysChoice_F2,
                FunctionRK95_52KeysChoice_F3,
                FunctionRK95_52KeysChoice_F4,
                FunctionRK95_52KeysChoice_F5,
                FunctionRK95_52KeysChoice_F6,
                FunctionRK95_52KeysChoice_F7,
                FunctionRK95_52KeysChoice_F8,
                FunctionRK95_52KeysChoice_F9,
                FunctionRK95_52KeysChoice_F10,
                FunctionRK95_52KeysChoice_F11,
                FunctionRK95_52KeysChoice_F12,
                FunctionRK95_52KeysChoice_F13,
                FunctionRK95_52KeysChoice_F14,
                FunctionRK95_52KeysChoice_F15,
                FunctionRK95_52KeysChoice_F16,
                FunctionRK95_52KeysChoice_F17,
                FunctionRK95_52KeysChoice_F18,
                FunctionRK95_52KeysChoice_F19,
                FunctionRK95_52KeysChoice_F20,
                FunctionRK95_52KeysChoice_P1,
                FunctionRK95_52KeysChoice_P2
            };

            //FunctionRK95_TN5250_KeysChoice
            ComboBoxIntegerItem FunctionRK95_TN5250_KeysChoice_Undefined = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Undefined").ToString(),
                Value = (int)MobileDeployment.Define.Key.NONE
            };
            // F1 to F10 use the same "<B>" digit pairing as the two-row lists, with F10 on 0.
            ComboBoxIntegerItem FunctionRK95_TN5250_KeysChoice_F1 = new ComboBoxIntegerItem()
            {
                Text = "[F1 or <B> 1]",
                Value = (int)MobileDeployment.Define.Key.F1_131
            };
            ComboBoxIntegerItem FunctionRK95_TN5250_KeysChoice_F2 = new ComboBoxIntegerItem()
            {
                Text = "[F2 or <B> 2]",
                Value = (int)MobileDeployment.Define.Key.F2_132
            };
            ComboBoxIntegerItem FunctionRK95_TN5250_KeysChoice_F3 = new ComboBoxIntegerItem()
            {
                Text = "[F3 or <B> 3]",
                Value = (int)MobileDeployment.Define.Key.F3_133
            };
            ComboBoxIntegerItem FunctionRK95_TN5250_KeysChoice_F4 = new ComboBoxIntegerItem()
            {
                Text = "[F4 or <B> 4]",
                Value = (int)MobileDeployment.Define.Key.F4_134
            };
            ComboBoxIntegerItem FunctionRK95_TN5250_KeysChoice_F5 = new ComboBoxIntegerItem()
            {
                Text = "[F5 or <B> 5]",
                Value = (int)MobileDeployment.Define.Key.F5_135
            };
            ComboBoxIntegerItem FunctionRK95_TN5250_KeysChoice_F6 = new ComboBoxIntegerItem()
            {
                Text = "[F6 or <B> 6]",
                Value = (int)MobileDeployment.Define.Key.F6_136
            };
            ComboBoxIntegerItem FunctionRK95_TN5250_KeysChoice_F7 = new ComboBoxIntegerItem()
            {
                Text = "[F7 or <B> 7]",
                Value = (int)MobileDeployment.Define.Key.F7_137
            };
            ComboBoxIntegerItem FunctionRK95_TN5250_KeysChoice_F8 = new ComboBoxIntegerItem()
            {
                Text = "[F8 or <B> 8]",
                Value = (int)MobileDeployment.Define.Key.F8_138
            };
            ComboBoxIntegerItem FunctionRK95_TN5250_KeysChoice_F9 = new ComboBoxIntegerItem()
            {
                Text = "[F9 or <B> 9]",
                Value = (int)MobileDeployment.Define.Key.F9_139
            };
            ComboBoxIntegerItem FunctionRK95_TN5250_KeysChoice_F10 = new ComboBoxIntegerItem()
            {
                Text = "[F10 or <B> 0]",
                Value = (int)MobileDeployment.Define.Key.F10_140
            };
            // In all four host lists, F11 and F12 are the last unpaired entries, at indexes 11 and
            // 12. Host functions always start at index 13.
            ComboBoxIntegerItem FunctionRK95_TN5250_KeysChoice_F11 = new ComboBoxIntegerItem()
            {
                Text = "F11",
                Value = (int)MobileDeployment.Define.Key.F11_141
            };
            ComboBoxIntegerItem FunctionRK95_TN5250_KeysChoice_F12 = new ComboBoxIntegerItem()
            {
                Text = "F12",
                Value = (int)MobileDeployment.Define.Key.F12_142
            };
            // The host-function entries of this list use DOUBLE_ members. The labels match the
            // other model's TN5250 list entry for entry, but the numbers do not, so a label cannot
            // be used to translate a stored code from one model to the other.
            ComboBoxIntegerItem FunctionRK95_TN5250_KeysChoice_Dbl_Home = new ComboBoxIntegerItem()
            {
                Text = "[HOME or <B> A]",
                Value = (int)MobileDeployment.Define.Key.DOUBLE_HOME_521
            };
            // PRNT stores DOUBLE_PRNT_535 at index 14. Index 14 of this model's TN3270 list is PA2
            // with the literal 534, and both entries show "<B> B". Keeping an index across a
            // host-type change therefore selects a different code.
            ComboBoxIntegerItem FunctionRK95_TN5250_KeysChoice_Dbl_Prnt = new ComboBoxIntegerItem()
            {
                Text = "[PRNT or <B> B]",
                Value = (int)MobileDeployment.Define.Key.DOUBLE_PRNT_535
            };
            // HELP is index 15 on "<B> C". Index 15 of this model's TN3270 list is PA3, also on
            // "<B> C", but it stores DOUBLE_PRNT_535, which is the PRNT code of this list, not
            // DOUBLE_HELP_536.
            ComboBoxIntegerItem FunctionRK95_TN5250_KeysChoice_Dbl_Help = new ComboBoxIntegerItem()
            {
                Text = "[HELP or <B> C]",
                Value = (int)MobileDeployment.Define.Key.DOUBLE_HELP_536
            };
            // Indexes 13 to 23 carry the same pairing letters in all four host lists: A, B, C, E,
            // F, G, J, K, L, N and R. Only the function named before the letter changes with host
            // type. From index 24 the lists part ways, because the TN3270 lists put PERIOD at 24
            // and STAR at 25, while STAR sits at 24 here.
            ComboBoxIntegerItem FunctionRK95_TN5250_KeysChoice_Dbl_Erinp = new ComboBoxIntegerItem()
            {
                Text = "[ER INP or <B> E]",
                Value = (int)MobileDeployment.Define.Key.DOUBLE_ERINP_526
            };
            // CLR EOF is index 17 on "<B> F". In the TN3270 lists, index 17 is FLD MRK on the same
            // letter, and CLR EOF moves to index 20.
            ComboBoxIntegerItem FunctionRK95_TN5250_KeysChoice_Dbl_Cleof = new ComboBoxIntegerItem()
            {
                Text = "[CLR EOF or <B> F]",
                Value = (int)MobileDeployment.Define.Key.DOUBLE_CLEOF_530
            };
            // ATTN keeps index 18, letter G and the Value DOUBLE_ATTN_528 in both host lists of
            // this model, so an ATTN choice reads back unchanged after a host-type switch.
            ComboBoxIntegerItem FunctionRK95_TN5250_KeysChoice_Dbl_Attn = new ComboBoxIntegerItem()
            {
                Text = "[ATTN or <B> G]",
                Value = (int)MobileDeployment.Define.Key.DOUBLE_ATTN_528
            };
            // RL UP is J and RL DN is L, with SYS RQ between them at K.
            ComboBoxIntegerItem FunctionRK95_TN5250_KeysChoice_Dbl_Up = new ComboBoxIntegerItem()
            {
                Text = "[RL UP or <B> J]",
                Value = (int)MobileDeployment.Define.Key.DOUBLE_UP_537
            };
            // SYS RQ is index 20 here and index 21 in the TN3270 lists, where index 20 holds CLR
            // EOF. The Value DOUBLE_SYSRQ_531 is the same in both lists of this model.
            ComboBoxIntegerItem FunctionRK95_TN5250_KeysChoice_Dbl_Sysrq = new ComboBoxIntegerItem()
            {
                Text = "[SYS RQ or <B> K]",
                Value = (int)MobileDeployment.Define.Key.DOUBLE_SYSRQ_531
            };
            // RL DN at index 21 has no counterpart in the TN3270 lists. There, index 21 is SYS RQ
            // on "<B> L".
            ComboBoxIntegerItem FunctionRK95_TN5250_KeysChoice_Dbl_Down = new ComboBoxIntegerItem()
            {
                Text = "[RL DN or <B> L]",
                Value = (int)MobileDeployment.Define.Key.DOUBLE_DOWN_538
            };
            // DUP is fixed in the same way: index 22, letter N and DOUBLE_DUP_532 in both host
            // lists of this model.
            ComboBoxIntegerItem FunctionRK95_TN5250_KeysChoice_Dbl_Dup = new ComboBoxIntegerItem()
            {
                Text = "[DUP or <B> N]",
                Value = (int)MobileDeployment.Define.Key.DOUBLE_DUP_532
            };
            // INS is "<B> R" in all four host lists; it is the one pairing that never moves.
            ComboBoxIntegerItem FunctionRK95_TN5250_KeysChoice_Dbl_Ins = new ComboBoxIntegerItem()
            {
                Text = "[INS or <B> R]",
                Value = (int)MobileDeployment.Define.Key.DOUBLE_INS_520
            };
            // FLD- is "<B> STAR" here, while in the TN3270 lists STAR goes with HOME. STAR is the
            // only non-letter pairing in the TN5250 lists.
            ComboBoxIntegerItem FunctionRK95_TN5250_KeysChoice_Dbl_Fldmi = new ComboBoxIntegerItem()
            {
                Text = "[FLD- or <B> STAR]",
                Value = (int)MobileDeployment.Define.Key.DOUBLE_FLDMI_533
            };
            // P1 is index 25 here and 26 in the TN3270 lists, because those lists have one more
            // host function before it.
            ComboBoxIntegerItem FunctionRK95_TN5250_KeysChoice_P1 = new ComboBoxIntegerItem()
            {
                Text = "P1",
                Value = (int)MobileDeployment.Define.Key.P1_539
            };
            // P2 is index 26 here and 27 in the TN3270 lists.
            ComboBoxIntegerItem FunctionRK95_TN5250_KeysChoice_P2 = new ComboBoxIntegerItem()
            {
                Text = "P2",
                Value = (int)MobileDeployment.Define.Key.P2_540
            };
            // F13 to F15 pair with O, P and Q, letters no host-function entry in this list uses.
            // The label shows 601 to 603 while the Value is the F13_601 to F15_603 member.
            ComboBoxIntegerItem FunctionRK95_TN5250_KeysChoice_F13 = new ComboBoxIntegerItem()
            {
                Text = "[601 or <B> O]",
                Value = (int)MobileDeployment.Define.Key.F13_601
            };
            // F14 is index 28. F15 below is index 29, the last valid index of this 30-entry array.
            ComboBoxIntegerItem FunctionRK95_TN5250_KeysChoice_F14 = new ComboBoxIntegerItem()
            {
                Text = "[602 or <B> P]",
                Value = (int)MobileDeployment.Define.Key.F14_602
            };
            ComboBoxIntegerItem FunctionRK95_TN5250_KeysChoice_F15 = new ComboBoxIntegerItem()
            {
                Text = "[603 or <B> Q]",
                Value = (int)MobileDeployment.Define.Key.F15_603
            };
            // 30 entries: undefined (0), F1 to F12 (1 to 12), twelve host functions (13 to 24), P1
            // and P2 (25, 26), F13 to F15 (27 to 29). Here P1 and P2 come before F13 to F15,
            // unlike the plain function lists, where they come last.
            FunctionRK95_TN5250_KeysChoice = new ComboBoxIntegerItem[30]{
                FunctionRK95_TN5250_KeysChoice_Undefined,
                FunctionRK95_TN5250_KeysChoice_F1,
                FunctionRK95_TN5250_KeysChoice_F2,
                FunctionRK95_TN5250_KeysChoice_F3,
                FunctionRK95_TN5250_KeysChoice_F4,
                FunctionRK95_TN5250_KeysChoice_F5,
                FunctionRK95_TN5250_KeysChoice_F6,
                FunctionRK95_TN5250_KeysChoice_F7,
                FunctionRK95_TN5250_KeysChoice_F8,
                FunctionRK95_TN5250_KeysChoice_F9,
                FunctionRK95_TN5250_KeysChoice_F10,
                FunctionRK95_TN5250_KeysChoice_F11,
                FunctionRK95_TN5250_KeysChoice_F12,
                FunctionRK95_TN5250_KeysChoice_Dbl_Home,
                FunctionRK95_TN5250_KeysChoice_Dbl_Prnt,
                FunctionRK95_TN5250_KeysChoice_Dbl_Help,
                FunctionRK95_TN5250_KeysChoice_Dbl_Erinp,
                FunctionRK95_TN5250_KeysChoice_Dbl_Cleof,
                FunctionRK95_TN5250_KeysChoice_Dbl_Attn,
                FunctionRK95_TN5250_KeysChoice_Dbl_Up,
                FunctionRK95_TN5250_KeysChoice_Dbl_Sysrq,
                FunctionRK95_TN5250_KeysChoice_Dbl_Down,
                FunctionRK95_TN5250_KeysChoice_Dbl_Dup,
                FunctionRK95_TN5250_KeysChoice_Dbl_Ins,
                FunctionRK95_TN5250_KeysChoice_Dbl_Fldmi,
                FunctionRK95_TN5250_KeysChoice_P1,
                FunctionRK95_TN5250_KeysChoice_P2,
                FunctionRK95_TN5250_KeysChoice_F13,
                FunctionRK95_TN5250_KeysChoice_F14,
                FunctionRK95_TN5250_KeysChoice_F15
            };

            //FunctionRK95_TN3270_KeysChoice
            ComboBoxIntegerItem FunctionRK95_TN3270_KeysChoice_Undefined = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Undefined").ToString(),
                Value = (int)MobileDeployment.Define.Key.NONE
            };
            // F1 to F12 match the TN5250 list of this model exactly; the two lists diverge from
            // index 13.
            ComboBoxIntegerItem FunctionRK95_TN3270_KeysChoice_F1 = new ComboBoxIntegerItem()
            {
                Text = "[F1 or <B> 1]",
                Value = (int)MobileDeployment.Define.Key.F1_131
            };
            ComboBoxIntegerItem FunctionRK95_TN3270_KeysChoice_F2 = new ComboBoxIntegerItem()
            {
                Text = "[F2 or <B> 2]",
                Value = (int)MobileDeployment.Define.Key.F2_132
            };
            ComboBoxIntegerItem FunctionRK95_TN3270_KeysChoice_F3 = new ComboBoxIntegerItem()
            {
                Text = "[F3 or <B> 3]",
                Value = (int)MobileDeployment.Define.Key.F3_133
            };
            ComboBoxIntegerItem FunctionRK95_TN3270_KeysChoice_F4 = new ComboBoxIntegerItem()
            {
                Text = "[F4 or <B> 4]",
                Value = (int)MobileDeployment.Define.Key.F4_134
            };
            ComboBoxIntegerItem FunctionRK95_TN3270_KeysChoice_F5 = new ComboBoxIntegerItem()
            {
                Text = "[F5 or <B> 5]",
                Value = (int)MobileDeployment.Define.Key.F5_135
            };
            ComboBoxIntegerItem FunctionRK95_TN3270_KeysChoice_F6 = new ComboBoxIntegerItem()
            {
                Text = "[F6 or <B> 6]",
                Value = (int)MobileDeployment.Define.Key.F6_136
            };
            ComboBoxIntegerItem FunctionRK95_TN3270_KeysChoice_F7 = new ComboBoxIntegerItem()
            {
                Text = "[F7 or <B> 7]",
                Value = (int)MobileDeployment.Define.Key.F7_137
            };
            ComboBoxIntegerItem FunctionRK95_TN3270_KeysChoice_F8 = new ComboBoxIntegerItem()
            {
                Text = "[F8 or <B> 8]",
                Value = (int)MobileDeployment.Define.Key.F8_138
            };
            ComboBoxIntegerItem FunctionRK95_TN3270_KeysChoice_F9 = new ComboBoxIntegerItem()
            {
                Text = "[F9 or <B> 9]",
                Value = (int)MobileDeployment.Define.Key.F9_139
            };
            ComboBoxIntegerItem FunctionRK95_TN3270_KeysChoice_F10 = new ComboBoxIntegerItem()
            {
                Text = "[F10 or <B> 0]",
                Value = (int)MobileDeployment.Define.Key.F10_140
            };
            ComboBoxIntegerItem FunctionRK95_TN3270_KeysChoice_F11 = new ComboBoxIntegerItem()
            {
                Text = "F11",
                Value = (int)MobileDeployment.Define.Key.F11_141
            };
            ComboBoxIntegerItem FunctionRK95_TN3270_KeysChoice_F12 = new ComboBoxIntegerItem()
            {
                Text = "F12",
                Value = (int)MobileDeployment.Define.Key.F12_142
            };
            // PA1 (523), PA2 (534), FLD MRK (527), BCK TAB (529) and RSET (522) use literal ints,
            // while their neighbours in this list use DOUBLE_ Key members. Both kinds end up as
            // plain ints in Value, so the literals cannot be found by searching for a Key member
            // and are missed by any rename of the enum.
            ComboBoxIntegerItem FunctionRK95_TN3270_KeysChoice_PA1 = new ComboBoxIntegerItem()
            {
                Text = "[PA1 or <B> A]",
                Value = 523
            };
            // "<B> B" pairs with PA2 in the TN3270 lists but with PRNT in the TN5250 lists. The
            // pairing letters mean different functions per host type, so never copy a label
            // between the two host lists.
            ComboBoxIntegerItem FunctionRK95_TN3270_KeysChoice_PA2 = new ComboBoxIntegerItem()
            {
                Text = "[PA2 or <B> B]",
                Value = 534
            };
            // PA3 reuses DOUBLE_PRNT_535, the Value that this model's TN5250 list labels "[PRNT or
            // <B> B]". The Value alone cannot tell PA3 from PRNT; only the list bound for the host
            // type decides the label.
            ComboBoxIntegerItem FunctionRK95_TN3270_KeysChoice_PA3 = new ComboBoxIntegerItem()
            {
                Text = "[PA3 or <B> C]",
                Value = (int)MobileDeployment.Define.Key.DOUBLE_PRNT_535
            };
            // ER INP stores DOUBLE_ERINP_526 at index 16. That is the same Value and index as in
            // this model's TN5250 list, so the code survives a host-type change.
            ComboBoxIntegerItem FunctionRK95_TN3270_KeysChoice_Erinp = new ComboBoxIntegerItem()
            {
                Text = "[ER INP or <B> E]",
                Value = (int)MobileDeployment.Define.Key.DOUBLE_ERINP_526
            };
            // FLD MRK is the literal 527 and takes the "<B> F" letter that CLR EOF holds in the
            // TN5250 lists.
            ComboBoxIntegerItem FunctionRK95_TN3270_KeysChoice_FmMrk = new ComboBoxIntegerItem()
            {
                Text = "[FLD MRK or <B> F]",
                Value = 527
            };
            // ATTN also keeps index 18 and DOUBLE_ATTN_528 across both host lists of this model.
            ComboBoxIntegerItem FunctionRK95_TN3270_KeysChoice_Attn = new ComboBoxIntegerItem()
            {
                Text = "[ATTN or <B> G]",
                Value = (int)MobileDeployment.Define.Key.DOUBLE_ATTN_528
            };
            // BCK TAB is the literal 529 on "<B> J", the letter the TN5250 lists give to RL UP.
            ComboBoxIntegerItem FunctionRK95_TN3270_KeysChoice_BcKTab = new ComboBoxIntegerItem()
            {
                Text = "[BCK TAB or <B> J]",
                Value = 529
            };
            // CLR EOF is "<B> K" here but "<B> F" in the TN5250 lists. SYS RQ also moves from K to
            // L, so the letters from F onward do not line up across host types.
            ComboBoxIntegerItem FunctionRK95_TN3270_KeysChoice_Cleof = new ComboBoxIntegerItem()
            {
                Text = "[CLR EOF or <B> K]",
                Value = (int)MobileDeployment.Define.Key.DOUBLE_CLEOF_530
            };
            // SYS RQ keeps DOUBLE_SYSRQ_531 but sits one index later than in the TN5250 list: 21
            // here, 20 there.
            ComboBoxIntegerItem FunctionRK95_TN3270_KeysChoice_Sysrq = new ComboBoxIntegerItem()
            {
                Text = "[SYS RQ or <B> L]",
                Value = (int)MobileDeployment.Define.Key.DOUBLE_SYSRQ_531
            };
            // DUP sits at index 22 with DOUBLE_DUP_532, matching the TN5250 list of this model.
            ComboBoxIntegerItem FunctionRK95_TN3270_KeysChoice_Dup = new ComboBoxIntegerItem()
            {
                Text = "[DUP or <B> N]",
                Value = (int)MobileDeployment.Define.Key.DOUBLE_DUP_532
            };
            // INS is index 23 with DOUBLE_INS_520, the same as in the TN5250 list of this model.
            ComboBoxIntegerItem FunctionRK95_TN3270_KeysChoice_Ins = new ComboBoxIntegerItem()
            {
                Text = "[INS or <B> R]",
                Value = (int)MobileDeployment.Define.Key.DOUBLE_INS_520
            };
            // The variable is named Left2, the label reads RSET and the stored Value is the
            // literal 522. The label, not the variable name, is what the user sees.
            ComboBoxIntegerItem FunctionRK95_TN3270_KeysChoice_Left2 = new ComboBoxIntegerItem()
            {
                Text = "[RSET or <B> PERIOD]",
                Value = 522
            };
            // The variable is named Fldmi but the label reads HOME, and only the Value
            // DOUBLE_HOME_521 is stored. The TN5250 list of this model puts DOUBLE_HOME_521 under
            // "[HOME or <B> A]", so the same code carries a different pairing letter depending on
            // host type.
            ComboBoxIntegerItem FunctionRK95_TN3270_KeysChoice_Fldmi = new ComboBoxIntegerItem()
            {
                Text = "[HOME or <B> STAR]",
                Value = (int)MobileDeployment.Define.Key.DOUBLE_HOME_521
            };
            // P1 is index 26 in both TN3270 lists and 25 in both TN5250 lists.
            ComboBoxIntegerItem FunctionRK95_TN3270_KeysChoice_P1 = new ComboBoxIntegerItem()
            {
                Text = "P1",
                Value = (int)MobileDeployment.Define.Key.P1_539
            };
            ComboBoxIntegerItem FunctionRK95_TN3270_KeysChoice_P2 = new ComboBoxIntegerItem()
            {
                Text = "P2",
                Value = (int)MobileDeployment.Define.Key.P2_540
            };
            // F13 to F15 occupy indexes 28 to 30 here, one later than their 27 to 29 in the TN5250
            // lists. They store F13_601 to F15_603, as this model's TN5250 list does.
            ComboBoxIntegerItem FunctionRK95_TN3270_KeysChoice_F13 = new ComboBoxIntegerItem()
            {
                Text = "[601 or <B> O]",
                Value = (int)MobileDeployment.Define.Key.F13_601
            };
            ComboBoxIntegerItem FunctionRK95_TN3270_KeysChoice_F14 = new ComboBoxIntegerItem()
            {
                Text = "[602 or <B> P]",
                Value = (int)MobileDeployment.Define.Key.F14_602
            };
            // F15 at index 30 is the last valid index of this 31-entry array.
            ComboBoxIntegerItem FunctionRK95_TN3270_KeysChoice_F15 = new ComboBoxIntegerItem()
            {
                Text = "[603 or <B> Q]",
                Value = (int)MobileDeployment.Define.Key.F15_603
            };
            // 31 entries: undefined (0), F1 to F12 (1 to 12), thirteen host functions (13 to 25),
            // P1 and P2 (26, 27), F13 to F15 (28 to 30). This is one more than the TN5250 lists,
            // so the same index names different keys per host type.
            FunctionRK95_TN3270_KeysChoice = new ComboBoxIntegerItem[31]{
                FunctionRK95_TN3270_KeysChoice_Undefined,
                FunctionRK95_TN3270_KeysChoice_F1,
                FunctionRK95_TN3270_KeysChoice_F2,
                FunctionRK95_TN3270_KeysChoice_F3,
                FunctionRK95_TN3270_KeysChoice_F4,
                FunctionRK95_TN3270_KeysChoice_F5,
                FunctionRK95_TN3270_KeysChoice_F6,
                FunctionRK95_TN3270_KeysChoice_F7,
                FunctionRK95_TN3270_KeysChoice_F8,
                FunctionRK95_TN3270_KeysChoice_F9,
                FunctionRK95_TN3270_KeysChoice_F10,
                FunctionRK95_TN3270_KeysChoice_F11,
                FunctionRK95_TN3270_KeysChoice_F12,
                FunctionRK95_TN3270_KeysChoice_PA1,
                FunctionRK95_TN3270_KeysChoice_PA2,
                FunctionRK95_TN3270_KeysChoice_PA3,
                FunctionRK95_TN3270_KeysChoice_Erinp,
                FunctionRK95_TN3270_KeysChoice_FmMrk,
                FunctionRK95_TN3270_KeysChoice_Attn,
                FunctionRK95_TN3270_KeysChoice_BcKTab,
                FunctionRK95_TN3270_KeysChoice_Cleof,
                FunctionRK95_TN3270_KeysChoice_Sysrq,
                FunctionRK95_TN3270_KeysChoice_Dup,
                FunctionRK95_TN3270_KeysChoice_Ins,
                FunctionRK95_TN3270_KeysChoice_Left2,
                FunctionRK95_TN3270_KeysChoice_Fldmi,
                FunctionRK95_TN3270_KeysChoice_P1,
                FunctionRK95_TN3270_KeysChoice_P2,
                FunctionRK95_TN3270_KeysChoice_F13,
                FunctionRK95_TN3270_KeysChoice_F14,
                FunctionRK95_TN3270_KeysChoice_F15
            };

            //Function9700A_TN5250_KeysChoice
            ComboBoxIntegerItem Function9700A_TN5250_KeysChoice_Undefined = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Undefined").ToString(),
                Value = (int)MobileDeployment.Define.Key.NONE
            };
            // Indexes 1 to 12 here match every other host list on this page in both Text and
            // Value.
            ComboBoxIntegerItem Function9700A_TN5250_KeysChoice_F1 = new ComboBoxIntegerItem()
            {
                Text = "[F1 or <B> 1]",
                Value = (int)MobileDeployment.Define.Key.F1_131
            };
            ComboBoxIntegerItem Function9700A_TN5250_KeysChoice_F2 = new ComboBoxIntegerItem()
            {
                Text = "[F2 or <B> 2]",
                Value = (int)MobileDeployment.Define.Key.F2_132
            };
            ComboBoxIntegerItem Function9700A_TN5250_KeysChoice_F3 = new ComboBoxIntegerItem()
            {
                Text = "[F3 or <B> 3]",
                Value = (int)MobileDeployment.Define.Key.F3_133
            };
            ComboBoxIntegerItem Function9700A_TN5250_KeysChoice_F4 = new ComboBoxIntegerItem()
            {
                Text = "[F4 or <B> 4]",
                Value = (int)MobileDeployment.Define.Key.F4_134
            };
            ComboBoxIntegerItem Function9700A_TN5250_KeysChoice_F5 = new ComboBoxIntegerItem()
            {
                Text = "[F5 or <B> 5]",
                Value = (int)MobileDeployment.Define.Key.F5_135
            };
            ComboBoxIntegerItem Function9700A_TN5250_KeysChoice_F6 = new ComboBoxIntegerItem()
            {
                Text = "[F6 or <B> 6]",
                Value = (int)MobileDeployment.Define.Key.F6_136
            };
            ComboBoxIntegerItem Function9700A_TN5250_KeysChoice_F7 = new ComboBoxIntegerItem()
            {
                Text = "[F7 or <B> 7]",
                Value = (int)MobileDeployment.Define.Key.F7_137
            };
            ComboBoxIntegerItem Function9700A_TN5250_KeysChoice_F8 = new ComboBoxIntegerItem()
            {
                Text = "[F8 or <B> 8]",
                Value = (int)MobileDeployment.Define.Key.F8_138
            };
            ComboBoxIntegerItem Function9700A_TN5250_KeysChoice_F9 = new ComboBoxIntegerItem()
            {
                Text = "[F9 or <B> 9]",
                Value = (int)MobileDeployment.Define.Key.F9_139
            };
            ComboBoxIntegerItem Function9700A_TN5250_KeysChoice_F10 = new ComboBoxIntegerItem()
            {
                Text = "[F10 or <B> 0]",
                Value = (int)MobileDeployment.Define.Key.F10_140
            };
            ComboBoxIntegerItem Function9700A_TN5250_KeysChoice_F11 = new ComboBoxIntegerItem()
            {
                Text = "F11",
                Value = (int)MobileDeployment.Define.Key.F11_141
            };
            // In the host-function slots after this entry, the number written in each member name
            // or literal of this model is 200 below the one the other model writes under the same
            // label. For example, HOME_321 pairs with DOUBLE_HOME_521, 336 with DOUBLE_HELP_536,
            // and 320 with DOUBLE_INS_520. F13 to F15 do not follow that step.
            ComboBoxIntegerItem Function9700A_TN5250_KeysChoice_F12 = new ComboBoxIntegerItem()
            {
                Text = "F12",
                Value = (int)MobileDeployment.Define.Key.F12_142
            };
            // For host functions this model's TN5250 list uses the plain members (HOME_321,
            // ERINP_326, CLEOF_330, ATTN_328, SYSRQ_331, DUP_332) plus literals. The other model's
            // TN5250 list uses DOUBLE_ members under identical labels, so the same label stores a
            // different number depending on the model.
            ComboBoxIntegerItem Function9700A_TN5250_KeysChoice_Dbl_Home = new ComboBoxIntegerItem()
            {
                Text = "[HOME or <B> A]",
                Value = (int)MobileDeployment.Define.Key.HOME_321
            };
            // PRNT stores PA3_335, the member this model's TN3270 list stores for "[PA3 or <B>
            // C]". A code saved under one host type therefore reads back under a different label
            // in the other.
            ComboBoxIntegerItem Function9700A_TN5250_KeysChoice_Dbl_Prnt = new ComboBoxIntegerItem()
            {
                Text = "[PRNT or <B> B]",
                Value = (int)MobileDeployment.Define.Key.PA3_335
            };
            // HELP (336), RL UP (337), RL DN (338), INS (320) and FLD- (333) use literal ints in
            // this list, while the entries around them use named members. Check these literals by
            // hand whenever this list's members are renumbered.
            ComboBoxIntegerItem Function9700A_TN5250_KeysChoice_Dbl_Help = new ComboBoxIntegerItem()
            {
                Text = "[HELP or <B> C]",
                Value = 336
            };
            // ER INP stores ERINP_326 at index 16 on "<B> E", exactly as this model's TN3270 list
            // does, so this code needs no translation between host types.
            ComboBoxIntegerItem Function9700A_TN5250_KeysChoice_Dbl_Erinp = new ComboBoxIntegerItem()
            {
                Text = "[ER INP or <B> E]",
                Value = (int)MobileDeployment.Define.Key.ERINP_326
            };
            // CLR EOF stores CLEOF_330 at index 17 on letter F here. In this model's TN3270 list
            // it sits at index 20 on letter K.
            ComboBoxIntegerItem Function9700A_TN5250_KeysChoice_Dbl_Cleof = new ComboBoxIntegerItem()
            {
                Text = "[CLR EOF or <B> F]",
                Value = (int)MobileDeployment.Define.Key.CLEOF_330
            };
            // ATTN stores ATTN_328 at index 18 in both host lists of this model.
            ComboBoxIntegerItem Function9700A_TN5250_KeysChoice_Dbl_Attn = new ComboBoxIntegerItem()
            {
                Text = "[ATTN or <B> G]",
                Value = (int)MobileDeployment.Define.Key.ATTN_328
            };
            // RL UP at index 19 stores 337 on "<B> J". Index 19 of this model's TN3270 list is BCK
            // TAB, which stores BCKTAB_329 on the same letter.
            ComboBoxIntegerItem Function9700A_TN5250_KeysChoice_Dbl_Up = new ComboBoxIntegerItem()
            {
                Text = "[RL UP or <B> J]",
                Value = 337
            };
            // SYS RQ stores SYSRQ_331 at index 20 here and at index 21 in the TN3270 list.
            ComboBoxIntegerItem Function9700A_TN5250_KeysChoice_Dbl_Sysrq = new ComboBoxIntegerItem()
            {
                Text = "[SYS RQ or <B> K]",
                Value = (int)MobileDeployment.Define.Key.SYSRQ_331
            };
            // RL DN at index 21 stores 338 on "<B> L", the letter the TN3270 list gives to SYS RQ.
            ComboBoxIntegerItem Function9700A_TN5250_KeysChoice_Dbl_Down = new ComboBoxIntegerItem()
            {
                Text = "[RL DN or <B> L]",
                Value = 338
            };
            // DUP stores DUP_332 at index 22 in both host lists of this model.
            ComboBoxIntegerItem Function9700A_TN5250_KeysChoice_Dbl_Dup = new ComboBoxIntegerItem()
            {
                Text = "[DUP or <B> N]",
                Value = (int)MobileDeployment.Define.Key.DUP_332
            };
            // INS stores 320 at index 23, the same literal and index as this model's TN3270 list
            // uses.
            ComboBoxIntegerItem Function9700A_TN5250_KeysChoice_Dbl_Ins = new ComboBoxIntegerItem()
            {
                Text = "[INS or <B> R]",
                Value = 320
            };
            // FLD- stores 333 at index 24 on "<B> STAR". Index 24 of the TN3270 list is RSET,
            // which stores LEFT2_322 on "<B> PERIOD".
            ComboBoxIntegerItem Function9700A_TN5250_KeysChoice_Dbl_Fldmi = new ComboBoxIntegerItem()
            {
                Text = "[FLD- or <B> STAR]",
                Value = 333
            };
            // P1 stores P1_539 in every list on this page, and only its index moves. It is 13 in
            // the fifteen-entry function lists, 21 in the 23-entry lists, 25 in the TN5250 lists
            // and 26 in the TN3270 lists.
            ComboBoxIntegerItem Function9700A_TN5250_KeysChoice_P1 = new ComboBoxIntegerItem()
            {
                Text = "P1",
                Value = (int)MobileDeployment.Define.Key.P1_539
            };
            ComboBoxIntegerItem Function9700A_TN5250_KeysChoice_P2 = new ComboBoxIntegerItem()
            {
                Text = "P2",
                Value = (int)MobileDeployment.Define.Key.P2_540
            };
            // On this model F13 to F15 store EXTRA_F13_281, EXTRA_F14_300 and EXTRA_F15_301. The
            // other model's host lists store F13_601 to F15_603 under the same labels, so "601" to
            // "603" in the text is display only and does not say which member is stored.
            ComboBoxIntegerItem Function9700A_TN5250_KeysChoice_F13 = new ComboBoxIntegerItem()
            {
                Text = "[601 or <B> O]",
                Value = (int)MobileDeployment.Define.Key.EXTRA_F13_281
            };
            // F14 stores EXTRA_F14_300 at index 28.
            ComboBoxIntegerItem Function9700A_TN5250_KeysChoice_F14 = new ComboBoxIntegerItem()
            {
                Text = "[602 or <B> P]",
                Value = (int)MobileDeployment.Define.Key.EXTRA_F14_300
            };
            // F15 stores EXTRA_F15_301 at index 29, the last valid index of this array.
            ComboBoxIntegerItem Function9700A_TN5250_KeysChoice_F15 = new ComboBoxIntegerItem()
            {
                Text = "[603 or <B> Q]",
                Value = (int)MobileDeployment.Define.Key.EXTRA_F15_301
            };
            // 30 entries in the same layout and with the same labels as the other model's TN5250
            // list. The Values differ in the twelve host-function slots and in F13 to F15.
            Function9700A_TN5250_KeysChoice = new ComboBoxIntegerItem[30]{
                Function9700A_TN5250_KeysChoice_Undefined,
                Function9700A_TN5250_KeysChoice_F1,
                Function9700A_TN5250_KeysChoice_F2,
                Function9700A_TN5250_KeysChoice_F3,
                Function9700A_TN5250_KeysChoice_F4,
                Function9700A_TN5250_KeysChoice_F5,
                Function9700A_TN5250_KeysChoice_F6,
                Function9700A_TN5250_KeysChoice_F7,
                Function9700A_TN5250_KeysChoice_F8,
                Function9700A_TN5250_KeysChoice_F9,
                Function9700A_TN5250_KeysChoice_F10,
                Function9700A_TN5250_KeysChoice_F11,
                Function9700A_TN5250_KeysChoice_F12,
                Function9700A_TN5250_KeysChoice_Dbl_Home,
                Function9700A_TN5250_KeysChoice_Dbl_Prnt,
                Function9700A_TN5250_KeysChoice_Dbl_Help,
                Function9700A_TN5250_KeysChoice_Dbl_Erinp,
                Function9700A_TN5250_KeysChoice_Dbl_Cleof,
                Function9700A_TN5250_KeysChoice_Dbl_Attn,
                Function9700A_TN5250_KeysChoice_Dbl_Up,
                Function9700A_TN5250_KeysChoice_Dbl_Sysrq,
                Function9700A_TN5250_KeysChoice_Dbl_Down,
                Function9700A_TN5250_KeysChoice_Dbl_Dup,
                Function9700A_TN5250_KeysChoice_Dbl_Ins,
                Function9700A_TN5250_KeysChoice_Dbl_Fldmi,
                Function9700A_TN5250_KeysChoice_P1,
                Function9700A_TN5250_KeysChoice_P2,
                Function9700A_TN5250_KeysChoice_F13,
                Function9700A_TN5250_KeysChoice_F14,
                Function9700A_TN5250_KeysChoice_F15
            };

            //Function9700A_TN3270_KeysChoice
            ComboBoxIntegerItem Function9700A_TN3270_KeysChoice_Undefined = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Undefined").ToString(),
                Value = (int)MobileDeployment.Define.Key.NONE
            };
            // F1 to F12 at indexes 1 to 12 match the TN5250 lists of both models in Text and
            // Value.
            ComboBoxIntegerItem Function9700A_TN3270_KeysChoice_F1 = new ComboBoxIntegerItem()
            {
                Text = "[F1 or <B> 1]",
                Value = (int)MobileDeployment.Define.Key.F1_131
            };
            ComboBoxIntegerItem Function9700A_TN3270_KeysChoice_F2 = new ComboBoxIntegerItem()
            {
                Text = "[F2 or <B> 2]",
                Value = (int)MobileDeployment.Define.Key.F2_132
            };
            ComboBoxIntegerItem Function9700A_TN3270_KeysChoice_F3 = new ComboBoxIntegerItem()
            {
                Text = "[F3 or <B> 3]",
                Value = (int)MobileDeployment.Define.Key.F3_133
            };
            ComboBoxIntegerItem Function9700A_TN3270_KeysChoice_F4 = new ComboBoxIntegerItem()
            {
                Text = "[F4 or <B> 4]",
                Value = (int)MobileDeployment.Define.Key.F4_134
            };
            ComboBoxIntegerItem Function9700A_TN3270_KeysChoice_F5 = new ComboBoxIntegerItem()
            {
                Text = "[F5 or <B> 5]",
                Value = (int)MobileDeployment.Define.Key.F5_135
            };
            ComboBoxIntegerItem Function9700A_TN3270_KeysChoice_F6 = new ComboBoxIntegerItem()
            {
                Text = "[F6 or <B> 6]",
                Value = (int)MobileDeployment.Define.Key.F6_136
            };
            ComboBoxIntegerItem Function9700A_TN3270_KeysChoice_F7 = new ComboBoxIntegerItem()
            {
                Text = "[F7 or <B> 7]",
                Value = (int)MobileDeployment.Define.Key.F7_137
            };
            ComboBoxIntegerItem Function9700A_TN3270_KeysChoice_F8 = new ComboBoxIntegerItem()
            {
                Text = "[F8 or <B> 8]",
                Value = (int)MobileDeployment.Define.Key.F8_138
            };
            ComboBoxIntegerItem Function9700A_TN3270_KeysChoice_F9 = new ComboBoxIntegerItem()
            {
                Text = "[F9 or <B> 9]",
                Value = (int)MobileDeployment.Define.Key.F9_139
            };
            ComboBoxIntegerItem Function9700A_TN3270_KeysChoice_F10 = new ComboBoxIntegerItem()
            {
                Text = "[F10 or <B> 0]",
                Value = (int)MobileDeployment.Define.Key.F10_140
            };
            ComboBoxIntegerItem Function9700A_TN3270_KeysChoice_F11 = new ComboBoxIntegerItem()
            {
                Text = "F11",
                Value = (int)MobileDeployment.Define.Key.F11_141
            };
            ComboBoxIntegerItem Function9700A_TN3270_KeysChoice_F12 = new ComboBoxIntegerItem()
            {
                Text = "F12",
                Value = (int)MobileDeployment.Define.Key.F12_142
            };
            // Labels match the other model's TN3270 list. Here every host function uses a named
            // member, starting with PA1_323, where the other list uses literals for five of them.
            ComboBoxIntegerItem Function9700A_TN3270_KeysChoice_PA1 = new ComboBoxIntegerItem()
            {
                Text = "[PA1 or <B> A]",
                Value = (int)MobileDeployment.Define.Key.PA1_323
            };
            // PA2 stores PA2_334 at index 14. At that index, this model's TN5250 list stores
            // PA3_335 for PRNT.
            ComboBoxIntegerItem Function9700A_TN3270_KeysChoice_PA2 = new ComboBoxIntegerItem()
            {
                Text = "[PA2 or <B> B]",
                Value = (int)MobileDeployment.Define.Key.PA2_334
            };
            ComboBoxIntegerItem Function9700A_TN3270_KeysChoice_PA3 = new ComboBoxIntegerItem()
            {
                Text = "[PA3 or <B> C]",
                Value = (int)MobileDeployment.Define.Key.PA3_335
            };
            ComboBoxIntegerItem Function9700A_TN3270_KeysChoice_Erinp = new ComboBoxIntegerItem()
            {
                Text = "[ER INP or <B> E]",
                Value = (int)MobileDeployment.Define.Key.ERINP_326
            };
            // FLD MRK stores FMMRK_327 at index 17. The other model's list uses the literal 527
            // for the same label.
            ComboBoxIntegerItem Function9700A_TN3270_KeysChoice_FmMrk = new ComboBoxIntegerItem()
            {
                Text = "[FLD MRK or <B> F]",
                Value = (int)MobileDeployment.Define.Key.FMMRK_327
            };
            ComboBoxIntegerItem Function9700A_TN3270_KeysChoice_Attn = new ComboBoxIntegerItem()
            {
                Text = "[ATTN or <B> G]",
                Value = (int)MobileDeployment.Define.Key.ATTN_328
            };
            // BCK TAB stores BCKTAB_329 at index 19 on "<B> J". The other model uses the literal
            // 529.
            ComboBoxIntegerItem Function9700A_TN3270_KeysChoice_BcKTab = new ComboBoxIntegerItem()
            {
                Text = "[BCK TAB or <B> J]",
                Value = (int)MobileDeployment.Define.Key.BCKTAB_329
            };
            ComboBoxIntegerItem Function9700A_TN3270_KeysChoice_Cleof = new ComboBoxIntegerItem()
            {
                Text = "[CLR EOF or <B> K]",
                Value = (int)MobileDeployment.Define.Key.CLEOF_330
            };
            ComboBoxIntegerItem Function9700A_TN3270_KeysChoice_Sysrq = new ComboBoxIntegerItem()
            {
                Text = "[SYS RQ or <B> L]",
                Value = (int)MobileDeployment.Define.Key.SYSRQ_331
            };
            ComboBoxIntegerItem Function9700A_TN3270_KeysChoice_Dup = new ComboBoxIntegerItem()
            {
                Text = "[DUP or <B> N]",
                Value = (int)MobileDeployment.Define.Key.DUP_332
            };
            // Insert stores the literal 320 in this list, the same code this model's TN5250 list
            // stores for its INS label. The two host lists of one model share an insert code.
            ComboBoxIntegerItem Function9700A_TN3270_KeysChoice_Ins = new ComboBoxIntegerItem()
            {
                Text = "[INS or <B> R]",
                Value = 320
            };
            // RSET stores the member LEFT2_322 at index 24, where the other model's TN3270 list
            // stores the literal 522. Renumbering LEFT2_322 therefore changes this list alone.
            ComboBoxIntegerItem Function9700A_TN3270_KeysChoice_Left2 = new ComboBoxIntegerItem()
            {
                Text = "[RSET or <B> PERIOD]",
                Value = (int)MobileDeployment.Define.Key.LEFT2_322
            };
            // The label reads HOME and the Value is HOME_321, the member this model's TN5250 list
            // stores under "[HOME or <B> A]".
            ComboBoxIntegerItem Function9700A_TN3270_KeysChoice_Fldmi = new ComboBoxIntegerItem()
            {
                Text = "[HOME or <B> STAR]",
                Value = (int)MobileDeployment.Define.Key.HOME_321
            };
            // P1 and P2 sit at indexes 26 and 27 in both TN3270 lists.
            ComboBoxIntegerItem Function9700A_TN3270_KeysChoice_P1 = new ComboBoxIntegerItem()
            {
                Text = "P1",
                Value = (int)MobileDeployment.Define.Key.P1_539
            };
            ComboBoxIntegerItem Function9700A_TN3270_KeysChoice_P2 = new ComboBoxIntegerItem()
            {
                Text = "P2",
                Value = (int)MobileDeployment.Define.Key.P2_540
            };
            // As in this model's TN5250 list, F13 to F15 store the EXTRA_ members even though the
            // labels show 601 to 603. A code chosen here is therefore not the one the other
            // model's TN3270 list stores for the same label.
            ComboBoxIntegerItem Function9700A_TN3270_KeysChoice_F13 = new ComboBoxIntegerItem()
            {
                Text = "[601 or <B> O]",
                Value = (int)MobileDeployment.Define.Key.EXTRA_F13_281
            };
            // F14 stores EXTRA_F14_300 at index 29.
            ComboBoxIntegerItem Function9700A_TN3270_KeysChoice_F14 = new ComboBoxIntegerItem()
            {
                Text = "[602 or <B> P]",
                Value = (int)MobileDeployment.Define.Key.EXTRA_F14_300
            };
            // F15 at index 30 is the last valid index. EXTRA_F15_301 is the same member this
            // model's TN5250 list stores at index 29.
            ComboBoxIntegerItem Function9700A_TN3270_KeysChoice_F15 = new ComboBoxIntegerItem()
            {
                Text = "[603 or <B> Q]",
                Value = (int)MobileDeployment.Define.Key.EXTRA_F15_301
            };
            // 31 entries in the same layout as the other model's TN3270 list, so indexes line up
            // even where Values differ.
            Function9700A_TN3270_KeysChoice = new ComboBoxIntegerItem[31]{
                Function9700A_TN3270_KeysChoice_Undefined,
                Function9700A_TN3270_KeysChoice_F1,
                Function9700A_TN3270_KeysChoice_F2,
                Function9700A_TN3270_KeysChoice_F3,
                Function9700A_TN3270_KeysChoice_F4,
                Function9700A_TN3270_KeysChoice_F5,
                Function9700A_TN3270_KeysChoice_F6,
                Function9700A_TN3270_KeysChoice_F7,
                Function9700A_TN3270_KeysChoice_F8,
                Function9700A_TN3270_KeysChoice_F9,
                Function9700A_TN3270_KeysChoice_F10,
                Function9700A_TN3270_KeysChoice_F11,
                Function9700A_TN3270_KeysChoice_F12,
                Function9700A_TN3270_KeysChoice_PA1,
                Function9700A_TN3270_KeysChoice_PA2,
                Function9700A_TN3270_KeysChoice_PA3,
                Function9700A_TN3270_KeysChoice_Erinp,
                Function9700A_TN3270_KeysChoice_FmMrk,
                Function9700A_TN3270_KeysChoice_Attn,
                Function9700A_TN3270_KeysChoice_BcKTab,
                Function9700A_TN3270_KeysChoice_Cleof,
                Function9700A_TN3270_KeysChoice_Sysrq,
                Function9700A_TN3270_KeysChoice_Dup,
                Function9700A_TN3270_KeysChoice_Ins,
                Function9700A_TN3270_KeysChoice_Left2,
                Function9700A_TN3270_KeysChoice_Fldmi,
                Function9700A_TN3270_KeysChoice_P1,
                Function9700A_TN3270_KeysChoice_P2,
                Function9700A_TN3270_KeysChoice_F13,
                Function9700A_TN3270_KeysChoice_F14,
                Function9700A_TN3270_KeysChoice_F15
            };

            //NavigationKeysChoice
            ComboBoxIntegerItem NavigationKeysChoice_Undefined = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Undefined").ToString(),
                Value = (int)MobileDeployment.Define.Key.NONE
            };
            ComboBoxIntegerItem NavigationKeysChoice_KEY_DPAD_LEFT = new ComboBoxIntegerItem()
            {
                Text = "DPAD_LEFT",
                Value = (int)MobileDeployment.Define.Key.DPAD_LEFT_21
            };
            ComboBoxIntegerItem NavigationKeysChoice_KEY_DPAD_RIGHT = new ComboBoxIntegerItem()
            {
                Text = "DPAD_RIGHT",
                Value = (int)MobileDeployment.Define.Key.DPAD_RIGHT_22
            };
            // The list runs LEFT, RIGHT, UP, DOWN, while the member names end in 21, 22, 19 and
            // 20. The index order follows the list, not the members.
            ComboBoxIntegerItem NavigationKeysChoice_KEY_DPAD_UP = new ComboBoxIntegerItem()
            {
                Text = "DPAD_UP",
                Value = (int)MobileDeployment.Define.Key.DPAD_UP_19
            };
            ComboBoxIntegerItem NavigationKeysChoice_KEY_DPAD_DOWN = new ComboBoxIntegerItem()
            {
                Text = "DPAD_DOWN",
                Value = (int)MobileDeployment.Define.Key.DPAD_DOWN_20
            };
            // PAGE_UP is index 5 in both navigation lists. Only the second list adds the "<B>
            // SPACE" pairing.
            ComboBoxIntegerItem NavigationKeysChoice_KEY_PAGE_UP = new ComboBoxIntegerItem()
            {
                Text = "PAGE_UP",
                Value = (int)MobileDeployment.Define.Key.PAGE_UP_92
            };
            ComboBoxIntegerItem NavigationKeysChoice_KEY_PAGE_DOWN = new ComboBoxIntegerItem()
            {
                Text = "PAGE_DOWN",
                Value = (int)MobileDeployment.Define.Key.PAGE_DOWN_93
            };
            ComboBoxIntegerItem NavigationKeysChoice_KEY_MOVE_HOME = new ComboBoxIntegerItem()
            {
                Text = "MOVE_HOME",
                Value = (int)MobileDeployment.Define.Key.MOVE_HOME_122
            };
            // MOVE_END is index 8 in both navigation lists. Only the second list adds "<B> DEL".
            ComboBoxIntegerItem NavigationKeysChoice_KEY_MOVE_END = new ComboBoxIntegerItem()
            {
                Text = "MOVE_END",
                Value = (int)MobileDeployment.Define.Key.MOVE_END_123
            };
            // ESCAPE at index 9 is the last valid index of the 10-entry array.
            ComboBoxIntegerItem NavigationKeysChoice_ESCAPE = new ComboBoxIntegerItem()
            {
                Text = "ESCAPE",
                Value = (int)MobileDeployment.Define.Key.ESCAPE_111
            };
            // 10 entries, undefined first. Values and order are identical to
            // Navigation2KeysChoice.
            NavigationKeysChoice = new ComboBoxIntegerItem[10]{
                NavigationKeysChoice_Undefined,
                NavigationKeysChoice_KEY_DPAD_LEFT,
                NavigationKeysChoice_KEY_DPAD_RIGHT,
                NavigationKeysChoice_KEY_DPAD_UP,
                NavigationKeysChoice_KEY_DPAD_DOWN,
                NavigationKeysChoice_KEY_PAGE_UP,
                NavigationKeysChoice_KEY_PAGE_DOWN,
                NavigationKeysChoice_KEY_MOVE_HOME,
                NavigationKeysChoice_KEY_MOVE_END,
                NavigationKeysChoice_ESCAPE
            };

            //Navigation2KeysChoice
            ComboBoxIntegerItem Navigation2KeysChoice_Undefined = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Undefined").ToString(),
                Value = (int)MobileDeployment.Define.Key.NONE
            };
            ComboBoxIntegerItem Navigation2KeysChoice_KEY_DPAD_LEFT = new ComboBoxIntegerItem()
            {
                Text = "DPAD_LEFT",
                Value = (int)MobileDeployment.Define.Key.DPAD_LEFT_21
            };
            ComboBoxIntegerItem Navigation2KeysChoice_KEY_DPAD_RIGHT = new ComboBoxIntegerItem()
            {
                Text = "DPAD_RIGHT",
                Value = (int)MobileDeployment.Define.Key.DPAD_RIGHT_22
            };
            ComboBoxIntegerItem Navigation2KeysChoice_KEY_DPAD_UP = new ComboBoxIntegerItem()
            {
                Text = "DPAD_UP",
                Value = (int)MobileDeployment.Define.Key.DPAD_UP_19
            };
            ComboBoxIntegerItem Navigation2KeysChoice_KEY_DPAD_DOWN = new ComboBoxIntegerItem()
            {
                Text = "DPAD_DOWN",
                Value = (int)MobileDeployment.Define.Key.DPAD_DOWN_20
            };
            // Only PAGE_UP (paired with SPACE) and MOVE_END (paired with DEL) are labelled
            // differently from NavigationKeysChoice; the Values are the same.
            ComboBoxIntegerItem Navigation2KeysChoice_KEY_PAGE_UP = new ComboBoxIntegerItem()
            {
                Text = "[PAGE_UP or <B> SPACE]",
                Value = (int)MobileDeployment.Define.Key.PAGE_UP_92
            };
            ComboBoxIntegerItem Navigation2KeysChoice_KEY_PAGE_DOWN = new ComboBoxIntegerItem()
            {
                Text = "PAGE_DOWN",
                Value = (int)MobileDeployment.Define.Key.PAGE_DOWN_93
            };
            ComboBoxIntegerItem Navigation2KeysChoice_KEY_MOVE_HOME = new ComboBoxIntegerItem()
            {
                Text = "MOVE_HOME",
                Value = (int)MobileDeployment.Define.Key.MOVE_HOME_122
            };
            // The "DEL" in this label is display text only. The entry stores MOVE_END_123, not
            // FORWORD_DEL_67, which the editing list labels "DEL".
            ComboBoxIntegerItem Navigation2KeysChoice_KEY_MOVE_END = new ComboBoxIntegerItem()
            {
                Text = "[MOVE_END or <B> DEL]",
                Value = (int)MobileDeployment.Define.Key.MOVE_END_123
            };
            ComboBoxIntegerItem Navigation2KeysChoice_ESCAPE = new ComboBoxIntegerItem()
            {
                Text = "ESCAPE",
                Value = (int)MobileDeployment.Define.Key.ESCAPE_111
            };
            // For every n from 0 to 9, index n here holds the same Value as index n of
            // NavigationKeysChoice, so switching a combo box between the two lists keeps the
            // selected key.
            Navigation2KeysChoice = new ComboBoxIntegerItem[10]{
                Navigation2KeysChoice_Undefined,
                Navigation2KeysChoice_KEY_DPAD_LEFT,
                Navigation2KeysChoice_KEY_DPAD_RIGHT,
                Navigation2KeysChoice_KEY_DPAD_UP,
                Navigation2KeysChoice_KEY_DPAD_DOWN,
                Navigation2KeysChoice_KEY_PAGE_UP,
                Navigation2KeysChoice_KEY_PAGE_DOWN,
                Navigation2KeysChoice_KEY_MOVE_HOME,
                Navigation2KeysChoice_KEY_MOVE_END,
                Navigation2KeysChoice_ESCAPE
            };

            //EditingKeysChoice
            ComboBoxIntegerItem EditingKeysChoice_Undefined = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Undefined").ToString(),
                Value = (int)MobileDeployment.Define.Key.NONE
            };
            // ENTER is index 1 and stores ENTER_66. The Enter rows of the mapping tables below use
            // FunKeyVal 45 for TN and 29 for VT, a separate set of numbers from this Key member.
            ComboBoxIntegerItem EditingKeysChoice_KEY_ENTER = new ComboBoxIntegerItem()
            {
                Text = "ENTER",
                Value = (int)MobileDeployment.Define.Key.ENTER_66
            };
            // Labelled "DEL" and holding FORWORD_DEL_67. The FORWARD_DEL entry below holds the
            // separate member FORWARD_DEL_112, so the list offers two distinct delete codes.
            ComboBoxIntegerItem EditingKeysChoice_KEY_FORWORD_DEL = new ComboBoxIntegerItem()
            {
                Text = "DEL",
                Value = (int)MobileDeployment.Define.Key.FORWORD_DEL_67
            };
            // INSERT stores INSERT_124. This is a different member from the host-list INS entries,
            // which store DOUBLE_INS_520 or 320.
            ComboBoxIntegerItem EditingKeysChoice_KEY_INSERT = new ComboBoxIntegerItem()
            {
                Text = "INSERT",
                Value = (int)MobileDeployment.Define.Key.INSERT_124
            };
            ComboBoxIntegerItem EditingKeysChoice_KEY_FORWARD_DEL = new ComboBoxIntegerItem()
            {
                Text = "FORWARD_DEL",
                Value = (int)MobileDeployment.Define.Key.FORWARD_DEL_112
            };
            ComboBoxIntegerItem EditingKeysChoice_KEY_TAB = new ComboBoxIntegerItem()
            {
                Text = "TAB",
                Value = (int)MobileDeployment.Define.Key.TAB_61
            };
            // SPACE at index 6 is the last valid index. The second navigation list also shows "<B>
            // SPACE", but that entry stores PAGE_UP_92, not SPACE_62.
            ComboBoxIntegerItem EditingKeysChoice_KEY_SPACE = new ComboBoxIntegerItem()
            {
                Text = "SPACE",
                Value = (int)MobileDeployment.Define.Key.SPACE_62
            };
            // 7 entries, undefined first.
            EditingKeysChoice = new ComboBoxIntegerItem[7]{
                EditingKeysChoice_Undefined,
                EditingKeysChoice_KEY_ENTER,
                EditingKeysChoice_KEY_FORWORD_DEL,
                EditingKeysChoice_KEY_INSERT,
                EditingKeysChoice_KEY_FORWARD_DEL,
                EditingKeysChoice_KEY_TAB,
                EditingKeysChoice_KEY_SPACE
            };

            //VibratorChoice
            ComboBoxIntegerItem VibratorChoice_Second0 = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Second0").ToString(),
                Value = (int)Define.Vibrator.Second0
            };
            // Each label comes from a resource key STR_Second0_n and each Value from the matching
            // Define.Vibrator member. Adding a step needs both a resource string and an enum
            // member.
            ComboBoxIntegerItem VibratorChoice_Second0_1 = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Second0_1").ToString(),
                Value = (int)Define.Vibrator.Second0_1
            };
            // From Second0_1 to Second0_9 the index equals the suffix, so Second0_2 is index 2.
            ComboBoxIntegerItem VibratorChoice_Second0_2 = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Second0_2").ToString(),
                Value = (int)Define.Vibrator.Second0_2
            };
            ComboBoxIntegerItem VibratorChoice_Second0_3 = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Second0_3").ToString(),
                Value = (int)Define.Vibrator.Second0_3
            };
            ComboBoxIntegerItem VibratorChoice_Second0_4 = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Second0_4").ToString(),
                Value = (int)Define.Vibrator.Second0_4
            };
            ComboBoxIntegerItem VibratorChoice_Second0_5 = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Second0_5").ToString(),
                Value = (int)Define.Vibrator.Second0_5
            };
            ComboBoxIntegerItem VibratorChoice_Second0_6 = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Second0_6").ToString(),
                Value = (int)Define.Vibrator.Second0_6
            };
            ComboBoxIntegerItem VibratorChoice_Second0_7 = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Second0_7").ToString(),
                Value = (int)Define.Vibrator.Second0_7
            };
            ComboBoxIntegerItem VibratorChoice_Second0_8 = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Second0_8").ToString(),
                Value = (int)Define.Vibrator.Second0_8
            };
            ComboBoxIntegerItem VibratorChoice_Second0_9 = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Second0_9").ToString(),
                Value = (int)Define.Vibrator.Second0_9
            };
            // Second1 at index 10 is the last valid index of this 11-entry array.
            ComboBoxIntegerItem VibratorChoice_Second1 = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Second1").ToString(),
                Value = (int)Define.Vibrator.Second1
            };
            // There is no undefined entry. Index 0 is Second0, index n for 1 to 9 is Second0_n,
            // and index 10 is Second1, so a vibration choice can never be NONE.
            VibratorChoice = new ComboBoxIntegerItem[11]{
				VibratorChoice_Second0,
				VibratorChoice_Second0_1,
				VibratorChoice_Second0_2,
				VibratorChoice_Second0_3,
				VibratorChoice_Second0_4,
				VibratorChoice_Second0_5,
				VibratorChoice_Second0_6,
				VibratorChoice_Second0_7,
				VibratorChoice_Second0_8,
				VibratorChoice_Second0_9,
				VibratorChoice_Second1
			};

            //SoundChoice	
            ComboBoxIntegerItem SoundChoice_Mute = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Mute").ToString(),
                Value = (int)Define.SoundOfKeypad.Mute
            };
            ComboBoxIntegerItem SoundChoice_Sound1 = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Sound1").ToString(),
                Value = (int)Define.SoundOfKeypad.Sound1
            };
            ComboBoxIntegerItem SoundChoice_Sound2 = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Sound2").ToString(),
                Value = (int)Define.SoundOfKeypad.Sound2
            };
            ComboBoxIntegerItem SoundChoice_Sound3 = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Sound3").ToString(),
                Value = (int)Define.SoundOfKeypad.Sound3
            };
            ComboBoxIntegerItem SoundChoice_Sound4 = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Sound4").ToString(),
                Value = (int)Define.SoundOfKeypad.Sound4
            };
            ComboBoxIntegerItem SoundChoice_Sound5 = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Sound5").ToString(),
                Value = (int)Define.SoundOfKeypad.Sound5
            };
            ComboBoxIntegerItem SoundChoice_Sound6 = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Sound6").ToString(),
                Value = (int)Define.SoundOfKeypad.Sound6
            };
            ComboBoxIntegerItem SoundChoice_Sound7 = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Sound7").ToString(),
                Value = (int)Define.SoundOfKeypad.Sound7
            };
            ComboBoxIntegerItem SoundChoice_Sound8 = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Sound8").ToString(),
                Value = (int)Define.SoundOfKeypad.Sound8
            };
            // Sound9 at index 9 is the last entry whose label comes from an STR_Sound resource
            // key.
            ComboBoxIntegerItem SoundChoice_Sound9 = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Sound9").ToString(),
                Value = (int)Define.SoundOfKeypad.Sound9
            };
            // The tenth sound's label comes from STR_Key_user_defined_mapping rather than an
            // STR_Sound key, so its text follows that resource while the Value stays Sound10.
            ComboBoxIntegerItem SoundChoice_Sound10 = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_Key_user_defined_mapping").ToString(),
                Value = (int)Define.SoundOfKeypad.Sound10
            };
            // 11 entries. Index 0 is Mute, not undefined, and index n is Sound n for 1 to 10.
            SoundChoice = new ComboBoxIntegerItem[11]{
                SoundChoice_Mute,
                SoundChoice_Sound1,
                SoundChoice_Sound2,
                SoundChoice_Sound3,
                SoundChoice_Sound4,
                SoundChoice_Sound5,
                SoundChoice_Sound6,
                SoundChoice_Sound7,
                SoundChoice_Sound8,
                SoundChoice_Sound9,
                SoundChoice_Sound10
            };
            //==================================	
            //	KeyTN5250[]
            //==================================
            KeyTN5250 = new Mapping[55]
            {
                new Mapping { Text="Attention", FunKeyVal =25, PhyKeyCode=0},	//0
				new Mapping { Text="Backspace", FunKeyVal =47, PhyKeyCode=0},	//1
				new Mapping { Text="Previous", FunKeyVal =37, PhyKeyCode=0},	//2
				new Mapping { Text="Clear", FunKeyVal =43, PhyKeyCode=0},	//3
				new Mapping { Text="Clear EOF", FunKeyVal =61, PhyKeyCode=0},	//4
				new Mapping { Text="Delete", FunKeyVal =27, PhyKeyCode=0},	//5
				new Mapping { Text="Duplicate", FunKeyVal =41, PhyKeyCode=0},	//6
				new Mapping { Text="Enter", FunKeyVal =45, PhyKeyCode=0},	//7
				new Mapping { Text="Erase Input", FunKeyVal =29, PhyKeyCode=0},	//8
				new Mapping { Text="Begin", FunKeyVal =26, PhyKeyCode=0},	//9
				new Mapping { Text="End ", FunKeyVal =28, PhyKeyCode=0},	//10
				new Mapping { Text="Print", FunKeyVal =48, PhyKeyCode=0},	//11
				new Mapping { Text="Field Exit", FunKeyVal =32, PhyKeyCode=0},	//12
				new Mapping { Text="Field+", FunKeyVal =30, PhyKeyCode=0},	//13
				new Mapping { Text="Field-", FunKeyVal =31, PhyKeyCode=0},	//14
				new Mapping { Text="Field Mark", FunKeyVal =59, PhyKeyCode=0},	//15
				new Mapping { Text="Last", FunKeyVal =33, PhyKeyCode=0},	//16
				new Mapping { Text="Help", FunKeyVal =42, PhyKeyCode=0},	//17
				new Mapping { Text="Home", FunKeyVal =57, PhyKeyCode=0},	//18
				new Mapping { Text="Insert", FunKeyVal =40, PhyKeyCode=0},	//19
				new Mapping { Text="Newline", FunKeyVal =60, PhyKeyCode=0},	//20
				new Mapping { Text="Reset", FunKeyVal =44, PhyKeyCode=0},	//21
				new Mapping { Text="Roll Up", FunKeyVal =36, PhyKeyCode=0},	//22
				new Mapping { Text="Roll Down", FunKeyVal =35, PhyKeyCode=0},	//23
				new Mapping { Text="System Request ", FunKeyVal =39, PhyKeyCode=0},	//24
				new Mapping { Text="Next", FunKeyVal =34, PhyKeyCode=0},	//25
				new Mapping { Text="Left Arrow", FunKeyVal =46, PhyKeyCode=0},	//26
				new Mapping { Text="Right Arrow", FunKeyVal =63, PhyKeyCode=0},	//27
				new Mapping { Text="Up Arrow", FunKeyVal =64, PhyKeyCode=0},	//28
				new Mapping { Text="Down Arrow", FunKeyVal =65, PhyKeyCode=0},	//29
				new Mapping { Text="Record", FunKeyVal =38, PhyKeyCode=0},	//30
				new Mapping { Text="PF1", FunKeyVal =1, PhyKeyCode=0},	//31
				new Mapping { Text="PF2", FunKeyVal =2, PhyKeyCode=0},	//32
				new Mapping { Text="PF3", FunKeyVal =3, PhyKeyCode=0},	//33
				new Mapping { Text="PF4", FunKeyVal =4, PhyKeyCode=0},	//34
				new Mapping { Text="PF5", FunKeyVal =5, PhyKeyCode=0},	//35
				new Mapping { Text="PF6", FunKeyVal =6, PhyKeyCode=0},	//36
				new Mapping { Text="PF7", FunKeyVal =7, PhyKeyCode=0},	//37
				new Mapping { Text="PF8", FunKeyVal =8, PhyKeyCode=0},	//38
				new Mapping { Text="PF9", FunKeyVal =9, PhyKeyCode=0},	//39
				new Mapping { Text="PF10", FunKeyVal =10, PhyKeyCode=0},	//40
				new Mapping { Text="PF11", FunKeyVal =11, PhyKeyCode=0},	//41
				new Mapping { Text="PF12", FunKeyVal =12, PhyKeyCode=0},	//42
				new Mapping { Text="PF13", FunKeyVal =13, PhyKeyCode=0},	//43
				new Mapping { Text="PF14", FunKeyVal =14, PhyKeyCode=0},	//44
				new Mapping { Text="PF15", FunKeyVal =15, PhyKeyCode=0},	//45
				new Mapping { Text="PF16", FunKeyVal =16, PhyKeyCode=0},	//46
				new Mapping { Text="PF17", FunKeyVal =17, PhyKeyCode=0},	//47
				new Mapping { Text="PF18", FunKeyVal =18, PhyKeyCode=0},	//48
				new Mapping { Text="PF19", FunKeyVal =19, PhyKeyCode=0},	//49
				new Mapping { Text="PF20", FunKeyVal =20, PhyKeyCode=0},	//50
				new Mapping { Text="PF21", FunKeyVal =21, PhyKeyCode=0},	//51
				new Mapping { Text="PF22", FunKeyVal =22, PhyKeyCode=0},	//52
				new Mapping { Text="PF23", FunKeyVal =23, PhyKeyCode=0},	//53
				new Mapping { Text="PF24", FunKeyVal =24, PhyKeyCode=0}	//54
            };
            //==================================
            //	KeyTN3270[]
            //==================================--
            KeyTN3270 = new Mapping[52]
            {
				new Mapping { Text="Attention", FunKeyVal =25, PhyKeyCode=0},	//0
				new Mapping { Text="Backspace", FunKeyVal =47, PhyKeyCode=0},	//1
				new Mapping { Text="Previous", FunKeyVal =37, PhyKeyCode=0},	//2
				new Mapping { Text="Clear", FunKeyVal =43, PhyKeyCode=0},	//3
				new Mapping { Text="Clear EOF", FunKeyVal =61, PhyKeyCode=0},	//4
				new Mapping { Text="Delete", FunKeyVal =27, PhyKeyCode=0},	//5
				new Mapping { Text="Duplicate", FunKeyVal =41, PhyKeyCode=0},	//6
				new Mapping { Text="Enter", FunKeyVal =45, PhyKeyCode=0},	//7
				new Mapping { Text="Erase Input", FunKeyVal =29, PhyKeyCode=0},	//8
				new Mapping { Text="Begin", FunKeyVal =26, PhyKeyCode=0},	//9
				new Mapping { Text="End ", FunKeyVal =28, PhyKeyCode=0},	//10
				new Mapping { Text="Field Mark", FunKeyVal =59, PhyKeyCode=0},	//11
				new Mapping { Text="Last", FunKeyVal =33, PhyKeyCode=0},	//12
				new Mapping { Text="Home", FunKeyVal =57, PhyKeyCode=0},	//13
				new Mapping { Text="Insert", FunKeyVal =40, PhyKeyCode=0},	//14
				new Mapping { Text="Newline", FunKeyVal =60, PhyKeyCode=0},	//15
				new Mapping { Text="Reset", FunKeyVal =44, PhyKeyCode=0},	//16
				new Mapping { Text="Roll Up", FunKeyVal =36, PhyKeyCode=0},	//17
				new Mapping { Text="Roll Down", FunKeyVal =35, PhyKeyCode=0},	//18
				new Mapping { Text="System Request ", FunKeyVal =39, PhyKeyCode=0},	//19
				new Mapping { Text="Next", FunKeyVal =34, PhyKeyCode=0},	//20
				new Mapping { Text="Left Arrow", FunKeyVal =46, PhyKeyCode=0},	//21
				new Mapping { Text="Right Arrow", FunKeyVal =63, PhyKeyCode=0},	//22
				new Mapping { Text="Up Arrow", FunKeyVal =64, PhyKeyCode=0},	//23
				new Mapping { Text="Down Arrow", FunKeyVal =65, PhyKeyCode=0},	//24
				new Mapping { Text="PA1", FunKeyVal =108, PhyKeyCode=0},	//25
				new Mapping { Text="PA2", FunKeyVal =110, PhyKeyCode=0},	//26
				new Mapping { Text="PA3", FunKeyVal =107, PhyKeyCode=0},	//27
				new Mapping { Text="PF1", FunKeyVal =1, PhyKeyCode=0},	//28
				new Mapping { Text="PF2", FunKeyVal =2, PhyKeyCode=0},	//29
				new Mapping { Text="PF3", FunKeyVal =3, PhyKeyCode=0},	//30
				new Mapping { Text="PF4", FunKeyVal =4, PhyKeyCode=0},	//31
				new Mapping { Text="PF5", FunKeyVal =5, PhyKeyCode=0},	//32
				new Mapping { Text="PF6", FunKeyVal =6, PhyKeyCode=0},	//33
				new Mapping { Text="PF7", FunKeyVal =7, PhyKeyCode=0},	//34
				new Mapping { Text="PF8", FunKeyVal =8, PhyKeyCode=0},	//35
				new Mapping { Text="PF9", FunKeyVal =9, PhyKeyCode=0},	//36
				new Mapping { Text="PF10", FunKeyVal =10, PhyKeyCode=0},	//37
				new Mapping { Text="PF11", FunKeyVal =11, PhyKeyCode=0},	//38
				new Mapping { Text="PF12", FunKeyVal =12, PhyKeyCode=0},	//39
				new Mapping { Text="PF13", FunKeyVal =13, PhyKeyCode=0},	//40
				new Mapping { Text="PF14", FunKeyVal =14, PhyKeyCode=0},	//41
				new Mapping { Text="PF15", FunKeyVal =15, PhyKeyCode=0},	//42
				new Mapping { Text="PF16", FunKeyVal =16, PhyKeyCode=0},	//43
				new Mapping { Text="PF17", FunKeyVal =17, PhyKeyCode=0},	//44
				new Mapping { Text="PF18", FunKeyVal =18, PhyKeyCode=0},	//45
				new Mapping { Text="PF19", FunKeyVal =19, PhyKeyCode=0},	//46
				new Mapping { Text="PF20", FunKeyVal =20, PhyKeyCode=0},	//47
				new Mapping { Text="PF21", FunKeyVal =21, PhyKeyCode=0},	//48
				new Mapping { Text="PF22", FunKeyVal =22, PhyKeyCode=0},	//49
				new Mapping { Text="PF23", FunKeyVal =23, PhyKeyCode=0},	//50
				new Mapping { Text="PF24", FunKeyVal =24, PhyKeyCode=0}	//51
			};

            //==================================
            //	KeyVT220[]
            //==================================	  
            KeyVT220 = new Mapping[38]
            {

				new Mapping { Text="Enter", FunKeyVal =29, PhyKeyCode=0},     //0
				new Mapping { Text="Backspace", FunKeyVal =26, PhyKeyCode=0}, //1
				new Mapping { Text="Delete", FunKeyVal =30, PhyKeyCode=0},    //2
				new Mapping { Text="Tab", FunKeyVal =27, PhyKeyCode=0},       //3
				new Mapping { Text="Left Arrow", FunKeyVal =28, PhyKeyCode=0},//4
				new Mapping { Text="Right Arrow", FunKeyVal =33, PhyKeyCode=0},//5
				new Mapping { Text="Up Arrow", FunKeyVal =31, PhyKeyCode=0},  //6
				new Mapping { Text="Down Arrow", FunKeyVal =32, PhyKeyCode=0},//7
				new Mapping { Text="ESC", FunKeyVal =34, PhyKeyCode=0},       //8		
				new Mapping { Text="Line Feed", FunKeyVal =35, PhyKeyCode=0}, //9
				new Mapping { Text="Find", FunKeyVal =36, PhyKeyCode=0},      //10
				new Mapping { Text="Select", FunKeyVal =37, PhyKeyCode=0},    //11
				new Mapping { Text="Insert", FunKeyVal =25, PhyKeyCode=0},    //12
				new Mapping { Text="Remove", FunKeyVal =38, PhyKeyCode=0},    //13
				new Mapping { Text="Previous", FunKeyVal =39, PhyKeyCode=0},  //14
				new Mapping { Text="Next", FunKeyVal =40, PhyKeyCode=0},      //15				
				new Mapping { Text="Home", FunKeyVal =23, PhyKeyCode=0},      //16
				new Mapping { Text="End", FunKeyVal =24, PhyKeyCode=0},       //17
				new Mapping { Text="F1", FunKeyVal =1, PhyKeyCode=0},         //18	
				new Mapping { Text="F2", FunKeyVal =2, PhyKeyCode=0},         //19
				new Mapping { Text="F3", FunKeyVal =3, PhyKeyCode=0},         //20
				new Mapping { Text="F4", FunKeyVal =4, PhyKeyCode=0},         //21
				new Mapping { Text="F5", FunKeyVal =5, PhyKeyCode=0}, 		  //22				  							  
				new Mapping { Text="F6", FunKeyVal =6, PhyKeyCode=0},     	  //23
				new Mapping { Text="F7", FunKeyVal =7, PhyKeyCode=0},      	  //24
				new Mapping { Text="F8", FunKeyVal =8, PhyKeyCode=0},     	  //25
				new Mapping { Text="F9", FunKeyVal =9, PhyKeyCode=0},		  //26
				new Mapping { Text="F10", FunKeyVal =10, PhyKeyCode=0},    	  //27
				new Mapping { Text="F11", FunKeyVal =11, PhyKeyCode=0},  	  //28
				new Mapping { Text="F12", FunKeyVal =12, PhyKeyCode=0},       //29											  
				new Mapping { Text="F13", FunKeyVal =13, PhyKeyCode=0},       //30
				new Mapping { Text="F14", FunKeyVal =14, PhyKeyCode=0},       //31
				new Mapping { Text="F15", FunKeyVal =15, PhyKeyCode=0},       //32
				new Mapping { Text="F16", FunKeyVal =16, PhyKeyCode=0},       //33																							
				new Mapping { Text="F17", FunKeyVal =17, PhyKeyCode=0}, 	  //34
				new Mapping { Text="F18", FunKeyVal =18, PhyKeyCode=0},       //35
				new Mapping { Text="F19", FunKeyVal =19, PhyKeyCode=0},       //36
				new Mapping { Text="F20", FunKeyVal =20, PhyKeyCode=0}       //37
            };

            //==================================
            //	KeyVT100[]
            //==================================	
            KeyVT100 = new Mapping[15]
            {
				new Mapping { Text="Enter", FunKeyVal =29, PhyKeyCode=0},		//0
				new Mapping { Text="Backspace", FunKeyVal =26, PhyKeyCode=0},	//1
				new Mapping { Text="Delete", FunKeyVal =30, PhyKeyCode=0},		//2
				new Mapping { Text="Tab", FunKeyVal =27, PhyKeyCode=0},		//3
				new Mapping { Text="Left Arrow", FunKeyVal =28, PhyKeyCode=0},	//4
				new Mapping { Text="Right Arrow", FunKeyVal =33, PhyKeyCode=0},//5
				new Mapping { Text="Up Arrow", FunKeyVal =31, PhyKeyCode=0},	//6
				new Mapping { Text="Down Arrow", FunKeyVal =32, PhyKeyCode=0},//7
				new Mapping { Text="ESC", FunKeyVal =34, PhyKeyCode=0},		//8	
				new Mapping { Text="Line Feed", FunKeyVal =35, PhyKeyCode=0},	//9
				new Mapping { Text="F1", FunKeyVal =1, PhyKeyCode=0},			//10	
				new Mapping { Text="F2", FunKeyVal =2, PhyKeyCode=0},			//11
				new Mapping { Text="F3", FunKeyVal =3, PhyKeyCode=0},			//12
				new Mapping { Text="F4", FunKeyVal =4, PhyKeyCode=0},			//13
				new Mapping { Text="F5", FunKeyVal =5, PhyKeyCode=0}			//14
			};

            //	VTColorChoice
            ComboBoxIntegerItem VTColorChoice_System_Color = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_SystemColor").ToString(),
                Value = (int)Define.VTKeyColorMapping.SystemColor
            };
            // The VT and TN colour lists reuse the same STR_SystemColor and STR_FixedColor labels,
            // but their Values come from separate enums, VTKeyColorMapping and TNKeyColorMapping.
            ComboBoxIntegerItem VTColorChoice_Fixed_Color = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_FixedColor").ToString(),
                Value = (int)Define.VTKeyColorMapping.FixedColor
            };
            // ColorMapping is index 2. TNColorChoice has only indexes 0 and 1, so an index of 2
            // taken from this list is out of range there.
            ComboBoxIntegerItem VTColorChoice_Mapping_Color = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_ColorMapping").ToString(),
                Value = (int)Define.VTKeyColorMapping.ColorMapping
            };
            // Three VT colour modes. ColorMapping exists only here and has no entry in the TN
            // list.
            VTColorChoice = new ComboBoxIntegerItem[3]{
				VTColorChoice_System_Color,
				VTColorChoice_Fixed_Color,
				VTColorChoice_Mapping_Color
			};
            //	TNColorChoice
            ComboBoxIntegerItem TNColorChoice_System_Color = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_SystemColor").ToString(),
                Value = (int)Define.TNKeyColorMapping.SystemColor
            };
            // Fixed colour is index 1 in both colour lists. Its Value comes from TNKeyColorMapping
            // here and from VTKeyColorMapping there, so the two entries need not store the same
            // integer.
            ComboBoxIntegerItem TNColorChoice_Fixed_Color = new ComboBoxIntegerItem()
            {
                Text = System.Windows.Application.Current.FindResource("STR_FixedColor").ToString(),
                Value = (int)Define.TNKeyColorMapping.FixedColor
            };
            // Only system and fixed colour for TN hosts, so this list has one entry fewer than the
            // VT list.
            TNColorChoice = new ComboBoxIntegerItem[2]{
				TNColorChoice_System_Color,
				TNColorChoice_Fixed_Color
			};

            // Cleared before InitializeComponent and BindingData, so anything those calls run sees
            // no session yet. Code reached from here must cope with sessionData being null.
            sessionData = null;

            // Every choice array and key-mapping table above is already assigned when this runs,
            // so anything created or run from the XAML during this call that reads them sees the
            // full lists.
            InitializeComponent();
            // Reset to 0 only after InitializeComponent. Anything the XAML triggers while controls
            // are created runs before this assignment.
            CurrentIndex = 0;
            // A new ExpanderOption is created for every page instance, so expander state does not
            // carry over from an earlier instance.
            this.tabEmulation.DataContext = new ExpanderOption();
            // BindingData reads named controls, so it must stay after InitializeComponent. It also
            // runs after the DataContext above is set.
            this.BindingData();
            // Because Clear runs first, the box ends this constructor with exactly four or eight
            // items, in the order added below, whatever it held before.
            cbo_fontsize.Items.Clear();	//to avoid the font size are added when change IP back and forth.
            // One operation type gets four font sizes and every other type gets eight. Both lists
            // are ascending and start 10, 12, 16, and both end at 20 or above.
            if (AdcProductLib.ProductCoreHelper.GetOperationType() == ProductCoreHelper.Company.TORRERO)
            {
                // The items are strings, so a selection has to be parsed before it is used as a
                // number. A size that exists only in the longer list, such as 18, has no matching
                // item under this four-entry list.
                cbo_fontsize.Items.Add("10");	//All size must be modifier to be the same as GI2.
                // "12" is index 1 and "16" is index 2 in both branches, so selections up to 16
                // keep their index whichever list is loaded.
                cbo_fontsize.Items.Add("12");
                cbo_fontsize.Items.Add("16");
                // "20" is index 3 here but index 4 in the eight-entry list, where "18" comes
                // before it. An index saved under one list picks a different size under the other.
                cbo_fontsize.Items.Add("20");
            }
            else
            {
                // Eight sizes from 10 to 28. The sizes 18, 22, 24 and 28 are offered only in this
                // branch.
                cbo_fontsize.Items.Add("10");	//All size must be modifier to be the same as GI2.
                cbo_fontsize.Items.Add("12");
                cbo_fontsize.Items.Add("16");
                // "18" at index 3 is what moves "20" and every later size one slot further on than
                // in the four-entry list.
                cbo_fontsize.Items.Add("18");
                cbo_fontsize.Items.Add("20");
                cbo_fontsize.Items.Add("22");
                cbo_fontsize.Items.Add("24");
                // "28" at index 7 is the largest size and the last valid index.
                cbo_fontsize.Items.Add("28");
            }
        }
    }
}
