/*
 * Copies one settings object per symbology (Code 128, GS1-128, ISBT 128, Chinese 2 of 5, discrete
 * 2 of 5, Interleaved 2 of 5, Matrix 2 of 5 and Composite) into the controls of the
 * Symbology1DPage user control. Each Load method takes a numeric reader ID and branches on it to
 * decide which rows to collapse by giving them zero height, which groups to hide, which item list
 * backs a combo box and what range the length sliders get. It then writes the object's flags,
 * indexes and lengths into checkboxes, combo boxes and sliders. The methods only write to the UI
 * and, for GS1-128, to three byte-array fields; they read nothing back from the controls. Row
 * heights set to zero are never restored by these methods, so what a call leaves visible can
 * depend on IDs passed to earlier calls on the same page instance.
 */
using System.Text;
using System.Windows;
using System.Windows.Controls;
using MobileDeployment.Helper;
using MobileDeployment.Helper.Include;
using AdcProductLib;

namespace MobileDeployment.Control
{
    /// <summary>
    /// page_symbology1.xaml 的互動邏輯
    /// </summary>
    public partial class Symbology1DPage : UserControl
    {
        /// <summary>
        /// Always loads the enable and output checkboxes. Under the operation type tested below,
        /// only the info button is hidden. For any other operation type, the lengths, the security
        /// level and the length option are loaded using reader-specific lists and ranges.
        /// </summary>
        private void LoadCodel28(int ReaderID, Code128 code128)
        {
            chk_code128.IsChecked = code128.enable;
            chk_output_code128.IsChecked = code128.generator;

            // Under this operation type, the sliders, the security combo and the length option
            // keep whatever state they already had, because the else branch is skipped entirely.
            if (ProductCoreHelper.GetOperationType() == ProductCoreHelper.Company.XBOW)
            {
                btn_code128_info.Visibility = Visibility.Hidden;
            }
            else
            {
                slider_code128_len1.Value = code128.length1;
                // Only a zero length gets its value label set here through ConvertFormat; for a
                // nonzero length this method leaves the label untouched. The same pattern repeats
                // for every length slider in this class.
                if (code128.length1 == 0)
                    lbl_code128_value1.Content = ConvertFormat(code128.length1);

                slider_code128_len2.Value = code128.length2;
                if (code128.length2 == 0)
                    lbl_code128_value2.Content = ConvertFormat(code128.length2);

                // Chooses which security-level list backs the combo. The stored securitylevel is
                // used directly as the selected index, so it has to fall inside the chosen list.
                // Reader IDs not listed collapse the security row instead and leave the combo
                // unbound.
                switch (ReaderID)
                {
                    case 9:
                        cbo_code128_security.ItemsSource = SecurityLevel_sm1;
                        cbo_code128_security.SelectedIndex = code128.securitylevel;
                        break;

                    case 14:
                        cbo_code128_security.ItemsSource = SecurityLevel_sm2;
                        cbo_code128_security.SelectedIndex = code128.securitylevel;
                        break;

                    case 3:
                    case 10:
                    case 11:
                    case 15:
                    case 17:
                    case 18:
                    case 20:
                    case 21:
                    case 22:
                    case 23:
                    case 24:
                    case 25:
                    case 26:
                    case 27:
                    case 31:
                        cbo_code128_security.ItemsSource = SecurityLevel_case1;
                        cbo_code128_security.SelectedIndex = code128.securitylevel;
                        break;

                    default:
                        // A zero-height grid row takes no layout space, which hides the security
                        // row without touching the combo itself.
                        code128_security.Height = new GridLength(0);
                        break;
                }

                // Sets the slider range for each reader. Readers 7, 9 and 14 use 0–55. Readers 28
                // and 29 use 0–8096 with relabelled sliders. Reader 19 and all other readers use
                // 0–80. Wherever the option combo stays editable, FindPos derives its index from
                // the two stored lengths.
                switch (ReaderID) {
                    case 19:
                        slider_code128_len1.Minimum = slider_code128_len2.Minimum = 0;
                        slider_code128_len1.Maximum = slider_code128_len2.Maximum = 80;
                        // Index 2 is forced no matter what the stored lengths are, and disabling
                        // the combo stops the user from changing it.
                        cbo_code128_option.SelectedIndex = 2;
                        cbo_code128_option.IsEnabled = false;
                        break;

                    case 7:
                    case 9:
                    case 14:
                        slider_code128_len1.Minimum = slider_code128_len2.Minimum = 0;
                        slider_code128_len1.Maximum = slider_code128_len2.Maximum = 55;
                        cbo_code128_option.SelectedIndex = FindPos(code128.length1, code128.length2);
                        cbo_code128_option.IsEnabled = true;
                        break;

                    case 28:
                    case 29:
                        code128_length_option.Height = new GridLength(0);
                        // Both labels are read from application resources by key, so STR_MinLength
                        // and STR_MaxLength must exist or FindResource throws.
                        lbl_code128_len1.Content = Application.Current.FindResource("STR_MinLength");
                        lbl_code128_len2.Content = Application.Current.FindResource("STR_MaxLength");
                        slider_code128_len1.Minimum = slider_code128_len2.Minimum = 0;
                        slider_code128_len1.Maximum = slider_code128_len2.Maximum = 8096;
                        break;

                    default:
                        slider_code128_len1.Minimum = slider_code128_len2.Minimum = 0;
                        slider_code128_len1.Maximum = slider_code128_len2.Maximum = 80;
                        cbo_code128_option.SelectedIndex = FindPos(code128.length1, code128.length2);
                        cbo_code128_option.IsEnabled = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Readers 28 and 29 hide the whole GS1-128 group and load nothing. For every other reader,
        /// the field separator and the two application-identifier marks are handled the same way. A
        /// null or empty string clears both the byte field and its text box. A non-empty string is
        /// encoded to ASCII bytes, stored in the matching field and displayed through
        /// table.ConvertToDisplayString.
        /// </summary>
        private void LoadGS1128(int ReaderID, GS1128 gs1128)
        {
            if (ReaderID == 28 || ReaderID == 29)
            {
                // Visibility.Hidden keeps the group's layout space, unlike the zero-height rows
                // used elsewhere in this class.
                flp_gs1.Visibility = Visibility.Hidden;
            }
            else
            {
                chk_gs1128.IsChecked = gs1128.enable;
                chk_output_gs1.IsChecked = gs1128.generator;

                if (string.IsNullOrEmpty(gs1128.fieldSeparator))
                {
                    // Null, not an empty array, marks the separator as absent, and it also
                    // discards any bytes left from an earlier load.
                    strGS1 = null;
                    txt_gs1128_char.Text = string.Empty;
                }
                else
                {
                    // Encoding.ASCII replaces any character above 0x7F with '?', so only 7-bit
                    // characters keep their own byte value in strGS1.
                    strGS1 = System.Text.Encoding.ASCII.GetBytes(gs1128.fieldSeparator);
                    txt_gs1128_char.Text = table.ConvertToDisplayString(strGS1);
                }

                // The application-identifier flag is loaded whether or not either mark string is
                // present.
                chk_gs1128_app.IsChecked = gs1128.enableApplicationIdentifier;

                if (string.IsNullOrEmpty(gs1128.applicationIdentifierMark1))
                {
                    strGS1_Mark1 = null;
                    txt_gs1128_mark1.Text = string.Empty;
                }
                else
                {
                    strGS1_Mark1 = System.Text.Encoding.ASCII.GetBytes(gs1128.applicationIdentifierMark1);
                    txt_gs1128_mark1.Text = table.ConvertToDisplayString(strGS1_Mark1);
                }

                if (string.IsNullOrEmpty(gs1128.applicationIdentifierMark2))
                {
                    strGS1_Mark2 = null;
                    txt_gs1128_mark2.Text = string.Empty;
                }
                else
                {
                    strGS1_Mark2 = System.Text.Encoding.ASCII.GetBytes(gs1128.applicationIdentifierMark2);
                    txt_gs1128_mark2.Text = table.ConvertToDisplayString(strGS1_Mark2);
                }
            }
        }

        /// <summary>
        /// Branches on reader ID first, then sets the enable and output checkboxes. IDs not listed
        /// in the switch go straight to those checkboxes and change nothing else. Readers 28 and 29
        /// return early, so their checkboxes keep their previous state.
        /// </summary>
        private void LoadISBT128(int ReaderID, ISBT128 isbt128)
        {
            switch (ReaderID)
            {
                case 1:
                case 4:
                case 8:
                case 9:
                case 12:
                case 13:
                case 19:
                    // These readers hide only the info button; the redundancy slider and
                    // concatenation combo keep earlier values.
                    btn_isbt_info.Visibility = Visibility.Hidden;
                    break;

                case 3:
                case 10:
                case 11:
                case 15:
                case 17:
                case 18:
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                case 31:
                    // Clamps the stored redundancy into the slider's 2–20 span. For example, 0
                    // shows as 2, 25 shows as 20, and 7 stays 7.
                    if (isbt128.concatenationRedundancy < 2)
                    {
                        slider_isbt128_redundancy.Value = 2;
                    }
                    else if (isbt128.concatenationRedundancy > 20)
                    {
                        slider_isbt128_redundancy.Value = 20;
                    }
                    else
                    {
                        slider_isbt128_redundancy.Value = isbt128.concatenationRedundancy;
                    }

                    // A value of zero or below selects the first entry. A positive value is passed
                    // through unchecked as the index.
                    if (isbt128.concatenation > 0)
                    {
                        cbo_isbt128_concatenation.SelectedIndex = isbt128.concatenation;
                    }
                    else
                    {
                        cbo_isbt128_concatenation.SelectedIndex = 0;
                    }
                    break;

                case 7:
                case 14:
                    // These readers have no redundancy row, so it is collapsed, while
                    // concatenation loads the same way as in the case above.
                    item_isbt_redundancy.Height = new GridLength(0);
                    if (isbt128.concatenation > 0)
                    {
                        cbo_isbt128_concatenation.SelectedIndex = isbt128.concatenation;
                    }
                    else
                    {
                        cbo_isbt128_concatenation.SelectedIndex = 0;
                    }
                    break;

                case 28:
                case 29:
                    flp_isbt.Visibility = Visibility.Hidden;
                    // Returning here skips the enable and output assignments below.
                    return;
            }

            chk_isbt.IsChecked = isbt128.enable;
            chk_output_isbt.IsChecked = isbt128.generator;
        }

        /// <summary>
        /// Readers 7, 8, 9, 14, 28 and 29 only hide the group and write no values. The listed
        /// family loads flags, clamped lengths and the length option. Every other reader loads only
        /// the two flags and hides the info button.
        /// </summary>
        private void LoadChinese25(int ReaderID, Chinese2Of5 chinese2of5)
        {
            switch (ReaderID)
            {
                case 7:
                case 8:
                case 9:
                case 14:
                case 28:
                case 29:
                    flp_chinese25.Visibility = Visibility.Hidden;
                    break;

                case 3:
                case 10:
                case 11:
                case 18:
                case 20:
                case 21:
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                case 31:
                    chk_chinese25.IsChecked = chinese2of5.enable;
                    chk_output_chinese25.IsChecked = chinese2of5.generator;

                    // Lengths below 8 are raised to 8 on the slider; a stored 4 shows as 8, while
                    // 12 stays 12.
                    if (chinese2of5.length1 < 8)
                    {
                        slider_chinese25_len1.Value = 8;
                    }
                    else
                    {
                        slider_chinese25_len1.Value = chinese2of5.length1;
                    }

                    if (chinese2of5.length2 < 8)
                    {
                        slider_chinese25_len2.Value = 8;
                    }
                    else
                    {
                        slider_chinese25_len2.Value = chinese2of5.length2;
                    }

                    // FindPos receives the raw stored lengths, not the clamped slider values. A
                    // stored 4 therefore still drives the option choice even though the slider
                    // shows 8.
                    var pos = FindPos(chinese2of5.length1, chinese2of5.length2);

                    // Only indexes 0, 1 and 2 are accepted for this combo; a negative or larger
                    // result falls back to 0.
                    if (pos >= 0 && pos < 3)
                    {
                        cbo_chinese25_option.SelectedIndex = pos;
                    }
                    else
                    {
                        cbo_chinese25_option.SelectedIndex = 0;
                    }
                    break;

                default:
                    chk_chinese25.IsChecked = chinese2of5.enable;
                    chk_output_chinese25.IsChecked = chinese2of5.generator;
                    btn_chinese25_info.Visibility = Visibility.Hidden;
                    break;
            }
        }

        /// <summary>
        /// Reader 14 loads the start/stop selection and both check-digit options. Readers 28 and 29
        /// hide the group and return before anything else is loaded. Every other reader collapses
        /// those three rows and carries on. The flags, lengths and length option are then loaded
        /// for all readers that did not return.
        /// </summary>
        private void LoadDiscreate25(int ReaderID, Industrial2Of5 industrial2of5)
        {
            switch (ReaderID)
            {
                case 14:
                    cbo_discrete_start.SelectedIndex = industrial2of5.startStopSelection;
                    chk_discrete_verify.IsChecked = industrial2of5.verifyCheckDigit;
                    chk_discrete_transmit.IsChecked = industrial2of5.transmitCheckDigit;
                    break;

                case 28:
                case 29:
                    flp_discrete_25.Visibility = Visibility.Hidden;
                    return;

                default:
                    // The chained assignment gives all three rows the same zero height.
                    item_discrete_transmit.Height = item_discrete_checkdigit.Height
                        = item_discrete_selection.Height = new GridLength(0);
                    break;
            }

            // Reached for every reader except 28 and 29.
            chk_discrete25.IsChecked = industrial2of5.enable;
            chk_output_discrete25.IsChecked = industrial2of5.generator;

            slider_discrete_len1.Value = industrial2of5.length1;
            if (industrial2of5.length1 == 0)
                lbl_discrete25_value1.Content = ConvertFormat(industrial2of5.length1);

            slider_discrete_len2.Value = industrial2of5.length2;
            if (industrial2of5.length2 == 0)
                lbl_discrete25_value2.Content = ConvertFormat(industrial2of5.length2);

            switch (ReaderID)
            {
                // Reader 19 narrows both sliders to 4–48 and locks the option at index 2. Other
                // readers keep the sliders' existing range and derive the option from the lengths
                // through FindPos.
                case 19:
                    slider_discrete_len1.Minimum = slider_discrete_len2.Minimum = 4;
                    slider_discrete_len1.Maximum = slider_discrete_len2.Maximum = 48;
                    cbo_discrete_option.SelectedIndex = 2;
                    cbo_discrete_option.IsEnabled = false;
                    break;

                default:
                    cbo_discrete_option.SelectedIndex = FindPos(industrial2of5.length1, industrial2of5.length2);
                    cbo_discrete_option.IsEnabled = true;
                    break;
            }
        }

        /// <summary>
        /// The first switch decides which option rows stay visible and which check-digit list backs
        /// the verification combo for each reader. Enable, output, transmit-check-digit and both
        /// lengths are then loaded for every reader, since this method has no early return. A
        /// second switch sets the length range and the option.
        /// </summary>
        private void LoadInterleaved25(int ReaderID, Interleaved2Of5 interleaved2of5)
        {
            switch (ReaderID)
            {
                case 9:
                    // Reader 9 collapses the convert, security and selection rows and uses the
                    // stored verification value directly as an index.
                    interleaved_convert.Height = interleaved_security.Height = interleaved_selection.Height = new GridLength(0);
                    cbo_interleaved_verification.ItemsSource = Interleaved25_CheckDigit;
                    cbo_interleaved_verification.SelectedIndex = interleaved2of5.checkDigitVerification;
                    break;

                case 14:
                    interleaved_convert.Height = interleaved_security.Height = new GridLength(0);
                    cbo_interleaved_verification.ItemsSource = Interleaved25_CheckDigit_sm2;
                    // Stored verification 0 maps to index 0 and 5 maps to index 1. Any other
                    // stored value leaves the previous selection in place.
                    if (interleaved2of5.checkDigitVerification == 0)
                    {
                        cbo_interleaved_verification.SelectedIndex = 0;
                    }
                    else if (interleaved2of5.checkDigitVerification == 5)
                    {
                        cbo_interleaved_verification.SelectedIndex = 1;
                    }
                    // Start/stop selection is loaded for reader 14 only.
                    cbo_interleaved_start.SelectedIndex = interleaved2of5.startStopSelection;
                    break;

                case 3:
                case 10:
                case 11:
                case 15:
                case 17:
                case 18:
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                case 31:
                    // This family uses the stored verification value directly as an index into the
                    // full list, unlike the translated mappings for readers 7, 14 and 19.
                    chk_interleaved_convert.IsChecked = interleaved2of5.convertToEan13;
                    cbo_interleaved_verification.ItemsSource = Interleaved25_CheckDigit;
                    cbo_interleaved_verification.SelectedIndex = interleaved2of5.checkDigitVerification;

                    // Under the operation type tested here, the security row is collapsed.
                    // Otherwise the stored security level becomes the combo index.
                    if (ProductCoreHelper.GetOperationType() == ProductCoreHelper.Company.XBOW)
                    {
                        interleaved_security.Height = new GridLength(0);
                    }
                    else
                    {
                        cbo_interleaved_security.SelectedIndex = interleaved2of5.securitylevel;
                    }
                    interleaved_selection.Height = new GridLength(0);
                    break;

                case 7:
                    interleaved_convert.Height = interleaved_security.Height = interleaved_selection.Height = new GridLength(0);
                    cbo_interleaved_verification.ItemsSource = Interleaved25_CheckDigit_ex25;
                    // Translates stored values 0, 3 and 4 to indexes 0, 1 and 2. Any other value
                    // leaves the selection unchanged.
                    if (interleaved2of5.checkDigitVerification == 0)
                    {
                        cbo_interleaved_verification.SelectedIndex = 0;
                    }
                    else if (interleaved2of5.checkDigitVerification == 3)
                    {
                        cbo_interleaved_verification.SelectedIndex = 1;
                    }
                    else if (interleaved2of5.checkDigitVerification == 4)
                    {
                        cbo_interleaved_verification.SelectedIndex = 2;
                    }
                    break;

                case 19:
                    interleaved_convert.Height = interleaved_security.Height = interleaved_selection.Height = new GridLength(0);
                    cbo_interleaved_verification.ItemsSource = Interleaved25_CheckDigit_sm2;
                    // Any nonzero stored value selects index 1, so stored values reduce to two
                    // choices: 0, or anything else.
                    if (interleaved2of5.checkDigitVerification == 0)
                    {
                        cbo_interleaved_verification.SelectedIndex = 0;
                    }
                    else
                    {
                        cbo_interleaved_verification.SelectedIndex = 1;
                    }
                    break;

                case 28:
                case 29:
                    // Collapses all five option rows this method manages. The verification combo
                    // is neither rebound nor given a selection.
                    interleaved_checkdigit.Height = interleaved_transmit.Height 
                        = interleaved_convert.Height = interleaved_security.Height = interleaved_selection.Height = new GridLength(0);
                    break;

                default:
                    // The default path keeps whatever ItemsSource the verification combo already
                    // has and writes the stored value as its index.
                    interleaved_security.Height = interleaved_selection.Height = new GridLength(0);
                    chk_interleaved_convert.IsChecked = interleaved2of5.convertToEan13;
                    cbo_interleaved_verification.SelectedIndex = interleaved2of5.checkDigitVerification;
                    break;
            }

            chk_interleaved25.IsChecked = interleaved2of5.enable;
            chk_output_interleaved25.IsChecked = interleaved2of5.generator;
            chk_interleaved_transmit.IsChecked = interleaved2of5.transmitCheckDigit;

            slider_interleaved_len1.Value = interleaved2of5.length1;
            if (interleaved2of5.length1 == 0)
                lbl_interleaved_value1.Content = ConvertFormat(interleaved2of5.length1);

            slider_interleaved_len2.Value = interleaved2of5.length2;
            if (interleaved2of5.length2 == 0)
                lbl_interleaved_value2.Content = ConvertFormat(interleaved2of5.length2);

            switch (ReaderID)
            {
                // Reader 19 uses a 4–80 range with the option fixed at index 2 and disabled.
                case 19:
                    slider_interleaved_len1.Minimum = slider_interleaved_len2.Minimum = 4;
                    slider_interleaved_len1.Maximum = slider_interleaved_len2.Maximum = 80;
                    cbo_interleaved_option.SelectedIndex = 2;
                    cbo_interleaved_option.IsEnabled = false;
                    break;

                case 28:
                case 29:
                    // The option row is collapsed, and the sliders become plain minimum and
                    // maximum lengths over 0–8096, matching the Code 128 layout for these readers.
                    interleaved_length_option.Height = new GridLength(0);
                    lbl_interleaved_len1.Content = Application.Current.FindResource("STR_MinLength");
                    lbl_interleaved_len2.Content = Application.Current.FindResource("STR_MaxLength");
                    slider_interleaved_len1.Minimum = slider_interleaved_len2.Minimum = 0;
                    slider_interleaved_len1.Maximum = slider_interleaved_len2.Maximum = 8096;
                    break;

                default:
                    // Readers not matched above keep the sliders' existing range.
                    cbo_interleaved_option.SelectedIndex = FindPos(interleaved2of5.length1, interleaved2of5.length2);
                    cbo_interleaved_option.IsEnabled = true;
                    break;
            }
        }

        /// <summary>
        /// Readers 1, 4, 8, 12 and 13 hide the group and return. Every other reader falls through
        /// to load the enable flag, output flag and lengths. The first switch decides which option
        /// rows are collapsed and which checkboxes are filled; IDs absent from it change no rows.
        /// Several branches set the group Visible again, which undoes a hide left from an earlier
        /// call. Readers 9, 28, 29 and unlisted IDs do not set it Visible.
        /// </summary>
        private void LoadMatrix25(int ReaderID, Matrix2Of5 matrix2of5)
        {
            switch (ReaderID)
            {
                case 9:
                    matrix_selection.Height = new GridLength(0);
                    break;

                case 1:
                case 4:
                case 8:
                case 12:
                case 13:
                    flp_matrix25.Visibility = Visibility.Hidden;
                    return;

                case 3:
                case 10:
                case 11:
                case 17:
                case 18:
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                case 31:
                    // This family collapses only the start/stop selection row and loads
                    // redundancy, check-digit verification and transmission.
                    matrix_selection.Height = new GridLength(0);
                    chk_matrix_redunancy.IsChecked = matrix2of5.redundancy;
                    chk_matrix_checkdigit.IsChecked = matrix2of5.checkDigitVerification;
                    chk_matrix_transmit.IsChecked = matrix2of5.transmitCheckDigit;
                    flp_matrix25.Visibility = Visibility.Visible;
                    break;

                case 15:
                    // Reader 15 keeps only the transmit row among the options.
                    matrix_redunancy.Height = matrix_selection.Height = new GridLength(0);
                    chk_matrix_transmit.IsChecked = matrix2of5.transmitCheckDigit;
                    flp_matrix25.Visibility = Visibility.Visible;
                    break;

                case 14:
                    matrix_redunancy.Height = new GridLength(0);
                    chk_matrix_checkdigit.IsChecked = matrix2of5.checkDigitVerification;
                    chk_matrix_transmit.IsChecked = matrix2of5.transmitCheckDigit;
                    // Start/stop selection is loaded for reader 14 only.
                    cbo_matrix_start.SelectedIndex = matrix2of5.startStopSelection;
                    flp_matrix25.Visibility = Visibility.Visible;
                    break;

                case 7:
                case 19:
                    matrix_redunancy.Height = matrix_checkdigit.Height = matrix_transmit.Height = matrix_selection.Height = new GridLength(0);
                    flp_matrix25.Visibility = Visibility.Visible;
                    break;

                case 28:
                case 29:
                    // Readers 28 and 29 collapse all four option rows but, unlike 7 and 19, do not
                    // force the group visible.
                    matrix_redunancy.Height = matrix_checkdigit.Height = matrix_transmit.Height = matrix_selection.Height = new GridLength(0);
                    break;
            }

            chk_matrix25.IsChecked = matrix2of5.enable;
            chk_output_matrix25.IsChecked = matrix2of5.generator;

            slider_matrix_len1.Value = matrix2of5.length1;
            if (matrix2of5.length1 == 0)
                lbl_matrix25_value1.Content = ConvertFormat(matrix2of5.length1);

            slider_matrix_len2.Value = matrix2of5.length2;
            if (matrix2of5.length2 == 0)
                lbl_matrix25_value2.Content = ConvertFormat(matrix2of5.length2);

            // Reader 19 uses 4–80 with option index 2 locked. Readers 28 and 29 collapse the
            // option row and switch to minimum/maximum labels over 0–8096. All others derive the
            // option index from the two lengths.
            switch (ReaderID)
            {
                case 19:
                    slider_matrix_len1.Minimum = slider_matrix_len2.Minimum = 4;
                    slider_matrix_len1.Maximum = slider_matrix_len2.Maximum = 80;
                    cbo_Matrix25_option.SelectedIndex = 2;
                    cbo_Matrix25_option.IsEnabled = false;
                    break;

                case 28:
                case 29:
                    matrix_length_option.Height = new GridLength(0);
                    lbl_matrix25_len1.Content = Application.Current.FindResource("STR_MinLength");
                    lbl_matrix25_len2.Content = Application.Current.FindResource("STR_MaxLength");
                    slider_matrix_len1.Minimum = slider_matrix_len2.Minimum = 0;
                    slider_matrix_len1.Maximum = slider_matrix_len2.Maximum = 8096;
                    break;

                default:
                    cbo_Matrix25_option.SelectedIndex = FindPos(matrix2of5.length1, matrix2of5.length2);
                    cbo_Matrix25_option.IsEnabled = true;
                    break;
            }
        }

        /// <summary>
        /// Branches entirely on reader ID. IDs not listed leave every composite control unchanged.
        /// The master composite checkbox is derived rather than stored: where it is set, it is
        /// checked only when every sub-type that reader exposes is enabled.
        /// </summary>
        private void LoadComposite(int ReaderID, Composite composite)
        {
            switch (ReaderID)
            {
                case 1:
                case 4:
                case 8:
                case 9:
                case 12:
                case 13:
                case 28:
                case 29:
                    // Only the group is hidden; no composite values are loaded for these readers.
                    flp_composite.Visibility = Visibility.Hidden;
                    break;

                case 14:
                    // Reader 14 collapses the TLC-39 and emulation rows but keeps the UPC mode
                    // combo bound to Composite_UPC.
                    item_composite_tlc39.Height = item_composite_emulation.Height = new GridLength(0);
                    chk_ab.IsChecked = composite.enableCc_AB;
                    chk_c.IsChecked = composite.enableCc_C;
                    chk_output_composite.IsChecked = composite.generator;
                    cbo_composite.ItemsSource = Composite_UPC;
                    cbo_composite.SelectedIndex = composite.enableUpcMode;

                    // For example, CC-A/B on with CC-C off leaves the master checkbox unchecked;
                    // only both on checks it.
                    if (chk_ab.IsChecked == true
                        && chk_c.IsChecked == true)
                    {
                        chk_composite.IsChecked = true;
                    }
                    else
                    {
                        chk_composite.IsChecked = false;
                    }
                    break;

                case 3:
                case 10:
                case 11:
                case 15:
                case 17:
                case 18:
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                case 31:
                    chk_ab.IsChecked = composite.enableCc_AB;
                    chk_c.IsChecked = composite.enableCc_C;
                    chk_tlc39.IsChecked = composite.enableTlc39;
                    chk_output_composite.IsChecked = composite.generator;
                    // This family also counts TLC-39, so all three flags must be true for the
                    // master checkbox to be checked.
                    if (chk_ab.IsChecked == true
                        && chk_c.IsChecked == true
                        && chk_tlc39.IsChecked == true)
                    {
                        chk_composite.IsChecked = true;
                    }
                    else
                    {
                        chk_composite.IsChecked = false;
                    }
                    cbo_composite.ItemsSource = Composite_UPC;
                    cbo_composite.SelectedIndex = composite.enableUpcMode;
                    chk_composite_emulation.IsChecked = composite.enableEmulationMode;
                    break;

                case 7:
                    // Reader 7 keeps only the CC-A/B and CC-C rows, so the UPC mode combo is
                    // neither bound nor set for it.
                    item_composite_tlc39.Height = item_composite_title.Height = item_composite_mode.Height = item_composite_emulation.Height = new GridLength(0);
                    chk_ab.IsChecked = composite.enableCc_AB;
                    chk_c.IsChecked = composite.enableCc_C;
                    chk_output_composite.IsChecked = composite.generator;

                    if (chk_ab.IsChecked == true
                        && chk_c.IsChecked == true)
                    {
                        chk_composite.IsChecked = true;
                    }
                    else
                    {
                        chk_composite.IsChecked = false;
                    }
                    break;

                case 19:
                    // Reader 19 loads TLC-39 but never sets the master composite checkbox, which
                    // therefore keeps its prior state.
                    item_composite_emulation.Height = new GridLength(0);
                    chk_ab.IsChecked = composite.enableCc_AB;
                    chk_c.IsChecked = composite.enableCc_C;
                    chk_tlc39.IsChecked = composite.enableTlc39;
                    chk_output_composite.IsChecked = composite.generator;

                    // The combo is bound to the two-entry interleaved list. Stored UPC mode 3 maps
                    // to index 1, and every other value maps to 0.
                    cbo_composite.ItemsSource = Interleaved25_CheckDigit_sm2;
                    if (composite.enableUpcMode == 3)
                    {
                        cbo_composite.SelectedIndex = 1;
                    }
                    else
                    {
                        cbo_composite.SelectedIndex = 0;
                    }
                    break;
            }
        }
    }
}
