/*
 * Loads per-reader barcode symbology settings into the length and option controls of the 1D
 * symbology page, and keeps related controls consistent as the user edits them. Each Load method
 * takes a reader ID and a settings object, copies the object's fields into checkboxes, sliders and
 * combo boxes, and adapts the layout to the model. Zero-height grid lengths hide single rows, and
 * collapsing the panel hides the whole symbology for models with no branch. The SelectionChanged
 * handlers map a length-option index to which of two length sliders accept input and whether their
 * labels read as lengths or as min/max. The remaining handlers cascade a master checkbox to its
 * group, or enable a dependent control from a check-digit choice, reading the shared
 * current.ReaderID at event time.
 */
using MobileDeployment.Helper;
using MobileDeployment.Helper.Include;
using System;
using System.Windows;
using System.Windows.Controls;

namespace MobileDeployment.Control
{
    public partial class Symbology1DPage : UserControl
    {
        #region Telepen

        /// <summary>
        /// Copies a Telepen settings object into the Telepen panel for one reader ID. Each of the
        /// three known models hides the rows it has no setting for. telepen is only dereferenced
        /// inside those three branches, so a null object passed with any other ID reaches the
        /// default branch without an exception.
        /// </summary>
        private void LoadTelepen(int ReaderID, Telepen telepen)
        {
            // ReaderID is a plain int, so each case casts a ReaderModel member to compare with it;
            // an ID that matches none of the listed members goes to default.
            switch (ReaderID)
            {
                // HR32P gets no length controls: the option row, both length rows and the format
                // row get zero height, and only enable, output and encoding are read from telepen.
                case (int)ReaderModel.HR32P: //For HR32P
                    {
                        (item_telepen_option.Height, item_telepen_len1.Height, item_telepen_len2.Height, item_telepen_format.Height) =
                        (new GridLength(0), new GridLength(0), new GridLength(0), new GridLength(0));

                        btn_telepen_info.Visibility = Visibility.Visible;
                        chk_telepen.IsChecked = telepen.enable;
                        chk_output_telepen.IsChecked = telepen.generator;
                        // encoding is used directly as the combo box index, so its numbering must
                        // match the order of the items in cbo_telepen_encoding.
                        cbo_telepen_encoding.SelectedIndex = telepen.encoding;

                        break;
                    }
                // HR72 has no encoding row but does have the format row, both length sliders and
                // the length option list.
                case (int)ReaderModel.HR72: //For HR72
                    {
                        item_telepen_encoding.Height = new GridLength(0);

                        btn_telepen_info.Visibility = Visibility.Visible;
                        chk_telepen.IsChecked = telepen.enable;
                        chk_output_telepen.IsChecked = telepen.generator;
                        slider_telepen_len1.Value = telepen.length1;
                        // The label beside a slider is overwritten from ConvertFormat only when
                        // the stored length is zero; for a non-zero length this method leaves the
                        // label text as it was.
                        if (telepen.length1 == 0)
                            lbl_telepen_value1.Content = ConvertFormat(telepen.length1);

                        slider_telepen_len2.Value = telepen.length2;
                        if (telepen.length2 == 0)
                            lbl_telepen_value2.Content = ConvertFormat(telepen.length2);

                        // FindPos turns the pair of stored lengths into an option index and runs
                        // after both sliders are written. If the option selection handler below is
                        // attached to this box, the new index then decides which sliders stay
                        // enabled and which label texts show.
                        cbo_telepen_option.SelectedIndex = FindPos(telepen.length1, telepen.length2);
                        // Re-enabling matters if LoadTelepen runs again on the same page: the
                        // HR2000L branch disables this box, and without this line it would stay
                        // locked after switching to HR72.
                        cbo_telepen_option.IsEnabled = true;
                        // format is a raw index into the format box, in the same way encoding is
                        // in the HR32P branch.
                        cbo_telepen_format.SelectedIndex = telepen.format;

                        break;
                    }
                // HR2000L keeps the option row and both length rows but hides format and encoding,
                // so neither of those fields is read for this model.
                case (int)ReaderModel.HR2000L: //For HR2000L
                    {
                        (item_telepen_format.Height, item_telepen_encoding.Height) = (new GridLength(0), new GridLength(0));

                        btn_telepen_info.Visibility = Visibility.Visible;
                        chk_telepen.IsChecked = telepen.enable;
                        chk_output_telepen.IsChecked = telepen.generator;

                        slider_telepen_len1.Value = telepen.length1;
                        if (telepen.length1 == 0)
                            lbl_telepen_value1.Content = ConvertFormat(telepen.length1);

                        slider_telepen_len2.Value = telepen.length2;
                        if (telepen.length2 == 0)
                            lbl_telepen_value2.Content = ConvertFormat(telepen.length2);

                        // Minimum and Maximum are set after Value, and WPF's RangeBase coerces
                        // Value whenever these bounds change. The lengths written just above are
                        // therefore pulled into 1..60, so a stored 75 ends as 60 on the slider.
                        // The chained assignments give both sliders the same bounds.
                        slider_telepen_len1.Minimum = slider_telepen_len2.Minimum = 1;
                        slider_telepen_len1.Maximum = slider_telepen_len2.Maximum = 60;

                        // Index 2 is the Range entry in Cbo_telepen_option_SelectionChanged, so
                        // HR2000L is fixed to a min/max pair, and disabling the box stops the user
                        // from picking another mode. If the box already sits at index 2, WPF
                        // raises no SelectionChanged, and the sliders keep their current enabled
                        // state.
                        cbo_telepen_option.SelectedIndex = 2;
                        cbo_telepen_option.IsEnabled = false;

                        break;
                    }
                default: //Other reader models
                    // Collapsed removes the whole Telepen panel from layout, unlike the
                    // zero-height rows above, which only hide parts of a panel that stays visible.
                    flp_telepen.Visibility = Visibility.Collapsed;
                    break;
            }
        }

        #endregion

        #region Plessey

        /// <summary>
        /// Loads Plessey settings for HR32P and HR72 only; any other ID collapses flp_plessey and
        /// never reads plessey.
        /// </summary>
        private void LoadPlessey(int ReaderID, Plessey plessey)
        {
            switch (ReaderID)
            {
                // HR32P hides the option row, both length rows and the unconventional-stop row, so
                // only enable, output, transmit check digit and UK conversion are loaded.
                case (int)ReaderModel.HR32P: //For HR32P
                    {
                        (item_plessey_option.Height, item_plessey_len1.Height, item_plessey_len2.Height, item_plessey_unconventional.Height) =
                        (new GridLength(0), new GridLength(0), new GridLength(0), new GridLength(0));

                        chk_plessey.IsChecked = plessey.enable;
                        chk_output_plessey.IsChecked = plessey.generator;
                        chk_plessey_transmit.IsChecked = plessey.transmitCheckDigit;
                        chk_plessey_convert.IsChecked = plessey.convertUKPlessey;

                        break;
                    }
                case (int)ReaderModel.HR72: //For HR72
                    {
                        // HR72 is the reverse of HR32P: the convert row is hidden and
                        // convertUKPlessey is not read, while both lengths and unconventionalStop
                        // are.
                        item_plessey_convert.Height = new GridLength(0);

                        chk_plessey.IsChecked = plessey.enable;
                        chk_output_plessey.IsChecked = plessey.generator;

                        slider_plessey_len1.Value = plessey.length1;
                        // As in LoadTelepen, only a zero length rewrites its label through
                        // ConvertFormat.
                        if (plessey.length1 == 0)
                            lbl_plessey_value1.Content = ConvertFormat(plessey.length1);

                        slider_plessey_len2.Value = plessey.length2;
                        if (plessey.length2 == 0)
                            lbl_plessey_value2.Content = ConvertFormat(plessey.length2);

                        // The option index is set after both slider values, so FindPos sees the
                        // same pair that was just loaded into the sliders.
                        cbo_plessey_option.SelectedIndex = FindPos(plessey.length1, plessey.length2);
                        chk_plessey_transmit.IsChecked = plessey.transmitCheckDigit;
                        chk_plessey_unconventional.IsChecked = plessey.unconventionalStop;

                        break;
                    }
                default: //Other reader models
                    flp_plessey.Visibility = Visibility.Collapsed;
                    break;
            }
        }

        #endregion

        #region Pharmacode

        /// <summary>
        /// Only HR32P has French Pharmacode settings here; every other ID collapses flp_pharmacode
        /// without reading pharmacode, so a null object is harmless there.
        /// </summary>
        private void LoadFrenchPharmacode(int ReaderID, FrenchPharmacode pharmacode)
        {
            switch (ReaderID)
            {
                case (int)ReaderModel.HR32P: //For HR32P
                    {
                        chk_pharmacode.IsChecked = pharmacode.enable;
                        chk_output_pharmacode.IsChecked = pharmacode.generator;
                        // HR32P has no length or layout changes for this symbology; the three
                        // flags are copied as they are.
                        chk_pharmacode_transmit.IsChecked = pharmacode.transmitCheckDigit;

                        break;
                    }
                default: //Other reader models
                    flp_pharmacode.Visibility = Visibility.Collapsed;
                    break;
            }
        }

        #endregion

        #region Codabar

        /// <summary>
        /// Reacts to the Codabar length-option box. The selected index decides which of the two
        /// length sliders accept input, and whether their labels read Length 1/Length 2 or Min/Max
        /// Length. Every branch rewrites both labels, so leaving Range restores the plain texts.
        /// </summary>
        private void Cbo_codabar_option_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // as yields null when the sender is not a ComboBox, and the guard then turns the event
            // into a no-op instead of a NullReferenceException.
            ComboBox? cboBox = sender as ComboBox;
            if (cboBox == null)
                return;

            // SelectedIndex is -1 when nothing is selected; no case matches that, so the sliders
            // and labels keep whatever state they already had.
            switch (cboBox.SelectedIndex)
            {
                case 0: //One minimum
                    {
                        slider_codabar_len1.IsEnabled = true;
                        slider_codabar_len2.IsEnabled = false;
                        // FindResource looks the text up by key in the application resources; WPF
                        // throws ResourceReferenceKeyNotFoundException for a key it cannot find,
                        // so every STR_ key used in these handlers must exist.
                        lbl_codabar_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_codabar_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
                case 1: //Two lengths
                    {
                        slider_codabar_len1.IsEnabled = true;
                        slider_codabar_len2.IsEnabled = true;
                        lbl_codabar_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_codabar_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
                case 2: //Range
                    {
                        slider_codabar_len1.IsEnabled = true;
                        slider_codabar_len2.IsEnabled = true;
                        lbl_codabar_len1.Content = Application.Current.FindResource("STR_MinLength").ToString();
                        lbl_codabar_len2.Content = Application.Current.FindResource("STR_MaxLength").ToString();
                        break;
                    }
                case 3: //Any
                    {
                        // Disabling does not reset the slider values, so the lengths last set stay
                        // on the sliders while greyed out.
                        slider_codabar_len1.IsEnabled = false;
                        slider_codabar_len2.IsEnabled = false;
                        lbl_codabar_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_codabar_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
            }
        }

        #endregion

        #region Code11

        /// <summary>
        /// Applies the same index-to-slider mapping as the Codabar handler to the Code 11 sliders
        /// and labels.
        /// </summary>
        private void Cbo_code11_option_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox? cboBox = sender as ComboBox;
            if (cboBox == null)
                return;

            switch (cboBox.SelectedIndex)
            {
                case 0: //One minimum
                    {
                        // With index 0, only the first slider is editable; the second keeps its
                        // old value but cannot be changed.
                        slider_code11_len1.IsEnabled = true;
                        slider_code11_len2.IsEnabled = false;
                        lbl_code11_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_code11_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
                case 1: //Two lengths
                    {
                        slider_code11_len1.IsEnabled = true;
                        slider_code11_len2.IsEnabled = true;
                        lbl_code11_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_code11_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
                case 2: //Range
                    {
                        slider_code11_len1.IsEnabled = true;
                        slider_code11_len2.IsEnabled = true;
                        lbl_code11_len1.Content = Application.Current.FindResource("STR_MinLength").ToString();
                        lbl_code11_len2.Content = Application.Current.FindResource("STR_MaxLength").ToString();
                        break;
                    }
                case 3: //Any
                    {
                        slider_code11_len1.IsEnabled = false;
                        slider_code11_len2.IsEnabled = false;
                        lbl_code11_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_code11_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
            }
        }

        #endregion

        #region Code39

        /// <summary>
        /// Applies the same mapping to the Code 39 controls. For example, choosing index 0 leaves
        /// only slider_code39_len1 editable, while slider_code39_len2 is disabled with its value
        /// unchanged.
        /// </summary>
        private void Cbo_code39_option_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox? cboBox = sender as ComboBox;
            if (cboBox == null)
                return;

            switch (cboBox.SelectedIndex)
            {
                case 0: //One minimum
                    {
                        slider_code39_len1.IsEnabled = true;
                        slider_code39_len2.IsEnabled = false;
                        lbl_code39_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_code39_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
                case 1: //Two lengths
                    {
                        slider_code39_len1.IsEnabled = true;
                        slider_code39_len2.IsEnabled = true;
                        lbl_code39_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_code39_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
                case 2: //Range
                    {
                        slider_code39_len1.IsEnabled = true;
                        slider_code39_len2.IsEnabled = true;
                        lbl_code39_len1.Content = Application.Current.FindResource("STR_MinLength").ToString();
                        lbl_code39_len2.Content = Application.Current.FindResource("STR_MaxLength").ToString();
                        break;
                    }
                case 3: //Any
                    {
                        slider_code39_len1.IsEnabled = false;
                        slider_code39_len2.IsEnabled = false;
                        lbl_code39_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_code39_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
            }
        }

        #endregion

        #region Code93

        /// <summary>
        /// Applies the same mapping to the Code 93 controls.
        /// </summary>
        private void Cbo_code93_option_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox? cboBox = sender as ComboBox;
            if (cboBox == null)
                return;

            switch (cboBox.SelectedIndex)
            {
                case 0: //One minimum
                    {
                        slider_code93_len1.IsEnabled = true;
                        slider_code93_len2.IsEnabled = false;
                        lbl_code93_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_code93_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
                case 1: //Two lengths
                    {
                        slider_code93_len1.IsEnabled = true;
                        slider_code93_len2.IsEnabled = true;
                        lbl_code93_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_code93_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
                case 2: //Range
                    {
                        // Switching from this Range branch to index 1 rewrites the labels from
                        // STR_MinLength/STR_MaxLength back to STR_Length1/STR_Length2, while both
                        // sliders stay enabled.
                        slider_code93_len1.IsEnabled = true;
                        slider_code93_len2.IsEnabled = true;
                        lbl_code93_len1.Content = Application.Current.FindResource("STR_MinLength").ToString();
                        lbl_code93_len2.Content = Application.Current.FindResource("STR_MaxLength").ToString();
                        break;
                    }
                case 3: //Any
                    {
                        slider_code93_len1.IsEnabled = false;
                        slider_code93_len2.IsEnabled = false;
                        lbl_code93_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_code93_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
            }
        }

        #endregion

        #region Code128

        /// <summary>
        /// Applies the same mapping to the Code 128 controls.
        /// </summary>
        private void Cbo_code128_option_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox? cboBox = sender as ComboBox;
            if (cboBox == null)
                return;

            switch (cboBox.SelectedIndex)
            {
                case 0: //One minimum
                    {
                        slider_code128_len1.IsEnabled = true;
                        slider_code128_len2.IsEnabled = false;
                        lbl_code128_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_code128_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
                case 1: //Two lengths
                    {
                        slider_code128_len1.IsEnabled = true;
                        slider_code128_len2.IsEnabled = true;
                        lbl_code128_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_code128_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
                case 2: //Range
                    {
                        slider_code128_len1.IsEnabled = true;
                        slider_code128_len2.IsEnabled = true;
                        lbl_code128_len1.Content = Application.Current.FindResource("STR_MinLength").ToString();
                        lbl_code128_len2.Content = Application.Current.FindResource("STR_MaxLength").ToString();
                        break;
                    }
                case 3: //Any
                    {
                        slider_code128_len1.IsEnabled = false;
                        slider_code128_len2.IsEnabled = false;
                        lbl_code128_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_code128_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
            }
        }

        #endregion

        #region Industrial2of5

        /// <summary>
        /// The Industrial 2 of 5 box drives sliders named slider_discrete_* and labels named
        /// lbl_discrete25_*, so a rename of those controls must be matched here.
        /// </summary>
        private void Cbo_Industrial25_option_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox? cboBox = sender as ComboBox;
            if (cboBox == null)
                return;

            switch (cboBox.SelectedIndex)
            {
                case 0: //One minimum
                    {
                        slider_discrete_len1.IsEnabled = true;
                        slider_discrete_len2.IsEnabled = false;
                        lbl_discrete25_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_discrete25_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
                case 1: //Two lengths
                    {
                        slider_discrete_len1.IsEnabled = true;
                        slider_discrete_len2.IsEnabled = true;
                        lbl_discrete25_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_discrete25_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
                case 2: //Range
                    {
                        slider_discrete_len1.IsEnabled = true;
                        slider_discrete_len2.IsEnabled = true;
                        lbl_discrete25_len1.Content = Application.Current.FindResource("STR_MinLength").ToString();
                        lbl_discrete25_len2.Content = Application.Current.FindResource("STR_MaxLength").ToString();
                        break;
                    }
                case 3: //Any
                    {
                        slider_discrete_len1.IsEnabled = false;
                        slider_discrete_len2.IsEnabled = false;
                        lbl_discrete25_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_discrete25_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
            }
        }

        #endregion

        #region Interleaved2of5

        /// <summary>
        /// Applies the same mapping to the Interleaved 2 of 5 sliders and labels.
        /// </summary>
        private void Cbo_Interleaved25_option_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox? cboBox = sender as ComboBox;
            if (cboBox == null)
                return;

            switch (cboBox.SelectedIndex)
            {
                case 0: //One minimum
                    {
                        slider_interleaved_len1.IsEnabled = true;
                        slider_interleaved_len2.IsEnabled = false;
                        lbl_interleaved_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_interleaved_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
                case 1: //Two lengths
                    {
                        slider_interleaved_len1.IsEnabled = true;
                        slider_interleaved_len2.IsEnabled = true;
                        lbl_interleaved_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_interleaved_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
                case 2: //Range
                    {
                        slider_interleaved_len1.IsEnabled = true;
                        slider_interleaved_len2.IsEnabled = true;
                        lbl_interleaved_len1.Content = Application.Current.FindResource("STR_MinLength").ToString();
                        lbl_interleaved_len2.Content = Application.Current.FindResource("STR_MaxLength").ToString();
                        break;
                    }
                case 3: //Any
                    {
                        slider_interleaved_len1.IsEnabled = false;
                        slider_interleaved_len2.IsEnabled = false;
                        lbl_interleaved_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_interleaved_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
            }
        }

        #endregion

        #region Matrix2of5

        /// <summary>
        /// Applies the same mapping to the Matrix 2 of 5 controls, whose sliders are
        /// slider_matrix_* and whose labels are lbl_matrix25_*.
        /// </summary>
        private void Cbo_Matrix25_option_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox? cboBox = sender as ComboBox;
            if (cboBox == null)
                return;

            switch (cboBox.SelectedIndex)
            {
                case 0: //One minimum
                    {
                        slider_matrix_len1.IsEnabled = true;
                        slider_matrix_len2.IsEnabled = false;
                        lbl_matrix25_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_matrix25_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
                case 1: //Two lengths
                    {
                        slider_matrix_len1.IsEnabled = true;
                        slider_matrix_len2.IsEnabled = true;
                        lbl_matrix25_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_matrix25_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
                case 2: //Range
                    {
                        slider_matrix_len1.IsEnabled = true;
                        slider_matrix_len2.IsEnabled = true;
                        lbl_matrix25_len1.Content = Application.Current.FindResource("STR_MinLength").ToString();
                        lbl_matrix25_len2.Content = Application.Current.FindResource("STR_MaxLength").ToString();
                        break;
                    }
                case 3: //Any
                    {
                        slider_matrix_len1.IsEnabled = false;
                        slider_matrix_len2.IsEnabled = false;
                        lbl_matrix25_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_matrix25_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
            }
        }

        #endregion

        #region MSI

        /// <summary>
        /// Applies the same mapping to the MSI length controls; the MSI check-digit box is handled
        /// separately in Cbo_msi_checkdigit_SelectionChanged.
        /// </summary>
        private void Cbo_msi_option_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox? cboBox = sender as ComboBox;
            if (cboBox == null)
                return;

            switch (cboBox.SelectedIndex)
            {
                case 0: //One minimum
                    {
                        slider_msi_len1.IsEnabled = true;
                        slider_msi_len2.IsEnabled = false;
                        lbl_msi_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_msi_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
                case 1: //Two lengths
                    {
                        slider_msi_len1.IsEnabled = true;
                        slider_msi_len2.IsEnabled = true;
                        lbl_msi_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_msi_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
                case 2: //Range
                    {
                        slider_msi_len1.IsEnabled = true;
                        slider_msi_len2.IsEnabled = true;
                        lbl_msi_len1.Content = Application.Current.FindResource("STR_MinLength").ToString();
                        lbl_msi_len2.Content = Application.Current.FindResource("STR_MaxLength").ToString();
                        break;
                    }
                case 3: //Any
                    {
                        slider_msi_len1.IsEnabled = false;
                        slider_msi_len2.IsEnabled = false;
                        lbl_msi_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_msi_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
            }
        }

        #endregion

        /// <summary>
        /// Applies the same mapping to the Telepen controls. For HR2000L, LoadTelepen fixes this
        /// box at index 2 and disables it, so the user can only reach the Range branch there.
        /// </summary>
        private void Cbo_telepen_option_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox? cboBox = sender as ComboBox;
            if (cboBox == null)
                return;

            switch (cboBox.SelectedIndex)
            {
                case 0: //One minimum
                    {
                        slider_telepen_len1.IsEnabled = true;
                        slider_telepen_len2.IsEnabled = false;
                        lbl_telepen_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_telepen_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
                case 1: //Two lengths
                    {
                        slider_telepen_len1.IsEnabled = true;
                        slider_telepen_len2.IsEnabled = true;
                        lbl_telepen_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_telepen_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
                case 2: //Range
                    {
                        slider_telepen_len1.IsEnabled = true;
                        slider_telepen_len2.IsEnabled = true;
                        lbl_telepen_len1.Content = Application.Current.FindResource("STR_MinLength").ToString();
                        lbl_telepen_len2.Content = Application.Current.FindResource("STR_MaxLength").ToString();
                        break;
                    }
                case 3: //Any
                    {
                        slider_telepen_len1.IsEnabled = false;
                        slider_telepen_len2.IsEnabled = false;
                        lbl_telepen_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_telepen_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
            }
        }

        /// <summary>
        /// Applies the same mapping to the Plessey controls; for HR32P, LoadPlessey gives the
        /// option and length rows zero height, so these changes are not visible there.
        /// </summary>
        private void Cbo_plessey_option_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox? cboBox = sender as ComboBox;
            if (cboBox == null)
                return;

            switch (cboBox.SelectedIndex)
            {
                case 0: //One minimum
                    {
                        slider_plessey_len1.IsEnabled = true;
                        slider_plessey_len2.IsEnabled = false;
                        lbl_plessey_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_plessey_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
                case 1: //Two lengths
                    {
                        slider_plessey_len1.IsEnabled = true;
                        slider_plessey_len2.IsEnabled = true;
                        lbl_plessey_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_plessey_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
                case 2: //Range
                    {
                        slider_plessey_len1.IsEnabled = true;
                        slider_plessey_len2.IsEnabled = true;
                        lbl_plessey_len1.Content = Application.Current.FindResource("STR_MinLength").ToString();
                        lbl_plessey_len2.Content = Application.Current.FindResource("STR_MaxLength").ToString();
                        break;
                    }
                case 3: //Any
                    {
                        slider_plessey_len1.IsEnabled = false;
                        slider_plessey_len2.IsEnabled = false;
                        lbl_plessey_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_plessey_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
            }
        }

        /// <summary>
        /// This handler has branches for indices 0 to 2 only; any other index, including -1, leaves
        /// the Chinese 2 of 5 sliders and labels unchanged.
        /// </summary>
        private void Cbo_chinese25_option_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox? cboBox = sender as ComboBox;
            if (cboBox == null)
                return;

            switch (cboBox.SelectedIndex)
            {
                case 0: //One minimum
                    {
                        slider_chinese25_len1.IsEnabled = true;
                        slider_chinese25_len2.IsEnabled = false;
                        lbl_chinese25_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_chinese25_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
                case 1: //Two lengths
                    {
                        slider_chinese25_len1.IsEnabled = true;
                        slider_chinese25_len2.IsEnabled = true;
                        lbl_chinese25_len1.Content = Application.Current.FindResource("STR_Length1").ToString();
                        lbl_chinese25_len2.Content = Application.Current.FindResource("STR_Length2").ToString();
                        break;
                    }
                case 2: //Range
                    {
                        slider_chinese25_len1.IsEnabled = true;
                        slider_chinese25_len2.IsEnabled = true;
                        lbl_chinese25_len1.Content = Application.Current.FindResource("STR_MinLength").ToString();
                        lbl_chinese25_len2.Content = Application.Current.FindResource("STR_MaxLength").ToString();
                        break;
                    }
            }
        }

        /// <summary>
        /// Enables the Code 11 transmit-check-digit box only when a check mode other than index 0
        /// is chosen. For example, index 0 disables chk_code11_transmit, while index 1, or -1
        /// through default, enables it.
        /// </summary>
        private void Cbo_code11_check_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // current.ReaderID is read when the event fires, so the handler follows whichever
            // reader the page holds at that moment; for HR72 the checkbox is not touched at all.
            if (current.ReaderID != (int)ReaderModel.HR72)
            {
                ComboBox? cboBox = sender as ComboBox;
                if (cboBox != null)
                {
                    switch (cboBox.SelectedIndex)
                    {
                        case 0: //None
                            {
                                chk_code11_transmit.IsEnabled = false;
                                break;
                            }
                        default:
                            {
                                chk_code11_transmit.IsEnabled = true;
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Cascades the composite master checkbox to its sub-options by copying the sender's
        /// IsChecked. That value is a nullable bool, so an indeterminate state is copied as null.
        /// Because the value is copied rather than set to true, the same handler also fits
        /// unchecking if it is wired to Unchecked.
        /// </summary>
        private void Chk_composite_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox? checkbox = sender as CheckBox;
            if (checkbox != null)
            {
                switch (current.ReaderID)
                {
                    case (int)ReaderModel.HR72: //For HR72
                    case (int)ReaderModel.HR32P: //For HR32P
                        {
                            // The chained assignment reads checkbox.IsChecked once and gives
                            // chk_ab and chk_c the same value; for these two models chk_tlc39
                            // keeps its state.
                            chk_ab.IsChecked = chk_c.IsChecked = checkbox.IsChecked;
                            break;
                        }
                    default: //Other reader models
                        {
                            // Every other ID, including ones not in ReaderModel, also sets
                            // chk_tlc39.
                            chk_ab.IsChecked = chk_c.IsChecked = chk_tlc39.IsChecked = checkbox.IsChecked;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Cascades the postal master checkbox to a set of postal checkboxes chosen by reader ID;
        /// an ID in no case leaves every postal box untouched.
        /// </summary>
        private void Chk_postal_Checked(object sender, RoutedEventArgs e)
        {
            CheckBox? checkbox = sender as CheckBox;
            if (checkbox != null)
            {
                switch (current.ReaderID)
                {
                    // The raw IDs listed here get all eight postal boxes. C# rejects duplicate
                    // case labels, so none of these numbers can equal the HR72 or HR2000L values
                    // handled below.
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
                        {
                            chk_australian.IsChecked = chk_japan.IsChecked = chk_dutch.IsChecked = chk_uspostnet.IsChecked = chk_usplanet.IsChecked
                                = chk_usps.IsChecked = chk_upu.IsChecked = chk_uk.IsChecked = checkbox.IsChecked;
                            break;
                        }
                    case (int)ReaderModel.HR72: //For HR72
                        {
                            // HR72 gets five boxes (chk_australian, chk_japan, chk_dutch,
                            // chk_uspostnet and chk_usplanet), leaving chk_usps, chk_upu and
                            // chk_uk as they were.
                            chk_australian.IsChecked = chk_japan.IsChecked = chk_dutch.IsChecked = chk_uspostnet.IsChecked = chk_usplanet.IsChecked = checkbox.IsChecked;
                            break;
                        }
                    case (int)ReaderModel.HR2000L: //For HR2000L
                        {
                            // HR2000L adds chk_usps and chk_upu to the HR72 set but leaves chk_uk
                            // out.
                            chk_australian.IsChecked = chk_japan.IsChecked = chk_dutch.IsChecked = chk_uspostnet.IsChecked = chk_usplanet.IsChecked
                                = chk_usps.IsChecked = chk_upu.IsChecked = checkbox.IsChecked;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Enables the MSI algorithm box only when the check-digit selection is not index 0. For
        /// example, index 0 disables cbo_msi_algorithm, while index 2 enables it, and so does -1
        /// through default. Unlike the Code 11 check handler, this one does not look at the reader
        /// model.
        /// </summary>
        private void Cbo_msi_checkdigit_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox? cboBox = sender as ComboBox;
            if (cboBox != null)
            {
                switch (cboBox.SelectedIndex)
                {
                    case 0:
                        {
                            cbo_msi_algorithm.IsEnabled = false;
                            break;
                        }
                    default:
                        {
                            cbo_msi_algorithm.IsEnabled = true;
                            break;
                        }
                }
            }
        }
    }
}
