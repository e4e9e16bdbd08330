/*
 * Lets a user build a custom on-screen keyboard layout. Key tiles are dragged from five palette
 * panels into the numbered slot panels of one of five layout areas, and the result goes back to
 * the caller through a callback. The constructor fills the palettes, then LoadLayout puts an
 * existing layout's entries into the slots of the area that matches its Type. The drag handlers
 * share TargetName, which DragEnter sets and Drop reads; a click on a slot records EditName and
 * shows a detail editor whose update button rewrites that tile's key code in a normalized "hex:"
 * form. On save, every slot of the selected area is read in slot-number order through LookFor and
 * GetElement_A into a CustomKbdLayout, which is handed to UpdateDelegate before the page navigates
 * back; the combo box's selected index, 0 to 4, decides which area is shown, searched and saved,
 * and equals the layout Type.
 */
using MaterialDesignThemes.Wpf;
using MobileDeployment.Control;
using MobileDeployment.Dialogs;
using MobileDeployment.Helper.Inner;
using MobileDeployment.Helper.Key;
// using MobileDeployment.Interface;
// using MobileDeployment.Menu;
using MobileDeployment.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MobileDeployment.SubScreen
{
    /// <summary>
    /// KbdLayoutPage.xaml 的互動邏輯
    /// </summary>
    public partial class KbdLayoutPage : Page
    {
        /// <summary>
        /// Choices for the layout combo box. Each Value equals its array position and the Type
        /// number used by LoadLayout, Btn_save_Click and the Save methods: 0 is the number area
        /// (Target_B, 17 slots), 1 the function area (Target_A, 22), 2 the ctrl area (Target_C,
        /// 26), 3 the qwerty area (Target_D, 43) and 4 the qwerty2 area (Target_E, 37). Reordering
        /// entries would shift that mapping, because LookFor, LoadLayout and the visibility switch
        /// all go by the selected index, not by Value.
        /// </summary>
        private ComboBoxIntegerItem[] KbdChoice = new ComboBoxIntegerItem[]
        {
            new ComboBoxIntegerItem{Text = "4 x 5",   Value = 0 },
            new ComboBoxIntegerItem{Text = "5 x 5",   Value = 1 },
            new ComboBoxIntegerItem{Text = "6 x 5",   Value = 2 },
            new ComboBoxIntegerItem{Text = "10 x 5 (Type 1)",  Value = 3 },
            new ComboBoxIntegerItem{Text = "10 x 5 (Type 2)",  Value = 4 },
        };

        /// <summary>
        /// Builds the page for one layout, which may be null or have an empty List; in that case
        /// the first choice is selected and no slot is filled from it.
        /// </summary>
        public KbdLayoutPage( CustomKbdLayout layout)
        {
            // Must run first: cbo_layout, the palette panels and the slot panels are elements
            // created from the page markup and are not available to the steps below until this
            // call has built them.
            InitializeComponent();

            // The items are bound before LoadLayout sets SelectedIndex, so that index has an item
            // to select.
            cbo_layout.ItemsSource = KbdChoice;

            // The palettes are filled before the layout is loaded; each Load method clears its
            // panel first, so calling one again would not duplicate tiles.
            LoadABC();
            LoadNumberSymbols();
            LoadFunction();
            LoadCtrl();
            LoadTN();
            // Runs last: it sets the combo box index and OutputName, and fills the slots of the
            // area matching the layout's Type.
            LoadLayout(layout);
        }

        // UI資料更新回應接口
        public delegate void UpdateDataCallBack(CustomKbdLayout layout);

        /// <summary>
        /// Set by the code that opens this page; Btn_save_Click invokes it once with the built
        /// layout. If it is null, saving only plays the animation and navigates back, handing
        /// nothing out.
        /// </summary>
        public UpdateDataCallBack UpdateDelegate { get; set; }

        /// <summary>
        /// Places a stored layout's entries into the slot panels of the area for its Type, one
        /// entry per slot in list order, and records its name for later saves.
        /// </summary>
        private void LoadLayout(CustomKbdLayout layout)
        {
            // For a null or empty layout no slot is touched, so the slots keep whatever content
            // the page started with, and the first choice is selected.
            if ((layout == null) || (layout.List.Count == 0))
            {
                OutputName = layout?.Name ?? string.Empty;  // 2021/05/15 (Add) 新增輸出名稱,缺點時,要傳回給外部相關名稱設定
                this.cbo_layout.SelectedIndex = 0;
                return;
            }

            // i is the 1-based slot number: list position n (counting from 1) lands in the slot
            // named ItemN, which is the same order the Save methods produce, so a saved layout
            // loads back into the same slots.
            var i = 1;
            // layout.Type is used directly as the combo box index, so it has to be 0 to 4 to match
            // KbdChoice; a Type with no case below leaves every slot untouched.
            this.cbo_layout.SelectedIndex = layout.Type;
            OutputName = layout.Name;  // 2021/05/15 (Add) 新增輸出名稱,缺點時,要傳回給外部相關名稱設定
            switch (layout.Type)
            {
                case 0:  // Number
                    // Example: Type 0 with 3 entries fills Target_B_Item1 to Item3 and leaves
                    // Item4 to Item17 as they were. An entry past the last slot makes FindName
                    // return null, so the pattern test fails and the entry is dropped while i
                    // keeps counting.
                    foreach (var kbd in layout.List)
                    {
                        if (this.area_number.FindName($"Target_B_Item{i}") is DockPanel source)
                        {
                            // Clearing before adding keeps a slot at a single tile, which
                            // Target_A_MouseDown and Btn_update_Click require, since both act only
                            // on a slot with exactly one child.
                            source.Children.Clear();
                            // The tile is rebuilt from the stored label, image file name and key
                            // code, the same three fields GetElement_A writes back on save.
                            var tile = new DisplayTile(kbd.KeyLabel, kbd.KeyImage, kbd.KeyCode);
                            source.Children.Add(tile);
                        }
                        i++;
                    }
                    break;
                case 1:  // Function
                    // Same position-to-slot filling as the number case, over the 22 Target_A
                    // slots.
                    foreach (var kbd in layout.List)
                    {
                        if (this.area_function.FindName($"Target_A_Item{i}") is DockPanel source)
                        {
                            source.Children.Clear();
                            var tile = new DisplayTile(kbd.KeyLabel, kbd.KeyImage, kbd.KeyCode);
                            source.Children.Add(tile);
                        }
                        i++;
                    }
                    break;
                case 2:  // Ctrl
                    // Same filling over the 26 Target_C slots.
                    foreach (var kbd in layout.List)
                    {
                        if (this.area_ctrl.FindName($"Target_C_Item{i}") is DockPanel source)
                        {
                            source.Children.Clear();
                            var tile = new DisplayTile(kbd.KeyLabel, kbd.KeyImage, kbd.KeyCode);
                            source.Children.Add(tile);
                        }
                        i++;
                    }
                    break;
                case 3:  //Qwerty
                    // Same filling over the 43 Target_D slots.
                    foreach (var kbd in layout.List)
                    {
                        if (this.area_qwerty.FindName($"Target_D_Item{i}") is DockPanel source)
                        {
                            source.Children.Clear();
                            var tile = new DisplayTile(kbd.KeyLabel, kbd.KeyImage, kbd.KeyCode);
                            source.Children.Add(tile);
                        }
                        i++;
                    }

                    break;
                case 4:   // Qwerty2
                    // Same filling over the 37 Target_E slots.
                    foreach (var kbd in layout.List)
                    {
                        if (this.area_qwerty2.FindName($"Target_E_Item{i}") is DockPanel source)
                        {
                            source.Children.Clear();
                            var tile = new DisplayTile(kbd.KeyLabel, kbd.KeyImage, kbd.KeyCode);
                            source.Children.Add(tile);
                        }
                        i++;
                    }

                    break;
            }
        }

        /// <summary>
        /// Fills the letter palette with 26 lowercase letters plus space. Each key code is "hex:"
        /// followed by the character's code as four hex digits, for example "a" gives 0061 and
        /// space gives 0020; this is the same shape Btn_update_Click normalizes typed codes into.
        /// </summary>
        private void LoadABC()
        {
            this.SourcePanel.Children.Clear();
            this.SourcePanel.Children.Add(new DisplayTile("a", "letter_a_taurus.png", "hex:0061"));
            this.SourcePanel.Children.Add(new DisplayTile("b", "letter_b_taurus.png", "hex:0062"));
            this.SourcePanel.Children.Add(new DisplayTile("c", "letter_c_taurus.png", "hex:0063"));
            this.SourcePanel.Children.Add(new DisplayTile("d", "letter_d_taurus.png", "hex:0064"));
            this.SourcePanel.Children.Add(new DisplayTile("e", "letter_e_taurus.png", "hex:0065"));
            this.SourcePanel.Children.Add(new DisplayTile("f", "letter_f_taurus.png", "hex:0066"));
            this.SourcePanel.Children.Add(new DisplayTile("g", "letter_g_taurus.png", "hex:0067"));
            this.SourcePanel.Children.Add(new DisplayTile("h", "letter_h_taurus.png", "hex:0068"));
            this.SourcePanel.Children.Add(new DisplayTile("i", "letter_i_taurus.png", "hex:0069"));
            this.SourcePanel.Children.Add(new DisplayTile("j", "letter_j_taurus.png", "hex:006A"));
            this.SourcePanel.Children.Add(new DisplayTile("k", "letter_k_taurus.png", "hex:006B"));
            this.SourcePanel.Children.Add(new DisplayTile("l", "letter_l_taurus.png", "hex:006C"));
            this.SourcePanel.Children.Add(new DisplayTile("m", "letter_m_taurus.png", "hex:006D"));
            this.SourcePanel.Children.Add(new DisplayTile("n", "letter_n_taurus.png", "hex:006E"));
            this.SourcePanel.Children.Add(new DisplayTile("o", "letter_o_taurus.png", "hex:006F"));
            this.SourcePanel.Children.Add(new DisplayTile("p", "letter_p_taurus.png", "hex:0070"));
            this.SourcePanel.Children.Add(new DisplayTile("q", "letter_q_taurus.png", "hex:0071"));
            this.SourcePanel.Children.Add(new DisplayTile("r", "letter_r_taurus.png", "hex:0072"));
            this.SourcePanel.Children.Add(new DisplayTile("s", "letter_s_taurus.png", "hex:0073"));
            this.SourcePanel.Children.Add(new DisplayTile("t", "letter_t_taurus.png", "hex:0074"));
            this.SourcePanel.Children.Add(new DisplayTile("u", "letter_u_taurus.png", "hex:0075"));
            this.SourcePanel.Children.Add(new DisplayTile("v", "letter_v_taurus.png", "hex:0076"));
            this.SourcePanel.Children.Add(new DisplayTile("w", "letter_w_taurus.png", "hex:0077"));
            this.SourcePanel.Children.Add(new DisplayTile("x", "letter_x_taurus.png", "hex:0078"));
            this.SourcePanel.Children.Add(new DisplayTile("y", "letter_y_taurus.png", "hex:0079"));
            this.SourcePanel.Children.Add(new DisplayTile("z", "letter_z_taurus.png", "hex:007A"));
            // Space is the only tile in this palette built with a fourth constructor argument.
            this.SourcePanel.Children.Add(new DisplayTile("space", "space_taurus.png", "hex:0020", "Space"));
        }

        /// <summary>
        /// Fills the second palette with the digits 0 to 9 and the ASCII punctuation characters,
        /// each coded as its character code in four hex digits, for example "!" is 0021 and "~" is
        /// 007E.
        /// </summary>
        private void LoadNumberSymbols()
        {
            this.SourcePane2.Children.Clear();
            this.SourcePane2.Children.Add(new DisplayTile("0", "num_0_taurus.png", "hex:0030"));
            this.SourcePane2.Children.Add(new DisplayTile("1", "num_1_taurus.png", "hex:0031"));
            this.SourcePane2.Children.Add(new DisplayTile("2", "num_2_taurus.png", "hex:0032"));
            this.SourcePane2.Children.Add(new DisplayTile("3", "num_3_taurus.png", "hex:0033"));
            this.SourcePane2.Children.Add(new DisplayTile("4", "num_4_taurus.png", "hex:0034"));
            this.SourcePane2.Children.Add(new DisplayTile("5", "num_5_taurus.png", "hex:0035"));
            this.SourcePane2.Children.Add(new DisplayTile("6", "num_6_taurus.png", "hex:0036"));
            this.SourcePane2.Children.Add(new DisplayTile("7", "num_7_taurus.png", "hex:0037"));
            this.SourcePane2.Children.Add(new DisplayTile("8", "num_8_taurus.png", "hex:0038"));
            this.SourcePane2.Children.Add(new DisplayTile("9", "num_9_taurus.png", "hex:0039"));
            this.SourcePane2.Children.Add(new DisplayTile("exclamation", "symbol_33.png", "hex:0021"));
            this.SourcePane2.Children.Add(new DisplayTile("quote", "symbol_34.png", "hex:0022"));
            this.SourcePane2.Children.Add(new DisplayTile("pound", "pound_taurus.png", "hex:0023"));
            this.SourcePane2.Children.Add(new DisplayTile("dollar", "dollar_taurus.png", "hex:0024"));
            this.SourcePane2.Children.Add(new DisplayTile("percent", "symbol_37.png", "hex:0025"));
            this.SourcePane2.Children.Add(new DisplayTile("ampersand", "ampersand_taurus.png", "hex:0026"));
            this.SourcePane2.Children.Add(new DisplayTile("single_quote", "symbol_39.png", "hex:0027"));
            this.SourcePane2.Children.Add(new DisplayTile("left_round", "symbol_40.png", "hex:0028"));
            this.SourcePane2.Children.Add(new DisplayTile("right_round", "symbol_41.png", "hex:0029"));
            this.SourcePane2.Children.Add(new DisplayTile("star", "asterisk_taurus.png", "hex:002A"));
            this.SourcePane2.Children.Add(new DisplayTile("plus", "symbol_43.png", "hex:002B"));
            this.SourcePane2.Children.Add(new DisplayTile("comma", "comma_taurus.png", "hex:002C"));
            this.SourcePane2.Children.Add(new DisplayTile("dash", "dash_taurus.png", "hex:002D"));
            this.SourcePane2.Children.Add(new DisplayTile("dot", "dot_taurus.png", "hex:002E"));
            this.SourcePane2.Children.Add(new DisplayTile("slash", "symbol_47.png", "hex:002F"));
            this.SourcePane2.Children.Add(new DisplayTile("colon", "symbol_58.png", "hex:003A"));
            this.SourcePane2.Children.Add(new DisplayTile("semicolon", "symbol_59.png", "hex:003B"));
            this.SourcePane2.Children.Add(new DisplayTile("left_angle", "symbol_60.png", "hex:003C"));
            this.SourcePane2.Children.Add(new DisplayTile("equal", "symbol_61.png", "hex:003D"));
            this.SourcePane2.Children.Add(new DisplayTile("right_angle", "symbol_62.png", "hex:003E"));
            this.SourcePane2.Children.Add(new DisplayTile("question", "symbol_63.png", "hex:003F"));
            this.SourcePane2.Children.Add(new DisplayTile("at", "at_taurus.png", "hex:0040"));
            this.SourcePane2.Children.Add(new DisplayTile("left_square", "symbol_91.png", "hex:005B"));
            this.SourcePane2.Children.Add(new DisplayTile("backslash", "symbol_92.png", "hex:005C"));
            this.SourcePane2.Children.Add(new DisplayTile("right_square", "symbol_93.png", "hex:005D"));
            this.SourcePane2.Children.Add(new DisplayTile("caret", "symbol_94.png", "hex:005E"));
            this.SourcePane2.Children.Add(new DisplayTile("underline", "symbol_95.png", "hex:005F"));
            this.SourcePane2.Children.Add(new DisplayTile("backquote", "symbol_96.png", "hex:0060"));
            this.SourcePane2.Children.Add(new DisplayTile("left_curly", "symbol_123.png", "hex:007B"));
            this.SourcePane2.Children.Add(new DisplayTile("pipe", "symbol_124.png", "hex:007C"));
            this.SourcePane2.Children.Add(new DisplayTile("right_curly", "symbol_125.png", "hex:007D"));
            this.SourcePane2.Children.Add(new DisplayTile("tilde", "symbol_126.png", "hex:007E"));
        }

        /// <summary>
        /// Enter, Esc, Backspace, Tab and Del carry their ASCII control codes (000D, 001B, 0008,
        /// 0009, 007F). The other keys use codes in the A0xx range, with F1 to F24 running
        /// consecutively from A001 to A018, which is 24 codes for 24 keys.
        /// </summary>
        private void LoadFunction()
        {
            this.SourcePane3.Children.Clear();
            this.SourcePane3.Children.Add(new DisplayTile("enter", "enter_taurus.png", "hex:000D", "Enter"));
            this.SourcePane3.Children.Add(new DisplayTile("esc", "esc_taurus.png", "hex:001B", "ESC"));
            this.SourcePane3.Children.Add(new DisplayTile("bs", "button_backspace.png", "hex:0008", "Backspace"));
            this.SourcePane3.Children.Add(new DisplayTile("shift", "button_shift.png", "hex:A01D", "Shift"));
            this.SourcePane3.Children.Add(new DisplayTile("back_tab", "button_tab_back.png", "hex:A071", "Back Tab"));
            this.SourcePane3.Children.Add(new DisplayTile("tab", "button_tab.png", "hex:0009", "Tab"));
            this.SourcePane3.Children.Add(new DisplayTile("del", "button_del.png", "hex:007F", "Del"));
            this.SourcePane3.Children.Add(new DisplayTile("up", "button_up.png", "hex:A019", "Up Arrow"));
            this.SourcePane3.Children.Add(new DisplayTile("down", "button_down.png", "hex:A01A", "Down Arrow"));
            this.SourcePane3.Children.Add(new DisplayTile("left", "button_left.png", "hex:A01B", "Left Arrow"));
            this.SourcePane3.Children.Add(new DisplayTile("right", "button_right.png", "hex:A01C", "Right Arrow"));
            this.SourcePane3.Children.Add(new DisplayTile("F1", "f1_taurus.png", "hex:A001"));
            this.SourcePane3.Children.Add(new DisplayTile("F2", "f2_taurus.png", "hex:A002"));
            this.SourcePane3.Children.Add(new DisplayTile("F3", "f3_taurus.png", "hex:A003"));
            this.SourcePane3.Children.Add(new DisplayTile("F4", "f4_taurus.png", "hex:A004"));
            this.SourcePane3.Children.Add(new DisplayTile("F5", "f5_taurus.png", "hex:A005"));
            this.SourcePane3.Children.Add(new DisplayTile("F6", "f6_taurus.png", "hex:A006"));
            this.SourcePane3.Children.Add(new DisplayTile("F7", "f7_taurus.png", "hex:A007"));
            this.SourcePane3.Children.Add(new DisplayTile("F8", "f8_taurus.png", "hex:A008"));
            this.SourcePane3.Children.Add(new DisplayTile("F9", "f9_taurus.png", "hex:A009"));
            this.SourcePane3.Children.Add(new DisplayTile("F10", "f10_taurus.png", "hex:A00A"));
            this.SourcePane3.Children.Add(new DisplayTile("F11", "button_f11.png", "hex:A00B"));
            this.SourcePane3.Children.Add(new DisplayTile("F12", "button_f12.png", "hex:A00C"));
            this.SourcePane3.Children.Add(new DisplayTile("F13", "button_f13.png", "hex:A00D"));
            this.SourcePane3.Children.Add(new DisplayTile("F14", "button_f14.png", "hex:A00E"));
            this.SourcePane3.Children.Add(new DisplayTile("F15", "button_f15.png", "hex:A00F"));
            this.SourcePane3.Children.Add(new DisplayTile("F16", "button_f16.png", "hex:A010"));
            this.SourcePane3.Children.Add(new DisplayTile("F17", "button_f17.png", "hex:A011"));
            this.SourcePane3.Children.Add(new DisplayTile("F18", "button_f18.png", "hex:A012"));
            this.SourcePane3.Children.Add(new DisplayTile("F19", "button_f19.png", "hex:A013"));
            this.SourcePane3.Children.Add(new DisplayTile("F20", "button_f20.png", "hex:A014"));
            this.SourcePane3.Children.Add(new DisplayTile("F21", "button_f21.png", "hex:A015"));
            this.SourcePane3.Children.Add(new DisplayTile("F22", "button_f22.png", "hex:A016"));
            this.SourcePane3.Children.Add(new DisplayTile("F23", "button_f23.png", "hex:A017"));
            this.SourcePane3.Children.Add(new DisplayTile("F24", "button_f24.png", "hex:A018"));
            this.SourcePane3.Children.Add(new DisplayTile("switch", "Globe.png", "hex:A01E", "Keyboard Switching"));
        }

        /// <summary>
        /// Line Feed uses 000A. ctrl_at through ctrl_us are 32 tiles with consecutive codes from
        /// A020 to A03F, each with the ASCII control name, NUL to US in table order, as its fourth
        /// argument.
        /// </summary>
        private void LoadCtrl()
        {
            this.SourcePane4.Children.Clear();
            this.SourcePane4.Children.Add(new DisplayTile("LF", "vt_line_feed.png", "hex:000A", "Line Feed"));
            this.SourcePane4.Children.Add(new DisplayTile("reset", "vt_reset.png", "hex:A061", "Reset"));
            this.SourcePane4.Children.Add(new DisplayTile("find", "vt_find.png", "hex:A062", "Find"));
            this.SourcePane4.Children.Add(new DisplayTile("select", "vt_select.png", "hex:A063", "Select"));
            this.SourcePane4.Children.Add(new DisplayTile("insert", "vt_insert.png", "hex:A064", "Insert"));
            this.SourcePane4.Children.Add(new DisplayTile("remove", "vt_remove.png", "hex:A065", "Remove"));
            this.SourcePane4.Children.Add(new DisplayTile("previous", "vt_previous.png", "hex:A066", "Previous Screen"));
            this.SourcePane4.Children.Add(new DisplayTile("next", "vt_next.png", "hex:A067", "Next Screen"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_at", "at_ctrl.png", "hex:A020", "NUL"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_a", "letter_a_ctrl.png", "hex:A021", "SOH"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_b", "letter_b_ctrl.png", "hex:A022", "STX"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_c", "letter_c_ctrl.png", "hex:A023", "ETX"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_d", "letter_d_ctrl.png", "hex:A024", "EOT"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_e", "letter_e_ctrl.png", "hex:A025", "ENQ"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_f", "letter_f_ctrl.png", "hex:A026", "ACK"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_g", "letter_g_ctrl.png", "hex:A027", "BEL"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_h", "letter_h_ctrl.png", "hex:A028", "BS"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_i", "letter_i_ctrl.png", "hex:A029", "TAB"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_j", "letter_j_ctrl.png", "hex:A02A", "LF"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_k", "letter_k_ctrl.png", "hex:A02B", "VT"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_l", "letter_l_ctrl.png", "hex:A02C", "FF"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_m", "letter_m_ctrl.png", "hex:A02D", "CR"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_n", "letter_n_ctrl.png", "hex:A02E", "SO"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_o", "letter_o_ctrl.png", "hex:A02F", "SI"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_p", "letter_p_ctrl.png", "hex:A030", "DLE"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_q", "letter_q_ctrl.png", "hex:A031", "DC1"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_r", "letter_r_ctrl.png", "hex:A032", "DC2"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_s", "letter_s_ctrl.png", "hex:A033", "DC3"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_t", "letter_t_ctrl.png", "hex:A034", "DC4"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_u", "letter_u_ctrl.png", "hex:A035", "NAK"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_v", "letter_v_ctrl.png", "hex:A036", "SYN"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_w", "letter_w_ctrl.png", "hex:A037", "ETB"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_x", "letter_x_ctrl.png", "hex:A038", "CAN"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_y", "letter_y_ctrl.png", "hex:A039", "EM"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_z", "letter_z_ctrl.png", "hex:A03A", "SUB"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_es", "es_ctrl.png", "hex:A03B", "ESC"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_fs", "fs_ctrl.png", "hex:A03C", "FS"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_gs", "gs_ctrl.png", "hex:A03D", "GS"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_rs", "rs_ctrl.png", "hex:A03E", "RS"));
            this.SourcePane4.Children.Add(new DisplayTile("ctrl_us", "us_ctrl.png", "hex:A03F", "US"));
        }

        /// <summary>
        /// The insert and reset tiles here reuse the label and image of the Ctrl palette's insert
        /// and reset tiles but carry A048 and A049 instead of A064 and A061. Once placed in a slot,
        /// only the key code tells the two apart.
        /// </summary>
        private void LoadTN()
        {
            this.SourcePane5.Children.Clear();
            this.SourcePane5.Children.Add(new DisplayTile("attn", "tn_attn.png", "hex:A040", "Attention"));
            this.SourcePane5.Children.Add(new DisplayTile("clear", "tn_clear.png", "hex:A041", "Clear"));
            this.SourcePane5.Children.Add(new DisplayTile("dup", "tn_dup.png", "hex:A042", "Dup"));
            this.SourcePane5.Children.Add(new DisplayTile("erase_input", "button_erase.png", "hex:A043", "Erase Input"));
            this.SourcePane5.Children.Add(new DisplayTile("field_minus", "tn_field_minus.png", "hex:A044", "Field Minus"));
            this.SourcePane5.Children.Add(new DisplayTile("field_plus", "tn_field_plus.png", "hex:A045", "Field Plus"));
            this.SourcePane5.Children.Add(new DisplayTile("field_exit", "tn_field_exit.png", "hex:A046", "Field Exit"));
            this.SourcePane5.Children.Add(new DisplayTile("home", "button_home.png", "hex:A047", "Home"));
            this.SourcePane5.Children.Add(new DisplayTile("insert", "vt_insert.png", "hex:A048", "Insert"));
            this.SourcePane5.Children.Add(new DisplayTile("reset", "vt_reset.png", "hex:A049", "Reset"));
            this.SourcePane5.Children.Add(new DisplayTile("roll_up", "tn_roll_up.png", "hex:A04A", "Roll Up/Page Down"));
            this.SourcePane5.Children.Add(new DisplayTile("roll_down", "tn_roll_down.png", "hex:A04B", "Roll Down/Page Up"));
        }

        /// <summary>
        /// Goes back without calling UpdateDelegate, so any slot edits made on this page never
        /// reach the caller.
        /// </summary>
        private void Btn_previous_Click(object sender, RoutedEventArgs e)
        {
            // The animation is only started here; RunStoryboard does not wait for it before
            // navigation begins.
            RunStoryboard();         // 播放動畫
            NavigationService.GoBack();
        }

        private void Btn_save_Click(object sender, RoutedEventArgs e)
        {
            if (UpdateDelegate != null)
            {
                // SelectedValue is an object, so each case matches only a boxed int from 0 to 4;
                // any other value, null included, reaches default and saves the number layout with
                // Type 0.
                switch (this.cbo_layout.SelectedValue)
                {
                    case 0:
                    default:
                        // Each Save method reads its slots through LookFor, which goes by
                        // SelectedIndex, so the area searched follows the index rather than the
                        // value matched by this switch.
                        UpdateDelegate(this.SaveNumberLayout());
                        break;
                    case 1:
                        UpdateDelegate(this.SaveFunctionLayout());
                        break;
                    case 2:
                        UpdateDelegate(this.SaveCtrlLayout());
                        break;
                    case 3:
                        UpdateDelegate(this.SaveQwertyLayout());
                        break;
                    case 4:
                        UpdateDelegate(this.SaveQwertyLayout2());
                        break;
                }
            }

            // Runs whether or not a delegate was set, so the page always closes after a save
            // click.
            RunStoryboard();         // 播放動畫
            NavigationService.GoBack();
        }

        /// <summary>
        /// Starts the "shrinkWin" storyboard on the window that hosts this page, or does nothing
        /// when the page has no window.
        /// </summary>
        private void RunStoryboard()
        {
            var window = Window.GetWindow(this);
            if (window != null)
            {
                // FindResource throws when no resource with that key is found up the window's
                // resource chain; the as cast and null check only guard against a resource of
                // another type.
                var sb = window.FindResource("shrinkWin") as System.Windows.Media.Animation.Storyboard;
                if (sb != null) window.BeginStoryboard(sb);
            }
        }

        /// <summary>
        /// Empties every slot in all five areas, not only the visible one; the palettes and
        /// OutputName stay as they were.
        /// </summary>
        private void Btn_restore_Click(object sender, RoutedEventArgs e)
        {
            // The recorded drop and edit names are cleared so neither still refers to a slot from
            // before the reset.
            this.TargetName = System.String.Empty;
            this.EditName = System.String.Empty;
            // The detail editor is hidden because the slot it was showing is now empty.
            this.area_detail.Visibility = Visibility.Hidden;
            this.ClearFunction();
            this.ClearNumber();
            this.ClearCtrl();
            this.ClearQwerty();
            this.ClearQwerty2();
        }

        /// <summary>
        /// Opens the help dialog in the DialogHost with the identifier "LayoutDialogHost", which
        /// has to exist in the visual tree for Show to find it. The title is read from the
        /// application resources, and the dialog's result is ignored.
        /// </summary>
        private async void Btn_help_Click(object sender, RoutedEventArgs e)
        {
            var result = await DialogHost.Show(new TEDefineDialog(new ADCDialogModel { Title = (string)Application.Current.FindResource("STR_SWKeyboardDefine") }), "LayoutDialogHost");
        }



        #region ClearAll

        /// <summary>
        /// Empties all 22 function slots. The slot counts in the Clear methods (22, 17, 26, 43, 37)
        /// match those of the Save methods.
        /// </summary>
        private void ClearFunction()
        {
            this.Target_A_Item1.Children.Clear();
            this.Target_A_Item2.Children.Clear();
            this.Target_A_Item3.Children.Clear();
            this.Target_A_Item4.Children.Clear();
            this.Target_A_Item5.Children.Clear();
            this.Target_A_Item6.Children.Clear();
            this.Target_A_Item7.Children.Clear();
            this.Target_A_Item8.Children.Clear();
            this.Target_A_Item9.Children.Clear();
            this.Target_A_Item10.Children.Clear();
            this.Target_A_Item11.Children.Clear();
            this.Target_A_Item12.Children.Clear();
            this.Target_A_Item13.Children.Clear();
            this.Target_A_Item14.Children.Clear();
            this.Target_A_Item15.Children.Clear();
            this.Target_A_Item16.Children.Clear();
            this.Target_A_Item17.Children.Clear();
            this.Target_A_Item18.Children.Clear();
            this.Target_A_Item19.Children.Clear();
            this.Target_A_Item20.Children.Clear();
            this.Target_A_Item21.Children.Clear();
            this.Target_A_Item22.Children.Clear();

        }

        /// <summary>
        /// Empties all 17 number slots.
        /// </summary>
        private void ClearNumber()
        {
            this.Target_B_Item1.Children.Clear();
            this.Target_B_Item2.Children.Clear();
            this.Target_B_Item3.Children.Clear();
            this.Target_B_Item4.Children.Clear();
            this.Target_B_Item5.Children.Clear();
            this.Target_B_Item6.Children.Clear();
            this.Target_B_Item7.Children.Clear();
            this.Target_B_Item8.Children.Clear();
            this.Target_B_Item9.Children.Clear();
            this.Target_B_Item10.Children.Clear();
            this.Target_B_Item11.Children.Clear();
            this.Target_B_Item12.Children.Clear();
            this.Target_B_Item13.Children.Clear();
            this.Target_B_Item14.Children.Clear();
            this.Target_B_Item15.Children.Clear();
            this.Target_B_Item16.Children.Clear();
            this.Target_B_Item17.Children.Clear();
        }

        /// <summary>
        /// Empties all 26 ctrl slots.
        /// </summary>
        private void ClearCtrl()
        {
            this.Target_C_Item1.Children.Clear();
            this.Target_C_Item2.Children.Clear();
            this.Target_C_Item3.Children.Clear();
            this.Target_C_Item4.Children.Clear();
            this.Target_C_Item5.Children.Clear();
            this.Target_C_Item6.Children.Clear();
            this.Target_C_Item7.Children.Clear();
            this.Target_C_Item8.Children.Clear();
            this.Target_C_Item9.Children.Clear();
            this.Target_C_Item10.Children.Clear();
            this.Target_C_Item11.Children.Clear();
            this.Target_C_Item12.Children.Clear();
            this.Target_C_Item13.Children.Clear();
            this.Target_C_Item14.Children.Clear();
            this.Target_C_Item15.Children.Clear();
            this.Target_C_Item16.Children.Clear();
            this.Target_C_Item17.Children.Clear();
            this.Target_C_Item18.Children.Clear();
            this.Target_C_Item19.Children.Clear();
            this.Target_C_Item20.Children.Clear();
            this.Target_C_Item21.Children.Clear();
            this.Target_C_Item22.Children.Clear();
            this.Target_C_Item23.Children.Clear();
            this.Target_C_Item24.Children.Clear();
            this.Target_C_Item25.Children.Clear();
            this.Target_C_Item26.Children.Clear();
        }

        /// <summary>
        /// Empties all 43 qwerty slots.
        /// </summary>
        private void ClearQwerty()
        {
            this.Target_D_Item1.Children.Clear();
            this.Target_D_Item2.Children.Clear();
            this.Target_D_Item3.Children.Clear();
            this.Target_D_Item4.Children.Clear();
            this.Target_D_Item5.Children.Clear();
            this.Target_D_Item6.Children.Clear();
            this.Target_D_Item7.Children.Clear();
            this.Target_D_Item8.Children.Clear();
            this.Target_D_Item9.Children.Clear();
            this.Target_D_Item10.Children.Clear();
            this.Target_D_Item11.Children.Clear();
            this.Target_D_Item12.Children.Clear();
            this.Target_D_Item13.Children.Clear();
            this.Target_D_Item14.Children.Clear();
            this.Target_D_Item15.Children.Clear();
            this.Target_D_Item16.Children.Clear();
            this.Target_D_Item17.Children.Clear();
            this.Target_D_Item18.Children.Clear();
            this.Target_D_Item19.Children.Clear();
            this.Target_D_Item20.Children.Clear();
            this.Target_D_Item21.Children.Clear();
            this.Target_D_Item22.Children.Clear();
            this.Target_D_Item23.Children.Clear();
            this.Target_D_Item24.Children.Clear();
            this.Target_D_Item25.Children.Clear();
            this.Target_D_Item26.Children.Clear();
            this.Target_D_Item27.Children.Clear();
            this.Target_D_Item28.Children.Clear();
            this.Target_D_Item29.Children.Clear();
            this.Target_D_Item30.Children.Clear();
            this.Target_D_Item31.Children.Clear();
            this.Target_D_Item32.Children.Clear();
            this.Target_D_Item33.Children.Clear();
            this.Target_D_Item34.Children.Clear();
            this.Target_D_Item35.Children.Clear();
            this.Target_D_Item36.Children.Clear();
            this.Target_D_Item37.Children.Clear();
            this.Target_D_Item38.Children.Clear();
            this.Target_D_Item39.Children.Clear();
            this.Target_D_Item40.Children.Clear();
            this.Target_D_Item41.Children.Clear();
            this.Target_D_Item42.Children.Clear();
            this.Target_D_Item43.Children.Clear();
        }

        /// <summary>
        /// Empties all 37 qwerty2 slots.
        /// </summary>
        private void ClearQwerty2()
        {
            this.Target_E_Item1.Children.Clear();
            this.Target_E_Item2.Children.Clear();
            this.Target_E_Item3.Children.Clear();
            this.Target_E_Item4.Children.Clear();
            this.Target_E_Item5.Children.Clear();
            this.Target_E_Item6.Children.Clear();
            this.Target_E_Item7.Children.Clear();
            this.Target_E_Item8.Children.Clear();
            this.Target_E_Item9.Children.Clear();
            this.Target_E_Item10.Children.Clear();
            this.Target_E_Item11.Children.Clear();
            this.Target_E_Item12.Children.Clear();
            this.Target_E_Item13.Children.Clear();
            this.Target_E_Item14.Children.Clear();
            this.Target_E_Item15.Children.Clear();
            this.Target_E_Item16.Children.Clear();
            this.Target_E_Item17.Children.Clear();
            this.Target_E_Item18.Children.Clear();
            this.Target_E_Item19.Children.Clear();
            this.Target_E_Item20.Children.Clear();
            this.Target_E_Item21.Children.Clear();
            this.Target_E_Item22.Children.Clear();
            this.Target_E_Item23.Children.Clear();
            this.Target_E_Item24.Children.Clear();
            this.Target_E_Item25.Children.Clear();
            this.Target_E_Item26.Children.Clear();
            this.Target_E_Item27.Children.Clear();
            this.Target_E_Item28.Children.Clear();
            this.Target_E_Item29.Children.Clear();
            this.Target_E_Item30.Children.Clear();
            this.Target_E_Item31.Children.Clear();
            this.Target_E_Item32.Children.Clear();
            this.Target_E_Item33.Children.Clear();
            this.Target_E_Item34.Children.Clear();
            this.Target_E_Item35.Children.Clear();
            this.Target_E_Item36.Children.Clear();
            this.Target_E_Item37.Children.Clear();
        }

        #endregion

        #region SAVE-Layout

        /// <summary>
        /// Builds a Type 1 layout from the 22 function slots in slot order, so list index n-1 holds
        /// slot n, which LoadLayout depends on. List = { ... } is a collection initializer: it
        /// calls Add on the List that CustomKbdLayout already holds, so that property has to be
        /// non-null after construction. Empty slots still yield an entry (label "", code "0"), so
        /// the list always has 22 entries.
        /// </summary>
        private CustomKbdLayout SaveFunctionLayout()
        {
            return new CustomKbdLayout
            {
                Type = 1,
                Name = OutputName,
                List =
                {
                    GetElement_A("Target_A_Item1"),
                    GetElement_A("Target_A_Item2"),
                    GetElement_A("Target_A_Item3"),
                    GetElement_A("Target_A_Item4"),
                    GetElement_A("Target_A_Item5"),
                    GetElement_A("Target_A_Item6"),
                    GetElement_A("Target_A_Item7"),
                    GetElement_A("Target_A_Item8"),
                    GetElement_A("Target_A_Item9"),
                    GetElement_A("Target_A_Item10"),
                    GetElement_A("Target_A_Item11"),
                    GetElement_A("Target_A_Item12"),
                    GetElement_A("Target_A_Item13"),
                    GetElement_A("Target_A_Item14"),
                    GetElement_A("Target_A_Item15"),
                    GetElement_A("Target_A_Item16"),
                    GetElement_A("Target_A_Item17"),
                    GetElement_A("Target_A_Item18"),
                    GetElement_A("Target_A_Item19"),
                    GetElement_A("Target_A_Item20"),
                    GetElement_A("Target_A_Item21"),
                    GetElement_A("Target_A_Item22"),
                }
            };
        }

        /// <summary>
        /// Builds a Type 0 layout with exactly 17 entries from the number slots, in slot order.
        /// </summary>
        private CustomKbdLayout SaveNumberLayout()
        {
            return new CustomKbdLayout
            {
                Type = 0,
                Name = OutputName,
                List =
                {
                    GetElement_A("Target_B_Item1"),
                    GetElement_A("Target_B_Item2"),
                    GetElement_A("Target_B_Item3"),
                    GetElement_A("Target_B_Item4"),
                    GetElement_A("Target_B_Item5"),
                    GetElement_A("Target_B_Item6"),
                    GetElement_A("Target_B_Item7"),
                    GetElement_A("Target_B_Item8"),
                    GetElement_A("Target_B_Item9"),
                    GetElement_A("Target_B_Item10"),
                    GetElement_A("Target_B_Item11"),
                    GetElement_A("Target_B_Item12"),
                    GetElement_A("Target_B_Item13"),
                    GetElement_A("Target_B_Item14"),
                    GetElement_A("Target_B_Item15"),
                    GetElement_A("Target_B_Item16"),
                    GetElement_A("Target_B_Item17"),
                }
            };
        }

        /// <summary>
        /// Builds a Type 2 layout with exactly 26 entries from the ctrl slots, in slot order.
        /// </summary>
        private CustomKbdLayout SaveCtrlLayout()
        {
            return new CustomKbdLayout
            {
                Type = 2,
                Name = OutputName,
                List =
                {
                    GetElement_A("Target_C_Item1"),
                    GetElement_A("Target_C_Item2"),
                    GetElement_A("Target_C_Item3"),
                    GetElement_A("Target_C_Item4"),
                    GetElement_A("Target_C_Item5"),
                    GetElement_A("Target_C_Item6"),
                    GetElement_A("Target_C_Item7"),
                    GetElement_A("Target_C_Item8"),
                    GetElement_A("Target_C_Item9"),
                    GetElement_A("Target_C_Item10"),
                    GetElement_A("Target_C_Item11"),
                    GetElement_A("Target_C_Item12"),
                    GetElement_A("Target_C_Item13"),
                    GetElement_A("Target_C_Item14"),
                    GetElement_A("Target_C_Item15"),
                    GetElement_A("Target_C_Item16"),
                    GetElement_A("Target_C_Item17"),
                    GetElement_A("Target_C_Item18"),
                    GetElement_A("Target_C_Item19"),
                    GetElement_A("Target_C_Item20"),
                    GetElement_A("Target_C_Item21"),
                    GetElement_A("Target_C_Item22"),
                    GetElement_A("Target_C_Item23"),
                    GetElement_A("Target_C_Item24"),
                    GetElement_A("Target_C_Item25"),
                    GetElement_A("Target_C_Item26"),
                }
            };
        }

        /// <summary>
        /// Builds a Type 3 layout with exactly 43 entries from the qwerty slots, in slot order.
        /// </summary>
        private CustomKbdLayout SaveQwertyLayout()
        {
            return new CustomKbdLayout
            {
                Type = 3,
                Name = OutputName,
                List =
                {
                    GetElement_A("Target_D_Item1"),
                    GetElement_A("Target_D_Item2"),
                    GetElement_A("Target_D_Item3"),
                    GetElement_A("Target_D_Item4"),
                    GetElement_A("Target_D_Item5"),
                    GetElement_A("Target_D_Item6"),
                    GetElement_A("Target_D_Item7"),
                    GetElement_A("Target_D_Item8"),
                    GetElement_A("Target_D_Item9"),
                    GetElement_A("Target_D_Item10"),
                    GetElement_A("Target_D_Item11"),
                    GetElement_A("Target_D_Item12"),
                    GetElement_A("Target_D_Item13"),
                    GetElement_A("Target_D_Item14"),
                    GetElement_A("Target_D_Item15"),
                    GetElement_A("Target_D_Item16"),
                    GetElement_A("Target_D_Item17"),
                    GetElement_A("Target_D_Item18"),
                    GetElement_A("Target_D_Item19"),
                    GetElement_A("Target_D_Item20"),
                    GetElement_A("Target_D_Item21"),
                    GetElement_A("Target_D_Item22"),
                    GetElement_A("Target_D_Item23"),
                    GetElement_A("Target_D_Item24"),
                    GetElement_A("Target_D_Item25"),
                    GetElement_A("Target_D_Item26"),
                    GetElement_A("Target_D_Item27"),
                    GetElement_A("Target_D_Item28"),
                    GetElement_A("Target_D_Item29"),
                    GetElement_A("Target_D_Item30"),
                    GetElement_A("Target_D_Item31"),
                    GetElement_A("Target_D_Item32"),
                    GetElement_A("Target_D_Item33"),
                    GetElement_A("Target_D_Item34"),
                    GetElement_A("Target_D_Item35"),
                    GetElement_A("Target_D_Item36"),
                    GetElement_A("Target_D_Item37"),
                    GetElement_A("Target_D_Item38"),
                    GetElement_A("Target_D_Item39"),
                    GetElement_A("Target_D_Item40"),
                    GetElement_A("Target_D_Item41"),
                    GetElement_A("Target_D_Item42"),
                    GetElement_A("Target_D_Item43"),
                }
            };
        }

        /// <summary>
        /// Builds a Type 4 layout with exactly 37 entries from the qwerty2 slots, in slot order.
        /// </summary>
        private CustomKbdLayout SaveQwertyLayout2()
        {
            return new CustomKbdLayout
            {
                Type = 4,
                Name = OutputName,
                List =
                {
                    GetElement_A("Target_E_Item1"),
                    GetElement_A("Target_E_Item2"),
                    GetElement_A("Target_E_Item3"),
                    GetElement_A("Target_E_Item4"),
                    GetElement_A("Target_E_Item5"),
                    GetElement_A("Target_E_Item6"),
                    GetElement_A("Target_E_Item7"),
                    GetElement_A("Target_E_Item8"),
                    GetElement_A("Target_E_Item9"),
                    GetElement_A("Target_E_Item10"),
                    GetElement_A("Target_E_Item11"),
                    GetElement_A("Target_E_Item12"),
                    GetElement_A("Target_E_Item13"),
                    GetElement_A("Target_E_Item14"),
                    GetElement_A("Target_E_Item15"),
                    GetElement_A("Target_E_Item16"),
                    GetElement_A("Target_E_Item17"),
                    GetElement_A("Target_E_Item18"),
                    GetElement_A("Target_E_Item19"),
                    GetElement_A("Target_E_Item20"),
                    GetElement_A("Target_E_Item21"),
                    GetElement_A("Target_E_Item22"),
                    GetElement_A("Target_E_Item23"),
                    GetElement_A("Target_E_Item24"),
                    GetElement_A("Target_E_Item25"),
                    GetElement_A("Target_E_Item26"),
                    GetElement_A("Target_E_Item27"),
                    GetElement_A("Target_E_Item28"),
                    GetElement_A("Target_E_Item29"),
                    GetElement_A("Target_E_Item30"),
                    GetElement_A("Target_E_Item31"),
                    GetElement_A("Target_E_Item32"),
                    GetElement_A("Target_E_Item33"),
                    GetElement_A("Target_E_Item34"),
                    GetElement_A("Target_E_Item35"),
                    GetElement_A("Target_E_Item36"),
                    GetElement_A("Target_E_Item37"),
                }
            };
        }

        /// <summary>
        /// Resolves a slot name through the area element chosen by the current combo box index. It
        /// returns null when no choice is selected (-1) or when the name does not resolve to a
        /// DockPanel. Drop, save and update all call it, so all three follow the combo box index.
        /// </summary>
        private DockPanel LookFor(string name)
        {
            switch (cbo_layout.SelectedIndex)
            {
                case 0:
                    return this.area_number.FindName(name) as DockPanel;
                case 1:
                    return this.area_function.FindName(name) as DockPanel;
                case 2:
                    return this.area_ctrl.FindName(name) as DockPanel;
                case 3:
                    return this.area_qwerty.FindName(name) as DockPanel;
                case 4:
                    return this.area_qwerty.FindName(name) as DockPanel;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Turns one slot into one saved entry holding the tile's label, key code and image file
        /// name.
        /// </summary>
        private CustomKbdAttr GetElement_A(string name)
        {
            var attr = new CustomKbdAttr();

            var target = LookFor(name);
            if ((target != null) && (target.Children.Count != 0))
            {
                // There is no break, so if a slot held more than one DisplayTile, the values of
                // the last one win.
                foreach (var t in target.Children)
                {
                    if (t is DisplayTile tile)
                    {
                        attr.KeyLabel = tile.Text;
                        attr.KeyCode = tile.Keycode;
                        if (tile.Image != null)
                        {
                            // Only the file name is kept, matching the bare names passed to
                            // DisplayTile by the Load methods. Example: a string ending in
                            // ".../letter_a_taurus.png" gives pos just after the last '/' and
                            // keeps "letter_a_taurus.png"; with no '/' LastIndexOf returns -1, pos
                            // becomes 0 and the whole string is kept.
                            var path = tile.Image.ToString();
                            var pos = path.LastIndexOf("/") + 1;

                            attr.KeyImage = path.Substring(pos, path.Length - pos);
                        }
                    }
                }
            }
            // Defaults for an empty slot or a tile without values: label "" and code "0". KeyImage
            // stays at whatever CustomKbdAttr starts with.
            if (null == attr.KeyLabel)
            {
                attr.KeyLabel = string.Empty;
            }
            if (null == attr.KeyCode)
            {
                attr.KeyCode = "0";
            }
            return attr;
        }

        #endregion


        /// <summary>
        /// Shows exactly one area for an index from 0 to 4 and hides the other four; any other
        /// index, such as -1, leaves visibility as it was.
        /// </summary>
        private void Cbo_layout_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ComboBox source)
            {
                switch (source.SelectedIndex)
                {
                    case 0: // Number
                        this.area_number.Visibility = Visibility.Visible;
                        this.area_function.Visibility = Visibility.Hidden;
                        this.area_ctrl.Visibility = Visibility.Hidden;
                        this.area_qwerty.Visibility = Visibility.Hidden;
                        this.area_qwerty2.Visibility = Visibility.Hidden;
                        break;
                    case 1: // Function
                        this.area_number.Visibility = Visibility.Hidden;
                        this.area_function.Visibility = Visibility.Visible;
                        this.area_ctrl.Visibility = Visibility.Hidden;
                        this.area_qwerty.Visibility = Visibility.Hidden;
                        this.area_qwerty2.Visibility = Visibility.Hidden;
                        break;
                    case 2: // Ctrl
                        this.area_number.Visibility = Visibility.Hidden;
                        this.area_function.Visibility = Visibility.Hidden;
                        this.area_ctrl.Visibility = Visibility.Visible;
                        this.area_qwerty.Visibility = Visibility.Hidden;
                        this.area_qwerty2.Visibility = Visibility.Hidden;
                        break;
                    case 3: //Qwerty
                        this.area_number.Visibility = Visibility.Hidden;
                        this.area_function.Visibility = Visibility.Hidden;
                        this.area_ctrl.Visibility = Visibility.Hidden;
                        this.area_qwerty.Visibility = Visibility.Visible;
                        this.area_qwerty2.Visibility = Visibility.Hidden;
                        break;
                    case 4: //Qwerty2
                        this.area_number.Visibility = Visibility.Hidden;
                        this.area_function.Visibility = Visibility.Hidden;
                        this.area_ctrl.Visibility = Visibility.Hidden;
                        this.area_qwerty.Visibility = Visibility.Hidden;
                        this.area_qwerty2.Visibility = Visibility.Visible;
                        break;
                }
            }
        }

        #region Drag/Drop

        /// <summary>
        /// True only for the five palette panel names. string.Compare is case-sensitive here, so a
        /// name has to match in case too. Drop uses this to copy tiles out of palettes and to move
        /// tiles between slots.
        /// </summary>
        private bool CheckSource(string name)
        {
            if (string.Compare("SourcePanel", name) == 0) return true;
            if (string.Compare("SourcePane2", name) == 0) return true;
            if (string.Compare("SourcePane3", name) == 0) return true;
            if (string.Compare("SourcePane4", name) == 0) return true;
            if (string.Compare("SourcePane5", name) == 0) return true;
            return false;
        }

        /// <summary>
        /// Name of the slot panel the drag last entered. Drop reads this rather than its own
        /// sender, so DragEnter has to fire on the target before Drop; Btn_restore_Click clears it.
        /// </summary>
        private string TargetName = System.String.Empty;

        /// <summary>
        /// Places a copy of the dragged tile in the slot recorded by TargetName, removing the
        /// original first when it came from a slot.
        /// </summary>
        private void TargetPanel1_Drop(object sender, DragEventArgs e)
        {
            // The detail editor is hidden because the drop may replace or remove the tile it
            // shows.
            this.area_detail.Visibility = Visibility.Hidden;
            if (e.Data.GetData(typeof(DisplayTile)) is DisplayTile tile)
            {
                if (tile.Parent is DockPanel source)
                {
                    // A tile taken from a slot leaves that slot, which makes the drag a move,
                    // while palette tiles stay so each palette keeps its full set. Example:
                    // dragging the tile in slot 3 onto slot 5 empties slot 3 and fills slot 5;
                    // dropping a tile onto its own slot removes it and then adds the copy back.
                    if (!CheckSource(source.Name))
                    {
                        ((DockPanel)tile.Parent).Children.Remove(tile);
                    }
                }
                // A copy is added instead of the dragged element, since a WPF element can have
                // only one parent panel and a palette original stays in its palette.
                var newTile = tile.DeepCopy();
                var target = LookFor(TargetName);
                if (target != null)
                {
                    // A single existing tile is replaced and an empty slot just receives the copy;
                    // a slot with more than one child keeps them all and gains one more.
                    if (target.Children.Count == 1)
                    {
                        target.Children.Clear();
                    }
                    target.Children.Add(newTile);
                }
            }
        }

        /// <summary>
        /// Records which slot panel the drag is over, for Drop to look up.
        /// </summary>
        private void TargetPanel1_DragEnter(object sender, DragEventArgs e)
        {
            if (sender is DockPanel source)
            {
                TargetName = source.Name;
            }
        }

        /// <summary>
        /// Works from the sender, so it serves whichever slot panel raises it: it fills and shows
        /// the detail editor for that slot's tile, or hides the editor.
        /// </summary>
        private void Target_A_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var check = false;
            var panel = sender as DockPanel;
            var target = panel;
            // Only a slot with exactly one child can be edited; with an empty or multi-child slot
            // the editor is hidden and EditName keeps its earlier value.
            if ((panel != null) && (target.Children.Count == 1))
            {
                // EditName is recorded before the child is checked, so a slot holding an "on" or
                // "off" tile, or a child that is not a tile, still becomes the update target even
                // though the editor is hidden.
                this.EditName = target.Name;
                foreach (var t in target.Children)
                {
                    if (t is DisplayTile tile)
                    {
                        // Tiles whose Text is exactly "on" or "off" (case-sensitive) are not
                        // offered for editing.
                        if ((string.Compare(tile.Text, "on") == 0) || (string.Compare(tile.Text, "off") == 0))
                        {
                            check = false;
                            break;
                        }
                        // The editor shows both text and key code, but Btn_update_Click writes
                        // back only the key code; txt_name is not read anywhere in this class.
                        this.txt_name.Text = tile.Text;
                        this.txt_key_code.Text = tile.Keycode;
                        check = true;
                        break;
                    }
                }
            }

            if (check)
            {
                this.area_detail.Visibility = Visibility.Visible;
            }
            else
            {
                this.area_detail.Visibility = Visibility.Hidden;
            }
        }

        #endregion

        /// <summary>
        /// Name of the slot last clicked in Target_A_MouseDown; Btn_update_Click resolves it
        /// through LookFor to find the tile to change.
        /// </summary>
        private string EditName = string.Empty;

        /// <summary>
        /// Set from the loaded layout's name, or empty, in LoadLayout, and copied unchanged into
        /// every saved layout; nothing on this page edits it.
        /// </summary>
        private string OutputName = string.Empty;

        //檢查是否全部為16進位數字
        private bool OnlyHexInString(string test)
        {
            // \A and \Z anchor the match to the whole string, which must be one or more hex
            // digits; \Z also accepts one trailing newline. Examples: "1b" passes, while "", "1 b"
            // and "1g" fail.
            return Regex.IsMatch(test, @"\A\b[0-9a-fA-F]+\b\Z");
        }

        /// <summary>
        /// Checks the typed key code, rewrites it as "hex:" plus comma-separated four-digit hex
        /// groups, and stores it on the tile in the slot named by EditName.
        /// </summary>
        private void Btn_update_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(this.txt_key_code.Text))
            {
                // Every rejection path turns the box red through the ADCTextStyle2 style and
                // focuses it; a later successful update does not restore the style.
                this.txt_key_code.Style = this.FindResource("ADCTextStyle2") as Style;//改變紅
                this.txt_key_code.Focus();
                return;
            }
            //檢查格式
            var code = new System.Text.StringBuilder("hex:");
            // The prefix check ignores case, so "HEX:41" is accepted, but the rebuilt code always
            // starts with the lowercase "hex:" placed in the builder.
            if (!this.txt_key_code.Text.StartsWith("hex:", System.StringComparison.OrdinalIgnoreCase))
            {
                this.txt_key_code.Style = this.FindResource("ADCTextStyle2") as Style;//改變紅
                this.txt_key_code.Focus();
                return;
            }

            // Substring(4) drops the prefix, and the remainder is split on commas. Example:
            // "hex:d,1b" gives "d" and "1b"; "hex:" gives one empty piece, and "hex:41," ends with
            // an empty piece, and both are rejected by OnlyHexInString.
            var temp = this.txt_key_code.Text.Substring(4).Split(',');
            for (var i = 0; i < temp.Length; i++)
            {
                if (!this.OnlyHexInString(temp[i]))
                {
                    this.txt_key_code.Style = this.FindResource("ADCTextStyle2") as Style;//改變紅
                    this.txt_key_code.Focus();
                    return;
                }
                // Pieces shorter than four digits are zero-padded on the left and keep their
                // letter case, so "hex:d,1b" becomes "hex:000d,001b". Pieces longer than four
                // digits, such as "12345", are rejected.
                if (temp[i].Length < 4)
                {
                    code.Append(temp[i].PadLeft(4, '0')).Append(",");
                }
                else if (temp[i].Length == 4)
                {
                    code.Append(temp[i]).Append(",");
                }
                else if (temp[i].Length > 4)
                {
                    this.txt_key_code.Style = this.FindResource("ADCTextStyle2") as Style;//改變紅
                    this.txt_key_code.Focus();
                    return;
                }
            }
            // Every check has passed by this point, so rejected input never changes a tile. The
            // write happens only when EditName resolves in the current area to a slot with exactly
            // one child; otherwise nothing is written and the box keeps the typed text.
            var target = LookFor(this.EditName);
            if ((target != null) && (target.Children.Count == 1))
            {
                foreach (var t in target.Children)
                {
                    if (t is DisplayTile tile)
                    {
                        // TrimEnd removes the comma appended after the last piece, and the box is
                        // refreshed to show the normalized value that was stored.
                        tile.Keycode = code.ToString().TrimEnd(',');
                        this.txt_key_code.Text = tile.Keycode;
                        break;
                    }
                }
            }
        }
    }
}
