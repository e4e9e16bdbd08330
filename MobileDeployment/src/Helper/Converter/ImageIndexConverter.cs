/*
 * Maps a KeyImageId to the bitmap drawn for that key by choosing a pack URI into the Image folder
 * of the application's resources and loading it. The switch only sets a path, and a single check
 * after it builds the BitmapImage, so an id with no case gets null instead of an image. Most file
 * names are the enum name with its button_ prefix dropped. A few keep the prefix or change
 * spelling, so each new id needs its own case and a matching image file. ConvertBack throws, so
 * the converter only works one way.
 */
using MobileDeployment.Helper.Include;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace MobileDeployment.Helper.Converter
{
    /// <summary>
    /// The declared KeyImageId-to-BitmapImage types match what Convert returns whenever an id has a
    /// case.
    /// </summary>
    [ValueConversion(typeof(KeyImageId), typeof(BitmapImage))]
    public class ImageIndexConverter : IValueConverter
    {
        /// <summary>
        /// Convert chooses a path in the switch and then turns it into an image in one place at the
        /// end. A new BitmapImage is built on every call, so two keys bound to the same id get
        /// separate objects.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // This stays empty when no case matches, and the IsNullOrEmpty check after the switch
            // turns that into a null result. Adding an id to KeyImageId without a case here
            // therefore gives no image and no error.
            string imagePath = string.Empty;
            // Unboxing throws on a null value, before the switch runs.
            KeyImageId key = (KeyImageId)value;
            switch (key)
            {
                // Digit keys follow the main rule of enum name less its button_ prefix. So
                // button_num_0_taurus loads num_0_taurus.png and button_num_9_taurus loads
                // num_9_taurus.png, and the ten cases differ only in the digit.
                case KeyImageId.button_num_0_taurus:
                    imagePath = "pack://application:,,,/Image/num_0_taurus.png";
                    break;
                case KeyImageId.button_num_1_taurus:
                    imagePath = "pack://application:,,,/Image/num_1_taurus.png";
                    break;
                case KeyImageId.button_num_2_taurus:
                    imagePath = "pack://application:,,,/Image/num_2_taurus.png";
                    break;
                case KeyImageId.button_num_3_taurus:
                    imagePath = "pack://application:,,,/Image/num_3_taurus.png";
                    break;
                case KeyImageId.button_num_4_taurus:
                    imagePath = "pack://application:,,,/Image/num_4_taurus.png";
                    break;
                case KeyImageId.button_num_5_taurus:
                    imagePath = "pack://application:,,,/Image/num_5_taurus.png";
                    break;
                case KeyImageId.button_num_6_taurus:
                    imagePath = "pack://application:,,,/Image/num_6_taurus.png";
                    break;
                case KeyImageId.button_num_7_taurus:
                    imagePath = "pack://application:,,,/Image/num_7_taurus.png";
                    break;
                case KeyImageId.button_num_8_taurus:
                    imagePath = "pack://application:,,,/Image/num_8_taurus.png";
                    break;
                case KeyImageId.button_num_9_taurus:
                    imagePath = "pack://application:,,,/Image/num_9_taurus.png";
                    break;
                // This is an exception to the naming rule: button_red_bar loads redBar.png, in
                // camel case without underscores. button_green_bar further down does the same.
                case KeyImageId.button_red_bar:
                    imagePath = "pack://application:,,,/Image/redBar.png";
                    break;
                // The arrow keys follow the main rule, so button_arrow_left_taurus loads
                // arrow_left_taurus.png.
                case KeyImageId.button_arrow_down_taurus:
                    imagePath = "pack://application:,,,/Image/arrow_down_taurus.png";
                    break;
                case KeyImageId.button_arrow_left_taurus:
                    imagePath = "pack://application:,,,/Image/arrow_left_taurus.png";
                    break;
                case KeyImageId.button_arrow_right_taurus:
                    imagePath = "pack://application:,,,/Image/arrow_right_taurus.png";
                    break;
                case KeyImageId.button_arrow_up_taurus:
                    imagePath = "pack://application:,,,/Image/arrow_up_taurus.png";
                    break;
                // The asterisk, dot and comma ids also drop only the prefix: button_comma_taurus
                // loads comma_taurus.png.
                case KeyImageId.button_asterisk_taurus:
                    imagePath = "pack://application:,,,/Image/asterisk_taurus.png";
                    break;
                // button_backspace_taurus loads backspace_taurus.png, while button_shift_backspace
                // further down keeps its prefix. They are separate ids with separate files.
                case KeyImageId.button_backspace_taurus:
                    imagePath = "pack://application:,,,/Image/backspace_taurus.png";
                    break;
                case KeyImageId.button_dot_taurus:
                    imagePath = "pack://application:,,,/Image/dot_taurus.png";
                    break;
                case KeyImageId.button_comma_taurus:
                    imagePath = "pack://application:,,,/Image/comma_taurus.png";
                    break;
                // Enter and esc follow the main rule too and load enter_taurus.png and
                // esc_taurus.png.
                case KeyImageId.button_enter_taurus:
                    imagePath = "pack://application:,,,/Image/enter_taurus.png";
                    break;
                case KeyImageId.button_esc_taurus:
                    imagePath = "pack://application:,,,/Image/esc_taurus.png";
                    break;
                // The keys f1 to f10 carry the _taurus suffix and drop the prefix, so
                // button_f7_taurus loads f7_taurus.png and button_f10_taurus loads f10_taurus.png.
                case KeyImageId.button_f1_taurus:
                    imagePath = "pack://application:,,,/Image/f1_taurus.png";
                    break;
                case KeyImageId.button_f2_taurus:
                    imagePath = "pack://application:,,,/Image/f2_taurus.png";
                    break;
                case KeyImageId.button_f3_taurus:
                    imagePath = "pack://application:,,,/Image/f3_taurus.png";
                    break;
                case KeyImageId.button_f4_taurus:
                    imagePath = "pack://application:,,,/Image/f4_taurus.png";
                    break;
                case KeyImageId.button_f5_taurus:
                    imagePath = "pack://application:,,,/Image/f5_taurus.png";
                    break;
                case KeyImageId.button_f6_taurus:
                    imagePath = "pack://application:,,,/Image/f6_taurus.png";
                    break;
                case KeyImageId.button_f7_taurus:
                    imagePath = "pack://application:,,,/Image/f7_taurus.png";
                    break;
                case KeyImageId.button_f8_taurus:
                    imagePath = "pack://application:,,,/Image/f8_taurus.png";
                    break;
                case KeyImageId.button_f9_taurus:
                    imagePath = "pack://application:,,,/Image/f9_taurus.png";
                    break;
                case KeyImageId.button_f10_taurus:
                    imagePath = "pack://application:,,,/Image/f10_taurus.png";
                    break;
                // From f11 to f20 the enum names have no _taurus suffix and the files keep the
                // full name, so button_f11 loads button_f11.png. The two ranges of function keys
                // therefore use different file patterns.
                case KeyImageId.button_f11:
                    imagePath = "pack://application:,,,/Image/button_f11.png";
                    break;
                case KeyImageId.button_f12:
                    imagePath = "pack://application:,,,/Image/button_f12.png";
                    break;
                case KeyImageId.button_f13:
                    imagePath = "pack://application:,,,/Image/button_f13.png";
                    break;
                case KeyImageId.button_f14:
                    imagePath = "pack://application:,,,/Image/button_f14.png";
                    break;
                case KeyImageId.button_f15:
                    imagePath = "pack://application:,,,/Image/button_f15.png";
                    break;
                case KeyImageId.button_f16:
                    imagePath = "pack://application:,,,/Image/button_f16.png";
                    break;
                case KeyImageId.button_f17:
                    imagePath = "pack://application:,,,/Image/button_f17.png";
                    break;
                case KeyImageId.button_f18:
                    imagePath = "pack://application:,,,/Image/button_f18.png";
                    break;
                case KeyImageId.button_f19:
                    imagePath = "pack://application:,,,/Image/button_f19.png";
                    break;
                case KeyImageId.button_f20:
                    imagePath = "pack://application:,,,/Image/button_f20.png";
                    break;
                // This has the same camel-case exception as the red bar and loads greenBar.png.
                case KeyImageId.button_green_bar:
                    imagePath = "pack://application:,,,/Image/greenBar.png";
                    break;
                // There are twenty-six letter cases, a to z, one each, all on the main rule:
                // button_letter_q_taurus loads letter_q_taurus.png. Nothing here builds the path
                // from the id, so a renamed letter file must be changed in its own case.
                case KeyImageId.button_letter_a_taurus:
                    imagePath = "pack://application:,,,/Image/letter_a_taurus.png";
                    break;
                case KeyImageId.button_letter_b_taurus:
                    imagePath = "pack://application:,,,/Image/letter_b_taurus.png";
                    break;
                case KeyImageId.button_letter_c_taurus:
                    imagePath = "pack://application:,,,/Image/letter_c_taurus.png";
                    break;
                case KeyImageId.button_letter_d_taurus:
                    imagePath = "pack://application:,,,/Image/letter_d_taurus.png";
                    break;
                case KeyImageId.button_letter_e_taurus:
                    imagePath = "pack://application:,,,/Image/letter_e_taurus.png";
                    break;
                case KeyImageId.button_letter_f_taurus:
                    imagePath = "pack://application:,,,/Image/letter_f_taurus.png";
                    break;
                case KeyImageId.button_letter_g_taurus:
                    imagePath = "pack://application:,,,/Image/letter_g_taurus.png";
                    break;
                case KeyImageId.button_letter_h_taurus:
                    imagePath = "pack://application:,,,/Image/letter_h_taurus.png";
                    break;
                case KeyImageId.button_letter_i_taurus:
                    imagePath = "pack://application:,,,/Image/letter_i_taurus.png";
                    break;
                case KeyImageId.button_letter_j_taurus:
                    imagePath = "pack://application:,,,/Image/letter_j_taurus.png";
                    break;
                case KeyImageId.button_letter_k_taurus:
                    imagePath = "pack://application:,,,/Image/letter_k_taurus.png";
                    break;
                case KeyImageId.button_letter_l_taurus:
                    imagePath = "pack://application:,,,/Image/letter_l_taurus.png";
                    break;
                case KeyImageId.button_letter_m_taurus:
                    imagePath = "pack://application:,,,/Image/letter_m_taurus.png";
                    break;
                case KeyImageId.button_letter_n_taurus:
                    imagePath = "pack://application:,,,/Image/letter_n_taurus.png";
                    break;
                case KeyImageId.button_letter_o_taurus:
                    imagePath = "pack://application:,,,/Image/letter_o_taurus.png";
                    break;
                case KeyImageId.button_letter_p_taurus:
                    imagePath = "pack://application:,,,/Image/letter_p_taurus.png";
                    break;
                case KeyImageId.button_letter_q_taurus:
                    imagePath = "pack://application:,,,/Image/letter_q_taurus.png";
                    break;
                case KeyImageId.button_letter_r_taurus:
                    imagePath = "pack://application:,,,/Image/letter_r_taurus.png";
                    break;
                case KeyImageId.button_letter_s_taurus:
                    imagePath = "pack://application:,,,/Image/letter_s_taurus.png";
                    break;
                case KeyImageId.button_letter_t_taurus:
                    imagePath = "pack://application:,,,/Image/letter_t_taurus.png";
                    break;
                case KeyImageId.button_letter_u_taurus:
                    imagePath = "pack://application:,,,/Image/letter_u_taurus.png";
                    break;
                case KeyImageId.button_letter_v_taurus:
                    imagePath = "pack://application:,,,/Image/letter_v_taurus.png";
                    break;
                case KeyImageId.button_letter_w_taurus:
                    imagePath = "pack://application:,,,/Image/letter_w_taurus.png";
                    break;
                case KeyImageId.button_letter_x_taurus:
                    imagePath = "pack://application:,,,/Image/letter_x_taurus.png";
                    break;
                case KeyImageId.button_letter_y_taurus:
                    imagePath = "pack://application:,,,/Image/letter_y_taurus.png";
                    break;
                case KeyImageId.button_letter_z_taurus:
                    imagePath = "pack://application:,,,/Image/letter_z_taurus.png";
                    break;
                // The three scan ids drop the prefix: button_scan_left_taurus loads
                // scan_left_taurus.png, button_scan_right_taurus loads scan_right_taurus.png and
                // button_scan_taurus loads scan_taurus.png.
                case KeyImageId.button_scan_left_taurus:
                    imagePath = "pack://application:,,,/Image/scan_left_taurus.png";
                    break;
                case KeyImageId.button_scan_right_taurus:
                    imagePath = "pack://application:,,,/Image/scan_right_taurus.png";
                    break;
                case KeyImageId.button_scan_taurus:
                    imagePath = "pack://application:,,,/Image/scan_taurus.png";
                    break;
                // Space and dash drop the prefix like the letters: space_taurus.png and
                // dash_taurus.png.
                case KeyImageId.button_space_taurus:
                    imagePath = "pack://application:,,,/Image/space_taurus.png";
                    break;
                case KeyImageId.button_dash_taurus:
                    imagePath = "pack://application:,,,/Image/dash_taurus.png";
                    break;
                // button_back, button_prog1 and button_prog2 keep their prefix in the file name,
                // so button_prog1 loads button_prog1.png.
                case KeyImageId.button_back:
                    imagePath = "pack://application:,,,/Image/button_back.png";
                    break;
                case KeyImageId.button_prog1:
                    imagePath = "pack://application:,,,/Image/button_prog1.png";
                    break;
                case KeyImageId.button_prog2:
                    imagePath = "pack://application:,,,/Image/button_prog2.png";
                    break;
                // Unlike the other _taurus keys, the volume ids keep the full enum name in the
                // file, with both prefix and suffix. So button_volume_down_taurus loads
                // button_volume_down_taurus.png, while button_tab_taurus below loads
                // tab_taurus.png.
                case KeyImageId.button_volume_up_taurus:
                    imagePath = "pack://application:,,,/Image/button_volume_up_taurus.png";
                    break;
                case KeyImageId.button_volume_down_taurus:
                    imagePath = "pack://application:,,,/Image/button_volume_down_taurus.png";
                    break;
                // Tab and home go back to the main rule and load tab_taurus.png and
                // home_taurus.png.
                case KeyImageId.button_tab_taurus:
                    imagePath = "pack://application:,,,/Image/tab_taurus.png";
                    break;
                case KeyImageId.button_home_taurus:
                    imagePath = "pack://application:,,,/Image/home_taurus.png";
                    break;
                // The three Android soft-key ids drop the prefix, so button_android_home_soft_key
                // loads android_home_soft_key.png.
                case KeyImageId.button_android_back_soft_key:
                    imagePath = "pack://application:,,,/Image/android_back_soft_key.png";
                    break;
                case KeyImageId.button_android_home_soft_key:
                    imagePath = "pack://application:,,,/Image/android_home_soft_key.png";
                    break;
                case KeyImageId.button_android_app_switch_soft_key:
                    imagePath = "pack://application:,,,/Image/android_app_switch_soft_key.png";
                    break;
                // Like button_back, these three keep the button_ prefix. button_shift_backspace
                // loads button_shift_backspace.png and button_scan_pistol loads
                // button_scan_pistol.png, unlike button_scan_taurus, which loads scan_taurus.png.
                case KeyImageId.button_shift_backspace:
                    imagePath = "pack://application:,,,/Image/button_shift_backspace.png";
                    break;
                case KeyImageId.button_fn_v2:
                    imagePath = "pack://application:,,,/Image/button_fn_v2.png";
                    break;
                case KeyImageId.button_scan_pistol:
                    imagePath = "pack://application:,,,/Image/button_scan_pistol.png";
                    break;
                // The _v2 soft keys are separate ids with their own files. They drop the prefix
                // and keep the _v2 suffix, so button_android_back_soft_key_v2 loads
                // android_back_soft_key_v2.png, not the plain soft-key image.
                case KeyImageId.button_android_back_soft_key_v2:
                    imagePath = "pack://application:,,,/Image/android_back_soft_key_v2.png";
                    break;
                case KeyImageId.button_android_home_soft_key_v2:
                    imagePath = "pack://application:,,,/Image/android_home_soft_key_v2.png";
                    break;
                case KeyImageId.button_android_app_switch_soft_key_v2:
                    imagePath = "pack://application:,,,/Image/android_app_switch_soft_key_v2.png";
                    break;
                // The search soft key exists in only one form, with no _v2 id, and loads
                // android_search_soft_key.png.
                case KeyImageId.button_android_search_soft_key:
                    imagePath = "pack://application:,,,/Image/android_search_soft_key.png";
                    break;
                // fx, fy and fz keep the prefix like f11 to f20, so button_fx loads button_fx.png.
                // Any id not listed in this switch falls through to the null result.
                case KeyImageId.button_fx:
                    imagePath = "pack://application:,,,/Image/button_fx.png";
                    break;
                case KeyImageId.button_fy:
                    imagePath = "pack://application:,,,/Image/button_fy.png";
                    break;
                case KeyImageId.button_fz:
                    imagePath = "pack://application:,,,/Image/button_fz.png";
                    break;
            }

            if (!string.IsNullOrEmpty(imagePath))
            {
                // The pack URI resolves to a resource built into the application, so each image
                // file named above must be included as a resource for this load to find it.
                return new BitmapImage(new Uri(imagePath));
            }
            else
                return null;
        }

        /// <summary>
        /// This converter is one-way only: any binding that writes back through it throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException("No Implemented");
        }
    }
}
