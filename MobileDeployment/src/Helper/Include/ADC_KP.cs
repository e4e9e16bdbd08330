/*
 * Defines key image identifiers and keypad layouts with implicit values that follow declaration
 * order. Only UNKNOWN carries an explicit number, so inserting or reordering a member changes the
 * integer behind every member after it.
 */
namespace MobileDeployment.Helper.Include
{
    /// <summary>
    /// Values start at 0 and rise by one per member, so button_num_1_taurus is 1,
    /// button_num_0_taurus is 10 and button_fz is 93.
    /// </summary>
    public enum KeyImageId
    {
        /// <summary>
        /// Being 0, this is also the value of default(KeyImageId).
        /// </summary>
        not_used,
        button_num_1_taurus,
        button_num_2_taurus,
        button_num_3_taurus,
        button_num_4_taurus,
        button_num_5_taurus,
        button_num_6_taurus,
        button_num_7_taurus,
        button_num_8_taurus,
        button_num_9_taurus,
        button_num_0_taurus,
        button_asterisk_taurus,
        button_arrow_up_taurus,
        button_arrow_down_taurus,
        button_arrow_left_taurus,
        button_arrow_right_taurus,
        button_enter_taurus,
        button_backspace_taurus,
        button_esc_taurus,
        button_dot_taurus,
        button_comma_taurus,
        button_space_taurus,
        /// <summary>
        /// The two bar keys are 22 and 23, sitting between the punctuation keys and the letters, so
        /// letter a is 24 and letter z is 49.
        /// </summary>
        button_green_bar,
        button_red_bar,
        button_letter_a_taurus,
        button_letter_b_taurus,
        button_letter_c_taurus,
        button_letter_d_taurus,
        button_letter_e_taurus,
        button_letter_f_taurus,
        button_letter_g_taurus,
        button_letter_h_taurus,
        button_letter_i_taurus,
        button_letter_j_taurus,
        button_letter_k_taurus,
        button_letter_l_taurus,
        button_letter_m_taurus,
        button_letter_n_taurus,
        button_letter_o_taurus,
        button_letter_p_taurus,
        button_letter_q_taurus,
        button_letter_r_taurus,
        button_letter_s_taurus,
        button_letter_t_taurus,
        button_letter_u_taurus,
        button_letter_v_taurus,
        button_letter_w_taurus,
        button_letter_x_taurus,
        button_letter_y_taurus,
        button_letter_z_taurus,
        button_f1_taurus,
        button_f2_taurus,
        button_f3_taurus,
        button_f4_taurus,
        button_f5_taurus,
        button_f6_taurus,
        button_f7_taurus,
        button_f8_taurus,
        button_f9_taurus,
        button_f10_taurus,
        button_scan_taurus,
        button_scan_left_taurus,
        button_scan_right_taurus,
        button_volume_up_taurus,
        button_volume_down_taurus,
        button_dash_taurus,
        button_home_taurus,
        button_tab_taurus,
        /// <summary>
        /// From here on the names drop the _taurus suffix; button_back is 68.
        /// </summary>
        button_back,
        button_prog1,
        button_prog2,
        button_shift_backspace,
        button_android_back_soft_key,
        button_android_home_soft_key,
        button_android_app_switch_soft_key,
        button_f11,
        button_f12,
        button_f13,
        button_f14,
        button_f15,
        button_f16,
        button_f17,
        button_f18,
        button_f19,
        button_f20,
        button_fn_v2,
        button_scan_pistol,
        button_android_search_soft_key,
        /// <summary>
        /// The _v2 soft keys take 88 to 90, separate from the earlier soft keys at 72 to 74.
        /// </summary>
        button_android_back_soft_key_v2,
        button_android_home_soft_key_v2,
        button_android_app_switch_soft_key_v2,
        button_fx,
        button_fy,
        button_fz
    }

    /// <summary>
    /// UNKNOWN is pinned to -1 so the layouts count from 0: THIRTY_KEYS is 0 and
    /// RK96_FORTY_ONE_KEYS is 17.
    /// </summary>
    public enum KeypadType
    {
        /// <summary>
        /// default(KeypadType) is 0, which is THIRTY_KEYS rather than UNKNOWN, so an unset value
        /// reads as a real layout.
        /// </summary>
        UNKNOWN = -1,
        THIRTY_KEYS,
        THIRTY_EIGHT_KEYS,
        FIFTY_THREE_KEYS,
        RK25_CHINA_KEYS,
        RK25_EU_KEYS,
        RK95_THIRTY_EIGHT_KEYS,
        RK95_FIFTY_TWO_KEYS,
        RS35_NONE_KEYPAD,
        RK95_TWENTY_EIGHT_KEYS,
        RS51_NONE_KEYPAD,
        RK95_THIRTY_EIGHT_KEYS_12FN,
        HERA51_NONE_KEYPAD,
        RK95_FIFTY_KEYS,
        RK95_FORTY_ONE_KEYS,
        RK96_FORTY_SEVEN_KEYS,
        RK96_FIFTY_THREE_KEYS,
        RK96_THIRTY_EIGHT_KEYS,
        RK96_FORTY_ONE_KEYS
    }
}
