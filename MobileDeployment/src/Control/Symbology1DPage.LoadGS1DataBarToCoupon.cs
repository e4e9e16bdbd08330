/*
 * Loads one reader's stored 1D barcode settings into the controls of the symbology page, with one
 * method per barcode family: GS1 DataBar, Korean 3 of 5, MSI, postal, EAN-8, EAN-13, UPC-A, UPC-E,
 * UPC-E1 and coupon. Each method switches on the numeric reader ID to decide which panels, grid
 * rows and info buttons apply, and which item list backs each combo box. It then copies the stored
 * values into checkboxes, combo indices, sliders and a text box. The methods only write to
 * controls and never read them back. Panels are hidden by collapsing them and rows by zeroing
 * their height. Only the postal panel and the coupon info button are ever made visible again here,
 * so every other hide stays in place.
 */
namespace MobileDeployment.Control
{
    public partial class Symbology1DPage : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector
    {
        /// <summary>
        /// Runs three switches on the same reader ID, one each for the omnidirectional, limited and
        /// expanded sections, and loads the shared enable and output boxes between them. A reader
        /// ID that no case names skips only that switch's layout work. For example, reader 2 still
        /// gets the enable and output boxes, but it leaves through the third switch's default
        /// return without any separator or security level being loaded.
        /// </summary>
        private void LoadGS1DataBar(ref MobileDeployment.Helper.Include.ReaderSymbology symbology)
        {
            // The first group hides rows 1 to 3 and keeps the enable and convert boxes. The second
            // group hides only rows 2 and 3 and adds the security combo. Reader 14 hides row 0 and
            // loads the transmit and application ID boxes instead of enable and convert.
            switch (symbology.ReaderID)
            {
                case 1:
                case 4:
                case 8:
                case 12:
                case 13:
                case 15:
                    // A row height of zero hides the row while its controls stay in the grid, so
                    // the code can still assign their values.
                    this.grid_gs1databar_omndirectional.RowDefinitions[1].Height = new System.Windows.GridLength(0.0);
                    this.grid_gs1databar_omndirectional.RowDefinitions[2].Height = new System.Windows.GridLength(0.0);
                    this.grid_gs1databar_omndirectional.RowDefinitions[3].Height = new System.Windows.GridLength(0.0);
                    this.chk_gs1databar_omndirectional.IsChecked = new System.Nullable<bool>(symbology.gs1databar14.enable);
                    this.chk_gs1databar_omndirectional_convert.IsChecked = new System.Nullable<bool>(symbology.gs1databar14.convertToUpcEan);
                    break;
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
                    this.grid_gs1databar_omndirectional.RowDefinitions[2].Height = new System.Windows.GridLength(0.0);
                    this.grid_gs1databar_omndirectional.RowDefinitions[3].Height = new System.Windows.GridLength(0.0);
                    // ItemsSource is set before SelectedIndex so that the stored level indexes the
                    // list just assigned; with SecurityLevel_case1 the level is the index, so
                    // level 2 selects the third item.
                    this.cbo_gs1databar_omndirectional_security.ItemsSource = this.SecurityLevel_case1;
                    this.cbo_gs1databar_omndirectional_security.IsSynchronizedWithCurrentItem = new System.Nullable<bool>(true);
                    this.chk_gs1databar_omndirectional.IsChecked = new System.Nullable<bool>(symbology.gs1databar14.enable);
                    this.chk_gs1databar_omndirectional_convert.IsChecked = new System.Nullable<bool>(symbology.gs1databar14.convertToUpcEan);
                    this.cbo_gs1databar_omndirectional_security.SelectedIndex = (int)symbology.gs1databar14.securityLevel;
                    this.chk_gs1databar_omndirectional_convert.IsChecked = new System.Nullable<bool>(symbology.gs1databar14.convertToUpcEan);
                    break;
                case 7:
                case 9:
                case 19:
                    this.chk_gs1databar_omndirectional.IsChecked = new System.Nullable<bool>(symbology.gs1databar14.enable);
                    // Readers 7, 9 and 19 load only the enable box and hide the info button; the
                    // grid rows and the convert box are left as they are.
                    this.btn_omndirectional_info.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                case 14:
                    this.grid_gs1databar_omndirectional.RowDefinitions[0].Height = new System.Windows.GridLength(0.0);
                    // Reader 14 uses SecurityLevel_sm2 but sets no SelectedIndex here, so the
                    // omnidirectional security combo keeps whatever selection the list gives it.
                    this.cbo_gs1databar_omndirectional_security.ItemsSource = this.SecurityLevel_sm2;
                    this.cbo_gs1databar_omndirectional_security.IsSynchronizedWithCurrentItem = new System.Nullable<bool>(true);
                    this.chk_gs1databar_omndirectional_transmit.IsChecked = new System.Nullable<bool>(symbology.gs1databar14.transmitCheckDigit);
                    this.chk_gs1databar_omndirectional_app_id.IsChecked = new System.Nullable<bool>(symbology.gs1databar14.transmitApplicationId);
                    break;
                case 28:
                case 29:
                    // Readers 28 and 29 collapse all three DataBar panels and return at once, so
                    // none of the later switches or shared assignments run for them.
                    this.flp_databar_14.Visibility = System.Windows.Visibility.Collapsed;
                    this.flp_databar_limited.Visibility = System.Windows.Visibility.Collapsed;
                    this.flp_databar_expanded.Visibility = System.Windows.Visibility.Collapsed;
                    return;
            }
            // Reached by every reader except 28 and 29, including IDs that no case names.
            this.chk_output_omndirectional.IsChecked = new System.Nullable<bool>(symbology.gs1databar14.generator);
            this.chk_output_limited.IsChecked = new System.Nullable<bool>(symbology.gs1databarlimited.generator);
            this.chk_gs1databar_expanded.IsChecked = new System.Nullable<bool>(symbology.gs1databarexpanded.enable);
            // Same grouping as the first switch except reader 15, which falls in the second group
            // here and so gets the limited security combo.
            switch (symbology.ReaderID)
            {
                case 1:
                case 4:
                case 8:
                case 12:
                case 13:
                    this.grid_gs1databar_limited.RowDefinitions[1].Height = new System.Windows.GridLength(0.0);
                    this.grid_gs1databar_limited.RowDefinitions[2].Height = new System.Windows.GridLength(0.0);
                    this.grid_gs1databar_limited.RowDefinitions[3].Height = new System.Windows.GridLength(0.0);
                    this.chk_gs1databar_limited_convert.IsChecked = new System.Nullable<bool>(symbology.gs1databar14.convertToUpcEan);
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
                    this.grid_gs1databar_limited.RowDefinitions[2].Height = new System.Windows.GridLength(0.0);
                    this.grid_gs1databar_limited.RowDefinitions[3].Height = new System.Windows.GridLength(0.0);
                    this.chk_gs1databar_limited_convert.IsChecked = new System.Nullable<bool>(symbology.gs1databar14.convertToUpcEan);
                    this.cbo_gs1databar_limited_security.ItemsSource = this.SecurityLevel_case2;
                    // This combo is offset by one: a stored level of 1 selects index 0 and level 3
                    // selects index 2. The omnidirectional and expanded combos instead use the
                    // level itself as the index, and this one draws from SecurityLevel_case2
                    // rather than case1.
                    this.cbo_gs1databar_limited_security.SelectedIndex = (int)(symbology.gs1databarlimited.securityLevel - 1);
                    break;
                case 7:
                case 9:
                case 19:
                    // Readers 7, 9 and 19 only hide the limited info button; the limited enable
                    // box is still loaded just after this switch.
                    this.btn_limited_info.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                case 14:
                    this.grid_gs1databar_limited.RowDefinitions[0].Height = new System.Windows.GridLength(0.0);
                    this.cbo_gs1databar_limited_security.ItemsSource = this.SecurityLevel_sm2;
                    this.cbo_gs1databar_limited_security.IsSynchronizedWithCurrentItem = new System.Nullable<bool>(true);
                    this.chk_gs1databar_limited_transmit.IsChecked = new System.Nullable<bool>(symbology.gs1databarlimited.transmitCheckDigit);
                    this.chk_gs1databar_limited_app_id.IsChecked = new System.Nullable<bool>(symbology.gs1databarlimited.transmitApplicationId);
                    break;
            }
            // Loaded before the third switch because every branch of that switch leaves the
            // method.
            this.chk_output_expanded.IsChecked = new System.Nullable<bool>(symbology.gs1databarexpanded.generator);
            this.chk_gs1databar_limited.IsChecked = new System.Nullable<bool>(symbology.gs1databarlimited.enable);
            // Reader 15 is back in the first group here. Every path ends the method: the two
            // groups and the default return, and reader 14's break reaches the end.
            switch (symbology.ReaderID)
            {
                case 1:
                case 4:
                case 7:
                case 8:
                case 9:
                case 12:
                case 13:
                case 15:
                case 19:
                    this.grid_gs1databar_expanded.RowDefinitions[1].Height = new System.Windows.GridLength(0.0);
                    // A null or empty separator clears both strExpanded and the text box, so a
                    // separator left from an earlier load does not linger.
                    if (string.IsNullOrEmpty(symbology.gs1databarexpanded.fieldSeparator))
                    {
                        this.strExpanded = null;
                        this.txt_gs1databar_expanded.Text = string.Empty;
                        return;
                    }
                    // Encoding.ASCII gives one byte per character, and any non-ASCII character
                    // becomes '?'. strExpanded keeps these bytes, and table.ConvertToDisplayString
                    // renders them for the text box.
                    this.strExpanded = System.Text.Encoding.ASCII.GetBytes(symbology.gs1databarexpanded.fieldSeparator);
                    this.txt_gs1databar_expanded.Text = this.table.ConvertToDisplayString(this.strExpanded);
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
                    // Same separator handling as the first group, but row 1 stays visible, and the
                    // branch does not return, so the security combo is loaded as well.
                    if (string.IsNullOrEmpty(symbology.gs1databarexpanded.fieldSeparator))
                    {
                        this.strExpanded = null;
                        this.txt_gs1databar_expanded.Text = string.Empty;
                    }
                    else
                    {
                        this.strExpanded = System.Text.Encoding.ASCII.GetBytes(symbology.gs1databarexpanded.fieldSeparator);
                        this.txt_gs1databar_expanded.Text = this.table.ConvertToDisplayString(this.strExpanded);
                    }
                    this.cbo_gs1databar_expanded_security.ItemsSource = this.SecurityLevel_case1;
                    this.cbo_gs1databar_expanded_security.IsSynchronizedWithCurrentItem = new System.Nullable<bool>(true);
                    // The stored expanded level is used directly as the index, as for the
                    // omnidirectional combo.
                    this.cbo_gs1databar_expanded_security.SelectedIndex = (int)symbology.gs1databarexpanded.securityLevel;
                    return;
                case 14:
                    // Reader 14 hides row 0 of the expanded grid and fills this security combo
                    // from the SecurityLevel_sm2 list.
                    this.grid_gs1databar_expanded.RowDefinitions[0].Height = new System.Windows.GridLength(0.0);
                    this.cbo_gs1databar_expanded_security.ItemsSource = this.SecurityLevel_sm2;
                    this.cbo_gs1databar_expanded_security.IsSynchronizedWithCurrentItem = new System.Nullable<bool>(true);
                    this.cbo_gs1databar_expanded_security.SelectedIndex = (int)symbology.gs1databarexpanded.securityLevel;
                    break;
                // Readers no case names, such as 2, 5 or 16, keep the expanded section's layout
                // and load no separator or security level.
                default:
                    return;
            }
        }
        
        /// <summary>
        /// Only the listed readers get their Korean 3 of 5 values loaded, and their return skips
        /// the collapse below. Every other reader, 28 and 29 included, gets the whole panel
        /// collapsed with nothing written into it.
        /// </summary>
        private void LoadKorean3Of5(int ReaderID, MobileDeployment.Helper.Include.Korean3Of5 korean3of5)
        {
            switch (ReaderID)
            {
                case 3:
                case 10:
                case 11:
                case 15:
                case 17:
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                case 31:
                    this.chk_korean.IsChecked = new System.Nullable<bool>(korean3of5.enable);
                    this.chk_output_korean.IsChecked = new System.Nullable<bool>(korean3of5.generator);
                    return;
            }
            this.flp_korean.Visibility = System.Windows.Visibility.Collapsed;
        }
        
        /// <summary>
        /// Loads the shared MSI boxes and length sliders first, then shapes the check-digit rows
        /// per reader, and last sets the slider range and the length-option combo. Readers 19, 28
        /// and 29 return before the FindPos step, so only the remaining readers get an option index
        /// derived from the two lengths.
        /// </summary>
        private void LoadMSI(int ReaderID, MobileDeployment.Helper.Include.Msi msi)
        {
            this.chk_msi.IsChecked = new System.Nullable<bool>(msi.enable);
            this.chk_output_msi.IsChecked = new System.Nullable<bool>(msi.generator);
            this.chk_msi_transmit.IsChecked = new System.Nullable<bool>(msi.transmitCheckDigit);
            this.slider_msi_len1.Value = (double)msi.length1;
            // Only a zero length gets its label text written here, through ConvertFormat; a
            // nonzero length gets no label write in this method.
            if (msi.length1 == 0)
            {
                this.lbl_msi_value1.Content = this.ConvertFormat(msi.length1);
            }
            this.slider_msi_len2.Value = (double)msi.length2;
            if (msi.length2 == 0)
            {
                this.lbl_msi_value2.Content = this.ConvertFormat(msi.length2);
            }
            // Reader 7 loads the check-digit option and hides the algorithm row. Reader 19 hides
            // both rows and loads neither combo. Every other reader, 28 and 29 included, loads
            // both combos here, even though 28 and 29 zero those rows further down.
            switch (ReaderID)
            {
                case 7:
                    this.cbo_msi_checkdigit.SelectedIndex = (int)msi.checkDigitOption;
                    this.msi_algorithm.Height = new System.Windows.GridLength(0.0);
                    break;
                case 19:
                    this.msi_checkdigit.Height = new System.Windows.GridLength(0.0);
                    this.msi_algorithm.Height = new System.Windows.GridLength(0.0);
                    break;
                default:
                    this.cbo_msi_checkdigit.SelectedIndex = (int)msi.checkDigitOption;
                    this.cbo_msi_algorithm.SelectedIndex = (int)msi.checkDigitAlgorithm;
                    break;
            }
            if (ReaderID == 19)
            {
                // Reader 19 limits both sliders to 4 through 48. It pins the length-option combo
                // to index 2 and disables it, leaving the sliders as the only length inputs.
                this.slider_msi_len1.Minimum = (this.slider_msi_len2.Minimum = 4.0);
                this.slider_msi_len1.Maximum = (this.slider_msi_len2.Maximum = 48.0);
                this.cbo_msi_option.SelectedIndex = 2;
                this.cbo_msi_option.IsEnabled = false;
                return;
            }
            switch (ReaderID)
            {
                case 28:
                case 29:
                    // The chained assignment gives all four rows the same zero height. Readers 28
                    // and 29 then relabel the sliders as minimum and maximum length from
                    // application resources and widen both ranges to 0 through 8096.
                    this.msi_checkdigit.Height = (this.msi_transmit.Height = (this.msi_algorithm.Height = (this.msi_length_iption.Height = new System.Windows.GridLength(0.0))));
                    this.lbl_msi_len1.Content = System.Windows.Application.Current.FindResource("STR_MinLength");
                    this.lbl_msi_len2.Content = System.Windows.Application.Current.FindResource("STR_MaxLength");
                    this.slider_msi_len1.Minimum = (this.slider_msi_len2.Minimum = 0.0);
                    this.slider_msi_len1.Maximum = (this.slider_msi_len2.Maximum = 8096.0);
                    return;
            }
            // FindPos turns the pair of lengths into an option index. The combo is enabled
            // explicitly because the reader 19 branch disables it.
            this.cbo_msi_option.SelectedIndex = this.FindPos(msi.length1, msi.length2);
            this.cbo_msi_option.IsEnabled = true;
        }
        
        /// <summary>
        /// Readers in the first group lose the postal panel. The other three branches make it
        /// visible again and fill it, each with its own set of postal types. IDs that no case
        /// names, such as 2 or 16, leave the panel and its boxes untouched.
        /// </summary>
        private void LoadPostal(ref MobileDeployment.Helper.Include.ReaderSymbology symbology)
        {
            switch (symbology.ReaderID)
            {
                case 1:
                case 4:
                case 8:
                case 9:
                case 12:
                case 13:
                case 14:
                case 28:
                case 29:
                    this.flp_postal.Visibility = System.Windows.Visibility.Collapsed;
                    return;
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
                    // The master postal box is true only when all eight types are enabled. Any
                    // single disabled type makes it false, never the indeterminate null state. The
                    // one output box for the whole panel comes from the US postal generator flag.
                    if (symbology.uspostal.enablePlanet && symbology.uspostal.enablePostnet && symbology.japanpostal.enable && symbology.australianpostal.enable && symbology.dutchpostal.enable && symbology.upuficspostal.enable && symbology.uspspostal.enable && symbology.ukpostal.enable)
                    {
                        this.chk_postal.IsChecked = new System.Nullable<bool>(true);
                    }
                    else
                    {
                        this.chk_postal.IsChecked = new System.Nullable<bool>(false);
                    }
                    this.chk_australian.IsChecked = new System.Nullable<bool>(symbology.australianpostal.enable);
                    this.chk_dutch.IsChecked = new System.Nullable<bool>(symbology.dutchpostal.enable);
                    this.chk_japan.IsChecked = new System.Nullable<bool>(symbology.japanpostal.enable);
                    this.chk_uspostnet.IsChecked = new System.Nullable<bool>(symbology.uspostal.enablePostnet);
                    this.chk_usplanet.IsChecked = new System.Nullable<bool>(symbology.uspostal.enablePlanet);
                    this.chk_upu.IsChecked = new System.Nullable<bool>(symbology.upuficspostal.enable);
                    this.chk_usps.IsChecked = new System.Nullable<bool>(symbology.uspspostal.enable);
                    this.chk_uk.IsChecked = new System.Nullable<bool>(symbology.ukpostal.enable);
                    this.chk_us_checkdigit.IsChecked = new System.Nullable<bool>(symbology.uspostal.transmitCheckDigit);
                    this.chk_uk_checkdigit.IsChecked = new System.Nullable<bool>(symbology.ukpostal.transmitCheckDigit);
                    this.flp_postal.Visibility = System.Windows.Visibility.Visible;
                    this.chk_output_postal.IsChecked = new System.Nullable<bool>(symbology.uspostal.generator);
                    return;
                case 7:
                    // Reader 7 zeroes grid rows 5 through 8, and its master box tests only the
                    // five types this branch loads: Planet, Postnet, Japan, Australian and Dutch.
                    this.grid_postal.RowDefinitions[5].Height = new System.Windows.GridLength(0.0);
                    this.grid_postal.RowDefinitions[6].Height = new System.Windows.GridLength(0.0);
                    this.grid_postal.RowDefinitions[7].Height = new System.Windows.GridLength(0.0);
                    this.grid_postal.RowDefinitions[8].Height = new System.Windows.GridLength(0.0);
                    if (symbology.uspostal.enablePlanet && symbology.uspostal.enablePostnet && symbology.japanpostal.enable && symbology.australianpostal.enable && symbology.dutchpostal.enable)
                    {
                        this.chk_postal.IsChecked = new System.Nullable<bool>(true);
                    }
                    else
                    {
                        this.chk_postal.IsChecked = new System.Nullable<bool>(false);
                    }
                    this.chk_australian.IsChecked = new System.Nullable<bool>(symbology.australianpostal.enable);
                    this.chk_dutch.IsChecked = new System.Nullable<bool>(symbology.dutchpostal.enable);
                    this.chk_japan.IsChecked = new System.Nullable<bool>(symbology.japanpostal.enable);
                    this.chk_uspostnet.IsChecked = new System.Nullable<bool>(symbology.uspostal.enablePostnet);
                    this.chk_usplanet.IsChecked = new System.Nullable<bool>(symbology.uspostal.enablePlanet);
                    this.chk_us_checkdigit.IsChecked = new System.Nullable<bool>(symbology.uspostal.transmitCheckDigit);
                    this.flp_postal.Visibility = System.Windows.Visibility.Visible;
                    this.chk_output_postal.IsChecked = new System.Nullable<bool>(symbology.uspostal.generator);
                    return;
                case 19:
                    // Reader 19's master box tests seven types, adding UPU and USPS to reader 7's
                    // five but not UK. This branch loads no check-digit boxes.
                    if (symbology.uspostal.enablePlanet && symbology.uspostal.enablePostnet && symbology.japanpostal.enable && symbology.australianpostal.enable && symbology.dutchpostal.enable && symbology.upuficspostal.enable && symbology.uspspostal.enable)
                    {
                        this.chk_postal.IsChecked = new System.Nullable<bool>(true);
                    }
                    else
                    {
                        this.chk_postal.IsChecked = new System.Nullable<bool>(false);
                    }
                    this.chk_australian.IsChecked = new System.Nullable<bool>(symbology.australianpostal.enable);
                    this.chk_dutch.IsChecked = new System.Nullable<bool>(symbology.dutchpostal.enable);
                    this.chk_japan.IsChecked = new System.Nullable<bool>(symbology.japanpostal.enable);
                    this.chk_uspostnet.IsChecked = new System.Nullable<bool>(symbology.uspostal.enablePostnet);
                    this.chk_usplanet.IsChecked = new System.Nullable<bool>(symbology.uspostal.enablePlanet);
                    this.chk_upu.IsChecked = new System.Nullable<bool>(symbology.upuficspostal.enable);
                    this.chk_uk.IsChecked = new System.Nullable<bool>(symbology.ukpostal.enable);
                    this.flp_postal.Visibility = System.Windows.Visibility.Visible;
                    this.chk_output_postal.IsChecked = new System.Nullable<bool>(symbology.uspostal.generator);
                    return;
            }
        }
        
        private void LoadEAN8(int ReaderID, MobileDeployment.Helper.Include.Ean8 ean8)
        {
            this.chk_ean8.IsChecked = new System.Nullable<bool>(ean8.enable);
            this.chk_output_ean8.IsChecked = new System.Nullable<bool>(ean8.generator);
            // Addon values map as 0 to index 0 and 2 to index 1; any other value leaves the
            // combo's selection as it was. The addon5 field below goes through the same two-way
            // mapping.
            switch (ean8.addon2)
            {
                case 0:
                    this.cbo_ean8_addon2.SelectedIndex = 0;
                    break;
                case 2:
                    this.cbo_ean8_addon2.SelectedIndex = 1;
                    break;
            }
            switch (ean8.addon5)
            {
                case 0:
                    this.cbo_ean8_addon5.SelectedIndex = 0;
                    break;
                case 2:
                    this.cbo_ean8_addon5.SelectedIndex = 1;
                    break;
            }
            this.chk_ean8_transmit.IsChecked = new System.Nullable<bool>(ean8.transmitCheckDigit);
            // Every branch hides some rows. Only readers 28 and 29 show and load the length
            // sliders, and only the default loads the convert-to-EAN-13 box. Readers 8 and 19 load
            // neither.
            switch (ReaderID)
            {
                case 8:
                case 19:
                    this.ean8_min.Height = (this.ean8_max.Height = (this.ean8_convert.Height = new System.Windows.GridLength(0.0)));
                    return;
                case 28:
                case 29:
                    this.ean8_addon2.Height = (this.ean8_addon5.Height = (this.ean8_transmit.Height = (this.ean8_convert.Height = new System.Windows.GridLength(0.0))));
                    this.lbl_ean8_len1.Content = System.Windows.Application.Current.FindResource("STR_MinLength");
                    this.lbl_ean8_len2.Content = System.Windows.Application.Current.FindResource("STR_MaxLength");
                    this.slider_ean8_len1.Minimum = (this.slider_ean8_len2.Minimum = 0.0);
                    this.slider_ean8_len1.Maximum = (this.slider_ean8_len2.Maximum = 8096.0);
                    this.slider_ean8_len1.Value = (double)ean8.length1;
                    // As in LoadMSI, only a zero length gets its label text through ConvertFormat.
                    if (ean8.length1 == 0)
                    {
                        this.lbl_ean8_value1.Content = this.ConvertFormat(ean8.length1);
                    }
                    this.slider_ean8_len2.Value = (double)ean8.length2;
                    if (ean8.length2 == 0)
                    {
                        this.lbl_ean8_value2.Content = this.ConvertFormat(ean8.length2);
                    }
                    return;
                default:
                    this.ean8_min.Height = (this.ean8_max.Height = new System.Windows.GridLength(0.0));
                    this.chk_ean8_convert.IsChecked = new System.Nullable<bool>(ean8.convertToEan13);
                    return;
            }
        }
        
        private void LoadEAN13(int ReaderID, MobileDeployment.Helper.Include.Ean13 ean13)
        {
            // Hides rows and loads the book-number settings per reader. The enable, output, addon
            // and check-digit values after the switch are then loaded for every reader except 28
            // and 29, which collapse the panel and return first.
            switch (ReaderID)
            {
                case 1:
                case 8:
                case 9:
                case 12:
                case 13:
                    // These readers hide the ISSN and security rows and load the ISBN format and
                    // conversion.
                    this.item_ean13_issn.Height = (this.item_ean13_security.Height = new System.Windows.GridLength(0.0));
                    this.cbo_bookland_format.SelectedIndex = (int)ean13.booklandISBNFormat;
                    this.chk_ean13_bookland.IsChecked = new System.Nullable<bool>(ean13.convertToISBN);
                    break;
                case 7:
                    this.item_ean13_isbn_format.Height = (this.item_ean13_security.Height = new System.Windows.GridLength(0.0));
                    this.chk_ean13_bookland.IsChecked = new System.Nullable<bool>(ean13.convertToISBN);
                    this.chk_ean13_issn.IsChecked = new System.Nullable<bool>(ean13.convertToISSN);
                    break;
                case 14:
                    this.item_ean13_isbn_format.Height = new System.Windows.GridLength(0.0);
                    this.chk_ean13_issn.IsChecked = new System.Nullable<bool>(ean13.convertToISSN);
                    this.chk_ean13_bookland.IsChecked = new System.Nullable<bool>(ean13.convertToISBN);
                    // Only reader 14 keeps a security row, filled from SecurityLevel_sm2 with the
                    // stored level as the index.
                    this.cbo_ean13_security.ItemsSource = this.SecurityLevel_sm2;
                    this.cbo_ean13_security.SelectedIndex = (int)ean13.securityLevel;
                    break;
                case 19:
                    // Reader 19 hides all four of these rows and loads none of their controls.
                    this.item_ean13_bookland.Height = (this.item_ean13_isbn_format.Height = (this.item_ean13_issn.Height = (this.item_ean13_security.Height = new System.Windows.GridLength(0.0))));
                    break;
                case 28:
                case 29:
                    this.flp_ean13.Visibility = System.Windows.Visibility.Collapsed;
                    return;
                default:
                    this.item_ean13_security.Height = new System.Windows.GridLength(0.0);
                    this.chk_ean13_bookland.IsChecked = new System.Nullable<bool>(ean13.convertToISBN);
                    this.cbo_bookland_format.SelectedIndex = (int)ean13.booklandISBNFormat;
                    this.chk_ean13_issn.IsChecked = new System.Nullable<bool>(ean13.convertToISSN);
                    break;
            }
            this.chk_ean13.IsChecked = new System.Nullable<bool>(ean13.enable);
            this.chk_output_ean13.IsChecked = new System.Nullable<bool>(ean13.generator);
            // Same mapping as EAN-8: 0 selects index 0, 2 selects index 1, and other values leave
            // the selection unchanged.
            switch (ean13.addon2)
            {
                case 0:
                    this.cbo_ean13_addon2.SelectedIndex = 0;
                    break;
                case 2:
                    this.cbo_ean13_addon2.SelectedIndex = 1;
                    break;
            }
            switch (ean13.addon5)
            {
                case 0:
                    this.cbo_ean13_addon5.SelectedIndex = 0;
                    break;
                case 2:
                    this.cbo_ean13_addon5.SelectedIndex = 1;
                    break;
            }
            this.chk_ean13_transmit.IsChecked = new System.Nullable<bool>(ean13.transmitCheckDigit);
        }
        
        private void LoadUpcA(int ReaderID, MobileDeployment.Helper.Include.UpcA upca)
        {
            // Each branch sets the preamble combo's list before its SelectedIndex, so the index
            // refers to the new list. Readers 28 and 29 collapse the panel and skip the shared
            // values below.
            switch (ReaderID)
            {
                case 28:
                case 29:
                    this.flp_upc_a.Visibility = System.Windows.Visibility.Collapsed;
                    return;
                case 7:
                    this.cbo_upca_preamble.ItemsSource = this.Preamble_ex25;
                    // Reader 7's preamble is two-way: 0 selects the first entry and any nonzero
                    // system number selects the second, so 1 and 2 both give index 1.
                    if (upca.transmitSystemNumber == 0)
                    {
                        this.cbo_upca_preamble.SelectedIndex = 0;
                    }
                    else
                    {
                        this.cbo_upca_preamble.SelectedIndex = 1;
                    }
                    break;
                case 14:
                case 19:
                    this.cbo_upca_preamble.ItemsSource = this.Preamble_sm2;
                    // Readers 14 and 19, like the default, use the stored system number directly
                    // as the index.
                    this.cbo_upca_preamble.SelectedIndex = (int)upca.transmitSystemNumber;
                    break;
                default:
                    this.cbo_upca_preamble.ItemsSource = this.Preamble_All;
                    this.cbo_upca_preamble.SelectedIndex = (int)upca.transmitSystemNumber;
                    break;
            }
            this.chk_upca.IsChecked = new System.Nullable<bool>(upca.enable);
            this.chk_output_upca.IsChecked = new System.Nullable<bool>(upca.generator);
            switch (upca.addon2)
            {
                case 0:
                    this.cbo_upca_addon2.SelectedIndex = 0;
                    break;
                case 2:
                    this.cbo_upca_addon2.SelectedIndex = 1;
                    break;
            }
            switch (upca.addon5)
            {
                case 0:
                    this.cbo_upca_addon5.SelectedIndex = 0;
                    break;
                case 2:
                    this.cbo_upca_addon5.SelectedIndex = 1;
                    break;
            }
            this.chk_upca_transmit.IsChecked = new System.Nullable<bool>(upca.transmitCheckDigit);
            this.chk_upca_convert.IsChecked = new System.Nullable<bool>(upca.convertToEan13);
        }
        
        private void LoadUpcE(int ReaderID, MobileDeployment.Helper.Include.UpcE upce)
        {
            // Only reader 14 keeps the selection row and loads selectionSystemNumber; every other
            // reader that keeps the panel zeroes that row.
            switch (ReaderID)
            {
                case 7:
                    this.item_upce_selection.Height = new System.Windows.GridLength(0.0);
                    this.cbo_upce_preamble.ItemsSource = this.Preamble_ex25;
                    if (upce.transmitSystemNumber == 0)
                    {
                        this.cbo_upce_preamble.SelectedIndex = 0;
                    }
                    else
                    {
                        this.cbo_upce_preamble.SelectedIndex = 1;
                    }
                    break;
                case 14:
                    this.cbo_upce_preamble.ItemsSource = this.Preamble_sm2;
                    // Reader 14 pairs the Preamble_sm2 list with reader 7's two-way mapping, while
                    // reader 19 uses the same list with the raw number. A stored 2 therefore
                    // selects index 1 for reader 14 and index 2 for reader 19.
                    if (upce.transmitSystemNumber == 0)
                    {
                        this.cbo_upce_preamble.SelectedIndex = 0;
                    }
                    else
                    {
                        this.cbo_upce_preamble.SelectedIndex = 1;
                    }
                    this.cbo_upce_selection.SelectedIndex = (int)upce.selectionSystemNumber;
                    break;
                case 19:
                    this.item_upce_selection.Height = new System.Windows.GridLength(0.0);
                    this.cbo_upce_preamble.ItemsSource = this.Preamble_sm2;
                    this.cbo_upce_preamble.SelectedIndex = (int)upce.transmitSystemNumber;
                    break;
                case 28:
                case 29:
                    this.flp_upc_e.Visibility = System.Windows.Visibility.Collapsed;
                    return;
                default:
                    this.item_upce_selection.Height = new System.Windows.GridLength(0.0);
                    this.cbo_upce_preamble.ItemsSource = this.Preamble_All;
                    this.cbo_upce_preamble.SelectedIndex = (int)upce.transmitSystemNumber;
                    break;
            }
            this.chk_upce.IsChecked = new System.Nullable<bool>(upce.enable);
            this.chk_output_upce.IsChecked = new System.Nullable<bool>(upce.generator);
            this.chk_upce_transmit.IsChecked = new System.Nullable<bool>(upce.transmitCheckDigit);
            this.chk_upce_convert.IsChecked = new System.Nullable<bool>(upce.convertToUpcA);
            // Addon combos follow the same 0 to index 0 and 2 to index 1 mapping as the other UPC
            // and EAN loaders.
            switch (upce.addon2)
            {
                case 0:
                    this.cbo_upce_addon2.SelectedIndex = 0;
                    break;
                case 2:
                    this.cbo_upce_addon2.SelectedIndex = 1;
                    break;
            }
            switch (upce.addon5)
            {
                case 0:
                    this.cbo_upce_addon5.SelectedIndex = 0;
                    break;
                case 2:
                    this.cbo_upce_addon5.SelectedIndex = 1;
                    break;
            }
        }
        
        private void LoadUpcE1(int ReaderID, MobileDeployment.Helper.Include.UpcE1 upce1)
        {
            // Readers 14, 28 and 29 lose the UPC-E1 panel and load nothing.
            switch (ReaderID)
            {
                case 14:
                case 28:
                case 29:
                    this.flp_upc_e1.Visibility = System.Windows.Visibility.Collapsed;
                    return;
            }
            this.chk_upce1.IsChecked = new System.Nullable<bool>(upce1.enable);
            this.chk_output_upce1.IsChecked = new System.Nullable<bool>(upce1.generator);
            // Readers 7 and 19 get only enable and output loaded and their info button hidden.
            // They return before the addon, preamble, check-digit and convert controls.
            if (ReaderID == 7 || ReaderID == 19)
            {
                this.btn_upce1_info.Visibility = System.Windows.Visibility.Collapsed;
                return;
            }
            switch (upce1.addon2)
            {
                case 0:
                    this.cbo_upce1_addon2.SelectedIndex = 0;
                    break;
                case 2:
                    this.cbo_upce1_addon2.SelectedIndex = 1;
                    break;
            }
            switch (upce1.addon5)
            {
                case 0:
                    this.cbo_upce1_addon5.SelectedIndex = 0;
                    break;
                case 2:
                    this.cbo_upce1_addon5.SelectedIndex = 1;
                    break;
            }
            // This method sets no ItemsSource, so the stored system number indexes whatever list
            // the preamble combo already holds.
            this.cbo_upce1_preamble.SelectedIndex = (int)upce1.transmitSystemNumber;
            this.chk_upce1_transmit.IsChecked = new System.Nullable<bool>(upce1.transmitCheckDigit);
            this.chk_upce1_convert.IsChecked = new System.Nullable<bool>(upce1.convertToUpcA);
        }
        
        private void LoadCoupon(int ReaderID, MobileDeployment.Helper.Include.UccCoupon ucccoupon)
        {
            // Has three outcomes: the panel collapsed; a full load with the info button shown and
            // the report combo set; or the default, with the info button hidden and no report
            // combo. The info button is set both ways, so its state does not depend on an earlier
            // load. Reader 15 falls to the default here, although it takes the full branch in
            // LoadKorean3Of5 and LoadPostal.
            switch (ReaderID)
            {
                case 7:
                case 9:
                case 14:
                case 28:
                case 29:
                    this.flp_coupon.Visibility = System.Windows.Visibility.Collapsed;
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
                    this.btn_coupon_info.Visibility = System.Windows.Visibility.Visible;
                    this.chk_coupon.IsChecked = new System.Nullable<bool>(ucccoupon.enable);
                    // The stored report setting is used directly as the combo index.
                    this.cbo_coupon_report.SelectedIndex = (int)ucccoupon.couponReport;
                    this.chk_output_coupon.IsChecked = new System.Nullable<bool>(ucccoupon.generator);
                    return;
                default:
                    this.btn_coupon_info.Visibility = System.Windows.Visibility.Collapsed;
                    this.chk_coupon.IsChecked = new System.Nullable<bool>(ucccoupon.enable);
                    this.chk_output_coupon.IsChecked = new System.Nullable<bool>(ucccoupon.generator);
                    return;
            }
        }
    }
}
